/*
 * Provides the maintenance screen for a scheduled load record, editing it through the
 * AgendamentoNegocio business object. The business object raises events when a record is empty,
 * updated or fails. Those handlers call PreencheTela, which copies the record into the controls,
 * and navGeral_AntesDeSalvar validates the controls and copies them back before the navigator
 * saves. The chosen targets live in FListaItensSelecionados, a dictionary keyed by scale or
 * department code, which is rebuilt by the loaders and bound to the list box by
 * PopulaComboItensSelecionados. When the bound scale list holds only negative codes and no real
 * scale code, the transmission options are forced to "don't send" and the group is disabled.
 */
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Formularios.Interfaces;
using Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using System.Reflection;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadAgendamentoCargas : frManutencao
    {
        #region Atributos
        /// <summary>
        /// Selected targets, keyed by scale code or department code depending on the send type,
        /// with the display text as value; the loaders replace the whole dictionary rather than
        /// editing it, and PopulaComboItensSelecionados binds it to the list box.
        /// </summary>
        Dictionary<int, string> FListaItensSelecionados;
        RadioButton FrbTipoEnvioAtual;
        /// <summary>
        /// The translated labels below are resolved once in the constructor and reused when
        /// building display texts and validation messages.
        /// </summary>
        private string FDescricaoDepartamento;
        private string FDescricaoBalanca;
        private string FDescricaoSelecionarBalanca;
        private string FDescricaoBalancasSelecionadas;
        private string FDescricaoSelecionarDepartamento;
        private string FDescricaoDepartamentosSelecionadas;
        private string FDescricaoCampoRequerido;
        /// <summary>
        /// Every scale code of the logged store, loaded once in the constructor;
        /// CarregaTodasBalancas turns it into a selection list.
        /// </summary>
        private List<int> FListaCodigosTodasBalancas;
        /// <summary>
        /// When true, CarregaTodasBalancas only rebinds the current selection instead of rebuilding
        /// it from FListaCodigosTodasBalancas.
        /// </summary>
        bool FTipoEnvioTodasBalancas = true;
        #endregion


        #region Controles
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbTipoRecepcao;
        private Button btnSelecionar;
        private GroupBox gbItensSelecionados;
        private ListBox lbxItensSelecionados;
        private Controles.ValidacaoRadioButton rbListaBalancas;
        private Controles.ValidacaoRadioButton rbListaDepartamentos;
        private Controles.ValidacaoRadioButton rbTodasBalancas;
        private Label lbCodigo;
        private Controles.ValidacaoTextBox txtCodigo;
        private Controles.ValidacaoTextBox txtDescricao;
        private Label lbDescricao;
        private Controles.ValidacaoCheckBox ckAtivado;
        private GroupBox gbPeriodoExecucao;
        private Controles.ValidacaoRadioButton rbPeriodoDataEspecifica;
        private Controles.ValidacaoRadioButton rbPeriodoTodosDias;
        private DateTimePicker FDataExecucao;
        private Label lbHorario;
        private DateTimePicker FHoraExecucao;
        /// <summary>
        /// Business object whose properties PreencheTela reads and navGeral_AntesDeSalvar writes;
        /// its events drive the screen refreshes.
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
        /// <summary>
        /// Each transmission panel below holds the radio choices for one data kind (don't send,
        /// complete and, for some kinds, changed only); SelecionaTodosNAO resets all of them to
        /// "don't send".
        /// </summary>
        private Controles.ValidacaoRadioButton rbOTConfiguracaoNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTConfiguracaoCompleta;
        private TableLayoutPanel pInformacaoExtra;
        private Controles.ValidacaoRadioButton rbOTInfoExtraCompleta;
        private Controles.ValidacaoRadioButton rbOTInfoExtraNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTInfoExtraAlterados;
        private Label lbInformacaoExtra;
        private TableLayoutPanel pTeclado;
        private Controles.ValidacaoRadioButton rbOTTecladoCompleta;
        private Controles.ValidacaoRadioButton rbOTTecladoNaoEnviar;
        private Label lbTeclado;
        private TableLayoutPanel pMensagem;
        private Controles.ValidacaoRadioButton rbOTMensagemCompleta;
        private Controles.ValidacaoRadioButton rbOTMensagemNaoEnviar;
        private Label lbMensagem;
        private TableLayoutPanel pTextoGenerico;
        private Controles.ValidacaoRadioButton rbOTTextoGenericoNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTTextoGenericoCompleta;
        private Label lbTextoGenerico;
        private TableLayoutPanel pItem;
        private Controles.ValidacaoRadioButton rbOTItemCompleta;
        private Controles.ValidacaoRadioButton rbOTItemNaoEnviar;
        private Label lbItem;
        private Controles.ValidacaoRadioButton rbOTItemAlterados;
        private TableLayoutPanel pInformacaoNutricional;
        private Controles.ValidacaoRadioButton rbOTInfoNutricionalCompleta;
        private Controles.ValidacaoRadioButton rbOTInfoNutricionalNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTInfoNutricionalAlterados;
        private Label lbInformacaoNutricional;
        private TableLayoutPanel pCampoExtra1;
        private Controles.ValidacaoRadioButton rbOTCampoExtra1Completa;
        private Controles.ValidacaoRadioButton rbOTCampoExtra1NaoEnviar;
        private Controles.ValidacaoRadioButton rbOTCampoExtra1Alterados;
        private Label lbCampoExtra1;
        private TableLayoutPanel pConservacao;
        private Controles.ValidacaoRadioButton rbOTConservacaoCompleta;
        private Controles.ValidacaoRadioButton rbOTConservacaoNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTConservacaoAlterados;
        private Label lbConservacao;
        private TableLayoutPanel pFracionador;
        private Controles.ValidacaoRadioButton rbOTFracionadorCompleta;
        private Controles.ValidacaoRadioButton rbOTFracionadorNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTFracionadorAlterados;
        private Label lbFracionador;
        private TableLayoutPanel pTara;
        private Controles.ValidacaoRadioButton rbOTTaraCompleta;
        private Controles.ValidacaoRadioButton rbOTTaraNaoEnviar;
        private Label lbTara;
        private TableLayoutPanel pFornecedor;
        private Controles.ValidacaoRadioButton rbOTFornecedorCompleta;
        private Controles.ValidacaoRadioButton rbOTFornecedorNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTFornecedorAlterados;
        private Label lbFornecedor;
        private TableLayoutPanel pCampoExtra2;
        private Controles.ValidacaoRadioButton rbOTCampoExtra2Completa;
        private Controles.ValidacaoRadioButton rbOTCampoExtra2NaoEnviar;
        private Controles.ValidacaoRadioButton rbOTCampoExtra2Alterados;
        private Label lbCampoExtra2;
        private TableLayoutPanel pLimparImagem;
        private Controles.ValidacaoRadioButton rbOTLimparImagemCompleta;
        private Controles.ValidacaoRadioButton rbOTLimparImagemNaoEnviar;
        private Label lbLimparImagem;
        private TableLayoutPanel pImagem;
        private Controles.ValidacaoRadioButton rbOTImagemCompleta;
        private Controles.ValidacaoRadioButton rbOTImagemNaoEnviar;
        private Label lbImagem;
        private Controles.ValidacaoRadioButton rbOTSomNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTSomCompleta;
        private Controles.ValidacaoRadioButton rbOTSomAlterado;
        /// <summary>
        /// Shows the per-control validation markers; it is cleared at the start of each save
        /// validation and when the selection list becomes empty.
        /// </summary>
        private ErrorProvider FProvedorErros;
        private Controles.ValidacaoCheckBox ckSimultaneidade;
        private GroupBox gbTentativasComunicacao;
        private Controles.ValidacaoTextBox txtNumeroTentativas;
        private Label lbNumeroTentativas;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private TableLayoutPanel pSom;
        private Label label2;
        private RadioButton cbSelecionaTodosCompleto;
        private RadioButton cbSelecionaTodosNao;
        private RadioButton cbSelecionaTodosAlterados;
        private TableLayoutPanel pMidia;
        private Controles.ValidacaoRadioButton rbOTMidiaAlterados;
        private Controles.ValidacaoRadioButton rbOTMidiaCompleta;
        private Controles.ValidacaoRadioButton rbOTMidiaNaoEnviar;
        private Label lbMidia;
        private TableLayoutPanel pCampoExtra4;
        private Controles.ValidacaoRadioButton rbOTCampoExtra4Alterados;
        private Controles.ValidacaoRadioButton rbOTCampoExtra4Completa;
        private Controles.ValidacaoRadioButton rbOTCampoExtra4NaoEnviar;
        private Label lbCampoExtra4;
        private TableLayoutPanel pCampoExtra3;
        private Controles.ValidacaoRadioButton rbOTCampoExtra3Alterados;
        private Controles.ValidacaoRadioButton rbOTCampoExtra3Completa;
        private Controles.ValidacaoRadioButton rbOTCampoExtra3NaoEnviar;
        private Label lbCampoExtra3;
        #endregion


        #region Contrutores
        public frCadAgendamentoCargas()
        {
            // The translation instance is fetched before the try so the tag lookups below can use
            // it.
            var traducao = TraducaoAlnolor.ObtemInstancia();

            try
            {
                InitializeComponent();

                // In the designer, the business object, translated texts and store scale query are
                // skipped, so only the controls are built.
                if (!this.DesignMode)
                {
                    FrbTipoEnvioAtual = null;

                    // The configuration type is set before any record is loaded through the
                    // business object.
                    FAgendamentoNegocio.Tipo = TipoConfiguracaoComunicacaoEnum.BALANCA_LOJA;

                    FListaItensSelecionados = new Dictionary<int, string>();

                    // These tags are resolved once here; RetornaListaBalancas,
                    // RetornaListaDepartamentos and CarregaTodasBalancas prefix codes with the
                    // first two texts.
                    FDescricaoDepartamento = traducao.TraduzTag(Convert.ToInt32("107022"));
                    FDescricaoBalanca = traducao.TraduzTag(Convert.ToInt32("107021"));
                    FDescricaoSelecionarBalanca = traducao.TraduzTag("107018");
                    FDescricaoBalancasSelecionadas = traducao.TraduzTag("107003");
                    FDescricaoSelecionarDepartamento = traducao.TraduzTag("107020");
                    FDescricaoDepartamentosSelecionadas = traducao.TraduzTag("107019");
                    FDescricaoCampoRequerido = traducao.TraduzTag("20000");

                    // The scale query is scoped to the store of the logged user.
                    BalancaNegocio balancaNeg = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    FListaCodigosTodasBalancas = balancaNeg.ConsultaCodigosBalancas(true);
                }
            }
            catch (Exception e)
            {
                // Errors are logged with the class and method name and then handed to
                // TrataException, so a failure here does not propagate out of the constructor.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, e, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(e);
            }
        }

        #endregion


        #region Métodos próprios

        /// <summary>
        /// Copies the current record into the controls: basic fields, period and date,
        /// communication options, send type radio, then the selection list, its list box and the
        /// transmission lock state.
        /// </summary>
        private void PreencheTela()
        {
            txtCodigo.Text = FAgendamentoNegocio.Codigo;
            txtDescricao.Text = FAgendamentoNegocio.Descricao;


            FHoraExecucao.Value = FAgendamentoNegocio.HorarioInicialExecucao;
            rbPeriodoDataEspecifica.Checked = FAgendamentoNegocio.PeriodoExecucao;
            rbPeriodoTodosDias.Checked = !FAgendamentoNegocio.PeriodoExecucao;
            ckAtivado.Checked = FAgendamentoNegocio.Ativado;
            ckSimultaneidade.Checked = FAgendamentoNegocio.Simultaneo;
            txtNumeroTentativas.Text = FAgendamentoNegocio.NumeroTentativas.ToString();

            // Only a specific-date schedule shows its saved date; an every-day schedule gets
            // today's date so the picker is not left holding an unrelated value.
            if (rbPeriodoDataEspecifica.Checked)
            {
                FDataExecucao.Value = FAgendamentoNegocio.DataExecucao;
            }
            else
            {
                FDataExecucao.Value = DateTime.Now;
            }

            CarregaOpcoesComunicacao(FAgendamentoNegocio.ListaOpcoesComunicacao);

            // An unrecognized send type falls back to the all-scales radio.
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

            // Department schedules load their department codes; every other send type loads the
            // stored scale codes.
            if (FAgendamentoNegocio.TipoEnvio == TipoEnvioEnum.ListaDepartamentos)
            {
                FListaItensSelecionados = RetornaListaDepartamentos(FAgendamentoNegocio.Departamentos);
            }
            else
            {
                FListaItensSelecionados = RetornaListaBalancas(FAgendamentoNegocio.Balancas);
            }

            PreencheListBoxItens();

            // Binds the rebuilt selection and decides whether the transmission options stay
            // enabled.
            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Builds the display dictionary for stored scale codes: -1 and -2 get fixed labels and any
        /// other code gets the scale label plus the code padded to two digits. For example, [-1, 5]
        /// gives {-1: fixed label, 5: label + " 05"}, while 123 stays "123". A repeated code makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<int, string> RetornaListaBalancas(List<int> listaCodigosBalancas)
        {
            Dictionary<int, string> listaRetorno = new Dictionary<int, string>();

            /* Código Numérico: Função
             * -1: Todas as balanças adicionadas em Configuração/Balanças/Dispositivos da Loja só com IP preenchido:
             * 0 até 99: Uma balança expecificada pelo usuário
             * -2: Todas as balanças adicionadas em Configuração/Balanças/Dispositivos da Loja só com IP preenchido e que sejam do tipo PRIX 386 E PRIX 780:
             */
            foreach (int codigo in listaCodigosBalancas)
            {
                if (codigo == -1) // Vai selecionar todas as balanças da loja.
                    listaRetorno.Add(codigo, "PrixII/PrixIII");
                else if (codigo == -2)//Adiciona as balanças Prix 386/780 que foram cadastradas na loja.
                    listaRetorno.Add(codigo, "2090/2124/2180");
                else //Adiciona balanças que o usuário escolheu.
                    listaRetorno.Add(codigo, FDescricaoBalanca + " " + codigo.ToString().PadLeft(2, '0'));
            }
            // Keys keep the order of the input list, which ListaDiferentes relies on when
            // comparing.
            return listaRetorno;
        }

        /// <summary>
        /// Builds the department display dictionary the same way, with every code padded to two
        /// digits, so department 3 becomes label + " 03"; a repeated code throws ArgumentException.
        /// </summary>
        private Dictionary<int, string> RetornaListaDepartamentos(List<int> listaCodigosDepartamentos)
        {
            Dictionary<int, string> listaRetorno = new Dictionary<int, string>();

            foreach (int codigo in listaCodigosDepartamentos)
            {
                listaRetorno.Add(codigo, FDescricaoDepartamento + " " + codigo.ToString().PadLeft(2, '0'));
            }
            return listaRetorno;
        }
        #endregion


        #region Eventos

        /// <summary>
        /// An empty record still goes through PreencheTela so the controls reflect the business
        /// object's blank values.
        /// </summary>
        private void FAgendamentoNegocio_OnCadastroVazio(object sender, System.EventArgs e)
        {
            try
            {
                PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// After data is updated, the controls are refreshed and then the record count is
        /// recalculated through ObtemQuantidadeRegistros.
        /// </summary>
        private void FAgendamentoNegocio_OnDadoAtualizado(object sender, System.EventArgs e)
        {
            try
            {
                PreencheTela();
                AtualizaQuantidadeRegistros();

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Registration errors are shown through the base form's MostraErroCadastro.
        /// </summary>
        private void FAgendamentoNegocio_OnErroCadastro(object sender, System.EventArgs e)
        {
            MostraErroCadastro();
        }

        /// <summary>
        /// Connection errors are shown through the base form's ErroConexao.
        /// </summary>
        private void FAgendamentoNegocio_OnErroConexao(object sender, System.EventArgs e)
        {
            ErroConexao();
        }

        /// <summary>
        /// Runs before each save. It clears the markers, checks the connection, checks the date and
        /// time, runs ValidaDados and, only if everything passes, copies the controls into
        /// FAgendamentoNegocio. Setting CancelaProximaAcao and returning stops the save at any
        /// step.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, System.EventArgs e)
        {
            try
            {

                bool ok = true;

                FProvedorErros.Clear();

                // A failed connection check cancels the save before any field is validated.
                if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }
                // A scale or department list must contain at least one item; the failure is only
                // recorded in ok, so the date checks and ValidaDados still run first.
                if ((!rbTodasBalancas.Checked) && (lbxItensSelecionados.Items.Count == 0))
                {
                    FProvedorErros.SetError(lbxItensSelecionados, FDescricaoCampoRequerido);
                    ok = false;
                }


                if (rbPeriodoDataEspecifica.Checked)
                {
                    // The schedule moment combines the day from the date picker with the time of
                    // day from the hour picker. For example, day D from the date picker and
                    // 14:30:00 from the hour picker give D at 14:30:00.
                    DateTime scheduleDateTime = new DateTime(FDataExecucao.Value.Year, FDataExecucao.Value.Month, FDataExecucao.Value.Day, FHoraExecucao.Value.TimeOfDay.Hours, FHoraExecucao.Value.TimeOfDay.Minutes, FHoraExecucao.Value.TimeOfDay.Seconds);
                    // A day earlier than today is flagged on the date picker; a day of today or
                    // later whose combined moment is already past is flagged on the hour picker.
                    // Both return before ValidaDados, so the generic message 998 is not shown for
                    // them.
                    if (FDataExecucao.Value.Date.CompareTo(DateTime.Now.Date) < 0)
                    {
                        FProvedorErros.SetError(FDataExecucao, TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("64"), ""));
                        navGeral.CancelaProximaAcao = true;
                        return;
                    }
                    else if (scheduleDateTime.CompareTo(DateTime.Now) < 0)
                    {
                        FProvedorErros.SetError(FHoraExecucao, TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("117064"), ""));
                        navGeral.CancelaProximaAcao = true;
                        return;
                    }
                }


                // ValidaDados runs first and is always evaluated; an invalid control or the
                // empty-list result from above shows message 998 and cancels.
                if (!(ValidaDados()) || (!ok))
                {
                    MostraMensagem(int.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                    return;
                }
                // With the all-scales radio checked, an empty selection list shows message 24500
                // and cancels.
                if ((rbTodasBalancas.Checked) && (lbxItensSelecionados.Items.Count == 0))
                {
                    MostraMensagem(int.Parse("24500"));
                    navGeral.CancelaProximaAcao = true;
                    return;
                }

                FAgendamentoNegocio.Codigo = txtCodigo.Text;
                FAgendamentoNegocio.Descricao = Convert.ToString(txtDescricao.Text);

                FAgendamentoNegocio.PeriodoExecucao = rbPeriodoDataEspecifica.Checked;
                FAgendamentoNegocio.Ativado = ckAtivado.Checked;
                FAgendamentoNegocio.DataExecucao = FDataExecucao.Value;
                FAgendamentoNegocio.Simultaneo = ckSimultaneidade.Checked;
                // A non-numeric attempt count makes Convert.ToInt32 throw FormatException, which
                // the catch below logs and passes to TrataException.
                FAgendamentoNegocio.NumeroTentativas = Convert.ToInt32(txtNumeroTentativas.Text);

                // The hour picker is rewritten to carry the selected date for a specific-date
                // schedule, or today's date otherwise, keeping its hour, minute and second and
                // zeroing milliseconds, before it is stored as the initial execution time.
                if (rbPeriodoDataEspecifica.Checked)
                {
                    FHoraExecucao.Value = new DateTime(FDataExecucao.Value.Year, FDataExecucao.Value.Month, FDataExecucao.Value.Day, FHoraExecucao.Value.Hour, FHoraExecucao.Value.Minute, FHoraExecucao.Value.Second, 0);
                }
                else
                {
                    FHoraExecucao.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, FHoraExecucao.Value.Hour, FHoraExecucao.Value.Minute, FHoraExecucao.Value.Second, 0);
                }

                FAgendamentoNegocio.HorarioInicialExecucao = FHoraExecucao.Value;
                FAgendamentoNegocio.ListaOpcoesComunicacao = OpcoesComunicacoesSelecionados();

                // If none of the three radios is checked, TipoEnvio keeps whatever value the
                // business object already held.
                if (rbTodasBalancas.Checked)
                    FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.TodasBalancas;
                else if (rbListaBalancas.Checked)
                    FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.ListaBalancas;
                else if (rbListaDepartamentos.Checked)
                    FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.ListaDepartamentos;

                // For departments, the department codes are stored as is, and the scale list is
                // recomputed from them through BalancaNegocio rather than taken from the list box.
                if (FAgendamentoNegocio.TipoEnvio == TipoEnvioEnum.ListaDepartamentos)
                {
                    // Preenche a lista de departamentos
                    FAgendamentoNegocio.Departamentos = new List<int>(FListaItensSelecionados.Keys);

                    //Preenche a lista de codigos que representam balanças apenas com os departamentos ativos.
                    BalancaNegocio balancaNeg = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    FAgendamentoNegocio.Balancas = balancaNeg.ConsultaCodigosPorDepartamentos(FAgendamentoNegocio.Departamentos);
                }
                else
                {
                    // Preenche a lista de códigos que representam balanças.
                    FAgendamentoNegocio.Balancas = new List<int>(FListaItensSelecionados.Keys);
                }

            }
            catch (Exception ex)
            {
                // Any exception during validation or copying is logged and passed to
                // TrataException.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The count comes from whatever business object the navigator currently holds in Cadastro.
        /// </summary>
        public override int ObtemQuantidadeRegistros()
        {
            Negocio.INegocio neg = navGeral.Cadastro;
            return neg.ContaRegistros();
        }

        /// <summary>
        /// After the user discards changes, only the record count is refreshed.
        /// </summary>
        private void navGeral_AposIgnorar(object sender, System.EventArgs e)
        {
            try
            {
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Builds the advanced search form from the XMLAgendamento.xml definition and attaches a
        /// separate AgendamentoNegocio for the logged store. On failure it returns null; an invalid
        /// XML format shows message 993 instead of the generic handling.
        /// </summary>
        public override Base.frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            Controles.Utils.LeitorXmlPesquisaAvancada leitorXml;
            Controles.VOs.PesquisaAvancadaVO pesquisaAvancada;
            Negocio.Persistencia.AgendamentoNegocio balNeg;
            Base.frPesquisaAvancada pesquisa = null;

            try
            {
                leitorXml = new Controles.Utils.LeitorXmlPesquisaAvancada();
                pesquisaAvancada = leitorXml.ObtemPesquisaAvancada("XMLAgendamento.xml");

                balNeg = new Negocio.Persistencia.AgendamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                pesquisa = new Base.frPesquisaAvancada(pesquisaAvancada);
                pesquisa.ObjetoNegocio = balNeg;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (ex is XmlFormatoInvalidoException)
                    MostraMensagem(993);
                else
                    TrataException(ex);
            }
            return pesquisa;
        }

        /// <summary>
        /// The date picker is visible only while the specific-date radio is checked.
        /// </summary>
        private void rbPeriodoDataEspecifica_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPeriodoDataEspecifica.Checked)
            {
                FDataExecucao.Visible = true;
            }
            else
            {
                FDataExecucao.Visible = false;
            }
        }

        /// <summary>
        /// Editing the time puts the navigator into the insert/edit state.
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
        /// Fills the selection with every store scale when FTipoEnvioTodasBalancas is false, using
        /// the same labels as RetornaListaBalancas. The selection is replaced, and the navigator is
        /// put into edit state, only when the key sequences differ. For example, a current
        /// selection {3} against store codes {3, 7} is replaced. When the flag is true, the
        /// existing selection is only rebound.
        /// </summary>
        private void CarregaTodasBalancas()
        {
            Dictionary<int, string> lista = new Dictionary<int, string>();

            if (!FTipoEnvioTodasBalancas)
            {
                foreach (int codigo in FListaCodigosTodasBalancas)
                {
                    if (codigo == -1) // Vai selecionar todas as balanças da loja.
                        lista.Add(codigo, "PrixII/PrixIII");
                    else if (codigo == -2)//Adiciona as balanças Prix 386/780 que foram cadastradas na loja.
                        lista.Add(codigo, "2090/2124/2180");
                    else //Adiciona balanças que o usuário escolheu.
                        lista.Add(codigo, FDescricaoBalanca + " " + codigo.ToString().PadLeft(2, '0'));

                }

                if (ListaDiferentes(lista, FListaItensSelecionados))
                {
                    FListaItensSelecionados = lista;

                    PopulaComboItensSelecionados();
                    navGeral.EstadoInsercaoEdicao();
                }
            }
            else
            {
                PopulaComboItensSelecionados();
            }
        }

        /// <summary>
        /// Compares the two key sequences by position after checking their counts, so {1, 2}
        /// against {1, 3} differs at index 1. The same keys in a different order also count as
        /// different.
        /// </summary>
        private bool ListaDiferentes(Dictionary<int, string> lista01, Dictionary<int, string> lista02)
        {
            List<int> l01, l02;

            l01 = new List<int>(lista01.Keys);
            l02 = new List<int>(lista02.Keys);

            if (l01.Count != l02.Count)
            {
                return true;
            }
            else
            {
                for (int i = 0; i < l01.Count; i++)
                {
                    if (l01[i] != l02[i])
                    {
                        return true;
                    }
                }
                return false;
            }

        }

        /// <summary>
        /// Binds the selection dictionary to the list box and sets the lock state of the
        /// transmission options. Selection mode is One while binding and None at the end, so the
        /// box only displays items.
        /// </summary>
        private void PopulaComboItensSelecionados()
        {
            lbxItensSelecionados.SelectionMode = SelectionMode.One;
            if (FListaItensSelecionados.Count > 0)
            {
                // Popula o combo com a descrição dos itens selecionados.
                lbxItensSelecionados.DataSource = new BindingSource(FListaItensSelecionados, null);
                lbxItensSelecionados.DisplayMember = "Value";
                lbxItensSelecionados.ValueMember = "Key";

                bool temBalancaPadrao = false;
                // Department lists never lock the transmission options; only scale lists are
                // inspected for negative codes.
                if (!rbListaDepartamentos.Checked)
                {
                    List<int> keys = new List<int>(FListaItensSelecionados.Keys);

                    // Any negative key sets the flag. For example, {-1} locks the options, while
                    // {-1, 4} is unlocked again by the next loop.
                    foreach (int item in keys)
                    {
                        if (item < 0)
                        {
                            temBalancaPadrao = true;
                            break;
                        }
                    }

                    // Any real scale code (0 or above) clears the flag again, so transmission
                    // options are locked only when the list has no real scale code.
                    foreach (int key in keys)
                    {
                        if (key >= 0)
                        {
                            temBalancaPadrao = false;
                            break;
                        }
                    }
                }

                if (temBalancaPadrao)
                {
                    DesabilitaOpcoesTransmissao();
                }
                else
                {
                    HabilitaOpcoesTransmissao();
                }
            }
            else
            {
                // An empty selection binds an empty source, which clears the items; the
                // transmission options keep their current enabled state.
                lbxItensSelecionados.DataSource = new BindingSource();

            }
            lbxItensSelecionados.SelectionMode = SelectionMode.None;
        }

        /// <summary>
        /// Checks the "don't send" radio of every transmission group, which also unchecks the other
        /// radios in each group's panel.
        /// </summary>
        private void SelecionaTodosNAO()
        {
            rbOTConfiguracaoNaoEnviar.Checked = true;
            rbOTItemNaoEnviar.Checked = true;
            rbOTTextoGenericoNaoEnviar.Checked = true;
            rbOTMensagemNaoEnviar.Checked = true;
            rbOTTecladoNaoEnviar.Checked = true;
            rbOTInfoExtraNaoEnviar.Checked = true;
            rbOTInfoNutricionalNaoEnviar.Checked = true;
            rbOTFornecedorNaoEnviar.Checked = true;
            rbOTTaraNaoEnviar.Checked = true;
            rbOTFracionadorNaoEnviar.Checked = true;
            rbOTConservacaoNaoEnviar.Checked = true;
            rbOTCampoExtra1NaoEnviar.Checked = true;
            rbOTCampoExtra2NaoEnviar.Checked = true;
            rbOTCampoExtra3NaoEnviar.Checked = true;
            rbOTCampoExtra4NaoEnviar.Checked = true;
            rbOTMidiaNaoEnviar.Checked = true;
            rbOTImagemNaoEnviar.Checked = true;
            rbOTLimparImagemNaoEnviar.Checked = true;
            rbOTSomNaoEnviar.Checked = true;

        }

        /// <summary>
        /// The choices are reset to "don't send" before the group is disabled, so a disabled group
        /// never keeps a send option.
        /// </summary>
        private void DesabilitaOpcoesTransmissao()
        {
            SelecionaTodosNAO();
            gbOpcoesTrasmissao.Enabled = false;
        }

        /// <summary>
        /// Re-enabling does not restore earlier choices; options reset by
        /// DesabilitaOpcoesTransmissao stay at "don't send".
        /// </summary>
        private void HabilitaOpcoesTransmissao()
        {
            gbOpcoesTrasmissao.Enabled = true;
        }

        /// <summary>
        /// When a rebinding leaves the list empty, every marker on the provider is cleared, not
        /// only the one on the list box.
        /// </summary>
        private void lbxItensSelecionados_DataSourceChanged(object sender, EventArgs e)
        {
            if (lbxItensSelecionados.Items.Count == 0)
            {
                FProvedorErros.Clear();
            }
        }

        #endregion
    }
}
