/*
 * Stores a large set of configuration values in a mutable, serializable object derived from
 * AbstractTO, with no logic beyond keeping what is assigned. Many flags sit in private backing
 * fields whose initializers set the starting state, so a fresh instance already holds a mix of
 * true and false. Later members are auto-properties, and a few of those have initializers of their
 * own. Several settings exist twice, once as an int and once as an enum, and the class never
 * copies one into the other, so callers choose which to read and must set both. Members tagged
 * JsonIgnore and IgnoreDataMember are skipped by System.Text.Json and by serializers that honor
 * IgnoreDataMember.
 */
using cloud.zalvivik.comuns;
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.MGV.Shared.Enum;
using EnumMGVTiposQRCode = cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// System.Text.Json calls the public parameterless constructor when deserializing, so a member
    /// missing from the incoming JSON keeps the initial value set in this class rather than the
    /// type default.
    /// </summary>
    [Serializable]
    public class ParametroBalancaTO : AbstractTO
    {
        #region Propriedades

        public int Id { get; set; }

        public string Descricao { get; set; }

        /// <summary>
        /// Starts true, like the date, hour, PLU and information print flags;
        /// FAtivaImprTextoGenerico, FAtivaImprLote and the two image flags have no initializer and
        /// start false.
        /// </summary>
        private bool FAtivaImprTara = true;

        public bool AtivaImprTara
        {
            get => FAtivaImprTara;
            set => FAtivaImprTara = value;
        }

        private bool FAtivaImprDataEmbalagem = true;

        public bool AtivaImprDataEmbalagem
        {
            get => FAtivaImprDataEmbalagem;
            set => FAtivaImprDataEmbalagem = value;
        }

        private bool FAtivaImprDataValidade = true;

        public bool AtivaImprDataValidade
        {
            get => FAtivaImprDataValidade;
            set => FAtivaImprDataValidade = value;
        }

        private bool FAdiantaDataEmbalagem;

        public bool AdiantaDataEmbalagem
        {
            get => false;
            set => FAdiantaDataEmbalagem = value;
        }

        private bool FAtivaImprInformacaoExtra = true;

        public bool AtivaImprInformacaoExtra
        {
            get => FAtivaImprInformacaoExtra;
            set => FAtivaImprInformacaoExtra = value;
        }

        private bool FAtivaImprInformacaoNutricional = true;

        public bool AtivaImprInformacaoNutricional
        {
            get => FAtivaImprInformacaoNutricional;
            set => FAtivaImprInformacaoNutricional = value;
        }

        private bool FAtivaImprTextoGenerico;

        public bool AtivaImprTextoGenerico
        {
            get => FAtivaImprTextoGenerico;
            set => FAtivaImprTextoGenerico = value;
        }

        private bool FAvancaEtiqueta = true;

        public bool AvancaEtiqueta
        {
            get => FAvancaEtiqueta;
            set => FAvancaEtiqueta = value;
        }

        private bool FAtivaImprImagemCabecalho;

        public bool AtivaImprImagemCabecalho
        {
            get => FAtivaImprImagemCabecalho;
            set => FAtivaImprImagemCabecalho = value;
        }

        private bool FAtivaImprImagemRodape;

        public bool AtivaImprImagemRodape
        {
            get => FAtivaImprImagemRodape;
            set => FAtivaImprImagemRodape = value;
        }

        private bool FAtivaImprLote;

        public bool AtivaImprLote
        {
            get => FAtivaImprLote;
            set => FAtivaImprLote = value;
        }

        private bool FAtivaImprHora = true;

        public bool AtivaImprHora
        {
            get => FAtivaImprHora;
            set => FAtivaImprHora = value;
        }

        private bool FAtivaComandoImpr = true;

        public bool AtivaComandoImpr
        {
            get => FAtivaComandoImpr;
            set => FAtivaComandoImpr = value;
        }

        private bool FAtivaApresentacaoRelogio;

        public bool AtivaApresentacaoRelogio
        {
            get => FAtivaApresentacaoRelogio;
            set => FAtivaApresentacaoRelogio = value;
        }

        private bool FAtivaBeeper = true;

        public bool AtivaBeeper
        {
            get => FAtivaBeeper;
            set => FAtivaBeeper = value;
        }

        private bool FAtivaAcumulados;

        public bool AtivaAcumulados
        {
            get => FAtivaAcumulados;
            set => FAtivaAcumulados = value;
        }

        private bool FDigitacaoLote;

        public bool DigitacaoLote
        {
            get => FDigitacaoLote;
            set => FDigitacaoLote = value;
        }

        private bool FAtivaModoCodigo = true;

        public bool AtivaModoCodigo
        {
            get => FAtivaModoCodigo;
            set => FAtivaModoCodigo = value;
        }

        private bool FAtivaImprPLU = true;

        public bool AtivaImprPLU
        {
            get => FAtivaImprPLU;
            set => FAtivaImprPLU = value;
        }

        private bool FAtivaTaraProgramada;

        public bool AtivaTaraProgramada
        {
            get => FAtivaTaraProgramada;
            set => FAtivaTaraProgramada = value;
        }

        private bool FAtivaDataRetroativa = true;

        public bool AtivaDataRetroativa
        {
            get => FAtivaDataRetroativa;
            set => FAtivaDataRetroativa = value;
        }

        private bool FAtivaModuloSom;

        public bool AtivaModuloSom
        {
            get => FAtivaModuloSom;
            set => FAtivaModuloSom = value;
        }

        private bool FAtivaModoComunicaOpera;

        public bool AtivaModoComunicaOpera
        {
            get => FAtivaModoComunicaOpera;
            set => FAtivaModoComunicaOpera = value;
        }

        private bool FAtivaReimpressao = true;

        public bool AtivaReimpressao
        {
            get => FAtivaReimpressao;
            set => FAtivaReimpressao = value;
        }

        /// <summary>
        /// Stored apart from TipoLote: setting one leaves the other unchanged, so code mapping
        /// between the numeric and enum forms has to assign both.
        /// </summary>
        public int TipoLoteInt { get; set; }

        /// <summary>
        /// No initializer, so TipoLote starts at the zero value of EnumTipoLote.
        /// </summary>
        private EnumTipoLote FTipoLote;

        public EnumTipoLote TipoLote
        {
            get => FTipoLote;
            set => FTipoLote = value;
        }

        /// <summary>
        /// A new instance has TipoDescritivoInt 0 while TipoDescritivo starts as UmaLinha, whatever
        /// number that member carries; the two only match if the caller makes them match.
        /// </summary>
        public int TipoDescritivoInt { get; set; }

        private EnumTipoDescritivoItem FTipoDescritivo = EnumTipoDescritivoItem.UmaLinha;

        public EnumTipoDescritivoItem TipoDescritivo
        {
            get => FTipoDescritivo;
            set => FTipoDescritivo = value;
        }

        /// <summary>
        /// Faixa1 and Faixa2 are plain doubles with no range or order check, and nothing here reads
        /// them together with HabilitaPrecoPorFaixa.
        /// </summary>
        public bool HabilitaPrecoPorFaixa { get; set; }

        public double Faixa1 { get; set; }

        public double Faixa2 { get; set; }

        /// <summary>
        /// Independent of ControleSupervisao, which starts as LiberacaoGeral while this int starts
        /// at 0.
        /// </summary>
        public int ControleSupervisaoInt { get; set; }

        private EnumTipoControleSupervisao FControleSupervisao = EnumTipoControleSupervisao.LiberacaoGeral;

        public EnumTipoControleSupervisao ControleSupervisao
        {
            get => FControleSupervisao;
            set => FControleSupervisao = value;
        }

        /// <summary>
        /// No initializer; its numeric counterpart ModoComandaInt, declared further down, is a
        /// separate value.
        /// </summary>
        public EnumTipoModoComanda ModoComanda { get; set; }

        private bool FContarDia = true;

        public bool ContarDia
        {
            get => FContarDia;
            set => FContarDia = value;
        }

        /// <summary>
        /// Holds DateTime.MinValue until a caller assigns it.
        /// </summary>
        public DateTime DataHora { get; set; }

        private bool FOtimizaImpr;

        /// <summary>
        /// Excluded from JSON and data-contract output, so the value lives only on the in-memory
        /// instance; after a System.Text.Json round trip it comes back false, the field default.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public bool OtimizaImpr
        {
            get => FOtimizaImpr;
            set => FOtimizaImpr = value;
        }

        private bool FInverteImprEtiqueta;

        public bool InverteImprEtiqueta
        {
            get => FInverteImprEtiqueta;
            set => FInverteImprEtiqueta = value;
        }

        private bool FAtivaSupressao;

        [JsonIgnore]
        [IgnoreDataMember]
        public bool AtivaSupressao
        {
            get => FAtivaSupressao;
            set => FAtivaSupressao = value;
        }

        public int ModoComandaInt { get; set; }

        /// <summary>
        /// This int and the enum TempoVisualizacaoPreco are both excluded from serialization and
        /// kept in separate storage, so neither updates the other; the same holds for
        /// TempoVisualizacaoDescritivoInt.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public int TempoVisualizacaoPrecoInt { get; set; }

        [JsonIgnore]
        [IgnoreDataMember]
        public int TempoVisualizacaoDescritivoInt { get; set; }

        private bool FAtivaUsoEtiqueta;

        [JsonIgnore]
        [IgnoreDataMember]
        public bool AtivaUsoEtiqueta
        {
            get => FAtivaUsoEtiqueta;
            set => FAtivaUsoEtiqueta = value;
        }

        /// <summary>
        /// Also excluded from serialization, so it starts false on any instance rebuilt from JSON.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public bool ImprimeApenasPrimeiraParteEtq { get; set; }

        public bool ModoAutoServico { get; set; }

        public bool ExibePrecoTecladoAcessoRapido { get; set; }

        public bool ExibeCodigoItemTecladoAcessoRapido { get; set; }

        /// <summary>
        /// No range check; a new instance holds 0 until configured.
        /// </summary>
        public int TempoEmSegundosParaRetornarTelaPrincipal { get; set; }

        public bool BloqueiaTecladoParaLogin { get; set; }

        public bool BloqueiaImpressaoAtePesoRetornarZero { get; set; }

        public EnumSolicitacaoFornecedor SolicitacaoFornecedor { get; set; }

        public bool DesativarImpressao { get; set; }

        public bool SuprimirRDC429_PorcaoEmbalagem { get; set; }

        public bool SuprimirRDC429_LinhaPorcao { get; set; }

        public bool SuprimirRDC429_ColVD { get; set; }

        public bool SuprimirRDC429_ColPorcao100g { get; set; }

        /// <summary>
        /// Raw strings kept as assigned; this class neither parses nor validates their content.
        /// </summary>
        public string ParametrosEspeciaisIAData { get; set; }

        public string ParametrosFitaLedData { get; set; }

        /// <summary>
        /// Nothing here compares PesoMinimoParaImpressao against a weight or ties it to this flag;
        /// both are plain storage.
        /// </summary>
        public bool BloqueioImpressaoAbaixoPesoMinimo { get; set; }

        public int PesoMinimoParaImpressao { get; set; }

        public EnumTipoReconhecimento TipoReconhecimentoItem { get; set; }

        public EnumMetodoReconhecimento MetodoReconhecimentoItem { get; set; }

        public bool HabilitaFalaBalanca { get; set; }

        public bool HabilitaReconhecimentoOperador { get; set; }

        public bool SuprimirRDC429_AltoEm { get; set; }

        public bool HabilitaFrisoLED { get; set; }

        /// <summary>
        /// Free-form string; no format check is made on assignment.
        /// </summary>
        public string CorFrisoLED { get; set; }

        public bool FlexibilizacaoGeralDados { get; set; }

        public bool ColetaAutomaticaFotosTreinamento { get; set; }

        public bool DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 { get; set; }

        public bool SolicitaNumeroEtiquetasAoImprimirItemEan13 { get; set; }

        /// <summary>
        /// Plain int starting at 0, with no lower or upper bound enforced.
        /// </summary>
        public int ToleranciaMinutosFalhaConexaoMGV { get; set; }

        public bool ImprimeInformacaoNutricionalComoQRCode { get; set; }

        /// <summary>
        /// These format and barcode settings are bare ints rather than enums, so any number is
        /// accepted and the meaning of each value is set by the code that reads them.
        /// </summary>
        public int ConfiguracaoFormatoData { get; set; }

        public int ConfiguracaoFormatoDataValidade { get; set; }

        public int ConfiguracaoFormatoDataSacrificio { get; set; }

        public int ConfiguracaoEAN13 { get; set; }

        public int NumeroDigitosCodigoEAN13 { get; set; }

        public bool UtilizaIndicadorUso { get; set; }

        public int TipoCODE128 { get; set; }

        public int ConfiguracaoGS1 { get; set; }

        /// <summary>
        /// Backs AtivaGerenciamentoOperadores despite the field name; serializers working from
        /// properties use the property name.
        /// </summary>
        private bool FAtivaCadOperadores;

        public bool AtivaGerenciamentoOperadores
        {
            get => FAtivaCadOperadores;
            set => FAtivaCadOperadores = value;
        }

        /// <summary>
        /// The property is declared before its backing field, which C# allows;
        /// FSolicitaDataValidadeInvesDias starts false.
        /// </summary>
        public bool SolicitaDataValidadeInvesDias { get => FSolicitaDataValidadeInvesDias; set => FSolicitaDataValidadeInvesDias = value; }
        private bool FSolicitaDataValidadeInvesDias;

        /// <summary>
        /// The six key flags and the two display-time enums below use backing fields declared near
        /// the end of the class; all eight are excluded from JSON and data-contract output.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public bool AtivaTeclaFixaPreco
        {
            get => FAtivaTeclaFixaPreco;
            set => FAtivaTeclaFixaPreco = value;
        }

        [JsonIgnore]
        [IgnoreDataMember]
        public bool AtivaTeclaImprimir
        {
            get => FAtivaTeclaImprimir;
            set => FAtivaTeclaImprimir = value;
        }

        [JsonIgnore]
        [IgnoreDataMember]
        public bool AtivaTeclado
        {
            get => FAtivaTeclado;
            set => FAtivaTeclado = value;
        }

        [JsonIgnore]
        [IgnoreDataMember]
        public bool AtivaTecla123
        {
            get => FAtivaTecla123;
            set => FAtivaTecla123 = value;
        }

        [JsonIgnore]
        [IgnoreDataMember]
        public bool AtivaTeclaLiga
        {
            get => FAtivaTeclaLiga;
            set => FAtivaTeclaLiga = value;
        }

        [JsonIgnore]
        [IgnoreDataMember]
        public bool AtivaTeclaTara
        {
            get => FAtivaTeclaTara;
            set => FAtivaTeclaTara = value;
        }

        /// <summary>
        /// Enum form of TempoVisualizacaoPrecoInt, held in its own field FTempoVisualizacaoPreco.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public EnumTempoVisualizacaoDisplay TempoVisualizacaoPreco
        {
            get => FTempoVisualizacaoPreco;
            set => FTempoVisualizacaoPreco = value;
        }

        [JsonIgnore]
        [IgnoreDataMember]
        public EnumTempoVisualizacaoDisplay TempoVisualizacaoDescritivo
        {
            get => FTempoVisualizacaoDescritivo;
            set => FTempoVisualizacaoDescritivo = value;
        }

        public bool PreTaraPermanentementeAtiva { get; set; }

        public string Senha { get; set; }

        public bool AtivaModoQuebra { get; set; }

        public bool ImprimeDadosFlexiveis { get; set; }

        public bool ImprimeEmPapelContinuo { get; set; }

        public bool AtivaDataSacrificio { get; set; }

        public bool ConsideraImgItemParte2aEtq { get; set; }

        public bool AtivaModoProducao { get; set; }

        #endregion //Propriedades

        /// <summary>
        /// These initializers run at construction, so a new instance starts with these three flags
        /// true until a caller clears them.
        /// </summary>
        public bool PermiteImpressaoPrecoUnitarioZerado { get; set; } = true;

        public bool HabilitaIntegracaoMIT { get; set; } = true;

        public bool ImprimeUltimoDigitoEAN13 { get; set; } = true;

        /// <summary>
        /// Default legend texts, replaced whenever a caller assigns a new string, including null.
        /// </summary>
        public string LegendaPreco1 { get; set; } = "Preço 1";
        public string LegendaPreco2 { get; set; } = "Preço 2";
        public string LegendaPreco3 { get; set; } = "Preço 3";
        /// <summary>
        /// Both legend settings share one enum type but start at different members, Pequeno and
        /// Medio.
        /// </summary>
        public EnumMGVConfiguracaoLegenda EspacamentoLegenda { get; set; } = EnumMGVConfiguracaoLegenda.Pequeno;
        public EnumMGVConfiguracaoLegenda TamanhoLegenda { get; set; } = EnumMGVConfiguracaoLegenda.Medio;
        public bool ImprimeIdentificacaoAIQRCode { get; set; } = true;
        /// <summary>
        /// MaxLength is only metadata: assigning a longer string succeeds, and the 70-character
        /// limit is applied only where DataAnnotations validation or a framework such as Entity
        /// Framework reads the attribute.
        /// </summary>
        [MaxLength(70)]
        public string UrlDigitalLink { get; set; } = "id.adib.cloud";
        /// <summary>
        /// Backing fields for the key and display-time properties declared earlier; member order
        /// does not matter to C#, and with no initializers the flags start false and the enums at
        /// their zero value.
        /// </summary>
        private bool FAtivaTeclaFixaPreco, FAtivaTeclaImprimir, FAtivaTeclado, FAtivaTecla123, FAtivaTeclaLiga, FAtivaTeclaTara;
        private EnumTempoVisualizacaoDisplay FTempoVisualizacaoPreco, FTempoVisualizacaoDescritivo;
        public int DigitoDestaque { get; set; }
        public bool ImprimeFundoReverso { get; set; }
        public int PrecoPromocional { get; set; }
        public int ApresentacaoEAN13 { get; set; }
        public bool PrecoSolicitado { get; set; }
        /// <summary>
        /// Resolves through the using alias at the top of the file to the comuns.Enums type.
        /// </summary>
        public EnumMGVTiposQRCode TipoQRCode { get; set; }
        /// <summary>
        /// Raw field lists stored as assigned; this class does not split or check them.
        /// </summary>
        public string CamposQRCode { get; set; }
        public bool ImprimeLegendaQRCode { get; set; }
        public bool MontaDigitalLinkQRCode { get; set; }
        public bool PermiteConfiguracaoCodigoBarras { get; set; }
        public string CamposCode128 { get; set; }
        public string CamposQRCodeLegenda { get; set; }
        public int ValorDigito128Personalizavel { get; set; }
        /// <summary>
        /// No initializer, so it starts at the enum's zero value.
        /// </summary>
        public EnumTiposSolicitacoesTara TiposDeSolicitacaoTara { get; set; }
    }
}
