/*
 * Runs database maintenance against SQL Server: running a batch to completion, backing up a
 * database to a file and optionally zipping it, restoring every .BAK file in a folder, reading
 * size, version and update-request tables, copying tables into a DataSet, pruning and writing log
 * tables, and checking whether an application version matches a database. Some methods open their
 * own SqlConnection from a string argument, while others use the inherited Conexao and
 * StringConexao through AbreConexao, FechaConexao and FinalizaConexao. Restores build T-SQL from
 * the COMANDOS templates and send it through RealizaQueryAssincrona on a connection to master.
 * Methods that assign StringConexao leave it changed on the instance after they return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Derives from AbstractNegocio, but its ObtemParametros, AtualizaDados and LimpaCampos
    /// overrides throw NotSupportedException, so only the connection and query helpers below are
    /// usable.
    /// </summary>
    public class MetodosBD : AbstractNegocio
    {
        /// <summary>
        /// RealizaRestoreLojas creates an instance with unit -1 only so it can call
        /// RealizaQueryAssincrona.
        /// </summary>
        public MetodosBD(int unidadeNegocio)
            : base(unidadeNegocio)
        {
        }

        /// <summary>
        /// Retorna IAsyncResult realizando Execute De uma procedure no banco assincronamente.
        /// </summary>
        /// <param name="parametros">Parametros da Procedure. Null Se Não Houver</param>
        /// <param name="sql">Nome da Procedure</param>
        /// <param name="strConexao">String Conexao sem Async True. O método System vai GARANTIR que será ASYNC</param>
        public IAsyncResult RealizaQueryAssincrona(SqlParameter[] parametros, string sql, string strConexao)
        {
            // The result is returned only after EndExecuteNonQuery has run, so the caller always
            // receives an already completed IAsyncResult and this method blocks the calling thread
            // for the whole batch.
            IAsyncResult result;

            // Since .NET Framework 4.5 BeginExecuteNonQuery needs no ";async=true" (Mono's SqlClient
            // refuses the keyword), so the connection string is used as given.
            using (SqlConnection conn = new SqlConnection(strConexao))
            {
                // On failure the connection is closed explicitly before rethrowing, and the using
                // block disposes it as well.
                try
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(sql, conn);

                    if (parametros != null)
                    {
                        // The parameter instances now belong to this command's collection, so the
                        // same objects cannot be added to another command while this one holds
                        // them.
                        cmd.Parameters.AddRange(parametros);
                    }

                    // 600 seconds gives each batch ten minutes, which covers the long restore
                    // batches that RealizaRestoreLojas sends here.
                    cmd.CommandTimeout = 600;
                    result = cmd.BeginExecuteNonQuery();

                    // Polls every 10 ms until the server finishes, so the begin and end calls
                    // behave as a blocking execution.
                    while (!result.IsCompleted)
                    {
                        Thread.Sleep(10);
                    }

                    // EndExecuteNonQuery completes the operation and surfaces any SQL error as an
                    // exception, including the RAISERROR produced by the ComandTryCatch wrapper.
                    cmd.EndExecuteNonQuery(result);

                    conn.Close();
                }
                catch (Exception ex)
                {
                    conn.Close();
                    throw ex;
                }
            }

            return result;
        }

        /// <summary>
        /// executa procedure de backup
        /// </summary>
        /// <param name="diretorio">diretorio a ser armazenado o arquivo de backup</param>
        /// <param name="arquivo_bkp">Nome do arquivo de backup</param>
        /// <param name="nomeBD">Nome do banco de dados de origem</param>
        /// <param name="compacta">True para ser compactado</param>
        /// <param name="nomeArqZip">nome do arquivo .zip de backup gerado no server</param>
        /// <param name="stringConexao">string de conexão para conectar ao banco</param>
        public void FazBackupBD(string diretorio, string arquivo_bkp, string nomeBD, bool compacta, string nomeArqZip, string stringConexao)
        {
            try
            {
                // Guarantees a trailing separator before the folder is passed to the procedure,
                // e.g. "D:\bkp" becomes "D:\bkp\".
                if (!diretorio.EndsWith("\\"))
                {
                    diretorio += "\\";
                }

                // Pooling=false makes Close really end the session instead of returning it to the
                // pool. The connection becomes the inherited Conexao before
                // RealizaProcedimentoAssincrono is called, and the finally block closes it and
                // clears it.
                var conn = (new SqlConnection(stringConexao + ";Pooling=false"));
                conn.Open();
                this.Conexao = conn;

                SqlParameter[] parametros = new SqlParameter[3];

                parametros[0] = new SqlParameter("@NOME_ARQUIVO", arquivo_bkp);
                parametros[1] = new SqlParameter("@NOME_BD", nomeBD);
                parametros[2] = new SqlParameter("@PASTA_PARA_SALVAR", diretorio);
               
                // spFazBackupBD writes the backup on the SQL Server side into the folder given in
                // @PASTA_PARA_SALVAR.
                this.RealizaProcedimentoAssincrono(parametros, "spFazBackupBD", false);
                
                // File.Exists checks the path as this process sees it, so the check only passes
                // when the server's output folder can be reached here under the same path.
                string nomeArqBkp = System.IO.Path.Combine(diretorio, arquivo_bkp);

                if (!File.Exists(nomeArqBkp))
                {
                    throw new FileNotFoundException("Arquivo de backup não foi gerado. ", nomeArqBkp);
                }

                if (compacta)
                {
                    // The zip gets a single entry, the backup file just produced, and is written
                    // to nomeArqZip.
                    List<string> filenames = new List<string>();
                    filenames.Add(diretorio + "\\" + arquivo_bkp);
                    ZipUtil.AddToZipFile(nomeArqZip, filenames, string.Empty, null);
                }
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception that keeps only the message, so a
                // FileNotFoundException from the check above also arrives as an Exception.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the instance never keeps an open connection
                // after a backup.
                if (this.Conexao != null)
                {
                    if (this.Conexao.State == ConnectionState.Open)
                    {
                        this.Conexao.Close();
                    }
                }
                this.Conexao = null;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' T-SQL literal, e.g. a'b
        /// becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string EscapaLiteralSql(string valor)
        {
            return (valor ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Keeps the credentials and other settings of the given string but points it at the master
        /// catalog on the given server with a 600-second connect timeout. The restore batch takes
        /// the target database offline and overwrites it, so it cannot run while connected to that
        /// database.
        /// </summary>
        private static string AlteraParaConexaoMaster(string stringConexao, string server)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(stringConexao);
            builder.InitialCatalog = "master";
            builder.DataSource = server;
            builder.ConnectTimeout = 600;

            return builder.ConnectionString;
        }

        /// <summary>
        /// Progress callback that receives the database about to be restored, its 1-based position
        /// and the number of .BAK files found.
        /// </summary>
        public delegate void BackupRestauradoDelegate(string banco, int bancoAtual, int totalBancos);

        /// <summary>
        /// T-SQL templates filled by string.Format. Values placed inside quotes must already be
        /// escaped with EscapaLiteralSql.
        /// </summary>
        public struct COMANDOS
        {
            /// <summary>
            /// {0} is the backup path. RESTORE FILELISTONLY returns one row per file in the backup,
            /// with LogicalName and Type (D for data, L for log).
            /// </summary>
            public const string ComandoRestoreFilesInfo = "RESTORE FILELISTONLY FROM DISK = '{0}'";

            /// <summary>
            /// {0} is the database name, {1} the backup path, {2} and {3} the logical data and log
            /// names. The MOVE targets come from sys.master_files for the existing database, so the
            /// database must already exist when this runs, which is why ComandoCriaBase comes first
            /// in the batch. REPLACE overwrites it.
            /// </summary>
            public const string CommandRestore = "declare @CaminhoDB varchar(2048); declare @CaminhoLOG varchar(2048); select @CaminhoDB =(select  physical_name from sys.master_files \t\t\t\twhere   database_id = db_id('{0}') and type_desc = 'ROWS' );  select  @CaminhoLOG = ( select  physical_name from    sys.master_files \t\t\t\twhere   database_id = db_id('{0}') and type_desc = 'LOG' );   RESTORE DATABASE [{0}] FROM   DISK = N'{1}' WITH   FILE = 1,   MOVE N'{2}' TO  @CaminhoDB,  MOVE N'{3}' TO  @CaminhoLOG,  REPLACE ";
            /// <summary>
            /// Creates the database only when it is missing, with its .mdf and _LOG.ldf files in
            /// folder {1} named after database {0}, Latin1_General_CI_AI collation and SIMPLE
            /// recovery.
            /// </summary>
            public const string ComandoCriaBase = @"IF (NOT EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = '{0}'))
                                                BEGIN
                                                    CREATE DATABASE [{0}] ON  PRIMARY 
                                                    ( NAME = '{0}', FILENAME = '{1}\{0}.mdf' , SIZE = 50000KB , MAXSIZE = UNLIMITED, FILEGROWTH = 10240KB )
                                                    LOG ON 
                                                   ( NAME = '{0}_LOG', FILENAME = '{1}\{0}_LOG.ldf' , SIZE = 10000KB , MAXSIZE = 2048GB , FILEGROWTH = 10%)
                                                    COLLATE Latin1_General_CI_AI; ALTER DATABASE [{0}] SET RECOVERY SIMPLE;
                                                END ";
            /// <summary>
            /// Sets the database offline, rolling back open sessions so the restore can take it
            /// over. Any error here is swallowed by the empty CATCH.
            /// </summary>
            public const string CommandDisconnect = "BEGIN TRY       ALTER DATABASE [{0}] SET OFFLINE WITH ROLLBACK IMMEDIATE; END TRY BEGIN CATCH END CATCH ";
            /// <summary>
            /// Brings the database back online, but only if it exists.
            /// </summary>
            public const string CommandSetMultiUser = "IF (EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = '{0}'))     ALTER DATABASE [{0}] SET ONLINE WITH NO_WAIT; ";
            /// <summary>
            /// {0} is the main batch and {1} a statement run when the batch fails, before the error
            /// message is raised again at severity 16 so the client call throws.
            /// </summary>
            public const string ComandTryCatch = @"BEGIN TRY    {0} END TRY BEGIN CATCH       {1}    declare @erro varchar(MAX)      set @erro  = ERROR_MESSAGE()    RAISERROR (@erro , 16,1) END CATCH";
        }

        /// <summary>
        /// realiza restore dos bancos de dados das lojas
        /// </summary>
        /// <param name="pastaDadosSQL">pasta dos dados sql no servidor onde será realizado o restore e os bancos serão criados</param>
        /// <param name="stringConexaoPrincipal">string de conexao em um banco como a master</param>
        /// <param name="pastaRestore">pasta que existem os bacapes que estão sendo recebidos</param>
        /// <param name="servidorBD">nome do servidor que está auxiliando a recuperação</param>
        /// <param name="exception">caso ocorra erro será passado por aqui</param>
        /// <param name="metodoAtualizacaoRestore">método para ser invocado para atualizar informações sobre a descompactação</param>
        /// <param name="arquivoComErro">parametro de arquivos que resultou a mensagem do erro</param>
        public static bool RealizaRestoreLojas(string pastaDadosSQL, string stringConexaoPrincipal, string pastaRestore, string servidorBD, out Exception exception, BackupRestauradoDelegate metodoAtualizacaoRestore, out string arquivoComErro)
        {
            // exception stays null and arquivoComErro becomes empty only when every file succeeds.
            exception = null;
            string data_directory = pastaDadosSQL;
            string connectString =stringConexaoPrincipal;
            connectString = AlteraParaConexaoMaster(connectString, servidorBD);

            string testeDeCommand = string.Empty;
            // Each .BAK file in pastaRestore is restored in turn. The first failure stops the loop
            // and returns false.
            var files = Directory.GetFiles(pastaRestore, "*.BAK");
            int i = 0;
            int total = files.Count();

            foreach (var file in files)
            {
                try
                { 
                    // Incremented before any work, so the callback gets 1 for the first file and
                    // total for the last.
                    i++;
                    // The database name is the file name minus its last 16 characters, e.g.
                    // "LOJA01_AAAAAAAAAAA.BAK" gives "LOJA01". A shorter name makes Substring
                    // throw, which the catch below reports as a failed file.
                    string database_real_name = Path.GetFileName(file).Substring(0, Path.GetFileName(file).Length - 16); 
                    // Rejects ' and ] because the name goes unescaped into '...' literals and
                    // [...] identifiers in the templates.
                    if (database_real_name.IndexOfAny(new[] { '\'', ']' }) >= 0)
                    {
                        throw new ArgumentException("Nome de banco de dados inválido: " + database_real_name);
                    }
                    string file_name = Path.GetFileName(file);
                    string caminhoBackup = EscapaLiteralSql(Metodos.CompositeFullPath(pastaRestore, file_name));
                    // Only the folder needs escaping here; the database name was already checked
                    // above.
                    string createDatabase = string.Format(MetodosBD.COMANDOS.ComandoCriaBase.ToString(), database_real_name, EscapaLiteralSql(data_directory));
                    string databaseLogicaFile = "";
                    string databaseLogicaLogFile = "";

                    // A short separate connection to master reads the backup's logical file names
                    // before the restore batch is built.
                    using (SqlConnection conn = new SqlConnection(connectString))
                    {
                        conn.Open();
                        SqlDataAdapter da = new SqlDataAdapter(string.Format(MetodosBD.COMANDOS.ComandoRestoreFilesInfo, caminhoBackup), conn);

                        using (System.Data.DataTable tabela = new DataTable())
                        {
                            da.Fill(tabela);
                            // Uses the first data row and the first log row. A backup with no row
                            // of one of these types makes [0] throw, which fails this file.
                            databaseLogicaFile = tabela.Select("Type = 'D'")[0]["Logicalname"].ToString();
                            databaseLogicaLogFile = tabela.Select("Type = 'L'")[0]["Logicalname"].ToString();
                        }
                        conn.Close();
                    }
                  
                    // The final batch runs in this order: create the database if missing, take it
                    // offline, restore over its current physical files, bring it online. All of it
                    // is wrapped so that on error the online step runs again before the error is
                    // raised.
                    testeDeCommand = string.Format(MetodosBD.COMANDOS.CommandRestore.ToString(), database_real_name, caminhoBackup, EscapaLiteralSql(databaseLogicaFile), EscapaLiteralSql(databaseLogicaLogFile));
                    testeDeCommand = createDatabase + ";" + Environment.NewLine + string.Format(MetodosBD.COMANDOS.CommandDisconnect.ToString(), database_real_name) + ";" + Environment.NewLine + testeDeCommand + ";" + Environment.NewLine + string.Format(MetodosBD.COMANDOS.CommandSetMultiUser.ToString(), database_real_name) + ";";
                    testeDeCommand = string.Format(MetodosBD.COMANDOS.ComandTryCatch, testeDeCommand, string.Format(MetodosBD.COMANDOS.CommandSetMultiUser.ToString(), database_real_name) + ";");

                    using (MetodosBD metodo = new MetodosBD(-1))
                    {
                        // The callback fires before the restore starts, so it reports the database
                        // about to be processed.
                        if (metodoAtualizacaoRestore != null)
                        {
                            metodoAtualizacaoRestore.Invoke(database_real_name, i, total);
                        }

                        // Blocks until the server finishes the restore or the 600-second command
                        // timeout expires.
                        metodo.RealizaQueryAssincrona(null, testeDeCommand, connectString);
                    }
                }
                catch (Exception err)
                {
                    // Databases restored before the failing file stay restored. Only the failing
                    // path and its exception are returned.
                    arquivoComErro = file;
                    exception = err;
                    return false;
                }
            }

            arquivoComErro = string.Empty;
            return true;
        }

        /// <summary>
        /// Retorna DataTable com dados dos bancos de dados nas seguintes colunas:
        /// DATABASE_NAME
        /// SIZE
        /// SPACE_USED
        /// </summary>
        public DataTable RetornaDadosBD(string stringConexao)
        {
            // The procedure name is sent as command text, which SQL Server executes as a call to
            // spSpaceUsed_DB. The connection is closed in finally even when Fill throws.
            using (SqlConnection conn = new SqlConnection(stringConexao))
            {
                conn.Open();
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter(new SqlCommand("spSpaceUsed_DB", conn));
                    DataTable dtResult = new DataTable();
                    da.Fill(dtResult);
                    return dtResult;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Retorna DataTable com dados dos bancos de dados nas seguintes colunas:
        /// DATABASE_NAME
        /// TABLE_NAME
        /// ROWS
        /// SIZE
        /// SPACE_USED
        /// </summary>
        public DataTable RetornaDadosTabelasBD(string stringConexao)
        {
            using (SqlConnection conn = new SqlConnection(stringConexao))
            {
                conn.Open();
                try
                {
                    // Same pattern as RetornaDadosBD, using spSpaceUsed_Tables.
                    SqlDataAdapter da = new SqlDataAdapter(new SqlCommand("spSpaceUsed_Tables", conn));
                    DataTable dtResult = new DataTable();
                    da.Fill(dtResult);
                    return dtResult;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Retorna DataTable com a versão mais recente do software disponível para atualização
        /// </summary>
        public DataTable RetornaDadosRequisicaoAttAutomaticaSoftware(string stringConexao)
        {
            using (SqlConnection conn = new SqlConnection(stringConexao))
            {
                conn.Open();
                try
                {
                    // Returns every row with monitoring type 2, newest verification first, so row
                    // 0 is the most recent.
                    SqlDataAdapter da = new SqlDataAdapter(new SqlCommand("SELECT * FROM tbMonitoramentoDownload WHERE MVS_TIPO_MONITORAMENTO=2 order by MVS_DATA_ULTIMA_VERIFICACAO desc", conn));
                    DataTable dtResult = new DataTable();
                    da.Fill(dtResult);
                    return dtResult;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns every row of tbVersaoSoftware in no fixed order, limited to the listed columns.
        /// </summary>
        public DataTable RetornaSoftwaresPresentesNoBanco(string stringConexao)
        {
            var query = @"SELECT VSF_ID,VSF_VERSAO,VSF_VERSAO_ID,VSF_DATA,VSF_CRC,VSF_PRODUTO_ID,VSF_NOME_ARQUIVO,VSF_DATA_IMPLANTACAO,VSF_DEPENDENCIA_CRC,VSF_DEPENDENCIA_JSON FROM tbVersaoSoftware";
            using (SqlConnection conn = new SqlConnection(stringConexao))
            {
                conn.Open();
                try
                {
                    SqlDataAdapter da = new SqlDataAdapter(new SqlCommand(query, conn));
                    DataTable dtResult = new DataTable();
                    da.Fill(dtResult);
                    return dtResult;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Retorna DataTable com a versão mais recente do software lmp disponível para atualização
        /// </summary>
        public DataTable RetornaDadosRequisicaoAttAutomaticaSoftwareLMP(string stringConexao)
        {
            using (SqlConnection conn = new SqlConnection(stringConexao))
            {
                conn.Open();
                try
                {
                    // Returns all firmware update requests, newest request first.
                    SqlDataAdapter da = new SqlDataAdapter(new SqlCommand("SELECT * FROM tbRequisicaoVerificarAtualizacaoFirmware order by RAF_DATA_SOLICITACAO desc", conn));
                    DataTable dtResult = new DataTable();
                    da.Fill(dtResult);
                    return dtResult;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Not supported by this class; calling it always throws.
            throw new NotSupportedException();
        }

        public override void AtualizaDados(DataSet dados)
        {
            throw new NotSupportedException();
        }

        public override void LimpaCampos()
        {
            throw new NotSupportedException();
        }

        public static void ExportaNegocio<T>(string nomeTabela, DataSet ds, string filtro, int unidadeNegocio) where T : AbstractNegocio
        {
            // Creates T by reflection from its own assembly, which needs a public parameterless
            // constructor. T must also be an AcessoBanco and a Cadastro, or the casts below throw
            // InvalidCastException.
            Type t = typeof(T);
            T instanceOfMyType = (T)t.Assembly.CreateInstance(t.FullName);
            ((AcessoBanco)instanceOfMyType).NumeroUnidadeNegocio = unidadeNegocio;
            // Lists the records of T's own table filtered by filtro. Only the first result table
            // is copied.
            DataSet dataSet = ((Cadastro)instanceOfMyType).ListaRegistros(((Cadastro)instanceOfMyType).Tabela, filtro, false);
            // Adds a new table named nomeTabela to ds and merges the rows into it. A name already
            // present in ds makes Tables.Add throw DuplicateNameException.
            ds.Tables.Add(nomeTabela).Merge(dataSet.Tables[0]);
        }

        public static void ExportaTabela(string nomeTabela, DataSet ds, string filtro, int unidadeNegocio)
        {
            // Same as ExportaNegocio but for any table by name, selecting all columns through the
            // inherited ListaRegistros.
            DataSet dataSet = new MetodosBD(unidadeNegocio).ListaRegistros("*", nomeTabela, filtro, "1", false);
            ds.Tables.Add(nomeTabela).Merge(dataSet.Tables[0]);
        }

        public static bool VerificaSeHaArquivosUPD(string strConexao)
        {
            SqlConnection conn = new SqlConnection(strConexao);
            try
            {
                conn.Open();
                // Returns 0 instead of failing when no object named arquivos exists, so the method
                // is false both for a missing table and for an empty one.
                SqlCommand comm = new SqlCommand(@"                
                if ((select count(*) from sysobjects where name = 'arquivos') > 0)
                    select count(*) from arquivos
                else
                    select 0", conn);
                return Convert.ToInt32(comm.ExecuteScalar()) > 0;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Joins the column names with commas in column order, e.g. columns A and B give "A,B". A
        /// table with no columns gives "".
        /// </summary>
        public static string RetornaCamposDataTable(DataTable tabela)
        {
            List<string> col = new List<string>();
            foreach (DataColumn dc in tabela.Columns)
            {
                col.Add(dc.ColumnName);
            }
            return string.Join(",", col);
        }

        /// <summary>
        /// Builds one parameter per column, named "@" plus the column name and holding the row's
        /// value, in the same order as RetornaCamposDataTable.
        /// </summary>
        public static List<SqlParameter> RetornaParametrosDataRow(DataRow dr)
        {
            List<SqlParameter> col = new List<SqlParameter>();
            foreach (DataColumn dc in dr.Table.Columns)
            {
                SqlParameter sp = new SqlParameter("@" + dc.ColumnName, dr[dc]);
                col.Add(sp);
            }
            return col;
        }

        /// <summary>
        /// Deletes every row of arquivos unconditionally. It fails if the table does not exist,
        /// unlike VerificaSeHaArquivosUPD.
        /// </summary>
        public static void ApagaArquivosBinarios(string strConexao)
        {
            using (SqlConnection conn = new SqlConnection(strConexao))
            {
                conn.Open();
                SqlCommand comm = new SqlCommand("delete arquivos", conn);
                comm.ExecuteNonQuery();
                conn.Close();
            }
        }

        #region Métodos relacionados a Email

        public void LimpaFilaEmail()
        {
            // datediff counts day boundaries crossed, not elapsed 24-hour periods, so a mail dated
            // late on a day 30 calendar days ago is removed even if fewer than 30 full days have
            // passed.
            string query =
            "delete tbFilaMail  where datediff(day, FML_DATE, getdate()) >= 30 ";
            this.Executa(query, null, true);
        }
        #endregion

        #region Métodos relacionados a Log de Msgs TCP
        public void LimpaLogMsgTCP()
        {
            // Same day-boundary rule as LimpaFilaEmail, with a 10-day limit.
            string query =
            @"delete tbLogMsgTCP where datediff(day, LTCP_DATA, getdate()) >= 10 ";
            this.Executa(query, null, true);
        }

        public void SalvaMensagemTCPRecebida(DadosProtocoloTO dadosProtocolo, int balancaCod, string modulo, string referencia)
        {
            // Both TCP log methods use the same insert and differ only in where the values come
            // from and in the LTCP_TIPO value, which stores the enum name as text.
            string query = new tbLogMsgTCP().QueryInsere;
            SqlParameter[] parametros = new SqlParameter[]
            {                                         
                new SqlParameter("BAL_CODIGO", balancaCod),
                new SqlParameter("LTCP_MSG_TRATADA", dadosProtocolo.DadoProntoAsString),
                new SqlParameter("LTCP_MSG_ORIGINAL", dadosProtocolo.DadoOriginal.ToArray()),
                new SqlParameter("LTCP_OP_CODE", dadosProtocolo.Opcode),
                new SqlParameter("LTCP_MODULO", modulo),
                new SqlParameter("LTCP_TIPO", TipoLogTCPEnum.Recebido.ToString()),
                new SqlParameter("LTCP_REFERENCIA", referencia),
                new SqlParameter("LTCP_IP", dadosProtocolo.EnderecoRemetente)
            };

            this.Executa(query, parametros, true);
        }

        public void SalvaMensagemTCPEnviada(string msg, byte[] msgCripto, string opCode, string ip, string modulo, string referencia, int balancaCod)
        {
            string query = new tbLogMsgTCP().QueryInsere;
            SqlParameter[] parametros = new SqlParameter[]
            {                                         
                new SqlParameter("BAL_CODIGO", balancaCod),
                new SqlParameter("LTCP_MSG_TRATADA", msg),
                new SqlParameter("LTCP_MSG_ORIGINAL", msgCripto),
                new SqlParameter("LTCP_OP_CODE", opCode),
                new SqlParameter("LTCP_MODULO", modulo),
                new SqlParameter("LTCP_TIPO", TipoLogTCPEnum.Enviado.ToString()),
                new SqlParameter("LTCP_REFERENCIA", referencia),
                new SqlParameter("LTCP_IP", ip)
            };

            this.Executa(query, parametros, true);
        }

        public static void AssociaDadosImportados(EstadoImportacaoNegocio estadoImportacaoNegocio, int unidadeNegocio)
        {
            // The importer is built only to obtain the description shown in the progress state.
            ImportacaoBalanca ImportacaoBalanca = new ImportacaoBalanca(new LayoutArquivoBalancaMGV7(unidadeNegocio), unidadeNegocio);

            string descricaoEntidadeBalanca = ImportacaoBalanca.DescricaoEntidadeBalanca();

            // The new step is declared with 2 processes, matching the two IncrementaProcesso calls
            // below.
            estadoImportacaoNegocio.IniciaNovoArquivo(descricaoEntidadeBalanca, 2, "108501");
            {
                using (BalancaNegocio bNegocio = new BalancaNegocio(unidadeNegocio))
                {
                    using (ConfiguracaoAplicacaoNegocio cNegocio = new ConfiguracaoAplicacaoNegocio(unidadeNegocio))
                    {
                        // The configuration must be loaded before DesassociaDadosBalancas reads
                        // SalvarAssociacaoRealizacaManualmente from it.
                        cNegocio.CarregaConfiguracaoAtual();
                        bNegocio.DesassociaDadosBalancas(cNegocio.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente, AssociacaoAutomaticaEnum.MGV);
                    }
                    // Disassociation for MGV finishes before AssociaDadosBalancas rebuilds the
                    // associations.
                    estadoImportacaoNegocio.IncrementaProcesso();
                    estadoImportacaoNegocio.NovaAtividade("106514");
                    bNegocio.AssociaDadosBalancas();
                    estadoImportacaoNegocio.IncrementaProcesso();
                }
            }
        }
        #endregion

        public bool EhBancoDadosLoja(string connectionString)
        {
            bool retorno = true;
            try
            {
                // Replaces this instance's StringConexao, and it stays replaced after the method
                // returns.
                base.StringConexao = connectionString;
                this.AbreConexao();

                // True only when VerificaBD returns a value and VerificaBDGlobal returns null. Any
                // exception, including a failed connection, gives false.
                retorno = ExecutaEscalar(LeitorQuery.ObtemInstancia().ObtemQuery("VerificaBD", typeof(AcessoSistemaNegocio)), null, false, true) != null;

                if(retorno)
                {
                    retorno = ExecutaEscalar(LeitorQuery.ObtemInstancia().ObtemQuery("VerificaBDGlobal", typeof(AcessoSistemaNegocio)), null, false, true) == null;
                }
            }
            catch
            {
                retorno = false;
            }
            finally
            {
                this.FechaConexao();
            }
            return retorno;
        }

        public static TipoDeAtualizacaoEnum VerificaTipoAtualizacaoMGV(string versao, bool baseCentral, string stringConexao)
        {
            // An empty or null string falls back to the central or the logged-in store's
            // connection string, depending on baseCentral.
            if (string.IsNullOrEmpty(stringConexao))
            {
                if (baseCentral)
                {
                    stringConexao = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                }
                else
                {
                    stringConexao = InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada;
                }
            }

            // Both sides are uppercased, so a data source that contains this host name in any
            // letter case returns Nenhuma without contacting the database.
            string homologacaoIp = "srvhomolog.example".ToUpper();
            // The builder is created outside the try, so a malformed connection string throws its
            // own ArgumentException rather than ImpossivelAcessarBancoDeDadosException.
            var datasouce = new SqlConnectionStringBuilder(stringConexao);
            if (datasouce.DataSource.ToUpper().Contains(homologacaoIp))
            {
                return TipoDeAtualizacaoEnum.Nenhuma;
            }


            TipoDeAtualizacaoEnum retorno = TipoDeAtualizacaoEnum.Nenhuma;
            try
            {
                SqlConnection conn = new SqlConnection(stringConexao);
                conn.Open();
                try
                {
                    // The sign of the comparison picks the result: 0 gives Nenhuma, negative gives
                    // Backup, positive gives BloqueaAtualizar.
                    int comparaVersao = Funcoes.ComparaVersaoAppComBanco(conn, versao);
                    if (comparaVersao == 0)
                    {
                        retorno = TipoDeAtualizacaoEnum.Nenhuma;
                    }
                    else if (comparaVersao < 0)
                    {
                        retorno = TipoDeAtualizacaoEnum.Backup;
                    }
                    else
                    {
                        retorno = TipoDeAtualizacaoEnum.BloqueaAtualizar;
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
            catch (Exception err)
            {
                // Open failures and comparison failures both reach the caller wrapped in
                // ImpossivelAcessarBancoDeDadosException.
                throw new ImpossivelAcessarBancoDeDadosException(err);
            }
            return retorno;
        }

        public DataTable ObtemUltimaAtualizacaoCadastros(bool baseCentral)
        {
            try
            {
                // With baseCentral the instance switches to the central store and stays switched;
                // otherwise whatever StringConexao is already set is used.
                if (baseCentral)
                {
                    string strConnection = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                    this.StringConexao = strConnection;
                }
                this.AbreConexao();

                SqlCommand comando = new SqlCommand("spConsultaUltimaAlteracaoCadastros", base.Conexao);
                comando.CommandType = System.Data.CommandType.StoredProcedure;

                DataTable retorno = new DataTable();
                SqlDataAdapter adp = new SqlDataAdapter(comando);

                adp.Fill(retorno);
                return retorno;
            }
            finally
            {
                // FinalizaConexao runs even when the procedure or Fill throws.
                this.FinalizaConexao();
            }
        }

        public DataTable ObtemUltimaAtualizacaoConfiguracao(bool baseCentral)
        {
            try
            {
                // Same connection rule as ObtemUltimaAtualizacaoCadastros.
                if (baseCentral)
                {
                    string strConnection = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                    this.StringConexao = strConnection;
                }
                this.AbreConexao();

                SqlCommand comando = new SqlCommand("spConsultaUltimaAlteracaoConfiguracao", base.Conexao);
                comando.CommandType = System.Data.CommandType.StoredProcedure;

                DataTable retorno = new DataTable();
                SqlDataAdapter adp = new SqlDataAdapter(comando);

                adp.Fill(retorno);
                return retorno;
            }
            finally
            {
                this.FinalizaConexao();
            }
        }

        public static void AtualizaParametrosAssociacao(int loja)
        {
            // Keeps tbAuxParametrosAssociacao as a single-row table: it inserts when the table is
            // empty and otherwise updates every row.
            string query = @"if ((select count(*) from tbAuxParametrosAssociacao) = 0) " + Environment.NewLine +
                            "   insert into tbAuxParametrosAssociacao(CSI_PADRAO_INF_NUTRI) values({0}) " + Environment.NewLine +
                            "else " + Environment.NewLine +
                            "   update tbAuxParametrosAssociacao  set CSI_PADRAO_INF_NUTRI = {0}";

            int padraoInfNutricional = (int)ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional(loja);

            // The value is an integer from the enum cast, so it can be formatted into the query
            // without quotes or escaping.
            query = string.Format(query, padraoInfNutricional);

            // Connects to the store found by id, not to the instance's own connection.
            using (SqlConnection conn = new SqlConnection(LojaNegocio.SelecionaLojasNoBDPeloId(loja, false).StringConexaoSenhaDesmascarada))
            {
                conn.Open();
                try
                {
                    using (SqlCommand comando = new SqlCommand(query, conn))
                    {
                        comando.ExecuteNonQuery();
                    }
                }
                finally 
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Atualiza adiciona as tabelas de LMP
        /// </summary>
        public void AtualizaTabelasLMP()
        {
            try
            {
                // Always targets the central store and leaves this instance's StringConexao
                // pointing at it.
                string strConnection = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                this.StringConexao = strConnection;
                this.AbreConexao();

                // The table is created only when sys.columns has no column for tbCfgLmp, which
                // means the table does not exist yet.
                using (SqlCommand comando = new SqlCommand(@"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbCfgLmp'))
                            BEGIN
                               CREATE TABLE tbCfgLmp(
	                                [CFG_ID] [int] IDENTITY(1,1) NOT NULL primary key,
	                                [CFG_FILA_FEEDBACK_ATIVA] [bit] NOT NULL default (1),
                                    [CFG_DATA] [Datetime] NOT NULL default getDate(),
                                    [CFG_PROXY_ATIVO] [bit] NOT NULL default (0),
                                    [CFG_PROXY_JSON] [varchar](max) NULL
                               )
                            END", Conexao))
                {
                    comando.ExecuteNonQuery();
                }

                // Runs after the create so that databases whose tbCfgLmp lacks the proxy columns
                // get them added. The new NOT NULL column needs its default to fill existing rows.
                using (SqlCommand comando = new SqlCommand(@"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbCfgLmp') AND NAME = 'CFG_PROXY_ATIVO')
                            BEGIN
                                ALTER TABLE [tbCfgLmp] ADD [CFG_PROXY_ATIVO] BIT NOT NULL CONSTRAINT [DF_tbCfgLmp_CFG_PROXY_ATIVO] DEFAULT 0
                            END 
                        

                        IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbCfgLmp') AND NAME = 'CFG_PROXY_JSON')
                            BEGIN
                                ALTER TABLE [tbCfgLmp] ADD [CFG_PROXY_JSON] VARCHAR(MAX) NULL
                            END 
                        ", Conexao))
                {
                    comando.ExecuteNonQuery();
                }
            }
            finally
            {
                this.FinalizaConexao();
            }
        }
    }
}
