/*
 * Holds table settings and SQL text for three tables: user profiles, access types and users. Each
 * nested class derives from TabelaBase, fixes its table settings in its constructor, and exposes
 * column names and parameterised queries as constants. Callers must bind the named parameters each
 * query uses (@usr_sequencial, @USR_SEQUENCIAL, @IDM_CODIGO, @USR_LOGIN, @USR_ESTADO, @USR_SENHA).
 * Each CAMPOS struct maps a column name to an identical string, so the constants can serve as keys
 * when reading result columns.
 */
namespace Alnolor.Componentes
{
    /// <summary>
    /// Pure container with no state; everything is reached through the nested Tabelas types and
    /// their constants.
    /// </summary>
    public class BD_SQL_CT
    {
        /// <summary>
        /// Classe com os dados das tabelas validação do Alnolor
        /// </summary>
        public struct Tabelas
        {

            /// <summary>
            /// Profile table: its query lists the active profiles and flags which ones a given user
            /// already holds.
            /// </summary>
            public class tbPerfilUsuario : TabelaBase
            {
                /// <summary>
                /// Must stay equal to the alias given to the computed column in
                /// QUERY_PERFIS_USUARIO. Code reading that column by this constant breaks if only
                /// one side is renamed. In the query, Isnull turns the no-row case of the subquery
                /// into 'N'. For example, a user linked only to profile 3 gets 'S' on profile 3 and
                /// 'N' on every other active profile. The subquery must return at most one row per
                /// user and profile pair, because SQL Server raises an error when a scalar subquery
                /// yields several rows.
                /// </summary>
                public const string ACESSO_CALCULADO_PEFFIL_USUARIO = "Associado";

                /// <summary>
                /// Columns of tbPerfilUsuario itself; the computed Associado column is reached
                /// through ACESSO_CALCULADO_PEFFIL_USUARIO instead.
                /// </summary>
                public struct CAMPOS
                {
                    public const string PRF_SEQUENCIAL = "PRF_SEQUENCIAL";
                    public const string PRF_CODIGO = "PRF_CODIGO";
                    public const string PRF_DESCRICAO = "PRF_DESCRICAO";
                    public const string PRF_DATA = "PRF_DATA";
                    public const string PRF_ESTADO = "PRF_ESTADO";
                }

