/*
 * Describes database tables for the BD_SQL.Tabela container, with one nested class per table, each
 * deriving from Componentes.TabelaBase. Each constructor sets the inherited table name, key column
 * and related settings, and a nested CAMPOS struct lists the column names as constants so callers
 * never type them by hand. Ready-made SQL text sits in COMANDOS, Queries or loose constants. It
 * uses two placeholder styles: {0}/{1} slots filled into the text by string formatting before it
 * runs, and @name parameters bound when the command executes. Apart from the values the
 * constructors set, everything here is a compile-time constant, so no state is shared.
 */
namespace Alnolor.MGV7.Comuns
{
    public partial class BD_SQL
    {
        #region CLASSE TABELA
        public partial class Tabela
        {

            #region em desenvolvimento
            /// <summary>
            /// TABELA DE TRASAÇÕES DO BALANÇA FTP
            /// </summary>
            public partial class tbTransacoesBalFTP : Componentes.TabelaBase
            {
                #region CAMPOS

                /// <summary>
                /// Column names for the TRS_ transaction rows, plus TBF_ID. This part of the
                /// partial class holds only these constants, so each name must match the column in
                /// the database exactly.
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
                    public const string TRS_IMPRESSAO = "TRS_IMPRESSAO";

                }
                #endregion
            }
            #endregion

            #region DADOS ADICIONAIS FTP

            public class tbDadosAdicionaisFTP : Componentes.TabelaBase
            {
                /// <summary>
                /// Parameter names for the day, month and year that SQL_PESQUISA_DADOS_ADICIONAIS
                /// compares against DATEPART of DAF_DATA. To check a row dated the 5th of the 3rd
                /// month, a caller binds 5 to Dia, 3 to Mes and the four-digit year to Ano.
                /// </summary>
                public const string Ano = "@Ano";
                public const string Mes = "@mes";
                public const string Dia = "@dia";

                public tbDadosAdicionaisFTP()
                {
                    Nome = "tbDadosAdicionaisFTP";
                    Identity = CAMPOS.DAF_CODIGO;
                    // Assigned after Identity, so both hold DAF_CODIGO. Swapping the two lines
                    // would copy whatever Identity held before the assignment.
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                    XMLPesquisa = "";
                }


                #region CAMPOS

                /// <summary>
                /// DAF_REC_DEMANDA acts as a 0/1 processed flag in the commands below, and
                /// BAL_CODIGO is the value their {0} slot filters on.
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
                #region COMANDOS DE CONSULTA

                public struct COMANDOS
                {
                    /// <summary>
                    /// Counts rows that share sequence, type and scale code and fall on the same
                    /// calendar day, whatever the time of day. A result above zero means a matching
                    /// row already exists for that day.
                    /// </summary>
                    public const string SQL_PESQUISA_DADOS_ADICIONAIS = " select count(DAF_CODIGO) from tbDadosAdicionaisFTP where DAF_SEQUENCIAL = @DAF_SEQUENCIAL and DAF_TIPO = @DAF_TIPO and BAL_CODIGO = @BAL_CODIGO and DATEPART(DAY, daf_data) = @dia and DATEPART(MONTH, daf_data) = @mes and DATEPART(YEAR, daf_data) = @ano";

                    /// <summary>
                    /// Returns every unprocessed row (flag 0) for one scale code, filled in at {0}.
                    /// NOLOCK lets the read see rows whose insert has not yet committed.
                    /// </summary>
                    public const string SQL_DADOS_ADICIONAIS_PENDENTES = @"select * from tbDadosAdicionaisFTP (NOLOCK) where DAF_REC_DEMANDA = 0 AND BAL_CODIGO = {0}";

                    /// <summary>
                    /// Flips the flag from 0 to 1 for the same scale code. Run it after
                    /// SQL_DADOS_ADICIONAIS_PENDENTES has been read; if run first, the pending
                    /// query finds nothing for that scale.
                    /// </summary>
                    public const string SQL_MARCA_COMO_PROCESSADO = "update tbDadosAdicionaisFTP set DAF_REC_DEMANDA = 1 Where DAF_REC_DEMANDA = 0 and BAL_CODIGO = {0} ";

                    /// <summary>
                    /// Only rows already flagged 1 are purged. datediff(day) counts midnight
                    /// boundaries crossed, so a row stamped late on some day is removed from the
                    /// tenth day after it, even if fewer than 240 hours have passed.
                    /// </summary>
                    public const string SQL_DELETE = " delete tbDadosAdicionaisFTP where datediff(day, DAF_DATA, getdate()) >= 10 and DAF_REC_DEMANDA = 1";
                }
                #endregion
            };
            #endregion

