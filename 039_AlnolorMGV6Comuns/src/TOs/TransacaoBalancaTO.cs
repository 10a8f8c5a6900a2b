/*
 * Represents one sale or weighing record from a scale, made to travel by binary serialization and
 * by data contract. Each member's attributes decide which one carries it. DescricaoTO is a
 * read-only override, so the text it returns goes into the contract through Descritivo, which
 * shares the same backing field. Auto-properties marked IgnoreDataMember are still kept by binary
 * serialization, because their compiler-generated fields are not NonSerialized. DadosParaLog
 * builds a short key:value summary for logging.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class TransacaoBalancaTO : AbstractTO
    {
        private DateTime _Data;
        [DataMember]
        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        private decimal _Peso;
        [DataMember]
        public decimal Peso
        {
            get { return _Peso; }
            set { _Peso = value; }
        }

        private int _Quantidade;
        [DataMember]
        public int Quantidade
        {
            get { return _Quantidade; }
            set { _Quantidade = value; }
        }

        private decimal _Preco;
        [DataMember]
        public decimal Preco
        {
            get { return _Preco; }
            set { _Preco = value; }
        }

        /// <summary>
        /// Dropped by both serializers. Nothing in this class derives it from Preco or Quantidade,
        /// so it stays 0 unless a caller sets it.
        /// </summary>
        [NonSerialized]
        private decimal _PrecoTotal;
        [IgnoreDataMember]
        public decimal PrecoTotal
        {
            get { return _PrecoTotal; }
            set { _PrecoTotal = value; }
        }

        /// <summary>
        /// Shared storage for DescricaoTO, which is read-only, and Descritivo, which is read-write.
        /// Setting Descritivo is the only way to change the description. This field is not
        /// NonSerialized, so binary serialization keeps it too.
        /// </summary>
        private string _DescricaoTO;
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return this._DescricaoTO; }
        }

        [DataMember]
        public string Descritivo
        {
            get { return this._DescricaoTO; }
            set { this._DescricaoTO = value; }
        }

        [DataMember]
        public String Operador { get; set; }

        /// <summary>
        /// Kept by binary serialization and by the data contract, so the scale number survives
        /// both round trips.
        /// </summary>
        [OptionalField]
        private int _Balanca;
        [DataMember]
        public int Balanca
        {
            get { return _Balanca; }
            set { _Balanca = value; }
        }

        private int _Item;
        [DataMember]
        public int Item
        {
            get { return _Item; }
            set { _Item = value; }
        }

        /// <summary>
        /// Left out by both serializers, so a deserialized copy reads 0.
        /// </summary>
        [NonSerialized]
        private int _Transacoes;
        [IgnoreDataMember]
        public int Transacoes
        {
            get { return _Transacoes; }
            set { _Transacoes = value; }
        }

        private string _nomeOperador;
        [DataMember]
        public string NomeOperador
        {
            get { return _nomeOperador; }
            set { _nomeOperador = value; }
        }

        private int _tipoDavenda;
        [DataMember]
        public int TipoDavenda
        {
            get { return _tipoDavenda; }
            set { _tipoDavenda = value; }
        }

        /// <summary>
        /// The compiler-generated field is not NonSerialized, so binary serialization keeps this
        /// value while the data contract omits it. The same holds for every IgnoreDataMember
        /// auto-property below.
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

        [DataMember]
        public DateTime? DataDaBaixaDaTransacao { get; set; }

        [IgnoreDataMember]
        public int CodigoDeptoItem { get; set; }

        [IgnoreDataMember]
        public string DescricaoDeptoItem { get; set; }

        [IgnoreDataMember]
        public string SituacaoTransacaoTraduzida { get; set; }

        [DataMember]
        public string Lote { get; set; }

        private decimal _PesoTara;
        [DataMember]
        public decimal PesoTara
        {
            get { return _PesoTara; }
            set { _PesoTara = value; }
        }

        private string _LojaID;
        [IgnoreDataMember]
        public string LojaID
        {
            get { return _LojaID; }
            set { _LojaID = value; }
        }

        private string _CodTransacao;
        [IgnoreDataMember]
        public string CodigoDaTransacao
        {
            get { return _CodTransacao; }
            set { _CodTransacao = value; }
        }

        private string _CodOperador;
        [DataMember]
        public string CodigoDoOperador
        {
            get { return _CodOperador; }
            set { _CodOperador = value; }
        }

        [DataMember]
        public bool ModoQuebra { get; set; }

        [IgnoreDataMember]
        public bool EnviadaCKExperts { get; set; }

        [DataMember]
        public int LojaCodigo { get; set; }

        [DataMember]
        public int? DeptoItemCodigo { get; set; }

        [DataMember]
        public string DeptoItemDescricao { get; set; }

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

        public string DadosParaLog()
        {
            // Produces "Balança:3;Item:15;Sequencial:;Data:..." for Balanca 3, Item 15 and a null
            // SequenciaBalanca, because a null value formats as empty. The date uses the current
            // culture, so "/" and ":" in the pattern become that culture's separators.
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("{0}:{1};", "Balança", this.Balanca);
            sb.AppendFormat("{0}:{1};", "Item", this.Item);
            sb.AppendFormat("{0}:{1};", "Sequencial", this.SequenciaBalanca);
            sb.AppendFormat("{0}:{1:dd/MM/yyyy HH:mm:ss};", "Data", this.Data);

            return sb.ToString();
        }
    }
}
