/*
 * Data for one message line: its text, colour strings, an on/off flag and free-form dynamic data,
 * plus a line number and an advertising-message code. The class is marked for both binary
 * serialization and data-contract serialization. The line number and the advertising code are left
 * out of both, so any copy made by either serializer carries 0 for them.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs {
    [Serializable]
    [DataContract]

    public class MensagemLinhaTO : AbstractTO
    {
        #region Atributos
        private string FDescricao = string.Empty;
        /// <summary>
        /// Colour strings are stored as given, with no format check. DataContractSerializer does
        /// not run field initializers, so a payload that lacks MsgCorFonte or MsgCorFundo comes
        /// back with null, not these defaults.
        /// </summary>
        private string FMsgCorFonte = "FFFFFF"; //white
        private string FMsgCorFundo = "000000"; //black
        /// <summary>
        /// NonSerialized here and IgnoreDataMember on the property keep NumeroDaLinha out of both
        /// serialized forms. The same pairing applies to FCodMsgPublicitaria.
        /// </summary>
        [NonSerialized]
        private int FNumeroDaLinha;
        private bool FAtivado;
        [NonSerialized]
        private int FCodMsgPublicitaria;
        /// <summary>
        /// Unlike FDescricao, this field starts as null.
        /// </summary>
        private string FDadosMensagemDinamica;
        #endregion

        #region Propriedades

        [DataMember]
        public string Descricao {
            get {
                return this.FDescricao;
            }

            set {
                this.FDescricao = value;
            }
        }

        [IgnoreDataMember]
        public int NumeroDaLinha {
            get {
                return this.FNumeroDaLinha;
            }

            set {
                this.FNumeroDaLinha = value;
            }
        }

        [DataMember]
        public bool Ativado {
            get {
                return this.FAtivado;
            }

            set {
                this.FAtivado = value;
            }
        }

        [IgnoreDataMember]
        public int CodMsgPublicitaria {
            get {
                return this.FCodMsgPublicitaria;
            }

            set {
                this.FCodMsgPublicitaria = value;
            }
        }

        [DataMember]
        public string MsgCorFonte {
            get {
                return this.FMsgCorFonte;
            }

            set {
                this.FMsgCorFonte = value;
            }
        }

        [DataMember]
        public string MsgCorFundo {
            get {
                return this.FMsgCorFundo;
            }

            set {
                this.FMsgCorFundo = value;
            }
        }

        [DataMember]
        public string DadosMensagemDinamica {
            get {
                return this.FDadosMensagemDinamica;
            }

            set {
                this.FDadosMensagemDinamica = value;
            }
        }
        #endregion

        #region IMGTO Members

        /// <summary>
        /// DescricaoTO is kept out of the contract because it only returns Descricao, which is
        /// already a data member, and it has no setter.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO { get { return this.Descricao; } }

        #endregion

        #region Construtor

        public MensagemLinhaTO() {
        }

        #endregion


    }




}