                //Query retorna a lista dos perfis de um usuario, caso um usuario já esteja associado ele é exibido com 'S' no campo 'Associado'
                public const string QUERY_PERFIS_USUARIO = "SELECT *, Isnull((select 'S' " +
                                                                                    "from tbPerfisDoUsuario " +
                                                                                    "where usr_sequencial = @usr_sequencial and prf_sequencial = tbPerfilUsuario.prf_sequencial), 'N') as Associado " +
                                                                                    "from tbPerfilUsuario " +
                                                                                    "where PRF_ESTADO = 1 ";
                /// <summary>
                /// Unlike the other two tables, CampoCodigoTabela here comes from its own lookup
                /// rather than reusing Identity, and ChaveIdentity is true.
                /// </summary>
                public tbPerfilUsuario()
                    : base()
                {
                    Nome = bt.xx(-742167551);
                    Identity = bt.xx(-742167425);
                    CampoCodigoTabela = bt.xx(-742167446);
                    ChaveIdentity = true;
                    XMLPesquisa = string.Empty;
                }

            }
            public class tbTipoAcesso : TabelaBase
            {
                //Query retorna os acessos de um usuario com os dados do idioma
                public const string QUERY_CONSULTA_POR_CODIGO_USUARIO = 
                        "WITH Sitemap as(\r\n" +
                        "                    SELECT \r\n" +
                        "                        tbTipoAcesso.TAC_SEQUENCIAL,\r\n" +
                        "\t                    tbTipoAcesso.TID_NUM,\r\n" +
                        "\t                    tbTipoAcesso.TAC_DATA,\r\n" +
                        "\t                    tbTipoAcesso.TAC_URL,\r\n" +
                        "\t                    tbTipoAcesso.TAC_MENU,\r\n" +
                        "\t                    tbTipoAcesso.TAC_ORDEM,\t\t\t\t\t\r\n" +
                        "                        tbTextoIdioma.TID_TEXTO AS TAC_DESCRICAO, \r\n" +
                        "                        tbTextoIdioma.TID_REF\r\n" +
                        "                    FROM \r\n" +
                        "                        tbTipoAcesso \r\n" +
                        "                        INNER JOIN tbTextoIdioma ON tbTipoAcesso.TID_NUM = tbTextoIdioma.TID_NUM\r\n" +
                        "                        INNER JOIN tbIdioma on tbIdioma.IDM_CODIGO = tbTextoIdioma.IDM_CODIGO\r\n" +
                        "                    WHERE \r\n" +
                        "                        ((tbTextoIdioma.TID_REF = tbTextoIdioma.TID_NUM) OR (tbTextoIdioma.TID_REF IS NULL)) AND\r\n" +
                        "                        tbTipoAcesso.TAC_MENU = 1 AND\r\n" +
						"\t\t\t\t\t\ttbIdioma.IDM_CODIGO = @IDM_CODIGO\r\n" +
						"\r\n" +
                        "                    UNION ALL\r\n" +
						"\r\n" +
                        "                    SELECT \r\n" +
                        "                        tbTipoAcesso.TAC_SEQUENCIAL,\r\n" +
                        "\t                    tbTipoAcesso.TID_NUM,\r\n" +
                        "\t                    tbTipoAcesso.TAC_DATA,\r\n" +
                        "\t                    tbTipoAcesso.TAC_URL,\r\n" +
                        "\t                    tbTipoAcesso.TAC_MENU,\r\n" +
                        "\t                    tbTipoAcesso.TAC_ORDEM,\r\n" +
                        "                        tbTextoIdioma.TID_TEXTO AS TAC_DESCRICAO, \r\n" +
                        "                        tbTextoIdioma.TID_REF\r\n" +
                        "                    FROM tbPerfilUsuario \r\n" +
                        "                        INNER JOIN  tbPerfisDoUsuario   ON tbPerfilUsuario.PRF_SEQUENCIAL   = tbPerfisDoUsuario.PRF_SEQUENCIAL  \r\n" +
                        "                        INNER JOIN tbAcessosPerfil      ON tbPerfilUsuario.PRF_SEQUENCIAL   = tbAcessosPerfil.PRF_SEQUENCIAL  \r\n" +
                        "                        INNER JOIN tbTipoAcesso         ON tbAcessosPerfil.TAC_SEQUENCIAL   = tbTipoAcesso.TAC_SEQUENCIAL  \r\n" +
                        "                        INNER JOIN tbTextoIdioma        ON tbTipoAcesso.TID_NUM             = tbTextoIdioma.TID_NUM\r\n" +
                        "                        INNER JOIN Sitemap              ON tbTextoIdioma.TID_REF            = Sitemap.TID_NUM\r\n" +
                        "                        INNER JOIN tbIdioma             ON tbIdioma.IDM_CODIGO              = tbTextoIdioma.IDM_CODIGO\r\n" +
                        "                    WHERE \r\n" +
                        "                        tbPerfisDoUsuario.USR_SEQUENCIAL = @USR_SEQUENCIAL AND \r\n" +
                        "                        tbTextoIdioma.TID_REF <> tbTextoIdioma.TID_NUM AND\r\n" +
                        "                        tbTipoAcesso.TAC_MENU = 1 AND\r\n" +
						"\t\t\t\t\t\ttbIdioma.IDM_CODIGO = @IDM_CODIGO)\r\n" +
						"\r\n" +
                        "                    SELECT * FROM Sitemap ORDER BY TAC_ORDEM";