            #region TABELA DE LOJAS DA REDE

            /// <summary>
            /// Armazena as lojas cadastradas no banco. Esta tabela é utilizada quando estamos operando no modo loja rede
            /// </summary>
            public class tbLojas : Componentes.TabelaBase
            {
                /// <summary>
                /// Comando que apaga todos os registros da tabela
                /// </summary>
                public const string QUERY_APAGA_TUDO = @"DELETE tblojas";

                /// <summary>
                /// Comando que retorna todos os registros da tabela
                /// </summary>
                public const string QUERY_SELECIONA_TUDO = @"Select * from tbLojas (NOLOCK) ";

                /// <summary>
                /// Comando que seleciona a loja cujo codigo foi passdado como parametro
                /// </summary>
                public const string QUERY_SELECIONA_POR_LOJA = @"Select * from tbLojas (NOLOCK) where loj_codigo = {0}";

                /// <summary>
                /// Deletes access-profile rows whose store code is no longer in tbLojas. If it runs
                /// after QUERY_APAGA_TUDO but before the stores are inserted again, the subquery is
                /// empty and every access-profile row goes.
                /// </summary>
                public const string QUERY_APAGA_LOJAS_PERFIL_ACESSO = @"DELETE tbAcessosLojaPerfil WHERE loj_codigo NOT IN (SELECT loj_codigo FROM tblojas)";

                /// <summary>
                /// IS NOT NULL still selects stores whose URL is an empty string. Unlike the other
                /// selects here, it has no NOLOCK hint.
                /// </summary>
                public const string QUERY_LOJAS_COM_WEBSERVICE = "Select * from tbLojas where LOJ_URL_WEB_SERVICE IS NOT NULL";

                /// <summary>
                /// COUNT(*) returns 0 when no store has LOJ_ATIVO = 1.
                /// </summary>
                public const string QUERY_TOTAL_LOJAS_ATIVAS = "SELECT COUNT(*) FROM dbo.tbLojas (NOLOCK) WHERE LOJ_ATIVO = 1";

                /// <summary>
                /// SUM returns NULL, not 0, when no store is active or every active store has a
                /// NULL count, so the reader of the result must handle a null value.
                /// </summary>
                public const string QUERY_TOTAL_BALANCAS_ATIVAS = "SELECT SUM(LOJ_QTD_BALANCAS) FROM dbo.tbLojas (NOLOCK) WHERE LOJ_ATIVO = 1";

                /// <summary>
                /// Adds one to the store's scale count. If LOJ_QTD_BALANCAS is NULL, NULL + 1 stays
                /// NULL in SQL, so the count never starts.
                /// </summary>
                public const string QUERY_INCREMENTA_QTD_BALANCAS = "UPDATE dbo.tbLojas SET LOJ_QTD_BALANCAS = LOJ_QTD_BALANCAS + 1 WHERE LOJ_CODIGO = {0}";

                /// <summary>
                /// The SQL sets no lower bound: on a count of 0 this stores -1.
                /// </summary>
                public const string QUERY_DECREMENTA_QTD_BALANCAS = "UPDATE dbo.tbLojas SET LOJ_QTD_BALANCAS = LOJ_QTD_BALANCAS - 1 WHERE LOJ_CODIGO = {0}";

                /// <summary>
                /// Slot {0} takes the new count and {1} the store code, the reverse of the order of
                /// the increment and decrement commands, which use {0} for the code.
                /// </summary>
                public const string QUERY_ATUALIZA_QTD_BALANCAS = "UPDATE dbo.tbLojas SET LOJ_QTD_BALANCAS = {0} WHERE LOJ_CODIGO = {1}";

                public tbLojas()
                {
                    Nome = "tbLojas";
                    Identity = CAMPOS.LOJ_CODIGO;
                    CampoCodigoTabela = Identity;
                    // Set to false here, while tbDadosAdicionaisFTP sets it to true. The value is
                    // passed to the base class as it is.
                    ChaveIdentity = false;
                    XMLPesquisa = "Não Há";
                }

                #region CAMPOS

                /// <summary>
                /// LOJ_ATIVO and LOJ_QTD_BALANCAS are the columns the totals and scale-count
                /// commands above read and write.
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
                    public const string LOJ_ATIVO = "LOJ_ATIVO";
                    public const string LOJ_QTD_BALANCAS = "LOJ_QTD_BALANCAS";
                    public const string LOJ_DIP_SEQUENCIAL = "LOJ_DIP_SEQUENCIAL";
                    public const string LOJ_CNPJ = "LOJ_CNPJ";
                }
                #endregion
            };
            #endregion

