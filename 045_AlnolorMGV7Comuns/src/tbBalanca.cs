/*
 * Describes the tbBalanca table for the shared data layer. The constructor gives TabelaBase the
 * table name with BAL_CODIGO as both identity and code column. CAMPOS lists the column names, so
 * callers need not type them by hand. QUERYS holds SQL texts that look scales up by IP address,
 * communication port and type, read the supervision load numbers, count active scales, and read
 * and stamp the last gateway contact time. Callers bind the named parameters; nothing here runs
 * SQL.
 */
using System.Linq;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbBalanca
    /// </summary>
    /// <remarks>É a principal tabela do MASTER OFF LINE.Tem as informações das balanças, padrões de etiqeutas e modelos de mesagens.
    /// principais campos da tabela: numero de balança, descrição, departamento, número da carga, tipo de balança, padrão de etiqueta
    /// padrão de mensagem associadas a balança, suporte a captura ,tipo de comunicação, tamanho da rede, se está ativa.
    ///</remarks>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbBalanca
            /// </summary>
            public class tbBalanca : TabelaBase
            {
                /// <summary>
                /// Same text as CAMPOS.BAL_CODIGO, kept at class level so the key column name can
                /// be reached without going through CAMPOS.
                /// </summary>
                public const string balCodigo = "BAL_CODIGO";

                public tbBalanca()
                {
                    this.Nome = "tbBalanca";
                    // The same column is bound in QUERYS as @BAL_CODIGO or @bal_codigo.
                    this.Identity = "BAL_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    // ChaveIdentity is false here, while tables such as tbCategoriaLog and
                    // tbLimiteDados pass true.
                    this.ChaveIdentity = false;
                }
                public partial struct CAMPOS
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
                    /// <summary>
                    /// The constants in this struct hold the exact column names of the table.
                    /// </summary>
                    public const string BAL_NUMERO_CARGA_PROG = "BAL_NUMERO_CARGA_PROG";
                    public const string BAL_NUMERO_CARGA_ATUAL = "BAL_NUMERO_CARGA_ATUAL";
                    public const string BAL_VERSAO = "BAL_VERSAO";
                    public const string TCL_CODIGO = "TCL_CODIGO";
                    public const string BAL_ENDERECO_IP = "BAL_ENDERECO_IP";
                    public const string DPT_CODIGO = "DPT_CODIGO";
                    public const string TCR_CODIGO = "TCR_CODIGO";
                    public const string BAL_UTILIZA_GEN_CODIGO = "BAL_UTILIZA_GEN_CODIGO";
                    public const string BAL_UTILIZA_MSG_CODIGO = "BAL_UTILIZA_MSG_CODIGO";
                    public const string BAL_UTILIZA_TCL_CODIGO = "BAL_UTILIZA_TCL_CODIGO";
                    public const string CTS_CODIGO = "CTS_CODIGO";
                    public const string BAL_DATA = "BAL_DATA";
                    public const string BAL_ESTADO = "BAL_ESTADO";
                    public const string BAL_VERSAO_CARTAO = "BAL_VERSAO_CARTAO";
                    public const string BAL_CAPACIDADE_CARTAO = "BAL_CAPACIDADE_CARTAO";
                    public const string BAL_NUM_ETQS_IMPRESSAS = "BAL_NUM_ETQS_IMPRESSAS";
                    /// <summary>
                    /// BAL_ATIVA is the flag that QueryConsultaBalancaIP and
                    /// QUANTIDADE_BALANCAS_ATIVAS test with = 1.
                    /// </summary>
                    public const string BAL_ATIVA = "BAL_ATIVA";
                    public const string BAL_ORDEM_TRANSMISSAO = "BAL_ORDEM_TRANSMISSAO";
                    public const string BAL_SITUACAO_LOGIN = "BAL_SITUACAO_LOGIN";
                    public const string BAL_DMP_POSSUI_DADOS = "BAL_DMP_POSSUI_DADOS";
                    public const string BAL_DMP_TIPO_BALANCA = "BAL_DMP_TIPO_BALANCA";
                    public const string BAL_DMP_VERSAO_BALANCA = "BAL_DMP_VERSAO_BALANCA";
                    public const string BAL_DMP_VERSAO_IP = "BAL_DMP_VERSAO_IP";
                    public const string BAL_DMP_VERSAO_WIFIWEB = "BAL_DMP_VERSAO_WIFIWEB";
                    public const string BAL_DMP_VERSAO_SO = "BAL_DMP_VERSAO_SO";
                    public const string BAL_DMP_BAL_IDIOMA = "BAL_DMP_BAL_IDIOMA";
                    public const string BAL_DMP_TIPO_EXPORTACAO = "BAL_DMP_TIPO_EXPORTACAO";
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
                    public const string BAL_DMP_TEMPERATURA_CPU = "BAL_DMP_TEMPERATURA_CPU";
                    public const string BAL_DMP_PROCESSAMENTO_CPU = "BAL_DMP_PROCESSAMENTO_CPU";
                    public const string BAL_DMP_ERROS_INTEGRIDADE = "BAL_DMP_ERROS_INTEGRIDADE";
                    public const string BAL_DMP_ERROS_GERAIS = "BAL_DMP_ERROS_GERAIS";
                    public const string BAL_DMP_NUM_ETIQUETA = "BAL_DMP_NUM_ETIQUETA";
                    public const string BAL_DMP_CONTADOR_ETIQUETAS = "BAL_DMP_CONTADOR_ETIQUETAS";
                    public const string BAL_DMP_QUALIDADE_SINAL_WIFI = "BAL_DMP_QUALIDADE_SINAL_WIFI";

                    //MGV CORE
                    public const string BAL_DEVICE_ID = "BAL_DEVICE_ID";
                    public const string BAL_SHARED_KEY = "BAL_SHARED_KEY";
                    /// <summary>
                    /// Its value is BAL_PORTA_COMUNICACAO, the column that
                    /// SELECIONA_POR_PORTA_COMUNICACAO filters on, so this is the constant to pair
                    /// with that query.
                    /// </summary>
                    public const string BAL_PORTA_COMUNICAO = "BAL_PORTA_COMUNICACAO";
                    /// <summary>
                    /// UPDT_BAL_ULTIMA_CX_GW writes this column and SELECIONA_BAL_ULTIMA_CX_GW
                    /// reads it.
                    /// </summary>
                    public const string BAL_ULTIMA_CX_GW = "BAL_ULTIMA_CX_GW";

                    public const string BAL_LOCAL_MODELO_PERSONALIZADO = "BAL_LOCAL_MODELO_PERSONALIZADO";

                }

                public partial struct QUERYS
                {
                    /// <summary>
                    /// Filters on BAL_ATIVA = 1, so an inactive scale at that IP gives no row. Two
                    /// active scales sharing an address would both come back.
                    /// </summary>
                    public const string QueryConsultaBalancaIP = "SELECT Bal_codigo FROM tbBalanca WHERE BAL_ENDERECO_IP = @BAL_ENDERECO_IP and BAL_ATIVA = 1 ";
                    /// <summary>
                    /// Reads the load numbers from tbSupervisaoBalanca rather than tbBalanca, even
                    /// though tbBalanca has columns of the same names.
                    /// </summary>
                    public const string QueryConsultaNumCargaTabelaSupervisao = "SELECT BAL_NUMERO_CARGA_PROG, BAL_NUMERO_CARGA_ATUAL FROM tbSupervisaoBalanca WHERE BAL_CODIGO = @BAL_CODIGO";
                    /// <summary>
                    /// Has no BAL_ATIVA filter, so inactive scales on the port are returned too,
                    /// and a shared port gives several rows.
                    /// </summary>
                    public const string SELECIONA_POR_PORTA_COMUNICACAO = "SELECT BAL_CODIGO FROM tbBalanca WHERE BAL_PORTA_COMUNICACAO = @BAL_PORTA_COMUNICACAO";
                    public const string SELECIONA_BAL_ULTIMA_CX_GW = "SELECT BAL_ULTIMA_CX_GW FROM tbBalanca where bal_codigo = @bal_codigo";
                    /// <summary>
                    /// getDate() takes the time from the database server's clock, not the
                    /// application's, so stamps from different client machines agree.
                    /// </summary>
                    public const string UPDT_BAL_ULTIMA_CX_GW = "update tbBalanca set BAL_ULTIMA_CX_GW = getDate()  where bal_codigo = @bal_codigo";

                    /// <summary>
                    /// Retorna a relação de balanças e tipo de balança associado a elas. 
                    /// Ex.: Balança 1 - Tipo de balança - 8950
                    /// </summary>
                    public const string CONSULTA_BALANCA_E_TIPO_BAL = @"SELECT tbBalanca.BAL_CODIGO, tbBalanca.TPB_CODIGO, tbTipoBalanca.TPB_NOME
                                                                       from tbBalanca with (nolock)
                                                                       inner join tbTipoBalanca on tbTipoBalanca.TPB_CODIGO = tbBalanca.TPB_CODIGO";

                    /// <summary>
                    /// Always returns one scalar row, and the value is zero when no scale is
                    /// active.
                    /// </summary>
                    public const string QUANTIDADE_BALANCAS_ATIVAS = @"select COUNT(*) from tbBalanca with (nolock) WHERE BAL_ATIVA = 1";
                }
            }
        }
    }
}
