/*
 * Edits generic text records through a maintenance form driven by navGeral, which moves over the
 * records of FTextoGenericoNegocio. The business object's events call PreencheTela to copy the
 * code, observation, change date and text onto the screen. Before a save, navGeral_AntesDeSalvar
 * checks the connection and the form data, then copies the screen back into the business object.
 * Two buttons rewrite the text left-aligned or centred, and each change or deletion queues a
 * process-10 log message for the logged-in store. The advanced search uses its own business
 * object, built from an XML layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Maintenance form for generic texts stored in tbTextoGenerico, keyed and ordered by
    /// GEN_CODIGO. The text is kept as fixed-width lines of 56 characters, at most 6 lines, as set
    /// on FEtiquetaProvedorValidacao.
    /// </summary>
    public class frCadTextoGenerico : frManutencao
    {
        #region Variáveis
        /// <summary>
        /// Business object set as navGeral.Cadastro in InitializeComponent, so navigator moves and
        /// saves act on it. PreencheTela reads the current record from it, and
        /// navGeral_AntesDeSalvar writes the screen values back into it.
        /// </summary>
        private TextoGenericoNegocio FTextoGenericoNegocio;
        /// <summary>
        /// Alignment last chosen by a button, starting at left. It is not stored with the record:
        /// it is only read by AlinhaTexto, right after a click handler sets it.
        /// </summary>
        private TipoAlinhamentoEnum FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
        private ValidacaoTextBox txtCodigo;
        private ValidacaoTextBox txtObservacao;
        private ValidacaoTextBox txtData;
        private Label lbData;
        private Label lbObservacao;
        private Label lbCodigo;
        private Label lbTextoGenerico;
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        private EtiquetaProvedorValidacao FEtiquetaProvedorValidacao;
        private Button btnTextoCentralizado;
        private Button btnTextoEsquerda;
        private System.ComponentModel.IContainer FComponents = null;
        private ValidacaoTextBox txtTextoGenerico;
        #endregion

        #region Métodos

        #region Constructor
        public frCadTextoGenerico()
        {
            try
            {
                // txtTextoGenerico is created inside InitializeComponent, so its TagErro can only
                // be set after this call. A failure at either step is logged and handled below
                // instead of escaping the constructor.
                InitializeComponent();

                //Passo o codigo de Erro neste momento
                txtTextoGenerico.TagErro = Convert.ToInt32("20005");
            }
            catch (Exception ex)
            {
                // Every catch in this form follows the same pattern. It logs the exception with
                // the class name, the current method name (read through reflection) and the
                // current user code, then passes the exception to TrataException.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion

        #region Funções Privadas
        private void PreencheTela()
        {
            // The width 56 here and in navGeral_AntesDeSalvar must match
            // QuantidadeCaracteresPorLinha. Otherwise stored lines are split at a different width
            // than the editor validates. For example, 112 stored characters give 2 lines.
            Int32 quantidadeLinhas =
                Formatacao.CalculaNumeroLinhas(56,
                FTextoGenericoNegocio.TextoGenerico);

            // The code is shown exactly as the business object holds it. Leading zeros are only
            // dropped for display after a save, in navGeral_AposSalvar.
            txtCodigo.Text = FTextoGenericoNegocio.Codigo;
            txtObservacao.Text = FTextoGenericoNegocio.Observacao;
            // The pattern uses the 24-hour clock and drops seconds and milliseconds, so a time of
            // 15:31:16 shows as 15:31.
            txtData.Text = FTextoGenericoNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
            // The same width of 56 and the line count computed above are passed in, with "\r\n" as
            // the separator, so the multiline box shows one row per stored line.
            txtTextoGenerico.Text =
                Formatacao.InsereQuebraDeLinha(FTextoGenericoNegocio.TextoGenerico,
                56, quantidadeLinhas, "\r\n");
        }
        #endregion

        #region Eventos

        private void textoGenericoNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                // The screen is still refilled from whatever the business object holds, so values
                // left over from the last record shown do not remain on screen.
                PreencheTela();

                // With no records there is nothing to align, so both alignment buttons stay
                // disabled until a record is included.
                btnTextoCentralizado.Enabled = false;
                btnTextoEsquerda.Enabled = false;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void textoGenericoNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
                // The record counter is refreshed on every data update, because inserts and
                // deletions change the total.
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void textoGenericoNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            // The base form shows the error. Unlike the other handlers, this call has no try/catch
            // around it.
            MostraErroCadastro();
        }

        private void textoGenericoNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                // The connection is checked before validation. Setting CancelaProximaAcao stops
                // the save, so nothing is copied into the business object when the link is down.
                if (!((AbstractNegocio)this.navGeral.Cadastro).ValidaConexao(true))
                {
                    this.navGeral.CancelaProximaAcao = true;
                    // The cancel flag is set before the message is shown. The save is therefore
                    // already stopped, whatever ErroConexao does.
                    ErroConexao();
                    return;
                }

                // When validation fails the save is cancelled and the business object keeps its
                // previous values.
                if (!ValidaDados())
                {
                    // The message is shown first and the cancel flag is set after it. If
                    // MostraMensagem throws, the catch below still cancels the save.
                    MostraMensagem(Int32.Parse("998"));
                    this.navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    // txtCodigo is disabled in InitializeComponent, so its value is the one set by
                    // the navigator or by PreencheTela, not one typed by the user.
                    FTextoGenericoNegocio.Codigo = txtCodigo.Text;
                    FTextoGenericoNegocio.Observacao = txtObservacao.Text;
                    // The change date always comes from the clock at save time, never from
                    // txtData, which is read-only.
                    FTextoGenericoNegocio.Data = DateTime.Now;
                    // This is the stored form. Each line is right-padded with spaces to 56
                    // characters and lines are joined by "\r\n". A 10-character first line is
                    // saved as those 10 characters plus 46 spaces.
                    FTextoGenericoNegocio.TextoGenerico =
                        Formatacao.PreencheEspacoBrancoDireitaLinha(txtTextoGenerico.Text,
                        56, "\r\n");
                }
            }
            catch (Exception ex)
            {
                // Any failure while copying fields also cancels the save, so a partly filled
                // object is not persisted.
                this.navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Counting goes through the navigator's current business object, not a fixed field.
        /// </summary>
        public override Int32 ObtemQuantidadeRegistros()
        {
            // The navigator's Cadastro must implement INegocio, or this cast throws. There is no
            // try/catch here, so any counting error goes back to the base form that called this
            // method.
            INegocio lNeg = (INegocio)this.navGeral.Cadastro;
            return lNeg.ContaRegistros();
        }

        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                // Ignoring an edit may drop a pending insert, so the counter is recounted.
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void btnTextoEsquerda_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty text is not aligned and the form state does not change.
                if (!string.IsNullOrEmpty(txtTextoGenerico.Text))
                {
                    // The navigator is put into insert/edit state before the text is rewritten, so
                    // re-alignment counts as an edit that has to be saved or ignored.
                    this.navGeral.EstadoInsercaoEdicao();
                    // The field is set before AlinhaTexto runs, because AlinhaTexto reads it to
                    // choose the alignment.
                    FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
                    AlinhaTexto();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void btnTextoCentralizado_Click(object sender, EventArgs e)
        {
            try
            {
                // This follows the same rules as the left-alignment button, including the edit
                // state being entered before the text changes.
                if (!string.IsNullOrEmpty(txtTextoGenerico.Text))
                {
                    this.navGeral.EstadoInsercaoEdicao();
                    FAlinhamentoTexto = TipoAlinhamentoEnum.Centralizado;
                    AlinhaTexto();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The whole text box is replaced by the aligned result, with lines rejoined by "\r\n". Any
        /// caret position or selection in the box is therefore lost.
        /// </summary>
        private void AlinhaTexto()
        {
            // Alignment uses the validator's line width, so the aligned text stays within what the
            // field accepts.
            txtTextoGenerico.Text =
                Formatacao.AlinharTexto(txtTextoGenerico.Text, FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha, FAlinhamentoTexto, "\r\n");
        }
        #endregion

        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            frPesquisaAvancada lPesquisaAvancada = null;
            try
            {
                LeitorXmlPesquisaAvancada lLeitor = new LeitorXmlPesquisaAvancada();
                // The search layout is read from this XML file. A failure while reading it goes to
                // the catch below, which leaves the result null.
                PesquisaAvancadaVO lPesqAvVO = lLeitor.ObtemPesquisaAvancada("XMLTextoGenerico.xml");
                // The advanced search gets its own business object for the logged-in store, so
                // searching does not move the form's current record.
                TextoGenericoNegocio lNegocio = new TextoGenericoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                lPesquisaAvancada =
                    new frPesquisaAvancada(lPesqAvVO);
                lPesquisaAvancada.ObjetoNegocio = lNegocio;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            // If building the search form fails, null is returned after the error is logged and
            // handled.
            return lPesquisaAvancada;
        }

        /// <summary>
        /// This pairs with textoGenericoNegocio_OnCadastroVazio, which disables the same two
        /// buttons.
        /// </summary>
        private void NavGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                // Including a record enables the alignment buttons again after an empty table
                // disabled them.
                btnTextoCentralizado.Enabled = true;
                btnTextoEsquerda.Enabled = true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
		{
            // Convert.ToInt32 runs before ControleNavegacao is detached. Text that fails to parse
            // therefore throws into the catch while txtCodigo is still bound to navGeral. The
            // field's MaxLength of 6 keeps normal input well within Int32.
            try
            {
                // An empty code is left untouched, since Convert.ToInt32 would throw on it.
                if (!string.IsNullOrEmpty(txtCodigo.Text))
                {
                    //Tira o sequencial da parte visual, fica apenas mostrando os números
                    Int32 lCodigo = Convert.ToInt32(txtCodigo.Text);
                    // The navigation control is detached while the code is rewritten and attached
                    // again afterwards, so this display-only rewrite runs without it bound to the
                    // field. For example, "000012" is shown as "12".
                    txtCodigo.ControleNavegacao = null;
                    txtCodigo.Text = lCodigo.ToString();
                    // Binding the control again makes later edits to the code go through navGeral
                    // once more.
                    txtCodigo.ControleNavegacao = this.navGeral;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex,
                    this.GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
		}

        private void frCadTextoGenerico_Load(object sender, EventArgs e)
        {
            // ConfiguraBotoes is skipped in the designer, where the runtime store and user context
            // are not available.
            if (!DesignMode)
            {
                this.ConfiguraBotoes(TipoDadoEnum.TextoGenerico, true);
            }
        }

        #region InitializeComponent
        /// <summary>
        /// FComponents is disposed only when disposing is true. base.Dispose always runs, for both
        /// managed and finalizer calls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (FComponents != null))
                FComponents.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and configures inherited panels and the navigator. The business
        /// object is created first because navGeral.Cadastro is assigned from it. The business
        /// object is bound to table tbTextoGenerico, keyed and ordered by GEN_CODIGO, and wired to
        /// the screen's event handlers. txtCodigo accepts up to 6 digits matching the regular
        /// expression. The text box uses Courier New, a fixed-width font, so each 56-character line
        /// lines up by column.
        /// </summary>
        private void InitializeComponent()
        {
            this.FTextoGenericoNegocio = new TextoGenericoNegocio();
            this.txtCodigo = new ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new InteirosProvedorValidacao();
            this.txtObservacao = new ValidacaoTextBox();
            this.txtData = new ValidacaoTextBox();
            this.lbData = new Label();
            this.lbObservacao = new Label();
            this.lbCodigo = new Label();
            this.lbTextoGenerico = new Label();
            this.btnTextoCentralizado = new System.Windows.Forms.Button();
            this.btnTextoEsquerda = new System.Windows.Forms.Button();
            this.txtTextoGenerico = new ValidacaoTextBox();
            this.FEtiquetaProvedorValidacao = new EtiquetaProvedorValidacao();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = FTextoGenericoNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(424, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 246);
            this.navGeral.TabIndex = 8;
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(514, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(160, 0);
            this.btnConsultaComplexa.TabIndex = 3;
            this.btnConsultaSimples.TabIndex = 2;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.txtTextoGenerico);
            this.pTraducao.Controls.Add(this.lbTextoGenerico);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(424, 246);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.btnTextoCentralizado);
            this.pPrincipal.Controls.Add(this.btnTextoEsquerda);
            this.pPrincipal.Size = new System.Drawing.Size(514, 276);
            this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
            this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnTextoEsquerda, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnTextoCentralizado, 0);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 246);
            this.pContador.Size = new System.Drawing.Size(514, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 6;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 5500;
            // 
            // FTextoGenericoNegocio
            // 
            this.FTextoGenericoNegocio.CamposCadastro = "*";
            this.FTextoGenericoNegocio.CamposListaRegistro = "*";
            this.FTextoGenericoNegocio.Chave = "GEN_CODIGO";
            this.FTextoGenericoNegocio.Codigo = "";
            this.FTextoGenericoNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FTextoGenericoNegocio.Data = new DateTime(2008, 5, 5, 15, 31, 16, 917);
            this.FTextoGenericoNegocio.Filtro = null;
            this.FTextoGenericoNegocio.IndiceAtual = "";
            this.FTextoGenericoNegocio.MensagemErroCadastro = null;
            this.FTextoGenericoNegocio.NomeCampoSequencial = null;
            this.FTextoGenericoNegocio.NovoRegistro = false;
            this.FTextoGenericoNegocio.NumeroUnidadeNegocio = 0;
            this.FTextoGenericoNegocio.Observacao = "";
            this.FTextoGenericoNegocio.Ordem = "GEN_CODIGO";
            this.FTextoGenericoNegocio.RealizaAuditoria = false;
            this.FTextoGenericoNegocio.SalvarEmLote = false;
            this.FTextoGenericoNegocio.StringConexao = null;
            this.FTextoGenericoNegocio.Tabela = "tbTextoGenerico";
            this.FTextoGenericoNegocio.TabelaModoSupervisao = "";
            this.FTextoGenericoNegocio.TabelaRegistrosEmLote = null;
            this.FTextoGenericoNegocio.TextoGenerico = "";
            this.FTextoGenericoNegocio.TrabalharDesconectado = true;
            this.FTextoGenericoNegocio.Transaction = null;
            this.FTextoGenericoNegocio.UltimaExcecao = null;
            this.FTextoGenericoNegocio.UtilizaConexaoMatriz = false;
            this.FTextoGenericoNegocio.UtilizaSP = false;
            this.FTextoGenericoNegocio.ValorCampoSequencial = 0;
            this.FTextoGenericoNegocio.onAposAlterar += new System.EventHandler(this.FTextoGenericoNegocio_onAposAlterar);
            this.FTextoGenericoNegocio.OnCadastroVazio += new System.EventHandler(this.textoGenericoNegocio_OnCadastroVazio);
            this.FTextoGenericoNegocio.OnDadoAtualizado += new System.EventHandler(this.textoGenericoNegocio_OnDadoAtualizado);
            this.FTextoGenericoNegocio.OnErroCadastro += new System.EventHandler(this.textoGenericoNegocio_OnErroCadastro);
            this.FTextoGenericoNegocio.OnErroConexao += new System.EventHandler(this.textoGenericoNegocio_OnErroConexao);
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new System.Drawing.Point(9, 39);
            this.txtCodigo.MaxLength = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(100, 20);
            this.txtCodigo.TabIndex = 4;
            this.txtCodigo.Tag = "";
            this.txtCodigo.TagErro = 5500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtObservacao
            // 
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new System.Drawing.Point(9, 87);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(400, 45);
            this.txtObservacao.TabIndex = 6;
            this.txtObservacao.Tag = "";
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(128, 39);
            this.txtData.MaxLength = 0;
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(102, 20);
            this.txtData.TabIndex = 5;
            this.txtData.Tag = "";
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(125, 21);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10032;
            this.lbData.Tag = "5002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(9, 71);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10030;
            this.lbObservacao.Tag = "5003";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(9, 21);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10028;
            this.lbCodigo.Tag = "5001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // lbTextoGenerico
            // 
            this.lbTextoGenerico.AutoSize = true;
            this.lbTextoGenerico.Location = new System.Drawing.Point(9, 136);
            this.lbTextoGenerico.Name = "lbTextoGenerico";
            this.lbTextoGenerico.Size = new System.Drawing.Size(92, 13);
            this.lbTextoGenerico.TabIndex = 10035;
            this.lbTextoGenerico.Tag = "5004";
            this.lbTextoGenerico.Text = "Texto genéricoXX";
            // 
            // btnTextoCentralizado
            // 
            this.btnTextoCentralizado.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignCenter;
            this.btnTextoCentralizado.BackgroundImageLayout = ImageLayout.Center;
            this.btnTextoCentralizado.Location = new System.Drawing.Point(474, 186);
            this.btnTextoCentralizado.Name = "btnTextoCentralizado";
            this.btnTextoCentralizado.Size = new System.Drawing.Size(32, 23);
            this.btnTextoCentralizado.TabIndex = 10048;
            this.btnTextoCentralizado.UseVisualStyleBackColor = true;
            this.btnTextoCentralizado.Click += new System.EventHandler(this.btnTextoCentralizado_Click);
            // 
            // btnTextoEsquerda
            // 
            this.btnTextoEsquerda.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignLeft;
            this.btnTextoEsquerda.BackgroundImageLayout = ImageLayout.Center;
            this.btnTextoEsquerda.Location = new System.Drawing.Point(431, 186);
            this.btnTextoEsquerda.Name = "btnTextoEsquerda";
            this.btnTextoEsquerda.Size = new System.Drawing.Size(32, 23);
            this.btnTextoEsquerda.TabIndex = 10047;
            this.btnTextoEsquerda.UseVisualStyleBackColor = true;
            this.btnTextoEsquerda.Click += new System.EventHandler(this.btnTextoEsquerda_Click);
            // 
            // txtTextoGenerico
            // 
            this.txtTextoGenerico.ControleNavegacao = this.navGeral;
            this.txtTextoGenerico.ExpressaoRegular = "";
            this.txtTextoGenerico.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTextoGenerico.Location = new System.Drawing.Point(9, 152);
            this.txtTextoGenerico.MaxLength = 0;
            this.txtTextoGenerico.Multiline = true;
            this.txtTextoGenerico.Name = "txtTextoGenerico";
            this.txtTextoGenerico.Obrigatorio = true;
            this.txtTextoGenerico.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Etiqueta;
            this.txtTextoGenerico.ProvedorValidacao = this.FEtiquetaProvedorValidacao;
            this.txtTextoGenerico.Size = new System.Drawing.Size(400, 90);
            this.txtTextoGenerico.TabIndex = 7;
            this.txtTextoGenerico.Tag = "";
            this.txtTextoGenerico.TagErro = 0;
            this.txtTextoGenerico.ValidaEmTempoDeDigitacao = true;
            // 
            // FEtiquetaProvedorValidacao
            // 
            this.FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha = 56;
            this.FEtiquetaProvedorValidacao.QuantidadeMaximaDeLinhas = 6;
            // 
            // frCadTextoGenerico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 325);
            this.ContaRegistros = true;
            this.Name = "frCadTextoGenerico";
            this.Tag = "5000";
            this.Text = "Cadastro de Textos GenéricosXX";
            this.Load += new System.EventHandler(this.frCadTextoGenerico_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region AoAlterar, AoExcluir
        /// <summary>
        /// This is raised by the business object after a change. It needs InformacoesMGV.LojaLogada
        /// to be set, and because there is no try/catch, an exception goes back to the code that
        /// raised the event.
        /// </summary>
        private void FTextoGenericoNegocio_onAposAlterar(object sender, EventArgs e)
        {
            // Each change queues a "not processed" log event for process 10, with no scale
            // involved.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).
                GeraLogProcesso10SemBalanca(
                    EventosLogEnumP10.EventoTextoGenericoAlterado,
                    RetornoMsgLogEnum.MSAutomaticaImportanteP10,
                    LogAlnolorMessageSituacaoEnum.NaoProcessado);
        }

        /// <summary>
        /// Unlike the change log, this handler is attached to navGeral.AposExcluir rather than to a
        /// business-object event. Like the change log, it has no try/catch.
        /// </summary>
        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // Deletion queues its own event, separate from the change event.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).
                GeraLogProcesso10SemBalanca(
                    EventosLogEnumP10.EventoTextoGenericoExcluido,
                    RetornoMsgLogEnum.MSAutomaticaImportanteP10,
                    LogAlnolorMessageSituacaoEnum.NaoProcessado);
        }

        #endregion
        #endregion
    }
}
