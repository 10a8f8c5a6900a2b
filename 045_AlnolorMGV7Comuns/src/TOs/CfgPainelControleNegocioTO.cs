/*
 * Carries control-panel settings as one flat object: flags for which scale connections are in use,
 * timeouts, intervals, ports and addresses for networked scales, transceivers and managers. Every
 * property is a plain read/write accessor with no validation, so the field initializers are the
 * only values a new instance has, and callers fill in or override the rest. Several flags
 * (AtualizaIgPorta, AtualizaCfgMitManager, AtualizaPortaTCPServer) sit next to the address or port
 * they name, but nothing in the class links a flag to its value.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Comuns.TOs {
    public class CfgPainelControleNegocioTO : AbstractTO {
        private bool FUtilizaBalEntSaid = false;
        public bool UtilizaBalEntSaid {
            get { return FUtilizaBalEntSaid; }
            set { FUtilizaBalEntSaid = value; }
        }
        private int FTimeoutComBal = 0;
        public int TimeoutComBal {
            get { return FTimeoutComBal; }
            set { FTimeoutComBal = value; }
        }
        private int FIntervaloAtualizacao = 0;
        public int IntervaloAtualizacao {
            get { return FIntervaloAtualizacao; }
            set { FIntervaloAtualizacao = value; }
        }
        private bool FUtilizaGerencRede = true;
        public bool UtilizaGerencRede {
            get { return FUtilizaGerencRede; }
            set { FUtilizaGerencRede = value; }
        }
        /// <summary>
        /// Nullable, so a missing serial port can be stored as null; a new instance starts at 1,
        /// unlike PortaCom9091, which starts null.
        /// </summary>
        private int? FPortaSerialGerencRede = 1;
        public int? PortaSerialGerencRede {
            get { return FPortaSerialGerencRede; }
            set { FPortaSerialGerencRede = value; }
        }

        /// <summary>
        /// New instances start with TodasBalTemComNova and UtilizaGerencRede true, while
        /// UtilizaBalEntSaid and UtilizaBalRFPro start false.
        /// </summary>
        private bool FTodasBalTemComNova = true;
        public bool TodasBalTemComNova {
            get { return FTodasBalTemComNova; }
            set { FTodasBalTemComNova = value; }
        }
        private int FIntervaloComunicacao = 40;
        public int IntervaloComunicacao {
            get { return FIntervaloComunicacao; }
            set { FIntervaloComunicacao = value; }
        }
        private bool FUtilizaBalRFPro = false;
        public bool UtilizaBalRFPro {
            get { return FUtilizaBalRFPro; }
            set { FUtilizaBalRFPro = value; }
        }
        private int FNumTransceptoresInst = 0;
        public int NumTransceptoresInst {
            get { return FNumTransceptoresInst; }
            set { FNumTransceptoresInst = value; }
        }
        private int FPortaComBalEth = 9000;
        public int PortaComBalEth {
            get { return FPortaComBalEth; }
            set { FPortaComBalEth = value; }
        }
        private string FChaveObrigBalEth = "0000";
        public string ChaveObrigBalEth {
            get { return FChaveObrigBalEth; }
            set { FChaveObrigBalEth = value; }
        }
        private string FEndIpComGerencWeb = string.Empty;
        public string EndIpComGerencWeb {
            get { return FEndIpComGerencWeb; }
            set { FEndIpComGerencWeb = value; }
        }
        /// <summary>
        /// The timeouts from here through TimeoutAbertFechComBalEth each default to 3; the class
        /// fixes no unit and no check keeps them above zero.
        /// </summary>
        private int FTimeoutEstadoTransceptor = 3;
        public int TimeoutEstadoTransceptor {
            get { return FTimeoutEstadoTransceptor; }
            set { FTimeoutEstadoTransceptor = value; }
        }
        private int FTimeoutNumCargaTerm = 3;
        public int TimeoutNumCargaTerm {
            get { return FTimeoutNumCargaTerm; }
            set { FTimeoutNumCargaTerm = value; }
        }
        private int FTimeoutNumCargaTermRedFast = 3;
        public int TimeoutNumCargaTermRedFast {
            get { return FTimeoutNumCargaTermRedFast; }
            set { FTimeoutNumCargaTermRedFast = value; }
        }
        private int FTimeoutNumCargaTermRedEth = 3;
        public int TimeoutNumCargaTermRedEth {
            get { return FTimeoutNumCargaTermRedEth; }
            set { FTimeoutNumCargaTermRedEth = value; }
        }
        private int FTimeoutComBalTransceptor = 3;
        public int TimeoutComBalTransceptor {
            get { return FTimeoutComBalTransceptor; }
            set { FTimeoutComBalTransceptor = value; }
        }
        private int FTimeoutAbertFechComBalEth = 3;
        public int TimeoutAbertFechComBalEth {
            get { return FTimeoutAbertFechComBalEth; }
            set { FTimeoutAbertFechComBalEth = value; }
        }
        private string FEndIpControle = string.Empty;
        public string EndIpControle {
            get { return FEndIpControle; }
            set { FEndIpControle = value; }
        }

        /// <summary>
        /// VersaoGerenciadorRede stays null until it is assigned, as do the string fields here that
        /// have no initializer.
        /// </summary>
        public string VersaoGerenciadorRede { get; set; }
        private int? FPortaCom9091;
        public int? PortaCom9091 {
            get { return FPortaCom9091; }
            set { FPortaCom9091 = value; }
        }

        /// <summary>
        /// Null on a new instance, so code that reads OpcoesDeComunicacaoDefault must assign a list
        /// before adding to it.
        /// </summary>
        public List<OpcoesComunicacaoTO> OpcoesDeComunicacaoDefault { get; set; }
        private int FTempoVerifFilaComunicacao = 10;
        public int TempoVerifFilaComunicacao {
            get { return FTempoVerifFilaComunicacao; }
            set { FTempoVerifFilaComunicacao = value; }
        }

        /// <summary>
        /// Taken from the clock when the object is constructed, so instances built at different
        /// times carry different Data values until a caller overwrites them.
        /// </summary>
        private DateTime FData = DateTime.Now;
        public DateTime Data {
            get { return FData; }
            set { FData = value; }
        }


        private bool FAtualizaIgPorta = false;
        public bool AtualizaIgPorta {
            get { return FAtualizaIgPorta; }
            set { FAtualizaIgPorta = value; }
        }

        /// <summary>
        /// The property EnderecoIpGw_Balancas differs from its field only in letter case; both hold
        /// the same value.
        /// </summary>
        private string FEnderecoIpGW_Balancas;
        public string EnderecoIpGw_Balancas {
            get { return FEnderecoIpGW_Balancas; }
            set { FEnderecoIpGW_Balancas = value; }
        }
        private bool FAtualizaCfgMitManager = false;
        public bool AtualizaCfgMitManager {
            get { return FAtualizaCfgMitManager; }
            set { FAtualizaCfgMitManager = value; }
        }
        private string FEnderecoIpMitManager;
        public string EnderecoIpMitManager {
            get { return FEnderecoIpMitManager; }
            set { FEnderecoIpMitManager = value; }
        }
        /// <summary>
        /// Stored as a string, unlike the integer ports above, so any text, including non-numeric
        /// text, is accepted here.
        /// </summary>
        private string FPortaMitManager;
        public string PortaMitManager {
            get { return FPortaMitManager; }
            set { FPortaMitManager = value; }
        }

        /// <summary>
        /// AtualizaPortaTCPServer defaults to false and PortaTCPServerBalanca to null; no code here
        /// ties the flag to the port.
        /// </summary>
        public bool AtualizaPortaTCPServer { get; set; }
        public string PortaTCPServerBalanca { get; set; }

        public override string DescricaoTO {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
