using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Web content record (tbConteudoWeb) of a player's schedule.
    /// </summary>
    public class ConteudoWebNegocio : CadastroMIT
    {
        public ConteudoWebVO Entidade { get; set; }

        public ConteudoWebNegocio() : base()
        {
            Entidade = new ConteudoWebVO();
            Tabela = "tbConteudoWeb";
            Chave = "WEB_SEQUENCIAL";
        }

        #region Espelhamento

        public List<ConteudoWebVO> SelecionaTodosConteudosWeb()
        {
            List<ConteudoWebVO> lista = new List<ConteudoWebVO>();
            DataSet ds = ListaRegistros("*", Tabela, string.Empty, "WEB_SEQUENCIAL", false);
            if (ds.Tables.Count > 0)
                foreach (DataRow linha in ds.Tables[0].Rows)
                    lista.Add(new ConteudoWebVO
                    {
                        Sequencial = (int)linha["WEB_SEQUENCIAL"],
                        Codigo = linha["WEB_CODIGO"].ToString(),
                        Descricao = linha["WEB_DESCRICAO"].DBNullAsString(),
                        Local = linha["WEB_LOCAL"].DBNullAsString(),
                        Data = linha["WEB_DATA"].DBNullAsDateTime(),
                        ArquivoPrincipal = linha["WEB_ARQ_PRINCIPAL"].DBNullAsString(),
                        Tipo = (TipoConteudoWebEnum)linha["WEB_TIPO"].DBNullAsInt(),
                        Link = linha["WEB_LINK"].DBNullAsString(),
                        IdArquivo = linha["ARQ_SEQUENCIAL"].DBNullAsInt()
                    });
            return lista;
        }

        public void ApagaTodosConteudosWeb()
        {
            try
            {
                AbreConexao();
                new SqlCommand(tbConteudoWeb.QUERY_APAGA_REGISTROS, Conexao).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.APPError, "");
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Inserts the contents with their own sequentials, in one transaction.
        /// </summary>
        public void SalvaConteudosWeb(List<ConteudoWebVO> lista)
        {
            const string sql = "INSERT INTO tbConteudoWeb (WEB_SEQUENCIAL, WEB_CODIGO, WEB_DESCRICAO, WEB_LOCAL, WEB_DATA, WEB_ARQ_PRINCIPAL, WEB_TIPO, WEB_LINK, ARQ_SEQUENCIAL) " +
                "VALUES (@WEB_SEQUENCIAL, @WEB_CODIGO, @WEB_DESCRICAO, @WEB_LOCAL, @WEB_DATA, @WEB_ARQ_PRINCIPAL, @WEB_TIPO, @WEB_LINK, @ARQ_SEQUENCIAL)";
            try
            {
                AbreConexao();
                using (SqlTransaction transacao = Conexao.BeginTransaction())
                {
                    new SqlCommand(tbConteudoWeb.QUERY_ATIVA_IDENTITY, Conexao, transacao).ExecuteNonQuery();
                    foreach (ConteudoWebVO conteudo in lista)
                    {
                        SqlCommand comando = new SqlCommand(sql, Conexao, transacao);
                        comando.Parameters.AddWithValue("@WEB_SEQUENCIAL", conteudo.Sequencial);
                        comando.Parameters.AddWithValue("@WEB_CODIGO", conteudo.Codigo);
                        comando.Parameters.AddWithValue("@WEB_DESCRICAO", Metodos.NullAsDBNull(conteudo.Descricao));
                        comando.Parameters.AddWithValue("@WEB_LOCAL", Metodos.NullAsDBNull(conteudo.Local));
                        comando.Parameters.AddWithValue("@WEB_DATA", FuncoesGerais.DataCorrespondente(conteudo.Data));
                        comando.Parameters.AddWithValue("@WEB_ARQ_PRINCIPAL", Metodos.NullAsDBNull(conteudo.ArquivoPrincipal));
                        comando.Parameters.AddWithValue("@WEB_TIPO", (int)conteudo.Tipo);
                        comando.Parameters.AddWithValue("@WEB_LINK", Metodos.NullAsDBNull(conteudo.Link));
                        comando.Parameters.AddWithValue("@ARQ_SEQUENCIAL", conteudo.IdArquivo > 0 ? (object)conteudo.IdArquivo : DBNull.Value);
                        comando.ExecuteNonQuery();
                    }
                    new SqlCommand(tbConteudoWeb.QUERY_DESATIVA_IDENTITY, Conexao, transacao).ExecuteNonQuery();
                    transacao.Commit();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.APPError, "");
            }
            finally
            {
                FechaConexao();
            }
        }

        #endregion
    }
}
