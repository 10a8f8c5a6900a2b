/*
 * Holds, as string constants, the column names and SQL text for a set of SQL Server tables:
 * synchronization orders and their per-store details, e-mail alerts and accounts, item-related
 * tables, future prices, an IoT message queue, nutrition data, comandas, and one schema upgrade
 * script. Each nested table class derives from TabelaBase. Where a class has a constructor, it
 * sets the table name and its identity and code column on that base. Commands take values in two
 * ways: named parameters such as @LOJ_CODIGO, which the caller binds, and composite-format
 * placeholders such as {0}, which must be filled into the text before it runs. Nothing executes
 * here; callers pick a constant, supply its values and run it.
 */
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    //Responsavel por armazenar os comandos e rotinas ligadas ao SQL
    public partial class BD_SQL
    {
        /// <summary>
        /// Contem a lista das tabelas do banco de dados
        /// </summary>
        public partial class Tabela
        {
            /// <summary>
            /// Classe de tbPedidoSincronizacaoDetalhe
            /// </summary>
            public partial class tbPedidoSincronizacaoDetalhe : TabelaBase
            {
                /// <summary>
                /// Column names of the detail table, which holds one row per store within a
                /// synchronization order. PSC_SEQUENCIAL links each detail to its header row in
                /// tbPedidoSincronizacao.
                /// </summary>
                public const string PSD_SEQUENCIAL = "PSD_SEQUENCIAL";
                public const string PSC_SEQUENCIAL = "PSC_SEQUENCIAL";
                public const string LOJ_CODIGO = "LOJ_CODIGO";
                public const string PSD_NUMERO_TENTATIVA = "PSD_NUMERO_TENTATIVA";
                public const string PSD_PERCENTUAL = "PSD_PERCENTUAL";
                public const string PSD_DATA_ULTIMA_ATUALIZACAO = "PSD_DATA_ULTIMA_ATUALIZACAO";
                public const string PSD_MENSAGEM = "PSD_MENSAGEM";

                /// <summary>
                /// Statements over the detail table. The two UPDATEs use format placeholders, and
                /// the SELECTs use named parameters.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// {0} is the new percentage and {1} the detail sequence. Both are written into
                    /// the text unquoted, so SQL Server reads them as numeric literals.
                    /// </summary>
                    public const string SQL_ATUALIZA_PERCENTUAL = "UPDATE tbPedidoSincronizacaoDetalhe SET PSD_PERCENTUAL = {0} WHERE PSD_SEQUENCIAL = {1}";
                    /// <summary>
                    /// Despite the constant name, this writes PSD_MENSAGEM. {0} sits inside single
                    /// quotes, so the message lands as a string literal, and {1} picks the detail
                    /// row by its sequence.
                    /// </summary>
                    public const string SQL_ATUALIZA_STATUS = "UPDATE tbPedidoSincronizacaoDetalhe SET PSD_MENSAGEM = '{0}' WHERE PSD_SEQUENCIAL =  {1}";
                    public const string SQL_CONSULTA_PEDIDO_SINC_DETALHE_POR_LOJA = "SELECT TOP 1 PSD.* , PS.PSC_STATUS " +
                                                                                    " FROM tbPedidoSincronizacao (NOLOCK) PS " +
                                                                                    " INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD " +
                                                                                    " on PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL AND PSD.LOJ_CODIGO = @LOJ_CODIGO " +
                                                                                    " WHERE PS.PSC_TIPO_SINCRONIZACAO = 2 AND PSD_DATA_ULTIMA_ATUALIZACAO IS NOT NULL ORDER BY PSD.PSD_DATA_ULTIMA_ATUALIZACAO DESC";


                    public const string SQL_CONSULTA_ULTIMA_SINC_POR_LOJA = " SELECT TOP 1 PSD.* " +
                                                                          " FROM tbPedidoSincronizacao PS (NOLOCK) " +
                                                                          " INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD " +
                                                                          " ON PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL" +
                                                                          " WHERE PS.PSC_DATA_PROCESSAMENTO IS NOT NULL AND PSD.LOJ_CODIGO = @LOJ_CODIGO " +
                                                                          " ORDER BY PSD.PSD_DATA_ULTIMA_ATUALIZACAO DESC";


                    public const string SQL_CONSULTA_PEDIDO_SINC_DETALHE_POR_PEDIDO_E_LOJA = "SELECT TOP 1 PSD.* , PS.PSC_STATUS " +
                                                                                             " FROM tbPedidoSincronizacao (NOLOCK) PS " +
                                                                                             " INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD " +
                                                                                             " on PS.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL AND PSD.LOJ_CODIGO = @LOJ_CODIGO " +
                                                                                             " WHERE PS.PSC_SEQUENCIAL = @PSC_SEQUENCIAL ";
                }
            }

            /// <summary>
            /// Classe de tbPedidoSincronizacao
            /// </summary>
            public class tbPedidoSincronizacao : TabelaBase
            {
                /// <summary>
                /// Same text as CAMPOS.PSC_STATUS, reachable directly on the class without going
                /// through CAMPOS.
                /// </summary>
                public const string PSC_STATUS = "PSC_STATUS";

                /// <summary>
                /// Header columns of a synchronization order. PSC_SEQUENCIAL is the identity that
                /// detail rows refer to.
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

                /// <summary>
                /// Registers the table name and makes PSC_SEQUENCIAL both the identity and the code
                /// column, with ChaveIdentity set to true.
                /// </summary>
                public tbPedidoSincronizacao()
                {
                    Nome = "tbPedidoSincronizacao";
                    Identity = BD_SQL.Tabela.tbPedidoSincronizacao.CAMPOS.PSC_SEQUENCIAL;
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// Removes headers whose request date is 30 or more day boundaries back.
                    /// DATEDIFF(day) counts midnights crossed, so a row stamped 23:59 thirty days
                    /// ago already qualifies at 00:00 today.
                    /// </summary>
                    public const string SQL_APAGA_PEDIDOS_DE_TRINTA_DIAS = "delete tbPedidoSincronizacao where datediff(day, PSC_DATA_SOLICITACAO, getdate()) >= 30";

					public const string SQL_CONSULTA_PEDIDO_MONITOR_NOLOCK = " DECLARE @LOJAPRINCIPAL_DESC AS VARCHAR(50) " +
                            "DECLARE @CONTINGENCIA_DESC AS VARCHAR(50) " +
                            "DECLARE @MANUL_DESC AS VARCHAR(50) " +
                            "DECLARE @AUTOMATCO_DESC AS VARCHAR(50) " +

                            "SELECT @LOJAPRINCIPAL_DESC = TID_TEXTO FROM   tbTextoIdioma (NOLOCK) " +
                            "WHERE  ( TID_NUM = 119154) AND ( IDM_CODIGO = (SELECT IDM_CODIGO " +
                                                            "FROM tbIdioma " +
                                                            "WHERE  IDM_DEFAULT = 1)) " +

                            "SELECT @CONTINGENCIA_DESC  = TID_TEXTO FROM   tbTextoIdioma (NOLOCK) " +
                            "WHERE  ( TID_NUM = 119155) AND " +
                                   "( IDM_CODIGO = (SELECT IDM_CODIGO FROM tbIdioma " +
                                                   "WHERE  IDM_DEFAULT = 1)) " +

                            "SELECT @MANUL_DESC = TID_TEXTO " +
                            "FROM   tbTextoIdioma (NOLOCK) " +
                            "WHERE  ( TID_NUM = 119153) AND " +
                            "( IDM_CODIGO = (SELECT IDM_CODIGO " +
                                            "FROM tbIdioma " +
                                            "WHERE  IDM_DEFAULT = 1)) " +

                            "SELECT @AUTOMATCO_DESC  = TID_TEXTO " +
                            "FROM   tbTextoIdioma " +
                            "WHERE  ( TID_NUM = 119152) AND " +
                            "( IDM_CODIGO = (SELECT IDM_CODIGO " +
                                            "FROM tbIdioma " +
                                            "WHERE  IDM_DEFAULT = 1)) " +

                            "SELECT TOP 10 PSC_SEQUENCIAL , " +
                            "              CASE PSC_TIPO_PEDIDO " +
                            "                WHEN 1 THEN @MANUL_DESC " +
                            "                WHEN 2 THEN @AUTOMATCO_DESC " +
                            "              END AS PSC_TIPO_PEDIDO " +
                            "            , @LOJAPRINCIPAL_DESC AS PSC_TIPO_SINCRONIZACAO " +
                            "            , PSC_DATA_SOLICITACAO " +
                            "            ,'0' AS PSC_PERCENTUAL " +
                            "FROM tbPedidoSincronizacao (NOLOCK) " +
                            "WHERE PSC_STATUS IN (1 , 2) " +
                            "AND PSC_TIPO_SINCRONIZACAO = 1 " +
                            "AND (1 = (SELECT TOP 1 CLP_EXIBE_NOTIFICACAO_MONITOR " +
                            "             FROM tbConfiguracaoLojaPrincipal (NOLOCK) " +
                            "             WHERE CLP_EXIBE_NOTIFICACAO_MONITOR = 1)) " +
                            "UNION ALL " +
                            "SELECT TOP 10 PSC_SEQUENCIAL , " +
                            "              CASE PSC_TIPO_PEDIDO " +
                            "                WHEN 1 THEN @MANUL_DESC " +
                            "                WHEN 2 THEN @AUTOMATCO_DESC " +
                            "              END AS PSC_TIPO_PEDIDO " +
                            "            , @CONTINGENCIA_DESC AS TIPO_SINCRONIZACAO_DESC " +
                            "            , PSC_DATA_SOLICITACAO " +
                            "            , '0' AS PSC_PERCENTUAL " +
                            "FROM tbPedidoSincronizacao (NOLOCK) " +
                            "WHERE PSC_STATUS IN (1 , 2) " +
                            "AND PSC_TIPO_SINCRONIZACAO = 2 " +
                            "AND (1 = (SELECT TOP 1 CCR_EXIBE_NOTIFICACAO_MONITOR " +
                            "             FROM tbConfiguracaoContingenciaRede (NOLOCK) " +
                            "             WHERE CCR_EXIBE_NOTIFICACAO_MONITOR = 1)) ";



                    public const string SQL_CONSULTA_PEDIDO_DETALHE_MONITOR_NOLOCK = " SELECT LOJ.LOJ_CODIGO, LOJ.LOJ_NOME, PSD_PERCENTUAL, PSD_MENSAGEM " +
                                                                                      " FROM tbPedidoSincronizacao (NOLOCK) PSC " +
                                                                                      " INNER JOIN tbPedidoSincronizacaoDetalhe (NOLOCK) PSD " +
                                                                                      " ON PSC.PSC_SEQUENCIAL = PSD.PSC_SEQUENCIAL " +
                                                                                      " INNER JOIN tbLojas (NOLOCK) LOJ ON LOJ.LOJ_CODIGO = PSD.LOJ_CODIGO " +
                                                                                      " WHERE " +
                                                                                      " PSC.PSC_SEQUENCIAL = @PSC_SEQUENCIAL ";


                    /// <summary>
                    /// Average progress of one order: the detail percentages are summed and divided
                    /// by their count. For example, three stores at 100, 50 and 0 give 150 / 3 =
                    /// 50. Only details whose store exists in tbLojas enter the sum and the count.
                    /// If the order has no such details, the GROUP BY yields no row rather than 0.
                    /// </summary>
                    public const string SQL_CONSULTA_PEDIDO_PROGRESSO_TOTA_MONITOR_NOLOCK = " SELECT (SUM(PSD_PERCENTUAL)/COUNT(PSC_SEQUENCIAL)) AS PEDIDO_PROGRESSO " +
                                                                                            " FROM [tbPedidoSincronizacaoDetalhe] (NOLOCK) PSD " +
                                                                                            " INNER JOIN tbLojas (NOLOCK) LOJ ON LOJ.LOJ_CODIGO = PSD.LOJ_CODIGO" +
                                                                                            " WHERE PSC_SEQUENCIAL = @PSC_SEQUENCIAL GROUP BY PSC_SEQUENCIAL";

                    /// <summary>
                    /// Sets one header's status. Both the status and the order sequence arrive as
                    /// bound parameters.
                    /// </summary>
                    public const string SQL_ATUALIZA_STATUS_DO_PEDIDO = "UPDATE tbPedidoSincronizacao SET PSC_STATUS = @PSC_STATUS WHERE PSC_SEQUENCIAL = @PSC_SEQUENCIAL";
                }
            }


            /// <summary>
            /// Classe de tbEmailAlerta
            /// </summary>
            public class tbEmailAlerta : TabelaBase
            {
                /// <summary>
                /// Makes EAL_CODIGO both the identity and the code column, with ChaveIdentity set
                /// to true.
                /// </summary>
                public tbEmailAlerta()
                {
                    Nome = "tbEmailAlerta";
                    Identity = "EAL_CODIGO";
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                }

                /// <summary>
                /// Alert columns. CNT_CODIGO has the same name as the code column of tbContaEmail.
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

                public struct COMANDOS
                {
                    /// <summary>
                    /// Highest alert code for one communication type. MAX over no rows still
                    /// returns a single row with EAL_CODIGO NULL, so callers get NULL rather than
                    /// an empty result.
                    /// </summary>
                    public const string SQL_SELECIONA_MAIOR_CODIGO_POR_TIPO_COMUNICACAO = "SELECT MAX(EAL_CODIGO) AS EAL_CODIGO FROM tbEmailAlerta WHERE EAL_TIPO_COMUNICACAO = @EAL_TIPO_COMUNICACAO";
                    
                    /// <summary>
                    /// Every alert column for the given communication type, in no set order.
                    /// </summary>
                    public const string SQL_SELECIONA_POR_TIPO_COMUNICACAO = "SELECT * FROM tbEmailAlerta WHERE EAL_TIPO_COMUNICACAO = @EAL_TIPO_COMUNICACAO";
                }
            }

            /// <summary>
            /// Classe de tbContaEmail
            /// </summary>
            public class tbContaEmail : TabelaBase
            {
                /// <summary>
                /// Makes CNT_CODIGO the identity and code column. Unlike tbEmailAlerta,
                /// ChaveIdentity is false here.
                /// </summary>
                public tbContaEmail()
                {
                    Nome = "tbContaEmail";
                    Identity = "CNT_CODIGO";
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                }

                /// <summary>
                /// Columns of a mail account: server, SMTP port, sender and recipient addresses,
                /// login fields, and the SSL, default-credential and delivery-notification flags.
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

                public struct COMANDOS
                {
                    /// <summary>
                    /// {0} is the account code, written unquoted and so read as a number. SELECT *
                    /// returns every account column listed in CAMPOS.
                    /// </summary>
                    public const string SQL_SELECIONA_CONTA_EMAIL_INFORMACOES = "select * from tbContaEmail where CNT_CODIGO = {0}";
                }
            }

            /// <summary>
            /// Classe de tbFornecedor
            /// </summary>
            public class tbFornecedor : TabelaBase
            {
                #region Construtor

                /// <summary>
                /// Makes FRN_CODIGO the identity and code column, with ChaveIdentity false.
                /// </summary>
                public tbFornecedor()
                {
                    Nome = "tbFornecedor";
                    Identity = "FRN_CODIGO";
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                }

                #endregion

                #region Variaveis

                /// <summary>
                /// Only these three column names of tbFornecedor are given constants.
                /// </summary>
                public struct CAMPOS
                {
                    public const string FRN_CODIGO = "FRN_CODIGO";
                    public const string FRN_CODIGO_ARQ_TXT = "FRN_CODIGO_ARQ_TXT";
                    public const string FRN_OBSERVACAO = "FRN_OBSERVACAO";
                }

                #endregion
            }

            /// <summary>
            /// Classe de tbFracionador
            /// </summary>
            public class tbFracionador : TabelaBase
            {
                #region Construtor

                /// <summary>
                /// Makes FRC_CODIGO the identity and code column, with ChaveIdentity false.
                /// </summary>
                public tbFracionador()
                {
                    Nome = "tbFracionador";
                    Identity = "FRC_CODIGO";
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                }

                #endregion

                #region Variaveis

                public struct CAMPOS
                {
                    public const string FRC_CODIGO = "FRC_CODIGO";
                    public const string FRC_OBSERVACAO = "FRC_OBSERVACAO";
                }

                #endregion
            }

            /// <summary>
            /// Classe de tbConservacao
            /// </summary>
            public class tbConservacao : TabelaBase
            {
                #region Construtor

                /// <summary>
                /// Makes CNS_CODIGO the identity and code column, with ChaveIdentity false.
                /// </summary>
                public tbConservacao()
                {
                    Nome = "tbConservacao";
                    Identity = "CNS_CODIGO";
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                }

                #endregion

                #region Variaveis

                public struct CAMPOS
                {
                    public const string CNS_CODIGO = "CNS_CODIGO";
                    public const string CNS_OBSERVACAO = "CNS_OBSERVACAO";
                }

                #endregion
            }

            /// <summary>
            /// Classe de tbInfExtra
            /// </summary>
            public class tbInfExtra : TabelaBase
            {
                #region Construtor

                /// <summary>
                /// Makes IET_CODIGO the identity and code column, with ChaveIdentity false; CAMPOS
                /// lists only that column.
                /// </summary>
                public tbInfExtra()
                {
                    Nome = "tbInfExtra";
                    Identity = "IET_CODIGO";
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                }

                #endregion

                #region Variaveis

                public struct CAMPOS
                {
                    public const string IET_CODIGO = "IET_CODIGO";
                }

                #endregion
            }

            /// <summary>
            /// Classe de tbItens
            /// </summary>
            public class tbItens : TabelaBase
            {
                #region Construtor

                /// <summary>
                /// Makes ITN_CODIGO the identity and code column, with ChaveIdentity false.
                /// </summary>
                public tbItens()
                {
                    Nome = "tbItens";
                    Identity = "ITN_CODIGO";
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                }

                #endregion

                #region Variaveis

                public struct CAMPOS
                {
                    public const string ITN_CODIGO = "ITN_CODIGO";
                    public const string ITN_EAN = "ITN_EAN";
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// EAN values of items where the column is neither NULL nor empty. Both tests
                    /// are needed because an empty string is not NULL in SQL Server.
                    /// </summary>
                    public const string SQL_SELECIONA_TODOS_ITENS_COM_COD_EAN13 = "SELECT ITN_EAN FROM tbItens WHERE ITN_EAN IS NOT NULL AND ITN_EAN<> ''";
                    /// <summary>
                    /// Next free code, computed as the highest ITN_CODIGO plus one; for example, a
                    /// top code of 1040 gives 1041. On an empty table the query returns no row at
                    /// all, so the caller has to supply a starting value.
                    /// </summary>
                    public const string SQL_SELECIONA_PROXIMO_CODIGO_DISPONIVEL = "SELECT TOP 1 (ITN_CODIGO + 1) from tbItens ORDER BY ITN_CODIGO DESC";
                    public const string SQL_SELECIONA_QTD_ITENS_POR_BALANCA_SUPERVISAO = "SELECT COUNT(IB.ITN_CODIGO) FROM "
                                                                                          + "tbSupervisaoItemBalanca AS IB WHERE (IB.BAL_CODIGO = @BAL_CODIGO) " +
                                                                                          " AND not exists(select bid.BID_CODIGO from tbBalItemDesativado BID where bid.BAL_CODIGO = ib.BAL_CODIGO and bid.ITN_CODIGO = ib.ITN_CODIGO)";

                    /// <summary>
                    /// Same count, limited to ITB_ESTADO 2 or 3. The parentheses around the OR keep
                    /// it from escaping the BAL_CODIGO filter.
                    /// </summary>
                    public const string SQL_SELECIONA_QTD_ITENS_ALTERADOS_POR_BALANCA_SUPERVISAO = "SELECT COUNT(IB.ITN_CODIGO) FROM " +
                                                                                                    "tbSupervisaoItemBalanca AS IB WHERE (IB.BAL_CODIGO = @BAL_CODIGO) AND (ITB_ESTADO = 2 OR ITB_ESTADO = 3)" +
                                                                                                    " AND not exists(select bid.BID_CODIGO from tbBalItemDesativado BID where bid.BAL_CODIGO = ib.BAL_CODIGO and bid.ITN_CODIGO = ib.ITN_CODIGO)";
                    public const string SQL_SELECIONA_QTD_ITENS_EXCLUIDOS_POR_BALANCA = "SELECT COUNT(ITN_CODIGO) FROM tbExclusaoItemBalanca WHERE (BAL_CODIGO = @BAL_CODIGO)";
                    /// <summary>
                    /// Counts only rows with ITB_ESTADO 3 whose item also exists in
                    /// tbSupervisaoItens. The embedded \r\n breaks are whitespace to SQL Server and
                    /// do not change the query.
                    /// </summary>
                    public const string SQL_SELECIONA_QTD_ITENS_PRECOS_ALTERADOS_POR_BALANCA = "SELECT COUNT(IB.ITN_CODIGO) FROM tbSupervisaoItemBalanca AS IB INNER JOIN\r\n                         tbSupervisaoItens AS I ON IB.ITN_CODIGO = I.ITN_CODIGO\r\n                        WHERE(IB.BAL_CODIGO = @BAL_CODIGO) AND (IB.ITB_ESTADO = 3) and\r\n                        not exists(select bid.BID_CODIGO from tbBalItemDesativado BID where bid.BAL_CODIGO = ib.BAL_CODIGO and bid.ITN_CODIGO = ib.ITN_CODIGO)";
                }

                #endregion
            }

            /// <summary>
            /// Classe de tbPrecoFuturo
            /// </summary>
            public class tbPrecoFuturo : TabelaBase
            {
                /// <summary>
                /// Column names under identifiers without underscores. Each value matches the
                /// corresponding entry in CAMPOS.
                /// </summary>
                public static class Colunas
                {
                    public const string PFTCODIGO = "PFT_CODIGO";
                    public const string ITNCODIGO = "ITN_CODIGO";
                    public const string PFTDTVIGENCIA = "PFT_DT_VIGENCIA";
                    public const string PFTPRECO = "PFT_PRECO";
                }

                /// <summary>
                /// Parameter names, @ included, for the date window of SQL_PRECOS_POR_DATA. Callers
                /// must bind parameters with exactly these names.
                /// </summary>
                public const string INICIO_DIA = "@INICIO_DIA";
                public const string FIM_DIA = "@FIM_DIA";

                /// <summary>
                /// Makes PFT_CODIGO the identity and code column, with ChaveIdentity true.
                /// </summary>
                public tbPrecoFuturo()
                {
                    Nome = "tbPrecoFuturo";
                    Identity = "PFT_CODIGO";
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                }

                public struct CAMPOS
                {
                    public const string PFT_CODIGO = "PFT_CODIGO";
                    public const string ITN_CODIGO = "ITN_CODIGO";
                    public const string PFT_PRECO = "PFT_PRECO";
                    public const string PFT_DT_VIGENCIA = "PFT_DT_VIGENCIA";
                    public const string PFT_PRECO_PROMOCIONAL = "PFT_PRECO_PROMOCIONAL";
                    public const string PFT_DESCRICAO = "PFT_DESCRICAO";
                }

                /// <summary>
                /// Filter fragments with no WHERE keyword, filled through format placeholders.
                /// </summary>
                public struct FILTROS
                {
                    /// <summary>
                    /// {0} is the item code, written unquoted.
                    /// </summary>
                    public const string FiltroPorItem = "ITN_CODIGO = {0}";
                    /// <summary>
                    /// Matches rows for item {0} on date '{1}', leaving out the row whose code is
                    /// {2}. With {2} set to a given row's code, any hit means another future price
                    /// for that item already uses that date.
                    /// </summary>
                    public const string FiltroPorItemData = "ITN_CODIGO = {0} AND PFT_DT_VIGENCIA = '{1}' AND PFT_CODIGO <> {2}";
                }


                public struct COMANDOS
                {
                    /// <summary>
                    /// {0} is the PFT_CODIGO of the single row to delete.
                    /// </summary>
                    public const string ExcluirPrecoFuturo = "DELETE FROM TBPRECOFUTURO WHERE PFT_CODIGO = {0}";
                    public const string SQL_PRECOS_POR_DATA = "SELECT * FROM " + "tbPrecoFuturo" + " WHERE " + CAMPOS.PFT_DT_VIGENCIA + " > " + INICIO_DIA + " AND " + CAMPOS.PFT_DT_VIGENCIA + "<" + FIM_DIA;
                    public const string SQL_EXCLUI_PRECOS_ANTIGOS = "DELETE tbPrecoFuturo WHERE " + CAMPOS.PFT_DT_VIGENCIA + " < @" + CAMPOS.PFT_DT_VIGENCIA;
                    /// <summary>
                    /// Divides both price columns by 100, and the next command multiplies them by
                    /// 100, so the two scale in opposite directions. Only rows with PFT_PRECO above
                    /// 0 change, so a zero-price row keeps its promotional price untouched. Running
                    /// either command twice scales twice.
                    /// </summary>
                    public const string SQL_ATUALIZA_COM_CENTAVOS = "Update TBPRECOFUTURO set PFT_PRECO = PFT_PRECO / 100, PFT_PRECO_PROMOCIONAL = PFT_PRECO_PROMOCIONAL / 100 WHERE PFT_PRECO > 0;";
                    /// <summary>
                    /// Multiplies both prices by 100 under the same PFT_PRECO &gt; 0 filter; for
                    /// example, 12.5 becomes 1250.
                    /// </summary>
                    public const string SQL_ATUALIZA_SEM_CENTAVOS = "Update TBPRECOFUTURO set PFT_PRECO = PFT_PRECO * 100, PFT_PRECO_PROMOCIONAL = PFT_PRECO_PROMOCIONAL * 100 WHERE PFT_PRECO > 0;";
                    public const string SQL_ATUALIZA_COM_BASE_DATA_ITEM = "Update TBPRECOFUTURO set PFT_PRECO = @PFT_PRECO, PFT_PRECO_PROMOCIONAL = @PFT_PRECO_PROMOCIONAL, PFT_DESCRICAO = @PFT_DESCRICAO WHERE ITN_CODIGO = @ITN_CODIGO AND PFT_DT_VIGENCIA = @PFT_DT_VIGENCIA";
                }
            }

            /// <summary>
            /// Queue table for IoT messages. Each row stores its JSON, a sent flag, an attempt
            /// count, the target store and scale, and device credentials. COMANDOS reads, lists and
            /// purges the rows.
            /// </summary>
            public class tbFilaMsgIoT : TabelaBase
            {
                /// <summary>
                /// Alias names of the two translated columns that ConsultaMensagens adds to its
                /// output.
                /// </summary>
                public const string FMI_ENVIADA_TRAD = "FMI_ENVIADA_TRAD";
                public const string FMI_LOJA_TRAD = "FMI_LOJA_TRAD";
                
                #region Construtor

                /// <summary>
                /// Makes FMI_CODIGO the identity and code column, with ChaveIdentity true.
                /// </summary>
                public tbFilaMsgIoT()
                {
                    Nome = "tbFilaMsgIoT";
                    Identity = "FMI_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = Identity;
                }

                #endregion

                #region Variaveis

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
                    public const string FMI_BAL_CODIGO = "FMI_BAL_CODIGO";
                    public const string FMI_SEQ_MSG_BAL = "FMI_SEQ_MSG_BAL";
                }

                #endregion

                public struct COMANDOS
                {
                    /// <summary>
                    /// Rows with FMI_ENVIADA = 0, in ascending FMI_CODIGO order.
                    /// </summary>
                    public const string QueryNaoEnviadas = "select * from  "+ "tbFilaMsgIoT" +" where "+ CAMPOS.FMI_ENVIADA +" = 0 order by fmi_codigo";

                    /// <summary>
                    /// {0} is an age in days. DATEDIFF counts midnight boundaries, so with {0} = 7
                    /// a message from eight calendar days back is deleted and one from seven days
                    /// back stays. The test is strictly greater, unlike the &gt;= 30 in
                    /// SQL_APAGA_PEDIDOS_DE_TRINTA_DIAS.
                    /// </summary>
                    public const string ApagaMensagensVelhas = "delete "+ "tbFilaMsgIoT" +" where datediff(day, "+ CAMPOS.FMI_DATA +", getdate()) > {0}";
                    
                    /// <summary>
                    /// {0} is the FMI_CODIGO of the single message to delete.
                    /// </summary>
                    public const string ApagaMensagemPorCodigo = "delete "+ "tbFilaMsgIoT" +" where "+ CAMPOS.FMI_CODIGO +" = {0}";
                    
                    /// <summary>
                    /// TRUNCATE empties the whole queue, sent or not, and resets the identity seed.
                    /// </summary>
                    public const string ApagaMensagemIoT = "truncate table "+ "tbFilaMsgIoT" +" ";

                    /// <summary>
                    /// Up to five FMI_SEQ_MSG_BAL values for store {0} and scale code {1}, newest
                    /// FMI_DATA first.
                    /// </summary>
                    public const string QueryConsultaMsgJaExiste = "select top 5 fmi_seq_msg_bal from "+ "tbFilaMsgIoT" +
                                                                   " where fmi_loja = {0} " +
                                                                   " and fmi_bal_codigo = {1} " +
                                                                   " order by FMI_DATA desc";

                    /// <summary>
                    /// Lists every queued message, newest code first, with two added text columns.
                    /// FMI_ENVIADA 1 or 0 maps to texts 56 and 57 of the default language, and any
                    /// other value gives NULL. FMI_LOJA -1 maps to text 80, and any other store
                    /// number to its own digits. The verbatim string is split to splice in the two
                    /// alias constants.
                    /// </summary>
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
                           end as "+ FMI_ENVIADA_TRAD +@",

                           case  fmi_loja
                             when -1 then @vGlobal
                             else cast( fmi_loja as varchar(10))
                           end as "+ FMI_LOJA_TRAD +@"

                         from tbFilaMsgIoT
                         order by fmi_codigo desc";
                }
            }

            /// <summary>
            /// Classe de tbInfoNutri
            /// </summary>
            public class tbInfoNutri_333_2011 : TabelaBase
            {
                #region Construtor

                /// <summary>
                /// The table name is tbInfoNutri, not the class name. XMLPesquisa names an XML
                /// file, and IN_CODIGO is the identity and code column, with ChaveIdentity false.
                /// </summary>
                public tbInfoNutri_333_2011()
                {
                    Nome = "tbInfoNutri";
                    Identity = BD_SQL.Tabela.tbInfoNutri_333_2011.CAMPOS.IN_CODIGO;
                    ChaveIdentity = false;
                    CampoCodigoTabela = Identity;
                    XMLPesquisa = "XMLInformacaoNutricional_333_2011.xml";
                }

                #endregion

                #region Variaveis

                /// <summary>
                /// Column names of the nutrition table.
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

                public struct COMANDOS
                {
                    public const string ExcluirRelacionamentoBalanca = "DELETE FROM tbBalIN WHERE IN_CODIGO = @IN_CODIGO ";
                    /// <summary>
                    /// Has no WHERE clause, so every link in tbBalIN goes.
                    /// </summary>
                    public const string ExcluirRelacionamentoTodasAsBalanca = "DELETE tbBalIN";

                    #region TX INFO NUTRI NOT
                    public const string SELECIONA_INFO_NUTRI_ASSOCIADAS_BALANCA = "SELECT * " +
                                                                                  "FROM TBSUPERVISAOINFONUTRI INF JOIN TBSUPERVISAOBALIN BALIN " +
                                                                                  "ON INF.IN_CODIGO = BALIN.IN_CODIGO " +
                                                                                  "WHERE BALIN.BAL_CODIGO = @BAL_CODIGO " +
                                                                                  "ORDER BY BALIN.IN_CODIGO";

                    public const string SELECIONA_INFO_NUTRI_ASSOCIADAS_TX_QTD = "SELECT COUNT(BALIN.IN_CODIGO) " +
                                                                                 "FROM TBSUPERVISAOBALIN BALIN " +
                                                                                 "WHERE BALIN.BAL_CODIGO = @BAL_CODIGO";

                    public const string SELECIONA_INFO_NUTRI_ALTERADAS_ASSOCIADAS_TX_QTD = "SELECT COUNT(BALIN.IN_CODIGO) " +
                                                                                          "FROM TBSUPERVISAOBALIN BALIN " +
                                                                                          "WHERE BALIN.BAL_CODIGO = @BAL_CODIGO " +
                                                                                          "AND BALIN.BIN_ESTADO = 2";

                    public const string SELECIONA_INFO_NUTRI_EXCLUIDAS_BALANCA_TX_QTD = "SELECT COUNT(IN_CODIGO) " +
                                                                                        " FROM tbExclusaoBalIN " +
                                                                                        " WHERE (BAL_CODIGO = @BAL_CODIGO)";

                    #endregion

                    #region TX INFO NUTRI
                    public const string SELECIONA_INFO_NUTRI_ASSOCIADAS_TX = "SELECT * " +
                                                                             "FROM TBSUPERVISAOINFONUTRI INF JOIN TBSUPERVISAOBALIN BALIN " +
                                                                             "ON INF.IN_CODIGO = BALIN.IN_CODIGO " +
                                                                             "WHERE BALIN.BAL_CODIGO = @BAL_CODIGO " +
                                                                             "ORDER BY BALIN.IN_CODIGO";

                    /// <summary>
                    /// Same join as the unfiltered variant, limited to links with BIN_ESTADO 2.
                    /// </summary>
                    public const string SELECIONA_INFO_NUTRI_ALTERADAS_ASSOCIADAS_TX = "SELECT * " +
                                                                                       "FROM TBSUPERVISAOINFONUTRI INF JOIN TBSUPERVISAOBALIN BALIN " +
                                                                                       "ON INF.IN_CODIGO = BALIN.IN_CODIGO " +
                                                                                       "WHERE BALIN.BAL_CODIGO = @BAL_CODIGO " +
                                                                                       "AND BALIN.BIN_ESTADO = 2 " +
                                                                                       "ORDER BY BALIN.IN_CODIGO";

                    public const string SELECIONA_INFO_NUTRI_EXCLUIDAS_BALANCA_TX = "SELECT IN_CODIGO " +
                                                                                    " FROM tbExclusaoBalIN " +
                                                                                    " WHERE(BAL_CODIGO = @BAL_CODIGO) ORDER BY IN_CODIGO";

                    #endregion
                }

                #endregion
            }

            public class tbComanda : TabelaBase
            {
                /// <summary>
                /// Makes COM_CODIGO the identity and code column, with ChaveIdentity true.
                /// </summary>
                public tbComanda()
                {
                    Nome = "tbComanda";
                    Identity = "COM_CODIGO";
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                }

                /// <summary>
                /// These are static strings, not constants, so each is built once when the type
                /// initializes. They draw on CAMPOS, which is declared further down; C# allows
                /// that.
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// Stamps the server time as the export date and sets status 2 on rows with
                    /// balance comanda number {0} that are at status 1. Rows at any other status
                    /// are untouched. There is no BAL_CODIGO filter, so matching rows under every
                    /// BAL_CODIGO change.
                    /// </summary>
                    public static string Query_marca_comanda_como_exportada = "update " + "tbComanda" +
                                                                              " set " + CAMPOS.COM_DATA_EXPORTACAO + " = getDate(), " +
                                                                              CAMPOS.COM_STATUS + " = " + 2 + " where " +
                                                                              CAMPOS.COM_NUM_COMANDA_BAL + " = {0} and " + CAMPOS.COM_STATUS +
                                                                              " = " + 1;

                    /// <summary>
                    /// {0} is BAL_CODIGO, {1} the comanda number and {2} the status; the query
                    /// returns at most one full row.
                    /// </summary>
                    public static string Query_verifica_comanda_balanca = @" 
                           select top 1 * from " + "tbComanda" + @"
                           where "+ CAMPOS.BAL_CODIGO +" = {0} and "+ CAMPOS.COM_NUM_COMANDA_BAL +
                                                                    @" = {1} and "+ CAMPOS.COM_STATUS +@" = {2}                           
                         ";

                    public static string Query_consulta_comanda_balanca = @" declare @numero int;
                           select top 1 @numero = " + CAMPOS.COM_NUM_COMANDA_BAL + " from " + "tbComanda" + @"
                           where "+ CAMPOS.BAL_CODIGO +" = {0} and "+ CAMPOS.COM_STATUS +@" = 0;
                           select @numero
                         ";

                    /// <summary>
                    /// Next comanda number, with {0} as the row limit. While the table has fewer
                    /// rows than {0}, it is the highest number plus one, or 1 on an empty table
                    /// because ISNULL catches MAX over nothing; for example, a limit of 100 with 40
                    /// rows topping at 40 gives 41. Otherwise it reuses the lowest number whose
                    /// rows all have status 3, since the NOT EXISTS rejects a number if any row
                    /// with it has another status. If none qualifies, the result is NULL. The count
                    /// covers all rows, repeats included.
                    /// </summary>
                    public static string Query_next_comanda = @"declare @MaxComanda int
                          set @MaxComanda = {0}

                          declare @totalRegistros int
                          set @totalRegistros = (select count(*) from " + "tbComanda" + @")
                          declare @proximaComanda int
                          set @proximaComanda = null

                          if (@totalRegistros < @MaxComanda)
                          begin
                             select @proximaComanda = ISNULL(MAX(" + CAMPOS.COM_NUM_COMANDA_BAL + @")+1, 1) from " + "tbComanda" + @"
                          end
                          else
                          begin
	                          select top 1 @proximaComanda = " + CAMPOS.COM_NUM_COMANDA_BAL + @"  
	                          from tbcomanda
	                          where  not exists(select 'x' from tbcomanda cmdInner
			                            where  cmdInner." + CAMPOS.COM_NUM_COMANDA_BAL +
                                                                @" = tbcomanda.COM_NUM_COMANDA_BAL and 
			                                        cmdInner." + CAMPOS.COM_STATUS + " <> " + 3 + @")
	                          order by " + CAMPOS.COM_NUM_COMANDA_BAL + @" 
                          end

                          select  @proximaComanda ";
                }

                /// <summary>
                /// Column names used to build the comanda commands above.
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
            }
        }
        
        /// <summary>
        /// Classe de atualizacoe da base de dados
        /// </summary>
        public struct Atualizacoes
        {
            /// <summary>
            /// Schema upgrade for the label database. Each block checks syscolumns and sysobjects
            /// first, so rerunning it adds nothing once the column exists.
            /// </summary>
            public struct AtualizaParaBancoEtiqueta
            {
                /// <summary>
                /// GO is a batch separator for client tools, not a T-SQL statement, so the text
                /// must be split on it before each batch is sent. Adding a nullable column with
                /// DEFAULT 1 and no WITH VALUES leaves existing tbEtiqueta rows NULL; only later
                /// inserts get 1.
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
    }
}
