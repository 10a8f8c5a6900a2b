/*
 * Holds the application's label-printing settings: EAN-13 and Code 128 barcode options, GS1 and QR
 * code choices, caption texts and sizes, currency and mass units, nutrition standard and "alto em"
 * reference values. Field initializers give a new instance its defaults, and a handful of fields
 * start at values other than zero, false or null. Each property only reads and writes its backing
 * field, so no combination of settings is validated or kept consistent. Codigo and DescricaoTO are
 * overridden purely to mark them IgnoreDataMember, so serializers that honour that attribute leave
 * them out, while their values still live in the base class.
 */
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.MGV.Shared.Enum;
using EnumMGVTiposQRCode = cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO.Integracao
{
    public class ConfiguracaoAplicacaoTO : AbstractTO
    {
        private string _Nome;
        private Boolean _UtilizaLogo;
        private string _CaminhoImagem;
        private Int32 _ApresentacaoEAN13;
        private Int32 _NumeroDigitosCodigoEAN13;
        private Boolean _ImprimeUltimoDigitoEAN13    ;
        private Boolean _UtilizaIndicadorUso;
        private Boolean _UtilizaCentavos;
        private Boolean _UtilizaDV;
        private Int32 _TipoCODE128;
        private Int32 _RegraArredondamento;
        private Int32 _DiferencaHorario;
        private Int32 _NivelControleOperadores;
        private Int32 _ConfiguracaoGS1;
        private Int32 _DigitoDestaque;
        private Boolean _Imprime13Digitos;
        private Boolean _ImprimeFundoReverso;
        private Int32 _PrecoPromocional;
        /// <summary>
        /// The currency unit starts as "R$", but the price captions below embed "R$" in their own
        /// literals, so changing this field does not change those captions.
        /// </summary>
        private string _UnidadeMonetaria = "R$";
        private string _UnidadeMassa;
        private Int32 _ConfiguracaoEAN13;
        /// <summary>
        /// Encoding starts at 1 instead of 0, so an instance that never had this set does not carry
        /// the int default.
        /// </summary>
        private Int32 _CodificacaoEnconding = 1;
        private string _PastaComunicacao = "";
        private Boolean _UtilizaLeitorCodigoBarrasParaOperador;
        /// <summary>
        /// Nutrition label standard defaults to the first ANVISA member of the enum.
        /// </summary>
        private EnumPadraoInfoNutricional _PadraoInfoNutricional = EnumPadraoInfoNutricional.ANVISA_RDC_359_360_VERTICAL;
        /// <summary>
        /// The default field order is one comma-separated string built by concatenating seven
        /// CodigoCampoEtiquetaEnum members, product name first and validity last. Each member
        /// becomes text through string concatenation, so renaming or reordering those members
        /// changes this stored default. Nothing splits or checks the string here.
        /// </summary>
        private string _OrdemCamposEtiqueta = CodigoCampoEtiquetaEnum.NomeProduto + "," + CodigoCampoEtiquetaEnum.DadosProduto + "," + CodigoCampoEtiquetaEnum.NumeroItem + "," + CodigoCampoEtiquetaEnum.Preco + "," + CodigoCampoEtiquetaEnum.Data + "," + CodigoCampoEtiquetaEnum.CodigoProduto + "," + CodigoCampoEtiquetaEnum.Validade;
        private string _LegendaPreco1 = "Preço R$/";
        private string _LegendaPreco2 = "Total R$";
        /// <summary>
        /// The caption is stored verbatim, pipe characters included; nothing in this class splits
        /// or interprets them.
        /// </summary>
        private string _LegendaPreco3 = "Preço por |Peso|R$/";
        /// <summary>
        /// No initializer, so the layout selection starts at the enum's zero value, as TipoQRCode
        /// does below.
        /// </summary>
        private EnumSelecaoEtiqueta _SelecaoLayoutEtiqueta;
        private string _LegendaEtiqueta1 = "Validade:";
        private string _LegendaEtiqueta2 = "Data:";
        private string _LegendaEtiqueta3 = "Código:";
        private Boolean _PrecoSolicitado;
        private EnumMGVTiposQRCode _TipoQRCode;
        /// <summary>
        /// Caption spacing and size both start at the Pequeno member instead of the enum's default
        /// value.
        /// </summary>
        private EnumMGVConfiguracaoLegenda _EspacamentoLegenda = EnumMGVConfiguracaoLegenda.Pequeno;
        private EnumMGVConfiguracaoLegenda _TamanhoLegenda = EnumMGVConfiguracaoLegenda.Pequeno;
        private string _CamposQRCode;
        private string _CamposQRCodeLegenda;
        private Boolean _ImprimeLegendaQRCode;
        /// <summary>
        /// This starts true while the other QR code flags start false, so a fresh instance prints
        /// the identifiers but no QR caption and no digital link.
        /// </summary>
        private Boolean _ImprimeIdentificacaoAIQRCode = true;
        private Boolean _MontaDigitalLinkQRCode;
        /// <summary>
        /// The digital-link base address is preset even though MontaDigitalLinkQRCode starts false;
        /// the flag and the URL are independent here.
        /// </summary>
        private String _UrlDigitalLink = "https://id.gs1.org";
        /// <summary>
        /// Large labels are allowed by default; setting false is the only way to turn this off.
        /// </summary>
        private Boolean _PermiteImprimirEtiquetaGrande = true;
        private String _DescricaoEmbalagemGlaciados;
        /// <summary>
        /// The water content is kept as text, not a number, so no parsing or range check happens
        /// when it is set.
        /// </summary>
        private String _TeorAguaGlaciados;
        private String _CamposCode128;
        /// <summary>
        /// A plain int with default 0, and nothing here ties it to DigitoDestaque or any barcode
        /// option.
        /// </summary>
        private Int32 _ValorDigitoPersonalizavel;
        private Boolean _UtilizaPadraoNovPlus;
        private Boolean _CalculoAutomaticoDeAltoEm;
        private Boolean _HabilitaReimpressaoEtiquetaViaLeitorCodigoBarras;
        /// <summary>
        /// The three "alto em" reference values start at 0.0 and are not linked to
        /// CalculoAutomaticoDeAltoEm. Nothing here requires them to be filled when that flag is
        /// turned on.
        /// </summary>
        private Double _ValorReferenciaCalculoAltoEmAcucar;
        private Double _ValorReferenciaCalculoAltoEmGorduraSaturada;
        private Double _ValorReferenciaCalculoAltoEmSodio;
        private Boolean _UtilizaEspacoEntrePesoEUnidade;
        /// <summary>
        /// Starts with a fixed literal rather than null; the property returns it unchanged and
        /// replaces it without any check.
        /// </summary>
        private string _ChaveCriptoControle = "<CHAVE_CRIPTO_CONTROLE>";

        /// <summary>
        /// The constructor body is empty; the defaults come from the field initializers, which run
        /// before it.
        /// </summary>
        public ConfiguracaoAplicacaoTO()
        {
        }

        /// <summary>
        /// The override only adds IgnoreDataMember and delegates straight to the base property, so
        /// the value is kept in memory but dropped from serialized output.
        /// </summary>
        [IgnoreDataMember]
        public override String Codigo { get => base.Codigo; set => base.Codigo = value; }
        [IgnoreDataMember]
        public override String DescricaoTO { get => base.DescricaoTO; set => base.DescricaoTO = value; }
        public string Nome { get => this._Nome; set => this._Nome = value; }
        public Boolean UtilizaLogo { get => this._UtilizaLogo; set => this._UtilizaLogo = value; }
        public string CaminhoImagem { get => this._CaminhoImagem; set => this._CaminhoImagem = value; }
        public Int32 ApresentacaoEAN13 { get => this._ApresentacaoEAN13; set => this._ApresentacaoEAN13 = value; }
        public Int32 NumeroDigitosCodigoEAN13 { get => this._NumeroDigitosCodigoEAN13; set => this._NumeroDigitosCodigoEAN13 = value; }
        public Boolean ImprimeUltimoDigitoEAN13 { get => this._ImprimeUltimoDigitoEAN13; set => this._ImprimeUltimoDigitoEAN13 = value; }
        public Boolean UtilizaIndicadorUso { get => this._UtilizaIndicadorUso; set => this._UtilizaIndicadorUso = value; }
        public Boolean UtilizaCentavos { get => this._UtilizaCentavos; set => this._UtilizaCentavos = value; }
        public Boolean UtilizaDV { get => this._UtilizaDV; set => this._UtilizaDV = value; }
        public Int32 TipoCODE128 { get => this._TipoCODE128; set => this._TipoCODE128 = value; }
        public Int32 RegraArredondamento { get => this._RegraArredondamento; set => this._RegraArredondamento = value; }
        public Int32 DiferencaHorario { get => this._DiferencaHorario; set => this._DiferencaHorario = value; }
        public Int32 NivelControleOperadores { get => this._NivelControleOperadores; set => this._NivelControleOperadores = value; }
        public Int32 ConfiguracaoGS1 { get => this._ConfiguracaoGS1; set => this._ConfiguracaoGS1 = value; }
        public Int32 DigitoDestaque { get => this._DigitoDestaque; set => this._DigitoDestaque = value; }
        public Boolean Imprime13Digitos { get => this._Imprime13Digitos; set => this._Imprime13Digitos = value; }
        public Boolean ImprimeFundoReverso { get => this._ImprimeFundoReverso; set => this._ImprimeFundoReverso = value; }
        /// <summary>
        /// PrecoPromocional is an int selector, not a flag like PrecoSolicitado, so callers compare
        /// it with numeric values.
        /// </summary>
        public int PrecoPromocional { get => this._PrecoPromocional; set => this._PrecoPromocional = value; }
        public string UnidadeMonetaria { get => this._UnidadeMonetaria; set => this._UnidadeMonetaria = value; }
        public string UnidadeMassa { get => this._UnidadeMassa; set => this._UnidadeMassa = value; }
        public int ConfiguracaoEAN13 { get => this._ConfiguracaoEAN13; set => this._ConfiguracaoEAN13 = value; }
        public int CodificacaoEnconding { get => this._CodificacaoEnconding; set => this._CodificacaoEnconding = value; }
        public string PastaComunicacao { get => this._PastaComunicacao; set => this._PastaComunicacao = value; }
        public bool UtilizaLeitorCodigoBarrasParaOperador { get => this._UtilizaLeitorCodigoBarrasParaOperador; set => this._UtilizaLeitorCodigoBarrasParaOperador = value; }
        public EnumPadraoInfoNutricional PadraoInfoNutricional { get => this._PadraoInfoNutricional; set => this._PadraoInfoNutricional = value; }
        public string OrdemCamposEtiqueta { get => this._OrdemCamposEtiqueta; set => this._OrdemCamposEtiqueta = value; }
        public string LegendaPreco1 { get => this._LegendaPreco1; set => this._LegendaPreco1 = value; }
        public string LegendaPreco2 { get => this._LegendaPreco2; set => this._LegendaPreco2 = value; }
        public string LegendaPreco3 { get => this._LegendaPreco3; set => this._LegendaPreco3 = value; }
        public EnumSelecaoEtiqueta SelecaoLayoutEtiqueta { get => this._SelecaoLayoutEtiqueta; set => this._SelecaoLayoutEtiqueta = value; }
        public string LegendaEtiqueta1 { get => this._LegendaEtiqueta1; set => this._LegendaEtiqueta1 = value; }
        public string LegendaEtiqueta2 { get => this._LegendaEtiqueta2; set => this._LegendaEtiqueta2 = value; }
        public string LegendaEtiqueta3 { get => this._LegendaEtiqueta3; set => this._LegendaEtiqueta3 = value; }
        public Boolean PrecoSolicitado { get => this._PrecoSolicitado; set => this._PrecoSolicitado = value; }
        public EnumMGVTiposQRCode TipoQRCode { get => this._TipoQRCode; set => this._TipoQRCode = value; }
        public EnumMGVConfiguracaoLegenda EspacamentoLegenda { get => this._EspacamentoLegenda; set => this._EspacamentoLegenda = value; }
        public EnumMGVConfiguracaoLegenda TamanhoLegenda { get => this._TamanhoLegenda; set => this._TamanhoLegenda = value; }
        public string CamposQRCode { get => this._CamposQRCode; set => this._CamposQRCode = value; }
        public string CamposQRCodeLegenda { get => this._CamposQRCodeLegenda; set => this._CamposQRCodeLegenda = value; }
        public bool ImprimeLegendaQRCode { get => this._ImprimeLegendaQRCode; set => this._ImprimeLegendaQRCode = value; }
        public Boolean ImprimeIdentificacaoAIQRCode { get => this._ImprimeIdentificacaoAIQRCode; set => this._ImprimeIdentificacaoAIQRCode = value; }
        public Boolean MontaDigitalLinkQRCode { get => this._MontaDigitalLinkQRCode; set => this._MontaDigitalLinkQRCode = value; }
        /// <summary>
        /// Written with block-bodied accessors, but like the expression-bodied properties it stores
        /// whatever it is given, null included.
        /// </summary>
        public string UrlDigitalLink
        {
            get
            {
                return this._UrlDigitalLink;
            }
            set
            {
                this._UrlDigitalLink = value;
            }
        }
        /// <summary>
        /// Same pass-through as the rest; the true default comes only from the field initializer.
        /// </summary>
        public bool PermiteImprimirEtiquetaGrande
        {
            get
            {
                return this._PermiteImprimirEtiquetaGrande;
            }
            set
            {
                this._PermiteImprimirEtiquetaGrande = value;
            }
        }
        public string DescricaoEmbalagemGlaciados { get => _DescricaoEmbalagemGlaciados; set => _DescricaoEmbalagemGlaciados = value; }
        public string TeorAguaGlaciados { get => _TeorAguaGlaciados; set => _TeorAguaGlaciados = value; }
        public string CamposCode128 { get => this._CamposCode128; set => this._CamposCode128 = value; }
        public Int32 ValorDigitoPersonalizavel { get => this._ValorDigitoPersonalizavel; set => this._ValorDigitoPersonalizavel = value; }
        public Boolean UtilizaPadraoNovPlus { get => _UtilizaPadraoNovPlus; set => _UtilizaPadraoNovPlus = value; }
        public Boolean CalculoAutomaticoDeAltoEm { get => _CalculoAutomaticoDeAltoEm; set => _CalculoAutomaticoDeAltoEm = value; }
        public Boolean HabilitaReimpressaoEtiquetaViaLeitorCodigoBarras { get => this._HabilitaReimpressaoEtiquetaViaLeitorCodigoBarras; set => this._HabilitaReimpressaoEtiquetaViaLeitorCodigoBarras = value; }
        public Double ValorReferenciaCalculoAltoEmAcucar { get => this._ValorReferenciaCalculoAltoEmAcucar; set => this._ValorReferenciaCalculoAltoEmAcucar = value; }
        public Double ValorReferenciaCalculoAltoEmGorduraSaturada { get => this._ValorReferenciaCalculoAltoEmGorduraSaturada; set => this._ValorReferenciaCalculoAltoEmGorduraSaturada = value; }
        public Double ValorReferenciaCalculoAltoEmSodio { get => this._ValorReferenciaCalculoAltoEmSodio; set => this._ValorReferenciaCalculoAltoEmSodio = value; }
        public Boolean UtilizaEspacoEntrePesoEUnidade { get => this._UtilizaEspacoEntrePesoEUnidade; set => this._UtilizaEspacoEntrePesoEUnidade = value; }
        /// <summary>
        /// The control key is exposed like any other setting: readable and writable with no masking
        /// or validation.
        /// </summary>
        public string ChaveCriptoControle { get => this._ChaveCriptoControle; set => this._ChaveCriptoControle = value; }
    }
}
