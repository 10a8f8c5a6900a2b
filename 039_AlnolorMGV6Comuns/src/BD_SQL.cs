/*
 * Holds, as nested types, the text of the SQL Server statements and the table, column and
 * parameter names that the data layer sends to the database. BD_SQL.Tabela has one class per
 * table, and each derives from TabelaBase. Each class's constructor fills the inherited
 * descriptors (Nome, Identity, CampoCodigoTabela, ChaveIdentity, XMLPesquisa). Its CAMPOS struct
 * lists the column names, and its constants, static properties or COMANDOS struct hold ready-made
 * statements. Statements either name ADO.NET-style @parameters or carry {0}-style composite-format
 * slots, which callers must fill before running them. BD_SQL.Atualizacoes holds schema-upgrade
 * scripts, and BD_SQL.Procedure holds stored-procedure and parameter names.
 */
using System;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
namespace Alnolor.MGV6.Comuns
{
    /// <summary>
    /// Classe que representa todos os SQLs do banco de dados do MGV6
    /// </summary>
    public class BD_SQL
    {
        /// <summary>
        /// Classe que representa todas as tabelas do banco de dados do MGV6
        /// </summary>
        public class Tabela
        {
            #region Construtores

            /// <summary>
            /// Tabela keeps no state. Its nested classes are reached as BD_SQL.Tabela.tbX and are
            /// created on their own, so this constructor does no work.
            /// </summary>
            public Tabela()
            {

            }

            #endregion

            #region tbOperador

            /// <summary>
            /// Describes the operator table. Besides column names it carries the statements for
            /// wiping, defaulting passwords, finding other operators of a user type and resetting
            /// scale bindings.
            /// </summary>
            public class tbOperador : TabelaBase
            {
                #region Consultas SQL

                /// <summary>
                /// Has no WHERE clause, so running it removes every operator row at once.
                /// </summary>
                public const string QUERY_EXCLUI_TODOS_REGISTROS = "delete from tbOperador";

                /// <summary>
                /// Takes two composite-format slots, each already wrapped in single quotes, so
                /// callers pass bare text. {0} becomes the new password. The row matches when the
                /// current password is NULL or empty, or when it equals {1}. LEN ignores trailing
                /// blanks, so a password made only of spaces also counts as empty: LEN(ISNULL('
                /// ', '')) is 0.
                /// </summary>
                public const string QUERY_PREENCHE_SENHA = @"UPDATE tboperador SET OPE_SENHA= '{0}' WHERE LEN(ISNULL(OPE_SENHA, '')) = 0 or 
                                                             ope_Senha= '{1}' ";

                public const string QUERY_SELECIONA_OPERADOR_CONTIGENCIA = "SELECT * FROM tbOperador WHERE OPE_TIPO_USUARIO = @OPE_TIPO_USUARIO AND OPE_CODIGO <> @OPE_CODIGO";

                /// <summary>
                /// String com o nome do parâmetro @OPE_OPERADOR
                /// </summary>
                public const string PAR_OPE_OPERADOR = "@OPE_OPERADOR";

                /// <summary>
                /// Consulta se operador já existe
                /// </summary>
                public const string QUERY_CONSULTA_OPERADOR_EXISTE = "SELECT * FROM tbOperador WHERE OPE_OPERADOR = @OPE_OPERADOR";

                /// <summary>
                /// Has no WHERE clause, so every operator row gets OPE_BALANCA = 0 and OPE_ESTADO =
                /// 1 in one statement.
                /// </summary>
                public const string QUERY_LIMPA_BALANCA = "update tboperador set ope_balanca= 0, ope_estado = 1 ";

                #endregion Consultas SQL

                #region Construtores

                /// <summary>
                /// Sets Nome to the physical table name and Identity to OPE_CODIGO.
                /// CampoCodigoTabela is copied from Identity, so both point at the same key column.
                /// ChaveIdentity is false here, and XMLPesquisa names the search definition file
                /// for this table.
                /// </summary>
                public tbOperador()
                {
                    this.Nome = "tbOperador";
                    this.Identity = "OPE_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "XMLOperador.xml";
                }

                #endregion

                /// <summary>
                /// Column names of tbOperador as string constants. Each value equals its constant
                /// name, so the struct can serve as a single source when reading DataRow columns or
                /// building parameter names.
                /// </summary>
                public struct CAMPOS
                {
                    public const string OPE_CODIGO = "OPE_CODIGO";
                    public const string OPE_OPERADOR = "OPE_OPERADOR";
                    public const string OPE_NOME = "OPE_NOME";
                    public const string OPE_SENHA = "OPE_SENHA";
                    public const string OPE_TIPO_USUARIO = "OPE_TIPO_USUARIO";
                    public const string OPE_TEMPO_LOGOFF = "OPE_TEMPO_LOGOFF";
                    public const string OPE_LOGOFF = "OPE_LOGOFF";
                    public const string OPE_BLOQUEADO = "OPE_BLOQUEADO";
                    public const string OPE_ESTADO = "OPE_ESTADO";
                    public const string OPE_BALANCA = "OPE_BALANCA";
                    public const string OPE_DATA = "OPE_DATA";
                    public const string OPE_COD_BARRA = "OPE_COD_BARRA";
                }
            }

            #endregion

            #region tbDepartamento

            /// <summary>
            /// Describes the department table. It carries only its descriptors and column names,
            /// with no statements of its own.
            /// </summary>
            public class tbDepartamento : TabelaBase
            {

                #region Construtores

                /// <summary>
                /// Sets Nome to tbDepartamento and uses DPT_CODIGO both as Identity and as
                /// CampoCodigoTabela, with ChaveIdentity false. XMLPesquisa is left at whatever
                /// TabelaBase gives it.
                /// </summary>
                public tbDepartamento()
                {
                    this.Nome = "tbDepartamento";
                    this.Identity = "DPT_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbDepartamento. DPT_CODIGO and DPT_NOME also appear as output
                /// column names in tbTransacoesBalanca.QueryTransacoesValidade.
                /// </summary>
                public struct CAMPOS
                {
                    public const string DPT_CODIGO = "DPT_CODIGO";
                    public const string DPT_NOME = "DPT_NOME";
                    public const string DPT_DATA = "DPT_DATA";
                    public const string DPT_ATIVA_MODO_AUDITORIA = "DPT_ATIVA_MODO_AUDITORIA";
                }

                #endregion

            }

            #endregion

            #region tbModeloTeclado

            /// <summary>
            /// Describes the keyboard-model table and two lookups that reach it through
            /// tbTipoBalanca.
            /// </summary>
            public class tbModeloTeclado : TabelaBase
            {
                #region QUERIES

                public const string QuerySelecionaSoAtivos = @"select 
                                distinct tbmodeloteclado.*  
                          from 
                                tbmodeloteclado
                                inner join tbTipoBalanca 
                                on tbTipoBalanca.mtc_codigo = tbmodeloteclado.mtc_codigo and tbTipoBalanca.tpb_ativa = 1
                          where exists
                            (
                                SELECT 1 
                                FROM 
                                    tbIdiomaTipoBalanca 
                                    WHERE tbIdiomaTipoBalanca.IDM_CODIGO = @IDM_CODIGO
                                    AND tbIdiomaTipoBalanca.TPB_CODIGO = tbTipoBalanca.TPB_CODIGO
                            )";

                public const string QuerySelecionaPorTipoBalanca = @"select tbmodeloteclado.*  
                        from tbmodeloteclado
                  inner join tbTipoBalanca on tbTipoBalanca.mtc_codigo = tbmodeloteclado.mtc_codigo 
                       where tbTipoBalanca.tpb_codigo = @tpb_codigo";

                #endregion

                #region Construtores

                /// <summary>
                /// Uses MTC_CODIGO as both Identity and CampoCodigoTabela, with ChaveIdentity
                /// false, and points XMLPesquisa to the keyboard-model search file.
                /// </summary>
                public tbModeloTeclado()
                {
                    this.Nome = "tbModeloTeclado";
                    this.Identity = "MTC_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "XMLModeloTeclado.xml";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbModeloTeclado.
                /// </summary>
                public struct CAMPOS
                {
                    public const string MTC_CODIGO = "MTC_CODIGO";
                    public const string MTC_DESCRICAO = "MTC_DESCRICAO";
                    public const string MTC_DATA = "MTC_DATA";
                    public const string MTC_OBSERVACAO = "MTC_OBSERVACAO";
                }

                #endregion

            }
            #endregion

            #region tbLimiteDados

            /// <summary>
            /// Describes the table of per-scale-type data limits and a set of lookups by data type
            /// (TPD_CODIGO) and scale type (TPB_CODIGO). The queries are exposed as static get-only
            /// properties, so each read returns the same literal.
            /// </summary>
            public class tbLimiteDados : TabelaBase
            {
                #region QUERIES

                /// <summary>
                /// Reads the limit through the table-valued function fcConsultaCapacidade with a
                /// data type and a scale code. TOP 1 keeps at most one row even if the function
                /// returns several; with no ORDER BY, which of them is kept is up to the server.
                /// </summary>
                public const string QueryConsultaLimiteDadosPorTipoDadoEBalanca = "select top 1 * from dbo.fcConsultaCapacidade(@TPD_CODIGO,@BAL_CODIGO)";

                /// <summary>
                /// Exact match on data type and scale type. Both values are bound as parameters.
                /// </summary>
                public static string QueryConsultaPorTipoDadoECodTipoBalanca
                {
                    get { return @"SELECT * FROM tbLimiteDados WHERE TPD_CODIGO = @TPD_CODIGO AND TPB_CODIGO = @TPB_CODIGO"; }
                }

                /// <summary>
                /// Lists the distinct data types of one scale type whose LMD_FORMA_CALCULO is 2 or
                /// 3. DISTINCT collapses repeated TPD_CODIGO values for the same scale type.
                /// </summary>
                public static string QueryConsultaTipoDadoPorFormaCalculo2ou3
                {
                    get { return @"SELECT DISTINCT TPD_CODIGO FROM tbLimiteDados WHERE (TPB_CODIGO = @TPB_CODIGO) AND (LMD_FORMA_CALCULO IN (2, 3))"; }
                }

                public static string QueryConsultaPorTipoDadoEBalancasMGVIII
                {
                    get { return @"SELECT * FROM TBLIMITEDADOS WHERE TPD_CODIGO = @TPD_CODIGO AND TPB_CODIGO IN (@TPB_CODIGO_PRIX_I, @TPB_CODIGO_PRIX_II, @TPB_CODIGO_2090, @TPB_CODIGO_2124, @TPB_CODIGO_2180) "; }
                }

                /// <summary>
                /// Uses a fixed literal list of scale-type codes instead of parameters, and returns
                /// every column sorted by TPD_CODIGO. Changing the set of scale types means editing
                /// this literal.
                /// </summary>
                public static string QueryConsultaOrdenadoTipoDadoEBalancasMGVIII
                {
                    get { return @"SELECT * FROM TBLIMITEDADOS WHERE TPB_CODIGO IN (10, 11, 12 , 13, 14) order by TPD_CODIGO "; }
                }

                /// <summary>
                /// DISTINCT over TPD_CODIGO gives each data type of the scale type once.
                /// </summary>
                public static string QueryConsultaTipoDadoPorTipoBalanca
                {
                    get { return @"select DISTINCT(TPD_CODIGO) from tbLimiteDados where TPB_CODIGO = @TPB_CODIGO "; }
                }

                /// <summary>
                /// Groups by data type and sorts the groups by the lowest scale type that uses
                /// them. For example, a TPD_CODIGO found under scale types 3 and 10 sorts by 3,
                /// ahead of one found only under 5.
                /// </summary>
                public static string QueryConsultaOrdenadaTipoDadoPorTipoBalanca
                {
                    get { return @"Select TPD_CODIGO from tbLimiteDados group by TPD_CODIGO order by MIN(TPB_CODIGO) "; }
                }

                /// <summary>
                /// Returns every row ordered first by data type and then by scale type, so rows for
                /// the same data type sit together.
                /// </summary>
                public static string QueryConsultaOrdenadaTipoDadoECodTipoBalanca
                {
                    get { return @"SELECT * FROM tbLimiteDados order by TPD_CODIGO, TPB_CODIGO"; }
                }

                #endregion

                #region Construtores

                /// <summary>
                /// Uses LMD_CODIGO as Identity and CampoCodigoTabela. ChaveIdentity is true here,
                /// unlike tbOperador.
                /// </summary>
                public tbLimiteDados()
                {
                    this.Nome = "tbLimiteDados";
                    this.Identity = "LMD_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "XMLLimiteDados.xml";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbLimiteDados. TPD_CODIGO and TPB_CODIGO are the two columns the
                /// queries above filter and sort by.
                /// </summary>
                public struct CAMPOS
                {
                    public const string LMD_CODIGO = "LMD_CODIGO";
                    public const string TPD_CODIGO = "TPD_CODIGO";
                    public const string LMD_LIMITE = "LMD_LIMITE";
                    public const string LMD_LINHAS_DESCRITIVO = "LMD_LINHAS_DESCRITIVO";
                    public const string LMD_ACUMULADOS = "LMD_ACUMULADOS";
                    public const string LMD_FORNECEDOR = "LMD_FORNECEDOR";
                    public const string ETQ_CODIGO = "ETQ_CODIGO";
                    public const string RAM_CODIGO = "RAM_CODIGO";
                    public const string TPB_CODIGO = "TPB_CODIGO";
                    public const string CTS_CODIGO = "CTS_CODIGO";
                    public const string LMD_FORMA_CALCULO = "LMD_FORMA_CALCULO";
                    public const string LMD_NUM_MAX_LINHAS = "LMD_NUM_MAX_LINHAS";
                    public const string LMD_OBSERVACAO = "LMD_OBSERVACAO";
                    public const string LMD_DATA = "LMD_DATA";
                }

                #endregion

            }
            #endregion

            #region tbTabelasParaLimpeza

            /// <summary>
            /// Describes the table of tables eligible for automatic clean-up: the name, the
            /// clean-up condition and the number of days to keep.
            /// </summary>
            public class tbTabelasParaLimpeza : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses TBL_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbTabelasParaLimpeza()
                {
                    this.Nome = "tbTabelasParaLimpeza";
                    this.Identity = "TBL_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbTabelasParaLimpeza. TBL_NOME is the key used by the update in
                /// COMANDOS, and TBL_QTD_DIAS_ANTES_APAGAR is the value it writes.
                /// </summary>
                public struct CAMPOS
                {
                    public const string TBL_CODIGO = "TBL_CODIGO";
                    public const string TBL_NOME = "TBL_NOME";
                    public const string TBL_TAG = "TBL_TAG";
                    public const string TBL_CODIGO_EVENTO = "TBL_CODIGO_EVENTO";
                    public const string TBL_CONDICAO_LIMPEZA = "TBL_CONDICAO_LIMPEZA";
                    public const string TBL_QTD_DIAS_ANTES_APAGAR = "TBL_QTD_DIAS_ANTES_APAGAR";
                }

                #endregion

                #region Comandos

                /// <summary>
                /// Statements for the clean-up table. They are grouped in a struct only for naming
                /// and are not instance members.
                /// </summary>
                public struct COMANDOS
                {

                    public const string AtulizaLimpezaAutomaticaTransacoes = "UPDATE tbTabelasParaLimpeza SET TBL_QTD_DIAS_ANTES_APAGAR = @TBL_QTD_DIAS_ANTES_APAGAR WHERE TBL_NOME = @TBL_NOME";

                    /// <summary>
                    /// Reads from the view vw_InternacionalizacaoTabelasLimpeza, sorted by
                    /// Tid_Texto, so rows come back in the alphabetical order of their translated
                    /// text.
                    /// </summary>
                    public const string QueryInternacionalizada = "select * from vw_InternacionalizacaoTabelasLimpeza order by Tid_Texto";

                }

                #endregion

            }
            #endregion

            #region tbBalanca

            /// <summary>
            /// Describes the scale table. It holds the long list of scale and device-dump column
            /// names and the lookups by IP, communication port and last gateway contact.
            /// </summary>
            public class tbBalanca : TabelaBase // 03.03.01
            {
                #region Construtores

                /// <summary>
                /// Uses BAL_CODIGO as the key, with ChaveIdentity false. It leaves XMLPesquisa
                /// untouched.
                /// </summary>
                public tbBalanca()
                {
                    this.Nome = "tbBalanca";
                    this.Identity = "BAL_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbBalanca, including the BAL_DMP_ group that appears in the
                /// device data columns. Some values carry leading or trailing whitespace as
                /// written, so use each constant's value exactly as it stands.
                /// </summary>
                public struct CAMPOS
                {
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string TPB_CODIGO = "TPB_CODIGO";
                    public const string ETL_CODIGO = "ETL_CODIGO";
                    public const string PBL_CODIGO = "PBL_CODIGO";
                    public const string GEN_CODIGO = "GEN_CODIGO";
                    public const string MSG_CODIGO = "MSG_CODIGO";
                    public const string BAL_OBSERVACAO = "BAL_OBSERVACAO";
                    public const string RAM_CODIGO = "RAM_CODIGO";
                    public const string MCM_CODIGO = "MCM_CODIGO";
                    public const string BAL_NUMERO_CARGA_PROG = "	BAL_NUMERO_CARGA_PROG";
                    public const string BAL_NUMERO_CARGA_ATUAL = "	BAL_NUMERO_CARGA_ATUAL";
                    public const string BAL_VERSAO = "BAL_VERSAO";
                    public const string TCL_CODIGO = "TCL_CODIGO";
                    public const string BAL_ENDERECO_IP = "	BAL_ENDERECO_IP";
                    public const string DPT_CODIGO = "DPT_CODIGO";
                    public const string TCR_CODIGO = "TCR_CODIGO";
                    public const string BAL_UTILIZA_GEN_CODIGO = "	BAL_UTILIZA_GEN_CODIGO";
                    public const string BAL_UTILIZA_MSG_CODIGO = "	BAL_UTILIZA_MSG_CODIGO";
                    public const string BAL_UTILIZA_TCL_CODIGO = "	BAL_UTILIZA_TCL_CODIGO";
                    public const string CTS_CODIGO = "CTS_CODIGO";
                    public const string BAL_DATA = "BAL_DATA";
                    public const string BAL_ESTADO = "BAL_ESTADO";
                    public const string BAL_VERSAO_CARTAO = "BAL_VERSAO_CARTAO";
                    public const string BAL_CAPACIDADE_CARTAO = "BAL_CAPACIDADE_CARTAO";
                    public const string BAL_NUM_ETQS_IMPRESSAS = "BAL_NUM_ETQS_IMPRESSAS";
                    public const string BAL_ATIVA = "BAL_ATIVA";
                    public const string BAL_ORDEM_TRANSMISSAO = "BAL_ORDEM_TRANSMISSAO";
                    public const string BAL_SITUACAO_LOGIN = "	BAL_SITUACAO_LOGIN";
                    public const string BAL_DMP_POSSUI_DADOS = "BAL_DMP_POSSUI_DADOS";
                    public const string BAL_DMP_TIPO_BALANCA = "BAL_DMP_TIPO_BALANCA";
                    public const string BAL_DMP_VERSAO_BALANCA = "BAL_DMP_VERSAO_BALANCA";
                    public const string BAL_DMP_VERSAO_IP = "BAL_DMP_VERSAO_IP";
                    public const string BAL_DMP_VERSAO_WIFIWEB = "BAL_DMP_VERSAO_WIFIWEB";
                    public const string BAL_DMP_VERSAO_SO = "BAL_DMP_VERSAO_SO";
                    public const string BAL_DMP_BAL_IDIOMA = "BAL_DMP_BAL_IDIOMA";
                    public const string BAL_DMP_TIPO_EXPORTACAO = "	BAL_DMP_TIPO_EXPORTACAO";
                    public const string BAL_DMP_END_REDE = "BAL_DMP_END_REDE";
                    public const string BAL_DMP_DEPTO = "BAL_DMP_DEPTO";
                    public const string BAL_DMP_NUM_CARGA = "BAL_DMP_NUM_CARGA";
                    public const string BAL_DMP_ENDERECO_IP = "BAL_DMP_ENDERECO_IP";
                    public const string BAL_DMP_TIPO_REDE = "BAL_DMP_TIPO_REDE";
                    public const string BAL_DMP_MAC_ADDRESS_WIFI = "BAL_DMP_MAC_ADDRESS_WIFI";
                    public const string BAL_DMP_MASK = "BAL_DMP_MASK";
                    public const string BAL_DMP_GATEWAY = "BAL_DMP_GATEWAY";
                    public const string BAL_DMP_IPPORTA = "BAL_DMP_IPPORTA";
                    public const string BAL_DMP_CHAVECRIPTO = "BAL_DMP_CHAVECRIPTO";
                    public const string BAL_DMP_IP_GW = "BAL_DMP_IP_GW";
                    public const string BAL_DMP_WIFI_SSID = "BAL_DMP_WIFI_SSID";
                    public const string BAL_DMP_WIFI_OWNCHAN = "BAL_DMP_WIFI_OWNCHAN";
                    public const string BAL_DMP_WIFI_WEP_FLAG = "BAL_DMP_WIFI_WEP_FLAG";
                    public const string BAL_DMP_IP_MIT = "BAL_DMP_IP_MIT";
                    public const string BAL_DMP_IP_PORTA_MIT = "BAL_DMP_IP_PORTA_MIT";
                    public const string BAL_DMP_DT_ULTIMA_MANUTENCAO = "BAL_DMP_DT_ULTIMA_MANUTENCAO";
                    public const string BAL_DMP_DT_ULTIMA_CALIBRACAO = "BAL_DMP_DT_ULTIMA_CALIBRACAO";
                    public const string BAL_DMP_TEMPERATURA_CPU = "BAL_DMP_TEMPERATURA_CPU		";
                    public const string BAL_DMP_PROCESSAMENTO_CPU = "BAL_DMP_PROCESSAMENTO_CPU";
                    public const string BAL_DMP_ERROS_INTEGRIDADE = "BAL_DMP_ERROS_INTEGRIDADE";
                    public const string BAL_DMP_ERROS_GERAIS = "BAL_DMP_ERROS_GERAIS";
                    public const string BAL_DMP_NUM_ETIQUETA = "BAL_DMP_NUM_ETIQUETA";
                    public const string BAL_DMP_CONTADOR_ETIQUETAS = "BAL_DMP_CONTADOR_ETIQUETAS"; //MGV-6598
                    public const string BAL_DMP_QUALIDADE_SINAL_WIFI = "BAL_DMP_QUALIDADE_SINAL_WIFI";
                    public const string BAL_DEVICE_ID = "BAL_DEVICE_ID";
                    public const string BAL_SHARED_KEY = "BAL_SHARED_KEY";
                    public const string BAL_PORTA_COMUNICAO = "BAL_PORTA_COMUNICACAO";
                    public const string BAL_ULTIMA_CX_GW = "BAL_ULTIMA_CX_GW";
                }

                #endregion

                #region Comandos SQL

                /// <summary>
                /// Lookups and updates for tbBalanca, plus one read from the supervision copy
                /// tbSupervisaoBalanca.
                /// </summary>
                public struct QUERYS
                {
                    /// <summary>
                    /// Only scales with BAL_ATIVA = 1 are returned. An inactive scale that shares
                    /// the IP does not show up.
                    /// </summary>
                    public const string QueryConsultaBalancaIP = "SELECT Bal_codigo FROM tbBalanca WHERE BAL_ENDERECO_IP = @BAL_ENDERECO_IP and BAL_ATIVA = 1 ";

                    /// <summary>
                    /// Reads the programmed and current load numbers from tbSupervisaoBalanca
                    /// rather than from tbBalanca, even though tbBalanca.CAMPOS lists columns of
                    /// the same names.
                    /// </summary>
                    public const string QueryConsultaNumCargaTabelaSupervisao = "SELECT BAL_NUMERO_CARGA_PROG, BAL_NUMERO_CARGA_ATUAL FROM tbSupervisaoBalanca WHERE BAL_CODIGO = @BAL_CODIGO";

                    /// <summary>
                    /// Returns every scale code using that communication port. With no BAL_ATIVA
                    /// filter, inactive scales are included.
                    /// </summary>
                    public const string SELECIONA_POR_PORTA_COMUNICACAO = "SELECT BAL_CODIGO FROM tbBalanca WHERE BAL_PORTA_COMUNICACAO = @BAL_PORTA_COMUNICACAO";

                    /// <summary>
                    /// Returns the last gateway contact time of one scale. Paired with
                    /// UPDT_BAL_ULTIMA_CX_GW, which writes it.
                    /// </summary>
                    public const string SELECIONA_BAL_ULTIMA_CX_GW = "SELECT BAL_ULTIMA_CX_GW FROM tbBalanca where bal_codigo = @bal_codigo";

                    /// <summary>
                    /// Stamps the contact time with the server clock (getDate()), not the client's,
                    /// so readings from different clients stay on one time base.
                    /// </summary>
                    public const string UPDT_BAL_ULTIMA_CX_GW = "update tbBalanca set BAL_ULTIMA_CX_GW = getDate()  where bal_codigo = @bal_codigo";

                    /// <summary>
                    /// Inner join, so a scale whose TPB_CODIGO has no matching tbTipoBalanca row is
                    /// left out of the result.
                    /// </summary>
                    public const string CONSULTA_BALANCA_E_TIPO_BAL = @"SELECT tbBalanca.BAL_CODIGO, tbBalanca.TPB_CODIGO, tbTipoBalanca.TPB_NOME
                                                                       from tbBalanca
                                                                       inner join tbTipoBalanca on tbTipoBalanca.TPB_CODIGO = tbBalanca.TPB_CODIGO";
                }

                #endregion

            }
            #endregion

            #region tbCategoriaLog

            /// <summary>
            /// Describes the log-category table, its translated view and the name of the
            /// translated-description column.
            /// </summary>
            public class tbCategoriaLog : TabelaBase
            {
                #region [QUERYS]

                /// <summary>
                /// Holds a column name, not a statement, despite the region it sits in. The value
                /// is the same text as the constant's name.
                /// </summary>
                public const string CATEG_DESCRICAO_TRADUZIDA = "CATEG_DESCRICAO_TRADUZIDA";

                #endregion

                #region [QUERIES]

                /// <summary>
                /// Reads the whole vw_InternacionalizacaoCategoriaLog view with no filter or order.
                /// </summary>
                public static string QueryInternacionalizada
                {
                    get { return @"select * from vw_InternacionalizacaoCategoriaLog "; }
                }
                #endregion

                #region Construtores

                /// <summary>
                /// Uses CLG_SEQUENCIAL as the key, with ChaveIdentity true. Note the .XML extension
                /// in upper case in XMLPesquisa.
                /// </summary>
                public tbCategoriaLog()
                {
                    this.Nome = "tbCategoriaLog";
                    this.Identity = "CLG_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "XMLCategoriaLog.XML";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbCategoriaLog.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CLG_SEQUENCIAL = "CLG_SEQUENCIAL";
                    public const string CLG_COD_TRAD_DESCRICAO = "CLG_COD_TRAD_DESCRICAO";
                    public const string CLG_DESCRICAO = "CLG_DESCRICAO";
                    public const string CLG_EXIBE_MSG = "CLG_EXIBE_MSG";
                    public const string CLG_QTDE_DIAS_ANTES_APAGAR = "CLG_QTDE_DIAS_ANTES_APAGAR";
                }

                #endregion

            }
            #endregion

            #region tbFilaComunicacao

            /// <summary>
            /// Describes the communication queue table. Unlike its siblings, it keeps the table
            /// name in a static field rather than through the constructor.
            /// </summary>
            public class tbFilaComunicacao : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Sets none of the inherited descriptors. Code that needs the table name gets it
                /// from the static Nome field below.
                /// </summary>
                public tbFilaComunicacao()
                {

                }

                #endregion
                /// <summary>
                /// A static, writable field named Nome. Because it is static it is shared by every
                /// use of the class, and any assignment to it changes it everywhere.
                /// </summary>
                public static string Nome = "tbFilaComunicacao";
                /// <summary>
                /// Column names of tbFilaComunicacao. ECO_CODIGO is the state that
                /// tbcfgComunicacaoBal.SqlVerificaSeHaComunicaoParaBalanca and CONSULTA_ESTADO
                /// test.
                /// </summary>
                public struct CAMPOS
                {
                    public const string ECO_CODIGO = "ECO_CODIGO";
                    public const string FLC_DATA = "FLC_DATA";
                }

            }

            #endregion

            #region tbFuncionalidadesMGV

            /// <summary>
            /// Describes the table of features and registration screens, read through the
            /// translated view, switched on and off by FCD_ATIVA.
            /// </summary>
            public class tbFuncionalidadesMGV : TabelaBase
            {

                #region Constantes

                /// <summary>
                /// Holds a column name string for the translated feature description, not a
                /// statement.
                /// </summary>
                public const string FUNCIONALIDADE_DESCRICAO_TRADUZIDA = "FUNCIONALIDADE_DESCRICAO_TRADUZIDA";

                #endregion

