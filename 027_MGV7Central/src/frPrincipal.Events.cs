/*
 * Receives progress callbacks and fills the store status panel. AvisoExibirProgresso creates a
 * single progress window owned by a form and disables that form. AvisoDoProgresso and
 * AtualizaTextoProgreso forward to the window while it exists, and AvisoFinalizaProgresso
 * re-enables the form and disposes the window. For the panel, CarregaConfiguracaoSistema loads the
 * configuration and may start timerEstadoLoja. ExibeEstadoTodasLojas rebuilds dtGrdEstadoOperacao
 * with one row per store and uses VerificaFalhaUltimaConexao to skip stores that are still waiting
 * to retry. A database failure pushes a store's FalhaUltimaConexao forward by
 * TempoTentarReconectar and adds an offline row, while any other exception stops the timer.
 */
using Microsoft.Web.WebView2.WinForms;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Base;


namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        #region Propriedades custom

        /// <summary>
        /// Progress reports that arrive before the window is shown or after it is closed are
        /// dropped.
        /// </summary>
        public void AvisoDoProgresso(object sender, ProgressChangedEventArgs e)
        {
            if (barraProgresso != null)
            {
                barraProgresso.AvisoDoProgresso(sender, e);
            }
        }

        public void AvisoExibirProgresso(object sender, Size e)
        {
            // Only one progress window can exist at a time. If this form already has one, or the
            // static BarraProgresso flag says one is showing, the call does nothing and leaves the
            // cursor unchanged.
            if (barraProgresso == null && !BarraProgresso.exibindoBarraProgresso)
            {
                Cursor = Cursors.WaitCursor;
                barraProgresso = new frBarraProgresso();
                barraProgresso.Owner = this;

                barraProgresso.Size = e;

                // The owner is chosen in this order: the sender when it is a Form, then
                // FFormularioAtivo if it is not disposed, otherwise no owner. The owner is
                // disabled so the user cannot act on it until progress finishes.
                if (sender != null && sender is Form)
                {
                    barraProgresso.Show(sender as Form);
                    (sender as Form).Enabled = false;
                }
                // 13/01/2017 - faremos a alteração para impedir que o progresso saia por trás da tela principal
                else if (FFormularioAtivo != null && !FFormularioAtivo.IsDisposed && !FFormularioAtivo.Disposing)
                {
                    barraProgresso.Show(FFormularioAtivo);
                    FFormularioAtivo.Enabled = false;
                }
                else
                {
                    barraProgresso.Show();
                }

                BarraProgresso.exibindoBarraProgresso = true;
            }
        }

        /// <summary>
        /// Handler do evento de finalização do progresso
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AvisoFinalizaProgresso(object sender, EventArgs e)
        {
            // This restores the cursor and re-enables the same form that AvisoExibirProgresso
            // disabled: the sender when it is a Form, otherwise FFormularioAtivo.
            Cursor = Cursors.Default;
            if (sender != null && sender is Form)
                (sender as Form).Enabled = true;
            // 13/01/2017 - faremos a alteração para impedir que o progresso saia por trás da tela principal
            else if (FFormularioAtivo != null)
                FFormularioAtivo.Enabled = true;

            if (barraProgresso != null)
            {
                // CR 19948: cuidado na atualização deste método. Se zerar a mais, não exibe os valores da barra de progresso no segundo task de maio/2017
                BarraProgresso.ResetaValores();
                // The window is closed, disposed and set to null so that the next
                // AvisoExibirProgresso creates a new one.
                barraProgresso.Close();
                barraProgresso.Dispose();
                barraProgresso = null;
            }
        }

        /// <summary>
        /// Atualiza texto do formulário de progresso
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AtualizaTextoProgreso(object sender, EventArgs e)
        {
            if (barraProgresso != null)
            {
                barraProgresso.AtualizaMensagem(sender, e);
            }
        }

        /// <summary>
        /// Atualizar componentes de janela durante a exibição do progresso
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AtualizaComponentesJanela(object sender, EventArgs e)
        {
            // DoEvents processes queued window messages so the screen repaints during long work on
            // the UI thread. Other event handlers can also run during this call.
            Application.DoEvents();
        }

        /// <summary>
        /// Level 0 is the root and level 1 is a store. With a copied store, level 0 shows only the
        /// two new-store paste items, level 1 shows all four, and any other level hides all four.
        /// With no copied store, all four are hidden.
        /// </summary>
        private void HabilitaColarLojas(int nivelArvore)
        {
            //em nível de Raiz
            miColarDadosNovaLoja.Visible = FLojaCopiada != null && (nivelArvore == 1 || nivelArvore == 0);
            smiColarDadosNovaLoja.Visible = FLojaCopiada != null && (nivelArvore == 1 || nivelArvore == 0);

            //em nível de Loja
            colarDadosParaLojaXXToolStripMenuItem.Visible = FLojaCopiada != null && nivelArvore == 1;
            colarToolStripMenuItem.Visible = FLojaCopiada != null && nivelArvore == 1;
        }

        #endregion

        #region Atualização do Painel de Estado da Loja

        /// <summary>
        /// Carrega a configuração do sistema e inicia o timer de estado das lojas quando a atualização é constante
        /// </summary>
        private void CarregaConfiguracaoSistema()
        {
            try
            {
                configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                configuracaoSistemaNegocio.CarregaConfiguracaoAtual();
                // The timer is started only in constant-update mode. In any other mode this method
                // does not start it.
                if (configuracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante == SimNaoEnum.Sim)
                {
                    // TempoAtualizacaoConstante is in seconds, so 30 becomes 30000 ms. It is cast
                    // to int before the multiplication, and a value below 1 makes Timer.Interval
                    // throw, which ends up in the catch below.
                    timerEstadoLoja.Interval = (int)configuracaoSistemaNegocio.TempoAtualizacaoConstante * 1000;
                    timerEstadoLoja.Start();
                }
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROS, Ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(Ex);
            }
        }

        /// <summary>
        /// Returns true when the store may be queried: either no failure is recorded or its retry
        /// time has passed. While the store is waiting, it returns false and, if setFalha is true,
        /// adds an offline row so the store still appears in the grid.
        /// </summary>
        private bool VerificaFalhaUltimaConexao(LojaTO lojaTO, bool setFalha)
        {
            try
            {
                // FalhaUltimaConexao holds the next retry time, not the moment the failure
                // happened.
                if (lojaTO.FalhaUltimaConexao == null || DateTime.Now >= lojaTO.FalhaUltimaConexao)
                {
                    return true;
                }
                else
                {
                    if (setFalha)
                        SetFalhaUltimaConexao(lojaTO);
                    return false;
                }
            }
            catch (Exception Ex)
            {
                // Stopping the timer keeps the same error from being reported on every tick.
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.EXCESSOES, Ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(Ex);
                return false;
            }
        }

        private void SetFalhaUltimaConexao(LojaTO lojaTO)
        {
            try
            {
                // The retry time is set only when none is pending, so repeated offline rows do not
                // push it later. For example, with TempoTentarReconectar at 60 and a failure at
                // 10:00:00, the next query happens at or after 10:01:00.
                if (lojaTO.FalhaUltimaConexao == null || DateTime.Now >= lojaTO.FalhaUltimaConexao)
                {
                    lojaTO.FalhaUltimaConexao = DateTime.Now.AddSeconds(configuracaoSistemaNegocio.TempoTentarReconectar);
                }

                // Only the name and the offline text are filled in. Rows.Add fills the grid's
                // first four columns and leaves the rest empty.
                object[] row = new object[4];
                row[0] = lojaTO.DescricaoTO;
                row[3] = TraducaoAlnolor.ObtemInstancia().TraduzTag(118027); /* "Balanças offline " */
                dtGrdEstadoOperacao.Rows.Add(row);
            }
            catch (Exception Ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.EXCESSOES, Ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(Ex);
            }
        }

        /// <summary>
        /// Per-scale variant: the first cell shows the scale's port or IP, depending on
        /// TipoIntegracao, and the retry time is recorded on the given store.
        /// </summary>
        private void SetFalhaUltimaConexao(LojaTO lojaTO, BalancaTO balanca)
        {
            try
            {
                if (lojaTO.FalhaUltimaConexao == null || DateTime.Now >= lojaTO.FalhaUltimaConexao)
                {
                    lojaTO.FalhaUltimaConexao = DateTime.Now.AddSeconds(configuracaoSistemaNegocio.TempoTentarReconectar);
                }

                object[] row = new object[4];
                if (TipoIntegracao == TipoCriptografiaEnum.Integracao4)
                    row[0] = balanca.PortaComunicacao;
                else
                    row[0] = balanca.EnderecoIP;

                row[3] = TraducaoAlnolor.ObtemInstancia().TraduzTag(118027); /* "Balanças offline " */

                dtGrdEstadoOperacao.Rows.Add(row);
            }
            catch (Exception Ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.EXCESSOES, Ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(Ex);
            }
        }

        private void SetEstadoBalancasLoja(LojaTO lojaTO)
        {
            ConfComunicacaoBalancaNegocio confComunicacaoBalancaNegocio = null;
            SPEstadoComunicacaoTO estadoComunicacaoTO = null;

            object[] row = null;
            try
            {
                // Queries the store by its CodigoInt. The finally block disposes the object even
                // when the query fails.
                confComunicacaoBalancaNegocio = new ConfComunicacaoBalancaNegocio(lojaTO.CodigoInt);
                confComunicacaoBalancaNegocio.AbreConexao();
                estadoComunicacaoTO = confComunicacaoBalancaNegocio.selecionaEstadoComunicacao();
                row = new object[6];
                row[0] = lojaTO.Codigo;
                row[1] = lojaTO.DescricaoTO;
                if (estadoComunicacaoTO != null)
                {
                    row[3] = estadoComunicacaoTO.DescricaoEstado;

                    // States other than 3 show the progress and the scale text without its last
                    // character. An empty Balanca string makes Substring throw, which goes to the
                    // general catch and stops the timer.
                    if (estadoComunicacaoTO.CodigoEstado != 3) /* 3 é OK */
                    {
                        row[4] = estadoComunicacaoTO.PercentualProgresso;
                        row[5] = estadoComunicacaoTO.Balanca.Substring(0, estadoComunicacaoTO.Balanca.Length - 1);
                    }
                    else
                    {
                        // In this branch column 5 holds the processing date instead of the scale
                        // list.
                        row[5] = estadoComunicacaoTO.DataProcessamento; // alteração para exibir data e hora da mensagem quando Sem pendências
                    }

                }

                // The row is added even when no state was returned; it then carries only the code
                // and the description.
                dtGrdEstadoOperacao.Rows.Add(row);

                //Seta a falha de conexão para null, pois conseguiu ler o estado da loja
                lojaTO.FalhaUltimaConexao = null;
            }
            catch (SqlException)
            {
                SetFalhaUltimaConexao(lojaTO);
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                SetFalhaUltimaConexao(lojaTO);
            }
            catch (Exception Ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.EXCESSOES, Ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(Ex);
            }
            finally
            {
                if (confComunicacaoBalancaNegocio != null) confComunicacaoBalancaNegocio.Dispose();
            }
        }


        /// <summary>
        /// Shows one scale of the logged-in store. Any failure is recorded on
        /// InformacoesMGV.LojaLogada, not on the scale.
        /// </summary>
        private void SetEstadoBalancas(BalancaTO balanca, string tipoBalanca)
        {
            ConfComunicacaoBalancaNegocio confComunicacaoBalancaNegocio = null;
            ConfComunicacaoBalancaTO confComunicacaoBalancaTO = null;

            object[] row = null;
            try
            {
                confComunicacaoBalancaNegocio = new ConfComunicacaoBalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                // Convert.ToInt32 throws on a non-numeric Codigo, which ends up in the general
                // catch and stops the timer.
                confComunicacaoBalancaTO = confComunicacaoBalancaNegocio.selecionaConfComunicacaoBalPorCodigoBalanca(Convert.ToInt32(balanca.Codigo));
                row = new object[6];
                row[0] = balanca.Codigo;
                if (TipoIntegracao == TipoCriptografiaEnum.Integracao4)
                    row[1] = balanca.PortaComunicacao;
                else
                    row[1] = balanca.EnderecoIP;

                row[2] = tipoBalanca;
                if (confComunicacaoBalancaTO != null)
                {
                    row[3] = confComunicacaoBalancaTO.DescricaoEstadoBalanca;
                    row[4] = confComunicacaoBalancaTO.PercentualProgresso;
                    row[5] = confComunicacaoBalancaTO.DataProcessamento;
                }
                dtGrdEstadoOperacao.Rows.Add(row);
                //Seta a falha de conexão para null, pois conseguiu ler o estado da balança
                InformacoesMGV.LojaLogada.FalhaUltimaConexao = null;
            }
            catch (SqlException)
            {
                SetFalhaUltimaConexao(InformacoesMGV.LojaLogada, balanca);
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                SetFalhaUltimaConexao(InformacoesMGV.LojaLogada, balanca);
            }
            catch (Exception Ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.EXCESSOES, Ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(Ex);
            }
        }

        /// <summary>
        /// Sets the headers again and hides column 2 on every call, then clears the grid and fills
        /// it from the current store list.
        /// </summary>
        private void ExibeEstadoTodasLojas() //Nova versão exibe somente as lojas atuais sem checar se está logado ou não como uma matriz.
        {
            try
            {
                dtGrdEstadoOperacao.Columns[0].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(116726); /* Loja:" */
                dtGrdEstadoOperacao.Columns[1].HeaderText = TraducaoAlnolor.TraduzTagCache(118028);  /* "Balança:" */
                dtGrdEstadoOperacao.Columns[2].Visible = false;
                dtGrdEstadoOperacao.Columns[3].HeaderText = TraducaoAlnolor.TraduzTagCache(118029);  /* "Estado:" */
                dtGrdEstadoOperacao.Columns[4].HeaderText = TraducaoAlnolor.TraduzTagCache(118036); /* "Andamento:" */
                dtGrdEstadoOperacao.Columns[5].HeaderText = TraducaoAlnolor.TraduzTagCache(118037);  /* Início:" */

                dtGrdEstadoOperacao.Rows.Clear();
                // FListaLojaBalancas must be filled before this runs. If it is null, the exception
                // is caught and the timer is stopped.
                foreach (LojaBalancasTO lojaTO in FListaLojaBalancas.Values)
                {
                    // Passing true means a store still waiting to retry gets an offline row
                    // instead of vanishing from the grid.
                    if (VerificaFalhaUltimaConexao(lojaTO.Loja, true))
                        SetEstadoBalancasLoja(lojaTO.Loja);
                }
            }
            catch (Exception Ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.EXCESSOES, Ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name
                                                                , InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(Ex);
            }
        }

        #endregion
    }
}