            #region TABELA DE OPÇÔES DE IGNORAR LEITURA DE ARQUIVOS TEXTO

            /// <summary>
            /// Table of per-configuration flags, keyed by OIG_CODIGO, with CFG_CODIGO and
            /// TPD_CODIGO identifying what each OIG_IGNORAR flag applies to.
            /// </summary>
            public class tbCfgOpcoesIgnorarArqTexto : Componentes.TabelaBase
            {
                public tbCfgOpcoesIgnorarArqTexto()
                {
                    Nome = "tbCfgOpcoesIgnorarArqTexto";
                    Identity = CAMPOS.OIG_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                    XMLPesquisa = "Não Há";
                }

                #region CAMPOS

                public struct CAMPOS
                {
                    public const string OIG_CODIGO = "OIG_CODIGO";
                    public const string CFG_CODIGO = "CFG_CODIGO";
                    public const string TPD_CODIGO = "TPD_CODIGO";
                    public const string OIG_IGNORAR = "OIG_IGNORAR";
                }
                #endregion

                #region QUERY
                /// <summary>
                /// Filters only on TPD_CODIGO, so every row with that TPD_CODIGO is updated, across
                /// all CFG_CODIGO values, not just one configuration.
                /// </summary>
                public const string SQL_ATUALIZA = "UPDATE tbCfgOpcoesIgnorarArqTexto SET OIG_IGNORAR = @OIG_IGNORAR WHERE TPD_CODIGO = @TPD_CODIGO";

                #endregion
            };
            #endregion

            #region TABELA DE VERSAO DE NUMERO BCO ETQ

            /// <summary>
            /// Holds NBE_VERSAO and NBE_DATA_ATUALIZACAO per NBE_CODIGO. Rows are changed only
            /// through QUERY_ATUALIZA_VERSAO_POR_LOJA below.
            /// </summary>
            public class tbNumeroBcoEtq : Componentes.TabelaBase
            {
                public tbNumeroBcoEtq()
                {
                    Nome = "tbNumeroBcoEtq";
                    Identity = CAMPOS.NBE_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                    XMLPesquisa = "Não Há";
                }

                #region CAMPOS
                public struct CAMPOS
                {
                    public const string NBE_VERSAO = "NBE_VERSAO";
                    public const string NBE_DATA_ATUALIZACAO = "NBE_DATA_ATUALIZACAO";
                    public const string NBE_CODIGO = "NBE_CODIGO";
                }

                /// <summary>
                /// Each member name equals the matching CAMPOS constant, so
                /// Column.NBE_VERSAO.ToString() yields "NBE_VERSAO". Renaming either one breaks
                /// that match.
                /// </summary>
                public enum Column { NBE_VERSAO, NBE_DATA_ATUALIZACAO, NBE_CODIGO }
                #endregion

                #region QUERY
                /// <summary>
                /// Updates one row by NBE_CODIGO. If no row has that code, nothing changes and no
                /// row is inserted.
                /// </summary>
                public const string QUERY_ATUALIZA_VERSAO_POR_LOJA = @"UPDATE tbNumeroBcoEtq SET NBE_VERSAO = @NBE_VERSAO, NBE_DATA_ATUALIZACAO = @NBE_DATA_ATUALIZACAO WHERE NBE_CODIGO = @NBE_CODIGO";

                #endregion
            };
            #endregion

            #region TABELA ORGÃO INSPECAO ESTADUAL

            public class tbCfgOrgaoInspecaoEstadual : Componentes.TabelaBase
            {
                #region QUERY
                /// <summary>
                /// Has no WHERE clause, so it empties the whole table.
                /// </summary>
                public const string QUERY_EXCLUI_TODOS_REGISTROS = "DELETE  tbCfgOrgaoInspecaoEstadual";

                #endregion
                public tbCfgOrgaoInspecaoEstadual()
                {
                    Nome = "tbCfgOrgaoInspecaoEstadual";
                    Identity = CAMPOS.OIE_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                    XMLPesquisa = "Não Há";
                }

                #region CAMPOS COLUNAS
                /// <summary>
                /// The IMG_COD_ constants come in three groups of three, for PEIXARIA, ACOUGUE and
                /// DELI. Each group pairs with one DPT_CODIGO_ column below, so adding a section
                /// means adding four columns.
                /// </summary>
                public struct CAMPOS
                {
                    public const string OIE_CODIGO = "OIE_CODIGO";
                    public const string OIE_DADOS = "OIE_DADOS";
                    public const string OIE_NUMERO_LINHAS = "OIE_NUMERO_LINHAS";

