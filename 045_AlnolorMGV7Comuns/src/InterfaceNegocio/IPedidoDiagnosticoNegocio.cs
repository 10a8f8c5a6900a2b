using cloud.zalvivik.MGV.Shared.Enum;
using Alnolor.MGV7.Comuns.TOs;
using System;
using System.Collections.Generic;
using System.Data;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for diagnostic requests and their tests.
    /// </summary>
    public interface IPedidoDiagnosticoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        PedidoDiagnosticoTO PedidoDiagnosticoTO { get; set; }
        #endregion

        #region Metodos

        /// <summary>
        /// Overload of SelecionaTOs that takes a query alias from the XML query file.
        /// </summary>
        List<AbstractTO> SelecionaTOs(string queryAlias);
        /// <summary>
        /// Metodo que atualiza o sequecial no xml
        /// </summary>
        /// <param name="dados">DataTable</param>
        void AtualizaDados(DataTable dados);

        /// <summary>
        /// Seta um pedido de diagnóstico para valores padroes.
        /// </summary>
        PedidoDiagnosticoTO ValorPadrao();

        /// <summary>
        /// Insere o pedido de diagnóstico com os testes relacionados
        /// </summary>
        bool InserePedidoDiagnosticoETestes(List<EnumCategoriaDiagnostico> categoriasSelecionadas, List<LojaTO> lojasSelecionadas);

        /// <summary>
        /// Builds one test for a store and test type.
        /// </summary>
        TesteDiagnosticoTO MontaNovoTesteDiagnostico(int codigoLoja, EnumTesteDiagnostico tipoTeste);

        List<PedidoDiagnosticoTO> RecuperaPedidosPendentes();

        List<PedidoDiagnosticoTO> RecuperaPedidosProcessando();

        /// <summary>
        /// Cancels a request together with its tests. The boolean return reports the outcome.
        /// </summary>
        bool CancelaPedidoESeusTestes(PedidoDiagnosticoTO pedidoASerCancelado);

        /// <summary>
        /// Returns pending and processing requests in one list. Separate methods return each status
        /// alone.
        /// </summary>
        List<PedidoDiagnosticoTO> RecuperaPedidosPendentesEProcessando();
        PedidoDiagnosticoTO RecuperaPedidoPorCodigo(int codigo);

        #endregion
    }
}
