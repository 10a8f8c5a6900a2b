/*
 * Record of one scale transaction: weight, quantity, price, tare, scale and item numbers, operator
 * data, store, department, dates, lot and status flags. It is marked for binary serialization,
 * where fields travel unless marked NonSerialized, and for data-contract serialization, where only
 * DataMember members travel. The IgnoreDataMember properties therefore stay out of the contract,
 * though binary serialization still keeps the fields behind them unless those are NonSerialized.
 * DadosParaLog turns the scale, item, sequence and date into one log line.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    using System.Runtime.Serialization;

    using Alnolor.MGV7.Comuns.Enums;
    using System;

    [Serializable]
    [DataContract]
    public class TransacaoBalancaTO : AbstractTO
    {
        #region Atributos

        private DateTime _Data;
        private decimal _Peso;
        private Int32 _Quantidade;
        private decimal _PesoTara;
        private string _LojaID;
        private string _CodOperador;
        private string _CodTransacao;
        private decimal _Preco;
        /// <summary>
        /// NonSerialized together with IgnoreDataMember on PrecoTotal drops the total from both
        /// forms, so it is 0 after any round trip. Nothing here derives it from Preco or
        /// Quantidade.
        /// </summary>
        [NonSerialized]
        private decimal _PrecoTotal;
        /// <summary>
        /// This one field backs both DescricaoTO (read-only, not in the contract) and Descritivo (a
        /// data member). The description therefore travels under the name Descritivo, and the two
        /// properties always read the same value.
        /// </summary>
        private string _DescricaoTO;
        /// <summary>
        /// Kept in binary form and also sent as the Balanca data member, so the two formats
        /// agree.
        /// </summary>
        [OptionalField]
        private int _Balanca;
        private int _Item;
        private string _nomeOperador;
        /// <summary>
        /// The initializer matches the int default. DataContractSerializer does not run it, but a
        /// payload without TipoDavenda still leaves 0.
        /// </summary>
        private int _tipoDavenda = 0;

        /// <summary>
        /// Like _PrecoTotal, this is excluded from both serialized forms and reads 0 after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        private int _Transacoes;
        #endregion

        #region Propriedades

        [DataMember]
        public DateTime Data
        {
            get
            {
                return this._Data;
            }

            set
            {
                this._Data = value;
            }
        }

        [DataMember]
        public decimal Peso
        {
            get
            {
                return this._Peso;
            }

            set
            {
                this._Peso = value;
            }
        }

        [DataMember]
        public Int32 Quantidade
        {
            get
            {
                return this._Quantidade;
            }

            set
            {
                this._Quantidade = value;
            }
        }

        [DataMember]
        public decimal Preco
        {
            get
            {
                return this._Preco;
            }

            set
            {
                this._Preco = value;
            }
        }

        [IgnoreDataMember]
        public decimal PrecoTotal
        {
            get
            {
                return this._PrecoTotal;
            }

            set
            {
                this._PrecoTotal = value;
            }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return _DescricaoTO;
            }
        }

        [DataMember]
        public string Descritivo
        {
            get
            {
                return this._DescricaoTO;
            }
            set
            {
                this._DescricaoTO = value;
            }
        }

        /// <summary>
        /// Operador, NomeOperador and CodigoDoOperador each have their own storage. None of them is
        /// filled from another.
        /// </summary>
        [DataMember]
        public String Operador { get; set; }

        [DataMember]
        public Int32 Balanca
        {
            get
            {
                return this._Balanca;
            }

            set
            {
                this._Balanca = value;
            }
        }

        [DataMember]
        public Int32 Item
        {
            get
            {
                return this._Item;
            }

            set
            {
                this._Item = value;
            }
        }

        [IgnoreDataMember]
        public int Transacoes
        {
            get
            {
                return this._Transacoes;
            }
            set
            {
                this._Transacoes = value;
            }
        }

        [DataMember]
        public String NomeOperador
        {
            get
            {
                return this._nomeOperador;
            }
            set
            {
                this._nomeOperador = value;
            }
        }

        [DataMember]
        public Int32 TipoDavenda
        {
            get
            {
                return this._tipoDavenda;
            }
            set
            {
                this._tipoDavenda = value;
            }
        }

        /// <summary>
        /// The nullable members use null for "not set". This group stays local and is never sent in
        /// the contract.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? DataValidade { get; set; }

        [IgnoreDataMember]
        public int? SequenciaBalanca { get; set; }

        [IgnoreDataMember]
        public SituacaoTransacaoBalancaEnum Situacao { get; set; }

        [IgnoreDataMember]
        public bool EmailEnviadoParaSupervisor { get; set; }

        [IgnoreDataMember]
        public DateTime? DataUltimaExportacao { get; set; }

        /// <summary>
        /// Unlike the dates above, this nullable date is a data member, so null travels as an
        /// absent value.
        /// </summary>
        [DataMember]
        public DateTime? DataDaBaixaDaTransacao { get; set; }

        [IgnoreDataMember]
        public Int32 CodigoDeptoItem { get; set; }

        [IgnoreDataMember]
        public string DescricaoDeptoItem { get; set; }

        [IgnoreDataMember]
        public string SituacaoTransacaoTraduzida { get; set; }

        [DataMember]
        public String Lote { get; set; }

        #endregion

        #region IXMLTO Members
        [DataMember]
        public decimal PesoTara { get { return _PesoTara; } set { _PesoTara = value; } }

        /// <summary>
        /// LojaID is not in the contract, though _LojaID still goes into binary form. The contract
        /// carries the store as the integer LojaCodigo.
        /// </summary>
        [IgnoreDataMember]
        public string LojaID { get { return this._LojaID; } set { this._LojaID = value; } }

        /// <summary>
        /// The transaction code stays out of the contract, but _CodTransacao is still kept in
        /// binary form.
        /// </summary>
        [IgnoreDataMember]
        public string CodigoDaTransacao { get { return this._CodTransacao; } set { this._CodTransacao = value; } }

        [DataMember]
        public string CodigoDoOperador { get { return this._CodOperador; } set { this._CodOperador = value; } }


        [DataMember]
        public bool ModoQuebra { get; set; }


        [IgnoreDataMember]
        public bool EnviadaCKExperts { get; set; }

        #endregion

        #region Construtor

        public TransacaoBalancaTO()
        {
        }

        #endregion

        [DataMember]
        public int LojaCodigo { get; set; }

        [DataMember]
        public Int32? DeptoItemCodigo { get; set; }

        [DataMember]
        public String DeptoItemDescricao { get; set; }

        [DataMember]
        public DateTime? DataEHoraDeValidade { get; set; }

        [DataMember]
        public bool Vendido { get; set; }

        [DataMember]
        public bool Cancelado { get; set; }

        [IgnoreDataMember]
        public DateTime? DataExportacaoPelaAPI { get; set; }

        [IgnoreDataMember]
        public long? NumeroComandaMGV { get; set; }

        [IgnoreDataMember]
        public int? NumeroComandaBalanca { get; set; }

        [DataMember]
        public string InfoPlu1 { get; set; }

        [DataMember]
        public string InfoPlu2 { get; set; }

        /// <summary>
        /// Builds "name:value;" pairs in a fixed order. For example, Balanca 3, Item 1500 and no
        /// sequence give "Balança:3;Item:1500;Sequencial:;Data:" followed by the formatted date and
        /// a final semicolon.
        /// </summary>
        public String DadosParaLog()
        {
            System.Text.StringBuilder retorno = new System.Text.StringBuilder();
            retorno.AppendFormat("{0}:{1};", "Balança", this.Balanca);
            retorno.AppendFormat("{0}:{1};", "Item", this.Item);
            // A null SequenciaBalanca is formatted as an empty string, giving "Sequencial:;".
            retorno.AppendFormat("{0}:{1};", "Sequencial", this.SequenciaBalanca);
            // AppendFormat uses the current culture, so "/" and ":" in this pattern become that
            // culture's date and time separators.
            retorno.AppendFormat("{0}:{1:dd/MM/yyyy HH:mm:ss};", "Data", this.Data);
            return retorno.ToString();
        }
    }
}