                    //PEIXARIA
                    public const string IMG_COD_GENERICA_PEIXARIA = "IMG_COD_GENERICA_PEIXARIA";
                    public const string IMG_COD_INSPECIONADO_PEIXARIA = "IMG_COD_INSPECIONADO_PEIXARIA";
                    public const string IMG_COD_REINSPECIONADO_PEIXARIA = "IMG_COD_REINSPECIONADO_PEIXARIA";

                    //ACOUGUE
                    public const string IMG_COD_GENERICA_ACOUGUE = "IMG_COD_GENERICA_ACOUGUE";
                    public const string IMG_COD_INSPECIONADO_ACOUGUE = "IMG_COD_INSPECIONADO_ACOUGUE";
                    public const string IMG_COD_REINSPECIONADO_ACOUGUE = "IMG_COD_REINSPECIONADO_ACOUGUE";

                    //DELI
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
            };
            #endregion

            #region TABELA DE FAMILIA REGISTROS
            public class tbFamiliaRegistro : Componentes.TabelaBase
            {
                #region QUERY
                /// <summary>
                /// Has no WHERE clause, so it removes every row.
                /// </summary>
                public const string QUERY_EXCLUI_TODOS_REGISTROS = "DELETE  tbFamiliaRegistro";

                #endregion

                #region CONSTRUTOR
                public tbFamiliaRegistro()
                {
                    Nome = "tbFamiliaRegistro";
                    Identity = CAMPOS.FAR_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                    // The only table here whose XMLPesquisa names an .xml file. The others set the
                    // literal "Não Há", an empty string, or nothing.
                    XMLPesquisa = "XMLFamiliaRegistro.xml";
                }

                #endregion

                #region CAMPOS COLUNAS
                public struct CAMPOS
                {
                    public const string FAR_CODIGO = "FAR_CODIGO";
                    public const string FAR_FAMILIA_PRODUTO = "FAR_FAMILIA_PRODUTO";
                    public const string FAR_NUM_REGISTRO = "FAR_NUM_REGISTRO";
                    public const string FAR_IMPRIME_ROTULO = "FAR_IMPRIME_ROTULO";
                    public const string FAR_DATA = "FAR_DATA";

                    /// <summary>
                    /// FAR_LINHA2 is listed apart from the other columns but is used the same way,
                    /// as a plain column name.
                    /// </summary>
                    public const string FAR_LINHA2 = "FAR_LINHA2";
                }
                #endregion
            };
            #endregion

            #region TABELA DE LOG DE CARGA REMOTA
            public class tbLogCargaRemotaTCP : Componentes.TabelaBase
            {
                // Column names as 047 LogCargaRemotaTCPNegocio reads them off its SQLObj.
                public string ID { get { return CAMPOS.LCR_ID; } }
                /// <summary>
                /// These properties return the CAMPOS constants, so an instance of the table
                /// exposes its column names. A value is read here only if it is changed in CAMPOS.
                /// </summary>
                public string Balanca { get { return CAMPOS.LCR_BALANCA; } }
                public string HandleComunicacao { get { return CAMPOS.LCR_COMUNICAO_HANDLE; } }
                public string Descricao { get { return CAMPOS.LCR_DESCRICAO; } }
                public string Data { get { return CAMPOS.LCR_DATA; } }
                public string Tipo { get { return CAMPOS.LCR_TIPO; } }
                public string Depto { get { return CAMPOS.LCR_DEPTO; } }

                #region QUERY
                public const string FILTRO_QTDE = "@qtde";
                public const string FILTRO_DT_INI = "@inicio";
                public const string FILTRO_DT_FIM = "@fim";
                public const string COL_LOG_SEM_CRIPTO = "LOG_SEM_CRIPTO";
                #endregion

                #region CONSTRUTOR
                public tbLogCargaRemotaTCP()
                {
                    Nome = "tbLogCargaRemotaTCP";
                    Identity = CAMPOS.LCR_ID;
                    CampoCodigoTabela = Identity;
                    // No XMLPesquisa is assigned here, so it keeps whatever value the base class
                    // gives it.
                    ChaveIdentity = true;
                }

                #endregion

                #region CAMPOS COLUNAS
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