                #region [QUERIES]
                /// <summary>
                /// Reads rows with FCD_TIPO = 'F' from the view. WITH (NOLOCK) lets the read go on
                /// during open writes, at the cost of possibly seeing uncommitted rows.
                /// </summary>
                public static string QueryInternacionalizadaFuncionalidades
                {
                    get { return @"select * from vw_InternacionalizacaoFuncionalidades with (nolock) where FCD_TIPO = 'F' "; }
                }
                /// <summary>
                /// Same view and hint as the previous query, but filtered to FCD_TIPO = 'C'. The
                /// two split the same view into two lists.
                /// </summary>
                public static string QueryInternacionalizadaCadastros
                {
                    get { return @"select * from vw_InternacionalizacaoFuncionalidades with (nolock) where FCD_TIPO = 'C' "; }
                }

                public static string UpdateSituacao
                {
                    get { return "Update tbFuncionalidadesMGV set FCD_ATIVA = @FCD_ATIVA where FCD_CODIGO = @FCD_CODIGO "; }
                }
                /// <summary>
                /// {0} sits unquoted, so callers must format in a number. The result is a count: 1
                /// when the feature exists and is active, 0 otherwise.
                /// </summary>
                public static string QuerySelecionaFuncionalidadeAtiva
                {
                    get { return "select count(*) from tbFuncionalidadesMGV with (nolock) where fcd_codigo = {0} and fcd_Ativa  = 1"; }
                }

                #endregion

                #region Construtores

                /// <summary>
                /// Uses FCD_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbFuncionalidadesMGV()
                {
                    this.Nome = "tbFuncionalidadesMGV";
                    this.Identity = "FCD_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "Não foi implementado";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbFuncionalidadesMGV. FCD_TIPO carries the 'F' and 'C' values
                /// the queries above filter on.
                /// </summary>
                public struct CAMPOS
                {
                    public const string FCD_CODIGO = "FCD_CODIGO";
                    public const string FCD_COD_TRAD = "FCD_COD_TRAD";
                    public const string FCD_DESCRICAO = "FCD_DESCRICAO";
                    public const string FCD_TIPO = "FCD_TIPO";
                    public const string FCD_ATIVA = "FCD_ATIVA";
                    public const string FCD_COD_TRAD_HELP = "FCD_COD_TRAD_HELP";
                }

                #endregion

            }
            #endregion

            #region tbAcessosLojaPerfil
            /// <summary>
            /// Describes the link table between access profiles and stores, with lookups and
            /// deletes by profile or store.
            /// </summary>
            public class tbAcessosLojaPerfil : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses ALP_SEQUENCIAL as the key, with ChaveIdentity true.
                /// </summary>
                public tbAcessosLojaPerfil()
                {
                    this.Nome = "tbAcessosLojaPerfil";
                    this.Identity = "ALP_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                #endregion
                #region [QUERYS]
                /// <summary>
                /// Returns every store link of one profile.
                /// </summary>
                public static string QueryConsultaPorPerfil
                {
                    get { return @"Select * from tbAcessosLojaPerfil where PRF_SEQUENCIAL = @PRF_SEQUENCIAL"; }
                }

                /// <summary>
                /// Removes every store link of a profile at once. Useful before re-inserting a new
                /// set for that profile.
                /// </summary>
                public static string QueryExcluirPorCodigoPerfil
                {
                    get { return @"DELETE FROM tbAcessosLojaPerfil WHERE PRF_SEQUENCIAL = @PRF_SEQUENCIAL"; }
                }

                /// <summary>
                /// Removes a store from every profile. tbLojas.QUERY_APAGA_LOJAS_PERFIL_ACESSO does
                /// the same for every store that no longer exists.
                /// </summary>
                public static string QueryExcluirPorCodigoLoja
                {
                    get { return @"DELETE FROM tbAcessosLojaPerfil WHERE LOJ_CODIGO = @LOJ_CODIGO"; }
                }
                #endregion
                #region Campos

                /// <summary>
                /// Column-name constants whose names carry a CMP_ prefix while their values are the
                /// plain column names. Use the value, not the name, when reading rows.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CMP_ALP_SEQUENCIAL = "ALP_SEQUENCIAL";
                    public const string CMP_PRF_SEQUENCIAL = "PRF_SEQUENCIAL";
                    public const string CMP_LOJ_CODIGO = "LOJ_CODIGO";
                    public const string CMP_ALP_DATA = "ALP_DATA";
                }

                #endregion

            }
            #endregion

            #region tbTaxaTransmissaoBalanca
            /// <summary>
            /// Describes per-scale transmission-rate samples (milliseconds, bytes, characters per
            /// second), with lookups and deletes by scale.
            /// </summary>
            public class tbTaxaTransmissaoBalanca : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses TXB_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbTaxaTransmissaoBalanca()
                {
                    this.Nome = "tbTaxaTransmissaoBalanca";
                    this.Identity = "TXB_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não foi implementado";
                }

                #endregion

                #region QUERIES
                /// <summary>
                /// Table and column names are bracket-quoted here. Returns every sample of one
                /// scale.
                /// </summary>
                public static string QueryPorBalanca
                {
                    get { return @"SELECT * FROM [tbTaxaTransmissaoBalanca] WHERE [BAL_CODIGO] = @BAL_CODIGO"; }
                }

                /// <summary>
                /// Has no WHERE clause and clears the table entirely.
                /// </summary>
                public static string QueryExcluiTodos
                {
                    get { return @"DELETE FROM tbTaxaTransmissaoBalanca"; }
                }

                /// <summary>
                /// Removes only the samples of one scale, leaving the other scales' data.
                /// </summary>
                public static string QueryExcluiPorBalanca
                {
                    get { return @"DELETE FROM tbTaxaTransmissaoBalanca WHERE BAL_CODIGO = @BAL_CODIGO"; }
                }
                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbTaxaTransmissaoBalanca, with a CMP_ prefix on the names only.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CMP_TXB_CODIGO = "TXB_CODIGO";
                    public const string CMP_BAL_CODIGO = "BAL_CODIGO";
                    public const string CMP_TXB_MILISSEGUNDOS = "TXB_MILISSEGUNDOS";
                    public const string CMP_TXB_BYTES = "TXB_BYTES";
                    public const string CMP_TXB_CARACSEG = "TXB_CARACSEG";
                }

                #endregion

            }
            #endregion

            #region tbConfiguracaoSistema

            /// <summary>
            /// Describes the system configuration table: update modes, IP addresses, ports,
            /// contingency settings and nutrition defaults.
            /// </summary>
            public class tbConfiguracaoSistema : TabelaBase
            {

                #region Construtores

                /// <summary>
                /// Uses CSI_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbConfiguracaoSistema()
                {
                    this.Nome = "tbConfiguracaoSistema";
                    this.Identity = "CSI_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names for system configuration. Most values carry the CSI_ prefix, but a
                /// few constants named CSI_ hold CFG_ column names, and CFG_IDIOMA_WINDOWS is
                /// listed here too.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CSI_CODIGO = "CSI_CODIGO";
                    public const string CSI_MODO_ATUALIZA_PRECO = "CSI_MODO_ATUALIZA_PRECO";
                    public const string CSI_MODO_ATUALIZACAO_ESTADO_OPERACAO = "CSI_MODO_ATUALIZACAO_ESTADO_OPERACAO";
                    public const string CSI_TEMPO_ATUALIZACAO_CONSTANTE = "CSI_TEMPO_ATUALIZACAO_CONSTANTE";
                    public const string CSI_TEMPO_TENTA_RECONECTAR = "CSI_TEMPO_TENTA_RECONECTAR";
                    public const string CSI_DATA_ARQ_LOJA = "CSI_DATA_ARQ_LOJA";
                    public const string CSI_UNIDADE_MONETARIA = "CSI_UNIDADE_MONETARIA";
                    public const string CSI_UNIDADE_MASSA = "CSI_UNIDADE_MASSA";
                    public const string CSI_UTILIZA_CFG_SRV_CENTRALIZADA = "CSI_UTILIZA_CFG_SRV_CENTRALIZADA";
                    public const string CSI_END_IP_COM_GERENC_WEB = "CSI_END_IP_COM_GERENC_WEB";
                    public const string CSI_END_IP_CONTROLE = "CSI_END_IP_CONTROLE";
                    public const string CSI_ENDERECO_IP_CARGA_REMOTA = "CSI_ENDERECO_IP_CARGA_REMOTA";
                    public const string CSI_PORTA_COM_BAL_ETH = "CSI_PORTA_COM_BAL_ETH";
                    public const string CSI_CHAVE_OBRIG_BAL_ETH = "CSI_CHAVE_OBRIG_BAL_ETH";
                    public const string CSI_OPCAO_COMUNICACAO = "CSI_OPCAO_COMUNICACAO";
                    /// <summary>
                    /// The constants from here to CSI_TIME_OUT carry CSI_ names but hold CFG_
                    /// column names. Code reading by these constants looks for columns named
                    /// CFG_PALAVRA_CHAVE, CFG_PORTA, CFG_PROTOCOLO and CFG_TIME_OUT.
                    /// </summary>
                    public const string CSI_PALAVRA_CHAVE = "CFG_PALAVRA_CHAVE";
                    public const string CSI_PORTA = "CFG_PORTA";
                    public const string CSI_PROTOCOLO = "CFG_PROTOCOLO";
                    public const string CSI_TIME_OUT = "CFG_TIME_OUT";
                    /// <summary>
                    /// Also a CFG_ column name listed among the system-configuration fields.
                    /// </summary>
                    public const string CFG_IDIOMA_WINDOWS = "CFG_IDIOMA_WINDOWS";
                    public const string CSI_PALAVRA_CHAVE_CONTINGENCIA = "CSI_PALAVRA_CHAVE_CONTINGENCIA";
                    public const string CSI_PORTA_CONTINGENCIA = "CSI_PORTA_CONTINGENCIA";
                    public const string CSI_PROTOCOLO_CONTINGENCIA = "CSI_PROTOCOLO_CONTINGENCIA";
                    public const string CSI_ENDERECO_WEB_SERVICE = "CSI_ENDERECO_WEB_SERVICE";
                    public const string CSI_HABILITA_CONTINGENCIA_REDE = "CSI_HABILITA_CONTINGENCIA_REDE";
                    public const string CSI_ATUALIZA_CFG_MIT_MANAGER = "CSI_ATUALIZA_CFG_MIT_MANAGER";
                    public const string CSI_ENDERECO_IP_MIT_MANAGER = "CSI_ENDERECO_IP_MIT_MANAGER";
                    public const string CSI_PORTA_MIT_MANAGER = "CSI_PORTA_MIT_MANAGER";
                    public const string CSI_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS = "CSI_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS";
                    public const string CSI_ENDERECO_IP_GW_BALANCAS = "CSI_ENDERECO_IP_GW_BALANCAS";
                    public const string CSI_ENDERECO_IP_WEB_SERVICE = "CSI_ENDERECO_IP_WEB_SERVICE";
                    public const string CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO = "CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO";
                    public const string CSI_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL = "CSI_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL";
                    public const string CSI_PORTA_TCP_SERVER_BAL = "CSI_PORTA_TCP_SERVER_BAL";
                    public const string CSI_PADRAO_INF_NUTRI = "CSI_PADRAO_INF_NUTRI";
                    public const string CSI_IMP_LEG_PERSONALIZADA_NO_PESO = "CSI_IMP_LEG_PERSONALIZADA_NO_PESO";
                    public const string CSI_LEGENDA_PESO_LIQUIDO = "CSI_LEGENDA_PESO_LIQUIDO";
                }

                #endregion

                #region Comandos SQL

                /// <summary>
                /// Reads the network-contingency flag, the web-service address, the contingency
                /// port and protocol, and the last global web-service check. With no WHERE clause
                /// or TOP, every configuration row is returned.
                /// </summary>
                public const string QueryRetornaEnderecoWebService_E_FlagContingenciaRede = "select CSI_HABILITA_CONTINGENCIA_REDE, CSI_ENDERECO_WEB_SERVICE, CSI_PORTA_CONTINGENCIA, CSI_PROTOCOLO_CONTINGENCIA, CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO from tbConfiguracaoSistema";
                /// <summary>
                /// Has no WHERE clause and switches contingency off in every configuration row.
                /// </summary>
                public const string QueryDesabilitaContingenciaDeRede = "update tbConfiguracaoSistema set CSI_HABILITA_CONTINGENCIA_REDE = 0";
                /// <summary>
                /// TOP 1 with no ORDER BY: when several rows exist, which row's value comes back is
                /// not fixed.
                /// </summary>
                public const string QueryPadraoInfNutri = "select top 1 CSI_PADRAO_INF_NUTRI from tbConfiguracaoSistema";

                #endregion

            }
            #endregion

            #region tbEstadoImportacao

            /// <summary>
            /// Describes the import progress table: file counters, percentages, log text and start
            /// time.
            /// </summary>
            public class tbEstadoImportacao : TabelaBase
            {
                //MGV-4441
                #region Parâmetros
                public const string CONSULTA_SEM_LOCK = "select top 1 * from dbo.tbEstadoImportacao  WITH (NOLOCK) order by EIM_CODIGO DESC";

                /// <summary>
                /// Removes rows whose start is 30 or more day boundaries back. datediff(day) counts
                /// midnights crossed, not full 24-hour spans, so a row started late on one day
                /// already counts as 1 day old just after the next midnight.
                /// </summary>
                public const string APAGA_REGISTROS = "Delete tbEstadoImportacao where datediff(day, EIM_DATA_INICIO, getdate()) >= 30 ";
                #endregion
                #region Construtores

                /// <summary>
                /// Uses EIM_CODIGO as the key, with ChaveIdentity true. CONSULTA_SEM_LOCK reads the
                /// highest EIM_CODIGO as the newest import.
                /// </summary>
                public tbEstadoImportacao()
                {
                    this.Nome = "tbEstadoImportacao";
                    this.Identity = "EIM_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of the import-progress table. EIM_LINHAS_CONCLUÍDAS carries an
                /// accented character in both its name and its value, so the database column must
                /// match it byte for byte.
                /// </summary>
                public struct CAMPOS
                {
                    public const string EIM_CODIGO = "EIM_CODIGO";
                    public const string EIM_TOTAL_ARQUIVOS = "EIM_TOTAL_ARQUIVOS";
                    public const string EIM_INDICE_ARQ_ATUAL = "EIM_INDICE_ARQ_ATUAL";
                    public const string EIM_NOME_ARQ_ATUAL = "EIM_NOME_ARQ_ATUAL";
                    public const string EIM_TOTAL_LINHAS_ARQUIVO = "EIM_TOTAL_LINHAS_ARQUIVO";
                    public const string EIM_LINHAS_CONCLUÍDAS = "EIM_LINHAS_CONCLUÍDAS";
                    public const string EIM_PORCENT_ARQ_CONCLUIDO = "EIM_PORCENT_ARQ_CONCLUIDO";
                    public const string EIM_PORCENT_TOTAL_CONCLUIDO = "EIM_PORCENT_TOTAL_CONCLUIDO";
                    public const string EIM_LOG = "EIM_LOG";
                    public const string EIM_DATA_INICIO = "EIM_DATA_INICIO";
                    public const string EIM_DESCRICAO_ATIVIDADE = "EIM_DESCRICAO_ATIVIDADE";

                }

                #endregion

            }
            #endregion

            #region tbcfgComunicaca0Bal
            /// <summary>
            /// Describes the per-scale communication rows, which join tbFilaComunicacao and
            /// tbCfgComunicacao. It has both string-building helpers and format templates that
            /// report each scale's communication state.
            /// </summary>
            public class tbcfgComunicacaoBal : TabelaBase
            {
                #region Constantes

                /// <summary>
                /// The three constants here are output column names produced by the joins in
                /// CONSULTA_SEM_LOCK, not columns of this table.
                /// </summary>
                public const string ECB_DESCRICAO = "ECB_DESCRICAO";
                public const string BAL_ENDERECO_IP = "BAL_ENDERECO_IP";
                public const string BAL_PORTA_COMUNICACAO = "BAL_PORTA_COMUNICACAO";

                #endregion

                #region Construtores

                /// <summary>
                /// Sets the key to ccb_codigo in lower case, with ChaveIdentity true. CAMPOS spells
                /// the same column CCB_CODIGO.
                /// </summary>
                public tbcfgComunicacaoBal()
                {
                    this.Nome = "tbcfgComunicacaoBal";
                    this.Identity = "ccb_codigo";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Queries

                /// <summary>
                /// Builds a query that returns a scale's communications whose queue state is
                /// EmComunicacao or Aguardando and whose type is among the given types. Both enum
                /// values are cast to int and written into the text. {0} is left open for the scale
                /// code, so the result must still be formatted. The types list comes from
                /// MontaParametrosTipo, so calling this with no types throws before any SQL is
                /// produced.
                /// </summary>
                public static string SqlVerificaSeHaComunicaoParaBalanca(params TipoConfiguracaoComunicacaoEnum[] tipos)
                {
                    // WITH (NOLOCK) applies only to tbCfgComunicacaoBal. The two joined tables are
                    // read with normal locking.
                    return @"select tbCfgComunicacaoBal.cco_codigo from tbCfgComunicacaoBal with (nolock) 
                            inner join tbFilaComunicacao on tbFilaComunicacao.CCO_CODIGO = tbCfgComunicacaoBal.CCO_CODIGO
                            inner join tbCfgComunicacao  on tbCfgComunicacao.CCO_CODIGO = tbCfgComunicacaoBal.CCO_CODIGO
                            where bal_codigo = {0} and ECO_CODIGO in (" + (int)EstadoComunicacaoEnum.EmComunicacao + "," + (int)EstadoComunicacaoEnum.Aguardando + @")
                            and tbCfgComunicacao.cco_tipo in (" + MontaParametrosTipo(tipos) + ")";
                }

                /// <summary>
                /// numeroBalanca is concatenated straight into the text, so the result runs as is.
                /// It returns the load number and type of the newest communication of that scale,
                /// newest meaning highest cco_codigo. Communications of type
                /// ApagarComunicacaoBalanca are skipped.
                /// </summary>
                public static string SqlRetornaUltimaComunicacaoBalanca(int numeroBalanca)
                {
                    // TOP 1 together with ORDER BY cco_codigo DESC is what makes this the latest
                    // entry. Dropping either one returns an arbitrary row.
                    return @"select top 1 tbCfgComunicacaoBal.ccb_numero_carga_bal, tbCfgComunicacao.cco_tipo from tbCfgComunicacaoBal with (nolock) 
                            inner join tbFilaComunicacao on tbFilaComunicacao.CCO_CODIGO = tbCfgComunicacaoBal.CCO_CODIGO
                            inner join tbCfgComunicacao  on tbCfgComunicacao.CCO_CODIGO = tbCfgComunicacaoBal.CCO_CODIGO
                            where bal_codigo = " + numeroBalanca + @"   and  tbCfgComunicacao.cco_tipo <> " + (int)(TipoConfiguracaoComunicacaoEnum.ApagarComunicacaoBalanca) + @" order by tbCfgComunicacao.cco_codigo desc ";
                }

                /// <summary>
                /// Joins the enum values as a comma list for an SQL IN clause. For types whose int
                /// values are 3 and 7, the loop builds ",3,7" and Substring(1) trims it to "3,7".
                /// </summary>
                private static string MontaParametrosTipo(params TipoConfiguracaoComunicacaoEnum[] tipos)
                {
                    // Starting from empty makes every value, the first included, get a leading
                    // comma. The trim below depends on that.
                    string param = String.Empty;
                    // Each value is cast to int so the number, not the enum member name, goes into
                    // the SQL.
                    for (int i = 0; i < tipos.Length; i++)
                        param += "," + (int)tipos[i];
                    // Removes the single leading comma. With an empty array param is still empty,
                    // and Substring(1) throws ArgumentOutOfRangeException. A null array fails
                    // earlier, at tipos.Length.
                    param = param.Substring(1);
                    return param;

                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbcfgComunicacaoBal. CCB_NUMERO_CARGA_BAL is the value
                /// SqlRetornaUltimaComunicacaoBalanca reads.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CCB_CODIGO = "CCB_CODIGO";
                    public const string CCO_CODIGO = "CCO_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string ECB_CODIGO = "ECB_CODIGO";
                    public const string CCB_TENTATIVA = "CCB_TENTATIVA";
                    public const string CCB_PERC_PROGRESSO = "CCB_PERC_PROGRESSO";
                    public const string CCB_ULTIMA_ATUALIZACAO = "CCB_ULTIMA_ATUALIZACAO";
                    public const string CCB_NUMERO_CARGA_BAL = "CCB_NUMERO_CARGA_BAL";
                }

                #endregion

                #region Parâmetros
                /// <summary>
                /// Both {0} slots take the same communication code. The first branch keeps, for
                /// each scale and communication, only the row with the highest ccb_codigo. The
                /// UNION ALL branch adds one row from tbCfgComunicacaoBalMGV3, with 0 as the scale
                /// code and port and with the text stored under tid_num 116701 for the default
                /// language in the IP column. ORDER BY 2 sorts on the scale code, so that 0 row
                /// comes before real scales. The text lookup expects exactly one default language
                /// row, since it is a scalar subquery.
                /// </summary>
                public const string CONSULTA_SEM_LOCK = @"declare @redeMgv3 varchar(50);   set @redeMgv3 = (select tid_Texto from tbTextoIdioma where tid_num = 116701 and idm_codigo = 
                 (select top 1 idm_codigo from tbidioma where idm_default = 1));  select  ccb_codigo,         tbcfgComunicacaoBal.bal_codigo,         
 ccb_tentativa,          ccb_perc_progresso,          bal_endereco_Ip,         bal_porta_comunicacao,         
 ecb_descricao,         tbcfgComunicacaoBal.ecb_codigo from tbcfgComunicacaoBal WITH (NOLOCK)
inner join tbbalanca WITH (NOLOCK) on tbBalanca.bal_codigo = tbcfgComunicacaoBal.bal_codigo
inner join tbEstadoComunicacaoBal WITH (NOLOCK) on tbEstadoComunicacaoBal.ecb_codigo = tbcfgComunicacaoBal.ecb_codigo
where tbcfgComunicacaoBal.ccb_codigo = 
(select  max(ccb_codigo) from tbcfgComunicacaoBal tb   
                        where tb.bal_codigo = tbcfgComunicacaoBal.bal_codigo and                                              
                              tb.cco_codigo = tbcfgComunicacaoBal.cco_codigo)
      and   CCO_CODIGO = {0} 
 UNION ALL  
 select top 1 cb3_codigo,        
        0 ,         
        cb3_tentativa, 
        cb3_perc_progresso, 
        @redeMgv3 ,
        0, 
        ecb_descricao, 
        tbEstadoComunicacaoBal.ecb_codigo 
from  tbCfgComunicacaoBalMGV3 WITH (NOLOCK)
inner join tbEstadoComunicacaoBal WITH (NOLOCK) on tbEstadoComunicacaoBal.ecb_codigo = tbCfgComunicacaoBalMGV3.ecb_codigo
where tbCfgComunicacaoBalMGV3.cb3_codigo = 
(select  max(cb3_codigo) 
from tbCfgComunicacaoBalMGV3 tb
where tb.cco_codigo = tbCfgComunicacaoBalMGV3.cco_codigo)       and   CCO_CODIGO = {0}
order by 2 ";

                /// <summary>
                /// Takes {0} for the communication code and {1} for the scale code, both spliced
                /// unquoted. It returns the state code and its description for that one pair.
                /// </summary>
                public const string CONSULTA_ESTADO_COM_BAL = @"select  cco_codigo, tbCfgComunicacaoBal.ecb_codigo, ecb_descricao 
                                    from tbCfgComunicacaoBal with (nolock)
                                    inner join tbEstadoComunicacaoBal WITH (NOLOCK) on tbEstadoComunicacaoBal.ecb_codigo = tbCfgComunicacaoBal.ecb_codigo
                                    where cco_codigo = {0} and bal_codigo = {1}";

                /// <summary>
                /// Reads the queue state of a communication from tbFilaComunicacao. One row comes
                /// back for each queue entry with that code.
                /// </summary>
                public const string CONSULTA_ESTADO = @"select ECO_CODIGO from tbFilaComunicacao with (nolock) where cco_codigo = {0}";

                #endregion
            }
            #endregion

            #region tbPercentualGlaciamento

            /// <summary>
            /// Describes the glazing percentage table: code, description, percentage and date.
            /// </summary>
            public class tbPercentualGlaciamento : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses PGL_CODIGO as the key, with ChaveIdentity false, and points XMLPesquisa at
                /// the glazing search file.
                /// </summary>
                public tbPercentualGlaciamento()
                {
                    this.Nome = "tbPercentualGlaciamento";
                    this.Identity = "PGL_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "XMLPercentualGlaciamento.xml";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbPercentualGlaciamento.
                /// </summary>
                public struct CAMPOS
                {
                    public const string PGL_CODIGO = "PGL_CODIGO";
                    public const string PGL_DESCRICAO = "PGL_DESCRICAO";
                    public const string PGL_PERCENTUAL = "PGL_PERCENTUAL";
                    public const string PGL_DATA = "PGL_DATA";

                }

                #endregion

            }
            #endregion

            #region tbTransacoesBalanca

            /// <summary>
            /// Describes the scale transaction table, the largest set of statements here. It covers
            /// export by operator and totals, filtered deletes, expiry tracking through situation
            /// tags, incremental export marking, and tab (comanda) cancellation. Several statements
            /// build their WHERE values from Enumerador.RecuperaTraducaoTagAttribute when the
            /// getter runs, so each read yields a freshly built string.
            /// </summary>
            public class tbTransacoesBalanca : TabelaBase
            {
                #region Constantes
                /// <summary>
                /// These constants are output column aliases from the queries below and from the
                /// views they read, for example TRANSACOES, ANO, MES and DIA from
                /// QueryExportaTransacoesTotais. They are not columns of tbTransacoesBalanca.
                /// </summary>
                public const string ITN_DESCRITIVO = "ITN_DESCRITIVO";
                public const string ITN_TIPO = "ITN_TIPO";
                public const string TRANSACOES = "TRANSACOES";
                public const string ANO = "ANO";
                public const string MES = "MES";
                public const string DIA = "DIA";
                public const string PESO_SOMADO = "PESO_SOMADO";
                public const string QTD_SOMADA = "QTD_SOMADA";
                public const string PRECO_TOTAL_SOMADO = "PRECO_TOTAL_SOMADO";
                public const string OPERADORES = "Operadores";
                public const string SITUACAO_TRANSACAO = "TRB_SITUACAO_TRADUZIDO";
                public const string HORAS_PARA_VENCER = "HORAS_PARA_VENCER";
                public const string DPT_CODIGO = "DPT_CODIGO";
                public const string DPT_NOME = "DPT_NOME";

                #endregion

                #region Construtores

                /// <summary>
                /// Sets Identity and CampoCodigoTabela from CAMPOS.TRB_SEQUENCIAL rather than from
                /// a literal, so renaming that constant changes both.
                /// </summary>
                public tbTransacoesBalanca()
                {
                    Nome = "tbTransacoesBalanca";
                    Identity = CAMPOS.TRB_SEQUENCIAL;
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = CAMPOS.TRB_SEQUENCIAL;
                }

                #endregion

                #region Queries
                /// <summary>
                /// Joins every transaction to its item and operator. In the item description, '$#$'
                /// is replaced by a space and the ends are trimmed. Inner joins drop transactions
                /// whose item or operator row no longer exists.
                /// </summary>
                public static string QueryExportaTransacoesPorOperador
                {
                    get { return @"SELECT TBTRANSACOESBALANCA.*, tbitens.itn_tipo , LTRIM(RTRIM(REPLACE(tbitens.ITN_DESCRITIVO,'$#$',' '))) AS ITN_DESCRITIVO, tbOperador.ope_operador, tbOperador.ope_nome FROM TBTRANSACOESBALANCA  inner join tbitens on tbitens.itn_codigo = TBTRANSACOESBALANCA.itn_codigo inner join tbOperador  on tbOperador.ope_codigo = TBTRANSACOESBALANCA.ope_Codigo"; }
                }

