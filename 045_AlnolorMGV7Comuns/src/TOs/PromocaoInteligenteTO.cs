/*
 * Carries one promotion row between layers: a date range and detection-configuration code, the
 * department and item it concerns, old and new prices, a discount percentage and two descriptive
 * texts. Each property wraps a private backing field and carries a DisplayName and a ColumnName
 * tag, while DescricaoTO just hands back the inherited Codigo. DataInicio, DataFim and
 * CodigoConfiguracaoDeteccao all carry the PrimaryKey tag, so together they identify a row.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    [TransferObject("SSCDBMax.PromocaoInteligenteTO", "SSCDBMax")]
    public class PromocaoInteligenteTO : AbstractTO
    {
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return Codigo;
            }
        }

        /// <summary>
        /// Initialized when the object is built, so a new instance starts with the current local
        /// time as DataInicio while DataFim stays at DateTime.MinValue until set; as both are key
        /// parts, an unset DataInicio makes the key depend on when the object was created.
        /// </summary>
        private DateTime FDataInicio = DateTime.Now;

        [DisplayName("Data Inicio")]
        [ColumnName("DataInicio")]
        [PrimaryKey]
        public DateTime DataInicio
        {
            get { return FDataInicio; }
            set { this.FDataInicio = value; }
        }

        private DateTime FDataFim;

        [DisplayName("Data Fim")]
        [ColumnName("DataFim")]
        [PrimaryKey]
        public DateTime DataFim
        {
            get { return FDataFim; }
            set { this.FDataFim = value; }
        }

        private int FCodigoConfiguracaoDeteccao;

        [DisplayName("Codigo Configuracao Deteccao")]
        [ColumnName("CodigoConfiguracaoDeteccao")]
        [PrimaryKey]
        public int CodigoConfiguracaoDeteccao
        {
            get { return FCodigoConfiguracaoDeteccao; }
            set { FCodigoConfiguracaoDeteccao = value; }
        }

        private int FCodigoDepartamento;

        [DisplayName("Codigo Departamento")]
        [ColumnName("CodigoDepartamento")]
        public int CodigoDepartamento
        {
            get { return FCodigoDepartamento; }
            set { FCodigoDepartamento = value; }
        }

        private string FDescritivoDepartamento;

        [DisplayName("Descritivo Departamento")]
        [ColumnName("DescritivoDepartamento")]
        public string DescritivoDepartamento
        {
            get { return FDescritivoDepartamento; }
            set { FDescritivoDepartamento = value; }
        }

        private int FCodigoItem;

        [DisplayName("Codigo Item")]
        [ColumnName("CodigoItem")]
        public int CodigoItem
        {
            get { return FCodigoItem; }
            set { FCodigoItem = value; }
        }

        private string FDescritivoItem;

        [DisplayName("Descritivo Item")]
        [ColumnName("DescritivoItem")]
        public string DescritivoItem
        {
            get { return FDescritivoItem; }
            set { FDescritivoItem = value; }
        }

        private decimal FPrecoAntigo;

        [DisplayName("Preço Antigo")]
        [ColumnName("PrecoAntigo")]
        public decimal PrecoAntigo
        {
            get { return FPrecoAntigo; }
            set { FPrecoAntigo = value; }
        }

        private decimal FPrecoNovo;

        [DisplayName("Preço Novo")]
        [ColumnName("PrecoNovo")]
        public decimal PrecoNovo
        {
            get { return FPrecoNovo; }
            set { FPrecoNovo = value; }
        }

        /// <summary>
        /// Stored as given; nothing in this class computes it from PrecoAntigo and PrecoNovo, so
        /// the three values agree only if the caller sets them that way.
        /// </summary>
        private decimal FPercentualDesconto;

        [DisplayName("Percentual Desconto")]
        [ColumnName("PercentualDesconto")]
        public decimal PercentualDesconto
        {
            get { return FPercentualDesconto; }
            set { FPercentualDesconto = value; }
        }

        private string FDescricaoPrecoFuturo;

        /// <summary>
        /// The column tag reads DescritivoPrecoFuturo while the property is DescricaoPrecoFuturo,
        /// so renaming the property leaves the tagged column name unchanged.
        /// </summary>
        [DisplayName("Descritivo Preco Futuro")]
        [ColumnName("DescritivoPrecoFuturo")]
        public string DescricaoPrecoFuturo
        {
            get { return FDescricaoPrecoFuturo; }
            set { FDescricaoPrecoFuturo = value; }
        }

        private string FDescricaoConfiguracaoDeteccao;

        /// <summary>
        /// Same split as above: the column tag says Descritivo, the property says Descricao.
        /// </summary>
        [DisplayName("Descritivo Configuracao Deteccao")]
        [ColumnName("DescritivoConfiguracaoDeteccao")]
        public string DescricaoConfiguracaoDeteccao
        {
            get { return FDescricaoConfiguracaoDeteccao; }
            set { FDescricaoConfiguracaoDeteccao = value; }
        }

        /// <summary>
        /// Explicitly chains to the parameterless AbstractTO constructor; the field initializers
        /// above run before that call.
        /// </summary>
        public PromocaoInteligenteTO()
            : base()
        {
        }
    }
}