                #region COMANDOS
                public struct COMANDOS
                {
                    /// <summary>
                    /// getdate()-7 subtracts seven days from the current date and time, so rows
                    /// older than exactly 168 hours are deleted. Unlike datediff(day), the time of
                    /// day counts here.
                    /// </summary>
                    public const string APAGA_LOG = "DELETE tbLogCargaRemotaTCP WHERE LCR_DATA < getdate()-7";
                    /// <summary>
                    /// Slot {0} takes a comma-separated list of LCR_TIPO values; for example "1,2"
                    /// yields IN (1,2). Ordering by LCR_DATA descending with TOP 1 returns the
                    /// newest matching row for the handle, or no row at all.
                    /// </summary>
                    public const string ULTIMO_LOG = @"SELECT TOP 1 * FROM tbLogCargaRemotaTCP with (nolock) WHERE LCR_TIPO IN ({0}) AND LCR_COMUNICAO_HANDLE = @LCR_COMUNICAO_HANDLE ORDER BY LCR_DATA DESC";
                    /// <summary>
                    /// Uses the same {0} list and handle filter as ULTIMO_LOG, and returns the
                    /// count in a column aliased QTDREG.
                    /// </summary>
                    public const string QTD_REGISTROS = @"SELECT COUNT(*) AS QTDREG FROM tbLogCargaRemotaTCP with (nolock) WHERE LCR_TIPO IN ({0}) AND LCR_COMUNICAO_HANDLE = @LCR_COMUNICAO_HANDLE ";
                    public const string CONSULTA_LOG = @"set dateformat dmy; select top {0} * from  tbLogCargaRemotaTCP with (nolock) where (LCR_TIPO not in (1,2,4))  and CAST(datediff(d,0,LCR_DATA) as datetime) between @inicio and @fim  ORDER BY LCR_DATA DESC ";
                    /// <summary>
                    /// Picks the newest row of type 1 or 2 by LCR_ID rather than by LCR_DATA, and
                    /// returns only its LCR_BALANCA.
                    /// </summary>
                    public const string CONSULTA_BAL_LOG = @"select top 1 LCR_BALANCA from tbLogCargaRemotaTCP where (LCR_TIPO between 1 and 2) order by lcr_id desc";
                }

                #endregion
            };
            #endregion

            #region TABELA DE LOG DE MENSAGENS das balancas novas
            /// <summary>
            /// Log table keyed by LTCP_CODIGO. Each row can hold both LTCP_MSG_ORIGINAL and
            /// LTCP_MSG_TRATADA, along with the scale code, op code, module, type, reference and
            /// IP.
            /// </summary>
            public class tbLogMsgTCP : Componentes.TabelaBase
            {
                #region CONSTRUTOR
                public tbLogMsgTCP()
                {
                    Nome = "tbLogMsgTCP";
                    Identity = CAMPOS.LTCP_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                    XMLPesquisa = "Não Há";
                }

                #endregion

                #region CAMPOS COLUNAS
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
            };
            #endregion

            #region TABELA CONFIGURAÇOES DE IDENTIFICAÇÃO NUTRICIONAL
            /// <summary>
            /// Table whose IMG_CODIGO feeds SQL_ALTERA_IMG_ITENS. CIN_ATIVO is stored but is not
            /// read by that command.
            /// </summary>
            public class tbCfgIN : Componentes.TabelaBase
            {
                #region CONSTRUTOR
                public tbCfgIN()
                {
                    Nome = "tbCfgIN";
                    Identity = CAMPOS.CIN_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                    XMLPesquisa = "Não Há";
                }

                #endregion

                #region CAMPOS COLUNAS
                public struct CAMPOS
                {
                    public const string CIN_CODIGO = "CIN_CODIGO";
                    public const string IMG_CODIGO = "IMG_CODIGO";
                    public const string CIN_ATIVO = "CIN_ATIVO";
                }
                #endregion

                #region COMANDOS
                public struct COMANDOS
                {
                    public const string SQL_ALTERA_IMG_ITENS = @"declare @codigoImg int
                                         set @codigoImg = (select top 1 tbcfgIN.IMG_CODIGO from tbcfgIN);            
                                         update tbItens set IMG_CODIGO = @codigoImg
                                         where tbitens.IN_CODIGO is not null";
                }

                #endregion
            };
            #endregion

