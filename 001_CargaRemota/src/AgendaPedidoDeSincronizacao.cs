/*
 * Builds and saves one automatic synchronization request, with one entry for each store picked for
 * the synchronization type given at construction. A subclass supplies Verifica and calls Agenda.
 * Agenda asks ObtemLojas for the stores, fills the request header from the stored type and the
 * contingency configuration, adds one entry per store and saves the request as a new record. When
 * no store is found, the request is still saved, with no entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace CargaRemota
{
    public abstract class AgendaPedidoDeSincronizacao
    {
        /// <summary>
        /// Set once in the constructor. It picks where ObtemLojas reads stores from, and it is the
        /// type written on the saved request.
        /// </summary>
        private readonly TipoDeSincronizacaoEnum _tipoDeSincronizacaoEnum;

        public AgendaPedidoDeSincronizacao(ConfiguracaoBasicaDeContingenciaTO configuracaoBasicaDeContingencia, TipoDeSincronizacaoEnum tipoDeSincronizacaoEnum)
        {
            _tipoDeSincronizacaoEnum = tipoDeSincronizacaoEnum;
            ConfiguracaoBasicaDeContingencia = configuracaoBasicaDeContingencia;
        }

        public ConfiguracaoBasicaDeContingenciaTO ConfiguracaoBasicaDeContingencia { get; private set; }

        public abstract void Verifica();

        public virtual void Agenda()
        {
            IEnumerable<LojaTO> loja = ObtemLojas(_tipoDeSincronizacaoEnum);

            using (PedidoSincronizacaoNegocio pedidoSincronizacaoNegocio = new PedidoSincronizacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                pedidoSincronizacaoNegocio.Entidade.TipoDeSincronizacao = _tipoDeSincronizacaoEnum;
                // DataProcessamento starts null and DataSolicitacao takes the local clock, so the
                // saved request shows a request time and no processing time.
                pedidoSincronizacaoNegocio.Entidade.DataProcessamento = null;
                pedidoSincronizacaoNegocio.Entidade.DataSolicitacao = DateTime.Now;
                pedidoSincronizacaoNegocio.Entidade.Simultaneidade = ConfiguracaoBasicaDeContingencia.Simultaneidade;
                pedidoSincronizacaoNegocio.Entidade.Solicitante = Environment.MachineName;
                pedidoSincronizacaoNegocio.Entidade.TipoDePedido = TipoDePedidoEnum.Automatica;

                // The status text is translated once here and shared by every entry added below.
                var statusPedido = TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute(StatusPedidoSincronizacaoEnum.PARAINICIARAPERSISTIR).ToString());
                if (loja != null && loja.Any())
                {
                    //Adiciona todas as lojas para todos ter um pedido de sincronização
                    foreach (LojaTO lojaTO in loja)
                    {
                        pedidoSincronizacaoNegocio.Entidade.Adicionar(p =>
                        {
                            p.Loja = lojaTO;
                            p.DataUltimaAtualizacao = DateTime.Now;
                            // Each store entry starts with zero attempts and zero percent.
                            p.NumeroTentativa = 0;
                            p.Percentual = 0;
                            p.Mensagem = statusPedido;
                        });
                    }
                }

                bool retorno = false;
                // NovoRegistro is set to true before Salva so the request is saved as a new
                // record.
                pedidoSincronizacaoNegocio.NovoRegistro = true;
                retorno = pedidoSincronizacaoNegocio.Salva();
            }
        }

        private static IEnumerable<LojaTO> ObtemLojas(TipoDeSincronizacaoEnum tipoDeSincronizacao)
        {
            IEnumerable<LojaTO> loja = new List<LojaTO>();

            // Only LojasNaConfiguracaoLojasPrincipais reads the stores from the current main-store
            // configuration, loaded by CarregaConfiguracaoAtual. Every other type takes the list
            // from LojaNegocio.SelecionaLojasNoBD.
            if (tipoDeSincronizacao == TipoDeSincronizacaoEnum.LojasNaConfiguracaoLojasPrincipais)
            {
                using (ConfiguracaoLojaPrincipalNegocio configuracaoLojaPrincipalNegocio = new ConfiguracaoLojaPrincipalNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    configuracaoLojaPrincipalNegocio.CarregaConfiguracaoAtual();
                    loja = configuracaoLojaPrincipalNegocio.Entidade.Lojas;
                }
            }
            else
            {
                using (LojaNegocio lojaNegocio = new LojaNegocio())
                {
                    loja = lojaNegocio.SelecionaLojasNoBD(false, false, true);
                }
            }
            return loja;
        }

        public long Time { get; protected set; }
    }
}
