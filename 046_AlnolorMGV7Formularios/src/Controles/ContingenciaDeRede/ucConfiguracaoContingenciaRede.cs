/*
 * Edits a ConfiguracaoBasicaDeContingenciaTO through child controls instead of storing it: the
 * getter builds a new TO from the controls, and the setter copies a TO into them. Email choice is
 * handed to ucNotificacaoEmail1, which gets its list from Emails and exchanges the selection as a
 * numeric code. The simultaneous-update checkbox enables the store-count field, synced on Load and
 * on each change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede
{
    public partial class ucConfiguracaoContingenciaRede : UserControl
    {
        public ucConfiguracaoContingenciaRede()
        {
            InitializeComponent();
            // This runs the setter once, so the controls start from a fresh TO's values.
            this.ConfiguracaoContingenciaDeRede = new ConfiguracaoBasicaDeContingenciaTO();
            this.Load += ucConfiguracaoContingenciaRede_Load;
        }

        private void ucConfiguracaoContingenciaRede_Load(object sender, EventArgs e)
        {
            // Called with the default null arguments so the enabled state matches a value set
            // before Load.
            ckAtualizacaoSimultanea_CheckedChanged();
        }

        private struct CONSTANTES
        {
            public const string CONFIGURACAO_CONTINGENCIA_NAO_PODE_SER_NULO = "Configuração de contingência não pode ser nulo";
        }

        public ConfiguracaoBasicaDeContingenciaTO ConfiguracaoContingenciaDeRede
        {
            get
            {
                // Each read returns a new object; changing it does not affect the controls.
                var configuracao = new ConfiguracaoBasicaDeContingenciaTO();
                configuracao.QuantidadeAtualizacaoSimultanea = Convert.ToInt32(txNumeroDeLojas.Value);
                configuracao.ExibeNotificacaoMonitor = ckExibeMonitor.Checked;
                int codigo = 0;
                // The email code is copied only when an email is chosen and its Codigo parses as
                // an integer. For example, "7" gives 7; otherwise the new TO's default is kept.
                if (ucNotificacaoEmail1.EmailNotificacao != null && int.TryParse(ucNotificacaoEmail1.EmailNotificacao.Codigo, out codigo))
                {
                    configuracao.CodiogDoEMail = codigo;
                }
                configuracao.Simultaneidade = ckAtualizacaoSimultanea.Checked;
                configuracao.EnviarEmailFalha = ucNotificacaoEmail1.EnviarEmailFalha;
                configuracao.EnviarEmailSucesso = ucNotificacaoEmail1.EnviarEmailSucesso;
                return configuracao;
            }
            set
            {
                if (value == null)
                {
                    throw new Exception(CONSTANTES.CONFIGURACAO_CONTINGENCIA_NAO_PODE_SER_NULO);
                }

                var configuracao = value;
                this.txNumeroDeLojas.Value = configuracao.QuantidadeAtualizacaoSimultanea;
                this.ckExibeMonitor.Checked = configuracao.ExibeNotificacaoMonitor;

                // A code of 0 or less leaves the current email selection as it is rather than
                // clearing it.
                if(configuracao.CodiogDoEMail > 0)
                {
                    this.ucNotificacaoEmail1.EmailNotificacao = new EmailAlertaTO() { Codigo = configuracao.CodiogDoEMail.ToString() };
                }
                ucNotificacaoEmail1.EnviarEmailFalha = configuracao.EnviarEmailFalha;
                ucNotificacaoEmail1.EnviarEmailSucesso = configuracao.EnviarEmailSucesso;
                // Setting Checked raises CheckedChanged, which updates whether the store count can
                // be edited.
                this.ckAtualizacaoSimultanea.Checked = configuracao.Simultaneidade;
            }
        }

        public List<AbstractTO> Emails
        {
            set
            {
                this.ucNotificacaoEmail1.Emails = value;
            }
        }

        /// <summary>
        /// Write-only: replaces the selection with an email carrying only the given code.
        /// </summary>
        public int CodigoDoEmailSelecionado
        {
            set
            {
                var email = new EmailAlertaTO();
                email.Codigo = value.ToString();
                this.ucNotificacaoEmail1.EmailNotificacao = email;
            }
        }




        /// <summary>
        /// The optional parameters let Load call this without event arguments.
        /// </summary>
        private void ckAtualizacaoSimultanea_CheckedChanged(object sender = null, EventArgs e = null)
        {
            this.txNumeroDeLojas.Enabled = ckAtualizacaoSimultanea.Checked;
        }
    }
}
