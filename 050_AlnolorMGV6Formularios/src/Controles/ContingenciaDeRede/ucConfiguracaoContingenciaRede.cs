/*
 * Edits a ConfiguracaoBasicaDeContingenciaTO: the simultaneous-update flag and store count, the
 * monitor-notification flag, and an e-mail choice with success and failure options held by
 * ucNotificacaoEmail. ConfiguracaoContingenciaDeRede copies values between the TO and the
 * controls, and each get builds a new TO. The Load and CheckedChanged handlers enable the store
 * count only while simultaneous update is checked. Emails and CodigoDoEmailSelecionado pass
 * straight through to the e-mail control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Formularios.Utils;

namespace Alnolor.MGV6.Formularios.Controles.ContingenciaDeRede
{
    public partial class ucConfiguracaoContingenciaRede : UserControl
    {
        private struct CONSTANTES
        {
            public const string CONFIGURACAO_CONTINGENCIA_NAO_PODE_SER_NULO = "Configuração de contingência não pode ser nulo";
        }

        public ucConfiguracaoContingenciaRede()
        {
            InitializeComponent();

            // Pushes a default TO through the setter so the controls start from its values.
            this.ConfiguracaoContingenciaDeRede = new ConfiguracaoBasicaDeContingenciaTO();

            this.Load += new EventHandler(ucConfiguracaoContingenciaRede_Load);
        }

        void ucConfiguracaoContingenciaRede_Load(object sender, EventArgs e)
        {
            // If the setter left Checked unchanged, no CheckedChanged event fired, so running the
            // handler on Load makes the count box's enabled state match.
            ckAtualizacaoSimultanea_CheckedChanged();
        }

        /// <summary>
        /// The optional parameters let Load call this handler without arguments.
        /// </summary>
        void ckAtualizacaoSimultanea_CheckedChanged(object sender = null, EventArgs e = null)
        {
            this.txNumeroDeLojas.Enabled = this.ckAtualizacaoSimultanea.Checked;
        }

        public ConfiguracaoBasicaDeContingenciaTO ConfiguracaoContingenciaDeRede
        {
            get
            {
                ConfiguracaoBasicaDeContingenciaTO retorno = new ConfiguracaoBasicaDeContingenciaTO();

                retorno.QuantidadeAtualizacaoSimultanea = Convert.ToInt32(this.txNumeroDeLojas.Value);
                retorno.ExibeNotificacaoMonitor = this.ckExibeMonitor.Checked;
                int codigoBD = 0;
                // The e-mail code is copied only when an e-mail is selected and its Codigo parses
                // as an integer; for example, "7" gives 7. Otherwise CodiogDoEMail keeps the TO's
                // default.
                if(this.ucNotificacaoEmail1.EmailNotificacao != null && int.TryParse(this.ucNotificacaoEmail1.EmailNotificacao.Codigo, out codigoBD))
                {
                    retorno.CodiogDoEMail = codigoBD;
                }
                retorno.Simultaneidade = this.ckAtualizacaoSimultanea.Checked;
                retorno.EnviarEmailFalha = this.ucNotificacaoEmail1.EnviarEmailFalha;
                retorno.EnviarEmailSucesso = this.ucNotificacaoEmail1.EnviarEmailSucesso;

                return retorno;
            }
            set
            {
                if (value == null)
                    throw new Exception(CONSTANTES.CONFIGURACAO_CONTINGENCIA_NAO_PODE_SER_NULO);

                ConfiguracaoBasicaDeContingenciaTO configuracaoRede = value;

                // NumericUpDown rejects a value outside its Minimum and Maximum with
                // ArgumentOutOfRangeException.
                this.txNumeroDeLojas.Value = configuracaoRede.QuantidadeAtualizacaoSimultanea;
                this.ckExibeMonitor.Checked = configuracaoRede.ExibeNotificacaoMonitor;
                // Only a positive code selects an e-mail, using a new TO that carries just the
                // Codigo. A value of 0 or less leaves the current selection unchanged.
                if(configuracaoRede.CodiogDoEMail > 0)
                {
                    EmailAlertaTO emailSelecionado = new EmailAlertaTO();
                    emailSelecionado.Codigo = configuracaoRede.CodiogDoEMail.ToString();

                    this.ucNotificacaoEmail1.EmailNotificacao = emailSelecionado;
                }
                this.ucNotificacaoEmail1.EnviarEmailFalha = configuracaoRede.EnviarEmailFalha;
                this.ucNotificacaoEmail1.EnviarEmailSucesso = configuracaoRede.EnviarEmailSucesso;

                // Set last; when this value changes, its CheckedChanged handler updates whether
                // the count box is enabled.
                this.ckAtualizacaoSimultanea.Checked = configuracaoRede.Simultaneidade;
            }
        }

        public List<AbstractTO> Emails
        {
            set { this.ucNotificacaoEmail1.Emails = value; }
        }

        /// <summary>
        /// Unlike the property setter, this has no check for a positive code, so 0 selects an
        /// e-mail with Codigo "0".
        /// </summary>
        public int CodigoDoEmailSelecionado
        {
            set 
            {
                EmailAlertaTO emailSelecionado = new EmailAlertaTO();
                emailSelecionado.Codigo = value.ToString();

                this.ucNotificacaoEmail1.EmailNotificacao = emailSelecionado;
            }
        }
    }
}