                /// <summary>
                /// Gives one row per day, item and operator, with counts and sums of weight,
                /// quantity and total price. The GROUP BY uses the raw itn_descritivo while the
                /// SELECT shows its cleaned form. Two items that differ only in '$#$' placement
                /// stay separate, because itn_codigo is grouped too.
                /// </summary>
                public static string QueryExportaTransacoesTotais
                {
                    get { return @" SELECT count(*) TRANSACOES, YEAR(TRB_DATA) ANO, MONTH(TRB_DATA) MES, DAY(TRB_DATA) DIA,  SUM(TRB_PESO) PESO_SOMADO, sum(TRB_QUANTIDADE) QTD_SOMADA,  sum(TRB_PRECO_TOTAL) PRECO_TOTAL_SOMADO, tbitens.itn_tipo , LTRIM(RTRIM(REPLACE(tbitens.ITN_DESCRITIVO,'$#$',' '))) AS ITN_DESCRITIVO, tbItens.itn_codigo, tbOperador.ope_codigo, tbOperador.ope_operador, tbOperador.ope_nome  
                            FROM TBTRANSACOESBALANCA  inner join tbitens on tbitens.itn_codigo = TBTRANSACOESBALANCA.itn_codigo inner join tbOperador  on tbOperador.ope_codigo = TBTRANSACOESBALANCA.ope_Codigo 
                            group by    YEAR(TRB_DATA), MONTH(TRB_DATA), DAY(TRB_DATA),  tbitens.itn_tipo , tbitens.itn_descritivo, tbItens.itn_codigo,        tbOperador.ope_codigo, tbOperador.ope_operador, tbOperador.ope_nome  
                            order by    YEAR(TRB_DATA), MONTH(TRB_DATA), DAY(TRB_DATA),  tbOperador.ope_nome ,tbItens.itn_codigo"; }
                }

                /// <summary>
                /// Deletes only normal transactions (TRB_MODO_QUEBRA = 0) of the listed operators
                /// within a date window. Break-mode rows are kept.
                /// </summary>
                public static string ApagaTransacoesPorFiltroComOperador
                {
                    get
                    {
                        // CONVERT style 112 turns TRB_DATA into an eight-digit yyyymmdd string.
                        // @dataIni and @dataFim must therefore be strings in that same form,
                        // because the comparison is textual and inclusive at both ends. The time
                        // of day plays no part.
                        return
                            @" DELETE FROM TBTRANSACOESBALANCA WHERE TRB_MODO_QUEBRA = 0 and
                                    OPE_OPERADOR in ( @Operadores ) and 
                                    CONVERT(nchar(20),TRB_DATA,112)>=  @dataIni and
                                    CONVERT(nchar(20),TRB_DATA,112)<= @dataFim ";
                    }
                }

                /// <summary>
                /// Same date window and break-mode guard as the operator version, but with no
                /// operator condition, so every operator's rows in the window go.
                /// </summary>
                public static string ApagaTransacoesPorFiltroSemOperador
                {
                    get
                    {
                        return
                            @" DELETE FROM TBTRANSACOESBALANCA WHERE TRB_MODO_QUEBRA = 0 AND
                                       CONVERT(nchar(20),TRB_DATA,112)>=  @dataIni and
                                       CONVERT(nchar(20),TRB_DATA,112)<= @dataFim ";
                    }

                }

                /// <summary>
                /// Has no WHERE clause. Every transaction, break-mode rows included, is removed.
                /// </summary>
                public static string ApagaTransacoesSemFiltro
                {
                    get { return @" DELETE FROM TBTRANSACOESBALANCA "; }
                }

                /// <summary>
                /// Keeps rows whose OPE_OPERADOR is NULL or empty. ISNULL makes NULL compare as '',
                /// so both cases stay.
                /// </summary>
                public static string ApagaTransacoesDeTodosOperadores
                {
                    get { return @" DELETE FROM TBTRANSACOESBALANCA WHERE ISNULL(OPE_OPERADOR, '') <> '' "; }
                }

                /// <summary>
                /// UNION removes duplicates across both sources, so an operator found in
                /// transactions and in tbOperador appears once. Empty or NULL transaction operators
                /// are filtered before the union, and the result is sorted by operator name.
                /// </summary>
                public static string QueryTodosOperadores
                {
                    get { return @"Select Distinct OPE_OPERADOR FROM tbTransacoesBalanca where isnull(ope_operador, '') <> '' union select ope_operador from tboperador order by ope_operador "; }
                }

                /// <summary>
                /// Runs SET DATEFORMAT dmy first in the same batch, which governs how date strings
                /// are read for the rest of that batch. It reads the translated transaction view,
                /// including HORAS_PARA_VENCER. It has no WHERE clause, so callers append their own
                /// filter after the view alias VW.
                /// </summary>
                public static string QueryTransacoesValidade
                {
                    get
                    {
                        // The fields come from vw_InternacionalizacaoTransacoesBalanca, so their
                        // names follow that view and not tbTransacoesBalanca.CAMPOS.
                        return @"set dateformat dmy; select VW.trb_sequencial, VW.bal_codigo, VW.itn_codigo, VW.itn_descritivo, VW.TRB_Situacao_Traduzido,VW.trb_data_validade, VW.trb_sequencia_bal, VW.dpt_codigo, VW.dpt_nome, VW.TRB_TAG_SITUACAO, vw.trb_data, HORAS_PARA_VENCER, VW.Trb_data_Baixa_transacao, VW.Trb_Lote 

                        from  vw_InternacionalizacaoTransacoesBalanca VW ";
                    }
                }

                /// <summary>
                /// Moves packed transactions whose hours to expiry are zero or below to the expired
                /// tag. It also clears TRB_DATA_ULTIMA_EXPORTACAO so that
                /// QueryExportaTransacaoIncremental, which selects rows with that column NULL,
                /// picks them up again.
                /// </summary>
                public static string QueryMarcaComoVencida
                {
                    get
                    {
                        // The two situation tags are produced when the getter runs and are
                        // concatenated unquoted. The subquery reads the translated view to use its
                        // horas_para_vencer, while the update itself writes tbTransacoesBalanca.
                        return
                            @"  update tbTransacoesBalanca " +
                            @"  set trb_tag_situacao =  " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Vencida) +
                            @" ,  TRB_DATA_ULTIMA_EXPORTACAO = null " +
                            @"  where trb_sequencial " +
                            @"  in " +
                            @"  ( " +
                            @"   select trb_sequencial " +
                            @"    from dbo.vw_InternacionalizacaoTransacoesBalanca " +
                            @"   where trb_tag_situacao = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Embalada) +
                            @"  and horas_para_vencer <=0 " +
                            @" ) ";
                    }
                }

                /// <summary>
                /// Lists expired transactions whose supervisor e-mail flag is still 0, oldest
                /// expiry first. It uses the same tag and flag test as QueryMarcaEmailEnviado, so
                /// that update marks exactly the rows this query returns at the time it runs.
                /// </summary>
                public static string QueryProdutosVencidosNaoEnviadosPorEmail
                {
                    get
                    {
                        return
                            @"select * " +
                            @"from vw_InternacionalizacaoTransacoesBalanca  " +
                            @"where trb_tag_situacao = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Vencida) + @"  and trb_email_supervisor_enviado = 0   " +
                            @"order by trb_data_validade ";
                    }
                }

                /// <summary>
                /// Meant to run after the expired rows have been read and e-mailed. It sets the
                /// flag on every expired row still at 0, so rows that expire between the read and
                /// this update are marked as well.
                /// </summary>
                public static string QueryMarcaEmailEnviado
                {
                    get
                    {
                        return
                            @"Update tbTransacoesBalanca " +
                            @"set trb_email_supervisor_enviado = 1 " +
                            @"where trb_tag_situacao = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Vencida) + @"  and trb_email_supervisor_enviado = 0";
                    }
                }

                public static string QueryProdutosQueEstaoParaVencer
                {
                    get
                    {
                        return
                            @"declare @timeout int set @timeout = (select cfg_timeout_aviso_vencimento from tbConfiguracao)" +
                            @"select * from vw_InternacionalizacaoTransacoesBalanca where trb_tag_situacao = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Embalada) + " and horas_para_vencer <  " +
                            @"  @timeout " +
                            @"order by trb_data_validade ";
                    }
                }

                /// <summary>
                /// {0} is the new tag, {1} the tag expected now, and {2} the TRB_SEQUENCIAL. The
                /// extra {1} test makes this a compare-and-set: if another process has already
                /// changed the tag, no row is updated.
                /// </summary>
                public static string QueryAlteraSituacaoTransacao
                {
                    get
                    {
                        return
                            @"update tbTransacoesBalanca set trb_tag_situacao = {0} " +
                            @"where trb_tag_situacao = {1} and TRB_SEQUENCIAL = {2}";
                    }
                }

                /// <summary>
                /// Selects rows never exported (TRB_DATA_ULTIMA_EXPORTACAO NULL) that have an
                /// expiry date and are not tagged sold. Rows come back in the scale's own sequence
                /// order. QueryMarcaTransacoesComoExportadas later closes them off.
                /// </summary>
                public static string QueryExportaTransacaoIncremental
                {
                    get
                    {
                        return
                            @"select * from tbTransacoesBalanca " +
                            @" where TRB_DATA_ULTIMA_EXPORTACAO is null and TRB_DATA_VALIDADE is not null and  trb_tag_situacao <> " +
                            Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Comercializada) + @" order by TRB_SEQUENCIA_BAL ";
                    }
                }

                /// <summary>
                /// Same as QueryExportaTransacaoIncremental, but also skips rows still tagged
                /// packed, so only tags other than packed and sold are exported.
                /// </summary>
                public static string QueryExportaTransacaoIncrementalIgnoraEmbalados
                {
                    get
                    {
                        return
                            @"select * from tbTransacoesBalanca " +
                            @" where TRB_DATA_ULTIMA_EXPORTACAO is null and TRB_DATA_VALIDADE is not null and  trb_tag_situacao <> " +
                            Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Embalada) + @" and  trb_tag_situacao <> "
                            + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Comercializada) + @" order by TRB_SEQUENCIA_BAL ";
                    }
                }

                /// <summary>
                /// {0} must be a comma-separated list of TRB_SEQUENCIAL values. For example,
                /// "12,15,20" stamps those three rows with the server time.
                /// </summary>
                public static string QueryMarcaTransacoesComoExportadas
                {
                    get
                    {
                        return
                            @"update tbTransacoesBalanca set TRB_DATA_ULTIMA_EXPORTACAO = getDate() where TRB_SEQUENCIAL in ({0})";
                    }
                }

                /// <summary>
                /// The reverse of QueryMarcaTransacoesComoExportadas, with the same {0} list.
                /// Setting the stamp back to NULL makes the rows eligible for incremental export
                /// again.
                /// </summary>
                public static string QueryDesMarcaTransacoesComoExportadas
                {
                    get
                    {
                        return
                            @"update tbTransacoesBalanca set TRB_DATA_ULTIMA_EXPORTACAO = null where TRB_SEQUENCIAL in ({0})";
                    }
                }

                /// <summary>
                /// Stamps a single row, with {0} as a bare TRB_SEQUENCIAL, in
                /// TRB_DATA_EXPORTACAO_API. The SelecionaTodasTransc... statements pick rows where
                /// this column is NULL.
                /// </summary>
                public static string QueryMarcaTransacoesComoExportadasPelaAPI
                {
                    get
                    {
                        return
                            @"update tbTransacoesBalanca set TRB_DATA_EXPORTACAO_API = getDate() where TRB_SEQUENCIAL = {0}";
                    }
                }

                /// <summary>
                /// SET DATEFORMAT dmy comes first, so '{0}' is read as day-month-year. {1} is the
                /// new tag. A row is identified by the scale's own sequence ({2}) together with the
                /// scale code ({3}), and every row matching that pair is updated.
                /// </summary>
                public static string QueryAtualizaSituacaoPelaImportacao
                {
                    get
                    {
                        return
                            @"set dateformat dmy; update tbTransacoesBalanca set TRB_DATA_BAIXA_TRANSACAO = '{0}', trb_tag_situacao = {1} " +
                            @"  where TRB_SEQUENCIA_BAL = {2} and BAL_CODIGO = {3}";
                    }
                }

                /// <summary>
                /// The scale sequence and scale code can match more than one row. TOP 1 with ORDER
                /// BY TRB_SEQUENCIAL DESC picks the most recently inserted one.
                /// </summary>
                public static string QueryRetornaSequencialTransacaoParaValidade
                {
                    get
                    {
                        return @"select top 1 TRB_SEQUENCIAL from tbTransacoesBalanca where TRB_SEQUENCIA_BAL = {0} and BAL_CODIGO = {1} order by TRB_SEQUENCIAL desc";
                    }
                }

                /// <summary>
                /// Writes the server's current time as the write-off date of one transaction, given
                /// as a bare TRB_SEQUENCIAL in {0}.
                /// </summary>
                public static string QueryAtualizaDataBaixaTransacao
                {
                    get
                    {
                        return @"update tbTransacoesBalanca set TRB_DATA_BAIXA_TRANSACAO = getDate() "
                               + @" where TRB_SEQUENCIAL = {0}";
                    }
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbTransacoesBalanca. TRB_SEQUENCIAL is the key used by the
                /// constructor and by most single-row updates above.
                /// </summary>
                public struct CAMPOS
                {
                    public const string TRB_SEQUENCIAL = "TRB_SEQUENCIAL";
                    public const string OPE_CODIGO = "OPE_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string ITN_CODIGO = "ITN_CODIGO";
                    public const string TRB_DATA = "TRB_DATA";
                    public const string TRB_PESO = "TRB_PESO";
                    public const string TRB_QUANTIDADE = "TRB_QUANTIDADE";
                    public const string TRB_PRECO = "TRB_PRECO";
                    public const string TRB_PRECO_TOTAL = "TRB_PRECO_TOTAL";
                    public const string OPE_OPERADOR = "OPE_OPERADOR";
                    public const string TRB_TAG_SITUACAO = "TRB_TAG_SITUACAO";
                    public const string TRB_SEQUENCIA_BAL = "TRB_SEQUENCIA_BAL";
                    public const string TRB_DATA_VALIDADE = "TRB_DATA_VALIDADE";
                    public const string TRB_DESCRITIVO = "TRB_DESCRITIVO";
                    public const string TRB_EMAIL_SUPERVISOR_ENVIADO = "TRB_EMAIL_SUPERVISOR_ENVIADO";
                    public const string TRB_DATA_ULTIMA_EXPORTACAO = "TRB_DATA_ULTIMA_EXPORTACAO";
                    public const string TRB_DATA_BAIXA_TRANSACAO = "TRB_DATA_BAIXA_TRANSACAO";
                    public const string TRB_LOTE = "TRB_LOTE";
                    public const string TRB_TARA = "TRB_TARA";
                    public const string TRB_CKOUT_EXPERT = "TRB_CKOUT_EXPERT";
                    public const string ITN_TIPO = "ITN_TIPO"; //20.01.840
                    public const string TRB_MODO_QUEBRA = "TRB_MODO_QUEBRA"; //MGV-2738
                    public const string TRB_DATA_EXPORTACAO_API = "TRB_DATA_EXPORTACAO_API";
                    public const string TRB_NUMERO_COMANDA_BAL = "TRB_NUMERO_COMANDA_BAL";
                    public const string COM_CODIGO = "COM_CODIGO";
                    
                }

                #endregion

                #region Comandos

                /// <summary>
                /// Further statements for tbTransacoesBalanca, kept as constants: checkout flags,
                /// date and break-mode deletes, API export selects and tab (comanda) handling.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Returns transactions not yet sent to checkout (TRB_CKOUT_EXPERT = 0) with
                    /// the operator's login. It uses an inner join, so rows without a matching
                    /// operator are not returned.
                    /// </summary>
                    public const string QuerySelecionaTransacoesPendentesCheckOutExpert = "SELECT TB.* , OP.OPE_OPERADOR FROM tbTransacoesBalanca TB INNER JOIN tbOperador OP ON TB.OPE_CODIGO = OP.OPE_CODIGO WHERE TRB_CKOUT_EXPERT = 0";

                    /// <summary>
                    /// Marks one transaction as sent. It pairs with the pending query above, which
                    /// stops returning the row once the flag is 1.
                    /// </summary>
                    public const string QueryUpdateTransacoesCheckOutExpert = "UPDATE tbTransacoesBalanca SET TRB_CKOUT_EXPERT = 1 WHERE TRB_SEQUENCIAL = @TRB_SEQUENCIAL";

                    public const string ApagaTransacoesPorData = "DELETE FROM TBTRANSACOESBALANCA WHERE TRB_DATA <= @TRB_DATA";

                    /// <summary>
                    /// {0} is inserted right after WHERE and must be empty or end with AND. For
                    /// example, "BAL_CODIGO = 3 AND " yields WHERE BAL_CODIGO = 3 AND
                    /// TRB_MODO_QUEBRA = 1, while "" deletes every break-mode row.
                    /// </summary>
                    public const string ApagaTransacoesModoQuebra = @" DELETE FROM TBTRANSACOESBALANCA WHERE {0} TRB_MODO_QUEBRA = 1";

                    /// <summary>
                    /// {0} sits between SELECT and the columns and takes an optional row limit,
                    /// such as "TOP 500 ". An empty string returns every row not yet exported to
                    /// the API. The left join keeps transactions even when the operator row is
                    /// gone, with NULL operator columns.
                    /// </summary>
                    public const string SelecionaTodasTranscTodosTipos = "SELECT {0} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO Where TRB_DATA_EXPORTACAO_API  IS NULL  ";

                    /// <summary>
                    /// Same shape and {0} slot as SelecionaTodasTranscTodosTipos, limited to
                    /// break-mode rows.
                    /// </summary>
                    public const string SelecionaTodasTranscTipoModoQuebra = "SELECT {0} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO WHERE TRB_MODO_QUEBRA = 1 AND TRB_DATA_EXPORTACAO_API IS NULL ";

                    /// <summary>
                    /// Same shape and {0} slot, limited to normal rows (TRB_MODO_QUEBRA = 0).
                    /// </summary>
                    public const string SelecionaTodasTranscTipoTransacoes = "SELECT {0} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO WHERE TRB_MODO_QUEBRA = 0 AND TRB_DATA_EXPORTACAO_API IS NULL ";

                    /// <summary>
                    /// Counts a tab's transactions other than those with the literal tag used by
                    /// CancelaTransacoesComanda. After that cancel runs for the same {0}, this
                    /// count is 0.
                    /// </summary>
                    public const string VerificaExisteTransacaoComanda = @"select COUNT(*) from tbTransacoesBalanca(NoLock) where COM_CODIGO = {0} and TRB_TAG_SITUACAO <> 114604 ";

                    /// <summary>
                    /// Writes that same literal tag to every transaction of tab {0}, whatever their
                    /// current tag.
                    /// </summary>
                    public const string CancelaTransacoesComanda = "Update tbTransacoesBalanca set TRB_TAG_SITUACAO = 114604 where COM_CODIGO = {0}";
                }

                #endregion
            }

            #endregion

            #region tbTransacoesBalRaw

            /// <summary>
            /// Describes the raw transaction buffer: the original payload, its arrival time and a
            /// flag for whether it has been sent on.
            /// </summary>
            public class tbTransacoesBalRaw : TabelaBase
            {
                #region Constantes

                /// <summary>
                /// Returns rows not yet sent (flag 0), newest first.
                /// </summary>
                public const string QUERY_SELECIONA_TRANSACOES_PENDENTES_ENVIO = "SELECT * FROM tbTransacoesBalRaw WHERE PRIRALIX_ENVIADO_GLOBAL = 0 ORDER BY PRIRALIX_DATA DESC";
                /// <summary>
                /// Removes sent rows, and also any row 10 or more day boundaries old even if it was
                /// never sent, so unsent data older than that is lost.
                /// </summary>
                public const string QUERY_EXCLUI_TRANSACOES_ENVIADAS = "DELETE tbTransacoesBalRaw WHERE PRIRALIX_ENVIADO_GLOBAL = 1  OR DATEDIFF(DAY, PRIRALIX_DATA, GETDATE()) >= 10";

                #endregion Constantes

                #region Construtores

                /// <summary>
                /// Takes Identity and CampoCodigoTabela from CAMPOS.PRIRALIX_CODIGO, with
                /// ChaveIdentity true.
                /// </summary>
                public tbTransacoesBalRaw()
                {
                    Nome = "tbTransacoesBalRaw";
                    Identity = CAMPOS.PRIRALIX_CODIGO;
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = CAMPOS.PRIRALIX_CODIGO;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbTransacoesBalRaw.
                /// </summary>
                public struct CAMPOS
                {
                    public const string PRIRALIX_CODIGO = "PRIRALIX_CODIGO";
                    public const string PRIRALIX_DADO_ORIGINAL = "PRIRALIX_DADO_ORIGINAL";
                    public const string PRIRALIX_DATA = "PRIRALIX_DATA";
                    public const string PRIRALIX_ENVIADO_GLOBAL = "PRIRALIX_ENVIADO_GLOBAL";
                }

                #endregion Campos
            }

            #endregion

            #region tbDeptosBalanca

            /// <summary>
            /// Describes the scale-to-department link table.
            /// </summary>
            public class tbDeptosBalanca : TabelaBase
            {
                #region Queries
                /// <summary>
                /// Has no WHERE clause and clears every link.
                /// </summary>
                public const string QueryApagaTudo = @"delete tbDeptosBalanca";

                /// <summary>
                /// {0} is an unquoted scale code. It removes all of that scale's department links.
                /// </summary>
                public const string QueryApagaTodosDeptosBalanca = @"delete tbDeptosBalanca where bal_codigo = {0}";
                
                /// <summary>
                /// The parameterized read of one scale's links.
                /// </summary>
                public const string QuerySelecionaPorBalanca = @"select * from tbDeptosBalanca where bal_codigo = @bal_codigo";
                #endregion
                #region Construtores

                /// <summary>
                /// Uses DPB_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbDeptosBalanca()
                {
                    this.Nome = "tbDeptosBalanca";
                    this.Identity = "DPB_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbDeptosBalanca.
                /// </summary>
                public struct CAMPOS
                {
                    public const string DPB_CODIGO = "DPB_CODIGO";
                    /// <summary>
                    /// The constant's name is spelled BAL_CODGIO while its value is BAL_CODIGO.
                    /// Code must refer to it by the name as spelled.
                    /// </summary>
                    public const string BAL_CODGIO = "BAL_CODIGO";
                    public const string DPT_CODIGO = "DPT_CODIGO";

                }

                #endregion

            }
            #endregion

            #region tbDeptosItem

            /// <summary>
            /// Describes the item-to-department link table.
            /// </summary>
            public class tbDeptosItem : TabelaBase
            {
                #region Queries
                /// <summary>
                /// {0} is an unquoted item code. It drops every department link of the item, which
                /// callers can follow with fresh inserts.
                /// </summary>
                public const string QueryApagaTodosDeptosItem = @"delete tbDeptosItem where itn_codigo = {0}";
                /// <summary>
                /// Returns all department links of one item.
                /// </summary>
                public const string QuerySelecionaPorItem = @"select * from tbDeptosItem where itn_codigo = @Itn_codigo";
                /// <summary>
                /// Matches a single item and department pair. An empty result means the link does
                /// not exist yet.
                /// </summary>
                public const string QuerySelecionaPorItemEDepto = @"select * from tbDeptosItem where itn_codigo = @Itn_codigo and dpt_codigo = @dpt_codigo";
                #endregion
                #region Construtores

                /// <summary>
                /// Uses DPI_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbDeptosItem()
                {
                    this.Nome = "tbDeptosItem";
                    this.Identity = "DPI_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbDeptosItem. ITN_CODGIO is spelled that way but holds
                /// ITN_CODIGO.
                /// </summary>
                public struct CAMPOS
                {
                    public const string DPI_CODIGO = "DPI_CODIGO";
                    public const string ITN_CODGIO = "ITN_CODIGO";
                    public const string DPT_CODIGO = "DPT_CODIGO";

                }

                #endregion

            }
            #endregion

            #region tbFornecedoresItem
            /// <summary>
            /// Describes the item-to-supplier link table.
            /// </summary>
            public class tbFornecedoresItem : TabelaBase
            {
                #region Queries
                /// <summary>
                /// {0} is an unquoted item code. It removes every supplier link of that item.
                /// </summary>
                public const string QueryApagaTodosFornecedoresDoItem = @"delete tbFornecedoresItem where itn_codigo = {0}";
                /// <summary>
                /// Returns every supplier link of one item.
                /// </summary>
                public const string QuerySelecionaPorItem = @"select * from tbFornecedoresItem where itn_codigo = @Itn_codigo";
                /// <summary>
                /// Returns every item link of one supplier.
                /// </summary>
                public const string QuerySelecionaPorFornecedor = @"select * from tbFornecedoresItem where FRN_CODIGO = @FRN_CODIGO";
                /// <summary>
                /// Checks one item and supplier pair. A row comes back only when the link exists.
                /// </summary>
                public const string QuerySelecionaPorItemEFornecedor = @"select * from tbFornecedoresItem where itn_codigo = @Itn_codigo and frn_codigo = @frn_codigo";
                #endregion
                #region Construtores

                /// <summary>
                /// Uses FOI_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbFornecedoresItem()
                {
                    this.Nome = "tbFornecedoresItem";
                    this.Identity = "FOI_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbFornecedoresItem. ITN_CODGIO holds ITN_CODIGO.
                /// </summary>
                public struct CAMPOS
                {
                    public const string FOI_CODIGO = "FOI_CODIGO";
                    public const string ITN_CODGIO = "ITN_CODIGO";
                    public const string FRN_CODIGO = "FRN_CODIGO";

                }

                #endregion

            }
            #endregion
            #region tbSituacaoCargaTCP

            /// <summary>
            /// Describes remote TCP load progress. Its COMANDOS read and write the matching CFM_
            /// columns of tbCfgMonitor rather than this table.
            /// </summary>
            public class tbSituacaoCargaTCP : TabelaBase
            {


                #region Construtores

                /// <summary>
                /// Uses SCT_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbSituacaoCargaTCP()
                {
                    this.Nome = "tbSituacaoCargaTCP";
                    this.Identity = "SCT_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbSituacaoCargaTCP. The CFM_ columns in COMANDOS mirror them
                /// under the CFM_ prefix.
                /// </summary>
                public struct CAMPOS
                {
                    public const string SCT_CODIGO = "SCT_CODIGO";
                    public const string SCT_SITUACAO_CRWM = "SCT_SITUACAO_CRWM";
                    public const string SCT_TOTAL_REGISTROS  = "SCT_TOTAL_REGISTROS";
                    public const string SCT_ATUAL  = "SCT_ATUAL";
                    public const string SCT_BAL_WM  = "SCT_BAL_WM";
                    public const string SCT_DEPTO_WM  = "SCT_DEPTO_WM";
                    public const string SCT_DATA  = "SCT_DATA";
                }
                #endregion
                #region Comandos
                /// <summary>
                /// Progress statements that target tbCfgMonitor. They assume that table keeps one
                /// row, which tbCfgMonitor.DELETE_CFG_INUTEIS enforces.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Five unquoted slots, in order: situation, total records, current record,
                    /// scale and department. With no WHERE clause, every tbCfgMonitor row is
                    /// overwritten.
                    /// </summary>
                    public const string UPDT_WM =  @"update tbCfgMonitor set  CFM_SITUACAO_CRWM = {0}, CFM_TOTAL_REGISTROS = {1}, CFM_ATUAL = {2}, CFM_BAL_WM={3}, CFM_DEPTO_WM={4}";
                    /// <summary>
                    /// TOP 1 reads the progress columns from whichever row comes first. This is
                    /// only well defined when the table keeps a single row.
                    /// </summary>
                    public const string SELECT_WM = @"select top 1 CFM_SITUACAO_CRWM,  CFM_TOTAL_REGISTROS, CFM_ATUAL, CFM_BAL_WM, CFM_DEPTO_WM from tbCfgMonitor";

                }
                #endregion
            }
            #endregion

            #region tbCfgMonitor
            /// <summary>
            /// Describes the monitor settings table: refresh interval, alert time, sound options
            /// and IoT device settings.
            /// </summary>
            public class tbCfgMonitor : TabelaBase
            {
                #region QUERYS

                /// <summary>
                /// Keeps only the row with the lowest CFM_CODIGO and deletes the rest, leaving one
                /// configuration row for the TOP 1 and no-WHERE statements of
                /// tbSituacaoCargaTCP.COMANDOS.
                /// </summary>
                public const string DELETE_CFG_INUTEIS = "delete tbCfgMonitor Where CFM_CODIGO > (select MIN(CFM_CODIGO) from tbCfgMonitor)";

                #endregion

                #region Construtores

                /// <summary>
                /// Uses CFM_CODIGO as Identity and writes the same literal to CampoCodigoTabela,
                /// with ChaveIdentity true.
                /// </summary>
                public tbCfgMonitor()
                {
                    this.Nome = "tbCfgMonitor";
                    this.Identity = "CFM_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = "CFM_CODIGO";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbCfgMonitor.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CFM_CODIGO = "CFM_CODIGO";
                    public const string CFM_INTERVALO_REFRESH = "CFM_INTERVALO_REFRESH";
                    public const string CFM_TEMPO_ALERTA_SERVICOS = "CFM_TEMPO_ALERTA_SERVICOS";
                    public const string CFM_ATIVO = "CFM_ATIVO";
                    public const string CFM_TOCAR_SOM = "CFM_TOCAR_SOM";
                    public const string CFM_ARQ_SOM = "CFM_ARQ_SOM";
                    public const string CFM_TOCAR_SOM_ERRO_SERVICO = "CFM_TOCAR_SOM_ERRO_SERVICO";
                    public const string CFM_TOCAR_SOM_ERRO_LOJA = "CFM_TOCAR_SOM_ERRO_LOJA";
                    public const string CFM_ABRIR_MONITOR = "CFM_ABRIR_MONITOR";
                    public const string CFM_DEVICE_ID = "CFM_DEVICE_ID";
                    public const string CFM_SHARED_KEY = "CFM_SHARED_KEY";
                    public const string CFM_IOT_ATIVA = "CFM_IOT_ATIVA";
                    public const string CFM_OPCOES_INTEGRACAO_IOT = "CFM_OPCOES_INTEGRACAO_IOT";
                    public const string CFM_RESP_ENVIO_IOT = "CFM_RESP_ENVIO_IOT";
                    public const string CFM_AMBIENTE_IOT = "CFM_AMBIENTE_IOT";
                }

