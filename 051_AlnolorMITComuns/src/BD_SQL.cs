/*
 * Holds the SQL text and column-name constants that the data layer runs against a SQL Server
 * database, grouped by table. Each class nested under Tabela derives from Componentes.TabelaBase
 * and sets that table's name and key metadata in its constructor. Each also carries a CAMPOS list
 * of column names and ready-made query strings. Queries take values in two ways: @NAME parameters,
 * which the caller binds by name, and {n} placeholders, which the caller fills through
 * string.Format before running the command. The const members are fixed at compile time, while the
 * public static string fields can be reassigned and are shared by the whole process. The queries
 * also depend on each other's order: IDENTITY_INSERT goes on before explicit-key inserts and off
 * after them, and links are repointed or cleared before the rows they point at are deleted.
 */
namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// A plain container with no state of its own. Callers reach a query or a column name through
    /// nested paths such as BD_SQL.Tabela.tbItem.QueryMaiorData. Banco and Procedure sit beside
    /// Tabela and hold database-wide and stored-procedure names.
    /// </summary>
    public class BD_SQL
    {
        /// <summary>
        /// Holds one nested class per table. An instance of any of them is a TabelaBase whose
        /// constructor has already filled in that table's metadata. The query strings and CAMPOS
        /// constants are static, so they can be read without an instance.
        /// </summary>
        public class Tabela
        {
            public class tbBalanca : Componentes.TabelaBase
            {
                /// <summary>
                /// Sets the metadata TabelaBase works from. Nome is the table name, Identity is the
                /// key column, CampoCodigoTabela points at that same key column, and ChaveIdentity
                /// is true. Most classes below repeat this shape, so later comments on constructors
                /// only note where one departs from it.
                /// </summary>
                public tbBalanca()
                {
                    this.Nome = "tbBalanca";
                    this.Identity = "BAL_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }


                /// <summary>
                /// Moves each link in tbMitBalancas from a retired scale row (BAL_STATUS = 0) to
                /// the active row (BAL_STATUS = 1) that has the same BAL_IP. Example: an old row
                /// with BAL_CODIGO 3 and status 0, and a new row 7 with the same IP and status 1;
                /// every tbMitBalancas row holding 3 becomes 7. A link whose old row has no active
                /// row with that IP keeps its old code. If several active rows share an IP, SQL
                /// Server applies one of them without a defined choice.
                /// </summary>
                public static string QueryAtualizaDependenciasBalanca = @"
                                update 
	                                balanca_em_uso
                                set 
	                                balanca_em_uso.BAL_CODIGO = nova_balanca.BAL_CODIGO 
                                from 
	                                tbBalanca antiga_balancas
                                inner join tbMitBalancas balanca_em_uso
	                                on antiga_balancas.BAL_CODIGO = balanca_em_uso.BAL_CODIGO AND antiga_balancas.BAL_STATUS = 0
                                inner join tbBalanca nova_balanca
	                                on antiga_balancas.BAL_IP = nova_balanca.BAL_IP AND nova_balanca.BAL_STATUS = 1;";

                /// <summary>
                /// Performs the same remapping on tbMitLightBalancas. Both updates find their links
                /// through the status-0 rows, so they must run while those rows still exist, that
                /// is, before QueryDeletaBalancasAnterioresAIntegracao.
                /// </summary>
                public static string QueryAtualizaDependenciasBalancaPlayerLight = @"
                                update 
	                                balanca_em_uso
                                set 
	                                balanca_em_uso.BAL_CODIGO = nova_balanca.BAL_CODIGO 
                                from 
	                                tbBalanca antiga_balancas
                                inner join tbMitLightBalancas balanca_em_uso
	                                on antiga_balancas.BAL_CODIGO = balanca_em_uso.BAL_CODIGO AND antiga_balancas.BAL_STATUS = 0
                                inner join tbBalanca nova_balanca
	                                on antiga_balancas.BAL_IP = nova_balanca.BAL_IP AND nova_balanca.BAL_STATUS = 1;";

                /// <summary>
                /// Removes every retired scale row (BAL_STATUS = 0). After this runs, the two
                /// dependency updates above can no longer tell which active scale an old code maps
                /// to, which is why they go first.
                /// </summary>
                public static string QueryDeletaBalancasAnterioresAIntegracao = @"delete tbBalanca where BAL_STATUS = 0";

                public static string QueryApagaDeAcordoComDepartamento = @"DELETE FROM tbBalanca WHERE DPT_SEQUENCIAL = @DPT_SEQUENCIAL;";

                /// <summary>
                /// Column names are kept as constants so that code reading DataRow values or naming
                /// parameters spells each one in a single place. Nothing checks these strings
                /// against the schema, so a renamed column has to be changed here by hand.
                /// </summary>
                public struct CAMPOS
                {
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string DPT_SEQUENCIAL = "DPT_SEQUENCIAL";
                    public const string BAL_DATA = "BAL_DATA";
                    public const string LOJA_COD = "LOJA_COD";
                    public const string BAL_IP = "BAL_IP";
                    public const string BAL_DESCRICAO = "BAL_DESCRICAO";
                    public const string BAL_STATUS = "BAL_STATUS";
                }
            }
            public class tbCartaz : Componentes.TabelaBase
            {
                /// <summary>
                /// The {0} placeholder takes a CAR_SEQUENCIAL value through string.Format, so
                /// Format(QuerySelecionaArquivo, 12) ends in WHERE c.CAR_SEQUENCIAL = 12. Because
                /// of the inner join, a poster with a null ARQ_SEQUENCIAL, or whose file is absent
                /// from tbArquivoMidia, yields no row. Otherwise the result is one row with the
                /// file's name, content and hash next to the poster's location and date.
                /// </summary>
                public const string QuerySelecionaArquivo = @"SELECT ARQ_DESCRICAO, CAR_LOCAL, ARQ_CONTEUDO, ARQ_MD5, CAR_DATA FROM dbo.tbArquivoMidia am INNER JOIN dbo.tbCartaz c ON c.ARQ_SEQUENCIAL = am.ARQ_SEQUENCIAL WHERE c.CAR_SEQUENCIAL = {0}";
                /// <summary>
                /// While IDENTITY_INSERT is ON for a table, an INSERT on that session may write
                /// explicit values into the table's identity column. SQL Server allows only one
                /// table per session to have it ON at a time, so QueryDesativaIdentity must run
                /// before another table's Ativa query. The same pair appears for several tables
                /// below, to wrap inserts that keep given keys.
                /// </summary>
                public const string QueryAtivaIdentity = "SET IDENTITY_INSERT tbCartaz ON;";
                public const string QueryDesativaIdentity = "SET IDENTITY_INSERT tbCartaz OFF;";
                /// <summary>
                /// Deletes every poster row; there is no WHERE clause.
                /// </summary>
                public const string QueryApagaTodosRegistros = "DELETE FROM tbCartaz";
                public const string QueryAtualizaLocal = "UPDATE tbCartaz SET CAR_LOCAL = @CAR_LOCAL WHERE CAR_SEQUENCIAL = @CAR_SEQUENCIAL";

                public tbCartaz()
                {
                    this.Nome = "tbCartaz";
                    this.Identity = "CAR_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {
                    public const string CAR_SEQUENCIAL = "CAR_SEQUENCIAL";
                    public const string CAR_CODIGO = "CAR_CODIGO";
                    public const string CAR_DESCRICAO = "CAR_DESCRICAO";
                    public const string CAR_LOCAL = "CAR_LOCAL";
                    public const string CAR_DATA = "CAR_DATA";
                    public const string CAR_NOME_MODELO_BASE = "CAR_NOME_MODELO_BASE";
                    public const string ARQ_SEQUENCIAL = "ARQ_SEQUENCIAL";
                }

            }

            public class tbArquivoMidia : Componentes.TabelaBase
            {
                /// <summary>
                /// Writes a file row with an explicit ARQ_SEQUENCIAL. For this identity key that
                /// only works between QueryAtivaIdentity and QueryDesativaIdentity on the same
                /// connection. SQL Server matches the column list and the VALUES list by position,
                /// so a new column has to be added at the same place in both.
                /// </summary>
                public const string QueryInserePersonalizado = "INSERT INTO tbArquivoMidia (ARQ_SEQUENCIAL, ARQ_DESCRICAO, ARQ_CONTEUDO, ARQ_DATA, ARQ_MD5) VALUES (@ARQ_SEQUENCIAL, @ARQ_DESCRICAO, @ARQ_CONTEUDO, @ARQ_DATA, @ARQ_MD5)";
                public const string QueryAtivaIdentity = "SET IDENTITY_INSERT tbArquivoMidia ON;";
                public const string QueryDesativaIdentity = "SET IDENTITY_INSERT tbArquivoMidia OFF;";
                public const string QueryApagaTodosRegistros = "DELETE FROM tbArquivoMidia";
                /// <summary>
                /// This query and the next three set ARQ_SEQUENCIAL to NULL in every row of
                /// tbCartaz, tbTabelaPreco, tbNoticia and tbConteudoWeb. Run before
                /// QueryApagaTodosRegistros, they leave no row in those tables pointing at a file
                /// that is about to be deleted. They only touch rows whose value is not already
                /// NULL, so running them again updates nothing.
                /// </summary>
                public const string QueryAtualizaReferenciasCartaz = "UPDATE tbCartaz SET ARQ_SEQUENCIAL = NULL WHERE ARQ_SEQUENCIAL IS NOT NULL";
                public const string QueryAtualizaReferenciasTabela = "UPDATE tbTabelaPreco SET ARQ_SEQUENCIAL = NULL WHERE ARQ_SEQUENCIAL IS NOT NULL";
                public const string QueryAtualizaReferenciasNoticia = "UPDATE tbNoticia SET ARQ_SEQUENCIAL = NULL WHERE ARQ_SEQUENCIAL IS NOT NULL";
                public const string QueryAtualizaReferenciasConteudoWEB = "UPDATE tbConteudoWeb SET ARQ_SEQUENCIAL = NULL WHERE ARQ_SEQUENCIAL IS NOT NULL";
                public const string QueryAtualizaDescricaoArquivoMidia = "UPDATE tbArquivoMidia SET ARQ_DESCRICAO = @ARQ_DESCRICAO WHERE ARQ_SEQUENCIAL = @ARQ_SEQUENCIAL";
                public const string QueryAtualizaBytesArquivoMidia = "UPDATE tbArquivoMidia SET ARQ_CONTEUDO = @ARQ_CONTEUDO WHERE ARQ_SEQUENCIAL = @ARQ_SEQUENCIAL";



                public tbArquivoMidia()
                {
                    this.Nome = "tbArquivoMidia";
                    this.Identity = "ARQ_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public static string QueryApagaArquivo = @"delete tbArquivoMidia where ARQ_SEQUENCIAL = @ARQ_SEQUENCIAL";

                /// <summary>
                /// Reads only the stored hash of one file. The nolock hint reads without taking
                /// shared locks, so the query never waits on writers, but it can return a value
                /// written by a transaction that later rolls back. An unknown key returns no row.
                /// </summary>
                public static string QueryMD5 = @"select ARQ_MD5 from tbArquivoMidia (nolock) where ARQ_SEQUENCIAL = @ARQ_SEQUENCIAL";

                public static string QuerySelecionaArquivosDeUmaGrade = @"SELECT* FROM tbArquivoMidia 
                                                                        WHERE ARQ_SEQUENCIAL IN(
                                                                        SELECT DISTINCT ARQ_SEQUENCIAL 
                                                                        FROM tbMidia inner join tbConteudoGrade 
                                                                        on tbMidia.mid_sequencial = tbConteudoGrade.mid_sequencial and grd_sequencial = @GRD_SEQUENCIAL
                                                                        UNION ALL
                                                                        SELECT DISTINCT ARQ_SEQUENCIAL
                                                                        FROM tbNoticia inner join tbConteudoGrade 
                                                                        on tbNoticia.NTC_SEQUENCIAL = tbConteudoGrade.NTC_SEQUENCIAL and grd_sequencial = @GRD_SEQUENCIAL AND tbNoticia.ARQ_SEQUENCIAL IS NOT NULL
                                                                        UNION ALL
                                                                        SELECT DISTINCT ARQ_SEQUENCIAL
                                                                        FROM tbConteudoWeb inner join tbConteudoGrade on tbConteudoWeb.WEB_SEQUENCIAL = tbConteudoGrade.WEB_SEQUENCIAL and grd_sequencial = @GRD_SEQUENCIAL AND tbConteudoWeb.ARQ_SEQUENCIAL IS NOT NULL
                                                                        UNION ALL
                                                                        SELECT DISTINCT ARQ_SEQUENCIAL
                                                                        FROM tbTabelaPreco inner join tbConteudoGrade on tbTabelaPreco.TPR_SEQUENCIAL = tbConteudoGrade.TPR_SEQUENCIAL and grd_sequencial = @GRD_SEQUENCIAL AND tbTabelaPreco.ARQ_SEQUENCIAL IS NOT NULL)";

                /// <summary>
                /// Deletes files whose name ends in .zip and that no tbConteudoWeb or tbCartaz row
                /// references; references from other tables are not consulted. The IS NOT NULL
                /// filters in the subquery matter: one NULL inside a NOT IN list makes the test
                /// unknown for every file, and nothing would be deleted. Example: file 4 named
                /// a.zip is unreferenced and file 9 named b.zip is used by a poster; only 4 is
                /// deleted.
                /// </summary>
                public static string QueryApagaArquivosNaoUtilizados = "DELETE FROM tbArquivoMidia WHERE ARQ_SEQUENCIAL IN ( SELECT ARQ_SEQUENCIAL FROM dbo.tbArquivoMidia am WHERE am.ARQ_DESCRICAO LIKE '%.zip' AND am.ARQ_SEQUENCIAL NOT IN ( SELECT ARQ_SEQUENCIAL FROM dbo.tbConteudoWeb WHERE ARQ_SEQUENCIAL IS NOT NULL UNION SELECT ARQ_SEQUENCIAL FROM dbo.tbCartaz WHERE ARQ_SEQUENCIAL IS NOT NULL))";

                /// <summary>
                /// Returns the whole row of one file, or no row for an unknown key.
                /// </summary>
                public static string QuerySelecionaArquivoPorSequencial = "SELECT * FROM tbArquivoMidia WHERE ARQ_SEQUENCIAL = @ARQ_SEQUENCIAL";

                public struct CAMPOS
                {
                    public const string ARQ_SEQUENCIAL = "ARQ_SEQUENCIAL";
                    public const string ARQ_DESCRICAO = "ARQ_DESCRICAO";
                    public const string ARQ_CONTEUDO = "ARQ_CONTEUDO";
                    public const string ARQ_DATA = "ARQ_DATA";
                    public const string ARQ_MD5 = "ARQ_MD5";
                }
            }

            /// <summary>
            /// Link rows between a price table (TPR_SEQUENCIAL) and an item (ITN_SEQUENCIAL), with
            /// the item's order and promotion flag inside that table.
            /// tbItem.QueryMaiorDataFromTabela joins through these columns.
            /// </summary>
            public class tbItemTabelaPreco : Componentes.TabelaBase
            {
                public tbItemTabelaPreco()
                {
                    this.Nome = "tbItemTabelaPreco";
                    this.Identity = "ITP_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {
                    public const string ITP_SEQUENCIAL = "ITP_SEQUENCIAL";
                    public const string TPR_SEQUENCIAL = "TPR_SEQUENCIAL";
                    public const string ITN_SEQUENCIAL = "ITN_SEQUENCIAL";
                    public const string ITP_PROMOCAO = "ITP_PROMOCAO";
                    public const string ITP_ORDEM = "ITP_ORDEM";
                }
            }

            public class tbItem : Componentes.TabelaBase
            {
                public tbItem()
                {
                    this.Nome = "tbItem";
                    this.Identity = "ITN_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public static string QueryApagaDeAcordoComDepartamento = @"DELETE FROM tbItem WHERE DPT_SEQUENCIAL = @DPT_SEQUENCIAL;";

                public static string QueryMaiorDataFromTabela = "SELECT TOP(1) ITN_DATA FROM tbItem INNER JOIN tbItemTabelaPreco ON tbItemTabelaPreco.ITN_SEQUENCIAL = tbItem.ITN_SEQUENCIAL WHERE TPR_SEQUENCIAL = @TPR_SEQUENCIAL ORDER BY ITN_DATA DESC";

                /// <summary>
                /// Returns the newest ITN_DATA over all items. MAX without GROUP BY always yields
                /// exactly one row, which holds NULL when tbItem is empty. A reader therefore sees
                /// DBNull here, where QueryMaiorDataFromTabela gives no row at all.
                /// </summary>
                public static string QueryMaiorData = "SELECT MAX(ITN_DATA) as ITN_DATA FROM dbo.tbItem";

                public static string QueryInsereCustomizado = @"insert into tbItem (ITN_SEQUENCIAL, ITN_CODIGO, DPT_SEQUENCIAL, ITN_DESCRICAO, ITN_PRECO, ITN_PROMOCAO, ITN_PRECO_PROMOCAO, ITN_DATA, ITN_STATUS,ITN_COMPOSTO,ITN_COLUNA_ITEM_PRINCIPAL,ITN_COLUNA_ITEM_01,ITN_COLUNA_ITEM_02,ITN_COLUNA_ITEM_03,ITN_COLUNA_ITEM_04) values (@ITN_SEQUENCIAL, @ITN_CODIGO, @DPT_SEQUENCIAL, @ITN_DESCRICAO, @ITN_PRECO, @ITN_PROMOCAO, @ITN_PRECO_PROMOCAO, @ITN_DATA, 1, @ITN_COMPOSTO,@ITN_COLUNA_ITEM_PRINCIPAL,@ITN_COLUNA_ITEM_01,@ITN_COLUNA_ITEM_02,@ITN_COLUNA_ITEM_03,@ITN_COLUNA_ITEM_04)";

                /// <summary>
                /// These are static fields rather than const like the matching pairs of other
                /// tables; the SQL they hold plays the same role.
                /// </summary>
                public static string QueryAtivaIdentity = "SET IDENTITY_INSERT tbItem ON;";
                public static string QueryDesativaIdentity = "SET IDENTITY_INSERT tbItem OFF;";
                public static string QueryApagaTodosRegistros = "DELETE FROM tbItem";

                public struct CAMPOS
                {
                    public const string ITN_SEQUENCIAL = "ITN_SEQUENCIAL";
                    public const string ITN_CODIGO = "ITN_CODIGO";
                    public const string DPT_SEQUENCIAL = "DPT_SEQUENCIAL";
                    public const string ITN_DESCRICAO = "ITN_DESCRICAO";
                    public const string ITN_PRECO = "ITN_PRECO";
                    public const string ITN_PRECO_PROMOCAO = "ITN_PRECO_PROMOCAO";
                    public const string ITN_PROMOCAO = "ITN_PROMOCAO";
                    public const string ITN_DATA = "ITN_DATA";
                    public const string ITN_STATUS = "ITN_STATUS";
                }
            }

            public class tbListaSenha : Componentes.TabelaBase
            {
                /// <summary>
                /// Deletes every ticket in the queue table, whatever its department, player or
                /// type.
                /// </summary>
                public const string QueryApagaTodasAsSenhas = "DELETE FROM tbListaSenha;";
                public const string QueryApagaSenhaEspecifica = "DELETE FROM tbListaSenha WHERE LIS_SEQUENCIAL = @LIS_SEQUENCIAL;";
                /// <summary>
                /// These two delete the tickets of one department or of one player key. A value
                /// with no tickets deletes nothing.
                /// </summary>
                public const string QueryApagaTodasAsSenhasContemDep = "DELETE FROM tbListaSenha WHERE DPT_SEQUENCIAL = @DPT_SEQUENCIAL;";
                public const string QueryApagaTodasAsSenhasContemMit = "DELETE FROM tbListaSenha WHERE MPL_SEQUENCIAL = @MPL_SEQUENCIAL;";
                /// <summary>
                /// Deletes tickets whose LIS_DATA falls on a day before the server's current date.
                /// Casting both sides to DATE drops the time part. Example: run at 08:00, a ticket
                /// stamped 23:59 on the previous day is removed, while one stamped 00:01 today
                /// stays.
                /// </summary>
                public const string QueryApagaTodasAsSenhasDiaAnterior = "DELETE tbListaSenha WHERE CAST(LIS_DATA AS DATE) < CAST(GETDATE() AS DATE);";
                public const string QueryApagaSenhaEspecificaPorHash = "DELETE FROM tbListaSenha WHERE LIS_HASH = @LIS_HASH;";
                public const string QueryObtemSenhaEspecificaPorHash = "SELECT * FROM tbListaSenha WHERE LIS_HASH = @LIS_HASH;";
                public const string QueryObtemListaSenhasPorTipoAtendimento = "SELECT TOP(1) * FROM tbListaSenha WHERE LIS_TIPO = @LIS_TIPO ORDER BY LIS_SEQUENCIAL;";
                /// <summary>
                /// Uses the same first-in pick, limited to one department and to tickets whose
                /// LIS_DATA_ATENDIMENTO_MINIMA is not later than the value passed. Example: passing
                /// the current time skips a ticket whose minimum lies five minutes ahead and
                /// returns the lowest-keyed eligible one instead. A ticket with NULL in that column
                /// never matches.
                /// </summary>
                public const string QueryObtemListaSenhasPorTipoAtendimentoECodigoDepartamento = "SELECT TOP(1) * FROM tbListaSenha WHERE LIS_TIPO = @LIS_TIPO AND DPT_SEQUENCIAL = @DPT_SEQUENCIAL AND LIS_DATA_ATENDIMENTO_MINIMA <= @LIS_DATA_ATENDIMENTO_MINIMA ORDER BY LIS_SEQUENCIAL;";
                public const string QueryObtemListaSenhasPorTipoAtendimentoECodigoMIT = "SELECT TOP(1) * FROM tbListaSenha WHERE LIS_TIPO = @LIS_TIPO AND MPL_SEQUENCIAL = @MPL_SEQUENCIAL ORDER BY LIS_SEQUENCIAL;";
                /// <summary>
                /// Sets LIS_ATRASAR on the ticket with the given hash. If several tickets share
                /// that hash, all of them change.
                /// </summary>
                public const string QueryAtualizaAtrasar = "UPDATE tbListaSenha set LIS_ATRASAR = @LIS_ATRASAR WHERE LIS_HASH = @LIS_HASH";
                /// <summary>
                /// Four UPDATE statements in one string, none with a WHERE clause. Every row of
                /// tbSenhasCompartilhadas, tbDepartamento, tbMitPlayerLight and tbMITCastPro gets
                /// its last normal, preferential and preferential-plus ticket columns set to an
                /// empty string. Readers of these columns see '' after this query, whereas
                /// tbMITCastPro.QUERYS.QueryZeraSenhas writes NULL into the MCP columns.
                /// </summary>
                public const string QueryZeraUltimasPosicoes = @"UPDATE dbo.tbSenhasCompartilhadas SET SCT_ULTIMA_SENHA_NORMAL = '',     SCT_ULTIMA_SENHA_PREFERENCIAL = '',     SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS = '' UPDATE dbo.tbDepartamento SET DPT_ULTIMA_SENHA_NORMAL = '',     DPT_ULTIMA_SENHA_PREFERENCIAL = '',     DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS = '' UPDATE dbo.tbMitPlayerLight SET MPL_ULTIMA_SENHA_NORMAL = '',     MPL_ULTIMA_SENHA_PREFERENCIAL = '',     MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS = '' UPDATE dbo.tbMITCastPro SET MCP_ULTIMA_SENHA_NORMAL = '',     MCP_ULTIMA_SENHA_PREFERENCIAL = '',     MCP_ULTIMA_SENHA_PREFERENCIAL_MAIS = ''";

                public tbListaSenha()
                {
                    this.Nome = "tbListaSenha";
                    this.Identity = "LIS_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public static string QueryObtemQuantidadeSenhasFila = "SELECT (SELECT COUNT(*) FROM tbListaSenha " + "WHERE LIS_TIPO = 0 AND " + "{0} = @{0}) AS LIS_SENHAS_NORMAIS, " + "(SELECT COUNT(*) FROM tbListaSenha " + "WHERE LIS_TIPO = 1 AND " + "{0} = @{0}) AS LIS_SENHAS_PREFERENCIAIS, " + "(SELECT COUNT(*) FROM tbListaSenha " + "WHERE LIS_TIPO = 2 AND " + "{0} = @{0}) AS LIS_SENHAS_PREFERENCIAIS_MAIS";

                /// <summary>
                /// Returns the same three counts with no filter, over the whole queue, in one row
                /// with the same aliases.
                /// </summary>
                public static string QueryObtemQuantidadeSenhasFilaCompartilhada = "SELECT (SELECT COUNT(*) FROM tbListaSenha " + "WHERE LIS_TIPO = 0) AS LIS_SENHAS_NORMAIS, (" + "SELECT COUNT(*) FROM tbListaSenha " + "WHERE LIS_TIPO = 1) AS LIS_SENHAS_PREFERENCIAIS, (" + "SELECT COUNT(*) FROM tbListaSenha " + "WHERE LIS_TIPO = 2) AS LIS_SENHAS_PREFERENCIAIS_MAIS";

                /// <summary>
                /// Names of the count columns that the two queue-size queries return, so the result
                /// row can be read by name.
                /// </summary>
                public struct AUXILIARES
                {
                    public const string LIS_SENHAS_NORMAIS = "LIS_SENHAS_NORMAIS";
                    public const string LIS_SENHAS_PREFERENCIAIS = "LIS_SENHAS_PREFERENCIAIS";
                    public const string LIS_SENHAS_PREFERENCIAIS_MAIS = "LIS_SENHAS_PREFERENCIAIS_MAIS";
                }

                public struct CAMPOS
                {
                    public const string LIS_SEQUENCIAL = "LIS_SEQUENCIAL";
                    public const string LIS_TIPO = "LIS_TIPO";
                    public const string LIS_SENHA = "LIS_SENHA";
                    public const string LIS_DATA = "LIS_DATA";
                    public const string LIS_HASH = "LIS_HASH";
                    public const string DPT_SEQUENCIAL = "DPT_SEQUENCIAL";
                    public const string MPL_SEQUENCIAL = "MPL_SEQUENCIAL";
                    public const string LOJA_COD = "LOJA_COD";
                    public const string LIS_ATRASAR = "LIS_ATRASAR";
                    public const string LIS_DATA_ATENDIMENTO_MINIMA = "LIS_DATA_ATENDIMENTO_MINIMA";
                }

            }

            public class tbHistoricoSenhaAtendimento : Componentes.TabelaBase
            {
                /// <summary>
                /// Adds one record of a served ticket. HSA_SEQUENCIAL and HSA_REPETICOES are not in
                /// the column list, so the database fills them. QueryIncrementaRepeticaoUltimaSenha
                /// raises HSA_REPETICOES afterwards.
                /// </summary>
                public const string QueryInsereSenhaHistorico = "INSERT INTO tbHistoricoSenhaAtendimento (HSA_TIPO, HSA_SENHA, HSA_DATA, HSA_HASH, DPT_SEQUENCIAL, MPL_SEQUENCIAL, LOJA_COD, HSA_ATRASAR, HSA_DESISTIR, HSA_TEMPO_ESPERA) VALUES (@HSA_TIPO, @HSA_SENHA, @HSA_DATA, @HSA_HASH, @DPT_SEQUENCIAL, @MPL_SEQUENCIAL, @LOJA_COD, @HSA_ATRASAR, @HSA_DESISTIR, @HSA_TEMPO_ESPERA)";
                public const string QueryApagaHistoricoSenhas = "delete from tbHistoricoSenhaAtendimento WHERE HSA_DATA < @HSA_DATA";
                public const string QueryApagaTodosOsRegistros = "delete from tbHistoricoSenhaAtendimento";
                public const string QueryIncrementaRepeticaoUltimaSenha = "UPDATE dbo.tbHistoricoSenhaAtendimento SET HSA_REPETICOES = HSA_REPETICOES + 1 WHERE HSA_SEQUENCIAL = (SELECT TOP(1) HSA_SEQUENCIAL FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_SENHA = @HSA_SENHA ORDER BY HSA_SEQUENCIAL DESC)";

                public tbHistoricoSenhaAtendimento()
                {
                    this.Nome = "tbHistoricoSenhaAtendimento";
                    this.Identity = "HSA_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {
                    public const string HSA_SEQUENCIAL = "HSA_SEQUENCIAL";
                    public const string HSA_TIPO = "HSA_TIPO";
                    public const string HSA_SENHA = "HSA_SENHA";
                    public const string HSA_DATA = "HSA_DATA";
                    public const string HSA_HASH = "HSA_HASH";
                    public const string DPT_SEQUENCIAL = "DPT_SEQUENCIAL";
                    public const string MPL_SEQUENCIAL = "MPL_SEQUENCIAL";
                    public const string LOJA_COD = "LOJA_COD";
                    public const string HSA_ATRASAR = "HSA_ATRASAR";
                    public const string HSA_DESISTIR = "HSA_DESISTIR";
                    public const string HSA_TEMPO_ESPERA = "HSA_TEMPO_ESPERA";
                    public const string HSA_REPETICOES = "HSA_REPETICOES";

                    //Campos criados para auxílio nas queries
                    public const string HSA_DATA_INICIAL = "HSA_DATA_INICIAL";
                    /// <summary>
                    /// Several of these name parameters or result aliases of the queries below
                    /// rather than stored columns. HSA_DATA_INICIAL and HSA_DATA_FINAL are the
                    /// bounds of the date-range queries, HSA_DATA_COMPARACAO is the second date of
                    /// the relational reports, HSA_DATA_ATENDIMENTO is the computed column of
                    /// QUERYSTEMPO, and the HSA_COUNT_ names are aliases used by QUERYSRESUMO and
                    /// the reports.
                    /// </summary>
                    public const string HSA_DATA_FINAL = "HSA_DATA_FINAL";
                    public const string HSA_DATA_ATENDIMENTO = "HSA_DATA_ATENDIMENTO";
                    public const string HSA_DATA_COMPARACAO = "HSA_DATA_COMPARACAO";
                    public const string HSA_COUNT_TOTAL = "HSA_COUNT_TOTAL";
                    public const string HSA_COUNT_NORMAL = "HSA_COUNT_NORMAL";
                    public const string HSA_COUNT_PREF = "HSA_COUNT_PREF";
                    public const string HSA_COUNT_PREFM = "HSA_COUNT_PREFM";
                    public const string HSA_COUNT_ATRASO = "HSA_COUNT_ATRASO";
                    public const string HSA_COUNT_DESIS = "HSA_COUNT_DESIS";
                    public const string HSA_COUNT_ABANDONO = "HSA_COUNT_ABANDONO";
                    public const string HSA_COUNT_ABAIXO = "HSA_COUNT_ABAIXO";
                    public const string HSA_COUNT_ACEITAVEL = "HSA_COUNT_ACEITAVEL";
                    public const string HSA_QTD_ATENDIMENTO = "HSA_QTD_ATENDIMENTO";
                    public const string HSA_COUNT_TEMPO = "HSA_COUNT_TEMPO";
                }

                /// <summary>
				/// Armazena as <b>queries</b> usadas para obtenção de atendimentos
				/// </summary>
				public struct QUERYSATENDIMENTO
                {
                    /// <summary>
                    /// Lists served tickets, newest first, with department code and name. The INNER
                    /// JOIN to tbDepartamento drops any history row whose DPT_SEQUENCIAL matches no
                    /// department, such as one stored as 0. The device-based variants further down
                    /// use LEFT JOIN and keep such rows.
                    /// </summary>
                    public const string QueryObtemTabelaGestao = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME FROM dbo.tbHistoricoSenhaAtendimento hsa INNER JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL ORDER BY HSA_DATA DESC";
                    public const string QueryObtemTabelaGestaoPorDatas = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME FROM dbo.tbHistoricoSenhaAtendimento hsa INNER JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL WHERE HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL ORDER BY HSA_DATA DESC";
                    public const string QueryObtemTabelaGestaoPorTipoAtendimento = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME FROM dbo.tbHistoricoSenhaAtendimento hsa INNER JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL WHERE HSA_TIPO = @HSA_TIPO ORDER BY HSA_DATA DESC";
                    public const string QueryObtemTabelaGestaoPorTipoAtendimentoEDatas = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME FROM dbo.tbHistoricoSenhaAtendimento hsa INNER JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL WHERE HSA_TIPO = @HSA_TIPO AND HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL ORDER BY HSA_DATA DESC";
                    /// <summary>
                    /// Filters on the department name rather than its key, so two departments that
                    /// share a name are reported together.
                    /// </summary>
                    public const string QueryObtemTabelaGestaoPorDepartamento = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME FROM dbo.tbHistoricoSenhaAtendimento hsa INNER JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL WHERE DPT_NOME = @DPT_NOME ORDER BY HSA_DATA DESC";
                    public const string QueryObtemTabelaGestaoPorDepartamentoEDatas = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL_SEQUENCIAL, DPT_CODIGO, DPT_NOME FROM dbo.tbHistoricoSenhaAtendimento hsa INNER JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL WHERE DPT_NOME = @DPT_NOME AND HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL ORDER BY HSA_DATA DESC";
                    /// <summary>
                    /// Finds history rows by device description, matching either a tbMitPlayerLight
                    /// row or a tbMITCastPro row. Both LEFT JOINs use the same HSA.MPL_SEQUENCIAL,
                    /// so a number present in both tables joins to both, and the WHERE accepts the
                    /// row if either description matches. DPT_CODIGO here carries the stored
                    /// department key rather than its code, and DPT_NOME is an empty string. This
                    /// query has no ORDER BY.
                    /// </summary>
                    public const string QueryObtemTabelaGestaoPorMIT = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL.MPL_CODIGO, MCP_CODIGO, hsa.DPT_SEQUENCIAL AS DPT_CODIGO, '' AS DPT_NOME FROM tbHistoricoSenhaAtendimento HSA LEFT JOIN tbMitPlayerLight MPL ON HSA.MPL_SEQUENCIAL = MPL.MPL_SEQUENCIAL LEFT JOIN tbMITCastPro MCP ON HSA.MPL_SEQUENCIAL = MCP.MCP_SEQUENCIAL WHERE MPL.MPL_DESCRICAO = @MPL_DESCRICAO OR MCP.MCP_DESCRICAO = @MPL_DESCRICAO";
                    /// <summary>
                    /// A date-bounded version of the device search that also keeps rows whose
                    /// MPL_SEQUENCIAL and DPT_SEQUENCIAL are both 0, whatever description is
                    /// passed. The parentheses group the three alternatives so the date bounds
                    /// apply to all of them.
                    /// </summary>
                    public const string QueryObtemTabelaGestaoPorMITEDatas = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, m.MPL_CODIGO, MCP_CODIGO, hsa.DPT_SEQUENCIAL AS DPT_CODIGO, '' AS DPT_NOME FROM tbHistoricoSenhaAtendimento HSA LEFT JOIN tbMitPlayerLight m ON HSA.MPL_SEQUENCIAL = m.MPL_SEQUENCIAL LEFT JOIN tbMITCastPro mcp ON HSA.MPL_SEQUENCIAL = mcp.MCP_SEQUENCIAL WHERE (m.MPL_DESCRICAO = @MPL_DESCRICAO OR mcp.MCP_DESCRICAO = @MPL_DESCRICAO OR (HSA.MPL_SEQUENCIAL = 0 AND HSA.DPT_SEQUENCIAL = 0)) AND HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL ORDER BY HSA_DATA DESC";
                    /// <summary>
                    /// Lists the whole history, newest first, with player code, Cast Pro code and
                    /// department, all through LEFT JOINs. Rows without a matching device or
                    /// department still appear, with NULLs in those columns. The column order
                    /// differs from the queries above, so results should be read by column name.
                    /// </summary>
                    public const string QueryObtemTabelaGestaoSemFiltrosDeMIT = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL.MPL_CODIGO, d.DPT_CODIGO, d.DPT_NOME, MCP.MCP_CODIGO FROM dbo.tbHistoricoSenhaAtendimento hsa LEFT JOIN tbMitPlayerLight MPL ON HSA.MPL_SEQUENCIAL = MPL.MPL_SEQUENCIAL LEFT JOIN tbMITCastPro MCP ON HSA.MPL_SEQUENCIAL = MCP.MCP_SEQUENCIAL LEFT JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = hsa.DPT_SEQUENCIAL ORDER BY HSA_DATA DESC";
                    /// <summary>
                    /// A date-bounded version of the previous listing. Here DPT_CODIGO is the
                    /// department's own code, while DPT_NOME is always an empty string.
                    /// </summary>
                    public const string QueryObtemTabelasGestaoDataDeMIT = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL.MPL_CODIGO, d.DPT_CODIGO AS DPT_CODIGO, '' AS DPT_NOME, MCP.MCP_CODIGO FROM tbHistoricoSenhaAtendimento HSA LEFT JOIN tbMitPlayerLight MPL ON HSA.MPL_SEQUENCIAL = MPL.MPL_SEQUENCIAL LEFT JOIN tbMITCastPro MCP ON HSA.MPL_SEQUENCIAL = MCP.MCP_SEQUENCIAL LEFT JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = HSA.DPT_SEQUENCIAL WHERE HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL ORDER BY HSA_DATA DESC";
                    public const string QueryObtemTabelasGestaoDataAtendimentoDeMIT = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL.MPL_CODIGO, d.DPT_CODIGO AS DPT_CODIGO, '' AS DPT_NOME, MCP.MCP_CODIGO FROM tbHistoricoSenhaAtendimento HSA LEFT JOIN tbMitPlayerLight MPL ON HSA.MPL_SEQUENCIAL = MPL.MPL_SEQUENCIAL LEFT JOIN tbMITCastPro MCP ON HSA.MPL_SEQUENCIAL = MCP.MCP_SEQUENCIAL LEFT JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = HSA.DPT_SEQUENCIAL WHERE HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL AND (@HSA_TIPO = HSA_TIPO) ORDER BY HSA_DATA DESC";
                    /// <summary>
                    /// Filters by type only. DPT_CODIGO here takes d.DPT_SEQUENCIAL, which is NULL
                    /// when no department row matches, unlike the stored key that
                    /// QueryObtemTabelaGestaoPorMIT returns under the same alias.
                    /// </summary>
                    public const string QueryObtemTabelaGestaoPorTipoDeMIT = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, MPL.MPL_CODIGO, MCP.MCP_CODIGO, d.DPT_SEQUENCIAL AS DPT_CODIGO, '' AS DPT_NOME FROM tbHistoricoSenhaAtendimento HSA LEFT JOIN tbMitPlayerLight MPL ON HSA.MPL_SEQUENCIAL = MPL.MPL_SEQUENCIAL LEFT JOIN tbMITCastPro MCP ON HSA.MPL_SEQUENCIAL = MCP.MCP_SEQUENCIAL LEFT JOIN dbo.tbDepartamento d ON d.DPT_SEQUENCIAL = HSA.DPT_SEQUENCIAL WHERE @HSA_TIPO = HSA_TIPO ORDER BY HSA_DATA DESC";
                }

                /// <summary>
				/// Armazena as <b>queries</b> usadas para obtenção dos relatórios
				/// </summary>
				public struct QUERYSRELATORIO
                {
                    public const string QueryRelatorioDias = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_DATA >= CAST(@HSA_DATA AS Date) GROUP by CAST(HSA_DATA as Date)";
                    /// <summary>
                    /// Has the same shape but averages {0} per day. If {0} is an integer column,
                    /// SQL Server's AVG returns an integer and drops the fraction: waits of 3 and 4
                    /// give 3, not 3.5. Rows with NULL in {0} are left out of the average.
                    /// </summary>
                    public const string QueryRelatorioDiasTempoEspera = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, AVG({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_DATA >= CAST(@HSA_DATA AS Date) GROUP by CAST(HSA_DATA as Date)";
                    /// <summary>
                    /// Counts, per day, the rows where the column in {0} equals 1, such as
                    /// HSA_ATRASAR or HSA_DESISTIR. The CASE yields NULL for other rows, and COUNT
                    /// ignores NULLs.
                    /// </summary>
                    public const string QueryRelatorioContaBytes = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1} FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_DATA >= CAST(@HSA_DATA AS Date) GROUP by CAST(HSA_DATA as Date)";
                    public const string QueryRelatorioContaAbandono = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_DATA >= CAST(@HSA_DATA AS Date) GROUP by CAST(HSA_DATA as Date)";
                    public const string QueryRelatorioRelacional = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) OR CAST(HSA_DATA AS Date) = CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";
                    public const string QueryRelatorioRelacionalTempoEspera = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, AVG({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) OR CAST(HSA_DATA AS Date) = CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";
                    public const string QueryRelatorioRelacionalContaBytes = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1} FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) OR CAST(HSA_DATA AS Date) = CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";
                    public const string QueryRelatorioRelacionalContaAbandono = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) OR CAST(HSA_DATA AS Date) = CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";
                    public const string QueryRelatorioRelacionalData = "SELECT COUNT({0}) as {1}, @HSA_DATA  AS HSA_DATA FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) ";
                    /// <summary>
                    /// One-row variant that counts the day's rows where {0} equals 1; it still
                    /// returns a row with 0 on an empty day.
                    /// </summary>
                    public const string QueryRelatorioRelacionalDataByte = "SELECT COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1}, @HSA_DATA  AS HSA_DATA FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) ";
                    public const string QueryRelatorioRelacionalAbandono = "SELECT COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO, @HSA_DATA AS HSA_DATA FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) = CAST(@HSA_DATA AS Date) ";
                    public const string QueryRelatorioRelacionalMediaEntreDatas = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) >= CAST(@HSA_DATA AS Date) AND CAST(HSA_DATA AS Date) <= CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";
                    public const string QueryRelatorioRelacionalTempoEsperaMediaEntreDatas = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, AVG({0}) as {1} FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) >= CAST(@HSA_DATA AS Date) AND CAST(HSA_DATA AS Date) <= CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";
                    public const string QueryRelatorioRelacionalDataByteMediaEntreDatas = "SELECT CAST(HSA_DATA as Date) as HSA_DATA, COUNT(CASE WHEN {0} = 1 THEN 1 END) as {1} FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) >= CAST(@HSA_DATA AS Date) AND CAST(HSA_DATA AS Date) <= CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";
                    /// <summary>
                    /// Gives per-day abandonment counts over the same inclusive range. Here the
                    /// HSA_DATA column comes second, after the count, so it should be read by name.
                    /// </summary>
                    public const string QueryRelatorioRelacionalAbandonoMediaEntreDatas = "SELECT COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO, CAST(HSA_DATA as Date) AS HSA_DATA FROM dbo.tbHistoricoSenhaAtendimento WHERE CAST(HSA_DATA AS Date) >= CAST(@HSA_DATA AS Date) AND CAST(HSA_DATA AS Date) <= CAST(@HSA_DATA_COMPARACAO AS Date) GROUP by CAST(HSA_DATA as Date)";
                }

                /// <summary>
				/// Armazena as <b>queries</b> usadas para obtenção do resumo
				/// </summary>
				public struct QUERYSRESUMO
                {
                    public const string QueryContaRegistrosHistorico = "SELECT COUNT(*) AS HSA_COUNT_TOTAL, COUNT(CASE HSA_TIPO WHEN 0 THEN 1 ELSE NULL END) as HSA_COUNT_NORMAL, COUNT(CASE HSA_TIPO WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_PREF, COUNT(CASE HSA_TIPO WHEN 2 THEN 1 ELSE NULL END) as HSA_COUNT_PREFM, COUNT(CASE HSA_ATRASAR WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_ATRASO, COUNT(CASE HSA_DESISTIR WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_DESIS, COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO FROM dbo.tbHistoricoSenhaAtendimento";
                    /// <summary>
                    /// The same summary, limited to HSA_DATA between the two inclusive bounds.
                    /// </summary>
                    public const string QueryContaRegistrosPorData = "SELECT COUNT(*) AS HSA_COUNT_TOTAL, COUNT(CASE HSA_TIPO WHEN 0 THEN 1 ELSE NULL END) as HSA_COUNT_NORMAL, COUNT(CASE HSA_TIPO WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_PREF, COUNT(CASE HSA_TIPO WHEN 2 THEN 1 ELSE NULL END) as HSA_COUNT_PREFM, COUNT(CASE HSA_ATRASAR WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_ATRASO, COUNT(CASE HSA_DESISTIR WHEN 1 THEN 1 ELSE NULL END) as HSA_COUNT_DESIS, COUNT(CASE WHEN HSA_REPETICOES >= @CFG_SENHA_ABANDONO THEN 1 END) as HSA_COUNT_ABANDONO FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL";
                    public const string QueryObtemStatus = "SELECT COUNT(*) AS HSA_COUNT_TOTAL, COUNT(CASE WHEN HSA_TEMPO_ESPERA <= @CFG_SENHA_LIMITE_ABAIXO THEN 1 END) AS HSA_COUNT_ABAIXO, COUNT(CASE WHEN HSA_TEMPO_ESPERA > @CFG_SENHA_LIMITE_ABAIXO AND HSA_TEMPO_ESPERA <= @CFG_SENHA_LIMITE_ACIMA THEN 1 END) AS HSA_COUNT_ACEITAVEL FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_TIPO = @HSA_TIPO";
                    public const string QueryObtemStatusPorData = "SELECT COUNT(*) AS HSA_COUNT_TOTAL, COUNT(CASE WHEN HSA_TEMPO_ESPERA <= @CFG_SENHA_LIMITE_ABAIXO THEN 1 END) AS HSA_COUNT_ABAIXO, COUNT(CASE WHEN HSA_TEMPO_ESPERA > @CFG_SENHA_LIMITE_ABAIXO AND HSA_TEMPO_ESPERA <= @CFG_SENHA_LIMITE_ACIMA THEN 1 END) AS HSA_COUNT_ACEITAVEL FROM dbo.tbHistoricoSenhaAtendimento WHERE HSA_TIPO = @HSA_TIPO AND HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL";
                }

                /// <summary>
				/// Armazena as <b>queries</b> usadas para obtenção do tempo
				/// </summary>
				public struct QUERYSTEMPO
                {
                    /// <summary>
                    /// Lists served tickets with the service time computed as HSA_DATA plus
                    /// HSA_TEMPO_ESPERA minutes, since DATEADD uses the mi unit. Example: a ticket
                    /// taken at 10:00 with a wait of 15 shows HSA_DATA_ATENDIMENTO at 10:15. A NULL
                    /// wait gives a NULL service time.
                    /// </summary>
                    public const string QueryObtemTabelaTempoAtendimento = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, DATEADD(mi, HSA_TEMPO_ESPERA, HSA_DATA) as HSA_DATA_ATENDIMENTO, HSA_TEMPO_ESPERA FROM dbo.tbHistoricoSenhaAtendimento hsa ORDER BY HSA_DATA DESC";
                    public const string QueryObtemTabelaTempoAtendimentoPorTipoAtendimento = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, DATEADD(mi, HSA_TEMPO_ESPERA, HSA_DATA) as HSA_DATA_ATENDIMENTO, HSA_TEMPO_ESPERA FROM dbo.tbHistoricoSenhaAtendimento hsa WHERE HSA_TIPO = @HSA_TIPO ORDER BY HSA_DATA DESC";
                    /// <summary>
                    /// Combines the type filter and the inclusive date bounds with AND. The
                    /// variants before and after this one each apply only one of the two filters.
                    /// </summary>
                    public const string QueryObtemTabelaTempoAtendimentoPorTipoAtendimentoEDt = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, DATEADD(mi, HSA_TEMPO_ESPERA, HSA_DATA) as HSA_DATA_ATENDIMENTO, HSA_TEMPO_ESPERA FROM dbo.tbHistoricoSenhaAtendimento hsa WHERE HSA_TIPO = @HSA_TIPO AND HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL ORDER BY HSA_DATA DESC";
                    public const string QueryObtemTabelaTempoAtendimentoDt = "SELECT HSA_SENHA, HSA_TIPO, HSA_DATA, DATEADD(mi, HSA_TEMPO_ESPERA, HSA_DATA) as HSA_DATA_ATENDIMENTO, HSA_TEMPO_ESPERA FROM dbo.tbHistoricoSenhaAtendimento hsa WHERE HSA_DATA >= @HSA_DATA_INICIAL AND HSA_DATA <= @HSA_DATA_FINAL ORDER BY HSA_DATA DESC";
                }
            }

            public class tbSenhasCompartilhadas : Componentes.TabelaBase
            {
                public const string QueryInserePrimeiraSenha = "INSERT INTO tbSenhasCompartilhadas (SCT_ULTIMA_MSG_SENHA, SCT_ULTIMA_SENHA_NORMAL,  SCT_ULTIMA_SENHA_PREFERENCIAL, SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS) VALUES (@SCT_ULTIMA_MSG_SENHA, @SCT_ULTIMA_SENHA_NORMAL, @SCT_ULTIMA_SENHA_PREFERENCIAL, @SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS)";
                public const string QueryAtualizaUltimaSenhaNormalCompartilhada = "update tbSenhasCompartilhadas set SCT_ULTIMA_SENHA_NORMAL = @SCT_ULTIMA_SENHA_NORMAL where SCT_SEQUENCIAL = @SCT_SEQUENCIAL";
                public const string QueryAtualizaUltimaSenhaPreferencialCompartilhada = "update tbSenhasCompartilhadas set SCT_ULTIMA_SENHA_PREFERENCIAL = @SCT_ULTIMA_SENHA_PREFERENCIAL where SCT_SEQUENCIAL = @SCT_SEQUENCIAL";
                public const string QueryAtualizaUltimaSenhaPreferencialMaisCompartilhada = "update tbSenhasCompartilhadas set SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS = @SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS where SCT_SEQUENCIAL = @SCT_SEQUENCIAL";

                public tbSenhasCompartilhadas()
                {
                    this.Nome = "tbSenhasCompartilhadas";
                    this.Identity = "SCT_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {
                    public const string SCT_SEQUENCIAL = "SCT_SEQUENCIAL";
                    public const string SCT_ULTIMA_MSG_SENHA = "SCT_ULTIMA_MSG_SENHA";
                    public const string SCT_ULTIMA_SENHA_NORMAL = "SCT_ULTIMA_SENHA_NORMAL";
                    public const string SCT_ULTIMA_SENHA_PREFERENCIAL = "SCT_ULTIMA_SENHA_PREFERENCIAL";
                    public const string SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS = "SCT_ULTIMA_SENHA_PREFERENCIAL_MAIS";
                }

            }

            public class tbControleSenhas : Componentes.TabelaBase
            {
                /// <summary>
                /// Deletes every control row; there is no filter.
                /// </summary>
                public const string QueryApagaSenhas = "delete from tbControleSenhas";
                /// <summary>
                /// {0} takes a comma-separated list of CDS_SEQUENCIAL values, inserted as text:
                /// Format with "3,5,8" gives in (3,5,8). The list must hold at least one value,
                /// since in () is not valid T-SQL.
                /// </summary>
                public const string QueryApagaSenhasPorSeq = "delete from tbControleSenhas where cds_sequencial in ({0})";
                /// <summary>
                /// Stores the last message and the ticket history of a player identified by
                /// MPL_SEQUENCIAL. The Cast Pro query on the next line does the same, keyed by
                /// MCP_SEQUENCIAL.
                /// </summary>
                public const string QueryAtualizaUltimaSenhaMIT = "update tbMitPlayerLight set MPL_ULTIMA_MSG_SENHA = @MPL_ULTIMA_MSG_SENHA, MPL_HISTORICO_SENHAS = @MPL_HISTORICO_SENHAS where MPL_SEQUENCIAL = @MPL_SEQUENCIAL";
                public const string QueryAtualizaUltimaSenhaMITCastPro = "update tbMitCastPro set MCP_ULTIMA_MSG_SENHA = @MCP_ULTIMA_MSG_SENHA, MCP_HISTORICO_SENHAS = @MCP_HISTORICO_SENHAS where MCP_SEQUENCIAL = @MCP_SEQUENCIAL";
                /// <summary>
                /// Changes only the history column and leaves the player's last message as it was.
                /// </summary>
                public const string QueryAtualizaHistoricoSenha = "update tbMitPlayerLight set MPL_HISTORICO_SENHAS = @MPL_HISTORICO_SENHAS where MPL_SEQUENCIAL = @MPL_SEQUENCIAL";
                public const string QueryApagaSenhasExcetoUltima = @"DELETE tbControleSenhas
                                                                        WHERE  MIT_CODIGO IN (SELECT MPL_SEQUENCIAL
                                                                                        FROM   tbMitPlayerLight
                                                                                        WHERE  MPL_ENDERECO_MAC = @MPL_ENDERECO_MAC)
                                                                        AND CDS_SEQUENCIAL NOT IN (SELECT TOP 1 CDS_SEQUENCIAL
                                                                                                    FROM   tbControleSenhas
                                                                                                    WHERE  MIT_CODIGO IN (SELECT MPL_SEQUENCIAL
                                                                                                                        FROM   tbMitPlayerLight
                                                                                                                        WHERE  MPL_ENDERECO_MAC = @MPL_ENDERECO_MAC)
                                                                                                    ORDER  BY CDS_SEQUENCIAL DESC)";
                /// <summary>
                /// These updates record the last ticket by type. The department versions match on
                /// DPT_SEQUENCIAL, while the player and Cast Pro versions match on MPL_CODIGO and
                /// MCP_CODIGO, the device code rather than its key, so those callers must pass the
                /// code.
                /// </summary>
                public const string QueryAtualizaUltimaSenhaNormalDep = "update tbDepartamento set DPT_ULTIMA_SENHA_NORMAL = @DPT_ULTIMA_SENHA_NORMAL where DPT_SEQUENCIAL = @DPT_SEQUENCIAL";
                public const string QueryAtualizaUltimaSenhaNormalMIT = "update tbMitPlayerLight set MPL_ULTIMA_SENHA_NORMAL = @MPL_ULTIMA_SENHA_NORMAL where MPL_CODIGO = @MPL_CODIGO";
                public const string QueryAtualizaUltimaSenhaPreferencialDep = "update tbDepartamento set DPT_ULTIMA_SENHA_PREFERENCIAL = @DPT_ULTIMA_SENHA_PREFERENCIAL where DPT_SEQUENCIAL = @DPT_SEQUENCIAL";
                public const string QueryAtualizaUltimaSenhaPreferencialMaisDep = "update tbDepartamento set DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS = @DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS where DPT_SEQUENCIAL = @DPT_SEQUENCIAL";
                public const string QueryAtualizaUltimaSenhaPreferencialMIT = "update tbMitPlayerLight set MPL_ULTIMA_SENHA_PREFERENCIAL = @MPL_ULTIMA_SENHA_PREFERENCIAL where MPL_CODIGO = @MPL_CODIGO";
                public const string QueryAtualizaUltimaSenhaPreferencialMaisMIT = "update tbMitPlayerLight set MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS = @MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS where MPL_CODIGO = @MPL_CODIGO";
                /// <summary>
                /// The Cast Pro trio writes the MCP_ columns that QueryZeraUltimasPosicoes resets
                /// to '' and tbMITCastPro.QUERYS.QueryZeraSenhas resets to NULL.
                /// </summary>
                public const string QueryAtualizaUltimaSenhaNormalCast = "update tbMITCastPro set MCP_ULTIMA_SENHA_NORMAL = @MCP_ULTIMA_SENHA_NORMAL where MCP_CODIGO = @MCP_CODIGO";
                public const string QueryAtualizaUltimaSenhaPreferencialCast = "update tbMITCastPro set MCP_ULTIMA_SENHA_PREFERENCIAL = @MCP_ULTIMA_SENHA_PREFERENCIAL where MCP_CODIGO = @MCP_CODIGO";
                public const string QueryAtualizaUltimaSenhaPreferencialMaisCast = "update tbMITCastPro set MCP_ULTIMA_SENHA_PREFERENCIAL_MAIS = @MCP_ULTIMA_SENHA_PREFERENCIAL_MAIS where MCP_CODIGO = @MCP_CODIGO";

                public tbControleSenhas()
                {
                    this.Nome = "tbControleSenhas";
                    this.Identity = "CDS_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {
                    public const string CDS_SEQUENCIAL = "CDS_SEQUENCIAL";
                    public const string CDS_TIPO = "CDS_TIPO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string DPT_SEQUENCIAL = "DPT_SEQUENCIAL";
                    public const string CDS_MENSAGEM = "CDS_MENSAGEM";
                    public const string CDS_DATA = "CDS_DATA";
                    public const string MIT_CODIGO = "MIT_CODIGO";
                    public const string CDS_TIPO_ATENDIMENTO = "CDS_TIPO_ATENDIMENTO";
                }

            }

            public class tbConfiguracao : Componentes.TabelaBase
            {

                /// <summary>
                /// Creates the configuration row with CFG_SEQUENCIAL fixed at 1; the updates below
                /// that carry a WHERE clause all target that same row. The text is built from
                /// fragments that end in a comma or a space, so the joined SQL keeps its tokens
                /// apart. The VALUES list must follow the column list in the same order, because
                /// SQL Server maps them by position.
                /// </summary>
                public const string QueryInsereConfiguracao = "INSERT INTO tbConfiguracao( " +
                                                                                    "CFG_SEQUENCIAL,CFG_PASTA_INTEGRACAO,CFG_DATA,CFG_PROXY,CFG_PROXY_SERVER, " +
                                                                                    "CFG_PROXY_PORT,CFG_PROXY_USER,CFG_PROXY_PASSWORD,CFG_TIPO_INTEGRACAO,CFG_ARQUIVO_ITENS_SMART, " +
                                                                                    "CFG_ARQUIVO_SETORES_SMART,CFG_TIPO_ENVIO_SENHA, " +
                                                                                    "CFG_UTILIZA_CONTROLE_ACESSO, " +
                                                                                    "CFG_COMPUTADOR_RESPONSAVEL, " +
                                                                                    "CFG_SENHA_QTD_DIGITOS,  " +
                                                                                    "CFG_SENHA_ATUAL, " +
                                                                                    "CFG_SENHA_ANTERIOR, " +
                                                                                    "CFG_DESCRITIVO_PERSONALIZADO, " +
                                                                                    "CFG_PORTA_WCF_TCP , " +
                                                                                    "CFG_SENHA_DELAY, " +
                                                                                    "CFG_HAB_LMP, " +
                                                                                    "CFG_IP_SERVER_LMP, " +
                                                                                    "CFG_PORTA_SERVER_LMP, " +
                                                                                    "CFG_PROVEDOR_SENHA, " +
                                                                                    "CFG_API_PROVEDOR_SENHA, " +
                                                                                    "CFG_CLIENT_SECRET, " +
                                                                                    "CFG_CLIENT_ID, " +
                                                                                    "CFG_LOCALARQUIVO, " +
                                                                                    "CFG_IDARQUIVO, " +
                                                                                    "CFG_ARQUIVO, " +
                                                                                    "CFG_COD_SENHA_NORMAL, " +
                                                                                    "CFG_COD_SENHA_PREFERENCIAL, " +
                                                                                    "CFG_ATIVA_SENHA_PREFERENCIAL, " +
                                                                                    "CFG_URL_GERADA, " +
                                                                                    "CFG_LOGIN_FENLELOR, " +
                                                                                    "CFG_PASSWORD_FENLELOR, " +
                                                                                    "CFG_TEMPO_SENHA_PREFERENCIAL, " +
                                                                                    "CFG_ATIVA_SENHA_PREFERENCIAL_MAIS, " +
                                                                                    "CFG_TEMPO_ENVIO_FENLELOR, " +
                                                                                    "CFG_PALAVRA_CHAVE_TOTEM, " +
                                                                                    "CFG_MODO_PRIORIDADE, " +
                                                                                    "CFG_ZERAR_FILA_AUTOMATICAMENTE, " +
                                                                                    "CFG_HORARIO_ZERAR_FILA " +
                                                                                    ") " +
                                                    "VALUES " +
                                                                                    "(1," +
                                                                                    "@CFG_PASTA_INTEGRACAO," +
                                                                                    "@CFG_DATA," +
                                                                                    " @CFG_PROXY," +
                                                                                    "@CFG_PROXY_SERVER," +
                                                                                    "@CFG_PROXY_PORT," +
                                                                                    "@CFG_PROXY_USER," +
                                                                                    "@CFG_PROXY_PASSWORD," +
                                                                                    " @CFG_TIPO_INTEGRACAO," +
                                                                                    " @CFG_ARQUIVO_ITENS_SMART," +
                                                                                    "@CFG_ARQUIVO_SETORES_SMART," +
                                                                                    "@CFG_TIPO_ENVIO_SENHA," +
                                                                                    " @CFG_UTILIZA_CONTROLE_ACESSO," +
                                                                                    " @CFG_COMPUTADOR_RESPONSAVEL," +
                                                                                    " @CFG_SENHA_QTD_DIGITOS, " +
                                                                                    " @CFG_SENHA_ATUAL," +
                                                                                    " @CFG_SENHA_ANTERIOR," +
                                                                                    " @CFG_DESCRITIVO_PERSONALIZADO," +
                                                                                    " @CFG_PORTA_WCF_TCP," +
                                                                                    " @CFG_SENHA_DELAY," +
                                                                                    " @CFG_HAB_LMP," +
                                                                                    " @CFG_IP_SERVER_LMP," +
                                                                                    " @CFG_PORTA_SERVER_LMP," +
                                                                                    " @CFG_PROVEDOR_SENHA," +
                                                                                    " @CFG_API_PROVEDOR_SENHA," +
                                                                                    " @CFG_CLIENT_SECRET," +
                                                                                    " @CFG_CLIENT_ID," +
                                                                                    " @CFG_LOCALARQUIVO," +
                                                                                    " @CFG_IDARQUIVO, " +
                                                                                    "@CFG_ARQUIVO, " +
                                                                                    "@CFG_COD_SENHA_NORMAL, " +
                                                                                    "@CFG_COD_SENHA_PREFERENCIAL, " +
                                                                                    "@CFG_ATIVA_SENHA_PREFERENCIAL, " +
                                                                                    "@CFG_URL_GERADA, " +
                                                                                    "@CFG_LOGIN_FENLELOR, " +
                                                                                    "@CFG_PASSWORD_FENLELOR, " +
                                                                                    "@CFG_TEMPO_SENHA_PREFERENCIAL, " +
                                                                                    "@CFG_ATIVA_SENHA_PREFERENCIAL_MAIS, " +
                                                                                    "@CFG_TEMPO_ENVIO_FENLELOR, " +
                                                                                    "@CFG_PALAVRA_CHAVE_TOTEM, " +
                                                                                    "@CFG_MODO_PRIORIDADE, " +
                                                                                    "@CFG_ZERAR_FILA_AUTOMATICAMENTE, " +
                                                                                    "@CFG_HORARIO_ZERAR_FILA)";

                public const string QueryUpdateGestaoSenha = "UPDATE dbo.tbConfiguracao SET CFG_HABILITA_ATRASAR = @CFG_HABILITA_ATRASAR, CFG_HABILITA_DESISTIR = @CFG_HABILITA_DESISTIR, CFG_OPCAO_ATRASO = @CFG_OPCAO_ATRASO, CFG_SENHA_LIMITE_ABAIXO = @CFG_SENHA_LIMITE_ABAIXO, CFG_SENHA_LIMITE_ACIMA = @CFG_SENHA_LIMITE_ACIMA, CFG_SENHA_ABANDONO = @CFG_SENHA_ABANDONO WHERE CFG_SEQUENCIAL = 1";

                /// <summary>
                /// Writes the ticket codes, the kiosk keyword and the three ticket descriptions of
                /// row 1. The runs of spaces inside the string are layout only and do not change
                /// the statement.
                /// </summary>
                public const string QueryUpdateCodigosSenhas = "UPDATE dbo.tbConfiguracao    SET CFG_COD_SENHA_NORMAL             = @CFG_COD_SENHA_NORMAL,        CFG_COD_SENHA_PREFERENCIAL       = @CFG_COD_SENHA_PREFERENCIAL,        CFG_PALAVRA_CHAVE_TOTEM          = @CFG_PALAVRA_CHAVE_TOTEM,        CFG_DESC_SENHA_NORMAL            = @CFG_DESC_SENHA_NORMAL,        CFG_DESC_SENHA_PREFERENCIAL      = @CFG_DESC_SENHA_PREFERENCIAL,        CFG_DESC_SENHA_PREFERENCIAL_MAIS = @CFG_DESC_SENHA_PREFERENCIAL_MAIS  WHERE CFG_SEQUENCIAL = 1";

                /// <summary>
                /// Sets CFG_MIT_CAST_ATIVO with no WHERE clause, so it writes to every
                /// configuration row; while the table holds only row 1, that is the same thing.
                /// </summary>
                public const string QueryAtualizaEstadoCast = "UPDATE dbo.tbConfiguracao SET CFG_MIT_CAST_ATIVO = @CFG_MIT_CAST_ATIVO";

                public tbConfiguracao()
                {
                    this.Nome = "tbConfiguracao";
                    this.Identity = "CFG_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {

                    /// <summary>
                    /// Names for the columns of QueryInsereConfiguracao, plus columns written only
                    /// by the dedicated updates (the queue-management limits and the ticket
                    /// descriptions), and a few that no query in this class mentions.
                    /// </summary>
                    public const string CFG_SEQUENCIAL = "CFG_SEQUENCIAL";
                    public const string CFG_PASTA_INTEGRACAO = "CFG_PASTA_INTEGRACAO";
                    public const string CFG_DATA = "CFG_DATA";
                    public const string CFG_PROXY = "CFG_PROXY";
                    public const string CFG_PROXY_SERVER = "CFG_PROXY_SERVER";
                    public const string CFG_PROXY_PORT = "CFG_PROXY_PORT";
                    public const string CFG_PROXY_USER = "CFG_PROXY_USER";
                    public const string CFG_PROXY_PASSWORD = "CFG_PROXY_PASSWORD";
                    public const string CFG_TIPO_INTEGRACAO = "CFG_TIPO_INTEGRACAO";
                    public const string CFG_ARQUIVO_ITENS_SMART = "CFG_ARQUIVO_ITENS_SMART";
                    public const string CFG_ARQUIVO_SETORES_SMART = "CFG_ARQUIVO_SETORES_SMART";
                    public const string CFG_CHAVE_CRIPTO_TCP = "CFG_CHAVE_CRIPTO_TCP";
                    public const string CFG_PORTA_TCP = "CFG_PORTA_TCP";
                    public const string CFG_TIPO_ENVIO_SENHA = "CFG_TIPO_ENVIO_SENHA";
                    public const string CFG_UTILIZA_CONTROLE_ACESSO = "CFG_UTILIZA_CONTROLE_ACESSO";
                    public const string CFG_COMPUTADOR_RESPONSAVEL = "CFG_COMPUTADOR_RESPONSAVEL";
                    public const string CFG_SENHA_QTD_DIGITOS = "CFG_SENHA_QTD_DIGITOS";
                    public const string CFG_UTILIZA_PROTOCOLO_ICMP_PLAYERS = "CFG_UTILIZA_PROTOCOLO_ICMP_PLAYERS";

                    // campos para auxiliar na geração sequencial e aleatória de códigos para senhas TX
                    public const string CFG_SENHA_ATUAL = "CFG_SENHA_ATUAL";
                    public const string CFG_SENHA_ANTERIOR = "CFG_SENHA_ANTERIOR";
                    // fim

                    public const string CFG_DESCRITIVO_PERSONALIZADO = "CFG_DESCRITIVO_PERSONALIZADO";

                    // Acrescentado em 14/09/2012;
                    public const string CFG_PORTA_WCF_TCP = "CFG_PORTA_WCF_TCP";

                    // Acrescentado em 02/10/2012
                    public const string CFG_SENHA_DELAY = "CFG_SENHA_DELAY";

                    public const string CFG_HAB_LMP = "CFG_HAB_LMP";
                    public const string CFG_IP_SERVER_LMP = "CFG_IP_SERVER_LMP";
                    public const string CFG_PORTA_SERVER_LMP = "CFG_PORTA_SERVER_LMP";
                    public const string CFG_PROVEDOR_SENHA = "CFG_PROVEDOR_SENHA";
                    public const string CFG_API_PROVEDOR_SENHA = "CFG_API_PROVEDOR_SENHA";
                    public const string CFG_CLIENT_SECRET = "CFG_CLIENT_SECRET";
                    public const string CFG_CLIENT_ID = "CFG_CLIENT_ID";
                    public const string CFG_LOCALARQUIVO = "CFG_LOCALARQUIVO";
                    public const string CFG_IDARQUIVO = "CFG_IDARQUIVO";
                    public const string CFG_ARQUIVO = "CFG_ARQUIVO";
                    public const string CFG_COD_SENHA_NORMAL = "CFG_COD_SENHA_NORMAL";
                    public const string CFG_COD_SENHA_PREFERENCIAL = "CFG_COD_SENHA_PREFERENCIAL";
                    public const string CFG_ATIVA_SENHA_PREFERENCIAL = "CFG_ATIVA_SENHA_PREFERENCIAL";
                    public const string CFG_URL_GERADA = "CFG_URL_GERADA";
                    public const string CFG_LOGIN_FENLELOR = "CFG_LOGIN_FENLELOR";
                    public const string CFG_PASSWORD_FENLELOR = "CFG_PASSWORD_FENLELOR";
                    public const string CFG_TEMPO_SENHA_PREFERENCIAL = "CFG_TEMPO_SENHA_PREFERENCIAL";
                    public const string CFG_ATIVA_SENHA_PREFERENCIAL_MAIS = "CFG_ATIVA_SENHA_PREFERENCIAL_MAIS";
                    public const string CFG_TEMPO_ENVIO_FENLELOR = "CFG_TEMPO_ENVIO_FENLELOR";

                    /* Totem */
                    public const string CFG_PALAVRA_CHAVE_TOTEM = "CFG_PALAVRA_CHAVE_TOTEM";

                    /*MIT-CAST */

                    public const string CFG_MIT_CAST_ATIVO = "CFG_MIT_CAST_ATIVO";

                    /* Gestão Senha*/

                    public const string CFG_HABILITA_ATRASAR = "CFG_HABILITA_ATRASAR";
                    public const string CFG_HABILITA_DESISTIR = "CFG_HABILITA_DESISTIR";
                    public const string CFG_OPCAO_ATRASO = "CFG_OPCAO_ATRASO";
                    public const string CFG_SENHA_LIMITE_ABAIXO = "CFG_SENHA_LIMITE_ABAIXO";
                    public const string CFG_SENHA_LIMITE_ACIMA = "CFG_SENHA_LIMITE_ACIMA";
                    public const string CFG_SENHA_ABANDONO = "CFG_SENHA_ABANDONO";

                    public const string CFG_MODO_PRIORIDADE = "CFG_MODO_PRIORIDADE";
                    public const string CFG_ZERAR_FILA_AUTOMATICAMENTE = "CFG_ZERAR_FILA_AUTOMATICAMENTE";
                    public const string CFG_HORARIO_ZERAR_FILA = "CFG_HORARIO_ZERAR_FILA";

                    // Prefixos senhas
                    public const string CFG_DESC_SENHA_NORMAL = "CFG_DESC_SENHA_NORMAL";
                    public const string CFG_DESC_SENHA_PREFERENCIAL = "CFG_DESC_SENHA_PREFERENCIAL";
                    public const string CFG_DESC_SENHA_PREFERENCIAL_MAIS = "CFG_DESC_SENHA_PREFERENCIAL_MAIS";
                }

            }

            public class tbCfgEspelhoLoja : Componentes.TabelaBase
            {

                /// <summary>
                /// Inserts a mirroring configuration without CEL_SEQUENCIAL, leaving the key to the
                /// database. QueryUpdateCfg then needs that key.
                /// </summary>
                public const string QueryInsereCfg = "INSERT INTO tbCfgEspelhoLoja (CEL_LOJA_PRINCIPAL, CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL, CEL_HABILITA_ATUALIZACAO_MANUAL, CEL_HABILITA_ATUALIZACAO_POR_INTERVALO, CEL_INTERVALO_EM_MIN_ATIVO, CEL_INTERVALO_VARIAVEL_ATIVO, CEL_INTERVALO_EM_MIN, CEL_TEMPO_PRIMEIRO_INTERVALO, CEL_TEMPO_SEGUNDO_INTERVALO, CEL_TEMPO_TERCEIRO_INTERVALO, CEL_HABILITA_ATUALIZACAO_SIMULTANEA, CEL_NUMERO_LOJAS_ATUALIZACAO, CEL_LOJAS_GLOBAL_SELECIONADAS, CEL_CADASTROS_PARA_ESPELHAMENTO, CEL_CAMPOS_ITEM_PARA_IGNORAR) VALUES (@CEL_LOJA_PRINCIPAL, @CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL, @CEL_HABILITA_ATUALIZACAO_MANUAL, @CEL_HABILITA_ATUALIZACAO_POR_INTERVALO, @CEL_INTERVALO_EM_MIN_ATIVO, @CEL_INTERVALO_VARIAVEL_ATIVO, @CEL_INTERVALO_EM_MIN, @CEL_TEMPO_PRIMEIRO_INTERVALO, @CEL_TEMPO_SEGUNDO_INTERVALO, @CEL_TEMPO_TERCEIRO_INTERVALO, @CEL_HABILITA_ATUALIZACAO_SIMULTANEA, @CEL_NUMERO_LOJAS_ATUALIZACAO, @CEL_LOJAS_GLOBAL_SELECIONADAS, @CEL_CADASTROS_PARA_ESPELHAMENTO, @CEL_CAMPOS_ITEM_PARA_IGNORAR);";

                public const string QueryUpdateCfg = "UPDATE tbCfgEspelhoLoja SET CEL_LOJA_PRINCIPAL = @CEL_LOJA_PRINCIPAL, CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL = @CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL, CEL_HABILITA_ATUALIZACAO_MANUAL = @CEL_HABILITA_ATUALIZACAO_MANUAL, CEL_HABILITA_ATUALIZACAO_POR_INTERVALO = @CEL_HABILITA_ATUALIZACAO_POR_INTERVALO, CEL_INTERVALO_EM_MIN_ATIVO = @CEL_INTERVALO_EM_MIN_ATIVO, CEL_INTERVALO_VARIAVEL_ATIVO = @CEL_INTERVALO_VARIAVEL_ATIVO, CEL_INTERVALO_EM_MIN = @CEL_INTERVALO_EM_MIN, CEL_TEMPO_PRIMEIRO_INTERVALO = @CEL_TEMPO_PRIMEIRO_INTERVALO, CEL_TEMPO_SEGUNDO_INTERVALO = @CEL_TEMPO_SEGUNDO_INTERVALO, CEL_TEMPO_TERCEIRO_INTERVALO = @CEL_TEMPO_TERCEIRO_INTERVALO, CEL_HABILITA_ATUALIZACAO_SIMULTANEA = @CEL_HABILITA_ATUALIZACAO_SIMULTANEA, CEL_NUMERO_LOJAS_ATUALIZACAO = @CEL_NUMERO_LOJAS_ATUALIZACAO, CEL_LOJAS_GLOBAL_SELECIONADAS = @CEL_LOJAS_GLOBAL_SELECIONADAS, CEL_CADASTROS_PARA_ESPELHAMENTO = @CEL_CADASTROS_PARA_ESPELHAMENTO, CEL_CAMPOS_ITEM_PARA_IGNORAR = @CEL_CAMPOS_ITEM_PARA_IGNORAR WHERE CEL_SEQUENCIAL = @CEL_SEQUENCIAL;";

                public tbCfgEspelhoLoja()
                {
                    this.Nome = "tbCfgEspelhoLoja";
                    this.Identity = "CEL_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {
                    public const string CEL_SEQUENCIAL = "CEL_SEQUENCIAL";
                    public const string CEL_LOJA_PRINCIPAL = "CEL_LOJA_PRINCIPAL";
                    public const string CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL = "CEL_HABILITA_REPLICACAO_LOJA_PRINCIPAL";
                    public const string CEL_HABILITA_ATUALIZACAO_MANUAL = "CEL_HABILITA_ATUALIZACAO_MANUAL";
                    public const string CEL_HABILITA_ATUALIZACAO_POR_INTERVALO = "CEL_HABILITA_ATUALIZACAO_POR_INTERVALO";
                    public const string CEL_INTERVALO_EM_MIN_ATIVO = "CEL_INTERVALO_EM_MIN_ATIVO";
                    public const string CEL_INTERVALO_VARIAVEL_ATIVO = "CEL_INTERVALO_VARIAVEL_ATIVO";
                    public const string CEL_INTERVALO_EM_MIN = "CEL_INTERVALO_EM_MIN";
                    public const string CEL_TEMPO_PRIMEIRO_INTERVALO = "CEL_TEMPO_PRIMEIRO_INTERVALO";
                    public const string CEL_TEMPO_SEGUNDO_INTERVALO = "CEL_TEMPO_SEGUNDO_INTERVALO";
                    public const string CEL_TEMPO_TERCEIRO_INTERVALO = "CEL_TEMPO_TERCEIRO_INTERVALO";
                    public const string CEL_HABILITA_ATUALIZACAO_SIMULTANEA = "CEL_HABILITA_ATUALIZACAO_SIMULTANEA";
                    public const string CEL_NUMERO_LOJAS_ATUALIZACAO = "CEL_NUMERO_LOJAS_ATUALIZACAO";
                    public const string CEL_LOJAS_GLOBAL_SELECIONADAS = "CEL_LOJAS_GLOBAL_SELECIONADAS";
                    public const string CEL_CADASTROS_PARA_ESPELHAMENTO = "CEL_CADASTROS_PARA_ESPELHAMENTO";
                    public const string CEL_CAMPOS_ITEM_PARA_IGNORAR = "CEL_CAMPOS_ITEM_PARA_IGNORAR";
                }

            }

            public class tbPedidoSincronizacao : Componentes.TabelaBase
            {

                /// <summary>
                /// Creates a sync request. tbHistoricoSincronizacao below has the same columns one
                /// for one under an HS_ prefix, so a request's values can be written there with the
                /// prefix swapped.
                /// </summary>
                public const string QueryInsereCustomizado = "INSERT INTO tbPedidoSincronizacao (PSI_TIPO_DADOS, PSI_SIMULTANEIDADE, PSI_DATA_SOLICITACAO, PSI_SOLICITANTE, PSI_TIPO_PEDIDO, PSI_ID_LOJA_PRINCIPAL, PSI_NUMERO_TENTATIVAS, PSI_SUCESSO_NA_ATUALIZACAO, PSI_DATA_ULTIMA_ATUALIZACAO, PSI_LOJAS_PARA_ESPELHAMENTO, PSI_ULTIMO_INTERVALO_VARIAVEL) VALUES (@PSI_TIPO_DADOS, @PSI_SIMULTANEIDADE, @PSI_DATA_SOLICITACAO, @PSI_SOLICITANTE, @PSI_TIPO_PEDIDO, @PSI_ID_LOJA_PRINCIPAL, @PSI_NUMERO_TENTATIVAS, @PSI_SUCESSO_NA_ATUALIZACAO, @PSI_DATA_ULTIMA_ATUALIZACAO, @PSI_LOJAS_PARA_ESPELHAMENTO, @PSI_ULTIMO_INTERVALO_VARIAVEL)";

                public const string QueryUpdate = "UPDATE tbPedidoSincronizacao SET PSI_TIPO_DADOS = @PSI_TIPO_DADOS, PSI_SIMULTANEIDADE = @PSI_SIMULTANEIDADE, PSI_DATA_SOLICITACAO = @PSI_DATA_SOLICITACAO, PSI_SOLICITANTE = @PSI_SOLICITANTE, PSI_TIPO_PEDIDO = @PSI_TIPO_PEDIDO, PSI_ID_LOJA_PRINCIPAL = @PSI_ID_LOJA_PRINCIPAL, PSI_NUMERO_TENTATIVAS = @PSI_NUMERO_TENTATIVAS, PSI_SUCESSO_NA_ATUALIZACAO = @PSI_SUCESSO_NA_ATUALIZACAO, PSI_DATA_ULTIMA_ATUALIZACAO = @PSI_DATA_ULTIMA_ATUALIZACAO, PSI_LOJAS_PARA_ESPELHAMENTO = @PSI_LOJAS_PARA_ESPELHAMENTO, PSI_ULTIMO_INTERVALO_VARIAVEL = @PSI_ULTIMO_INTERVALO_VARIAVEL WHERE PSI_SEQUENCIAL = @PSI_SEQUENCIAL";

                public tbPedidoSincronizacao()
                {
                    this.Nome = "tbPedidoSincronizacao";
                    this.Identity = "PSI_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {

                    public const string PSI_SEQUENCIAL = "PSI_SEQUENCIAL";
                    public const string PSI_TIPO_DADOS = "PSI_TIPO_DADOS";
                    public const string PSI_SIMULTANEIDADE = "PSI_SIMULTANEIDADE";
                    public const string PSI_DATA_SOLICITACAO = "PSI_DATA_SOLICITACAO";
                    public const string PSI_SOLICITANTE = "PSI_SOLICITANTE";
                    public const string PSI_TIPO_PEDIDO = "PSI_TIPO_PEDIDO";
                    public const string PSI_ID_LOJA_PRINCIPAL = "PSI_ID_LOJA_PRINCIPAL";
                    public const string PSI_NUMERO_TENTATIVAS = "PSI_NUMERO_TENTATIVAS";
                    public const string PSI_SUCESSO_NA_ATUALIZACAO = "PSI_SUCESSO_NA_ATUALIZACAO";
                    public const string PSI_DATA_ULTIMA_ATUALIZACAO = "PSI_DATA_ULTIMA_ATUALIZACAO";
                    public const string PSI_LOJAS_PARA_ESPELHAMENTO = "PSI_LOJAS_PARA_ESPELHAMENTO";
                    public const string PSI_ULTIMO_INTERVALO_VARIAVEL = "PSI_ULTIMO_INTERVALO_VARIAVEL";
                }

            }

            public class tbHistoricoSincronizacao : Componentes.TabelaBase
            {

                /// <summary>
                /// The insert and update mirror tbPedidoSincronizacao column for column. The table
                /// name is bracketed and schema-qualified, which SQL Server resolves to the same
                /// table as the plain name in dbo.
                /// </summary>
                public const string QueryInsere = "INSERT INTO [dbo].[tbHistoricoSincronizacao] (HS_TIPO_DADOS, HS_SIMULTANEIDADE, HS_DATA_SOLICITACAO, HS_SOLICITANTE, HS_TIPO_PEDIDO, HS_ID_LOJA_PRINCIPAL, HS_NUMERO_TENTATIVAS, HS_SUCESSO_NA_ATUALIZACAO, HS_DATA_ULTIMA_ATUALIZACAO, HS_LOJAS_PARA_ESPELHAMENTO, HS_ULTIMO_INTERVALO_VARIAVEL) VALUES (@HS_TIPO_DADOS, @HS_SIMULTANEIDADE, @HS_DATA_SOLICITACAO, @HS_SOLICITANTE, @HS_TIPO_PEDIDO, @HS_ID_LOJA_PRINCIPAL, @HS_NUMERO_TENTATIVAS, @HS_SUCESSO_NA_ATUALIZACAO, @HS_DATA_ULTIMA_ATUALIZACAO, @HS_LOJAS_PARA_ESPELHAMENTO, @HS_ULTIMO_INTERVALO_VARIAVEL)";

                public const string QueryUpdate = "UPDATE [dbo].[tbHistoricoSincronizacao] SET HS_TIPO_DADOS = @HS_TIPO_DADOS, HS_SIMULTANEIDADE = @HS_SIMULTANEIDADE, HS_DATA_SOLICITACAO = @HS_DATA_SOLICITACAO, HS_SOLICITANTE = @HS_SOLICITANTE, HS_TIPO_PEDIDO = @HS_TIPO_PEDIDO, HS_ID_LOJA_PRINCIPAL = @HS_ID_LOJA_PRINCIPAL, HS_NUMERO_TENTATIVAS = @HS_NUMERO_TENTATIVAS, HS_SUCESSO_NA_ATUALIZACAO = @HS_SUCESSO_NA_ATUALIZACAO, HS_DATA_ULTIMA_ATUALIZACAO = @HS_DATA_ULTIMA_ATUALIZACAO, HS_LOJAS_PARA_ESPELHAMENTO = @HS_LOJAS_PARA_ESPELHAMENTO, HS_ULTIMO_INTERVALO_VARIAVEL = @HS_ULTIMO_INTERVALO_VARIAVEL WHERE HS_SEQUENCIAL = @HS_SEQUENCIAL";

                public tbHistoricoSincronizacao()
                {
                    this.Nome = "tbHistoricoSincronizacao";
                    this.Identity = "HS_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {

                    public const string HS_SEQUENCIAL = "HS_SEQUENCIAL";
                    public const string HS_TIPO_DADOS = "HS_TIPO_DADOS";
                    public const string HS_SIMULTANEIDADE = "HS_SIMULTANEIDADE";
                    public const string HS_DATA_SOLICITACAO = "HS_DATA_SOLICITACAO";
                    public const string HS_SOLICITANTE = "HS_SOLICITANTE";
                    public const string HS_TIPO_PEDIDO = "HS_TIPO_PEDIDO";
                    public const string HS_ID_LOJA_PRINCIPAL = "HS_ID_LOJA_PRINCIPAL";
                    public const string HS_NUMERO_TENTATIVAS = "HS_NUMERO_TENTATIVAS";
                    public const string HS_SUCESSO_NA_ATUALIZACAO = "HS_SUCESSO_NA_ATUALIZACAO";
                    public const string HS_DATA_ULTIMA_ATUALIZACAO = "HS_DATA_ULTIMA_ATUALIZACAO";
                    public const string HS_LOJAS_PARA_ESPELHAMENTO = "HS_LOJAS_PARA_ESPELHAMENTO";
                    public const string HS_ULTIMO_INTERVALO_VARIAVEL = "HS_ULTIMO_INTERVALO_VARIAVEL";
                }

            }

            public class tbConfiguracaoSenhaIntercalada : Componentes.TabelaBase
            {
                /// <summary>
                /// Writes the single interleaving row with CSI_SEQUENCIAL fixed at 1, holding one
                /// count per ticket type plus a date. QueryUpdateConfiguracao on the next line
                /// targets that same row 1.
                /// </summary>
                public const string QueryInsereConfiguracao = "INSERT INTO tbConfiguracaoSenhaIntercalada( " +
                                                                                    "CSI_SEQUENCIAL,CSI_SENHAS_NORMAIS,CSI_SENHAS_PREFERENCIAIS,CSI_SENHAS_PREFERENCIAIS_MAIS,CSI_DATA) " +
                                                     "VALUES (1,@CSI_SENHAS_NORMAIS,@CSI_SENHAS_PREFERENCIAIS, @CSI_SENHAS_PREFERENCIAIS_MAIS,@CSI_DATA)";

                public const string QueryUpdateConfiguracao = "UPDATE tbConfiguracaoSenhaIntercalada SET CSI_SENHAS_NORMAIS = @CSI_SENHAS_NORMAIS, CSI_SENHAS_PREFERENCIAIS = @CSI_SENHAS_PREFERENCIAIS, CSI_SENHAS_PREFERENCIAIS_MAIS = @CSI_SENHAS_PREFERENCIAIS_MAIS, CSI_DATA = @CSI_DATA WHERE CSI_SEQUENCIAL = 1";

                public tbConfiguracaoSenhaIntercalada()
                {
                    this.Nome = "tbConfiguracaoSenhaIntercalada";
                    this.Identity = "CSI_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {
                    public const string CSI_SEQUENCIAL = "CSI_SEQUENCIAL";
                    public const string CSI_SENHAS_NORMAIS = "CSI_SENHAS_NORMAIS";
                    public const string CSI_SENHAS_PREFERENCIAIS = "CSI_SENHAS_PREFERENCIAIS";
                    public const string CSI_SENHAS_PREFERENCIAIS_MAIS = "CSI_SENHAS_PREFERENCIAIS_MAIS";
                    public const string CSI_DATA = "CSI_DATA";
                }
            }

            public class tbTabelaPreco : Componentes.TabelaBase
            {
                /// <summary>
                /// IDENTITY_INSERT pair and full delete for price tables, following the same
                /// ordering rule described at tbCartaz.
                /// </summary>
                public const string QueryAtivaIdentity = "SET IDENTITY_INSERT tbTabelaPreco ON;";
                public const string QueryDesativaIdentity = "SET IDENTITY_INSERT tbTabelaPreco OFF;";
                public const string QueryApagaTodosRegistros = "DELETE FROM tbTabelaPreco";

                public tbTabelaPreco()
                {
                    this.Nome = "tbTabelaPreco";
                    this.Identity = "TPR_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {
                    public const string TPR_SEQUENCIAL = "TPR_SEQUENCIAL";
                    public const string TPR_CODIGO = "TPR_CODIGO";
                    public const string TPR_DESCRICAO = "TPR_DESCRICAO";
                    public const string TPR_IMAGEM_FUNDO = "TPR_IMAGEM_FUNDO";
                    public const string TPR_IMAGEM_TITULO = "TPR_IMAGEM_TITULO";
                    public const string TPR_IMAGEM_FUNDO_MITPW = "TPR_IMAGEM_FUNDO_MITPW";
                    public const string TPR_NUM_COLUNAS = "TPR_NUM_COLUNAS";
                    public const string TPR_ORDENACAO = "TPR_ORDENACAO";
                    public const string TPR_DESTACA_PROMOCAO = "TPR_DESTACA_PROMOCAO";
                    public const string TPR_DATA = "TPR_DATA";
                    public const string TPR_FONTE_DESTAQUE = "TPR_FONTE_DESTAQUE";
                    public const string TPR_TAMANHO_FONTE_DESTAQUE = "TPR_TAMANHO_FONTE_DESTAQUE";
                    public const string TPR_COR_FONTE_DESTAQUE = "TPR_COR_FONTE_DESTAQUE";
                    public const string TPR_ESTILO_FONTE_DESTAQUE = "TPR_ESTILO_FONTE_DESTAQUE";
                    public const string TPR_COR_FONTE_PADRAO = "TPR_COR_FONTE_PADRAO";
                    public const string TPR_EXIBIR_PRECO_PROMOCIONAL = "TPR_EXIBIR_PRECO_PROMOCIONAL";
                    public const string TPR_NUM_LINHAS = "TPR_NUM_LINHAS";
                    public const string TPR_COR_CABECALHO = "TPR_COR_CABECALHO";
                    public const string TPR_COR_LINHA_DEGRADE = "TPR_COR_LINHA_DEGRADE";
                    public const string TPR_COR_FUNDO_CABECALHO = "TPR_COR_FUNDO_CABECALHO";
                    public const string TPR_COR_FUNDO_LINHA_ALTERNADA = "TPR_COR_FUNDO_LINHA_ALTERNADA";
                    public const string TPR_ATIVA_DEGRADE = "TPR_ATIVA_DEGRADE";
                    public const string ARQ_SEQUENCIAL = "ARQ_SEQUENCIAL";
                    public const string ARQ_MITPW_SEQUENCIAL = "ARQ_MITPW_SEQUENCIAL";
                    public const string ARQ_TITULO_SEQUENCIAL = "ARQ_TITULO_SEQUENCIAL";
                    public const string TPR_TIPO_TABELA = "TPR_TIPO_TABELA";
                    public const string TPR_ATIVA_TITULO = "TPR_ATIVA_TITULO";
                    public const string TPR_DESC_TITULO = "TPR_DESC_TITULO";
                    public const string TPR_ALINHAMENTO_TITULO = "TPR_ALINHAMENTO_TITULO";
                    public const string TPR_COR_FUNDO_TITULO = "TPR_COR_FUNDO_TITULO";
                    public const string TPR_COR_FUNDO_TEXTO = "TPR_COR_FUNDO_TEXTO";
                    public const string TPR_ATIVA_DEGRADE_TITULO = "TPR_ATIVA_DEGRADE_TITULO";
                    public const string TPR_FONTE_CABECALHO = "TPR_FONTE_CABECALHO";
                    public const string TPR_TAMANHO_FONTE_CABECALHO = "TPR_TAMANHO_FONTE_CABECALHO";
                    public const string TPR_ESTILO_FONTE_CABECALHO = "TPR_ESTILO_FONTE_CABECALHO";
                    public const string TPR_FONTE_PROMOCAO = "TPR_FONTE_PROMOCAO";
                    public const string TPR_TAMANHO_FONTE_PROMOCAO = "TPR_TAMANHO_FONTE_PROMOCAO";
                    public const string TPR_ESTILO_FONTE_PROMOCAO = "TPR_ESTILO_FONTE_PROMOCAO";
                    public const string TPR_FONTE_TITULO = "TPR_FONTE_TITULO";
                    public const string TPR_TAMANHO_FONTE_TITULO = "TPR_TAMANHO_FONTE_TITULO";
                    public const string TPR_ESTILO_FONTE_TITULO = "TPR_ESTILO_FONTE_TITULO";
                    public const string TPR_MODO_LEGADO = "TPR_MODO_LEGADO";
                }
            }

            public class tbNoticia : Componentes.TabelaBase
            {
                public const string QueryApagaTodosRegistros = "DELETE FROM tbNoticia";
                public const string QueryAtivaIdentity = "SET IDENTITY_INSERT tbNoticia ON;";
                public const string QueryDesativaIdentity = "SET IDENTITY_INSERT tbNoticia OFF;";
                public const string QueryAtualizaLocal = "UPDATE tbNoticia SET NTC_IMAGEM = @NTC_IMAGEM WHERE NTC_SEQUENCIAL = @NTC_SEQUENCIAL";

                public tbNoticia()
                {
                    this.Nome = "tbNoticia";
                    this.Identity = "NTC_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {
                    public const string NTC_SEQUENCIAL = "NTC_SEQUENCIAL";
                    public const string NTC_CODIGO = "NTC_CODIGO";
                    public const string NTC_TITULO = "NTC_TITULO";
                    public const string NTC_TIPO = "NTC_TIPO";
                    public const string NTC_RSS = "NTC_RSS";
                    public const string NTC_FILTRO = "NTC_FILTRO";
                    public const string NTC_TEXTO = "NTC_TEXTO";
                    public const string NTC_IMAGEM = "NTC_IMAGEM";
                    public const string NTC_DATA = "NTC_DATA";
                    public const string NTC_INTERVALO_ATUALIZACAO_RSS = "NTC_INTERVALO_ATUALIZACAO_RSS";
                    public const string NTC_ENCODING_RSS = "NTC_ENCODING_RSS";
                    public const string NTC_VELOCIDADE = "NTC_VELOCIDADE";
                    public const string ARQ_SEQUENCIAL = "ARQ_SEQUENCIAL";

                }

            }

            public class tbCategoriaLog : Componentes.TabelaBase
            {
                public tbCategoriaLog()
                {
                    this.Nome = "tbCategoriaLog";
                    this.Identity = "CLG_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                public struct CAMPOS
                {
                    public const string CLG_SEQUENCIAL = "CLG_SEQUENCIAL";
                    public const string CLG_COD_TRAD_DESCRICAO = "CLG_COD_TRAD_DESCRICAO";
                    public const string CLG_DESCRICAO = "CLG_DESCRICAO";
                    public const string CLG_EXIBE_MSG = "CLG_EXIBE_MSG";
                    public const string CLG_QTDE_DIAS_ANTES_APAGAR = "CLG_QTDE_DIAS_ANTES_APAGAR";
                }

            }

            public class tbMITStatus : Componentes.TabelaBase
            {
                public tbMITStatus()
                {
                    this.Nome = "tbMITStatus";
                    this.Identity = "MIT_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    // ChaveIdentity is false here. The key MIT_SEQUENCIAL is written explicitly by
                    // QueryInsereAtualizaStatus, which takes it from tbMIT.
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "Não foi implementado";
                }


                public const string QueryInsereAtualizaStatus = "if exists(select MIT_SEQUENCIAL from tbMIT where MIT_SEQUENCIAL = @MIT_SEQUENCIAL)  BEGIN  if not exists(select MIT_SEQUENCIAL from tbMITStatus where MIT_SEQUENCIAL = @MIT_SEQUENCIAL)  insert into tbMITStatus(MIT_SEQUENCIAL, MTS_DESCRICAO, MTS_DATA, MTS_ATUALIZADO, MIT_VERSAO) values(@MIT_SEQUENCIAL, @MTS_DESCRICAO, getdate(), @MTS_ATUALIZADO, @MIT_VERSAO)  else  update tbMITStatus set MTS_DESCRICAO = @MTS_DESCRICAO ,MTS_DATA =  @MTS_DATA , MTS_ATUALIZADO = @MTS_ATUALIZADO, MIT_VERSAO = @MIT_VERSAO where MIT_SEQUENCIAL = @MIT_SEQUENCIAL  END ";



                public struct CAMPOS
                {
                    public const string MIT_SEQUENCIAL = "MIT_SEQUENCIAL";
                    public const string MTS_DESCRICAO = "MTS_DESCRICAO";
                    public const string MTS_DATA = "MTS_DATA";
                    public const string MTS_ATUALIZADO = "MTS_ATUALIZADO";
                    public const string MIT_VERSAO = "MIT_VERSAO";
                }

            }

            public class tbMitBalancas : Componentes.TabelaBase
            {
                public tbMitBalancas()
                {
                    this.Nome = "tbMitBalancas";
                    this.Identity = "MIB_sequencial";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// {0} takes a MIT_SEQUENCIAL value: Format with 4 lists that MIT's scale links,
                /// ordered by bal_codigo.
                /// </summary>
                public const string QuerySelecionaPorMITOrdemBalanca = "select * from tbMitBalancas  where mit_sequencial = {0} order by bal_codigo";

                /// <summary>
                /// Deletes all scale links of the MIT given in {0}; a MIT with none deletes
                /// nothing.
                /// </summary>
                public const string QueryApagaPorMIT = "delete from tbMitBalancas where mit_sequencial = {0} ";

                /// <summary>
                /// Returns the MIT rows linked to the scale code in {0}, joined to their link rows,
                /// so columns from both tables come back.
                /// </summary>
                public const string QuerySelecionaMITPlayersPorBalanca = "select * from tbMit inner join tbMitbalancas  on tbMitbalancas.mit_sequencial = tbMit.mit_sequencial and tbMitBalancas.bal_codigo = {0}";

                /// <summary>
                /// DELETE without FROM is valid T-SQL; this removes every link row.
                /// </summary>
                public const string ApagaTodosRegistros = "DELETE tbMitbalancas";



                public struct CAMPOS
                {
                    public const string MIT_SEQUENCIAL = "MIT_SEQUENCIAL";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string MIB_SEQUENCIAL = "MIB_SEQUENCIAL";
                }
            }

            public class tbMitLightBalancas : Componentes.TabelaBase
            {
                /// <summary>
                /// Returns the Player Light devices linked to the scale code in {0}, together with
                /// the link columns. The verbatim string keeps its line breaks, which SQL Server
                /// treats as whitespace.
                /// </summary>
                public const string QuerySelecionaMITPlayersLightPorBalanca = @"
                            select * from 
                                tbMitPlayerLight 
                                inner join 
                                tbMitLightBalancas  
                                    on tbMitLightBalancas.MPL_SEQUENCIAL = tbMitPlayerLight.MPL_SEQUENCIAL 
                                    and tbMitLightBalancas.BAL_CODIGO = {0}";

                /// <summary>
                /// Returns the department name of the scale in {0}, read with nolock. There is no
                /// row when the scale or its department does not exist.
                /// </summary>
                public const string QuerySelecionaNomeDeptoPorBalanca = @"
                            select DPT_NOME 
                            from 
                                tbBalanca(nolock) bal 
                                inner join tbDepartamento(nolock) dpt 
                                    on bal.DPT_SEQUENCIAL = dpt.DPT_SEQUENCIAL 
                            where 
                                bal.BAL_CODIGO = {0}";

                public const string ApagaTodosRegistros = "DELETE tbMitLightBalancas";
                /// <summary>
                /// {0} takes an MPL_SEQUENCIAL value, and the links come back ordered by
                /// bal_codigo.
                /// </summary>
                public const string QuerySelecionaPorMITOrdemBalanca = "select * from tbMitLightBalancas  where mpl_sequencial = {0} order by bal_codigo";
                public const string QueryApagaPorMITLight = "delete from tbMitLightBalancas where mpl_sequencial = {0} ";
                public const string QuerySelecionaMITPlayerLightPorBalanca = "select * from tbMitPlayerLight inner join tbMitLightBalancas  on tbMitLightBalancas.mpl_sequencial = tbMitPlayerLight.mpl_sequencial and tbMitLightBalancas.bal_codigo = {0}";

                public tbMitLightBalancas()
                {
                    this.Nome = "tbMitLightBalancas";
                    this.Identity = "MLB_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// CONSTANTES derives from CAMPOS, so the same constants can be read as
                /// CONSTANTES.MPL_SEQUENCIAL; C# resolves static members through a derived class
                /// name. CAMPOS has to be a class rather than a struct for this, because structs
                /// cannot be inherited.
                /// </summary>
                public class CONSTANTES : CAMPOS { }

                public class CAMPOS
                {
                    public const string MPL_SEQUENCIAL = "MPL_SEQUENCIAL";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string MLB_SEQUENCIAL = "MLB_SEQUENCIAL";
                }
            }

            public class tbPoliticaSegurancaUser : Componentes.TabelaBase
            {
                public tbPoliticaSegurancaUser()
                {
                    this.Nome = "tbPoliticaSegurancaUser";
                    this.Identity = "PSU_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public struct CAMPOS
                {
                    public const string PSU_CODIGO = "PSU_CODIGO";
                    public const string PSU_DESCRICAO = "PSU_DESCRICAO";
                    public const string PSU_DATA = "PSU_DATA";
                    public const string PSU_EXPIRAR_SENHA = "PSU_EXPIRAR_SENHA";
                    public const string PSU_DIAS_EXPIRAR = "PSU_DIAS_EXPIRAR";
                    public const string PSU_AVISA_EXPIRACAO = "PSU_AVISA_EXPIRACAO";
                    public const string PSU_DIAS_ANTECEDENCIA = "PSU_DIAS_ANTECEDENCIA";
                    public const string PSU_TAMANHO_MINIMO = "PSU_TAMANHO_MINIMO";
                    public const string PSU_NAO_PERMITE_RECADASTRAR = "PSU_NAO_PERMITE_RECADASTRAR";
                    public const string PSU_NUMERO_SENHAS = "PSU_NUMERO_SENHAS";
                    public const string PSU_NAO_PERMITIR_RECADASTRO_DIA = "PSU_NAO_PERMITIR_RECADASTRO_DIA";
                    public const string PSU_CARACTERE_MAISCULO_MINUSCULO = "PSU_CARACTERE_MAISCULO_MINUSCULO";
                    public const string PSU_SENHA_ALFA = "PSU_SENHA_ALFA";
                    public const string PSU_RECADASTRAR_APOS_PRIMEIRO_ACESSO = "PSU_RECADASTRAR_APOS_PRIMEIRO_ACESSO";
                    public const string PSU_NUMERO_TENTATIVAS = "PSU_NUMERO_TENTATIVAS";
                }
            }

            public class tbTipoAcesso : Componentes.TabelaBase
            {
                public const string QueryConsultaPorCodigoUsuario = "SELECT tbTipoAcesso.* FROM tbPerfilUsuario INNER JOIN tbPerfisDoUsuario ON tbPerfilUsuario.PRF_SEQUENCIAL = tbPerfisDoUsuario.PRF_SEQUENCIAL INNER JOIN tbAcessosPerfil ON tbPerfilUsuario.PRF_SEQUENCIAL = tbAcessosPerfil.PRF_SEQUENCIAL INNER JOIN tbTipoAcesso ON tbAcessosPerfil.TAC_SEQUENCIAL = tbTipoAcesso.TAC_SEQUENCIAL WHERE tbPerfisDoUsuario.USR_SEQUENCIAL = @USR_SEQUENCIAL";

                public tbTipoAcesso()
                {
                    this.Nome = "tbTipoAcesso";
                    this.Identity = "TAC_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    // ChaveIdentity is false here, unlike most tables in this file.
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "";
                }

                public struct CAMPOS
                {
                    public const string TAC_SEQUENCIAL = "TAC_SEQUENCIAL";
                    public const string TAC_DESCRICAO = "TAC_DESCRICAO";
                    public const string TAC_DATA = "TAC_DATA";
                }
            }

            public class tbUsuario : Componentes.TabelaBase
            {
                public tbUsuario()
                {
                    this.Nome = "tbUsuario";
                    this.Identity = "USR_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// Returns the whole user row for a login, or no row for an unknown one. The other
                /// queries in this class also match on the login, not the key.
                /// </summary>
                public const string QUERY_SELECIONA_POR_LOGIN = "Select * from tbUsuario where USR_LOGIN = @USR_LOGIN";

                public const string QUERY_ATUALIZAR_ESTADO = "Update tbusuario set usr_estado = @USR_ESTADO where usr_login = @USR_LOGIN";

                /// <summary>
                /// Adds one failed attempt. If USR_QTDE_TENTATIVAS is NULL, the sum is NULL too, so
                /// the column stays NULL.
                /// </summary>
                public const string QUERY_INCREMENTA_ACESSOS_INVALIDO = "Update tbusuario set USR_QTDE_TENTATIVAS = USR_QTDE_TENTATIVAS + 1 where usr_login = @USR_LOGIN";

                /// <summary>
                /// Resets the failed-attempt counter to 0 for one login.
                /// </summary>
                public const string QUERY_ZERA_ACESSO_INVALIDO = "Update tbusuario set USR_QTDE_TENTATIVAS = 0 where usr_login = @USR_LOGIN";

                /// <summary>
                /// Stamps the last access with the database server's clock rather than the
                /// client's.
                /// </summary>
                public const string QUERY_ATUALIZA_DATA_ULTIMO_ACESSO = "Update tbusuario set USR_DATA_ULTIMO_ACESSO = getDate() where usr_login = @USR_LOGIN";

                /// <summary>
                /// Writes the new USR_SENHA value and stamps USR_DATA_TROCA_SENHA with the server's
                /// clock in a single statement, so both change together.
                /// </summary>
                public const string QUERY_ATUALIZAR_SENHA_E_DATA_TROCA_SENHA = "Update tbusuario set USR_DATA_TROCA_SENHA = getDate(), USR_SENHA = @USR_SENHA where (usr_login = @USR_LOGIN)";

                public struct CAMPOS
                {
                    public const string USR_SEQUENCIAL = "USR_SEQUENCIAL";
                    public const string USR_LOGIN = "USR_LOGIN";
                    public const string USR_SENHA = "USR_SENHA";
                    public const string USR_INFORMACAO = "USR_INFORMACAO";
                    public const string USR_ESTADO = "USR_ESTADO";
                    public const string USR_DATA = "USR_DATA";
                    public const string USR_NOME = "USR_NOME";
                    public const string USR_EMAIL = "USR_EMAIL";
                    public const string PSU_CODIGO = "PSU_CODIGO";
                    public const string USR_DATA_ULTIMO_ACESSO = "USR_DATA_ULTIMO_ACESSO";
                    public const string USR_DATA_TROCA_SENHA = "USR_DATA_TROCA_SENHA";
                    public const string USR_QTDE_TENTATIVAS = "USR_QTDE_TENTATIVAS";
                }
            }

            public class tbPerfilUsuario : Componentes.TabelaBase
            {
                public tbPerfilUsuario()
                {
                    this.Nome = "tbPerfilUsuario";
                    this.Identity = "PRF_SEQUENCIAL";
                    // CampoCodigoTabela is PRF_CODIGO rather than the key column, so whatever
                    // TabelaBase does with it works on the profile code here.
                    this.CampoCodigoTabela = "PRF_CODIGO";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// Name of the computed column that QUERY_PERFIS_USUARIO returns, so it can be read
                /// by name. QUERY_SELECIONA_ACESSOS_POR_PERFIL uses the same alias.
                /// </summary>
                public const string ACESSO_CALCULADO_PEFFIL_USUARIO = "Associado";

                public const string QUERY_PERFIS_USUARIO = "SELECT *, Isnull((select 'S' from tbPerfisDoUsuario where usr_sequencial = @usr_sequencial and prf_sequencial = tbPerfilUsuario.prf_sequencial), 'N') as Associado from tbPerfilUsuario where PRF_ESTADO = 1 ";

                public struct CAMPOS
                {
                    public const string PRF_SEQUENCIAL = "PRF_SEQUENCIAL";
                    public const string PRF_CODIGO = "PRF_CODIGO";
                    public const string PRF_DESCRICAO = "PRF_DESCRICAO";
                    public const string PRF_DATA = "PRF_DATA";
                    public const string PRF_ESTADO = "PRF_ESTADO";
                }
            }

            public class tbPerfisDoUsuario : Componentes.TabelaBase
            {
                public tbPerfisDoUsuario()
                {
                    this.Nome = "tbPerfisDoUsuario";
                    this.Identity = "PUS_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// Removes all profile links of one user; a user with none deletes nothing.
                /// </summary>
                public const string QUERY_EXCLUI_PERFIS_USER = "delete FROM tbPerfisDoUsuario WHERE usr_sequencial = @usr_sequencial ";

                public struct CAMPOS
                {
                    public const string PUS_SEQUENCIAL = "PUS_SEQUENCIAL";
                    public const string USR_SEQUENCIAL = "USR_SEQUENCIAL";
                    public const string PRF_SEQUENCIAL = "PRF_SEQUENCIAL";
                }
            }

            public class tbAcessosPerfil : Componentes.TabelaBase
            {

                public tbAcessosPerfil()
                {
                    this.Nome = "tbAcessosPerfil";
                    this.Identity = "APR_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public const string QUERY_SELECIONA_ACESSOS_POR_PERFIL = "select tbTipoAcesso.*, Isnull((select 'S' from tbAcessosPerfil         where TAC_SEQUENCIAL  = tbTipoAcesso.TAC_SEQUENCIAL and         PRF_SEQUENCIAL = @PRF_SEQUENCIAL), 'N') as Associado from tbTipoAcesso order by  tbTipoAcesso.tac_descricao ";

                /// <summary>
                /// Removes every access grant of one profile.
                /// </summary>
                public const string QUERY_EXCLUI_POR_CODIGO_PERFIL = "DELETE FROM tbAcessosPerfil WHERE PRF_SEQUENCIAL = @PRF_SEQUENCIAL";

                public struct CAMPOS
                {
                    public const string APR_SEQUENCIAL = "APR_SEQUENCIAL";
                    public const string PRF_SEQUENCIAL = "PRF_SEQUENCIAL";
                    public const string TAC_SEQUENCIAL = "TAC_SEQUENCIAL";
                    public const string APR_DATA = "APR_DATA";
                }
            }

            public class tbHistoricoSenhasUsuario : Componentes.TabelaBase
            {
                public tbHistoricoSenhasUsuario()
                {
                    this.Nome = "tbHistoricoSenhasUsuario";
                    this.Identity = "HSU_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// Returns a user's previous passwords, newest HSU_DATA first, found by joining on
                /// the login. Columns of both tables come back.
                /// </summary>
                public const string QUERY_SELECIONA_POR_LOGIN = "Select * from tbHistoricoSenhasUsuario hist inner join tbUsuario usu on usu.Usr_Sequencial = hist.Usr_Sequencial and usu.Usr_Login = @USR_LOGIN Order by HSU_DATA desc";

                public struct CAMPOS
                {
                    public const string HSU_SEQUENCIAL = "HSU_SEQUENCIAL";
                    public const string HSU_SENHA_ANTERIOR = "HSU_SENHA_ANTERIOR";
                    public const string HSU_DATA = "HSU_DATA";
                    public const string USR_SEQUENCIAL = "USR_SEQUENCIAL";
                }
            }

            public class tbConteudoWeb : Componentes.TabelaBase
            {
                public const string QUERY_CONTEUDO_WEB_POR_GRADE = "SELECT DISTINCT tbConteudoWEB.* FROM tbConteudoWEB INNER JOIN tbConteudoGrade ON tbConteudoWEB.WEB_SEQUENCIAL = tbConteudoGrade.WEB_SEQUENCIAL AND grd_sequencial = @GRD_SEQUENCIAL";

                /// <summary>
                /// Inserts web content with neither WEB_SEQUENCIAL nor ARQ_SEQUENCIAL.
                /// QUERY_INSERE_CONTEUDO_WEB below is the same statement with ARQ_SEQUENCIAL added.
                /// </summary>
                public const string QUERY_INSERE_CUSTOMIZADO = "INSERT INTO tbConteudoWeb (WEB_CODIGO, WEB_DESCRICAO, WEB_LOCAL, WEB_DATA, WEB_ARQ_PRINCIPAL, WEB_TIPO, WEB_LINK ) VALUES (@WEB_CODIGO, @WEB_DESCRICAO, @WEB_LOCAL, @WEB_DATA, @WEB_ARQ_PRINCIPAL, @WEB_TIPO, @WEB_LINK )";
                public const string QUERY_APAGA_REGISTROS = "DELETE FROM tbConteudoWeb";
                public const string QUERY_ATIVA_IDENTITY = "SET IDENTITY_INSERT tbConteudoWeb ON";
                public const string QUERY_DESATIVA_IDENTITY = "SET IDENTITY_INSERT tbConteudoWeb OFF";
                public const string QUERY_ATUALIZA_LOCAL = "UPDATE tbConteudoWeb SET WEB_LOCAL = @WEB_LOCAL WHERE WEB_SEQUENCIAL = @WEB_SEQUENCIAL";
                public const string QUERY_INSERE_CONTEUDO_WEB = "INSERT INTO tbConteudoWeb (WEB_CODIGO, WEB_DESCRICAO, WEB_LOCAL, WEB_DATA, WEB_ARQ_PRINCIPAL, WEB_TIPO, WEB_LINK, ARQ_SEQUENCIAL ) VALUES (@WEB_CODIGO, @WEB_DESCRICAO, @WEB_LOCAL, @WEB_DATA, @WEB_ARQ_PRINCIPAL, @WEB_TIPO, @WEB_LINK, @ARQ_SEQUENCIAL )";

                public tbConteudoWeb()
                {
                    this.Nome = "tbConteudoWeb";
                    this.Identity = "WEB_SEQUENCIAL";
                    // CampoCodigoTabela is WEB_CODIGO, a column separate from the key
                    // WEB_SEQUENCIAL.
                    this.CampoCodigoTabela = "WEB_CODIGO";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public struct CAMPOS
                {
                    public const string WEB_SEQUENCIAL = "WEB_SEQUENCIAL";
                    public const string WEB_CODIGO = "WEB_CODIGO";
                    public const string WEB_DESCRICAO = "WEB_DESCRICAO";
                    public const string WEB_LOCAL = "WEB_LOCAL";
                    public const string WEB_DATA = "WEB_DATA";
                    public const string WEB_ARQ_PRINCIPAL = "WEB_ARQ_PRINCIPAL";
                    public const string WEB_TIPO = "WEB_TIPO";
                    public const string WEB_LINK = "WEB_LINK";
                    public const string ARQ_SEQUENCIAL = "ARQ_SEQUENCIAL";
                }

            }

            public class tbVersaoMitPlayer : Componentes.TabelaBase
            {
                public tbVersaoMitPlayer()
                {
                    this.Nome = "tbVersaoMitPlayer";
                    this.Identity = "VMP_SEQUENCIAL";
                    this.CampoCodigoTabela = "VMP_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public struct CAMPOS
                {
                    public const string VMP_SEQUENCIAL = "VMP_SEQUENCIAL";
                    public const string VMP_MIT_PLAYER_VERSAO = "VMP_MIT_PLAYER_VERSAO";
                    public const string VMP_DATA_ATUALIZACAO = "VMP_DATA_ATUALIZACAO";
                    public const string VMP_MIT_PLAYERW_VERSAO = "VMP_MIT_PLAYERW_VERSAO";
                    public const string VMP_DATA_ATUALIZACAO_MITW = "VMP_DATA_ATUALIZACAO_MITW";
                    public const string VMP_MIT_CAST_EASY_VERSAO = "VMP_MIT_CAST_EASY_VERSAO";
                    public const string VMP_MIT_CAST_PRO_VERSAO = "VMP_MIT_CAST_PRO_VERSAO";
                }
            }

            public class tbUF : Componentes.TabelaBase
            {
                public tbUF()
                {
                    this.Nome = "tbUF";
                    this.Identity = "UF_CODIGO";
                    this.CampoCodigoTabela = "UF_CODIGO";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public struct CAMPOS
                {
                    public const string UF_CODIGO = "UF_CODIGO";
                    public const string UF_DESCRICAO = "UF_DESCRICAO";
                    public const string UF_SIGLA = "UF_SIGLA";
                }
            }

            public class tbCidade : Componentes.TabelaBase
            {
                public tbCidade()
                {
                    this.Nome = "tbCidade";
                    this.Identity = "CID_CODIGO";
                    this.CampoCodigoTabela = "CID_CODIGO";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// Returns the cities of one state, ordered by name.
                /// </summary>
                public const string QUERY_CIDADES_POR_ESTADO = "SELECT tbCidade.* FROM tbCidade WHERE  tbCidade.CID_UF_CODIGO = @CID_UF_CODIGO ORDER BY tbCidade.CID_NOME";

                /// <summary>
                /// The same list, limited to cities that have no CID_COD_CPTEC yet.
                /// </summary>
                public const string QUERY_CIDADES_POR_ESTADO_SEM_CODIGO_CPTEC = "SELECT tbCidade.* FROM tbCidade WHERE  tbCidade.CID_UF_CODIGO = @CID_UF_CODIGO AND tbCidade.CID_COD_CPTEC IS NULL ORDER BY tbCidade.CID_NOME ";

                public struct CAMPOS
                {
                    public const string CID_CODIGO = "CID_CODIGO";
                    public const string CID_NOME = "CID_NOME";
                    public const string CID_UF_CODIGO = "CID_UF_CODIGO";
                    public const string CID_COD_INMET = "CID_COD_INMET";
                    public const string CID_COD_CPTEC = "CID_COD_CPTEC";
                }
            }

            public class tbListaMusica : Componentes.TabelaBase
            {
                public tbListaMusica()
                {
                    this.Nome = "tbListaMusica";
                    this.Identity = "LTM_SEQUENCIAL";
                    this.CampoCodigoTabela = "LTM_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }


                /// <summary>
                /// Playlists are tbMidia rows too: LTM_MID_COD_LISTA holds the list's
                /// MID_SEQUENCIAL and LTM_MID_COD_MUSICA the song's. This query empties one list.
                /// </summary>
                public const string QUERY_EXCLUI_TODAS_MUSICAS = "DELETE tbListaMusica WHERE  tbListaMusica.LTM_MID_COD_LISTA = @LTM_MID_COD_LISTA";

                /// <summary>
                /// Returns the songs of one list joined to their media rows, in LTM_ORDEM order.
                /// </summary>
                public const string QUERY_SELECIONA_TODAS_MUSICAS = "SELECT * FROM  tbListaMusica A INNER JOIN tbMidia B ON A.LTM_MID_COD_MUSICA = B.MID_SEQUENCIAL WHERE A.LTM_MID_COD_LISTA = @LTM_MID_COD_LISTA ORDER BY LTM_ORDEM";

                /// <summary>
                /// Removes one song from every list that contains it, since only the song column is
                /// matched.
                /// </summary>
                public const string QUERY_EXCLUI_MUSICA = "DELETE tbListaMusica WHERE  tbListaMusica.LTM_MID_COD_MUSICA = @LTM_MID_COD_MUSICA";

                public struct CAMPOS
                {
                    public const string LTM_SEQUENCIAL = "LTM_SEQUENCIAL";
                    public const string LTM_MID_COD_LISTA = "LTM_MID_COD_LISTA";
                    public const string LTM_MID_COD_MUSICA = "LTM_MID_COD_MUSICA";
                    public const string LTM_ORDEM = "LTM_ORDEM";
                }
            }

            public class tbCondicaoTempo : Componentes.TabelaBase
            {
                public tbCondicaoTempo()
                {
                    this.Nome = "tbCondicaoTempo";
                    this.Identity = "CPT_SEQUENCIAL";
                    this.CampoCodigoTabela = "CPT_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public const string QUERY_SELECT_CLIMA_CODIGO_CLOUD = "SELECT * FROM dbo.tbCondicaoTempo WHERE CPT_CODIGO_CLOUD LIKE CONCAT('%', @CPT_CODIGO_CLOUD, '%')";

                public struct CAMPOS
                {
                    public const string CPT_SEQUENCIAL = "CPT_SEQUENCIAL";
                    public const string CPT_SIGLA_CONDICAO = "CPT_SIGLA_CONDICAO";
                    public const string CPT_SIGLA_DESCRICAO = "CPT_SIGLA_DESCRICAO";
                    public const string CPT_IMAGEM = "CPT_IMAGEM";
                    public const string CPT_DATA = "CPT_DATA";
                    public const string CPT_CODIGO_CLOUD = "CPT_CODIGO_CLOUD";
                }
            }

            public class tbMitListaDeMusica : Componentes.TabelaBase
            {
                public tbMitListaDeMusica()
                {
                    this.Nome = "tbMitListaDeMusica";
                    this.Identity = "MLM_SEQUENCIAL";
                    this.CampoCodigoTabela = "MLM_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public const string QUERY_SELECIONA_LISTAS_ASSOCIADAS = "SELECT A.MLM_SEQUENCIAL,  A.MIT_SEQUENCIAL,  A.MID_SEQUENCIAL,  A.MLM_ORDEM,  B.MID_CODIGO,  B.MID_DESCRICAO,  SUM(MUS.MID_DURACAO) AS MID_DURACAO FROM   tbMitListaDeMusica A  INNER JOIN tbMidia B ON A.MID_SEQUENCIAL = B.MID_SEQUENCIAL  LEFT JOIN tbListaMusica C ON B.MID_SEQUENCIAL = C.LTM_MID_COD_LISTA LEFT JOIN  tbMidia MUS ON MUS.MID_SEQUENCIAL = C.LTM_MID_COD_MUSICA  WHERE  A.MIT_SEQUENCIAL = @MIT_SEQUENCIAL  GROUP BY A.MLM_SEQUENCIAL,  A.MIT_SEQUENCIAL,  A.MID_SEQUENCIAL,  A.MLM_ORDEM, B.MID_CODIGO,  B.MID_DESCRICAO";

                /// <summary>
                /// Removes every playlist link of one MIT.
                /// </summary>
                public const string QUERY_EXCLUI_LISTAS_ASSOCIADAS = "DELETE tbMitListaDeMusica WHERE  tbMitListaDeMusica.MIT_SEQUENCIAL = @MIT_SEQUENCIAL";

                /// <summary>
                /// Flattens every song the MIT plays, ordering lists by MLM_ORDEM and then songs
                /// within each list by LTM_ORDEM. The inner joins drop lists that have no songs.
                /// ORD_LISTA holds the song's LTM_ORDEM inside its list, and ORD_MUSICA holds the
                /// list's MLM_ORDEM on the player. LST_SEQUENCIAL is the list's media key, and
                /// B.MID_DESCRICAO adds the list's description after D.*, which already has the
                /// song's under the same name.
                /// </summary>
                public const string QUERY_SELECIONA_MUSICAS_ASSOCIADAS_PLAYER = "SELECT D.*, C.LTM_ORDEM AS ORD_LISTA , A.MLM_ORDEM AS ORD_MUSICA, B.MID_DESCRICAO ,  B.MID_SEQUENCIAL AS LST_SEQUENCIAL FROM tbMitListaDeMusica A INNER JOIN tbMidia B ON A.MID_SEQUENCIAL = B.MID_SEQUENCIAL INNER JOIN tbListaMusica C ON LTM_MID_COD_LISTA = B.MID_SEQUENCIAL INNER JOIN tbMidia D ON C.LTM_MID_COD_MUSICA = D.MID_SEQUENCIAL WHERE A.MIT_SEQUENCIAL =  @MIT_SEQUENCIAL ORDER BY A.MLM_ORDEM, C.LTM_ORDEM";

                public struct CAMPOS
                {
                    public const string MLM_SEQUENCIAL = "MLM_SEQUENCIAL";
                    public const string MID_SEQUENCIAL = "MID_SEQUENCIAL";
                    public const string MIT_SEQUENCIAL = "MIT_SEQUENCIAL";
                    public const string MLM_ORDEM = "MLM_ORDEM";
                }
            }


            public class tbMidia : Componentes.TabelaBase
            {
                public tbMidia()
                {
                    this.Nome = "tbMidia";
                    this.Identity = "MID_SEQUENCIAL";
                    this.CampoCodigoTabela = "MID_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public const string QUERY_ATUALIZA_DATA_GRADE_ASSOCIADA = "UPDATE tbGrade SET GRD_DATA = Getdate() FROM tbGrade INNER JOIN tbConteudoGrade ON tbGrade.GRD_SEQUENCIAL = tbConteudoGrade.GRD_SEQUENCIAL AND tbConteudoGrade.MID_SEQUENCIAL = @MID_SEQUENCIAL";

                public const string QUERY_ATUALIZA_DATA_LISTAMUSICA_ASSOCIADA = "UPDATE tbMidia SET MID_DATA = Getdate() FROM tbMidia INNER JOIN tbListaMusica ON tbListaMusica.LTM_MID_COD_LISTA = tbMidia.MID_SEQUENCIAL AND tbListaMusica.LTM_MID_COD_MUSICA = @MID_SEQUENCIAL";

                public const string QUERY_ATUALIZA_DATA_MIT_ASSOCIADO = "UPDATE tbMIT SET MIT_DATA = Getdate() FROM tbMIT INNER JOIN tbMITListaDeMusica ON tbMITListaDeMusica.MIT_SEQUENCIAL = tbMIT.MIT_SEQUENCIAL AND tbMITListaDeMusica.MID_SEQUENCIAL = @MID_SEQUENCIAL";

                public const string QUERY_APAGA_TODOS_REGISTROS = "DELETE FROM tbMidia";

                /// <summary>
                /// Clears the linked media of every department. Run before
                /// QUERY_APAGA_TODOS_REGISTROS, it leaves no department pointing at a deleted media
                /// row.
                /// </summary>
                public const string QUERY_ATUALIZA_REFERENCIAS_MIDIA_DEPTO = "UPDATE tbDepartamento SET DPT_MIDIA_VINCULADA = NULL WHERE DPT_MIDIA_VINCULADA IS NOT NULL";

                public const string QUERY_ATIVA_IDENTITY = "SET IDENTITY_INSERT tbMidia ON;";

                public const string QUERY_DESATIVA_IDENTITY = "SET IDENTITY_INSERT tbMidia OFF;";

                public struct CAMPOS
                {
                    public const string MID_SEQUENCIAL = "MID_SEQUENCIAL";
                    public const string MID_CODIGO = "MID_CODIGO";
                    public const string MID_DESCRICAO = "MID_DESCRICAO";
                    public const string MID_TIPO = "MID_TIPO";
                    public const string MID_LOCAL = "MID_LOCAL";
                    public const string MID_DATA = "MID_DATA";
                    public const string MID_DURACAO = "MID_DURACAO";
                    public const string ARQ_SEQUENCIAL = "ARQ_SEQUENCIAL";
                }
            }

            public class tbMIT : Componentes.TabelaBase
            {
                public tbMIT()
                {
                    this.Nome = "tbMIT";
                    this.Identity = "MIT_SEQUENCIAL";
                    this.CampoCodigoTabela = "MIT_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public struct CAMPOS
                {
                    public const string MIT_SEQUENCIAL = "MIT_SEQUENCIAL";
                    public const string MIT_CODIGO = "MIT_CODIGO";
                    public const string MIT_DESCRICAO = "MIT_DESCRICAO";
                    public const string MIT_ENDERECO_IP = "MIT_ENDERECO_IP";
                    public const string MIT_TIPO = "MIT_TIPO";
                    public const string MIT_DATA = "MIT_DATA";
                    public const string MIT_ESTADO = "MIT_ESTADO";
                    public const string DPT_SEQUENCIAL = "DPT_SEQUENCIAL";
                    public const string LOJA_COD = "LOJA_COD";
                    public const string MIT_CODIGO_DISPOSITIVO = "MIT_CODIGO_DISPOSITIVO";
                    public const string MIT_CFG_ATUALIZADA = "MIT_CFG_ATUALIZADA";
                    public const string MIT_REINICIA_PROGRAMACAO = "MIT_REINICIA_PROGRAMACAO";
                    public const string MIT_DT_ULTIMA_ATUALIZACAO = "MIT_DT_ULTIMA_ATUALIZACAO";
                    public const string MIT_DESCONSIDERA_DT_PROGRAMACAO = "MIT_DESCONSIDERA_DT_PROGRAMACAO";
                    public const string MIT_ULTIMA_SENHA = "MIT_ULTIMA_SENHA";
                    public const string MIT_POSICAO_DISPLAY = "MIT_POSICAO_DISPLAY";
                    public const string MIT_USA_TECLADO = "MIT_USA_TECLADO";
                    public const string MIT_NOME_DEPTO = "MIT_NOME_DEPTO";
                    public const string MIT_USA_POPUP_SENHA = "MIT_USA_POPUP_SENHA";
                    public const string MIT_PAUSA_LISTA_MUSICA = "MIT_PAUSA_LISTA_MUSICA";
                }

                public struct QUERYS
                {
                    public const string QUERY_ATUALIZA_DATA_MITPLAYER = "UPDATE tbMit SET tbMit.MIT_DATA = Getdate() FROM tbMit INNER JOIN tbProgramacaoMIT " +
                                                                        " ON tbMit.MIT_SEQUENCIAL = tbProgramacaoMIT.MIT_SEQUENCIAL INNER JOIN tbGrade " +
                                                                        "ON tbProgramacaoMIT.GRD_SEQUENCIAL = tbGrade.GRD_SEQUENCIAL INNER JOIN tbConteudoGrade " +
                                                                        "ON tbGrade.GRD_SEQUENCIAL = tbConteudoGrade.GRD_SEQUENCIAL AND tbConteudoGrade.{0} = @ID_SEQUENCIAL";
                    /// <summary>
                    /// Detaches every MIT from its department; there is no WHERE clause.
                    /// </summary>
                    public const string REMOVE_RELACIONAMENTO_DEPART = "UPDATE tbMit SET DPT_SEQUENCIAL = NULL";
                }
            }

            public class tbMitPlayerLight : Componentes.TabelaBase
            {
                public tbMitPlayerLight()
                {
                    this.Nome = "tbMitPlayerLight";
                    this.Identity = "MPL_SEQUENCIAL";
                    this.CampoCodigoTabela = "MPL_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// Inherits every CAMPOS name and adds the ticket-related columns, so both
                /// CONSTANTES.MPL_CODIGO and CONSTANTES.MPL_ULTIMA_MSG_SENHA resolve. CAMPOS is a
                /// class rather than a struct so that it can serve as a base type.
                /// </summary>
                public class CONSTANTES : CAMPOS
                {
                    public const string MPL_ULTIMA_MSG_SENHA = "MPL_ULTIMA_MSG_SENHA";
                    public const string MPL_HISTORICO_SENHAS = "MPL_HISTORICO_SENHAS";
                    public const string MPL_ULTIMA_SENHA_NORMAL = "MPL_ULTIMA_SENHA_NORMAL";
                    public const string MPL_ULTIMA_SENHA_PREFERENCIAL = "MPL_ULTIMA_SENHA_PREFERENCIAL";
                    public const string MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS = "MPL_ULTIMA_SENHA_PREFERENCIAL_MAIS";
                    public const string MPL_TIPO = "MPL_TIPO";
                }

                public class CAMPOS
                {
                    public const string MPL_SEQUENCIAL = "MPL_SEQUENCIAL";
                    public const string MPL_CODIGO = "MPL_CODIGO";
                    public const string MPL_DESCRICAO = "MPL_DESCRICAO";
                    public const string MPL_ENDERECO_MAC = "MPL_ENDERECO_MAC";
                    public const string MPL_ENDERECO_IP = "MPL_ENDERECO_IP";
                    public const string MPL_VERSAO = "MPL_VERSAO";
                    public const string MPL_DATA = "MPL_DATA";
                    public const string MPL_ESTADO = "MPL_ESTADO";
                    public const string DPT_SEQUENCIAL = "DPT_SEQUENCIAL";
                    public const string LOJA_COD = "LOJA_COD";
                    public const string MPL_DT_ULTIMA_REQUISICAO = "MPL_DT_ULTIMA_REQUISICAO";
                    public const string MPL_POSICAO_DISPLAY = "MPL_POSICAO_DISPLAY";
                    public const string MPL_NOME_DEPTO = "MPL_NOME_DEPTO";
                    public const string MPL_VALIDACAO_SEGURANCA = "MPL_VALIDACAO_SEGURANCA";
                    public const string MPL_MODELO = "MPL_MODELO";
                    public const string MPL_DADOS_CONFIGURACAO_MODELO = "MPL_DADOS_CONFIGURACAO_MODELO";
                    public const string MPL_USA_POPUP_SENHA = "MPL_USA_POPUP_SENHA";

                    public const string MPL_ESPELHA_PLAYER = "MPL_ESPELHA_PLAYER";
                    public const string MPL_PLAYER_REF = "MPL_PLAYER_REF";
                    public const string MPL_PLAYER_DADOS_CUSTOMIZADOS = "MPL_PLAYER_DADOS_CUSTOMIZADOS";

                    public const string MPL_CODIGO_DISPOSITIVO = "MPL_CODIGO_DISPOSITIVO";
                    public const string MPL_USA_TECLADO = "MPL_USA_TECLADO";
                    public const string MPL_OCULTAR_INF_TEC_BAL = "MPL_OCULTAR_INF_TEC_BAL";

                    // Mit-Player PopUp 3TL
                    public const string MPL_USA_POPUP_SENHA_ZONA_UNICA = "MPL_USA_POPUP_SENHA_ZONA_UNICA";
                    public const string MPL_POPUP_SENHA_ZONA = "MPL_POPUP_SENHA_ZONA";

                }

                public struct QUERYS
                {
                    public const string SELECIONA_PLAYER_DISPONIVEIS_PARA_ESPELHAMENTO = "SELECT MPL_SEQUENCIAL, MPL_DESCRICAO FROM tbMitPlayerLight WHERE MPL_ESPELHA_PLAYER = @MPL_ESPELHA_PLAYER AND MPL_SEQUENCIAL <> @MPL_SEQUENCIAL ORDER BY MPL_CODIGO";

                    /// <summary>
                    /// Returns every player whose MPL_PLAYER_REF points at the given player.
                    /// </summary>
                    public const string SELECIONA_PLAYER_FILHOS = "SELECT * FROM tbMitPlayerLight WHERE MPL_PLAYER_REF = @MPL_PLAYER_REF";

                    /// <summary>
                    /// Stamps one player with the server time; ATUALIZA_DATAS below stamps every
                    /// player.
                    /// </summary>
                    public const string ATUALIZA_DATA = "update tbMitPlayerLight set MPL_DATA = GETDATE() WHERE MPL_SEQUENCIAL = @MPL_SEQUENCIAL";

                    public const string ATUALIZA_DATAS = "update tbMitPlayerLight set MPL_DATA = GETDATE()";

                    public const string SELECIONA_SEQUENCIAL_POR_DESCRICAO = "select MPL_SEQUENCIAL from tbMitPlayerLight WHERE MPL_DESCRICAO = @MPL_DESCRICAO";

                    /// <summary>
                    /// Records a player's latest request time, IP address and reported version in
                    /// one update by key.
                    /// </summary>
                    public const string ATUALIZA_DADOS_REQUISICAO = "UPDATE tbMitPlayerLight SET MPL_DT_ULTIMA_REQUISICAO = @MPL_DT_ULTIMA_REQUISICAO, MPL_ENDERECO_IP = @MPL_ENDERECO_IP, MPL_VERSAO = @MPL_VERSAO WHERE MPL_SEQUENCIAL = @MPL_SEQUENCIAL";

                    public const string ATUALIZA_DATA_MITS_DEPENDETES = "update tbMitPlayerLight set MPL_DATA = GETDATE() WHERE MPL_PLAYER_REF  = @MPL_PLAYER_REF";

                    public const string REMOVE_RELACIONAMENTO_DEPART = "UPDATE tbMITPlayerLight SET DPT_SEQUENCIAL = NULL";

                    public const string SELECIONA_QUANTIDADE_PLAYERS_OCIOSOS = "SELECT COUNT(*) MPL_PLAYERS_OPERANTE FROM tbMitPlayerLight(nolock) WHERE DATEDIFF(s, MPL_DT_ULTIMA_REQUISICAO, GETDATE()) <= @MPL_INTERVALO_OCIOSIDADE";

                    /// <summary>
                    /// TOP {0} takes a literal count through string.Format: Format with 5 returns
                    /// the MAC addresses of the five lowest MPL_SEQUENCIAL values. Without
                    /// parentheses, TOP accepts only a constant there, so {0} must be integer text.
                    /// </summary>
                    public const string SELECIONA_PRIMEIROS_N_MAC_CADASTRADOS = "SELECT TOP {0} MPL_SEQUENCIAL, MPL_ENDERECO_MAC FROM tbMitPlayerLight(nolock) ORDER BY MPL_SEQUENCIAL";


                    public const string QueryApagaDeAcordoComDepartamento = @"DELETE FROM tbMitPlayerLight WHERE DPT_SEQUENCIAL = @DPT_SEQUENCIAL";

                    /// <summary>
                    /// Two single-column updates by key; nothing else in the row changes.
                    /// </summary>
                    public const string ATUALIZA_TIPO = @"update tbMitPlayerLight set MPL_TIPO = @MPL_TIPO WHERE MPL_SEQUENCIAL = @MPL_SEQUENCIAL";

                    public const string ATUALIZA_NOME_DEPARTAMENTO = @"update tbMitPlayerLight set MPL_NOME_DEPTO = @MPL_NOME_DEPTO WHERE MPL_SEQUENCIAL = @MPL_SEQUENCIAL";
                }
            }

            public class tbMITCastPro : Componentes.TabelaBase
            {
                public tbMITCastPro()
                {
                    this.Nome = "tbMITCastPro";
                    this.Identity = "MCP_SEQUENCIAL";
                    this.CampoCodigoTabela = "MCP_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// Uses the same pattern as tbMitLightBalancas: CONSTANTES adds nothing and exposes
                /// the CAMPOS names through a second type name.
                /// </summary>
                public class CONSTANTES : CAMPOS { }

                public class CAMPOS
                {
                    public const string MCP_SEQUENCIAL = "MCP_SEQUENCIAL";
                    public const string MCP_CODIGO = "MCP_CODIGO";
                    public const string MCP_DESCRICAO = "MCP_DESCRICAO";
                    public const string MCP_ENDERECO_IP = "MCP_ENDERECO_IP";
                    public const string MCP_ENDERECO_MAC = "MCP_ENDERECO_MAC";
                    public const string MCP_VERSAO = "MCP_VERSAO";
                    public const string MCP_DATA = "MCP_DATA";
                    public const string DPT_SEQUENCIAL = "DPT_SEQUENCIAL";
                    public const string LOJA_COD = "LOJA_COD";
                    public const string MCP_REINICIA_PROGRAMACAO = "MCP_REINICIA_PROGRAMACAO";
                    public const string MCP_DT_ULTIMA_ATUALIZACAO = "MCP_DT_ULTIMA_ATUALIZACAO";
                    public const string MCP_DESCONSIDERA_DT_PROGRAMACAO = "MCP_DESCONSIDERA_DT_PROGRAMACAO";
                    public const string MCP_POSICAO_DISPLAY = "MCP_POSICAO_DISPLAY";
                    public const string MCP_USA_TECLADO = "MCP_USA_TECLADO";
                    public const string MCP_HISTORICO_SENHAS = "MCP_HISTORICO_SENHAS";
                    public const string MCP_ULTIMA_MSG_SENHA = "MCP_ULTIMA_MSG_SENHA";
                    public const string MCP_ULTIMA_SENHA_NORMAL = "MCP_ULTIMA_SENHA_NORMAL";
                    public const string MCP_ULTIMA_SENHA_PREFERENCIAL = "MCP_ULTIMA_SENHA_PREFERENCIAL";
                    public const string MCP_ULTIMA_SENHA_PREFERENCIAL_MAIS = "MCP_ULTIMA_SENHA_PREFERENCIAL_MAIS";
                    public const string MCP_USA_POPUP_SENHA = "MCP_USA_POPUP_SENHA";
                    public const string MCP_USA_POPUP_SENHA_ZONA_UNICA = "MCP_USA_POPUP_SENHA_ZONA_UNICA";
                    public const string MCP_PAUSA_LISTA_MUSICA = "MCP_PAUSA_LISTA_MUSICA";
                    /* Campo com intuito de verifica se ouver alteração na programação */
                    public const string MCP_HASH_SALVO = "MCP_HASH_SALVO";
                    public const string MCP_NOME_DEPARTAMENTO = "MCP_NOME_DEPARTAMENTO";
                    public const string MCP_DT_ULTIMA_REQUISICAO = "MCP_DT_ULTIMA_REQUISICAO";
                }

                public struct CAMPOSAUXILIARES
                {
                    public const string CODIGO = "CODIGO";
                }

                public struct QUERYS
                {
                    /// <summary>
                    /// Stamps MCP_DATA with the server time on every Cast Pro that has any
                    /// programming with a grade. Unlike tbMIT.QUERYS.QUERY_ATUALIZA_DATA_MITPLAYER,
                    /// there is no filter on a particular content.
                    /// </summary>
                    public const string QUERY_ATUALIZA_DATA_MITPLAYER = "UPDATE tbMITCastPro SET tbMITCastPro.MCP_DATA = Getdate() FROM tbMITCastPro " +
                                                                       "INNER JOIN tbProgramacaoMITCastPro  " +
                                                                       "ON tbMITCastPro.MCP_SEQUENCIAL = tbProgramacaoMITCastPro.MCP_SEQUENCIAL INNER JOIN tbGradeCastPro " +
                                                                       "ON tbProgramacaoMITCastPro.GCP_SEQUENCIAL = tbGradeCastPro.GCP_SEQUENCIAL";

                    public const string REMOVE_RELACIONAMENTO_DEPART = "UPDATE tbMITCastPro SET DPT_SEQUENCIAL = NULL";

                    public const string ATUALIZA_DADOS_REQUISICAO = "UPDATE tbMITCastPro SET MCP_DT_ULTIMA_REQUISICAO = @MCP_DT_ULTIMA_REQUISICAO, MCP_ENDERECO_IP = @MCP_ENDERECO_IP, MCP_VERSAO = @MCP_VERSAO WHERE MCP_SEQUENCIAL = @MCP_SEQUENCIAL";

                    /// <summary>
                    /// Sets the ticket history, last message and three last-ticket columns of every
                    /// Cast Pro to NULL.
                    /// </summary>
                    public const string QueryZeraSenhas = "UPDATE tbMITCastPro SET MCP_HISTORICO_SENHAS = NULL, MCP_ULTIMA_MSG_SENHA = NULL, MCP_ULTIMA_SENHA_NORMAL = NULL, MCP_ULTIMA_SENHA_PREFERENCIAL = NULL, MCP_ULTIMA_SENHA_PREFERENCIAL_MAIS = NULL";

                    /// <summary>
                    /// {0} and {1} name the columns to compare in tbMITCastPro and
                    /// tbMitPlayerLight, for example MCP_CODIGO and MPL_CODIGO. The query takes the
                    /// larger of the two maxima and adds one: maxima of 12 and 9 give 13. An empty
                    /// table contributes NULL, which the outer MAX skips, but when both tables are
                    /// empty the result is NULL rather than 1.
                    /// </summary>
                    public const string QuerySelecionaUltimoCampoEntreLightePro = "SELECT MAX(NextSequencial) + 1 AS NextAvailableSequencial FROM ( SELECT MAX({0}) AS NextSequencial FROM dbo.tbMITCastPro UNION ALL SELECT MAX({1}) AS NextSequencial FROM dbo.tbMitPlayerLight ) AS Sequencials";
                    public const string QueryChecaExistenciaCodigoEntreLightePro = "IF EXISTS ( SELECT 1 FROM dbo.tbMITCastPro WHERE MCP_CODIGO = @CODIGO UNION ALL SELECT 1 FROM dbo.tbMitPlayerLight WHERE MPL_CODIGO = @CODIGO ) SELECT 1 AS IsExists ELSE SELECT 0 AS IsExists";

                }
            }

            public class tbMitCastProBalancas : Componentes.TabelaBase
            {
                public tbMitCastProBalancas()
                {
                    this.Nome = "tbMitCastProBalancas";
                    this.Identity = "MCB_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public const string QuerySelecionaMITCastProPorBalanca = @"
                            select * from 
                                tbMITCastPro 
                                inner join 
                                tbMitCastProBalancas  
                                    on tbMitCastProBalancas.MCP_SEQUENCIAL = tbMITCastPro.MCP_SEQUENCIAL 
                                    and tbMitCastProBalancas.BAL_CODIGO = {0}";

                public const string QuerySelecionaNomeDeptoPorBalanca = @"
                            select DPT_NOME 
                            from 
                                tbBalanca(nolock) bal 
                                inner join tbDepartamento(nolock) dpt 
                                    on bal.DPT_SEQUENCIAL = dpt.DPT_SEQUENCIAL 
                            where 
                                bal.BAL_CODIGO = {0}";

                /// <summary>
                /// Returns the next Cast Pro key as the current maximum plus one, or NULL when
                /// tbMITCastPro is empty. It reads tbMITCastPro, not this link table.
                /// </summary>
                public const string QuerySelecionaUltimoSequencial = "select MAX(MCP_SEQUENCIAL) + 1 from tbMITCastPro";
                public const string ApagaTodosRegistros = "DELETE tbMitCastProBalancas";
                /// <summary>
                /// Deletes the links of the scale code in {0}. QueryApagaPorMITCastPro does the
                /// same for one Cast Pro key.
                /// </summary>
                public const string QueryApagaPorBalanca = "delete from tbMitCastProBalancas where BAL_CODIGO = {0} ";
                public const string QuerySelecionaPorMITOrdemBalanca = "select * from tbMitCastProBalancas  where MCP_SEQUENCIAL = {0} order by bal_codigo";
                public const string QueryApagaPorMITCastPro = "delete from tbMitCastProBalancas where MCP_SEQUENCIAL = {0} ";

                public struct CAMPOS
                {
                    public const string MCP_SEQUENCIAL = "MCP_SEQUENCIAL";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string MCB_SEQUENCIAL = "MCB_SEQUENCIAL";
                }
            }

            public class tbGrade : Componentes.TabelaBase
            {
                public tbGrade()
                {
                    this.Nome = "tbGrade";
                    this.Identity = "GRD_SEQUENCIAL";
                    this.CampoCodigoTabela = "GRD_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public const string QueryApagaTodosRegistros = "DELETE FROM tbGrade";
                public const string QueryAtivaIdentity = "SET IDENTITY_INSERT tbGrade ON;";
                public const string QueryDesativaIdentity = "SET IDENTITY_INSERT tbGrade OFF;";
                public const string QueryInsereCustomizado = "insert into tbGrade (GRD_SEQUENCIAL, GRD_CODIGO,GRD_DESCRICAO,GRD_DATA,GRD_MODELO) values (@GRD_SEQUENCIAL, @GRD_CODIGO,@GRD_DESCRICAO,@DATA,@GRD_MODELO)";



                public struct CAMPOS
                {
                    public const string GRD_SEQUENCIAL = "GRD_SEQUENCIAL";
                    public const string GRD_CODIGO = "GRD_CODIGO";
                    public const string GRD_DESCRICAO = "GRD_DESCRICAO";
                    public const string GRD_DATA = "GRD_DATA";
                    public const string GRD_MODELO = "GRD_MODELO";
                }
            }

            public class tbGradeCastPro : Componentes.TabelaBase
            {
                public tbGradeCastPro()
                {
                    this.Nome = "tbGradeCastPro";
                    this.Identity = "GCP_SEQUENCIAL";
                    this.CampoCodigoTabela = "GCP_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// Returns the distinct Cast Pro keys whose programming uses the grade in {0}.
                /// </summary>
                public const string QueryObtemMITsUsandoGrade = "SELECT DISTINCT MCP_SEQUENCIAL FROM tbProgramacaoMITCastPro WHERE GCP_SEQUENCIAL = {0}";
                /// <summary>
                /// {0} goes inside single quotes as the hash text and {1} is the MCP_SEQUENCIAL:
                /// Format with abc and 7 gives MCP_HASH_SALVO = 'abc' WHERE MCP_SEQUENCIAL = 7. A
                /// hash containing a single quote would end the literal early, so the value must
                /// not contain one.
                /// </summary>
                public const string QueryAtualizaHashMITs = "UPDATE tbMITCastPro SET MCP_HASH_SALVO = '{0}' WHERE MCP_SEQUENCIAL = {1}";

                public struct CAMPOS
                {
                    public const string GCP_SEQUENCIAL = "GCP_SEQUENCIAL";
                    public const string GCP_CODIGO = "GCP_CODIGO";
                    public const string GCP_DESCRICAO = "GCP_DESCRICAO";
                    public const string GCP_DATA = "GCP_DATA";
                    public const string GCP_MODELO = "GCP_MODELO";
                    public const string GCP_DADOS_CONFIGURACAO = "GCP_DADOS_CONFIGURACAO";
                }
            }

            public class tbConteudoGrade : Componentes.TabelaBase
            {
                public tbConteudoGrade()
                {
                    this.Nome = "tbConteudoGrade";
                    this.Identity = "CGR_SEQUENCIAL";
                    this.CampoCodigoTabela = "CGR_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }


                public const string QueryApagaTodosRegistros = "DELETE FROM tbConteudoGrade";
                public const string QueryAtivaIdentity = "SET IDENTITY_INSERT tbConteudoGrade ON;";
                public const string QueryDesativaIdentity = "SET IDENTITY_INSERT tbConteudoGrade OFF;";
                /// <summary>
                /// Inserts grade content with an explicit key, which needs IDENTITY_INSERT on
                /// tbConteudoGrade. CGR_HORA_INICIO and CGR_HORA_FIM are listed in CAMPOS but not
                /// written here.
                /// </summary>
                public const string QueryInsereCustomizado = "INSERT INTO tbConteudoGrade(CGR_SEQUENCIAL, CGR_ORDEM, CGR_TIPO, MID_SEQUENCIAL, NTC_SEQUENCIAL, CGR_UTILIZA_CONTROLE_EXIBICAO, CGR_DATA_INICIO_APRESENTACAO, CGR_DATA_FIM_APRESENTACAO, GRD_SEQUENCIAL, TPR_SEQUENCIAL, CGR_TEMPO_APRESENTACAO, CGR_ZONA, WEB_SEQUENCIAL) VALUES(@CGR_SEQUENCIAL, @CGR_ORDEM, @CGR_TIPO, @MID_SEQUENCIAL, @NTC_SEQUENCIAL, @CGR_UTILIZA_CONTROLE_EXIBICAO, @CGR_DATA_INICIO_APRESENTACAO, @CGR_DATA_FIM_APRESENTACAO, @GRD_SEQUENCIAL, @TPR_SEQUENCIAL, @CGR_TEMPO_APRESENTACAO, @CGR_ZONA, @WEB_SEQUENCIAL)";


                public struct CAMPOS
                {
                    public const string CGR_SEQUENCIAL = "CGR_SEQUENCIAL";
                    public const string CGR_ORDEM = "CGR_ORDEM";
                    public const string CGR_TIPO = "CGR_TIPO";
                    public const string MID_SEQUENCIAL = "MID_SEQUENCIAL";
                    public const string NTC_SEQUENCIAL = "NTC_SEQUENCIAL";
                    public const string CGR_UTILIZA_CONTROLE_EXIBICAO = "CGR_UTILIZA_CONTROLE_EXIBICAO";
                    public const string CGR_DATA_INICIO_APRESENTACAO = "CGR_DATA_INICIO_APRESENTACAO";
                    public const string CGR_DATA_FIM_APRESENTACAO = "CGR_DATA_FIM_APRESENTACAO";
                    public const string GRD_SEQUENCIAL = "GRD_SEQUENCIAL";
                    public const string TPR_SEQUENCIAL = "TPR_SEQUENCIAL";
                    public const string CGR_TEMPO_APRESENTACAO = "CGR_TEMPO_APRESENTACAO";
                    public const string CGR_HORA_INICIO = "CGR_HORA_INICIO";
                    public const string CGR_HORA_FIM = "CGR_HORA_FIM";
                    public const string CGR_ZONA = "CGR_ZONA";
                    public const string WEB_SEQUENCIAL = "WEB_SEQUENCIAL";
                }
            }

            public class tbProgramacaoMITCastPro : Componentes.TabelaBase
            {
                public tbProgramacaoMITCastPro()
                {
                    this.Nome = "tbProgramacaoMITCastPro";
                    this.Identity = "PCP_SEQUENCIAL";
                    this.CampoCodigoTabela = "PCP_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// Returns the configuration data of each grade programmed for the Cast Pro in {0},
                /// one row per programming entry, so a grade programmed twice comes back twice.
                /// </summary>
                public const string QuerySelecionaDadosGradesPorMIT = "select GCP_DADOS_CONFIGURACAO from tbProgramacaoMITCastPro p inner join tbGradeCastPro g on p.GCP_SEQUENCIAL = g.GCP_SEQUENCIAL where p.MCP_SEQUENCIAL = {0}";

                public struct CAMPOS
                {
                    public const string PCP_SEQUENCIAL = "PCP_SEQUENCIAL";
                    public const string PCP_SEQUENCIA = "PCP_SEQUENCIA";
                    public const string MCP_SEQUENCIAL = "MCP_SEQUENCIAL";
                    public const string GCP_SEQUENCIAL = "GCP_SEQUENCIAL";
                    public const string PCP_DATA_INICIO = "PCP_DATA_INICIO";
                    public const string PCP_DATA_FIM = "PCP_DATA_FIM";
                    public const string PCP_UTILIZA_DATA_FIM = "PCP_UTILIZA_DATA_FIM";
                    public const string PCP_DIAS_SEMANA = "PCP_DIAS_SEMANA";
                }
            }

            public class tbTotemSenha : Componentes.TabelaBase
            {
                /// <summary>
                /// The STR_ aliases resolve at compile time to the same strings as CAMPOS, so
                /// either name works, and changing a CAMPOS value changes its alias too.
                /// </summary>
                public const string STR_TTS_SEQUENCIAL = CAMPOS.TTS_SEQUENCIAL;
                public const string STR_TTS_CODIGO = CAMPOS.TTS_CODIGO;
                public const string STR_TTS_GUID = CAMPOS.TTS_GUID;
                public const string STR_TTS_DESCRICAO = CAMPOS.TTS_DESCRICAO;
                public const string STR_TTS_SISOPERACIONAL = CAMPOS.TTS_SISOPERACIONAL;
                public const string STR_TTS_MULTIDEP = CAMPOS.TTS_MULTIDEP;
                public const string STR_TTS_VERSAO = CAMPOS.TTS_VERSAO;
                public const string STR_TTS_DATA = CAMPOS.TTS_DATA;
                public const string STR_TTS_EXIBESETA = CAMPOS.TTS_EXIBESETA;
                public const string STR_TTS_IP = CAMPOS.TTS_IP;

                public tbTotemSenha()
                {
                    this.Nome = "tbTotemSenha";
                    this.Identity = "TTS_SEQUENCIAL";
                    this.CampoCodigoTabela = "TTS_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                public struct CAMPOS
                {
                    public const string TTS_SEQUENCIAL = "TTS_SEQUENCIAL";
                    public const string TTS_CODIGO = "TTS_CODIGO";
                    public const string TTS_GUID = "TTS_GUID";
                    public const string TTS_DESCRICAO = "TTS_DESCRICAO";
                    public const string TTS_SISOPERACIONAL = "TTS_SISOPERACIONAL";
                    public const string TTS_MULTIDEP = "TTS_MULTIDEP";
                    public const string GRT_SEQUENCIAL = "GRT_SEQUENCIAL";
                    public const string TTS_VERSAO = "TTS_VERSAO";
                    public const string TTS_DATA = "TTS_DATA";
                    public const string TTS_EXIBESETA = "TTS_EXIBESETA";
                    public const string TTS_IP = "TTS_IP";
                }
                public struct QUERYS
                {
                    /// <summary>
                    /// Inserts a totem without TTS_IP or GRT_SEQUENCIAL. QueryUpdateSemGrid sets
                    /// TTS_IP but not GRT_SEQUENCIAL, so neither query changes the grid link.
                    /// </summary>
                    public const string QueryInsereSemGrid = "INSERT INTO tbTotemSenha (TTS_CODIGO, TTS_DESCRICAO, TTS_SISOPERACIONAL, TTS_GUID, TTS_MULTIDEP, TTS_VERSAO, TTS_DATA, TTS_EXIBESETA) VALUES (@TTS_CODIGO, @TTS_DESCRICAO, @TTS_SISOPERACIONAL, @TTS_GUID, @TTS_MULTIDEP, @TTS_VERSAO, @TTS_DATA, @TTS_EXIBESETA)";

                    public const string QueryUpdateSemGrid = "UPDATE tbTotemSenha SET TTS_CODIGO = @TTS_CODIGO , TTS_DESCRICAO = @TTS_DESCRICAO , TTS_SISOPERACIONAL = @TTS_SISOPERACIONAL , TTS_MULTIDEP = @TTS_MULTIDEP , TTS_VERSAO = @TTS_VERSAO, TTS_DATA = @TTS_DATA, TTS_GUID = @TTS_GUID, TTS_IP = @TTS_IP, TTS_EXIBESETA = @TTS_EXIBESETA WHERE TTS_SEQUENCIAL = @TTS_SEQUENCIAL";
                }

            }

            public class tbGridTotem : Componentes.TabelaBase
            {
                public const string STR_GRT_SEQUENCIAL = CAMPOS.GRT_SEQUENCIAL;

                public tbGridTotem()
                {
                    this.Nome = "tbGridTotem";
                    this.Identity = "GRT_SEQUENCIAL";
                    this.CampoCodigoTabela = "GRT_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }
                public struct CAMPOS
                {
                    public const string GRT_SEQUENCIAL = "GRT_SEQUENCIAL";
                    public const string GRT_MODELO = "GRT_MODELO";
                }
                public struct QUERYS
                {
                    public const string QueryApagaGrid = "DELETE tbGridTotem WHERE GRT_SEQUENCIAL = @GRT_SEQUENCIAL";
                }

            }

            public class tbConteudoTotem : Componentes.TabelaBase
            {
                public tbConteudoTotem()
                {
                    this.Nome = "tbConteudoTotem";
                    this.Identity = "CTT_SEQUENCIAL";
                    this.CampoCodigoTabela = "CTT_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                /// <summary>
                /// Deletes all content of one grid. Running it before QueryApagaGrid leaves no
                /// content row naming a grid that no longer exists.
                /// </summary>
                public static string QueryApagaConteudoFromGrid = @"DELETE FROM tbConteudoTotem WHERE GRT_SEQUENCIAL = @GRT_SEQUENCIAL";

                public struct CAMPOS
                {
                    public const string CTT_SEQUENCIAL = "CTT_SEQUENCIAL";
                    public const string GRT_SEQUENCIAL = "GRT_SEQUENCIAL";
                    public const string CTT_ZONA_SEQUENCIAL = "CTT_ZONA_SEQUENCIAL";
                    public const string CTT_TIPO_CONTEUDO = "CTT_TIPO_CONTEUDO";
                    public const string CTT_CONTEUDO_CUSTOMIZADO = "CTT_CONTEUDO_CUSTOMIZADO";
                    public const string CTT_ORDEM = "CTT_ORDEM";
                    public const string CTT_TEMPO_APRESENTACAO = "CTT_TEMPO_APRESENTACAO";
                    public const string ARQ_SEQUENCIAL = "ARQ_SEQUENCIAL";
                }

            }

            public class tbCfgBackup : Componentes.TabelaBase
            {
                public tbCfgBackup()
                {
                    // Sets neither Nome nor Identity. CampoCodigoTabela takes whatever Identity
                    // holds at this point, as TabelaBase left it.
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = Identity;
                }


                public struct CAMPOS
                {
                    public const string BKP_PASTA_BKP = "BKP_PASTA_BKP";
                    public const string BKP_NIVEL_COMPACTACAO = "BKP_NIVEL_COMPACTACAO";
                    public const string BKP_HORARIO_BACKUP = "BKP_HORARIO_BACKUP";
                    public const string BKP_DATA_ULTIMO_BKP = "BKP_DATA_ULTIMO_BKP";
                    public const string BKP_ATIVO = "BKP_ATIVO";
                    public const string BKP_APAGAR_BKP = "BKP_APAGAR_BKP";
                    public const string BKP_DIAS_APAGAR_BKP = "BKP_DIAS_APAGAR_BKP";
                }

                /// <summary>
                /// A script in GO-separated batches. It switches to master and creates dbTempMIT
                /// with simple recovery if that database does not exist. It then drops
                /// dbTempMIT.dbo.ArquivosTMP if present and copies [{0}].dbo.arquivos into it. The
                /// drop has to come first because SELECT INTO creates its target table and fails
                /// when that table already exists. {0} is the source database name, placed inside
                /// brackets.
                /// </summary>
                public const string SQL_COPIA_TAB_ARQUIVOS_BCO_TEMP =
                    @"
                    use master; 
                    GO                   

                    IF DB_ID ('dbTempMIT') IS NULL 
                    begin
                      create database dbTempMIT;
                      alter database dbTempMIT SET RECOVERY SIMPLE;
                    end                    
                    GO

                    use dbTempMIT;                    
                    GO

                    IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ArquivosTMP]') AND type in (N'U'))
                    BEGIN
                      drop table dbTempMIT.dbo.ArquivosTMP;
                    END                    
                    GO

                    use [{0}];  -- nome do Banco de Dados de Origem                    
                    GO

                    select * into dbTempMIT.dbo.ArquivosTMP from [{0}].dbo.arquivos;                    
                    GO
                    ";

                /// <summary>
                /// Copies the saved table back as [{0}].dbo.Arquivos, again through SELECT INTO, so
                /// any existing table is dropped first. The existence check and the drop run in the
                /// connection's current database, while the copy names [{0}] explicitly. The two
                /// therefore refer to the same table only when {0} is the current database.
                /// </summary>
                public const string SQL_COPIA_TAB_ARQUIVOS_BCO_OFICIAL =
                    "IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Arquivos]') AND type in (N'U')) BEGIN   exec('drop table dbo.Arquivos') END; select * into [{0}].dbo.Arquivos from dbTempMIT.dbo.ArquivosTMP  GO ";

                /// <summary>
                /// Lists the files stored in the backup at path {0}. Its LogicalName values are
                /// what CommandRestore expects in {2} and {3}.
                /// </summary>
                public const string ComandoRestoreFilesInfo = @"RESTORE FILELISTONLY FROM DISK = '{0}'";

                /// <summary>
                /// Restores the backup at {1} over database {0}. The data and log paths are read
                /// from sys.master_files for the existing {0}, so that database must already exist;
                /// otherwise both variables stay NULL. {2} and {3} are the logical names of the
                /// data and log files inside the backup, moved onto those paths. REPLACE lets the
                /// restore overwrite the existing database.
                /// </summary>
                public const string CommandRestore =

                    "declare @CaminhoDB varchar(2048); declare @CaminhoLOG varchar(2048); " +
                    "select @CaminhoDB =" +
                    "(select  physical_name from sys.master_files \t\t\t\twhere   database_id = db_id('{0}') and type_desc = 'ROWS' ); " +
                    " select  @CaminhoLOG = ( select  physical_name from    sys.master_files \t\t\t\twhere   database_id = db_id('{0}') and type_desc = 'LOG' ); " +
                    "  " +
                    "RESTORE DATABASE [{0}] FROM   DISK = N'{1}' WITH   FILE = 1,   " +
                    "MOVE N'{2}' TO  @CaminhoDB, " +
                    " MOVE N'{3}' TO  @CaminhoLOG, " +
                    " REPLACE ";

                /// <summary>
                /// Creates database {0} only when no database has that name. With folder F in {1}
                /// and name N in {0}, the data file is F\N.mdf and the log is F\N_LOG.ldf; the
                /// doubled backslash in the C# string becomes a single one. The data file starts at
                /// 50000KB and grows by 10240KB, and the log starts at 10000KB and grows by 10%.
                /// Collation is case- and accent-insensitive, and recovery is set to simple.
                /// </summary>
                public const string ComandoCriaBase =
                                       "IF (NOT EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = '{0}'))\r\n" +
                                       "                                                BEGIN\r\n" +
                                       "                                                    CREATE DATABASE [{0}] ON  PRIMARY \r\n" +
                                       "                                                    ( NAME = '{0}', FILENAME = '{1}\\{0}.mdf' , SIZE = 50000KB , MAXSIZE = UNLIMITED, FILEGROWTH = 10240KB )\r\n" +
                                       "                                                    LOG ON \r\n" +
                                       "                                                   ( NAME = '{0}_LOG', FILENAME = '{1}\\{0}_LOG.ldf' , SIZE = 10000KB , MAXSIZE = 2048GB , FILEGROWTH = 10%)\r\n" +
                                       "                                                    COLLATE Latin1_General_CI_AI; ALTER DATABASE [{0}] SET RECOVERY SIMPLE;\r\n" +
                                       "                                                END ";

                /// <summary>
                /// Takes database {0} offline. ROLLBACK IMMEDIATE rolls back open transactions and
                /// ends other connections instead of waiting for them. The empty CATCH swallows any
                /// error, such as the database not existing, so the statement reports nothing back.
                /// </summary>
                public const string CommandDisconnect =
                                        "BEGIN TRY " +
                                       "      ALTER DATABASE [{0}] SET OFFLINE WITH ROLLBACK IMMEDIATE; END TRY BEGIN CATCH END CATCH ";

                /// <summary>
                /// Brings {0} back online if a database of that name exists. WITH NO_WAIT makes the
                /// statement fail instead of waiting when it cannot complete at once.
                /// </summary>
                public const string CommandSetMultiUser =
                                       "IF (EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = '{0}')) " +
                                       "    ALTER DATABASE [{0}] SET ONLINE WITH NO_WAIT; ";

                /// <summary>
                /// Wraps command {0} in TRY. On error, it runs cleanup {1}, then raises the
                /// original message again with severity 16 and state 1, so the caller still
                /// receives it as an error. Example: an already formatted restore as {0} and an
                /// already formatted CommandSetMultiUser as {1} would bring the database back
                /// online after a failed restore and then report that failure.
                /// </summary>
                public const string ComandTryCatch =
                                        "BEGIN TRY " +
                                        "   {0} " +
                                        "END TRY BEGIN CATCH " +
                                        "      {1} " +
                                        "   declare @erro varchar(MAX) " +
                                        "     set @erro  = ERROR_MESSAGE() " +
                                        "   RAISERROR (@erro , 16,1) " +
                                        "END CATCH";

            }

            public class tbUpdConfigura : Componentes.TabelaBase
            {
                public tbUpdConfigura()
                {
                    // Only Nome is set; the key metadata stays as TabelaBase leaves it.
                    this.Nome = "tbUpdConfigura";
                }

                public struct CAMPOS
                {
                    public const string CFG_TIPO = "CFG_TIPO";
                    public const string CFU_NOMESERVE = "CFU_NOMESERVE";
                    public const string CFU_PASTACOMPARTILHADA = "CFU_PASTACOMPARTILHADA";
                    public const string CFU_VERSAO = "CFU_VERSAO";
                }
            }

            public class tbDepartamento : Componentes.TabelaBase
            {
                /// <summary>
                /// Only Nome is set; the other metadata stays as TabelaBase leaves it.
                /// </summary>
                public tbDepartamento()
                {
                    this.Nome = "tbDepartamento";
                }

                /// <summary>
                /// Stores a department's last ticket message and ticket history, chosen by
                /// DPT_SEQUENCIAL.
                /// </summary>
                public const string QueryAtualizaUltimaSenhaDepto = "update tbDepartamento set DPT_ULTIMA_MSG_SENHA = @DPT_ULTIMA_MSG_SENHA, DPT_HISTORICO_SENHAS = @DPT_HISTORICO_SENHAS where DPT_SEQUENCIAL = @DPT_SEQUENCIAL";

                /// <summary>
                /// Inserts a department without DPT_SEQUENCIAL, so the identity assigns it.
                /// QueryInsereEspelhamento is the same insert with the key supplied.
                /// </summary>
                public const string QueryInsereCustomizado = "insert into tbDepartamento (DPT_CODIGO,DPT_NOME,DPT_DATA, DPT_LEGENDA_TECLADO, DPT_LEGENDA_BALANCA, DPT_PISCA_DEPTO, DPT_PISCA_SENHA, DPT_TEMPO_EXIBE_SENHA, DPT_EXIBE_ENDERECO, DPT_ULTIMA_SENHA_GERADA, DPT_ULTIMA_SENHA_NORMAL, DPT_ULTIMA_SENHA_PREFERENCIAL, DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR, DPT_MIDIA_VINCULADA, DPT_TEMPO_MINIMO_PREFERENCIAL) values (@DPT_CODIGO,@DPT_NOME,@DPT_DATA, @DPT_LEGENDA_TECLADO, @DPT_LEGENDA_BALANCA, @DPT_PISCA_DEPTO, @DPT_PISCA_SENHA, @DPT_TEMPO_EXIBE_SENHA, @DPT_EXIBE_ENDERECO, @DPT_ULTIMA_SENHA_GERADA, @DPT_ULTIMA_SENHA_NORMAL, @DPT_ULTIMA_SENHA_PREFERENCIAL, @DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR, @DPT_MIDIA_VINCULADA, @DPT_TEMPO_MINIMO_PREFERENCIAL)";

                /// <summary>
                /// Updates, by key, every column of the insert except DPT_CODIGO.
                /// DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS appears in neither this update nor the
                /// insert.
                /// </summary>
                public const string QueryAtualizaCustomizado = "update tbDepartamento set DPT_NOME = @DPT_NOME, DPT_DATA = @DPT_DATA, DPT_PISCA_SENHA = @DPT_PISCA_SENHA, DPT_PISCA_DEPTO = @DPT_PISCA_DEPTO, DPT_LEGENDA_TECLADO = @DPT_LEGENDA_TECLADO, DPT_LEGENDA_BALANCA = @DPT_LEGENDA_BALANCA, DPT_TEMPO_EXIBE_SENHA = @DPT_TEMPO_EXIBE_SENHA, DPT_EXIBE_ENDERECO = @DPT_EXIBE_ENDERECO, DPT_ULTIMA_SENHA_GERADA = @DPT_ULTIMA_SENHA_GERADA, DPT_ULTIMA_SENHA_NORMAL = @DPT_ULTIMA_SENHA_NORMAL, DPT_ULTIMA_SENHA_PREFERENCIAL = @DPT_ULTIMA_SENHA_PREFERENCIAL, DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR = @DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR, DPT_MIDIA_VINCULADA = @DPT_MIDIA_VINCULADA, DPT_TEMPO_MINIMO_PREFERENCIAL = @DPT_TEMPO_MINIMO_PREFERENCIAL where DPT_SEQUENCIAL = @DPT_SEQUENCIAL";

                /// <summary>
                /// Returns the file key of the media linked to a department. There is no row when
                /// DPT_MIDIA_VINCULADA is NULL or points at no media.
                /// </summary>
                public const string QueryObtemIdArqMidia = "SELECT ARQ_SEQUENCIAL FROM tbDepartamento dep INNER JOIN tbMidia m ON m.MID_SEQUENCIAL = dep.DPT_MIDIA_VINCULADA WHERE dep.DPT_SEQUENCIAL = @DPT_SEQUENCIAL";

                /// <summary>
                /// Copies a department with a given DPT_SEQUENCIAL, so QueryAtivaIdentity must be
                /// in effect for tbDepartamento on the same session, and QueryDesativaIdentity must
                /// follow.
                /// </summary>
                public const string QueryInsereEspelhamento = "INSERT INTO tbDepartamento (DPT_SEQUENCIAL, DPT_CODIGO, DPT_NOME, DPT_DATA, DPT_LEGENDA_TECLADO, DPT_LEGENDA_BALANCA, DPT_PISCA_DEPTO, DPT_PISCA_SENHA, DPT_TEMPO_EXIBE_SENHA, DPT_EXIBE_ENDERECO, DPT_ULTIMA_SENHA_GERADA, DPT_ULTIMA_SENHA_NORMAL, DPT_ULTIMA_SENHA_PREFERENCIAL, DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR, DPT_MIDIA_VINCULADA, DPT_TEMPO_MINIMO_PREFERENCIAL) VALUES (@DPT_SEQUENCIAL, @DPT_CODIGO, @DPT_NOME, @DPT_DATA, @DPT_LEGENDA_TECLADO, @DPT_LEGENDA_BALANCA, @DPT_PISCA_DEPTO, @DPT_PISCA_SENHA, @DPT_TEMPO_EXIBE_SENHA, @DPT_EXIBE_ENDERECO, @DPT_ULTIMA_SENHA_GERADA, @DPT_ULTIMA_SENHA_NORMAL, @DPT_ULTIMA_SENHA_PREFERENCIAL, @DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR, @DPT_MIDIA_VINCULADA, @DPT_TEMPO_MINIMO_PREFERENCIAL)";

                public const string QueryApagaTodosRegistros = "DELETE tbDepartamento";
                public const string QueryAtivaIdentity = "SET IDENTITY_INSERT tbDepartamento ON;";
                public const string QueryDesativaIdentity = "SET IDENTITY_INSERT tbDepartamento OFF;";

                public struct CAMPOS
                {
                    public const string DPT_SEQUENCIAL = "DPT_SEQUENCIAL";
                    public const string DPT_CODIGO = "DPT_CODIGO";
                    public const string DPT_NOME = "DPT_NOME";
                    public const string DPT_DATA = "DPT_DATA";
                    public const string DPT_LEGENDA_BALANCA = "DPT_LEGENDA_BALANCA";
                    public const string DPT_LEGENDA_TECLADO = "DPT_LEGENDA_TECLADO";
                    public const string DPT_ULTIMA_SENHA_GERADA = "DPT_ULTIMA_SENHA_GERADA";
                    public const string DPT_PISCA_DEPTO = "DPT_PISCA_DEPTO";
                    public const string DPT_PISCA_SENHA = "DPT_PISCA_SENHA";
                    public const string DPT_TEMPO_EXIBE_SENHA = "DPT_TEMPO_EXIBE_SENHA";
                    public const string DPT_EXIBE_ENDERECO = "DPT_EXIBE_ENDERECO";
                    public const string DPT_ULTIMA_MSG_SENHA = "DPT_ULTIMA_MSG_SENHA";
                    public const string DPT_HISTORICO_SENHAS = "DPT_HISTORICO_SENHAS";
                    public const string DPT_ULTIMA_SENHA_NORMAL = "DPT_ULTIMA_SENHA_NORMAL";
                    public const string DPT_ULTIMA_SENHA_PREFERENCIAL = "DPT_ULTIMA_SENHA_PREFERENCIAL";
                    public const string DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS = "DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS";
                    public const string DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR = "DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR";
                    public const string DPT_MIDIA_VINCULADA = "DPT_MIDIA_VINCULADA";
                    public const string DPT_TEMPO_MINIMO_PREFERENCIAL = "DPT_TEMPO_MINIMO_PREFERENCIAL";
                }
            }

            public class tbDispositivo : Componentes.TabelaBase
            {
                public tbDispositivo()
                {
                    this.Nome = "tbDispositivo";
                }

                /// <summary>
                /// Switches to MIT7_CENTRAL, reads the device rows flagged DIP_ID_PRINCIPAL = 1,
                /// then switches back to the database named in {0}. USE changes the connection's
                /// database for everything after it, so without the final use the connection would
                /// remain on MIT7_CENTRAL after the read.
                /// </summary>
                public const string QueryGetPrimeiroDispositivo = "use MIT7_CENTRAL; SELECT * FROM tbDispositivo WHERE DIP_ID_PRINCIPAL = 1 use {0};";

                public struct CAMPOS
                {
                    public const string DIP_SEQUENCIAL = "DIP_SEQUENCIAL";
                    public const string DIP_CODIGO = "DIP_CODIGO";
                    public const string DIP_ID = "DIP_ID";
                    public const string DIP_CHAVE = "DIP_CHAVE";
                    public const string DIP_SEQUENCIAL_PAI = "DIP_SEQUENCIAL_PAI";
                    public const string DIP_ID_PRINCIPAL = "DIP_ID_PRINCIPAL";
                    public const string DIP_SITUACAO = "DIP_SITUACAO";
                    public const string DIP_TIPO_DISPOSITIVO = "DIP_TIPO_DISPOSITIVO";
                    public const string DIP_ESTADO = "DIP_ESTADO";
                    public const string DIP_FREQUENCIA = "DIP_FREQUENCIA";
                    public const string DIP_DATA = "DIP_DATA";
                    public const string DIP_VIGENCIA = "DIP_VIGENCIA";
                    public const string DIP_AMBIENTE = "DIP_AMBIENTE";
                    public const string DIP_STATUS_COMUNICACAO = "DIP_STATUS_COMUNICACAO";
                    public const string DIP_DADOS = "DIP_DADOS";
                }
            }

            public class tbLojas : Componentes.TabelaBase
            {
                /// <summary>
                /// Deletes every shop row; there is no filter.
                /// </summary>
                public const string QUERY_APAGA_TUDO = @"DELETE tblojas";

                public const string QUERY_SELECIONA_TUDO = @"Select * from tbLojas (NOLOCK) ";

                /// <summary>
                /// {0} takes the shop code as text, and the row is read with NOLOCK.
                /// </summary>
                public const string QUERY_SELECIONA_POR_LOJA = @"Select * from tbLojas (NOLOCK) where loj_codigo = {0}";

                /// <summary>
                /// Counts the shops with LOJ_ATIVO = 1; COUNT(*) gives 0 rather than NULL when
                /// there are none.
                /// </summary>
                public const string QUERY_TOTAL_LOJAS_ATIVAS = @"SELECT COUNT(*) FROM dbo.tbLojas (NOLOCK) WHERE LOJ_ATIVO = 1";

                public tbLojas()
                {
                    this.Nome = "tbLoja";
                }


                public struct CAMPOS
                {
                    public const string LOJ_CODIGO = "LOJ_CODIGO";
                    public const string LOJ_NOME = "LOJ_NOME";
                    public const string LOJ_CONEXAO = "LOJ_CONEXAO";
                    public const string LOJ_RESPONSAVEL = "LOJ_RESPONSAVEL";
                    public const string LOJ_EMAIL = "LOJ_EMAIL";
                    public const string LOJ_TIPO_CONEXAO = "LOJ_TIPO_CONEXAO";
                    public const string LOJ_ATIVO = "LOJ_ATIVO";
                    public const string LOJ_DIP_SEQUENCIAL = "LOJ_DIP_SEQUENCIAL";
                }
            }

            public class tbInfoVideo : Componentes.TabelaBase
            {
                public tbInfoVideo()
                {
                    this.Nome = "tbInfoVideo";
                }

                public struct QUERY
                {
                    /// <summary>
                    /// Records one showing of a media item on a player, with its time and
                    /// IVI_TEMPO_EXIBICAO. The player is identified by MIT_CODIGO, not by a key.
                    /// </summary>
                    public const string QueryInsereInfoVideo = "INSERT INTO tbInfoVideo (MID_SEQUENCIAL, MIT_CODIGO, IVI_DATA_HORA, IVI_TEMPO_EXIBICAO) VALUES (@MID_SEQUENCIAL, @MIT_CODIGO, @IVI_DATA_HORA, @IVI_TEMPO_EXIBICAO)";

                    /// <summary>
                    /// Returns all display records with the media's description and code, newest
                    /// first. The inner JOIN drops records whose media row no longer exists.
                    /// </summary>
                    public const string QueryConsultaGeralOrdenadaPorMaisRecente = "SELECT IVI.IVI_DATA_HORA, MID.MID_DESCRICAO, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, IVI.IVI_TEMPO_EXIBICAO, IVI.MIT_CODIGO FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL ORDER BY IVI.IVI_DATA_HORA DESC";
                    public const string QueryConsultaGeralOrdenadaPorDescricao = "SELECT IVI.IVI_DATA_HORA, MID.MID_DESCRICAO, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, IVI.IVI_TEMPO_EXIBICAO, IVI.MIT_CODIGO FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE MID.MID_DESCRICAO = @MID_DESCRICAO ORDER BY IVI.IVI_DATA_HORA DESC";
                    /// <summary>
                    /// {0} and {1} are inserted as quoted text, which SQL Server converts to dates
                    /// under the session's date settings. BETWEEN includes both ends. A {1} with no
                    /// time part means midnight, so displays later that day are left out.
                    /// </summary>
                    public const string QueryConsultaGeralPorData = "SELECT IVI.IVI_DATA_HORA, MID.MID_DESCRICAO, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, IVI.IVI_TEMPO_EXIBICAO, IVI.MIT_CODIGO FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE IVI.IVI_DATA_HORA BETWEEN '{0}' AND '{1}'  ORDER BY IVI.IVI_DATA_HORA DESC";
                    public const string QueryConsultaGeralPorDataEDesc = "SELECT IVI.IVI_DATA_HORA, MID.MID_DESCRICAO, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, IVI.IVI_TEMPO_EXIBICAO, IVI.MIT_CODIGO FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE IVI.IVI_DATA_HORA BETWEEN '{0}' AND '{1}'  AND MID.MID_DESCRICAO = @MID_DESCRICAO ORDER BY IVI.IVI_DATA_HORA DESC";

                    /// <summary>
                    /// Totals per media item over all time: summed display time and the number of
                    /// display records, grouped by code and description.
                    /// </summary>
                    public const string QuerySomaTempoExibicaoPorMidia = "SELECT MID.MID_CODIGO AS IVI_CODIGO_MIDIA, MID.MID_DESCRICAO, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL GROUP BY MID.MID_CODIGO, MID.MID_DESCRICAO";
                    /// <summary>
                    /// Gives per-day totals for each media item between the two quoted dates.
                    /// Casting IVI_DATA_HORA to DATE before BETWEEN makes the range cover whole
                    /// days. DESC in the ORDER BY applies only to IVI_CODIGO_MIDIA; day and name
                    /// sort ascending.
                    /// </summary>
                    public const string QuerySomaTempoExibicaoPorDiaEData = "SELECT CAST(IVI.IVI_DATA_HORA AS DATE) AS IVI_DATA, MID.MID_DESCRICAO AS IVI_NOME_MIDIA, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE CAST(IVI.IVI_DATA_HORA AS DATE) BETWEEN '{0}' AND '{1}' GROUP BY CAST(IVI.IVI_DATA_HORA AS DATE), MID.MID_DESCRICAO, MID.MID_CODIGO ORDER BY IVI_DATA, IVI_NOME_MIDIA, IVI_CODIGO_MIDIA DESC";

                    public const string QuerySomaTempoExibicaoPorDiaDataEDesc = "SELECT CAST(IVI.IVI_DATA_HORA AS DATE) AS IVI_DATA, MID.MID_DESCRICAO AS IVI_NOME_MIDIA, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE CAST(IVI.IVI_DATA_HORA AS DATE) BETWEEN '{0}' AND '{1}' AND MID.MID_DESCRICAO = @MID_DESCRICAO GROUP BY CAST(IVI.IVI_DATA_HORA AS DATE), MID.MID_DESCRICAO, MID.MID_CODIGO ORDER BY IVI_DATA, IVI_NOME_MIDIA, IVI_CODIGO_MIDIA DESC";

                    /// <summary>
                    /// Per-day totals for each media item over all time, with the same grouping and
                    /// ordering.
                    /// </summary>
                    public const string QuerySomaTempoExibicaoPorMidiaEDia = "SELECT CAST(IVI.IVI_DATA_HORA AS DATE) AS IVI_DATA, MID.MID_DESCRICAO AS IVI_NOME_MIDIA, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL GROUP BY CAST(IVI.IVI_DATA_HORA AS DATE), MID.MID_DESCRICAO, MID.MID_CODIGO ORDER BY IVI_DATA, IVI_NOME_MIDIA, IVI_CODIGO_MIDIA DESC";

                    public const string QuerySomaTempoExibicaoPorDiaEDescricao = "SELECT CAST(IVI.IVI_DATA_HORA AS DATE) AS IVI_DATA, MID.MID_DESCRICAO AS IVI_NOME_MIDIA, MID.MID_CODIGO AS IVI_CODIGO_MIDIA, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE MID.MID_DESCRICAO = @MID_DESCRICAO GROUP BY CAST(IVI.IVI_DATA_HORA AS DATE), MID.MID_DESCRICAO, MID.MID_CODIGO ORDER BY IVI_DATA, IVI_NOME_MIDIA, IVI_CODIGO_MIDIA DESC";

                    /// <summary>
                    /// Returns the distinct descriptions of media items that have at least one
                    /// display record, sorted by description.
                    /// </summary>
                    public const string QueryDescricaoMidiaPorCodigo = "SELECT DISTINCT MID.MID_DESCRICAO AS IVI_NOME_MIDIA FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL ORDER BY MID.MID_DESCRICAO";

                    public const string QueryApagaInformacoesPublicitarias = "DELETE FROM tbInfoVideo WHERE IVI_DATA_HORA < @IVI_DATA_HORA";

                    /// <summary>
                    /// Contains the hardcoded string for the query.
                    /// </summary>
                    /// <remarks>
                    /// @MID_DESCRICAO - Refers to the midia description (string), passed as a parameter.
                    /// </remarks>
                    public static string QuerySomaTempoExibicaoPorMidiaComDescricao = "SELECT MID.MID_CODIGO AS IVI_CODIGO_MIDIA, MID.MID_DESCRICAO, SUM(IVI.IVI_TEMPO_EXIBICAO) AS IVI_EXIBICAO_TOTAL, COUNT(MID.MID_CODIGO) AS IVI_QTD_EXIBICOES FROM tbInfoVideo IVI JOIN tbMidia MID ON IVI.MID_SEQUENCIAL = MID.MID_SEQUENCIAL WHERE MID.MID_DESCRICAO = @MID_DESCRICAO GROUP BY MID.MID_CODIGO, MID.MID_DESCRICAO ";
                }

                public struct CAMPOS
                {
                    public const string IVI_SEQUENCIAL = "IVI_SEQUENCIAL";
                    public const string MID_SEQUENCIAL = "MID_SEQUENCIAL";
                    public const string MIT_CODIGO = "MIT_CODIGO";
                    public const string IVI_DATA_HORA = "IVI_DATA_HORA";
                    public const string IVI_TEMPO_EXIBICAO = "IVI_TEMPO_EXIBICAO";

                    /// <summary>
                    /// These name computed aliases returned by the totals queries above, not stored
                    /// columns.
                    /// </summary>
                    public const string IVI_EXIBICAO_TOTAL = "IVI_EXIBICAO_TOTAL";
                    public const string IVI_QTD_EXIBICOES = "IVI_QTD_EXIBICOES";
                    public const string IVI_DATA = "IVI_DATA";
                    public const string IVI_NOME_MIDIA = "IVI_NOME_MIDIA";
                    public const string IVI_CODIGO_MIDIA = "IVI_CODIGO_MIDIA";

                    //Campos criados para auxílio nas queries
                    public const string IVI_DATA_INICIAL = "IVI_DATA_INICIAL";
                    public const string IVI_DATA_FINAL = "IVI_DATA_FINAL";
                }

            }

            public class tbFilaFeedbackCloud : Componentes.TabelaBase
            {
                public tbFilaFeedbackCloud()
                {
                    this.Nome = "tbFilaFeedbackCloud";
                }

                /// <summary>
                /// {0} is the select list, {1} the opcode and {2} the database to switch back to.
                /// In the verbatim string each doubled quote becomes one quote and backslashes stay
                /// as written, so the pattern reads %"OpCode\":\"X\"%, where X is the opcode. It
                /// matches FBC_MSG_JSON text in which the quotes around the value are escaped with
                /// backslashes. A % or _ inside X acts as a LIKE wildcard.
                /// </summary>
                public const string QueryTopDezFeedbacksPorOpcode = @"use MIT7_CENTRAL; SELECT TOP (10) {0} FROM tbFilaFeedbackCloud WHERE FBC_MSG_JSON LIKE '%""OpCode\"":\""{1}\""%';use {2};";

                /// <summary>
                /// Deletes every feedback row in MIT7_CENTRAL, then switches back to the database
                /// in {0}.
                /// </summary>
                public const string QueryApagaTodasAsSenhas = @"use MIT7_CENTRAL; DELETE FROM tbFilaFeedbackCloud;use {0};";

                /// <summary>
                /// Written as a regular string, whose \" and \\ escapes produce the same
                /// %"OpCode\":\"X\"% pattern as above, here with the opcode in {0} and the return
                /// database in {1}. DELETE TOP (10) removes at most ten matching rows, and without
                /// ORDER BY SQL Server chooses which ones.
                /// </summary>
                public const string QueryDeletaTopDezFeedbacksPorOpcode = "use MIT7_CENTRAL; DELETE TOP (10) FROM tbFilaFeedbackCloud WHERE FBC_MSG_JSON LIKE '%\"OpCode\\\":\\\"{0}\\\"%';use {1};";
                public struct CAMPOS
                {
                    public const string FBC_CODIGO = "FBC_CODIGO";
                    public const string FBC_DATA = "FBC_DATA";
                    public const string FBC_MSG_JSON = "FBC_MSG_JSON";
                    public const string FBC_DATA_CHEGADA = "FBC_DATA_CHEGADA";
                    public const string FBC_QTDE_TENTATIVAS = "FBC_QTDE_TENTATIVAS";
                    public const string FBC_RECEBIDO = "FBC_RECEBIDO";
                    public const string FBC_UNIDADE = "FBC_UNIDADE";
                    public const string FBC_DEVICE_ID = "FBC_DEVICE_ID";
                    public const string FBC_SHARED_KEY = "FBC_SHARED_KEY";
                    public const string FMI_BAL_CODIGO = "FMI_BAL_CODIGO";
                    public const string FMI_SEQ_MSG_BAL = "FMI_SEQ_MSG_BAL";
                }
            }

            public class tbConfiguracaoGlobal : Componentes.TabelaBase
            {
                public tbConfiguracaoGlobal()
                {
                    this.Nome = "tbConfiguracaoGlobal";
                    this.Identity = "CFG_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                /// <summary>
                /// Creates the global configuration with CFG_SEQUENCIAL fixed at 1, and
                /// QueryAtualizaConfiguracao updates that same row.
                /// </summary>
                public const string QueryInsereConfiguracao = "INSERT INTO tbConfiguracaoGlobal( " +
                                                                 "CFG_SEQUENCIAL,CFG_DATA, CFG_POSICOES_PARA_NOTIFICAR, CFG_HABILITA_NOTIFICACAO" +
                                                                                    ") " +
                                                    "VALUES " +
                                                                                    "(1, @CFG_DATA, @CFG_POSICOES_PARA_NOTIFICAR, @CFG_HABILITA_NOTIFICACAO)";

                /// <summary>
                /// Updates the date and notification settings of row 1; with no row 1 it changes
                /// nothing.
                /// </summary>
                public const string QueryAtualizaConfiguracao = "UPDATE tbConfiguracaoGlobal SET CFG_DATA = @CFG_DATA,CFG_POSICOES_PARA_NOTIFICAR = @CFG_POSICOES_PARA_NOTIFICAR, CFG_HABILITA_NOTIFICACAO = @CFG_HABILITA_NOTIFICACAO WHERE CFG_SEQUENCIAL = 1";

                public struct CAMPOS
                {
                    public const string CFG_SEQUENCIAL = "CFG_SEQUENCIAL";
                    public const string CFG_DATA = "CFG_DATA";
                    public const string CFG_HABILITA_NOTIFICACAO = "CFG_HABILITA_NOTIFICACAO";
                    public const string CFG_POSICOES_PARA_NOTIFICAR = "CFG_POSICOES_PARA_NOTIFICAR";
                }
            }

            public class tbArquivoMidiaNativa : Componentes.TabelaBase
            {
                public tbArquivoMidiaNativa()
                {
                    this.Nome = "tbArquivoMidiaNativa";
                    this.Identity = "ARQ_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                /// <summary>
                /// Inserts a native media file without ARQ_SEQUENCIAL, leaving the key to the
                /// database, and stores its category and hash with the content.
                /// </summary>
                public const string QueryInsereArquivo = "INSERT INTO tbArquivoMidiaNativa( " +
                                                                 "ARQ_DESCRICAO, ARQ_CONTEUDO, ARQ_CATEGORIA, ARQ_DATA, ARQ_MD5" +
                                                                                    ") " +
                                                    "VALUES " +
                                                                                    "(@ARQ_DESCRICAO, @ARQ_CONTEUDO, @ARQ_CATEGORIA, @ARQ_DATA, @ARQ_MD5)";

                public struct CAMPOS
                {
                    public const string ARQ_SEQUENCIAL = "ARQ_SEQUENCIAL";
                    public const string ARQ_DESCRICAO = "ARQ_DESCRICAO";
                    public const string ARQ_CONTEUDO = "ARQ_CONTEUDO";
                    public const string ARQ_CATEGORIA = "ARQ_CATEGORIA";
                    public const string ARQ_DATA = "ARQ_DATA";
                    public const string ARQ_MD5 = "ARQ_MD5";
                }
            }
        }

        public struct Banco
        {
            /// <summary>
            /// Name of the central database. The same name is written literally into
            /// tbDispositivo.QueryGetPrimeiroDispositivo and the tbFilaFeedbackCloud queries, so
            /// changing it here does not reach them.
            /// </summary>
            public const string NOME_BANCO_GLOBAL = "MIT7_CENTRAL";
            /// <summary>
            /// The source table that SQL_COPIA_TAB_ARQUIVOS_BCO_TEMP copies, written the same way
            /// as in that script.
            /// </summary>
            public const string NOME_TABELA_ARQUIVOS_MAT = "dbo.arquivos";
            public const string QUERY_CHECA_EXISTENCIA_BANCO = "SELECT db_id(@NOME_BANCO)";
            public const string QUERY_CHECA_EXISTENCIA_TABELA_Global = "SELECT CASE WHEN OBJECT_ID(@NOME_TABELA, 'U') IS NOT NULL THEN 1 ELSE 0 END";

        }

        /// <summary>
        /// Stored procedure names together with their parameter and result-column names, so command
        /// objects can be built without retyping these strings.
        /// </summary>
        public struct Procedure
        {
            /// <summary>
            /// The parameter names already include the @ prefix, so they can be used as given when
            /// adding command parameters.
            /// </summary>
            public struct spFazBackupBD
            {
                public const string Nome = "spFazBackupBD";
                public const string PAR_NOME_BD = "@NOME_BD";
                public const string PAR_PASTA_PARA_SALVAR = "@PASTA_PARA_SALVAR";
                public const string PAR_NOME_ARQUIVO = "@NOME_ARQUIVO";
            }

            /// <summary>
            /// Lists only the column names the procedure's result is read by; this procedure takes
            /// no parameters listed here.
            /// </summary>
            public struct spObtemDadosBD
            {
                public const string Nome = "spObtemDadosBD";

                public struct CAMPOS
                {
                    public const string DATABASE_NAME = "DATABASE_NAME";
                    public const string FILE_SIZE_MB = "FILE_SIZE_MB";
                    public const string FILE_TYPE = "FILE_TYPE";
                    public const string USEDSPACE_SIZE_MB = "USEDSPACE_SIZE_MB";
                    public const string AVAILABLE_SIZE_MB = "AVAILABLE_SIZE_MB";
                    public const string MAX_SIZE_MB = "MAX_SIZE_MB";
                }
            }

            /// <summary>
            /// CAMPO_CAMINHO and CAMINHO_ZIP are the result columns to read, and the names in
            /// PARAMETROS already carry the @ prefix.
            /// </summary>
            public struct spObtemInfoMidia
            {
                public const string Nome = "spObtemInfoMidia";

                public struct CAMPOS
                {
                    public const string CAMPO_CAMINHO = "CAMINHO";
                    public const string CAMINHO_ZIP = "CAMINHO_ZIP";
                }

                /// <summary>
                /// Names of the two inputs of spObtemInfoMidia, used when binding parameters for
                /// the content type and the content id.
                /// </summary>
                public struct PARAMETROS
                {
                    public const string PAR_ID_TIPO_CONTEUDO = "@ID_TIPO_CONTEUDO";
                    public const string PAR_ID_CONTEUDO = "@ID_CONTEUDO";
                }
            }
        }


    }
}
