/*
 * Serves as the base control for management-data report screens, holding the shared business
 * objects, translated error messages and configuration flags that report screens use. CriaObjeto
 * must run before a query, because it loads the department list, the error texts and the cents and
 * unit settings. Consultar works only while Ativa is true (set by Inicializar, cleared by
 * Encerrar); it calls RetornaDataTableConsulta, which runs the overridable Validar, then
 * RecuperaFiltro, then passes the filter to consultaRelatorioNegocio, and hands any non-null table
 * to VisualizaResultado. The remaining helpers validate inputs through one shared ErrorProvider,
 * fill the scale combo and export a grid for scheduled jobs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;

using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.Componentes.Eventos;
using System.Data;
using System.Reflection;

namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
    public partial class ucConsultaDadosGerenciaisPadrao : System.Windows.Forms.UserControl
    {
        #region Atributos públicos

        /// <summary>
        /// Today's date with the time at midnight, fixed when the control is constructed.
        /// </summary>
        protected DateTime dataAtual = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        protected TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();

        /// <summary>
        /// One provider shared by all validation helpers, so clearing it in AjustaSelecaoBalancas
        /// removes errors from every control it marked.
        /// </summary>
        protected ErrorProvider FProvedorErros = new ErrorProvider();
        /// <summary>
        /// Both messages stay null until CriaObjeto translates them, so validating before
        /// CriaObjeto shows no text.
        /// </summary>
        protected string FMsgErroCampoRequerido;
        protected string FMsgErroIntervaloInvalido;

        protected List<String> FListaDeOperadores = new List<String>();

        /// <summary>
        /// The query object used by RetornaDataTableConsulta; it must hold an instance before
        /// Consultar runs or the call throws.
        /// </summary>
        protected IConsultaRelatorioNegocio consultaRelatorioNegocio;

        /// <summary>
        /// Filled by CriaObjeto with every department the store's department object returns.
        /// </summary>
        protected List<DepartamentoTO> listaDepartamento;

        protected BalancaNegocio balancaNegocio;

        /// <summary>
        /// Read from the application configuration in CriaObjeto; false until then.
        /// </summary>
        protected bool trabalhaComCentavos;

        //Implementacao para verificacao de novas unidades de peso no relatorio de balanca consolidada.
        protected string FSimboloMonetario, FSimboloUnidadePeso;

        #endregion

        #region Construtor

        public ucConsultaDadosGerenciaisPadrao()
        {
            InitializeComponent();
            if (DesignMode)
            {
                return;
            }
        }
        #endregion

        #region MétodosPúblicos
        /// <summary>
        /// Cria o objeto necessário para a execução do método consultar
        /// </summary>
        public virtual void CriaObjeto()
        {
            // Business objects are keyed by the logged store, while both configuration reads below
            // use CodigoLojaOuMatriz.
            balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            FTraducao.RealizaTraducao(this);
            DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            // Each element is cast to DepartamentoTO, so any other type in the list throws
            // InvalidCastException.
            listaDepartamento = departamentoNegocio.SelecionaTOs().ConvertAll(convertAbstractTOParaDepartamentoTO);

            FMsgErroIntervaloInvalido = FTraducao.TraduzTag("114500");
            FMsgErroCampoRequerido = FTraducao.TraduzTag("20000");

            // The using block disposes the configuration object right after the flag is copied
            // out.
            using (ConfiguracaoAplicacaoNegocio confAplica = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                confAplica.CarregaConfiguracaoAtual();
                trabalhaComCentavos = confAplica.FConfiguracaoAplicacaoTO.TrabalharCentavos;
            }

            using (ConfiguracaoSistemaNegocio confSis = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                confSis.CarregaConfiguracaoAtual();
                //Implementacao do calculo de unidades de peso.
                FSimboloMonetario = confSis.UnidadeMonetaria;
                FSimboloUnidadePeso = confSis.UnidadeMassa;
            }
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Gate read by Consultar; when false a query request returns without doing anything.
        /// </summary>
        public bool Ativa
        {
            get { return FAtiva; }
            set { FAtiva = value; }
        }
        /// <summary>
        /// Set only through Inicializar; ObtemNomeRelatorio translates it to build export file
        /// names.
        /// </summary>
        public int TagTitulo
        {
            get;
            private set;
        }

        private bool FAtiva;

        private FiltroRelatorioTO FFiltroRelatorioTO;
        /// <summary>
        /// Replaced by RetornaDataTableConsulta on each successful validation, so it holds the last
        /// query's filter.
        /// </summary>
        public FiltroRelatorioTO Filtro
        {
            get { return FFiltroRelatorioTO; }
            set { FFiltroRelatorioTO = value; }
        }

        /// <summary>
        /// Created on first read with the logged store code and reused afterwards; with no setter,
        /// it lives as long as the control.
        /// </summary>
        private TransacaoBalancaNegocio FTransacoesBalNegocio;
        /// <summary>
        /// Namespace para o objeto de negocio do tipo TransacaoBalancaNegocio
        /// </summary>
        protected TransacaoBalancaNegocio TransacoesBalNegocio
        {
            get
            {
                if (FTransacoesBalNegocio == null)
                {
                    FTransacoesBalNegocio = new TransacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FTransacoesBalNegocio;
            }
        }

        /// <summary>
        /// Same lazy pattern as above, but the setter allows replacing it; assigning null makes the
        /// next read build a fresh instance.
        /// </summary>
        private SobrecargaNegocio FSobrecargaNegocio;
        /// <summary>
        /// Namespace para o objeto de negocio do tipo SobrecargaNegocio
        /// </summary>
        protected SobrecargaNegocio Sobrecarga
        {
            get
            {
                if (FSobrecargaNegocio == null)
                {
                    FSobrecargaNegocio = new SobrecargaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                }
                return FSobrecargaNegocio;
            }
            set { FSobrecargaNegocio = value; }
        }

        private ToleranciaNegocio FToleranciaNegocio;
        /// <summary>
        /// Namespace para o objeto de negocio do tipo ToleranciaNegocio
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
            set { FToleranciaNegocio = value; }
        }

        private EtqsImpressasNegocio FEtqsImpressasNegocio;
        /// <summary>
        /// Namespace para o objeto de negocio do tipo EtqsImpressasNegocio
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
            set { FEtqsImpressasNegocio = value; }
        }

        private TransacoesNegocio FTransacoesNegocio;
        /// <summary>
        /// Namespace para o objeto de negocio do tipo TransacoesNegocio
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
            set { FTransacoesNegocio = value; }
        }

        private AcumuladosNegocio FAcumuladosNegocio;
        /// <summary>
        /// Namespace para o objeto de negocio do tipo AcumuladosNegocio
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
            set { FAcumuladosNegocio = value; }
        }
        #endregion Propriedades
        #region Métodos protegidos

        /// <summary>
        /// Converts through the value's text, so "12" gives 12 while "abc" or a number beyond the
        /// Int32 range gives null instead of throwing.
        /// </summary>
        protected int? ConverteParaInteiro(object valor)
        {
            if (valor == null)
            {
                return null;
            }
            try
            {
                return Convert.ToInt32(valor.ToString());
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region Eventos
        protected void FdtVisualizacao_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Fails only when the radio option is chosen but the combo has no selection; on success it
        /// leaves the provider unchanged.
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
        /// Compares the full DateTimePicker values, time included; for a checked option with start
        /// 10 Mar and end 5 Mar it marks the end picker and returns false.
        /// </summary>
        protected bool ValidaPeriodo(RadioButton rb, DateTimePicker dataInicio, DateTimePicker dataFim)
        {
            if (rb.Checked && dataInicio.Value > dataFim.Value)
            {
                FProvedorErros.SetError(dataFim, FMsgErroIntervaloInvalido);
                return false;
            }
            // A valid range clears any earlier error on the end picker.
            FProvedorErros.SetError(dataFim, string.Empty);
            return true;
        }

        /// <summary>
        /// Groups scales of the two recognised families into one combo entry each, with negative
        /// keys (-2 and -1) that cannot clash with the numeric codes of the other scales.
        /// </summary>
        protected void PopulaComboBalanca(ComboBox comboBalanca, List<AbstractTO> listaBalanca)
        {
            // These flags make each group entry appear once, however many scales of that family
            // the list holds.
            bool mgvIIIadicionado = false;
            bool prixIIIadicionado = false;
            // Uses its own local object rather than the balancaNegocio field, so this works even
            // if CriaObjeto has not run.
            var balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

            List<KeyValuePair<int, string>> comboBalanca1 = new List<KeyValuePair<int, string>>();

            // Every element is cast to BalancaTO; another type in the list throws
            // InvalidCastException.
            foreach (BalancaTO balanca in listaBalanca)
            {
                if (balancaNegocio.VerificaMGVIII9091(balanca))
                {
                    if (!mgvIIIadicionado)
                    {
                        mgvIIIadicionado = true;
                        // Group entries go to the front; for scales [5, a 2090-family scale, a
                        // Prix scale] the list ends as [-1 Prix, -2 2090, 5], the group seen last
                        // coming first.
                        comboBalanca1.Insert(0, new KeyValuePair<int, string>(-2, "2090/2124/2180"));
                    }
                }
                else if (balancaNegocio.VerificaMGVIIIPrix(balanca))
                {
                    if (!prixIIIadicionado)
                    {
                        prixIIIadicionado = true;
                        comboBalanca1.Insert(0, new KeyValuePair<int, string>(-1, "PrixII/PrixIII"));
                    }
                }
                else
                {
                    // The code string must be numeric, or Convert.ToInt32 throws FormatException;
                    // the number is the key and the text is shown.
                    comboBalanca1.Add(new KeyValuePair<int, string>(Convert.ToInt32(balanca.Codigo), balanca.Codigo));
                }
            }

            // An empty list leaves the combo's existing data source untouched.
            if (listaBalanca.Count > 0)
            {
                comboBalanca.DataSource = (comboBalanca1);
                comboBalanca.DisplayMember = "Value";
                comboBalanca.ValueMember = "Key";
                // Leaves nothing selected, so ValidaCombo fails until the user picks a scale.
                comboBalanca.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Enables each combo only while its radio option is checked; a combo that gets disabled
        /// loses its selection and the shared provider is cleared.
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
        /// Used as the ConvertAll converter in CriaObjeto; a non-department item throws
        /// InvalidCastException.
        /// </summary>
        protected DepartamentoTO convertAbstractTOParaDepartamentoTO(AbstractTO abstractTO)
        {
            return (DepartamentoTO)abstractTO;
        }

        public virtual void Inicializar(int tagTitulo)
        {
            TagTitulo = tagTitulo;
            Ativa = true;
        }

        public virtual void Encerrar()
        {
            Ativa = false;
        }

        /// <summary>
        /// A nonzero code from Validar is passed to Mensagem.Erro and the method returns null, so
        /// no query runs.
        /// </summary>
        public virtual DataTable RetornaDataTableConsulta()
        {
            int resultadoValidacao = Validar();
            if (resultadoValidacao != 0)
            {
                Mensagem.Erro(null, resultadoValidacao);
                return null;
            }

            FFiltroRelatorioTO = RecuperaFiltro();
            return consultaRelatorioNegocio.RealizaConsulta(FFiltroRelatorioTO);
        }
        /// <summary>
        /// Any exception from validation, the query or the display is logged with the runtime type
        /// name and handed to Funcoes.TrataErro rather than rethrown.
        /// </summary>
        public virtual void Consultar()
        {
            try
            {
                if (!Ativa)
                {
                    return;
                }

                DataTable resultado = RetornaDataTableConsulta();

                if (resultado != null)
                {
                    VisualizaResultado(resultado);
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                Funcoes.TrataErro(ex);
            }
        }
        /// <summary>
        /// Hook for subclasses; the base shows nothing.
        /// </summary>
        public virtual void VisualizaResultado(DataTable resultado)
        {

        }
        /// <summary>
        /// Zero means valid; the base accepts every input.
        /// </summary>
        public virtual int Validar()
        {
            return 0;
        }
        public virtual void MontaGrid()
        {

        }
        public virtual void MontaGrid(bool Verifica_Acao)
        {

        }

        public virtual void dxGridAlnolor1_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }
        /// <summary>
        /// The base returns null, which RetornaDataTableConsulta passes straight to the query
        /// unless a subclass overrides this.
        /// </summary>
        public virtual FiltroRelatorioTO RecuperaFiltro()
        {
            return null;
        }

        public virtual void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento) { }
        /// <summary>
        /// Builds store code, underscore, translated title with spaces turned into underscores,
        /// then the format's Description text; store "001", title "Vendas Diarias" and description
        /// "pdf" give "001_Vendas_Diarias.pdf".
        /// </summary>
        protected virtual string ObtemNomeRelatorio(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {
            string extensao = LeitorAtributo.RecuperaDescriptionAttribute((EnumFormatoExportacaoAcumulados)opcoesAgendamento.TipoExportacao);
            return $"{InformacoesMGV.LojaLogada.CodigoFormatado}_{TraducaoAlnolor.TraduzTagCache(TagTitulo, "").Replace(" ","_")}.{extensao}";
        }

        /// <summary>
        /// opcoesXls is optional and is passed on to the grid as given.
        /// </summary>
        protected void ExportacaoGridAlnolorComAgendamento(AgendamentoExportacaoAcumuladosTO opcoesAgendamento, DevExpressCustom.DxGridAlnolor grid, DevExpress.XtraPrinting.XlsExportOptions opcoesXls = null)
        {
            string nomeRelatorio = ObtemNomeRelatorio(opcoesAgendamento);

            DevExpress.XtraPrinting.ExportFormat formatoRelatorio;
            // Only the RTF, XLS and PDF values map to their formats; any other TipoExportacao
            // falls back to plain text.
            if (opcoesAgendamento.TipoExportacao == (int)EnumFormatoExportacaoAcumulados.RtfFiles)
                formatoRelatorio = DevExpress.XtraPrinting.ExportFormat.Rtf;
            else if (opcoesAgendamento.TipoExportacao == (int)EnumFormatoExportacaoAcumulados.XlsFiles)
                formatoRelatorio = DevExpress.XtraPrinting.ExportFormat.Xls;
            else if (opcoesAgendamento.TipoExportacao == (int)EnumFormatoExportacaoAcumulados.PdfFiles)
                formatoRelatorio = DevExpress.XtraPrinting.ExportFormat.Pdf;
            else
                formatoRelatorio = DevExpress.XtraPrinting.ExportFormat.Txt;

            // The export runs as a scheduled task, so it writes to the scheduled folder without asking for one.
            grid.ExportarDados(formatoRelatorio, opcoesAgendamento.PastaParaExportar, nomeRelatorio, solicitaPasta: false, opcoesXls, null);
        }
    }
}