                #endregion

            }

            #endregion

            #region tbCagaConcluida
            /// <summary>
            /// Describes the cancelled-load table, keyed by the queue code FLC_CODIGO and stamped
            /// with CCA_DATA.
            /// </summary>
            public class tbCancelaCarga : TabelaBase
            {
                /// <summary>
                /// Uses FLC_CODIGO as both key descriptors, with ChaveIdentity false.
                /// </summary>
                public tbCancelaCarga()
                {
                    this.Nome = "tbCancelaCarga";
                    this.Identity = "FLC_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = "FLC_CODIGO";
                }

                /// <summary>
                /// Column names of tbCancelaCarga.
                /// </summary>
                public struct CAMPOS
                {
                    public const string FLC_CODIGO = "FLC_CODIGO";
                    public const string CCA_DATA = "CCA_DATA";
                }
                public struct COMANDOS
                {
                    /// <summary>
                    /// Uses a strict &gt; 5. A row dated exactly 5 day boundaries back stays, and
                    /// one 6 back is removed.
                    /// </summary>
                    public const string LIMPA = "delete tbCancelaCarga where datediff(day, CCA_DATA, getdate()) > 5";
                }
            }
            #endregion

      
            #region tbTara

            /// <summary>
            /// Describes the tare table and its links to scales through TBBALTARA.
            /// </summary>
            public class tbTara : TabelaBase
            {

                #region Construtores

                /// <summary>
                /// Uses TAR_CODIGO as the key, with ChaveIdentity false. XMLPesquisa names the tare
                /// search file.
                /// </summary>
                public tbTara()
                {
                    this.Nome = "tbTara";
                    this.Identity = "TAR_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                    this.XMLPesquisa = "XMLTara.xml";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbTara.
                /// </summary>
                public struct CAMPOS
                {
                    public const string TAR_CODIGO = "TAR_CODIGO";
                    public const string TAR_TARA = "TAR_TARA";
                    public const string TAR_DESCRICAO = "TAR_DESCRICAO";
                    public const string TAR_DATA = "TAR_DATA";
                    public const string TAR_TIPO = "TAR_TIPO";
                    public const string TAR_MAXIMA  = "TAR_MAXIMA";

                }

                #endregion

                #region Parâmetros
                public const string TAR_MAX_COD_TARA = "TAR_MAX_COD_TARA";

                #endregion

                #region Comandos SQL

                /// <summary>
                /// Returns tares that no scale uses. The subquery collects every tare code present
                /// in TBBALTARA, and NOT IN keeps the others.
                /// </summary>
                public const string selecionarTarasNaoAssociadas = @"SELECT * FROM TBTARA TAR WHERE TAR.TAR_CODIGO not IN ( SELECT TAR.TAR_CODIGO           
                                                                       FROM TBTARA TAR, TBBALTARA BALTAR           
                                                                       WHERE TAR.TAR_CODIGO = BALTAR.TAR_CODIGO) ";

                public const string selecionarTarasAssociadas = @"SELECT * FROM TBTARA TAR JOIN TBBALTARA BALTAR ON TAR.TAR_CODIGO = BALTAR.TAR_CODIGO
                                                                    WHERE BALTAR.BAL_CODIGO = @BAL_CODIGO and TAR.TAR_CODIGO <= @TAR_MAX_COD_TARA";

                /// <summary>
                /// Removes a tare from every scale by deleting all its TBBALTARA links.
                /// </summary>
                public const string excluirRelacionamentoBalanca = @"DELETE FROM tbBalTara WHERE TAR_CODIGO = @TAR_CODIGO ";
                #endregion

            }

            #endregion

            #region tbIdioma

            /// <summary>
            /// Describes the language table and the switch that sets which language is the default.
            /// </summary>
            public class tbIdioma : TabelaBase
            {

                #region Construtores

                /// <summary>
                /// Uses IDM_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbIdioma()
                {
                    this.Nome = "tbIdioma";
                    this.Identity = "IDM_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbIdioma. IDM_DEFAULT is the flag that several statements here
                /// read through scalar subqueries.
                /// </summary>
                public struct CAMPOS
                {
                    public const string IDM_CODIGO = "IDM_CODIGO";
                    public const string IDM_DESCRICAO = "IDM_DESCRICAO";
                    public const string IDM_DEFAULT = "IDM_DEFAULT";
                }

                #endregion

                #region Comandos
                /// <summary>
                /// Sets one language as default but does not clear the others. Run
                /// indefineIdiomaPadrao first, or two rows end up flagged. Scalar subqueries such
                /// as those in tbFilaMsgIoT and tbPedidoSincronizacao expect exactly one default
                /// row and raise an error when there are two.
                /// </summary>
                public const string defineIdiomaPadrao = "UPDATE TBIDIOMA SET IDM_DEFAULT = 1 WHERE IDM_CODIGO = @IDM_CODIGO";
                /// <summary>
                /// Has no WHERE clause and clears the default flag on every language. It is the
                /// first half of the switch, before defineIdiomaPadrao.
                /// </summary>
                public const string indefineIdiomaPadrao = "UPDATE TBIDIOMA SET IDM_DEFAULT = 0";


                #endregion

            }

            #endregion

            #region tbCE1

            /// <summary>
            /// Describes extra field 1: code and note only.
            /// </summary>
            public class tbCE1 : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses CE1_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbCE1()
                {
                    this.Nome = "tbCE1";
                    this.Identity = "CE1_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbCE1.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CE1_CODIGO = "CE1_CODIGO";
                    public const string CE1_OBSERVACAO = "CE1_OBSERVACAO";
                }

                #endregion
            }

            #endregion

            #region tbCE2
            /// <summary>
            /// Describes extra field 2, built like tbCE1.
            /// </summary>
            public class tbCE2 : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses CE2_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbCE2()
                {
                    this.Nome = "tbCE2";
                    this.Identity = "CE2_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string CE2_CODIGO = "CE2_CODIGO";
                    public const string CE2_OBSERVACAO = "CE2_OBSERVACAO";
                }

                #endregion

            }
            #endregion

            #region tbCE3

            /// <summary>
            /// Describes extra field 3, its scale links through TBBALCE3 and the supervision copies
            /// of both.
            /// </summary>
            public class tbCE3 : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses CE3_CODIGO as the key, with ChaveIdentity false, and points XMLPesquisa at
                /// the extra field 3 search file.
                /// </summary>
                public tbCE3()
                {
                    this.Nome = "tbCE3";
                    this.Identity = "CE3_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                    this.XMLPesquisa = "XMLCampoExtra3.XML";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbCE3.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CE3_CODIGO = "CE3_CODIGO";
                    public const string CE3_OBSERVACAO = "CE3_OBSERVACAO";
                    public const string CE3_NUMERO_LINHAS = "CE3_NUMERO_LINHAS";
                    public const string CE3_DADOS = "CE3_DADOS";
                    public const string CE3_DATA = "CE3_DATA";
                }

                #endregion

                #region Comandos SQL

                /// <summary>
                /// Returns the extra-3 entries linked to one scale, ordered by code, together with
                /// the link columns.
                /// </summary>
                public const string selecionarCamposExtra3Associados = @"SELECT * FROM TBCE3 CE3 JOIN TBBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO
                                                                        WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO ORDER BY CE3.CE3_CODIGO";

                /// <summary>
                /// Returns extra-3 entries with no scale link at all, using NOT IN over every
                /// linked code.
                /// </summary>
                public const string selecionarCamposExtra3NaoAssociados = @"SELECT * FROM TBCE3 CE3 WHERE CE3.CE3_CODIGO not IN ( SELECT CE3.CE3_CODIGO           
                                                                         FROM TBCE3 CE3, TBBALCE3 BALCE3           
                                                                         WHERE CE3.CE3_CODIGO = BALCE3.CE3_CODIGO) ";

                /////MGV - 3727
                public const string selecionarCamposExtra3AssociadosSupervisao = @"SELECT * FROM TBSUPERVISAOCE3 CE3 JOIN TBSUPERVISAOBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO
                                                                        WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO  ORDER BY CE3.CE3_CODIGO";

                /// <summary>
                /// Like selecionarCamposExtra3AssociadosSupervisao, but limited to links with
                /// BC3_ESTADO = 2 in the supervision table.
                /// </summary>
                public const string selecionarCamposExtra3AssociadosAlteradosSupervisao = @"SELECT * FROM TBSUPERVISAOCE3 CE3 JOIN TBSUPERVISAOBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO
                                                                        WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO AND BALCE3.BC3_ESTADO = 2 ORDER BY CE3.CE3_CODIGO";

                /// <summary>
                /// Removes an extra-3 entry from every scale in tbBalCE3. The supervision tables
                /// are left untouched.
                /// </summary>
                public const string excluirRelacionamentoBalanca = @"DELETE FROM tbBalCE3 WHERE CE3_CODIGO = @CE3_CODIGO ";
                #endregion

            }

            #endregion

            #region tbCE4

            /// <summary>
            /// Describes extra field 4, the same pattern as tbCE3 with the CE4 and TBBALCE4 tables.
            /// </summary>
            public class tbCE4 : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses CE4_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbCE4()
                {
                    this.Nome = "tbCE4";
                    this.Identity = "CE4_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                    this.XMLPesquisa = "XMLCampoExtra4.XML";
                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string CE4_CODIGO = "CE4_CODIGO";
                    public const string CE4_OBSERVACAO = "CE4_OBSERVACAO";
                    public const string CE4_NUMERO_LINHAS = "CE4_NUMERO_LINHAS";
                    public const string CE4_DADOS = "CE4_DADOS";
                    public const string CE4_DATA = "CE4_DATA";
                }

                #endregion

                #region comandos SQL

                /// <summary>
                /// Returns the extra-4 entries linked to one scale, ordered by code.
                /// </summary>
                public const string selecionarCamposExtra4Associados = @"SELECT * FROM TBCE4 CE4 JOIN TBBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO
                         WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO ORDER BY CE4.CE4_CODIGO";

                /// <summary>
                /// Returns extra-4 entries linked to no scale.
                /// </summary>
                public const string selecionarCamposExtra4NaoAssociados = @"SELECT * FROM TBCE4 CE4 WHERE CE4.CE4_CODIGO not IN ( SELECT CE4.CE4_CODIGO           
                                                                         FROM TBCE4 CE4, TBBALCE4 BALCE4           
                                                                         WHERE CE4.CE4_CODIGO = BALCE4.CE4_CODIGO) ";

                /////MGV - 3727
                public const string selecionarCamposExtra4AssociadosSupervisao = @"SELECT * FROM TBSUPERVISAOCE4 CE4 JOIN TBSUPERVISAOBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO
                                                                        WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO ORDER BY CE4.CE4_CODIGO";

                /// <summary>
                /// Returns only supervision links with BC4_ESTADO = 2 for the scale.
                /// </summary>
                public const string selecionarCamposExtra4AssociadosAlteradosSupervisao = @"SELECT * FROM TBSUPERVISAOCE4 CE4 JOIN TBSUPERVISAOBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO
                                                                        WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO AND BALCE4.BC4_ESTADO = 2 ORDER BY CE4.CE4_CODIGO";

                /// <summary>
                /// Removes an extra-4 entry from every scale in tbBalCE4.
                /// </summary>
                public const string excluirRelacionamentoBalanca = @"DELETE FROM tbBalCE4 WHERE CE4_CODIGO = @CE4_CODIGO ";
                #endregion

            }

            #endregion

            #region tbConfCampo
            /// <summary>
            /// Describes the label field layout table, read per label through
            /// selecionarPorCodigoEtiqueta.
            /// </summary>
            public class tbConfCampo : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses CFC_CODIGO as the key, with ChaveIdentity false, and leaves XMLPesquisa as
                /// an empty string.
                /// </summary>
                public tbConfCampo()
                {
                    this.Nome = "tbConfCampo";
                    this.Identity = "CFC_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                    this.XMLPesquisa = "";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbConfCampo. The last three constants hold empty strings even
                /// though the query below reads columns of those names, so look those columns up by
                /// literal name.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CFC_CODIGO = "CFC_CODIGO";
                    public const string CFC_INFO = "CFC_INFO";
                    public const string CFC_POSICAO_X = "CFC_POSICAO_X";
                    public const string CFC_POSICAO_Y = "CFC_POSICAO_Y";
                    public const string CFC_DENSIDADE = "CFC_DENSIDADE";
                    public const string CFC_TEXTO = "CFC_TEXTO";
                    public const string CFC_VARIAVEL_PRE_EMPAC = "CFC_VARIAVEL_PRE_EMPAC";
                    public const string CFC_TIPO_FORMATACAO = "CFC_TIPO_FORMATACAO";
                    public const string CFC_TIPO_CODIGO_BARRAS = "CFC_TIPO_CODIGO_BARRAS";
                    public const string CFC_ALTURA_CODIGO_BARRAS = "CFC_ALTURA_CODIGO_BARRAS";
                    public const string CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS = "CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS";
                    public const string TCP_CODIGO = "TCP_CODIGO";
                    public const string CFC_POSICAO_LINHA = "CFC_POSICAO_LINHA";
                    public const string CFC_ESPESSURA_LINHA = "CFC_ESPESSURA_LINHA";
                    public const string CFC_TAMANHO_LINHA = "CFC_TAMANHO_LINHA";
                    public const string CFC_TIPO_CARACTER = "CFC_TIPO_CARACTER";
                    public const string CFC_REVERSO = "CFC_REVERSO";
                    public const string ETQ_CODIGO = "";
                    public const string CFC_OPCAO_IMP_NUM_BAL = "";
                    public const string CFC_DATA = "";
                }

                #endregion

                #region Parâmetros

                public const string selecionarPorCodigoEtiqueta =
                    @"SELECT    
                      CFC_CODIGO, CFC_INFO, CFC_POSICAO_X, CFC_POSICAO_Y, CFC_DENSIDADE, CFC_TEXTO, CFC_VARIAVEL_PRE_EMPAC, 
                      CFC_TIPO_FORMATACAO, CFC_TIPO_CODIGO_BARRAS, CFC_ALTURA_CODIGO_BARRAS, CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS, 
                      TCP_CODIGO, CFC_POSICAO_LINHA, CFC_ESPESSURA_LINHA, CFC_TAMANHO_LINHA, CFC_TIPO_CARACTER, CFC_REVERSO, ETQ_CODIGO,
                      CFC_OPCAO_IMP_NUM_BAL, CFC_DATA 
                      FROM TBCONFCAMPO WHERE ETQ_CODIGO = @ETQ_CODIGO";