            #region TABELA DE IMPORTACAOES PELO WEB SERVICE
            public class tbImportacaoWs : Componentes.TabelaBase
            {
                #region CONSTRUTOR
                public tbImportacaoWs()
                {
                    Nome = "tbImportacaoWs";
                    Identity = CAMPOS.IMP_SEQUENCIAL;
                    // The order of these assignments only matters in that CampoCodigoTabela must
                    // come after Identity, so that it picks up IMP_SEQUENCIAL.
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #endregion

                #region CAMPOS COLUNAS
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

                #region STRUCT

                public struct Queries
                {
                    public struct CancelaImportacoes
                    {
                        public const string QUERY = @"UPDATE 
                            TBIMPORTACAOWS 
                        SET 
                            IMP_STATUS = @IMP_STATUS_CANCELADO,
                            IMP_DATA_FINAL = GETDATE() 
                        WHERE 
                            LOJA_ID = @LOJA_ID
                            AND IMP_STATUS = @IMP_STATUS";

                        public struct Parameters
                        {
                            public const string IMP_STATUS_CANCELADO = "@IMP_STATUS_CANCELADO";
                            public const string LOJA_ID = "@LOJA_ID";
                            public const string IMP_STATUS = "@IMP_STATUS";
                        }
                    }

                    public struct SalvaDiretorioDeImportacao
                    {
                        /// <summary>
                        /// Overwrites the directory of one import row, found by IMP_SEQUENCIAL.
                        /// </summary>
                        public const string QUERY = "UPDATE tbImportacaoWs SET IMP_DIRETORIO = @IMP_DIRETORIO WHERE IMP_SEQUENCIAL = @IMP_SEQUENCIAL";

                        public struct Parameters
                        {
                            public const string IMP_DIRETORIO = "@IMP_DIRETORIO";
                            public const string IMP_SEQUENCIAL = "@IMP_SEQUENCIAL";
                        }
                    }

                    public struct SalvaMetodosChamados
                    {
                        public const string QUERY = "UPDATE tbImportacaoWs SET IMP_CHAMADAS = IMP_CHAMADAS + ' ; ' + @IMP_CHAMADAS WHERE IMP_SEQUENCIAL = @IMP_SEQUENCIAL";

                        public struct Parameters
                        {
                            public const string IMP_CHAMADAS = "@IMP_CHAMADAS";
                            public const string IMP_SEQUENCIAL = "@IMP_SEQUENCIAL";
                        }
                    }
                }

                #endregion
            };
            #endregion

            #region TABELA DE CONTOLE DE ATUALIZAÇÃO DE SERVICOS MAES
            /// <summary>
            /// Table keyed by MNS_CODIGO that records, per station, service and task, a situation
            /// and the time of the last update.
            /// </summary>
            public class tbMonitorServico : Componentes.TabelaBase
            {
                #region CONSTRUTOR
                public tbMonitorServico()
                {
                    Nome = "tbMonitorServico";
                    Identity = CAMPOS.MNS_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                    XMLPesquisa = "Não Há";
                }

                #endregion

                #region CAMPOS COLUNAS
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

                #region COMANDOS
                public struct COMANDOS
                {
                    /// <summary>
                    /// Station, service name and task are matched together, so one row is expected
                    /// per combination. The caller decides whether to insert or update based on
                    /// what this returns.
                    /// </summary>
                    public const string SQL_PESQUISA_SERVICO_NA_ESTACAO = "select * from tbMonitorServico where MNS_ESTACAO = @MNS_ESTACAO and MNS_NOME_SERVICO = @MNS_NOME_SERVICO and  MNS_TAREFA = @MNS_TAREFA";
                }

                #endregion
            };
            #endregion

            #region TABELA DE CONTROLE DE ITENS DESATIVADOS PARA UMA BALANCA

            /// <summary>
            /// A row in this table marks one item as deactivated for one scale. The absence of a
            /// row means the item is active on that scale.
            /// </summary>
            public class tbBalItemDesativado : Componentes.TabelaBase
            {
                #region CONSTRUTOR
                public tbBalItemDesativado()
                {
                    Nome = "tbBalItemDesativado";
                    Identity = CAMPOS.BID_CODIGO;
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #endregion

                #region CAMPOS COLUNAS
                public struct CAMPOS
                {
                    public const string BID_CODIGO = "BID_CODIGO";
                    /// <summary>
                    /// The constant's name is ITN_CODGIO, but its value is the column ITN_CODIGO,
                    /// which the commands below filter on.
                    /// </summary>
                    public const string ITN_CODGIO = "ITN_CODIGO";
                    public const string BAL_CODIGO = "BAL_CODIGO";
                }

                #endregion

                #region COMANDOS
                public struct COMANDOS
                {
                    /// <summary>
                    /// Activating an item means deleting its row for that scale; {0} takes the item
                    /// code and {1} the scale code.
                    /// </summary>
                    public const string SQL_ATIVA_ITEM =
                        "delete tbBalItemDesativado where itn_codigo = {0} and bal_codigo = {1}";

                    /// <summary>
                    /// Removes the item's rows for every scale at once, making it active
                    /// everywhere.
                    /// </summary>
                    public const string SQL_APAGA_TODAS_BALANCAS_DO_ITEM =
                        "delete tbBalItemDesativado where itn_codigo = {0}";

                    public const string SQL_SELECIONA_POR_ITEM =
                        "select * from tbBalItemDesativado where itn_codigo = @Itn_codigo";

                    public const string SQL_SELECIONA_POR_ITEM_E_POR_BALANCA =
                        "select * from tbBalItemDesativado where itn_codigo = @Itn_codigo and bal_codigo = @bal_codigo";
                }
                #endregion
            };
            #endregion

