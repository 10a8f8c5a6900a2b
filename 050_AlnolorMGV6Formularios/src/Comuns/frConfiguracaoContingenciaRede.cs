/*
 * Loads and saves the network contingency configuration through a shared configuration control.
 * The constructor fills the control's e-mail accounts for the code from
 * InformacoesMGV.CodigoLojaOuMatriz and attaches the base form's save event. On Load, the stored
 * configuration replaces the control's designer defaults. Saving reloads the current record,
 * creates a new one when none exists, copies the control's settings into it, and shows either a
 * success message or the error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Controles.ContingenciaDeRede;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns;
using System.Reflection;

namespace Alnolor.MGV6.Formularios.Comuns
{
    /// <summary>
    /// Formulário para configurar o agendamento de atualização do MGV LOJA com o MGV WEB SERVICE
    /// </summary>
    public partial class frConfiguracaoContingenciaRede : frManutencaoEspecifico
    {
        #region Propriedades
        /// <summary>
        /// Provedor de erros do formulário
        /// </summary>
        private ErrorProvider fProvedorErros;
        #endregion


        #region Construtores
        /// <summary>
        /// Construtor do frConfiguracaoContingenciaRede
        /// </summary>
        public frConfiguracaoContingenciaRede()
            : base()
        {
            // InitializeComponent must run first so that ucConfiguracao exists before
            // PreencherEmails assigns its Emails list.
            InitializeComponent();
            PreencherEmails();
            // Removing the handler before adding it keeps it attached only once, so one save
            // request never saves twice.
            OnSalvar -= new EventHandler(frConfiguracaoContingenciaRede_OnSalvar);
            OnSalvar += new EventHandler(frConfiguracaoContingenciaRede_OnSalvar);
        }
        #endregion

        #region Eventos

        private void frConfiguracaoContingenciaRede_Load(object sender, EventArgs e)
        {
            PreencherDadosDaConfiguracao();
        }

        private void PreencherEmails()
        {
            int codigoLoja = InformacoesMGV.CodigoLojaOuMatriz();
            using (ContaEmailNegocio contaEmailNegocio = new ContaEmailNegocio(codigoLoja))
            {
                List<AbstractTO> lstEmails = contaEmailNegocio.SelecionaTOs();
                ucConfiguracao.Emails = lstEmails;
            }
        }

        private void PreencherDadosDaConfiguracao()
        {
            using (ConfiguracaoContingenciaRedeNegocio configuracaoNegocio = new ConfiguracaoContingenciaRedeNegocio())
            {
                configuracaoNegocio.CarregaConfiguracaoAtual();
                // When no configuration is stored or its basic section is null, the control keeps
                // the designer defaults: a fixed interval of 30 with every flag off.
                if (configuracaoNegocio.Entidade != null && configuracaoNegocio.Entidade.ConfiguracaoBasicaDeContingencia != null)
                {
                    ucConfiguracao.ConfiguracaoContingenciaDeRede = configuracaoNegocio.Entidade.ConfiguracaoBasicaDeContingencia;
                }
            }
        }

        private void frConfiguracaoContingenciaRede_OnSalvar(object sender, EventArgs e)
        {
            string mensagem;
            bool resultado = SalvaContingenciaDeRede(out mensagem);

            if (!resultado)
            {
                // Prefixes the error with the form caption, giving for example "Configuração de
                // Sincronização Global: <exception message>".
                mensagem = String.Format("{0}: {1}", this.Text, mensagem);
                CustomMessageBox.Alerta(this, mensagem);
            }
            else
            {
                // The success text and title come from the translation cache by tag.
                mensagem = TraducaoAlnolor.TraduzTagCache("1183");
                string titulo = TraducaoAlnolor.TraduzTagCache("1051");
                CustomMessageBox.Custom(this, mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private bool SalvaContingenciaDeRede(out string mensagem)
        {
            mensagem = String.Empty;
            bool resultado = true;

            try
            {
                using (ConfiguracaoContingenciaRedeNegocio configuracaoNegocio = new ConfiguracaoContingenciaRedeNegocio())
                {
                    // Reloads instead of reusing the instance from Load, so the save works on the
                    // record currently stored.
                    configuracaoNegocio.CarregaConfiguracaoAtual();
                    int valor = 0;
                    // An empty, non-numeric or zero Codigo means no record exists, so Novo
                    // prepares one. For example, "0" parses to 0 and triggers Novo, while "7"
                    // updates record 7.
                    if (!int.TryParse(configuracaoNegocio.Codigo, out valor) || valor == 0)
                        configuracaoNegocio.Novo();

                    // Only the basic section is replaced; the entity's other data stays as loaded
                    // or as Novo set it.
                    configuracaoNegocio.Entidade.ConfiguracaoBasicaDeContingencia = ucConfiguracao.ConfiguracaoContingenciaDeRede;
                    configuracaoNegocio.Salva();
                    resultado = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. Its message goes back to the caller for display
                // and is logged with the current user's code.
                mensagem = ex.Message;
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                resultado = false;
            }

            return resultado;
        }
        #endregion

        private void btConfigurarWebService_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog once it closes.
            using (frConfiguracaoServicoLoja form = new frConfiguracaoServicoLoja())
            {
                form.ShowDialog();
            }
        }
    }
}