                #endregion
            }

            #endregion

            #region tbMidias
            /// <summary>
            /// Describes media (video, images, layers and so on), their links to scales, and the
            /// lists of media types that may be linked.
            /// </summary>
            public class tbMidias : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses MID_CODIGO as the key, written as a literal in CampoCodigoTabela, with
                /// ChaveIdentity false. XMLPesquisa names the media search file.
                /// </summary>
                public tbMidias()
                {
                    this.Nome = "tbMidias";
                    this.Identity = "MID_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = "MID_CODIGO";
                    XMLPesquisa = "XMLMidia.XML";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbMidias.
                /// </summary>
                public struct CAMPOS
                {
                    public const string MID_CODIGO = "MID_CODIGO";
                    public const string MID_TIPO = "MID_TIPO";
                    public const string MID_DESCRICAO = "MID_DESCRICAO";
                    public const string MID_DIRETORIO = "MID_DIRETORIO";
                    public const string MID_ARQUIVO = "MID_ARQUIVO";
                    public const string MID_DATA = "MID_DATA";
                    public const string MID_REPRODUZIR = "MID_REPRODUZIR";
                    public const string MID_DT_INICIO = "MID_DT_INICIO";
                    public const string MID_DT_FIM = "MID_DT_FIM";
                    public const string MID_DIAS_SEMANA = "MID_DIAS_SEMANA";
                    /// <summary>
                    /// Holds the code of another medium tied to this one.
                    /// tbBalMidia.DesassociacaoAutomatica and RemoveAssociacaoMidiaCrossSelling
                    /// follow it.
                    /// </summary>
                    public const string MID_COD_MIDIA_CROSSSELLING = "MID_COD_MIDIA_CROSSSELLING";
                }

                #endregion

                #region Comandos SQL

                /// <summary>
                /// Returns one scale's media with the link code BMD_CODIGO, ordered by media code.
                /// </summary>
                public const string selecionarMidiasAssociadasComBalanca = @"SELECT MD.*,BALMIDIA.BMD_CODIGO  FROM TBMIDIAS MD JOIN TBBALMIDIA BALMIDIA ON MD.MID_CODIGO = BALMIDIA.MID_CODIGO
                                                                    WHERE BALMIDIA.BAL_CODIGO = @BAL_CODIGO  ORDER BY MD.MID_CODIGO";

                /// <summary>
                /// {0} is an unquoted scale code and {1} a comma list of media types. Rows come
                /// back in the scale's play order BMD_ORDEM rather than by code.
                /// </summary>
                public const string selecionarMidiasAssociadasComBalancaPorTipoMidia = @"SELECT MD.*,BALMIDIA.BMD_CODIGO  FROM TBMIDIAS MD JOIN TBBALMIDIA BALMIDIA ON MD.MID_CODIGO = BALMIDIA.MID_CODIGO
                                                                    WHERE BALMIDIA.BAL_CODIGO = {0}  and MID_TIPO IN ({1}) ORDER BY BALMIDIA.BMD_ORDEM";

                /// <summary>
                /// Five slots: {0} is the scale code, used twice; {1} and {2} bound a media code
                /// range to exclude; {3} and {4} bound a range of link states. The first branch
                /// takes supervision links in that state range. The second adds media attached to
                /// the layers of that scale's keyboard, with order 0 and the changed flag set to 1.
                /// UNION and the outer DISTINCT remove duplicates, but a medium from both branches
                /// can still appear twice when its order or changed flag differ.
                /// </summary>
                public const string selecionarMidiasAssociadasItemEBalancaTX = @"select distinct mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana,  BMD_ORDEM , mid_reproduzir, BMD_MIDIA_ALTERADA, MID_COD_MIDIA_CROSSSELLING
                    from
                    ( 
                      select tbSupervisaoMidias.mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana, BMD_ORDEM , mid_reproduzir, bmd_midia_alterada, MID_COD_MIDIA_CROSSSELLING
                      from tbSupervisaoBalMidia 
                      inner join tbSupervisaoMidias on tbSupervisaoBalMidia.mid_codigo = tbSupervisaoMidias.mid_codigo  
                      where bal_codigo = {0}  and bmd_estado between {3} and {4}
  
                      union  
  
                      select tbSupervisaoMidias.mid_codigo, mid_tipo, mid_descricao, mid_diretorio, mid_arquivo, mid_data, mid_dt_inicio, mid_dt_fim, mid_dias_semana, 0 , mid_reproduzir, 1, MID_COD_MIDIA_CROSSSELLING
                      from tbInfLayerTeclado 
                      inner join tbSupervisaoBalanca on tbSupervisaoBalanca.bal_codigo = {0} and
                      tbSupervisaoBalanca.tcl_codigo = tbInfLayerTeclado.tcl_codigo   
                      inner join tbSupervisaoMidias on tbInfLayerTeclado.mid_codigo = tbSupervisaoMidias.mid_codigo  
                      
                    ) as TabelaUnion
                    where mid_codigo not between {1} and {2} 
                    order by BMD_ORDEM ";

                /// <summary>
                /// Not static, so reading it needs an instance of tbMidias. It returns media linked
                /// to no scale whose type is in the list built by RetornaTiposMidiaAssociaveis.
                /// </summary>
                public string selecionarMidiasNaoAssociadas
                {
                    get
                    {
                        // The type list is built again on every read, so a change to the enum
                        // values carries over without editing this text.
                        return @"SELECT * FROM TBMIDIAS MID WHERE MID.MID_CODIGO not IN ( SELECT MID.MID_CODIGO           
                                                                        FROM TBMIDIAS MID, TBBALMIDIA BALMIDIA           
                                                                        WHERE MID.MID_CODIGO = BALMIDIA.MID_CODIGO) and MID.MID_TIPO in (" + RetornaTiposMidiaAssociaveis() + ")";
                    }
                }

                /// <summary>
                /// Also an instance property. It returns every medium of a linkable type, linked or
                /// not.
                /// </summary>
                public string selecionarMidiasDisponiveisAssociar
                {
                    get
                    {
                        return @"SELECT * FROM TBMIDIAS MID WHERE MID.MID_TIPO in (" + RetornaTiposMidiaAssociaveis() + ")";
                    }
                }
                #region [QUERY]

                /// <summary>
                /// Returns media of one type, ordered by code.
                /// </summary>
                public const string SelecionarMidiasPorTipo = "SELECT * FROM TBMIDIAS WHERE MID_TIPO =  @MID_TIPO ORDER BY MID_CODIGO";
                /// <summary>
                /// {0} is the code of a medium. Every medium pointing at it through
                /// MID_COD_MIDIA_CROSSSELLING has that pointer set to NULL, which frees it to be
                /// deleted.
                /// </summary>
                public const string RemoveAssociacaoMidiaCrossSelling = "update tbMidias set MID_COD_MIDIA_CROSSSELLING = null where MID_COD_MIDIA_CROSSSELLING = {0}";
                #endregion
                #endregion

                /// <summary>
                /// Builds the comma list of media types allowed for linking, for the two properties
                /// above.
                /// </summary>
                private static string RetornaTiposMidiaAssociaveis()
                {
                    // GetHashCode on an int-based enum returns its underlying value, so each
                    // member becomes its number. The literal 10 is appended last, giving text such
                    // as "a,b,c,d,e,f,g,10".
                    return
                        FormatoMidiaEnum.Video.GetHashCode() + "," +
                         FormatoMidiaEnum.Figura.GetHashCode() + "," +
                         FormatoMidiaEnum.Layer.GetHashCode() + "," +
                         FormatoMidiaEnum.Marquee.GetHashCode() + "," +
                         FormatoMidiaEnum.SpotImage.GetHashCode() + "," +
                         FormatoMidiaEnum.Animacao.GetHashCode() + "," +
                         FormatoMidiaEnum.CorBackground.GetHashCode() + "," +
                         10;
                }

                /// <summary>
                /// Deletes every medium whose code lies outside the range between the two
                /// MsgObrigatoriaEnum values, as numbers taken from GetHashCode. Media inside the
                /// range stay, and so do their links.
                /// </summary>
                public static string SqlLimpaMidias
                {
                    get { return "delete tbmidias where mid_codigo not between " + MsgObrigatoriaEnum.Propaganda.GetHashCode().ToString() + " and " + MsgObrigatoriaEnum.Mensagem10.GetHashCode().ToString(); }
                }
            }


            #endregion

            #region tbCE3e4
            /// <summary>
            /// Describes the scale-to-extra-3 link table: manual or automatic links, state, and the
            /// push-to-scale bookkeeping.
            /// </summary>
            public class tbBalCE3 : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses BC3_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbBalCE3()
                {
                    this.Nome = "tbBalCE3";
                    this.Identity = "BC3_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbBalCE3. BC3_MANUAL tells manual links from automatic ones, and
                /// BC3_ESTADO and BC3_DATA drive marcarCampoExtraAtualizado.
                /// </summary>
                public struct CAMPOS
                {
                    public const string BC3_CODIGO = "BC3_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string CE3_CODIGO = "CE3_CODIGO";
                    public const string BC3_ESTADO = "BC3_ESTADO";
                    public const string BC3_MANUAL = "BC3_MANUAL";
                    public const string BC3_DATA = "BC3_DATA";

                }

                #endregion

                #region Comandos SQL
                public const string desassociacaoAutomatica = @"DELETE tbBalCE3 FROM tbBalCE3 balCE3 
                                                                WHERE (balCE3.BC3_MANUAL = 1 AND 
                                                                0 = @BC3_MANUAL) OR 
                                                                (balCE3.BC3_MANUAL = 0 AND not exists 
                                                                    (SELECT 'x' FROM tbItens ,tbItemBalanca 
                                                                                where tbItens.CE3_CODIGO = balCE3.CE3_CODIGO AND 
                                                                                 tbItemBalanca.BAL_CODIGO = balCE3.BAL_CODIGO AND 
                                                                                tbItemBalanca.ITN_CODIGO = tbItens.ITN_CODIGO  )
                                                                 )";

                /// <summary>
                /// Switches one link between manual and automatic, found by its entry and scale.
                /// </summary>
                public const string atualizarTipoAssociacao = @"UPDATE tbBalCE3 SET BC3_MANUAL = @BC3_MANUAL WHERE CE3_CODIGO = @CE3_CODIGO AND BAL_CODIGO = @BAL_CODIGO";


                /// <summary>
                /// Deletes the single link for the pair given.
                /// </summary>
                public const string excluiAssociacaoBalancaCampoExtra3 = @"DELETE FROM tbBalCE3 WHERE BAL_CODIGO = @BAL_CODIGO AND CE3_CODIGO = @CE3_CODIGO";

                /// <summary>
                /// Finds the link rows for the pair given. An empty result means no link exists.
                /// </summary>
                public const string consultaPorCodEntidadeCodBalanca = @"SELECT * FROM tbBalCE3 WHERE CE3_CODIGO = @CE3_CODIGO AND BAL_CODIGO = @BAL_CODIGO";

                /////MGV - 3727
                public const string selecionarCamposExtraExcluidosTX = @"SELECT CE3_CODIGO FROM tbExclusaoBalCE3 WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY CE3_CODIGO";

                public const string marcarCampoExtraAtualizado = @"UPDATE TBBALCE3 SET BC3_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC3_DATA <= @DATA; UPDATE TBSUPERVISAOBALCE3 SET BC3_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC3_DATA <= @DATA; DELETE tbExclusaoBalCE3 WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA";

              
                /// <summary>
                /// Filters only by CE3_CODIGO, so the state changes on that entry's link with every
                /// scale.
                /// </summary>
                public const string atualizaEstadoBalancaCampoExtra3 =
                @"UPDATE tbBalCE3 SET BC3_ESTADO = @BC3_ESTADO WHERE CE3_CODIGO = @CE3_CODIGO";

                #endregion
            }
            /// <summary>
            /// Describes the scale-to-media link table: manual flag, state, play order and changed
            /// flag, plus the automatic clean-up script.
            /// </summary>
            public class tbBalMidia : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses BMD_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbBalMidia()
                {
                    this.Nome = "tbBalMidia";
                    this.Identity = "BMD_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                public string DesassociacaoAutomatica
                {
                    get
                    {
                        // First it collects into #tbMidiasItens the type-0 links to remove: manual
                        // ones when @BMD_MANUAL is 0, and automatic ones no item on that scale
                        // uses. Next it removes the cross-selling media those media point to on
                        // the same scale, then the collected links, then drops the temp table.
                        // Last it removes every media link on scales whose type has no positive
                        // limit for data type 36. The temp snapshot lets both deletes use the same
                        // set.
                        return @"
                            select tbBalMIDIA.BAL_CODIGO,tbBalMIDIA.MID_CODIGO into #tbMidiasItens FROM tbBalMIDIA
                            inner join tbMidias on tbMidias.MID_CODIGO = tbBalMIDIA.MID_CODIGO
                            WHERE 
                            (   (tbMidias.mid_tipo = 0) AND
	                            (
		                            ((tbBalMIDIA.BMD_MANUAL = 1) AND (0 = @BMD_MANUAL)) or 
		                            (
		                             (tbBalMIDIA.BMD_MANUAL = 0) AND 
		                              tbBalMIDIA.MID_CODIGO not in
			                             (
			                              SELECT tbItens.MID_CODIGO
			                              FROM tbItens ,tbItemBalanca 
			                              where tbItens.MID_CODIGO = tbBalMIDIA.MID_CODIGO AND 
					                            tbItemBalanca.BAL_CODIGO = tbBalMIDIA.BAL_CODIGO AND 
					                            tbItemBalanca.ITN_CODIGO = tbItens.ITN_CODIGO  
			                             )
		                             )
	                            )
                            );

                            delete from tbBalMidia 
                            where exists(
	                            select 'x' from #tbMidiasItens
	                            inner join tbmidias on #tbMidiasItens.MID_CODIGO = tbMidias.MID_CODIGO
	                            where isnull(tbMidias.MID_COD_MIDIA_CROSSSELLING,0) > 0 and 
	                                  tbBalMidia.Mid_codigo = tbMidias.MID_COD_MIDIA_CROSSSELLING and tbBalMidia.bal_codigo = #tbMidiasItens.BAL_CODIGO
                            );

                            delete from tbBalMidia 
                            where exists(
                                select 'x' from #tbMidiasItens
                                where tbBalMidia.MID_CODIGO = #tbMidiasItens.MID_CODIGO and tbBalMidia.BAL_CODIGO = #tbMidiasItens.BAL_CODIGO
                            );

                            drop table #tbMidiasItens;

                            --balanças que não suportam mídia
                            delete tbBalMidia
                            where tbBalMidia.BAL_CODIGO in
                            (
	                            select BAL_CODIGO  from tbBalanca
	                            left join tbLimiteDados  on tbBalanca.TPB_CODIGO = tbLimiteDados.TPB_CODIGO and tbLimiteDados.TPD_CODIGO = 36
	                            where ISNULL(LMD_LIMITE,0) <= 0
                            );
                            ";
                    }
                }
                #endregion
                #region Campos

                /// <summary>
                /// Column names of tbBalMidia.
                /// </summary>
                public struct CAMPOS
                {
                    public const string BMD_CODIGO = "BMD_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string MID_CODIGO = "MID_CODIGO";
                    public const string BMD_ESTADO = "BMD_ESTADO";
                    public const string BMD_MANUAL = "BMD_MANUAL";
                    public const string BMD_DATA = "BMD_DATA";
                    public const string BMD_ORDEM = "BMD_ORDEM";
                    public const string BMD_MIDIA_ALTERADA = "BMD_MIDIA_ALTERADA";
                }

                #endregion

                #region Comandos SQL
                /// <summary>
                /// Switches the manual flag of one link found by its own code BMD_CODIGO.
                /// </summary>
                public const string atualizarTipoAssociacaoCodRelacionamento = @"UPDATE tbBalMIDIA SET BMD_MANUAL = @BMD_MANUAL WHERE BMD_CODIGO = @BMD_CODIGO";

                /// <summary>
                /// Switches the manual flag of the link found by media and scale, which is useful
                /// when the link code is not known.
                /// </summary>
                public const string atualizarTipoAssociacao = @"UPDATE tbBalMIDIA SET BMD_MANUAL = @BMD_MANUAL WHERE MID_CODIGO = @MID_CODIGO AND BAL_CODIGO = @BAL_CODIGO";


                /// <summary>
                /// Deletes the link between one scale and one medium.
                /// </summary>
                public const string excluiAssociacaoBalancaMidia = @"DELETE FROM tbBalMidia WHERE BAL_CODIGO = @BAL_CODIGO AND MID_CODIGO = @MID_CODIGO";

                /// <summary>
                /// Deletes every link of one medium, across all scales.
                /// </summary>
                public const string excluiTodasAssociacoesBalancaMidia = @"DELETE FROM tbBalMidia WHERE MID_CODIGO = @MID_CODIGO";

                /// <summary>
                /// Returns the link rows for that pair. An empty result means the pair is not
                /// linked.
                /// </summary>
                public const string consultaPorCodEntidadeCodBalanca = @"SELECT * FROM tbBalMidia WHERE MID_CODIGO = @MID_CODIGO AND BAL_CODIGO = @BAL_CODIGO";

                public const string MarcaMidiaAtualizada = "UPDATE tbBalMidia SET BMD_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BMD_DATA <= @DATA; UPDATE tbSupervisaoBalMidia SET BMD_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BMD_DATA <= @DATA; DELETE tbExclusaoBalMidia WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA;UPDATE tbBalMidia SET BMD_MIDIA_ALTERADA = 0 WHERE BAL_CODIGO = @BAL_CODIGO and BMD_DATA <= @DATA;";

                /// <summary>
                /// Returns the media removed from a scale that the scale still has to be told
                /// about, by media code.
                /// </summary>
                public const string selecionarMidiasExcluidasTX = @"SELECT MID_CODIGO FROM tbExclusaoBalMidia WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY MID_CODIGO";

                /// <summary>
                /// A static field rather than a const, so it can be reassigned at run time. It sets
                /// the state of every link of one medium.
                /// </summary>
                public static string SqlAlteraEstadoAssociacao = @"UPDATE tbBalMidia SET BMD_ESTADO = @BMD_ESTADO WHERE MID_CODIGO = @MID_CODIGO";

                /// <summary>
                /// Also a static field. It sets the changed flag on every link of one medium.
                /// </summary>
                public static string SqlInformaMidiaAlterada = @"UPDATE tbBalMidia SET BMD_MIDIA_ALTERADA = @BMD_MIDIA_ALTERADA WHERE MID_CODIGO = @MID_CODIGO";

                #endregion
            }
            /// <summary>
            /// Describes the scale-to-extra-4 link table, the same pattern as tbBalCE3.
            /// </summary>
            public class tbBalCE4 : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses BC4_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbBalCE4()
                {
                    this.Nome = "tbBalCE4";
                    this.Identity = "BC4_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string BC4_CODIGO = "BC4_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string CE4_CODIGO = "CE4_CODIGO";
                    public const string BC4_ESTADO = "BC4_ESTADO";
                    public const string BC4_MANUAL = "BC4_MANUAL";
                    public const string BC4_DATA = "BC4_DATA";
                }

                #endregion

                #region Comandos SQL
                public const string desassociacaoAutomatica = @"DELETE tbBalCE4 FROM tbBalCE4 balCE4 
                                                                WHERE (balCE4.BC4_MANUAL = 1 AND 
                                                                0 = @BC4_MANUAL) OR 
                                                                (balCE4.BC4_MANUAL = 0 AND not exists 
                                                                    (SELECT 'x' FROM tbItens ,tbItemBalanca 
                                                                                where tbItens.CE4_CODIGO = balCE4.CE4_CODIGO AND 
                                                                                 tbItemBalanca.BAL_CODIGO = balCE4.BAL_CODIGO AND 
                                                                                tbItemBalanca.ITN_CODIGO = tbItens.ITN_CODIGO  )
                                                                 )";

                public const string atualizarTipoAssociacao = @"UPDATE tbBalCE4 SET BC4_MANUAL = @BC4_MANUAL WHERE CE4_CODIGO = @CE4_CODIGO AND BAL_CODIGO = @BAL_CODIGO";

                public const string excluiAssociacaoBalancaCampoExtra4 = @"DELETE FROM tbBalCE4 WHERE BAL_CODIGO = @BAL_CODIGO AND CE4_CODIGO = @CE4_CODIGO";

                public const string consultaPorCodEntidadeCodBalanca = @"SELECT * FROM tbBalCE4 WHERE CE4_CODIGO = @CE4_CODIGO AND BAL_CODIGO = @BAL_CODIGO";

                public const string selecionarCamposExtraExcluidosTX = @"SELECT CE4_CODIGO FROM tbExclusaoBalCE4 WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY CE4_CODIGO";

                public const string marcarCampoExtraAtualizado = @"UPDATE TBBALCE4 SET BC4_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC4_DATA <= @DATA; UPDATE TBSUPERVISAOBALCE4 SET BC4_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC4_DATA <= @DATA; DELETE tbExclusaoBalCE4 WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA";

                /// <summary>
                /// Sets the state on every link of that extra-4 entry, across all scales.
                /// </summary>
                public const string atualizaEstadoBalancaCampoExtra4 =
                @"UPDATE tbBalCE4 SET BC4_ESTADO = @BC4_ESTADO WHERE CE4_CODIGO = @CE4_CODIGO";

                #endregion
            }


            #endregion

            #region tbinfLayerTeclado

            /// <summary>
            /// Describes keyboard layer information: the layer, its description, the best-seller
            /// flag, the key count and the medium shown.
            /// </summary>
            public class tbInfLayerTeclado : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses LTC_SEQUENCIAL as the key, with ChaveIdentity true.
                /// </summary>
                public tbInfLayerTeclado()
                {
                    this.Nome = "tbInfLayerTeclado";
                    this.Identity = "LTC_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbInfLayerTeclado.
                /// </summary>
                public struct CAMPOS
                {
                    public const string LTC_SEQUENCIAL = "LTC_SEQUENCIAL";
                    public const string TCL_CODIGO = "TCL_CODIGO";
                    public const string TTC_LAYER_TECLADO = "TTC_LAYER_TECLADO";
                    public const string LTC_DESCRICAO = "LTC_DESCRICAO";
                    public const string LTC_MAIS_VENDIDOS = "LTC_MAIS_VENDIDOS";
                    public const string MID_CODIGO = "MID_CODIGO";
                    public const string LTC_QTDE_TECLAS = "LTC_QTDE_TECLAS";
                }
                #endregion

                #region Parâmetros
                /// <summary>
                /// Returns a keyboard's layers flagged as best sellers.
                /// </summary>
                public const string ConsultaMaisVendidosPorTeclado = @"select * from tbInfLayerTeclado where ltc_mais_vendidos = 1 and TCL_CODIGO = @TCL_CODIGO";
                /// <summary>
                /// Returns every layer row of one keyboard.
                /// </summary>
                public const string ConsultaPorTeclado = @"select * from tbInfLayerTeclado where TCL_CODIGO = @TCL_CODIGO";
                /// <summary>
                /// Returns the row for one keyboard and layer pair.
                /// </summary>
                public const string ConsultaPorTecladoELayer = @"select * from tbInfLayerTeclado where TCL_CODIGO = @TCL_CODIGO and TTC_LAYER_TECLADO = @TTC_LAYER_TECLADO";
                /// <summary>
                /// Left join plus the IS NULL test finds layers that have keys in tbTeclasTeclado
                /// but no row here yet. For example, layer 2 with keys and no info row comes back,
                /// while layer 1 that has a row does not.
                /// </summary>
                public const string ConsultaLayerTeclaTeclado = @"SELECT DISTINCT tecla.TCL_CODIGO, tecla.TTC_LAYER_TECLADO 
                                                        FROM tbTeclasTeclado tecla
                                                        LEFT JOIN tbInfLayerTeclado layer ON tecla.TTC_LAYER_TECLADO = layer.TTC_LAYER_TECLADO AND tecla.TCL_CODIGO = layer.TCL_CODIGO 
                                                        WHERE layer.TCL_CODIGO IS NULL AND tecla.TCL_CODIGO = @TCL_CODIGO";

                /// <summary>
                /// Detaches one medium from every keyboard layer using it. Run it before deleting
                /// that medium.
                /// </summary>
                public const string DesassociaMidiasTecladoLayerInformadoCodigo = "update tbInfLayerTeclado set MID_CODIGO = null where MID_CODIGO = @MID_CODIGO";

                /// <summary>
                /// Has no WHERE clause and detaches every medium from every layer.
                /// </summary>
                public const string DesassociaMidiasTecladoLayer = "update tbInfLayerTeclado set MID_CODIGO = null";

                #endregion
            }
            #endregion

            #region tbAMMessage

            /// <summary>
            /// Describes the outgoing message table: text, type, exported flag and date.
            /// </summary>
            public class tbAMMessage : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses AMM_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbAMMessage()
                {
                    this.Nome = "tbAMMessage";
                    this.Identity = "AMM_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region COMANDOS 
                /// <summary>
                /// '{0}' is already quoted, so pass the bare type text. Only rows not yet exported
                /// come back, oldest first within the type.
                /// </summary>
                public const string Consulta_Nao_Exportadas = @"select * from tbAMMessage where AMM_EXPORTADA = 0 and  AMM_TIPO_MSG = '{0}' order by AMM_TIPO_MSG, AMM_EXPORTADA, AMM_DATA ";
                /// <summary>
                /// Deletes rows of type {0} that are 20 or more day boundaries old, whether
                /// exported or not.
                /// </summary>
                public const string Apaga_Exportadas = @" Delete tbAMMessage where AMM_TIPO_MSG = '{0}' and datediff(day, amm_data, getdate()) >= 20 ";
                #endregion
                #region Campos

                /// <summary>
                /// Column names of tbAMMessage.
                /// </summary>
                public struct CAMPOS
                {
                    public const string AMM_CODIGO = "AMM_CODIGO";
                    public const string AMM_MSG = "AMM_MSG";
                    public const string AMM_EXPORTADA = "AMM_EXPORTADA";
                    public const string AMM_DATA = "AMM_DATA";
                    public const string AMM_TIPO_MSG = "AMM_TIPO_MSG";

                }

                #endregion

            }
            #endregion

            #region tbAppsMGV6

            /// <summary>
            /// Describes the table of installed apps: name, type, informative subtype and software
            /// code.
            /// </summary>
            public class tbAppsMGV6 : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses APP_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbAppsMGV6()
                {
                    this.Nome = "tbAppsMGV6";
                    this.Identity = "APP_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbAppsMGV6. The trailing comments describe what APP_TIPO,
                /// APP_TIPO_INFORMATIVA and APP_COD_SOFTWARE hold.
                /// </summary>
                public struct CAMPOS
                {
                    public const string APP_CODIGO = "APP_CODIGO";
                    public const string APP_NOME = "APP_NOME";
                    public const string APP_TIPO = "APP_TIPO"; //normal ou informativa, bool                    
                    public const string APP_TIPO_INFORMATIVA = "APP_TIPO_INFORMATIVA"; //indica qual o tipo de informativa, se não for informativa, irá retornar 0
                    public const string APP_COD_SOFTWARE = "APP_COD_SOFTWARE"; //indica o cód do software que está instalado

                }

                /// <summary>
                /// The Campo* constants repeat CAMPOS values under other names. Being const, each
                /// copies the value at compile time, so both names always agree.
                /// </summary>
                public const string CampoCodigo = CAMPOS.APP_CODIGO;
                public const string CampoNome = CAMPOS.APP_NOME;
                public const string CampoTipo = CAMPOS.APP_TIPO;
                public const string CampoTipoInformativa = CAMPOS.APP_TIPO_INFORMATIVA;
                public const string CampoCodigoSoftware = CAMPOS.APP_COD_SOFTWARE;


                #endregion

            }
            #endregion

            #region tbCfgBackup
            /// <summary>
            /// Describes backup settings and the scripts that copy the Arquivos table out to a
            /// temporary database and back.
            /// </summary>
            public class tbCfgBackup : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses BKP_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbCfgBackup()
                {
                    this.Nome = "tbCfgBackup";
                    this.Identity = "BKP_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbCfgBackup.
                /// </summary>
                public struct CAMPOS
                {
                    public const string BKP_CODIGO = "BKP_CODIGO";
                    public const string BKP_PASTA_BKP = "BKP_PASTA_BKP";
                    public const string BKP_NIVEL_COMPACTACAO = "BKP_NIVEL_COMPACTACAO";
                    public const string BKP_HORARIO_BACKUP = "BKP_HORARIO_BACKUP";
                    public const string BKP_DATA_ULTIMO_BKP = "BKP_DATA_ULTIMO_BKP";
                    public const string BKP_ATIVO = "BKP_ATIVO";
                    public const string BKP_APAGAR_BKP = "BKP_APAGAR_BKP";
                    public const string BKP_DIAS_APAGAR_BKP = "BKP_DIAS_APAGAR_BKP";
                    public const string BKP_COMPUTADOR_RESPONSAVEL = "BKP_COMPUTADOR_RESPONSAVEL";
                }

                #endregion

                #region [QUERYS]

                /// <summary>
                /// {0} is the source database name, placed inside square brackets. The script
                /// splits on GO, which sqlcmd and SQL Server Management Studio treat as a batch
                /// separator and which is not T-SQL. Sent whole through a single ADO.NET command it
                /// fails, so it has to be cut at each GO. It creates dbTempMGV6 if missing, drops
                /// any old ArquivosTMP and copies [{0}].dbo.arquivos into it.
                /// </summary>
                public const string SQL_COPIA_TAB_ARQUIVOS_BCO_TEMP =
                    @"
                    use master; 
                    GO                   

                    IF DB_ID ('dbTempMGV6') IS NULL 
                    begin
                      create database dbTempMGV6;
                    end                    
                    GO

                    use dbTempMGV6;                    
                    GO

                    IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ArquivosTMP]') AND type in (N'U'))
                    BEGIN
                      drop table dbTempMGV6.dbo.ArquivosTMP;
                    END                    
                    GO

                    use [{0}];  -- nome do Banco de Dados de Origem                    
                    GO

                    select * into dbTempMGV6.dbo.ArquivosTMP from [{0}].dbo.arquivos;                    
                    GO
                    ";

                /// <summary>
                /// The second step, after SQL_COPIA_TAB_ARQUIVOS_BCO_TEMP. It puts the saved rows
                /// back into [{0}].dbo.Arquivos. INSERT ... SELECT * maps columns by position, so
                /// the two tables must have the same column order.
                /// </summary>
                public const string SQL_COPIA_TAB_ARQUIVOS_BCO_OFICIAL =
                    "insert into [{0}].dbo.Arquivos select * from dbTempMGV6.dbo.ArquivosTMP  ";


                #endregion
            }
            #endregion

            #region tbTransacoesBalFTP

            /// <summary>
            /// Describes transactions received from scales over FTP, and the statements that fold
            /// them into accumulated totals and hourly counts before marking them processed.
            /// </summary>
            public class tbTransacoesBalFTP : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses TBF_ID as the key, with ChaveIdentity true.
                /// </summary>
                public tbTransacoesBalFTP()
                {
                    this.Nome = "tbTransacoesBalFTP";
                    this.Identity = "TBF_ID";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbTransacoesBalFTP. TRS_ST_REC_DEMANDA is the processed flag and
                /// TRS_REIMPRESSAO the reprint flag that the aggregates filter on.
                /// </summary>
                public struct CAMPOS
                {
                    public const string TBF_ID = "TBF_ID";
                    public const string TRS_ID = "TRS_ID";
                    public const string TRS_BALANCA = "TRS_BALANCA";
                    public const string ITN_CODIGO = "ITN_CODIGO";
                    public const string TRS_OPERADOR_CODIGO = "TRS_OPERADOR_CODIGO";
                    public const string TRS_OPERADOR = "TRS_OPERADOR";
                    public const string TRS_DATA = "TRS_DATA";
                    public const string TRS_DESCRITTIVO = "TRS_DESCRITTIVO";
                    public const string TRS_TIPO_ITEM = "TRS_TIPO_ITEM";
                    public const string TRS_PESO_QUANTIDADE = "TRS_PESO_QUANTIDADE";
                    public const string TRS_PRECO = "TRS_PRECO";
                    public const string TRS_PRECO_TOTAL = "TRS_PRECO_TOTAL";
                    public const string TRS_MODO_OPERACAO = "TRS_MODO_OPERACAO";
                    public const string TRS_EMBALAGEM = "TRS_EMBALAGEM";
                    public const string TRS_VALIDADE = "TRS_VALIDADE";
                    public const string TRS_SEQUENCIAL = "TRS_SEQUENCIAL";
                    public const string TRS_REIMPRESSAO = "TRS_REIMPRESSAO";
                    public const string TRS_ST_REC_ONLINE = "TRS_ST_REC_ONLINE";
                    public const string TRS_ST_REC_DEMANDA = "TRS_ST_REC_DEMANDA";
                    public const string TRS_PESO_ORIGINAL = "TRS_PESO_ORIGINAL";
                    public const string TRS_TARA_ORIGINAL = "TRS_TARA_ORIGINAL";
                    public const string TRS_PERCENT_GLACIAMENTO = "TRS_PERCENT_GLACIAMENTO";
                    public const string TRS_PESO_GLACIADO = "TRS_PESO_GLACIADO";
                    public const string TRS_LOTE = "TRS_LOTE";
                }

                #endregion

                #region SQLs

                public const string SQL_PESQUISA_TRANSACAO_BAL =
                    @" select count(TBF_ID) from tbTransacoesBalFTP where TRS_ID = @TRS_ID and TRS_BALANCA = @TRS_BALANCA and CONVERT(varchar(20) , TRS_DATA , 120)  = @DATA_TRANSACAO ";
                /// <summary>
                /// The parameter name that SQL_PESQUISA_TRANSACAO_BAL expects for the formatted
                /// date.
                /// </summary>
                public const string DATA_TRANSACAO = "@DATA_TRANSACAO";

                /// <summary>
                /// Removes only processed rows that are 10 or more day boundaries old. Unprocessed
                /// rows stay however old they are.
                /// </summary>
                public const string SQL_DELETE_TRANSACAO_BAL =
                    @" delete tbTransacoesBalFTP where datediff(day, TRS_DATA, getdate()) >= 10 and TRS_ST_REC_DEMANDA = 1";

                /// <summary>
                /// Totals the unprocessed, non-reprinted rows of scale {0} by item. Item types 1
                /// and 5 add to SomaQtde and all others to SomaPeso. A CASE with no ELSE yields
                /// NULL, which SUM skips, so an item with only one kind returns NULL in the other
                /// column. Only PrecoTotal is wrapped in Isnull.
                /// </summary>
                public const string SQL_ACUMULADOS =
                    @"select 
                           ITN_CODIGO,	                       
                           Isnull(sum(trs_preco_total),0) as 'PrecoTotal', 
                           Count(trs_id) as 'Quantidade',
                           SUM(case when trs_tipo_item <> 1 and trs_tipo_item <> 5 then trs_peso_quantidade end) as 'SomaPeso',
                           SUM(case when  trs_tipo_item = 1 or trs_tipo_item = 5 then trs_peso_quantidade end) as 'SomaQtde'       
                    from tbTransacoesBalFTP (NOLOCK)
                    where
                       TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0} and TRS_REIMPRESSAO = 0 
   
                    group by itn_codigo 
                    order by itn_codigo";

                /// <summary>
                /// Slots: {0} scale, {1} item, {2} quantity, {3} weight, {4} transaction count, {5}
                /// price. Nothing happens when the item is not in tbItens. Otherwise it inserts
                /// today's row, or adds to the row whose day, month and year match today. The
                /// update also refreshes acm_data, keeping it on today.
                /// </summary>
                public const string SQL_ATUALIZA_ACUMULADOS =
                    @"if (exists(select itn_codigo from tbItens where itn_codigo = {1}))
                    Begin
                      if (not exists(select itn_codigo from tbacumulados where bal_codigo = {0} and itn_codigo = {1}  and day(acm_data) = day(getDate()) and year(acm_data) = year(getDate()) and month(acm_data) =  month(getDate())  ))
                      begin
                        insert into tbacumulados (bal_codigo, itn_codigo, acm_quantidade, acm_peso, acm_transacoes, acm_preco, acm_data, acm_entrada, acm_Saida)
                        values
                        ({0}, {1}, {2}, {3}, {4}, {5}, getDate(),0,0)   
                      end
                      else
                      begin
                        update tbacumulados 
                        set acm_quantidade = acm_quantidade + {2}, 
                           acm_peso =  acm_peso + {3}, acm_transacoes = acm_transacoes + {4}, 
                           acm_preco =  acm_preco + {5}, acm_data = getDate() 
                        where bal_codigo = {0} and itn_codigo = {1} and day(acm_data) = day(getDate()) and year(acm_data) = year(getDate()) and month(acm_data) =  month(getDate()) 
                      end;
                    End;";

                /// <summary>
                /// Run after the totals have been stored. It marks every pending row of scale {0}
                /// as processed, reprints included, even though SQL_ACUMULADOS and SQL_TRANSACOES
                /// leave reprints out of their counts.
                /// </summary>
                public const string SQL_MARCA_COMO_PROCESSADO =
                    "update tbTransacoesBalFTP set TRS_ST_REC_DEMANDA = 1 Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0} ";


                /// <summary>
                /// SET DATEFORMAT dmy makes the style-103 text (dd/mm/yyyy) cast back correctly,
                /// which drops the time of day. The result counts pending rows of scale {0} per
                /// calendar day, with no reprint filter.
                /// </summary>
                public const string SQL_TOTAL_ETQ_IMPRESSA =
                    @"set dateformat dmy; select Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime) as 'Data', count(*) as 'Qtde' 
                    from tbTransacoesBalFTP 
                    Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0}  
                    group by Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime)";


                /// <summary>
                /// Counts pending, non-reprinted rows of scale {0} per day and hour. The day is
                /// stripped of its time the same way as in SQL_TOTAL_ETQ_IMPRESSA, and DatePart
                /// gives the hour from 0 to 23.
                /// </summary>
                public const string SQL_TRANSACOES =
                    @" set dateformat dmy;
                       select 
                           Cast( CONVERT(nchar(20),TRS_DATA,103) as DateTime) as 'Data', 
                           DatePart(hour, TRS_DATA) as 'Hora' , 
                           count(*) as 'Qtde'    
                       from tbTransacoesBalFTP (NOLOCK)
                       Where TRS_ST_REC_DEMANDA = 0 and TRS_BALANCA = {0} and  TRS_REIMPRESSAO = 0   
                       group by Cast(CONVERT(nchar(20),TRS_DATA,103) as DateTime), DatePart(hour, TRS_DATA)";


                /// <summary>
                /// {0} scale, '{1}' day as a dmy string, {2} hour, {3} count to add. When a row
                /// already exists for that scale, day and hour, {3} is added to it; otherwise a new
                /// row is inserted. The existence test and the write are separate statements in one
                /// batch.
                /// </summary>
                public const string SQL_ATUALIZA_TRANSACOES =
                    @"set dateformat dmy;
                        if (exists(select trn_codigo from tbTransacoes 
                                   where bal_codigo = {0} and trn_data = '{1}' and trn_hora = {2}))
                        begin
                          update tbTransacoes set trn_transacoes = trn_transacoes + {3} 
                          where bal_codigo = {0} and trn_data = '{1}' and trn_hora = {2}
                        end
                        else
                        begin
                          insert into tbTransacoes 
                          (bal_codigo, trn_data, trn_hora, trn_transacoes)
                          values
                          ({0}, '{1}', {2}, {3})
                        end";
                #endregion
            }
            #endregion

            #region tbDadosAdicionaisFTP

            /// <summary>
            /// Describes extra data received over FTP: sequence, type, date, value and processed
            /// flag per scale.
            /// </summary>
            public class tbDadosAdicionaisFTP : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses DAF_CODIGO as the key, with ChaveIdentity true, and leaves XMLPesquisa
                /// empty.
                /// </summary>
                public tbDadosAdicionaisFTP()
                {
                    this.Nome = "tbDadosAdicionaisFTP";
                    this.Identity = "DAF_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbDadosAdicionaisFTP.
                /// </summary>
                public struct CAMPOS
                {
                    public const string DAF_CODIGO = "DAF_CODIGO";
                    public const string DAF_SEQUENCIAL = "DAF_SEQUENCIAL";
                    public const string DAF_TIPO = "DAF_TIPO";
                    public const string DAF_DATA = "DAF_DATA";
                    public const string DAF_VALOR = "DAF_VALOR";
                    public const string DAF_REC_DEMANDA = "DAF_REC_DEMANDA";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                }

                #endregion

                #region Comandos SQL

                /// <summary>
                /// Ano, Mes and Dia hold the date-part parameter names that
                /// SQL_PESQUISA_DADOS_ADICIONAIS uses.
                /// </summary>
                public const string Ano = "@Ano";
                public const string Mes = "@mes";
                public const string Dia = "@dia";

                /// <summary>
                /// Statements for tbDadosAdicionaisFTP: a duplicate check, reading and marking
                /// pending rows, and clean-up.
                /// </summary>
                public struct COMANDOS
                {

                    /// <summary>
                    /// Counts rows with the same sequence, type and scale on the same calendar day.
                    /// The day, month and year are compared separately, so the time of day does not
                    /// matter.
                    /// </summary>
                    public const string SQL_PESQUISA_DADOS_ADICIONAIS =
                    @" select count(DAF_CODIGO) from tbDadosAdicionaisFTP where DAF_SEQUENCIAL = @DAF_SEQUENCIAL and DAF_TIPO = @DAF_TIPO and BAL_CODIGO = @BAL_CODIGO and DATEPART(DAY, daf_data) = @dia and DATEPART(MONTH, daf_data) = @mes and DATEPART(YEAR, daf_data) = @ano";
                    /// <summary>
                    /// {0} is an unquoted scale code. It returns the rows still pending
                    /// (DAF_REC_DEMANDA = 0).
                    /// </summary>
                    public const string SQL_DADOS_ADICIONAIS_PENDENTES =
                        "select * from tbDadosAdicionaisFTP (NOLOCK) where DAF_REC_DEMANDA = 0 AND BAL_CODIGO = {0}";

                    /// <summary>
                    /// Marks every pending row of scale {0} as processed. Run it after
                    /// SQL_DADOS_ADICIONAIS_PENDENTES has been handled.
                    /// </summary>
                    public const string SQL_MARCA_COMO_PROCESSADO =
                        "update tbDadosAdicionaisFTP set DAF_REC_DEMANDA = 1 Where DAF_REC_DEMANDA = 0 and BAL_CODIGO = {0} ";

                    /// <summary>
                    /// Removes only processed rows that are 10 or more day boundaries old.
                    /// </summary>
                    public const string SQL_DELETE =
                        @" delete tbDadosAdicionaisFTP where datediff(day, DAF_DATA, getdate()) >= 10 and DAF_REC_DEMANDA = 1";
                }
                #endregion
            }

            #endregion

            #region tbLojas

            /// <summary>
            /// Describes the store table: connection data, contact data and IoT identity.
            /// </summary>
            public class tbLojas : TabelaBase
            {

                #region Construtores

                /// <summary>
                /// Uses LOJ_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbLojas()
                {
                    this.Nome = "tbLojas";
                    this.Identity = "LOJ_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbLojas.
                /// </summary>
                public struct CAMPOS
                {
                    public const string LOJ_CODIGO = "LOJ_CODIGO";
                    public const string LOJ_NOME = "LOJ_NOME";
                    public const string LOJ_CONEXAO = "LOJ_CONEXAO";
                    public const string LOJ_ENDERECO = "LOJ_ENDERECO";
                    public const string LOJ_CEP = "LOJ_CEP";
                    public const string LOJ_TELEFONE = "LOJ_TELEFONE";
                    public const string LOJ_RESPONSAVEL = "LOJ_RESPONSAVEL";
                    public const string LOJ_EMAIL = "LOJ_EMAIL";
                    public const string LOJ_TIPO_CONEXAO = "LOJ_TIPO_CONEXAO";
                    public const string LOJ_URL_WEB_SERVICE = "LOJ_URL_WEB_SERVICE";
                    public const string LOJ_PORTA = "LOJ_PORTA";
                    public const string LOJ_PROTOCOLO = "LOJ_PROTOCOLO";
                    public const string LOJ_PALAVRA_CHAVE = "LOJ_PALAVRA_CHAVE";
                    public const string LOJ_ENDERECO_IP = "LOJ_ENDERECO_IP";
                    public const string LOJ_UNIT_ID = "LOJ_UNIT_ID";
                    public const string LOJ_SHARED_KEY = "LOJ_SHARED_KEY";
                }

                #endregion
                
                #region [QUERY]

                /// <summary>
                /// Has no WHERE clause and removes every store.
                /// </summary>
                public const string QUERY_APAGA_TUDO = "DELETE tblojas";

                /// <summary>
                /// Removes profile-to-store access rows whose store no longer exists. Run it after
                /// stores have been deleted, such as after QUERY_APAGA_TUDO.
                /// </summary>
                public const string QUERY_APAGA_LOJAS_PERFIL_ACESSO = "DELETE tbAcessosLojaPerfil WHERE loj_codigo NOT IN (SELECT loj_codigo FROM tblojas)";

                #endregion
            }
            #endregion

            #region tbCfgOpcoesIgnorarArqTexto
            /// <summary>
            /// Describes the per-data-type ignore flags used when reading text files.
            /// </summary>
            public class tbCfgOpcoesIgnorarArqTexto : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses OIG_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbCfgOpcoesIgnorarArqTexto()
                {
                    this.Nome = "tbCfgOpcoesIgnorarArqTexto";
                    this.Identity = "OIG_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string OIG_CODIGO = "OIG_CODIGO";
                    public const string CFG_CODIGO = "CFG_CODIGO";
                    public const string TPD_CODIGO = "TPD_CODIGO";
                    public const string OIG_IGNORAR = "OIG_IGNORAR";
                }

                #endregion

                #region [QUERY]

                /// <summary>
                /// Filters only by TPD_CODIGO, so every configuration row for that data type gets
                /// the new flag.
                /// </summary>
                public const string SQL_ATUALIZA = "UPDATE tbCfgOpcoesIgnorarArqTexto SET OIG_IGNORAR = @OIG_IGNORAR WHERE TPD_CODIGO = @TPD_CODIGO";

                #endregion
            }

            #endregion

            #region tbNumeroBcoEtq
            //MGV-3870
            public class tbNumeroBcoEtq : TabelaBase
            {
                # region [QUERYS]
                /// <summary>
                /// Writes a new version and update date into one row of tbNumeroBcoEtq, identified
                /// by NBE_CODIGO.
                /// </summary>
                public const string QUERY_ATUALIZA_VERSAO_POR_LOJA = "UPDATE tbNumeroBcoEtq SET NBE_VERSAO = @NBE_VERSAO, NBE_DATA_ATUALIZACAO = @NBE_DATA_ATUALIZACAO WHERE NBE_CODIGO = @NBE_CODIGO";
                #endregion

                #region Construtores

                /// <summary>
                /// Uses NBE_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbNumeroBcoEtq()
                {
                    this.Nome = "tbNumeroBcoEtq";
                    this.Identity = "NBE_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbNumeroBcoEtq.
                /// </summary>
                public struct CAMPOS
                {
                    public const string NBE_VERSAO = "NBE_VERSAO"; 
                    public const string NBE_DATA_ATUALIZACAO = "NBE_DATA_ATUALIZACAO"; 
                    public const string NBE_CODIGO = "NBE_CODIGO";

                }

                #endregion
            }

            #endregion

            #region tbCfgOrgaoInspecaoEstadual
            //MGV-4624
            public class tbCfgOrgaoInspecaoEstadual : TabelaBase
            {
                # region [QUERYS]

                /// <summary>
                /// Has no WHERE clause and clears the whole state inspection table.
                /// </summary>
                public const string QUERY_EXCLUI_TODOS_REGISTROS = "DELETE  tbCfgOrgaoInspecaoEstadual";

                #endregion

                #region Construtores

                /// <summary>
                /// Uses OIE_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbCfgOrgaoInspecaoEstadual()
                {
                    this.Nome = "tbCfgOrgaoInspecaoEstadual";
                    this.Identity = "OIE_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbCfgOrgaoInspecaoEstadual: image codes and department codes for
                /// three department groups.
                /// </summary>
                public struct CAMPOS
                {
                    public const string OIE_CODIGO = "OIE_CODIGO";
                    public const string OIE_DADOS = "OIE_DADOS";
                    public const string OIE_NUMERO_LINHAS = "OIE_NUMERO_LINHAS";
                    public const string IMG_COD_GENERICA_PEIXARIA = "IMG_COD_GENERICA_PEIXARIA";
                    public const string IMG_COD_INSPECIONADO_PEIXARIA = "IMG_COD_INSPECIONADO_PEIXARIA";
                    public const string IMG_COD_REINSPECIONADO_PEIXARIA = "IMG_COD_REINSPECIONADO_PEIXARIA";
                    public const string IMG_COD_GENERICA_ACOUGUE = "IMG_COD_GENERICA_ACOUGUE";
                    public const string IMG_COD_INSPECIONADO_ACOUGUE = "IMG_COD_INSPECIONADO_ACOUGUE";
                    public const string IMG_COD_REINSPECIONADO_ACOUGUE = "IMG_COD_REINSPECIONADO_ACOUGUE";
                    public const string IMG_COD_GENERICA_DELI = "IMG_COD_GENERICA_DELI";
                    public const string IMG_COD_INSPECIONADO_DELI = "IMG_COD_INSPECIONADO_DELI";
                    public const string IMG_COD_REINSPECIONADO_DELI = "IMG_COD_REINSPECIONADO_DELI";
                    public const string OIE_DATA = "OIE_DATA";
                    public const string DPT_CODIGO_PEIXARIA = "DPT_CODIGO_PEIXARIA";
                    public const string DPT_CODIGO_ACOUGUE = "DPT_CODIGO_ACOUGUE";
                    public const string DPT_CODIGO_DELI = "DPT_CODIGO_DELI";
                    public const string OIE_COMPOSICAO_FAM_PROD = "OIE_COMPOSICAO_FAM_PROD";

                }

                #endregion
            }
            #endregion

            #region tbFamiliaRegistro
            //MGV-4624
            public class tbFamiliaRegistro : TabelaBase
            {
                # region [QUERYS]
                /// <summary>
                /// Has no WHERE clause and clears every product-family registration.
                /// </summary>
                public const string QUERY_EXCLUI_TODOS_REGISTROS = "DELETE  tbFamiliaRegistro";
                #endregion

                #region Construtores

                /// <summary>
                /// Uses FAR_CODIGO as the key, with ChaveIdentity false, and points XMLPesquisa at
                /// the family-registration search file.
                /// </summary>
                public tbFamiliaRegistro()
                {
                    this.Nome = "tbFamiliaRegistro";
                    this.Identity = "FAR_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "XMLFamiliaRegistro.xml";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbFamiliaRegistro.
                /// </summary>
                public struct CAMPOS
                {
                    public const string FAR_CODIGO = "FAR_CODIGO";
                    public const string FAR_FAMILIA_PRODUTO = "FAR_FAMILIA_PRODUTO";
                    public const string FAR_NUM_REGISTRO = "FAR_NUM_REGISTRO";
                    public const string FAR_IMPRIME_ROTULO = "FAR_IMPRIME_ROTULO";
                    public const string FAR_DATA = "FAR_DATA";
                    public const string FAR_LINHA2 = "FAR_LINHA2";

                }

                #endregion
            }
            #endregion

            #region tbLogCargaRemotaTCP
            //MGV-7939
            public class tbLogCargaRemotaTCP : TabelaBase
            {
                #region Parametros
                public const string FILTRO_QTDE = "@qtde";

                public const string FILTRO_DT_INI = "@inicio";

                public const string FILTRO_DT_FIM = "@fim";

                /// <summary>
                /// A column name for the log text shown without encryption. The name is not a
                /// column of tbLogCargaRemotaTCP.CAMPOS.
                /// </summary>
                public const string COL_LOG_SEM_CRIPTO = "LOG_SEM_CRIPTO";
                #endregion

                #region Construtores

                /// <summary>
                /// Uses LCR_ID as the key, with ChaveIdentity true.
                /// </summary>
                public tbLogCargaRemotaTCP()
                {
                    this.Nome = "tbLogCargaRemotaTCP";
                    this.Identity = "LCR_ID";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbLogCargaRemotaTCP.
                /// </summary>
                public struct CAMPOS
                {
                    public const string LCR_ID = "LCR_ID";
                    public const string LCR_BALANCA = "LCR_BALANCA";
                    public const string LCR_COMUNICAO_HANDLE = "LCR_COMUNICAO_HANDLE";
                    public const string LCR_DESCRICAO = "LCR_DESCRICAO";
                    public const string LCR_DATA = "LCR_DATA";
                    public const string LCR_TIPO = "LCR_TIPO";
                    public const string LCR_DEPTO = "LCR_DEPTO";
                }
                #endregion

                #region Comandos

                /// <summary>
                /// Statements for reading and trimming the remote-load log.
                /// </summary>
                public struct COMANDOS
                {
                    #region DELETE
                    /// <summary>
                    /// getdate()-7 subtracts seven whole days from the current moment. Unlike the
                    /// datediff(day) deletes elsewhere, the cut-off here keeps the time of day.
                    /// </summary>
                    public const string APAGA_LOG = "DELETE tbLogCargaRemotaTCP WHERE LCR_DATA < getdate()-7";
                    #endregion

                    #region SELECT
                    /// <summary>
                    /// {0} is a comma list of log types. It returns the newest entry of those types
                    /// for one communication handle.
                    /// </summary>
                    public const string ULTIMO_LOG = @"SELECT TOP 1 * FROM tbLogCargaRemotaTCP with (nolock) WHERE LCR_TIPO IN ({0}) AND LCR_COMUNICAO_HANDLE = @LCR_COMUNICAO_HANDLE ORDER BY LCR_DATA DESC";
                    /// <summary>
                    /// Counts the entries for the same type list and handle as ULTIMO_LOG.
                    /// </summary>
                    public const string QTD_REGISTROS = @"SELECT COUNT(*) AS QTDREG FROM tbLogCargaRemotaTCP with (nolock) WHERE LCR_TIPO IN ({0}) AND LCR_COMUNICAO_HANDLE = @LCR_COMUNICAO_HANDLE ";
                    public const string CONSULTA_LOG = @"set dateformat dmy; select top {0} * from  tbLogCargaRemotaTCP with (nolock) where (LCR_TIPO not in (1,2,4))  and CAST(datediff(d,0,LCR_DATA) as datetime) between @inicio and @fim  ORDER BY LCR_DATA DESC ";
                    /// <summary>
                    /// Returns the scale of the newest entry with type 1 or 2, newest meaning
                    /// highest LCR_ID.
                    /// </summary>
                    public const string CONSULTA_BAL_LOG = "select top 1 LCR_BALANCA from tbLogCargaRemotaTCP where (LCR_TIPO between 1 and 2) order by lcr_id desc";
                    #endregion

                }
                #endregion
            }
            #endregion

            #region tbLogMsgTCP
            /// <summary>
            /// Describes the TCP message log: scale, op code, raw and handled message, module, type
            /// and IP.
            /// </summary>
            public class tbLogMsgTCP : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses LTCP_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbLogMsgTCP()
                {
                    this.Nome = "tbLogMsgTCP";
                    this.Identity = "LTCP_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbLogMsgTCP.
                /// </summary>
                public struct CAMPOS
                {
                    public const string LTCP_CODIGO = "LTCP_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                    public const string LTCP_OP_CODE = "LTCP_OP_CODE";
                    public const string LTCP_MSG_ORIGINAL = "LTCP_MSG_ORIGINAL";
                    public const string LTCP_MSG_TRATADA = "LTCP_MSG_TRATADA";
                    public const string LTCP_MODULO = "LTCP_MODULO";
                    public const string LTCP_TIPO = "LTCP_TIPO";
                    public const string LTCP_REFERENCIA = "LTCP_REFERENCIA";
                    public const string LTCP_IP = "LTCP_IP";


                }

                #endregion
            }
            #endregion

            #region tbCfgIN

            /// <summary>
            /// Describes the nutrition image setting: a single image code and an active flag.
            /// </summary>
            public class tbCfgIN : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses CIN_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbCfgIN()
                {
                    this.Nome = "tbCfgIN";
                    this.Identity = "CIN_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string CIN_CODIGO = "CIN_CODIGO";
                    public const string IMG_CODIGO = "IMG_CODIGO";
                    public const string CIN_ATIVO = "CIN_ATIVO";
                }

                #endregion

                #region Comandos

                /// <summary>
                /// Statements for applying the setting to items.
                /// </summary>
                public struct COMANDOS
                {
                    public const string SQL_ALTERA_IMG_ITENS = @"declare @codigoImg int
                                         set @codigoImg = (select top 1 tbcfgIN.IMG_CODIGO from tbcfgIN);            
                                         update tbItens set IMG_CODIGO = @codigoImg
                                         where tbitens.IN_CODIGO is not null";


                }

                #endregion
            }

            #endregion
            #region tbImportacaoWs
            //MGV-7940
            public class tbImportacaoWs : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses IMP_SEQUENCIAL as the key, with ChaveIdentity true.
                /// </summary>
                public tbImportacaoWs()
                {
                    this.Nome = "tbImportacaoWs";
                    this.Identity = "IMP_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbImportacaoWs.
                /// </summary>
                public struct CAMPOS
                {
                    public const string IMP_SEQUENCIAL = "IMP_SEQUENCIAL";
                    public const string LOJA_ID = "LOJA_ID";
                    public const string IMP_DATA_INICIAL = "IMP_DATA_INICIAL";
                    public const string IMP_DATA_FINAL = "IMP_DATA_FINAL";
                    public const string IMP_STATUS = "IMP_STATUS";
                    public const string EIM_CODIGO = "EIM_CODIGO";
                    public const string IMP_DIRETORIO = "IMP_DIRETORIO";
                    public const string IMP_CHAMADAS = "IMP_CHAMADAS";
                    public const string IMP_TIPO = "IMP_TIPO";

                }

                #endregion

                #region Queries

                /// <summary>
                /// Groups each statement with its own Parameters struct, so a caller names
                /// parameters from the same place as the query text.
                /// </summary>
                public struct Queries
                {
                    /// <summary>
                    /// Cancels imports of one store that are in a given status, with the status to
                    /// write passed separately.
                    /// </summary>
                    public struct CancelaImportacoes
                    {
                        #region Query
                        public const string QUERY = @"UPDATE 
                            TBIMPORTACAOWS 
                        SET 
                            IMP_STATUS = @IMP_STATUS_CANCELADO,
                            IMP_DATA_FINAL = GETDATE() 
                        WHERE 
                            LOJA_ID = @LOJA_ID
                            AND IMP_STATUS = @IMP_STATUS";
                        #endregion
                        #region Parameters
                        /// <summary>
                        /// The parameter names for CancelaImportacoes.QUERY. Each value must match
                        /// the placeholder in the query text exactly.
                        /// </summary>
                        public struct Parameters
                        {
                            /// <summary>
                            /// STRING COM O NOME DO PARÂMETRO @IMP_STATUS_CANCELADO
                            /// </summary>
                            public const string IMP_STATUS_CANCELADO = "@IMP_STATUS_CANCELADO";

                            /// <summary>
                            /// STRING COM O NOME DO PARÂMETRO @LOJA_ID
                            /// </summary>
                            public const string LOJA_ID = "@LOJA_ID";

                            /// <summary>
                            /// STRING COM O NOME DO PARÂMETRO @IMP_STATUS
                            /// </summary>
                            public const string IMP_STATUS = "@IMP_STATUS";
                        }
                        #endregion
                    }

                    /// <summary>
                    /// COMANDOS/PARAMETROS QUE DEVEM SER UTILIZADOS AO SALVAR A PASTA DE IMPORTAÇÃO NO BANCO
                    /// </summary>
                    public struct SalvaDiretorioDeImportacao
                    {
                        /// <summary>
                        /// STRING COM A QUERY QUE DEVE SER UTILIZADA PARA SALVAR E UM DIRETÓRIO
                        /// </summary>
                        public const string QUERY = @"UPDATE tbImportacaoWs SET IMP_DIRETORIO = @IMP_DIRETORIO WHERE IMP_SEQUENCIAL = @IMP_SEQUENCIAL";


                        /// <summary>
                        /// ENUM COM OS PARAMETROS UTILIZADOS NA QUERY
                        /// </summary>
                        public struct Parameters
                        {
                            /// <summary>
                            /// STRING COM O NOME DO PARAMETRO UTILIZADO NESSA QUERY PARA INFORMAR O DIRETÓRIO
                            /// </summary>
                            public const string IMP_DIRETORIO = "@IMP_DIRETORIO";

                            /// <summary>
                            /// STRING COM O NOME DO PARAMETRO UTILIZADO PARA INFORMAR O CÓDIGO DE IMPORTACAWS
                            /// </summary>
                            public const string IMP_SEQUENCIAL = "@IMP_SEQUENCIAL";
                        }
                    }

                    /// <summary>
                    /// COMANDOS/PARAMETROS QUE DEVEM SER UTILIZADOS AO SALVAR O MÉTODO CHAMADO NO BANCO
                    /// </summary>
                    public struct SalvaMetodosChamados
                    {
                        /// <summary>
                        /// STRING COM A QUERY QUE DEVE SER UTILIZADA PARA SALVAR O MÉTODO
                        /// </summary>
                        public const string QUERY = @"UPDATE tbImportacaoWs SET IMP_CHAMADAS = IMP_CHAMADAS + ' ; ' + @IMP_CHAMADAS WHERE IMP_SEQUENCIAL = @IMP_SEQUENCIAL";


                        /// <summary>
                        /// ENUMERADOR COM OS COMANDOS/PARAMETROS DA QUERY DE insere metodos chamado
                        /// </summary>
                        public struct Parameters
                        {
                            /// <summary>
                            /// STRING COM O NOME DO PARAMETRO UTILIZADO NESSA QUERY PARA INFORMAR O NOME DO MÉTODO CHAMADO
                            /// </summary>
                            public const string IMP_CHAMADAS = "@IMP_CHAMADAS";

                            /// <summary>
                            /// STRING COM O NOME DO PARAMETRO UTILIZADO PARA INFORMAR O CÓDIGO DE IMPORTACAWS
                            /// </summary>
                            public const string IMP_SEQUENCIAL = "@IMP_SEQUENCIAL";
                        }
                    }
                }

                #endregion
            }
            #endregion

            #region tbMonitorServico
            //MGV-7936
            public class tbMonitorServico : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses MNS_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbMonitorServico()
                {
                    this.Nome = "tbMonitorServico";
                    this.Identity = "MNS_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                    this.XMLPesquisa = "Não Há";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbMonitorServico.
                /// </summary>
                public struct CAMPOS
                {
                    public const string MNS_CODIGO = "MNS_CODIGO";
                    public const string MNS_DATA_ULTIMA_ATUALIZACAO = "MNS_DATA_ULTIMA_ATUALIZACAO";
                    public const string MNS_ESTACAO = "MNS_ESTACAO";
                    public const string MNS_NOME_SERVICO = "MNS_NOME_SERVICO";
                    public const string MNS_SITUACAO = "MNS_SITUACAO";
                    public const string MNS_TAREFA = "MNS_TAREFA";

                }
                #endregion

                #region Comandos

                /// <summary>
                /// Statements for the service monitor.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Finds the row for one station, service name and task. All three must match,
                    /// so the same service on another station is a separate row.
                    /// </summary>
                    public const string SQL_PESQUISA_SERVICO_NA_ESTACAO = "select * from tbMonitorServico where MNS_ESTACAO = @MNS_ESTACAO and MNS_NOME_SERVICO = @MNS_NOME_SERVICO and  MNS_TAREFA = @MNS_TAREFA";


                }

                #endregion
            }
            #endregion

            #region tbBalItemDesativado
            //MGV-8280
            public class tbBalItemDesativado : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses BID_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbBalItemDesativado()
                {
                    this.Nome = "tbBalItemDesativado";
                    this.Identity = "BID_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;

                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbBalItemDesativado. ITN_CODGIO is spelled that way but holds
                /// ITN_CODIGO.
                /// </summary>
                public struct CAMPOS
                {
                    public const string BID_CODIGO = "BID_CODIGO";
                    public const string ITN_CODGIO = "ITN_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                   

                }

                #endregion
                #region Comandos

                /// <summary>
                /// A row here means an item is off on a scale. Deleting the row turns it back on,
                /// and the tbItens counts skip items listed here.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// {0} item, {1} scale, both unquoted. Removing the row turns the item back on
                    /// for that scale only.
                    /// </summary>
                    public const string SQL_ATIVA_ITEM = "delete tbBalItemDesativado where itn_codigo = {0} and bal_codigo = {1}";
                    /// <summary>
                    /// Removes every disabled entry of item {0}, so the item is back on for every
                    /// scale.
                    /// </summary>
                    public const string SQL_APAGA_TODAS_BALANCAS_DO_ITEM = "delete tbBalItemDesativado where itn_codigo = {0}";

                    /// <summary>
                    /// Returns every scale on which the item is disabled.
                    /// </summary>
                    public const string SQL_SELECIONA_POR_ITEM = "select * from tbBalItemDesativado where itn_codigo = @Itn_codigo";
                    /// <summary>
                    /// Checks one item and scale pair. A row means the item is disabled there.
                    /// </summary>
                    public const string SQL_SELECIONA_POR_ITEM_E_POR_BALANCA = "select * from tbBalItemDesativado where itn_codigo = @Itn_codigo and bal_codigo = @bal_codigo";


                }

                #endregion
            }
            #endregion

            #region tbIdiomaTipoBalanca
            public class tbIdiomaTipoBalanca : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses ITB_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbIdiomaTipoBalanca()
                {
                    this.Nome = "tbIdiomaTipoBalanca";
                    this.Identity = "ITB_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;

                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string ITB_CODIGO = "ITB_CODIGO";
                    public const string TPB_CODIGO = "TPB_CODIGO";

                    public const string IDM_CODIGO = "IDM_CODIGO";

                }

                #endregion

                #region Comandos

                /// <summary>
                /// Statements for keeping the set of languages of a scale type.
                /// tbModeloTeclado.QuerySelecionaSoAtivos reads the same table.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Deletes every language of a scale type. To replace the set, run this first
                    /// and then SQL_INSERE_POR_TIPO_DE_BALANCA once per language.
                    /// </summary>
                    public const string SQL_APAGA_POR_TIPO_DE_BALANCA = "DELETE tbIdiomaTipoBalanca WHERE TPB_CODIGO = @TPB_CODIGO";
                    /// <summary>
                    /// Inserts a single language and scale-type pair. Calling it twice for the same
                    /// pair adds a second row.
                    /// </summary>
                    public const string SQL_INSERE_POR_TIPO_DE_BALANCA = "INSERT INTO  tbIdiomaTipoBalanca (IDM_CODIGO, TPB_CODIGO) VALUES (@IDM_CODIGO, @TPB_CODIGO)";
                    /// <summary>
                    /// Returns every language linked to a scale type.
                    /// </summary>
                    public const string SQL_SELECIONA_POR_TIPO_DE_BALANCA = "SELECT * FROM tbIdiomaTipoBalanca  WHERE TPB_CODIGO = @TPB_CODIGO";
                    

                }
                
                #endregion
            }
            #endregion

            #region tbNomeRestrito

            /// <summary>
            /// Describes the restricted names table.
            /// </summary>
            public class tbNomeRestrito : TabelaBase
            {

                #region Construtores

                /// <summary>
                /// Sets Nome in lower case (tbnomerestrito) while the class name uses mixed case.
                /// Uses NRE_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbNomeRestrito()
                {
                    this.Nome = "tbnomerestrito";
                    this.Identity = "NRE_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }
                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbNomeRestrito.
                /// </summary>
                public struct CAMPOS
                {
                    public const string NRE_CODIGO = "NRE_CODIGO";
                    public const string NRE_NOME = "NRE_NOME";
                    public const string NRE_DATA = "NRE_DATA";
                    public const string PSU_CODIGO = "PSU_CODIGO";
                }

                #endregion
            }

            #endregion
            #region tbConfiguracaoLojaPrincipal

            /// <summary>
            /// Describes the main-store replication settings: triggers, intervals, simultaneity,
            /// notices and e-mail account.
            /// </summary>
            public class tbConfiguracaoLojaPrincipal : TabelaBase
            {

                #region Construtores

                /// <summary>
                /// Uses CLP_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbConfiguracaoLojaPrincipal()
                {
                    this.Nome = "tbConfiguracaoLojaPrincipal";
                    this.Identity = "CLP_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbConfiguracaoLojaPrincipal. CLP_EXIBE_NOTIFICACAO_MONITOR is
                /// the flag read by tbPedidoSincronizacao's monitor query.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CLP_CODIGO = "CLP_CODIGO";
                    public const string LOJ_CODIGO = "LOJ_CODIGO";
                    public const string CLP_HABILITA_REPLICACAO_VIA_LOJA_PRINCIPAL = "CLP_HABILITA_REPLICACAO_VIA_LOJA_PRINCIPAL";
                    public const string CLP_ATUALIZA_APOS_CARGA_REMOTA = "CLP_ATUALIZA_APOS_CARGA_REMOTA";
                    public const string CLP_ATUALIZA_APOS_IMPORTACAO_MANUAL_MT1 = "CLP_ATUALIZA_APOS_IMPORTACAO_MANUAL_MT1";
                    public const string CLP_ATUALIZA_POR_INTERVALO = "CLP_ATUALIZA_POR_INTERVALO";
                    public const string CLP_INTERVALO_FIXO = "CLP_INTERVALO_FIXO";
                    public const string CLP_INTERVALO_VARIAVEL_1 = "CLP_INTERVALO_VARIAVEL_1";
                    public const string CLP_INTERVALO_VARIAVEL_2 = "CLP_INTERVALO_VARIAVEL_2";
                    public const string CLP_INTERVALO_VARIAVEL_3 = "CLP_INTERVALO_VARIAVEL_3";
                    public const string CLP_QUANTIDADE_ATUALIZACAO_SIMUlTANEA = "CLP_QUANTIDADE_ATUALIZACAO_SIMUlTANEA";
                    public const string CLP_EXIBE_NOTIFICACAO_MONITOR = "CLP_EXIBE_NOTIFICACAO_MONITOR";
                    public const string CNT_CODIGO = "CNT_CODIGO";
                    public const string CLP_ENVIAR_EMAIL_SUCESSO = "CLP_ENVIAR_EMAIL_SUCESSO";
                    public const string CLP_ENVIAR_EMAIL_FALHA = "CLP_ENVIAR_EMAIL_FALHA";
                    public const string CLP_TIPO_INTERVALO = "CLP_TIPO_INTERVALO";
                    public const string CLP_TIPO_DADO = "CLP_TIPO_DADO";
                    public const string CLP_SIMULTANEIDADE = "CLP_SIMULTANEIDADE";
                    public const string CLP_CAMPOS_IGNORAR = "CLP_CAMPOS_IGNORAR";
                    public const string CLP_ATUALIZA_MANUALMENTE = "CLP_ATUALIZA_MANUALMENTE";
                }

                #endregion

                #region Comandos

                /// <summary>
                /// Two ways to list the stores a main store replicates to.
                /// </summary>
                public struct COMANDOS
                {
                    public const string SELECIONA_LOJAS_REPLICADAS_POR_COD_LOJA = @"SELECT tbLojas.* 
                                                                                    FROM tbLojasReplicacao 
                                                                                    INNER JOIN tbConfiguracaoLojaPrincipal ON tbLojasReplicacao.CLP_CODIGO = tbConfiguracaoLojaPrincipal.CLP_CODIGO
                                                                                    INNER JOIN tbLojas ON tbLojasReplicacao.LOJ_CODIGO = tbLojas.LOJ_CODIGO
                                                                                    WHERE tbConfiguracaoLojaPrincipal.LOJ_CODIGO = @LOJ_CODIGO";

                    public const string SELECIONA_LOJAS_REPLICACAO_POR_CONFIGURACAO = @"SELECT tbLojas.* 
                                                                                        FROM tbLojasReplicacao 
                                                                                        INNER JOIN tbConfiguracaoLojaPrincipal ON tbLojasReplicacao.CLP_CODIGO = tbConfiguracaoLojaPrincipal.CLP_CODIGO
                                                                                        INNER JOIN tbLojas ON tbLojasReplicacao.LOJ_CODIGO = tbLojas.LOJ_CODIGO
                                                                                        WHERE tbConfiguracaoLojaPrincipal.CLP_CODIGO = @CLP_CODIGO";
                }

                #endregion

            }

            #endregion

            #region tbLojasReplicacao

            public class tbLojasReplicacao : TabelaBase
            {

                #region Construtores

                /// <summary>
                /// Uses LJR_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbLojasReplicacao()
                {
                    this.Nome = "tbLojasReplicacao";
                    this.Identity = "LJR_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbLojasReplicacao: the link between a main-store configuration
                /// and a target store.
                /// </summary>
                public struct CAMPOS
                {
                    public const string LJR_CODIGO = "LJR_CODIGO";

                    public const string CLP_CODIGO = "CLP_CODIGO";

                    public const string LOJ_CODIGO = "LOJ_CODIGO";
                }

                #endregion

                #region Comandos

                /// <summary>
                /// Statements for the replication list.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Removes every target store of one configuration, which callers can follow
                    /// with fresh inserts.
                    /// </summary>
                    public const string SQL_APAGA_POR_CONFIGURACAO_DA_LOJA_PRINCIPAL = "DELETE tbLojasReplicacao WHERE CLP_CODIGO = @CLP_CODIGO";
                }

                #endregion

            }

            #endregion

            #region tbConfiguracaoLoja
            public class tbConfiguracaoContingenciaRede : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses CCR_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbConfiguracaoContingenciaRede()
                {
                    this.Nome = "tbConfiguracaoContingenciaRede";
                    this.Identity = "CCR_CODIGO";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbConfiguracaoContingenciaRede. CCR_EXIBE_NOTIFICACAO_MONITOR is
                /// the flag read by the monitor query in tbPedidoSincronizacao.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CCR_CODIGO = "CCR_CODIGO";
                    public const string CCR_QUANTIDADE_ATUALIZACAO_SIMULTANEA = "CCR_QUANTIDADE_ATUALIZACAO_SIMULTANEA";
                    public const string CCR_EXIBE_NOTIFICACAO_MONITOR = "CCR_EXIBE_NOTIFICACAO_MONITOR";
                    public const string CNT_CODIGO = "CNT_CODIGO";
                    public const string CCR_ENVIAR_EMAIL_SUCESSO = "CCR_ENVIAR_EMAIL_SUCESSO";
                    public const string CCR_ENVIAR_EMAIL_FALHA = "CCR_ENVIAR_EMAIL_FALHA";
                    public const string CCR_TIPO_INTERVALO = "CCR_TIPO_INTERVALO";
                    public const string CCR_SIMULTANEIDADE = "CCR_SIMULTANEIDADE";
                }

                #endregion
            }
            #endregion

            #region tbPedidoSincronizacaoDetalhe
            //MGV-5217
            public class tbPedidoSincronizacaoDetalhe : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses PSD_SEQUENCIAL as the key, with ChaveIdentity true.
                /// </summary>
                public tbPedidoSincronizacaoDetalhe()
                {
                    this.Nome = "tbPedidoSincronizacaoDetalhe";
                    this.Identity = "PSD_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbPedidoSincronizacaoDetalhe: one row per store of a sync
                /// request.
                /// </summary>
                public struct CAMPOS
                {
                    public const string PSD_SEQUENCIAL = "PSD_SEQUENCIAL";
                    public const string PSC_SEQUENCIAL = "PSC_SEQUENCIAL";
                    public const string LOJ_CODIGO = "LOJ_CODIGO";
                    public const string PSD_NUMERO_TENTATIVA = "PSD_NUMERO_TENTATIVA";
                    public const string PSD_PERCENTUAL = "PSD_PERCENTUAL";
                    public const string PSD_DATA_ULTIMA_ATUALIZACAO = "PSD_DATA_ULTIMA_ATUALIZACAO";
                    public const string PSD_MENSAGEM = "PSD_MENSAGEM";
                }

                #endregion

                #region Comandos

                /// <summary>
                /// Statements for per-store progress of a sync request.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// {0} percentage and {1} detail code, both unquoted.
                    /// </summary>
                    public const string SQL_ATUALIZA_PERCENTUAL = "UPDATE tbPedidoSincronizacaoDetalhe SET PSD_PERCENTUAL = {0} WHERE PSD_SEQUENCIAL = {1}";
                    /// <summary>
                    /// '{0}' is already quoted, so pass the bare message text. {1} is the unquoted
                    /// detail code.
                    /// </summary>
                    public const string SQL_ATUALIZA_STATUS = "UPDATE tbPedidoSincronizacaoDetalhe SET PSD_MENSAGEM = '{0}' WHERE PSD_SEQUENCIAL =  {1}";
                    /// <summary>
                    /// Returns the newest detail of a store for requests with
                    /// PSC_TIPO_SINCRONIZACAO = 2, skipping details never updated, together with
                    /// the request status.
                    /// </summary>
                    public const string SQL_CONSULTA_PEDIDO_SINC_DETALHE_POR_LOJA = @"SELECT TOP 1 PSD.* , PS.PSC_STATUS  
                                                                                        FROM tbPedidoSincronizacao (NOLOCK) PS 
                                                                                        INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD on PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL AND PSD.LOJ_CODIGO = @LOJ_CODIGO 
                                                                                        WHERE PS.PSC_TIPO_SINCRONIZACAO = 2 AND PSD_DATA_ULTIMA_ATUALIZACAO IS NOT NULL
                                                                                        ORDER BY PSD.PSD_DATA_ULTIMA_ATUALIZACAO DESC";
                    /// <summary>
                    /// Returns the newest detail of a store among requests that have a processing
                    /// date, whatever their sync type.
                    /// </summary>
                    public const string SQL_CONSULTA_ULTIMA_SINC_POR_LOJA = @" SELECT TOP 1 PSD.*  
                                                                        FROM tbPedidoSincronizacao PS (NOLOCK)
                                                                        INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD ON PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL
                                                                        WHERE PS.PSC_DATA_PROCESSAMENTO IS NOT NULL AND PSD.LOJ_CODIGO = @LOJ_CODIGO 
                                                                        ORDER BY PSD.PSD_DATA_ULTIMA_ATUALIZACAO DESC";
                    /// <summary>
                    /// Returns the detail for one request and store pair, with the request status.
                    /// </summary>
                    public const string SQL_CONSULTA_PEDIDO_SINC_DETALHE_POR_PEDIDO_E_LOJA = @"SELECT TOP 1 PSD.* , PS.PSC_STATUS  
                                                                                                    FROM tbPedidoSincronizacao (NOLOCK) PS 
                                                                                                    INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD on PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL AND PSD.LOJ_CODIGO = @LOJ_CODIGO 
                                                                                                    WHERE PS.PSC_SEQUENCIAL = @PSC_SEQUENCIAL ";

                }
                #endregion

            }
            #endregion
            #region tbPedidoSincronizacao
            //MGV-5217
            public class tbPedidoSincronizacao : TabelaBase
            {

                #region Construtores

                /// <summary>
                /// Uses PSC_SEQUENCIAL as the key, with ChaveIdentity true.
                /// </summary>
                public tbPedidoSincronizacao()
                {
                    this.Nome = "tbPedidoSincronizacao";
                    this.Identity = "PSC_SEQUENCIAL";
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = this.Identity;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbPedidoSincronizacao.
                /// </summary>
                public struct CAMPOS
                {
                    public const string PSC_SEQUENCIAL = "PSC_SEQUENCIAL";
                    public const string PSC_TIPO_PEDIDO = "PSC_TIPO_PEDIDO";
                    public const string PSC_SOLICITANTE = "PSC_SOLICITANTE";
                    public const string PSC_TIPO_SINCRONIZACAO = "PSC_TIPO_SINCRONIZACAO";
                    public const string PSC_SIMULTANEIDADE = "PSC_SIMULTANEIDADE";
                    public const string PSC_DATA_SOLICITACAO = "PSC_DATA_SOLICITACAO";
                    public const string PSC_DATA_PROCESSAMENTO = "PSC_DATA_PROCESSAMENTO";
                    public const string PSC_STATUS = "PSC_STATUS";
                }
                #endregion

                #region Comandos

                /// <summary>
                /// Statements for sync requests: clean-up, the monitor list, per-store detail,
                /// overall progress and status.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Removes requests 30 or more day boundaries old, whatever their status.
                    /// </summary>
                    public const string SQL_APAGA_PEDIDOS_DE_TRINTA_DIAS = "delete tbPedidoSincronizacao where datediff(day, PSC_DATA_SOLICITACAO, getdate()) >= 30";
                    /// <summary>
                    /// Reads four texts for the default language (tid_num 119152 to 119155), then
                    /// returns up to 10 open requests (status 1 or 2) of each sync type. Type 1
                    /// rows show only when some main-store config has its monitor flag at 1; type 2
                    /// rows only when a contingency config does. Without a flagged row the subquery
                    /// is NULL, 1 = NULL is not true, and that branch returns nothing. Column names
                    /// come from the first branch.
                    /// </summary>
                    public const string SQL_CONSULTA_PEDIDO_MONITOR_NOLOCK = @" DECLARE @LOJAPRINCIPAL_DESC AS VARCHAR(50)
	 DECLARE @CONTINGENCIA_DESC AS VARCHAR(50)
	 DECLARE @MANUL_DESC AS VARCHAR(50)
	 DECLARE @AUTOMATCO_DESC AS VARCHAR(50)

	 SELECT @LOJAPRINCIPAL_DESC = TID_TEXTO FROM   tbTextoIdioma (NOLOCK) WHERE  ( TID_NUM = 119154) AND 
	 ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma  WHERE  IDM_DEFAULT = 1))
	 SELECT @CONTINGENCIA_DESC  = TID_TEXTO  FROM   tbTextoIdioma (NOLOCK) WHERE  ( TID_NUM = 119155) AND 
	 ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma  WHERE  IDM_DEFAULT = 1))
	SELECT @MANUL_DESC = TID_TEXTO  FROM   tbTextoIdioma (NOLOCK) WHERE  ( TID_NUM = 119153) AND 
	 ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma  WHERE  IDM_DEFAULT = 1)) 
	 SELECT @AUTOMATCO_DESC  = TID_TEXTO  FROM   tbTextoIdioma WHERE  ( TID_NUM = 119152) AND 
	 ( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma  WHERE  IDM_DEFAULT = 1)) 

    SELECT TOP 10 PSC_SEQUENCIAL ,
    CASE PSC_TIPO_PEDIDO 
	   WHEN 1 THEN @MANUL_DESC 
	   WHEN 2 THEN @AUTOMATCO_DESC 
       END AS PSC_TIPO_PEDIDO
   , @LOJAPRINCIPAL_DESC AS PSC_TIPO_SINCRONIZACAO 
    , PSC_DATA_SOLICITACAO 
   ,'0' AS PSC_PERCENTUAL
   FROM tbPedidoSincronizacao (NOLOCK) 
   WHERE PSC_STATUS IN (1 , 2) AND PSC_TIPO_SINCRONIZACAO = 1  
   AND (1 = (SELECT TOP 1 CLP_EXIBE_NOTIFICACAO_MONITOR 
   FROM tbConfiguracaoLojaPrincipal  (NOLOCK)
   WHERE CLP_EXIBE_NOTIFICACAO_MONITOR = 1)) 
   UNION ALL 
   SELECT TOP 10 PSC_SEQUENCIAL , 
   CASE PSC_TIPO_PEDIDO 
	   WHEN 1 THEN @MANUL_DESC 
	   WHEN 2 THEN @AUTOMATCO_DESC 
	   END AS PSC_TIPO_PEDIDO
  , @CONTINGENCIA_DESC AS TIPO_SINCRONIZACAO_DESC 
  , PSC_DATA_SOLICITACAO 
  , '0' AS PSC_PERCENTUAL 
  FROM tbPedidoSincronizacao (NOLOCK) 
  WHERE PSC_STATUS IN (1 , 2) 
  AND PSC_TIPO_SINCRONIZACAO = 2 
  AND (1 = (SELECT TOP 1 CCR_EXIBE_NOTIFICACAO_MONITOR
  FROM tbConfiguracaoContingenciaRede (NOLOCK) 
  WHERE CCR_EXIBE_NOTIFICACAO_MONITOR = 1)) ";

                    public const string SQL_CONSULTA_PEDIDO_DETALHE_MONITOR_NOLOCK = @" SELECT LOJ.LOJ_CODIGO, LOJ.LOJ_NOME, PSD_PERCENTUAL, PSD_MENSAGEM  
  FROM tbPedidoSincronizacao (NOLOCK) PSC 
  INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD 
  ON PSC.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL  
  INNER JOIN tbLojas (NOLOCK) LOJ ON LOJ.LOJ_CODIGO = PSD.LOJ_CODIGO 
  WHERE  PSC.PSC_SEQUENCIAL = @PSC_SEQUENCIAL ";

                    /// <summary>
                    /// Averages the store percentages as SUM divided by COUNT. For example, stores
                    /// at 100 and 50 give 150 / 2 = 75. With an integer column the division
                    /// truncates, so 100 and 51 give 75 too.
                    /// </summary>
                    public const string SQL_CONSULTA_PEDIDO_PROGRESSO_TOTA_MONITOR_NOLOCK = @" SELECT (SUM(PSD_PERCENTUAL)/COUNT(PSC_SEQUENCIAL)) AS PEDIDO_PROGRESSO 
  FROM [tbPedidoSincronizacaoDetalhe] (NOLOCK) PSD 
  INNER JOIN tbLojas (NOLOCK) LOJ  ON LOJ.LOJ_CODIGO = PSD.LOJ_CODIGO 
  WHERE PSC_SEQUENCIAL = @PSC_SEQUENCIAL
  GROUP BY PSC_SEQUENCIAL";

                    /// <summary>
                    /// Sets the status of one request.
                    /// </summary>
                    public const string SQL_ATUALIZA_STATUS_DO_PEDIDO = "UPDATE tbPedidoSincronizacao SET PSC_STATUS = @PSC_STATUS WHERE PSC_SEQUENCIAL = @PSC_SEQUENCIAL";
                }
                #endregion
            }
            #endregion

            #region tbEmailAlerta

            public class tbEmailAlerta : TabelaBase
            {
                #region Construtores
                /// <summary>
                /// Uses EAL_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbEmailAlerta()
                {
                    this.Nome = "tbEmailAlerta";
                    this.Identity = "EAL_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                }
                #endregion

                #region Campos
                /// <summary>
                /// Column names of tbEmailAlerta.
                /// </summary>
                public struct CAMPOS
                {
                    public const string EAL_CODIGO = "EAL_CODIGO";
                    public const string CNT_CODIGO = "CNT_CODIGO";
                    public const string EAL_TIPO_COMUNICACAO = "EAL_TIPO_COMUNICACAO";
                    public const string EAL_TIPO_EMAIL_ALERTA = "EAL_TIPO_EMAIL_ALERTA";
                    public const string EAL_ASSUNTO = "EAL_ASSUNTO";
                    public const string EAL_MENSAGEM = "EAL_MENSAGEM";
                    public const string EAL_ZONA_CRITICA_CAPTURA_ZERO = "EAL_ZONA_CRITICA_CAPTURA_ZERO";
                    public const string EAL_DATA_HORA = "EAL_DATA_HORA";
                    public const string EAL_CARGA_MANUAL = "EAL_CARGA_MANUAL";
                    public const string EAL_CARGA_REMOTA = "EAL_CARGA_REMOTA";
                    public const string EAL_CARGA_AUTOMATICA = "EAL_CARGA_AUTOMATICA";
                }
                #endregion

                #region Comandos

                /// <summary>
                /// Lookups of alert settings by communication type.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Returns the highest code for a type, aliased back to EAL_CODIGO. When no row
                    /// has that type, it still returns one row, holding NULL.
                    /// </summary>
                    public const string SQL_SELECIONA_MAIOR_CODIGO_POR_TIPO_COMUNICACAO = "SELECT MAX(EAL_CODIGO) AS EAL_CODIGO FROM tbEmailAlerta WHERE EAL_TIPO_COMUNICACAO = @EAL_TIPO_COMUNICACAO";
                    /// <summary>
                    /// Returns every alert setting of the type.
                    /// </summary>
                    public const string SQL_SELECIONA_POR_TIPO_COMUNICACAO = "SELECT * FROM tbEmailAlerta WHERE EAL_TIPO_COMUNICACAO = @EAL_TIPO_COMUNICACAO";
                }

                #endregion

            }

            #endregion

            #region tbContaEmail

            public class tbContaEmail : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses CNT_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbContaEmail()
                {
                    this.Nome = "tbContaEmail";
                    this.Identity = "CNT_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbContaEmail: server, login, sender and recipient, SMTP port,
                /// SSL and delivery options.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CNT_CODIGO = "CNT_CODIGO";
                    public const string CNT_DESCRICAO = "CNT_DESCRICAO";
                    public const string CNT_SERVIDOR_EMAIL = "CNT_SERVIDOR_EMAIL";
                    public const string CNT_USUARIO = "CNT_USUARIO";
                    public const string CNT_SENHA_USUARIO = "CNT_SENHA_USUARIO";
                    public const string CNT_EMAIL_REMETENTE = "CNT_EMAIL_REMETENTE";
                    public const string CNT_EMAIL_DESTINATARIO = "CNT_EMAIL_DESTINATARIO";
                    public const string CNT_DATA_HORA = "CNT_DATA_HORA";
                    public const string CNT_PORTA_SMTP = "CNT_PORTA_SMTP";
                    public const string CNT_EMAIL_DOMINIO = "CNT_EMAIL_DOMINIO";
                    public const string CNT_AUTENTICACAO_ENVIO = "CNT_AUTENTICACAO_ENVIO";
                    public const string CNT_SSL = "CNT_SSL";
                    public const string CNT_CREDENCIAIS_DEFAULT = "CNT_CREDENCIAIS_DEFAULT";
                    public const string CNT_NOTIFICA_ENTREGA = "CNT_NOTIFICA_ENTREGA";
                }

                #endregion

                #region Comandos

                /// <summary>
                /// Statements for e-mail accounts.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// {0} is an unquoted account code.
                    /// </summary>
                    public const string SQL_SELECIONA_CONTA_EMAIL_INFORMACOES = "select * from tbContaEmail where CNT_CODIGO = {0}";
                }

                #endregion

            }

            #endregion

            #region tbFornecedor

            public class tbFornecedor : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses FRN_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbFornecedor()
                {
                    this.Nome = "tbFornecedor";
                    this.Identity = "FRN_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string FRN_CODIGO = "FRN_CODIGO";
                    public const string FRN_CODIGO_ARQ_TXT = "FRN_CODIGO_ARQ_TXT";
                    public const string FRN_OBSERVACAO = "FRN_OBSERVACAO";
                }

                #endregion

            }

            #endregion

            #region tbFracionador

            public class tbFracionador : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses FRC_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbFracionador()
                {
                    this.Nome = "tbFracionador";
                    this.Identity = "FRC_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string FRC_CODIGO = "FRC_CODIGO";
                    public const string FRC_OBSERVACAO = "FRC_OBSERVACAO";
                }

                #endregion
            }

            #endregion

            #region tbConservacao

            public class tbConservacao : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses CNS_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbConservacao()
                {
                    this.Nome = "tbConservacao";
                    this.Identity = "CNS_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string CNS_CODIGO = "CNS_CODIGO";
                    public const string CNS_OBSERVACAO = "CNS_OBSERVACAO";
                }

                #endregion

            }

            #endregion

            #region tbInfExtra

            public class tbInfExtra : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses IET_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbInfExtra()
                {
                    this.Nome = "tbInfExtra";
                    this.Identity = "IET_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string IET_CODIGO = "IET_CODIGO";
                }
                #endregion
            }

            #endregion

            #region tbItens

            public class tbItens : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Uses ITN_CODIGO as the key, with ChaveIdentity false.
                /// </summary>
                public tbItens()
                {
                    this.Nome = "tbItens";
                    this.Identity = "ITN_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                }

                #endregion

                #region Campos

                public struct CAMPOS
                {
                    public const string ITN_CODIGO = "ITN_CODIGO";
                    public const string ITN_EAN = "ITN_EAN";
                }

                #endregion

                #region Comandos SQL

                /// <summary>
                /// Item lookups and counts per scale used during transmission. The counts skip
                /// items listed in tbBalItemDesativado for that scale.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Returns only items whose EAN is neither NULL nor empty.
                    /// </summary>
                    public const string SQL_SELECIONA_TODOS_ITENS_COM_COD_EAN13 = "SELECT ITN_EAN FROM tbItens WHERE ITN_EAN IS NOT NULL AND ITN_EAN<> ''";
                    /// <summary>
                    /// Gives the highest item code plus one, such as 501 when 500 is the top. On an
                    /// empty table no row comes back at all, so callers need their own starting
                    /// value.
                    /// </summary>
                    public const string SQL_SELECIONA_PROXIMO_CODIGO_DISPONIVEL = "SELECT TOP 1 (ITN_CODIGO + 1) from tbItens ORDER BY ITN_CODIGO DESC";
                    /// <summary>
                    /// Counts a scale's items in the supervision copy, leaving out those disabled
                    /// on that scale.
                    /// </summary>
                    public const string SQL_SELECIONA_QTD_ITENS_POR_BALANCA_SUPERVISAO = "SELECT COUNT(IB.ITN_CODIGO) FROM tbSupervisaoItemBalanca AS IB WHERE (IB.BAL_CODIGO = @BAL_CODIGO)  AND not exists(select bid.BID_CODIGO from tbBalItemDesativado BID where bid.BAL_CODIGO = ib.BAL_CODIGO and bid.ITN_CODIGO = ib.ITN_CODIGO)";
                    /// <summary>
                    /// Same count, limited to ITB_ESTADO 2 or 3.
                    /// </summary>
                    public const string SQL_SELECIONA_QTD_ITENS_ALTERADOS_POR_BALANCA_SUPERVISAO = "SELECT COUNT(IB.ITN_CODIGO) FROM tbSupervisaoItemBalanca AS IB WHERE (IB.BAL_CODIGO = @BAL_CODIGO) AND (ITB_ESTADO = 2 OR ITB_ESTADO = 3) AND not exists(select bid.BID_CODIGO from tbBalItemDesativado BID where bid.BAL_CODIGO = ib.BAL_CODIGO and bid.ITN_CODIGO = ib.ITN_CODIGO)";
                    /// <summary>
                    /// Counts the item removals still recorded for the scale.
                    /// </summary>
                    public const string SQL_SELECIONA_QTD_ITENS_EXCLUIDOS_POR_BALANCA = "SELECT COUNT(ITN_CODIGO) FROM tbExclusaoItemBalanca WHERE (BAL_CODIGO = @BAL_CODIGO)";
                    /// <summary>
                    /// Counts items in state 3 for the scale that still exist in tbSupervisaoItens
                    /// and are not disabled there.
                    /// </summary>
                    public const string SQL_SELECIONA_QTD_ITENS_PRECOS_ALTERADOS_POR_BALANCA = @"SELECT COUNT(IB.ITN_CODIGO) FROM tbSupervisaoItemBalanca AS IB INNER JOIN
                         tbSupervisaoItens AS I ON IB.ITN_CODIGO = I.ITN_CODIGO
                        WHERE(IB.BAL_CODIGO = @BAL_CODIGO) AND (IB.ITB_ESTADO = 3) and
                        not exists(select bid.BID_CODIGO from tbBalItemDesativado BID where bid.BAL_CODIGO = ib.BAL_CODIGO and bid.ITN_CODIGO = ib.ITN_CODIGO)";

                }
                #endregion
            }

            #endregion

            #region tbPrecoFuturo

            public class tbPrecoFuturo : TabelaBase
            {
                #region Construtures

                /// <summary>
                /// Uses PFT_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbPrecoFuturo()
                {
                    this.Nome = "tbPrecoFuturo";
                    this.Identity = "PFT_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbPrecoFuturo.
                /// </summary>
                public struct CAMPOS
                {
                    public const string PFT_CODIGO = "PFT_CODIGO";
                    public const string ITN_CODIGO = "ITN_CODIGO";
                    public const string PFT_PRECO = "PFT_PRECO";
                    public const string PFT_DT_VIGENCIA = "PFT_DT_VIGENCIA";
                }

                #endregion

                #region FILTROS

                /// <summary>
                /// WHERE fragments without the WHERE keyword, for callers that build the rest of
                /// the statement.
                /// </summary>
                public struct FILTROS
                {
                    /// <summary>
                    /// {0} is an unquoted item code.
                    /// </summary>
                    public const string FiltroPorItem = "ITN_CODIGO = {0}";
                    /// <summary>
                    /// {0} item code and '{1}' the start date as text, read under the session's
                    /// date format.
                    /// </summary>
                    public const string FiltroPorItemData = "ITN_CODIGO = {0} AND PFT_DT_VIGENCIA = '{1}' ";
                }

                #endregion

                #region PARAMETROS
                /// <summary>
                /// Parameter names for SQL_PRECOS_POR_DATA. Pass the start and end moments of the
                /// day so the inclusive BETWEEN covers the whole day.
                /// </summary>
                public const string INICIO_DIA = "@INICIO_DIA";
                public const string FIM_DIA = "@FIM_DIA";
                #endregion

                #region Comandos SQL

                /// <summary>
                /// Statements for future prices.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// {0} is an unquoted price code.
                    /// </summary>
                    public const string ExcluirPrecoFuturo = "DELETE FROM TBPRECOFUTURO WHERE PFT_CODIGO = {0}";

                    public const string SQL_PRECOS_POR_DATA = "SELECT * FROM tbPrecoFuturo WHERE PFT_DT_VIGENCIA BETWEEN @INICIO_DIA and @FIM_DIA";

                    public const string SQL_EXCLUI_PRECOS_ANTIGOS = "DELETE tbPrecoFuturo WHERE PFT_DT_VIGENCIA < @PFT_DT_VIGENCIA";

                    /// <summary>
                    /// Divides every positive price by 100, so 1250 becomes 12.5. Each run divides
                    /// again, so running it twice gives 0.125. Applying this and
                    /// SQL_ATUALIZA_SEM_CENTAVOS in turn restores the value only if the column
                    /// keeps the fraction.
                    /// </summary>
                    public const string SQL_ATUALIZA_COM_CENTAVOS = "Update TBPRECOFUTURO set PFT_PRECO = PFT_PRECO / 100 WHERE PFT_PRECO > 0;";

                    /// <summary>
                    /// Multiplies every positive price by 100, the inverse of
                    /// SQL_ATUALIZA_COM_CENTAVOS. Zero and negative prices are left as they are.
                    /// </summary>
                    public const string SQL_ATUALIZA_SEM_CENTAVOS = "Update TBPRECOFUTURO set PFT_PRECO = PFT_PRECO * 100 WHERE PFT_PRECO > 0;";
                }

                #endregion

            }

            #endregion

            #region tbFilaMsgIoT

            public class tbFilaMsgIoT : TabelaBase
            {
                // MGV-9055
                #region Constantes
                public const string FMI_ENVIADA_TRAD = "FMI_ENVIADA_TRAD";
                /// <summary>
                /// Along with FMI_ENVIADA_TRAD, names a column produced by the display query in
                /// COMANDOS, not a column of tbFilaMsgIoT.
                /// </summary>
                public const string FMI_LOJA_TRAD = "FMI_LOJA_TRAD";
                #endregion

                #region Construtores

                /// <summary>
                /// Takes both key descriptors from CAMPOS.FMI_CODIGO, with ChaveIdentity true.
                /// </summary>
                public tbFilaMsgIoT()
                {
                    Nome = "tbFilaMsgIoT";
                    Identity = CAMPOS.FMI_CODIGO;
                    this.ChaveIdentity = true;
                    this.CampoCodigoTabela = CAMPOS.FMI_CODIGO;
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of tbFilaMsgIoT, ending with the scale code and the scale's message
                /// sequence used for duplicate checks.
                /// </summary>
                public struct CAMPOS
                {
                    public const string FMI_CODIGO = "FMI_CODIGO";
                    public const string FMI_DATA = "FMI_DATA";
                    public const string FMI_MSG_JSON = "FMI_MSG_JSON";
                    public const string FMI_DATA_ULTIMA_TENTATIVA = "FMI_DATA_ULTIMA_TENTATIVA";
                    public const string FMI_QTDE_TENTATIVAS = "FMI_QTDE_TENTATIVAS";
                    public const string FMI_ENVIADA = "FMI_ENVIADA";
                    public const string FMI_LOJA = "FMI_LOJA";
                    public const string FMI_DEVICE_ID = "FMI_DEVICE_ID";
                    public const string FMI_SHARED_KEY = "FMI_SHARED_KEY";
                    // dados para filtro //MGV-9316
                    public const string FMI_BAL_CODIGO = "FMI_BAL_CODIGO";
                    /// <summary>
                    /// The scale's own message number. The duplicate check in COMANDOS reads the
                    /// latest five of these per store and scale.
                    /// </summary>
                    public const string FMI_SEQ_MSG_BAL = "FMI_SEQ_MSG_BAL";
                }

                #endregion

                #region Comandos

                /// <summary>
                /// Queue statements: read unsent, delete by age or code, empty the table, check
                /// recent sequences, and a display query. The display query turns FMI_ENVIADA 1 or
                /// 0 into the default language's texts and store -1 into a text. Other store values
                /// show as numbers, and an FMI_ENVIADA outside 0 and 1 shows as NULL.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Returns unsent messages in insert order, so the oldest is sent first.
                    /// </summary>
                    public const string QueryNaoEnviadas =
                        @"select * from  tbFilaMsgIoT where FMI_ENVIADA = 0 order by fmi_codigo";

                    /// <summary>
                    /// {0} is a day count. It deletes messages more than {0} day boundaries old, so
                    /// with 7 a message exactly 7 boundaries old stays.
                    /// </summary>
                    public const string ApagaMensagensVelhas =
                        @"delete tbFilaMsgIoT where datediff(day, FMI_DATA, getdate()) > {0}";

                    /// <summary>
                    /// {0} is an unquoted message code.
                    /// </summary>
                    public const string ApagaMensagemPorCodigo =
                        @"delete tbFilaMsgIoT where FMI_CODIGO = {0}";

                    /// <summary>
                    /// TRUNCATE TABLE removes every row at once, without a row-by-row delete, and
                    /// in SQL Server it also resets the identity seed.
                    /// </summary>
                    public const string ApagaMensagemIoT =
                        @"truncate table tbFilaMsgIoT ";


                    //MGV-9316
                    public const string QueryConsultaMsgJaExiste =
                        @"select top 5 fmi_seq_msg_bal from tbFilaMsgIoT where fmi_loja = {0}  and fmi_bal_codigo = {1}  order by FMI_DATA desc";


                    // MGV-9055 - Consulta com os valores dos campos FMI_ENVIADA e FMI_LOJA traduzidos para exibição da fila de mensagens IoT.
                    public const string ConsultaMensagens = @"declare @vSim  varchar(10)
                        declare @vNao  varchar(10)
                        declare @vGlobal  varchar(20)

                        set @vSim = (select tid_texto from tbTextoIdioma where tid_num = 56 and idm_codigo = (select idm_codigo from tbIdioma where IDM_DEFAULT = 1 ))
                        set @vNao = (select tid_texto from tbTextoIdioma where tid_num = 57 and idm_codigo = (select idm_codigo from tbIdioma where IDM_DEFAULT = 1 ))
                        set @vGlobal = (select tid_texto from tbTextoIdioma where tid_num = 80 and idm_codigo = (select idm_codigo from tbIdioma where IDM_DEFAULT = 1 ))


                        select tbFilaMsgIoT.*, 
                           case  fmi_enviada
                             when 1 then @vSim
                             when 0 then @vnao
                           end as FMI_ENVIADA_TRAD,

                           case  fmi_loja
                             when -1 then @vGlobal
                             else cast( fmi_loja as varchar(10))
                           end as FMI_LOJA_TRAD

                         from tbFilaMsgIoT
                         order by fmi_codigo desc";


                }

                #endregion

            }
            #endregion

            #region tbInfoNutri_333_2011

            /// <summary>
            /// Describes nutrition facts stored in tbInfoNutri, with columns named in Spanish
            /// (porción, grasa, sodio and so on), plus their scale links and supervision copies.
            /// </summary>
            public class tbInfoNutri_333_2011 : TabelaBase
            {
                #region Construtores

                /// <summary>
                /// Nome is tbInfoNutri, not the class name. Uses IN_CODIGO as the key, with
                /// ChaveIdentity false, and points XMLPesquisa at its own search file.
                /// </summary>
                public tbInfoNutri_333_2011()
                {
                    this.Nome = "tbInfoNutri";
                    this.Identity = "IN_CODIGO";
                    this.ChaveIdentity = false;
                    this.CampoCodigoTabela = this.Identity;
                    this.XMLPesquisa = "XMLInformacaoNutricional_333_2011.xml";
                }

                #endregion

                #region Campos

                /// <summary>
                /// Column names of the nutrition table. Each amount column has a matching _VD
                /// column where one exists.
                /// </summary>
                public struct CAMPOS
                {
                    public const string IN_CODIGO = "IN_CODIGO";
                    public const string IN_OBSERVACAO = "IN_OBSERVACAO";
                    public const string IN_PORCION = "IN_PORCION";
                    public const string IN_CONTIENE = "IN_CONTIENE";
                    public const string IN_CALORIAS = "IN_CALORIAS";
                    public const string IN_CAL_GRASA = "IN_CAL_GRASA";
                    public const string IN_GRASA = "IN_GRASA";
                    public const string IN_GRASA_VD = "IN_GRASA_VD";

                    public const string IN_GRASA_SAT = "IN_GRASA_SAT";
                    public const string IN_GRASA_SAT_VD = "IN_GRASA_SAT_VD";

                    public const string IN_TRANS = "IN_TRANS";

                    public const string IN_SODIO = "IN_SODIO";
                    public const string IN_SODIO_VD = "IN_SODIO_VD";

                    public const string IN_CARB_TOTAL = "IN_CARB_TOTAL";
                    public const string IN_CARB_VD = "IN_CARB_VD";

                    public const string IN_FIBRA = "IN_FIBRA";
                    public const string IN_FIBRA_VD = "IN_FIBRA_VD";

                    public const string IN_AZUCARES = "IN_AZUCARES";

                    public const string IN_PROTEINA = "IN_PROTEINA";
                    public const string IN_PROTEINA_VD = "IN_PROTEINA_VD";

                    public const string IN_COLEST = "IN_COLEST";
                    public const string IN_COLEST_VD = "IN_COLEST_VD";

                    public const string IN_VIT_A = "IN_VIT_A";
                    public const string IN_VIT_C = "IN_VIT_C";

                    public const string IN_CALCIO = "IN_CALCIO";

                    public const string IN_HIERRO = "IN_HIERRO";

                    public const string IN_DATA = "IN_DATA";
                }

                #endregion

                #region Comandos SQL

                /// <summary>
                /// Statements for nutrition facts and their scale links, live and supervised.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Removes a nutrition entry from every scale in tbBalIN.
                    /// </summary>
                    public const string ExcluirRelacionamentoBalanca = @"DELETE FROM tbBalIN WHERE IN_CODIGO = @IN_CODIGO ";

                    /// <summary>
                    /// Has no WHERE clause and clears every nutrition-to-scale link.
                    /// </summary>
                    public const string ExcluirRelacionamentoTodasAsBalanca = @"DELETE tbBalIN";

                    /// <summary>
                    /// Returns the supervised nutrition entries linked to a scale, ordered by code.
                    /// </summary>
                    public const string SELECIONA_INFO_NUTRI_ASSOCIADAS_BALANCA = @"SELECT * FROM TBSUPERVISAOINFONUTRI INF JOIN TBSUPERVISAOBALIN BALIN ON INF.IN_CODIGO = BALIN.IN_CODIGO
                            WHERE BALIN.BAL_CODIGO = @BAL_CODIGO ORDER BY BALIN.IN_CODIGO";

                    /// <summary>
                    /// Counts the supervised links of the scale.
                    /// </summary>
                    public const string SELECIONA_INFO_NUTRI_ASSOCIADAS_TX_QTD = @"SELECT COUNT(BALIN.IN_CODIGO) FROM TBSUPERVISAOBALIN BALIN WHERE BALIN.BAL_CODIGO = @BAL_CODIGO";

                    /// <summary>
                    /// Counts the supervised links of the scale in state 2.
                    /// </summary>
                    public const string SELECIONA_INFO_NUTRI_ALTERADAS_ASSOCIADAS_TX_QTD = @"SELECT COUNT(BALIN.IN_CODIGO) FROM TBSUPERVISAOBALIN BALIN WHERE BALIN.BAL_CODIGO = @BAL_CODIGO AND BALIN.BIN_ESTADO = 2";

                    /// <summary>
                    /// Counts the nutrition removals still recorded for the scale.
                    /// </summary>
                    public const string SELECIONA_INFO_NUTRI_EXCLUIDAS_BALANCA_TX_QTD = @"SELECT COUNT(IN_CODIGO) 
                            FROM tbExclusaoBalIN WHERE (BAL_CODIGO = @BAL_CODIGO)";

                    /// <summary>
                    /// Same text as SELECIONA_INFO_NUTRI_ASSOCIADAS_BALANCA, kept under a separate
                    /// name.
                    /// </summary>
                    public const string SELECIONA_INFO_NUTRI_ASSOCIADAS_TX = @"SELECT * FROM TBSUPERVISAOINFONUTRI INF JOIN TBSUPERVISAOBALIN BALIN ON INF.IN_CODIGO = BALIN.IN_CODIGO
                            WHERE BALIN.BAL_CODIGO = @BAL_CODIGO ORDER BY BALIN.IN_CODIGO";

                    /// <summary>
                    /// Like SELECIONA_INFO_NUTRI_ASSOCIADAS_TX, limited to links in state 2.
                    /// </summary>
                    public const string SELECIONA_INFO_NUTRI_ALTERADAS_ASSOCIADAS_TX = @"SELECT * FROM TBSUPERVISAOINFONUTRI INF JOIN TBSUPERVISAOBALIN BALIN ON INF.IN_CODIGO = BALIN.IN_CODIGO
                            WHERE BALIN.BAL_CODIGO = @BAL_CODIGO AND BALIN.BIN_ESTADO = 2 ORDER BY BALIN.IN_CODIGO";

                    /// <summary>
                    /// Lists the codes of nutrition entries removed from the scale, in code order.
                    /// </summary>
                    public const string SELECIONA_INFO_NUTRI_EXCLUIDAS_BALANCA_TX = @"SELECT IN_CODIGO 
                            FROM tbExclusaoBalIN WHERE(BAL_CODIGO = @BAL_CODIGO) ORDER BY IN_CODIGO";

                }

                #endregion
            }

            #endregion
            
            #region tbComanda
            /// <summary>
            /// Describes tabs (comandas) opened on scales: number, status, open, close and export
            /// dates. Its statements build status values from EnumStatusComanda and hand out tab
            /// numbers.
            /// </summary>
            public class tbComanda : TabelaBase
            {

                #region Construtores
                /// <summary>
                /// Uses COM_CODIGO as the key, with ChaveIdentity true.
                /// </summary>
                public tbComanda()
                {
                    this.Nome = "tbComanda";
                    this.Identity = "COM_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                }
                #endregion

                #region Campos
                /// <summary>
                /// Column names of tbComanda.
                /// </summary>
                public struct CAMPOS
                {
                    public const string COM_CODIGO = "COM_CODIGO";
                    public const string COM_STATUS = "COM_STATUS";
                    public const string COM_NUM_COMANDA_BAL = "COM_NUM_COMANDA_BAL";
                    public const string COM_DATA_ABERTURA = "COM_DATA_ABERTURA";
                    public const string COM_DATA_FECHAMENTO = "COM_DATA_FECHAMENTO";
                    public const string COM_DATA_EXPORTACAO = "COM_DATA_EXPORTACAO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                }
                #endregion
                #region Comandos SQL
                /// <summary>
                /// Static string fields rather than consts, because some are built from enum casts.
                /// Their values are fixed once, when the type is first used.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// {0} is the tab number on the scale. It sets the export date and the
                    /// Exportada status, but only on tabs currently Fechada, so open or already
                    /// exported tabs are left alone.
                    /// </summary>
                    public static string Query_marca_comanda_como_exportada = @"update tbComanda set COM_DATA_EXPORTACAO = getDate(), COM_STATUS = " + (int)EnumStatusComanda.Exportada + @" where COM_NUM_COMANDA_BAL = {0} and COM_STATUS = " + (int)EnumStatusComanda.Fechada;

                    /// <summary>
                    /// {0} scale, {1} tab number, {2} status, all unquoted. It returns the first
                    /// matching tab, if any.
                    /// </summary>
                    public static string Query_verifica_comanda_balanca = @" 
                           select top 1 * from tbComanda
                           where BAL_CODIGO = {0} and COM_NUM_COMANDA_BAL = {1} and COM_STATUS = {2}                           
                         ";

                    public static string Query_consulta_comanda_balanca = @" declare @numero int;
                           select top 1 @numero = COM_NUM_COMANDA_BAL from tbComanda
                           where BAL_CODIGO = {0} and COM_STATUS = "+ (int)EnumStatusComanda.Aberta +@";
                           select @numero
                         ";

                    /// <summary>
                    /// {0} is the most tabs allowed. When tbComanda holds fewer rows than that, it
                    /// gives the highest number plus one, or 1 on an empty table. Otherwise it
                    /// reuses the lowest number whose every row has status 3, or NULL when there is
                    /// none. For example, with a limit of 3 and rows 1 and 2 it gives 3. With rows
                    /// 1 (status 3), 2 (status 1) and 3 (status 3) it gives 1. The count is of
                    /// rows, not of distinct numbers.
                    /// </summary>
                    public static string Query_next_comanda = @"declare @MaxComanda int
                          set @MaxComanda = {0}

                          declare @totalRegistros int
                          set @totalRegistros = (select count(*) from tbComanda)
                          declare @proximaComanda int
                          set @proximaComanda = null

                          if (@totalRegistros < @MaxComanda)
                          begin
                             select @proximaComanda = ISNULL(MAX(com_num_comanda_bal)+1, 1) from tbComanda
                          end
                          else
                          begin
	                          select top 1 @proximaComanda = com_num_comanda_bal  
	                          from tbcomanda
	                          where  not exists(select 'x' from tbcomanda cmdInner
					                            where  cmdInner.com_num_comanda_bal = tbcomanda.com_num_comanda_bal and 
							                            cmdInner.com_status <> 3)
	                          order by com_num_comanda_bal 
                          end

                          select  @proximaComanda ";
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Classe que representa todos os Atualizacoes de Base de Dados
        /// </summary>
        public struct Atualizacoes
        {
            /// <summary>
            /// Representa toda a estrutura de atualização de versão da base de dados Para ITLABEL
            /// </summary>
            public struct AtualizaParaBancoEtiqueta
            {
                /// <summary>
                /// Script que atualiza a estrutura da tabela de etiqueta para compatibilidade com Carga Remota
                /// </summary>
                public const string SQL_ATUALIZACAO = @"if not EXISTS(SELECT name FROM syscolumns WHERE ID = 
                                                       (SELECT id FROM sysobjects WHERE name='tbEtiqueta') and name = 'IDM_CODIGO')
                                                        begin 
                                                            ALTER TABLE tbEtiqueta ADD  IDM_CODIGO INT NULL DEFAULT 1
                                                        end
                                                        GO

                                                        if NOT EXISTS(SELECT name FROM syscolumns WHERE ID = 
                                                        (SELECT id FROM sysobjects WHERE name='tbTipoBalanca') and name = 'TPB_CODIGO_COMPATIVEL')
                                                        begin
                                                            ALTER TABLE tbTipoBalanca ADD TPB_CODIGO_COMPATIVEL INT NULL
                                                        end
                                                        GO";


            }
        }

        /// <summary>
        /// Classe que representa todos os nomes de Stored Procedures do banco de dados do MGV6
        /// </summary>
        public struct Procedure
        {
            #region spAdicionaTransacao

            /// <summary>
            /// Classe que representa a stored procedure de nome spAdicionaTransacao
            /// </summary>
            public struct spAdicionaTransacao
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string Nome = "spAdicionaTransacao";

                /// <summary>
                /// Contém o nome do parâmetro "Operador"
                /// </summary>
                public const string PAR_OPERADOR = "@OPERADOR";

                /// <summary>
                /// Contém o nome do parâmetro "Balanca"
                /// </summary>
                public const string PAR_BALANCA = "@BALANCA";

                /// <summary>
                /// Contém o nome do parâmetro "Codigo Item"
                /// </summary>
                public const string PAR_CODIGO_ITEM = "@CODIGO_ITEM";

                /// <summary>
                /// Contém o nome do parâmetro "Descricao item"
                /// </summary>
                public const string PAR_DESCRICAO_ITEM = "@DESCRICAO_ITEM";

                /// <summary>
                /// Contém o nome do parâmetro "Data"
                /// </summary>
                public const string PAR_DATA = "@DATA";

                /// <summary>
                /// Contém o nome do parâmetro "Peso"
                /// </summary>
                public const string PAR_PESO = "@PESO";

                /// <summary>
                /// Contém o nome do parâmetro "Quantidade"
                /// </summary>
                public const string PAR_QUANTIDADE = "@QUANTIDADE";

                /// <summary>
                /// Contém o nome do parâmetro "Preco"
                /// </summary>
                public const string PAR_PRECO = "@PRECO";

                /// <summary>
                /// Contém o nome do parâmetro "Preco Total"
                /// </summary>
                public const string PAR_PRECO_TOTAL = "@PRECO_TOTAL";

                /// <summary>
                /// Contém o nome do parâmetro Da Data Validade"
                /// </summary>
                public const string PAR_DATA_VALIDADE = "@DATA_VALIDADE";

                /// <summary>
                /// Contém o nome do parâmetro "Sequencia Balança"
                /// </summary>
                public const string PAR_SEQUENCIA_BALANCA = "@SEQUENCIA_BALANCA";

                /// <summary>
                /// Contém o nome do parametro lote
                /// </summary>
                public const string PAR_LOTE = "@LOTE";

                /// <summary>
                /// Contém o nome do parametro tara
                /// </summary>
                public const string PAR_TARA = "@TARA";

                /// <summary>
                /// Contém o nome do parametro checkout expert
                /// </summary>
                public const string PAR_CKOUT_EXPERT = "@CKOUT_EXPERT";

                /// <summary>
                /// Contém o nome do parametro modo quebra
                /// </summary>
                public const string PAR_MODO_QUEBRA = "@MODO_QUEBRA";

                //20.01.840
                /// <summary>
                /// Contém o nome do parametro tipo
                /// </summary>
                public const string PAR_INT_TIPO = "@ITN_TIPO";

                /// <summary>
                /// Contém o nome do parametro situação
                /// </summary>
                public const string PAR_TAG_SITUACAO = "@SITUACAO";

                /// <summary>
                /// Parameter name passed to spAdicionaTransacao. It must match the name the
                /// procedure declares, or SQL Server rejects the call.
                /// </summary>
                public const string PAR_COMANDA_MGV = "@COMANDA_MGV";

                /// <summary>
                /// Another parameter name for spAdicionaTransacao, sent alongside PAR_COMANDA_MGV.
                /// </summary>
                public const string PAR_COMANDA_BAL = "@COMANDA_BAL";
                /// <summary>
                /// Contém o nome do parametro que informa se insere os acumulados
                /// </summary>
                public const string PAR_GERA_ACUMULADOS = "@GERA_ACUMULADOS";
            }

            #endregion

            #region spConsultaTransacoesAnalitica

            /// <summary>
            /// Classe que representa a stored procedure de nome spConsultaTransacoesAnalitica (que faz consulta de transações do tipo Analítica)
            /// </summary>
            public struct spConsultaTransacoesAnalitica
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string Nome = "spConsultaTransacoesAnalitica";

                /// <summary>
                /// Contém o nome do parâmetro "Operadores"
                /// </summary>
                public const string PAR_OPERADORES = "@Operadores";

                /// <summary>
                /// Contém o nome do parâmetro "DataINI"
                /// </summary>
                public const string PAR_DATAINI = "@dataIni";

                /// <summary>
                /// Contém o nome do parâmetro "DataFIM"
                /// </summary>
                public const string PAR_DATAFIM = "@dataFim";
            }

            #endregion

            #region spConsultaTransacoesCanceladas

            /// <summary>
            /// Classe que representa a stored procedure de nome spConsultaTransacoesCanceladas (que faz consulta de transações do tipo Transações Canceladas)
            /// </summary>
            public struct spConsultaTransacoesCanceladas
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string Nome = "spConsultaTransacoesCanceladas";

                /// <summary>
                /// Contém o nome do parâmetro "Operadores"
                /// </summary>
                public const string PAR_OPERADORES = "@Operadores";

                /// <summary>
                /// Contém o nome do parâmetro "DataINI"
                /// </summary>
                public const string PAR_DATAINI = "@dataIni";

                /// <summary>
                /// Contém o nome do parâmetro "DataFIM"
                /// </summary>
                public const string PAR_DATAFIM = "@dataFim";
            }

            #endregion

            #region spConsultaTransacoesDetalhado

            /// <summary>
            /// Classe que representa a stored procedure de nome spConsultaTransacoesDetalhado (que faz consulta de transações do tipo Detalhado)
            /// </summary>
            public struct spConsultaTransacoesDetalhado
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string Nome = "spConsultaTransacoesDetalhado";

                /// <summary>
                /// Contém o nome do parâmetro "Operadores"
                /// </summary>
                public const string PAR_OPERADORES = "@Operadores";

                /// <summary>
                /// Contém o nome do parâmetro "DataIni"
                /// </summary>
                public const string PAR_DATAINI = "@dataIni";

                /// <summary>
                /// Contém o nome do parâmetro "DataFim"
                /// </summary>
                public const string PAR_DATAFIM = "@dataFim";
            }

            #endregion

            #region spConsultaTransacoesModoQuebra

            /// <summary>
            /// Classe que representa a stored procedure de nome spConsultaTransacoesModoQuebra (que faz consulta de transações do tipo Modo Quebra [pesagens externas])
            /// </summary>
            public struct spConsultaTransacoesModoQuebra
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string Nome = "spConsultaTransacoesModoQuebra";

                /// <summary>
                /// Contém o nome do parâmetro "DATA_INI"
                /// </summary>
                public const string PAR_DATA_INI = "@DATA_INI";

                /// <summary>
                /// Contém o nome do parâmetro "DATA_FIM"
                /// </summary>
                public const string PAR_DATA_FIM = "@DATA_FIM";

                /// <summary>
                /// Contém o nome do parâmetro "LOTE"
                /// </summary>
                public const string PAR_LOTE = "@LOTE";
            }

            #endregion

            #region spConsultaTransacoesResumido

            /// <summary>
            /// Classe que representa a stored procedure de nome spConsultaTransacoesResumido (que faz consulta de transações do tipo Resumido)
            /// </summary>
            public struct spConsultaTransacoesResumido
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string Nome = "spConsultaTransacoesResumido";

                /// <summary>
                /// Contém o nome do parâmetro "Operadores"
                /// </summary>
                public const string PAR_OPERADORES = "@Operadores";

                /// <summary>
                /// Contém o nome do parâmetro "dataIni"
                /// </summary>
                public const string PAR_DATAINI = "@dataIni";

                /// <summary>
                /// Contém o nome do parâmetro "dataFim"
                /// </summary>
                public const string PAR_DATAFIM = "@dataFim";
            }

            #endregion

            #region spConsultaUltimaAlteracaoCadastros

            /// <summary>
            /// Classe que representa a stored procedure de nome spConsultaUltimaAlteracaoCadastros (que retorna tc_data e tc_tipo_dado)
            /// </summary>
            public struct spConsultaUltimaAlteracaoCadastros
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string Nome = "spConsultaUltimaAlteracaoCadastros";

                #region Campos da stored procedure spConsultaUltimaAlteracaoCadastros

                /// <summary>
                /// Representa todos os campos da stored procedure
                /// </summary>
                public struct CAMPOS
                {
                    /// <summary>
                    /// Contém a data da última alteração de um dado
                    /// </summary>
                    public const string DT_ULTIMA_ALTERACAO = "DT_ULTIMA_ALTERACAO";

                    /// <summary>
                    /// Contém o nome do tipo de dado que a alteração pertence
                    /// </summary>
                    public const string TPD_DADO = "TPD_DADO";
                }

                #endregion
            }

            #endregion

            #region spConsultaUltimaAlteracaoConfiguracao

            /// <summary>
            /// Classe que representa a stored procedure de nome spConsultaUltimaAlteracaoConfiguracao (que traz a última alteração da tabela tbconfiguracoes, do campo cfg_data
            /// </summary>
            public struct spConsultaUltimaAlteracaoConfiguracao
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string Nome = "spConsultaUltimaAlteracaoConfiguracao";

                #region Campos da stored procedure spConsultaUltimaAlteracaoConfiguracao

                /// <summary>
                /// Representa todos os campos da stored procedure
                /// </summary>
                public struct CAMPOS
                {
                    /// <summary>
                    /// Contém a data da última alteração de um dado
                    /// </summary>
                    public const string DT_ULTIMA_ALTERACAO = "DT_ULTIMA_ALTERACAO";
                }

                #endregion
            }

            #endregion

            #region spFazBackupBD

            /// <summary>
            /// Classe que representa a stored procedure de nome spFazBackupBD que faz cópia da base de dados do MGV6
            /// </summary>
            public struct spFazBackupBD
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string Nome = "spFazBackupBD";


                /// <summary>
                /// Contém o nome do parâmetro "NOME_BD"
                /// </summary>
                public const string PAR_NOME_BD = "@NOME_BD";


                /// <summary>
                /// Contém o nome do parâmetro "PASTA_PARA_SALVAR"
                /// </summary>
                public const string PAR_PASTA_PARA_SALVAR = "@PASTA_PARA_SALVAR";

                /// <summary>
                /// Contém o nome do parâmetro "NOME_ARQUIVO"
                /// </summary>
                public const string PAR_NOME_ARQUIVO = "@NOME_ARQUIVO";
            }

            #endregion

            #region spMoveBalMidia
            //MGV-4091
            /// <summary>
            /// Classe que representa a stored procedure de nome spMoveBalMidia que troca o id das mídias de uma balança para outra
            /// </summary>
            public struct spMoveBalMidia
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string nome = "spMoveBalMidia";

                /// <summary>
                /// Contém o nome do parâmetro "BalCodigoA"
                /// </summary>
                public const string BalCodigoA = "@BalCodigoA";


                /// <summary>
                /// Contém o nome do parâmetro "BalCodigoB"
                /// </summary>
                public const string BalCodigoB = "@BalCodigoB";
            }


            #endregion

            #region spNomeAplicacao

            /// <summary>
            /// Classe que representa a stored procedure spNomeAplicacao
            /// </summary>
            public struct spNomeAplicacao
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string nome = "spNomeAplicacao";

                /// <summary>
                /// Contém o nome do parâmetro "@NOM_APLICACAO"
                /// </summary>
                public const string PAR_NOM_APLICACAO = "@NOM_APLICACAO";
            }

            #endregion

            #region spSpaceUsed_DB

            /// <summary>
            /// Classe que representa a stored procedure spSpaceUsed_DB
            /// </summary>
            public struct spSpaceUsed_DB
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string nome = "spSpaceUsed_DB";

                /// <summary>
                /// Contém o nome do campo "FileSizeMB"
                /// </summary>
                public const string CMP_FILE_SIZE_MB = "FileSizeMB";

                /// <summary>
                /// Contém o nome do campo "UsedSpaceMB"
                /// </summary>
                public const string CMP_USED_SPACE_MB = "UsedSpaceMB";

                /// <summary>
                /// Contém o nome do campo "UnusedSpaceMB"
                /// </summary>
                public const string CMP_UNUSED_SPACE_MB = "UnusedSpaceMB";

                /// <summary>
                /// Contém o nome do campo "Type"
                /// </summary>
                public const string CMP_TYPE = "Type";

                /// <summary>
                /// Contém o nome do campo "DBFileName"
                /// </summary>
                public const string CMP_DB_FILE_NAME = "DBFileName";
            }

            #endregion

            #region spSpaceUsed_Tables

            /// <summary>
            /// Classe que representa a stored procedure spSpaceUsed_Tables
            /// </summary>
            public struct spSpaceUsed_Tables
            {
                /// <summary>
                /// Nome da procedure
                /// </summary>
                public const string nome = "spSpaceUsed_Tables";

                /// <summary>
                /// Contém o nome do campo "TABLE_NAME"
                /// </summary>
                public const string CMP_TABLE_NAME = "TABLE_NAME";

                /// <summary>
                /// Contém o nome do campo "TABLE_ROWS"
                /// </summary>
                public const string CMP_TABLE_ROWS = "TABLE_ROWS";

                /// <summary>
                /// Contém o nome do campo "USED_MB"
                /// </summary>
                public const string CMP_USED_MB = "USED_MB";
            }

            #endregion

        }

    }
}
