/*
 * Edits the expiry-control settings held in the inherited configuracaoTO object: it fills the
 * screen from that object, keeps dependent controls enabled or cleared to match their checkboxes,
 * validates the entries and writes them back. Inicializa loads the two e-mail account combos, runs
 * the base initialization and then sets the initial enabled state. Every checkbox handler routes
 * to GerenciaControles, so the enable and clear rules live in one place. Valida stops at the first
 * failing rule and only then copies the controls into configuracaoTO, while
 * VerificaSeAlgumCampoFoiAlterado copies them unconditionally before comparing against a given
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Controles.Enums;
using Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.UserControlsConfiguracao
{
    public partial class ucCfgControleValidade : ucCfgBase
    {
        #region Construtor
        public ucCfgControleValidade()
        {
            InitializeComponent();
        }
        #endregion

        #region Constantes
        //constantes para controlar mensagens da tela
        public struct CONSTANTES
        {
            /// <summary>
            /// Message tags, not texts: each is passed to TraduzTag to get the translated message
            /// shown by the error provider.
            /// </summary>
            public const int MSG_FALTA_EMAIL = 1203; //informe o e-mail.
            public const int MSG_FALTA_TEMPO_PARA_VENCIMENTO = 1204; //Informe Tempo para vencimento
            public const int MSG_FALTA_TEMPO_PROD_VENCIDO = 1205; //informe a hora para exibir produtos vencidos.
            public const int MSG_PASTA_INVALIDA = 1208; //a pasta informada é inválida
            public const int MSG_FALTA_TEMPO_EXPORTACAO = 1209; //qtd de minutos inválida
            public const int MSG_AUDIO_INVALIDO = 1216;

            public const int MSG_INTERVALO_PERIODO_REGRA = 1226;

            /// <summary>
            /// Upper bound for the rule-check period in minutes, 24 × 60 = 1440.
            /// </summary>
            public const int MAX_INTERVALO_PERIDO_APL_REGRA = 1440; //máximo = 1 DIA EM MIN

            /// <summary>
            /// Upper bound for the export interval in minutes.
            /// </summary>
            public const int MAX_INTERVALO_EXPORTAR = 60; //máximo = 1 hora
        }

        #endregion

        #region Sobrescrita de Métodos
        /// <summary>
        /// The combos are filled before the base initialization so their items already exist when
        /// it runs, and GerenciaControles runs last so enabled states match the checkboxes as they
        /// stand afterwards.
        /// </summary>
        public override void Inicializa(Alnolor.Componentes.Navegacao controleNavegacao, ConfiguracaoAplicacaoTO configuracao)
        {
            PopulaCbContaEmail();
            base.Inicializa(controleNavegacao, configuracao);
            GerenciaControles();
        }
        public override void PreencheCamposTela()
        {
            base.PreencheCamposTela();

            // Each dependent field is filled only when its toggle is on and otherwise cleared or
            // deselected, so a disabled control shows nothing.
            ckEmiteAvisoPorEmail.Checked = configuracaoTO.AvisaVencimentoPorEmail;
            if (configuracaoTO.AvisaVencimentoPorEmail)
                cbContaEmail.SelectedValue = configuracaoTO.CodigoEmailAvisoProdVencido.ToString();
            else
                cbContaEmail.SelectedIndex = -1;

            ckEmiteAvisoNoMonitor.Checked = configuracaoTO.EmiteAvisoVencimentoMonitor;
            // Same three-way condition that enables txtTempoVencerProduto in GerenciaControles.
            if (configuracaoTO.AvisaVencimentoPorEmail || configuracaoTO.EmiteAvisoVencimentoMonitor || configuracaoTO.EmiteAvisoSonoroVencimento)
                txtTempoVencerProduto.Text = configuracaoTO.TimeoutAvisoVencimento.ToString();
            else
                txtTempoVencerProduto.Clear();

            ckExibeProdutosVencidos.Checked = configuracaoTO.ExibeItensVencidos;
            if (configuracaoTO.ExibeItensVencidos)
                txtTimeOutProdVencido.Text = configuracaoTO.TimeoutExibeProdVencido.ToString();
            else
                txtTimeOutProdVencido.Clear();

            ckExportaArquivoValidades.Checked = configuracaoTO.ExportarValidades;
            // The folder is shown even when export is off; only the interval depends on the export
            // flag.
            txtPastaIntegracao.Text = configuracaoTO.PastaIntegracaoValidade;

            if (!configuracaoTO.ExportarValidades)
                txtTempoEntreExportacoes.Clear();
            else
                txtTempoEntreExportacoes.Text = configuracaoTO.TempoEntreExportacoesValidades.ToString();

            // The check period is always shown, because Valida requires it whatever else is set.
            txtTempoVerifValidade.Text = configuracaoTO.IntevaloEmMinutosParaAplicarValidade.ToString();

            ckArqSom.Checked = configuracaoTO.EmiteAvisoSonoroVencimento;

            txtArqSom.Text = configuracaoTO.ArquivoSomParaAvisoVencimento;

            cbEnviaEmailSupervisor.Checked = configuracaoTO.EnviaEmailProdVencidoParSupervisor;
            if (configuracaoTO.EnviaEmailProdVencidoParSupervisor)
                cbEmailSupervisor.SelectedValue = configuracaoTO.CodigoEmailAvisoProdVencidoSupervisor.ToString();
            else
                cbEmailSupervisor.SelectedIndex = -1;

            ckIgnoraItensEmbalados.Checked = configuracaoTO.IgnoraEnvioEmbaladosAoPDV;
        }

        /// <summary>
        /// Copies control state into configuracaoTO. Options that are off store 0 instead of
        /// whatever text is left in their box: with export unchecked and "15" typed,
        /// TempoEntreExportacoesValidades becomes 0. Numeric text goes through TryConvert with 0 as
        /// the argument.
        /// </summary>
        private void AtribuiValoresAoTO()
        {
            configuracaoTO.AvisaVencimentoPorEmail = ckEmiteAvisoPorEmail.Checked;
            configuracaoTO.EmiteAvisoVencimentoMonitor = ckEmiteAvisoNoMonitor.Checked;
            // Index -1 stores a null code; GerenciaControles forces -1 when the e-mail checkbox is
            // off, so unchecking it saves null.
            if (cbContaEmail.SelectedIndex == -1)
                configuracaoTO.CodigoEmailAvisoProdVencido = null;
            else
                configuracaoTO.CodigoEmailAvisoProdVencido = Convert.ToInt32(cbContaEmail.SelectedValue);

            // Reset first so that a disabled field saves 0 rather than its stale text.
            configuracaoTO.TimeoutAvisoVencimento = 0;
            if (txtTempoVencerProduto.Enabled)
                configuracaoTO.TimeoutAvisoVencimento = txtTempoVencerProduto.Text.TryConvert(0);

            configuracaoTO.ExibeItensVencidos = ckExibeProdutosVencidos.Checked;
            configuracaoTO.TimeoutExibeProdVencido = 0;
            if (ckExibeProdutosVencidos.Checked)
                configuracaoTO.TimeoutExibeProdVencido = txtTimeOutProdVencido.Text.TryConvert(0);

            // The folder is saved whether or not export is on, trimmed and passed through
            // GetUNCPath.
            configuracaoTO.PastaIntegracaoValidade = txtPastaIntegracao.Text.Trim().GetUNCPath();

            if (ckExportaArquivoValidades.Checked)
            {
                configuracaoTO.ExportarValidades = true;
                configuracaoTO.TempoEntreExportacoesValidades = txtTempoEntreExportacoes.Text.TryConvert(0);
            }
            else
            {
                configuracaoTO.ExportarValidades = false;
                configuracaoTO.TempoEntreExportacoesValidades = 0;
            }

            configuracaoTO.EnviaEmailProdVencidoParSupervisor = cbEnviaEmailSupervisor.Checked;
            if (cbEmailSupervisor.SelectedIndex == -1)
                configuracaoTO.CodigoEmailAvisoProdVencidoSupervisor = null;
            else
                configuracaoTO.CodigoEmailAvisoProdVencidoSupervisor = Convert.ToInt32(cbEmailSupervisor.SelectedValue);

            configuracaoTO.IntevaloEmMinutosParaAplicarValidade = txtTempoVerifValidade.Text.TryConvert(0);

            configuracaoTO.EmiteAvisoSonoroVencimento = ckArqSom.Checked;

            configuracaoTO.ArquivoSomParaAvisoVencimento = txtArqSom.Text.GetUNCPath();

            configuracaoTO.IgnoraEnvioEmbaladosAoPDV = ckIgnoraItensEmbalados.Checked;

        }
        /// <summary>
        /// Rules run in a fixed order and the first failure sets an error beside the related
        /// control and returns false, leaving configuracaoTO untouched. As a side effect, the
        /// folder and sound-file boxes are rewritten to their GetUNCPath form once they pass their
        /// checks.
        /// </summary>
        public override bool Valida()
        {
            FProvedorErros.Clear();

            //01-Periodicidade da regra de validade
            if (txtTempoVerifValidade.Text.TryConvert(0) <= 0 || txtTempoVerifValidade.Text.TryConvert(0) > CONSTANTES.MAX_INTERVALO_PERIDO_APL_REGRA)
            {
                // Accepts 1 to 1440: 0 fails the first test and 1500 fails the second. The error
                // is attached to the minutes label, not the text box.
                FProvedorErros.SetError(lblMinutosValidaRegra, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_INTERVALO_PERIODO_REGRA));
                return false;
            }

            //01-Aviso ativado, porém deve-se ter a conta informada.
            if (ckEmiteAvisoPorEmail.Checked)
            if (cbContaEmail.SelectedIndex == -1)
            {
                // Only reached when the e-mail alert is checked.
                FProvedorErros.SetError(cbContaEmail, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_FALTA_EMAIL));
                return false;
            }

            //02-Aviso ativado, porém deve-se ter o tempo informado
            if (txtTempoVencerProduto.Enabled)
            if (txtTempoVencerProduto.Text.TryConvert(0) == 0)
            {
                // Only checked while the field is enabled, that is, while any of the e-mail,
                // monitor or sound alerts is on.
                FProvedorErros.SetError(lblTempoVencerProduto, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_FALTA_TEMPO_PARA_VENCIMENTO));
                return false;
            }

           //03- Se produtos vencidos estiver ativado, deve-se ter o tempo informado
            if (ckExibeProdutosVencidos.Checked)
            if (txtTimeOutProdVencido.Text.TryConvert(0) == 0)
            {
                // Enforced only when showing expired products is on; the hours value must be
                // non-zero.
                FProvedorErros.SetError(lblHoraProdVenc, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_FALTA_TEMPO_PROD_VENCIDO));
                return false;
            }
                        
            //Integração de exportação...
            if (ckExportaArquivoValidades.Checked)
            {
                //04- Deve-se ter a pasta informada
                if (txtPastaIntegracao.Text.Trim().Length == 0 || !Directory.Exists(txtPastaIntegracao.Text))
                {
                    // Fails on blank text or on a folder that does not exist; the existence test
                    // uses the untrimmed text.
                    FProvedorErros.SetError(txtPastaIntegracao, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_PASTA_INVALIDA));
                    return false;
                }
                // Converted to UNC only after the folder is known to exist.
                txtPastaIntegracao.Text = txtPastaIntegracao.Text.GetUNCPath();

                //05- Deve-se ter o tempo informado
                if (txtTempoEntreExportacoes.Text.TryConvert(0) <= 0 || txtTempoEntreExportacoes.Text.TryConvert(0) > CONSTANTES.MAX_INTERVALO_EXPORTAR)
                {
                    // Accepts 1 to 60 minutes; the box's MaxLength of 2 lets 99 be typed, which
                    // fails here.
                    FProvedorErros.SetError(lblTempoEntreExportacoes, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_FALTA_TEMPO_EXPORTACAO));
                    return false;
                }
            }


            if (ckArqSom.Checked)
            {
                // The file must exist; its type is not checked here beyond the browse dialog's
                // filter.
                if (!File.Exists(txtArqSom.Text))
                {
                    FProvedorErros.SetError(txtArqSom, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_AUDIO_INVALIDO));
                    return false;
                }
                else
                    txtArqSom.Text = txtArqSom.Text.GetUNCPath();
            }

            if (cbEnviaEmailSupervisor.Checked)
            {
                if (cbEmailSupervisor.SelectedIndex == -1)
                {
                    // Message tag 7505 is used directly rather than through CONSTANTES.
                    FProvedorErros.SetError(cbEmailSupervisor, TraducaoAlnolor.ObtemInstancia().TraduzTag(7505));
                    return false;
                }
            }


            // Reached only after every rule has passed.
            AtribuiValoresAoTO();

            return true;
        }

        /// <summary>
        /// Writes the current controls into configuracaoTO first, so calling this changes
        /// configuracaoTO even if Valida is never run. It then compares each of the fifteen fields
        /// that AtribuiValoresAoTO writes and returns true if any differs.
        /// </summary>
        public override bool VerificaSeAlgumCampoFoiAlterado(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            AtribuiValoresAoTO();

            return (configuracaoAtual.AvisaVencimentoPorEmail != configuracaoTO.AvisaVencimentoPorEmail ||
                   configuracaoAtual.CodigoEmailAvisoProdVencido != configuracaoTO.CodigoEmailAvisoProdVencido ||
                   configuracaoAtual.EmiteAvisoVencimentoMonitor != configuracaoTO.EmiteAvisoVencimentoMonitor ||
                   configuracaoAtual.TimeoutAvisoVencimento != configuracaoTO.TimeoutAvisoVencimento ||
                   configuracaoAtual.ExibeItensVencidos != configuracaoTO.ExibeItensVencidos ||
                   configuracaoAtual.TimeoutExibeProdVencido != configuracaoTO.TimeoutExibeProdVencido ||
                   configuracaoAtual.PastaIntegracaoValidade != configuracaoTO.PastaIntegracaoValidade ||
                   configuracaoAtual.TempoEntreExportacoesValidades != configuracaoTO.TempoEntreExportacoesValidades ||
                   configuracaoAtual.ExportarValidades != configuracaoTO.ExportarValidades ||
                   configuracaoAtual.IntevaloEmMinutosParaAplicarValidade != configuracaoTO.IntevaloEmMinutosParaAplicarValidade ||
                   configuracaoAtual.EnviaEmailProdVencidoParSupervisor != configuracaoTO.EnviaEmailProdVencidoParSupervisor ||
                   configuracaoAtual.CodigoEmailAvisoProdVencidoSupervisor != configuracaoTO.CodigoEmailAvisoProdVencidoSupervisor ||
                   configuracaoAtual.EmiteAvisoSonoroVencimento != configuracaoTO.EmiteAvisoSonoroVencimento ||
                   configuracaoAtual.ArquivoSomParaAvisoVencimento != configuracaoTO.ArquivoSomParaAvisoVencimento ||
                   configuracaoAtual.IgnoraEnvioEmbaladosAoPDV != configuracaoTO.IgnoraEnvioEmbaladosAoPDV);
        }
        #endregion

        #region Métodos
        private void PopulaCbContaEmail()
        {            
            // Accounts are loaded for the store currently logged in.
            ContaEmailNegocio conta = new ContaEmailNegocio(InformacoesMGV.LojaLogada.CodigoInt);            
            try
            {                
                List<AbstractTO> lista = conta.SelecionaTOs();
                // Rebinds only when the account count differs from cbContaEmail's item count, so a
                // repeat call with an unchanged count keeps the existing bindings and selections.
                // The supervisor combo is bound to the result of a second SelecionaTOs call inside
                // the same check.
                if (lista.Count != cbContaEmail.Items.Count)
                {
                    cbContaEmail.DataSource = lista;                
                    cbContaEmail.DisplayMember = "DescricaoTO";
                    cbContaEmail.ValueMember = "Codigo";

                    cbEmailSupervisor.DataSource = conta.SelecionaTOs();
                    cbEmailSupervisor.DisplayMember = "DescricaoTO";
                    cbEmailSupervisor.ValueMember = "Codigo";
                }
            
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and the combos keep whatever they held
                // before.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.EROS, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                Mensagem.Erro(null, Funcoes.TrataErro(ex));
            }
        }
        #endregion

        /// <summary>
        /// Wired to ckEmiteAvisoPorEmail in the designer despite its name.
        /// </summary>
        private void ckInibeLocalizacaoArquivo_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControles();            
        }

        private void btnPastaExportar_Click(object sender, EventArgs e)
        {
            // The folder dialog starts from the current text, and its result replaces that text.
            txtPastaIntegracao.Text = FuncoesFormularios.PesquisaPasta(txtPastaIntegracao.Text);
        }

        private void ckEmiteAvisoNoMonitor_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControles();
        }

        /// <summary>
        /// Derives each dependent control's enabled state from its checkbox. It also discards
        /// values when a toggle is off: both account selections go to -1 and the sound path is
        /// cleared, so re-checking the sound alert needs the file chosen again. Timeout boxes are
        /// only disabled, not cleared. The folder box and its button are left enabled here.
        /// </summary>
        private void GerenciaControles()
        {
            cbContaEmail.Enabled = ckEmiteAvisoPorEmail.Checked;
            txtTimeOutProdVencido.Enabled = ckExibeProdutosVencidos.Checked;

            txtTempoVencerProduto.Enabled = (ckEmiteAvisoPorEmail.Checked || ckEmiteAvisoNoMonitor.Checked || ckArqSom.Checked);

            if (!ckEmiteAvisoPorEmail.Checked)
                cbContaEmail.SelectedIndex = -1;

            txtTempoEntreExportacoes.Enabled = ckExportaArquivoValidades.Checked;

            txtArqSom.Enabled = ckArqSom.Checked;
            btnPesqArqSom.Enabled = ckArqSom.Checked;

            cbEmailSupervisor.Enabled = cbEnviaEmailSupervisor.Checked;

            // Excluding packaged items only matters for the export, so it follows the export
            // checkbox.
            ckIgnoraItensEmbalados.Enabled = ckExportaArquivoValidades.Checked;

            if (!cbEnviaEmailSupervisor.Checked)
                cbEmailSupervisor.SelectedIndex = -1;

            if (!ckArqSom.Checked)
                txtArqSom.Clear();
        }

        /// <summary>
        /// Re-evaluates the export interval and packaged-items option.
        /// </summary>
        private void ckExportaArquivoValidades_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControles();
        }

        /// <summary>
        /// Re-evaluates the expired-products timeout box.
        /// </summary>
        private void ckExibeProdutosVencidos_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControles();
        }

        private void btnPesqArqSom_Click(object sender, EventArgs e)
        {
            // The filter limits the dialog to mp3, wav and wma files.
            txtArqSom.Text = FuncoesFormularios.PesquisaArquivo(txtArqSom.Text, "(*.mp3;*.wav;*.wma)|*.mp3;*.wav;*.wma");
        }

        private void ckArqSom_CheckedChanged(object sender, EventArgs e)
        {
            // Re-evaluates the sound controls and the shared alert-time box.
            GerenciaControles();
        }

        private void cbEnviaEmailSupervisor_CheckedChanged(object sender, EventArgs e)
        {
            // Re-evaluates the supervisor account combo.
            GerenciaControles();
        }
    }
}
