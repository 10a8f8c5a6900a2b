/*
 * Holds SQL text and column-name constants for a SQL Server database, grouped by table: scale
 * transactions, raw transaction payloads, item and scale association tables, tares, extra-field
 * tables, monitor settings, language and Izix conversation sessions. Each nested class extends
 * TabelaBase. Most of them set, in their constructor, the table name, the key column and whether
 * that key is identity-generated. Callers use the CAMPOS names as column keys and run the query
 * strings. Queries take values in one of two ways: positional {n} slots that are filled into the
 * text before it runs, or @-named command parameters that must be bound under exactly those names.
 */
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Responsável por armazenar as strings sql 
    /// assim facilitando a manutenção
    /// </summary>    
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            #region Nova classe de transações





            public partial class tbTransacoesBalanca : TabelaBase
            {
                /// <summary>
                /// Column names of tbTransacoesBalanca; each constant's value equals its name, so a
                /// rename here changes the column that callers read or write.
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
                    public const string ITN_TIPO = "ITN_TIPO";
                    public const string TRB_MODO_QUEBRA = "TRB_MODO_QUEBRA";
                    public const string TRB_DATA_EXPORTACAO_API = "TRB_DATA_EXPORTACAO_API";
                    public const string TRB_NUMERO_COMANDA_BAL = "TRB_NUMERO_COMANDA_BAL";
                    public const string COM_CODIGO = "COM_CODIGO";
                }

                /// <summary>
                /// Clears TRB_DATA_ULTIMA_EXPORTACAO for several rows at once; the {0} slot sits
                /// inside IN (...), so it must hold a comma-separated list of TRB_SEQUENCIAL values
                /// such as 12, 15, 20, and an empty slot makes invalid SQL. The API filters below
                /// test TRB_DATA_EXPORTACAO_API, a different column, so clearing this date does not
                /// return rows to them.
                /// </summary>
                public static string QueryDesMarcaTransacoesComoExportadas
                {
                    get
                    {
                        return "update tbTransacoesBalanca set TRB_DATA_ULTIMA_EXPORTACAO = null where TRB_SEQUENCIAL in ({0})";
                    }
                }

                /// <summary>
                /// Stamps TRB_DATA_EXPORTACAO_API with the server clock for a single transaction;
                /// once it is set, the row no longer matches any of the Seleciona... queries in
                /// COMANDOS, which require that column to be NULL.
                /// </summary>
                public static string QueryMarcaTransacoesComoExportadasPelaAPI
                {
                    get
                    {
                        return "update tbTransacoesBalanca set TRB_DATA_EXPORTACAO_API = getDate() where TRB_SEQUENCIAL = {0}";
                    }
                }


                /// <summary>
                /// The leading set dateformat dmy makes SQL Server read the quoted {0} date as
                /// day/month/year, so {0} must be formatted that way. {1} is the new
                /// trb_tag_situacao, and the row is found by the pair {2} TRB_SEQUENCIA_BAL and {3}
                /// BAL_CODIGO rather than by TRB_SEQUENCIAL. Every row matching that pair is
                /// updated.
                /// </summary>
                public static string QueryAtualizaSituacaoPelaImportacao
                {
                    get
                    {
                        return "set dateformat dmy; update tbTransacoesBalanca set TRB_DATA_BAIXA_TRANSACAO = '{0}', trb_tag_situacao = {1}   where TRB_SEQUENCIA_BAL = {2} and BAL_CODIGO = {3}";
                    }
                }


                /// <summary>
                /// Several rows may share a TRB_SEQUENCIA_BAL and BAL_CODIGO pair. The descending
                /// order with top 1 returns only the one with the highest TRB_SEQUENCIAL; no match
                /// gives an empty result.
                /// </summary>
                public static string QueryRetornaSequencialTransacaoParaValidade
                {
                    get
                    {
                        return "select top 1 TRB_SEQUENCIAL from tbTransacoesBalanca where TRB_SEQUENCIA_BAL = {0} and BAL_CODIGO = {1} order by TRB_SEQUENCIAL desc";
                    }
                }

                /// <summary>
                /// Sets TRB_DATA_BAIXA_TRANSACAO to the server's current time for one
                /// TRB_SEQUENCIAL. This differs from QueryAtualizaSituacaoPelaImportacao, which
                /// writes a date supplied by the caller.
                /// </summary>
                public static string QueryAtualizaDataBaixaTransacao
                {
                    get
                    {
                        return "update tbTransacoesBalanca set TRB_DATA_BAIXA_TRANSACAO = getDate()  where TRB_SEQUENCIAL = {0}";
                    }
                }

                /// <summary>
                /// SQL for tbTransacoesBalanca that the properties above do not cover; a mix of
                /// @-parameter and {n}-slot statements.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Lists transactions still flagged TRB_CKOUT_EXPERT = 0, adding the operator's
                    /// OPE_OPERADOR. Because the join is INNER, a transaction whose OPE_CODIGO has
                    /// no tbOperador row is left out, and so it is never marked by the update
                    /// below.
                    /// </summary>
                    public const string QuerySelecionaTransacoesPendentesCheckOutExpert = "SELECT TB.* , OP.OPE_OPERADOR FROM tbTransacoesBalanca TB INNER JOIN tbOperador OP ON TB.OPE_CODIGO = OP.OPE_CODIGO WHERE TRB_CKOUT_EXPERT = 0";

                    /// <summary>
                    /// Pairs with the select above: each transaction it returned is marked 1 by
                    /// TRB_SEQUENCIAL, so the next select skips it.
                    /// </summary>
                    public const string QueryUpdateTransacoesCheckOutExpert = "UPDATE tbTransacoesBalanca SET TRB_CKOUT_EXPERT = 1 WHERE TRB_SEQUENCIAL = @TRB_SEQUENCIAL";

                    public const string ApagaTransacoesPorData = "DELETE FROM TBTRANSACOESBALANCA WHERE TRB_DATA <= @TRB_DATA";

                    /// <summary>
                    /// Counts rows dated before three calendar months back from the server clock. A
                    /// count above zero means the table holds transactions older than that window.
                    /// </summary>
                    public const string QueryVerificaTransacoesAntigasNoBanco = "SELECT COUNT(*) FROM tbTransacoesBalanca WHERE TRB_DATA < DATEADD(MONTH, -3, GETDATE())";

                    /// <summary>
                    /// The {0} slot comes right after WHERE and before the fixed condition. It must
                    /// be empty, or a predicate followed by AND or OR such as TRB_DATA &lt;= '...'
                    /// AND; with an empty slot every TRB_MODO_QUEBRA = 1 row is deleted.
                    /// </summary>
                    public const string ApagaTransacoesModoQuebra = " DELETE FROM TBTRANSACOESBALANCA WHERE {0} TRB_MODO_QUEBRA = 1";

                    /// <summary>
                    /// The {0} slot is placed between SELECT and the column list, so it can hold a
                    /// row limit such as TOP 100 or be left empty. NOLOCK reads without shared
                    /// locks and may return uncommitted rows. The LEFT JOIN keeps transactions
                    /// without an operator row, with OPE_OPERADOR and OPE_NOME as NULL.
                    /// </summary>
                    public const string SelecionaTodasTranscTodosTipos = "SELECT {0} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO Where TRB_DATA_EXPORTACAO_API  IS NULL  ";

                    /// <summary>
                    /// Same shape as the query above, limited to TRB_MODO_QUEBRA = 1. Rows with a
                    /// NULL TRB_MODO_QUEBRA match neither this query nor the = 0 variant; only
                    /// SelecionaTodasTranscTodosTipos returns them.
                    /// </summary>
                    public const string SelecionaTodasTranscTipoModoQuebra = "SELECT {0} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO WHERE TRB_MODO_QUEBRA = 1 AND TRB_DATA_EXPORTACAO_API IS NULL ";

                    public const string SelecionaTodasTranscTipoTransacoes = "SELECT {0} TRB.*,OPE.OPE_OPERADOR, OPE.OPE_NOME FROM tbTransacoesBalanca TRB(NOLOCK) LEFT JOIN tbOperador OPE ON TRB.OPE_CODIGO = OPE.OPE_CODIGO WHERE TRB_MODO_QUEBRA = 0 AND TRB_DATA_EXPORTACAO_API IS NULL ";

                    /// <summary>
                    /// Counts transactions of comanda {0} whose situation is not the value that
                    /// CancelaTransacoesComanda writes. After that cancel runs, the count drops to
                    /// zero. Rows with a NULL TRB_TAG_SITUACAO are not counted either, since
                    /// &lt;&gt; never matches NULL.
                    /// </summary>
                    public const string VerificaExisteTransacaoComanda = "select COUNT(*) from tbTransacoesBalanca(NoLock) where COM_CODIGO = {0} and TRB_TAG_SITUACAO <> 114604 ";

                    /// <summary>
                    /// Writes the same situation value that VerificaExisteTransacaoComanda
                    /// excludes, to every transaction of comanda {0}, whatever its current state.
                    /// </summary>
                    public const string CancelaTransacoesComanda = "Update tbTransacoesBalanca set TRB_TAG_SITUACAO = 114604 where COM_CODIGO = {0}";

                    public const string ConsultaPeriodoTransacoes = "SELECT COUNT(*) FROM tbTransacoesBalanca WHERE TRB_DATA < @TRB_DATA";
                }
            }
            #endregion


            /// <summary>
            /// Raw transaction payloads (PRIRALIX_DADO_ORIGINAL), kept until they are sent or
            /// expire.
            /// </summary>
            public class tbTransacoesBalRaw : TabelaBase
            {
                public struct CAMPOS
                {
                    public const string PRIRALIX_CODIGO = "PRIRALIX_CODIGO";
                    public const string PRIRALIX_DADO_ORIGINAL = "PRIRALIX_DADO_ORIGINAL";
                    public const string PRIRALIX_DATA = "PRIRALIX_DATA";
                    public const string PRIRALIX_ENVIADO_GLOBAL = "PRIRALIX_ENVIADO_GLOBAL";
                }

                /// <summary>
                /// Only unsent rows (flag 0) are returned, newest PRIRALIX_DATA first.
                /// </summary>
                public const string QUERY_SELECIONA_TRANSACOES_PENDENTES_ENVIO = "SELECT * FROM tbTransacoesBalRaw WHERE PRIRALIX_ENVIADO_GLOBAL = 0 ORDER BY PRIRALIX_DATA DESC";
                /// <summary>
                /// A row goes if it is sent, or if it is 10 or more day boundaries old even when
                /// unsent. For example, a row dated day 1 is removed once GETDATE reaches day 11,
                /// because DATEDIFF gives 10.
                /// </summary>
                public const string QUERY_EXCLUI_TRANSACOES_ENVIADAS = "DELETE tbTransacoesBalRaw WHERE PRIRALIX_ENVIADO_GLOBAL = 1  OR DATEDIFF(DAY, PRIRALIX_DATA, GETDATE()) >= 10";

                /// <summary>
                /// PRIRALIX_CODIGO is an identity key, so the database assigns it when a row is
                /// inserted.
                /// </summary>
                public tbTransacoesBalRaw()
                {
                    Nome = "tbTransacoesBalRaw";
                    Identity = "PRIRALIX_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;

                }
            }
            /// <summary>
            /// Classe para controlar os departamentos da balança.
            /// </summary>
            public class tbDeptosBalanca : TabelaBase
            {
                /// <summary>
                /// Link rows between a scale (BAL_CODIGO) and a department (DPT_CODIGO). The
                /// constant named BAL_CODGIO still holds the column name BAL_CODIGO.
                /// </summary>
                public struct CAMPOS
                {
                    public const string DPB_CODIGO = "DPB_CODIGO";
                    public const string BAL_CODGIO = "BAL_CODIGO";
                    public const string DPT_CODIGO = "DPT_CODIGO";
                }

                /// <summary>
                /// Has no WHERE, so it empties the link table for all scales;
                /// QueryApagaTodosDeptosBalanca limits the delete to one scale through {0}.
                /// </summary>
                public const string QueryApagaTudo = "delete tbDeptosBalanca";
                public const string QueryApagaTodosDeptosBalanca = "delete tbDeptosBalanca where bal_codigo = {0}";
                public const string QuerySelecionaPorBalanca = "select * from tbDeptosBalanca where bal_codigo = @bal_codigo";

                public tbDeptosBalanca()
                {
                    Nome = "tbDeptosBalanca";
                    Identity = "DPB_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;

                }

            }
            /// <summary>
            /// Classe para controlar os departamentos do item.
            /// </summary>
            public class tbDeptosItem : TabelaBase
            {
                /// <summary>
                /// Link rows between an item (ITN_CODIGO) and a department. The ITN_CODGIO constant
                /// holds the column name ITN_CODIGO.
                /// </summary>
                public struct CAMPOS
                {
                    public const string DPI_CODIGO = "DPI_CODIGO";
                    public const string ITN_CODGIO = "ITN_CODIGO";
                    public const string DPT_CODIGO = "DPT_CODIGO";
                }

                /// <summary>
                /// Removes all department links of item {0}, whichever department they point to.
                /// </summary>
                public const string QueryApagaTodosDeptosItem = "delete tbDeptosItem where itn_codigo = {0}";
                public const string QuerySelecionaPorItem = "select * from tbDeptosItem where itn_codigo = @Itn_codigo";
                /// <summary>
                /// Matches a single item and department pair, so an empty result shows that the
                /// link does not exist yet.
                /// </summary>
                public const string QuerySelecionaPorItemEDepto = "select * from tbDeptosItem where itn_codigo = @Itn_codigo and dpt_codigo = @dpt_codigo";

                public tbDeptosItem()
                {
                    Nome = "tbDeptosItem";
                    Identity = "DPI_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;

                }

            }

            /// <summary>
            /// Link rows between an item and a supplier (FRN_CODIGO). Its queries mirror
            /// tbDeptosItem, and add one lookup by supplier.
            /// </summary>
            public class tbFornecedoresItem : TabelaBase
            {
                public struct CAMPOS
                {
                    public const string FOI_CODIGO = "FOI_CODIGO";
                    public const string ITN_CODGIO = "ITN_CODIGO";
                    public const string FRN_CODIGO = "FRN_CODIGO";
                }

                public const string QuerySelecionaTodos = "select * from tbFornecedoresItem";
                /// <summary>
                /// Removes every supplier link of item {0}; the supplier rows themselves are not
                /// touched.
                /// </summary>
                public const string QueryApagaTodosFornecedoresDoItem = "delete tbFornecedoresItem where itn_codigo = {0}";
                public const string QuerySelecionaPorItem = "select * from tbFornecedoresItem where itn_codigo = @Itn_codigo";
                public const string QuerySelecionaPorFornecedor = "select * from tbFornecedoresItem where FRN_CODIGO = @FRN_CODIGO";
                public const string QuerySelecionaPorItemEFornecedor = "select * from tbFornecedoresItem where itn_codigo = @Itn_codigo and frn_codigo = @frn_codigo";


                public tbFornecedoresItem()
                {
                    Nome = "tbFornecedoresItem";
                    Identity = "FOI_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;

                }

            }

            /// <summary>
            /// Link rows between an item and a tare (TAR_CODIGO), with the same query set as
            /// tbFornecedoresItem.
            /// </summary>
            public class tbTarasItem : TabelaBase
            {
                public struct CAMPOS
                {
                    public const string TAI_CODIGO = "TAI_CODIGO";
                    public const string ITN_CODIGO = "ITN_CODIGO";
                    public const string TAR_CODIGO = "TAR_CODIGO";
                }

                public const string QuerySelecionaTodos = "select * from tbTarasItem";
                /// <summary>
                /// Removes every tare link of item {0}; the tbTara rows remain.
                /// </summary>
                public const string QueryApagaTodasTarasDoItem = "delete tbTarasItem where itn_codigo = {0}";
                public const string QuerySelecionaPorItem = "select * from tbTarasItem where itn_codigo = @Itn_codigo";
                public const string QuerySelecionaPorTara = "select * from tbTarasItem where TAR_CODIGO = @TAR_CODIGO";
                public const string QuerySelecionaPorItemETara = "select * from tbTarasItem where itn_codigo = @Itn_codigo and tar_codigo = @tar_codigo";

                public tbTarasItem()
                {
                    Nome = "tbTarasItem";
                    Identity = "TAI_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;

                }
            }
            /// <summary>
            /// Column names use the SCT_ prefix for tbSituacaoCargaTCP, while the COMANDOS
            /// statements below read and write tbCfgMonitor columns prefixed CFM_.
            /// </summary>
            public class tbSituacaoCargaTCP : TabelaBase
            {
                public struct CAMPOS
                {
                    public const string SCT_CODIGO = "SCT_CODIGO";
                    public const string SCT_SITUACAO_CRWM = "SCT_SITUACAO_CRWM";
                    public const string SCT_TOTAL_REGISTROS = "SCT_TOTAL_REGISTROS";
                    public const string SCT_ATUAL = "SCT_ATUAL";
                    public const string SCT_BAL_WM = "SCT_BAL_WM";
                    public const string SCT_DEPTO_WM = "SCT_DEPTO_WM";
                    public const string SCT_DATA = "SCT_DATA";
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// Has no WHERE, so all tbCfgMonitor rows get the same five values. The slots
                    /// in order are situation, total records, current record, scale and department.
                    /// </summary>
                    public const string UPDT_WM = "update tbCfgMonitor set  CFM_SITUACAO_CRWM = {0}, CFM_TOTAL_REGISTROS = {1}, CFM_ATUAL = {2}, CFM_BAL_WM={3}, CFM_DEPTO_WM={4}";
                    /// <summary>
                    /// Reads the same five columns from the first row returned. There is no ORDER
                    /// BY, so the result is fixed only while tbCfgMonitor holds one row, which is
                    /// what DELETE_CFG_INUTEIS leaves behind.
                    /// </summary>
                    public const string SELECT_WM = "select top 1 CFM_SITUACAO_CRWM,  CFM_TOTAL_REGISTROS, CFM_ATUAL, CFM_BAL_WM, CFM_DEPTO_WM from tbCfgMonitor";
                }

                public tbSituacaoCargaTCP()
                {
                    Nome = "tbSituacaoCargaTCP";
                    Identity = "SCT_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;

                }
            }

            /// <summary>
            /// Monitor settings, kept as a single row through DELETE_CFG_INUTEIS.
            /// </summary>
            public class tbCfgMonitor : TabelaBase
            {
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

                /// <summary>
                /// Keeps only the row with the smallest CFM_CODIGO. For codes 3, 7 and 9, rows 7
                /// and 9 are deleted. On an empty table MIN is NULL, the comparison never matches,
                /// and nothing is deleted.
                /// </summary>
                public const string DELETE_CFG_INUTEIS = "delete tbCfgMonitor Where CFM_CODIGO > (select MIN(CFM_CODIGO) from tbCfgMonitor)";

                public tbCfgMonitor()
                {
                    Nome = "tbCfgMonitor";
                    Identity = "CFM_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = "CFM_CODIGO";
                }
            }

            /// <summary>
            /// Holds FLC_CODIGO entries stamped with CCA_DATA. COMANDOS.LIMPA purges the old ones.
            /// </summary>
            public class tbCancelaCarga : TabelaBase
            {
                public struct CAMPOS
                {
                    public const string FLC_CODIGO = "FLC_CODIGO";
                    public const string CCA_DATA = "CCA_DATA";
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// Deletes rows more than 5 day boundaries old. A row exactly 5 days old stays,
                    /// and it goes on the next day, when DATEDIFF gives 6.
                    /// </summary>
                    public const string LIMPA = "delete tbCancelaCarga where datediff(day, CCA_DATA, getdate()) > 5";
                }

                public tbCancelaCarga()
                {
                    Nome = "tbCancelaCarga";
                    Identity = "FLC_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = "FLC_CODIGO";
                }
            }

            /// <summary>
            /// Tares with weight, description and type. Scale links live in tbBalTara, and item
            /// links in tbTarasItem.
            /// </summary>
            public class tbTara : TabelaBase
            {
                public struct CAMPOS
                {
                    public const string TAR_CODIGO = "TAR_CODIGO";
                    public const string TAR_TARA = "TAR_TARA";
                    public const string TAR_DESCRICAO = "TAR_DESCRICAO";
                    public const string TAR_DATA = "TAR_DATA";
                    public const string TAR_TIPO = "TAR_TIPO";
                    public const string TAR_MAXIMA = "TAR_MAXIMA";
                }

                public const string TAR_MAX_COD_TARA = "TAR_MAX_COD_TARA";
                /// <summary>
                /// Returns tares that have no tbBalTara row for any scale, not only for one. A tare
                /// linked to any scale is excluded for all of them.
                /// </summary>
                public const string selecionarTarasNaoAssociadas = "SELECT * FROM TBTARA TAR WHERE TAR.TAR_CODIGO not IN ( SELECT TAR.TAR_CODIGO           FROM TBTARA TAR, TBBALTARA BALTAR           WHERE TAR.TAR_CODIGO = BALTAR.TAR_CODIGO) ";
                public const string selecionarTarasAssociadas = "SELECT * FROM TBTARA TAR JOIN TBBALTARA BALTAR ON TAR.TAR_CODIGO = BALTAR.TAR_CODIGO WHERE BALTAR.BAL_CODIGO = @BAL_CODIGO and TAR.TAR_CODIGO <= @TAR_MAX_COD_TARA";

                public const string excluirRelacionamentoBalanca = "DELETE FROM tbBalTara WHERE TAR_CODIGO = @TAR_CODIGO ";

                public tbTara()
                {
                    Nome = "tbTara";
                    Identity = "TAR_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;
                    XMLPesquisa = "XMLTara.xml";
                }
            }
            //---------------------------------- IZIX
            public class tbSessaoIzixConversa : TabelaBase
            {
                /// <summary>
                /// Session rows are looked up by SIC_GUID_CONVERSA in every statement below, not by
                /// the SIC_CODIGO key.
                /// </summary>
                public struct CAMPOS
                {
                    public const string SIC_CODIGO = "SIC_CODIGO";
                    public const string SIC_GUID_CONVERSA = "SIC_GUID_CONVERSA";
                    public const string SIC_IDENT_USUARIO = "SIC_IDENT_USUARIO";
                    public const string SIC_USUARIO = "SIC_USUARIO";
                    public const string SIC_DATA_CRIACAO = "SIC_DATA_CRIACAO";
                    public const string SIC_DATA_ULTIMA_INTERACAO = "SIC_DATA_ULTIMA_INTERACAO";
                    public const string SIC_DEVICEID = "SIC_DEVICEID";
                    public const string SIC_SHAREDKEY = "SIC_SHAREDKEY";
                    public const string SIC_TOTAL_INPUT_TOKENS = "SIC_TOTAL_INPUT_TOKENS";
                    public const string SIC_TOTAL_OUTPUT_TOKENS = "SIC_TOTAL_OUTPUT_TOKENS";
                    public const string SIC_ENVIADOFENLELOR = "SIC_ENVIADOFENLELOR";
                    public const string SIC_CONVERSA_ATIVA = "SIC_CONVERSA_ATIVA";
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// Token totals are set to the values passed in, not added to the stored ones.
                    /// The caller must pass the running totals, or the earlier counts are lost.
                    /// SIC_ENVIADOFENLELOR is written in the same statement.
                    /// </summary>
                    public const string ATUALIZAR_SECAO = "UPDATE tbSessaoIzixConversa SET SIC_DATA_ULTIMA_INTERACAO = @SIC_DATA_ULTIMA_INTERACAO,  SIC_TOTAL_INPUT_TOKENS = @SIC_TOTAL_INPUT_TOKENS, SIC_TOTAL_OUTPUT_TOKENS = @SIC_TOTAL_OUTPUT_TOKENS, SIC_ENVIADOFENLELOR = @SIC_ENVIADOFENLELOR WHERE SIC_GUID_CONVERSA = @SIC_GUID_CONVERSA";

                    public const string DESATIVAR_CONVERSA = "UPDATE tbSessaoIzixConversa SET SIC_CONVERSA_ATIVA = @SIC_CONVERSA_ATIVA WHERE SIC_GUID_CONVERSA = @SIC_GUID_CONVERSA";

                    /// <summary>
                    /// This statement deletes only the tbSessaoIzixConversa row. Rows in
                    /// tbSessaoIzixConversaRotulos and tbSessaoIzixMensagens that carry the same
                    /// GUID are not part of it.
                    /// </summary>
                    public const string DELETAR_SESSAO = "DELETE FROM tbSessaoIzixConversa WHERE SIC_GUID_CONVERSA = @SIC_GUID_CONVERSA";
                }

                public tbSessaoIzixConversa()
                {
                    Nome = "tbSessaoIzixConversa";
                    Identity = "SIC_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }
            }
            //---------------------------------------- IZIX
            public class tbSessaoIzixConversaRotulos : TabelaBase
            {
                /// <summary>
                /// Links a conversation GUID to label codes (SIR_COD_ROTULO), one row per label,
                /// keyed by the identity SIR_CODIGO.
                /// </summary>
                public struct CAMPOS
                {
                    public const string SIR_CODIGO = "SIR_CODIGO";
                    public const string SIC_GUID_CONVERSA = "SIC_GUID_CONVERSA";
                    public const string SIR_COD_ROTULO = "SIR_COD_ROTULO";

                }

                public tbSessaoIzixConversaRotulos()
                {
                    Nome = "tbSessaoIzixConversaRotulos";
                    Identity = "SIR_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }
            }

            //------------------------ IZIX
            public class tbSessaoIzixMensagens : TabelaBase
            {
                /// <summary>
                /// One row per message exchange, holding the user text, the reply, UTC times for
                /// each side, token counts and rating fields. Each row has its own
                /// SIM_GUID_MENSAGEM and points to its conversation through SIC_GUID_CONVERSA.
                /// </summary>
                public struct CAMPOS
                {
                    public const string SIM_CODIGO = "SIM_CODIGO";
                    public const string SIM_GUID_MENSAGEM = "SIM_GUID_MENSAGEM";
                    public const string SIC_GUID_CONVERSA = "SIC_GUID_CONVERSA";
                    public const string SIM_MENSAGEM_USUARIO = "SIM_MENSAGEM_USUARIO";
                    public const string SIM_RESPOSTA_IZIX = "SIM_RESPOSTA_IZIX";
                    public const string SIM_DATA_USUARIO_UTC = "SIM_DATA_USUARIO_UTC";
                    public const string SIM_DATA_IZIX_UTC = "SIM_DATA_IZIX_UTC";
                    public const string SIM_AVALIACAO = "SIM_AVALIACAO";
                    public const string SIM_MOTIVO_AVALIACAO = "SIM_MOTIVO_AVALIACAO";
                    public const string SIM_FEEDBACK_AVALIACAO = "SIM_FEEDBACK_AVALIACAO";
                    public const string SIM_FUNCTION_CALLING = "SIM_FUNCTION_CALLING";
                    public const string SIM_UTILIZOU_RAG = "SIM_UTILIZOU_RAG";
                    public const string SIM_INPUT_TOKENS = "SIM_INPUT_TOKENS";
                    public const string SIM_OUTPUT_TOKENS = "SIM_OUTPUT_TOKENS";
                    public const string SIM_DOCUMENTOS_UTILIZADOS = "SIM_DOCUMENTOS_UTILIZADOS";
                    public const string SIM_ENVIADOFENLELOR = "SIM_ENVIADOFENLELOR";
                    public const string SIM_TIPO_MENSAGEM_IZIX = "SIM_TIPO_MENSAGEM_IZIX";
                }

                public struct COMANDOS
                {
                    public const string AVALIAR_MENSAGEM = "UPDATE tbSessaoIzixMensagens SET SIM_AVALIACAO = @SIM_AVALIACAO, SIM_MOTIVO_AVALIACAO = @SIM_MOTIVO_AVALIACAO, SIM_FEEDBACK_AVALIACAO = @SIM_FEEDBACK_AVALIACAO,  SIM_ENVIADOFENLELOR = @SIM_ENVIADOFENLELOR WHERE SIM_GUID_MENSAGEM = @SIM_GUID_MENSAGEM";
                }

                public tbSessaoIzixMensagens()
                {
                    Nome = "tbSessaoIzixMensagens";
                    Identity = "SIM_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }
            }

            public class tbIdioma : TabelaBase
            {
                /// <summary>
                /// Languages, with IDM_DEFAULT flagging the default one.
                /// </summary>
                public struct CAMPOS
                {
                    public const string IDM_CODIGO = "IDM_CODIGO";
                    public const string IDM_DESCRICAO = "IDM_DESCRICAO";
                    public const string IDM_DEFAULT = "IDM_DEFAULT";
                }

                /// <summary>
                /// Sets the flag on one language but does not clear it elsewhere. Run
                /// indefineIdiomaPadrao first so that only one row is left marked as the default.
                /// </summary>
                public const string defineIdiomaPadrao = "UPDATE TBIDIOMA SET IDM_DEFAULT = 1 WHERE IDM_CODIGO = @IDM_CODIGO";
                /// <summary>
                /// Clears the default flag on every language row, since there is no WHERE.
                /// </summary>
                public const string indefineIdiomaPadrao = "UPDATE TBIDIOMA SET IDM_DEFAULT = 0";

                public tbIdioma()
                {
                    Nome = "tbIdioma";
                    Identity = "IDM_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;
                }
            }

            public class tbCE1 : TabelaBase
            {
                /// <summary>
                /// Extra field 1, stored as a code and an observation only.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CE1_CODIGO = "CE1_CODIGO";
                    public const string CE1_OBSERVACAO = "CE1_OBSERVACAO";

                }

                public tbCE1()
                {
                    Nome = "tbCE1";
                    Identity = "CE1_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;
                }
            }
            public class tbCE2 : TabelaBase
            {
                /// <summary>
                /// Extra field 2, with the same two columns as tbCE1.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CE2_CODIGO = "CE2_CODIGO";
                    public const string CE2_OBSERVACAO = "CE2_OBSERVACAO";

                }

                public tbCE2()
                {
                    Nome = "tbCE2";
                    Identity = "CE2_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;
                }
            }
            public class tbCE3 : TabelaBase
            {
                /// <summary>
                /// Extra field 3. It adds a line count, data and a date, and links to scales
                /// through tbBalCE3.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CE3_CODIGO = "CE3_CODIGO";
                    public const string CE3_OBSERVACAO = "CE3_OBSERVACAO";
                    public const string CE3_NUMERO_LINHAS = "CE3_NUMERO_LINHAS";
                    public const string CE3_DADOS = "CE3_DADOS";
                    public const string CE3_DATA = "CE3_DATA";
                }

                public const string selecionarCamposExtra3Associados = "SELECT * FROM TBCE3 CE3 JOIN TBBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO ORDER BY CE3.CE3_CODIGO";
                /// <summary>
                /// Returns CE3 rows with no tbBalCE3 link to any scale; a row linked to any scale
                /// is excluded for all of them.
                /// </summary>
                public const string selecionarCamposExtra3NaoAssociados = "SELECT * FROM TBCE3 CE3 WHERE CE3.CE3_CODIGO not IN ( SELECT CE3.CE3_CODIGO           FROM TBCE3 CE3, TBBALCE3 BALCE3           WHERE CE3.CE3_CODIGO = BALCE3.CE3_CODIGO) ";
                /// <summary>
                /// Same shape as selecionarCamposExtra3Associados, but it reads TBSUPERVISAOCE3 and
                /// TBSUPERVISAOBALCE3.
                /// </summary>
                public const string selecionarCamposExtra3AssociadosSupervisao = "SELECT * FROM TBSUPERVISAOCE3 CE3 JOIN TBSUPERVISAOBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO  ORDER BY CE3.CE3_CODIGO";
                /// <summary>
                /// Narrows the supervision result to links whose BC3_ESTADO is 2.
                /// </summary>
                public const string selecionarCamposExtra3AssociadosAlteradosSupervisao = "SELECT * FROM TBSUPERVISAOCE3 CE3 JOIN TBSUPERVISAOBALCE3 BALCE3 ON CE3.CE3_CODIGO = BALCE3.CE3_CODIGO WHERE BALCE3.BAL_CODIGO = @BAL_CODIGO AND BALCE3.BC3_ESTADO = 2 ORDER BY CE3.CE3_CODIGO";
                public const string excluirRelacionamentoBalanca = "DELETE FROM tbBalCE3 WHERE CE3_CODIGO = @CE3_CODIGO ";

                public tbCE3()
                {
                    Nome = "tbCE3";
                    Identity = "CE3_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;
                    XMLPesquisa = "XMLCampoExtra3.XML";
                }
            }
            public class tbCE4 : TabelaBase
            {
                /// <summary>
                /// Extra field 4, with the same structure as tbCE3, linked to scales through
                /// tbBalCE4.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CE4_CODIGO = "CE4_CODIGO";
                    public const string CE4_OBSERVACAO = "CE4_OBSERVACAO";
                    public const string CE4_NUMERO_LINHAS = "CE4_NUMERO_LINHAS";
                    public const string CE4_DADOS = "CE4_DADOS";
                    public const string CE4_DATA = "CE4_DATA";
                }

                public const string selecionarCamposExtra4Associados = "SELECT * FROM TBCE4 CE4 JOIN TBBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO ORDER BY CE4.CE4_CODIGO";
                /// <summary>
                /// CE4 rows with no link to any scale in tbBalCE4.
                /// </summary>
                public const string selecionarCamposExtra4NaoAssociados = "SELECT * FROM TBCE4 CE4 WHERE CE4.CE4_CODIGO not IN ( SELECT CE4.CE4_CODIGO           FROM TBCE4 CE4, TBBALCE4 BALCE4           WHERE CE4.CE4_CODIGO = BALCE4.CE4_CODIGO) ";
                public const string selecionarCamposExtra4AssociadosSupervisao = "SELECT * FROM TBSUPERVISAOCE4 CE4 JOIN TBSUPERVISAOBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO ORDER BY CE4.CE4_CODIGO";
                /// <summary>
                /// Supervision links for the scale whose BC4_ESTADO is 2, matching the CE3 variant.
                /// </summary>
                public const string selecionarCamposExtra4AssociadosAlteradosSupervisao = "SELECT * FROM TBSUPERVISAOCE4 CE4 JOIN TBSUPERVISAOBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO AND BALCE4.BC4_ESTADO = 2 ORDER BY CE4.CE4_CODIGO";
                public const string excluirRelacionamentoBalanca = "DELETE FROM tbBalCE4 WHERE CE4_CODIGO = @CE4_CODIGO ";

                public tbCE4()
                {
                    Nome = "tbCE4";
                    Identity = "CE4_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;
                    XMLPesquisa = "XMLCampoExtra4.XML";
                }
            }
            public partial class tbConfCampo : TabelaBase
            {
                public const string selecionarPorCodigoEtiqueta = "SELECT     CFC_CODIGO, CFC_INFO, CFC_POSICAO_X, CFC_POSICAO_Y, CFC_DENSIDADE, CFC_TEXTO, CFC_VARIAVEL_PRE_EMPAC, CFC_TIPO_FORMATACAO, CFC_TIPO_CODIGO_BARRAS, CFC_ALTURA_CODIGO_BARRAS, CFC_IMPRIME_ROTACIONADO_CODIGO_BARRAS, TCP_CODIGO, CFC_POSICAO_LINHA, CFC_ESPESSURA_LINHA, CFC_TAMANHO_LINHA, CFC_TIPO_CARACTER, CFC_REVERSO, ETQ_CODIGO, CFC_OPCAO_IMP_NUM_BAL, CFC_DATA FROM TBCONFCAMPO WHERE ETQ_CODIGO = @ETQ_CODIGO";

                public tbConfCampo()
                {
                    Nome = "tbConfCampo";
                    Identity = "CFC_CODIGO";
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;
                    XMLPesquisa = "";
                }
            }
        }
    }
}
