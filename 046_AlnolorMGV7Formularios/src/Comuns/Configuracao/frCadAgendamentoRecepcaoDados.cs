/*
 * Edits one schedule record whose data reception targets every scale of the logged store, a chosen
 * list of scales or a chosen list of departments. The frManutencao navigator navGeral drives load,
 * include, cancel and save against FAgendamentoNegocio. The record's OnDadoAtualizado and
 * OnCadastroVazio events copy its fields to the controls through PreencheTela. The reception-mode
 * radio buttons route through PreencheListBoxItens, which clears or keeps FListaItensSelecionados,
 * and in all-scales mode fills it from the store codes read in the constructor. The selection
 * dialogs behind btnSelecionar return a new dictionary, which PopulaComboItensSelecionados binds
 * to the list box. Before a save, navGeral_AntesDeSalvar validates the screen and writes it back,
 * and any failure cancels the save through navGeral.CancelaProximaAcao.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Maintenance form for data-reception schedules. It edits one AgendamentoNegocio record
    /// through navGeral, whose Cadastro is FAgendamentoNegocio, and copies screen values into the
    /// record only in navGeral_AntesDeSalvar.
    /// </summary>
    public class frCadAgendamentoRecepcaoDados : Alnolor.MGV7.Formularios.Base.frManutencao
    {

        #region CAMPOS

        /// <summary>
        /// Keys are scale codes or department codes, depending on the selected mode. The list box
        /// is bound to this dictionary, so assigning a new one needs PopulaComboItensSelecionados
        /// to rebind.
        /// </summary>
        private Dictionary<Int32, string> FListaItensSelecionados;
        /// <summary>
        /// Mode last applied by PreencheListBoxItens, or null before the first one. It keeps the
        /// mode setup from rerunning while the same radio button stays checked.
        /// </summary>
        private RadioButton FrbTipoEnvioAtual;
        /// <summary>
        /// Translated captions are read once in the constructor. PreencheListBoxItens swaps the
        /// button and group captions among them by mode, and the list builders prefix each item
        /// label with the scale or department word.
        /// </summary>
        private string FDescricaoDepartamento;
        private string FDescricaoBalanca;
        private string FDescricaoSelecionarBalanca;
        private string FDescricaoBalancasSelecionadas;
        private string FDescricaoSelecionarDepartamento;
        private string FDescricaoDepartamentosSelecionadas;
        /// <summary>
        /// Text shown beside each control that navGeral_AntesDeSalvar marks as required.
        /// </summary>
        private string FDescricaoCampoRequerido;
        /// <summary>
        /// Stays true while the list holds the all-scales record as loaded, or the initial state.
        /// Picking a list mode sets it false, so returning to all-scales reloads every scale of the
        /// store instead of keeping the loaded list.
        /// </summary>
        private bool FTipoEnvioTodasBalancas = true;
        /// <summary>
        /// Loaded once per form instance, so scales registered later are not seen until the form is
        /// reopened.
        /// </summary>
        private System.Collections.Generic.List<int> FListaCodigosTodasBalancas;

        private System.Windows.Forms.GroupBox gbTipoRecepcao;
        private System.Windows.Forms.Button btnSelecionar;
        private System.Windows.Forms.GroupBox gbItensSelecionados;
        private System.Windows.Forms.ListBox lbxItensSelecionados;
        /// <summary>
        /// The three reception-mode buttons sit in gbTipoRecepcao, so checking one unchecks the
        /// others. Each has its own CheckedChanged handler that acts only on becoming checked.
        /// </summary>
        private ValidacaoRadioButton rbListaBalancas;
        private ValidacaoRadioButton rbListaDepartamentos;
        private ValidacaoRadioButton rbTodasBalancas;
        private System.Windows.Forms.Label lbCodigo;
        private ValidacaoTextBox txtCodigo;
        private ValidacaoTextBox txtDescricao;
        private System.Windows.Forms.Label lbDescricao;
        private ValidacaoCheckBox ckAtivado;
        private System.Windows.Forms.GroupBox gbPeriodoExecucao;
        private ValidacaoRadioButton rbPeriodoDataEspecifica;
        private ValidacaoRadioButton rbPeriodoTodosDias;
        /// <summary>
        /// Visible only while the specific-date button is checked. Its value is still copied to
        /// DataExecucao on every save.
        /// </summary>
        private System.Windows.Forms.DateTimePicker FDataExecucao;
        private System.Windows.Forms.Label lbHorario;
        /// <summary>
        /// Only hours and minutes are shown. The date part is replaced in navGeral_AntesDeSalvar
        /// before the value is stored.
        /// </summary>
        private System.Windows.Forms.DateTimePicker FHoraExecucao;
        private System.Windows.Forms.GroupBox gbOpcoesRecepcao;
        private ValidacaoCheckBox ckOpcaoInfAdicionais;
        private ValidacaoCheckBox ckOpcaoAcumulados;
        /// <summary>
        /// Created in InitializeComponent and set as navGeral.Cadastro, so the navigator's load and
        /// save act on this same object.
        /// </summary>
        private AgendamentoNegocio FAgendamentoNegocio;
        /// <summary>
        /// Enables every navigator button.
        /// </summary>
        private EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        /// <summary>
        /// Validation provider used by the base form's search field, not by the fields of this
        /// record.
        /// </summary>
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private ValidacaoCheckBox ckSimultaneidade;
        private System.Windows.Forms.GroupBox gbTentativasComunicacao;
        private ValidacaoTextBox txtNumeroTentativas;
        private System.Windows.Forms.Label lbNumeroTentativas;
        private System.ComponentModel.IContainer components = null;

        #endregion CAMPOS

        #region Construtor

        /// <summary>
        /// Every failure during construction is logged and handed to TrataException, so the
        /// constructor itself does not throw and the form opens with whatever was set before the
        /// failure.
        /// </summary>
        public frCadAgendamentoRecepcaoDados()
        {
            try
            {
                // Must run first: FAgendamentoNegocio is created inside InitializeComponent, and
                // the next line would fail on a null field.
                InitializeComponent();
                // With null, the first PreencheListBoxItens call treats whichever mode is checked
                // as new and runs its setup.
                FrbTipoEnvioAtual = null;
                // Set before any load or save, so every record handled through this object carries
                // the reception type.
                FAgendamentoNegocio.Tipo = TipoConfiguracaoComunicacaoEnum.RecepcaoDados;
                FListaItensSelecionados = new Dictionary<Int32, string>();
                FDescricaoDepartamento = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("107022"));
                FDescricaoBalanca = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("107021"));
                FDescricaoSelecionarBalanca = TraducaoAlnolor.ObtemInstancia().TraduzTag("107018");
                FDescricaoBalancasSelecionadas = TraducaoAlnolor.ObtemInstancia().TraduzTag("107003");
                FDescricaoSelecionarDepartamento = TraducaoAlnolor.ObtemInstancia().TraduzTag("107020");
                FDescricaoDepartamentosSelecionadas = TraducaoAlnolor.ObtemInstancia().TraduzTag("107019");
                FDescricaoCampoRequerido = TraducaoAlnolor.ObtemInstancia().TraduzTag("20000");
                // The using block disposes the BalancaNegocio as soon as the store's scale codes
                // are read.
                using (BalancaNegocio lBalancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    FListaCodigosTodasBalancas = lBalancaNegocio.ConsultaCodigosBalancas(true);
                }
            }
            catch (Exception lException)
            {
                // The handlers in this form share this pattern: log the exception with the type
                // and method name, then let TrataException report it.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, lException, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(lException);
            }
        }

        #endregion Construtor

        #region Métodos

        /// <summary>
        /// Shared by both record events. Each control assignment may raise a handler that reads
        /// form state, so the order of the steps below matters.
        /// </summary>
        private void PreencheTela()
        {
            txtCodigo.Text = FAgendamentoNegocio.Codigo;
            txtDescricao.Text = FAgendamentoNegocio.Descricao;
            // Setting the text raises txtNumeroTentativas_TextChanged, which also signals an edit
            // to navGeral.
            txtNumeroTentativas.Text = FAgendamentoNegocio.NumeroTentativas.ToString();
            // Assigning picker values raises their ValueChanged handlers, so loading a record also
            // reaches navGeral.EstadoInsercaoEdicao.
            FHoraExecucao.Value = FAgendamentoNegocio.HorarioInicialExecucao;
            // Setting both buttons raises the period handler, which shows or hides the date picker
            // to match.
            rbPeriodoDataEspecifica.Checked = FAgendamentoNegocio.PeriodoExecucao;
            rbPeriodoTodosDias.Checked = !FAgendamentoNegocio.PeriodoExecucao;
            ckAtivado.Checked = FAgendamentoNegocio.Ativado;
            ckSimultaneidade.Checked = FAgendamentoNegocio.Simultaneo;
            if (rbPeriodoDataEspecifica.Checked)
            {
                FDataExecucao.Value = FAgendamentoNegocio.DataExecucao;
            }
            else
            {
                // A daily schedule keeps the hidden date picker on today, so switching to a
                // specific date starts on a date that passes the past-date check.
                FDataExecucao.Value = DateTime.Now;
            }
            // An option counts as enabled when its key is present, whatever its value.
            ckOpcaoInfAdicionais.Checked = FAgendamentoNegocio.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InformacoesAdicionais);
            ckOpcaoAcumulados.Checked = FAgendamentoNegocio.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Acumulados);
            // Checking a radio button here raises its CheckedChanged, which runs
            // PreencheListBoxItens and may clear FListaItensSelecionados. That is why the list is
            // rebuilt from the record only after this switch.
            switch (FAgendamentoNegocio.TipoEnvio)
            {
                case TipoEnvioEnum.TodasBalancas:
                    rbTodasBalancas.Checked = true;
                    // On the first load rbTodasBalancas is already checked from the designer, so
                    // no CheckedChanged fires. With this flag true, the PreencheListBoxItens call
                    // below neither clears the list read from the record nor replaces it with the
                    // store's scales.
                    FTipoEnvioTodasBalancas = true;
                    break;
                case TipoEnvioEnum.ListaDepartamentos:
                    rbListaDepartamentos.Checked = true;
                    break;
                case TipoEnvioEnum.ListaBalancas:
                    rbListaBalancas.Checked = true;
                    break;
                // An unknown mode falls back to all-scales, and the list is then read from
                // Balancas by the else branch below.
                default:
                    rbTodasBalancas.Checked = true;
                    break;
            }
            // Only department mode reads Departamentos. Both all-scales and scale-list modes read
            // Balancas.
            if (FAgendamentoNegocio.TipoEnvio == TipoEnvioEnum.ListaDepartamentos)
            {
                FListaItensSelecionados = RetornaListaDepartamentos(FAgendamentoNegocio.Departamentos);
            }
            else
            {
                FListaItensSelecionados = RetornaListaBalancas(FAgendamentoNegocio.Balancas);
            }
            // FrbTipoEnvioAtual was already set by the CheckedChanged above, so this call does not
            // clear the list just loaded.
            PreencheListBoxItens();
            // List modes are bound only here. In all-scales mode CarregaTodasBalancas may already
            // have bound, and binding again shows the same dictionary.
            PopulaComboItensSelecionados();
        }

        /// <summary>
        /// Codes -1 and -2 get fixed group labels. Other codes are padded to two digits, e.g. 7
        /// gives "&lt;scale&gt; 07" and 123 stays "&lt;scale&gt; 123". A duplicate code makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<Int32, string> RetornaListaBalancas(List<Int32> listaCodigosBalancas)
        {
            Dictionary<Int32, string> lLista = new Dictionary<Int32, string>();
            // A null list makes foreach throw. An empty list gives an empty dictionary, which
            // PopulaComboItensSelecionados binds as an empty source.
            foreach (int lCodigo in listaCodigosBalancas)
            {
                if (lCodigo == -1)
                    lLista.Add(lCodigo, "PrixII/PrixIII");
                else if (lCodigo == -2)
                    lLista.Add(lCodigo, "2090/2124/2180");
                else
                    lLista.Add(lCodigo, FDescricaoBalanca + " " + lCodigo.ToString().PadLeft(2, '0'));
            }
            return lLista;
        }

        /// <summary>
        /// Same padding as scales, e.g. 3 gives "&lt;department&gt; 03". A duplicate code throws.
        /// </summary>
        private Dictionary<Int32, string> RetornaListaDepartamentos(List<Int32> listaCodigosDepartamentos)
        {
            Dictionary<Int32, string> lLista = new Dictionary<Int32, string>();
            foreach (int lCodigo in listaCodigosDepartamentos)
            {
                lLista.Add(lCodigo, FDescricaoDepartamento + " " + lCodigo.ToString().PadLeft(2, '0'));
            }
            return lLista;
        }


        #endregion Métodos

        #region Eventos

        /// <summary>
        /// Both record events refresh the whole screen through PreencheTela. Only OnDadoAtualizado
        /// also refreshes the record counter.
        /// </summary>
        private void FAgendamentoNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
            }
            catch (Exception lException)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, lException, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(lException);
            }
        }

        private void FAgendamentoNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
                AtualizaQuantidadeRegistros();
            }
            catch (Exception lException)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, lException, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(lException);
            }
        }

        /// <summary>
        /// Errors raised by the record object are shown through base-form helpers, with no logging
        /// here.
        /// </summary>
        private void FAgendamentoNegocio_OnErroCadastro(object sender, EventArgs e)
        {

            this.MostraErroCadastro();
        }

        private void FAgendamentoNegocio_OnErroConexao(object sender, EventArgs e)
        {

            this.ErroConexao();
        }

        /// <summary>
        /// Any path that sets CancelaProximaAcao stops the save. Screen values reach
        /// FAgendamentoNegocio only in the final else branch.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                Boolean lCamposObrigatorios = false;
                // Clearing first drops markers left by an earlier failed save, so only this
                // attempt's problems remain marked.
                this.FProvedorErros.Clear();
                // The connection is checked first, and the handler returns before any field error
                // is marked.
                if (!((AbstractNegocio)navGeral.Cadastro).ValidaConexao(true))
                {
                    // CancelaProximaAcao is how this handler tells navGeral not to go on with the
                    // save.
                    navGeral.CancelaProximaAcao = true;
                    this.ErroConexao();
                    return;
                }
                // Required-field failures are accumulated in lCamposObrigatorios, so every missing
                // field is marked before the single message.
                if (!rbTodasBalancas.Checked && lbxItensSelecionados.Items.Count == 0)
                {
                    FProvedorErros.SetError(lbxItensSelecionados, FDescricaoCampoRequerido);
                    lCamposObrigatorios = true;
                }

                if (rbPeriodoDataEspecifica.Checked)
                {

                    // Only the date part is compared, so today is accepted at any time of day.
                    // This failure returns at once, without checking the remaining fields or
                    // showing a message box.
                    if (FDataExecucao.Value.Date.CompareTo(DateTime.Now.Date) < 0)
                    {
                        FProvedorErros.SetError(FDataExecucao, TraducaoAlnolor.TraduzTagCache(Convert.ToInt32("64"), ""));
                        navGeral.CancelaProximaAcao = true;
                        return;
                    }
                }
                // At least one of the two reception options must be checked.
                if (!ckOpcaoAcumulados.Checked && !ckOpcaoInfAdicionais.Checked)
                {
                    FProvedorErros.SetError(gbOpcoesRecepcao, FDescricaoCampoRequerido);
                    lCamposObrigatorios = true;
                }
                // ValidaDados runs even when lCamposObrigatorios is already true, so its own
                // markers are shown too.
                if (!ValidaDados() || lCamposObrigatorios)
                {
                    // One message covers any mix of required-field and ValidaDados failures.
                    this.MostraMensagem(int.Parse("998"));
                    navGeral.CancelaProximaAcao = true;

                }
                else if (rbTodasBalancas.Checked && lbxItensSelecionados.Items.Count == 0)
                {
                    this.MostraMensagem(int.Parse("107501"));
                    navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    FAgendamentoNegocio.Codigo = txtCodigo.Text;
                    FAgendamentoNegocio.Descricao = Convert.ToString(txtDescricao.Text);
                    FAgendamentoNegocio.PeriodoExecucao = rbPeriodoDataEspecifica.Checked;
                    FAgendamentoNegocio.Ativado = ckAtivado.Checked;
                    // Copied even for daily runs, where PreencheTela left the picker on today's
                    // date.
                    FAgendamentoNegocio.DataExecucao = FDataExecucao.Value;
                    // Relies on ValidaDados having accepted the text. The pattern allows 1–9, 10,
                    // or 01 to 09.
                    FAgendamentoNegocio.NumeroTentativas = Convert.ToInt32(txtNumeroTentativas.Text);
                    FAgendamentoNegocio.Simultaneo = ckSimultaneidade.Checked;
                    // The stored start time takes the day from the date picker, or today for daily
                    // runs, and the time from FHoraExecucao with milliseconds zeroed. For example,
                    // date 10/05 and time 08:30:15.250 give 10/05 08:30:15.000.
                    if (rbPeriodoDataEspecifica.Checked)
                    {
                        FHoraExecucao.Value = new DateTime(FDataExecucao.Value.Year, FDataExecucao.Value.Month,
                            FDataExecucao.Value.Day, FHoraExecucao.Value.Hour, FHoraExecucao.Value.Minute,
                            FHoraExecucao.Value.Second, 0);
                    }
                    else
                    {
                        FHoraExecucao.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                            FHoraExecucao.Value.Hour, FHoraExecucao.Value.Minute, FHoraExecucao.Value.Second, 0);
                    }
                    FAgendamentoNegocio.HorarioInicialExecucao = FHoraExecucao.Value;
                    // A new dictionary drops options that were unchecked since loading. Every kept
                    // option is stored as SIM.
                    this.FAgendamentoNegocio.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
                    if (ckOpcaoAcumulados.Checked)
                    {
                        this.FAgendamentoNegocio.ListaOpcoesComunicacao.Add(
                            TipoDadoEnum.Acumulados, OpcoesComunicacaoEnum.SIM);
                    }
                    if (ckOpcaoInfAdicionais.Checked)
                    {
                        this.FAgendamentoNegocio.ListaOpcoesComunicacao.Add(
                            TipoDadoEnum.InformacoesAdicionais, OpcoesComunicacaoEnum.SIM);
                    }
                    // If none of the three buttons were checked, TipoEnvio would keep the value it
                    // was loaded with.
                    if (rbTodasBalancas.Checked)
                        FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.TodasBalancas;
                    else if (rbListaBalancas.Checked)
                        FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.ListaBalancas;
                    else if (rbListaDepartamentos.Checked)
                        FAgendamentoNegocio.TipoEnvio = TipoEnvioEnum.ListaDepartamentos;
                    // Only the list for the current mode is overwritten. The other keeps whatever
                    // the record held before.
                    if (FAgendamentoNegocio.TipoEnvio == TipoEnvioEnum.ListaDepartamentos)
                    {
                        // A new list copies the keys, so later changes to FListaItensSelecionados
                        // do not reach the record.
                        FAgendamentoNegocio.Departamentos = new List<int>(FListaItensSelecionados.Keys);
                    }
                    else
                    {
                        FAgendamentoNegocio.Balancas = new List<int>(FListaItensSelecionados.Keys);
                    }
                }      
            }
            catch (Exception lException)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, lException, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                // A failure while copying values must never let the save go on.
                navGeral.CancelaProximaAcao = true;
                this.TrataException(lException);
            }
        }

        /// <summary>
        /// Counts through the INegocio view of navGeral.Cadastro, which is FAgendamentoNegocio.
        /// </summary>
        public override int ObtemQuantidadeRegistros()
        {
            INegocio lNegocio = (INegocio)navGeral.Cadastro;
            return lNegocio.ContaRegistros();
        }

        /// <summary>
        /// After a cancel the record count is refreshed. Screen values come back through the record
        /// events.
        /// </summary>
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                AtualizaQuantidadeRegistros();
            }
            catch (Exception lException)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, lException, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(lException);
            }
        }

        /// <summary>
        /// Returns null when the search definition cannot be read. A malformed XML shows message
        /// 993 instead of the generic handler. The search works on its own AgendamentoNegocio, not
        /// on FAgendamentoNegocio.
        /// </summary>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            LeitorXmlPesquisaAvancada lLeitorXMLPesquisaAvancada;
            PesquisaAvancadaVO lPesquisaAvancadaVO;
            AgendamentoNegocio lEntidadeNegocio;
            frPesquisaAvancada lFormularioPesquisa = null;
            try
            {
                lLeitorXMLPesquisaAvancada = new LeitorXmlPesquisaAvancada();
                // The search fields and layout come from this XML definition. A read failure lands
                // in the catch below.
                lPesquisaAvancadaVO = lLeitorXMLPesquisaAvancada.ObtemPesquisaAvancada("XMLAgendamentoRecepcao.xml");
                lEntidadeNegocio = new AgendamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                lFormularioPesquisa = new frPesquisaAvancada(lPesquisaAvancadaVO);
                lFormularioPesquisa.ObjetoNegocio = lEntidadeNegocio;
            }
            catch (Exception lException)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, lException, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                if (lException is XmlFormatoInvalidoException)
                    this.MostraMensagem(993);
                else
                    this.TrataException(lException);
            }
            return lFormularioPesquisa;

        }

        /// <summary>
        /// Wired to both period radio buttons, so it runs whichever one changes.
        /// </summary>
        private void rbPeriodoDataEspecifica_CheckedChanged(object sender, EventArgs e)
        {
            // Reads the state of the date button rather than the sender, so either button's event
            // gives the same result.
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
        /// These pickers have no ControleNavegacao, so the form reports their edits itself.
        /// </summary>
        private void FHoraExecucao_ValueChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        private void FDataExecucao_ValueChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// In all-scales mode, a record loaded as all-scales keeps its own list and is only
        /// rebound. Otherwise the list becomes every scale of the store, and the edit state is set
        /// only if that set differs.
        /// </summary>
        private void CarregaTodasBalancas()
        {
            // A fresh dictionary is built each time, so FListaItensSelecionados is replaced rather
            // than changed in place.
            Dictionary<Int32, string> lLstTodasBalancas = new Dictionary<Int32, string>();
            if (!FTipoEnvioTodasBalancas)
            {
                // Uses the same labels as RetornaListaBalancas, built from the codes cached in the
                // constructor.
                foreach (int lCodigo in FListaCodigosTodasBalancas)
                {                    
                    if (lCodigo == -1)
                        lLstTodasBalancas.Add(lCodigo, "PrixII/PrixIII");
                    else if (lCodigo == -2)
                        lLstTodasBalancas.Add(lCodigo, "2090/2124/2180");
                    else
                        lLstTodasBalancas.Add(lCodigo, FDescricaoBalanca + " " + lCodigo.ToString().PadLeft(2, '0'));
                }
                // Example: store codes {1,2,3} against a current {1,2,3} change nothing and leave
                // the edit state alone. Store codes {1,2,3} against {1,2} replace the list and
                // mark the form as edited.
                if(ListaDiferentes(lLstTodasBalancas,FListaItensSelecionados))
                {
                    FListaItensSelecionados = lLstTodasBalancas;
                    PopulaComboItensSelecionados();
                    navGeral.EstadoInsercaoEdicao();
                }
            }
            else
            {
                // The record's own list is rebound unchanged, and the edit state is not touched.
                PopulaComboItensSelecionados();                
            }
        }

        /// <summary>
        /// Compares keys position by position and ignores the labels, so {1,2} and {2,1} count as
        /// different.
        /// </summary>
        private Boolean ListaDiferentes(Dictionary<int, string> lista01, Dictionary<int, string> lista02)
        {
            List<int> lLista01 = new List<int>(lista01.Keys);
            List<int> lLista02 = new List<int>(lista02.Keys);
            // Example: {1,2} against {1,2,3} returns true here without comparing entries.
            if (lLista01.Count != lLista02.Count)
            {
                return true;
            }
            else
            {
                // Equal counts are compared entry by entry, and the first mismatch returns true.
                for (int i = 0; i < lLista01.Count; i++)
                {
                    if (lLista01[i] != lLista02[i])
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private void PopulaComboItensSelecionados()
        {            
            // The list box cannot take a DataSource while SelectionMode is None, so selection is
            // enabled during binding and switched off again after it.
            lbxItensSelecionados.SelectionMode = SelectionMode.One;
            // An empty dictionary gets an empty BindingSource instead, which clears the box.
            // DataSourceChanged then clears the error markers.
            if (FListaItensSelecionados.Count > 0)
            {
                // A BindingSource over the dictionary lists its KeyValuePair entries, so Value is
                // displayed and Key is each item's value.
                lbxItensSelecionados.DataSource = new BindingSource(FListaItensSelecionados, null);
                lbxItensSelecionados.DisplayMember = "Value";
                lbxItensSelecionados.ValueMember = "Key";
            }
            else
            {
                lbxItensSelecionados.DataSource = new BindingSource();
            }
            lbxItensSelecionados.SelectionMode = SelectionMode.None;
        }

        /// <summary>
        /// Clears every error marker on the form, not only the list's.
        /// </summary>
        private void lbxItensSelecionados_DataSourceChanged(object sender, EventArgs e)
        {
            if (lbxItensSelecionados.Items.Count == 0)
            {
                FProvedorErros.Clear();
            }            
        }

        private void PreencheListBoxItens()
        {
            // Clears the list when the checked mode differs from FrbTipoEnvioAtual. The one
            // exception is all-scales checked while FTipoEnvioTodasBalancas is still true, where
            // the loaded list is kept.
            if ((!rbTodasBalancas.Checked ||!FTipoEnvioTodasBalancas) && (FrbTipoEnvioAtual == null || !FrbTipoEnvioAtual.Checked))
            {
                // Example: moving from scale list to department list. rbTodasBalancas is unchecked
                // and FrbTipoEnvioAtual (scale list) is no longer checked, so the scale codes are
                // dropped before any department is chosen.
                FListaItensSelecionados.Clear();
                // Items cannot be cleared while a DataSource is set, so the binding is removed
                // first.
                lbxItensSelecionados.DataSource = null;
                lbxItensSelecionados.Items.Clear();
            }
            // The FrbTipoEnvioAtual test skips the mode setup when the same mode is applied again,
            // as in PreencheTela's final call.
            if (rbTodasBalancas.Checked && (FrbTipoEnvioAtual == null || FrbTipoEnvioAtual != rbTodasBalancas))
            {
                FrbTipoEnvioAtual = rbTodasBalancas;
                btnSelecionar.Text = FDescricaoSelecionarBalanca;
                gbItensSelecionados.Text = FDescricaoBalancasSelecionadas;
                // In all-scales mode the list is filled automatically, so manual selection is
                // disabled.
                btnSelecionar.Enabled = false;
                CarregaTodasBalancas();
                
            }
            else if (rbListaDepartamentos.Checked && (FrbTipoEnvioAtual == null || FrbTipoEnvioAtual != rbListaDepartamentos))
            {
                // Set in both list modes. Only PreencheTela sets it back to true.
                FTipoEnvioTodasBalancas = false;
                FrbTipoEnvioAtual = rbListaDepartamentos;
                btnSelecionar.Text = FDescricaoSelecionarDepartamento;
                gbItensSelecionados.Text = FDescricaoDepartamentosSelecionadas;
                btnSelecionar.Enabled = true;
            }
            else if (rbListaBalancas.Checked && (FrbTipoEnvioAtual == null || FrbTipoEnvioAtual != rbListaBalancas))
            {
                FTipoEnvioTodasBalancas = false;
                FrbTipoEnvioAtual = rbListaBalancas;
                btnSelecionar.Text = FDescricaoSelecionarBalanca;
                gbItensSelecionados.Text = FDescricaoBalancasSelecionadas;
                btnSelecionar.Enabled = true;
            }
            // A filled list clears every marker on the form, not only the list's.
            if (lbxItensSelecionados.Items.Count != 0)
            {
                FProvedorErros.Clear();
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the button leaving and the button entering the checked
        /// state. Acting only on the checked one runs PreencheListBoxItens once per switch.
        /// </summary>
        private void rbTodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTodasBalancas.Checked)
                PreencheListBoxItens();
        }

        private void rbListaDepartamentos_CheckedChanged(object sender, EventArgs e)
        {
            if (rbListaDepartamentos.Checked)
                PreencheListBoxItens();
        }

        private void rbListaBalancas_CheckedChanged(object sender, EventArgs e)
        {
            if (rbListaBalancas.Checked)
                PreencheListBoxItens();
        }

        /// <summary>
        /// The current keys are passed as the preselection. Cancel, or an unchanged choice, leaves
        /// the list and the edit state untouched. The else branch covers scale lists, since the
        /// button is disabled in all-scales mode.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            try
            {
                // The new selection is kept only if the dialog returns OK.
                Dictionary<Int32, string> lLstSelecoes = new Dictionary<Int32, string>();
                if (rbListaDepartamentos.Checked)
                {
                    frSelecionarDepartamentos lSelecionarDepartamentos = new frSelecionarDepartamentos(TipoDadoEnum.Balanca);
                    // The dialog gets a copy of the keys as its preselection, so changes made
                    // there do not touch FListaItensSelecionados.
                    lSelecionarDepartamentos.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);
                    if (lSelecionarDepartamentos.ShowDialog() == DialogResult.OK)
                    {
                        lLstSelecoes = lSelecionarDepartamentos.DepartamentosSelecionados;
                        // Example: a dialog result of {5,3} against a current {3,5} counts as
                        // different, so the list is replaced and the form is marked as edited.
                        if (ListaDiferentes(lLstSelecoes, FListaItensSelecionados))
                        {
                            FListaItensSelecionados = lLstSelecoes;
                            PopulaComboItensSelecionados();
                            navGeral.EstadoInsercaoEdicao();
                        }                        
                    }
                    // The dialog is disposed after its result is read, whether it returned OK or
                    // not.
                    lSelecionarDepartamentos.Dispose();
                }
                else
                {
                    frSelecionarBalancas lSelecionarBalancas = new frSelecionarBalancas();
                    lSelecionarBalancas.ListaSelecao = new List<int>(FListaItensSelecionados.Keys);
                    if (lSelecionarBalancas.ShowDialog() == DialogResult.OK)
                    {
                        lLstSelecoes = lSelecionarBalancas.BalancasSelecionadas;
                        if (ListaDiferentes(lLstSelecoes, FListaItensSelecionados))
                        {
                            FListaItensSelecionados = lLstSelecoes;
                            PopulaComboItensSelecionados();
                            navGeral.EstadoInsercaoEdicao();
                        }
                    }
                    lSelecionarBalancas.Dispose();
                }
            }
            catch (Exception lException)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, lException, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(lException);
            }
        }

        /// <summary>
        /// txtCodigo is read-only, so after a new record is included the focus goes to the
        /// description, the first editable field.
        /// </summary>
        private void navGeral_AposIncluir(object sender, EventArgs e)
        {
            txtDescricao.Focus();
        }

        /// <summary>
        /// Unchecking does not restore the error. The requirement is checked again at save.
        /// </summary>
        private void ckOpcaoAcumulados_CheckedChanged(object sender, EventArgs e)
        {
            // An empty string removes the ErrorProvider marker from the group.
            if(ckOpcaoAcumulados.Checked)
                FProvedorErros.SetError(gbOpcoesRecepcao, string.Empty);
        }

        private void ckOpcaoInfAdicionais_CheckedChanged(object sender, EventArgs e)
        {
            if(ckOpcaoInfAdicionais.Checked)
                FProvedorErros.SetError(gbOpcoesRecepcao, string.Empty);
        }

        /// <summary>
        /// This field has no ControleNavegacao, so typing must flag the edit here.
        /// </summary>
        private void txtNumeroTentativas_TextChanged(object sender, EventArgs e)
        {
            // Also fires when PreencheTela assigns the loaded count.
            navGeral.EstadoInsercaoEdicao();
        }
   
#endregion Eventos

        #region Designer

        /// <summary>
        /// Only components needs disposing here. FProvedorErros was created with it as its
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, configures navGeral and FAgendamentoNegocio, and wires every
        /// handler. Each handler is subscribed after that control's initial Checked, Value or Text
        /// assignment, so those assignments raise no form events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCadAgendamentoRecepcaoDados));
            ConfiguracaoComunicacaoTO configuracaoComunicacaoTO1 = new ConfiguracaoComunicacaoTO();
            this.gbTipoRecepcao = new System.Windows.Forms.GroupBox();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.gbItensSelecionados = new System.Windows.Forms.GroupBox();
            this.lbxItensSelecionados = new System.Windows.Forms.ListBox();
            this.rbListaBalancas = new ValidacaoRadioButton();
            this.rbListaDepartamentos = new ValidacaoRadioButton();
            this.rbTodasBalancas = new ValidacaoRadioButton();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new ValidacaoTextBox();
            this.txtDescricao = new ValidacaoTextBox();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.ckAtivado = new ValidacaoCheckBox();
            this.gbPeriodoExecucao = new System.Windows.Forms.GroupBox();
            this.FDataExecucao = new System.Windows.Forms.DateTimePicker();
            this.rbPeriodoDataEspecifica = new ValidacaoRadioButton();
            this.rbPeriodoTodosDias = new ValidacaoRadioButton();
            this.lbHorario = new System.Windows.Forms.Label();
            this.FHoraExecucao = new System.Windows.Forms.DateTimePicker();
            this.gbOpcoesRecepcao = new System.Windows.Forms.GroupBox();
            this.ckOpcaoInfAdicionais = new ValidacaoCheckBox();
            this.ckOpcaoAcumulados = new ValidacaoCheckBox();
            this.FAgendamentoNegocio = new AgendamentoNegocio();
            this.FEstadoBotoesNavegacao = new EstadoBotoesNavegacao();
            this.FInteirosProvedorValidacao = new InteirosProvedorValidacao();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.ckSimultaneidade = new ValidacaoCheckBox();
            this.gbTentativasComunicacao = new System.Windows.Forms.GroupBox();
            this.txtNumeroTentativas = new ValidacaoTextBox();
            this.lbNumeroTentativas = new System.Windows.Forms.Label();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.gbTipoRecepcao.SuspendLayout();
            this.gbItensSelecionados.SuspendLayout();
            this.gbPeriodoExecucao.SuspendLayout();
            this.gbOpcoesRecepcao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.gbTentativasComunicacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FAgendamentoNegocio;
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(550, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 289);
            this.navGeral.TabIndex = 2;
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.navGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(640, 49);
            this.pConsulta.TabIndex = 0;
            // 
            // lbCodigoPesquisa
            // 
            this.lbCodigoPesquisa.TabIndex = 0;
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(286, 0);
            this.pOrganizaBotoes.TabIndex = 2;
            // 
            // btnConsultaComplexa
            // 
            this.btnConsultaComplexa.TabIndex = 1;
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.ckSimultaneidade);
            this.pTraducao.Controls.Add(this.gbTentativasComunicacao);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.FHoraExecucao);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.lbDescricao);
            this.pTraducao.Controls.Add(this.gbTipoRecepcao);
            this.pTraducao.Controls.Add(this.ckAtivado);
            this.pTraducao.Controls.Add(this.gbOpcoesRecepcao);
            this.pTraducao.Controls.Add(this.lbHorario);
            this.pTraducao.Controls.Add(this.gbPeriodoExecucao);
            this.pTraducao.Size = new System.Drawing.Size(550, 289);
            this.pTraducao.TabIndex = 1;
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(640, 319);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 289);
            this.pContador.Size = new System.Drawing.Size(640, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.Location = new System.Drawing.Point(64, 15);
            this.txtCmpPesquisa.MaxLength = 9;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(254, 20);
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 107500;
            // 
            // gbTipoRecepcao
            // 
            this.gbTipoRecepcao.Controls.Add(this.btnSelecionar);
            this.gbTipoRecepcao.Controls.Add(this.gbItensSelecionados);
            this.gbTipoRecepcao.Controls.Add(this.rbListaBalancas);
            this.gbTipoRecepcao.Controls.Add(this.rbListaDepartamentos);
            this.gbTipoRecepcao.Controls.Add(this.rbTodasBalancas);
            this.gbTipoRecepcao.Location = new System.Drawing.Point(7, 36);
            this.gbTipoRecepcao.Name = "gbTipoRecepcao";
            this.gbTipoRecepcao.Size = new System.Drawing.Size(196, 241);
            this.gbTipoRecepcao.TabIndex = 4;
            this.gbTipoRecepcao.TabStop = false;
            this.gbTipoRecepcao.Tag = "107001";
            this.gbTipoRecepcao.Text = "Tipo de RecepçãoXX";
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Enabled = false;
            this.btnSelecionar.Location = new System.Drawing.Point(9, 82);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(179, 23);
            this.btnSelecionar.TabIndex = 3;
            this.btnSelecionar.Tag = "107002";
            this.btnSelecionar.Text = "Selecionar BalançasXX";
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // gbItensSelecionados
            // 
            this.gbItensSelecionados.Controls.Add(this.lbxItensSelecionados);
            this.gbItensSelecionados.Location = new System.Drawing.Point(9, 111);
            this.gbItensSelecionados.Name = "gbItensSelecionados";
            this.gbItensSelecionados.Size = new System.Drawing.Size(180, 124);
            this.gbItensSelecionados.TabIndex = 4;
            this.gbItensSelecionados.TabStop = false;
            this.gbItensSelecionados.Tag = "107003";
            this.gbItensSelecionados.Text = "BalançasXX";
            // 
            // lbxItensSelecionados
            // 
            this.lbxItensSelecionados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxItensSelecionados.FormattingEnabled = true;
            this.lbxItensSelecionados.HorizontalScrollbar = true;
            this.lbxItensSelecionados.Location = new System.Drawing.Point(6, 19);
            this.lbxItensSelecionados.Name = "lbxItensSelecionados";
            this.lbxItensSelecionados.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbxItensSelecionados.Size = new System.Drawing.Size(157, 95);
            this.lbxItensSelecionados.TabIndex = 0;
            this.lbxItensSelecionados.DataSourceChanged += new System.EventHandler(this.lbxItensSelecionados_DataSourceChanged);
            // 
            // rbListaBalancas
            // 
            this.rbListaBalancas.AutoSize = true;
            this.rbListaBalancas.ControleNavegacao = this.navGeral;
            this.rbListaBalancas.Location = new System.Drawing.Point(13, 64);
            this.rbListaBalancas.Name = "rbListaBalancas";
            this.rbListaBalancas.Size = new System.Drawing.Size(122, 17);
            this.rbListaBalancas.TabIndex = 2;
            this.rbListaBalancas.Tag = "107004";
            this.rbListaBalancas.Text = "Lista de balançasXX";
            this.rbListaBalancas.UseVisualStyleBackColor = true;
            this.rbListaBalancas.CheckedChanged += new System.EventHandler(this.rbListaBalancas_CheckedChanged);
            // 
            // rbListaDepartamentos
            // 
            this.rbListaDepartamentos.AutoSize = true;
            this.rbListaDepartamentos.ControleNavegacao = this.navGeral;
            this.rbListaDepartamentos.Location = new System.Drawing.Point(13, 41);
            this.rbListaDepartamentos.Name = "rbListaDepartamentos";
            this.rbListaDepartamentos.Size = new System.Drawing.Size(149, 17);
            this.rbListaDepartamentos.TabIndex = 1;
            this.rbListaDepartamentos.Tag = "107005";
            this.rbListaDepartamentos.Text = "Lista de departamentosXX";
            this.rbListaDepartamentos.UseVisualStyleBackColor = true;
            this.rbListaDepartamentos.CheckedChanged += new System.EventHandler(this.rbListaDepartamentos_CheckedChanged);
            // 
            // rbTodasBalancas
            // 
            this.rbTodasBalancas.AutoSize = true;
            this.rbTodasBalancas.Checked = true;
            this.rbTodasBalancas.ControleNavegacao = this.navGeral;
            this.rbTodasBalancas.Location = new System.Drawing.Point(13, 18);
            this.rbTodasBalancas.Name = "rbTodasBalancas";
            this.rbTodasBalancas.Size = new System.Drawing.Size(129, 17);
            this.rbTodasBalancas.TabIndex = 0;
            this.rbTodasBalancas.TabStop = true;
            this.rbTodasBalancas.Tag = "107006";
            this.rbTodasBalancas.Text = "Todas as balançasXX";
            this.rbTodasBalancas.UseVisualStyleBackColor = true;
            this.rbTodasBalancas.CheckedChanged += new System.EventHandler(this.rbTodasBalancas_CheckedChanged);
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(4, 13);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(57, 13);
            this.lbCodigo.TabIndex = 0;
            this.lbCodigo.Tag = "107007";
            this.lbCodigo.Text = "Código:XX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.SystemColors.Control;
            this.txtCodigo.ControleNavegacao = null;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(55, 10);
            this.txtCodigo.MaxLength = 0;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = false;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Size = new System.Drawing.Size(50, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.TagErro = 0;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "";
            this.txtDescricao.Location = new System.Drawing.Point(185, 10);
            this.txtDescricao.MaxLength = 255;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(260, 20);
            this.txtDescricao.TabIndex = 3;
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(121, 13);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(72, 13);
            this.lbDescricao.TabIndex = 2;
            this.lbDescricao.Tag = "107008";
            this.lbDescricao.Text = "Descrição:XX";
            // 
            // ckAtivado
            // 
            this.ckAtivado.AutoSize = true;
            this.ckAtivado.ControleNavegacao = this.navGeral;
            this.ckAtivado.Location = new System.Drawing.Point(213, 36);
            this.ckAtivado.Name = "ckAtivado";
            this.ckAtivado.Size = new System.Drawing.Size(76, 17);
            this.ckAtivado.TabIndex = 5;
            this.ckAtivado.Tag = "107009";
            this.ckAtivado.Text = "AtivadoXX";
            this.ckAtivado.UseVisualStyleBackColor = true;
            // 
            // gbPeriodoExecucao
            // 
            this.gbPeriodoExecucao.Controls.Add(this.FDataExecucao);
            this.gbPeriodoExecucao.Controls.Add(this.rbPeriodoDataEspecifica);
            this.gbPeriodoExecucao.Controls.Add(this.rbPeriodoTodosDias);
            this.gbPeriodoExecucao.Location = new System.Drawing.Point(213, 80);
            this.gbPeriodoExecucao.Name = "gbPeriodoExecucao";
            this.gbPeriodoExecucao.Size = new System.Drawing.Size(315, 86);
            this.gbPeriodoExecucao.TabIndex = 9;
            this.gbPeriodoExecucao.TabStop = false;
            this.gbPeriodoExecucao.Tag = "107010";
            this.gbPeriodoExecucao.Text = "Período de ExecuçãoXX";
            // 
            // FDataExecucao
            // 
            this.FDataExecucao.CustomFormat = "dd/MM/yyyy";
            this.FDataExecucao.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.FDataExecucao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FDataExecucao.Location = new System.Drawing.Point(186, 53);
            this.FDataExecucao.Name = "FDataExecucao";
            this.FDataExecucao.Size = new System.Drawing.Size(107, 20);
            this.FDataExecucao.TabIndex = 2;
            this.FDataExecucao.Visible = false;
            this.FDataExecucao.ValueChanged += new System.EventHandler(this.FDataExecucao_ValueChanged);
            // 
            // rbPeriodoDataEspecifica
            // 
            this.rbPeriodoDataEspecifica.AutoSize = true;
            this.rbPeriodoDataEspecifica.ControleNavegacao = this.navGeral;
            this.rbPeriodoDataEspecifica.Location = new System.Drawing.Point(14, 55);
            this.rbPeriodoDataEspecifica.Name = "rbPeriodoDataEspecifica";
            this.rbPeriodoDataEspecifica.Size = new System.Drawing.Size(115, 17);
            this.rbPeriodoDataEspecifica.TabIndex = 1;
            this.rbPeriodoDataEspecifica.Tag = "107011";
            this.rbPeriodoDataEspecifica.Text = "Data específicaXX";
            this.rbPeriodoDataEspecifica.UseVisualStyleBackColor = true;
            this.rbPeriodoDataEspecifica.CheckedChanged += new System.EventHandler(this.rbPeriodoDataEspecifica_CheckedChanged);
            // 
            // rbPeriodoTodosDias
            // 
            this.rbPeriodoTodosDias.AutoSize = true;
            this.rbPeriodoTodosDias.Checked = true;
            this.rbPeriodoTodosDias.ControleNavegacao = this.navGeral;
            this.rbPeriodoTodosDias.Location = new System.Drawing.Point(14, 24);
            this.rbPeriodoTodosDias.Name = "rbPeriodoTodosDias";
            this.rbPeriodoTodosDias.Size = new System.Drawing.Size(105, 17);
            this.rbPeriodoTodosDias.TabIndex = 0;
            this.rbPeriodoTodosDias.TabStop = true;
            this.rbPeriodoTodosDias.Tag = "107012";
            this.rbPeriodoTodosDias.Text = "Todos os diasXX";
            this.rbPeriodoTodosDias.UseVisualStyleBackColor = true;
            this.rbPeriodoTodosDias.CheckedChanged += new System.EventHandler(this.rbPeriodoDataEspecifica_CheckedChanged);
            // 
            // lbHorario
            // 
            this.lbHorario.AutoSize = true;
            this.lbHorario.Location = new System.Drawing.Point(210, 57);
            this.lbHorario.Name = "lbHorario";
            this.lbHorario.Size = new System.Drawing.Size(152, 13);
            this.lbHorario.TabIndex = 7;
            this.lbHorario.Tag = "107013";
            this.lbHorario.Text = "Horário inicial da execução:XX";
            // 
            // FHoraExecucao
            // 
            this.FHoraExecucao.CustomFormat = "HH:mm";
            this.FHoraExecucao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FHoraExecucao.Location = new System.Drawing.Point(474, 57);
            this.FHoraExecucao.Name = "FHoraExecucao";
            this.FHoraExecucao.ShowUpDown = true;
            this.FHoraExecucao.Size = new System.Drawing.Size(54, 20);
            this.FHoraExecucao.TabIndex = 8;
            this.FHoraExecucao.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.FHoraExecucao.ValueChanged += new System.EventHandler(this.FHoraExecucao_ValueChanged);
            // 
            // gbOpcoesRecepcao
            // 
            this.gbOpcoesRecepcao.Controls.Add(this.ckOpcaoInfAdicionais);
            this.gbOpcoesRecepcao.Controls.Add(this.ckOpcaoAcumulados);
            this.gbOpcoesRecepcao.Location = new System.Drawing.Point(213, 172);
            this.gbOpcoesRecepcao.Name = "gbOpcoesRecepcao";
            this.gbOpcoesRecepcao.Size = new System.Drawing.Size(315, 58);
            this.gbOpcoesRecepcao.TabIndex = 10;
            this.gbOpcoesRecepcao.TabStop = false;
            this.gbOpcoesRecepcao.Tag = "107014";
            this.gbOpcoesRecepcao.Text = "Opções de RecepçãoXX";
            // 
            // ckOpcaoInfAdicionais
            // 
            this.ckOpcaoInfAdicionais.AutoSize = true;
            this.ckOpcaoInfAdicionais.ControleNavegacao = this.navGeral;
            this.ckOpcaoInfAdicionais.Location = new System.Drawing.Point(144, 26);
            this.ckOpcaoInfAdicionais.Name = "ckOpcaoInfAdicionais";
            this.ckOpcaoInfAdicionais.Size = new System.Drawing.Size(149, 17);
            this.ckOpcaoInfAdicionais.TabIndex = 1;
            this.ckOpcaoInfAdicionais.Tag = "107015";
            this.ckOpcaoInfAdicionais.Text = "Informações AdicionaisXX";
            this.ckOpcaoInfAdicionais.UseVisualStyleBackColor = true;
            this.ckOpcaoInfAdicionais.CheckedChanged += new System.EventHandler(this.ckOpcaoInfAdicionais_CheckedChanged);
            // 
            // ckOpcaoAcumulados
            // 
            this.ckOpcaoAcumulados.AutoSize = true;
            this.ckOpcaoAcumulados.ControleNavegacao = this.navGeral;
            this.ckOpcaoAcumulados.Location = new System.Drawing.Point(14, 26);
            this.ckOpcaoAcumulados.Name = "ckOpcaoAcumulados";
            this.ckOpcaoAcumulados.Size = new System.Drawing.Size(98, 17);
            this.ckOpcaoAcumulados.TabIndex = 0;
            this.ckOpcaoAcumulados.Tag = "107016";
            this.ckOpcaoAcumulados.Text = "AcumuladosXX";
            this.ckOpcaoAcumulados.UseVisualStyleBackColor = true;
            this.ckOpcaoAcumulados.CheckedChanged += new System.EventHandler(this.ckOpcaoAcumulados_CheckedChanged);
            // 
            // FAgendamentoNegocio
            // 
            this.FAgendamentoNegocio.Ativado = false;
            this.FAgendamentoNegocio.Balancas = ((System.Collections.Generic.List<int>)(resources.GetObject("FAgendamentoNegocio.Balancas")));
            this.FAgendamentoNegocio.CamposCadastro = "*";
            this.FAgendamentoNegocio.CamposListaRegistro = "*";
            this.FAgendamentoNegocio.Chave = "AGN_CODIGO";
            this.FAgendamentoNegocio.Codigo = "";
            configuracaoComunicacaoTO1.Agendamento = false;
            configuracaoComunicacaoTO1.Codigo = "";
            configuracaoComunicacaoTO1.Data = new System.DateTime(2013, 1, 21, 11, 26, 51, 352);
            configuracaoComunicacaoTO1.ListaCodigosBalancas = ((System.Collections.Generic.List<int>)(resources.GetObject("configuracaoComunicacaoTO1.ListaCodigosBalancas")));
            configuracaoComunicacaoTO1.ListaCodigosDepartamentos = null;
            configuracaoComunicacaoTO1.ListaOpcoesComunicacao = ((System.Collections.Generic.Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>)(resources.GetObject("configuracaoComunicacaoTO1.ListaOpcoesComunicacao")));
            configuracaoComunicacaoTO1.NumeroTentativas = 5;
            configuracaoComunicacaoTO1.Programa = "MGV6";
            configuracaoComunicacaoTO1.Simultaneidade = false;
            this.FAgendamentoNegocio.ConfComunicacaoTO = configuracaoComunicacaoTO1;
            this.FAgendamentoNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FAgendamentoNegocio.DataExecucao = new System.DateTime(2008, 11, 25, 14, 33, 15, 163);
            this.FAgendamentoNegocio.Departamentos = ((System.Collections.Generic.List<int>)(resources.GetObject("FAgendamentoNegocio.Departamentos")));
            this.FAgendamentoNegocio.Descricao = "";
            this.FAgendamentoNegocio.Filtro = null;
            this.FAgendamentoNegocio.HorarioInicialExecucao = new System.DateTime(2008, 11, 25, 14, 33, 15, 163);
            this.FAgendamentoNegocio.IndiceAtual = "";
            this.FAgendamentoNegocio.InsertCampoIdentity = false;
            this.FAgendamentoNegocio.ListaOpcoesComunicacao = null;
            this.FAgendamentoNegocio.MensagemErroCadastro = null;
            this.FAgendamentoNegocio.NomeCampoSequencial = null;
            this.FAgendamentoNegocio.NovoRegistro = false;
            this.FAgendamentoNegocio.NumeroTentativas = 0;
            this.FAgendamentoNegocio.NumeroUnidadeNegocio = 0;
            this.FAgendamentoNegocio.Ordem = "AGN_CODIGO";
            this.FAgendamentoNegocio.PeriodoExecucao = false;
            this.FAgendamentoNegocio.RealizaAuditoria = false;
            this.FAgendamentoNegocio.SalvarEmLote = false;
            this.FAgendamentoNegocio.Simultaneo = false;
            this.FAgendamentoNegocio.StringConexao = null;
            this.FAgendamentoNegocio.Tabela = "tbAgendamento";
            this.FAgendamentoNegocio.TabelaModoSupervisao = "";
            this.FAgendamentoNegocio.TabelaRegistrosEmLote = null;
            this.FAgendamentoNegocio.TrabalharDesconectado = true;
            this.FAgendamentoNegocio.Transaction = null;
            this.FAgendamentoNegocio.UltimaExcecao = null;
            this.FAgendamentoNegocio.UtilizaConexaoMatriz = false;
            this.FAgendamentoNegocio.UtilizaSP = false;
            this.FAgendamentoNegocio.ValorCampoSequencial = 0;
            this.FAgendamentoNegocio.OnCadastroVazio += new System.EventHandler(this.FAgendamentoNegocio_OnCadastroVazio);
            this.FAgendamentoNegocio.OnDadoAtualizado += new System.EventHandler(this.FAgendamentoNegocio_OnDadoAtualizado);
            this.FAgendamentoNegocio.OnErroCadastro += new System.EventHandler(this.FAgendamentoNegocio_OnErroCadastro);
            this.FAgendamentoNegocio.OnErroConexao += new System.EventHandler(this.FAgendamentoNegocio_OnErroConexao);
            // 
            // FEstadoBotoesNavegacao
            // 
            this.FEstadoBotoesNavegacao.botaoAnterior = true;
            this.FEstadoBotoesNavegacao.botaoExcluir = true;
            this.FEstadoBotoesNavegacao.botaoIgnorar = true;
            this.FEstadoBotoesNavegacao.botaoInclusao = true;
            this.FEstadoBotoesNavegacao.botaoPrimeiro = true;
            this.FEstadoBotoesNavegacao.botaoProximo = true;
            this.FEstadoBotoesNavegacao.botaoSair = true;
            this.FEstadoBotoesNavegacao.botaoSalvar = true;
            this.FEstadoBotoesNavegacao.botaoUltimo = true;
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // ckSimultaneidade
            // 
            this.ckSimultaneidade.AutoSize = true;
            this.ckSimultaneidade.ControleNavegacao = this.navGeral;
            this.ckSimultaneidade.Location = new System.Drawing.Point(286, 36);
            this.ckSimultaneidade.Name = "ckSimultaneidade";
            this.ckSimultaneidade.Size = new System.Drawing.Size(230, 17);
            this.ckSimultaneidade.TabIndex = 6;
            this.ckSimultaneidade.Tag = "22038";
            this.ckSimultaneidade.Text = "Transmissão simultânea em duas etapasXX";
            this.ckSimultaneidade.UseVisualStyleBackColor = true;
            // 
            // gbTentativasComunicacao
            // 
            this.gbTentativasComunicacao.Controls.Add(this.txtNumeroTentativas);
            this.gbTentativasComunicacao.Controls.Add(this.lbNumeroTentativas);
            this.gbTentativasComunicacao.Location = new System.Drawing.Point(213, 236);
            this.gbTentativasComunicacao.Name = "gbTentativasComunicacao";
            this.gbTentativasComunicacao.Size = new System.Drawing.Size(315, 41);
            this.gbTentativasComunicacao.TabIndex = 11;
            this.gbTentativasComunicacao.TabStop = false;
            this.gbTentativasComunicacao.Tag = "22035";
            this.gbTentativasComunicacao.Text = "Tentativas de ComunicaçãoXX";
            // 
            // txtNumeroTentativas
            // 
            this.txtNumeroTentativas.ControleNavegacao = null;
            this.txtNumeroTentativas.ExpressaoRegular = "^([1-9]|[0][1-9]|10)$";
            this.txtNumeroTentativas.Location = new System.Drawing.Point(265, 17);
            this.txtNumeroTentativas.MaxLength = 2;
            this.txtNumeroTentativas.Name = "txtNumeroTentativas";
            this.txtNumeroTentativas.Obrigatorio = true;
            this.txtNumeroTentativas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNumeroTentativas.ProvedorValidacao = null;
            this.txtNumeroTentativas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumeroTentativas.Size = new System.Drawing.Size(28, 20);
            this.txtNumeroTentativas.TabIndex = 1;
            this.txtNumeroTentativas.TagErro = 0;
            this.txtNumeroTentativas.Text = "5";
            this.txtNumeroTentativas.ValidaEmTempoDeDigitacao = true;
            this.txtNumeroTentativas.TextChanged += new System.EventHandler(this.txtNumeroTentativas_TextChanged);
            // 
            // lbNumeroTentativas
            // 
            this.lbNumeroTentativas.AutoSize = true;
            this.lbNumeroTentativas.Location = new System.Drawing.Point(4, 20);
            this.lbNumeroTentativas.Name = "lbNumeroTentativas";
            this.lbNumeroTentativas.Size = new System.Drawing.Size(275, 13);
            this.lbNumeroTentativas.TabIndex = 0;
            this.lbNumeroTentativas.Tag = "22036";
            this.lbNumeroTentativas.Text = "Número de tentativas durante a transmissão de dadosXX";
            // 
            // frCadAgendamentoRecepcaoDados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 368);
            this.ContaRegistros = true;
            this.Name = "frCadAgendamentoRecepcaoDados";
            this.Tag = "107000";
            this.Text = "Manter Agendamento de Recepção de Dados GerenciaisXX";
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.gbTipoRecepcao.ResumeLayout(false);
            this.gbTipoRecepcao.PerformLayout();
            this.gbItensSelecionados.ResumeLayout(false);
            this.gbPeriodoExecucao.ResumeLayout(false);
            this.gbPeriodoExecucao.PerformLayout();
            this.gbOpcoesRecepcao.ResumeLayout(false);
            this.gbOpcoesRecepcao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.gbTentativasComunicacao.ResumeLayout(false);
            this.gbTentativasComunicacao.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Designer
    }
}
