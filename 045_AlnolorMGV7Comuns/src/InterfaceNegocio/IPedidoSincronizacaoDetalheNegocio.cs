using System;
using System.Collections.Generic;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for the per-store details of a synchronisation request.
    /// </summary>
    public interface IPedidoSincronizacaoDetalheNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        PedidoSincronizacaoDetalheTO Entidade { get; set; }
        #endregion

        #region Metodos

        /// <summary>
        /// Selects the detail rows by the request's sequential number.
        /// </summary>
        IEnumerable<PedidoSincronizacaoDetalheTO> SelecionaTOsPeloIdDoPedido(int senquencialDoPedido);

        /// <summary>
        /// Updates only the percentage of the given detail.
        /// </summary>
        void AtualizaPercentual(PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO);

        /// <summary>
        /// Atualiza o status do Pedido detalhe
        /// </summary>
        void AtualizaStatus(PedidoSincronizacaoDetalheTO pedidoSincronizacaoDetalheTO);

        /// <summary>
        /// Atualiza o status do Pedido detalhe através do código
        /// </summary>
        void AtualizaStatus(string mensagem, string codigo);

        /// <summary>
        /// Seleciona um Pedido de sincronizacao pelo código da loja.
        /// </summary>
        PedidoSincronizacaoDetalheTO SelecionaUltimoStatusPedidoDetalhesPorLojaMonitor(int CodigoLoja);

        /// <summary>
        /// Finds the detail for one store and one request number.
        /// </summary>
        PedidoSincronizacaoDetalheTO ConsultaDetalhePorPedidoELoja(int codigoLoja, int numeroPedido);
        #endregion
    }
}
