using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CargaRemota.Controller
{
    /// <summary>
    /// Base for a sync run. Subclasses define how each store's data is synchronized; this class
    /// dispatches the request and owns the lazily created service.
    /// </summary>
    public abstract class SincronizacaoController : IDisposable
    {
        /// <summary>
        /// MGV WCF SERVICE
        /// </summary>
        private Alnolor.MGV7.WCF.MGVService _MGVService;
        public Alnolor.MGV7.WCF.MGVService MGVService
        {
            // Created on first access. Dispose releases it only if it was ever created.
            get { return _MGVService ?? (_MGVService = new Alnolor.MGV7.WCF.MGVService()); }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="pedidoSincronizacao">Pedido da sincronizacao</param>
        /// <param name="configuracaoSistemaNegocio">Configuração do sistema</param>
        public SincronizacaoController(PedidoSincronizacaoTO pedidoSincronizacao, Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoSistemaNegocio configuracaoSistemaNegocio)
        {
            this.PedidoSincronizacao = pedidoSincronizacao;
            this.ConfiguracaoSistemaNegocio = configuracaoSistemaNegocio;
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public SincronizacaoController()
        {
        }

        /// <summary>
        /// Pedido de sincronizacao
        /// </summary>
        /// <value>The pedido sincronizacao.</value>
        public PedidoSincronizacaoTO PedidoSincronizacao { get; private set; }

        /// <summary>
        /// Configuracao
        /// </summary>
        /// <value>The configuracao sistema negocio.</value>
        public Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoSistemaNegocio ConfiguracaoSistemaNegocio { get; private set; }

        /// <summary>
        /// Sincroniza
        /// </summary>
        /// <returns>
        /// True - Realizado com sucesso
        /// False - Caso ocorra algum problema na sincronimzação 
        /// </returns>
        public virtual bool Sincroniza()
        {
            bool retorno = false;
            // A null request, or one with no details, returns false, so an empty request counts as
            // a failure.
            if (PedidoSincronizacao != null && PedidoSincronizacao.Detalhes != null && PedidoSincronizacao.Detalhes.Any())
            {
                // Only Manual requests pass true; every other type runs as a scheduled sync.
                if (PedidoSincronizacao.TipoDePedido == TipoDePedidoEnum.Manual)
                    retorno = this.SincronizaDadosDasLojas(this.PedidoSincronizacao.Detalhes, true);
                else
                    retorno = this.SincronizaDadosDasLojas(this.PedidoSincronizacao.Detalhes);
            }
            return retorno;
        }

        /// <summary>
        /// Sincroniza os dados da loja.
        /// </summary>
        /// <param name="argument">The argument.</param>
        protected abstract void SincronizaDadosDaLoja(SincronizacaoDeLojaArgument argument);

        /// <summary>
        /// Sincroniza os dados das lojas.
        /// </summary>
        /// <param name="detalhes">The detalhes.</param>
        /// <param name="sincronizaManual">True se for sincronizar manualmente. FALSE: sincronizacao de AGENDAMENTO</param>
        public abstract bool SincronizaDadosDasLojas(IEnumerable<PedidoSincronizacaoDetalheTO> detalhes, bool sincronizaManual = false);

        /// <summary>
        /// Carrega as sincronizacoes
        /// </summary>
        /// <param name="parametro">Parametro da sincronizacao</param>
        /// <returns>Coleção de sincronizacoes</returns>
        protected static IEnumerable<SincronizacaoDados> CarregaSincronizacoes(ParametroDaSincronizacao parametro)
        {
            // Every concrete SincronizacaoDados subclass in that assembly is picked up. Each needs
            // a public constructor that takes one ParametroDaSincronizacao, or Activator throws.
            // GetTypes returns types in no guaranteed order.
            var types = System.Reflection.Assembly.GetAssembly(typeof(SincronizacaoDados)).GetTypes().Where(p => p.IsClass && !p.IsAbstract && p.IsSubclassOf(typeof(SincronizacaoDados)));
            foreach (var type in types)
            {
                // yield makes this lazy, so each enumeration creates a new set of instances.
                yield return Activator.CreateInstance(type, new object[] { parametro }) as SincronizacaoDados;
            }
        }

        #region IDisposable

        /// <summary>
        /// Whether Dispose() has been called
        /// </summary>
        protected bool _disposed;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <remarks>
        /// Public interface for Dispose
        /// Can be called any number of times
        /// </remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose - optionally reclaim managed resources
        /// </summary>
        /// <remarks>
        /// Protected interface for Dispose
        /// Can be called any number of times
        /// </remarks>
        public virtual void Dispose(bool disposing)
        {
            // The flag makes repeat calls do nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_MGVService != null)
                    {
                        _MGVService.Dispose();
                    }
                }
                _disposed = true;
            }
        }

        #endregion

        protected void TrataErro(Exception err, string metodo)
        {
            // GetType returns the runtime type, so the log names the derived class.
            LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critica, err, base.GetType().ToString(), metodo, false, false);
        }

    }
}
