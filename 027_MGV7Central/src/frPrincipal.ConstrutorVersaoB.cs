/*
 * Sets up the main form. The constructor translates the screen and its three context menus, then
 * points the WebView2 user-data folder at the temp path. A translation failure goes to
 * TrataException and a folder failure is only logged, so the form is still built in both cases.
 * RefreshChromium builds the news URL from the licensing service, the product code and the default
 * language, then loads it into webView2Novidades. The fields declared here are shared with the
 * event handlers in the other part of the class.
 */
using Microsoft.Reporting.WinForms;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        /// <summary>
        /// Store entries keyed by string; ExibeEstadoTodasLojas walks its Values to build one
        /// status row per store.
        /// </summary>
        private Dictionary<string, LojaBalancasTO> FListaLojaBalancas;
        private Traducao dataSetTraduzido;
        private CopiaLojaTO _fLojaCopiada;

        ConfiguracaoContingencia _ConfiguracaoContingencia;
        public bool TrocarUsuario = false;

        bool FControleDesativado;

        Dictionary<int, int> IndicesIconesBalancas;

        private VerificacaoRequisitos.GerenciadorRequisitos gerenciadorRequisitos = null;

        /// <summary>
        /// The progress window currently shown, or null. AvisoExibirProgresso creates it and
        /// AvisoFinalizaProgresso disposes it and sets it back to null.
        /// </summary>
        private frBarraProgresso barraProgresso = null;
        /// <summary>
        /// Fallback owner for the progress window when the caller is not a Form. It is disabled
        /// while progress is shown and re-enabled when progress finishes.
        /// </summary>
        private Form FFormularioAtivo = null;   // 13/01/2017 - faremos a alteração para impedir que o progresso saia por trás da tela principal

        private ConfiguracaoSistemaNegocio configuracaoSistemaNegocio;

        /// <summary>
        /// The setter also refreshes the paste menu items for the selected tree level, so storing
        /// or clearing a copied store shows or hides them at once.
        /// </summary>
        private CopiaLojaTO FLojaCopiada    // 30/01/2017 - Armazena o código da loja para cópia dos dados
        {
            get
            {
                return _fLojaCopiada;
            }
            set
            {
                _fLojaCopiada = value;
                // With no selected node there is no level to test, so the menus keep their current
                // visibility.
                if (trvLojas.SelectedNode != null)
                    HabilitaColarLojas(trvLojas.SelectedNode.Level);
            }
        }

        /// <summary>
        /// When this is Integracao4, the status grid identifies a scale by its serial port instead
        /// of its IP address.
        /// </summary>
        private TipoCriptografiaEnum TipoIntegracao { get; set; }

        private long contadorCarregamentoContingencia = 0;
        private int tagStatusSituação = 122016;
        private int qtdTotalLojas = 0;

        public frPrincipal()
        {
            InitializeComponent();
            try
            {
                TraduzTela();
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }

            try
            {
                ConfigureWebViewTempFolder();
            }
            catch (Exception ex)
            {
                Logger.GeraLog(ex.ToString(), CategoriaLogAplicacao.ERROS);
            }
        }
        private void ConfigureWebViewTempFolder()
        {
            string tempPath = Path.GetTempPath();
            // This sets a process-wide variable. WebView2 reads it when it creates its
            // environment, so it must be set before the first navigation, such as the one in
            // RefreshChromium.
            Environment.SetEnvironmentVariable("WEBVIEW2_USER_DATA_FOLDER", tempPath);
        }
        /// <summary>
        /// Atualizar browser grafico
        /// </summary>
        public void RefreshChromium()
        {
            try
            {
                string url = Licenciamento.GetLicenciamento().ConsultaUrlNovidades();
                // The query string is appended directly after the consulted URL, so that URL must
                // already end where a parameter can start.
                string urlAlertaMensagem = string.Format("{0}idProduto={1}&idIdioma={2}&cloudCall=False",
                    url,
                    InformacoesMGV.CodigoProdutoCloudMGV7,
                    TraducaoAlnolor.ObtemInstancia().IdiomaPadrao);

                // Assigning Source starts the navigation. Any failure while building the URL or
                // navigating is logged, not shown to the user.
                webView2Novidades.Source = new System.Uri(urlAlertaMensagem);//URL do WebView
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROS, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                                 InformacoesMGV.CodigoUsuarioCorrente);
            }
        }


        #region Traduções da Tela

        private void TraduzTela()
        {
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(contextMenuLoja);
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(contextMenuRaiz);
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(contextMenuBalanca);

            toolBtSincronizacao.ToolTipText = TraducaoAlnolor.TraduzTagCache(110308);

            toolBtReplicacao.ToolTipText = TraducaoAlnolor.TraduzTagCache(119502);
            btnPainelControle.ToolTipText = TraducaoAlnolor.ObtemInstancia().TraduzTag(867);
        }

        #endregion
    }
}
