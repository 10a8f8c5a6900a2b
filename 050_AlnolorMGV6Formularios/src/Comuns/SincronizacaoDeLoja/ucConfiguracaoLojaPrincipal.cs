/*
 * Edits a ConfiguracaoBasicaDeContingenciaTO through this user control. Reading
 * ConfiguracaoEspelhoLoja builds a new object from the current control values, and assigning it
 * copies an object's values back into the controls. Check boxes and radio buttons enable or
 * disable the group boxes and the number field they govern, and the Load handler runs those
 * handlers once so the enabled states match the loaded values. Emails and CodigoDoEmailSelecionado
 * are write-only and pass data on to the embedded e-mail notification control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Formularios.Comuns.SincronizacaoDeLoja
{
    public partial class ucConfiguracaoLojaPrincipal : UserControl
    {
        /// <summary>
        /// Each read returns a newly built object, so edits made to it reach the controls only when
        /// it is assigned back.
        /// </summary>
        public ConfiguracaoBasicaDeContingenciaTO ConfiguracaoEspelhoLoja
        {
            get
            {
                ConfiguracaoBasicaDeContingenciaTO ConfiguracaoEspelhoLoja = new ConfiguracaoBasicaDeContingenciaTO();
                ConfiguracaoEspelhoLoja.AtualizaAposCargaRemota = ckAtualizarAposCargaRemota.Checked;
                ConfiguracaoEspelhoLoja.AtualizaAposImportacaoManualMt1 = ckAtualizarAposImportacaoManualMT1.Checked;

                ConfiguracaoEspelhoLoja.AtualizaPorIntervalo = ckAtualizarAposIntervalo.Checked;
                ConfiguracaoEspelhoLoja.AtualizaDeFormaManual = ckAtualizacaoManual.Checked;
                // The field's designer range is 15 to 10000, which always fits in a short.
                ConfiguracaoEspelhoLoja.IntervaloFixo = (short)this.txIntervaloFixo.Value;

                ConfiguracaoEspelhoLoja.IntervaloVariavel1 = this.txIntervalo1.Time;
                ConfiguracaoEspelhoLoja.IntervaloVariavel2 = this.txIntervalo2.Time;
                ConfiguracaoEspelhoLoja.IntervaloVariavel3 = this.txIntervalo3.Time;

                ConfiguracaoEspelhoLoja.QuantidadeAtualizacaoSimultanea = Convert.ToInt32(this.txNumeroDeLojas.Value);
                ConfiguracaoEspelhoLoja.ExibeNotificacaoMonitor = this.ckExibeMonitor.Checked;

                // CodiogDoEMail is set only when an e-mail is selected and its Codigo parses as an
                // integer. For example, Codigo "12" gives 12. Otherwise the field keeps the value
                // from the new object's constructor.
                int IntTemp = 0;
                if (ucNotificacaoEmail1.EmailNotificacao != null
                    && Int32.TryParse(ucNotificacaoEmail1.EmailNotificacao.Codigo, out IntTemp))
                {
                    ConfiguracaoEspelhoLoja.CodiogDoEMail = IntTemp;
                }
                ConfiguracaoEspelhoLoja.EnviarEmailFalha = ucNotificacaoEmail1.EnviarEmailFalha;
                ConfiguracaoEspelhoLoja.EnviarEmailSucesso = ucNotificacaoEmail1.EnviarEmailSucesso;

                ConfiguracaoEspelhoLoja.IntevaloEstaFixo = this.rdIntervaloFixo.Checked;
                ConfiguracaoEspelhoLoja.Simultaneidade = ckAtualizacaoSimultanea.Checked;
                return ConfiguracaoEspelhoLoja;
            }
            set
            {
                // A null assignment throws instead of clearing the controls.
                if (value == null) throw new Exception(CONSTANTES.CONFIGURACAO_CONTINGENCIA_NAO_PODE_SER_NULO);
                ConfiguracaoBasicaDeContingenciaTO ConfiguracaoEspelhoLoja = value;
                ckAtualizarAposCargaRemota.Checked = ConfiguracaoEspelhoLoja.AtualizaAposCargaRemota;
                ckAtualizarAposImportacaoManualMT1.Checked = ConfiguracaoEspelhoLoja.AtualizaAposImportacaoManualMt1;

                ckAtualizarAposIntervalo.Checked = ConfiguracaoEspelhoLoja.AtualizaPorIntervalo;
                ckAtualizacaoManual.Checked = ConfiguracaoEspelhoLoja.AtualizaDeFormaManual;
                // NumericUpDown rejects values outside its 15 to 10000 range, so the object must
                // carry an interval in that range.
                txIntervaloFixo.Value  = ConfiguracaoEspelhoLoja.IntervaloFixo;

                // A null interval leaves the editor's current time as it was, rather than
                // resetting it.
                if(ConfiguracaoEspelhoLoja.IntervaloVariavel1 != null)
                   this.txIntervalo1.Time = ConfiguracaoEspelhoLoja.IntervaloVariavel1.Value;
                if(ConfiguracaoEspelhoLoja.IntervaloVariavel2 != null)
                   this.txIntervalo2.Time = ConfiguracaoEspelhoLoja.IntervaloVariavel2.Value;
                if(ConfiguracaoEspelhoLoja.IntervaloVariavel3 != null)
                   this.txIntervalo3.Time =ConfiguracaoEspelhoLoja.IntervaloVariavel3.Value;

                
                this.txNumeroDeLojas.Value = ConfiguracaoEspelhoLoja.QuantidadeAtualizacaoSimultanea;
                ckExibeMonitor.Checked = ConfiguracaoEspelhoLoja.ExibeNotificacaoMonitor;

                // A code of zero or less keeps whatever e-mail is already selected instead of
                // clearing the selection.
                if (ConfiguracaoEspelhoLoja.CodiogDoEMail > 0)
                {
                    EmailAlertaTO to = new EmailAlertaTO();
                    to.Codigo = ConfiguracaoEspelhoLoja.CodiogDoEMail.ToString();
                    ucNotificacaoEmail1.EmailNotificacao = to;
                }
                ucNotificacaoEmail1.EnviarEmailFalha = ConfiguracaoEspelhoLoja.EnviarEmailFalha;
                ucNotificacaoEmail1.EnviarEmailSucesso = ConfiguracaoEspelhoLoja.EnviarEmailSucesso;

                rdIntervaloFixo.Checked = ConfiguracaoEspelhoLoja.IntevaloEstaFixo;
                // Both radio buttons are set explicitly so the variable option is selected
                // whenever the fixed one is not.
                rdIntervaloVariavel.Checked = !rdIntervaloFixo.Checked;
                ckAtualizacaoSimultanea.Checked = ConfiguracaoEspelhoLoja.Simultaneidade;
            }
        }

        public List<AbstractTO> Emails
        {
            set
            {
                ucNotificacaoEmail1.Emails = value;
            }
        }

        private struct CONSTANTES
        {
            public const String CONFIGURACAO_CONTINGENCIA_NAO_PODE_SER_NULO = "Configuração não pode ser nulo";
        }

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public ucConfiguracaoLojaPrincipal()
        {
            InitializeComponent();
            // Pushes a default-constructed object through the setter, so the controls start from
            // its values rather than the designer's.
            ConfiguracaoEspelhoLoja = new ConfiguracaoBasicaDeContingenciaTO();
            this.Load += new EventHandler(ucConfiguracaoContingenciaRede_Load);
        }

        /// <summary>
        /// CheckedChanged fires only when a value actually changes. A value that matches the
        /// designer default would otherwise leave its group's enabled state unsynchronised, so each
        /// handler is run once here.
        /// </summary>
        void ucConfiguracaoContingenciaRede_Load(object sender, EventArgs e)
        {
            rdIntervaloFixo_CheckedChanged_1(null, null);
            ckAtualizacaoSimultanea_CheckedChanged(null, null);
            ckAtualizarAposIntervalo_CheckedChanged();
        }

        /// <summary>
        /// The default parameters let Load call the handlers without passing a sender or event
        /// arguments.
        /// </summary>
        private void ckAtualizarAposIntervalo_CheckedChanged(object sender = null, EventArgs e = null)
        {
            gpAtualizaPorIntervalo.Enabled = ckAtualizarAposIntervalo.Checked;
        }

        private void ckAtualizacaoSimultanea_CheckedChanged(object sender = null, EventArgs e = null)
        {
            txNumeroDeLojas.Enabled = ckAtualizacaoSimultanea.Checked;
        }

        /// <summary>
        /// Each radio handler sets both groups, so whichever event fires, exactly one of the fixed
        /// and variable groups is enabled.
        /// </summary>
        private void rdIntervaloFixo_CheckedChanged_1(object sender = null, EventArgs e = null)
        {
            gpIntervaloFixo.Enabled = rdIntervaloFixo.Checked;
            gpIntervaloVariavel.Enabled = !gpIntervaloFixo.Enabled;
        }

        private void rdIntervaloVariavel_CheckedChanged(object sender = null, EventArgs e = null)
        {
            gpIntervaloVariavel.Enabled = rdIntervaloVariavel.Checked;
            gpIntervaloFixo.Enabled = !gpIntervaloVariavel.Enabled;
        }

        /// <summary>
        /// Unlike the ConfiguracaoEspelhoLoja setter, this applies any value, including zero, as a
        /// selection that carries only Codigo.
        /// </summary>
        public int CodigoDoEmailSelecionado
        {
            set
            {
                EmailAlertaTO to = new EmailAlertaTO();
                to.Codigo = value.ToString();
                ucNotificacaoEmail1.EmailNotificacao = to;
            }
        }
    }
}
