using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Security.Permissions;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Base;
using System.Management;
using System.Reflection;
using LoggerApp = Alnolor.MGV7.Comuns.LoggerApp;

namespace Alnolor.MGV7.Formularios.Comuns.AutoManager
{
    /// <summary>
    /// Formulário responsável pela configuração da integração com o AutoManager
    /// </summary>
    public partial class frConfiguraAutoManager : frManutencaoEspecifico
    {
        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="frConfiguraAutoManager"/>.
        /// </summary>
        public frConfiguraAutoManager()
        {
            InitializeComponent();
        }

        /// <param name="sender">Sender da origem do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnIniciar_Click(object sender, EventArgs e)
        {
        }

        /// <param name="sender">Sender da origem do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnFinalizar_Click(object sender, EventArgs e)
        {
            // Only a Yes answer unlinks. Scales are excluded before the terminal exclusion is
            // registered, both for the logged-in store's CodigoInt.
            if (Mensagem.Confirmacao(this, 3) == DialogResult.Yes)
            {
                AutoManagerMessageNegocio AMMNegocio = new AutoManagerMessageNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            
                AMMNegocio.FazExclusaoTodasAsBalancas();
                AMMNegocio.RegistraExclusaoTerminal(InformacoesMGV.LojaLogada.CodigoInt);
            }
        }

        /// <param name="sender">Sender da origem do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnAbreCaixaDialogo_Click(object sender, EventArgs e)
        {
            // Opens at the current path, and the title is translated on every open, replacing the
            // designer text.
            FOfdArquivo.FileName = txtArquivoAutoManager.Text;
            FOfdArquivo.Title = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_TITULO_PESQUISA);

            // Cancelling keeps the current text. MaxLength limits only typed input, so a chosen
            // path may be longer than 20 characters.
            if (FOfdArquivo.ShowDialog() == DialogResult.OK)
            {
                this.txtArquivoAutoManager.Text = FOfdArquivo.FileName;
            }
        }

        /// <param name="sender">Sender da origem do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void FconfiguracaoAplicacaoNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                // Copies all eight settings into the controls. Cancel raises this again, so it
                // also discards unsaved edits.
                txtArquivoAutoManager.Text = FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ArquivoAutoManager;
                txtCodigoEmpresa.Text = FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CodigoEmpresaParaAutoManager;
                txtNomeEmpresa.Text = FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeEmpresaParaAutoManager;
                txtNomeArqLock.Text = FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeArqLockAutomanager;
                // Setting Checked raises CheckedChanged when the value changes, which enables or
                // disables txtNomeArqLock.
                ckLock.Checked = FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UsaArquivoLockAutomanager;
                txtModeloTerminal.Text = FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ModeloTerminalAutomanager;
                txtCodTerminal.Text = FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CodigoTerminalAutomanager;
                txtCodTipoHardware.Text = FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CodigoTipoHardwareAutoManager;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <param name="sender">Sender da origem do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void frConfiguraAutoManager_Load(object sender, EventArgs e)
        {
            try
            {
                txtArquivoAutoManager.Focus();
                // This method sets no field itself. The controls are filled by the
                // OnDadoAtualizado or OnCadastroVazio handlers.
                FconfiguracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Método responsável por limpar os campos do formulário
        /// </summary>
        private void LimpaCampos()
        {
            // Only the file path is cleared. The other fields keep their current text.
            txtArquivoAutoManager.Text = "";
        }

        /// <param name="sender">Sender da origem do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void FconfiguracaoAplicacaoNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                LimpaCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <param name="sender">Sender da origem do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void frConfiguraAutoManager_OnSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            // A failed base validation returns without saving and without showing a message here.
            if (!ValidaDados())
                return;
            
            // Only the first missing field is flagged, and nothing is saved. Path, code and name
            // are compared untrimmed, so a value of only spaces passes these checks.
            if (txtArquivoAutoManager.Text == "")
            {
                FProvedorErros.SetError(txtArquivoAutoManager, traducao.TraduzTag(130423));
            }
            else if (txtCodigoEmpresa.Text == "")
            {
                FProvedorErros.SetError(txtCodigoEmpresa, traducao.TraduzTag(130423));
            }
            else if (txtNomeEmpresa.Text == "")
            {
                FProvedorErros.SetError(txtNomeEmpresa, traducao.TraduzTag(130423));
            }
            else if (ckLock.Checked && txtNomeArqLock.Text.Trim().Length == 0)
            {
                FProvedorErros.SetError(txtNomeArqLock, traducao.TraduzTag(101));
            }
            else
            {
                // Path, code and name are stored as typed, while the other fields are trimmed. The
                // lock name is stored even when ckLock is unchecked.
                FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ArquivoAutoManager = txtArquivoAutoManager.Text;
                FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CodigoEmpresaParaAutoManager = txtCodigoEmpresa.Text;
                FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeEmpresaParaAutoManager = txtNomeEmpresa.Text;
                FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NomeArqLockAutomanager = txtNomeArqLock.Text.Trim();
                FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UsaArquivoLockAutomanager = ckLock.Checked;
                FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ModeloTerminalAutomanager = txtModeloTerminal.Text.Trim();
                FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CodigoTerminalAutomanager = txtCodTerminal.Text.Trim();
                FconfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CodigoTipoHardwareAutoManager = txtCodTipoHardware.Text.Trim();

                FconfiguracaoAplicacaoNegocio.Salva();

                // Exibe mensagem de sucesso se já não houve uma exceção/mensagem 
                string sMensagem = traducao.TraduzTag("1183");
                string sTitulo = traducao.TraduzTag("1051");
                Controles.CustomMessageBox.Custom(this, sMensagem, sTitulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <param name="sender">Sender da origem do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnConfigurarAplicacoes_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frConfigurarAplicacoesAlnolor>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Creates T by its full name from T's own assembly, so T needs a public parameterless
        /// constructor. The form is shown modally only if it did not dispose itself while being
        /// built.
        /// </summary>
        private void ExibirFormulario<T>() where T : Form
        {
            Type formulario = typeof(T);
            string nomeAssembly = formulario.FullName;
            using (T form = (T)formulario.Assembly.CreateInstance(nomeAssembly))
            {
                if (form.IsDisposed == false)
                    form.ShowDialog();
            }
        }

        /// <param name="sender">Sender da origem do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void btnConfigurarHardware_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frConfigurarHardware>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The designer starts txtNomeArqLock disabled. This keeps it in step with the box.
        /// </summary>
        private void ckLock_CheckedChanged(object sender, EventArgs e)
        {
            this.txtNomeArqLock.Enabled = ckLock.Checked;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Raises the data-updated event again so the fields are refilled from the stored
            // settings, dropping unsaved edits.
            FconfiguracaoAplicacaoNegocio.ChamaEventoDadoAtualizado();
        }

        #endregion
    }
}
