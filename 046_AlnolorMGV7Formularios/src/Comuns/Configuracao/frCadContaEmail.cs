/*
 * Edits the email account records held by FContaEmailNegocio, which InitializeComponent sets as
 * navGeral's record source. When the business object reports a current record, its values are
 * copied into the controls, and when there is none the controls are cleared. Before a save, the
 * controls are validated and copied back. After a save in edit-only mode, the saved record is
 * looked up, exposed through ContaEmail, and the form closes. The test button copies the
 * connection fields being edited into the same business object and opens a test dialog with it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Formulário para os cadastros de Conta de Email
    /// </summary>
    public partial class frCadContaEmail : frManutencao
    {
        #region Atributos
        private Label lbCodigo;
        private Controles.ValidacaoTextBox txtCodigo;
        private Controles.ValidacaoTextBox txtData;
        private Label lbData;
        /// <summary>
        /// InitializeComponent creates this object with the current store code and makes it
        /// navGeral.Cadastro. The navigator and every handler below read and write this one
        /// instance.
        /// </summary>
        private ContaEmailNegocio FContaEmailNegocio;
        private Controles.ValidacaoTextBox txtDescricao;
        private Label lbDescricao;
        private GroupBox gbDadosUsuario;
        private Controles.ValidacaoTextBox txtSenhaUsuario;
        private Controles.ValidacaoTextBox txtContaUsuario;
        private Label lbSenha;
        private Label lbConta;
        private Controles.ValidacaoTextBox txtEmailRemetente;
        private Label lbServidorEmail;
        private Controles.ValidacaoTextBox txtServidorEmail;
        private Label lbDestinatarios;
        private Label lbRemetente;
        private Controles.ValidacaoTextBox txtEmailDestinatario;
        private Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao1;
        private Controles.ValidacaoTextBox txtPortaSMTP;
        private Label label1;
        private Controles.ValidacaoTextBox txtDominio;
        private Label label2;

        private Controles.ValidacaoCheckBox cbNotificaEntrega;
        private Controles.ValidacaoCheckBox cbCredenciaisPadrao;
        private Controles.ValidacaoCheckBox cbSSL;
        private Controles.ValidacaoCheckBox cbAutenticacao;
        private Panel panel1;
        private Button btnTestarEnvio;
        /// <summary>
        /// Stays false unless a caller sets EstadoSomenteDeEdicao. While it is false, Load,
        /// AposIgnorar and AposSalvar leave the form open for normal browsing.
        /// </summary>
        private bool _EstadoSomenteDeEdicao = false;

        #endregion

        #region Construtores
        /// <summary>
        /// Metodo construtor
        /// </summary>
        public frCadContaEmail()
        {
            // Creates the controls and the business object and wires all event handlers, so
            // nothing may touch the fields before this call.
            InitializeComponent();
        }
        #endregion

        #region Métodos_Privados

        /// <summary>
        /// Raised when the business object has no current record, for example an empty table.
        /// </summary>
        private void contaEmailNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                //Sete os campos control dependentes deste evento com " ".        
                LimpaCampos();
                // Nothing can be tested without a record. Only a navigator state change to
                // insert/edit turns the button back on.
                btnTestarEnvio.Enabled = false;
            }
            catch (Exception exc)
            {
                // Errors are logged with the interface category, class, method and current user,
                // then handed to TrataException. The handler does not rethrow.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Interface, exc, GetType().ToString(),
                                        System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        private void LimpaCampos()
        {
            // Only a display value, because txtData is disabled and read-only. A date like 26 May
            // 2008 18:38 shows as "26/05/2008 - 18:38". The saved date comes from AntesDeSalvar
            // instead.
            txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
            txtCodigo.Text = string.Empty;
            txtDescricao.Text = string.Empty;
            txtServidorEmail.Text = string.Empty;
            txtPortaSMTP.Text = string.Empty;
            txtDominio.Text = string.Empty;
            txtContaUsuario.Text = string.Empty;
            txtEmailRemetente.Text = string.Empty;
            txtEmailDestinatario.Text = string.Empty; 
            txtSenhaUsuario.Text = string.Empty;
            cbAutenticacao.Checked = false;
            cbCredenciaisPadrao.Checked = false;
            cbNotificaEntrega.Checked = false;
            cbSSL.Checked = false;

        }

        /// <summary>
        /// Fills the controls from the business object's current record, then refreshes the record
        /// counter. If any step throws, the controls after it keep their previous values.
        /// </summary>
        private void contaEmailNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                //Sete os campos control dependentes deste evento com os campos da classe negócio.
                txtCodigo.Text = FContaEmailNegocio.Codigo;
                txtDescricao.Text = FContaEmailNegocio.Descricao.ToString();
                txtServidorEmail.Text = FContaEmailNegocio.ServidorEmail.ToString();
                // An integer port of 0 shows as "0", not as an empty box.
                txtPortaSMTP.Text = FContaEmailNegocio.PortaSMTP.ToString();
                // Dominio is assigned without ToString. A null domain, the designer's default,
                // therefore just leaves the box empty.
                txtDominio.Text = FContaEmailNegocio.Dominio;
                txtContaUsuario.Text = FContaEmailNegocio.ContaUsuario.ToString();
                txtEmailRemetente.Text = FContaEmailNegocio.EmailRemetente.ToString();
                txtEmailDestinatario.Text = FContaEmailNegocio.EmailDestinatario.ToString();
                txtData.Text = FContaEmailNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
                txtSenhaUsuario.Text = FContaEmailNegocio.SenhaUsuario.ToString();
                cbAutenticacao.Checked = FContaEmailNegocio.Autenticacao;
                // The "default credentials" box maps to the CredenciaisUsuario property.
                // AntesDeSalvar and the test button use the same pairing.
                cbCredenciaisPadrao.Checked = FContaEmailNegocio.CredenciaisUsuario;
                cbNotificaEntrega.Checked = FContaEmailNegocio.NotificaEntrega;
                cbSSL.Checked = FContaEmailNegocio.SSL;
                AtualizaQuantidadeRegistros();
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Interface, exc, GetType().ToString(),
                                        System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        /// <summary>
        /// Counts through whatever object navGeral.Cadastro holds, here FContaEmailNegocio. That
        /// object must implement INegocio or the cast throws.
        /// </summary>
        public override int ObtemQuantidadeRegistros()
        {
            INegocio objeto = (INegocio)navGeral.Cadastro;
            return objeto.ContaRegistros();
        }

        private void contaEmailNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        private void contaEmailNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        /// <summary>
        /// Runs before navGeral saves. Setting CancelaProximaAcao aborts the save. The connection
        /// is checked first, then the field validation, and only then are the values copied.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                if (!((navGeral.Cadastro as AbstractNegocio).ValidaConexao(true)))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }
                if (!ValidaDados())
                {
                    MostraMensagem("998");
                    navGeral.CancelaProximaAcao = true;
                    return;
                }
                else
                {
                    txtEmailDestinatario.Text = txtEmailDestinatario.Text.Replace(";", ",");

                    FContaEmailNegocio.Codigo = txtCodigo.Text;
                    FContaEmailNegocio.Descricao = Convert.ToString(txtDescricao.Text);
                    FContaEmailNegocio.ServidorEmail = Convert.ToString(txtServidorEmail.Text);
                    // Throws on an empty or non-numeric port. The catch below then cancels the
                    // save. MaxLength 5 caps the value at 99999, which fits an int.
                    FContaEmailNegocio.PortaSMTP = Convert.ToInt32((txtPortaSMTP.Text));
                    FContaEmailNegocio.Dominio = txtDominio.Text;
                    FContaEmailNegocio.ContaUsuario = Convert.ToString(txtContaUsuario.Text);
                    FContaEmailNegocio.EmailRemetente = Convert.ToString(txtEmailRemetente.Text);
                    FContaEmailNegocio.EmailDestinatario = Convert.ToString(txtEmailDestinatario.Text);
                    // The change date is stamped here at save time and is never read back from
                    // txtData.
                    FContaEmailNegocio.Data = DateTime.Now;
                    FContaEmailNegocio.SenhaUsuario = Convert.ToString(txtSenhaUsuario.Text);
                    FContaEmailNegocio.Autenticacao = cbAutenticacao.Checked;
                    FContaEmailNegocio.CredenciaisUsuario = cbCredenciaisPadrao.Checked;
                    FContaEmailNegocio.NotificaEntrega = cbNotificaEntrega.Checked;
                    FContaEmailNegocio.SSL = cbSSL.Checked;
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Interface, exc, GetType().ToString(),
                                     System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
                // Cancelling here keeps a partly copied record from being saved.
                navGeral.CancelaProximaAcao = true;
            }
        }

        /// <summary>
        /// Runs after the user discards an edit. In edit-only mode the form closes.
        /// </summary>
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                //Se for Transacional, fecha a tela
                if(EstadoSomenteDeEdicao)
                    this.Close();

                // Close does not return from the handler, so the counter refresh still runs in
                // edit-only mode.
                AtualizaQuantidadeRegistros();

            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Interface, exc, GetType().ToString(),
                                        System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        #endregion

        #region Metodos Herdados de frManutencao

        /// <summary>
        /// Builds the advanced search from the XML definition. Its business object is a separate
        /// instance for the same store, not FContaEmailNegocio. Returns null if any step throws.
        /// </summary>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            frPesquisaAvancada objFormPesquisaAvancada = null;

            try
            {
                LeitorXmlPesquisaAvancada LeitorXML = new LeitorXmlPesquisaAvancada();
                PesquisaAvancadaVO PesquisaVO = LeitorXML.ObtemPesquisaAvancada("XMLContaEmail.xml");
                ContaEmailNegocio objNegocioContaEmail = new ContaEmailNegocio(InformacoesMGV.CodigoLojaOuMatriz());

                objFormPesquisaAvancada = new frPesquisaAvancada(PesquisaVO);
                objFormPesquisaAvancada.ObjetoNegocio = objNegocioContaEmail;
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Interface, exc, GetType().ToString(),
                                        System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
            return objFormPesquisaAvancada;
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                Int32 codigoInt = 0;

                //Atribuo ao txtCodigo, o valor da chave do navegador após a associação com 
                //o formulário de Pesquisa avançada
                if (!string.IsNullOrEmpty(txtCodigo.Text))
                {
                    // The code box accepts one optional leading zero, so a parse round trip turns
                    // "07" into "7".
                    codigoInt = Convert.ToInt32(txtCodigo.Text);

                    // The box is detached from navGeral while its text is rewritten, then
                    // reattached.
                    txtCodigo.ControleNavegacao = null;
                    txtCodigo.Text = codigoInt.ToString();
                    txtCodigo.ControleNavegacao = navGeral;
                }

                if (EstadoSomenteDeEdicao)
                {
                    // Reloads all records and takes the one whose Codigo matches the saved code.
                    // FirstOrDefault yields null when none matches, for example when txtCodigo was
                    // empty and codigoInt stayed 0.
                    List<AbstractTO> registros = FContaEmailNegocio.SelecionaTOs();

                    AbstractTO Registro = registros.Where(p => p.Codigo == codigoInt.ToString()).FirstOrDefault();

                    // Callers read ContaEmail after the form closes to get the record just saved.
                    ContaEmail = Registro;

                    this.Close();
                }

            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Interface, exc, GetType().ToString(),
                                        System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        /// <summary>
        /// Puts focus on the navigator. In edit-only mode it then starts a new record and enters
        /// insert/edit state, in that order.
        /// </summary>
        private void frCadContaEmail_Load(object sender, EventArgs e)
        {
            this.ActiveControl = navGeral;

            // EstadoSomenteDeEdicao must be set before the form is shown, because it is only read
            // here at load.
            if (EstadoSomenteDeEdicao)
            {
                navGeral.FazNovo();
                navGeral.EstadoInsercaoEdicao();
            }

        }

        /// <summary>
        /// Switches the form to a single-insert flow. Load starts a new record, discarding it
        /// closes the form, and saving closes it after filling ContaEmail.
        /// </summary>
        public bool EstadoSomenteDeEdicao
        {
            get { return _EstadoSomenteDeEdicao; }
            set { _EstadoSomenteDeEdicao = value; }
        }

        
        #endregion

        private void navGeral_OnAlteracaoEstadoNavegacao(object sender, EventArgs e)
        {
            // Testing is allowed only while a record is being inserted or edited.
            btnTestarEnvio.Enabled = navGeral.StatusNavegacao == StatusNavegacao.snInsercaoEdicao;
        }

        private void btnTestarEnvio_Click(object sender, EventArgs e)
        {
            // The dialog receives the business object itself, so the connection fields being
            // edited are copied into it first.
            int porta;
            FContaEmailNegocio.ServidorEmail = txtServidorEmail.Text;
            // A non-numeric port leaves the object's previous PortaSMTP in place instead of
            // throwing.
            if (int.TryParse(txtPortaSMTP.Text, out porta))
                FContaEmailNegocio.PortaSMTP = porta;
            FContaEmailNegocio.Dominio = txtDominio.Text;
            FContaEmailNegocio.ContaUsuario = txtContaUsuario.Text;
            FContaEmailNegocio.SenhaUsuario = txtSenhaUsuario.Text;
            FContaEmailNegocio.EmailRemetente = txtEmailRemetente.Text;
            FContaEmailNegocio.EmailDestinatario = txtEmailDestinatario.Text.Replace(";", ",");
            FContaEmailNegocio.Autenticacao = cbAutenticacao.Checked;
            FContaEmailNegocio.CredenciaisUsuario = cbCredenciaisPadrao.Checked;
            FContaEmailNegocio.NotificaEntrega = cbNotificaEntrega.Checked;
            FContaEmailNegocio.SSL = cbSSL.Checked;
            // Codigo, Descricao and Data are not copied before the dialog opens. The dialog is
            // disposed as soon as ShowDialog returns.
            using (frEnviaEmailTeste frEnviaEmailTeste = new frEnviaEmailTeste(FContaEmailNegocio))
            {
                frEnviaEmailTeste.ShowDialog();
            }

        }

        /// <summary>
        /// The Focused check means only the user's typing puts the navigator into insert/edit. Text
        /// set by LimpaCampos or OnDadoAtualizado on an unfocused box does not.
        /// </summary>
        private void txtEmailRemetente_TextChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Focused)
                navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Same rule as the sender box: programmatic text changes on an unfocused control do not
        /// start an edit.
        /// </summary>
        private void txtEmailDestinatario_TextChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Focused)
                navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Set only by AposSalvar in edit-only mode. Otherwise it stays null, and it can also be
        /// null when no record matched the saved code.
        /// </summary>
        public AbstractTO ContaEmail { get; set; }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
