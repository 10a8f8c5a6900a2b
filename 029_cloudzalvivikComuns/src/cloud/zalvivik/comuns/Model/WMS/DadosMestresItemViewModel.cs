/*
 * Represents one row of DadosMestres_tbItem as a plain property bag. Each private field backs one
 * public property with no logic. Each property carries a Column attribute that binds it to a
 * differently named column, so values pass between the table and callers unconverted and
 * unchecked. Data-annotation attributes mark the database-generated key, and Swashbuckle's
 * SwaggerSchema attributes add code legends to the API schema for four string properties.
 */
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace cloud.zalvivik.comuns.Model.WMS
{
    /// <summary>
    /// The Table attribute names the table for mappers that read data annotations; changing the
    /// string points the class at another table while the property names stay the same.
    /// </summary>
    [Table("DadosMestres_tbItem")]
    public class DadosMestresItemViewModel : WMSViewModel
    {
        /// <summary>
        /// A new instance leaves int and bool fields at 0 and false, and every string and nullable
        /// field at null.
        /// </summary>
        private int _Sequencial;
        private string _Codigo;
        private string _Nome;
        private bool _Inativo;
        private int _UMQuantidade;
        private int? _UMPeso;
        private bool _ObrigaUMPeso;
        private int? _SequencialFamilia;
        private string _Descricao1;
        private string _Descricao2;
        private string _Descricao3;
        private string _Descricao4;
        private string _Descricao5;
        private int? _Validade1;
        private int? _Validade2;
        private decimal? _PesoBrutoPadrao;
        private decimal? _FatorConversao;
        private decimal? _QuantidadePadrao;
        private decimal? _QuantidadeNominal;
        private string _EAN13;
        private string _EAN14;
        private string _EAN8;
        private int? _EANVarianteLogistica;
        private string _HommelVermelha;
        private string _HommelAzul;
        private string _HommelAmarelo;
        private string _HommelBranca;
        private string _Observacao1;
        private string _Observacao2;
        private string _Observacao3;
        private string _Observacao4;
        private string _Observacao5;
        private string _Observacao6;
        private string _Observacao7;
        private string _Observacao8;
        private string _Observacao9;
        private string _Observacao10;

        /// <summary>
        /// The parameterless constructor sets nothing, so reflection-based creators such as ORMs
        /// and JSON deserializers can build an instance and fill it through the setters.
        /// </summary>
        public DadosMestresItemViewModel()
        { }

        /// <summary>
        /// Sequencial is the primary key, and DatabaseGeneratedOption.Identity marks it as assigned
        /// by the database on insert, so a new instance holds 0 until a stored value is set into
        /// it.
        /// </summary>
        [Key]
        [Column("ITM_SEQUENCIAL"), DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Sequencial
        {
            get { return _Sequencial; }
            set { _Sequencial = value; }
        }

        /// <summary>
        /// Because the Column names differ from the property names, a property can be renamed
        /// freely, but editing a Column string remaps it to another column; this holds for every
        /// property below.
        /// </summary>
        [Column("ITM_CODIGO")]
        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        [Column("ITM_NOME")]
        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        [Column("ITM_INATIVO_FLG")]
        public bool Inativo
        {
            get { return _Inativo; }
            set { _Inativo = value; }
        }

        /// <summary>
        /// UMQuantidade is a non-nullable int, so an item always has a value here, 0 when never
        /// set, whereas the weight unit beside it may be null.
        /// </summary>
        [Column("UME_SEQUENCIAL_QUANTIDADE")]
        public int UMQuantidade
        {
            get { return _UMQuantidade; }
            set { _UMQuantidade = value; }
        }

        [Column("UME_SEQUENCIAL_PESO")]
        public int? UMPeso
        {
            get { return _UMPeso; }
            set { _UMPeso = value; }
        }

        /// <summary>
        /// Nothing in the class ties this flag to UMPeso: true with a null UMPeso can be stored,
        /// and this type checks no rule between them.
        /// </summary>
        [Column("ITM_OBRIGA_UNIDADE_PESO_FLG")]
        public bool ObrigaUMPeso
        {
            get { return _ObrigaUMPeso; }
            set { _ObrigaUMPeso = value; }
        }

        /// <summary>
        /// The column name FAM_SEQUENCIAL matches the key column of WMSFamiliaViewModel, but there
        /// is no navigation property or ForeignKey attribute, so only the raw number is held; null
        /// leaves the item without one.
        /// </summary>
        [Column("FAM_SEQUENCIAL")]
        public int? SequencialFamilia
        {
            get { return _SequencialFamilia; }
            set { _SequencialFamilia = value; }
        }

        /// <summary>
        /// Descricao1 through Descricao5 are fixed, separate column slots rather than a collection;
        /// adding a slot needs both a new property and a new column.
        /// </summary>
        [Column("ITM_DESCRICAO1")]
        public string Descricao1
        {
            get { return _Descricao1; }
            set { _Descricao1 = value; }
        }

        [Column("ITM_DESCRICAO2")]
        public string Descricao2
        {
            get { return _Descricao2; }
            set { _Descricao2 = value; }
        }

        [Column("ITM_DESCRICAO3")]
        public string Descricao3
        {
            get { return _Descricao3; }
            set { _Descricao3 = value; }
        }

        [Column("ITM_DESCRICAO4")]
        public string Descricao4
        {
            get { return _Descricao4; }
            set { _Descricao4 = value; }
        }

        [Column("ITM_DESCRICAO5")]
        public string Descricao5
        {
            get { return _Descricao5; }
            set { _Descricao5 = value; }
        }

        [Column("ITM_DIAS_VALIDADE1")]
        public int? Validade1
        {
            get { return _Validade1; }
            set { _Validade1 = value; }
        }

        [Column("ITM_DIAS_VALIDADE2")]
        public int? Validade2
        {
            get { return _Validade2; }
            set { _Validade2 = value; }
        }

        /// <summary>
        /// The decimal? values are returned as given, with no rounding, scaling or range check in
        /// this class.
        /// </summary>
        [Column("ITM_PESO_BRUTO_PADRAO")]
        public decimal? PesoBrutoPadrao
        {
            get { return _PesoBrutoPadrao; }
            set { _PesoBrutoPadrao = value; }
        }

        [Column("ITM_FATOR_CONVERSAO")]
        public decimal? FatorConversao
        {
            get { return _FatorConversao; }
            set { _FatorConversao = value; }
        }

        [Column("ITM_QUANTIDADE_PADRAO")]
        public decimal? QuantidadePadrao
        {
            get { return _QuantidadePadrao; }
            set { _QuantidadePadrao = value; }
        }

        [Column("ITM_QUANTIDADE_NOMINAL")]
        public decimal? QuantidadeNominal
        {
            get { return _QuantidadeNominal; }
            set { _QuantidadeNominal = value; }
        }

        /// <summary>
        /// Barcodes are kept as strings, so leading zeros survive and the setter does no length or
        /// check-digit validation.
        /// </summary>
        [Column("ITM_EAN13")]
        public string EAN13
        {
            get { return _EAN13; }
            set { _EAN13 = value; }
        }

        [Column("ITM_EAN14")]
        public string EAN14
        {
            get { return _EAN14; }
            set { _EAN14 = value; }
        }

        [Column("ITM_EAN8")]
        public string EAN8
        {
            get { return _EAN8; }
            set { _EAN8 = value; }
        }

        [Column("ITM_EAN_VARIANTE_LOGISTICA")]
        public int? EANVarianteLogistica
        {
            get { return _EANVarianteLogistica; }
            set { _EANVarianteLogistica = value; }
        }

        /// <summary>
        /// The SwaggerSchema description only documents the codes in the generated API schema; the
        /// property is a string, and the setter accepts any text, including values outside 0 to 4.
        /// </summary>
        [SwaggerSchema(Description = "0 = Não queima; 1 = Acima de 93°C; 2 = Abaixo de 93°C; 3 = Abaixo de 38°C; 4 = Abaixo de 23°C")]
        [Column("ITM_HOMMEL_VERMELHA")]
        public string HommelVermelha
        {
            get { return _HommelVermelha; }
            set { _HommelVermelha = value; }
        }

        [SwaggerSchema(Description = "0 = Material normal; 1 = Risco leve; 2 = Perigoso; 3 = Muito perigoso; 4 = Letal")]
        [Column("ITM_HOMMEL_AZUL")]
        public string HommelAzul
        {
            get { return _HommelAzul; }
            set { _HommelAzul = value; }
        }

        [SwaggerSchema(Description = "0 = Estável; 1 = Instável se aquecido; 2 = Reação química violenta; 3 = Pode explodir com choque mecânico ou calor; 4 = Pode explodir")]
        [Column("ITM_HOMMEL_AMARELO")]
        public string HommelAmarelo
        {
            get { return _HommelAmarelo; }
            set { _HommelAmarelo = value; }
        }

        /// <summary>
        /// Unlike the three numeric-coded properties above, this one is described with short text
        /// codes, yet it is stored the same way, as an unchecked string.
        /// </summary>
        [SwaggerSchema(Description = "ACID = Ácido; ALK = Alcalino (Base); COR = Corrosivo; OX = Oxidante")]
        [Column("ITM_HOMMEL_BRANCA")]
        public string HommelBranca
        {
            get { return _HommelBranca; }
            set { _HommelBranca = value; }
        }

        /// <summary>
        /// Observacao1 through Observacao10 follow the same fixed-slot pattern as the descriptions,
        /// each mapped to its own ITM_OBSERVACAO column, so an eleventh note needs changes to both
        /// the class and the table.
        /// </summary>
        [Column("ITM_OBSERVACAO1")]
        public string Observacao1
        {
            get { return _Observacao1; }
            set { _Observacao1 = value; }
        }

        [Column("ITM_OBSERVACAO2")]
        public string Observacao2
        {
            get { return _Observacao2; }
            set { _Observacao2 = value; }
        }

        [Column("ITM_OBSERVACAO3")]
        public string Observacao3
        {
            get { return _Observacao3; }
            set { _Observacao3 = value; }
        }

        [Column("ITM_OBSERVACAO4")]
        public string Observacao4
        {
            get { return _Observacao4; }
            set { _Observacao4 = value; }
        }

        [Column("ITM_OBSERVACAO5")]
        public string Observacao5
        {
            get { return _Observacao5; }
            set { _Observacao5 = value; }
        }

        [Column("ITM_OBSERVACAO6")]
        public string Observacao6
        {
            get { return _Observacao6; }
            set { _Observacao6 = value; }
        }

        [Column("ITM_OBSERVACAO7")]
        public string Observacao7
        {
            get { return _Observacao7; }
            set { _Observacao7 = value; }
        }

        [Column("ITM_OBSERVACAO8")]
        public string Observacao8
        {
            get { return _Observacao8; }
            set { _Observacao8 = value; }
        }

        [Column("ITM_OBSERVACAO9")]
        public string Observacao9
        {
            get { return _Observacao9; }
            set { _Observacao9 = value; }
        }

        [Column("ITM_OBSERVACAO10")]
        public string Observacao10
        {
            get { return _Observacao10; }
            set { _Observacao10 = value; }
        }
    }
}