                /// <summary>
                /// TAC_DESCRICAO and TID_REF are not tbTipoAcesso columns: the query supplies them
                /// from tbTextoIdioma, with TID_TEXTO renamed to TAC_DESCRICAO. They are therefore
                /// only present in rows read from QUERY_CONSULTA_POR_CODIGO_USUARIO.
                /// </summary>
                public struct CAMPOS
                {
                    public const string TAC_SEQUENCIAL = "TAC_SEQUENCIAL";
                    public const string TAC_DESCRICAO = "TAC_DESCRICAO";
                    public const string TID_NUM = "TID_NUM";
                    public const string TID_REF = "TID_REF";
                    public const string TAC_DATA = "TAC_DATA";
                    public const string TAC_URL = "TAC_URL";
                    public const string TAC_MENU = "TAC_MENU";
                    public const string TAC_ORDEM = "TAC_ORDEM";
                }

                /// <summary>
                /// CampoCodigoTabela reuses Identity, and ChaveIdentity is false, unlike the
                /// profile and user tables.
                /// </summary>
                public tbTipoAcesso(): base()
                {
                    Nome = bt.xx(-742167483);
                    Identity = bt.xx(-742167370);
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                    XMLPesquisa = string.Empty;
                }

            }

            /// <summary>
            /// User table: its queries select or update a single user, always matched by USR_LOGIN.
            /// </summary>
            public class tbUsuario : TabelaBase

            {
                public struct CAMPOS
                {
                    public const string USR_SEQUENCIAL = "USR_SEQUENCIAL";
                    public const string USR_LOGIN = "USR_LOGIN";
                    public const string USR_SENHA = "USR_SENHA";
                    public const string USR_INFORMACAO = "USR_INFORMACAO";
                    public const string USR_ESTADO = "USR_ESTADO";
                    public const string USR_DATA = "USR_DATA";
                    public const string USR_NOME = "USR_NOME";
                    public const string PSU_CODIGO = "PSU_CODIGO";                    
                    public const string USR_DATA_ULTIMO_ACESSO = "USR_DATA_ULTIMO_ACESSO";
                    public const string USR_DATA_TROCA_SENHA = "USR_DATA_TROCA_SENHA";
                    public const string USR_QTDE_TENTATIVAS = "USR_QTDE_TENTATIVAS";
                    public const string IDM_CODIGO = "IDM_CODIGO";
                }

                /// <summary>
                /// Returns every column, USR_SENHA included. A login that matches no row gives an
                /// empty result rather than an error.
                /// </summary>
                public const string QUERY_SELECIONA_POR_LOGIN = "Select * from tbUsuario where USR_LOGIN = @USR_LOGIN";
                public const string QUERY_ATUALIZAR_ESTADO = "Update tbusuario set usr_estado = @USR_ESTADO where usr_login = @USR_LOGIN";
                /// <summary>
                /// The increment is done by the database in one statement, so the application never
                /// reads the old count first; a login with no row updates nothing.
                /// </summary>
                public const string QUERY_INCREMENTA_ACESSOS_INVALIDO = "Update tbusuario set USR_QTDE_TENTATIVAS = USR_QTDE_TENTATIVAS + 1 where usr_login = @USR_LOGIN";
                /// <summary>
                /// Resets the attempt counter to zero, the counterpart of
                /// QUERY_INCREMENTA_ACESSOS_INVALIDO.
                /// </summary>
                public const string QUERY_ZERA_ACESSO_INVALIDO = "Update tbusuario set USR_QTDE_TENTATIVAS = 0 where usr_login = @USR_LOGIN";
                /// <summary>
                /// getDate() stamps the database server's clock, not the application machine's.
                /// </summary>
                public const string QUERY_ATUALIZA_DATA_ULTIMO_ACESSO = "Update tbusuario set USR_DATA_ULTIMO_ACESSO = getDate() where usr_login = @USR_LOGIN";
                public const string QUERY_ATUALIZAR_SENHA_E_DATA_TROCA_SENHA = "Update tbusuario set USR_DATA_TROCA_SENHA = getDate(), USR_SENHA = @USR_SENHA where (usr_login = @USR_LOGIN)";                

                /// <summary>
                /// Like tbTipoAcesso, CampoCodigoTabela equals Identity, but ChaveIdentity is true.
                /// </summary>
                public tbUsuario() : base()
                {
                    Nome = bt.xx(-742167379);
                    Identity = bt.xx(-742167395);
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                    XMLPesquisa = string.Empty;
                }


            }
        }
    }


}
