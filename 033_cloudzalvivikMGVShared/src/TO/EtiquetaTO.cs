/*
 * Holds the layout description of one label: its number and description, the size and line count
 * of each text block, and three image areas (header, item, footer) with placement and print
 * options. It also holds the overall dimensions, rotation, associated-label data and the list of
 * ConfCampoEtiquetaTO field settings. Each property simply stores and returns its value with no
 * validation or derived result. Consistency between related values, such as an image rectangle
 * fitting inside Altura and Largura, is left to whoever fills the object.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class EtiquetaTO : AbstractTO
    {
        #region Definições

        private Int32 _numero;
        /// <summary>
        /// Starts as String.Empty, so Descricao is not null on a new instance unless a caller
        /// assigns null.
        /// </summary>
        private String _descricao = String.Empty;
        /// <summary>
        /// Each text block (descriptive, IE, generic text) has a size field and a separate
        /// line-count field; the two are set independently and nothing here relates them.
        /// </summary>
        private Int32 _tamanhoDescritivo;
        private Int32 _numeroLinhasDescritivo;
        private Int32 _tamanhoIE;
        private Int32 _numeroLinhasIE;
        private Int32 _tamanhoTextoGenerico;
        private Int32 _numeroLinhasTextoGenerico;
        private Int32 _limitePixels;
        private Int32 _tipo;
        /// <summary>
        /// The header, item and footer images each get four independent values: X, Y, height
        /// (Altura) and width (Largura).
        /// </summary>
        private Int32 _xImgCabecalho;
        private Int32 _yImgCabecalho;
        private Int32 _alturaImgCabecalho;
        private Int32 _larguraImgCabecalho;
        private Int32 _xImgItem;
        private Int32 _yImgItem;
        private Int32 _alturaImgItem;
        private Int32 _larguraImgItem;
        private Int32 _xImgRodape;
        private Int32 _yImgRodape;
        private Int32 _alturaImgRodape;
        private Int32 _larguraImgRodape;
        /// <summary>
        /// There is one print-option integer per image area: the header option here, and the footer
        /// and item options below. Nothing restricts their values.
        /// </summary>
        private Int32 _opcImpImgCabecalho;
        /// <summary>
        /// Defaults to DateTime.MinValue rather than the current time, so a caller can compare
        /// against MinValue to see whether a date was ever assigned.
        /// </summary>
        private DateTime _data = DateTime.MinValue;
        private Int32 _opcImpImgRodape;
        private Int32 _opcImpImgItem;
        private Int32 _qtdEtiquetasAssociadas;
        /// <summary>
        /// NumeroEtiqueta is a separate field from _numero, and this class never synchronises the
        /// two.
        /// </summary>
        private Int32 _numeroEtiqueta;
        /// <summary>
        /// Nullable so that the absence of a value is distinct from 0; it starts as null.
        /// </summary>
        private Int32? _codigoPrimaria = null; //Informa qual Etiqueta extiste nessa
        private Int32 _tipoImpressao;
        private Int32 _tipoFlexibilizacao;
        private Int32 _tamIN;
        private Int32 _altura;
        private Int32 _largura;
        private Int32 _iItensPorRAM;
        /// <summary>
        /// Not initialised, so CamposEtiqueta is null until a list is assigned; callers must check
        /// for null before iterating or adding.
        /// </summary>
        private List<ConfCampoEtiquetaTO> _camposEtiqueta;
        /// <summary>
        /// False by default, so a new label is not rotated.
        /// </summary>
        private Boolean _bRotacionada;

        //Relacionado com o MGV
        private Int32 _iIdioma;
        private Int32 _iTipoPreco;

        #endregion

        #region Construtor

        /// <summary>
        /// Leaves every field at its declared or type default; no list or date is created here.
        /// </summary>
        public EtiquetaTO() { }

        #endregion

        #region Propriedades

        public Int32 Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        public String Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public Int32 TamDescritivo
        {
            get { return _tamanhoDescritivo; }
            set { _tamanhoDescritivo = value; }
        }

        public Int32 LinhasDescritivo
        {
            get { return _numeroLinhasDescritivo; }
            set { _numeroLinhasDescritivo = value; }
        }

        public Int32 TamIe
        {
            get { return _tamanhoIE; }
            set { _tamanhoIE = value; }
        }

        public Int32 LinhasIe
        {
            get { return _numeroLinhasIE; }
            set { _numeroLinhasIE = value; }
        }

        public Int32 TamTextoGenerico
        {
            get { return _tamanhoTextoGenerico; }
            set { _tamanhoTextoGenerico = value; }
        }

        public Int32 LinhasTextoGenerico
        {
            get { return _numeroLinhasTextoGenerico; }
            set { _numeroLinhasTextoGenerico = value; }
        }

        public Int32 LimitePixels
        {
            get { return _limitePixels; }
            set { _limitePixels = value; }
        }

        public Int32 Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public Int32 XImgCabecalho
        {
            get { return _xImgCabecalho; }
            set { _xImgCabecalho = value; }
        }

        public Int32 YImgCabecalho
        {
            get { return _yImgCabecalho; }
            set { _yImgCabecalho = value; }
        }

        public Int32 AlturaImgCabecalho
        {
            get { return _alturaImgCabecalho; }
            set { _alturaImgCabecalho = value; }
        }

        public Int32 LarguraImgCabecalho
        {
            get { return _larguraImgCabecalho; }
            set { _larguraImgCabecalho = value; }
        }

        public Int32 XImgItem
        {
            get { return _xImgItem; }
            set { _xImgItem = value; }
        }

        public Int32 YImgItem
        {
            get { return _yImgItem; }
            set { _yImgItem = value; }
        }

        public Int32 AlturaImgItem
        {
            get { return _alturaImgItem; }
            set { _alturaImgItem = value; }
        }

        public Int32 LarguraImgItem
        {
            get { return _larguraImgItem; }
            set { _larguraImgItem = value; }
        }

        public Int32 XImgRodape
        {
            get { return _xImgRodape; }
            set { _xImgRodape = value; }
        }

        public Int32 YImgRodape
        {
            get { return _yImgRodape; }
            set { _yImgRodape = value; }
        }

        public Int32 AlturaImgRodape
        {
            get { return _alturaImgRodape; }
            set { _alturaImgRodape = value; }
        }

        public Int32 LarguraImgRodape
        {
            get { return _larguraImgRodape; }
            set { _larguraImgRodape = value; }
        }

        public Int32 OpcImpImgCabecalho
        {
            get { return _opcImpImgCabecalho; }
            set { _opcImpImgCabecalho = value; }
        }

        /// <summary>
        /// Returns the stored date unchanged; its Kind is whatever the caller supplied.
        /// </summary>
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public Int32 OpcImpImgRodape
        {
            get { return _opcImpImgRodape; }
            set { _opcImpImgRodape = value; }
        }

        public Int32 OpcImpImgItem
        {
            get { return _opcImpImgItem; }
            set { _opcImpImgItem = value; }
        }

        public Int32 QtdEtiquetasAssociadas
        {
            get { return _qtdEtiquetasAssociadas; }
            set { _qtdEtiquetasAssociadas = value; }
        }

        public Int32 NumeroEtiqueta
        {
            get { return _numeroEtiqueta; }
            set { _numeroEtiqueta = value; }
        }

        /// <summary>
        /// Read as Int32? and use HasValue rather than comparing to 0, since 0 and null are
        /// different states.
        /// </summary>
        public Int32? CodigoPrimaria
        {
            get { return _codigoPrimaria; }
            set { _codigoPrimaria = value; }
        }

        public Int32 TipoImpressao
        {
            get { return _tipoImpressao; }
            set { _tipoImpressao = value; }
        }

        public Int32 TipoFlexibilizacao
        {
            get { return _tipoFlexibilizacao; }
            set { _tipoFlexibilizacao = value; }
        }

        public Int32 TamIn
        {
            get { return _tamIN; }
            set { _tamIN = value; }
        }

        public Int32 Altura
        {
            get { return _altura; }
            set { _altura = value; }
        }

        public Int32 Largura
        {
            get { return _largura; }
            set { _largura = value; }
        }

        /// <summary>
        /// Stored as given; this class does not compute it from the label size.
        /// </summary>
        public Int32 ItensPorRAM
        {
            get { return _iItensPorRAM; }
            set { _iItensPorRAM = value; }
        }

        /// <summary>
        /// The setter keeps the caller's list reference, so later changes to that list are visible
        /// through this property.
        /// </summary>
        public List<ConfCampoEtiquetaTO> CamposEtiqueta
        {
            get { return _camposEtiqueta; }
            set { _camposEtiqueta = value; }
        }

        public Boolean Rotacionada
        {
            get { return _bRotacionada; }
            set { _bRotacionada = value; }
        }

        public Int32 Idioma
        {
            get { return _iIdioma; }
            set { _iIdioma = value; }
        }

        public static string ObtemNomeArqImagemETQ( int numero )
        {
            return string.Empty;
        }

        public Int32 TipoPreco
        {
            get { return _iTipoPreco; }
            set { _iTipoPreco = value; }
        }
        /// <summary>
        /// Recebe e retorna a configuração da flexibilização total
        /// </summary>
        public string OrdemFlexibilizacaoTotal { get; set; }
        #endregion


    }
}
