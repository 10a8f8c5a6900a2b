/*
 * Declares database access for a business object. It covers connection state (the string, the
 * SqlConnection and flags), opening and closing, scalar and command execution, server time, and
 * several ListaRegistros overloads that return DataSets. Because it extends IDisposable, which
 * IAbstractNegocio also extends, a single Dispose implementation serves both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAcessoBanco : IDisposable
    {
        bool TrabalharDesconectado { get; set; }
        string StringConexao { get; set; }
        SqlConnection Conexao { get; set; }
        string CamposListaRegistro { get; set; }
        bool ControleTransacionalViaSQLTransaction { get; set; }
        bool UtilizaConexaoMatriz { get; set; }
        int NumeroUnidadeNegocio { get; set; }

        void AbreConexao();
        void CarregaCamposListaRegistro(DataSet dsTraduzido);
        DateTime DataEHoraServidor();
        int ExecutaComando(string comandoSQL, List<SqlParameter> parametros = null);
        object ExecutaQueryScalar(string Query, bool baixarNivelIsolamento);
        /// <summary>
        /// FechaConexao() and FechaConexao(bool) are separate overloads, so each must be
        /// implemented.
        /// </summary>
        void FechaConexao();
        void FechaConexao(bool forcaDesconexao);
        DataSet ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento = false);
        /// <summary>
        /// Overloads resolve by argument types. ListaRegistros("p") and ListaRegistros("p", "a")
        /// bind to this form. ListaRegistros(q, true) binds to the Query form. Four strings bind to
        /// the Campos, Tabela, Filtro and Ordem form.
        /// </summary>
        DataSet ListaRegistros(string nomeProcedure, string parametros = "", bool baixarNivelIsolamento = false);
        DataSet ListaRegistros(string Query, bool baixarNivelIsolamento);
        DataSet ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento = false);
        DataSet ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento = false);
        DataSet ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento = false);
        DataSet ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento = false);
        string RetornaStringConexaoAtual();
    }
}
