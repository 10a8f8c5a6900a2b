/*
 * Keeps SQL Server table definitions as string constants, and no code here runs SQL. Each class
 * nested in Tabela derives from TabelaBase and sets the table name and key columns in its
 * constructor. Its CAMPOS struct lists the column names and its COMANDOS struct holds SQL texts
 * whose {n} placeholders must be filled before running. The create and add-column scripts are
 * guarded by IF NOT EXISTS checks on SYS.COLUMNS, so running them again on an up-to-date database
 * changes nothing. The three queue tables share one command pattern, and the monitoring and
 * software version tables are linked by product id.
 */
using Newtonsoft.Json;
using System.Windows.Forms;
using Alnolor.Componentes;

namespace talnevan.lmp.comuns
{
    /// <summary>
    /// Holds no state and only groups the nested Tabela class, which is reached as BD_SQL.Tabela
    /// plus the table class name.
    /// </summary>
    public class BD_SQL
    {
        public BD_SQL() { }

        /// <summary>
        /// Each nested class describes one table. Its constructor fills the TabelaBase members
        /// Nome, Identity, ChaveIdentity and CampoCodigoTabela, CAMPOS holds column names and
        /// COMANDOS holds ready SQL texts.
        /// </summary>
        public class Tabela
        {
            public Tabela() { }

            #region Definição da tabela tbCfgLmp

            /// <summary>
            /// Describes tbCfgLmp, whose class name differs from the table name. CFG_ID serves as
            /// both identity column and code field.
            /// </summary>
            public class LmpConfigTable : TabelaBase
            {
                /// <summary>
                /// These values equal the column names written in COMANDOS.CriaTabela, so renaming
                /// a column means changing both places.
                /// </summary>
                public struct CAMPOS
                {
                    public const string CFG_ID = "CFG_ID";
                    public const string CFG_FILA_FEEDBACK_ATIVA = "CFG_FILA_FEEDBACK_ATIVA";
                    public const string CFG_DATA = "CFG_DATA";
                }
                public LmpConfigTable()
                {
                    Nome = "tbCfgLmp";
                    Identity = "CFG_ID";
                    ChaveIdentity = true;
                    CampoCodigoTabela = "CFG_ID";
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// Creates the table only when SYS.COLUMNS has no column for tbCfgLmp, so
                    /// repeated runs are harmless. CFG_FILA_FEEDBACK_ATIVA defaults to 1 and
                    /// CFG_DATA to the server time at insert, so an insert may leave out both.
                    /// </summary>
                    public const string CriaTabela = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbCfgLmp'))
                            BEGIN
                               CREATE TABLE tbCfgLmp(
	                                [CFG_ID] [int] IDENTITY(1,1) NOT NULL primary key,
	                                [CFG_FILA_FEEDBACK_ATIVA] [bit] NOT NULL default (1),
                                    [CFG_DATA] [Datetime] NOT NULL default getDate()
                               )
                            END";
                }
            }
            #endregion

            #region Definição da tabela tbFilaFeedbackCloud

            /// <summary>
            /// Queue of feedback messages. The two _TRAD constants are not stored columns but the
            /// aliases produced by COMANDOS.CamposConsultaMensagens.
            /// </summary>
            public class tbFilaFeedbackCloud : TabelaBase
            {
                /// <summary>
                /// Alias of the Sim/Não text computed from FBC_RECEBIDO. It exists only in result
                /// sets built with CamposConsultaMensagens.
                /// </summary>
                public const string FBC_RECEBIDO_TRAD = "FBC_RECEBIDO_TRAD";
                /// <summary>
                /// Alias of FBC_UNIDADE as text, empty when the unit is -1.
                /// </summary>
                public const string FBC_UNIDADE_TRAD = "FBC_UNIDADE_TRAD";

                /// <summary>
                /// Column names as used in the COMANDOS texts. FBC_RECEBIDO is tested there for 0
                /// (pending) and 1.
                /// </summary>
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
                }
                public tbFilaFeedbackCloud()
                {
                    Nome = "tbFilaFeedbackCloud";
                    // Identity and CampoCodigoTabela are given in lower case here, while CAMPOS
                    // spells FBC_CODIGO, and the SQL texts below mix both spellings.
                    Identity = "fbc_codigo";
                    ChaveIdentity = true;
                    CampoCodigoTabela = ("fbc_codigo");
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// Selects every row not yet marked received (FBC_RECEBIDO = 0), in ascending
                    /// code order.
                    /// </summary>
                    public const string QueryNaoEnviadas = @"select * from  tbFilaFeedbackCloud where FBC_RECEBIDO = 0 order by FBC_CODIGO";
                    /// <summary>
                    /// {0} is a number of days. With 30, a row dated 1 March is deleted from 1
                    /// April on, because DATEDIFF(day) counts the midnights crossed between
                    /// FBC_DATA and now and the test is strictly greater. Received and pending rows
                    /// are treated alike.
                    /// </summary>
                    public const string ApagaMensagensVelhas = @"delete tbFilaFeedbackCloud where datediff(day, FBC_DATA, getdate()) > {0}";
                    /// <summary>
                    /// {0} is the FBC_CODIGO of a single row, and a code with no row deletes
                    /// nothing.
                    /// </summary>
                    public const string ApagaMensagemPorCodigo = @"delete tbFilaFeedbackCloud where FBC_CODIGO = {0}";
                    /// <summary>
                    /// TRUNCATE empties the whole table and, in SQL Server, resets the identity so
                    /// the next FBC_CODIGO starts again at the seed.
                    /// </summary>
                    public const string ApagaMensagemIoT = @"truncate table tbFilaFeedbackCloud ";
                    /// <summary>
                    /// A select-list fragment, not a full statement. It adds FBC_RECEBIDO_TRAD to
                    /// all columns ('Sim' for 1, 'Não' for 0, NULL otherwise since the CASE has no
                    /// ELSE). It also adds FBC_UNIDADE_TRAD (empty for -1, else the number as text,
                    /// so 7 gives '7').
                    /// </summary>
                    public const string CamposConsultaMensagens = @"tbFilaFeedbackCloud.*, 
                           case  FBC_RECEBIDO
                             when 1 then 'Sim'
                             when 0 then 'Não'
                           end as FBC_RECEBIDO_TRAD,

                           case  FBC_UNIDADE
                             when -1 then ''
                             else cast(FBC_UNIDADE as varchar(10))
                           end as FBC_UNIDADE_TRAD";
                    /// <summary>
                    /// ORDER BY fragment without the keyword, newest code first.
                    /// </summary>
                    public const string OrdemConsultaMensagens = "fbc_codigo desc";
                    /// <summary>
                    /// {0} sits inside quotes, so it must be a date string SQL Server can convert.
                    /// Only rows with FBC_DATA strictly after it are returned.
                    /// </summary>
                    public const string SelecionaFeedbacksAPartirDeData = @"select * from dbo.tbFilaFeedbackCloud where FBC_DATA > '{0}'";
                    /// <summary>
                    /// Same date filter as above, plus a LIKE on the raw JSON text. {1} is written
                    /// right after the Numero key between % wildcards, so matching works on the
                    /// stored characters and not on parsed JSON.
                    /// </summary>
                    public const string SelecionaFeedbacksDowloadEtiquetas = @"select * from dbo.tbFilaFeedbackCloud where FBC_DATA > '{0}' and FBC_MSG_JSON like '%""Numero\"":{1}%'";
                }
            }
            #endregion

