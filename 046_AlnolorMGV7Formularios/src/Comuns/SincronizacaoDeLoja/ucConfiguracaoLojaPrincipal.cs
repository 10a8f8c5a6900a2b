/*
 * A user control that edits one ConfiguracaoBasicaDeContingenciaTO through the
 * ConfiguracaoEspelhoLoja property, mapping its fields to and from check boxes, interval editors,
 * a store count and the e-mail notification sub-control. The constructor loads a blank TO through
 * the setter. The Load handler then calls each enabling handler once, so group enabling matches
 * the loaded values. After that, the same handlers run on CheckedChanged. Emails and
 * CodigoDoEmailSelecionado only push data into the e-mail sub-control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Controles;

namespace Alnolor.MGV7.Formularios.Comuns.SincronizacaoDeLoja
{
    public partial class ucConfiguracaoLojaPrincipal : UserControl
    {

        private struct CONSTANTES
        {
			public const String CONFIGURACAO_CONTINGENCIA_NAO_PODE_SER_NULO = "Configuração não pode ser nulo";

        }


        /// <summary>
        /// The getter builds a fresh TO from the current control states on every read, so two reads
        /// return two separate objects.
        /// </summary>
        public ConfiguracaoBasicaDeContingenciaTO ConfiguracaoEspelhoLoja
        {
            get
            {
                ConfiguracaoBasicaDeContingenciaTO retorno = new ConfiguracaoBasicaDeContingenciaTO();
                retorno.AtualizaAposCargaRemota = ckAtualizarAposCargaRemota.Checked;
                retorno.AtualizaAposImportacaoManualMt1 = ckAtualizarAposImportacaoManualMT1.Checked;
                retorno.AtualizaPorIntervalo = ckAtualizarAposIntervalo.Checked;
                retorno.AtualizaDeFormaManual = ckAtualizacaoManual.Checked;
                // The designer limits this editor to 15 through 10000, which fits in Int16.
                retorno.IntervaloFixo = (Int16)this.txIntervaloFixo.Value;
                retorno.IntervaloVariavel1 = txIntervalo1.Time;
                retorno.IntervaloVariavel2 = txIntervalo2.Time;
                retorno.IntervaloVariavel3 = txIntervalo3.Time;
                retorno.QuantidadeAtualizacaoSimultanea = Convert.ToInt32(txNumeroDeLojas.Value);
                retorno.ExibeNotificacaoMonitor = ckExibeMonitor.Checked;
                Int32 codigoEmail = 0;
                // The e-mail code is copied only when an e-mail is selected and its Codigo parses
                // as an integer. For example, "12" gives 12, while "abc" leaves CodiogDoEMail at
                // the TO's default.
                if (ucNotificacaoEmail1.EmailNotificacao != null && Int32.TryParse(ucNotificacaoEmail1.EmailNotificacao.Codigo, out codigoEmail))
                {
                    retorno.CodiogDoEMail = codigoEmail;
                }

                retorno.EnviarEmailFalha = ucNotificacaoEmail1.EnviarEmailFalha;
                retorno.EnviarEmailSucesso = ucNotificacaoEmail1.EnviarEmailSucesso;
                retorno.IntevaloEstaFixo = rdIntervaloFixo.Checked;
                retorno.Simultaneidade = ckAtualizacaoSimultanea.Checked;

                return retorno;

            }

            set
            {
                // A null configuration is rejected before any control is touched.
                if (value == null)
                {
                    throw new Exception(
                        CONSTANTES.CONFIGURACAO_CONTINGENCIA_NAO_PODE_SER_NULO);
                }

                ConfiguracaoBasicaDeContingenciaTO configuracao = value;

                ckAtualizarAposCargaRemota.Checked = configuracao.AtualizaAposCargaRemota;
                ckAtualizarAposImportacaoManualMT1.Checked = configuracao.AtualizaAposImportacaoManualMt1;
                ckAtualizarAposIntervalo.Checked = configuracao.AtualizaPorIntervalo;
                ckAtualizacaoManual.Checked = configuracao.AtualizaDeFormaManual;
                // NumericUpDown rejects values outside its 15 to 10000 range, so IntervaloFixo
                // must lie inside it.
                this.txIntervaloFixo.Value = (Decimal)configuracao.IntervaloFixo;

				// A missing interval leaves the editor's current time as it was rather than
				// clearing it.
				if(configuracao.IntervaloVariavel1.HasValue)
					txIntervalo1.Time = configuracao.IntervaloVariavel1.Value;

				if(configuracao.IntervaloVariavel2.HasValue)
					txIntervalo2.Time = configuracao.IntervaloVariavel2.Value;

				if(configuracao.IntervaloVariavel3.HasValue)
					txIntervalo3.Time = configuracao.IntervaloVariavel3.Value;

                this.txNumeroDeLojas.Value = (Decimal)configuracao.QuantidadeAtualizacaoSimultanea;
                this.ckExibeMonitor.Checked = configuracao.ExibeNotificacaoMonitor;

                // A code of zero or less does not clear an earlier selection; only positive codes
                // replace it, wrapped as a TO holding just the code text.
                if (configuracao.CodiogDoEMail > 0)
                {
                    ucNotificacaoEmail1.EmailNotificacao = new EmailAlertaTO() { Codigo = configuracao.CodiogDoEMail.ToString() };
                }


                ucNotificacaoEmail1.EnviarEmailFalha = configuracao.EnviarEmailFalha;
                ucNotificacaoEmail1.EnviarEmailSucesso = configuracao.EnviarEmailSucesso;
                this.rdIntervaloFixo.Checked = configuracao.IntevaloEstaFixo;
                // Both radio buttons are set explicitly, so exactly one stays checked whatever
                // IntevaloEstaFixo holds.
                rdIntervaloVariavel.Checked = !rdIntervaloFixo.Checked;
                ckAtualizacaoSimultanea.Checked = configuracao.Simultaneidade;


            }
        }

        public List<AbstractTO> Emails
        {
            set { ucNotificacaoEmail1.Emails = value; }
        }


		public ucConfiguracaoLojaPrincipal()
		{
			InitializeComponent();
			ConfiguracaoEspelhoLoja = new ConfiguracaoBasicaDeContingenciaTO();
            Load += new EventHandler(ucConfiguracaoContingenciaRede_Load);
		}

        /// <summary>
        /// The handlers are called directly, with their default null arguments, to apply the
        /// enabling rules to the state that was loaded before the control was shown.
        /// </summary>
        void ucConfiguracaoContingenciaRede_Load(object sender, EventArgs e)
        {
            rdIntervaloFixo_CheckedChanged_1();
            ckAtualizacaoSimultanea_CheckedChanged();
            ckAtualizarAposIntervalo_CheckedChanged();
        }

        private void ckAtualizarAposIntervalo_CheckedChanged(Object sender = null, EventArgs e = null)
        {
            this.gpAtualizaPorIntervalo.Enabled = ckAtualizarAposIntervalo.Checked;
        }

        private void ckAtualizacaoSimultanea_CheckedChanged(Object sender = null, EventArgs e = null)
        {
            this.txNumeroDeLojas.Enabled = ckAtualizacaoSimultanea.Checked;
        }

        /// <summary>
        /// Each radio handler enables its own group and disables the other. When the selection
        /// changes, both handlers fire and agree on the result.
        /// </summary>
        private void rdIntervaloFixo_CheckedChanged_1(Object sender = null, EventArgs e = null)
        {
            this.gpIntervaloFixo.Enabled = rdIntervaloFixo.Checked;
            this.gpIntervaloVariavel.Enabled = !this.gpIntervaloFixo.Enabled;
        }

        private void rdIntervaloVariavel_CheckedChanged(Object sender = null, EventArgs e = null)
        {
            this.gpIntervaloVariavel.Enabled = rdIntervaloVariavel.Checked;
            this.gpIntervaloFixo.Enabled = !this.gpIntervaloVariavel.Enabled;
        }


        /// <summary>
        /// This setter only selects an e-mail by code. For example, 7 becomes a TO with Codigo "7".
        /// </summary>
        public Int32 CodigoDoEmailSelecionado
        {
            set
            {
                ucNotificacaoEmail1.EmailNotificacao = new EmailAlertaTO() { Codigo = value.ToString() };
            }
        }
    }
}