            #region TABELA DE RELACAO TIPO DE BALANCA E IDIOMA

            /// <summary>
            /// Tabela que determina os idiomas que uma etiqueta pode ser impressa para um tipo de balança
            /// </summary>
            public class tbIdiomaTipoBalanca : Componentes.TabelaBase
            {
                /// <summary>
                /// NomeTabela equals the Nome set in the constructor, so the name is available
                /// without creating an instance.
                /// </summary>
                public const string NomeTabela = "tbIdiomaTipoBalanca";
                /// <summary>
                /// Lists the same three columns as CAMPOS, in the same order, as enum members.
                /// </summary>
                public enum Campos
                {
                    ITB_CODIGO,
                    TPB_CODIGO,
                    IDM_CODIGO
                }

                #region CONSTRUTOR
                public tbIdiomaTipoBalanca()
                {
                    Nome = "tbIdiomaTipoBalanca";
                    Identity = CAMPOS.ITB_CODIGO;
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #endregion

                #region CAMPOS COLUNAS
                public struct CAMPOS
                {
                    public const string ITB_CODIGO = "ITB_CODIGO";
                    public const string TPB_CODIGO = "TPB_CODIGO";
                    public const string IDM_CODIGO = "IDM_CODIGO";
                }
                #endregion

                #region COMANDOS
                public struct COMANDOS
                {
                    /// <summary>
                    /// To replace the languages of a scale type, run this delete first and then one
                    /// SQL_INSERE_POR_TIPO_DE_BALANCA per language. Running it after the inserts
                    /// would delete the rows just added.
                    /// </summary>
                    public const string SQL_APAGA_POR_TIPO_DE_BALANCA = "DELETE tbIdiomaTipoBalanca WHERE TPB_CODIGO = @TPB_CODIGO";

                    /// <summary>
                    /// Lists only IDM_CODIGO and TPB_CODIGO, leaving ITB_CODIGO to be supplied by
                    /// the database.
                    /// </summary>
                    public const string SQL_INSERE_POR_TIPO_DE_BALANCA = "INSERT INTO  tbIdiomaTipoBalanca (IDM_CODIGO, TPB_CODIGO) VALUES (@IDM_CODIGO, @TPB_CODIGO)";

                    public const string SQL_SELECIONA_POR_TIPO_DE_BALANCA = "SELECT * FROM tbIdiomaTipoBalanca  WHERE TPB_CODIGO = @TPB_CODIGO";
                }

                #endregion
            };
            #endregion

            #region TABELA DE NOMES RESTRIDOS

            public class tbNomeRestrito : Componentes.TabelaBase
            {
                #region CONSTRUTOR

                public tbNomeRestrito()
                {
                    // This Nome is all lowercase, unlike the other tables, and is passed to the
                    // base class as it is.
                    Nome = "tbnomerestrito";
                    Identity = CAMPOS.NRE_CODIGO;
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #endregion

                #region CAMPOS COLUNAS

                /// <summary>
                /// Each name row carries NRE_DATA and a PSU_CODIGO alongside its NRE_CODIGO key.
                /// </summary>
                public struct CAMPOS
                {
                    public const string NRE_CODIGO = "NRE_CODIGO";
                    public const string NRE_NOME = "NRE_NOME";
                    public const string NRE_DATA = "NRE_DATA";
                    public const string PSU_CODIGO = "PSU_CODIGO";
                }

                #endregion

            };

            #endregion

            #region TABELA DE CONFIGURAÇÃO DA LOJA PRINCIPAL

            /// <summary>
            /// Tabela que armazena as configurações da loja principal
            /// </summary>
            public class tbConfiguracaoLojaPrincipal : Componentes.TabelaBase
            {

                #region CONSTRUTOR

                public tbConfiguracaoLojaPrincipal()
                {
                    Nome = "tbConfiguracaoLojaPrincipal";
                    Identity = CAMPOS.CLP_CODIGO;
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #endregion
                #region CAMPOS COLUNAS
                /// <summary>
                /// CLP_ rows hold the replication switches, intervals, simultaneity and e-mail
                /// flags for one main store, found through LOJ_CODIGO. The stores it replicates to
                /// are listed in tbLojasReplicacao through CLP_CODIGO.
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
                    public const string CLP_CAMPOS_REPLICAR = "CLP_CAMPOS_REPLICAR";
                }
                #endregion

