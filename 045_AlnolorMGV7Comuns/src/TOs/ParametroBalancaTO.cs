/*
 * Holds one scale's configuration as a single transfer object that can be serialized two ways: the
 * data contract carries only members marked DataMember, and [Serializable] covers every field not
 * marked NonSerialized. Most settings are plain flags or auto-properties with initial defaults, so
 * a new instance starts with many printing options switched on. Four enum settings (TipoLote,
 * TipoDescritivo, ControleSupervisao, ModoComanda) are kept out of the contract and travel as int
 * companions. Each companion's setter falls back to a fixed enum member when the incoming number
 * is not defined.
 */
using System;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.MGV.Shared.TO;
using EnumTiposSolicitacoesTara = cloud.zalvivik.MGV.Shared.Enum.EnumTiposSolicitacoesTara;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// The two attributes give separate serialized shapes. An [IgnoreDataMember] property whose
    /// backing field lacks NonSerialized, such as the keyboard flags further down, is left out of
    /// the data contract but still written by field-based serialization.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ParametroBalancaTO : AbstractTO
    {
        #region Campos mantidos (atributos comuns)...

        /// <summary>
        /// Descricao and Senha start as empty strings rather than null on a new instance, and
        /// DescricaoTO reads Descricao directly.
        /// </summary>
        [DataMember] public string Descricao { get; set; } = string.Empty;
        [DataMember] public string Senha { get; set; }  = string.Empty;
        [DataMember] public bool AtivaImprTara { get; set; }  = true;
        [DataMember] public bool AtivaImprDataEmbalagem { get; set; }  = true;
        [DataMember] public bool AtivaImprDataValidade { get; set; }  = true;
        private bool FAdiantaDataEmbalagem;

        [IgnoreDataMember]
        public bool AdiantaDataEmbalagem
        {
            // The getter returns false whatever was last assigned, so a caller reading
            // AdiantaDataEmbalagem right after setting it to true still gets false. The assigned
            // value only lands in FAdiantaDataEmbalagem, which no getter in this class reads.
            get
            {
                return false;
            }
            set
            {
                this.FAdiantaDataEmbalagem = value;
            }
        }

        [DataMember] public bool AtivaImprInformacaoExtra { get; set; } = true;
        [DataMember] public bool AtivaImprInformacaoNutricional { get; set; } = true;
        private bool FAtivaImprTextoGenerico;
        private bool FAvancaEtiqueta;
        private bool FAtivaImprImagemCabecalho;
        private bool FAtivaImprImagemRodape;
        private bool FAtivaImprLote;

        /// <summary>
        /// These field-backed properties behave like plain auto-properties: no checks, and they
        /// default to false.
        /// </summary>
        [DataMember]
        public bool AtivaImprTextoGenerico
        {
            get { return FAtivaImprTextoGenerico; }
            set { FAtivaImprTextoGenerico = value; }
        }

        [DataMember]
        public bool AvancaEtiqueta
        {
            get { return FAvancaEtiqueta; }
            set { FAvancaEtiqueta = value; }
        }

        [DataMember]
        public bool AtivaImprImagemCabecalho
        {
            get { return FAtivaImprImagemCabecalho; }
            set { FAtivaImprImagemCabecalho = value; }
        }

        [DataMember]
        public bool AtivaImprImagemRodape
        {
            get { return FAtivaImprImagemRodape; }
            set { FAtivaImprImagemRodape = value; }
        }

        [DataMember]
        public bool AtivaImprLote
        {
            get { return FAtivaImprLote; }
            set { FAtivaImprLote = value; }
        }

        [DataMember] public bool AtivaImprHora { get; set; }  = true;
        [DataMember] public bool AtivaComandoImpr { get; set; }  = true;
        private bool FAtivaApresentacaoRelogio;

        [DataMember]
        public bool AtivaApresentacaoRelogio
        {
            get { return FAtivaApresentacaoRelogio; }
            set { FAtivaApresentacaoRelogio = value; }
        }

        [DataMember] public bool AtivaBeeper { get; set; } = true;
        [DataMember] public bool AtivaAcumulados { get; set; }  = true;
        /// <summary>
        /// With no DataMember, this flag stays outside the data contract; it only lives in memory
        /// and in field-based serialization.
        /// </summary>
        [IgnoraAtributoExportacao]
        public bool AtivaAcumuladosAtual { get; set; }  = true;
        private bool FDigitacaoLote;

        [DataMember]
        public bool DigitacaoLote
        {
            get { return FDigitacaoLote; }
            set { FDigitacaoLote = value; }
        }

        [DataMember] public bool AtivaModoCodigo { get; set; } = true;
        [DataMember] public bool AtivaImprPLU { get; set; } = true;
        private bool FAtivaTaraProgramada;
        private bool FAtivaDataRetroativa;
        private bool FAtivaModuloSom;
        private bool FAtivaModoComunicaOpera;

        [DataMember]
        public bool AtivaTaraProgramada
        {
            get { return FAtivaTaraProgramada; }
            set { FAtivaTaraProgramada = value; }
        }

        [DataMember]
        public bool AtivaDataRetroativa
        {
            get { return FAtivaDataRetroativa; }
            set { FAtivaDataRetroativa = value; }
        }

        /// <summary>
        /// AtivaModuloSom is excluded from the contract even though its neighbours are DataMember,
        /// so a receiver of the contract keeps its own value.
        /// </summary>
        [IgnoreDataMember]
        public bool AtivaModuloSom
        {
            get { return FAtivaModuloSom; }
            set { FAtivaModuloSom = value; }
        }

        [DataMember]
        public bool AtivaModoComunicaOpera
        {
            get { return FAtivaModoComunicaOpera; }
            set { FAtivaModoComunicaOpera = value; }
        }

        [DataMember] public bool AtivaReimpressao { get; set; }  = true;
        /// <summary>
        /// The field is NonSerialized, so field-based serialization skips TipoLote entirely. Only
        /// the data contract carries it, through TipoLoteInt.
        /// </summary>
        [NonSerialized]
        private TipoLoteEnum FTipoLote;
        [IgnoreDataMember]
        public TipoLoteEnum TipoLote
        {
            get { return FTipoLote; }
            set { FTipoLote = value; }
        }

        /// <summary>
        /// Contract surrogate for TipoLote. The getter casts the enum to its numeric value. The
        /// setter accepts only numbers that Enum.IsDefined finds in TipoLoteEnum; for example, an
        /// incoming 99 that matches no member is stored as Fixo instead of raising an error.
        /// </summary>
        [DataMember]
        public int TipoLoteInt
        {
            get { return (int)FTipoLote; }
            set 
            {
                if (Enum.IsDefined(typeof(TipoLoteEnum), value))
                    FTipoLote = (TipoLoteEnum)value;
                else
                    FTipoLote = TipoLoteEnum.Fixo;
            }
        }
        /// <summary>
        /// The initial UmaLinha is the same value TipoDescritivoInt falls back to, so both a new
        /// instance and bad input give a one-line descriptor type.
        /// </summary>
        [NonSerialized]
        private TipoDescritivoItemEnum FTipoDescritivo = TipoDescritivoItemEnum.UmaLinha;
        [IgnoreDataMember]
        public TipoDescritivoItemEnum TipoDescritivo
        {
            get { return FTipoDescritivo; }
            set { FTipoDescritivo = value; }
        }

        /// <summary>
        /// A defined number is stored as the matching TipoDescritivoItemEnum member; any other
        /// number, such as a negative one, resets the field to UmaLinha.
        /// </summary>
        [DataMember]
        public int TipoDescritivoInt
        {
            get { return (int)FTipoDescritivo; }
            set
            {
                 if (Enum.IsDefined(typeof(TipoDescritivoItemEnum), value))
                    FTipoDescritivo = (TipoDescritivoItemEnum)value;
                else
                    FTipoDescritivo = TipoDescritivoItemEnum.UmaLinha;
            }
        }

        /// <summary>
        /// TipoDescritivoAtual is a second, independent value of the same enum. It is neither in
        /// the contract nor in field-based serialization, and neither setter updates the other.
        /// </summary>
        [NonSerialized]
        private TipoDescritivoItemEnum FTipoDescritivoAtual = TipoDescritivoItemEnum.UmaLinha;
        [IgnoreDataMember]
        public TipoDescritivoItemEnum TipoDescritivoAtual
        {
            get { return FTipoDescritivoAtual; }
            set { FTipoDescritivoAtual = value; }
        }
        /// <summary>
        /// Starts at LiberacaoGeral. It reaches the data contract only through
        /// ControleSupervisaoInt below.
        /// </summary>
        [NonSerialized]
        private TipoControleSupervisaoEnum FControleSupervisao = TipoControleSupervisaoEnum.LiberacaoGeral;
        [IgnoreDataMember]
        public TipoControleSupervisaoEnum ControleSupervisao
        {
            get { return FControleSupervisao; }
            set { FControleSupervisao = value; }
        }

        /// <summary>
        /// Starts at 10 and is accepted as given, so zero or negative values pass through
        /// unchanged.
        /// </summary>
        private int FToleranciaMinutosFalhaConexaoMGV = 10;

        [DataMember]
        public int ToleranciaMinutosFalhaConexaoMGV
        {
            get { return FToleranciaMinutosFalhaConexaoMGV; }
            set { FToleranciaMinutosFalhaConexaoMGV = value; }
        }


        /// <summary>
        /// Same guarded conversion as the other int surrogates: an undefined number maps to
        /// LiberacaoGeral, which is also the field's initial value.
        /// </summary>
        [DataMember]
        public int ControleSupervisaoInt
        
        {
            get { return (int)FControleSupervisao; }
            set 
            {
                if (Enum.IsDefined(typeof(TipoControleSupervisaoEnum), value))
                    FControleSupervisao = (TipoControleSupervisaoEnum)value;
                else
                    FControleSupervisao = TipoControleSupervisaoEnum.LiberacaoGeral;
            }
        }
        /// <summary>
        /// ContarDia defaults to true and is serialized in the contract like any plain flag.
        /// </summary>
        private bool FContarDia = true;
        [DataMember] public bool ContarDia
        {
            get { return FContarDia; }
            set { FContarDia = value; }
        }
        /// <summary>
        /// Captured from the local clock when the object is constructed. The field is excluded from
        /// both serialization paths, so a deserialized copy never carries the sender's timestamp.
        /// </summary>
        [NonSerialized]
        private DateTime FDataHora = DateTime.Now;
        [IgnoreDataMember]
        public DateTime DataHora
        {
            get { return FDataHora; }
            set { FDataHora = value; }
        }
        [DataMember]  public bool PermiteImpressaoPrecoUnitarioZerado { get; set; } = true;
        [DataMember] public bool InverteImprEtiqueta { get; set; } 
        /// <summary>
        /// Initialized to a fresh instance so a new object never exposes null here. Anything
        /// assigned later, including null, is kept as is.
        /// </summary>
        [DataMember] public ParametrosEspeciaisIATO ParametrosEspeciaisIA { get; set; } = new ParametrosEspeciaisIATO();
        /// <summary>
        /// ModoComanda is an auto-property, so its hidden backing field is not NonSerialized. The
        /// data contract still gets it only through ModoComandaInt.
        /// </summary>
        [IgnoreDataMember]
        public TipoModoComandaEnum ModoComanda { get; set; }
        /// <summary>
        /// Undefined numbers fall back to Desligado. Since ModoComanda has no initializer, a new
        /// instance starts at the enum's zero value.
        /// </summary>
        [DataMember]
        public int ModoComandaInt
        {
            get { return (int)ModoComanda; }
            set
            {
                if (Enum.IsDefined(typeof(TipoModoComandaEnum), value))
                    ModoComanda = (TipoModoComandaEnum)value;
                else
                    ModoComanda = TipoModoComandaEnum.Desligado;
            }
        }
        /// <summary>
        /// The backing field's name differs from the public property AtivaGerenciamentoOperadores,
        /// which is the name used in the contract.
        /// </summary>
        private bool FAtivaCadOperadores;
        [DataMember]
        public bool AtivaGerenciamentoOperadores
        {
            get { return FAtivaCadOperadores; }
            set { FAtivaCadOperadores = value; }
        }
        private bool FSolicitaDataValidadeInvesDias;
        [DataMember]
        public bool SolicitaDataValidadeInvesDias
        {
            get { return FSolicitaDataValidadeInvesDias; }
            set { FSolicitaDataValidadeInvesDias = value; }
        }
        #endregion

        /// <summary>
        /// BloqueiaAtivaTaraPredeterminada has no DataMember, so it is outside the data contract.
        /// </summary>
        public bool BloqueiaAtivaTaraPredeterminada { get; set; }

        /// <summary>
        /// Backing fields for the keyboard and printing flags exposed further down. Those
        /// properties are all [IgnoreDataMember], so these values move only with field-based
        /// serialization.
        /// </summary>
        private bool FAtivaTeclaFixaPreco;
        private bool FAtivaTeclaImprimir;
        private bool FAtivaTeclado;
        private bool FAtivaTecla123;
        private bool FAtivaTeclaLiga;
        private bool FAtivaTeclaTara;
        private bool FOtimizaImpr;
        private bool FAtivaSupressao;
        [DataMember] public bool PreTaraPermanentementeAtiva { get; set; }

        #region Propriedades calculadas / helpers

        /// <summary>
        /// Read-only mirror of Descricao, kept out of the data contract. It is also marked to be
        /// skipped by the exporter.
        /// </summary>
        [IgnoreDataMember]
        [IgnoraAtributoExportacao]
        public override string DescricaoTO
        {
            get { return this.Descricao; }
        }

        #endregion
        [DataMember] public bool AtivaModoQuebra { get; set; }
        [DataMember] public bool ImprimeDadosFlexiveis { get; set; }

        [DataMember] public bool ImprimeEmPapelContinuo { get; set; }
        [DataMember] public bool AtivaDataSacrificio { get; set; }

        /// <summary>
        /// Kept out of the contract, while ConsideraImgItemParte2aEtq just below is in it.
        /// Receivers of the contract therefore get only the second of the two label-part settings.
        /// </summary>
        [IgnoreDataMember] public bool ImprimeApenasPrimeiraParteEtq { get; set; }

        [DataMember] public bool ConsideraImgItemParte2aEtq { get; set; }
        [DataMember] public bool AtivaModoProducao { get; set; }
        [DataMember] public bool ModoAutoServico { get; set; }

        [DataMember] public bool ExibePrecoTecladoAcessoRapido { get; set; }
        [DataMember] public bool ExibeCodigoItemTecladoAcessoRapido { get; set; }

        [DataMember] public int TempoEmSegundosParaRetornarTelaPrincipal { get; set; }

        [DataMember] public bool BloqueiaTecladoParaLogin { get; set; }

        [DataMember] public bool BloqueiaImpressaoAtePesoRetornarZero { get; set; }

        /// <summary>
        /// Enum-typed properties from here on are serialized as enums directly, with no int
        /// surrogate and no fallback to a default member.
        /// </summary>
        [DataMember] public SolicitacaoFornecedorEnum SolicitacaoFornecedor { get; set; }

        [DataMember] public ReconhecimentoItemEnum TipoReconhecimentoItem { get; set; }

        [DataMember] public MetodoReconhecimentoItemEnum MetodoReconhecimentoItem { get; set; }

        [DataMember] public bool HabilitaFalaBalanca { get; set; }

        [DataMember] public bool ColetaAutomaticaFotosTreinamento { get; set; }

        [DataMember] public bool HabilitaReconhecimentoOperador { get; set; }

        /// <summary>
        /// This string sits beside the ParametrosEspeciaisIA object but is outside the contract.
        /// Nothing in this class copies data between the two.
        /// </summary>
        [IgnoreDataMember]
        public string ParametrosEspeciaisIAData { get; set; }

        [DataMember] public bool DesativarImpressao { get; set; }

        [DataMember] public bool SuprimirRDC429_PorcaoEmbalagem { get; set; }

        [DataMember] public bool SuprimirRDC429_LinhaPorcao { get; set; }

        [DataMember] public bool SuprimirRDC429_ColVD { get; set; }

        [DataMember] public bool SuprimirRDC429_ColPorcao100g { get; set; }

        [DataMember] public bool BloqueioImpressaoAbaixoPesoMinimo { get; set; }

        /// <summary>
        /// PesoMinimoParaImpressao is a plain int defaulting to 0. This class neither ties it to
        /// BloqueioImpressaoAbaixoPesoMinimo nor checks its range.
        /// </summary>
        [DataMember] public int PesoMinimoParaImpressao { get; set; }

        [DataMember] public bool SuprimirRDC429_AltoEm { get; set; }

        [DataMember] public bool HabilitaFrisoLED { get; set; }

        /// <summary>
        /// Starts as a new instance, like ParametrosEspeciaisIA, so it is not null on a fresh
        /// object.
        /// </summary>
        [DataMember] public ParametrosFitaLedTO ParametrosFitaLed { get; set; } = new ParametrosFitaLedTO();

        [DataMember] public string CorFrisoLED { get; set; }

        [DataMember] public bool FlexibilizacaoGeralDados { get; set; }

        [DataMember] public bool DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 { get; set; }

        [DataMember] public bool SolicitaNumeroEtiquetasAoImprimirItemEan13 { get; set; }

        /// <summary>
        /// ParametrosFitaLedData is outside the contract and is not synchronized with
        /// ParametrosFitaLed.
        /// </summary>
        [IgnoreDataMember]
        public string ParametrosFitaLedData { get; set; }

        [DataMember] public bool ConfiguracaoPermiteAttAutomaticaFirmware { get; set; }

        [DataMember] public bool HabilitaIntegracaoMIT { get; set; }

        [DataMember] public bool HabilitaPrecoPorFaixa { get; set; }

        /// <summary>
        /// Faixa1 and Faixa2 are independent doubles; nothing here requires Faixa1 to be below
        /// Faixa2 or checks that either is positive.
        /// </summary>
        [DataMember] public double Faixa1 { get; set; }

        [DataMember] public double Faixa2 { get; set; }

        [DataMember] public bool ImprimeInformacaoNutricionalComoQRCode { get; set; }

        /// <summary>
        /// The three date-format settings are raw integers with no range check in this class.
        /// </summary>
        [DataMember] public int ConfiguracaoFormatoData { get; set; }

        [DataMember] public int ConfiguracaoFormatoDataValidade { get; set; }

        [DataMember] public int ConfiguracaoFormatoDataSacrificio { get; set; }

        [DataMember] public bool PermiteConfiguracaoCodigoBarras { get; set; }

        [DataMember] public TipoCodigoBarrasEnum ConfiguracaoEAN13 { get; set; }

        [DataMember] public int NumeroDigitosCodigoEAN13 { get; set; }

        /// <summary>
        /// ImprimeUltimoDigitoEAN13 is one of the few barcode options that starts as true; the
        /// neighbouring numeric and enum settings start at zero.
        /// </summary>
        [DataMember] public bool ImprimeUltimoDigitoEAN13 { get; set; } = true;

        [DataMember] public bool UtilizaIndicadorUso { get; set; }

        [DataMember] public TipoCode128Enum TipoCODE128 { get; set; }

        [DataMember] public int ConfiguracaoGS1 { get; set; }

        [DataMember] public int DigitoDestaque { get; set; }

        [DataMember] public bool ImprimeFundoReverso { get; set; }

        [DataMember] public PrecoPromocionalEnum PrecoPromocional { get; set; }

        [DataMember] public int ApresentacaoEAN13 { get; set; }

        [DataMember] public bool PrecoSolicitado { get; set; }

        [DataMember] public EnumMGVTiposQRCode TipoQRCode { get; set; }

        [DataMember] public string CamposQRCode { get; set; }

        [DataMember] public bool ImprimeLegendaQRCode { get; set; }

        [DataMember] public bool MontaDigitalLinkQRCode { get; set; }

        [DataMember] public string CamposCode128 { get; set; }

        /// <summary>
        /// Each legend defaults to a fixed caption and can be replaced by any string, including
        /// null.
        /// </summary>
        [DataMember] public string LegendaPreco1 { get; set; } = "Preço1";

        [DataMember] public string LegendaPreco2 { get; set; } = "Preço2";

        [DataMember] public string LegendaPreco3 { get; set; } = "Preço3";

        [DataMember] public string CamposQRCodeLegenda { get; set; }

        [DataMember] public bool ImprimeIdentificacaoAIQRCode { get; set; } = true;

        /// <summary>
        /// Defaults to a fixed base address; the format of a replacement value is not checked here.
        /// </summary>
        [DataMember] public string UrlDigitalLink { get; set; } = "https://digitallink.example/dl/gs1/";

        [DataMember] public int ValorDigito128Personalizavel { get; set; }

        [DataMember] public bool Imprime13Digitos { get; set; }

        /// <summary>
        /// The type comes from the using alias at the top, which binds this name to the shared Enum
        /// namespace.
        /// </summary>
        [DataMember] public EnumTiposSolicitacoesTara TiposDeSolicitacaoTara { get; set; }

        [DataMember] public ConfiguracaoLegendaEnum EspacamentoLegenda { get; set; }

        [DataMember] public ConfiguracaoLegendaEnum TamanhoLegenda { get; set; }

        [DataMember] public ComportamentoArmazenamentoTransacoesCheioEnum ComportamentoArmazenamentoTransacoesCheio { get; set; }

        /// <summary>
        /// Backs TempoVisualizacaoPreco with an initial value of Um. Neither the property nor its
        /// int form is in the data contract.
        /// </summary>
        private TempoVisualizacaoDisplayEnum FTempoVisualizacaoPreco = TempoVisualizacaoDisplayEnum.Um;

        /// <summary>
        /// The keyboard and printing flags below are [IgnoreDataMember]. They keep their values
        /// only in memory and in field-based serialization.
        /// </summary>
        [IgnoreDataMember]
        public bool AtivaTeclaFixaPreco
        {
            get { return this.FAtivaTeclaFixaPreco; }
            set { this.FAtivaTeclaFixaPreco = value; }
        }

        [IgnoreDataMember]
        public bool AtivaTeclaImprimir
        {
            get { return this.FAtivaTeclaImprimir; }
            set { this.FAtivaTeclaImprimir = value; }
        }

        [IgnoreDataMember]
        public bool AtivaTeclado
        {
            get { return this.FAtivaTeclado; }
            set { this.FAtivaTeclado = value; }
        }

        [IgnoreDataMember]
        public bool AtivaTecla123
        {
            get { return this.FAtivaTecla123; }
            set { this.FAtivaTecla123 = value; }
        }

        [IgnoreDataMember]
        public bool AtivaTeclaLiga
        {
            get { return this.FAtivaTeclaLiga; }
            set { this.FAtivaTeclaLiga = value; }
        }

        [IgnoreDataMember]
        public bool AtivaTeclaTara
        {
            get { return this.FAtivaTeclaTara; }
            set { this.FAtivaTeclaTara = value; }
        }

        [IgnoreDataMember]
        public bool OtimizaImpr
        {
            get { return this.FOtimizaImpr; }
            set { this.FOtimizaImpr = value; }
        }

        [IgnoreDataMember]
        public bool AtivaSupressao
        {
            get { return this.FAtivaSupressao; }
            set { this.FAtivaSupressao = value; }
        }

        [IgnoreDataMember]
        public TempoVisualizacaoDisplayEnum TempoVisualizacaoPreco
        {
            get { return this.FTempoVisualizacaoPreco; }
            set { this.FTempoVisualizacaoPreco = value; }
        }

        /// <summary>
        /// Unlike the guarded surrogates above, this setter casts any int straight to the enum. For
        /// example, 99 is stored and read back as 99 even if no member has that value.
        /// </summary>
        [IgnoreDataMember]
        public int TempoVisualizacaoPrecoInt
        {
            get { return (int)this.FTempoVisualizacaoPreco; }
            set { this.FTempoVisualizacaoPreco = (TempoVisualizacaoDisplayEnum)value; }
        }

        /// <summary>
        /// Separate display time for the descriptor, with the same initial value Um as the price
        /// display time.
        /// </summary>
        private TempoVisualizacaoDisplayEnum FTempoVisualizacaoDescritivo = TempoVisualizacaoDisplayEnum.Um;

        [IgnoreDataMember]
        public TempoVisualizacaoDisplayEnum TempoVisualizacaoDescritivo
        {
            get { return this.FTempoVisualizacaoDescritivo; }
            set { this.FTempoVisualizacaoDescritivo = value; }
        }

        /// <summary>
        /// Same unguarded cast as TempoVisualizacaoPrecoInt, and also outside the contract.
        /// </summary>
        [IgnoreDataMember]
        public int TempoVisualizacaoDescritivoInt
        {
            get { return (int)this.FTempoVisualizacaoDescritivo; }
            set { this.FTempoVisualizacaoDescritivo = (TempoVisualizacaoDisplayEnum)value; }
        }

        /// <summary>
        /// AtivaUsoEtiqueta defaults to false and is kept out of the data contract like the other
        /// flags in this group.
        /// </summary>
        private bool FAtivaUsoEtiqueta;

        [IgnoreDataMember]
        public bool AtivaUsoEtiqueta
        {
            get { return this.FAtivaUsoEtiqueta; }
            set { this.FAtivaUsoEtiqueta = value; }
        }
    }
}
