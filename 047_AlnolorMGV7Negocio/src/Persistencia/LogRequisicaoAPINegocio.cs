/*
 * Stores and reads API request log records through the AbstractNegocio base. A record to be
 * written is staged in FLogRequisicaoAPITO, and ObtemParametros turns its fields into
 * stored-procedure parameters. AtualizaDados loads the first row of a result into that same
 * property, or resets it to defaults when the result is empty. SelecionaLogs and ConsultaLog build
 * fresh TOs from query rows and leave the staged record untouched. GeraLogRequisicaoAPI must set
 * NovoRegistro and the staged TO before calling Salva, and LimpaLogs deletes old rows and writes
 * an application log line only when something was removed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class LogRequisicaoAPINegocio : AbstractNegocio
    {
        private struct Campo
        {
            public const string SEQUENCIAL = "LRA_SEQUENCIAL";
        }

        private struct Constantes
        {
            public const int TEMPO_LIMPEZA_LOGS = 3;
        }

        public LogRequisicaoAPITO FLogRequisicaoAPITO
        {
            get;
            set;
        }

        /// <summary>
        /// Metodo que constroi a classe do negocio
        /// </summary>
        private void ConstroiClasse()
        {
            // The flag is true when either central mode flag is on and false otherwise, so the
            // base class picks its connection from the current mode.
            UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);

            Tabela = Componentes.Metodos.Tabela.tbLogRequisicaoAPI;
            // The key column name the base class uses for this table; it matches the column
            // AtualizaDados reads into Codigo.
            Chave = Campo.SEQUENCIAL;

            // Creating the TO here keeps FLogRequisicaoAPITO non-null, because ValorPadrao and
            // ObtemParametros dereference it without checking.
            FLogRequisicaoAPITO = new LogRequisicaoAPITO();
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public LogRequisicaoAPINegocio()
        {
            ConstroiClasse();
        }

        public LogRequisicaoAPINegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Método para montar o DataSet no TO
        /// </summary>
        /// <param name="dados">DataSet para montar o TO</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Tables[0] is read without checking Tables.Count, so the DataSet must contain at
            // least one table. Only the first row is used, even if the result has more.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                Codigo = drAtual["LRA_SEQUENCIAL"].ToString();
                this.FLogRequisicaoAPITO = MontaTo(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            // Raised in both branches; on an empty result LimpaCampos has already raised the
            // empty-record event, so that event comes first and this one second.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Metodo que monta o objeto de log do tipo <see cref="LogRequisicaoAPITO" />
        /// </summary>
        /// <param name="drAtual">Row do datatable dataset</param>       
        /// <returns><see cref="LogRequisicaoAPITO" /> com os valores extraídos do DataSet</returns>
        private LogRequisicaoAPITO MontaTo(DataRow drAtual)
        {
            // Convert.ToInt32 and Convert.ToDateTime throw on DBNull, so LRA_DATA, CLG_SEQUENCIAL
            // and LRA_STATUS must hold values, while text columns that are DBNull become empty
            // strings. The TO's Codigo is not filled here; AtualizaDados keeps the key in the
            // object's own Codigo.
            LogRequisicaoAPITO user = new LogRequisicaoAPITO()
            {
                Mensagem = drAtual["LRA_INFO"].ToString(),
                Data = Convert.ToDateTime(drAtual["LRA_DATA"]),
                Categoria = Convert.ToInt32(drAtual["CLG_SEQUENCIAL"]),
                Usuario = drAtual["LRA_USER"].ToString(),
                Versao = drAtual["LRA_VERSAO_APP"].ToString(),
                Endpoint = drAtual["LRA_ENDPOINT"].ToString(),
                StatusCode = Convert.ToInt32(drAtual["LRA_STATUS"]),
            };

            return user;
        }

        /// <summary>
        /// Método para limpar os campos do log
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            // ValorPadrao resets the existing FLogRequisicaoAPITO instance rather than replacing
            // it, so callers holding a reference to it see the cleared values.
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Metodo para montar o valores padrões do cadastro.
        /// </summary>
        /// <returns></returns>
        public LogRequisicaoAPITO ValorPadrao()
        {
            FLogRequisicaoAPITO.Codigo = String.Empty;
            FLogRequisicaoAPITO.Mensagem = String.Empty;
            // The default date is the current time, not an empty date.
            FLogRequisicaoAPITO.Data = DateTime.Now;
            FLogRequisicaoAPITO.Categoria = 0;
            FLogRequisicaoAPITO.Usuario = String.Empty;
            FLogRequisicaoAPITO.Versao = String.Empty;
            FLogRequisicaoAPITO.Endpoint = String.Empty;
            FLogRequisicaoAPITO.StatusCode = 0;
            return FLogRequisicaoAPITO;
        }

        /// <summary>
        /// Método para obter os parâmetros do Stored Procedure.    
        /// </summary>
        /// <returns>Retorna um array com os parâmetros</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The parameter names must match the stored procedure. No @LRA_SEQUENCIAL is sent,
            // which fits the autoincrement insert. Only Usuario and Versao go through
            // NullAsDBNull; the other fields are passed as they are.
            SqlParameter[] parametros =
            {
                new SqlParameter("@LRA_INFO", FLogRequisicaoAPITO.Mensagem),
                new SqlParameter("@LRA_DATA", FLogRequisicaoAPITO.Data),
                new SqlParameter("@CLG_SEQUENCIAL", FLogRequisicaoAPITO.Categoria),
                new SqlParameter("@LRA_USER", FLogRequisicaoAPITO.Usuario.NullAsDBNull()),
                new SqlParameter("@LRA_VERSAO_APP", FLogRequisicaoAPITO.Versao.NullAsDBNull()),
                new SqlParameter("@LRA_ENDPOINT", FLogRequisicaoAPITO.Endpoint),
                new SqlParameter("@LRA_STATUS", FLogRequisicaoAPITO.StatusCode),
            };

            return parametros;
        }

        /// <summary>
        /// Método que realiza a inserção de um novo registro na tabela de LOGs
        /// </summary>
        internal override void Insere()
        {
            // Insertion goes through the base class's autoincrement path, so the key is not taken
            // from FLogRequisicaoAPITO.Codigo.
            InsereComAutoincremento();
        }

        /// <summary>
        /// /Método para selecionar no banco a lista de logs referente ao periodo informado
        /// </summary>
        /// <param name="filtros">Filtro de busca</param>
        /// <param name="dataInicial">Data inicial desejada</param>
        /// <param name="dataFinal">Data final desejada</param>
        /// <returns>Retorna a lista de logs</returns>
        public List<LogRequisicaoAPITO> SelecionaLogs(string filtros, DateTime dataInicial, DateTime dataFinal)
        {
            LogRequisicaoAPITO log = new LogRequisicaoAPITO();
            List<LogRequisicaoAPITO> retorno = new List<LogRequisicaoAPITO>();
            SqlParameter[] parametros =
            {
                new SqlParameter("@DATA_INI", dataInicial.NullAsDBNull()),
                new SqlParameter("@DATA_FIM", dataFinal.NullAsDBNull())
            };

            // The command text is the stored ConsultaLogs text with filtros appended as is, so
            // filtros must be SQL that fits right after that text. The extra arguments true and
            // false are passed on to the base class's Seleciona.
            DataSet ds = Seleciona(Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbLogRequisicaoAPI.ConsultaLogs + filtros, parametros, true, false);

            if ((ds.Tables.Count > 0 && (ds.Tables[0].Rows.Count > 0)))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // A new TO is needed for each row; reusing one instance would fill the list
                    // with the same object repeated, all holding the last row's values.
                    log = new LogRequisicaoAPITO();

                    log.Codigo = dr["LRA_SEQUENCIAL"].ToString();
                    log.Mensagem = dr["LRA_INFO"].ToString();
                    log.Data = Convert.ToDateTime(dr["LRA_DATA"]);
                    log.Categoria = Convert.ToInt32(dr["CLG_SEQUENCIAL"]);
                    log.Usuario = dr["LRA_USER"].ToString();
                    log.Versao = dr["LRA_VERSAO_APP"].ToString();
                    log.Endpoint = dr["LRA_ENDPOINT"].ToString();
                    log.StatusCode = Convert.ToInt32(dr["LRA_STATUS"]);

                    retorno.Add(log);
                }

            }
            return retorno;
        }

        /// <summary>
        /// Método para selecionar o log informado
        /// </summary>
        /// <param name="codigo">identificador único do log</param>
        /// <returns>Retorna o log encontrado</returns>
        public LogRequisicaoAPITO ConsultaLog(int codigo)
        {
            // When no row is found the caller gets this empty TO, never null.
            LogRequisicaoAPITO retorno = new LogRequisicaoAPITO();

            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@LRA_SEQUENCIAL", codigo)
            };

            DataSet ds = Seleciona(Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbLogRequisicaoAPI.ConsultaLogPorCodigo, parametros, true, false);

            if ((ds.Tables.Count > 0 && (ds.Tables[0].Rows.Count > 0)))
            {
                // Each row overwrites the same TO, so if the query returned two rows, the second
                // row's values would be the ones returned.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    retorno.Codigo = dr["LRA_SEQUENCIAL"].ToString();
                    retorno.Mensagem = dr["LRA_INFO"].ToString();
                    retorno.Data = Convert.ToDateTime(dr["LRA_DATA"]);
                    retorno.Categoria = Convert.ToInt32(dr["CLG_SEQUENCIAL"]);
                    retorno.Usuario = dr["LRA_USER"].ToString();
                    retorno.Versao = dr["LRA_VERSAO_APP"].ToString();
                    retorno.Endpoint = dr["LRA_ENDPOINT"].ToString();
                    retorno.StatusCode = Convert.ToInt32(dr["LRA_STATUS"]);
                }
            }

            return retorno;
        }
        
        /// <summary>
        /// Metodo para gravar um log de requisição de API
        /// </summary>
        public void GeraLogRequisicaoAPI(string mensagem, CategoriaLogAplicacao categoria, string usuario, string versao, string endpoint, int statusCode)
        {
            // Any exception from building or saving the record is caught and sent to LoggerApp, so
            // a failed log write never reaches the caller.
            try
            {
                var logRequisicao = new LogRequisicaoAPITO()
                {
                    Mensagem = mensagem,
                    Data = DateTime.Now,
                    Categoria = (int)categoria,
                    Usuario = usuario,
                    Versao = versao,
                    Endpoint = endpoint,
                    StatusCode = statusCode
                };
                
                // NovoRegistro must be set before Salva so the save counts as a new record.
                // Whatever was staged in FLogRequisicaoAPITO before this call is replaced.
                this.NovoRegistro = true;
                this.FLogRequisicaoAPITO = logRequisicao;

                this.Salva();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.Message, CategoriaLogAplicacao.LogGenerico, true, true);
            }
        }

        /// <summary>
        /// Método para excluir os logs mais antigos que o tempo de limpeza
        /// </summary>
        public void LimpaLogs()
        {
            // This TO only carries the message text and timestamp of the cleanup notice; it is
            // never saved.
            LogRequisicaoAPITO retorno = new LogRequisicaoAPITO();
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@DATA_DIFF", Constantes.TEMPO_LIMPEZA_LOGS)
            };

            // Executa's return value is taken as the number of deleted rows; when it is 0 or less,
            // nothing is logged.
            int excluidos = Executa(Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbLogRequisicaoAPI.LimpaLogs, parametros, true);

            if (excluidos > 0)
            {
                retorno.Data = DateTime.Now;
                retorno.Mensagem = "Limpeza de Logs de Requisições de API Realizada.";
                LoggerApp.GeraLog(retorno.Mensagem, CategoriaLogAplicacao.LogGenerico, true, true);
            }

        }

    }
}
