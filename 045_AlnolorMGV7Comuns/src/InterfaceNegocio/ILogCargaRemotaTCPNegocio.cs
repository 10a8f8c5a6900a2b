/*
 * Contract for log records of TCP remote loads. It exposes the current record through Entidade,
 * and its counts and lookups take a handle.
 */
using System;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ILogCargaRemotaTCPNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        LogCargaRemotaTCPTO Entidade { get; }

        /// <summary>
        /// Fills the record that Entidade returns from a single DataTable row.
        /// </summary>
        void PreencheEntidade(DataRow drAtual);
        int QuantidadeRegistros(int handle);

        void FazExclusaoInicial();

        int ObtemUltimoLogErro(int handle);

        int QuantidadeDeLogErro(int handle);

        DataTable ConsultaLogs(int qtdeMaxima, DateTime dataInicio, DateTime dataFim);

        int ConsultaBalancaDoUltimoLog();
    }
}
