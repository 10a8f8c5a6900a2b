/*
 * Base user control for management-data queries: it keeps the shared state (translator, error
 * provider, scale and department data, currency and weight symbols, lazily created business
 * objects) that subclasses use. CriaObjeto loads that state and must run before the validation
 * helpers, because it sets their error messages. Inicializar stores the title tag and marks the
 * control active. Consultar then runs only while active: RetornaDataTableConsulta calls the
 * overridable Validar, builds the filter with RecuperaFiltro, queries consultaRelatorioNegocio and
 * passes the table to VisualizaResultado. Exports reuse the title tag to name the output file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpressCustom;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio;
using PRIRALIX.MGV6.WM;
using PRIRALIX.MGV6.WM.Negocio;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV6.Formularios.UserControlsDadosGerenciais
{
    public partial class ucConsultaDadosGerenciaisPadrao : UserControl
    {
        #region atributos
        /// <summary>
        /// Today's date with the time at midnight, taken once when the control is constructed, so
        /// it does not advance if the control stays open past midnight.
        /// </summary>
        protected DateTime dataAtual = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        protected TraducaoAlnolor FTraducao = Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();
        /// <summary>
        /// One provider shared by every validation helper, so errors set on combos and date pickers
        /// all accumulate here.
        /// </summary>
        protected ErrorProvider FProvedorErros = new ErrorProvider();
        /// <summary>
        /// Both messages stay null until CriaObjeto fills them from translated tags.
        /// </summary>
        protected string FMsgErroCampoRequerido;
        protected string FMsgErroIntervaloInvalido;
        protected List<DepartamentoTO> listaDepartamento;
        /// <summary>
        /// Null here and never assigned in this class, so a subclass has to set it before any query
        /// whose validation passes. Otherwise RealizaConsulta throws, and Consultar logs and
        /// handles the exception.
        /// </summary>
        protected IConsultaRelatorioNegocio consultaRelatorioNegocio = null;
        protected BalancaNegocio balancaNegocio;
        protected bool trabalhaComCentavos;
        protected string FSimboloMonetario;
        protected string FSimboloUnidadePeso;
        protected List<String> FListaDeOperadores = new List<String>();
        /// <summary>
        /// Replaced on every successful RetornaDataTableConsulta call, so Filtro reflects the last
        /// query that ran.
        /// </summary>
        private FiltroRelatorioTO FFiltroRelatorioTO;
        /// <summary>
        /// These six fields back the lazy properties below and are created on first read for the
        /// logged store.
        /// </summary>
        private TransacaoBalancaNegocio FTransacoesBalNegocio;
        private SobrecargaNegocio FSobrecargaNegocio;
        private ToleranciaNegocio FToleranciaNegocio;
        private EtqsImpressasNegocio FEtqsImpressasNegocio;
        private TransacoesNegocio FTransacoesNegocio;
        private AcumuladosNegocio FAcumuladosNegocio;
        #endregion

        #region construtor
        public ucConsultaDadosGerenciaisPadrao()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {

            }
        }
        #endregion

        #region metodos
        /// <summary>
        /// Realiza a criação do negócio e dos TOs(caso necessário)
        /// </summary>
        public virtual void CriaObjeto()
        {
            // Every business object here is scoped to the logged store's integer code.
            balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            // Applies translations to this control's own texts.
            FTraducao.RealizaTraducao(this);

            // Each TO returned is cast to DepartamentoTO, so an element of another type would
            // throw InvalidCastException.
            listaDepartamento = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt).SelecionaTOs().ConvertAll(new Converter<AbstractTO, DepartamentoTO>(convertAbstractTOParaDepartamentoTO));
            FMsgErroIntervaloInvalido = FTraducao.TraduzTag("114500");
            FMsgErroCampoRequerido = FTraducao.TraduzTag("20000");

            // Configuration is read for the store-or-head-office code rather than the logged
            // store. The using block disposes the business object once the value is copied.
            using (ConfiguracaoAplicacaoNegocio config = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                config.CarregaConfiguracaoAtual();
                trabalhaComCentavos = config.FConfiguracaoAplicacaoTO.TrabalharCentavos;
            }

            using (ConfiguracaoSistemaNegocio config = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                config.CarregaConfiguracaoAtual();
                FSimboloMonetario = config.UnidadeMonetaria;
                FSimboloUnidadePeso = config.UnidadeMassa;
            }
        }

        /// <summary>
        /// False until Inicializar runs and again after Encerrar; while false, Consultar returns
        /// without querying.
        /// </summary>
        private bool FAtiva = false;
        public bool Ativa
        {
            get { return FAtiva; }
            set { FAtiva = value; }
        }

        /// <summary>
        /// tag que identifica o título que outros campos herdarão como informação no relatório
        /// </summary>
        public int TagTitulo { get; private set; }
        public FiltroRelatorioTO Filtro
        {
            get
            {
                return FFiltroRelatorioTO;
            }
            set
            {
                FFiltroRelatorioTO = value;
            }
        }

        /// <summary>
        /// Instancia ou retorna o atributo de acesso a classe TransacoesBalNegocio
        /// </summary>
        protected TransacaoBalancaNegocio TransacoesBalNegocio
        {
            get
            {
                if (FTransacoesBalNegocio == null)
                {
                    // Created once and then reused. Unlike the properties below, this one has no
                    // setter, so it cannot be replaced.
                    FTransacoesBalNegocio = new TransacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FTransacoesBalNegocio;
            }
        }
        /// <summary>
        /// Instancia ou retorna o atributo de acesso a classe Sobrecarga
        /// </summary>
        protected SobrecargaNegocio Sobrecarga
        {
            get
            {
                // Assigning null through the setter makes the next read build a fresh instance.
                // The same holds for Tolerancia, EtqsImpressas, Transacoes and Acumulados.
                if (FSobrecargaNegocio == null)
                {
                    FSobrecargaNegocio = new SobrecargaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FSobrecargaNegocio;
            }
            set
            {
                FSobrecargaNegocio = value;
            }
        }
        /// <summary>
        /// Instancia ou retorna o atributo de acesso a classe Tolerancia
        /// </summary>
        protected ToleranciaNegocio Tolerancia
        {
            get
            {
                if (FToleranciaNegocio == null)
                {
                    FToleranciaNegocio = new ToleranciaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FToleranciaNegocio;
            }
            set
            {
                FToleranciaNegocio = value;
            }
        }
        /// <summary>
        /// Instancia ou retorna o atributo de acesso a classe EtqsImpressas
        /// </summary>
        protected EtqsImpressasNegocio EtqsImpressas
        {
            get
            {
                if (FEtqsImpressasNegocio == null)
                {
                    FEtqsImpressasNegocio = new EtqsImpressasNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FEtqsImpressasNegocio;
            }
            set
            {
                FEtqsImpressasNegocio = value;
            }
        }
        /// <summary>
        /// Instancia ou retorna o atributo de acesso a classe Transacoes
        /// </summary>
        protected TransacoesNegocio Transacoes
        {
            get
            {
                if (FTransacoesNegocio == null)
                {
                    FTransacoesNegocio = new TransacoesNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FTransacoesNegocio;
            }
            set
            {
                FTransacoesNegocio = value;
            }
        }
        /// <summary>
        /// Instancia ou retorna o atributo de acesso a classe Acumulados
        /// </summary>
        protected AcumuladosNegocio Acumulados
        {
            get
            {
                if (FAcumuladosNegocio == null)
                {
                    FAcumuladosNegocio = new AcumuladosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FAcumuladosNegocio;
            }
            set
            {
                FAcumuladosNegocio = value;
            }
        }

        /// <summary>
        /// Converts through the value's text. For example, 42 or "42" gives 42, while "4.2", "abc",
        /// an empty string or 3000000000 (overflow) all land in the catch and give null, as does a
        /// null input.
        /// </summary>
        protected int? ConverteParaInteiro(Object valor)
        {
            if (valor == null) return null;
            try
            {
                return Convert.ToInt32(valor.ToString());
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected void FdtVisualizacao_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fails only when the radio button is checked and nothing is selected. A passing check
        /// leaves any earlier error on the combo in place.
        /// </summary>
        protected bool ValidaCombo(RadioButton rb, ComboBox cb)
        {
            if (rb.Checked && cb.SelectedIndex == -1)
            {
                FProvedorErros.SetError(cb, FMsgErroCampoRequerido);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same rule without a radio condition: an unselected combo is always an error.
        /// </summary>
        protected bool ValidaCombo(ComboBox cb)
        {
            if (cb.SelectedIndex == -1)
            {
                FProvedorErros.SetError(cb, FMsgErroCampoRequerido);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Equal dates pass. For example, with the radio checked, a start of the 10th and an end of
        /// the 5th put the error on the end picker and return false. A passing check clears that
        /// picker's error.
        /// </summary>
        protected bool ValidaPeriodo(RadioButton rb, DateTimePicker dataInicio, DateTimePicker dataFim)
        {
            try
            {
                if (rb.Checked && dataInicio.Value > dataFim.Value)
                {
                    FProvedorErros.SetError(dataFim, FMsgErroIntervaloInvalido);
                    return false;
                }
                FProvedorErros.SetError(dataFim, String.Empty);
                return true;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Collapses scales into combo entries. Each 9091-family scale shares a single key -2 entry
        /// and each Prix scale shares a single key -1 entry; both are inserted at the front. Every
        /// other scale is appended with its numeric code as key. For example, [Prix, 9091, "5"]
        /// yields [(-2), (-1), (5,"5")], because the later-found group is inserted ahead.
        /// </summary>
        protected void PopulaComboBalanca(ComboBox comboBalanca, List<AbstractTO> listaBalanca)
        {
            bool jaExisteMGVIII = false;
            bool jaExistePrix = false;
            BalancaNegocio NegBalanca = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            List<KeyValuePair<int, string>> lst = new List<KeyValuePair<int, string>>();
            // Each element is cast to BalancaTO. A non-numeric Codigo on an ungrouped scale makes
            // Convert.ToInt32 throw.
            foreach (BalancaTO balanca in listaBalanca)
            {
                if (NegBalanca.VerificaMGVIII9091(balanca))
                {
                    if (!jaExisteMGVIII)
                    {
                        jaExisteMGVIII = true;
                        lst.Insert(0, new KeyValuePair<int, string>(-2, "2090/2124/2180"));
                    }
                }
                else if (NegBalanca.VerificaMGVIIIPrix(balanca))
                {
                    if (!jaExistePrix)
                    {
                        jaExistePrix = true;
                        lst.Insert(0, new KeyValuePair<int, string>(-1, "PrixII/PrixIII"));
                    }
                }
                else
                {
                    lst.Add(new KeyValuePair<int, string>(Convert.ToInt32(balanca.Codigo), balanca.Codigo));
                }
            }
            // With an empty list the combo keeps its previous data source. Otherwise nothing is
            // preselected.
            if (listaBalanca.Count > 0)
            {
                comboBalanca.DataSource = lst;
                comboBalanca.DisplayMember = "Value";
                comboBalanca.ValueMember = "Key";
                comboBalanca.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Each combo is enabled exactly when its radio button is checked. Disabling a combo clears
        /// its selection and calls Clear, which removes every error on the shared provider, not
        /// only that combo's.
        /// </summary>
        protected void AjustaSelecaoBalancas(RadioButton rbTodas, RadioButton rbDepto, RadioButton rbBalanca, ComboBox cbPorDepto, ComboBox cbPorBalanca)
        {
            cbPorDepto.Enabled = rbDepto.Checked;
            cbPorBalanca.Enabled = rbBalanca.Checked;
            if (!cbPorBalanca.Enabled)
            {
                cbPorBalanca.SelectedIndex = -1;
                FProvedorErros.Clear();
            }
            if (!cbPorDepto.Enabled)
            {
                cbPorDepto.SelectedIndex = -1;
                FProvedorErros.Clear();
            }
        }
        /// <summary>
        /// Converter passed to ConvertAll in CriaObjeto. It is a plain cast, so a wrong type
        /// throws.
        /// </summary>
        protected DepartamentoTO convertAbstractTOParaDepartamentoTO(AbstractTO abstractTO)
        {
            return (DepartamentoTO)abstractTO;
        }

        /// <summary>
        /// Inicializa os campos da tela e faz os preenchimentos necessários
        /// </summary>
        /// <param name="tagTitulo">Tag do titulo que será exibido na coluna de filtro</param>
        public virtual void Inicializar(int tagTitulo)
        {
            // The tag is kept because ObtemNomeRelatorio translates it into the export file name.
            TagTitulo = tagTitulo;
            Ativa = true;
        }

        /// <summary>
        /// Finaliza a execução corrente para que possa ser feita uma mudança de execução
        /// </summary>
        public virtual void Encerrar()
        {
            Ativa = false;
        }

        /// <summary>
        /// A nonzero code from Validar is shown as an error message and null is returned, so no
        /// query runs. Otherwise the filter is stored before the query uses it.
        /// </summary>
        public virtual DataTable RetornaDataTableConsulta()
        {
            int validar = Validar();
            if (validar != 0)
            {
                Mensagem.Erro(null, validar);
                return null;
            }
            else
            {
                FFiltroRelatorioTO = RecuperaFiltro();
                DataTable resultado = consultaRelatorioNegocio.RealizaConsulta(FFiltroRelatorioTO);
                return resultado;
            }
        }
        public virtual void Consultar()
        {
            try
            {
                // Inactive controls ignore query requests.
                if (!Ativa) return;

                DataTable resultado = RetornaDataTableConsulta();

                // Null means validation failed and the message was already shown, so there is
                // nothing to display.
                if (resultado != null)
                {
                    this.VisualizaResultado(resultado);
                }
            }
            catch (Exception E)
            {
                // Any exception from validation, filter building, the query or display is logged
                // with the concrete subclass type before being handled.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExcecoesTratadas, E,
                        this.GetType().ToString(),
                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                        InformacoesMGV.CodigoUsuarioCorrente);
                Funcoes.TrataErro(E);
            }
        }

        /// <summary>
        /// Uma vez que o DataTable resultado esteja disponível, é realizado o seu tratamento
        /// </summary>
        /// <param name="resultado">DataTable com o resultado da consulta</param>
        public virtual void VisualizaResultado(DataTable resultado)
        {

        }

        /// <summary>
        /// Faz a validação dos campos da tela para realização da consulta
        /// </summary>
        /// <returns>código da mensagem de erro caso ocorra alguma inconsistência, caso contrário 0</returns>
        public virtual int Validar()
        {
            // Returning 0 means valid. Subclasses return a message code to block the query.
            return 0;
        }

        /// <summary>
        /// Prepara a grid para poder receber o resultado da consulta
        /// </summary>
        public virtual void MontaGrid()
        {
        }

        public virtual void MontaGrid(bool Verifica_Acao)
        {
        }

        public virtual void dxGridAlnolor1_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            // Supplies grid captions from the cached tag translation, with an empty default.
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }

        /// <summary>
        /// Gera o FiltroRelatorioTO para a realização da consulta
        /// </summary>
        public virtual FiltroRelatorioTO RecuperaFiltro()
        {
            // Subclasses build the filter here; this default null is what gets passed to
            // RealizaConsulta.
            return null;
        }

        public virtual void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {

        }

        protected virtual string ObtemNomeRelatorio(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {
            // The description of the export-format enum value becomes the file extension.
            string nomeArquivo = LeitorAtributo.RecuperaDescriptionAttribute((EnumFormatoExportacaoAcumulados)opcoesAgendamento.TipoExportacao);
            // Built as formatted store code, then the translated title with spaces turned into
            // underscores, then the extension. For example, store "001", title "Vendas Dia" and a
            // description "xls" give "001_Vendas_Dia.xls".
            string nomeRelatorio = InformacoesMGV.LojaLogada.CodigoFormatado + "_"
                                    + TraducaoAlnolor.TraduzTagCache(TagTitulo, "").Replace(" ", "_") + "."
                                    + nomeArquivo;
            return nomeRelatorio;
        }

        protected void ExportacaoGridAlnolorComAgendamento(AgendamentoExportacaoAcumuladosTO opcoesAgendamento, DxGridAlnolor grid, DevExpress.XtraPrinting.XlsExportOptions opcoesXls)
        {
            string nomeRelatorio = ObtemNomeRelatorio(opcoesAgendamento);

            DevExpress.XtraPrinting.ExportFormat exportFormat;
            // XLS, PDF and CSV map to their own formats. Any other TipoExportacao value falls
            // through to Txt.
            if (opcoesAgendamento.TipoExportacao == (int)EnumFormatoExportacaoAcumulados.XLS)
                exportFormat = DevExpress.XtraPrinting.ExportFormat.Xls;
            else if (opcoesAgendamento.TipoExportacao == (int)EnumFormatoExportacaoAcumulados.PDF)
                exportFormat = DevExpress.XtraPrinting.ExportFormat.Pdf;
            else if (opcoesAgendamento.TipoExportacao == (int)EnumFormatoExportacaoAcumulados.CSV)
                exportFormat = DevExpress.XtraPrinting.ExportFormat.Csv;
            else
                exportFormat = DevExpress.XtraPrinting.ExportFormat.Txt;

            // Writes the grid into the scheduled folder under the name built above.
            grid.ExportarDados(
                               exportFormat,
                               opcoesAgendamento.PastaParaExportar,
                               nomeRelatorio,
                               false,
                               opcoesXls,
                               null);
        }

        #endregion

        #region atributos

        #endregion
    }
}
