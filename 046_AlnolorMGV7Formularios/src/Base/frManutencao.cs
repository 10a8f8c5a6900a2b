/*
 * A base maintenance screen: a navigation control (navGeral) moves through a business record held
 * in navGeral.Cadastro, and a search bar above it locates records by code. On load it checks the
 * connection, translates the screen, opens on a code passed in by another screen or on the first
 * record, and refreshes an optional record counter. The simple search looks up the typed code, and
 * the advanced search looks up the code chosen in a dialog that a subclass supplies. After a
 * cancel the counter is refreshed and the current record is located again, and after a save the
 * counter is refreshed.
 */
namespace Alnolor.MGV7.Formularios.Base
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Persistencia;
    using Alnolor.Componentes;
    using Alnolor.Componentes.Logger;

    /// <summary>
    /// navGeral.Cadastro starts out null in InitializeComponent, so a derived screen must assign
    /// its business object before the form loads; the fields it adds belong in pTraducao, which
    /// navGeral controls as PanelControlado.
    /// </summary>
    public class frManutencao : frBase
    {
        // Translation tags of this screen's messages; their numbers are not in the tree.
        private static class MensagensEnum { public const int haCampoEmBranco = 0, naoGerarSomenteNrs = 1, cadastroSemReg = 2; }
        /// <summary>
        /// Visualizar is cast to int and passed to TraduzTag; the translated text is shown instead
        /// of a number when the count is negative.
        /// </summary>
        private enum TraducoesEnum { Visualizar }

        #region Private declarations

        #region Atributos

        /// <summary>
        /// Chave para pesquisa em tabelas.
        /// </summary>
        private string FChaveParaPesquisa = "";
        /// <summary>
        /// When false, the search text must parse as an int and is written back in normalized form,
        /// as in "0042" becoming "42".
        /// </summary>
        private bool FChavePesquisaAceitaAlfaNumerico = false;

        /// <summary>
        /// Informa se os registros serão contados ou não
        /// </summary>
        private bool FContaRegistros;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer FComponents = null;
        /// <summary>
        /// InitializeComponent links pTraducao to navGeral as its controlled panel and pConsulta as
        /// its search panel.
        /// </summary>
        public Alnolor.Componentes.Navegacao navGeral;
        protected System.Windows.Forms.Panel pConsulta;
        protected System.Windows.Forms.Label lbCodigoPesquisa;
        protected System.Windows.Forms.Panel pOrganizaBotoes;
        protected System.Windows.Forms.Button btnConsultaComplexa;
        protected System.Windows.Forms.Button btnConsultaSimples;
        private System.Windows.Forms.Label lbQuantidadeRegistrosText;
        private System.Windows.Forms.Label lbQuantidadeRegistros;
        protected System.Windows.Forms.Panel pTraducao;
        protected System.Windows.Forms.Panel pPrincipal;
        /// <summary>
        /// Visible only when ContaRegistros is true at load time.
        /// </summary>
        protected System.Windows.Forms.Panel pContador;
        private System.Windows.Forms.Panel pLinha;
        /// <summary>
        /// An error text already set on its ProvedorErros stops the simple search before any
        /// lookup.
        /// </summary>
        protected Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCmpPesquisa;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Public declarations

        #region Propriedades

        /// <summary>
        /// Aceita como parametro o código de pesquisa de abertura da tela
        /// que foi passado por outra tela.
        /// </summary>
        public string CodigoPesquisaAberturaTela { get; set; }

        /// <summary>
        /// Determinará se a contagem será feita ou não. Por padrão <c>false</c>.
        /// </summary>
        public bool ContaRegistros
        {
            get { return FContaRegistros; }
            set { FContaRegistros = value; }
        }

        /// <summary>
        /// Campo Chave para as consultas de manutenção. Se não for passado nenhuma
        /// será usado o PK do registro.
        /// </summary>
        public string ChaveParaPesquisa
        {
            get { return FChaveParaPesquisa; }
            set { FChaveParaPesquisa = value; }
        }

        /// <summary>
        /// Indica que a chave da pesquisa do campo aceita alfanumerico ou não.
        /// </summary>
        public bool ChavePesquisaAceitaAlfaNumerico
        {
            get { return FChavePesquisaAceitaAlfaNumerico; }
            set { FChavePesquisaAceitaAlfaNumerico = value; }
        }
        #endregion
        
        #region Construtores
        public frManutencao()
        {
            InitializeComponent();
            
            if (navGeral != null)
            {
                // The cancel handler is attached here, after InitializeComponent, because navGeral
                // is created there; AposSalvar is wired inside InitializeComponent instead.
                navGeral.AposIgnorar += new System.EventHandler(navGeral_AposIgnorar);
            }
        }
        #endregion

        #region Eventos

        #region frManutencao_Load
        /// <summary>
        /// Carrega a frManutencao
        /// </summary>
        private void frManutencao_Load(object sender, EventArgs e)
        {
            try
            {
                // Skips the connection check and translation while the form is being edited in the
                // designer.
                if (!this.DesignMode)
                {
                    if ((navGeral.Cadastro != null) && navGeral.Cadastro is AbstractNegocio)
                    {
                        if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                        {
                            // On a form opened with ShowDialog, setting DialogResult closes it, so
                            // a failed connection check ends the screen before anything is loaded.
                            DialogResult = DialogResult.Cancel;
                            return;
                        }
                    }

                    // Realiza a tradução
                    TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                    // Order matters: the counter panel is shown or hidden first, then the opening
                    // record is chosen, then the count is filled in.
                    pContador.Visible = FContaRegistros;
                    DefineRegistroAbertura();
                    AtualizaQuantidadeRegistros();
                }
            }
            catch (Exception ex)
            {
                // Every handler in this class uses the same pattern: it logs the exception with
                // the class and method name and the current user, then passes it to
                // TrataException.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion

        #region DefineRegistroAbertura
        private void DefineRegistroAbertura()
        {
            if (navGeral != null)
            {
                // A code from another screen is looked up by the record's own key
                // (Cadastro.Chave), not by ChaveParaPesquisa, and a failed lookup is not reported;
                // EstadoNavegacao then refreshes the navigation state.
                if (CodigoPesquisaAberturaTela != null && CodigoPesquisaAberturaTela != "" && navGeral.Cadastro != null)
                {
                    navGeral.Cadastro.Localiza(navGeral.Cadastro.Chave, CodigoPesquisaAberturaTela, null);
                    navGeral.EstadoNavegacao();
                }
                else
                    navGeral.FazPrimeiro();
            }
        }
        #endregion

        #region btnConsultaSimples_Click
        private void btnConsultaSimples_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    ErroConexao();
                    return;
                }

                Cadastro localiza = navGeral.Cadastro;
                // If validation has already flagged the box, the search returns without a message.
                if (txtCmpPesquisa.ProvedorErros.GetError(txtCmpPesquisa) != string.Empty)
                {
                    return;
                }

                if (txtCmpPesquisa.Text == string.Empty)
                {
                    // An empty box gets an error icon and a message, both built from the same tag.
                    txtCmpPesquisa.ProvedorErros.SetError(txtCmpPesquisa, TraducaoAlnolor.ObtemInstancia().TraduzTag(MensagensEnum.haCampoEmBranco));

                    MostraMensagem(MensagensEnum.haCampoEmBranco);
                }
                else
                {
                    if (!ChavePesquisaAceitaAlfaNumerico)
                    {
                        int nr;
                        // int.TryParse also accepts surrounding spaces and a sign, so " 42 "
                        // becomes "42" and "-5" stays "-5"; text such as "A1" shows a message and
                        // stops the search.
                        if (!int.TryParse(txtCmpPesquisa.Text, out nr))
                        {
                            MostraMensagem(MensagensEnum.naoGerarSomenteNrs);
                            return;
                        }
                        var codigoAux = nr.ToString();
                        txtCmpPesquisa.Text = codigoAux;
                    }

                    string Key;

                    // A blank or whitespace-only ChaveParaPesquisa falls back to the record's own
                    // key; otherwise the trimmed field name is used.
                    if (FChaveParaPesquisa.Trim().Length == 0)
                        Key = localiza.Chave;
                    else
                        Key = FChaveParaPesquisa.Trim();

                    // A failed lookup only shows a message; EstadoNavegacao runs in both cases so
                    // the buttons match whatever record is current.
                    if (!localiza.Localiza(Key, txtCmpPesquisa.Text.Trim(), null))
                    {
                        MostraMensagem(MensagensEnum.cadastroSemReg);
                    }

                    navGeral.EstadoNavegacao();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion

        #region btnConsultaComplexa_Click
        private void btnConsultaComplexa_Click(object sender, EventArgs e)
        {
            if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
            {
                ErroConexao();
                return;
            }

            try
            {
                Cadastro localiza = navGeral.Cadastro;
                // The base CriaFormularioPesquisaAvancada throws NotImplementedException, which
                // the catch below logs and handles, so a subclass must override it for this button
                // to work; a null result does nothing.
                var frPA = CriaFormularioPesquisaAvancada();
                if (frPA != null)
                {
                    if (frPA.ShowDialog() == DialogResult.OK)
                    {
                        string Key;
                        // Unlike the simple search, the fallback key comes from the dialog's own
                        // ObjetoNegocio rather than from navGeral.Cadastro.
                        if (FChaveParaPesquisa.Trim().Length == 0)
							Key = ((Cadastro)frPA.ObjetoNegocio).Chave;
                        else
                            Key = FChaveParaPesquisa.Trim();

                        // The lookup result is not checked here, so no not-found message appears
                        // for a code chosen in the dialog.
                        localiza.Localiza(Key, frPA.CodigoSelecionado, null);
                        navGeral.EstadoNavegacao();
                    }
                    // The dialog is disposed whether the user confirmed it or cancelled it.
                    frPA.Dispose();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion

        #region navGeral_AposIgnorar
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(false))
                {
                    ErroConexao();
                    return;
                }

                // The record is taken from the Navegacao that raised the event.
                var Cadastro = ((Navegacao)sender).Cadastro;
                // A count of 0 or less skips the lookup. That includes counting switched off,
                // which returns 0, and the base ObtemQuantidadeRegistros, which returns -1. With a
                // count of 12, the current Codigo is looked up again by Chave; if it is no longer
                // found, the screen moves to the first record.
                if (AtualizaQuantidadeRegistros() > 0 && Cadastro != null)
                {
                    if (Cadastro.Localiza(Cadastro.Chave, Cadastro.Codigo, null))
                    {
                        navGeral.EstadoNavegacao();
                    }
                    else
                    {
                        navGeral.FazPrimeiro();
                    }
                }
                // Validation errors are cleared whether or not a record was located again.
                LimpaErrosForm();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Shows the message text that the business object stored in MensagemErroCadastro.
        /// </summary>
        protected void MostraErroCadastro()
        {
            string msgErroCadastro = navGeral.Cadastro.MensagemErroCadastro;
            MostraMensagem(msgErroCadastro);
        }
        #endregion

        #region AtualizaQuantidadeRegistros
        /// <summary>
        /// Returns the count shown in the label, or 0 when counting is off. A negative count shows
        /// the translated Visualizar text and is returned as is. On an exception the label shows
        /// "-1" but 0 is returned, so callers testing for a count above 0 treat both cases as
        /// having no records.
        /// </summary>
        public int AtualizaQuantidadeRegistros()
        {
            TraducaoAlnolor gerenciaTraducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                if (ContaRegistros)
                {
                    int qtdReg = ObtemQuantidadeRegistros();

                    if (qtdReg < 0)
                    {
                        lbQuantidadeRegistros.Text = gerenciaTraducao.TraduzTag((int)TraducoesEnum.Visualizar);
                    }
                    else
                    {
                        lbQuantidadeRegistros.Text = qtdReg.ToString();
                    }
                    return qtdReg;
                }
                else
                    return 0;
            }
            catch (Exception)
            {
                lbQuantidadeRegistros.Text = "-1";
                return 0;
            }
        }

        /// <summary>
        /// Subclasses return the advanced search dialog; its ObjetoNegocio and CodigoSelecionado
        /// are read after it closes with OK.
        /// </summary>
        public virtual frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A negative value makes the counter show translated text instead of a number; subclasses
        /// override this to return a real count.
        /// </summary>
        public virtual int ObtemQuantidadeRegistros()
        {
            return -1;
        }
        #endregion

        #region navGeral_AposSalvar
        /// <summary>
        /// Keeps the counter current after a save, for example after an insert.
        /// </summary>
        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion

        #region txtCmpPesquisa_Leave
        /// <summary>
        /// Normalizes numeric text on leaving the box; non-numeric text is left unchanged and is
        /// rejected only when a simple search runs.
        /// </summary>
        private void txtCmpPesquisa_Leave(object sender, EventArgs e)
        {
            if (!ChavePesquisaAceitaAlfaNumerico)
            {
                int nr;
                if (int.TryParse(txtCmpPesquisa.Text, out nr))
                {
                    txtCmpPesquisa.Text = nr.ToString();
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads the settings of the logged-in store. If ListaCadManual maps tipoDado to false, a
        /// new EstadoBotoesNavegacao turns off insert, save and delete, the controlled panel is
        /// disabled as the caller asks, and DesabilitaOutrosControles runs. A missing key or a true
        /// value leaves the buttons unchanged.
        /// </summary>
        protected virtual void ConfiguraBotoes(TipoDadoEnum tipoDado, bool desabilitaPanelControlado = true)
        {
            try
            {
                var configuracao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                configuracao.CarregaConfiguracaoAtual();
                if (configuracao.FConfiguracaoAplicacaoTO.ListaCadManual.ContainsKey(tipoDado))
                {
                    if (!configuracao.FConfiguracaoAplicacaoTO.ListaCadManual[tipoDado])
                    {
                        EstadoBotoesNavegacao estadoBotoesNavegacao = new EstadoBotoesNavegacao();

                        navGeral.ConfigBotoesNavegacao = estadoBotoesNavegacao;
                        navGeral.ConfigBotoesNavegacao.botaoInclusao = false;
                        navGeral.ConfigBotoesNavegacao.botaoSalvar = false;
                        navGeral.ConfigBotoesNavegacao.botaoExcluir = false;
                        navGeral.DesabilitaPanelControlado = desabilitaPanelControlado;
                        navGeral.EstadoNavegacao();

                        DesabilitaOutrosControles();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Empty hook that ConfiguraBotoes calls after disabling manual entry; subclasses override
        /// it to lock their own controls.
        /// </summary>
        protected virtual void DesabilitaOutrosControles()
        {

        }

        private void txtCmpPesquisa_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) runs the simple search only when the box has non-blank text, so
            // the empty-field message comes only from clicking the button.
            if (e.KeyChar == (char)13)
            {
                if (txtCmpPesquisa.Text.Trim().Length > 0)
                {
                    btnConsultaSimples_Click(btnConsultaSimples, new EventArgs());
                }
            }
        }
        #endregion
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only FComponents is disposed here before the base form cleans up.
            if (disposing && (FComponents != null))
            {
                FComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new global::Alnolor.Componentes.RecursosEmBranco(typeof(frManutencao));
            this.navGeral = new Alnolor.Componentes.Navegacao();
            this.pTraducao = new System.Windows.Forms.Panel();
            this.pConsulta = new System.Windows.Forms.Panel();
            this.txtCmpPesquisa = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigoPesquisa = new System.Windows.Forms.Label();
            this.pOrganizaBotoes = new System.Windows.Forms.Panel();
            this.btnConsultaSimples = new System.Windows.Forms.Button();
            this.btnConsultaComplexa = new System.Windows.Forms.Button();
            this.lbQuantidadeRegistrosText = new System.Windows.Forms.Label();
            this.lbQuantidadeRegistros = new System.Windows.Forms.Label();
            this.pPrincipal = new System.Windows.Forms.Panel();
            this.pContador = new System.Windows.Forms.Panel();
            this.pLinha = new System.Windows.Forms.Panel();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.pContador.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = null;
            this.navGeral.CancelaProximaAcao = false;
            this.navGeral.CaptionExcluir = "004";
            this.navGeral.CausesValidation = false;
            this.navGeral.ConfigBotoesNavegacao = null;
            this.navGeral.DesabilitaPanelControlado = false;
            this.navGeral.Dock = System.Windows.Forms.DockStyle.Right;
            this.navGeral.EditControlado = null;
            this.navGeral.Formulario = null;
            this.navGeral.LabelStatus = null;
            this.navGeral.Location = new System.Drawing.Point(508, 0);
            this.navGeral.MensagemExcluir = "002";
            this.navGeral.ModoReadOnly = false;
            this.navGeral.Name = "navGeral";
            this.navGeral.PanelControlado = this.pTraducao;
            this.navGeral.PanelLocaliza = this.pConsulta;
            this.navGeral.Size = new System.Drawing.Size(90, 355);
            this.navGeral.TabIndex = 10005;
            this.navGeral.TextoAnterior = "";
            this.navGeral.TextoExcluir = "0023";
            this.navGeral.TextoIgnorar = "0024";
            this.navGeral.TextoIncluir = "0022";
            this.navGeral.TextoPrimeiro = "";
            this.navGeral.TextoProximo = "";
            this.navGeral.TextoSair = "0025";
            this.navGeral.TextoSalvar = "0021";
            this.navGeral.TextoUltimo = "";
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pTraducao
            // 
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Location = new System.Drawing.Point(0, 0);
            this.pTraducao.Name = "pTraducao";
            this.pTraducao.Size = new System.Drawing.Size(508, 355);
            this.pTraducao.TabIndex = 10020;
            // 
            // pConsulta
            // 
            this.pConsulta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(192)))));
            this.pConsulta.Controls.Add(this.txtCmpPesquisa);
            this.pConsulta.Controls.Add(this.lbCodigoPesquisa);
            this.pConsulta.Controls.Add(this.pOrganizaBotoes);
            this.pConsulta.Dock = System.Windows.Forms.DockStyle.Top;
            this.pConsulta.Location = new System.Drawing.Point(0, 0);
            this.pConsulta.Name = "pConsulta";
            this.pConsulta.Size = new System.Drawing.Size(598, 49);
            this.pConsulta.TabIndex = 10007;
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.CausesValidation = false;
            this.txtCmpPesquisa.ControleNavegacao = null;
            this.txtCmpPesquisa.ExpressaoRegular = "";
            this.txtCmpPesquisa.Location = new System.Drawing.Point(55, 14);
            this.txtCmpPesquisa.Name = "txtCmpPesquisa";
            this.txtCmpPesquisa.Obrigatorio = false;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtCmpPesquisa.ProvedorValidacao = null;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(319, 20);
            this.txtCmpPesquisa.TabIndex = 155561;
            this.txtCmpPesquisa.TagErro = 0;
            this.txtCmpPesquisa.ValidaEmTempoDeDigitacao = true;
            this.txtCmpPesquisa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCmpPesquisa_KeyPress);
            this.txtCmpPesquisa.Leave += new System.EventHandler(this.txtCmpPesquisa_Leave);
            // 
            // lbCodigoPesquisa
            // 
            this.lbCodigoPesquisa.AutoSize = true;
            this.lbCodigoPesquisa.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbCodigoPesquisa.Location = new System.Drawing.Point(4, 18);
            this.lbCodigoPesquisa.Name = "lbCodigoPesquisa";
            this.lbCodigoPesquisa.Size = new System.Drawing.Size(54, 13);
            this.lbCodigoPesquisa.TabIndex = 4;
            this.lbCodigoPesquisa.Tag = "39";
            this.lbCodigoPesquisa.Text = "CódigoXX";
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Controls.Add(this.btnConsultaSimples);
            this.pOrganizaBotoes.Controls.Add(this.btnConsultaComplexa);
            this.pOrganizaBotoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.pOrganizaBotoes.Location = new System.Drawing.Point(244, 0);
            this.pOrganizaBotoes.Name = "pOrganizaBotoes";
            this.pOrganizaBotoes.Size = new System.Drawing.Size(354, 49);
            this.pOrganizaBotoes.TabIndex = 155559;
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConsultaSimples.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.flashlight_search_16;
            this.btnConsultaSimples.Location = new System.Drawing.Point(168, 13);
            this.btnConsultaSimples.Name = "btnConsultaSimples";
            this.btnConsultaSimples.Size = new System.Drawing.Size(75, 23);
            this.btnConsultaSimples.TabIndex = 155558;
            this.btnConsultaSimples.Tag = "0026";
            this.btnConsultaSimples.Text = "ProcurarXX";
            this.btnConsultaSimples.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaSimples.UseVisualStyleBackColor = false;
            this.btnConsultaSimples.Click += new System.EventHandler(this.btnConsultaSimples_Click);
            // 
            // btnConsultaComplexa
            // 
            this.btnConsultaComplexa.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnConsultaComplexa.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnConsultaComplexa.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConsultaComplexa.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.search_16_h;
            this.btnConsultaComplexa.Location = new System.Drawing.Point(273, 13);
            this.btnConsultaComplexa.Name = "btnConsultaComplexa";
            this.btnConsultaComplexa.Size = new System.Drawing.Size(75, 23);
            this.btnConsultaComplexa.TabIndex = 155559;
            this.btnConsultaComplexa.Tag = "0027";
            this.btnConsultaComplexa.Text = "BuscaXX";
            this.btnConsultaComplexa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaComplexa.UseVisualStyleBackColor = false;
            this.btnConsultaComplexa.Click += new System.EventHandler(this.btnConsultaComplexa_Click);
            // 
            // lbQuantidadeRegistrosText
            // 
            this.lbQuantidadeRegistrosText.AutoSize = true;
            this.lbQuantidadeRegistrosText.BackColor = System.Drawing.Color.Transparent;
            this.lbQuantidadeRegistrosText.Location = new System.Drawing.Point(3, 8);
            this.lbQuantidadeRegistrosText.Name = "lbQuantidadeRegistrosText";
            this.lbQuantidadeRegistrosText.Size = new System.Drawing.Size(183, 13);
            this.lbQuantidadeRegistrosText.TabIndex = 10014;
            this.lbQuantidadeRegistrosText.Tag = "86003";
            this.lbQuantidadeRegistrosText.Text = "Quantidade de registros cadastrados:";
            // 
            // lbQuantidadeRegistros
            // 
            this.lbQuantidadeRegistros.AutoSize = true;
            this.lbQuantidadeRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbQuantidadeRegistros.Location = new System.Drawing.Point(192, 8);
            this.lbQuantidadeRegistros.Name = "lbQuantidadeRegistros";
            this.lbQuantidadeRegistros.Size = new System.Drawing.Size(19, 13);
            this.lbQuantidadeRegistros.TabIndex = 10015;
            this.lbQuantidadeRegistros.Text = "00";
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.pTraducao);
            this.pPrincipal.Controls.Add(this.navGeral);
            this.pPrincipal.Controls.Add(this.pContador);
            this.pPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPrincipal.Location = new System.Drawing.Point(0, 49);
            this.pPrincipal.Name = "pPrincipal";
            this.pPrincipal.Size = new System.Drawing.Size(598, 385);
            this.pPrincipal.TabIndex = 0;
            // 
            // pContador
            // 
            this.pContador.Controls.Add(this.lbQuantidadeRegistrosText);
            this.pContador.Controls.Add(this.pLinha);
            this.pContador.Controls.Add(this.lbQuantidadeRegistros);
            this.pContador.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pContador.Location = new System.Drawing.Point(0, 355);
            this.pContador.Name = "pContador";
            this.pContador.Size = new System.Drawing.Size(598, 30);
            this.pContador.TabIndex = 10019;
            // 
            // pLinha
            // 
            this.pLinha.BackColor = System.Drawing.Color.Silver;
            this.pLinha.Dock = System.Windows.Forms.DockStyle.Top;
            this.pLinha.Location = new System.Drawing.Point(0, 0);
            this.pLinha.Name = "pLinha";
            this.pLinha.Size = new System.Drawing.Size(598, 1);
            this.pLinha.TabIndex = 10019;
            // 
            // frManutencao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(598, 434);
            this.ControlBox = false;
            this.Controls.Add(this.pPrincipal);
            this.Controls.Add(this.pConsulta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frManutencao";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmManutencao";
            this.Load += new System.EventHandler(this.frManutencao_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pPrincipal.ResumeLayout(false);
            this.pContador.ResumeLayout(false);
            this.pContador.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
