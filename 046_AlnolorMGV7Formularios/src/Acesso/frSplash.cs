/*
 * Shows a borderless splash screen and runs the start-up checks from timer ticks on the UI thread.
 * Load enables tmIniciar, and its first tick disables it and calls InicialiaMGV6. InicialiaMGV6
 * updates the labels and validates the database connection, which may hide the splash behind a
 * configuration dialog. It then checks for an application update and, only when there is none and
 * the connection is valid, loads the language, the units and the background services. The results
 * land in DeveAtualizar and ConexaoValida, and tmEncerrar then closes the form two seconds later.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Acesso
{
    using System.Drawing.Imaging;

    public partial class frSplash : frBase
    {
        /// <summary>
        /// Display names for lblMgv; the constructor picks the central name for both central modes.
        /// </summary>
        private struct CONSTANTES
        {
            public const string NomeProdutoCentral = "mgv6 Global";
            public const string NomeProdutoLoja = "mgv6";
        }
        /// <summary>
        /// Outcome of ObtemSituacaoConexao; ValidaConexaoBanco opens the configuration dialog only
        /// for faltaCfgGlobalOuLoja.
        /// </summary>
        private enum SituacaoConexaoEnum
        {
            valido,
            faltaCfgGlobalOuLoja,
            bancoInvalido,
            cfgGlobalInvalida
        }

        /// <summary>
        /// Set by the central configuration dialog or by the update check; a true value skips the
        /// rest of start-up.
        /// </summary>
        private Boolean _DeveAtualizar;
        public Boolean DeveAtualizar
        {
            get { return _DeveAtualizar; }
            set { _DeveAtualizar = value; }
        }

        /// <summary>
        /// Result of ValidaConexaoBanco, public alongside DeveAtualizar so both can be read once
        /// the splash has closed.
        /// </summary>
        private Boolean _ConexaoValida;
        public Boolean ConexaoValida
        {
            get { return _ConexaoValida; }
            set { _ConexaoValida = value; }
        }

        #region construtores

        public frSplash()
        {
            InitializeComponent();
            // ModoCentralLoja also gets the central name, so only plain store mode shows the store
            // name.
            if (InformacoesMGV.ModoCentral ||
                InformacoesMGV.ModoCentralLoja)
                lblMgv.Text = CONSTANTES.NomeProdutoCentral;
            else
                lblMgv.Text = CONSTANTES.NomeProdutoLoja;
        }

        #endregion

        #region Metodos da Classe

        private void tmEncerrar_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frSplash_Load(object sender, EventArgs e)
        {
            pnlSplash.Show();
            // The work is deferred to the 250 ms timer so the splash is on screen before the
            // blocking steps run.
            tmIniciar.Enabled = true;
        }

        private void InicializaServicos()
        {
            // Skipped on global client installs and when services are not to be loaded; otherwise
            // the monitoring runs off the UI thread.
            if (InformacoesMGV.CarregaWindowsServices && (!InformacoesMGV.VersaoMGVGlobalClient))
            {
                using (System.ComponentModel.BackgroundWorker bckW = new System.ComponentModel.BackgroundWorker())
                {
                    bckW.DoWork += worker_DoWork;
                    bckW.RunWorkerAsync();
                }
            }
        }
        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Boolean MonitoraServicosBancoMGV6 = true;
            // The flag starts true and is passed by reference; the out result is discarded.
            Funcoes.MonitoraServicosMGV7(ref MonitoraServicosBancoMGV6, 0, out _);
        }

        private void atualizarInformacoes()
        {
            lbVersao.Visible = lbData.Visible = true;
            lbVersao.Text = "Ver. 1.6.223";
            lbData.Text = "04/04/2022";
            // Lets the labels paint now, since the steps that follow block the UI thread until
            // they finish.
            Application.DoEvents();
        }

        private void tmIniciar_Tick(object sender, EventArgs e)
        {
            // Disabled first so start-up runs once; a later tick during DoEvents or a modal dialog
            // would otherwise re-enter it.
            tmIniciar.Enabled = false;
            InicialiaMGV6();
        }

        private void AbreConfiguradorBanco()
        {
            // Only the central dialog can set DeveAtualizar; the store dialog leaves it unchanged.
            if (InformacoesMGV.ModoCentral)
            {

                using (frCfgConexaoCentral frCfgConexaoCentral = new frCfgConexaoCentral())
                {
                    frCfgConexaoCentral.ShowDialog(false);
                    DeveAtualizar = frCfgConexaoCentral.DeveAtualizar;
                }
            }
            else
            {

                using (frCfgLojas frCfgLojas = new frCfgLojas())
                {
                    frCfgLojas.ShowDialog();
                }

            }
        }

        private Boolean ValidaConexaoBanco()
        {
            // Reloads the configured stores so ObtemSituacaoConexao sees the current LojaCentral
            // or LojaLogada.
            LojaNegocio.ObtemLojasConfiguradas();

            SituacaoConexaoEnum situacao = ObtemSituacaoConexao();
            // Starts true for every case except bancoInvalido; for example, a faltaCfgGlobalOuLoja
            // that ends with DeveAtualizar set keeps true without a recheck.
            Boolean conexaoValida = !(situacao == SituacaoConexaoEnum.bancoInvalido);

            if ((situacao == SituacaoConexaoEnum.faltaCfgGlobalOuLoja) ||
                (situacao == SituacaoConexaoEnum.cfgGlobalInvalida)
                )
            {
                Boolean abrirTelaConexao = (situacao == SituacaoConexaoEnum.faltaCfgGlobalOuLoja);

                if (situacao == SituacaoConexaoEnum.cfgGlobalInvalida)
                {
                    MGV7.Comuns.Mensagem.Erro(this, "A configuração de lojas do MGV está danificada. Será necessário reinstalar o produto.");
                    abrirTelaConexao = false;
                    conexaoValida = false;
                }

                if (abrirTelaConexao)
                {
                    // Hidden so the dialog is not behind the splash; the finally block shows it
                    // again even when the dialog throws.
                    this.Hide();

                    try
                    {
                        AbreConfiguradorBanco();

                        // After an update request the recheck is skipped, since InicialiaMGV6
                        // stops its remaining steps when DeveAtualizar is true.
                        if (!DeveAtualizar)
                        {
                            LojaNegocio.ObtemLojasConfiguradas();
                            conexaoValida = (ObtemSituacaoConexao() == SituacaoConexaoEnum.valido);
                        }
                    }
                    catch(Exception exc)
                    {
                        conexaoValida = false;
                        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, exc,
                                                              GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
                    }
                    finally
                    {
                        this.Show();
                    }
                }

            }

            return conexaoValida;
        }

        private SituacaoConexaoEnum ObtemSituacaoConexao()
        {
            System.Collections.Generic.List<LojaTO> lojasConfiguradas = LojaNegocio.RetornaListaSomenteLojas();
            SituacaoConexaoEnum retorno;

            if (InformacoesMGV.ModoCentral)
            {
                // In central mode, a missing central store with stores already configured counts
                // as damaged configuration (LojaCentral null and two stores gives
                // cfgGlobalInvalida), while no stores at all means a first configuration.
                if ((InformacoesMGV.LojaCentral == null) &&
                    (lojasConfiguradas.Count > 0))
                    retorno = SituacaoConexaoEnum.cfgGlobalInvalida;
                else if (InformacoesMGV.LojaCentral == null)
                    retorno = SituacaoConexaoEnum.faltaCfgGlobalOuLoja;
                else if (!Funcoes.VerificaSeBDValido(InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada, true))
                    retorno = SituacaoConexaoEnum.bancoInvalido;
                else
                    retorno = SituacaoConexaoEnum.valido;
            }
            else
            {
                // Outside central mode there is no damaged case: a missing logged store always
                // asks for configuration.
                if (InformacoesMGV.LojaLogada == null)
                    retorno = SituacaoConexaoEnum.faltaCfgGlobalOuLoja;
                else if (!Funcoes.VerificaSeBDValido(InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada, true))
                    retorno = SituacaoConexaoEnum.bancoInvalido;
                else
                    retorno = SituacaoConexaoEnum.valido;
            }

            return retorno;
        }

        private void InicialiaMGV6()
        {
            atualizarInformacoes();

            // These two steps run before the connection check, whatever its outcome.
            Funcoes.DescompactaMidiaConsumidor();

            Funcoes.ApagaArquivoStopUpdate(Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum());

            ConexaoValida = ValidaConexaoBanco();

            // A true DeveAtualizar from the configuration dialog skips the update check and
            // everything after it.
            if ((!DeveAtualizar) &&
                (ConexaoValida)
               )
            {
                DeveAtualizar = FuncoesFormularios.VerificaAtualizacaoAppEAtualiza();

                if (!DeveAtualizar)
                {
                    IdiomaNegocio.ConfiguraIdiomaDaInstalacao();

                    // Disposed after its mass and currency units are copied into the translation
                    // singleton.
                    using (Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoSistemaNegocio configNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        configNegocio.CarregaConfiguracaoAtual();
                        TraducaoAlnolor.ObtemInstancia().UnidadeMassa = configNegocio.UnidadeMassa;
                        TraducaoAlnolor.ObtemInstancia().UnidadeMonetaria = configNegocio.UnidadeMonetaria;
                    }

                    InicializaServicos();
                }
            }


            // Reached on every path that returns normally, so the splash closes after two seconds
            // even when the connection failed or an update is pending.
            tmEncerrar.Enabled = true;
        }

        #endregion
    }

}
