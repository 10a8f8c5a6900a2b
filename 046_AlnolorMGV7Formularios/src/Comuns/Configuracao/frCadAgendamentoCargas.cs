/*
 * Edits a schedule record that decides when loads are transmitted and to which scales or
 * departments. PreencheTela copies the AgendamentoNegocio record into the controls.
 * navGeral_AntesDeSalvar checks the controls and copies them back before the navigation bar saves.
 * The business object raises events for an empty record, updated data, record errors and
 * connection errors, and the form redraws or reports through each of them. These paths share
 * FListaItensSelecionados, the specific-days fields and FTipoEnvioTodasBalancas. The constructor
 * has to run first, because it loads the translated labels and the scale codes that later methods
 * read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadAgendamentoCargas : frManutencao
    {

        /// <summary>
        /// Maps a scale or department code to its display label. PreencheTela and
        /// CarregaTodasBalancas replace the whole dictionary, and on save its keys become the
        /// Balancas or Departamentos list of the record.
        /// </summary>
        private Dictionary<int, String> FListaItensSelecionados;
        private frSelecionarDiasEspecificos dropDownForm;
        private RadioButton FrbTipoEnvioAtual;
        /// <summary>
        /// Translated labels loaded once in the constructor. FDescricaoBalanca and
        /// FDescricaoDepartamento prefix the generated item labels, and FDescricaoCampoRequerido is
        /// the error text shown when a required list is empty.
        /// </summary>
        private String FDescricaoDepartamento,
                       FDescricaoBalanca,
                       FDescricaoSelecionarBalanca,
                       FDescricaoBalancasSelecionadas,
                       FDescricaoSelecionarDepartamento,
                       FDescricaoDepartamentosSelecionadas,
                       FDescricaoCampoRequerido;
        /// <summary>
        /// Codes of every scale in the logged-in store, read once in the constructor.
        /// CarregaTodasBalancas builds its full list from these codes without querying again.
        /// </summary>
        private List<Int32> FListaCodigosTodasBalancas;
        /// <summary>
        /// Filled by PreencheTela for a specific-days schedule. On save it is copied back to the
        /// business object together with dataInicial and dataFinal.
        /// </summary>
        private List<EnumDia> diasEspecificosSelecionados;
        /// <summary>
        /// A default DateTime means no range has been set, and saving with the specific-days option
        /// rejects that case.
        /// </summary>
        private DateTime dataInicial, dataFinal;

        private IContainer components;
        private GroupBox gbTipoRecepcao;
        private Button btnSelecionar;
        private GroupBox gbItensSelecionados;
        private ListBox lbxItensSelecionados;
        private ValidacaoRadioButton rbListaBalancas;
        private ValidacaoRadioButton rbListaDepartamentos;
        private ValidacaoRadioButton rbTodasBalancas;
        private Label lbCodigo;
        private ValidacaoTextBox txtCodigo;
        private ValidacaoTextBox txtDescricao;
        private Label lbDescricao;
        private ValidacaoCheckBox ckAtivado;
        private GroupBox gbPeriodoExecucao;
        private ValidacaoRadioButton rbPeriodoDataEspecifica;
        private ValidacaoRadioButton rbPeriodoTodosDias;
        private DateTimePicker FDataExecucao;
        private Label lbHorario;
        private DateTimePicker FHoraExecucao;
        /// <summary>
        /// Business object for the record being edited. The constructor sets its Tipo right after
        /// InitializeComponent, so it must already exist at that point.
        /// </summary>
        private AgendamentoNegocio FAgendamentoNegocio;
        private Alnolor.Componentes.EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        private GroupBox gbOpcoesTrasmissao;
        private TableLayoutPanel pOpcoesTransmissao;
        private Label lbAlterado;
        private Label lbCompleta;
        private Label lbNaoEnviar;
        private TableLayoutPanel pConfiguracao;
        private Label lbConfiguracao;
        private ValidacaoRadioButton rbOTConfiguracaoNaoEnviar;
        private ValidacaoRadioButton rbOTConfiguracaoCompleta;
        private TableLayoutPanel pInformacaoExtra;
        private ValidacaoRadioButton rbOTInfoExtraCompleta;
        private ValidacaoRadioButton rbOTInfoExtraNaoEnviar;
        private ValidacaoRadioButton rbOTInfoExtraAlterados;
        private Label lbInformacaoExtra;
        private TableLayoutPanel pTeclado;
        private ValidacaoRadioButton rbOTTecladoCompleta;
        private ValidacaoRadioButton rbOTTecladoNaoEnviar;
        private Label lbTeclado;
        private TableLayoutPanel pMensagem;
        private ValidacaoRadioButton rbOTMensagemCompleta;
        private ValidacaoRadioButton rbOTMensagemNaoEnviar;
        private Label lbMensagem;
        private TableLayoutPanel pTextoGenerico;
        private ValidacaoRadioButton rbOTTextoGenericoNaoEnviar;
        private ValidacaoRadioButton rbOTTextoGenericoCompleta;
        private Label lbTextoGenerico;
        private TableLayoutPanel pItem;
        private ValidacaoRadioButton rbOTItemCompleta;
        private ValidacaoRadioButton rbOTItemNaoEnviar;
        private Label lbItem;
        private ValidacaoRadioButton rbOTItemAlterados;
        private TableLayoutPanel pInformacaoNutricional;
        private ValidacaoRadioButton rbOTInfoNutricionalCompleta;
        private ValidacaoRadioButton rbOTInfoNutricionalNaoEnviar;
        private ValidacaoRadioButton rbOTInfoNutricionalAlterados;
        private Label lbInformacaoNutricional;
        private TableLayoutPanel pCampoExtra1;
        private ValidacaoRadioButton rbOTCampoExtra1Completa;
        private ValidacaoRadioButton rbOTCampoExtra1NaoEnviar;
        private ValidacaoRadioButton rbOTCampoExtra1Alterados;
        private Label lbCampoExtra1;
        private TableLayoutPanel pConservacao;
        private ValidacaoRadioButton rbOTConservacaoCompleta;
        private ValidacaoRadioButton rbOTConservacaoNaoEnviar;
        private ValidacaoRadioButton rbOTConservacaoAlterados;
        private Label lbConservacao;
        private TableLayoutPanel pFracionador;
        private ValidacaoRadioButton rbOTFracionadorCompleta;
        private ValidacaoRadioButton rbOTFracionadorNaoEnviar;
        private ValidacaoRadioButton rbOTFracionadorAlterados;
        private Label lbFracionador;
        private TableLayoutPanel pTara;
        private ValidacaoRadioButton rbOTTaraCompleta;
        private ValidacaoRadioButton rbOTTaraNaoEnviar;
        private Label lbTara;
        private TableLayoutPanel pFornecedor;
        private ValidacaoRadioButton rbOTFornecedorCompleta;
        private ValidacaoRadioButton rbOTFornecedorNaoEnviar;
        private ValidacaoRadioButton rbOTFornecedorAlterados;
        private Label lbFornecedor;
        private TableLayoutPanel pCampoExtra2;
        private ValidacaoRadioButton rbOTCampoExtra2Completa;
        private ValidacaoRadioButton rbOTCampoExtra2NaoEnviar;
        private ValidacaoRadioButton rbOTCampoExtra2Alterados;
        private Label lbCampoExtra2;
        private TableLayoutPanel pLimparImagem;
        private ValidacaoRadioButton rbOTLimparImagemCompleta;
        private ValidacaoRadioButton rbOTLimparImagemNaoEnviar;
        private Label lbLimparImagem;
        private TableLayoutPanel pImagem;
        private ValidacaoRadioButton rbOTImagemCompleta;
        private ValidacaoRadioButton rbOTImagemNaoEnviar;
        private Label lbImagem;
        private ValidacaoRadioButton rbOTSomNaoEnviar;
        private ValidacaoRadioButton rbOTSomCompleta;
        private ValidacaoRadioButton rbOTSomAlterado;
        /// <summary>
        /// Shows errors next to individual controls during save, and each save attempt starts by
        /// clearing it.
        /// </summary>
        private ErrorProvider FProvedorErros;
        private ValidacaoCheckBox ckSimultaneidade;
        private GroupBox gbTentativasComunicacao;
        private ValidacaoTextBox txtNumeroTentativas;
        private Label lbNumeroTentativas;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private TableLayoutPanel pSom;
        private Label label2;
        private RadioButton cbSelecionaTodosCompleto;
        private RadioButton cbSelecionaTodosNao;
        private RadioButton cbSelecionaTodosAlterados;
        private TableLayoutPanel pMidia;
        private ValidacaoRadioButton rbOTMidiaAlterados;
        private ValidacaoRadioButton rbOTMidiaCompleta;
        private ValidacaoRadioButton rbOTMidiaNaoEnviar;
        private Label lbMidia;
        private TableLayoutPanel pCampoExtra4;
        private ValidacaoRadioButton rbOTCampoExtra4Alterados;
        private ValidacaoRadioButton rbOTCampoExtra4Completa;
        private ValidacaoRadioButton rbOTCampoExtra4NaoEnviar;
        private Label lbCampoExtra4;
        private TableLayoutPanel pCampoExtra3;
        private ValidacaoRadioButton rbOTCampoExtra3Alterados;
        private ValidacaoRadioButton rbOTCampoExtra3Completa;
        private ValidacaoRadioButton rbOTCampoExtra3NaoEnviar;
        private Label lbCampoExtra3;
        private ValidacaoRadioButton rbPeriodoDiasEspecificos;
        private Button btnSelecionarDias;

        /// <summary>
        /// When true, CarregaTodasBalancas leaves FListaItensSelecionados as it is. PreencheTela
        /// sets it to true only when the record's send type is TodasBalancas.
        /// </summary>
        private Boolean FTipoEnvioTodasBalancas = true;
        public frCadAgendamentoCargas()
        {
            // Fetched before the try block, so the label lookups below can use it.
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            try
            {
                InitializeComponent();
                // The designer also constructs the form, and in that mode the business setup,
                // translations and database query are skipped.
                if (!DesignMode)
                {
                    FrbTipoEnvioAtual = null;
                    // Restricts the business object to scale-type configuration before any record
                    // is loaded.
                    FAgendamentoNegocio.Tipo = TipoConfiguracaoComunicacaoEnum.Balanca;


                    FListaItensSelecionados = new Dictionary<Int32, String>();
                    FDescricaoDepartamento = traducaoAlnolor.TraduzTag(Convert.ToInt32("107022"));
                    FDescricaoBalanca = traducaoAlnolor.TraduzTag(Convert.ToInt32("107021"));
                    FDescricaoSelecionarBalanca = traducaoAlnolor.TraduzTag("107018");
                    FDescricaoBalancasSelecionadas = traducaoAlnolor.TraduzTag("107003");
                    FDescricaoSelecionarDepartamento = traducaoAlnolor.TraduzTag("107020");
                    FDescricaoDepartamentosSelecionadas = traducaoAlnolor.TraduzTag("107019");
                    FDescricaoCampoRequerido = traducaoAlnolor.TraduzTag("20000");

                    // Queries the logged-in store once here, so that building the full scale list
                    // later needs no further database call.
                    var balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    FListaCodigosTodasBalancas = balancaNegocio.ConsultaCodigosBalancas(true);
                    btnConsultaComplexa.Enabled = true;
                }
                // Anchors the exit button top-left and moves it just below the navigation bar's
                // current height. This also runs in design mode.
                navGeral.btnSair.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                navGeral.btnSair.Top = navGeral.Size.Height;
            }
            catch (Exception ex)
            {
                // A failure during construction is logged with this type and method name, then
                // passed to the shared handler instead of escaping the constructor.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.EXCEPTION, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        /// <summary>
        /// Copies the current record into the controls in this order: basic fields, period option,
        /// execution date, communication options, send-type option, and finally the selected-items
        /// list and its displays.
        /// </summary>
        private void PreencheTela()
        {
            txtCodigo.Text = ((Alnolor.Componentes.Cadastro)FAgendamentoNegocio).Codigo;
            txtDescricao.Text = FAgendamentoNegocio.Descricao;
            FHoraExecucao.Value = FAgendamentoNegocio.HorarioInicialExecucao;
            ckAtivado.Checked = FAgendamentoNegocio.Ativado;
            ckSimultaneidade.Checked = FAgendamentoNegocio.Simultaneo;
            txtNumeroTentativas.Text = FAgendamentoNegocio.NumeroTentativas.ToString();


            // An unrecognized schedule type leaves all period buttons as they were.
            switch (FAgendamentoNegocio.TipoAgendamento)
            {
                case EnumTipoAgendamento.TODOS_DIAS:
                    rbPeriodoTodosDias.Checked = true;
                    break;

                case EnumTipoAgendamento.DATA_ESPECIFICA:
                    rbPeriodoDataEspecifica.Checked = true;
                    break;

                case EnumTipoAgendamento.DIA_ESPECIFICO:
                    rbPeriodoDiasEspecificos.Checked = true;
                    break;

                default:
                    break;
            }

            // The specific-days range and weekdays live in fields, not in controls, so a later
            // save can copy them back unchanged.
            if (rbPeriodoDiasEspecificos.Checked)
            {
                dataInicial = FAgendamentoNegocio.DataInicial;
                dataFinal = FAgendamentoNegocio.DataFinal;
                diasEspecificosSelecionados = FAgendamentoNegocio.DiasEspecificos;
            }

            // For every other period type the date picker is reset to now, so switching to the
            // specific-date option starts from today instead of an old date.
            if (rbPeriodoDataEspecifica.Checked)
            {
                FDataExecucao.Value = FAgendamentoNegocio.DataExecucao;
            }
            else
            {
                FDataExecucao.Value = DateTime.Now;
            }

            CarregaOpcoesComunicacao(FAgendamentoNegocio.ListaOpcoesComunicacao);

            // Only the TodasBalancas case sets FTipoEnvioTodasBalancas, and the other cases never
            // reset it. The default branch selects all scales without touching the flag.
            switch (FAgendamentoNegocio.TipoEnvio)
            {
                case TipoEnvioEnum.TodasBalancas:
                    rbTodasBalancas.Checked = true;
                    FTipoEnvioTodasBalancas = true;
                    break;
                case TipoEnvioEnum.ListaDepartamentos:
                    rbListaDepartamentos.Checked = true;
                    break;
                case TipoEnvioEnum.ListaBalancas:
                    rbListaBalancas.Checked = true;
                    break;
                default:
                    rbTodasBalancas.Checked = true;
                    break;
            }


            // Department sends list department codes. Every other send type, including all scales,
            // rebuilds the list from the record's scale codes.
            if (FAgendamentoNegocio.TipoEnvio == TipoEnvioEnum.ListaDepartamentos)
            {
                FListaItensSelecionados = RetornaListaDepartamentos(FAgendamentoNegocio.Departamentos);
            }
            else
            {
                FListaItensSelecionados = Helper.RetornaListaBalancas(FAgendamentoNegocio.Balancas, FDescricaoBalanca);
            }
            // The list box and the selection combo are both refreshed from the rebuilt dictionary.
            PreencheListBoxItens();
            PopulaComboItensSelecionados();
        }



        /// <summary>
        /// Builds a code-to-label map, using the translated department word and the code
        /// left-padded to two digits. Code 7 becomes the word followed by "07", while 123 stays
        /// "123". A duplicate code in the input makes Dictionary.Add throw, and the caller's catch
        /// handles it.
        /// </summary>
        private Dictionary<Int32, String> RetornaListaDepartamentos(List<Int32> listaCodigosDepartamentos)
        {
            var listaCodigosDepartamentosDescricao = new Dictionary<Int32, String>();

            foreach (var codigoDepartamento in listaCodigosDepartamentos)
            {
                listaCodigosDepartamentosDescricao.Add(codigoDepartamento, (FDescricaoDepartamento + " " + codigoDepartamento.ToString().PadLeft(2, '0')));
            }

            return listaCodigosDepartamentosDescricao;
        }
        #region Eventos negócio do agendamento
        /// <summary>
        /// Raised for an empty record. The form still redraws so that the controls show the
        /// record's blank values.
        /// </summary>
        private void FAgendamentoNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.EXCEPTION, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// After data changes the form redraws and recounts, since an insert or delete changes the
        /// total the navigation bar shows.
        /// </summary>
        private void FAgendamentoNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.EXCEPTION, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void FAgendamentoNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        private void FAgendamentoNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }
        #endregion

        #region Eventos Botões Navegação
        /// <summary>
        /// Runs before the navigation bar saves, and setting navGeral.CancelaProximaAcao stops that
        /// save. Checks run in order: connection, required list, period rules, then ValidaDados.
        /// The controls are copied into the business object only after all of these pass.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                // Blanked on every save attempt before any check runs, so the value is empty even
                // when the save is later cancelled.
                this.FAgendamentoNegocio.VersaoAtualizacaoAutomatica = "";
                Boolean criticaTela = true;
                // Removes errors left from an earlier attempt, so only this attempt's problems are
                // shown.
                FProvedorErros.Clear();

                if (!((AbstractNegocio)navGeral.Cadastro).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                // A missing list only marks the error and clears criticaTela. The remaining checks
                // still run, and the save is cancelled later through the ValidaDados branch.
                if (!rbTodasBalancas.Checked && lbxItensSelecionados.Items.Count == 0)
                {
                    FProvedorErros.SetError(lbxItensSelecionados, FDescricaoCampoRequerido);
                    criticaTela = false;

                }

                if (rbPeriodoDiasEspecificos.Checked)
                {

                    // A default DateTime (year 1, the minimum) means the day picker was never
                    // confirmed. The save is cancelled here, like the other early returns.
                    if (dataInicial <= new DateTime())
                    {
                        MostraMensagemExclamacao("0017532");
                        navGeral.CancelaProximaAcao = true;
                        return;
                    }

                    // Copied before the general checks, so these values reach the business object
                    // even if a later check cancels the save.
                    FAgendamentoNegocio.DataInicial = dataInicial;
                    FAgendamentoNegocio.DataFinal = dataFinal;
                    FAgendamentoNegocio.DiasEspecificos = diasEspecificosSelecionados;
                    FAgendamentoNegocio.TipoAgendamento = EnumTipoAgendamento.DIA_ESPECIFICO;
                }

                if (rbPeriodoTodosDias.Checked)
                {
                    FAgendamentoNegocio.TipoAgendamento = EnumTipoAgendamento.TODOS_DIAS;
                }

                if (rbPeriodoDataEspecifica.Checked)
                {

                    FAgendamentoNegocio.TipoAgendamento = EnumTipoAgendamento.DATA_ESPECIFICA;

                    // Compares dates only. A date before today fails, while today passes here and
                    // is then checked together with its time below.
                    if (FDataExecucao.Value.Date.CompareTo(DateTime.Now.Date) < 0)
                    {
                        FProvedorErros.SetError(FDataExecucao, TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(64)));
                        navGeral.CancelaProximaAcao = true;
                        return;
                    }

                    // Combines the picked date with the picked time. For example, 10 May with
                    // 08:30:00 gives 10 May 08:30:00, which fails if the clock has already passed
                    // it.
                    DateTime dataCompleta = new DateTime(FDataExecucao.Value.Year, FDataExecucao.Value.Month, FDataExecucao.Value.Day,
                                                         FHoraExecucao.Value.TimeOfDay.Hours, FHoraExecucao.Value.TimeOfDay.Minutes, FHoraExecucao.Value.TimeOfDay.Seconds);

                    if (dataCompleta.CompareTo(DateTime.Now) < 0)
                    {
                        FProvedorErros.SetError(FHoraExecucao, TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(117064)));
                        navGeral.CancelaProximaAcao = true;
                        return;
                    }
                }

                // ValidaDados is evaluated before criticaTela, so its own checks run even when the
                // list check has already failed.
                if (ValidaDados() && criticaTela)
                {
                    // Even with the all-scales option, an empty list box blocks the save, with a
                    // message instead of a field error.
                    if (rbTodasBalancas.Checked && lbxItensSelecionados.Items.Count == 0)
                    {
                        this.MostraMensagem((int.Parse(("24500"))));
                        navGeral.CancelaProximaAcao = true;
                        return;
                    }
                    ((Alnolor.Componentes.Cadastro)FAgendamentoNegocio).Codigo = txtCodigo.Text;
                    FAgendamentoNegocio.Descricao = Convert.ToString(txtDescricao.Text);
                    FAgendamentoNegocio.PeriodoExecucao = rbPeriodoDataEspecifica.Checked;
                    FAgendamentoNegocio.Ativado = ckAtivado.Checked;
                    FAgendamentoNegocio.DataExecucao = FDataExecucao.Value;
                    FAgendamentoNegocio.Simultaneo = ckSimultaneidade.Checked;
                    // Text that is not a whole number makes Convert.ToInt32 throw, which lands in
                    // the catch below.
                    FAgendamentoNegocio.NumeroTentativas = Convert.ToInt32(txtNumeroTentativas.Text);

                    // The stored start time carries the picked date for a one-off run and today's
                    // date otherwise. Only hour, minute and second come from the time picker, and
                    // the picker itself is rewritten too.
                    if (rbPeriodoDataEspecifica.Checked)
                    {
                        FHoraExecucao.Value = new DateTime(FDataExecucao.Value.Year, FDataExecucao.Value.Month, FDataExecucao.Value.Day,
                                                           FHoraExecucao.Value.Hour, FHoraExecucao.Value.Minute, FHoraExecucao.Value.Second, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        FHoraExecucao.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                                           FHoraExecucao.Value.Hour, FHoraExecucao.Value.Minute, FHoraExecucao.Value.Second, DateTimeKind.Unspecified);
                    }

                    FAgendamentoNegocio.HorarioInicialExecucao = FHoraExecucao.Value;
                    FAgendamentoNegocio.ListaOpcoesComunicacao = OpcoesComunicacoesSelecionados();


                    // If no send-type button is checked, TipoEnvio keeps the value it already had.
                    if (rbTodasBalancas.Checked)
                        FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.TodasBalancas;
                    else if (rbListaBalancas.Checked)
                        FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.ListaBalancas;
                    else if (rbListaDepartamentos.Checked)
                        FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.ListaDepartamentos;

                    //Se tipo for por departamentos, a lista do banco deve ser atualizade com códigos
                    // de departamentos e códigos de balança na lista selecionada na tela.
                    if (FAgendamentoNegocio.TipoEnvio == TipoEnvioEnum.ListaDepartamentos)
                    {
                        // The department keys become the department list. The scale list is then
                        // replaced by the scales the database assigns to those departments.
                        FAgendamentoNegocio.Departamentos = new List<Int32>(FListaItensSelecionados.Keys);
                        var balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                        FAgendamentoNegocio.Balancas = balancaNegocio.ConsultaCodigosPorDepartamentos(FAgendamentoNegocio.Departamentos);
                    }
                    else
                    {
                        // For all-scales and scale-list sends, the dictionary keys are stored
                        // directly as the scale list.
                        FAgendamentoNegocio.Balancas = new List<Int32>(FListaItensSelecionados.Keys);
                    }
                }
                else
                {
                    // Reached when ValidaDados fails or when the required-list check has cleared
                    // criticaTela.
                    MostraMensagem(Int32.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.EXCEPTION, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The count comes from the business object attached to the navigation bar, not from
        /// FAgendamentoNegocio directly.
        /// </summary>
        public override int ObtemQuantidadeRegistros()
        {
            return ((INegocio)navGeral.Cadastro).ContaRegistros();
        }

        /// <summary>
        /// After edits are discarded the record count is refreshed. Any failure is logged and
        /// reported like the other handlers.
        /// </summary>
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.EXCEPTION, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion
        #region Pesquisa Avançada
        /// <summary>
        /// Builds the advanced search from the XMLAgendamento.xml layout. It uses its own business
        /// object for the logged-in store, separate from the one this form edits. A malformed XML
        /// gets a dedicated message, and any failure returns null.
        /// </summary>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            frPesquisaAvancada formularioPesquisaAvancada = null;
            try
            {
                LeitorXmlPesquisaAvancada leitorXmlPesquisaAvancada = new LeitorXmlPesquisaAvancada();
                PesquisaAvancadaVO pesquisaAvancadaVo = leitorXmlPesquisaAvancada.ObtemPesquisaAvancada("XMLAgendamento.xml");
                AgendamentoNegocio agendamentoNegocio = new AgendamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                formularioPesquisaAvancada = new frPesquisaAvancada(pesquisaAvancadaVo);
                formularioPesquisaAvancada.ObjetoNegocio = agendamentoNegocio;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.EXCEPTION, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (ex is XmlFormatoInvalidoException)
                {
                    MostraMensagem(993);
                }
                else
                {
                    TrataException(ex);
                }
            }
            return formularioPesquisaAvancada;
        }
        #endregion

        /// <summary>
        /// Checking this button shows the date picker. Unchecking it sets the type to all days and
        /// hides the picker. The day-picker button is hidden either way, and on save the final type
        /// is set again from whichever period button is checked.
        /// </summary>
        private void rbPeriodoDataEspecifica_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPeriodoDataEspecifica.Checked)
            {
                FAgendamentoNegocio.TipoAgendamento = EnumTipoAgendamento.DATA_ESPECIFICA;
                FDataExecucao.Visible = true;

            }
            else
            {
                FAgendamentoNegocio.TipoAgendamento = EnumTipoAgendamento.TODOS_DIAS;
                FDataExecucao.Visible = false;
            }
            btnSelecionarDias.Visible = false;
        }

        /// <summary>
        /// Any change to the time or date picker moves the navigation bar into insert/edit state.
        /// </summary>
        private void FHoraExecucao_ValueChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        private void FDataExecucao_ValueChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Monta a lista com todas as balanças e atualiza o conteúdo da lista, caso
        /// seja diferente da lista selecionada.
        /// </summary>
        private void CarregaTodasBalancas()
        {
            var listaItensBanco = new Dictionary<Int32, String>();

            // When the flag is true, only the combo is refilled. Otherwise a full list is built
            // from every scale code.
            if (!FTipoEnvioTodasBalancas)
            {
                foreach (var item in FListaCodigosTodasBalancas)
                {
                    // Codes -1 and -2 get fixed labels instead of the numbered one. Other codes
                    // are padded to two digits, so 3 becomes the scale word followed by "03".
                    if (item == -1)
                    {
                        listaItensBanco.Add(item, "PrixII/PrixIII");

                        continue;
                    }

                    if (item == -2)
                    {
                        listaItensBanco.Add(item, "2090/2124/2180");

                        continue;
                    }

                    listaItensBanco.Add(item, (FDescricaoBalanca + " " + item.ToString().PadLeft(2, '0')));
                }

                // The selection is replaced, and the form marked as edited, only when the key
                // sequence differs. An equal list leaves everything untouched, including the
                // combo.
                if (ListaDiferentes(listaItensBanco, FListaItensSelecionados))
                {
                    FListaItensSelecionados = listaItensBanco;
                    PopulaComboItensSelecionados();
                    navGeral.EstadoInsercaoEdicao();
                    return;
                }
            }
            else
                PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Compares keys only, position by position, in the order each dictionary enumerates them,
        /// and ignores the labels. Keys {1,2} against {2,1} count as different, and two empty
        /// dictionaries count as equal.
        /// </summary>
        private Boolean ListaDiferentes(Dictionary<Int32, String> lista01, Dictionary<Int32, String> lista02)
        {
            var listaChaveLista01 = new List<Int32>(lista01.Keys);
            var listaChaveLista02 = new List<Int32>(lista02.Keys);

            if (listaChaveLista01.Count != listaChaveLista02.Count)
            {
                return true;
            }

            for (int i = 0; i < listaChaveLista01.Count; i++)
            {
                if (listaChaveLista01[i] != listaChaveLista02[i])
                {
                    return true;
                }
            }

            return false;
        }
    }
}