            #region Definição da tabela tbFilaMsgIoT

            /// <summary>
            /// Queue of IoT messages. Unlike tbFilaFeedbackCloud, expiry is set per row through
            /// FMI_SEGUNDOS_VALIDADE instead of a day count passed in.
            /// </summary>
            public class tbFilaMsgIoT : TabelaBase
            {
                /// <summary>
                /// Aliases produced by COMANDOS.CamposConsultaMensagens for FMI_ENVIADA and
                /// FMI_LOJA, not stored columns.
                /// </summary>
                public const string FMI_ENVIADA_TRAD = "FMI_ENVIADA_TRAD";
                public const string FMI_LOJA_TRAD = "FMI_LOJA_TRAD";

                /// <summary>
                /// FMI_SEGUNDOS_VALIDADE exists in the table only after
                /// COMANDOS.UpdateSegundosValidade has run on it.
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
                    public const string FMI_SEGUNDOS_VALIDADE = "FMI_SEGUNDOS_VALIDADE";
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// Pending rows are those with FMI_ENVIADA = 0, returned lowest code first.
                    /// </summary>
                    public const string QueryNaoEnviadas = @"select * from  tbFilaMsgIoT where FMI_ENVIADA = 0 order by fmi_codigo";
                    /// <summary>
                    /// Deletes expired rows. A row with FMI_SEGUNDOS_VALIDADE 60 and FMI_DATA
                    /// 10:00:00 goes once the server clock passes 10:01:00. Rows with 0 never
                    /// expire here, whether sent or not.
                    /// </summary>
                    public const string ApagaMensagensVelhas = @"delete 
                                tbFilaMsgIoT 
                          where 
                                (FMI_SEGUNDOS_VALIDADE <> 0) AND (getdate() > DATEADD(second,FMI_SEGUNDOS_VALIDADE,FMI_DATA))";
                    /// <summary>
                    /// {0} is one FMI_CODIGO.
                    /// </summary>
                    public const string ApagaMensagemPorCodigo = @"delete tbFilaMsgIoT where FMI_CODIGO = {0}";
                    /// <summary>
                    /// Empties the queue and resets its identity seed.
                    /// </summary>
                    public const string ApagaMensagemIoT = @"truncate table tbFilaMsgIoT ";
                    /// <summary>
                    /// Select-list fragment adding FMI_ENVIADA_TRAD ('Sim' for 1, 'Não' for 0, NULL
                    /// for anything else) and FMI_LOJA_TRAD (empty for -1, so store 12 becomes
                    /// '12').
                    /// </summary>
                    public const string CamposConsultaMensagens = @"tbFilaMsgIoT.*, 
                           case  fmi_enviada
                             when 1 then 'Sim'
                             when 0 then 'Não'
                           end as FMI_ENVIADA_TRAD,

                           case  fmi_loja
                             when -1 then ''
                             else cast(fmi_loja as varchar(10))
                           end as FMI_LOJA_TRAD";
                    /// <summary>
                    /// ORDER BY fragment, highest code first.
                    /// </summary>
                    public const string OrdemConsultaMensagens = "fmi_codigo desc";

                    /// <summary>
                    /// Adds FMI_SEGUNDOS_VALIDADE only if absent. NOT NULL DEFAULT 0 fills existing
                    /// rows with 0, which ApagaMensagensVelhas treats as never expiring. This must
                    /// run before that delete, since the delete names the column.
                    /// </summary>
                    public const string UpdateSegundosValidade = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbFilaMsgIoT') AND NAME = 'FMI_SEGUNDOS_VALIDADE')
	                            BEGIN
		                            ALTER TABLE tbFilaMsgIoT ADD FMI_SEGUNDOS_VALIDADE INT NOT NULL DEFAULT 0
	                            END
                         ";

                }

                public tbFilaMsgIoT()
                {
                    Nome = "tbFilaMsgIoT";
                    Identity = "FMI_codigo";
                    ChaveIdentity = true;
                    // Reads Identity, so it must stay after the assignment above; both then hold
                    // FMI_codigo and change together.
                    CampoCodigoTabela = (Identity);
                }
            }

            #endregion

            #region Definição da Tabela tbDispositivo

