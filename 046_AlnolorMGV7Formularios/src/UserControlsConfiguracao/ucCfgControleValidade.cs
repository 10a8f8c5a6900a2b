/*
 * Binds the expiry-control settings screen to a ConfiguracaoAplicacaoTO, covering expiry warnings
 * by email, monitor and sound, display of expired products, a supervisor email, and export of
 * expiry files to an integration folder. Inicializa fills the two email-account combos, runs the
 * base initialisation and then sets which inputs are enabled. PreencheCamposTela copies the TO
 * into the controls. Valida checks the inputs in a fixed order and, only if every check passes,
 * writes them back through AtribuiValoresAoTO. Every checkbox change goes through
 * GerenciaControles, which enables the inputs that depend on it and clears the values they hold
 * once it is unchecked.
 */
#region References
using System;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Negocio.Persistencia;
#endregion
namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    public partial class ucCfgControleValidade : ucCfgBase
    {
        #region CONSTANTES
        /// <summary>
        /// Message tags passed to TraduzTag for the error texts, plus the two upper bounds that
        /// Valida enforces on the minute fields.
        /// </summary>
        public struct CONSTANTES
        {
            public const int MSG_FALTA_EMAIL = 1203;
            public const int MSG_FALTA_TEMPO_PARA_VENCIMENTO = 1204;
            public const int MSG_FALTA_TEMPO_PROD_VENCIDO = 1205;
            public const int MSG_PASTA_INVALIDA = 1208;
            public const int MSG_FALTA_TEMPO_EXPORTACAO = 1209;
            public const int MSG_AUDIO_INVALIDO = 1216;
            public const int MSG_INTERVALO_PERIODO_REGRA = 1226;
            /// <summary>
            /// Valida accepts 1 to 1440 for the rule-check interval; the text box allows four
            /// digits, so this bound is what rejects values from 1441 to 9999.
            /// </summary>
            public const int MAX_INTERVALO_PERIDO_APL_REGRA = 1440;
            /// <summary>
            /// Valida accepts 1 to 60 minutes between exports; the text box allows two digits, so
            /// 61 to 99 are rejected here.
            /// </summary>
            public const int MAX_INTERVALO_EXPORTAR = 60;
        }
        #endregion
        #region Construtor        
        public ucCfgControleValidade()
        {
            InitializeComponent();
        }
        #endregion

        #region Metodos Publicos

        public override void Inicializa(Navegacao controleNavegacao, ConfiguracaoAplicacaoTO configuracao)
        {
            // The account lists are bound before base initialisation, so the combos already have
            // items when anything selects a value in them.
            PopulaCbContaEmail();
            base.Inicializa(controleNavegacao, configuracao);
            // Runs last, so the enabled states match the checkboxes as base initialisation left
            // them.
            GerenciaControles();
        }

        public override void PreencheCamposTela()
        {
            base.PreencheCamposTela();

            // Each checkbox is set before its dependent value: setting Checked can raise
            // CheckedChanged, and GerenciaControles clears the combo selection for an unchecked
            // box, so this order keeps the loaded selection from being wiped.
            ckEmiteAvisoPorEmail.Checked = configuracaoTO.AvisaVencimentoPorEmail;

            if (configuracaoTO.AvisaVencimentoPorEmail)
            {
                // The stored code is converted to a string to match the combo's value; a null code
                // gives an empty string.
                cbContaEmail.SelectedValue = configuracaoTO.CodigoEmailAvisoProdVencido.ToString();
            }
            else
            {
                cbContaEmail.SelectedIndex = -1;
            }

            ckEmiteAvisoNoMonitor.Checked = configuracaoTO.EmiteAvisoVencimentoMonitor;
            // The warning lead time is shown only if one of the three warning types is on, the
            // same condition GerenciaControles uses to enable this box.
            if ( configuracaoTO.AvisaVencimentoPorEmail || configuracaoTO.EmiteAvisoVencimentoMonitor || configuracaoTO.EmiteAvisoSonoroVencimento )
            {
                txtTempoVencerProduto.Text = configuracaoTO.TimeoutAvisoVencimento.ToString();
            }
            else
            {
                txtTempoVencerProduto.Clear();
            }
            ckExibeProdutosVencidos.Checked = configuracaoTO.ExibeItensVencidos;
            if (configuracaoTO.ExibeItensVencidos)
            {
                txtTimeOutProdVencido.Text = configuracaoTO.TimeoutExibeProdVencido.ToString();
            }
            else
            {
                txtTimeOutProdVencido.Clear();
            }
            ckExportaArquivoValidades.Checked = configuracaoTO.ExportarValidades;
            // The folder path is shown even when export is off, so a saved folder stays visible
            // after export is switched off.
            txtPastaIntegracao.Text = configuracaoTO.PastaIntegracaoValidade;
            if (!configuracaoTO.ExportarValidades)
            {
                txtTempoEntreExportacoes.Clear();
            }
            else
            {
                txtTempoEntreExportacoes.Text = configuracaoTO.TempoEntreExportacoesValidades.ToString();
            }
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
        /// Copies the controls into configuracaoTO. Disabled or unchecked inputs are stored as 0 or
        /// null rather than keeping what they show. TryConvert is called with 0 as the default
        /// value.
        /// </summary>
        private void AtribuiValoresAoTO()
        {
            configuracaoTO.AvisaVencimentoPorEmail = ckEmiteAvisoPorEmail.Checked;
            configuracaoTO.EmiteAvisoVencimentoMonitor = ckEmiteAvisoNoMonitor.Checked;

            // No selection (index -1) is stored as a null code. GerenciaControles forces -1
            // whenever email warning is unchecked.
            if (cbContaEmail.SelectedIndex == -1)
            {
                configuracaoTO.CodigoEmailAvisoProdVencido = null;
            }
            else
            {
                configuracaoTO.CodigoEmailAvisoProdVencido = Convert.ToInt32(cbContaEmail.SelectedValue);
            }
            // Reset first so that a disabled lead-time box always saves 0, whatever text it still
            // holds.
            configuracaoTO.TimeoutAvisoVencimento = 0;
            if (txtTempoVencerProduto.Enabled)
            {
                configuracaoTO.TimeoutAvisoVencimento = Metodos.TryConvert(txtTempoVencerProduto.Text, 0);                
            }
            configuracaoTO.ExibeItensVencidos = ckExibeProdutosVencidos.Checked;
            configuracaoTO.TimeoutExibeProdVencido = 0;
            if (ckExibeProdutosVencidos.Checked)
            {
                configuracaoTO.TimeoutExibeProdVencido = Metodos.TryConvert(txtTimeOutProdVencido.Text, 0);                
            }
            // The folder is always saved, trimmed and passed through GetUNCPath, even when export
            // is off.
            configuracaoTO.PastaIntegracaoValidade = Metodos.GetUNCPath(txtPastaIntegracao.Text.Trim());

            if (ckExportaArquivoValidades.Checked)
            {
                configuracaoTO.ExportarValidades = true;
                // Example: with export checked and "15" typed, 15 is stored; with export
                // unchecked, 0 is stored whatever the box holds.
                configuracaoTO.TempoEntreExportacoesValidades = Metodos.TryConvert(txtTempoEntreExportacoes.Text, 0);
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

            configuracaoTO.IntevaloEmMinutosParaAplicarValidade = Metodos.TryConvert(txtTempoVerifValidade.Text, 0);
            configuracaoTO.EmiteAvisoSonoroVencimento = ckArqSom.Checked;
            // Unlike the folder path, this text is not trimmed before GetUNCPath.
            configuracaoTO.ArquivoSomParaAvisoVencimento = Metodos.GetUNCPath(txtArqSom.Text);

            configuracaoTO.IgnoraEnvioEmbaladosAoPDV = ckIgnoraItensEmbalados.Checked;
        }

        /// <summary>
        /// Clears previous errors, then stops at the first failed check, shows its message next to
        /// the offending control and returns false. The TO is updated only when all checks pass.
        /// Two checks also rewrite text boxes with their UNC form.
        /// </summary>
        public override bool Valida()
        {
            this.FProvedorErros.Clear();            

            // Example: "0", empty text or "1441" fail; "1" and "1440" pass.
            if (Metodos.TryConvert(txtTempoVerifValidade.Text, 0) <= 0 || Metodos.TryConvert(txtTempoVerifValidade.Text, 0) > CONSTANTES.MAX_INTERVALO_PERIDO_APL_REGRA)
            {
                FProvedorErros.SetError(lblMinutosValidaRegra, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_INTERVALO_PERIODO_REGRA));
                return false;
            }

            if (ckEmiteAvisoPorEmail.Checked && cbContaEmail.SelectedIndex == -1)
            {
                FProvedorErros.SetError(cbContaEmail, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_FALTA_EMAIL));

                return false;
            }

            // Checks Enabled rather than a checkbox, so a lead time is required whenever any of
            // the three warning types is on.
            if (txtTempoVencerProduto.Enabled && Metodos.TryConvert(txtTempoVencerProduto.Text, 0) == 0)
            {
                FProvedorErros.SetError(lblTempoVencerProduto, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_FALTA_TEMPO_PARA_VENCIMENTO));

                return false;
            }

            if (ckExibeProdutosVencidos.Checked && Metodos.TryConvert(txtTimeOutProdVencido.Text, 0) == 0)
            {
                FProvedorErros.SetError(lblHoraProdVenc, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_FALTA_TEMPO_PROD_VENCIDO));

                return false;
            }            

            if (ckExportaArquivoValidades.Checked)
            {
                // The emptiness test uses the trimmed text, but Directory.Exists receives the text
                // as typed.
                if (txtPastaIntegracao.Text.Trim().Length == 0 || !System.IO.Directory.Exists(txtPastaIntegracao.Text))
                {
                    FProvedorErros.SetError(txtPastaIntegracao, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_PASTA_INVALIDA));

                    return false;
                }
                else
                {
                    // The box is rewritten with the UNC form, so AtribuiValoresAoTO later saves
                    // that form.
                    txtPastaIntegracao.Text = Metodos.GetUNCPath(txtPastaIntegracao.Text);
                }

                // Same pattern as the rule interval: values from 1 to 60 pass, while 0, empty text
                // or 61 fail.
                if (Metodos.TryConvert(txtTempoEntreExportacoes.Text, 0) <= 0 || Metodos.TryConvert(txtTempoEntreExportacoes.Text, 0) > CONSTANTES.MAX_INTERVALO_EXPORTAR)
                {
                    FProvedorErros.SetError(lblTempoEntreExportacoes, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_FALTA_TEMPO_EXPORTACAO));

                    return false;
                }
            }
            if ( ckArqSom.Checked )
            {
                // The sound file must exist on disk at validation time; an empty path fails here.
                if ( !System.IO.File.Exists(txtArqSom.Text) )
                {
                    this.FProvedorErros.SetError(txtArqSom, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_AUDIO_INVALIDO));
                    return false;
                }
                else
                    txtArqSom.Text = Metodos.GetUNCPath(txtArqSom.Text);
            }
            if ( cbEnviaEmailSupervisor.Checked && cbEmailSupervisor.SelectedIndex == -1 )
            {
                // This message uses tag 7505 directly instead of an entry in CONSTANTES.
                FProvedorErros.SetError(cbEmailSupervisor, TraducaoAlnolor.ObtemInstancia().TraduzTag(7505));
                return false;
            }

            AtribuiValoresAoTO();

            return true;
        }

        /// <summary>
        /// Overwrites configuracaoTO with the current screen values before comparing, so calling it
        /// also changes the screen's TO. Returns true if any of the 15 listed fields differs from
        /// configuracaoAtual.
        /// </summary>
        public override bool VerificaSeAlgumCampoFoiAlterado(ConfiguracaoAplicacaoTO configuracaoAtual)
        {
            AtribuiValoresAoTO();

            // The account codes are nullable: null against null counts as unchanged, while null
            // against a number counts as changed. Strings are compared by value.
            if (configuracaoAtual.AvisaVencimentoPorEmail != configuracaoTO.AvisaVencimentoPorEmail
                || configuracaoAtual.CodigoEmailAvisoProdVencido != configuracaoTO.CodigoEmailAvisoProdVencido
                || configuracaoAtual.EmiteAvisoVencimentoMonitor != configuracaoTO.EmiteAvisoVencimentoMonitor
                || configuracaoAtual.TimeoutAvisoVencimento != configuracaoTO.TimeoutAvisoVencimento
                || configuracaoAtual.ExibeItensVencidos != configuracaoTO.ExibeItensVencidos
                || configuracaoAtual.TimeoutExibeProdVencido != configuracaoTO.TimeoutExibeProdVencido
                || configuracaoAtual.PastaIntegracaoValidade != configuracaoTO.PastaIntegracaoValidade
                || configuracaoAtual.TempoEntreExportacoesValidades != configuracaoTO.TempoEntreExportacoesValidades
                || configuracaoAtual.ExportarValidades != configuracaoTO.ExportarValidades
                || configuracaoAtual.IntevaloEmMinutosParaAplicarValidade != configuracaoTO.IntevaloEmMinutosParaAplicarValidade
                || configuracaoAtual.EnviaEmailProdVencidoParSupervisor != configuracaoTO.EnviaEmailProdVencidoParSupervisor
                || configuracaoAtual.CodigoEmailAvisoProdVencidoSupervisor != configuracaoTO.CodigoEmailAvisoProdVencidoSupervisor
                || configuracaoAtual.EmiteAvisoSonoroVencimento != configuracaoTO.EmiteAvisoSonoroVencimento
                || configuracaoAtual.ArquivoSomParaAvisoVencimento != configuracaoTO.ArquivoSomParaAvisoVencimento
                || configuracaoAtual.IgnoraEnvioEmbaladosAoPDV != configuracaoTO.IgnoraEnvioEmbaladosAoPDV)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Metodos Auxiliares
        /// <summary>
        /// Loads the store's email accounts into both combos.
        /// </summary>
        private void PopulaCbContaEmail()
        {
            ContaEmailNegocio contaEmailNegocio = new ContaEmailNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            try
            {
                var listaContas = contaEmailNegocio.SelecionaTOs();
                // Rebinds only when the account count differs from the items already listed. If
                // there are no accounts and the combo is empty, the counts match and nothing is
                // bound.
                if (listaContas.Count != cbContaEmail.Items.Count)
                {
                    cbContaEmail.DataSource = listaContas;
                    cbContaEmail.DisplayMember = "DescricaoTO";
                    cbContaEmail.ValueMember = "Codigo";

                    // A second query result is used instead of listaContas, so the two combos hold
                    // separate list objects and, under one BindingContext, do not share a current
                    // position.
                    cbEmailSupervisor.DataSource = contaEmailNegocio.SelecionaTOs();
                    cbEmailSupervisor.DisplayMember = "DescricaoTO";
                    cbEmailSupervisor.ValueMember = "Codigo";
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown to the user. The combos keep whatever they held
                // before.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERR_LOG_EXCECAO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                Mensagem.Erro(null, Funcoes.TrataErro(ex));                
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Wired to ckEmiteAvisoPorEmail's CheckedChanged despite its name.
        /// </summary>
        private void ckInibeLocalizacaoArquivo_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControles();
        }

        /// <summary>
        /// Wired to btnPastaIntegracao. The current text is passed to PesquisaPasta, and its result
        /// replaces the box.
        /// </summary>
        private void btnPastaExportar_Click(object sender, EventArgs e)
        {
            txtPastaIntegracao.Text = FuncoesFormularios.PesquisaPasta(txtPastaIntegracao.Text);
        }
        #endregion

        private void ckEmiteAvisoNoMonitor_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControles();
        }

        
        /// <summary>
        /// Derives every enabled state from the checkboxes. Unchecking email warning, supervisor
        /// email or sound warning also discards the chosen account or sound file, so rechecking
        /// starts empty.
        /// </summary>
        private void GerenciaControles()
        {
            cbContaEmail.Enabled = ckEmiteAvisoPorEmail.Checked;

            txtTimeOutProdVencido.Enabled = ckExibeProdutosVencidos.Checked;
            // Enabled if any warning type is on. Valida and AtribuiValoresAoTO read this Enabled
            // flag as the condition for using the lead time.
            txtTempoVencerProduto.Enabled = ckEmiteAvisoPorEmail.Checked || ckEmiteAvisoNoMonitor.Checked || ckArqSom.Checked;

            if (!ckEmiteAvisoPorEmail.Checked)
            {
                cbContaEmail.SelectedIndex = -1;
            }

            txtTempoEntreExportacoes.Enabled = ckExportaArquivoValidades.Checked;
            txtArqSom.Enabled = ckArqSom.Checked;
            btnPesqArqSom.Enabled = ckArqSom.Checked;
            cbEmailSupervisor.Enabled = cbEnviaEmailSupervisor.Checked;
            // Enabled only while export is checked, yet AtribuiValoresAoTO saves its Checked value
            // in every case.
            ckIgnoraItensEmbalados.Enabled = ckExportaArquivoValidades.Checked;
            if (!cbEnviaEmailSupervisor.Checked)
                cbEmailSupervisor.SelectedIndex = -1;
            if (!ckArqSom.Checked)
                txtArqSom.Clear();
        }
        private void ckExportaArquivoValidades_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControles();
        }

        private void ckExibeProdutosVencidos_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControles();
        }

        private void btnPesqArqSom_Click(object sender, EventArgs e)
        {
            // The filter string lists .mp3, .wav and .wma. The result replaces the box.
            txtArqSom.Text = FuncoesFormularios.PesquisaArquivo(txtArqSom.Text, "(*.mp3;*.wav;*.wma)|*.mp3;*.wav;*.wma");
        }

        private void ckArqSom_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControles();
        }

        private void cbEnviaEmailSupervisor_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControles();
        }
    }
}
