/*
 * Holds the settings and working state for one scale connection over the RedeFast link. This
 * includes the pending transmit buffers and their CRC and change lists, the scale, department and
 * load numbers, feature flags, firmware file paths, limits, TO lists and request handlers. Some
 * setters copy their value into the HeaderRedeFast held in HeaderFast, so the header and this
 * object agree as long as those flags are set through the properties. The two firmware-update
 * flags exclude each other. DescricaoHardKeyFirmWareViaFenleLor and VersaoFirmware normalize their
 * input when it is stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.TiposDeDados;
using Alnolor.MGV6.Comunicacao.Balancas;
using Alnolor.MGV6.Comunicacao.Handlers;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Comunicacao.RedeFast
{
    public partial class DadosRedeFast
    {
        /// <summary>
        /// This lock object is static, so it is shared by every DadosRedeFast instance. Any lock
        /// taken on it serializes across all scales, not only within one connection.
        /// </summary>
        private static object sincronizacao = new object();

        /// <summary>
        /// Defaults to false, so the load number is not added to the last packet unless a caller
        /// turns this on.
        /// </summary>
        public bool EnviaNumeroCargaNoUltimoPacote { get; set; } = false;
        public event LogComunicacaoHandler OnLogComunicacao;
        public event DebugHandler OnDebugMsg;

        /// <summary>
        /// Three separate lists of pending transmit data: the raw byte blocks, their CRC values and
        /// whether each was changed. Each one can be swapped out through its public property.
        /// </summary>
        private List<byte[]> bytesPendentesTx = new List<byte[]>();
        private List<ulong> crcPendentesTx = new List<ulong>();
        private List<bool> alteracoesPendentesTx = new List<bool>();

        public List<byte[]> ListaBytesToTx
        {
            // Returns the live list, not a copy, so callers that add or remove items change the
            // pending data directly.
            get { return this.bytesPendentesTx; }
            // Replaces the list reference itself, so anyone still holding the old list keeps
            // working on a detached list.
            set { this.bytesPendentesTx = value; }
        }

        public List<ulong> ListaCrcToTx
        {
            get { return this.crcPendentesTx; }
            set { this.crcPendentesTx = value; }
        }

        public List<bool> ListaBufferAlteradosToTx
        {
            get { return this.alteracoesPendentesTx; }
            set { this.alteracoesPendentesTx = value; }
        }

        /// <summary>
        /// Starts as an empty array rather than null, so reading its Length before anything is
        /// assigned is safe.
        /// </summary>
        private byte[] bytesAuxiliaresTx = new byte[] { };
        private int loadNumber = 0;

        /// <summary>
        /// A public field, not a property, defaulting to leaving accents in place.
        /// </summary>
        public TipoRemocaoAcentuacaoEnum TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.NaoRemover;

        private ControleTransmissao controleTransmissao;

        private int numeroBalanca;
        private int departamentoAtual;
        private int numeroCargaBalanca;

        public BalancaPrixRedeFast ObjetoBalanca { get; set; }

        public int Balanca
        {
            get { return this.numeroBalanca; }
            set { this.numeroBalanca = value; }
        }

        public int Departamento
        {
            get { return this.departamentoAtual; }
            set { this.departamentoAtual = value; }
        }

        public int NCargaBalanca
        {
            get { return this.numeroCargaBalanca; }
            set { this.numeroCargaBalanca = value; }
        }

        /// <summary>
        /// The store number defaults to zero until a caller sets it.
        /// </summary>
        public int Loja { get; set; } = 0;

        #region Comunicação TCP/USB

        /// <summary>
        /// Header and data buffers start as null and nothing here allocates them, so they must be
        /// assigned before anything reads them.
        /// </summary>
        private byte[] bufferCabecalho = null;
        private byte[] bufferDados = null;
        private bool sinalizadorTx1 = false;
        private bool dataPrepared = false;

        private bool extraInfoLoaded = false;

        private bool balancaDataLoaded = false;

        private bool fornecedoresDataLoaded = false;

        private bool conservacoesSolicitadas = false;

        private bool fracionadoresSolicitados = false;

        private bool ce1Solicitado = false;

        private bool ce2Solicitado = false;

        private bool campoExtra3Loaded = false;

        private bool campoExtra4Loaded = false;

        private bool sinalizadorTx12 = false;

        /// <summary>
        /// Created up front so the flag setters below, which write through HeaderFast, have a
        /// header to write to from the start. If HeaderFast is later set to null, those setters
        /// throw NullReferenceException.
        /// </summary>
        private HeaderRedeFast cabecalhoAtual = new HeaderRedeFast();

        private bool flagDadosFlex = false;
        private bool flagDados20000 = false;
        private bool flagCabecalhoH7 = false;
        private bool flagComunicacaoArquivo = false;
        private bool flagPodeFirmware = false;
        private bool flagPodeDisplay = false;
        private bool flagPrecisaLoader = false;
        private bool flagSobrecarga = false;
        private bool flagFirmwareBalanca = false;
        private bool flagFirmwareDisplay = false;
        private bool tecladoSessenta;
        private bool possuiOperadoresFlag;
        private string caminhoFirmwareBalanca;
        private string caminhoFirmwareDisplay;
        private string caminhoLoaderBalanca;
        private ParametroBalancaTO parametrosBalancaAtual;
        /// <summary>
        /// Default transmit frame size, used until TamanhoFrameTX is set. Media transfers have
        /// their own separate setting in TamanhoFrameTXParaMidias.
        /// </summary>
        private int tamanhoQuadroTx = 24000;
        /// <summary>
        /// Default maximum consumer image resolution of 800 by 480, exposed through
        /// ResolucaoMaxImgConsumidor.
        /// </summary>
        private Size dimensoesImagemPadrao = new Size(800, 480);
        private bool flagCabecalhoH8 = false;
        private string descricaoHardKeyNuvem;
        private string versaoFirmwareTexto;

        public HeaderRedeFast HeaderFast
        {
            get { return this.cabecalhoAtual; }
            set { this.cabecalhoAtual = value; }
        }

        public bool PossuiDadosFlex
        {
            get { return this.flagDadosFlex; }
            // Writes both the local field and the header, so the two stay equal. If HeaderFast is
            // replaced afterwards, the new header keeps its own value until this is set again.
            set
            {
                this.flagDadosFlex = value;
                this.HeaderFast.PossuiDadosFlex = value;
            }
        }

        public bool PossuiDados20000
        {
            get { return this.flagDados20000; }
            set
            {
                this.flagDados20000 = value;
                this.HeaderFast.PossuiDados20000 = value;
            }
        }

        public bool PossuiH7
        {
            get { return this.flagCabecalhoH7; }
            set
            {
                this.flagCabecalhoH7 = value;
                this.HeaderFast.PossuiHeader7 = value;
            }
        }

        public bool UtilizaOtimizacaoEtiqueta { get; set; } = false;

        public bool ComunicacaoViaArquivo
        {
            get { return this.flagComunicacaoArquivo; }
            set { this.flagComunicacaoArquivo = value; }
        }

        public string PastaParaSalvarArquivosFTP { get; set; }

        public bool PodeAtualizarFirmware
        {
            get { return this.flagPodeFirmware; }
            set { this.flagPodeFirmware = value; }
        }

        public bool PodeAtualizarDisplay
        {
            get { return this.flagPodeDisplay; }
            set { this.flagPodeDisplay = value; }
        }

        public bool PrecisaLoader
        {
            get { return this.flagPrecisaLoader; }
            set { this.flagPrecisaLoader = value; }
        }

        public bool RecebeSobrecarga
        {
            get { return this.flagSobrecarga; }
            set { this.flagSobrecarga = value; }
        }

        public bool AtualizaFirmwareBalanca
        {
            get { return this.flagFirmwareBalanca; }
            // Turning balance firmware updating on turns display updating off, so both backing
            // fields are never true at once. Setting this to false leaves the display flag as it
            // was.
            set
            {
                this.flagFirmwareBalanca = value;

                if (this.flagFirmwareBalanca)
                {
                    this.flagFirmwareDisplay = false;
                }

                this.HeaderFast.AtualizaFirmwareBalanca = value;
            }
        }

        public bool AtualizaFirmwareDisplay
        {
            get { return this.flagFirmwareDisplay; }
            // The mirror of AtualizaFirmwareBalanca: setting this to true clears the balance flag,
            // and setting it to false changes nothing else.
            set
            {
                this.flagFirmwareDisplay = value;

                if (this.flagFirmwareDisplay)
                {
                    this.flagFirmwareBalanca = false;
                }

                this.HeaderFast.AtualizaFirmwareDisplay = value;
            }
        }

        public bool PossuiTeclado60
        {
            get { return this.tecladoSessenta; }
            set { this.tecladoSessenta = value; }
        }

        public bool PossuiOperadores
        {
            get { return this.possuiOperadoresFlag; }
            set { this.possuiOperadoresFlag = value; }
        }


        public string ArquivoFirmwareBalanca
        {
            get { return this.caminhoFirmwareBalanca; }
            set { this.caminhoFirmwareBalanca = value; }
        }

        public string ArquivoFirmwareDisplay
        {
            get { return this.caminhoFirmwareDisplay; }
            set { this.caminhoFirmwareDisplay = value; }
        }

        public string ArquivoLoaderBalanca
        {
            get { return this.caminhoLoaderBalanca; }
            set { this.caminhoLoaderBalanca = value; }
        }

        public ParametroBalancaTO ParametrosBalanca
        {
            get { return this.parametrosBalancaAtual; }
            set { this.parametrosBalancaAtual = value; }
        }

        /// <summary>
        /// These TO lists start out null and are not created here, so code must assign a list
        /// before reading or adding to one.
        /// </summary>
        private List<AbstractTO> labelList;
        private List<AbstractTO> listaTos2;
        private List<AbstractTO> listaTos3;
        private List<AbstractTO> listaTos4;
        private List<AbstractTO> itensBalanca;
        private List<AbstractTO> glaciadosBalanca;
        private List<AbstractTO> itensExcluidosBalanca;
        private List<AbstractTO> listaTos8;
        private List<AbstractTO> extraInfoItems;
        private List<AbstractTO> excludedExtraInfoItems;
        private List<AbstractTO> listaTos11;
        private List<AbstractTO> listaTos12;
        private List<AbstractTO> fornecedoresBalanca;
        private List<AbstractTO> fornecedoresExcluidos;
        private List<AbstractTO> listaTos15;
        private List<AbstractTO> conservacoesList;
        private List<AbstractTO> conservacoesExcluidasList;
        private List<AbstractTO> listaFracionadores;
        private List<AbstractTO> listaFracionadoresExcluidos;
        private List<AbstractTO> listaCamposExtra1;
        private List<AbstractTO> listaCamposExtra1Excluidos;
        private List<AbstractTO> campoExtra2Lista;
        private List<AbstractTO> campoExtra2ExcluidosLista;
        private List<AbstractTO> campoExtra3Lista;
        private List<AbstractTO> campoExtra3ExcluidosLista;
        private List<AbstractTO> campoExtra4Items;
        private List<AbstractTO> campoExtra4ExcludedItems;
        private List<AbstractTO> keyItems;
        private List<AbstractTO> imageItems;

        private MensagemPublicitariaTO mensagemPublicitariaAtual;
        private TextoGenericoTO genericText;
        private ConfiguracaoAplicacaoTO applicationConfig;

        private DadosParaRedeFastTO dadosEnvioRedeFast;
        private PoliticaSegurancaTO politicaSegurancaAtual;
        private bool auditModeEnabled;
        private string monetaryUnit;
        private string massUnit;
        /// <summary>
        /// Each request and export handler is null until it is assigned. Code that calls one has to
        /// check for null or make sure it was set first.
        /// </summary>
        private PedidoHandler configRequest;
        private ExportaDadosHandler exportHandler;
        private ExportaDadosHandler exportHandler2;
        private EventHandler<EventoPadrao> eventoPadraoHandler;
        private PedidoHandler pedidoHandler2;
        private PedidoHandler pedidoHandler;
        private PedidoHandler itemRequestHandler;
        private PedidoHandler genericTextRequest;
        private PedidoHandler extraInfoRequest;
        private PedidoHandler balancaRequestHandler;
        private PedidoHandler fornecedoresRequestHandler;
        private PedidoHandler pedidoHandler9;
        private PedidoHandler conservacoesRequestHandler;
        private PedidoHandler pedidoFracionadoresHandler;
        private PedidoHandler pedidoCamposExtra1Handler;
        private PedidoHandler pedidoHandler13;
        private PedidoHandler campoExtra3Request;
        private PedidoHandler campoExtra4Request;
        private PedidoHandler keyRequest;
        private PedidoHandler imageRequest;
        /// <summary>
        /// Nutrition information uses the 2012 pattern unless this is changed.
        /// </summary>
        private EnumPadraoInfoNutricional nutritionInfoPattern = EnumPadraoInfoNutricional.Padrao2012;

        public int TamanhoFrameTX
        {
            get { return this.tamanhoQuadroTx; }
            set { this.tamanhoQuadroTx = value; }
        }

        /// <summary>
        /// Zero by default, kept apart from TamanhoFrameTX, which starts at the larger default
        /// above.
        /// </summary>
        public int TamanhoFrameTXParaMidias { get; set; } = 0;

        public bool ConverteImgConsumidorParaBmp { get; set; } = false;

        public Size ResolucaoMaxImgConsumidor
        {
            get { return this.dimensoesImagemPadrao; }
            set { this.dimensoesImagemPadrao = value; }
        }

        public bool TrabalhaComTecladoMaisVendido { get; set; } = false;

        public bool TrabalhaComIntervaloDeTara { get; set; } = false;

        public bool TrabalhaCom250Taras { get; set; } = false;

        /// <summary>
        /// These compatibility version strings default to null, while the Colombia RES 333 2011 one
        /// below defaults to an empty string, so checks on them must allow for both.
        /// </summary>
        public string VersaoBalancaCompativelComtervaloDeTara { get; set; }

        public bool TrabalhaComAuditoriaOffLine { get; set; } = false;

        public string VersaoBalancaCompativelAuditoriaOffLine { get; set; }

        public string VersaoBalancaCompativelMidiaComIntervalo { get; set; }

        public bool TrabalhaComIN_Colombia_RES_333_2011 { get; set; } = false;

        public string VersaoBalancaCompativelComIN_Colombia_RES_333_2011 { get; set; } = string.Empty;

        public bool UtilizaCabecalhoH8
        {
            get { return this.flagCabecalhoH8; }
            set
            {
                this.flagCabecalhoH8 = value;

                this.HeaderFast.UtilizaHeader8 = value;
            }
        }

        /// <summary>
        /// Every line limit defaults to zero until it is configured.
        /// </summary>
        public int LimiteLinhasIE { get; set; } = 0;

        public int LimiteLinhasConservacao { get; set; } = 0;

        public int LimiteLinhasFracionador { get; set; } = 0;

        public int LimiteLinhasCampoExtra1 { get; set; } = 0;

        public int LimiteLinhasCampoExtra2 { get; set; } = 0;

        public int LimiteLinhasCampoExtra3 { get; set; } = 0;

        public int LimiteLinhasCampoExtra4 { get; set; } = 0;

        public int LimiteLinhasFornecedor { get; set; } = 0;

        public bool AtualizacaoFirmwareViaFenleLor { get; set; } = false;

        public string DescricaoHardKeyFirmWareViaFenleLor
        {
            get { return this.descricaoHardKeyNuvem; }
            set
            {
                // A null value is turned into a string first. The value is then padded to 15
                // characters so Substring(0, 15) cannot throw on short input, cut to 15 and
                // trimmed. For example, "KEY1" becomes "KEY1" followed by 11 spaces and is trimmed
                // back to "KEY1". A 20-character value keeps only its first 15 characters, and any
                // leading or trailing spaces inside those are removed.
                this.descricaoHardKeyNuvem = Metodos.NullAsString(value).PadRight(15, ' ').Substring(0, 15).Trim();
            }
        }

        public string VersaoFirmware
        {
            get { return this.versaoFirmwareTexto; }
            set
            {
                // The value is stored after passing through ScaleFileLoader.NormalizeKey, so
                // reading it back can return a different string from the one that was assigned.
                this.versaoFirmwareTexto = ScaleFileLoader.NormalizeKey(value);
            }
        }

        /// <summary>
        /// Defaults to true, unlike most flags here, so a firmware update is forced unless a caller
        /// turns this off.
        /// </summary>
        public bool ForcaUpdateFirmware { get; set; } = true;

        /// <summary>
        /// Internal, so only code in the same assembly can read or set it.
        /// </summary>
        internal bool SinalizadorInterno { get; set; } = false;

        public bool TrabalhaComOperadoresOffLine { get; set; } = false;

        public string VersaoBalancaCompativelOperadoresOffLine { get; set; }

        public string VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico { get; set; }

        /// <summary>
        /// Also defaults to true, so automatic network performance detection is on unless disabled.
        /// </summary>
        public bool DeteccaoDesempenhoRedeAutomatico { get; set; } = true;

        public bool ValidaBCCNaRecepcaoAcumulados { get; set; } = false;

        /// <summary>
        /// The default label field order string, used as given unless a caller replaces it.
        /// </summary>
        public string OrdemCamposEtiqueta { get; set; } = @"ARQBGF09FTUHIJ";
        #endregion
    }
}
