/*
 * Edits one record of up to ten message lines, each with an on/off tick, a text and a font and
 * background colour, plus a note and a date, all held in a business object that the navigator
 * navGeral loads, saves and steps through. The constructor builds the controls, fills the
 * display-model combo and groups each line's checkbox, text box and colour model into parallel
 * lists that share one index. When the business object reports new or empty data, PreencheTela
 * copies the record into the controls. Before a save, navGeral_AntesDeSalvar validates the fields,
 * normalises them and copies them back, and cancels the save through CancelaProximaAcao if
 * anything fails. Each change to a line's tick or text runs MsgLinha_Changed, which rebuilds the
 * scrolling preview on displayBalanca.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns.MensagemPublicitaria;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public class frCadMensagemPublicitaria : frManutencao
    {
        #region Atributos

        /// <summary>
        /// Holds each line's key as loaded from the business object, one slot per line, so the save
        /// can write it back unchanged; index i here matches index i in the three control lists
        /// below.
        /// </summary>
        private List<string> FListaCodigoLinhas;
        private List<CheckBox> FListaCheckBoxLinhas;
        private List<TextBox> FListaTextBoxLinhas;
        /// <summary>
        /// Colour model for each line, read by the save loop for the hex font and background
        /// colours of the same index.
        /// </summary>
        private List<ucModeloMsgPublicitaria> FListaModeloMsgPublicitaria;

        #endregion
        #region Componentes

        private TableLayoutPanel pMensagem;
        private TableLayoutPanel pMensagemPai;
        private ValidacaoCheckBox ckMsgLinha10;
        private ValidacaoCheckBox ckMsgLinha09;
        private ValidacaoCheckBox ckMsgLinha08;
        private ValidacaoCheckBox ckMsgLinha07;
        private ValidacaoCheckBox ckMsgLinha06;
        private ValidacaoCheckBox ckMsgLinha05;
        private ValidacaoCheckBox ckMsgLinha04;
        private ValidacaoCheckBox ckMsgLinha03;
        private ValidacaoCheckBox ckMsgLinha02;
        private ValidacaoTextBox txtMsgLinha01;
        private Label lbDescricao;
        private Label lbMensagem;
        private ValidacaoTextBox txtMsgLinha02;
        private ValidacaoTextBox txtMsgLinha03;
        private ValidacaoTextBox txtMsgLinha04;
        private ValidacaoTextBox txtMsgLinha05;
        private ValidacaoTextBox txtMsgLinha06;
        private ValidacaoTextBox txtMsgLinha07;
        private ValidacaoTextBox txtMsgLinha08;
        private ValidacaoTextBox txtMsgLinha09;
        private ValidacaoCheckBox ckMsgLinha01;
        private Label lbVisualizacao;
        private Label lbDisplay;
        private ValidacaoComboBox cbDisplay;
        private ValidacaoTextBox txtObservacao;
        private Label lbObservacao;
        private ValidacaoTextBox txtData;
        private Label lbData;
        private ValidacaoTextBox txtCodigo;
        private Label lbCodigo;
        /// <summary>
        /// Simulated scale display that receives the preview text built by MsgLinha_Changed and
        /// scrolls it.
        /// </summary>
        private DisplayBalanca displayBalanca;
        /// <summary>
        /// Business object bound to navGeral.Cadastro in InitializeComponent; its events drive the
        /// screen refresh and the error handling.
        /// </summary>
        private MensagemPublicitariaNegocio FMensagemPublicitariaNegocio;
        private IContainer components;
        private InteirosProvedorValidacao FProvedorValidacaoInteiros;
        /// <summary>
        /// Error markers placed next to fields; they are cleared when validation starts, after an
        /// edit is ignored and after a successful save.
        /// </summary>
        private ErrorProvider FProvedorErros;
        private ValidacaoTextBox txtMsgLinha10;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria01;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria10;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria09;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria02;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria03;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria04;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria05;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria06;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria07;
        private ucModeloMsgPublicitaria ucModeloMsgPublicitaria08;
        private Label label1;

        #endregion
        #region  Metodos

        /// <summary>
        /// Builds the designer controls first, because the combo fill and the line lists below both
        /// read controls created there.
        /// </summary>
        public frCadMensagemPublicitaria()
        {
            try
            {
                InitializeComponent();

                // The display models are filled from TipoDisplayEnum before the line controls are
                // grouped.
                cbDisplay.PreencheComEnum(typeof(TipoDisplayEnum));

                // This must follow InitializeComponent, since the lists store references to the
                // designer-created controls and would otherwise hold nulls.
                IniciaControlesLinhas();
            }
            catch (Exception ex)
            {
                // Constructor failures are logged and reported, not rethrown, so the form may
                // still open partly initialised.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Copies the business object's current record into the screen; each Checked or Text
        /// assignment fires MsgLinha_Changed, so the preview is rebuilt as the lines are written.
        /// </summary>
        private void PreencheTela()
        {
            txtCodigo.Text = FMensagemPublicitariaNegocio.Codigo;
            txtObservacao.Text = FMensagemPublicitariaNegocio.MensagemPublicitaria.Observacao.ToString();
            // Shows a two-digit day and month, a four-digit year and a 24-hour time; txtData is
            // disabled and read-only, and the save handler never reads it back.
            txtData.Text = FMensagemPublicitariaNegocio.MensagemPublicitaria.Data.ToString("dd/MM/yyyy - HH:mm");

            // The loop relies on ListaLinha holding at least as many entries as there are
            // checkboxes, which is ten.
            for (int i = 0; i < FListaCheckBoxLinhas.Count; i++)
            {
                // Keep each line's key so the save can write it back to the same row.
                FListaCodigoLinhas[i] = FMensagemPublicitariaNegocio.ListaLinha[i].Codigo;
                FListaCheckBoxLinhas[i].Checked = FMensagemPublicitariaNegocio.ListaLinha[i].Ativado;
                FListaTextBoxLinhas[i].Text = FMensagemPublicitariaNegocio.ListaLinha[i].Descricao;
                // The colours are shown in the small preview mode used in the grid.
                FListaModeloMsgPublicitaria[i].Inicializa(FMensagemPublicitariaNegocio.ListaLinha[i].MsgCorFonte, FMensagemPublicitariaNegocio.ListaLinha[i].MsgCorFundo, ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples);
            }
        }

        /// <summary>
        /// An empty table still fills the screen from the business object, and it blanks the
        /// preview.
        /// </summary>
        private void mensagemPublicitariaNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();

                // Clear the preview explicitly, so no earlier text keeps scrolling.
                displayBalanca.Mensagem = string.Empty;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Raised by the business object whenever the current record changes, such as after a
        /// navigation step or a reload.
        /// </summary>
        private void mensagemPublicitariaNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                // After every navigation or reload, refresh both the fields and the record
                // counter.
                PreencheTela();

                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Error reporting for a failed record operation is left to the base form's
        /// MostraErroCadastro.
        /// </summary>
        private void mensagemPublicitariaNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        /// <summary>
        /// Connection failures are reported through the base form's ErroConexao, as the save
        /// handler also does.
        /// </summary>
        private void mensagemPublicitariaNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        /// <summary>
        /// Runs the steps in this order: clear markers, check the connection, check the code, run
        /// ValidaDados, copy the header, normalise and copy the lines, check the descriptions, then
        /// cancel if any error was found.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                bool temErro = false;

                // Clear earlier markers first, so that only this pass's errors remain visible.
                FProvedorErros.Clear();

                //Verifica se existe conexão antes de salvar
                if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    // Cancel the save and stop before any field is validated or copied when there
                    // is no connection.
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                // An empty code is skipped here. Otherwise the code must fall within 1 to 99.
                // MaxLength 2 and the pattern on txtCodigo keep the text to digits, so
                // Convert.ToInt32 gets a numeric string.
                if ((!string.IsNullOrEmpty(txtCodigo.Text)) && (!Validador.ValidaIntervalo(Convert.ToInt32(txtCodigo.Text), 1, 99)))
                {
                    // The error text uses the same tag as txtCodigo's TagErro, so both paths show
                    // the same message.
                    FProvedorErros.SetError(txtCodigo, traducao.TraduzTag("4500"));
                    temErro = true;
                }

                // ValidaDados comes from the base form; a false result only raises the flag here,
                // and the summary message is shown once at the end.
                if (!ValidaDados())
                    temErro = true;

                // These values are copied even when an error was found above. The save is stopped
                // only through CancelaProximaAcao further down.
                FMensagemPublicitariaNegocio.Codigo = txtCodigo.Text;
                FMensagemPublicitariaNegocio.MensagemPublicitaria.Codigo = txtCodigo.Text;
                FMensagemPublicitariaNegocio.MensagemPublicitaria.Observacao = Convert.ToString(txtObservacao.Text);

                // For example, a ticked line holding only "   " is unticked, and an unticked line
                // holding "Promo" has its text cleared before both are copied.
                for (int i = 0; i < FListaCheckBoxLinhas.Count; i++)
                {
                    // Normalise each line before copying it. A ticked line with blank or
                    // whitespace-only text is unticked. An unticked line loses its text, so the
                    // stored state always agrees with what is shown. Both assignments fire
                    // MsgLinha_Changed, which refreshes the preview.
                    if (FListaCheckBoxLinhas[i].Checked && (FListaTextBoxLinhas[i].Text.Trim().Length == 0))
                    {
                        FListaCheckBoxLinhas[i].Checked = false;
                    }

                    if (!FListaCheckBoxLinhas[i].Checked && (FListaTextBoxLinhas[i].Text.Trim().Length != 0))
                    {
                        FListaTextBoxLinhas[i].Text = string.Empty;
                    }

                    // Write back the key loaded by PreencheTela, so the save updates the existing
                    // line rows.
                    FMensagemPublicitariaNegocio.ListaLinha[i].Codigo = FListaCodigoLinhas[i];
                    // Line numbers are zero-based, 0 to 9, following the list index.
                    FMensagemPublicitariaNegocio.ListaLinha[i].NumeroDaLinha = i;
                    FMensagemPublicitariaNegocio.ListaLinha[i].Ativado = FListaCheckBoxLinhas[i].Checked;
                    FMensagemPublicitariaNegocio.ListaLinha[i].Descricao = FListaTextBoxLinhas[i].Text;
                    // The colours come from the line's colour model as hex strings; PreencheTela
                    // seeded that model from MsgCorFonte and MsgCorFundo, so an untouched line
                    // saves its loaded colours.
                    FMensagemPublicitariaNegocio.ListaLinha[i].MsgCorFonte = FListaModeloMsgPublicitaria[i].ForeGroundColorHex;
                    FMensagemPublicitariaNegocio.ListaLinha[i].MsgCorFundo = FListaModeloMsgPublicitaria[i].BackGroundColorHex;
                }

                // This check must run after the loop, because it reads the line descriptions just
                // copied into the business object. Its error is shown on the first line's box.
                if (!FMensagemPublicitariaNegocio.VerificaDescricaoPreenchida())
                {
                    FProvedorErros.SetError(txtMsgLinha01, traducao.TraduzTag("4502"));
                    temErro = true;
                }

                if (temErro)
                {
                    // One summary message covers every problem found, whichever check raised it;
                    // each individual field keeps its own marker.
                    CustomMessageBox.Erro(this, Convert.ToInt32("998"));
                    // Any error found above cancels the save, after one summary message.
                    navGeral.CancelaProximaAcao = true;
                }
            }
            catch (Exception ex)
            {
                // A failure during validation must also cancel the save, so a half-copied record
                // is never written.
                navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
        
        /// <summary>
        /// Count through the navigator's business object, which is the form's
        /// FMensagemPublicitariaNegocio.
        /// </summary>
        public override int ObtemQuantidadeRegistros()
        {
            // The navigator's Cadastro is cast to INegocio so the count can go through the shared
            // ContaRegistros method.
            var negocio = ((INegocio) navGeral.Cadastro);
            return negocio.ContaRegistros();
        }

        /// <summary>
        /// Called after the user discards an edit; the record counter is refreshed because the
        /// discarded record may have been a new one.
        /// </summary>
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                AtualizaQuantidadeRegistros();

                // Ignoring an edit drops any error markers left from a rejected save.
                FProvedorErros.Clear();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The cast requires SelectedValue to hold a TipoDisplayEnum value, which the constructor
        /// ensures by filling the combo with PreencheComEnum.
        /// </summary>
        private void cbDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switch the simulated display model. The selected value comes from TipoDisplayEnum.
            displayBalanca.TipoDisplay((TipoDisplayEnum)cbDisplay.SelectedValue);
        }

        /// <summary>
        /// Rebuilds all four lists from scratch, so calling it again replaces rather than appends
        /// to them.
        /// </summary>
        private void IniciaControlesLinhas()
        {
            FListaCodigoLinhas = new List<string>();
            FListaCheckBoxLinhas = new List<CheckBox>();
            FListaTextBoxLinhas = new List<TextBox>();
            FListaModeloMsgPublicitaria = new List<ucModeloMsgPublicitaria>();

            // Pre-fill ten empty keys so that PreencheTela can assign by index without adding.
            for (int i = 0; i < 10; i++)
                FListaCodigoLinhas.Add(string.Empty);

            // The order of these three lists must match line 01 to 10. Index i ties together a
            // checkbox, a text box and a colour model.
            FListaCheckBoxLinhas.Add(ckMsgLinha01);
            FListaCheckBoxLinhas.Add(ckMsgLinha02);
            FListaCheckBoxLinhas.Add(ckMsgLinha03);
            FListaCheckBoxLinhas.Add(ckMsgLinha04);
            FListaCheckBoxLinhas.Add(ckMsgLinha05);
            FListaCheckBoxLinhas.Add(ckMsgLinha06);
            FListaCheckBoxLinhas.Add(ckMsgLinha07);
            FListaCheckBoxLinhas.Add(ckMsgLinha08);
            FListaCheckBoxLinhas.Add(ckMsgLinha09);
            FListaCheckBoxLinhas.Add(ckMsgLinha10);

            FListaTextBoxLinhas.Add(txtMsgLinha01);
            FListaTextBoxLinhas.Add(txtMsgLinha02);
            FListaTextBoxLinhas.Add(txtMsgLinha03);
            FListaTextBoxLinhas.Add(txtMsgLinha04);
            FListaTextBoxLinhas.Add(txtMsgLinha05);
            FListaTextBoxLinhas.Add(txtMsgLinha06);
            FListaTextBoxLinhas.Add(txtMsgLinha07);
            FListaTextBoxLinhas.Add(txtMsgLinha08);
            FListaTextBoxLinhas.Add(txtMsgLinha09);
            FListaTextBoxLinhas.Add(txtMsgLinha10);

            FListaModeloMsgPublicitaria.Add(ucModeloMsgPublicitaria01);
            FListaModeloMsgPublicitaria.Add(ucModeloMsgPublicitaria02);
            FListaModeloMsgPublicitaria.Add(ucModeloMsgPublicitaria03);
            FListaModeloMsgPublicitaria.Add(ucModeloMsgPublicitaria04);
            FListaModeloMsgPublicitaria.Add(ucModeloMsgPublicitaria05);
            FListaModeloMsgPublicitaria.Add(ucModeloMsgPublicitaria06);
            FListaModeloMsgPublicitaria.Add(ucModeloMsgPublicitaria07);
            FListaModeloMsgPublicitaria.Add(ucModeloMsgPublicitaria08);
            FListaModeloMsgPublicitaria.Add(ucModeloMsgPublicitaria09);
            FListaModeloMsgPublicitaria.Add(ucModeloMsgPublicitaria10);

            // Starting unticked and empty goes through the CheckedChanged and TextChanged
            // handlers, so the preview is reset as well.
            foreach (CheckBox ckMsgLinha in FListaCheckBoxLinhas)
                ckMsgLinha.Checked = false;

            foreach (TextBox txtMsgLinha in FListaTextBoxLinhas)
                txtMsgLinha.Text = string.Empty;
        }

        /// <summary>
        /// Rebuild the scale preview from ticked, non-empty lines, each followed by two spaces. For
        /// example, "A" and "B" give "A  B  ". Unticked lines are left out.
        /// </summary>
        private void MsgLinha_Changed(object sender, EventArgs e)
        {
            string strDisplay = string.Empty;
            bool existeTexto = false;
            for (int i = 0; i < FListaCheckBoxLinhas.Count; i++)
            {
                // Text in any line counts here, ticked or not, and whitespace-only text also
                // counts because only null or empty is tested.
                if (!string.IsNullOrEmpty(FListaTextBoxLinhas[i].Text))
                    existeTexto = true;
                // A ticked line with spaces only is still added to the preview here, since the
                // test is for exact emptiness; the save loop is what unticks such lines.
                if (FListaCheckBoxLinhas[i].Checked && !FListaTextBoxLinhas[i].Text.Equals(string.Empty))
                {
                    strDisplay += FListaTextBoxLinhas[i].Text + "  ";
                    // A line that now contributes to the preview loses any error marker set on it.
                    FProvedorErros.SetError(FListaTextBoxLinhas[i], string.Empty);
                }
            }

            // Any text in any line clears the "no description" error, which is always placed on
            // the first line's box.
            if (existeTexto)
                FProvedorErros.SetError(txtMsgLinha01, string.Empty);

            displayBalanca.Mensagem = strDisplay;
            // Restart the scroll from the first character whenever the text changes.
            displayBalanca.PrimeiraLetra = 0;
        }

        /// <summary>
        /// Builds the advanced search form from the field definitions read from
        /// XMLMensagemPublicitaria.xml.
        /// </summary>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            frPesquisaAvancada formularioPesquisaAvancada = null;
            try
            {
                var leitorXml = new LeitorXmlPesquisaAvancada();
                // The reader parses the named definition file into the view object that shapes the
                // search form's fields.
                PesquisaAvancadaVO pesquisaAvancadaVO = leitorXml.ObtemPesquisaAvancada("XMLMensagemPublicitaria.xml");

                // The search gets its own business object for the logged-in store, separate from
                // the form's FMensagemPublicitariaNegocio.
                var compartilhados = new MensagemPublicitariaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                formularioPesquisaAvancada = new frPesquisaAvancada(pesquisaAvancadaVO);
                formularioPesquisaAvancada.ObjetoNegocio = compartilhados;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
            // Returns null if building the search form failed.
            return formularioPesquisaAvancada;
        }

        /// <summary>
        /// Runs only after a successful save, so error markers left from earlier rejected attempts
        /// are cleared here.
        /// </summary>
        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                // An empty code is left as it is.
                if (!string.IsNullOrEmpty(txtCodigo.Text))
                {
                    // A non-empty code reaching this point has passed the 1 to 99 range check in
                    // navGeral_AntesDeSalvar, so the conversion gets a small positive number.
                    var codigoFormatado = Convert.ToInt32(txtCodigo.Text);

                    // Detach navGeral while the code is rewritten, so the change of text does not
                    // reach the navigator. A code typed as "07" is shown as "7".
                    txtCodigo.ControleNavegacao = null;
                    txtCodigo.Text = Convert.ToString(codigoFormatado);
                    txtCodigo.ControleNavegacao = navGeral;
                }

                FProvedorErros.Clear();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Configures the base form's buttons for the advertising-message data type, with the
        /// second argument set to true.
        /// </summary>
        private void frCadMensagemPublicitaria_Load(object sender, EventArgs e)
        {
            // Skip button configuration in the designer.
            if (!DesignMode)
            {
                ConfiguraBotoes(TipoDadoEnum.MensagemPublicitaria, true);
            }
        }

        /// <summary>
        /// Logs successful changes to the message.
        /// </summary>
        private void FMensagemPublicitariaNegocio_onAposAlterar(object sender, EventArgs e)
        {
            // The log entry goes through the business log singleton for the logged-in store and
            // records a success without a scale.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.RecebidoMensagemPublicitaria, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.NaoSeAplica);
        }

        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // Logs the deletion, after the navigator completes it.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.MensagemPublicitariaExcluida, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.NaoSeAplica);
        }

        /// <summary>
        /// A colour choice does not pass through any text box or checkbox, so put the navigator
        /// into insert/edit mode here to allow saving.
        /// </summary>
        private void ucModeloMsgPublicitaria_onAposSelecaoCor(TipoOperacaoEnum tipoOperacao)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// The components container owns cbDisplay and FProvedorErros, both created with
        /// this.components, so disposing it releases them together.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion
        #region Designer

        /// <summary>
        /// Binds navGeral to the business object with txtCodigo as its controlled field, wires all
        /// handlers, sizes ListaLinha as a ten-slot MensagemLinhaTO array, and limits txtCodigo to
        /// two characters under the pattern 0?[1-9][0-9]*.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCadMensagemPublicitaria));
            this.pMensagem = new TableLayoutPanel();
            this.pMensagemPai = new TableLayoutPanel();
            this.ckMsgLinha10 = new ValidacaoCheckBox();
            this.ckMsgLinha09 = new ValidacaoCheckBox();
            this.ckMsgLinha08 = new ValidacaoCheckBox();
            this.ckMsgLinha07 = new ValidacaoCheckBox();
            this.ckMsgLinha06 = new ValidacaoCheckBox();
            this.ckMsgLinha05 = new ValidacaoCheckBox();
            this.ckMsgLinha04 = new ValidacaoCheckBox();
            this.ckMsgLinha03 = new ValidacaoCheckBox();
            this.ckMsgLinha02 = new ValidacaoCheckBox();
            this.txtMsgLinha01 = new ValidacaoTextBox();
            this.lbDescricao = new Label();
            this.lbMensagem = new Label();
            this.txtMsgLinha02 = new ValidacaoTextBox();
            this.txtMsgLinha03 = new ValidacaoTextBox();
            this.txtMsgLinha04 = new ValidacaoTextBox();
            this.txtMsgLinha05 = new ValidacaoTextBox();
            this.txtMsgLinha06 = new ValidacaoTextBox();
            this.txtMsgLinha07 = new ValidacaoTextBox();
            this.txtMsgLinha08 = new ValidacaoTextBox();
            this.txtMsgLinha09 = new ValidacaoTextBox();
            this.txtMsgLinha10 = new ValidacaoTextBox();
            this.ckMsgLinha01 = new ValidacaoCheckBox();
            this.ucModeloMsgPublicitaria01 = new ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria10 = new ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria09 = new ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria02 = new ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria03 = new ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria04 = new ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria05 = new ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria06 = new ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria07 = new ucModeloMsgPublicitaria();
            this.ucModeloMsgPublicitaria08 = new ucModeloMsgPublicitaria();
            this.label1 = new Label();
            this.lbVisualizacao = new Label();
            this.lbDisplay = new Label();
            this.cbDisplay = new ValidacaoComboBox(this.components);
            this.txtObservacao = new ValidacaoTextBox();
            this.lbObservacao = new Label();
            this.txtData = new ValidacaoTextBox();
            this.lbData = new Label();
            this.txtCodigo = new ValidacaoTextBox();
            this.FProvedorValidacaoInteiros = new InteirosProvedorValidacao();
            this.lbCodigo = new Label();
            this.displayBalanca = new DisplayBalanca();
            this.FMensagemPublicitariaNegocio = new MensagemPublicitariaNegocio();
            this.FProvedorErros = new ErrorProvider(this.components);
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.pMensagemPai.SuspendLayout();
            ((ISupportInitialize)(this.displayBalanca)).BeginInit();
            ((ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FMensagemPublicitariaNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new Point(554, 0);
            this.navGeral.Size = new Size(90, 475);
            this.navGeral.TabIndex = 1;
            this.navGeral.AntesDeSalvar += new EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIgnorar += new EventHandler(this.navGeral_AposIgnorar);
            this.navGeral.AposExcluir += new EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new Size(644, 49);
            this.pConsulta.TabIndex = 0;
            // 
            // lbCodigoPesquisa
            // 
            this.lbCodigoPesquisa.TabIndex = 0;
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new Point(290, 0);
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
            this.pTraducao.Controls.Add(this.displayBalanca);
            this.pTraducao.Controls.Add(this.pMensagemPai);
            this.pTraducao.Controls.Add(this.cbDisplay);
            this.pTraducao.Controls.Add(this.lbDisplay);
            this.pTraducao.Controls.Add(this.lbVisualizacao);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new Size(554, 475);
            this.pTraducao.TabIndex = 0;
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new Size(644, 505);
            // 
            // pContador
            // 
            this.pContador.Location = new Point(0, 475);
            this.pContador.Size = new Size(644, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 2;
            this.txtCmpPesquisa.Preset = PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FProvedorValidacaoInteiros;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new Size(200, 20);
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 4500;
            // 
            // pMensagem
            // 
            this.pMensagem.Location = new Point(0, 0);
            this.pMensagem.Name = "pMensagem";
            this.pMensagem.Size = new Size(200, 100);
            this.pMensagem.TabIndex = 0;
            // 
            // pMensagemPai
            // 
            this.pMensagemPai.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.pMensagemPai.ColumnCount = 3;
            this.pMensagemPai.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.30848F));
            this.pMensagemPai.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 79.69151F));
            this.pMensagemPai.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            this.pMensagemPai.Controls.Add(this.ckMsgLinha10, 0, 10);
            this.pMensagemPai.Controls.Add(this.ckMsgLinha09, 0, 9);
            this.pMensagemPai.Controls.Add(this.ckMsgLinha08, 0, 8);
            this.pMensagemPai.Controls.Add(this.ckMsgLinha07, 0, 7);
            this.pMensagemPai.Controls.Add(this.ckMsgLinha06, 0, 6);
            this.pMensagemPai.Controls.Add(this.ckMsgLinha05, 0, 5);
            this.pMensagemPai.Controls.Add(this.ckMsgLinha04, 0, 4);
            this.pMensagemPai.Controls.Add(this.ckMsgLinha03, 0, 3);
            this.pMensagemPai.Controls.Add(this.ckMsgLinha02, 0, 2);
            this.pMensagemPai.Controls.Add(this.txtMsgLinha01, 1, 1);
            this.pMensagemPai.Controls.Add(this.lbDescricao, 1, 0);
            this.pMensagemPai.Controls.Add(this.lbMensagem, 0, 0);
            this.pMensagemPai.Controls.Add(this.txtMsgLinha02, 1, 2);
            this.pMensagemPai.Controls.Add(this.txtMsgLinha03, 1, 3);
            this.pMensagemPai.Controls.Add(this.txtMsgLinha04, 1, 4);
            this.pMensagemPai.Controls.Add(this.txtMsgLinha05, 1, 5);
            this.pMensagemPai.Controls.Add(this.txtMsgLinha06, 1, 6);
            this.pMensagemPai.Controls.Add(this.txtMsgLinha07, 1, 7);
            this.pMensagemPai.Controls.Add(this.txtMsgLinha08, 1, 8);
            this.pMensagemPai.Controls.Add(this.txtMsgLinha09, 1, 9);
            this.pMensagemPai.Controls.Add(this.txtMsgLinha10, 1, 10);
            this.pMensagemPai.Controls.Add(this.ckMsgLinha01, 0, 1);
            this.pMensagemPai.Controls.Add(this.ucModeloMsgPublicitaria01, 2, 1);
            this.pMensagemPai.Controls.Add(this.ucModeloMsgPublicitaria10, 2, 10);
            this.pMensagemPai.Controls.Add(this.ucModeloMsgPublicitaria09, 2, 9);
            this.pMensagemPai.Controls.Add(this.ucModeloMsgPublicitaria02, 2, 2);
            this.pMensagemPai.Controls.Add(this.ucModeloMsgPublicitaria03, 2, 3);
            this.pMensagemPai.Controls.Add(this.ucModeloMsgPublicitaria04, 2, 4);
            this.pMensagemPai.Controls.Add(this.ucModeloMsgPublicitaria05, 2, 5);
            this.pMensagemPai.Controls.Add(this.ucModeloMsgPublicitaria06, 2, 6);
            this.pMensagemPai.Controls.Add(this.ucModeloMsgPublicitaria07, 2, 7);
            this.pMensagemPai.Controls.Add(this.ucModeloMsgPublicitaria08, 2, 8);
            this.pMensagemPai.Controls.Add(this.label1, 2, 0);
            this.pMensagemPai.Location = new Point(15, 62);
            this.pMensagemPai.Name = "pMensagemPai";
            this.pMensagemPai.RowCount = 11;
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 8.475268F));
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 9.151045F));
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 9.153292F));
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 9.153292F));
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 9.153292F));
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 9.153292F));
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 9.153292F));
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 9.153292F));
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 9.153292F));
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 9.150326F));
            this.pMensagemPai.RowStyles.Add(new RowStyle(SizeType.Percent, 9.150326F));
            this.pMensagemPai.Size = new Size(518, 297);
            this.pMensagemPai.TabIndex = 6;
            // 
            // ckMsgLinha10
            // 
            this.ckMsgLinha10.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ckMsgLinha10.AutoSize = true;
            this.ckMsgLinha10.ControleNavegacao = this.navGeral;
            this.ckMsgLinha10.Location = new Point(35, 272);
            this.ckMsgLinha10.Name = "ckMsgLinha10";
            this.ckMsgLinha10.Size = new Size(15, 21);
            this.ckMsgLinha10.TabIndex = 30;
            this.ckMsgLinha10.UseVisualStyleBackColor = true;
            this.ckMsgLinha10.CheckedChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // ckMsgLinha09
            // 
            this.ckMsgLinha09.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ckMsgLinha09.AutoSize = true;
            this.ckMsgLinha09.ControleNavegacao = this.navGeral;
            this.ckMsgLinha09.Location = new Point(35, 245);
            this.ckMsgLinha09.Name = "ckMsgLinha09";
            this.ckMsgLinha09.Size = new Size(15, 20);
            this.ckMsgLinha09.TabIndex = 27;
            this.ckMsgLinha09.UseVisualStyleBackColor = true;
            this.ckMsgLinha09.CheckedChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // ckMsgLinha08
            // 
            this.ckMsgLinha08.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ckMsgLinha08.AutoSize = true;
            this.ckMsgLinha08.ControleNavegacao = this.navGeral;
            this.ckMsgLinha08.Location = new Point(35, 218);
            this.ckMsgLinha08.Name = "ckMsgLinha08";
            this.ckMsgLinha08.Size = new Size(15, 20);
            this.ckMsgLinha08.TabIndex = 24;
            this.ckMsgLinha08.UseVisualStyleBackColor = true;
            this.ckMsgLinha08.CheckedChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // ckMsgLinha07
            // 
            this.ckMsgLinha07.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ckMsgLinha07.AutoSize = true;
            this.ckMsgLinha07.ControleNavegacao = this.navGeral;
            this.ckMsgLinha07.Location = new Point(35, 191);
            this.ckMsgLinha07.Name = "ckMsgLinha07";
            this.ckMsgLinha07.Size = new Size(15, 20);
            this.ckMsgLinha07.TabIndex = 21;
            this.ckMsgLinha07.UseVisualStyleBackColor = true;
            this.ckMsgLinha07.CheckedChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // ckMsgLinha06
            // 
            this.ckMsgLinha06.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ckMsgLinha06.AutoSize = true;
            this.ckMsgLinha06.ControleNavegacao = this.navGeral;
            this.ckMsgLinha06.Location = new Point(35, 164);
            this.ckMsgLinha06.Name = "ckMsgLinha06";
            this.ckMsgLinha06.Size = new Size(15, 20);
            this.ckMsgLinha06.TabIndex = 18;
            this.ckMsgLinha06.UseVisualStyleBackColor = true;
            this.ckMsgLinha06.CheckedChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // ckMsgLinha05
            // 
            this.ckMsgLinha05.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ckMsgLinha05.AutoSize = true;
            this.ckMsgLinha05.ControleNavegacao = this.navGeral;
            this.ckMsgLinha05.Location = new Point(35, 137);
            this.ckMsgLinha05.Name = "ckMsgLinha05";
            this.ckMsgLinha05.Size = new Size(15, 20);
            this.ckMsgLinha05.TabIndex = 15;
            this.ckMsgLinha05.UseVisualStyleBackColor = true;
            this.ckMsgLinha05.CheckedChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // ckMsgLinha04
            // 
            this.ckMsgLinha04.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ckMsgLinha04.AutoSize = true;
            this.ckMsgLinha04.ControleNavegacao = this.navGeral;
            this.ckMsgLinha04.Location = new Point(35, 110);
            this.ckMsgLinha04.Name = "ckMsgLinha04";
            this.ckMsgLinha04.Size = new Size(15, 20);
            this.ckMsgLinha04.TabIndex = 12;
            this.ckMsgLinha04.UseVisualStyleBackColor = true;
            this.ckMsgLinha04.CheckedChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // ckMsgLinha03
            // 
            this.ckMsgLinha03.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ckMsgLinha03.AutoSize = true;
            this.ckMsgLinha03.ControleNavegacao = this.navGeral;
            this.ckMsgLinha03.Location = new Point(35, 83);
            this.ckMsgLinha03.Name = "ckMsgLinha03";
            this.ckMsgLinha03.Size = new Size(15, 20);
            this.ckMsgLinha03.TabIndex = 9;
            this.ckMsgLinha03.UseVisualStyleBackColor = true;
            this.ckMsgLinha03.CheckedChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // ckMsgLinha02
            // 
            this.ckMsgLinha02.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ckMsgLinha02.AutoSize = true;
            this.ckMsgLinha02.ControleNavegacao = this.navGeral;
            this.ckMsgLinha02.Location = new Point(35, 56);
            this.ckMsgLinha02.Name = "ckMsgLinha02";
            this.ckMsgLinha02.Size = new Size(15, 20);
            this.ckMsgLinha02.TabIndex = 6;
            this.ckMsgLinha02.UseVisualStyleBackColor = true;
            this.ckMsgLinha02.CheckedChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // txtMsgLinha01
            // 
            this.txtMsgLinha01.ControleNavegacao = this.navGeral;
            this.txtMsgLinha01.ExpressaoRegular = "";
            this.txtMsgLinha01.Location = new Point(88, 29);
            this.txtMsgLinha01.MaxLength = 60;
            this.txtMsgLinha01.Name = "txtMsgLinha01";
            this.txtMsgLinha01.Obrigatorio = false;
            this.txtMsgLinha01.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtMsgLinha01.ProvedorValidacao = null;
            this.txtMsgLinha01.Size = new Size(318, 20);
            this.txtMsgLinha01.TabIndex = 4;
            this.txtMsgLinha01.Tag = "";
            this.txtMsgLinha01.TagErro = 0;
            this.txtMsgLinha01.ValidaEmTempoDeDigitacao = true;
            this.txtMsgLinha01.TextChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // lbDescricao
            // 
            this.lbDescricao.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbDescricao.Location = new Point(207, 1);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new Size(80, 24);
            this.lbDescricao.TabIndex = 1;
            this.lbDescricao.Tag = "4005";
            this.lbDescricao.Text = "DescriçãoXX";
            this.lbDescricao.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbMensagem
            // 
            this.lbMensagem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.lbMensagem.AutoSize = true;
            this.lbMensagem.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbMensagem.Location = new Point(9, 1);
            this.lbMensagem.Name = "lbMensagem";
            this.lbMensagem.Size = new Size(67, 24);
            this.lbMensagem.TabIndex = 0;
            this.lbMensagem.Tag = "4004";
            this.lbMensagem.Text = "Mensagem";
            this.lbMensagem.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtMsgLinha02
            // 
            this.txtMsgLinha02.ControleNavegacao = this.navGeral;
            this.txtMsgLinha02.ExpressaoRegular = "";
            this.txtMsgLinha02.Location = new Point(88, 56);
            this.txtMsgLinha02.MaxLength = 60;
            this.txtMsgLinha02.Name = "txtMsgLinha02";
            this.txtMsgLinha02.Obrigatorio = false;
            this.txtMsgLinha02.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtMsgLinha02.ProvedorValidacao = null;
            this.txtMsgLinha02.Size = new Size(318, 20);
            this.txtMsgLinha02.TabIndex = 7;
            this.txtMsgLinha02.Tag = "";
            this.txtMsgLinha02.TagErro = 0;
            this.txtMsgLinha02.ValidaEmTempoDeDigitacao = true;
            this.txtMsgLinha02.TextChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // txtMsgLinha03
            // 
            this.txtMsgLinha03.ControleNavegacao = this.navGeral;
            this.txtMsgLinha03.ExpressaoRegular = "";
            this.txtMsgLinha03.Location = new Point(88, 83);
            this.txtMsgLinha03.MaxLength = 60;
            this.txtMsgLinha03.Name = "txtMsgLinha03";
            this.txtMsgLinha03.Obrigatorio = false;
            this.txtMsgLinha03.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtMsgLinha03.ProvedorValidacao = null;
            this.txtMsgLinha03.Size = new Size(318, 20);
            this.txtMsgLinha03.TabIndex = 10;
            this.txtMsgLinha03.Tag = "";
            this.txtMsgLinha03.TagErro = 0;
            this.txtMsgLinha03.ValidaEmTempoDeDigitacao = true;
            this.txtMsgLinha03.TextChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // txtMsgLinha04
            // 
            this.txtMsgLinha04.ControleNavegacao = this.navGeral;
            this.txtMsgLinha04.ExpressaoRegular = "";
            this.txtMsgLinha04.Location = new Point(88, 110);
            this.txtMsgLinha04.MaxLength = 60;
            this.txtMsgLinha04.Name = "txtMsgLinha04";
            this.txtMsgLinha04.Obrigatorio = false;
            this.txtMsgLinha04.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtMsgLinha04.ProvedorValidacao = null;
            this.txtMsgLinha04.Size = new Size(318, 20);
            this.txtMsgLinha04.TabIndex = 13;
            this.txtMsgLinha04.Tag = "";
            this.txtMsgLinha04.TagErro = 0;
            this.txtMsgLinha04.ValidaEmTempoDeDigitacao = true;
            this.txtMsgLinha04.TextChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // txtMsgLinha05
            // 
            this.txtMsgLinha05.ControleNavegacao = this.navGeral;
            this.txtMsgLinha05.ExpressaoRegular = "";
            this.txtMsgLinha05.Location = new Point(88, 137);
            this.txtMsgLinha05.MaxLength = 60;
            this.txtMsgLinha05.Name = "txtMsgLinha05";
            this.txtMsgLinha05.Obrigatorio = false;
            this.txtMsgLinha05.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtMsgLinha05.ProvedorValidacao = null;
            this.txtMsgLinha05.Size = new Size(318, 20);
            this.txtMsgLinha05.TabIndex = 16;
            this.txtMsgLinha05.Tag = "";
            this.txtMsgLinha05.TagErro = 0;
            this.txtMsgLinha05.ValidaEmTempoDeDigitacao = true;
            this.txtMsgLinha05.TextChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // txtMsgLinha06
            // 
            this.txtMsgLinha06.ControleNavegacao = this.navGeral;
            this.txtMsgLinha06.ExpressaoRegular = "";
            this.txtMsgLinha06.Location = new Point(88, 164);
            this.txtMsgLinha06.MaxLength = 60;
            this.txtMsgLinha06.Name = "txtMsgLinha06";
            this.txtMsgLinha06.Obrigatorio = false;
            this.txtMsgLinha06.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtMsgLinha06.ProvedorValidacao = null;
            this.txtMsgLinha06.Size = new Size(318, 20);
            this.txtMsgLinha06.TabIndex = 19;
            this.txtMsgLinha06.Tag = "";
            this.txtMsgLinha06.TagErro = 0;
            this.txtMsgLinha06.ValidaEmTempoDeDigitacao = true;
            this.txtMsgLinha06.TextChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // txtMsgLinha07
            // 
            this.txtMsgLinha07.ControleNavegacao = this.navGeral;
            this.txtMsgLinha07.ExpressaoRegular = "";
            this.txtMsgLinha07.Location = new Point(88, 191);
            this.txtMsgLinha07.MaxLength = 60;
            this.txtMsgLinha07.Name = "txtMsgLinha07";
            this.txtMsgLinha07.Obrigatorio = false;
            this.txtMsgLinha07.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtMsgLinha07.ProvedorValidacao = null;
            this.txtMsgLinha07.Size = new Size(318, 20);
            this.txtMsgLinha07.TabIndex = 22;
            this.txtMsgLinha07.Tag = "";
            this.txtMsgLinha07.TagErro = 0;
            this.txtMsgLinha07.ValidaEmTempoDeDigitacao = true;
            this.txtMsgLinha07.TextChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // txtMsgLinha08
            // 
            this.txtMsgLinha08.ControleNavegacao = this.navGeral;
            this.txtMsgLinha08.ExpressaoRegular = "";
            this.txtMsgLinha08.Location = new Point(88, 218);
            this.txtMsgLinha08.MaxLength = 60;
            this.txtMsgLinha08.Name = "txtMsgLinha08";
            this.txtMsgLinha08.Obrigatorio = false;
            this.txtMsgLinha08.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtMsgLinha08.ProvedorValidacao = null;
            this.txtMsgLinha08.Size = new Size(318, 20);
            this.txtMsgLinha08.TabIndex = 25;
            this.txtMsgLinha08.Tag = "";
            this.txtMsgLinha08.TagErro = 0;
            this.txtMsgLinha08.ValidaEmTempoDeDigitacao = true;
            this.txtMsgLinha08.TextChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // txtMsgLinha09
            // 
            this.txtMsgLinha09.ControleNavegacao = this.navGeral;
            this.txtMsgLinha09.ExpressaoRegular = "";
            this.txtMsgLinha09.Location = new Point(88, 245);
            this.txtMsgLinha09.MaxLength = 60;
            this.txtMsgLinha09.Name = "txtMsgLinha09";
            this.txtMsgLinha09.Obrigatorio = false;
            this.txtMsgLinha09.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtMsgLinha09.ProvedorValidacao = null;
            this.txtMsgLinha09.Size = new Size(318, 20);
            this.txtMsgLinha09.TabIndex = 28;
            this.txtMsgLinha09.Tag = "";
            this.txtMsgLinha09.TagErro = 0;
            this.txtMsgLinha09.ValidaEmTempoDeDigitacao = true;
            this.txtMsgLinha09.TextChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // txtMsgLinha10
            // 
            this.txtMsgLinha10.ControleNavegacao = this.navGeral;
            this.txtMsgLinha10.ExpressaoRegular = "";
            this.txtMsgLinha10.Location = new Point(88, 272);
            this.txtMsgLinha10.MaxLength = 60;
            this.txtMsgLinha10.Name = "txtMsgLinha10";
            this.txtMsgLinha10.Obrigatorio = false;
            this.txtMsgLinha10.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtMsgLinha10.ProvedorValidacao = null;
            this.txtMsgLinha10.Size = new Size(318, 20);
            this.txtMsgLinha10.TabIndex = 31;
            this.txtMsgLinha10.Tag = "";
            this.txtMsgLinha10.TagErro = 0;
            this.txtMsgLinha10.ValidaEmTempoDeDigitacao = true;
            this.txtMsgLinha10.TextChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // ckMsgLinha01
            // 
            this.ckMsgLinha01.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.ckMsgLinha01.AutoSize = true;
            this.ckMsgLinha01.ControleNavegacao = this.navGeral;
            this.ckMsgLinha01.Location = new Point(35, 29);
            this.ckMsgLinha01.Name = "ckMsgLinha01";
            this.ckMsgLinha01.Size = new Size(15, 20);
            this.ckMsgLinha01.TabIndex = 3;
            this.ckMsgLinha01.UseVisualStyleBackColor = true;
            this.ckMsgLinha01.CheckedChanged += new EventHandler(this.MsgLinha_Changed);
            // 
            // ucModeloMsgPublicitaria01
            // 
            this.ucModeloMsgPublicitaria01.Location = new Point(414, 29);
            this.ucModeloMsgPublicitaria01.Modo = ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples;
            this.ucModeloMsgPublicitaria01.Name = "ucModeloMsgPublicitaria01";
            this.ucModeloMsgPublicitaria01.Size = new Size(95, 20);
            this.ucModeloMsgPublicitaria01.TabIndex = 5;
            this.ucModeloMsgPublicitaria01.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria01.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria01.TamanhoModoMarcacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria01.TamanhoModoMarcacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria01.TamanhoModoVisualizacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria01.TamanhoModoVisualizacaoSimples = new Size(95, 20);
            this.ucModeloMsgPublicitaria01.onAposSelecaoCor += new ucModeloMsgPublicitaria.AposSelecaoCor(this.ucModeloMsgPublicitaria_onAposSelecaoCor);
            // 
            // ucModeloMsgPublicitaria10
            // 
            this.ucModeloMsgPublicitaria10.Location = new Point(414, 272);
            this.ucModeloMsgPublicitaria10.Modo = ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples;
            this.ucModeloMsgPublicitaria10.Name = "ucModeloMsgPublicitaria10";
            this.ucModeloMsgPublicitaria10.Size = new Size(95, 21);
            this.ucModeloMsgPublicitaria10.TabIndex = 32;
            this.ucModeloMsgPublicitaria10.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria10.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria10.TamanhoModoMarcacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria10.TamanhoModoMarcacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria10.TamanhoModoVisualizacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria10.TamanhoModoVisualizacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria10.onAposSelecaoCor += new ucModeloMsgPublicitaria.AposSelecaoCor(this.ucModeloMsgPublicitaria_onAposSelecaoCor);
            // 
            // ucModeloMsgPublicitaria09
            // 
            this.ucModeloMsgPublicitaria09.Location = new Point(414, 245);
            this.ucModeloMsgPublicitaria09.Modo = ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples;
            this.ucModeloMsgPublicitaria09.Name = "ucModeloMsgPublicitaria09";
            this.ucModeloMsgPublicitaria09.Size = new Size(95, 20);
            this.ucModeloMsgPublicitaria09.TabIndex = 29;
            this.ucModeloMsgPublicitaria09.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria09.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria09.TamanhoModoMarcacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria09.TamanhoModoMarcacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria09.TamanhoModoVisualizacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria09.TamanhoModoVisualizacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria09.onAposSelecaoCor += new ucModeloMsgPublicitaria.AposSelecaoCor(this.ucModeloMsgPublicitaria_onAposSelecaoCor);
            // 
            // ucModeloMsgPublicitaria02
            // 
            this.ucModeloMsgPublicitaria02.Location = new Point(414, 56);
            this.ucModeloMsgPublicitaria02.Modo = ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples;
            this.ucModeloMsgPublicitaria02.Name = "ucModeloMsgPublicitaria02";
            this.ucModeloMsgPublicitaria02.Size = new Size(95, 20);
            this.ucModeloMsgPublicitaria02.TabIndex = 8;
            this.ucModeloMsgPublicitaria02.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria02.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria02.TamanhoModoMarcacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria02.TamanhoModoMarcacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria02.TamanhoModoVisualizacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria02.TamanhoModoVisualizacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria02.onAposSelecaoCor += new ucModeloMsgPublicitaria.AposSelecaoCor(this.ucModeloMsgPublicitaria_onAposSelecaoCor);
            // 
            // ucModeloMsgPublicitaria03
            // 
            this.ucModeloMsgPublicitaria03.Location = new Point(414, 83);
            this.ucModeloMsgPublicitaria03.Modo = ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples;
            this.ucModeloMsgPublicitaria03.Name = "ucModeloMsgPublicitaria03";
            this.ucModeloMsgPublicitaria03.Size = new Size(95, 20);
            this.ucModeloMsgPublicitaria03.TabIndex = 11;
            this.ucModeloMsgPublicitaria03.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria03.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria03.TamanhoModoMarcacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria03.TamanhoModoMarcacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria03.TamanhoModoVisualizacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria03.TamanhoModoVisualizacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria03.onAposSelecaoCor += new ucModeloMsgPublicitaria.AposSelecaoCor(this.ucModeloMsgPublicitaria_onAposSelecaoCor);
            // 
            // ucModeloMsgPublicitaria04
            // 
            this.ucModeloMsgPublicitaria04.Location = new Point(414, 110);
            this.ucModeloMsgPublicitaria04.Modo = ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples;
            this.ucModeloMsgPublicitaria04.Name = "ucModeloMsgPublicitaria04";
            this.ucModeloMsgPublicitaria04.Size = new Size(95, 20);
            this.ucModeloMsgPublicitaria04.TabIndex = 14;
            this.ucModeloMsgPublicitaria04.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria04.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria04.TamanhoModoMarcacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria04.TamanhoModoMarcacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria04.TamanhoModoVisualizacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria04.TamanhoModoVisualizacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria04.onAposSelecaoCor += new ucModeloMsgPublicitaria.AposSelecaoCor(this.ucModeloMsgPublicitaria_onAposSelecaoCor);
            // 
            // ucModeloMsgPublicitaria05
            // 
            this.ucModeloMsgPublicitaria05.Location = new Point(414, 137);
            this.ucModeloMsgPublicitaria05.Modo = ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples;
            this.ucModeloMsgPublicitaria05.Name = "ucModeloMsgPublicitaria05";
            this.ucModeloMsgPublicitaria05.Size = new Size(95, 20);
            this.ucModeloMsgPublicitaria05.TabIndex = 17;
            this.ucModeloMsgPublicitaria05.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria05.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria05.TamanhoModoMarcacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria05.TamanhoModoMarcacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria05.TamanhoModoVisualizacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria05.TamanhoModoVisualizacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria05.onAposSelecaoCor += new ucModeloMsgPublicitaria.AposSelecaoCor(this.ucModeloMsgPublicitaria_onAposSelecaoCor);
            // 
            // ucModeloMsgPublicitaria06
            // 
            this.ucModeloMsgPublicitaria06.Location = new Point(414, 164);
            this.ucModeloMsgPublicitaria06.Modo = ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples;
            this.ucModeloMsgPublicitaria06.Name = "ucModeloMsgPublicitaria06";
            this.ucModeloMsgPublicitaria06.Size = new Size(95, 20);
            this.ucModeloMsgPublicitaria06.TabIndex = 20;
            this.ucModeloMsgPublicitaria06.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria06.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria06.TamanhoModoMarcacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria06.TamanhoModoMarcacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria06.TamanhoModoVisualizacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria06.TamanhoModoVisualizacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria06.onAposSelecaoCor += new ucModeloMsgPublicitaria.AposSelecaoCor(this.ucModeloMsgPublicitaria_onAposSelecaoCor);
            // 
            // ucModeloMsgPublicitaria07
            // 
            this.ucModeloMsgPublicitaria07.Location = new Point(414, 191);
            this.ucModeloMsgPublicitaria07.Modo = ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples;
            this.ucModeloMsgPublicitaria07.Name = "ucModeloMsgPublicitaria07";
            this.ucModeloMsgPublicitaria07.Size = new Size(95, 20);
            this.ucModeloMsgPublicitaria07.TabIndex = 23;
            this.ucModeloMsgPublicitaria07.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria07.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria07.TamanhoModoMarcacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria07.TamanhoModoMarcacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria07.TamanhoModoVisualizacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria07.TamanhoModoVisualizacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria07.onAposSelecaoCor += new ucModeloMsgPublicitaria.AposSelecaoCor(this.ucModeloMsgPublicitaria_onAposSelecaoCor);
            // 
            // ucModeloMsgPublicitaria08
            // 
            this.ucModeloMsgPublicitaria08.Location = new Point(414, 218);
            this.ucModeloMsgPublicitaria08.Modo = ucModeloMsgPublicitaria.ModoEnum.VisualizacaoSimples;
            this.ucModeloMsgPublicitaria08.Name = "ucModeloMsgPublicitaria08";
            this.ucModeloMsgPublicitaria08.Size = new Size(95, 20);
            this.ucModeloMsgPublicitaria08.TabIndex = 26;
            this.ucModeloMsgPublicitaria08.TamanhoFonteCheia = 17F;
            this.ucModeloMsgPublicitaria08.TamanhoFonteSimples = 8F;
            this.ucModeloMsgPublicitaria08.TamanhoModoMarcacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria08.TamanhoModoMarcacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria08.TamanhoModoVisualizacaoCheia = new Size(210, 41);
            this.ucModeloMsgPublicitaria08.TamanhoModoVisualizacaoSimples = new Size(95, 26);
            this.ucModeloMsgPublicitaria08.onAposSelecaoCor += new ucModeloMsgPublicitaria.AposSelecaoCor(this.ucModeloMsgPublicitaria_onAposSelecaoCor);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(443, 1);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 24);
            this.label1.TabIndex = 2;
            this.label1.Tag = "117220";
            this.label1.Text = "CorXX";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbVisualizacao
            // 
            this.lbVisualizacao.AutoSize = true;
            this.lbVisualizacao.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbVisualizacao.Location = new Point(9, 362);
            this.lbVisualizacao.Name = "lbVisualizacao";
            this.lbVisualizacao.Size = new Size(94, 13);
            this.lbVisualizacao.TabIndex = 7;
            this.lbVisualizacao.Tag = "4006";
            this.lbVisualizacao.Text = "VisualizaçãoXX";
            // 
            // lbDisplay
            // 
            this.lbDisplay.AutoSize = true;
            this.lbDisplay.Location = new Point(9, 382);
            this.lbDisplay.Name = "lbDisplay";
            this.lbDisplay.Size = new Size(106, 13);
            this.lbDisplay.TabIndex = 8;
            this.lbDisplay.Tag = "4007";
            this.lbDisplay.Text = "Modelo do displayXX";
            // 
            // cbDisplay
            // 
            this.cbDisplay.ControleNavegacao = null;
            this.cbDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDisplay.FormattingEnabled = true;
            this.cbDisplay.Location = new Point(121, 379);
            this.cbDisplay.MaxLength = 30;
            this.cbDisplay.Name = "cbDisplay";
            this.cbDisplay.Obrigatorio = false;
            this.cbDisplay.Size = new Size(121, 21);
            this.cbDisplay.TabIndex = 9;
            this.cbDisplay.Tag = "4008";
            this.cbDisplay.ValidaMesmoInvisivelOuDisable = false;
            this.cbDisplay.SelectedIndexChanged += new EventHandler(this.cbDisplay_SelectedIndexChanged);
            // 
            // txtObservacao
            // 
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new Point(239, 19);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new Size(294, 39);
            this.txtObservacao.TabIndex = 5;
            this.txtObservacao.Tag = "";
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new Point(236, 4);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new Size(79, 13);
            this.lbObservacao.TabIndex = 4;
            this.lbObservacao.Tag = "4003";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new Point(123, 21);
            this.txtData.MaxLength = 0;
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new Size(102, 20);
            this.txtData.TabIndex = 3;
            this.txtData.Tag = "";
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new Point(120, 4);
            this.lbData.Name = "lbData";
            this.lbData.Size = new Size(106, 13);
            this.lbData.TabIndex = 2;
            this.lbData.Tag = "4002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new Point(15, 21);
            this.txtCodigo.MaxLength = 2;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.FProvedorValidacaoInteiros;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new Size(90, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.Tag = "";
            this.txtCodigo.TagErro = 4500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new Point(12, 4);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new Size(54, 13);
            this.lbCodigo.TabIndex = 0;
            this.lbCodigo.Tag = "4001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // displayBalanca
            // 
            this.displayBalanca.Image = ((Image)(resources.GetObject("displayBalanca.Image")));
            this.displayBalanca.Location = new Point(10, 406);
            this.displayBalanca.Mensagem = "tes";
            this.displayBalanca.Name = "displayBalanca";
            this.displayBalanca.PrimeiraLetra = 0;
            this.displayBalanca.Size = new Size(523, 61);
            this.displayBalanca.TabIndex = 10051;
            this.displayBalanca.TabStop = false;
            this.displayBalanca.VelocidadeAnimacao = 250;
            // 
            // FMensagemPublicitariaNegocio
            // 
            this.FMensagemPublicitariaNegocio.CamposCadastro = "*";
            this.FMensagemPublicitariaNegocio.CamposListaRegistro = "*";
            this.FMensagemPublicitariaNegocio.Chave = "MSG_CODIGO";
            this.FMensagemPublicitariaNegocio.Codigo = "";
            this.FMensagemPublicitariaNegocio.Conexao = null;
            this.FMensagemPublicitariaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FMensagemPublicitariaNegocio.Filtro = null;
            this.FMensagemPublicitariaNegocio.GroupBy = null;
            this.FMensagemPublicitariaNegocio.IndiceAtual = "";
            this.FMensagemPublicitariaNegocio.Join = null;
            this.FMensagemPublicitariaNegocio.ListaLinha = new MensagemLinhaTO[10];
            this.FMensagemPublicitariaNegocio.LogErro = null;
            this.FMensagemPublicitariaNegocio.MensagemErroCadastro = null;
            this.FMensagemPublicitariaNegocio.MensagemPublicitaria = new MensagemPublicitariaTO();
            this.FMensagemPublicitariaNegocio.NomeCampoSequencial = null;
            this.FMensagemPublicitariaNegocio.NovoRegistro = false;
            this.FMensagemPublicitariaNegocio.Ordem = "MSG_CODIGO";
            this.FMensagemPublicitariaNegocio.RealizaAuditoria = false;
            this.FMensagemPublicitariaNegocio.SalvarEmLote = false;
            this.FMensagemPublicitariaNegocio.StringConexao = null;
            this.FMensagemPublicitariaNegocio.Tabela = "tbMensagem";
            this.FMensagemPublicitariaNegocio.TabelaModoSupervisao = "";
            this.FMensagemPublicitariaNegocio.TabelaRegistrosEmLote = null;
            this.FMensagemPublicitariaNegocio.TrabalharDesconectado = true;
            this.FMensagemPublicitariaNegocio.Transaction = null;
            this.FMensagemPublicitariaNegocio.UltimaExcecao = null;
            this.FMensagemPublicitariaNegocio.UtilizaSP = false;
            this.FMensagemPublicitariaNegocio.ValorCampoSequencial = 0;
            this.FMensagemPublicitariaNegocio.onAposAlterar += new EventHandler(this.FMensagemPublicitariaNegocio_onAposAlterar);
            this.FMensagemPublicitariaNegocio.OnCadastroVazio += new EventHandler(this.mensagemPublicitariaNegocio_OnCadastroVazio);
            this.FMensagemPublicitariaNegocio.OnDadoAtualizado += new EventHandler(this.mensagemPublicitariaNegocio_OnDadoAtualizado);
            this.FMensagemPublicitariaNegocio.OnErroCadastro += new EventHandler(this.mensagemPublicitariaNegocio_OnErroCadastro);
            this.FMensagemPublicitariaNegocio.OnErroConexao += new EventHandler(this.mensagemPublicitariaNegocio_OnErroConexao);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // frCadMensagemPublicitaria
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(644, 554);
            this.ContaRegistros = true;
            this.Name = "frCadMensagemPublicitaria";
            this.Tag = "4000";
            this.Text = "Cadastro de Mensagens Publicitárias";
            this.Load += new EventHandler(this.frCadMensagemPublicitaria_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.pMensagemPai.ResumeLayout(false);
            this.pMensagemPai.PerformLayout();
            ((ISupportInitialize)(this.displayBalanca)).EndInit();
            ((ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