                #region COMANDOS
                public struct COMANDOS
                {
                    public const string SELECIONA_LOJAS_REPLICADAS_POR_COD_LOJA =
                        "SELECT tbLojas.* FROM tbLojasReplicacao  INNER JOIN tbConfiguracaoLojaPrincipal ON tbLojasReplicacao.CLP_CODIGO = tbConfiguracaoLojaPrincipal.CLP_CODIGO INNER JOIN tbLojas ON tbLojasReplicacao.LOJ_CODIGO = tbLojas.LOJ_CODIGO WHERE tbConfiguracaoLojaPrincipal.LOJ_CODIGO = @LOJ_CODIGO";

                    public const string
                        SELECIONA_LOJAS_REPLICACAO_POR_CONFIGURACAO =
                            "SELECT tbLojas.* FROM tbLojasReplicacao  INNER JOIN tbConfiguracaoLojaPrincipal ON tbLojasReplicacao.CLP_CODIGO = tbConfiguracaoLojaPrincipal.CLP_CODIGO INNER JOIN tbLojas ON tbLojasReplicacao.LOJ_CODIGO = tbLojas.LOJ_CODIGO WHERE tbConfiguracaoLojaPrincipal.CLP_CODIGO = @CLP_CODIGO";
                }
                #endregion

            };

            #endregion

            #region TABELA DE CONFIGURAÇÃO DAS LOJAS QUE SERÃO REPLICADAS

            /// <summary>
            /// Tabela que armazena as configurações da lojas replicadas
            /// </summary>
            public class tbLojasReplicacao : Componentes.TabelaBase
            {


                #region CONSTRUTOR

                public tbLojasReplicacao()
                {
                    Nome = "tbLojasReplicacao";
                    Identity = CAMPOS.LJR_CODIGO;
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #endregion

                #region CAMPOS COLUNAS
                /// <summary>
                /// Each row links one configuration (CLP_CODIGO) to one target store (LOJ_CODIGO)
                /// under its own LJR_CODIGO key.
                /// </summary>
                public struct CAMPOS
                {
                    public const string LJR_CODIGO = "LJR_CODIGO";
                    public const string CLP_CODIGO = "CLP_CODIGO";
                    public const string LOJ_CODIGO = "LOJ_CODIGO";
                }
                #endregion

                #region COMANDOS
                public struct COMANDOS
                {
                    /// <summary>
                    /// Removes all store links of one configuration. Running it and then inserting
                    /// the chosen stores again replaces the whole set.
                    /// </summary>
                    public const string SQL_APAGA_POR_CONFIGURACAO_DA_LOJA_PRINCIPAL = "DELETE tbLojasReplicacao WHERE CLP_CODIGO = @CLP_CODIGO";
                }
                #endregion

            };

            #endregion

            #region TABELA DE CONFIGURAÇÃO DA CONTINGENCIA DE REDE

            /// <summary>
            /// Tabela que armazena as configurações de contingencia de rede
            /// </summary>
            public class tbConfiguracaoContingenciaRede : Componentes.TabelaBase
            {

                #region CONSTRUTOR

                public tbConfiguracaoContingenciaRede()
                {
                    Nome = "tbConfiguracaoContingenciaRede";
                    Identity = CAMPOS.CCR_CODIGO;
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #endregion
                #region CAMPOS COLUNAS
                /// <summary>
                /// The CCR_ columns repeat the simultaneity, notification, e-mail and interval-type
                /// settings found among the CLP_ columns of tbConfiguracaoLojaPrincipal, without
                /// the store and replication switches.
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

            };

            #endregion

            #region TABELA DE CONTROLE DE SERVICO DE SINCRONIZAÇÃO

            /// <summary>
            /// Tabela que armazena os registros do serviço de sincronização
            /// </summary>
            public partial class tbPedidoSincronizacaoDetalhe : Componentes.TabelaBase
            {

                #region CONSTRUTOR

                public tbPedidoSincronizacaoDetalhe()
                {
                    Nome = "tbPedidoSincronizacaoDetalhe";
                    Identity = CAMPOS.PSD_SEQUENCIAL;
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #endregion

                #region CAMPOS COLUNAS
                /// <summary>
                /// Each row ties a PSC_SEQUENCIAL to one store (LOJ_CODIGO) and records an attempt
                /// number, a percentage, a message and the time of its last update.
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

            };

            #endregion

        }
        #endregion
    }
}