            /// <summary>
            /// Devices table. Unlike the other classes, its identity column DIP_SEQUENCIAL differs
            /// from its code field DIP_CODIGO.
            /// </summary>
            public class tbDispositivo : TabelaBase
            {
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
                    /// <summary>
                    /// DIP_VIGENCIA, DIP_AMBIENTE, DIP_STATUS_COMUNICACAO and DIP_DADOS exist only
                    /// after COMANDOS.UPDATE_DADOS_LICENCA has run.
                    /// </summary>
                    public const string DIP_VIGENCIA = "DIP_VIGENCIA";
                    public const string DIP_AMBIENTE = "DIP_AMBIENTE";
                    public const string DIP_STATUS_COMUNICACAO  = "DIP_STATUS_COMUNICACAO";
                    public const string DIP_DADOS = "DIP_DADOS";
                }
                public struct COMANDOS
                {
                    /// <summary>
                    /// DELETE without WHERE removes every row but, unlike TRUNCATE, keeps the
                    /// identity counter, so new DIP_SEQUENCIAL values continue from the last one.
                    /// </summary>
                    public const string LIMPEZA_DISPOSITIVOS = "delete tbDispositivo";
                    /// <summary>
                    /// Tests only for DIP_DADOS but adds four nullable columns at once, so the four
                    /// are added together or not at all. Existing rows get NULL in each of them.
                    /// </summary>
                    public const string UPDATE_DADOS_LICENCA = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbDispositivo') AND NAME = 'DIP_DADOS')
	                            BEGIN
		                            ALTER TABLE tbDispositivo ADD 
                                        [DIP_VIGENCIA] DATETIME NULL, 
                                        [DIP_AMBIENTE] VARCHAR(50) NULL, 
                                        [DIP_STATUS_COMUNICACAO] BIT NULL, 
                                        [DIP_DADOS] VARCHAR(MAX) NULL
	                            END
                         ";
                    /// <summary>
                    /// Returns DIP_ID of every device, with no filter and no ordering.
                    /// </summary>
                    public const string RETORNA_LICENCAS = @"SELECT [DIP_ID] FROM [tbDispositivo]";
                }

