/*
 * Handles diagnostic test records: updating from a DataTable, a default value, tests for an order,
 * and pending tests for an order and store together.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;


namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITesteDiagnosticoNegocio : IAbstractNegocio
    {
        TesteDiagnosticoTO TesteDiagnosticoTO { get; set; }
        void AtualizaDados(DataTable dados);

        TesteDiagnosticoTO ValorPadrao();

        List<TesteDiagnosticoTO> RecuperaTestesPorPedido(int codigoPedido);

        List<TesteDiagnosticoTO> RecuperaTestesPendentesPorPedidoPorLoja(int codigoPedido, int codigoLoja);
    }
}
