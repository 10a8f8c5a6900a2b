using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Controller
{
    /// <summary>
    /// Creates synchronization requests (tbPedidoSincronizacao, one detail per store), which
    /// CargaRemota's PedidoSincronizacaoController processes on the centralization server: on
    /// request (mirror screen), after a macro MT1 or a remote load on the main store when the
    /// main-store configuration asks for it, and for a scale load.
    /// </summary>
    public class PedidoDeSincronizacaoController : IDisposable
    {
        private readonly ConfiguracaoLojaPrincipalNegocio _ConfiguracaoLojaPrincipalNegocio;

        public PedidoDeSincronizacaoController()
        {
            _ConfiguracaoLojaPrincipalNegocio = new ConfiguracaoLojaPrincipalNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            _ConfiguracaoLojaPrincipalNegocio.CarregaConfiguracaoAtual();
        }

        private ConfiguracaoLojaPrincipalTO ConfiguracaoLojaPrincipal
        {
            get { return _ConfiguracaoLojaPrincipalNegocio.Entidade; }
        }

        public bool FazPedidoDeSincronizacao(List<LojaTO> lojas, TipoDeSincronizacaoEnum tipoDeSincronizacao, ref string msg, ref int OID)
        {
            OID = SalvaPedido(lojas, tipoDeSincronizacao, TipoDePedidoEnum.Manual, out msg);
            return OID > 0;
        }

        public void FazPedidoDeSincronizacaoAposMacroMT1(LojaTO[] lojas)
        {
            if (lojas.Any(l => l.EstaMarcadaComoPrincipal == true) && ReplicaLojaPrincipal(ConfiguracaoLojaPrincipal.ConfiguracaoBasicaDeContingencia.AtualizaAposImportacaoManualMt1))
            {
                string msg;
                SalvaPedido(ConfiguracaoLojaPrincipal.Lojas, TipoDeSincronizacaoEnum.LojaPrincipal, TipoDePedidoEnum.Automatica, out msg);
            }
        }

        public void FazPedidoDeSincronizacaoAposCargaRemota(LojaTO loja, out int numeroPedido)
        {
            numeroPedido = 0;
            if (loja.EstaMarcadaComoPrincipal == true && ReplicaLojaPrincipal(ConfiguracaoLojaPrincipal.ConfiguracaoBasicaDeContingencia.AtualizaAposCargaRemota))
            {
                string msg;
                numeroPedido = SalvaPedido(ConfiguracaoLojaPrincipal.Lojas, TipoDeSincronizacaoEnum.LojaPrincipal, TipoDePedidoEnum.Automatica, out msg);
            }
        }

        public bool FazPedidoDeSincronizacaoCargaBalanca(LojaTO loja, TipoDeSincronizacaoEnum tipoDeSincronizacao, out string erro)
        {
            string msg;
            bool sucesso = SalvaPedido(new[] { loja }, tipoDeSincronizacao, TipoDePedidoEnum.Automatica, out msg) > 0;
            erro = sucesso ? string.Empty : msg;
            return sucesso;
        }

        private bool ReplicaLojaPrincipal(bool gatilho)
        {
            return gatilho && ConfiguracaoLojaPrincipal.HabilitaReplicacaoViaLojaPrincipal &&
                   FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PermitirCadastrarEspelhoLoja);
        }

        /// <summary>
        /// Saves the request with one detail per store, as AgendaPedidoDeSincronizacao does, and
        /// returns its code (0 when nothing was saved).
        /// </summary>
        private int SalvaPedido(IEnumerable<LojaTO> lojas, TipoDeSincronizacaoEnum tipoDeSincronizacao, TipoDePedidoEnum tipoDePedido, out string msg)
        {
            msg = string.Empty;
            if (lojas == null || !lojas.Any())
            {
                return 0;
            }
            using (PedidoSincronizacaoNegocio pedidoSincronizacaoNegocio = new PedidoSincronizacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                pedidoSincronizacaoNegocio.Entidade.TipoDeSincronizacao = tipoDeSincronizacao;
                pedidoSincronizacaoNegocio.Entidade.DataProcessamento = null;
                pedidoSincronizacaoNegocio.Entidade.DataSolicitacao = DateTime.Now;
                pedidoSincronizacaoNegocio.Entidade.Simultaneidade = ConfiguracaoLojaPrincipal.ConfiguracaoBasicaDeContingencia.Simultaneidade;
                pedidoSincronizacaoNegocio.Entidade.Solicitante = Environment.MachineName;
                pedidoSincronizacaoNegocio.Entidade.TipoDePedido = tipoDePedido;

                string statusPedido = TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute(StatusPedidoSincronizacaoEnum.PARAINICIARAPERSISTIR).ToString());
                foreach (LojaTO lojaTO in lojas)
                {
                    pedidoSincronizacaoNegocio.Entidade.Adicionar(p =>
                    {
                        p.Loja = lojaTO;
                        p.DataUltimaAtualizacao = DateTime.Now;
                        p.NumeroTentativa = 0;
                        p.Percentual = 0;
                        p.Mensagem = statusPedido;
                    });
                }

                pedidoSincronizacaoNegocio.NovoRegistro = true;
                try
                {
                    if (pedidoSincronizacaoNegocio.Salva())
                    {
                        msg = statusPedido;
                        return Convert.ToInt32(pedidoSincronizacaoNegocio.Entidade.Codigo);
                    }
                    msg = pedidoSincronizacaoNegocio.MensagemErroCadastro;
                }
                catch (Exception ex)
                {
                    msg = pedidoSincronizacaoNegocio.MensagemErroCadastro ?? ex.Message;
                }
                return 0;
            }
        }

        public void Dispose()
        {
            _ConfiguracaoLojaPrincipalNegocio.Dispose();
        }
    }
}
