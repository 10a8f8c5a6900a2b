using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Connections of the MIT Manager: the logged store, any store by code, and the global
    /// database (MIT7_CENTRAL) on the same server.
    /// </summary>
    public static class FuncoesBanco
    {
        /// <summary>
        /// The logged store's connection string pointed at the global database.
        /// </summary>
        public static string ObtemConnectionStringGlobal()
        {
            string conexaoLoja = string.IsNullOrEmpty(InformacoesMIT.LojaLogadaConnectionString) ? Lojas.ObtemStringConexaoLojaLogada() : InformacoesMIT.LojaLogadaConnectionString;
            return ObtemConnectionStringGlobal(conexaoLoja);
        }

        public static string ObtemConnectionStringGlobal(string stringConexao)
        {
            SqlConnectionStringBuilder construtor = new SqlConnectionStringBuilder(stringConexao);
            construtor.InitialCatalog = BD_SQL.Banco.NOME_BANCO_GLOBAL;
            return construtor.ConnectionString;
        }

        public static SqlConnection ObtemSqlConnectionGlobal()
        {
            return new SqlConnection(ObtemConnectionStringGlobal());
        }

        public static SqlConnection LojaSqlConnection(LojaVO loja)
        {
            using (CheckBanco cBanco = new CheckBanco())
                return new SqlConnection(cBanco.CarregaStringViaConfiguracaoViaStream(loja.Configuracao));
        }

        /// <summary>Connection of the store with that name; null when no store has it.</summary>
        public static SqlConnection LojaSqlConnection(string nomeLoja)
        {
            LojaVO loja = Lojas.SelecionaPorNome(nomeLoja);
            return loja == null ? null : LojaSqlConnection(loja);
        }

        public static SqlConnection LojaSqlConnectionPorCodigo(int codigoLoja)
        {
            return LojaSqlConnection(Lojas.SelecionaPorCodigo(codigoLoja));
        }

        /// <summary>
        /// Runs the query on the given connection (by default the logged store) and returns its rows.
        /// </summary>
        public static DataRowCollection ExecutaComando(string sql, SqlParameter[] parametros, string stringConexao = null)
        {
            using (SqlConnection conexao = new SqlConnection(stringConexao ?? InformacoesMIT.LojaLogadaConnectionString))
            using (SqlCommand comando = new SqlCommand(sql, conexao))
            using (SqlDataAdapter adaptador = new SqlDataAdapter(comando))
            {
                if (parametros != null)
                    comando.Parameters.AddRange(parametros);
                DataTable tabela = new DataTable();
                adaptador.Fill(tabela);
                return tabela.Rows;
            }
        }
    }
}
