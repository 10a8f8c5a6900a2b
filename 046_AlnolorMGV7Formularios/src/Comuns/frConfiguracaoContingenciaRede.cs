/*
 * Gives the user a form for the network contingency (global synchronization) settings. The
 * constructor loads the store's or head office's e-mail accounts into the configuration control,
 * and the Load handler then reads the stored configuration and shows its basic settings there.
 * Saving is hooked to the base form's OnSalvar event, which writes the control's settings back
 * through the business layer and reports failure or success in a message box. A button opens the
 * store web-service configuration dialog.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns
{
    public partial class frConfiguracaoContingenciaRede : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
    {
        #region Construtor

        public frConfiguracaoContingenciaRede()
        {
            InitializeComponent();

            // The e-mail list is filled in the constructor, so it is in place before the Load
            // handler assigns the configuration.
            PreencherEmails();
            // Removing the handler before adding it leaves exactly one subscription, because
            // removing a handler that is not attached does nothing.
            OnSalvar -= frConfiguracaoContingenciaRede_OnSalvar;
            OnSalvar += frConfiguracaoContingenciaRede_OnSalvar;
        }

        #endregion Construtor

        #region Métodos privados

        private void frConfiguracaoContingenciaRede_Load(object sender, EventArgs e)
        {
            PreencherDadosDaConfiguracao();
        }

        private void PreencherEmails()
        {
            using (ContaEmailNegocio emailNegocio = new ContaEmailNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                List<AbstractTO> listaEmails = emailNegocio.SelecionaTOs();

                ucConfiguracao.Emails = listaEmails;
            }
        }

        private void PreencherDadosDaConfiguracao()
        {
            using (ConfiguracaoContingenciaRedeNegocio configuracaoContingenciaRedeNegocio = new ConfiguracaoContingenciaRedeNegocio())
            {
                configuracaoContingenciaRedeNegocio.CarregaConfiguracaoAtual();

                // When nothing is stored, the control keeps the designer defaults: a fixed 30
                // interval and every option off.
                if (configuracaoContingenciaRedeNegocio.Entidade != null && configuracaoContingenciaRedeNegocio.Entidade.ConfiguracaoBasicaDeContingencia != null)
                {
                    ucConfiguracao.ConfiguracaoContingenciaDeRede = configuracaoContingenciaRedeNegocio.Entidade.ConfiguracaoBasicaDeContingencia;
                }
            }
        }

        #endregion Métodos privados

        #region Eventos



        private void frConfiguracaoContingenciaRede_OnSalvar(object sender, EventArgs e)
        {
            string mensagem;

            // On failure the message is prefixed with the window title, and no success message is
            // shown.
            if (!SalvaContingenciaDeRede(out mensagem))
            {
                mensagem = string.Format("{0}: {1}", this.Text, mensagem);

                Controles.CustomMessageBox.Alerta(this, mensagem);

                return;
            }

            mensagem = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.TraduzTagCache("1183");
            string info = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.TraduzTagCache("1051");

            Alnolor.MGV7.Formularios.Controles.CustomMessageBox.Custom(this, mensagem, info, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns true with an empty message on success. Any exception is logged, and its text is
        /// returned with false.
        /// </summary>
        private Boolean SalvaContingenciaDeRede(out string mensagem)
        {
            mensagem = String.Empty;
            Boolean salvo = true;

            try
            {
                using (ConfiguracaoContingenciaRedeNegocio negocio = new ConfiguracaoContingenciaRedeNegocio())
                {
                    negocio.CarregaConfiguracaoAtual();

                    int codCurridor;

                    // A code such as "", "abc" or "0" starts a new record. A code like "5" updates
                    // the loaded one.
                    if (!int.TryParse(negocio.Codigo, out codCurridor) || codCurridor == 0)
                    {
                        negocio.Novo();
                    }

                    // The control's whole basic configuration object replaces the entity's.
                    negocio.Entidade.ConfiguracaoBasicaDeContingencia = ucConfiguracao.ConfiguracaoContingenciaDeRede;

                    negocio.Salva();

                    salvo = true;
                }
            }
            catch (Exception ex)
            {
                mensagem = ex.Message;

                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                salvo = false;
            }

            return salvo;
        }

        private void btConfigurarWebService_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed once it closes.
            using (frConfiguracaoServicoLoja configuracaoServicoLoja = new frConfiguracaoServicoLoja())
            {
                configuracaoServicoLoja.ShowDialog();
            }
        }
        #endregion
    }
}
