using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;

namespace Alnolor.MGV7.Formularios.Comuns.SincronizacaoDeLoja
{
    /// <summary>
    /// Formulario que serve para Sincronizacao da loja principal
    /// </summary>
    /// <seealso cref="Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico" />
    public partial class frSincronizacaoDaLojaPrincipal : frManutencaoEspecifico
    {
        /// <summary>
        /// Entidade com informacoes das lojas
        /// </summary>
        ConfiguracaoLojaPrincipalTO _entidade;

        /// <summary>
        /// Tipo de Sincronizacao que esta sendo feita
        /// </summary>
        readonly TipoDeSincronizacaoEnum _TipoDeSincronizacao;

        #region Construtores

        /// <summary>
        /// Inicializa uma instancia da classe <see cref="frSincronizacaoDaLojaPrincipal"/> class.
        /// </summary>
        private frSincronizacaoDaLojaPrincipal()
        {
            Load += new EventHandler(frSincronizacaoDaLojaPrincipal_Load);
        }

        /// <summary>
        /// Eventos do load do form
        /// </summary>
        private void frSincronizacaoDaLojaPrincipal_Load(object sender, EventArgs e)
        {
            // Only the Loja type replaces the title and list caption. Other types keep the
            // designer texts.
            if (_TipoDeSincronizacao == TipoDeSincronizacaoEnum.ContingenciaEmRede)
            {
                Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.SINCRONIZACAO_DE_DADOS_POR_CONTINGENCIA);
                lblMsgLista.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.LIST_LOJAS_COM_WS_CONFIGURADO);
            }
        }

        /// <summary>
        /// Inicializa uma instancia da classe <see cref="frSincronizacaoDaLojaPrincipal"/> class.
        /// </summary>
        public frSincronizacaoDaLojaPrincipal(TipoDeSincronizacaoEnum tipoDeSincronizacao)
        {
            // Any failure while loading is logged and swallowed. The form still opens with
            // whatever was filled before the error.
            try
            {
                _TipoDeSincronizacao = tipoDeSincronizacao;
                InitializeComponent();
                this.StartPosition = FormStartPosition.CenterScreen;
                // Must run before PreencheLojasDoGlobal and PreencheCampos, because both read
                // _entidade, which is filled here.
                Inicializa();
                PreencheLojasDoGlobal();
                PreencheCampos();                
                Load += new EventHandler(frSincronizacaoDaLojaPrincipal_Load);
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, e, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            // This sits outside the try, so the main-store panel is still shown or hidden even if
            // loading threw. It is visible only for LojaPrincipal.
            panel2.Visible = _TipoDeSincronizacao == TipoDeSincronizacaoEnum.LojaPrincipal;
        }
        #endregion

        #region Metodos privados

        /// <summary>
        /// Method that preenches the campos.
        /// </summary>
        private void PreencheCampos()
        {
            if (_entidade != null && _entidade.Loja != null)
                txtLojaPrincipal.Text = _entidade.Loja.NomeECodigo;
        }

        /// <summary>
        /// Method thats inicializa the informacoes da configuracaolojaprincipal.
        /// </summary>
        private void Inicializa()
        {
            using (ConfiguracaoLojaPrincipalNegocio negocio = new ConfiguracaoLojaPrincipalNegocio())
            {
                negocio.CarregaConfiguracaoAtual();
                _entidade = negocio.Entidade;
                // Saving is possible only when manual updating is configured. negocio.Entidade is
                // dereferenced here without a null check.
                btnSalvar.Enabled = negocio.Entidade.ConfiguracaoBasicaDeContingencia.AtualizaDeFormaManual;
            }
        }

        
        /// <summary>
        /// Method thats obtem as lojas que serão mostradas no campo de seleção
        /// </summary>        
        private IEnumerable<LojaTO> ObtemLojas()
        {
            // Stays null when the main-store configuration has no stores, and the caller checks
            // for that.
            IEnumerable<LojaTO> lojas = null;

            if (_TipoDeSincronizacao == TipoDeSincronizacaoEnum.LojaPrincipal)
            {                
                if (_entidade != null && _entidade.Lojas != null && _entidade.Lojas.Any())
                {
                    lojas = _entidade.Lojas;
                }
            }
            else
            {
                using (LojaNegocio neg = new LojaNegocio())
                {
                    // Every type other than LojaPrincipal lists stores from the database that have
                    // a web service.
                    lojas = neg.SelecionaLojasNoBDComWebService();
                }
            }

            return lojas;
        }

        /// <summary>
        /// Method thats preenche as lojas do globo neste objeto.
        /// </summary>
        private void PreencheLojasDoGlobal()
        {
            IEnumerable<LojaTO> lojas = ObtemLojas();

            // With no stores, DataSource is never set, so the list stays empty and saving sends an
            // empty selection.
            if (lojas != null && lojas.Any())
            {
                // DataSource needs an IList, so the ordered sequence is materialized with ToList.
                ckLojas.DataSource = lojas.OrderBy(p => p.CodigoFormatado).ToList(); ;
                // These names must match LojaTO properties, or the list shows the object's
                // ToString.
                ckLojas.DisplayMember = "NomeECodigo";
                ckLojas.ValueMember = "Codigo";
            }            
        }
        #endregion

        #region Eventos dos botoes

        /// <summary>
        /// Eventos do botao: Consulta do Historico
        /// </summary>
        private void btConsultaDoHistorico_Click(object sender, EventArgs e)
        {
            ConsultaDoHistorico();
        }

        /// <summary>
        /// Abre o frHistoricoSincronizacao para realizar a consulta.
        /// </summary>
        private void ConsultaDoHistorico()
        {

            // Modal dialog for the same synchronization type, disposed when it closes.
            using (frHistoricoSincronizacao frmHistorico = new frHistoricoSincronizacao(_TipoDeSincronizacao))
            {
                frmHistorico.ShowDialog();
            }
        }
        #endregion

        #region Eventos dos botoes

        /// <summary>
        /// Eventos do botao: Salvar
        /// </summary>
        private void frSincronizacaoDaLojaPrincipal_OnSalvar(object sender, EventArgs e)
        {
            CriarPedidoDeAtualizacaoDeDados();            
        }

        /// <summary>
        /// Cria o pedido de sincronizacao de dados.
        /// </summary>
        private void CriarPedidoDeAtualizacaoDeDados()
        {
            List<LojaTO> lojasSelecionadas = new List<LojaTO>();

            // CheckedItems holds the bound LojaTO objects themselves, hence the cast.
            for (int i = 0; i < ckLojas.CheckedItems.Count; i++)
                lojasSelecionadas.Add((LojaTO)ckLojas.CheckedItems[i]);

            using (PedidoDeSincronizacaoController contrl = new PedidoDeSincronizacaoController())
            {
                string msg = string.Empty;
                int OID = 0;
                // The controller fills msg whether it succeeds or fails, and msg is shown to the
                // user in both cases.
                bool retorno = contrl.FazPedidoDeSincronizacao(lojasSelecionadas, _TipoDeSincronizacao, ref msg,ref OID);
               
                if (retorno)
                    CustomMessageBox.Alerta(this, msg);
                else
                    CustomMessageBox.Erro(this, msg);
            }            
        }
        #endregion

        #region Eventos dos botoes check
        /// <summary>
        /// Seleciona todos os itens da lista        
        /// </summary>
        private void btSelecionar_Click(object sender, EventArgs e)
        {
            // SetItemChecked works by index. On an empty list the loop does nothing.
            for (int i = 0; i < ckLojas.Items.Count; i++)            
                ckLojas.SetItemChecked(i, true);    
        }

        /// <summary>
        /// Deseleciona todos os itens da lista        
        /// </summary>
        private void btDeselecionar_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ckLojas.Items.Count; i++)
                ckLojas.SetItemChecked(i, false);
        }

        #endregion

        #region Metodos privados



        /// <summary>
        /// Translation tag ids passed to TraduzTagCache.
        /// </summary>
        private struct CONSTANTES
        {
            public const int    SINCRONIZACAO_DE_DADOS_POR_CONTINGENCIA = 119733;

            public const int    LIST_LOJAS_COM_WS_CONFIGURADO = 119501;
        }
        #endregion
        
    }
}
