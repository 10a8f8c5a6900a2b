/*
 * Runs a background polling thread that processes pending PedidoSincronizacaoTO requests on a
 * central-mode machine whose addresses include the configured IPCargaRemota. Each pass reloads
 * three configuration objects, which the import, status and email steps then read as shared state.
 * MonitoraImportacao sorts the pending requests by TipoDePedido, marks each EmProcessamento and
 * passes it to Importa. Importa routes it by TipoDeSincronizacao to
 * SincronizacaoLojaPrincipalController or SincronizacaoContingenciaRedeController, or records a
 * disabled-feature message. AtualizaPedidosPendentes then saves the request as Importado or Erro
 * and, if the save succeeds, sends whichever email the matching configuration asks for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Negocio.Persistencia;

namespace CargaRemota.Controller
{
    public class PedidoSincronizacaoController : IDisposable
    {
        /// <summary>
        /// Translation tag codes resolved through TraducaoAlnolor.TraduzTagCache; the numbers are
        /// lookup keys, not text.
        /// </summary>
        private struct ConstantesMSG
        {
            public const int TAG_NOTIFICACAO_SUCESSO_LOJA_PRINCIPAL = 119161;
            public const int TAG_NOTIFICACAO_FALHA_LOJA_PRINCIPAL = 119162;

            public const int TAG_NOTIFICACAO_FALHA_CONTINGENCIA = 119729;
            public const int TAG_NOTIFICACAO_SUCESSO_CONTINGENCIA = 119730;

            public const int TAG_NUMERO_DA_LOJA = 119163;
            public const int TAG_DATA_MENSAGEM = 1040;
            public const int TAG_DATA_ULTIMA_ATUALIZACAO = 119164;

            public const int TAG_SINCRONIZACAO_GLOBAL_DESABILITADA = 119503;
            public const int TAG_ESPELHO_LOJA_DESABILITADO = 110113;
        }

        private const string THREAD_MONITORAMENTO_NAME = "Thread Monitoramento Contingência";

        /// <summary>
        /// Loop flag set by Inicializa and cleared by Encerra. MonitoraImportacao also reads it
        /// between requests, so stopping takes effect once the request in progress finishes.
        /// </summary>
        private bool _threadMonitoramentoAtiva;

        private Thread _threadMonitoramento;

        /// <summary>
        /// Passed to Funcoes.Wait after every pass of the loop, including passes that threw.
        /// </summary>
        private const int _timeOutElapsedMilliseconds = 6000;

        /// <summary>
        /// Milliseconds that Encerra waits in Join before aborting the thread.
        /// </summary>
        private const int _timeOutAbort = 1200;

        private const int _timeOutSleep = 100;

        /// <summary>
        /// These three are reloaded on each qualifying pass of MonitoraServico and then read by the
        /// import, status and email methods during that pass.
        /// </summary>
        private readonly ConfiguracaoContingenciaRedeNegocio _ConfiguracaoContingenciaRedeNegocio;

        private readonly ConfiguracaoLojaPrincipalNegocio _ConfiguracaoLojaPrincipalNegocio;

        private readonly ConfiguracaoSistemaNegocio _ConfiguracaoSistemaNegocio;

        private bool _disposed;

        private static PedidoSincronizacaoController _Instancia;

        /// <summary>
        /// Lazily creates one shared instance on first read; the public constructor still allows
        /// other instances.
        /// </summary>
        public static PedidoSincronizacaoController Instancia
        {
            get
            {
                if (_Instancia == null)
                {
                    _Instancia = new PedidoSincronizacaoController();
                }
                return _Instancia;
            }
        }

        public PedidoSincronizacaoController()
        {
            _ConfiguracaoContingenciaRedeNegocio = new ConfiguracaoContingenciaRedeNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            _ConfiguracaoLojaPrincipalNegocio = new ConfiguracaoLojaPrincipalNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            _ConfiguracaoSistemaNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
        }

        /// <summary>
        /// Starts the thread only in central mode and only if it is not already flagged as running.
        /// </summary>
        public void Inicializa()
        {
            if (!_threadMonitoramentoAtiva && InformacoesMGV.ModoCentral)
            {
                _threadMonitoramentoAtiva = true;

                _threadMonitoramento = new Thread(MonitoraServico);
                _threadMonitoramento.IsBackground = true;
                _threadMonitoramento.Name = THREAD_MONITORAMENTO_NAME;
                _threadMonitoramento.Start();
            }
        }

        public void Encerra()
        {
            if (_threadMonitoramentoAtiva)
            {
                _threadMonitoramentoAtiva = false;

                // The flag is cleared first so both the pass loop and the request loop stop at
                // their next check; if the thread has not ended after 1200 ms it is aborted.
                if (!_threadMonitoramento.Join(_timeOutAbort))
                {
                    _threadMonitoramento.Abort();
                }
            }
        }

        public bool IsActive
        {
            get { return _threadMonitoramentoAtiva; }
        }

        private void MonitoraServico()
        {
            // ModoCentral is checked again on every pass, so the loop also ends if central mode is
            // turned off.
            while (IsActive && InformacoesMGV.ModoCentral)
            {
                try
                {
                    ConfiguracaoSistemaNegocio configuracaoSistemaNegocioOUT = null;

                    bool ehControleCentralizado = ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out configuracaoSistemaNegocioOUT);

                    if (ehControleCentralizado)
                    {
                        List<string> enderecosDoComputador = Funcoes.RetornaEnderecosComputador(true, true);

                        string ipServidorDeCentralizacao = configuracaoSistemaNegocioOUT.IPCargaRemota.ToUpper();

                        // Work is done only on the machine whose addresses include IPCargaRemota,
                        // upper-cased. The configurations are loaded before MonitoraImportacao
                        // because the import and email methods read their Entidade.
                        if (enderecosDoComputador.Contains(ipServidorDeCentralizacao))
                        {
                            _ConfiguracaoContingenciaRedeNegocio.CarregaConfiguracaoAtual();

                            _ConfiguracaoLojaPrincipalNegocio.CarregaConfiguracaoAtual();

                            _ConfiguracaoSistemaNegocio.CarregaConfiguracaoAtual();

                            MonitoraImportacao();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop continues; the finally block still waits
                    // before the next pass.
                    TrataErro(ex, MethodBase.GetCurrentMethod().Name);
                }
                finally
                {
                    Funcoes.Wait(_timeOutElapsedMilliseconds, ref _threadMonitoramentoAtiva);
                }
            }
        }

        private void MonitoraImportacao()
        {
            using (PedidoSincronizacaoNegocio pedidoContingenciaNegocio = new PedidoSincronizacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                // A null or empty result leaves nothing to do in this pass.
                IEnumerable<PedidoSincronizacaoTO> pedidosPendentes = pedidoContingenciaNegocio.SelecionaPedidosPendentes();

                if (pedidosPendentes != null && pedidosPendentes.Any())
                {
                    // Sorted by the numeric value of TipoDePedido; OrderBy is stable, so requests
                    // of the same type keep the order returned by SelecionaPedidosPendentes.
                    pedidosPendentes = pedidosPendentes.OrderBy(p => (int)p.TipoDePedido);

                    IEnumerator<PedidoSincronizacaoTO> enumerator = pedidosPendentes.GetEnumerator();

                    // IsActive is rechecked before each request; once Encerra clears it, the
                    // remaining requests are neither marked EmProcessamento nor imported in this
                    // pass.
                    while (IsActive && enumerator.MoveNext())
                    {
                        PedidoSincronizacaoTO pedidoContingencia = enumerator.Current;

                        // EmProcessamento is set before the import starts;
                        // AtualizaPedidosPendentes later replaces it with Importado or Erro.
                        pedidoContingenciaNegocio.AtualizaStatus(StatusPedidoSincronizacaoEnum.EmProcessamento, pedidoContingencia.Codigo);

                        Importa(pedidoContingencia);
                    }
                }
            }
        }

        private void Importa(PedidoSincronizacaoTO pedidoContingencia)
        {
            // Both methods are called, but each does nothing unless TipoDeSincronizacao matches
            // its own type, so at most one of them acts on a request.
            ImportaSincronizacaoDaLojaPrincipal(pedidoContingencia);

            ImportaSincronizacaoDaContingenciaDeRede(pedidoContingencia);
        }

        private void ImportaSincronizacaoDaContingenciaDeRede(PedidoSincronizacaoTO pedidoSincronizacao)
        {
            if (pedidoSincronizacao.TipoDeSincronizacao == TipoDeSincronizacaoEnum.ContingenciaEmRede)
            {
                // Network contingency needs both PermiteSincronizacaoGlobalEContingencia and
                // ImportacoesEContingencia. If either is off, every detail gets the
                // TAG_SINCRONIZACAO_GLOBAL_DESABILITADA message and the request is saved as
                // failed.
                if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PermiteSincronizacaoGlobalEContingencia) &&
                    FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ImportacoesEContingencia))
                {
                    using (SincronizacaoContingenciaRedeController contingenciaController = new SincronizacaoContingenciaRedeController(pedidoSincronizacao, _ConfiguracaoContingenciaRedeNegocio.Entidade, _ConfiguracaoSistemaNegocio))
                    {
                        bool resultado = contingenciaController.Sincroniza();

                        // The Sincroniza result decides between Importado and Erro, and therefore
                        // which email is sent.
                        AtualizaPedidosPendentes(resultado, pedidoSincronizacao);
                    }
                }
                else
                {
                    AtualizaDetalhePedidoError(pedidoSincronizacao, ConstantesMSG.TAG_SINCRONIZACAO_GLOBAL_DESABILITADA);

                    AtualizaPedidosPendentes(false, pedidoSincronizacao);
                }
            }
        }

        /// <summary>
        /// Marks every detail as Finalizado with zero percent, zero attempts and the translated
        /// text of TagMsg. These changes stay on the request handed to AtualizaPedidosPendentes,
        /// whose email body lists the details.
        /// </summary>
        private void AtualizaDetalhePedidoError(PedidoSincronizacaoTO pedidoSincronizacao,int TagMsg)
        {
            foreach (PedidoSincronizacaoDetalheTO detalheContingenciaAtual in pedidoSincronizacao.Detalhes)
            {
                detalheContingenciaAtual.Percentual = 0;

                detalheContingenciaAtual.StatusPedidoMonitor = StatusPedidoSincronizacaoEnum.Finalizado;

                detalheContingenciaAtual.NumeroTentativa = 0;

                detalheContingenciaAtual.Mensagem = TraducaoAlnolor.TraduzTagCache(TagMsg);
            }
        }

        private void ImportaSincronizacaoDaLojaPrincipal(PedidoSincronizacaoTO pedidoSincronizacao)
        {
            if (pedidoSincronizacao.TipoDeSincronizacao == TipoDeSincronizacaoEnum.LojaPrincipal)
            {
                // Requires the PermitirCadastrarEspelhoLoja feature. The request then proceeds
                // only if replication via LojaPrincipal is enabled and either a trigger
                // (AtualizaPorIntervalo, AtualizaAposCargaRemota, AtualizaAposImportacaoManualMt1)
                // is set or the request is ViaInternet. With all three triggers off, a ViaInternet
                // request with replication enabled is synchronized; the same request with
                // replication disabled is saved as failed.
                if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PermitirCadastrarEspelhoLoja))
                {
                    if ((_ConfiguracaoLojaPrincipalNegocio.Entidade.ConfiguracaoBasicaDeContingencia.AtualizaPorIntervalo         ||
                         _ConfiguracaoLojaPrincipalNegocio.Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposCargaRemota      ||
                         _ConfiguracaoLojaPrincipalNegocio.Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposImportacaoManualMt1||
                         pedidoSincronizacao.TipoDePedido == TipoDePedidoEnum.ViaInternet) &&
                         _ConfiguracaoLojaPrincipalNegocio.Entidade.HabilitaReplicacaoViaLojaPrincipal)
                    {
                        using (SincronizacaoLojaPrincipalController lojaPrincipalController = new SincronizacaoLojaPrincipalController(pedidoSincronizacao, _ConfiguracaoLojaPrincipalNegocio.Entidade, _ConfiguracaoSistemaNegocio))
                        {
                            bool resultado = lojaPrincipalController.Sincroniza();

                            AtualizaPedidosPendentes(resultado, pedidoSincronizacao);
                        }
                    }
                    else
                    {
                        // Both refusal paths use TAG_ESPELHO_LOJA_DESABILITADO and save the
                        // request as failed.
                        AtualizaDetalhePedidoError(pedidoSincronizacao, ConstantesMSG.TAG_ESPELHO_LOJA_DESABILITADO);

                        AtualizaPedidosPendentes(false, pedidoSincronizacao);
                    }
                }
                else
                {
                    AtualizaDetalhePedidoError(pedidoSincronizacao, ConstantesMSG.TAG_ESPELHO_LOJA_DESABILITADO);

                    AtualizaPedidosPendentes(false, pedidoSincronizacao);
                }
            }
        }

        /// <summary>
        /// Sends at most one email: the failure one when resultado is false and EnviarEmailFalha is
        /// set, or the success one when resultado is true and EnviarEmailSucesso is set.
        /// </summary>
        private void FazEnvioEmail(bool resultado, IEnumerable<PedidoSincronizacaoDetalheTO> detalhes, ConfiguracaoBasicaDeContingenciaTO configuracaoBasicaDeContingencia, TipoDeSincronizacaoEnum tipoDeSincronizacao)
        {
            try
            {
                int? codigoDoEMail = configuracaoBasicaDeContingencia.CodiogDoEMail;

                // A lifted comparison: a null CodiogDoEMail compares false, so a null, zero or
                // negative code sends nothing.
                if (codigoDoEMail > 0)
                {
                    // Subjects default to the LojaPrincipal tags and switch to the contingency
                    // tags only for ContingenciaEmRede.
                    int tagDoAssuntoFalha   = ConstantesMSG.TAG_NOTIFICACAO_FALHA_LOJA_PRINCIPAL;
                    int tagDoAssuntoSucesso = ConstantesMSG.TAG_NOTIFICACAO_SUCESSO_LOJA_PRINCIPAL;

                    if (tipoDeSincronizacao == TipoDeSincronizacaoEnum.ContingenciaEmRede)
                    {
                        tagDoAssuntoFalha   = ConstantesMSG.TAG_NOTIFICACAO_FALHA_CONTINGENCIA;
                        tagDoAssuntoSucesso = ConstantesMSG.TAG_NOTIFICACAO_SUCESSO_CONTINGENCIA;
                    }

                    if (!resultado && configuracaoBasicaDeContingencia.EnviarEmailFalha)
                    {
                        EnvioEMailController.FazEnvioEmail(codigoDoEMail.Value, TraducaoAlnolor.TraduzTagCache(tagDoAssuntoFalha), MontaCorpo(detalhes));
                    }

                    if (resultado && configuracaoBasicaDeContingencia.EnviarEmailSucesso)
                    {
                        EnvioEMailController.FazEnvioEmail(codigoDoEMail.Value, TraducaoAlnolor.TraduzTagCache(tagDoAssuntoSucesso), MontaCorpo(detalhes));
                    }
                }
            }
            catch (Exception ex)
            {
                // Send errors are logged at Informacao level and swallowed; the request status was
                // already saved by AtualizaPedidosPendentes before this call.
                Alnolor.MGV7.Comuns.LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, GetType().ToString(), ex.Message, CategoriaLogAplicacao.Informacao);
            }
        }

        /// <summary>
        /// Builds an HTML table whose header holds the translated TAG_NUMERO_DA_LOJA,
        /// TAG_DATA_ULTIMA_ATUALIZACAO and TAG_DATA_MENSAGEM texts. Each detail adds a row with
        /// CodiogoDaLoja, DataUltimaAtualizacao as a short date in the current culture, and
        /// Mensagem. Null or empty detalhes give a header-only table; two details give a tbody with
        /// two rows.
        /// </summary>
        public string MontaCorpo(IEnumerable<PedidoSincronizacaoDetalheTO> detalhes)
        {
            string corpo = @"<table border=1 width=100%>
                <thead>
                    <tr align='center'>
                        <td>" + TraducaoAlnolor.TraduzTagCache(ConstantesMSG.TAG_NUMERO_DA_LOJA) + @"</td>
                        <td>" + TraducaoAlnolor.TraduzTagCache(ConstantesMSG.TAG_DATA_ULTIMA_ATUALIZACAO) + @"</td>        
                        <td>" + TraducaoAlnolor.TraduzTagCache(ConstantesMSG.TAG_DATA_MENSAGEM) + @"</td>        
                    </tr>
                </thead>";

            if (detalhes != null && detalhes.Any())
            {
                corpo += "<tbody>";

                foreach (PedidoSincronizacaoDetalheTO detalhe in detalhes)
                {
                    corpo += "<tr align='center'>" +
                             "<td>" + detalhe.CodiogoDaLoja.ToString() + "</td>" +
                             "<td>" + detalhe.DataUltimaAtualizacao.ToShortDateString() + "</td>" +
                             "<td>" + detalhe.Mensagem + "</td>" +
                             "</tr>";
                }

                corpo += "</tbody>";
            }

            corpo += "</table>";

            return corpo;
        }

        /// <summary>
        /// Saves the request through a new PedidoSincronizacaoNegocio, with DataProcessamento set
        /// to now and Codigo copied from the request.
        /// </summary>
        private void AtualizaPedidosPendentes(bool resultado, PedidoSincronizacaoTO pedidoSincronizacaoTO)
        {
            using (PedidoSincronizacaoNegocio pedidoContingenciaNegocio = new PedidoSincronizacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                pedidoContingenciaNegocio.Entidade = pedidoSincronizacaoTO;

                pedidoContingenciaNegocio.Entidade.DataProcessamento = DateTime.Now;
                pedidoContingenciaNegocio.Codigo = pedidoContingenciaNegocio.Entidade.Codigo;
                // Erro is the default status; only a true resultado changes it to Importado.
                pedidoContingenciaNegocio.Entidade.StatusDoPedido = StatusPedidoSincronizacaoEnum.Erro;
                if (resultado)
                {
                    pedidoContingenciaNegocio.Entidade.StatusDoPedido = StatusPedidoSincronizacaoEnum.Importado;
                }

                // Email goes out only after a successful save. Its settings come from the
                // LojaPrincipal configuration unless the request is ContingenciaEmRede.
                if (pedidoContingenciaNegocio.Salva())
                {
                    ConfiguracaoBasicaDeContingenciaTO configuracaoBasicaDeContingencia = _ConfiguracaoLojaPrincipalNegocio.Entidade.ConfiguracaoBasicaDeContingencia;

                    if (pedidoSincronizacaoTO.TipoDeSincronizacao == TipoDeSincronizacaoEnum.ContingenciaEmRede)
                    {
                        configuracaoBasicaDeContingencia = _ConfiguracaoContingenciaRedeNegocio.Entidade.ConfiguracaoBasicaDeContingencia;
                    }

                    FazEnvioEmail(resultado, pedidoContingenciaNegocio.Entidade.Detalhes, configuracaoBasicaDeContingencia, pedidoSincronizacaoTO.TipoDeSincronizacao);
                }
                else
                {
                    // A failed save is logged with a plain new Exception and the method name, and
                    // no email is sent.
                    Alnolor.MGV7.Comuns.LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, new Exception(), GetType().ToString(), MethodBase.GetCurrentMethod().Name);
                }
            }
        }

        private void TrataErro(Exception err, string metodo)
        {
            Alnolor.MGV7.Comuns.LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, err, GetType().ToString(), metodo);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            // The _disposed guard makes repeated calls harmless; all three configuration objects
            // are released here.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_ConfiguracaoContingenciaRedeNegocio != null)
                    {
                        _ConfiguracaoContingenciaRedeNegocio.Dispose();
                    }
                    if (_ConfiguracaoLojaPrincipalNegocio != null)
                    {
                        _ConfiguracaoLojaPrincipalNegocio.Dispose();
                    }
                    if (_ConfiguracaoSistemaNegocio != null)
                    {
                        _ConfiguracaoSistemaNegocio.Dispose();
                    }
                }

                _disposed = true;
            }
        }

        #endregion
    }
}
