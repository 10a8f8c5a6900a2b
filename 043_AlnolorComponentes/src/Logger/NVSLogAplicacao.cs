
/*
 * Stores and reads application log rows in the SQL Server table Log_Aplicacao, through the
 * Cadastro base for the connection, key fields and event contract. Salva inserts the current
 * Entidade with InsereLog, takes the new identity as the current key, and can then purge old rows.
 * AtualizaDados and GetData map a result row back into an entity and raise the matching event.
 * Static settings shared by all instances control the optional application name and version
 * columns and server-side truncation of the info text. Each database method opens the connection
 * and closes it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;

namespace Alnolor.Componentes.Logger
{
    public partial class NVSLogAplicacao : Cadastro
    {
        /// <summary>
        /// Backing field for Entidade; both constructors start it as a fresh empty entity.
        /// </summary>
        private LogAplicacaoEntidade cie;

        /// <summary>
        /// When true, InsereLog prepends T-SQL that cuts Log_Info down to TamanhoMaximoLogInfo
        /// characters before the insert.
        /// </summary>
        internal static bool ValidarInfoLogAPP = false;
        internal static int TamanhoMaximoLogInfo = 300000;
        /// <summary>
        /// When this is non-blank after trimming, InsereLog adds the Log_NomeApp column and its
        /// parameter. Being static, it applies to every instance. VersaoAplicacaoFiltrarLog
        /// controls Log_VersaoAPP the same way.
        /// </summary>
        internal static string NomeAplicacaoFiltrarLog = string.Empty;
        internal static string VersaoAplicacaoFiltrarLog = string.Empty;

        public LogAplicacaoEntidade Entidade
        {
            set
            {
                cie = value;
            }
            get
            {
                return cie;
            }
        }

        public NVSLogAplicacao(string stringConexao)
        {            
            this.StringConexao = stringConexao;
            cie = new LogAplicacaoEntidade();
            Tabela = "Log_Aplicacao";
            Chave = "Log_Sequencial";
        }

        /// <summary>
        /// Sets NumeroUnidadeNegocio and UtilizaConexaoMatriz instead of StringConexao; the table
        /// name and key column are the same as in the other constructor.
        /// </summary>
        public NVSLogAplicacao(int numeroUnidadeNegocio)
        {
            NumeroUnidadeNegocio = numeroUnidadeNegocio;
            UtilizaConexaoMatriz = true;
            cie = new LogAplicacaoEntidade();
            Tabela = "Log_Aplicacao";
            Chave = "Log_Sequencial";
        }

        /// <summary>
        /// Copies Entidade.Sequencial into Codigo and IndiceAtual and marks the record as existing.
        /// It must run only after Sequencial has been filled, by InsereLog or GetData.
        /// </summary>
        private void AtualizaChaveAtual()
        {
            Codigo = Entidade.Sequencial.ToString();
            IndiceAtual = Entidade.Sequencial.ToString();
            NovoRegistro = false;
        }

        /// <summary>
        /// Clears only InfoLog; the entity's other fields keep their values before OnCadastroVazio
        /// is raised.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Entidade.InfoLog = string.Empty;
            if (cadastroVazio != null)
            {
                cadastroVazio(this, new EventArgs());
            }
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only a first table with exactly one row is loaded. No tables, zero rows or several
            // rows all go to LimpaCampos and raise OnCadastroVazio.
            if ((dados.Tables.Count > 0) && (dados.Tables[0].Rows.Count == 1))
            {
                DataRow linha = dados.Tables[0].Rows[0];

                // GetData throws if a required column is missing or has another type, and that
                // exception leaves this method.
                Entidade = GetData(linha);

                if (Entidade != null)
                {
                    AtualizaChaveAtual();
                    if (dadoAtualizado != null)
                    {
                        dadoAtualizado(this, new EventArgs());
                    }
                }
                else
                {
                    if (erroCadastro != null)
                    {
                        erroCadastro(this, new EventArgs());
                    }
                }
            }
            else
            {
                LimpaCampos();
            }
        }

        private EventHandler cadastroVazio;
        public override event EventHandler OnCadastroVazio
        {
            // Subscribes without a lock. It reads the current delegate, builds the combined one
            // and swaps it in only if the field is unchanged, retrying otherwise so concurrent
            // subscriptions are not lost. Remove and the other two events follow the same loop.
            add
            {
                EventHandler eventHandler = this.cadastroVazio;
                EventHandler value2;
                do
                {
                    value2 = eventHandler;
                    EventHandler value3 = (EventHandler)Delegate.Combine(value2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.cadastroVazio, value3, value2);
                }
                while (eventHandler != value2);
            }
            remove
            {
                EventHandler eventHandler = this.cadastroVazio;
                EventHandler value2;
                do
                {
                    value2 = eventHandler;
                    EventHandler value3 = (EventHandler)Delegate.Remove(value2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.cadastroVazio, value3, value2);
                }
                while (eventHandler != value2);
            }
        }

        private EventHandler dadoAtualizado;
        public override event EventHandler OnDadoAtualizado
        {
            add
            {
                EventHandler eventHandler = this.dadoAtualizado;
                EventHandler value2;
                do
                {
                    value2 = eventHandler;
                    EventHandler value3 = (EventHandler)Delegate.Combine(value2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.dadoAtualizado, value3, value2);
                }
                while (eventHandler != value2);
            }
            remove
            {
                EventHandler eventHandler = this.dadoAtualizado;
                EventHandler value2;
                do
                {
                    value2 = eventHandler;
                    EventHandler value3 = (EventHandler)Delegate.Remove(value2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.dadoAtualizado, value3, value2);
                }
                while (eventHandler != value2);
            }
        }
       
        private EventHandler erroCadastro;
        public override event EventHandler OnErroCadastro
        {
            add
            {
                EventHandler eventHandler = this.erroCadastro;
                EventHandler value2;
                do
                {
                    value2 = eventHandler;
                    EventHandler value3 = (EventHandler)Delegate.Combine(value2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.erroCadastro, value3, value2);
                }
                while (eventHandler != value2);
            }
            remove
            {
                EventHandler eventHandler = this.erroCadastro;
                EventHandler value2;
                do
                {
                    value2 = eventHandler;
                    EventHandler value3 = (EventHandler)Delegate.Remove(value2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.erroCadastro, value3, value2);
                }
                while (eventHandler != value2);
            }
        }

        /// <summary>
        /// Any exception from the insert, the key update or the purge returns false, stores its
        /// message in MensagemErroCadastro and raises OnErroCadastro. If only the purge fails, the
        /// row is already inserted but the result is still false.
        /// </summary>
        public override bool Salva()
        {
            bool retorno = false;

            try
            {
                retorno = InsereLog(Entidade);

                AtualizaChaveAtual();

                // When the flag is set, the purge runs after every successful insert, keeping
                // QtdeMaximaRegistrosManterLog as its limit.
                if (RealizaLimpezaLogsAoLogar)
                    ApagarLogs(QtdeMaximaRegistrosManterLog);
            }
            catch (Exception erro)
            {
                retorno = false;
                MensagemErroCadastro = erro.Message;
                if (erroCadastro != null)
                {
                    erroCadastro(this, new EventArgs());
                }
            }

            return retorno;
        }

        /// <summary>
        /// Returns true or throws; nothing in it returns false. The five base columns are always
        /// sent. For example, with a name set and a blank version, six columns and six parameters
        /// go into the INSERT.
        /// </summary>
        private bool InsereLog(LogAplicacaoEntidade entidade)
        {
            try
            {
                AbreConexao();

                string SQL = "";

                string campos = string.Empty;
                string parametros = string.Empty;

                campos = @"Log_Categoria, Log_Info, Log_Periferico, Log_Referencia, Log_Usuario";
                parametros = @"@Log_Categoria, @Log_Info, @Log_Periferico, @Log_Referencia, @Log_Usuario";

                if (NomeAplicacaoFiltrarLog.Trim().Length > 0)
                {
                    campos += @", Log_NomeApp";
                    parametros += @", @Log_NomeApp";
                }

                if (VersaoAplicacaoFiltrarLog.Trim().Length > 0)
                {
                    campos += @", Log_VersaoAPP";
                    parametros += @", @Log_VersaoAPP";
                }

                SQL = string.Format(@"INSERT INTO Log_Aplicacao (" + campos + ") VALUES (" + parametros + ")",
                    "Log_Referencia",
                    "Log_Periferico",
                    "Log_Usuario",
                    "Log_Categoria",
                    "Log_Info",
                    "Log_Data");

                using (SqlCommand funcao = new SqlCommand())
                {
                    funcao.Connection = Conexao;
                    funcao.Parameters.AddWithValue("@Log_Categoria", entidade.Categoria);
                    funcao.Parameters.AddWithValue("@Log_Info", entidade.InfoLog);
                    // Nullable fields pass through NullAsDBNull so that a null becomes a SQL NULL
                    // instead of a missing parameter value.
                    funcao.Parameters.AddWithValue("@Log_Periferico", Metodos.NullAsDBNull(entidade.Periferico));
                    funcao.Parameters.AddWithValue("@Log_Referencia", Metodos.NullAsDBNull(entidade.Referencia));
                    funcao.Parameters.AddWithValue("@Log_Usuario", Metodos.NullAsDBNull(entidade.Usuario));

                    // These tests repeat the ones used to build the column list, so that every
                    // placeholder in the SQL gets a parameter.
                    if (NomeAplicacaoFiltrarLog.Trim().Length > 0)
                    {
                        funcao.Parameters.AddWithValue("@Log_NomeApp", NomeAplicacaoFiltrarLog);
                    }

                    if (VersaoAplicacaoFiltrarLog.Trim().Length > 0)
                    {
                        funcao.Parameters.AddWithValue("@Log_VersaoAPP", VersaoAplicacaoFiltrarLog);
                    }

                    // The IF runs in the same batch just before the INSERT and rewrites @Log_Info
                    // in place. For example, with the limit at 300000 and a 300005-character text,
                    // the first 300000 characters are kept, wrapped in a start marker and an end
                    // marker. The stored text is therefore longer than the limit by the markers'
                    // length.
                    if (ValidarInfoLogAPP)
                    {
                        string sqlInsert = SQL;
                        SQL = "IF Len(@Log_Info) > @TamInfoLog";
                        SQL += Environment.NewLine + "BEGIN	Set @Log_Info = '[INFO [LOG CORTADO - LIMITE DE CARACTERES ULTRAPASSADO]] ' + LEFT(@Log_Info,@TamInfoLog) + '[INFO [FIM DO LOG CORTADO ** FIM DO LOG CORTADO FIM DO LOG CORTADO]]'";
                        SQL += Environment.NewLine + "END";
                        SQL += Environment.NewLine + sqlInsert;

                        funcao.Parameters.AddWithValue("@TamInfoLog", TamanhoMaximoLogInfo);
                    }

                    // ExecuteScalar returns the first column of the first result. The INSERT and
                    // IF produce no rows, so that value is @@IDENTITY, the last identity value
                    // generated in this session, which becomes the entity's Sequencial.
                    SQL += Environment.NewLine + "select @@identity";

                    funcao.CommandText = SQL;

                    entidade.Sequencial = Convert.ToInt32(funcao.ExecuteScalar());
                }
            }
            finally
            {
                FechaConexao();
            }
            return true;
        }

        /// <summary>
        /// Returns null only for a null row. Log_Sequencial, Log_Data, Log_Info and Log_Categoria
        /// are cast directly and throw if absent or of another type. The nullable columns map
        /// DBNull to null.
        /// </summary>
        public LogAplicacaoEntidade GetData(DataRow linha)
        {
            if (linha == null)
            {
                return null;
            }
         
            LogAplicacaoEntidade entidade = new LogAplicacaoEntidade();

            if(entidade == null)
            {
                entidade = new LogAplicacaoEntidade();
            }

            entidade.Sequencial = (int)linha["Log_Sequencial"];
            entidade.DataRegistro = (DateTime)linha["Log_Data"];
            entidade.InfoLog = linha["Log_Info"].ToString();
            entidade.Categoria = (int)linha["Log_Categoria"];

            if (linha["Log_Periferico"] != DBNull.Value)
            {
                entidade.Periferico = Convert.ToInt32(linha["Log_Periferico"]);
            }
            else
            {
                entidade.Periferico = null;
            }

            if (linha["Log_Referencia"] != DBNull.Value)
            {
                entidade.Referencia = Metodos.NullAsString(linha["Log_Referencia"]);
            }
            else
            {
                entidade.Referencia = null;
            }

            if (linha["Log_Usuario"] != DBNull.Value)
            {
                entidade.Usuario = Convert.ToInt32(linha["Log_Usuario"]);
            }
            else
            {
                entidade.Usuario = null;
            }       
            
            try
            {
                // These description columns exist only when the query joins them. Each read sits
                // in its own try block, so any failure just leaves that property unset.
                if (linha.Table.Columns.Contains("DESCRICAO_LOCAL_IMPRESSAO") && linha["DESCRICAO_LOCAL_IMPRESSAO"] != DBNull.Value)
                {
                    entidade.DescricaoPeriferico = linha["DESCRICAO_LOCAL_IMPRESSAO"].ToString();
                }
            }
            catch { }

            try
            {
                if (linha.Table.Columns.Contains("Lcat_Desc_Curta_Traduzida") && linha["Lcat_Desc_Curta_Traduzida"] != DBNull.Value)
                {
                    entidade.DescricaoCategoriaTraduzida = linha["Lcat_Desc_Curta_Traduzida"].ToString();
                }
            }
            catch { }
            
            try
            {
                if (linha.Table.Columns.Contains("Login_User") && linha["Login_User"] != DBNull.Value)
                {
                    entidade.LoginUser = linha["Login_User"].ToString();
                }
            }
            catch { }
            
            // Version and name are read only when the column exists, which depends on the query
            // that produced the row.
            if (linha.Table.Columns.Contains("Log_VersaoAPP"))
            {
                entidade.VersaoAPP = Metodos.DBNullAsString(linha["Log_VersaoAPP"]);
            }

            if (linha.Table.Columns.Contains("Log_NomeApp"))
            {
                entidade.NomeApp = Metodos.DBNullAsString(linha["Log_NomeApp"]);
            }

            return entidade;
        }

        /// <summary>
        /// Returns every row of one calendar day, from midnight up to the next midnight, newest
        /// first; with(nolock) can include uncommitted rows. Hora_Log_Formato pads hours, minutes
        /// and seconds to two digits but not milliseconds, so 09:05:03.007 becomes "09:05:03.7".
        /// </summary>
        public DataTable PossuiLogParaExibicao(DateTime data)
        {
            string sql = string.Format("select distinct Log_Sequencial, Log_Info, Log_Categoria, Log_Data, RIGHT ('0' + CAST(DATEPART(hh, Log_Data) AS VARCHAR(2)),2) + ':' + RIGHT ('0' + CAST(DATEPART(mi, Log_Data) AS VARCHAR(2)),2) + ':' + RIGHT ('0' + CAST(DATEPART(ss, Log_Data) AS VARCHAR(2)),2) + '.' +  CAST(DATEPART(ms, Log_Data) AS VARCHAR(10)) as Hora_Log_Formato from Log_Aplicacao with(nolock) where Log_Data >= '{0}' and Log_Data < DATEADD(day, 1, '{0}') order by Log_Data desc", data.ToString("yyyyMMdd"));

            DataTable dataTable = new DataTable();

            try
            {
                AbreConexao();

                SqlDataAdapter daUsuario = new SqlDataAdapter(sql, Conexao);

                daUsuario.Fill(dataTable);
            }
            finally
            {
                FechaConexao();
            }

            return dataTable;
        }

        public DataTable ListaLogAplicacao(string Filtro, int qtdeMaximaRegistros)
        {
            // Uses the full DateTime range with filtraData false, so no date parameters are bound.
            return ListaLogAplicacao(Filtro, qtdeMaximaRegistros, false, DateTime.MinValue, DateTime.MaxValue);
        }

        public DataTable ListaLogAplicacao(string Filtro, int qtdeMaximaRegistros, bool filtraData, DateTime datainicio, DateTime datafim)
        {
            // Filtro is inserted verbatim after the table hint, so it must be empty or a complete
            // WHERE clause. For example, 100 and "where Log_Categoria = 2" give "select top(100) *
            // from Log_Aplicacao with(nolock) where Log_Categoria = 2 order by Log_Sequencial
            // desc".
            string strSQL = string.Format("select top({0}) * from {1} with(nolock) {2}", qtdeMaximaRegistros, "Log_Aplicacao", Filtro);
            strSQL += " order by Log_Sequencial desc";

            DataTable tabela = new DataTable();

            try
            {
                AbreConexao();

                SqlDataAdapter adapter = new SqlDataAdapter(strSQL, Conexao);

                // @DataInicio and @DataFinal are only bound here; they affect the result only if
                // Filtro refers to those names.
                if (filtraData)
                {
                    SqlParameter[] p = new SqlParameter[2];
                    p[0] = new SqlParameter("@DataInicio", SqlDbType.DateTime);
                    p[0].Value = datainicio;
                    p[1] = new SqlParameter("@DataFinal", SqlDbType.DateTime);
                    p[1].Value = datafim;

                    adapter.SelectCommand.Parameters.AddRange(p);
                }

                adapter.Fill(tabela);
            }
            finally
            {
                FechaConexao();
            }

            return tabela;
        }

        /// <summary>
        /// Looks a record up by its sequential number and returns null when no row matches.
        /// </summary>
        public LogAplicacaoEntidade ConsultaLog(int CodigoLog)
        {
            string strSQL = @"select * from {0} WITH(NOLOCK) where {1} = {2}";
            strSQL = string.Format(strSQL, "Log_Aplicacao", "Log_Sequencial", CodigoLog);

            LogAplicacaoEntidade obj = null;

            try
            {
                AbreConexao();

                SqlDataAdapter adapter = new SqlDataAdapter(strSQL, Conexao);
                DataTable tabela = new DataTable();
                adapter.Fill(tabela);

                if (tabela.Rows.Count > 0)
                {
                    obj = GetData(tabela.Rows[0]);
                }

            }
            finally
            {
                FechaConexao();
            }

            return obj;
        }

        internal void ExpurgaLog(int QtdeMaxDias)
        {
            // Keeps the QtdeMaxDias most recent past days that have logs and deletes the rest;
            // today is never touched. Example: with QtdeMaxDias 3 and past log days 1, 2, 5, 6 and
            // 8, days 5, 6 and 8 stay and days 1 and 2 are deleted. With 0, every day before today
            // is deleted. Detail rows go before log rows. A day with 10000 or more rows is deleted
            // 500 rows at a time under SET ROWCOUNT.
            string sql = string.Format(@"
DECLARE @QtdeMaxDias int
SET @QtdeMaxDias = {0}

DECLARE @Data datetime
SET @Data = getdate()

DECLARE @date TABLE(sequencial int identity(1,1), dia datetime)

DECLARE @dia_corrente int
DECLARE @qtde_dia_remover int
DECLARE @datacorrente datetime

SET @dia_corrente = 0
SET @qtde_dia_remover = 0

SET @datacorrente = CAST(CONVERT(varchar(8),@Data,112) AS datetime)

DECLARE @date2 TABLE(dia datetime)
INSERT INTO @date2 (dia)
SELECT distinct cast(CONVERT(varchar,Log_Data,112) + ' 00:00:00.000' as datetime) as data FROM Log_Aplicacao WITH(NOLOCK) where Log_Data < @datacorrente
order by cast(CONVERT(varchar,Log_Data,112) + ' 00:00:00.000' as datetime) asc

WHILE @qtde_dia_remover < @QtdeMaxDias
BEGIN
	DELETE FROM @date2 WHERE dia = (SELECT max(dia) FROM @date2)

	SET @qtde_dia_remover = @qtde_dia_remover + 1
END

INSERT INTO @date (dia)
SELECT dia FROM @date2 order by dia desc

DECLARE @C3 CURSOR;
declare @rowcnt bigint
select @rowcnt = count(sequencial) from @date

WHILE @rowcnt > 0
BEGIN	
   	SET @datacorrente = (select dia from @date where sequencial = @rowcnt)
	set @rowcnt = @rowcnt - 1
	
	--select @datacorrente

	declare @rowcnt2 bigint
	set @rowcnt2 = 0

	SET @C3 = CURSOR FAST_FORWARD FOR
	select Log_Sequencial from Log_Aplicacao where Log_Data > @datacorrente and Log_Data <= @datacorrente + '23:59:59.998'
	select @rowcnt2 = count(*) from Log_Aplicacao where Log_Data > @datacorrente and Log_Data <= @datacorrente + '23:59:59.998'

	WHILE @rowcnt2 > 0
	BEGIN
		declare @rowcnt3 int = 1

		set @rowcnt2 = @rowcnt2 - 1

		WHILE @rowcnt3 > 0
		BEGIN
		
			SELECT @rowcnt3 = count(*) from Log_Aplicacao where Log_Data > @datacorrente and Log_Data <= @datacorrente + '23:59:59.998' 

			if @rowcnt3 >= 10000
			begin
				SET ROWCOUNT 500

				delete from Log_DetalhesExecucoes_toUpperOn where Log_Sequencial in(select distinct Log_Sequencial from Log_Aplicacao where Log_Data > @datacorrente and Log_Data <= @datacorrente + '23:59:59.998') 
				delete from Log_Aplicacao where Log_Data > @datacorrente and Log_Data <= @datacorrente + '23:59:59.998' 

				SET ROWCOUNT 0
			end
			else
			begin
				delete from Log_DetalhesExecucoes_toUpperOn where Log_Sequencial in(select distinct Log_Sequencial from Log_Aplicacao where Log_Data > @datacorrente and Log_Data <= @datacorrente + '23:59:59.998') 
				delete from Log_Aplicacao where Log_Data > @datacorrente and Log_Data <= @datacorrente + '23:59:59.998' 
				break
			end

		END
	END
END
", QtdeMaxDias, QtdeMaxDias * 1.20);

            try
            {
                AbreConexao();

                SqlCommand funcao = new SqlCommand(sql, Conexao);
                // Allows 500 seconds, since the batch loops day by day and in 500-row chunks.
                funcao.CommandTimeout = 500;
                funcao.ExecuteNonQuery();
            }
            finally
            {
                FechaConexao();
            }
        }
    }
}