                public tbDispositivo()
                {
                    Nome = @"tbDispositivo";
                    Identity = "DIP_SEQUENCIAL";
                    ChaveIdentity = true;
                    // Code field DIP_CODIGO, while Identity above is DIP_SEQUENCIAL.
                    CampoCodigoTabela = ("DIP_CODIGO");
                }
            }

            #endregion

            #region Definição da tabela tbMonitoramentoDownload
            /// <summary>
            /// Monitoring requests per product. tbVersaoSoftware joins to it by product id in its
            /// SelecionarRegistrosMaisAntigos query.
            /// </summary>
            public class tbMonitoramentoDownload : TabelaBase
            {
                public tbMonitoramentoDownload()
                {
                    Nome = @"tbMonitoramentoDownload";
                    Identity = "MVS_CODIGO";
                    ChaveIdentity = true;
                    CampoCodigoTabela = ("MVS_CODIGO");
                }

                // Column names under which MonitoramentoVersaoSoftwareNegocio reads this table.
                public const string colCodigo = CAMPOS.MVS_CODIGO;
                /// <summary>
                /// Each col constant points at the MVS_ column in CAMPOS, not at the computed
                /// aliases such as produto or loja that CriaTabela defines. Referring to CAMPOS
                /// declared further down works because constants are resolved at compile time.
                /// </summary>
                public const string colproduto = CAMPOS.MVS_PRODUTO_ID;
                public const string coldataUltimaVerificacao = CAMPOS.MVS_DATA_ULTIMA_VERIFICACAO;
                public const string colultimaVersaoDownload = CAMPOS.MVS_ULTIMA_VERSAO_DOWNLOAD;
                public const string coltipoMonitoramento = CAMPOS.MVS_TIPO_MONITORAMENTO;
                public const string colstatusMonitoramento = CAMPOS.MVS_STATUS_MONITORAMENTO;
                public const string coldataSolicitacaoMonitoramento = CAMPOS.MVS_DATA_SOLICITACAO_MONITORAMENTO;
                public const string coldadosDMP = CAMPOS.MVS_DADOS_DMP;
                public const string colassinatura = CAMPOS.MVS_ASSINATURA;
                public const string colloja = CAMPOS.MVS_LOJA;
                /// <summary>
                /// colversaoVerificadaPelaCloud maps to MVS_RESPOSTA_CLOUD, a varchar(MAX) column.
                /// </summary>
                public const string colversaoVerificadaPelaCloud = CAMPOS.MVS_RESPOSTA_CLOUD;
                public const string colenderecoBalancaLoja = CAMPOS.MVS_ENDERECO_BALANCA_LOJA;
                public const string colrequisicaoMsg = CAMPOS.MVS_REQUISICAO_MSG;
                public const string colstatusCloud = CAMPOS.MVS_STATUS_CLOUD;
                public const string coldmpRelevante = CAMPOS.MVS_DMP_RELEVANTE;
                /// <summary>
                /// AddGuid holds the same text as COMANDOS.CriaTabela, so running either gives the
                /// same result.
                /// </summary>
                public const string AddGuid = COMANDOS.CriaTabela;

                public struct COMANDOS
                {
                    /// <summary>
                    /// Creates the table only when it has no columns yet. The trailing computed
                    /// columns repeat seven MVS_ columns under short names, are read-only and
                    /// follow their source value. A table upgraded only through the UpdateTabela
                    /// scripts does not get them.
                    /// </summary>
                    public const string CriaTabela = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload'))
                            BEGIN
                               CREATE TABLE tbMonitoramentoDownload(
	                            [MVS_CODIGO] [int] IDENTITY(1,1) NOT NULL primary key,
	                            [MVS_PRODUTO_ID] [int] NOT NULL,
	                            [MVS_DATA_ULTIMA_VERIFICACAO] [datetime] NULL,
	                            [MVS_ULTIMA_VERSAO_DOWNLOAD] [varchar](50) NULL,
                                [MVS_TIPO_MONITORAMENTO] [int]  NULL,
                                [MVS_STATUS_MONITORAMENTO] [int] NULL,
                                [MVS_DATA_SOLICITACAO_MONITORAMENTO] [datetime] NULL,
                                [MVS_DADOS_DMP] [varchar](MAX) NULL,
                                [MVS_ASSINATURA] [int] NULL,
                                [MVS_LOJA] [int] NULL,
                                [MVS_RESPOSTA_CLOUD] [varchar](MAX) NULL,
                                [MVS_ENDERECO_BALANCA_LOJA] [int] NULL,
                                [MVS_REQUISICAO_MSG] [varchar](MAX) NULL,
                                [MVS_STATUS_CLOUD] [INT] NULL,
                                [MVS_DMP_RELEVANTE] [varchar](MAX) NULL,
                                [produto] AS ([MVS_PRODUTO_ID]),
                                [dataUltimaVerificacao] AS ([MVS_DATA_ULTIMA_VERIFICACAO]),
                                [tipoMonitoramento] AS ([MVS_TIPO_MONITORAMENTO]),
                                [statusMonitoramento] AS ([MVS_STATUS_MONITORAMENTO]),
                                [assinatura] AS ([MVS_ASSINATURA]),
                                [loja] AS ([MVS_LOJA]),
                                [enderecoBalancaLoja] AS ([MVS_ENDERECO_BALANCA_LOJA]))
                            END"; 
                    /// <summary>
                    /// Each UpdateTabela script adds one nullable column if SYS.COLUMNS lacks it,
                    /// leaving NULL in existing rows. They can run in any order and any number of
                    /// times.
                    /// </summary>
                    public const string UpdateTabelaMVS_TIPO_MONITORAMENTO = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_TIPO_MONITORAMENTO')
 	                        BEGIN
 		                        ALTER TABLE tbMonitoramentoDownload ADD MVS_TIPO_MONITORAMENTO INT 
 	                        END";
                    public const string UpdateTabelaMVS_STATUS_MONITORAMENTO = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_STATUS_MONITORAMENTO')
 	                        BEGIN
 	                            ALTER TABLE tbMonitoramentoDownload ADD MVS_STATUS_MONITORAMENTO INT 
 	                        END";
                    public const string UpdateTabelaMVS_DATA_SOLICITACAO_MONITORAMENTO = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_DATA_SOLICITACAO_MONITORAMENTO')
 	                        BEGIN
 	                            ALTER TABLE tbMonitoramentoDownload ADD MVS_DATA_SOLICITACAO_MONITORAMENTO datetime 
 	                        END";
                    /// <summary>
                    /// The added type varchar(MAX) must stay in step with CriaTabela, so that new
                    /// and upgraded databases end up with the same column.
                    /// </summary>
                    public const string UpdateTabelaMVS_DADOS_DMP = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_DADOS_DMP')
 	                        BEGIN
 	                            ALTER TABLE tbMonitoramentoDownload ADD MVS_DADOS_DMP varchar (MAX) 
 	                        END";
                    public const string UpdateTabelaMVS_ASSINATURA = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_ASSINATURA')
 	                        BEGIN
 	                            ALTER TABLE tbMonitoramentoDownload ADD MVS_ASSINATURA INT  
 	                        END";
                    public const string UpdateTabelaMVS_LOJA = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_LOJA')
 	                        BEGIN
 	                            ALTER TABLE tbMonitoramentoDownload ADD MVS_LOJA INT  
 	                        END";
                    public const string UpdateTabelaMVS_RESPOSTA_CLOUD = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_RESPOSTA_CLOUD')
 	                        BEGIN
 	                            ALTER TABLE tbMonitoramentoDownload ADD MVS_RESPOSTA_CLOUD varchar (MAX)  
 	                        END";
                    public const string UpdateTabelaMVS_ENDERECO_BALANCA_LOJA = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_ENDERECO_BALANCA_LOJA')
 	                        BEGIN
 	                            ALTER TABLE tbMonitoramentoDownload ADD MVS_ENDERECO_BALANCA_LOJA INT  
 	                        END";
                    public const string UpdateTabelaMVS_REQUISICAO_MSG = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_REQUISICAO_MSG')
 	                        BEGIN
 	                            ALTER TABLE tbMonitoramentoDownload ADD MVS_REQUISICAO_MSG varchar (MAX)  
 	                        END";
                    public const string UpdateTabelaMVS_STATUS_CLOUD = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_STATUS_CLOUD')
 	                        BEGIN
 	                            ALTER TABLE tbMonitoramentoDownload ADD MVS_STATUS_CLOUD INT 
 	                        END";
                    public const string UpdateTabelaMVS_DMP_RELEVANTE = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbMonitoramentoDownload') AND NAME = 'MVS_DMP_RELEVANTE')
 	                        BEGIN
 	                            ALTER TABLE tbMonitoramentoDownload ADD MVS_DMP_RELEVANTE varchar (MAX) 
 	                        END";
                    /// <summary>
                    /// {0} is a product id. Every monitoring row of that product is deleted, of any
                    /// type or status.
                    /// </summary>
                    public const string ApagaProdutoMonitorado = @"delete from tbMonitoramentoDownload where MVS_PRODUTO_ID = {0} "; 
                    /// <summary>
                    /// Lists the MVS_ columns explicitly, without the computed aliases. Rows whose
                    /// type is NULL are also returned, which covers rows left NULL when
                    /// UpdateTabelaMVS_TIPO_MONITORAMENTO added the column.
                    /// </summary>
                    public const string ConsultaMonitoramentosUltimaVersao = @"select MVS_CODIGO, MVS_PRODUTO_ID, MVS_DATA_ULTIMA_VERIFICACAO, MVS_ULTIMA_VERSAO_DOWNLOAD, MVS_TIPO_MONITORAMENTO, MVS_STATUS_MONITORAMENTO, MVS_DATA_SOLICITACAO_MONITORAMENTO, MVS_DADOS_DMP, MVS_ASSINATURA, MVS_LOJA, MVS_RESPOSTA_CLOUD, MVS_ENDERECO_BALANCA_LOJA, MVS_REQUISICAO_MSG, MVS_STATUS_CLOUD, MVS_DMP_RELEVANTE     from tbMonitoramentoDownload where MVS_TIPO_MONITORAMENTO = {0} OR MVS_TIPO_MONITORAMENTO IS NULL";

                    /// <summary>
                    /// Type {0} and status {1} must both match, and NULL in either column never
                    /// matches.
                    /// </summary>
                    public const string ConsultaMonitoramentosVersaoEspecifica = @"select MVS_CODIGO, MVS_PRODUTO_ID, MVS_DATA_ULTIMA_VERIFICACAO, MVS_ULTIMA_VERSAO_DOWNLOAD, MVS_TIPO_MONITORAMENTO, MVS_STATUS_MONITORAMENTO, MVS_DATA_SOLICITACAO_MONITORAMENTO, MVS_DADOS_DMP, MVS_ASSINATURA, MVS_LOJA, MVS_RESPOSTA_CLOUD, MVS_ENDERECO_BALANCA_LOJA, MVS_REQUISICAO_MSG, MVS_STATUS_CLOUD, MVS_DMP_RELEVANTE    from tbMonitoramentoDownload where MVS_TIPO_MONITORAMENTO = {0} AND MVS_STATUS_MONITORAMENTO={1}";

                    /// <summary>
                    /// Placeholders are filled by position, so the arguments must come as {0} type,
                    /// {1} status, {2} store.
                    /// </summary>
                    public const string ConsultaMonitoramentosVersaoEspecificaPorLoja = @"select MVS_CODIGO, MVS_PRODUTO_ID, MVS_DATA_ULTIMA_VERIFICACAO, MVS_ULTIMA_VERSAO_DOWNLOAD, MVS_TIPO_MONITORAMENTO, MVS_STATUS_MONITORAMENTO, MVS_DATA_SOLICITACAO_MONITORAMENTO, MVS_DADOS_DMP, MVS_ASSINATURA, MVS_LOJA, MVS_RESPOSTA_CLOUD, MVS_ENDERECO_BALANCA_LOJA, MVS_REQUISICAO_MSG, MVS_STATUS_CLOUD, MVS_DMP_RELEVANTE    from tbMonitoramentoDownload where MVS_TIPO_MONITORAMENTO = {0} AND MVS_STATUS_MONITORAMENTO={1} AND MVS_LOJA={2}";

                    /// <summary>
                    /// Here the order differs: {0} type, {1} store, {2} signature, {3} status.
                    /// </summary>
                    public const string ConsultaMonitoramentosVersaoEspecificaPorLojaAssinatura = @"select MVS_CODIGO, MVS_PRODUTO_ID, MVS_DATA_ULTIMA_VERIFICACAO, MVS_ULTIMA_VERSAO_DOWNLOAD, MVS_TIPO_MONITORAMENTO, MVS_STATUS_MONITORAMENTO, MVS_DATA_SOLICITACAO_MONITORAMENTO, MVS_DADOS_DMP, MVS_ASSINATURA, MVS_LOJA, MVS_RESPOSTA_CLOUD, MVS_ENDERECO_BALANCA_LOJA, MVS_REQUISICAO_MSG, MVS_STATUS_CLOUD, MVS_DMP_RELEVANTE   from tbMonitoramentoDownload where MVS_TIPO_MONITORAMENTO = {0} AND MVS_LOJA={1} AND MVS_ASSINATURA={2} AND MVS_STATUS_MONITORAMENTO={3}";

                    /// <summary>
                    /// Takes {0} type, {1} store, {2} signature, {3} scale address and {4} status.
                    /// Newest request comes first, so the first row is the latest matching request
                    /// and an empty result means none exists.
                    /// </summary>
                    public const string ConsultaMonitoramentoJaExistente = @"select MVS_CODIGO, MVS_PRODUTO_ID, MVS_DATA_ULTIMA_VERIFICACAO, MVS_ULTIMA_VERSAO_DOWNLOAD, MVS_TIPO_MONITORAMENTO, MVS_STATUS_MONITORAMENTO, MVS_DATA_SOLICITACAO_MONITORAMENTO, MVS_DADOS_DMP, MVS_ASSINATURA, MVS_LOJA, MVS_RESPOSTA_CLOUD, MVS_ENDERECO_BALANCA_LOJA, MVS_REQUISICAO_MSG, MVS_STATUS_CLOUD, MVS_DMP_RELEVANTE    from tbMonitoramentoDownload where MVS_TIPO_MONITORAMENTO = {0} AND MVS_LOJA={1} AND MVS_ASSINATURA={2} AND MVS_ENDERECO_BALANCA_LOJA ={3} AND (MVS_STATUS_MONITORAMENTO={4}) ORDER BY MVS_DATA_SOLICITACAO_MONITORAMENTO DESC ";

                    /// <summary>
                    /// Deletes rows of type {1} whose request date is before the date string {0}.
                    /// Rows with a NULL request date are kept, since comparing NULL is never true.
                    /// </summary>
                    public const string DeletarRegistrosMaisAntigos = @"DELETE FROM tbMonitoramentoDownload WHERE MVS_DATA_SOLICITACAO_MONITORAMENTO < CAST ('{0}' AS datetime) AND MVS_TIPO_MONITORAMENTO={1}";
                }

                public struct CAMPOS
                {
                    public const string MVS_CODIGO = "MVS_CODIGO";
                    public const string MVS_PRODUTO_ID = "MVS_PRODUTO_ID";
                    public const string MVS_DATA_ULTIMA_VERIFICACAO = "MVS_DATA_ULTIMA_VERIFICACAO";
                    public const string MVS_ULTIMA_VERSAO_DOWNLOAD = "MVS_ULTIMA_VERSAO_DOWNLOAD";
                    public const string MVS_TIPO_MONITORAMENTO = "MVS_TIPO_MONITORAMENTO";
                    public const string MVS_STATUS_MONITORAMENTO = "MVS_STATUS_MONITORAMENTO";
                    public const string MVS_DATA_SOLICITACAO_MONITORAMENTO = "MVS_DATA_SOLICITACAO_MONITORAMENTO";
                    public const string MVS_DADOS_DMP = "MVS_DADOS_DMP";
                    public const string MVS_ASSINATURA = "MVS_ASSINATURA";
                    public const string MVS_LOJA = "MVS_LOJA";
                    public const string MVS_RESPOSTA_CLOUD= "MVS_RESPOSTA_CLOUD";
                    public const string MVS_ENDERECO_BALANCA_LOJA = "MVS_ENDERECO_BALANCA_LOJA";
                    public const string MVS_REQUISICAO_MSG = "MVS_REQUISICAO_MSG";
                    public const string MVS_STATUS_CLOUD = "MVS_STATUS_CLOUD";
                    public const string MVS_DMP_RELEVANTE = "MVS_DMP_RELEVANTE";
                }
            }

            #endregion

           #region Definição da tabela tbVersaoSoftware
            /// <summary>
            /// Stored software files by version, with the binary file itself in VSF_ARQUIVO.
            /// </summary>
            public class tbVersaoSoftware : TabelaBase
            {
                public tbVersaoSoftware()
                {
                    Nome = @"tbVersaoSoftware";
                    Identity = "VSF_ID";
                    ChaveIdentity = true;
                    CampoCodigoTabela = ("VSF_ID");
                }

                // Names under which VersaoSoftwareNegocio reads this table.
                public struct Dic_Tab
                {
                    /// <summary>
                    /// Same text as the Nome set in the constructor, and the two must agree.
                    /// </summary>
                    public const string NomeTabela = "tbVersaoSoftware";
                }

                /// <summary>
                /// Maps the names used by the reader onto VSF_ columns. Data and
                /// DataUltimaVerificacao both resolve to VSF_DATA, the same column AtualizarData
                /// writes and SelecionarRegistrosMaisAntigos compares.
                /// </summary>
                public struct Dic_Col
                {
                    public const string Codigo = CAMPOS.VSF_ID;
                    public const string Arquivo = CAMPOS.VSF_ARQUIVO;
                    public const string VersaoSoftwareId = CAMPOS.VSF_VERSAO_ID;
                    public const string Data = CAMPOS.VSF_DATA;
                    public const string DataUltimaVerificacao = CAMPOS.VSF_DATA;
                    public const string CRC = CAMPOS.VSF_CRC;
                    public const string Produto = CAMPOS.VSF_PRODUTO_ID;
                    public const string Versao = CAMPOS.VSF_VERSAO;
                    public const string NomeArquivo = CAMPOS.VSF_NOME_ARQUIVO;
                    public const string DataImplantacao = CAMPOS.VSF_DATA_IMPLANTACAO;
                    public const string Dependencias_CRC = CAMPOS.VSF_DEPENDENCIA_CRC;
                    public const string Dependencias_JSON = CAMPOS.VSF_DEPENDENCIA_JSON;
                }

                public struct CAMPOS
                {
                    public const string VSF_ID = "VSF_ID";
                    public const string VSF_ARQUIVO = "VSF_ARQUIVO";
                    public const string VSF_VERSAO_ID = "VSF_VERSAO_ID";
                    public const string VSF_DATA = "VSF_DATA";
                    public const string VSF_CRC = "VSF_CRC";
                    public const string VSF_PRODUTO_ID = "VSF_PRODUTO_ID";
                    public const string VSF_VERSAO = "VSF_VERSAO";
                    public const string VSF_NOME_ARQUIVO = "VSF_NOME_ARQUIVO";
                    public const string VSF_DATA_IMPLANTACAO = "VSF_DATA_IMPLANTACAO";
                    public const string VSF_DEPENDENCIA_CRC = "VSF_DEPENDENCIA_CRC";
                    public const string VSF_DEPENDENCIA_JSON = "VSF_DEPENDENCIA_JSON";
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// Guarded like the other create scripts. All columns except the identity and
                    /// the two dependency ones are NOT NULL with no default, so an insert must
                    /// supply each of them.
                    /// </summary>
                    public const string CriaTabela = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbVersaoSoftware'))
                            BEGIN
                               CREATE TABLE tbVersaoSoftware(
	                                [VSF_ID] [int] IDENTITY(1,1) NOT NULL primary key,
	                                [VSF_ARQUIVO] [varbinary](max) NOT NULL,
	                                [VSF_VERSAO] [varchar](50) NOT NULL,
	                                [VSF_VERSAO_ID] [int] NOT NULL,
	                                [VSF_DATA] [datetime] NOT NULL ,                                    
	                                [VSF_CRC] [varchar](max) NOT NULL,
	                                VSF_PRODUTO_ID int not null,
                                    VSF_NOME_ARQUIVO VARCHAR(MAX) NOT NULL,
                                    VSF_DATA_IMPLANTACAO [datetime] NOT NULL,
                                    [VSF_DEPENDENCIA_CRC] [varchar](max) NULL,
                                    [VSF_DEPENDENCIA_JSON] [varchar](max) NULL)
                            END";
                    /// <summary>
                    /// Returns every column except the VSF_ARQUIVO binary, looked up by the VSF_ID
                    /// key.
                    /// </summary>
                    public const string ConsultaSemArquivo = @"select VSF_ID, VSF_VERSAO, VSF_VERSAO_ID, VSF_DATA, VSF_CRC, VSF_PRODUTO_ID, VSF_NOME_ARQUIVO , VSF_DATA_IMPLANTACAO, VSF_DEPENDENCIA_CRC, VSF_DEPENDENCIA_JSON  from tbVersaoSoftware where VSF_ID = {0}";
                    
                    /// <summary>
                    /// The PeloID variant looks up by VSF_VERSAO_ID, not VSF_ID. Nothing in the
                    /// schema makes VSF_VERSAO_ID unique, so several rows may come back.
                    /// </summary>
                    public const string ConsultaSemArquivoPeloID = @"select VSF_ID, VSF_VERSAO, VSF_VERSAO_ID, VSF_DATA, VSF_CRC, VSF_PRODUTO_ID, VSF_NOME_ARQUIVO , VSF_DATA_IMPLANTACAO, VSF_DEPENDENCIA_CRC, VSF_DEPENDENCIA_JSON  from tbVersaoSoftware where VSF_VERSAO_ID = {0}";

                    /// <summary>
                    /// {0} is a product id. TOP 1 with descending VSF_DATA_IMPLANTACAO yields the
                    /// most recently deployed version of that product, or no row when the product
                    /// has none.
                    /// </summary>
                    public const string ConsultaVersaoSoftwareMaisAtualSemArquivo = @"select TOP 1 VSF_ID, VSF_VERSAO, VSF_VERSAO_ID, VSF_DATA, VSF_CRC, VSF_PRODUTO_ID, VSF_NOME_ARQUIVO , VSF_DATA_IMPLANTACAO,  VSF_DEPENDENCIA_CRC, VSF_DEPENDENCIA_JSON  from tbVersaoSoftware  where VSF_PRODUTO_ID = {0}  ORDER BY VSF_DATA_IMPLANTACAO DESC";

                    /// <summary>
                    /// Includes VSF_ARQUIVO. TOP 1 on the primary key returns at most one row
                    /// anyway.
                    /// </summary>
                    public const string ConsultaComArquivo = @"select TOP 1 * from tbVersaoSoftware  where VSF_ID = {0} ";

                    /// <summary>
                    /// Looks up by VSF_VERSAO_ID with TOP 1 and no ORDER BY, so if several rows
                    /// share the id, which one returns is not defined.
                    /// </summary>
                    public const string ConsultaComArquivoPeloID = @"select TOP 1 * from tbVersaoSoftware  where VSF_VERSAO_ID = {0} ";

                    /// <summary>
                    /// Adds the dependency columns as nullable when absent. A table built by the
                    /// current CriaTabela already has them, so these change only older tables.
                    /// </summary>
                    public const string UpdateDependenciasSoftwareCRC = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbVersaoSoftware') AND NAME = 'VSF_DEPENDENCIA_CRC')
	                            BEGIN
		                            ALTER TABLE tbVersaoSoftware ADD VSF_DEPENDENCIA_CRC VARCHAR(MAX) NULL
	                            END
                         ";

                    public const string UpdateDependenciasSoftwareJSON = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbVersaoSoftware') AND NAME = 'VSF_DEPENDENCIA_JSON')
	                            BEGIN
		                            ALTER TABLE tbVersaoSoftware ADD VSF_DEPENDENCIA_JSON VARCHAR(MAX) NULL
	                            END
                         ";

                    /// <summary>
                    /// {0} is written without quotes, so it must be a complete SQL expression, such
                    /// as a quoted date or GETDATE(). {1} is the VSF_ID.
                    /// </summary>
                    public const string AtualizarData = @"UPDATE tbVersaoSoftware SET VSF_DATA = {0} WHERE VSF_ID = {1} ";
                    /// <summary>
                    /// AND binds tighter than OR. A version is selected when VSF_DATA is before the
                    /// date string {0} and it joins a monitoring row whose type differs from {1},
                    /// or when it has no monitoring row at all, whatever its date. The LEFT JOIN
                    /// can repeat a version once per matching monitoring row.
                    /// </summary>
                    public const string SelecionarRegistrosMaisAntigos = @"select VSF_ID, VSF_VERSAO, VSF_VERSAO_ID, VSF_DATA, VSF_CRC, VSF_PRODUTO_ID, VSF_NOME_ARQUIVO , VSF_DATA_IMPLANTACAO, VSF_DEPENDENCIA_CRC, VSF_DEPENDENCIA_JSON  from tbVersaoSoftware soft LEFT JOIN tbMonitoramentoDownload mo on soft.Vsf_Produto_ID =mo.MVS_PRODUTO_ID  WHERE soft.VSF_DATA < CAST ('{0}' AS datetime)  and mo.MVS_TIPO_MONITORAMENTO <> {1} or mo.MVS_CODIGO is null  ";
                }
            }
            #endregion       
        
        #region Definição da tabela tbFilaArquivos

            /// <summary>
            /// File queue with the same layout and commands as tbFilaMsgIoT under FAQ_ names,
            /// including the per-row expiry.
            /// </summary>
            public class tbFilaArquivos : TabelaBase
            {
                public const string FAQ_ENVIADA_TRAD = "FAQ_ENVIADA_TRAD";
                public const string FAQ_LOJA_TRAD = "FAQ_LOJA_TRAD";

                public struct CAMPOS
                {
                    public const string FAQ_CODIGO = "FAQ_CODIGO";
                    public const string FAQ_DATA = "FAQ_DATA";
                    public const string FAQ_MSG_JSON = "FAQ_MSG_JSON";
                    public const string FAQ_DATA_ULTIMA_TENTATIVA = "FAQ_DATA_ULTIMA_TENTATIVA";
                    public const string FAQ_QTDE_TENTATIVAS = "FAQ_QTDE_TENTATIVAS";
                    public const string FAQ_ENVIADA = "FAQ_ENVIADA";
                    public const string FAQ_UNIDADE = "FAQ_UNIDADE";
                    public const string FAQ_DEVICE_ID = "FAQ_DEVICE_ID";
                    public const string FAQ_SHARED_KEY = "FAQ_SHARED_KEY";
                    public const string FAQ_SEGUNDOS_VALIDADE = "FAQ_SEGUNDOS_VALIDADE";
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// Unsent rows (FAQ_ENVIADA = 0), lowest code first.
                    /// </summary>
                    public const string QueryNaoEnviadas = @"select * from  tbFilaArquivos where FAQ_ENVIADA = 0 order by FAQ_codigo";
                    /// <summary>
                    /// Same per-row expiry as tbFilaMsgIoT: 0 seconds means never. With 3600 and
                    /// FAQ_DATA 08:00, the row is deleted once the clock passes 09:00.
                    /// </summary>
                    public const string ApagaMensagensVelhas = @"delete 
                                tbFilaArquivos 
                          where 
                                (FAQ_SEGUNDOS_VALIDADE <> 0) AND (getdate() > DATEADD(second,FAQ_SEGUNDOS_VALIDADE,FAQ_DATA))";
                    public const string ApagaMensagemPorCodigo = @"delete tbFilaArquivos where FAQ_CODIGO = {0}";
                    /// <summary>
                    /// Empties the table and resets the identity seed.
                    /// </summary>
                    public const string ApagaMensagemIoT = @"truncate table tbFilaArquivos ";
                    /// <summary>
                    /// Select-list fragment adding FAQ_ENVIADA_TRAD ('Sim' for 1, 'Não' for 0) and
                    /// FAQ_LOJA_TRAD (empty for -1, otherwise the number as text).
                    /// </summary>
                    public const string CamposConsultaMensagens = @"tbFilaArquivos.*, 
                           case  FAQ_enviada
                             when 1 then 'Sim'
                             when 0 then 'Não'
                           end as FAQ_ENVIADA_TRAD,

                           case  FAQ_loja
                             when -1 then ''
                             else cast(FAQ_loja as varchar(10))
                           end as FAQ_LOJA_TRAD";
                    public const string OrdemConsultaMensagens = "FAQ_codigo desc";

                    /// <summary>
                    /// Adds FAQ_SEGUNDOS_VALIDADE with default 0 if missing. It must run before
                    /// ApagaMensagensVelhas, which names the column.
                    /// </summary>
                    public const string UpdateSegundosValidade = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbFilaArquivos') AND NAME = 'FAQ_SEGUNDOS_VALIDADE')
	                            BEGIN
		                            ALTER TABLE tbFilaArquivos ADD FAQ_SEGUNDOS_VALIDADE INT NOT NULL DEFAULT 0
	                            END
                         ";

                }

                public tbFilaArquivos()
                {
                    Nome = @"tbFilaArquivos";
                    Identity = "FAQ_codigo";
                    ChaveIdentity = true;
                    // Reads Identity, so it must stay after the assignment above.
                    CampoCodigoTabela = (Identity);
                }
            }

        #endregion

        #region Definição da tabela tbRequisicaoVerificarAtualizacaoFirmware

            /// <summary>
            /// Requests to check for firmware updates, kept per store.
            /// </summary>
            public class tbRequisicaoVerificarAtualizacaoFirmware : TabelaBase
            {
                public tbRequisicaoVerificarAtualizacaoFirmware()
                {
                    Nome = @"tbRequisicaoVerificarAtualizacaoFirmware";
                    Identity = "RAF_SEQUENCIAL";
                    ChaveIdentity = true;
                    CampoCodigoTabela = "RAF_SEQUENCIAL";
                }

                // Column names under which RequisicaoVerificarAtualizacaoFirmwareNegocio reads this table.
                public const string colCodigo = CAMPOS.RAF_SEQUENCIAL;
                public const string coldata = CAMPOS.RAF_DATA_SOLICITACAO;
                public const string colsolicitacaoAtendidada = CAMPOS.RAF_SOLICITACAO_ATENDIDA;
                public const string colloja = CAMPOS.RAF_SOLICITACAO_LOJA;
                /// <summary>
                /// Holds the same text as COMANDOS.CriaTabela.
                /// </summary>
                public const string AddColumnRequisicoesGlobais = COMANDOS.CriaTabela;

                public struct CAMPOS
                {
                    public const string RAF_SEQUENCIAL = "RAF_SEQUENCIAL";
                    public const string RAF_DATA_SOLICITACAO = "RAF_DATA_SOLICITACAO";
                    public const string RAF_SOLICITACAO_ATENDIDA = "RAF_SOLICITACAO_ATENDIDA";
                    public const string RAF_SOLICITACAO_LOJA = "RAF_SOLICITACAO_LOJA";
                }

                public struct COMANDOS
                {
                    /// <summary>
                    /// RAF_DATA_SOLICITACAO is NOT NULL without a default, so each insert must
                    /// supply it. RAF_SOLICITACAO_ATENDIDA is nullable, and AtenderRequisicoes only
                    /// sets it to 1.
                    /// </summary>
                    public const string CriaTabela = @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbRequisicaoVerificarAtualizacaoFirmware'))
                            BEGIN
                                CREATE TABLE tbRequisicaoVerificarAtualizacaoFirmware(
                                    [RAF_SEQUENCIAL] [int] IDENTITY(1,1) NOT NULL primary key,
                                    [RAF_DATA_SOLICITACAO] [datetime] NOT NULL,
                                    [RAF_SOLICITACAO_ATENDIDA] [bit] NULL,
                                    [RAF_SOLICITACAO_LOJA] [int] NULL
                                )
                            END";
                    /// <summary>
                    /// Marks every request of store {0} as served. RAF_SEQUENCIAL &gt;= 0 holds for
                    /// identity values starting at 1, so the store is the filter that counts. Rows
                    /// with a NULL store are never matched.
                    /// </summary>
                    public const string AtenderRequisicoes = @"UPDATE tbRequisicaoVerificarAtualizacaoFirmware SET RAF_SOLICITACAO_ATENDIDA = 1 WHERE RAF_SEQUENCIAL >=0 AND RAF_SOLICITACAO_LOJA={0} ";

                    /// <summary>
                    /// Deletes requests dated before the date string {0}, served or not.
                    /// </summary>
                    public const string DeletarRegistrosMaisAntigos = @"DELETE from tbRequisicaoVerificarAtualizacaoFirmware  WHERE RAF_DATA_SOLICITACAO < CAST ('{0}' AS datetime)";
                }
            }

        #endregion
        }
    }
}
