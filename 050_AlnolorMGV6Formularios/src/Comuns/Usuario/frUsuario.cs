/*
 * Provides the maintenance screen for system users: login, name, password and confirmation,
 * security policy, blocked flag, notes, profiles and password history. A base form drives it
 * through the navGeral navigator, whose Cadastro is FUsuarioNegocio. When a record is loaded, the
 * record's transfer object is copied into the controls, and the profile checklist and password
 * history are filled from the code and login just written. Before saving, the form checks the
 * connection, the fields, login uniqueness, that at least one profile is chosen and the password
 * rules. Any failure cancels the pending action; otherwise the control values are written back
 * into FUsuarioNegocio for the navigator to persist. After a save or delete, a process log entry
 * is written, but only when a store is logged in.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio;
using Alnolor.MGV6.Formularios.Comuns.Politicas; 
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Formularios.Controles.Enums;
using Alnolor.MGV6.Formularios.Controles.Validacoes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV6.Formularios.Comuns.Usuario
{
    /// <summary>
    /// Cadastro de Usuário.
    /// Data de criação: 09/11/2007.
    /// </summary>
    public class frUsuario : frManutencaoCad
    {
        private Controles.ValidacaoTextBox txtCodigo;
        private System.Windows.Forms.Label lbCodigo;
        private Controles.ValidacaoTextBox txtDataAlteracao;
        private System.Windows.Forms.Label lbDataAlteracao;
        private Controles.ValidacaoTextBox txtInformacoes;
        private System.Windows.Forms.Label lbObservacao;
        private System.Windows.Forms.Label label2;
        private Controles.ValidacaoTextBox txtSenha;
        private System.Windows.Forms.Label label1;
        private Controles.ValidacaoTextBox txtLogin;
        private System.Windows.Forms.Label label3;
        private Controles.ValidacaoTextBox txtConfirmaSenha;
        private System.Windows.Forms.Label label4;
        private Controles.ValidacaoTextBox txtNome;
        private System.Windows.Forms.GroupBox gbPerfisUsuario;
        private Controles.CustomCheckedListBox ckPerfil;
        private System.Windows.Forms.GroupBox gbHistorico;
        private System.Windows.Forms.GroupBox grpAcesso;
        private Controles.ValidacaoComboBox cbBloqueado;
        private System.Windows.Forms.Label lbBloqueado;
        private System.Windows.Forms.DataGridView dGridHistoricoSenhas;
        private Controles.ValidacaoComboBox cbPolitica;
        private System.Windows.Forms.Label label5;
        private Button btnPoliticas;
        /// <summary>
        /// Business object bound to navGeral.Cadastro in InitializeComponent; its FUsuarioTO holds
        /// the record being shown and edited, and its FListaPerfisUsuario receives the checked
        /// profiles on save.
        /// </summary>
        public UsuarioNegocio FUsuarioNegocio;
        private Controles.ValidacaoTextBox txtDataUltimoAcesso;
        private System.Windows.Forms.Label label6;
        private DataGridViewTextBoxColumn ColumnSenha;
        private DataGridViewTextBoxColumn ColumnData;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public frUsuario()
        {
            InitializeComponent();

            // Controls must exist before the combos are filled, so this runs after
            // InitializeComponent. The policies button is enabled only when the current user has
            // the AAbaixoLogin access level.
            this.XmlPesquisaAvancada = "XMLUsuario.xml";
            this.cbBloqueado.PreencheComEnum(typeof(SimNaoEnum));
            this.PreenchePoliticasUser();
            this.btnPoliticas.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.AAbaixoLogin);
        }

        /// <summary>
        /// Runs each time the base form loads a record, copying FUsuarioTO into the controls.
        /// </summary>
        private void frUsuario_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            this.txtCodigo.Text = FUsuarioNegocio.Codigo.ToString();
            this.txtInformacoes.Text = this.FUsuarioNegocio.FUsuarioTO.Informacao;
            this.txtDataAlteracao.Text = this.FUsuarioNegocio.FUsuarioTO.Data.ToString("dd/MM/yyyy - HH:mm");
            this.txtLogin.Text = this.FUsuarioNegocio.FUsuarioTO.Login.ToString();
            // The stored password is put in both boxes, so saving an unchanged record passes the
            // confirmation check without retyping.
            this.txtSenha.Text = this.FUsuarioNegocio.FUsuarioTO.Senha;
            this.txtConfirmaSenha.Text = this.FUsuarioNegocio.FUsuarioTO.Senha;
            this.txtNome.Text = this.FUsuarioNegocio.FUsuarioTO.Nome;
            
            // A missing last-access date shows as an empty box rather than a formatted date.
            if (!this.FUsuarioNegocio.FUsuarioTO.DataUltimoAcesso.HasValue)
                this.txtDataUltimoAcesso.Text = string.Empty;
            else
                this.txtDataUltimoAcesso.Text = this.FUsuarioNegocio.FUsuarioTO.DataUltimoAcesso.Value.ToString("dd/MM/yyyy - HH:mm");

            // A record with no policy clears the combo selection; otherwise the code is matched
            // against ValueMember "Codigo" as a string.
            if (!this.FUsuarioNegocio.FUsuarioTO.CodigoPoliticaSeguranca.HasValue)
                this.cbPolitica.SelectedIndex = -1;
            else
                this.cbPolitica.SelectedValue = this.FUsuarioNegocio.FUsuarioTO.CodigoPoliticaSeguranca.ToString();

            // Estado 2 shows as blocked and every other value as not blocked; on save the form
            // writes back only 2 or 1.
            if (FUsuarioNegocio.FUsuarioTO.Estado == 2)
                cbBloqueado.SelectedValue = SimNaoEnum.Sim;
            else
                cbBloqueado.SelectedValue = SimNaoEnum.Nao;

            // The ADMING account keeps its login, name, blocked flag and profiles locked.
            if (this.FUsuarioNegocio.FUsuarioTO.Login.Equals("ADMING"))
            {
                this.txtLogin.Enabled = false;
                this.txtNome.Enabled = false;
                this.cbBloqueado.Enabled = false;
                this.ckPerfil.Enabled = false;
            }
            else
            {
                // The same form instance moves between records, so the locks applied for ADMING
                // must be lifted for any other login.
                this.txtLogin.Enabled = true;
                this.txtNome.Enabled = true;
                this.cbBloqueado.Enabled = true;
                this.ckPerfil.Enabled = true;
            }

            // These calls read txtCodigo.Text and txtLogin.Text, so they must run after those
            // boxes are set above.
            PreencheListaPerfil();
            PreencheHistoricoSenhas();
            navGeral.EstadoNavegacao();
        }

        private void PreencheListaPerfil()
        {
            PerfilUsuarioNegocio perfilNegocio = new PerfilUsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            // The code box is parsed with a fallback of 0, so a blank or non-numeric code asks for
            // profiles as code 0. Each returned profile tells through AcessoCalculado whether it
            // starts checked.
            List<PerfilUsuarioTO> lstPerfis = perfilNegocio.SelecionaPerfisDisponiveis(Metodos.TryConvert(txtCodigo.Text, 0));

            ckPerfil.DataSource = lstPerfis;
            ckPerfil.DisplayMember = "DescricaoTO";
            ckPerfil.ValueMember = "Codigo";

            PerfilUsuarioTO lPerfilUsuarioTO;
            // Every item's checked state is set explicitly, so checks from the previous record
            // never carry over.
            for (int i = 0; i < ckPerfil.Items.Count; i++)
            {
                lPerfilUsuarioTO = ckPerfil.Items[i] as PerfilUsuarioTO;
                if (lPerfilUsuarioTO.AcessoCalculado)
                    ckPerfil.SetItemChecked(i, true);
                else
                    ckPerfil.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Reloads the policy combo from the business layer; it is also called again after the
        /// policies dialog closes, so edits made there appear.
        /// </summary>
        private void PreenchePoliticasUser()
        {
            PoliticaSegurancaUserNegocio politicasNeg = new PoliticaSegurancaUserNegocio(InformacoesMGV.CodigoLojaOuMatriz());

            List<AbstractTO> listaPoliticas = politicasNeg.SelecionaTOs();

            this.cbPolitica.DataSource = listaPoliticas;
            this.cbPolitica.DisplayMember = "DescricaoTO";
            this.cbPolitica.ValueMember = "Codigo";
        }

        private void PreencheHistoricoSenhas()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            HistoricoSenhasUsuarioNegocio historicoSenhasUserNeg = new HistoricoSenhasUsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            // Passes the constant 20 and the login shown in the box to the history query.
            List<HistoricoSenhasUsuarioTO> listaHistorico = historicoSenhasUserNeg.ConsultaHistorico(20, this.txtLogin.Text);

            // With auto-generation off, only the two designer columns appear, bound by
            // DataPropertyName; column 0 is the hidden password column and column 1 is the date.
            this.dGridHistoricoSenhas.AutoGenerateColumns = false;
            this.dGridHistoricoSenhas.Columns[0].HeaderText = traducao.TraduzTag(((int)TagEnum.TAG45006));
            this.dGridHistoricoSenhas.Columns[1].HeaderText = traducao.TraduzTag(((int)TagEnum.TAG115199));
            this.dGridHistoricoSenhas.DataSource = listaHistorico;
        }

        /// <summary>
        /// Hooked to navGeral.AntesDeSalvar. Setting CancelaProximaAcao is how this handler stops
        /// the save. On success it only fills FUsuarioNegocio; the navigator does the persisting.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            bool temErro;
            UsuarioNegocio clUNegocio;
            UsuarioTO clUTO;
            SenhaNegocio clSenhaNegocio;
            int erroTag = default(int);

            try
            {
                this.ErrorProviderCad.Clear();

                // Without a connection nothing else is checked; the save is cancelled and the
                // connection error shown.
                if (!((AbstractNegocio)navGeral.Cadastro).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                // Base-form field validation runs first; the checks below can only add errors.
                temErro = !this.ValidaDados();

                clUNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                clUTO = clUNegocio.ConsultaUsuarioPorLogin(this.txtLogin.Text.Trim());

                // Flags the login when no user has it and the code box is empty, or when another
                // user (different code) already has it. Example: user "5" already has login ANA,
                // so editing user "7" to ANA fails.
                if ((clUTO == null && this.txtCodigo.Text.Length == 0) ||
                    (clUTO != null && (!clUTO.Codigo.Equals(this.txtCodigo.Text.Trim()) && clUTO.Login.Equals(this.txtLogin.Text.Trim()))))
                {
                    temErro = true;
                    this.ErrorProviderCad.SetError(this.txtLogin, traducao.TraduzTag(((int)TagEnum.TAG115252)));
                }

                if (ckPerfil.CheckedItems.Count <= 0)
                {
                    temErro = true;
                    this.ErrorProviderCad.SetError(ckPerfil, traducao.TraduzTag(((int)TagEnum.TAG101)));
                }

                // Password rules are checked only when everything else passed, so their message
                // never competes with the field errors above.
                if (!temErro)
                {
                    clSenhaNegocio = new SenhaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                    try
                    {
                        // ValidaSenha may report failure in two ways: by returning false with a
                        // tag in erroTag, or by throwing.
                        if (!(clSenhaNegocio.ValidaSenha(this.txtSenha.Text, this.txtConfirmaSenha.Text, this.txtLogin.Text, Convert.ToInt32(this.cbPolitica.SelectedValue), this.txtNome.Text, ref erroTag)))
                        {
                            temErro = true;
                            this.ErrorProviderCad.SetError(this.txtConfirmaSenha, traducao.TraduzTag(erroTag));                            
                        }
                    }
                    catch (Exception ex)
                    {
                        // A confirmation exception is placed on the confirmation box. Other
                        // messages are read as numeric tags; TAG40161 points at the name and any
                        // other tag at the password. A non-numeric message makes Convert.ToInt32
                        // throw, and the outer catch handles it.
                        temErro = true;
                        if (ex is Alnolor.MGV6.Comuns.Exceptions.ConfirmacaoSenhaException)
                        {
                            this.ErrorProviderCad.SetError(this.txtConfirmaSenha, traducao.TraduzTag(ex.Message));
                        }
                        else if(((TagEnum)(Convert.ToInt32(ex.Message))) == TagEnum.TAG40161)
                        {
                            this.ErrorProviderCad.SetError(this.txtNome, traducao.TraduzTag(ex.Message));
                        }
                        else
                        {
                            this.ErrorProviderCad.SetError(this.txtSenha, traducao.TraduzTag(ex.Message));
                        }
                    }
                }

                if (temErro)
                {
                    // Shows one summary message, cancels the save and keeps the navigator in
                    // insert/edit state so the user can correct the fields.
                    MostraMensagem((int)TagEnum.TAG998);
                    navGeral.CancelaProximaAcao = true;
                    navGeral.EstadoInsercaoEdicao();
                }
                else
                {
                    UsuarioTO usrTo = FUsuarioNegocio.FUsuarioTO;

                    // The code goes both to the business object and to its TO. The change date is
                    // stamped with the current local time.
                    FUsuarioNegocio.Codigo = this.txtCodigo.Text;
                    usrTo.Codigo = this.txtCodigo.Text;
                    usrTo.Data = DateTime.Now;
                    usrTo.Informacao = this.txtInformacoes.Text.Trim();
                    usrTo.Login = this.txtLogin.Text.Trim();
                    usrTo.Senha = this.txtSenha.Text.Trim();
                    usrTo.Nome = this.txtNome.Text.Trim();
                    // Every successful save resets the attempt counter to 0.
                    usrTo.ContadorTentativas = 0;

                    if (((SimNaoEnum)(this.cbBloqueado.SelectedValue)) == SimNaoEnum.Sim)
                        usrTo.Estado = 2;
                    else
                        usrTo.Estado = 1;
                    // With no policy selected, the TO keeps whatever policy code it already had.
                    if (this.cbPolitica.SelectedValue != null)
                        usrTo.CodigoPoliticaSeguranca = Convert.ToInt32(this.cbPolitica.SelectedValue);

                    // A fresh list of the checked items is handed over, so later UI changes do not
                    // alter what gets saved.
                    List<PerfilUsuarioTO> lstPerfis = new List<PerfilUsuarioTO>();

                    foreach (PerfilUsuarioTO clPerfilUsuarioTO in ckPerfil.CheckedItems)
                    {
                        lstPerfis.Add(clPerfilUsuarioTO);
                    }

                    FUsuarioNegocio.FListaPerfisUsuario = lstPerfis;
                }
            }
            catch (Exception ex)
            {
                // Unexpected errors are logged with the current user's code, and the save is
                // cancelled before the exception is shown.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                navGeral.CancelaProximaAcao = true;
                TrataException(ex);
            }
        }

        /// <summary>
        /// After a save the navigator's record code, which for a new user is the one just assigned,
        /// is shown in the code box.
        /// </summary>
        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            this.txtCodigo.Text = navGeral.Cadastro.Codigo;

            if (InformacoesMGV.LojaLogada != null)
                LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.ConsultaRemotaPerfilSalvo, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageNegocio.SituacaoEnum.SaidaProgramada);
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so CheckedItems.Count still holds the
        /// old count. A count of 0 means the first box is being checked, and the "no profile" error
        /// is cleared.
        /// </summary>
        private void ckPerfil_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
            if (ckPerfil.CheckedItems.Count <= 0)
            {
                this.ErrorProviderCad.SetError(ckPerfil, string.Empty);
            }
        }

        /// <summary>
        /// Opens the policies dialog modally, then reloads the combo. It tries to keep the previous
        /// position, clamped to the new list: index 3 with only 2 items left becomes 1, and a
        /// previous -1 stays unselected.
        /// </summary>
        private void btnPoliticas_Click(object sender, EventArgs e)
        {
            if (!((AbstractNegocio)navGeral.Cadastro).ValidaConexao(true))
            {
                ErroConexao();
            }
            else
            {
                int selecionado = this.cbPolitica.SelectedIndex;
                using (frPoliticasUser frPolUser = new frPoliticasUser())
                    frPolUser.ShowDialog();
                this.PreenchePoliticasUser();
                if (this.cbPolitica.Items.Count > 0)
                    this.cbPolitica.SelectedIndex = Math.Min(selecionado, this.cbPolitica.Items.Count - 1);
            }
        }

        private void txtSenha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == char.Parse(" "))
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                String sTagErroEspaço = traducao.TraduzTag(((int)TagEnum.TAG115463).ToString()); //Senha/login não pode ter espaços.
                Alnolor.MGV6.Comuns.Mensagem.Exclamacao(this, sTagErroEspaço);
                e.SuppressKeyPress = true;                                                               
            }
        }

        private void txtConfirmaSenha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == char.Parse(" "))
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                String sTagErroEspaço = traducao.TraduzTag(((int)TagEnum.TAG115463).ToString()); //Senha/login não pode ter espaços.
                Alnolor.MGV6.Comuns.Mensagem.Exclamacao(this, sTagErroEspaço);
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Rejects a typed space in the password box with a message; Handled keeps the character
        /// out of the text.
        /// </summary>
        private void txtSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == char.Parse(" "))
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                String sTagErroEspaço = traducao.TraduzTag(((int)TagEnum.TAG115463).ToString()); //Senha/login não pode ter espaços.
                Alnolor.MGV6.Comuns.Mensagem.Exclamacao(this, sTagErroEspaço);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same space rejection for the confirmation box, so both passwords stay comparable.
        /// </summary>
        private void txtConfirmaSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == char.Parse(" "))
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                String sTagErroEspaço = traducao.TraduzTag(((int)TagEnum.TAG115463).ToString()); //Senha/login não pode ter espaços.
                Alnolor.MGV6.Comuns.Mensagem.Exclamacao(this, sTagErroEspaço);
                e.Handled = true;
            }
        }

        /// <summary>
        /// After a delete the navigator moves to the previous record before the log entry is
        /// written.
        /// </summary>
        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            this.navGeral.FazAnterior();
            if (InformacoesMGV.LojaLogada != null)
                LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.ConsultaRemotaPerfilExcluido, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageNegocio.SituacaoEnum.SaidaProgramada);
        }

        /// <summary>
        /// A new record starts with every field editable, even if the previous record was ADMING
        /// and had them locked.
        /// </summary>
        private void navGeral_AntesDeInserir(object sender, EventArgs e)
        {
            txtLogin.Enabled = true;
            txtNome.Enabled = true;
            cbBloqueado.Enabled = true;
            ckPerfil.Enabled = true;
        }
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Forms Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtCodigo = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtDataAlteracao = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbDataAlteracao = new System.Windows.Forms.Label();
            this.txtInformacoes = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLogin = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSenha = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.FUsuarioNegocio = new Alnolor.MGV6.Negocio.Persistencia.UsuarioNegocio();
            this.label3 = new System.Windows.Forms.Label();
            this.txtConfirmaSenha = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNome = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.gbPerfisUsuario = new System.Windows.Forms.GroupBox();
            this.ckPerfil = new Alnolor.MGV6.Formularios.Controles.CustomCheckedListBox();
            this.gbHistorico = new System.Windows.Forms.GroupBox();
            this.dGridHistoricoSenhas = new System.Windows.Forms.DataGridView();
            this.grpAcesso = new System.Windows.Forms.GroupBox();
            this.btnPoliticas = new System.Windows.Forms.Button();
            this.cbPolitica = new Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.lbBloqueado = new System.Windows.Forms.Label();
            this.cbBloqueado = new Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtDataUltimoAcesso = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ColumnSenha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.gbPerfisUsuario.SuspendLayout();
            this.gbHistorico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridHistoricoSenhas)).BeginInit();
            this.grpAcesso.SuspendLayout();
            this.SuspendLayout();
            //
            // navGeral
            //
            this.navGeral.Cadastro = this.FUsuarioNegocio;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(699, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 456);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AntesDeInserir += new System.EventHandler(this.navGeral_AntesDeInserir);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            //
            // pConsulta
            //
            this.pConsulta.Size = new System.Drawing.Size(789, 49);
            //
            // lbCodigoPesquisa
            //
            this.lbCodigoPesquisa.Size = new System.Drawing.Size(47, 13);
            this.lbCodigoPesquisa.Tag = ((object)("115194"));
            this.lbCodigoPesquisa.Text = "LoginXX";
            //
            // pOrganizaBotoes
            //
            this.pOrganizaBotoes.Location = new System.Drawing.Point(435, 0);
            //
            // pTraducao
            //
            this.pTraducao.Controls.Add(this.txtDataUltimoAcesso);
            this.pTraducao.Controls.Add(this.label6);
            this.pTraducao.Controls.Add(this.cbBloqueado);
            this.pTraducao.Controls.Add(this.lbBloqueado);
            this.pTraducao.Controls.Add(this.grpAcesso);
            this.pTraducao.Controls.Add(this.gbHistorico);
            this.pTraducao.Controls.Add(this.gbPerfisUsuario);
            this.pTraducao.Controls.Add(this.label4);
            this.pTraducao.Controls.Add(this.txtNome);
            this.pTraducao.Controls.Add(this.txtInformacoes);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Size = new System.Drawing.Size(699, 456);
            //
            // pPrincipal
            //
            this.pPrincipal.Size = new System.Drawing.Size(789, 486);
            //
            // pContador
            //
            this.pContador.Location = new System.Drawing.Point(0, 456);
            this.pContador.Size = new System.Drawing.Size(789, 30);
            //
            // txtCmpPesquisa
            //
            this.txtCmpPesquisa.MaxLength = 20;
            //
            // txtCodigo
            //
            this.txtCodigo.BackColor = System.Drawing.SystemColors.Menu;
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(7, 32);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(54, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.TagErro = 11999;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;

            //
            // lbCodigo
            //
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(7, 16);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10091;
            this.lbCodigo.Tag = ((object)("2001"));
            this.lbCodigo.Text = "CódigoXX";
            //
            // txtDataAlteracao
            //
            this.txtDataAlteracao.CausesValidation = false;
            this.txtDataAlteracao.ControleNavegacao = this.navGeral;
            this.txtDataAlteracao.Enabled = false;
            this.txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataAlteracao.Location = new System.Drawing.Point(242, 32);
            this.txtDataAlteracao.MaxLength = 0;
            this.txtDataAlteracao.Name = "txtDataAlteracao";
            this.txtDataAlteracao.Obrigatorio = false;
            this.txtDataAlteracao.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            this.txtDataAlteracao.ProvedorValidacao = null;
            this.txtDataAlteracao.ReadOnly = true;
            this.txtDataAlteracao.Size = new System.Drawing.Size(107, 20);
            this.txtDataAlteracao.TabIndex = 3;
            this.txtDataAlteracao.TabStop = false;
            this.txtDataAlteracao.TagErro = 0;
            this.txtDataAlteracao.Text = "27/03/2008 - 15:45";
            this.txtDataAlteracao.ValidaEmTempoDeDigitacao = true;

            //
            // lbDataAlteracao
            //
            this.lbDataAlteracao.AutoSize = true;
            this.lbDataAlteracao.Location = new System.Drawing.Point(239, 16);
            this.lbDataAlteracao.Name = "lbDataAlteracao";
            this.lbDataAlteracao.Size = new System.Drawing.Size(106, 13);
            this.lbDataAlteracao.TabIndex = 10092;
            this.lbDataAlteracao.Tag = ((object)("2002"));
            this.lbDataAlteracao.Text = "Data de alteraçãoXX";
            //
            // txtInformacoes
            //
            this.txtInformacoes.ControleNavegacao = this.navGeral;
            this.txtInformacoes.ExpressaoRegular = "";
            this.txtInformacoes.Location = new System.Drawing.Point(396, 22);
            this.txtInformacoes.MaxLength = 400;
            this.txtInformacoes.Multiline = true;
            this.txtInformacoes.Name = "txtInformacoes";
            this.txtInformacoes.Obrigatorio = false;
            this.txtInformacoes.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtInformacoes.ProvedorValidacao = null;
            this.txtInformacoes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInformacoes.Size = new System.Drawing.Size(282, 123);
            this.txtInformacoes.TabIndex = 11;
            this.txtInformacoes.TagErro = 0;
            this.txtInformacoes.ValidaEmTempoDeDigitacao = true;

            //
            // lbObservacao
            //
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(393, 6);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10094;
            this.lbObservacao.Tag = ((object)("115195"));
            this.lbObservacao.Text = "InformaçõesXX";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(80, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 10096;
            this.label1.Tag = ((object)("115194"));
            this.label1.Text = "LoginXX";
            //
            // txtLogin
            //
            this.txtLogin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLogin.ControleNavegacao = this.navGeral;
            this.txtLogin.ExpressaoRegular = "[^\\s]+|^$";
            this.txtLogin.Location = new System.Drawing.Point(80, 32);
            this.txtLogin.MaxLength = 20;
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Obrigatorio = true;
            this.txtLogin.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtLogin.ProvedorValidacao = null;
            this.txtLogin.Size = new System.Drawing.Size(143, 20);
            this.txtLogin.TabIndex = 2;
            this.txtLogin.TagErro = 0;
            this.txtLogin.ValidaEmTempoDeDigitacao = true;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 10098;
            this.label2.Tag = ((object)("40002"));
            this.label2.Text = "SenhaXX";
            //
            // txtSenha
            //
            this.txtSenha.ControleNavegacao = this.navGeral;
            this.txtSenha.ExpressaoRegular = "[^\\s]+|^$";
            this.txtSenha.Location = new System.Drawing.Point(7, 119);
            this.txtSenha.MaxLength = 20;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Obrigatorio = true;
            this.txtSenha.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtSenha.ProvedorValidacao = null;
            this.txtSenha.Size = new System.Drawing.Size(157, 20);
            this.txtSenha.TabIndex = 6;
            this.txtSenha.TagErro = 0;
            this.txtSenha.UseSystemPasswordChar = true;
            this.txtSenha.ValidaEmTempoDeDigitacao = true;
            this.txtSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSenha_KeyPress);
            //
            // FUsuarioNegocio
            //
            this.FUsuarioNegocio.CamposCadastro = "*";
            this.FUsuarioNegocio.CamposListaRegistro = "*";
            this.FUsuarioNegocio.Chave = "USR_SEQUENCIAL";
            this.FUsuarioNegocio.Codigo = "";
            this.FUsuarioNegocio.Conexao = null;
            this.FUsuarioNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FUsuarioNegocio.Filtro = null;
            this.FUsuarioNegocio.IndiceAtual = "";
            this.FUsuarioNegocio.LogErro = null;
            this.FUsuarioNegocio.MensagemErroCadastro = null;
            this.FUsuarioNegocio.NomeCampoSequencial = null;
            this.FUsuarioNegocio.NovoRegistro = false;
            this.FUsuarioNegocio.Ordem = "USR_SEQUENCIAL";
            this.FUsuarioNegocio.RealizaAuditoria = false;
            this.FUsuarioNegocio.SalvarEmLote = false;
            this.FUsuarioNegocio.StringConexao = null;
            this.FUsuarioNegocio.Tabela = "tbUsuario";
            this.FUsuarioNegocio.TabelaModoSupervisao = "";
            this.FUsuarioNegocio.TabelaRegistrosEmLote = null;
            this.FUsuarioNegocio.TrabalharDesconectado = true;
            this.FUsuarioNegocio.Transaction = null;
            this.FUsuarioNegocio.UltimaExcecao = null;
            this.FUsuarioNegocio.UtilizaSP = false;
            this.FUsuarioNegocio.ValorCampoSequencial = 0;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 10100;
            this.label3.Tag = ((object)("115245"));
            this.label3.Text = "Confirmar SenhaXX";
            //
            // txtConfirmaSenha
            //
            this.txtConfirmaSenha.ControleNavegacao = this.navGeral;
            this.txtConfirmaSenha.ExpressaoRegular = "[^\\s]+|^$";
            this.txtConfirmaSenha.Location = new System.Drawing.Point(190, 119);
            this.txtConfirmaSenha.MaxLength = 20;
            this.txtConfirmaSenha.Name = "txtConfirmaSenha";
            this.txtConfirmaSenha.Obrigatorio = true;
            this.txtConfirmaSenha.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtConfirmaSenha.ProvedorValidacao = null;
            this.txtConfirmaSenha.Size = new System.Drawing.Size(159, 20);
            this.txtConfirmaSenha.TabIndex = 7;
            this.txtConfirmaSenha.TagErro = 0;
            this.txtConfirmaSenha.UseSystemPasswordChar = true;
            this.txtConfirmaSenha.ValidaEmTempoDeDigitacao = true;
            this.txtConfirmaSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConfirmaSenha_KeyPress);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 10102;
            this.label4.Tag = ((object)("6003"));
            this.label4.Text = "NomeXX";
            //
            // txtNome
            //
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNome.ControleNavegacao = this.navGeral;
            this.txtNome.ExpressaoRegular = @"[^\s]+|^$";
            this.txtNome.Location = new System.Drawing.Point(9, 170);
            this.txtNome.MaxLength = 50;
            this.txtNome.Name = "txtNome";
            this.txtNome.Obrigatorio = true;
            this.txtNome.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNome.ProvedorValidacao = null;
            this.txtNome.Size = new System.Drawing.Size(369, 20);
            this.txtNome.TabIndex = 8;
            this.txtNome.TagErro = 0;
            this.txtNome.ValidaEmTempoDeDigitacao = true;
            //
            // gbPerfisUsuario
            //
            this.gbPerfisUsuario.Controls.Add(this.ckPerfil);
            this.gbPerfisUsuario.Location = new System.Drawing.Point(9, 196);
            this.gbPerfisUsuario.Name = "gbPerfisUsuario";
            this.gbPerfisUsuario.Size = new System.Drawing.Size(369, 254);
            this.gbPerfisUsuario.TabIndex = 9;
            this.gbPerfisUsuario.TabStop = false;
            this.gbPerfisUsuario.Tag = ((object)("115196"));
            this.gbPerfisUsuario.Text = "PerfilXXX";
            //
            // ckPerfil
            //
            this.ckPerfil.CheckOnClick = true;
            this.ckPerfil.FormattingEnabled = true;
            this.ckPerfil.Location = new System.Drawing.Point(8, 19);
            this.ckPerfil.Name = "ckPerfil";
            this.ckPerfil.Size = new System.Drawing.Size(340, 229);
            this.ckPerfil.TabIndex = 10;
            this.ckPerfil.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckPerfil_ItemCheck);
            //
            // gbHistorico
            //
            this.gbHistorico.Controls.Add(this.dGridHistoricoSenhas);
            this.gbHistorico.Location = new System.Drawing.Point(396, 196);
            this.gbHistorico.Name = "gbHistorico";
            this.gbHistorico.Size = new System.Drawing.Size(282, 254);
            this.gbHistorico.TabIndex = 13;
            this.gbHistorico.TabStop = false;
            this.gbHistorico.Tag = ((object)("115197"));
            this.gbHistorico.Text = "Histórico de SenhasXXX";
            //
            // dGridHistoricoSenhas
            //
            this.dGridHistoricoSenhas.AllowUserToAddRows = false;
            this.dGridHistoricoSenhas.AllowUserToDeleteRows = false;
            this.dGridHistoricoSenhas.AllowUserToOrderColumns = true;
            this.dGridHistoricoSenhas.AllowUserToResizeRows = false;
            this.dGridHistoricoSenhas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridHistoricoSenhas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSenha,
            this.ColumnData});
            this.dGridHistoricoSenhas.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dGridHistoricoSenhas.Location = new System.Drawing.Point(6, 16);
            this.dGridHistoricoSenhas.Name = "dGridHistoricoSenhas";
            this.dGridHistoricoSenhas.ReadOnly = true;
            this.dGridHistoricoSenhas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridHistoricoSenhas.Size = new System.Drawing.Size(270, 232);
            this.dGridHistoricoSenhas.StandardTab = true;
            this.dGridHistoricoSenhas.TabIndex = 14;

            //
            // grpAcesso
            //
            this.grpAcesso.Controls.Add(this.btnPoliticas);
            this.grpAcesso.Controls.Add(this.cbPolitica);
            this.grpAcesso.Controls.Add(this.label5);
            this.grpAcesso.Controls.Add(this.txtCodigo);
            this.grpAcesso.Controls.Add(this.lbCodigo);
            this.grpAcesso.Controls.Add(this.txtLogin);
            this.grpAcesso.Controls.Add(this.label1);
            this.grpAcesso.Controls.Add(this.txtDataAlteracao);
            this.grpAcesso.Controls.Add(this.label3);
            this.grpAcesso.Controls.Add(this.lbDataAlteracao);
            this.grpAcesso.Controls.Add(this.txtConfirmaSenha);
            this.grpAcesso.Controls.Add(this.txtSenha);
            this.grpAcesso.Controls.Add(this.label2);
            this.grpAcesso.Location = new System.Drawing.Point(9, 6);
            this.grpAcesso.Name = "grpAcesso";
            this.grpAcesso.Size = new System.Drawing.Size(369, 145);
            this.grpAcesso.TabIndex = 0;
            this.grpAcesso.TabStop = false;
            this.grpAcesso.Tag = ((object)("115246"));
            this.grpAcesso.Text = "AcessoXX";
            //
            // btnPoliticas
            //
            this.btnPoliticas.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.cadeado;
            this.btnPoliticas.Location = new System.Drawing.Point(273, 73);
            this.btnPoliticas.Name = "btnPoliticas";
            this.btnPoliticas.Size = new System.Drawing.Size(75, 24);
            this.btnPoliticas.TabIndex = 5;
            this.btnPoliticas.Tag = "115247";
            this.btnPoliticas.Text = "Políticas";
            this.btnPoliticas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPoliticas.UseVisualStyleBackColor = true;
            this.btnPoliticas.Click += new System.EventHandler(this.btnPoliticas_Click);
            //
            // cbPolitica
            //
            this.cbPolitica.ControleNavegacao = navGeral;
            this.cbPolitica.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPolitica.FormattingEnabled = true;
            this.cbPolitica.Location = new System.Drawing.Point(7, 75);
            this.cbPolitica.Name = "cbPolitica";
            this.cbPolitica.Obrigatorio = true;
            this.cbPolitica.Size = new System.Drawing.Size(248, 21);
            this.cbPolitica.TabIndex = 4;
            this.cbPolitica.ValidaMesmoInvisivelOuDisable = false;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 13);
            this.label5.TabIndex = 10101;
            this.label5.Tag = ((object)("115244"));
            this.label5.Text = "Política de segurança:XX";
            //
            // lbBloqueado
            //
            this.lbBloqueado.AutoSize = true;
            this.lbBloqueado.Location = new System.Drawing.Point(393, 153);
            this.lbBloqueado.Name = "lbBloqueado";
            this.lbBloqueado.Size = new System.Drawing.Size(79, 13);
            this.lbBloqueado.TabIndex = 10106;
            this.lbBloqueado.Tag = ((object)("115198"));
            this.lbBloqueado.Text = "BloqueadoXXX";
            //
            // cbBloqueado
            //
            this.cbBloqueado.ControleNavegacao = navGeral;
            this.cbBloqueado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBloqueado.FormattingEnabled = true;
            this.cbBloqueado.Location = new System.Drawing.Point(396, 169);
            this.cbBloqueado.Name = "cbBloqueado";
            this.cbBloqueado.Obrigatorio = true;
            this.cbBloqueado.Size = new System.Drawing.Size(126, 21);
            this.cbBloqueado.TabIndex = 12;
            this.cbBloqueado.ValidaMesmoInvisivelOuDisable = false;
            //
            // txtDataUltimoAcesso
            //
            this.txtDataUltimoAcesso.CausesValidation = false;
            this.txtDataUltimoAcesso.ControleNavegacao = this.navGeral;
            this.txtDataUltimoAcesso.Enabled = false;
            this.txtDataUltimoAcesso.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataUltimoAcesso.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataUltimoAcesso.Location = new System.Drawing.Point(555, 170);
            this.txtDataUltimoAcesso.MaxLength = 0;
            this.txtDataUltimoAcesso.Name = "txtDataUltimoAcesso";
            this.txtDataUltimoAcesso.Obrigatorio = false;
            this.txtDataUltimoAcesso.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            this.txtDataUltimoAcesso.ProvedorValidacao = null;
            this.txtDataUltimoAcesso.ReadOnly = true;
            this.txtDataUltimoAcesso.Size = new System.Drawing.Size(123, 20);
            this.txtDataUltimoAcesso.TabIndex = 10107;
            this.txtDataUltimoAcesso.TabStop = false;
            this.txtDataUltimoAcesso.TagErro = 0;
            this.txtDataUltimoAcesso.Text = "27/03/2008 - 15:45";
            this.txtDataUltimoAcesso.ValidaEmTempoDeDigitacao = true;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(552, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 13);
            this.label6.TabIndex = 10108;
            this.label6.Tag = ((object)("115255"));
            this.label6.Text = "Data do último acessoXX";
            //
            // ColumnSenha
            //
            this.ColumnSenha.DataPropertyName = "SenhaAnterior";
            this.ColumnSenha.HeaderText = "Senha";
            this.ColumnSenha.Name = "ColumnSenha";
            this.ColumnSenha.ReadOnly = true;
            this.ColumnSenha.Visible = false;
            //
            // ColumnData
            //
            this.ColumnData.DataPropertyName = "Data";
            this.ColumnData.HeaderText = "Data/Hora";
            this.ColumnData.Name = "ColumnData";
            this.ColumnData.ReadOnly = true;
            //
            // frUsuario
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ChaveParaPesquisa = "USR_LOGIN";
            this.ChavePesquisaAceitaAlfaNumerico = true;
            this.ClientSize = new System.Drawing.Size(789, 535);
            this.ContaRegistros = true;
            this.Name = "frUsuario";
            this.Tag = ((object)("115190"));
            this.Text = "Usuários do SistemaXX";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frUsuario_OnPreencheDadosFormulario);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.gbPerfisUsuario.ResumeLayout(false);
            this.gbHistorico.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridHistoricoSenhas)).EndInit();
            this.grpAcesso.ResumeLayout(false);
            this.grpAcesso.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
} 
