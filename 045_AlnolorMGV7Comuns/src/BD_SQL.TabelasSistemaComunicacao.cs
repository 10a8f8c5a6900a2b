/*
 * Holds the SQL text and column-name constants for tables on request logs, scale sequences,
 * transmission rates, system configuration, import progress, scale communication queues, glazing
 * percentages and scale transactions, nested under BD_SQL.Tabela. Each class derives from
 * TabelaBase, and where it has a constructor it fills Nome, Identity, CampoCodigoTabela and
 * ChaveIdentity for the base class. Queries are constants, static properties or static methods.
 * Those with @ names expect the caller to bind parameters, and those with {0}, {1} or {2} must go
 * through string.Format first. Several queries write enum values into the text, so their meaning
 * follows the enum numbering.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    public partial class BD_SQL
    {
        public partial class Tabela
        {

            #region TabelaLog

            public partial class tbLogRequisicaoAPI : TabelaBase
            {
                /// <summary>
                /// Static and settable, so any caller can replace this text at run time, and every
                /// later reader sees the new text because it is shared by the class.
                /// </summary>
                public static string ConsultaLogs { get; set; } = "SELECT * FROM tbLogRequisicaoAPI";
                public static string ConsultaLogPorCodigo { get; set; } = "SELECT * FROM tbLogRequisicaoAPI where LRA_SEQUENCIAL = @LRA_SEQUENCIAL";
                public static string LimpaLogs { get; set; } = "DELETE FROM tbLogRequisicaoAPI WHERE DATEDIFF(month, LRA_DATA, GETDATE()) >= @DATA_DIFF";

                /// <summary>
                /// Estrutura com o nome dos campos na tabela tbLogRequisicaoAPI.
                /// </summary>
                public struct CAMPOS
                { 

                    /// <summary>
                    /// Column names for reading or building log rows by name. The first is the key
                    /// that ConsultaLogPorCodigo filters on.
                    /// </summary>
                    public const string CMP_SEQUENCIAL_LOG_REQUISICAO_API = "LRA_SEQUENCIAL";
                    public const string CMP_INFO_LOG_REQUISICAO_API = "LRA_INFO";
                    public const string CMP_DATA_LOG_REQUISICAO_API = "LRA_DATA";
                    /// <summary>
                    /// Unlike its siblings, this value carries the CLG_ prefix, so code reading the
                    /// category column must use this constant rather than assume an LRA_ name.
                    /// </summary>
                    public const string CMP_CATEGORIA_LOG_REQUISICAO_API = "CLG_SEQUENCIAL";
                    public const string CMP_USER_LOG_REQUISICAO_API = "LRA_USER";
                    public const string CMP_VERSAO_LOG_REQUISICAO_API = "LRA_VERSAO_APP";
                    public const string CMP_ENDPOINT_LOG_REQUISICAO_API = "LRA_ENDPOINT";
                    public const string CMP_STATUS_LOG_REQUISICAO_API = "LRA_STATUS";


                }
            }
            #endregion
            #region Tabela Sequencial Alpha
            /// <summary>
            /// Classe de acesso a tabela tbSequencialPesagemAlpha;
            /// </summary>
            public class tbSequencialPesagemAlpha : TabelaBase
            {
                /// <summary>
                /// Construtor
                /// </summary>
                public tbSequencialPesagemAlpha()
                {
                    // The MAC column is both identity and code column, so rows are addressed by
                    // MAC text rather than by a number.
                    Nome = "tbSequencialPesagemAlpha";
                    Identity = CAMPOS.SPA_MAC;
                    CampoCodigoTabela = CAMPOS.SPA_MAC;
                    // Set to false here and in tbPercentualGlaciamento, while the tables keyed by
                    // a *_CODIGO or sequential column set it to true. This constructor sets no
                    // XMLPesquisa, so that property keeps whatever TabelaBase gives it.
                    ChaveIdentity = false;
                }


                /// <summary>
                /// Estrutura com o nome dos campos na tabela tbSequencialPesagemAlpha.
                /// </summary>
                public struct CAMPOS
                { 
                    /// <summary>
                    ///Campo SPA_MAC na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string SPA_MAC = "SPA_MAC";
                    /// <summary>
                    ///Campo SPA_SEQUENCIAL_ALPHA na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string SPA_SEQUENCIAL_ALPHA = "SPA_SEQUENCIAL_ALPHA";
                    /// <summary>
                    ///Campo SPA_DATA_CRIACAO na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string SPA_DATA_CRIACAO = "SPA_DATA_CRIACAO";
                    /// <summary>
                    ///Campo SPA_DATA_ALTERACAO na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string SPA_DATA_ALTERACAO = "SPA_DATA_ALTERACAO";
                    /// <summary>
                    ///Campo LOJ_CODIGO na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string LOJ_CODIGO = "LOJ_CODIGO";
                    /// <summary>
                    ///Campo SPA_CODIGO_BALANCA na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string SPA_CODIGO_BALANCA = "SPA_CODIGO_BALANCA";

                }

                /// <summary>
                /// Unlike the other classes, which expose queries as properties or constants on the
                /// class, this table keeps its query in a nested struct.
                /// </summary>
                public struct QUERY
                {
                    public const string ConsultaPorMac = "SELECT TOP 1 * FROM tbSequencialPesagemAlpha WHERE SPA_MAC = @SPA_MAC";

                }

            }
            #endregion

            /// <summary>
            /// Classe que representa a tabela que armazena a taxa de transmissão de determinada balança.
            /// </summary>
            public class tbTaxaTransmissaoBalanca : TabelaBase
            {
                /// <summary>
                /// Construtor padrão
                /// </summary>
                public tbTaxaTransmissaoBalanca()
                {
                    // Identity and CampoCodigoTabela both name TXB_CODIGO, so the base class works
                    // with a single key column.
                    Nome = "tbTaxaTransmissaoBalanca";
                    Identity = CAMPOS.CMP_TXB_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                    XMLPesquisa = "Não foi implementado";
                }


                /// <summary>
                /// Query de pesquisa conforme o campo BAL_CODIGO (Código da balaça desejada)
                /// </summary>
                public static string QueryPorBalanca
                {
                    get
                    {
                        // The caller binds @BAL_CODIGO, the column CAMPOS.CMP_BAL_CODIGO names. A
                        // scale with several rate rows returns all of them, and an unknown scale
                        // returns none.
                        return "SELECT * FROM [tbTaxaTransmissaoBalanca] WHERE [BAL_CODIGO] = @BAL_CODIGO";
                    }
                }

                /// <summary>
                /// SQL que exclui todos os registros da tabela
                /// </summary>
                public static string QueryExcluiTodos
                {
                    get
                    {
                        // The DELETE has no WHERE, so it empties the table for every scale in one
                        // statement.
                        return "DELETE FROM tbTaxaTransmissaoBalanca";
                    }
                }


                /// <summary>
                /// SQL que exclui todos os registros da tabela conforme o código da balança
                /// </summary>
                public static string QueryExcluiPorBalanca
                {
                    get
                    {
                        // Removes only the rows of the scale bound to @BAL_CODIGO. If no row
                        // matches, nothing is deleted and the statement still succeeds.
                        return "DELETE FROM tbTaxaTransmissaoBalanca WHERE BAL_CODIGO = @BAL_CODIGO";
                    }
                }


                /// <summary>
                /// Estrutura com o nome dos campos na tabela tbTaxaTransmissaoBalanca.
                /// </summary>
                public struct CAMPOS
                {
                    /// <summary>
                    ///Campo TXB_CODIGO na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string CMP_TXB_CODIGO = "TXB_CODIGO";
                    /// <summary>
                    ///Campo BAL_CODIGO na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string CMP_BAL_CODIGO = "BAL_CODIGO";
                    /// <summary>
                    ///Campo TXB_MILISSEGUNDOS na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string CMP_TXB_MILISSEGUNDOS = "TXB_MILISSEGUNDOS";
                    /// <summary>
                    ///Campo TXB_BYTES na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string CMP_TXB_BYTES = "TXB_BYTES";
                    /// <summary>
                    ///Campo TXB_CARACSEG na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string CMP_TXB_CARACSEG = "TXB_CARACSEG";

                }

            }
            /// <summary>
            /// Classe de acesso a tabela tbConfiguracaoSistema
            /// </summary>
            public class tbConfiguracaoSistema : TabelaBase
            {

                #region Propriedades SQL 
                /// <summary>
                /// Has no WHERE or TOP, so it returns these five columns for every configuration
                /// row, and the caller decides which row to use.
                /// </summary>
                public const string QueryRetornaEnderecoWebService_E_FlagContingenciaRede = "select CSI_HABILITA_CONTINGENCIA_REDE, CSI_ENDERECO_WEB_SERVICE, CSI_PORTA_CONTINGENCIA, CSI_PROTOCOLO_CONTINGENCIA, CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO from tbConfiguracaoSistema";
                /// <summary>
                /// The UPDATE has no WHERE, so it turns network contingency off in every
                /// configuration row. The first query reads this column back.
                /// </summary>
                public const string QueryDesabilitaContingenciaDeRede = "update tbConfiguracaoSistema set CSI_HABILITA_CONTINGENCIA_REDE = 0";
                /// <summary>
                /// TOP 1 with no ORDER BY reads the nutrition-info default from a single
                /// configuration row.
                /// </summary>
                public const string QueryPadraoInfNutri = "select top 1 CSI_PADRAO_INF_NUTRI from tbConfiguracaoSistema";

                public const string QueryAtualizaDataModificacaoLojas = "update tbConfiguracaoSistema set CSI_DATA_ARQ_LOJA = @CSI_DATA_ARQ_LOJA";
                /// <summary>
                /// (nolock) reads without waiting on locks, so it can return a value written by an
                /// update that has not yet committed.
                /// </summary>
                public const string QueryConsultaDataModificacaoLojas = "select CSI_DATA_ARQ_LOJA  from tbConfiguracaoSistema (nolock)";

                /// <summary>
                /// Adds one to the updated-label counter by reading its current value through a
                /// subquery on the same table. For example, a stored 41 becomes 42. Under standard
                /// SQL, a NULL count plus one stays NULL.
                /// </summary>
                public const string QueryAlteraEtiquetasAtualizadas = "update tbConfiguracaoSistema set CSI_QTDE_ETIQUETAS_ATUALIZADAS = (select CSI_QTDE_ETIQUETAS_ATUALIZADAS from tbConfiguracaoSistema ) + 1 ";
                #endregion

                /// <summary>
                /// Construtor padrão
                /// </summary>
                public tbConfiguracaoSistema()
                {
                    // Keyed by CSI_CODIGO as both identity and code column.
                    Nome = "tbConfiguracaoSistema";
                    Identity = CAMPOS.CSI_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                    XMLPesquisa = "Não Há";
                }

                /// <summary>
                /// Estrutura com o nome dos campos na tabela tbConfiguracaoSistema.
                /// </summary>
                public struct CAMPOS
                {
                    /// <summary>
                    /// The key column the constructor assigns to Identity and CampoCodigoTabela.
                    /// </summary>
                    public const string CSI_CODIGO = "CSI_CODIGO";
                    public const string CSI_MODO_ATUALIZA_PRECO = "CSI_MODO_ATUALIZA_PRECO";
                    public const string CSI_MODO_ATUALIZACAO_ESTADO_OPERACAO = "CSI_MODO_ATUALIZACAO_ESTADO_OPERACAO";
                    public const string CSI_TEMPO_ATUALIZACAO_CONSTANTE = "CSI_TEMPO_ATUALIZACAO_CONSTANTE";
                    public const string CSI_TEMPO_TENTA_RECONECTAR = "CSI_TEMPO_TENTA_RECONECTAR";
                    /// <summary>
                    /// The column written by QueryAtualizaDataModificacaoLojas and read by
                    /// QueryConsultaDataModificacaoLojas.
                    /// </summary>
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
                    /// These four members use the CSI_ name, but their values are CFG_ column
                    /// names. The value is what gets matched against result columns.
                    /// </summary>
                    public const string CSI_PALAVRA_CHAVE = "CFG_PALAVRA_CHAVE";
                    public const string CSI_PORTA = "CFG_PORTA";
                    public const string CSI_PROTOCOLO = "CFG_PROTOCOLO";
                    public const string CSI_TIME_OUT = "CFG_TIME_OUT";
                    public const string CSI_TIPO_AUTENTICACAO_WEB_SERVICE = "CSI_TIPO_AUTENTICACAO_WEB_SERVICE";
                    public const string CSI_CERTIFICADO_WEB_SERVICE = "CSI_CERTIFICADO_WEB_SERVICE";
                    public const string CFG_IDIOMA_WINDOWS = "CFG_IDIOMA_WINDOWS";
                    public const string CSI_PALAVRA_CHAVE_CONTINGENCIA = "CSI_PALAVRA_CHAVE_CONTINGENCIA";
                    public const string CSI_PORTA_CONTINGENCIA = "CSI_PORTA_CONTINGENCIA";
                    public const string CSI_PROTOCOLO_CONTINGENCIA = "CSI_PROTOCOLO_CONTINGENCIA";
                    public const string CSI_ENDERECO_WEB_SERVICE = "CSI_ENDERECO_WEB_SERVICE";
                    /// <summary>
                    /// QueryDesabilitaContingenciaDeRede sets this column to 0, and
                    /// QueryRetornaEnderecoWebService_E_FlagContingenciaRede reads it.
                    /// </summary>
                    public const string CSI_HABILITA_CONTINGENCIA_REDE = "CSI_HABILITA_CONTINGENCIA_REDE";

                    public const string CSI_ATUALIZA_BANCO_ETIQUETA = "CSI_ATUALIZA_BANCO_ETIQUETA";
                    public const string CSI_DATAHORA_PEDIDO_SINCRONIZACAO_ETIQUETA = "CSI_DATAHORA_PEDIDO_SINCRONIZACAO_ETIQUETA";
                    public const string CSI_LOJA_SOLICITANTE_SINCRONIZACAO_ETIQUETA = "CSI_LOJA_SOLICITANTE_SINCRONIZACAO_ETIQUETA";
                    public const string CSI_DATAHORA_ULTIMA_MODIFICACAO_ETIQUETA_CLOUD = "CSI_DATAHORA_ULTIMA_MODIFICACAO_ETIQUETA_CLOUD";
                    public const string CSI_DATAHORA_ULTIMA_VERIFICACAO_ETIQUETA_CLOUD = "CSI_DATAHORA_ULTIMA_VERIFICACAO_ETIQUETA_CLOUD";
                    public const string CSI_QTDE_ETIQUETAS_PARA_ATUALIZAR = "CSI_QTDE_ETIQUETAS_PARA_ATUALIZAR";
                    /// <summary>
                    /// The counter that QueryAlteraEtiquetasAtualizadas increments by one on each
                    /// call.
                    /// </summary>
                    public const string CSI_QTDE_ETIQUETAS_ATUALIZADAS = "CSI_QTDE_ETIQUETAS_ATUALIZADAS";
                    public const string CSI_HISTORICO_SINCRONIA_ETIQUETAS = "CSI_HISTORICO_SINCRONIA_ETIQUETAS";

                    public const string CSI_DATAHORA_ULTIMO_FEEDBACK_UPDATE_FIRMWARE = "CSI_DATAHORA_ULTIMO_FEEDBACK_UPDATE_FIRMWARE";
                    public const string CSI_ATUALIZA_CFG_MIT_MANAGER = "CSI_ATUALIZA_CFG_MIT_MANAGER";
                    public const string CSI_ENDERECO_IP_MIT_MANAGER = "CSI_ENDERECO_IP_MIT_MANAGER";
                    public const string CSI_PORTA_MIT_MANAGER = "CSI_PORTA_MIT_MANAGER";
                    public const string CSI_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS = "CSI_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS";
                    public const string CSI_ENDERECO_IP_GW_BALANCAS = "CSI_ENDERECO_IP_GW_BALANCAS";
                    public const string CSI_ENDERECO_IP_WEB_SERVICE = "CSI_ENDERECO_IP_WEB_SERVICE";
                    /// <summary>
                    /// Read together with the contingency fields by
                    /// QueryRetornaEnderecoWebService_E_FlagContingenciaRede.
                    /// </summary>
                    public const string CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO = "CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO";

                    public const string CSI_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL = "CSI_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL";
                    public const string CSI_PORTA_TCP_SERVER_BAL = "CSI_PORTA_TCP_SERVER_BAL";

                    /// <summary>
                    /// The single column returned by QueryPadraoInfNutri.
                    /// </summary>
                    public const string CSI_PADRAO_INF_NUTRI = "CSI_PADRAO_INF_NUTRI";

                    public const string CSI_IMP_LEG_PERSONALIZADA_NO_PESO = "CSI_IMP_LEG_PERSONALIZADA_NO_PESO";
                    public const string CSI_LEGENDA_PESO_LIQUIDO = "CSI_LEGENDA_PESO_LIQUIDO";
                    /// <summary>
                    /// The values of these two are spelled CONTIGENCIA, unlike the member names.
                    /// Code that matches result columns uses the value.
                    /// </summary>
                    public const string CSI_CONTINGENCIA_ATIVADA = "CSI_CONTIGENCIA_ATIVADA";
                    public const string CSI_CONTINGENCIA_MODO = "CSI_CONTIGENCIA_MODO";
                    public const string CSI_CONTINGENCIA_ASSINATURA_CLOUD = "CSI_CONTINGENCIA_ASSINATURA_CLOUD";
                    public const string CSI_BANCO_DETERMINA_LOCAL_ARQUIVOS_AUTOMATICAMENTE = "CSI_BANCO_DETERMINA_LOCAL_ARQUIVOS_AUTOMATICAMENTE";

                    public const string CSI_UTILIZA_CONTROLE_ACESSO_PERFIL = "CSI_UTILIZA_CONTROLE_ACESSO_PERFIL";
                }


            }

            /// <summary>
            /// Classe de acesso a tabela tbEstadoImportacao
            /// </summary>
            public class tbEstadoImportacao : TabelaBase
            {
                #region Propriedades SQL 
                /// <summary>
                /// Returns only the row with the highest EIM_CODIGO, by sorting descending and
                /// taking TOP 1. WITH (NOLOCK) lets the read run while progress rows are being
                /// written, so it can see values that are not committed yet.
                /// </summary>
                public const string CONSULTA_SEM_LOCK = "select top 1 * from dbo.tbEstadoImportacao  WITH (NOLOCK) order by EIM_CODIGO DESC";
                /// <summary>
                /// DATEDIFF(day) counts midnights crossed, so a row started just before midnight is
                /// already one day old a minute later. Rows are deleted once 30 or more midnights
                /// have passed since EIM_DATA_INICIO. The 30 is fixed in the text, not a parameter.
                /// </summary>
                public const string APAGA_REGISTROS = "Delete tbEstadoImportacao where datediff(day, EIM_DATA_INICIO, getdate()) >= 30 ";

                #endregion
                /// <summary>
                /// Construtor padrão
                /// </summary>
                public tbEstadoImportacao()
                {
                    // Keyed by EIM_CODIGO, the same column CONSULTA_SEM_LOCK sorts on to find the
                    // latest row.
                    Nome = "tbEstadoImportacao";
                    Identity = CAMPOS.EIM_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = true;
                    XMLPesquisa = "Não Há";
                }

                /// <summary>
                /// Estrutura com o nome dos campos na tabela tbEstadoImportacao.
                /// </summary>
                public struct CAMPOS
                {
                    public const string EIM_CODIGO = "EIM_CODIGO";
                    public const string EIM_TOTAL_ARQUIVOS = "EIM_TOTAL_ARQUIVOS";
                    public const string EIM_INDICE_ARQ_ATUAL = "EIM_INDICE_ARQ_ATUAL";
                    public const string EIM_NOME_ARQ_ATUAL = "EIM_NOME_ARQ_ATUAL";
                    public const string EIM_TOTAL_LINHAS_ARQUIVO = "EIM_TOTAL_LINHAS_ARQUIVO";
                    /// <summary>
                    /// The value contains an accented Í, and a plain-ASCII spelling would not equal
                    /// this string, so readers must use the constant as it is.
                    /// </summary>
                    public const string EIM_LINHAS_CONCLUÍDAS = "EIM_LINHAS_CONCLUÍDAS";
                    public const string EIM_PORCENT_ARQ_CONCLUIDO = "EIM_PORCENT_ARQ_CONCLUIDO";
                    public const string EIM_PORCENT_TOTAL_CONCLUIDO = "EIM_PORCENT_TOTAL_CONCLUIDO";
                    public const string EIM_LOG = "EIM_LOG";
                    public const string EIM_DATA_INICIO = "EIM_DATA_INICIO";
                    public const string EIM_DESCRICAO_ATIVIDADE = "EIM_DESCRICAO_ATIVIDADE";
                }

            }

            /// <summary>
            /// Holds one row per scale in a communication queue. Each row ties a scale (BAL_CODIGO)
            /// to a queue (CCO_CODIGO) with a state, an attempt count and a progress value. The
            /// queries join it to tbFilaComunicacao and tbCfgComunicacao to test whether a scale or
            /// an automatic load is still pending.
            /// </summary>
            public class tbcfgComunicacaoBal : TabelaBase
            {
                // Column names as 047 ConfiguracaoComunicacaoNegocio reads them.
                public const string ccbTentativa = "CCB_TENTATIVA";
                /// <summary>
                /// ccbTentativa and ccbNumeroCargaBal have the same values as CAMPOS.CCB_TENTATIVA
                /// and CAMPOS.CCB_NUMERO_CARGA_BAL, so either name reads the same column.
                /// </summary>
                public const string ccbNumeroCargaBal = "CCB_NUMERO_CARGA_BAL";

                #region Propriedades SQL 
                /// <summary>
                /// Names of columns that come from the joined tbEstadoComunicacaoBal and tbBalanca,
                /// for reading CONSULTA_SEM_LOCK results by name.
                /// </summary>
                public const string ECB_DESCRICAO = "ECB_DESCRICAO";
                public const string BAL_ENDERECO_IP = "BAL_ENDERECO_IP";
                public const string BAL_PORTA_COMUNICACAO = "BAL_PORTA_COMUNICACAO";

                /// <summary>
                /// Format {0} with the queue code; it is used twice. The first SELECT returns only
                /// each scale's latest row in the queue (highest ccb_codigo per scale and queue),
                /// with IP, port and state text. UNION ALL adds at most one row from
                /// tbCfgComunicacaoBalMGV3, with scale code 0, port 0, and the default language's
                /// text from tbTextoIdioma in place of the IP. ORDER BY 2 sorts on the scale-code
                /// column, so that row comes first. Both SELECTs must keep eight compatible
                /// columns.
                /// </summary>
                public const string CONSULTA_SEM_LOCK = @"declare @redeMgv3 varchar(50);   set @redeMgv3 = (select tid_Texto from tbTextoIdioma where tid_num = 116701 and idm_codigo =                  (select top 1 idm_codigo from tbidioma where idm_default = 1));  select  ccb_codigo,         tbcfgComunicacaoBal.bal_codigo,                  ccb_tentativa,          ccb_perc_progresso,          bal_endereco_Ip,         bal_porta_comunicacao,         ecb_descricao,         tbcfgComunicacaoBal.ecb_codigo from tbcfgComunicacaoBal WITH (NOLOCK) inner join tbbalanca WITH (NOLOCK) on tbBalanca.bal_codigo = tbcfgComunicacaoBal.bal_codigo inner join tbEstadoComunicacaoBal WITH (NOLOCK) on tbEstadoComunicacaoBal.ecb_codigo = tbcfgComunicacaoBal.ecb_codigo where tbcfgComunicacaoBal.ccb_codigo = (select  max(ccb_codigo) from tbcfgComunicacaoBal tb   				                        where tb.bal_codigo = tbcfgComunicacaoBal.bal_codigo and                                              tb.cco_codigo = tbcfgComunicacaoBal.cco_codigo)       and   CCO_CODIGO = {0}  UNION ALL  select top 1 cb3_codigo,        0,         cb3_tentativa, cb3_perc_progresso,         @redeMgv3 ,0, ecb_descricao, tbEstadoComunicacaoBal.ecb_codigo from  tbCfgComunicacaoBalMGV3 WITH (NOLOCK) inner join tbEstadoComunicacaoBal WITH (NOLOCK) on tbEstadoComunicacaoBal.ecb_codigo = tbCfgComunicacaoBalMGV3.ecb_codigo where tbCfgComunicacaoBalMGV3.cb3_codigo = (select  max(cb3_codigo) from tbCfgComunicacaoBalMGV3 tb where tb.cco_codigo = tbCfgComunicacaoBalMGV3.cco_codigo)       and   CCO_CODIGO = {0} order by 2 ";
                /// <summary>
                /// Format {0} with the queue code and {1} with the scale code. It returns every row
                /// for that pair, not only the latest, with the state description joined in.
                /// </summary>
                public const string CONSULTA_ESTADO_COM_BAL = @"select  cco_codigo, tbCfgComunicacaoBal.ecb_codigo, ecb_descricao 
                                    from tbCfgComunicacaoBal with (nolock)
                                    inner join tbEstadoComunicacaoBal WITH (NOLOCK) on tbEstadoComunicacaoBal.ecb_codigo = tbCfgComunicacaoBal.ecb_codigo
                                    where cco_codigo = {0} and bal_codigo = {1}";

                /// <summary>
                /// Format {0} with the queue code. It reads the queue's ECO_CODIGO, the state that
                /// the methods below compare against EstadoComunicacaoEnum values.
                /// </summary>
                public const string CONSULTA_ESTADO = @"select ECO_CODIGO from tbFilaComunicacao with (nolock) where cco_codigo = {0}";
                #endregion
                /// <summary>
            /// Construtor padrão
            /// </summary>
            public tbcfgComunicacaoBal()
            {
                // The key column ccb_codigo is the same column that CAMPOS.CCB_CODIGO names.
                Nome = "tbcfgComunicacaoBal";
                Identity = "ccb_codigo";
                CampoCodigoTabela = Identity;
                ChaveIdentity = true;
                XMLPesquisa = "Não Há";
            }


                public static string QueryInsereBalancaNaCargaAutomaticaPendente
                {
                    get
                    {
                        return "INSERT INTO tbCfgComunicacaoBal (CCO_CODIGO, BAL_CODIGO, ECB_CODIGO, CCB_TENTATIVA, CCB_PERC_PROGRESSO) VALUES(@CCO_CODIGO, @BAL_CODIGO, " + (int)EstadoComunicacaoBalEnum.Esperando + ", 1,0)";
                     }
                }

                /// <summary>
                /// Finds queues that include this scale and still wait in the queue, for the
                /// given configuration types. {0} is the scale code and is left for string.Format.
                /// The types go straight into the text, so the tipos array must not be empty.
                /// </summary>
                public static string SqlVerificaSeHaComunicaoParaBalanca(params TipoConfiguracaoComunicacaoEnum[] tipos)
                {
                    // Format {0} with the scale code. For example, tipos whose values are 3 and 5
                    // give "cco_tipo in (3,5)". Only queues in the EmComunicacao or Agendada state
                    // match. NOLOCK applies only to tbCfgComunicacaoBal; the two joined tables are
                    // read with normal locking.
                    return "select tbCfgComunicacaoBal.cco_codigo " +
                              "from tbCfgComunicacaoBal with (nolock) " +
                              " inner join tbFilaComunicacao on tbFilaComunicacao.CCO_CODIGO = tbCfgComunicacaoBal.CCO_CODIGO " +
                              " inner join tbCfgComunicacao  on tbCfgComunicacao.CCO_CODIGO = tbCfgComunicacaoBal.CCO_CODIGO " +
                              "where bal_codigo = {0} and ECO_CODIGO in (" + (int)EstadoComunicacaoEnum.EmComunicacao + "," + (int)EstadoComunicacaoEnum.Agendada + ") and tbCfgComunicacao.cco_tipo in (" + MontaParametrosTipo(tipos) + ")";
                }

                /// <summary>
                /// Lists queues of the automatic-load type that still wait in the queue. The
                /// enum values are baked into the SQL text, so renumbering the enums changes what
                /// this query matches.
                /// </summary>
                public static string SqlVerificaSeHaCargaAutomaticaPendente()
                {
                    // Unlike SqlVerificaSeHaComunicaoParaBalanca, this matches only EmComunicacao,
                    // not Agendada, and has no placeholder, so it runs without string.Format. A
                    // queue's code repeats once for each of its scale rows.
                    return "select tbCfgComunicacaoBal.cco_codigo" +
                              " from tbCfgComunicacaoBal with (nolock) " +
                              "inner join tbFilaComunicacao on tbFilaComunicacao.CCO_CODIGO = tbCfgComunicacaoBal.CCO_CODIGO "
                             + "inner join tbCfgComunicacao  on tbCfgComunicacao.CCO_CODIGO = tbCfgComunicacaoBal.CCO_CODIGO " +                              "where tbCfgComunicacao.cco_tipo = " + (int) TipoConfiguracaoComunicacaoEnum.CargaAutomatica +
                              " and ECO_CODIGO = " + (int) EstadoComunicacaoEnum.EmComunicacao;
                }

                /// <summary>
                /// <Description>Esse metodo retorna a query de consulta do DataBase da ultima comunicação feita com a balança</Description>
                /// </summary>
                /// <param name="numeroBalanca">Número da Balança</param>
                /// <returns>Retorna a SQl a ser executada no Database</returns>
                public static string SqlRetornaUltimaComunicacaoBalanca(int numeroBalanca)
                {
                    // numeroBalanca is written into the text as a number, so 7 gives "bal_codigo =
                    // 7". Queues of type CargaAutomaticaPorNumeroBalanca are excluded. Descending
                    // cco_codigo with TOP 1 picks the highest queue code, returning that row's
                    // load number and queue type. A scale never placed in a queue gives no row.
                    return "select top 1 tbCfgComunicacaoBal.ccb_numero_carga_bal, tbCfgComunicacao.cco_tipo" +
     " from tbCfgComunicacaoBal with (nolock) "
+ "inner join tbFilaComunicacao on tbFilaComunicacao.CCO_CODIGO = tbCfgComunicacaoBal.CCO_CODIGO "
+ "inner join tbCfgComunicacao  on tbCfgComunicacao.CCO_CODIGO = tbCfgComunicacaoBal.CCO_CODIGO "
+ "where bal_codigo = " + numeroBalanca + "   and " + " tbCfgComunicacao.cco_tipo <> " + (int) TipoConfiguracaoComunicacaoEnum.CargaAutomaticaPorNumeroBalanca
 + " order by tbCfgComunicacao.cco_codigo desc ";
                }

                /// <summary>
                /// Joins the enum values as integers: each pass prepends a comma, so values 3 and 5
                /// build ",3,5". Substring(1) then drops the leading comma to give "3,5".
                /// </summary>
                private static string MontaParametrosTipo(params TipoConfiguracaoComunicacaoEnum[] tipos)
                {
                    string retorno = string.Empty;
                    for (int i = 0; i < tipos.Length; i++)
                    {
                        // The (int) cast writes the enum's numeric value, not its name, into the
                        // SQL.
                        retorno += "," + (int)tipos[i];
                    }

                    // For an empty array, retorno is still an empty string, and Substring(1)
                    // throws ArgumentOutOfRangeException before any SQL is returned.
                    retorno = retorno.Substring(1);
                    return retorno;
                }

            /// <summary>
            /// Estrutura com o nome dos campos na tabela tbcfgComunicacaoBal.
            /// </summary>
            public struct CAMPOS
            {
                /// <summary>
                ///Campo CCB_CODIGO na tabela conforme XMLPesquisa.
                /// </summary>
                public const string CCB_CODIGO = "CCB_CODIGO";
                /// <summary>
                ///Campo CCO_CODIGO na tabela conforme XMLPesquisa.
                /// </summary>
                public const string CCO_CODIGO = "CCO_CODIGO";
                /// <summary>
                ///Campo BAL_CODIGO na tabela conforme XMLPesquisa.
                /// </summary>
                public const string BAL_CODIGO = "BAL_CODIGO";
                /// <summary>
                ///Campo ECB_CODIGO na tabela conforme XMLPesquisa.
                /// </summary>
                public const string ECB_CODIGO = "ECB_CODIGO";
                /// <summary>
                ///Campo CCB_TENTATIVA na tabela conforme XMLPesquisa.
                /// </summary>
                public const string CCB_TENTATIVA = "CCB_TENTATIVA";
                /// <summary>
                ///Campo CCB_PERC_PROGRESSO na tabela conforme XMLPesquisa.
                /// </summary>
                public const string CCB_PERC_PROGRESSO = "CCB_PERC_PROGRESSO";
                /// <summary>
                ///Campo CCB_TEMPOTRANSMISSAO na tabela conforme XMLPesquisa.
                /// </summary>
                public const string CCB_TEMPOTRANSMISSAO = "CCB_TEMPOTRANSMISSAO";
                /// <summary>
                ///Campo CCB_ULTIMA_ATUALIZACAO na tabela conforme XMLPesquisa.
                /// </summary>
                public const string CCB_ULTIMA_ATUALIZACAO = "CCB_ULTIMA_ATUALIZACAO";
                /// <summary>
                ///Campo CCB_NUMERO_CARGA_BAL na tabela conforme XMLPesquisa.
                /// </summary>
                public const string CCB_NUMERO_CARGA_BAL = "CCB_NUMERO_CARGA_BAL";

            }
        }

            /// <summary>
            /// Classe de acesso a tabela tbPercentualGlaciamento
            /// </summary>
            public class tbPercentualGlaciamento : TabelaBase
            {
                /// <summary>
                /// Construtor padrão
                /// </summary>
                public tbPercentualGlaciamento()
                {
                    // Keyed by PGL_CODIGO with ChaveIdentity false, like tbSequencialPesagemAlpha.
                    // It is the only table here whose XMLPesquisa is an .xml file name.
                    Nome = "tbPercentualGlaciamento";
                    Identity = CAMPOS.PGL_CODIGO;
                    CampoCodigoTabela = Identity;
                    ChaveIdentity = false;
                    XMLPesquisa = "XMLPercentualGlaciamento.xml";
                }

                /// <summary>
                /// Estrutura com o nome dos campos na tabela tbPercentualGlaciamento.
                /// </summary>
                public struct CAMPOS
                {
                    /// <summary>
                    ///Campo PGL_CODIGO na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string PGL_CODIGO = "PGL_CODIGO";
                    /// <summary>
                    ///Campo PGL_DESCRICAO na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string PGL_DESCRICAO = "PGL_DESCRICAO";
                    /// <summary>
                    ///Campo PGL_PERCENTUAL na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string PGL_PERCENTUAL = "PGL_PERCENTUAL";
                    /// <summary>
                    ///Campo PGL_DATA na tabela conforme XMLPesquisa.
                    /// </summary>
                    public const string PGL_DATA = "PGL_DATA";

                }

            }

            /// <summary>
            /// Classe de acesso a tabela tbTransacoesBalanca;
            /// </summary>
            public partial class tbTransacoesBalanca : TabelaBase
            {
                /// <summary>
                /// Construtor
                /// </summary>
                public tbTransacoesBalanca()
                {
                    // Sets TRB_SEQUENCIAL as both identity and code column, using literal strings.
                    // This constructor sets no XMLPesquisa.
                    Nome = "tbTransacoesBalanca";
                    Identity = "TRB_SEQUENCIAL";
                    ChaveIdentity = true;
                    CampoCodigoTabela = "TRB_SEQUENCIAL";
                }
                /// <summary>
                /// Column names and aliases produced by the queries below, for reading their
                /// results by name. Examples are TRANSACOES, ANO, MES, DIA and the SUM aliases of
                /// QueryExportaTransacoesTotais.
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
                /// <summary>
                /// The translated-situation column that QueryTransacoesValidade reads from
                /// vw_InternacionalizacaoTransacoesBalanca.
                /// </summary>
                public const string SITUACAO_TRANSACAO = "TRB_SITUACAO_TRADUZIDO";
                /// <summary>
                /// The view column that QueryMarcaComoVencida and QueryProdutosQueEstaoParaVencer
                /// compare against zero and against the timeout.
                /// </summary>
                public const string HORAS_PARA_VENCER = "HORAS_PARA_VENCER";


                public const string DPT_CODIGO = "DPT_CODIGO";
                public const string DPT_NOME = "DPT_NOME";

                #region Propriedades SQL
                public static string QueryExportaTransacoesPorOperador
                {
                    get
                    {
                        // Returns each transaction with its item type, operator code and operator
                        // name. REPLACE turns every '$#$' in the description into a space, and
                        // LTRIM/RTRIM strip the outer spaces, so '$#$A$#$B' becomes 'A B'. The
                        // inner joins drop transactions whose item or operator has no match.
                        return "SELECT TBTRANSACOESBALANCA.*, tbitens.itn_tipo , " +
                            "LTRIM(RTRIM(REPLACE(tbitens.ITN_DESCRITIVO,'$#$',' '))) AS ITN_DESCRITIVO, " +
                              "tbOperador.ope_operador, tbOperador.ope_nome " +
                            "FROM TBTRANSACOESBALANCA " +
                            " inner join tbitens on tbitens.itn_codigo = TBTRANSACOESBALANCA.itn_codigo " +
                            " inner join tbOperador  on tbOperador.ope_codigo = TBTRANSACOESBALANCA.ope_Codigo";
                    }
                }

                public static string QueryExportaTransacoesTotais
                {
                    get
                    {

                        // Groups by calendar day, item and operator, giving a count and the summed
                        // weight, quantity and price for each group. Three sales of one item by
                        // one operator on the same day collapse into one row with TRANSACOES = 3.
                        // The select cleans the description that the group key uses raw, which is
                        // valid because it depends only on a grouped column.
                        return " SELECT count(*) TRANSACOES, YEAR(TRB_DATA) ANO, MONTH(TRB_DATA) MES, DAY(TRB_DATA) DIA, " +
                            " SUM(TRB_PESO) PESO_SOMADO, sum(TRB_QUANTIDADE) QTD_SOMADA, " +
                            " sum(TRB_PRECO_TOTAL) PRECO_TOTAL_SOMADO, tbitens.itn_tipo , " +
                            "LTRIM(RTRIM(REPLACE(tbitens.ITN_DESCRITIVO,'$#$',' '))) AS ITN_DESCRITIVO, " +
                             "tbItens.itn_codigo, " +
                            "tbOperador.ope_codigo, tbOperador.ope_operador, tbOperador.ope_nome " +
                            " FROM TBTRANSACOESBALANCA " +
                            " inner join tbitens on tbitens.itn_codigo = TBTRANSACOESBALANCA.itn_codigo " +
                            " inner join tbOperador  on tbOperador.ope_codigo = TBTRANSACOESBALANCA.ope_Codigo " +

                            "group by    YEAR(TRB_DATA), MONTH(TRB_DATA), DAY(TRB_DATA), " +
                            " tbitens.itn_tipo , tbitens.itn_descritivo, tbItens.itn_codigo, " +
                            "      tbOperador.ope_codigo, tbOperador.ope_operador, tbOperador.ope_nome " +
                            " order by    YEAR(TRB_DATA), MONTH(TRB_DATA), DAY(TRB_DATA), " +
                            " tbOperador.ope_nome ,tbItens.itn_codigo";
                    }
                }


                public static string ApagaTransacoesPorFiltroComOperador
                {
                    get
                    {

                        // Deletes only rows with TRB_MODO_QUEBRA = 0 for the bound operators and
                        // date range. CONVERT style 112 renders the date as yyyymmdd, so @dataIni
                        // and @dataFim must be yyyymmdd strings. The comparison is textual, and
                        // both end days are included whole.
                        return " DELETE FROM TBTRANSACOESBALANCA WHERE TRB_MODO_QUEBRA = 0 and " +
                            "    OPE_OPERADOR in ( @Operadores ) and  " +
                            "    CONVERT(nchar(20),TRB_DATA,112)>=  @dataIni and " +
                            "    CONVERT(nchar(20),TRB_DATA,112)<= @dataFim ";
                    }
                }

                public static string ApagaTransacoesPorFiltroSemOperador
                {
                    get
                    {

                        // Uses the same TRB_MODO_QUEBRA = 0 test and yyyymmdd date range as the
                        // operator version, but without any operator filter.
                        return " DELETE FROM TBTRANSACOESBALANCA WHERE TRB_MODO_QUEBRA = 0 AND  " +
                            "   CONVERT(nchar(20),TRB_DATA,112)>=  @dataIni and " +
                            "    CONVERT(nchar(20),TRB_DATA,112)<= @dataFim ";
                    }
                }

                public static string ApagaTransacoesSemFiltro
                {
                    get
                    {
                        // Has no WHERE at all, so it removes every transaction, including those
                        // with a non-zero TRB_MODO_QUEBRA that the filtered deletes keep.
                        return " DELETE FROM TBTRANSACOESBALANCA ";
                    }
                }

                public static string ApagaTransacoesDeTodosOperadores
                {
                    get
                    {
                        // ISNULL maps NULL to '', so rows with a NULL or empty operator are kept,
                        // and rows with any operator are deleted.
                        return " DELETE FROM TBTRANSACOESBALANCA WHERE ISNULL(OPE_OPERADOR, '') <> '' ";
                    }
                }

                public static string QueryTodosOperadores
                {
                    get
                    {
                        // UNION, not UNION ALL, removes duplicates, so an operator found in both
                        // transactions and tbOperador is listed once. The ORDER BY sorts the
                        // combined result.
                        return "Select Distinct OPE_OPERADOR FROM tbTransacoesBalanca where isnull(ope_operador, '') <> '' " +
                            "union select ope_operador from tboperador order by ope_operador ";
                    }
                }

                public static string QueryTransacoesValidade
                {
                    get
                    {
                        // set dateformat dmy runs first in the same batch, so text dates in this
                        // session are read as day-month-year. The text ends at the view name with
                        // no filter, so it returns every row of the view.
                        return "set dateformat dmy; " +
                               "select VW.trb_sequencial, VW.bal_codigo, VW.itn_codigo, VW.itn_descritivo, VW.TRB_Situacao_Traduzido," +
                               "VW.trb_data_validade, VW.trb_sequencia_bal, VW.dpt_codigo, VW.dpt_nome, VW.TRB_TAG_SITUACAO, vw.trb_data, HORAS_PARA_VENCER,"+
                               " VW.Trb_data_Baixa_transacao, VW.Trb_Lote from " +
                               " vw_InternacionalizacaoTransacoesBalanca VW ";
                    }
                }

                public static string QueryMarcaComoVencida
                {
                    get
                    {
                        // Marks as Vencida each transaction that the view shows as Embalada with
                        // horas_para_vencer at or below zero. It clears TRB_DATA_ULTIMA_EXPORTACAO
                        // so the row meets the null-date test of QueryExportaTransacaoIncremental
                        // again. The tag values from RecuperaTraducaoTagAttribute are inserted
                        // without quotes, so they must be valid SQL literals.
                        return "  update tbTransacoesBalanca " +
                               " set trb_tag_situacao =  "+ Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Vencida).ToString() +" , "+
                               "  TRB_DATA_ULTIMA_EXPORTACAO = null " +
                               " where trb_sequencial  in " +
                               "  (   select trb_sequencial" +
                               "   from dbo.vw_InternacionalizacaoTransacoesBalanca" +
                               "   where trb_tag_situacao = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Embalada).ToString() + 
                                "  and horas_para_vencer <=0 ) ";
                    }
                }

                public static string QueryProdutosVencidosNaoEnviadosPorEmail
                {
                    get
                    {
                        // Pairs with QueryMarcaEmailEnviado. This reads the Vencida rows whose
                        // supervisor e-mail flag is 0, sorted by expiry date, and the other query
                        // then sets the flag.
                        return "select * from vw_InternacionalizacaoTransacoesBalanca " +
                               "where trb_tag_situacao = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Vencida).ToString() +
                               "  and trb_email_supervisor_enviado = 0 order by trb_data_validade ";
                    }
                }

                public static string QueryMarcaEmailEnviado
                {
                    get
                    {
                        // Sets the flag to 1 on every Vencida row still at 0, with no filter on
                        // individual rows.
                        return "Update tbTransacoesBalanca set trb_email_supervisor_enviado = 1 " +
                               "where trb_tag_situacao = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Vencida).ToString() +
                               "  and trb_email_supervisor_enviado = 0";

                    }
                }

                public static string QueryProdutosQueEstaoParaVencer
                {
                    get
                    {
                        // Loads cfg_timeout_aviso_vencimento into @timeout and returns Embalada
                        // rows with fewer hours left than that value. With a timeout of 24, a row
                        // at 23 hours is returned and one at 24 is not. If the timeout is NULL,
                        // the comparison is unknown and no row matches.
                        return "declare @timeout int " +
                               "set @timeout = (select cfg_timeout_aviso_vencimento from tbConfiguracao)" +
                               "select * from vw_InternacionalizacaoTransacoesBalanca " +
                               "where trb_tag_situacao = " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Embalada).ToString() +
                               " and horas_para_vencer <   @timeout order by trb_data_validade ";
                    }
                }

                public static string QueryAlteraSituacaoTransacao
                {
                    get
                    {
                        // Format {0} with the new tag, {1} with the expected current tag, and {2}
                        // with TRB_SEQUENCIAL. The {1} test changes the row only if it is still in
                        // that state, so zero rows affected means the state had already changed.
                        return "update tbTransacoesBalanca set trb_tag_situacao = {0} where trb_tag_situacao = {1} and TRB_SEQUENCIAL = {2}";
                    }
                }

                public static string QueryExportaTransacaoIncremental
                {
                    get
                    {
                        // Lists rows never exported that have an expiry date, excluding
                        // Comercializada ones, in the scale's sequence order.
                        // QueryMarcaTransacoesComoExportadas then stamps them so they drop out of
                        // the next run.
                        return "select * from tbTransacoesBalanca " +
                               "where TRB_DATA_ULTIMA_EXPORTACAO is null and TRB_DATA_VALIDADE is not null and " +
                               " trb_tag_situacao <> " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Comercializada).ToString() +
                               " order by TRB_SEQUENCIA_BAL ";
                    }
                }

                /// <summary>
                /// Relatorio de transacoes a vencer no Standby precisam ser somente somente nao embaladas
                /// </summary>
                public static string QueryExportaTransacaoIncrementalIgnoraEmbalados
                {
                    get
                    {
                        // Adds a second tag test to the incremental export, so both Embalada and
                        // Comercializada rows are left out. The other conditions and the sort
                        // order match QueryExportaTransacaoIncremental.
                        return "select * from tbTransacoesBalanca " +
                               "where TRB_DATA_ULTIMA_EXPORTACAO is null and TRB_DATA_VALIDADE is not null and " +
                               " trb_tag_situacao <> " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Embalada).ToString() +
                               " and  trb_tag_situacao <> " + Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.Comercializada).ToString() +
                               " order by TRB_SEQUENCIA_BAL ";
                    }
                }

                public static string QueryMarcaTransacoesComoExportadas
                {
                    get
                    {
                        // Format {0} with a comma-separated list of TRB_SEQUENCIAL values, such as
                        // 10,11,15. An empty list leaves "in ()", which SQL Server rejects.
                        // getDate() stamps the database server's time.
                        return "update tbTransacoesBalanca set TRB_DATA_ULTIMA_EXPORTACAO = getDate() where TRB_SEQUENCIAL in ({0})";
                    }
                }

                #endregion
            }

        }
    }
}
