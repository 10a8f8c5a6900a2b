using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using Alnolor.Componentes;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe que prove métodos de acesso de bancos e tabelas
    /// </summary>
    /// <remarks>
    /// Data de Criação: 13/01/2017
    /// </remarks>
    /// <lastUpdate>13/01/2017</lastUpdate>
    public class MetodosBD : AbstractNegocio
    {
        /// <summary>
        /// Construtor da classe MetodosBD
        /// </summary>
        /// <remarks>
        /// Data de Criação:   	26/04/2017
        /// </remarks>
        public MetodosBD(int unidadeNegocio) : base(unidadeNegocio) { }

        /// <summary> 
        /// Delegate para atualizar as informações de quantos bancos faltam para fazer restore e qual o banco que está sendo restaurado 
        /// </summary>
        /// <remarks>
        /// Data de Criação:    13/01/2017
        /// </remarks>
        /// lastupdate: 13/01/2017
        public delegate void BackupRestauradoDelegate(string banco, int bancoAtual, int totalBancos);

        
        /// <summary>
        /// Estrutura que agrupa os comandos de SQL.
        /// </summary>
        /// <remarks>
        /// Data de Criação: 13/01/2017
        /// </remarks>
        /// <lastUpdate>13/01/2017</lastUpdate>
        public struct COMANDOS
        {
            /// <summary>
            /// Comando com as informações dos arquivos de bkp
            /// </summary>
            /// <remarks>
            /// Data de Criação: 13/01/2017
            /// </remarks>
            /// <lastUpdate>13/01/2017</lastUpdate> 
            public const string ComandoRestoreFilesInfo = "RESTORE FILELISTONLY FROM DISK = '{0}'";

            /// <summary>
            /// Comando padrão para restore
            /// </summary>
            /// <remarks>
            /// Data de Criação: 13/01/2017
            /// </remarks>
            /// lastUpdate: 13/01/2017
            public const string CommandRestore = @"declare @CaminhoDB varchar(2048); declare @CaminhoLOG varchar(2048); select @CaminhoDB =(select  physical_name from sys.master_files 				where   database_id = db_id('{0}') and type_desc = 'ROWS' );  select  @CaminhoLOG = ( select  physical_name from    sys.master_files 				where   database_id = db_id('{0}') and type_desc = 'LOG' );   RESTORE DATABASE [{0}] FROM   DISK = N'{1}' WITH   FILE = 1,   MOVE N'{2}' TO  @CaminhoDB,  MOVE N'{3}' TO  @CaminhoLOG,  REPLACE ";
            #region Comandos do Restore

            /// <summary> Comando para criar bancos novos em caso de novos Pdvs/Retaguarda </summary>
            /// <remarks>
            /// Data de Criação: 13/01/2017
            /// </remarks>
            /// lastUpdate: 13/01/2017
            public const string ComandoCriaBase = @"IF (NOT EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = '{0}'))
                                                BEGIN
                                                    CREATE DATABASE [{0}] ON  PRIMARY 
                                                    ( NAME = '{0}', FILENAME = '{1}\{0}.mdf' , SIZE = 50000KB , MAXSIZE = UNLIMITED, FILEGROWTH = 10240KB )
                                                    LOG ON 
                                                   ( NAME = '{0}_LOG', FILENAME = '{1}\{0}_LOG.ldf' , SIZE = 10000KB , MAXSIZE = 2048GB , FILEGROWTH = 10%)
                                                    COLLATE Latin1_General_CI_AI; ALTER DATABASE [{0}] SET RECOVERY SIMPLE;
                                                END ";
                #endregion 

            /// <summary>tenta desconectar os usuarios conectados ao banco de dados antes de fazer o restore por que ele pode estar em uso e isso evita o erro </summary>
            /// <remarks>
            /// Data de Criação: 13/01/2017
            /// </remarks>
            /// lastUpdate: 13/01/2017
            public const string CommandDisconnect = @"BEGIN TRY       ALTER DATABASE [{0}] SET OFFLINE WITH ROLLBACK IMMEDIATE; END TRY BEGIN CATCH END CATCH ";

            /// <remarks>
            /// Data de Criação: 13/01/2017
            /// </remarks>
            /// lastUpdate: 13/01/2017
            public const string CommandSetMultiUser = @"IF (EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = '{0}'))     ALTER DATABASE [{0}] SET ONLINE WITH NO_WAIT; ";

            /// <summary> Coloca um try catch em volta do código para tratar a exception que pode ser jogada de dentro do banco para fora, no catch é lançada a exception.</summary>
            /// <remarks>
            /// Data de Criação: 23/08/2018
            /// </remarks>
            /// lastUpdate: 23/08/2018
            public const string ComandTryCatch = @"BEGIN TRY    {0} END TRY BEGIN CATCH       {1}    declare @erro varchar(MAX)      set @erro  = ERROR_MESSAGE()    RAISERROR (@erro , 16,1) END CATCH";
        }

        /// <summary>
        /// Executa uma query SQL assincronicamente.
        /// </summary>
        /// <param name="parametros">Parametros da query</param>
        /// <param name="sql">Sql a ser executado</param>
        /// <param name="strConexao">Informações de conexão</param>
        /// <remarks>
        /// Data de Criação:   	25/01/2011
        /// </remarks>
        public IAsyncResult RealizaQueryAssincrona(SqlParameter[] parametros, string sql,
                                                string strConexao)
        {
            IAsyncResult result;
            // The async=true keyword is required for BeginExecuteNonQuery on this .NET Framework
            // provider; without it the Begin call throws.
            using (var conn = new SqlConnection(strConexao + ";async=true")) //;async=true Não alterar este valor, ele precisa para a query funcionar
            {
                try
                {
                    conn.Open();
                    SqlCommand command = new SqlCommand(sql, conn);
                    if (parametros != null)
                        command.Parameters.AddRange(parametros);
                    // This is a 600-second command timeout. Restores and large updates can exceed
                    // the 30-second default.
                    command.CommandTimeout = 600; //Timeout de 10 minutos, para evitar as exxceptions na execução dos updates.

                    // The call is started asynchronously but polled every 10 ms until it finishes,
                    // so this method still blocks the caller for the whole execution.
                    result = command.BeginExecuteNonQuery();
                    while (!result.IsCompleted)
                        Thread.Sleep(10);
                    // EndExecuteNonQuery is where any SQL error, such as the RAISERROR from the
                    // restore script, is thrown.
                    command.EndExecuteNonQuery(result);

                    conn.Close();

                    return result;
                }
                catch (Exception ex)
                {
                    conn.Close();
                    throw (ex);
                }
            }
        }
        /// <summary>
        /// Realiza backup do banco
        /// </summary>
        /// <param name="diretorioArquivo">Nome do arquivo que será gerado</param>
        /// <param name="compacta">Compacta o banco apos gerado</param>
        /// <param name="nomeArqZip">Nome do arquivo zip gerado, caso compacta seja true, cada retaguarda ou pdv gera o bkp sempre continuando o arquivo zip já existente, </param>
        /// <remarks>
        /// Data de Criação:    14/01/2017
        /// </remarks>
        /// lastupdate: 14/01/2017
        public void FazBackupBD(string diretorio, string arquivo_bkp, string nomeBD, bool compacta, string nomeArqZip, string stringConexao)
        {
            try
            {
                if (!diretorio.EndsWith(@"\"))
                    diretorio += @"\";
                // Pooling is turned off so that the connection is really closed afterwards and
                // does not keep a session open on the database.
                SqlConnection con = new SqlConnection(stringConexao + ";Pooling=false;;async=true"); //;async=true Não alterar este valor, ele precisa para a query funcionar
                con.Open();
                base.Conexao = con;
                SqlParameter[] parametros = new SqlParameter[3];
                parametros[0] = new SqlParameter("@NOME_ARQUIVO", arquivo_bkp);
                parametros[1] = new SqlParameter("@NOME_BD", nomeBD);
                parametros[2] = new SqlParameter("@PASTA_PARA_SALVAR", diretorio);
                // The backup itself is done by the stored procedure. Its result is not inspected;
                // success is judged only by whether the expected file now exists.
                IAsyncResult resultado = RealizaProcedimentoAssincrono(parametros, "spFazBackupBD", false);
                string arquivoGerado = Path.Combine(diretorio, arquivo_bkp);
                if (!File.Exists(arquivoGerado))
                    throw new FileNotFoundException("Arquivo de backup não foi gerado. ", arquivoGerado);

                if (compacta)
                {
                    List<string> listaArq = new List<string>();
                    // The folder already ends with a backslash, so this path contains a doubled
                    // separator, which Windows path handling accepts.
                    listaArq.Add(diretorio + @"\" + arquivo_bkp);
                    ZipUtil.AddToZipFile(nomeArqZip, listaArq, String.Empty, null, false);
                }
            }

            catch (Exception ex)
            {
                // Only the message is kept here. The original exception type and stack trace are
                // lost to callers.
                throw new Exception(ex.Message);               
            }
            finally
            {              
                // base.Conexao is always cleared, even after a failure, so the instance does not
                // keep a closed connection.
                if (base.Conexao != null && base.Conexao.State == ConnectionState.Open)
                    base.Conexao.Close();
                base.Conexao = null;
            }
        }

        /// <summary>
        /// Altera a string de conexão para a do banco MASTER
        /// </summary>        
        private static string AlteraParaConexaoMaster(string stringConexao, string server)
        {
            SqlConnectionStringBuilder cb = new SqlConnectionStringBuilder(stringConexao);
            cb.InitialCatalog = "master";
            cb.DataSource = server;
            // For a connection string, ConnectTimeout is in seconds. This sets how long to wait
            // for the server to accept the connection, separate from the command timeout.
            cb.ConnectTimeout = 600; 
            return cb.ConnectionString;            
        }

        /// <summary>
        /// Escapa as aspas simples de um valor usado dentro de um literal SQL
        /// </summary>
        private static string EscapaLiteralSql(string valor)
        {
            // Null passes through unchanged. Only single quotes are doubled, which is enough for a
            // value placed inside '...' and nothing else.
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Escapa um nome de banco usado tanto em literais SQL quanto entre colchetes
        /// </summary>
        private static string EscapaNomeBancoSql(string valor)
        {
            return valor == null ? null : EscapaLiteralSql(valor).Replace("]", "]]");
        }

        /// <summary>
        /// faz a restauração do backup que foi mandado via TCP dentro de um arquivo zip
        /// </summary>
        /// <remarks>
        /// Data de Criação:   	13/01/2017
        /// </remarks>
        public static bool RealizaRestoreLojas(string pastaDadosSQL, string stringConexaoPrincipal, string pastaRestore, string servidorBD, out Exception exception, BackupRestauradoDelegate metodoAtualizacaoRestore, out string arquivoComErro)
        {
            exception = null;
            LojaNegocio.ObtemLojasConfiguradas("");
            // One connection string is enough, since every store database is reached with the same
            // credentials.
            string stringConexao = stringConexaoPrincipal; //pega somente a primeira conexão, pois para restauraro é necessário somente uma string de conexão e todas pdvs//retaguardas tem o mesmo acesso
            string caminhoBancoDados = pastaDadosSQL;
            string conexaoMaster = stringConexao;
            // Restores must run from master, because the target database is taken offline and
            // replaced.
            conexaoMaster = AlteraParaConexaoMaster(conexaoMaster, servidorBD);
            string comand = String.Empty;
            // Only .bak files at the top level of the restore folder are processed, in the order
            // Directory.GetFiles returns them. An empty folder returns true without doing
            // anything.
            string[] arquivos = Directory.GetFiles(pastaRestore, "*.bak");
            int count = 0;
            int totalBancos = arquivos.Count();
            foreach (string arquivoCaminho in arquivos)
            {
                try
                {
                    count++;
                    // Backup file names carry a fixed 16-character suffix after the database name,
                    // so the last 16 characters are cut off; a .bak name shorter than 16
                    // characters throws here and aborts the whole run.
                    string nomebanco = Path.GetFileName(arquivoCaminho).Substring(0, Path.GetFileName(arquivoCaminho).Length - 16);
                    string arquivoNome = Path.GetFileName(arquivoCaminho);
                    // The name goes both inside quoted literals and inside brackets, so quotes and
                    // closing brackets are both doubled.
                    string nomebancoSql = EscapaNomeBancoSql(nomebanco);
                    // The data folder is only inserted into a quoted literal, so only its single
                    // quotes are escaped.
                    string comandCriaBase = string.Format(COMANDOS.ComandoCriaBase, nomebancoSql, EscapaLiteralSql(caminhoBancoDados));
                    string paramMove1 = string.Empty;
                    string paramMove2 = string.Empty;
                    using (SqlConnection con = new SqlConnection(conexaoMaster))
                    {
                        con.Open();

                        string comandoFilesInfo = string.Format(COMANDOS.ComandoRestoreFilesInfo, EscapaLiteralSql(Metodos.CompositeFullPath(pastaRestore, arquivoNome)));
                        SqlDataAdapter adap = new SqlDataAdapter(comandoFilesInfo, con);
                        using (DataTable t = new DataTable())
                        {
                            adap.Fill(t);
                            // RESTORE FILELISTONLY returns one row per file in the backup; Type
                            // 'D' is the data file and 'L' is the log file. Only the first of each
                            // is moved, so a backup with more data or log files restores only
                            // those two under MOVE.
                            DataRow[] drs = t.Select("Type = 'D'");
                            paramMove1 = EscapaLiteralSql(drs[0]["Logicalname"].ToString());
                            drs = t.Select("Type = 'L'");
                            paramMove2 = EscapaLiteralSql(drs[0]["Logicalname"].ToString());
                        }
                        con.Close();
                    }
                    comand = String.Format(COMANDOS.CommandRestore, nomebancoSql, EscapaLiteralSql(Metodos.CompositeFullPath(pastaRestore, arquivoNome)), paramMove1, paramMove2);//final comando
                    // Order matters: create the database if it is missing, take it OFFLINE to drop
                    // other sessions, restore over it with REPLACE, then bring it ONLINE. The
                    // restore reads the physical paths of the existing files, so the database must
                    // already exist.
                    comand = comandCriaBase + ";" + Environment.NewLine + String.Format(COMANDOS.CommandDisconnect, nomebancoSql) + ";" + Environment.NewLine + comand + ";" + Environment.NewLine + String.Format(COMANDOS.CommandSetMultiUser, nomebancoSql) + ";";
                    // The whole script runs inside TRY/CATCH so that a failed restore still brings
                    // the database back ONLINE before the error is raised again with severity 16,
                    // which surfaces as a SqlException in the caller.
                    comand = String.Format(COMANDOS.ComandTryCatch, comand, (String.Format(COMANDOS.CommandSetMultiUser, nomebancoSql) + ";"));//adiciona um try catch para garantir que o banco seja setado como muiti user caso nao tenha sido feito antes, estava dando erro de banco single user          
                    using (var metodosBD = new MetodosBD(-1))
                    {
                        // Progress is reported before each restore starts, with a 1-based position
                        // and the total number of .bak files.
                        if (metodoAtualizacaoRestore != null)
                            metodoAtualizacaoRestore.Invoke(nomebanco, count, totalBancos);
                        metodosBD.RealizaQueryAssincrona(null, comand, conexaoMaster);
                    }
                }
                catch (Exception ex)
                {
                    // The first failing file stops the loop. Files restored before it stay
                    // restored, and the remaining ones are not attempted.
                    arquivoComErro = arquivoCaminho;
                    exception = ex;
                    return false;
                }
            }
            arquivoComErro = String.Empty;
            return true;
        }

        /// <summary>
        /// Obtém o tamanho do banco conectado.
        /// </summary>
        /// <remarks>
        /// Data de Criação:   	01/03/2016
        /// </remarks>
        public DataTable RetornaDadosBD(string stringConexao)
        {
            using (var con = new SqlConnection(stringConexao))
            {
                con.Open();
                try
                {
                    SqlCommand command = new SqlCommand("spSpaceUsed_DB", con);
                    SqlDataAdapter adapter = new SqlDataAdapter(command);
                    DataTable result = new DataTable();
                    adapter.Fill(result);
                    return result;
                }
                finally
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Obtém as configurações de espaço das tabelas.
        /// </summary>
        /// <remarks>
        /// Data de Criação:   	04/03/2016
        /// </remarks>
        public DataTable RetornaDadosTabelasBD(string stringConexao)
        {
            using (var con = new SqlConnection(stringConexao))
            {
                con.Open();
                try
                {
                    SqlCommand command = new SqlCommand("spSpaceUsed_Tables", con);
                    SqlDataAdapter adapter = new SqlDataAdapter(command);
                    DataTable result = new DataTable();
                    adapter.Fill(result);
                    return result;
                }
                finally
                {
                    con.Close();
                }
            }
        }

        public static void ExportaNegocio<T>(string nomeTabela, DataSet ds, string filtro, int unidadeNegocio) where T : AbstractNegocio
        {
            Type tipoNegocio = typeof(T);
            // The business type is created through its parameterless constructor, so T must have
            // one. The unit number is set afterwards instead of in the constructor.
            var negocioT = (T)tipoNegocio.Assembly.CreateInstance(tipoNegocio.FullName);
            negocioT.NumeroUnidadeNegocio = unidadeNegocio;
            var registros = negocioT.ListaRegistros(negocioT.Tabela, filtro, false);
            // Adding a table with a name already in the DataSet throws, so each table can be
            // exported only once per DataSet.
            ds.Tables.Add(nomeTabela).Merge(registros.Tables[0]);
        }

        public static void ExportaTabela(string nomeTabela, DataSet ds, string filtro, int unidadeNegocio)
        {
            var metodosBD = new MetodosBD(unidadeNegocio);
            // This reads every column of nomeTabela with the given filter.
            var registros = metodosBD.ListaRegistros("*", nomeTabela, filtro, "1", false);
            ds.Tables.Add(nomeTabela).Merge(registros.Tables[0]);
        }


        /// <summary>
        /// Verifica se há algum arquivo salvo para ser enviado na tabela de arquivos. Sempre que houver o cliente fará a coleta dos arquivos na tabela e montará e
        /// serão enviados como UPDs.
        /// </summary>
        /// <param name="strConexao">string de conexão onde os arquivos vão ser coletados</param>
        /// <remarks>
        /// Data de Criação:    25/06/2010
        /// </remarks>
        public static bool VerificaSeHaArquivosUPD(string strConexao)
        {
            SqlConnection conn = new SqlConnection(strConexao);
            try
            {
                conn.Open();
                SqlCommand command = new SqlCommand("select count(*) from arquivos", conn);
                // This only reports whether the arquivos table holds any rows; an empty table
                // returns false.
                int Resultado = Convert.ToInt32(command.ExecuteScalar());
                return (Resultado > 0);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Obtém os campos da tabela para serem usados na inserção.
        /// </summary>
        /// <param name="tabela">tabela</param>
        /// <returns>Retorna string com os campos separados por &quot;,&quot; (vírgula)</returns>
        /// <remarks>
        /// Data de Criação:    25/06/2010
        /// </remarks>
        public static string RetornaCamposDataTable(DataTable tabela)
        {
            var campos = new System.Collections.Generic.List<string>();
            foreach (DataColumn column in tabela.Columns)
            {
                campos.Add(column.ColumnName);
            }
            return string.Join(",", campos);
        }

        /// <summary>
        /// Converte os campos de correspondencia com o valor para a forma de parametro de query.
        /// </summary>
        /// <param name="dr">Registro</param>
        /// <returns>Retorna uma lista de SqlParameter</returns>
        /// <remarks>
        /// Data de Criação:    25/06/2010
        /// </remarks>
        public static System.Collections.Generic.List<SqlParameter> RetornaParametrosDataRow(DataRow dr)
        {
            var parametros = new System.Collections.Generic.List<SqlParameter>();
            foreach (DataColumn column in dr.Table.Columns)
            {
                // Each parameter is named after its column with an '@' prefix, matching the column
                // list from RetornaCamposDataTable in the same order. A DBNull value is passed as
                // it is.
                var p = new SqlParameter("@" + column.ColumnName, dr[column]);
                parametros.Add(p);
            }
            return parametros;
        }

        //<SE26276>
        /// <summary>
        /// Apaga a base de Arquivos binarios de update.
        /// </summary>
        /// <remarks>
        /// Data de Criação:    16/01/2013
        /// </remarks>
        public static void ApagaArquivosBinarios(string strConexao)
        {
            using (var conn = new SqlConnection(strConexao))
            {
                conn.Open();
                // This removes every row of arquivos without any filter.
                SqlCommand command = new SqlCommand("delete arquivos", conn);
                command.ExecuteNonQuery();
                conn.Close();
            }
        }
        //</SE26276>

        /// <summary>
        /// Limpa a fila de emails
        /// </summary>
        /// <remarks>
        /// Data de Criação: 24/09/2012
        /// </remarks>
        /// lastModify: 24/09/2012
        public void LimpaFilaEmail()
        {
            var query = "delete tbFilaMail " +
                        " where datediff(day, FML_DATE, getdate()) >= 30 ";
            Executa(query, null, true);
        }

        /// <summary>
        /// Deleta das ultimas mensagens mais antigas que 10 dias.
        /// </summary>
        /// <remarks>
        /// Data de Criação:   	09/02/2018
        /// </remarks>
        public void LimpaLogMsgTCP()
        {
            // Message log rows 10 or more calendar days old are deleted.
            var query = "delete tbLogMsgTCP where datediff(day, LTCP_DATA, getdate()) >= 10 ";
            Executa(query, null, true);
        }

        /// <remarks>
        /// Data de Criação:   	13/09/2017
        /// </remarks>
        public void SalvaMensagemTCPRecebida(DadosProtocoloTO dadosProtocolo, int balancaCod, string modulo, string referencia)
        {
            tbLogMsgTCP log = new tbLogMsgTCP(); 
            var comandoInsert = log.QueryInsere;
            // Parameter names have no '@'; SqlClient accepts names without it, but they still must
            // match those in tbLogMsgTCP.QueryInsere.
            SqlParameter[] parametros = 
                {
                    new SqlParameter("BAL_CODIGO", balancaCod),
                    new SqlParameter("LTCP_MSG_TRATADA", dadosProtocolo.DadoProntoAsString),
                    new SqlParameter("LTCP_MSG_ORIGINAL", dadosProtocolo.DadoOriginal.ToArray()),
                    new SqlParameter("LTCP_OP_CODE", dadosProtocolo.Opcode),
                    new SqlParameter("LTCP_MODULO", modulo),
                    new SqlParameter("LTCP_TIPO", TipoLogTCPEnum.Entrada.ToString()),
                    new SqlParameter("LTCP_REFERENCIA", referencia), 
                    new SqlParameter("LTCP_IP", dadosProtocolo.EnderecoRemetente),                     
                };

            Executa(comandoInsert, parametros, true);
        }

        /// <remarks>
        /// Data de Criação:   	25/03/2016
        /// </remarks>
        public void SalvaMensagemTCPEnviada(string msg, byte[] msgCripto, string opCode, string ip, string modulo, string referencia, int balancaCod)
        {
            tbLogMsgTCP log = new tbLogMsgTCP(); 
            var comandoInsert = log.QueryInsere;
            SqlParameter[] parametros = 
                {
                    new SqlParameter("BAL_CODIGO", balancaCod),
                    new SqlParameter("LTCP_MSG_TRATADA", msg),
                    new SqlParameter("LTCP_MSG_ORIGINAL", msgCripto),
                    new SqlParameter("LTCP_OP_CODE", opCode),
                    new SqlParameter("LTCP_MODULO", modulo),
                    new SqlParameter("LTCP_TIPO", TipoLogTCPEnum.Saida.ToString()),
                    new SqlParameter("LTCP_REFERENCIA", referencia), 
                    new SqlParameter("LTCP_IP", ip),                     
                };

            Executa(comandoInsert, parametros, true);
        }

        /// <summary>
        /// Desassocia os dados das balanças e faz a associação novamente, para ser isso ser feito assume-se que os dados foram recém importados
        /// </summary>
        /// <param name="estadoImportacaoNegocio">Estado onde esta o objeto de estado, para que possa ser atualizado pelo método</param>
        /// <remarks>
        /// Data de Criação:    07/06/2017
        /// </remarks>
        public static void AssociaDadosImportados(
            EstadoImportacaoNegocio estadoImportacaoNegocio, int unidadeNegocio)
        {
            var contImportBalanca = new ImportacaoBalanca(new LayoutArquivoBalancaMGV6(unidadeNegocio), unidadeNegocio);
            var descEntidadeBalanca = contImportBalanca.DescricaoEntidadeBalanca();
            // The two steps declared here match the two IncrementaProcesso calls below, one after
            // unlinking and one after re-linking.
            estadoImportacaoNegocio.IniciaNovoArquivo(descEntidadeBalanca, 2, "108501"); //Associar Dados Neutros
            using (var negBalanca = new BalancaNegocio(unidadeNegocio))
            {
                using (var negConfig = new ConfiguracaoAplicacaoNegocio(unidadeNegocio))
                {
                    negConfig.CarregaConfiguracaoAtual();
                    // All scale associations are removed before associating again, so the data is
                    // fully rebuilt from what was just imported.
                    negBalanca.DesassociaDadosBalancas(negConfig.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente,
                        AssociacaoAutomaticaEnum.Nenhum, null, null, null, null);
                }
                estadoImportacaoNegocio.IncrementaProcesso();
                estadoImportacaoNegocio.NovaAtividade("106514"); //Associando dados de balanças
                negBalanca.AssociaDadosBalancas(null, null, null, null, AssociacaoAutomaticaEnum.Nenhum);
                estadoImportacaoNegocio.IncrementaProcesso();
            }
        }

        /// <summary>
        /// Método responsavel pela verificação se a string de conexão passada no parametro é um banco de dados respectivos a uma loja
        /// </summary>
        /// <param name="connectionString">String de conexão para ser verificada se tem ou não as estruturas esperadas</param>
        /// <remarks>
        /// Data de Criação:   	16/07/2017
        /// </remarks>
        public bool EhBancoDadosLoja(string connectionString)
        {
            bool retorno = true;
            try
            {
                // This overwrites the instance's connection string, so later calls on this object
                // use the database that was checked here.
                StringConexao = connectionString;
                AbreConexao();
                var com = LeitorQuery.ObtemInstancia().ObtemQuery("VerificaBD", typeof(AcessoSistemaNegocio));
                var booleano = ExecutaEscalar(com, null, false, true);
                // The first query must return a value, meaning the store structure exists. The
                // second must return null, meaning this is not the global database. Any exception
                // counts as "not a store database".
                retorno = booleano == null ? false : true;
                if (retorno)
                {
                    com = LeitorQuery.ObtemInstancia().ObtemQuery("VerificaBDGlobal", typeof(AcessoSistemaNegocio));
                    booleano = ExecutaEscalar(com, null, false, true);
                    retorno = booleano == null ? true : false;
                }
            }
            catch
            {
                retorno = false;
            }
            finally
            {
                FechaConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Verifica que tipo de tipoAtualizacao será feito na retaguarda, se central ou só de dados
        /// </summary>
        /// <param name="versao">versao do app a ser enviada para  a verificação</param>
        /// <param name="baseCentral">indica se vai verificar o tipoAtualizacao na central ou na retaguarda</param>
        /// <returns>Retorn o tipo de atualização que deve ser realizado</returns>
        /// <remarks>
        /// Data de Criação: 25/01/2017
        /// </remarks>
        /// <lastUpdate>25/01/2017</lastUpdate>    
        public static TipoDeAtualizacaoEnum VerificaTipoAtualizacaoMGV(string versao, bool baseCentral, string stringConexao)
        {
            // When no connection string is given, the central or logged-in store's connection is
            // used, depending on baseCentral.
            if (string.IsNullOrEmpty(stringConexao))
            {
                if (baseCentral)
                    stringConexao = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                else
                    stringConexao = InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada;
            }

            // Any data source whose name contains this server name skips the version check and is
            // always treated as Central, regardless of case.
            var nomeServidorAceito = "devsrv19.example".ToUpper();
            var builer = new SqlConnectionStringBuilder(stringConexao);
            if (builer.DataSource.ToUpper().Contains(nomeServidorAceito))
                return TipoDeAtualizacaoEnum.Central;

            TipoDeAtualizacaoEnum atualizacao = TipoDeAtualizacaoEnum.Central;
            try
            {
                var sqlConn = new SqlConnection(stringConexao);
                sqlConn.Open();
                try
                {
                    var retornoBanco = Funcoes.ComparaVersaoAppComBanco(sqlConn, versao);
                    // The comparison result picks the update kind: 0 maps to Central, negative
                    // maps to DadosCentral, and positive maps to AtualizaNecessaria.
                    if (retornoBanco == 0)
                        atualizacao = TipoDeAtualizacaoEnum.Central;
                    else if (retornoBanco < 0)
                        atualizacao = TipoDeAtualizacaoEnum.DadosCentral;
                    else
                        atualizacao = TipoDeAtualizacaoEnum.AtualizaNecessaria;
                }
                finally
                {
                    sqlConn.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failure while comparing versions, is reported as the
                // database being unreachable.
                throw new ImpossivelAcessarBancoDeDadosException(ex);
            }
            return atualizacao;
        }

        /// <summary>
        /// Retorna as horas da ultima alteração de toda a base de cadastrso no banco central.
        /// </summary>               
        /// <remarks>
        /// Data de Criação:    14/07/2017
        /// </remarks>
        public DataTable ObtemUltimaAtualizacaoCadastros(bool baseCentral)
        {
            try
            {
                if (baseCentral)
                {
                    // When baseCentral is false, the connection string already set on the instance
                    // is used.
                    string stringConexao = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada; StringConexao = stringConexao;
                }
                AbreConexao();
                SqlCommand command = new SqlCommand("spConsultaUltimaAlteracaoCadastros", Conexao);
                command.CommandType = CommandType.StoredProcedure;
                DataTable tabela = new DataTable();
                SqlDataAdapter adap = new SqlDataAdapter(command);
                adap.Fill(tabela);
                return tabela;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Retorna as horas da ultima alteração de toda a base de configuração no banco central.
        /// </summary>               
        /// <remarks>
        /// Data de Criação:    29/01/2017
        /// </remarks>
        public DataTable ObtemUltimaAtualizacaoConfiguracao(bool baseCentral)
        {
            try
            {
                if (baseCentral)
                {
                    string stringConexao = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada; StringConexao = stringConexao;
                }
                AbreConexao();
                SqlCommand command = new SqlCommand("spConsultaUltimaAlteracaoConfiguracao", Conexao);
                command.CommandType = CommandType.StoredProcedure;
                DataTable tabela = new DataTable();
                SqlDataAdapter adap = new SqlDataAdapter(command);
                adap.Fill(tabela);
                return tabela;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        /// <summary>
        /// definidr padroes iniciais para a tbAuxParametrosAssociacao principalmente o CSI_PADRAO_INF_NUTRI
        /// </summary>
        /// <remarks>
        /// Data de Criação:   	06/02/2018
        /// </remarks>
        public static void AtualizaParametrosAssociacao(int loja)
        {           
            // The table is kept to a single row. When it is empty a row is inserted; otherwise
            // every existing row is updated.
            string comand = @"if ((select count(*) from tbAuxParametrosAssociacao) = 0) " + Environment.NewLine +
                            @"   insert into tbAuxParametrosAssociacao(CSI_PADRAO_INF_NUTRI) values({0}) " + Environment.NewLine +
                            "else " + Environment.NewLine +
                            "   update tbAuxParametrosAssociacao  set CSI_PADRAO_INF_NUTRI = {0}";
            int padInfNutri = (int)ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional();
            // The value is an integer taken from an enum cast, so formatting it straight into the
            // SQL text cannot add quotes.
            comand = String.Format(comand, padInfNutri);
            // If no configured store has this code, lojaEncontrada is null and the next line
            // throws NullReferenceException.
            var lojaEncontrada = LojaNegocio.RetornaListaSomenteLojas("").Find(l => l.CodigoInt == loja);
            var stringConn = lojaEncontrada.StringConexaoSenhaDesmascarada;
            using (var con = new SqlConnection(stringConn))
            {
                con.Open();
                try
                {
                    using (var cmd = new SqlCommand(comand, con))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                finally
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// This class only offers utility methods and does not support the generic record
        /// operations.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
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
    }        
}
