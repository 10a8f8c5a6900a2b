/*
 * Declares the business contract for PedidoSincronizacaoTO records. It selects by
 * TipoDeSincronizacaoEnum or by pending state, updates status and clears records through Limpa.
 * Monitor queries return raw DataTable rows or an int progress value for each order.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using System;
using System.Collections.Generic;
using System.Data;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IPedidoSincronizacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        PedidoSincronizacaoTO Entidade { get; set; }

        #endregion

        #region Metodos

        List<AbstractTO> SelecionaTOsPorTipo(TipoDeSincronizacaoEnum tipo);

        List<PedidoSincronizacaoTO> SelecionaPedidosPendentes();

        /// <summary>
        /// Here the order is given by a string code, but the monitor queries below take an int
        /// CodigoPedido.
        /// </summary>
        bool AtualizaStatus(StatusPedidoSincronizacaoEnum status, string codigo);

        bool Limpa();

        DataTable SelecionaPedidosMonitor();

        DataTable SelecionaPedidoDetalhesMonitor(int CodigoPedido);

        int SelecionaProgressoPedidoMonitor(int CodigoPedido);

        #endregion
    }
}
