/*
 * Gathers shared values: event log names, two-character message option codes, registry and file
 * names, Azure AD sign-in values and per-environment text values. Most are const and so compile
 * into the code that uses them, while the nested struct fields and the getters at the end are read
 * at run time. The private constructor keeps the class from being instantiated outside itself.
 */
namespace talnevan.lmp.comuns
{
    public class Constantes
    {
        /// <summary>
        /// LogHK writes its entries to this event log under this source.
        /// </summary>
        public const string NOME_LOG = "Application";
        public const string NOME_SOURCE_LOG = "LMPService";
        public const int QTD_INFO_LICENCAS = 20;
        public const char VERSAO_OK = '1';
        /// <summary>
        /// ControleHK keeps a key only when the byte at offset 18 of its data equals this value.
        /// </summary>
        public const byte HARDKEY_SERVIDOR = 16;
        public const char DADO_PENDENTE = '6';
        public const int INDEX_BYTE_CONTROLE_LICENCAS = 49;
        public const int TEMPO_VERIFICACAO_LICENCAS = 1000;
        public const int TEMPO_VERIFICACAO_INICIAL_LICENCAS = 10000;
        public const int TEMPO_PARA_VERIFICAR_LICENCAS = 3600000;

        public const string SOFTWARE_EASYLINK = "ELWB";
        public const string CODIGO_EASYLINK = "00";
        public const string MASCARA_DATA_COMPLETA = "dd/mm/yyyy hh:nn:ss";
        public const int TamanhoDaMensagem = 48;
        public const string OPC_LICENCAS = "60";
        public const string OPC_LICENCAS_V2 = "84";
        public const string OPC_CONEXOES_BAL = "61";
        public const string OPC_CONEXOES_SISTEMAS = "62";
        public const string OPC_UTILIZACAO_BAL_PEDIDO = "90";
        public const string OPC_UTILIZACAO_BAL_RETORNO = "91";
        public const string OPC_BAL_LIBERADA = "94";
        public const string OPC_UTILIZACAO_SYS_PEDIDO = "96";
        public const string OPC_UTILIZACAO_SYS_RETORNO = "98";
        public const string OPC_LIBERA_SYS_PEDIDO = "97";
        /// <summary>
        /// Shares the value "98" with OPC_UTILIZACAO_SYS_RETORNO, so a received "98" alone does not
        /// tell the two apart, and a switch cannot list both as case labels.
        /// </summary>
        public const string OPC_LIBERA_SYS_RETORNO = "98";
        public const string OPC_VERSAO_SERVIDOR = "89";
        public const string OPC_FUNCION_SYS = "47";
        public const string OPC_ESTADO_CONECTIVIDADE = "88";
        public const string OPC_RESET_LICENCA_LMP = "83";

        private Constantes()
        {
        }

        /// <summary>
        /// These fields are static but neither const nor readonly. Any code can reassign them, and
        /// they cannot serve as case labels or attribute arguments.
        /// </summary>
        public struct PedidoResultado
        {
            public static char RESULTADO_OK = '1';
            public static char RESULTADO_NOK = '0';
        }

        public struct PedidoRetorno
        {
            public static char NOK_Valida_Libera = '0';
            public static char OK_Valida_Libera = '1';
            public static char NOK_Licencas = '2';
            public static char NOK_Software = '3';
            public static char NOK_Versao = '4';
            public static char NOK_Terminal = '5';
        }

        /// <summary>
        /// Informações das respostas de conectividade.
        /// </summary>
        public struct RespostaRetorno
        {
            public static char LimiteConexoesAtingido = 'L';
            public static char FalhaVerificarIP = 'E';
            public static char Sucesso = 'S';
        }

        public struct Backup
        {
            public const int TEMPO_VERIF_BACKUP = 1000 * 60;
            public const int TEMPO_VERIF_FILA_ENVIO_BACKUP = 1000 * 10;
            public const int TEMPO_CONSULTA_BACKUP_SALVO = 1000 * 1;
        }

        public struct LMPInstallation
        {
            public const string STR_ARQUIVO_DADOS_INSTALACAO = "dadosInstalacao.txt";
            public const string STR_XML_VERSAO = "versao.xml";
            public const string STR_NOME_PASTA_LOG = "LOG";
            /// <summary>
            /// ConfiguracaoLMP opens this key under HKLM in the 32-bit view and keeps its values in
            /// the STR_NOME_APP subkey, giving ...\Uninstall\LMP.
            /// </summary>
            public const string STR_CHAVE_DADOS_INSTALACAO_LMP =
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            public const string STR_ARQUIVO_INI_LMP_S9091 = "S9091.INI";
            public const string STR_NOME_APP = "LMP";
            public const string STR_ARQUIVO_LMP_INI = "LMP.ini";
            public const string STR_ARQUIVO_LMP_MCinfo_TXT = "MCinfo.txt";
            public const string STR_ARQUIVO_LMP_STATUS = "status.txt";
            public const string STR_ARQUIVO_LMP_LIF = "LIF.txt";
            public const string STR_ARQUIVO_LMP_CFGBD = "CFGBD.INI";
            public const string STR_ARQUIVO_LOG_ULTIMO_BACKUP = "logUltimoBackup.ini";
            public const string STR_ARQUIVO_LMP_LINGUAGEM = "LMPConfig.json";
        }

        public const int MAXIMO_DIAS_MSG_IOT_ANTES_APAGAR = 3;

        /// <summary>
        /// The ".default" scope asks Microsoft Graph for the permissions already configured for the
        /// app rather than listing them one by one.
        /// </summary>
        public const string AZURE_AD_ESCOPO_MS_DEFAULT = "https://graph.microsoft.com/.default";

        /// <summary>
        /// This is the standard redirect URI the Microsoft identity platform offers for desktop and
        /// mobile public clients.
        /// </summary>
        public const string AZURE_AD_REDIRECT_URI_NATIVE = "https://login.microsoftonline.com/common/oauth2/nativeclient";

        /// <summary>
        /// The "common" tenant lets both work or school accounts and personal Microsoft accounts
        /// sign in.
        /// </summary>
        public const string AZURE_AD_TENANT_CONTAS_COMUNS = "common";

        /// <summary>
        /// Nine getters return fixed text, three per environment (Dev, Homolog, Oficial). Each text
        /// is a label with the environment, a number and a portal purpose, followed by ": " and the
        /// value. Unlike const fields, property values are read from this assembly at run time.
        /// </summary>
        public static string RecebeBackupIntermediarioFunctionTokenDev
        {
            get
            {
                return "Dev 1 - Portal backup intermediário: <FUNCTION_TOKEN_DEV_1>";
            }

        }

        public static string PedidoSalvaBackupFunctionTokenDev
        {
            get
            {
                return "Dev 2 - Portal Pedido Backup: <FUNCTION_TOKEN_DEV_2>";
            }

        }

        public static string ConsultaHistoricoTarefaSalvaBackupFunctionTokenDev
        {
            get
            {
                return "Dev 3 - Portal Pedido Backup - Verifica de Histórico de Tarefas: <FUNCTION_TOKEN_DEV_3>";
            }

        }

        public static string RecebeBackupIntermediarioFunctionTokenHomolog
        {
            get
            {
                return "Homolog 1 - Portal backup intermediário: <FUNCTION_TOKEN_HOMOLOG_1>";
            }

        }

        public static string PedidoSalvaBackupFunctionTokenHomolog
        {
            get
            {
                return "Homolog 2 - Portal Pedido Backup: <FUNCTION_TOKEN_HOMOLOG_2>";
            }

        }

        public static string ConsultaHistoricoTarefaSalvaBackupFunctionTokenHomolog
        {
            get
            {
                return "Homolog 3 - Portal Pedido Backup - Verifica de Histórico de Tarefas: <FUNCTION_TOKEN_HOMOLOG_3>";
            }

        }

        public static string RecebeBackupIntermediarioFunctionTokenOficial
        {
            get
            {
                return "Oficial 1 - Portal backup intermediário: <FUNCTION_TOKEN_OFICIAL_1>";
            }

        }

        public static string PedidoSalvaBackupFunctionTokenOficial
        {
            get
            {
                return "Oficial 2 - Portal Pedido Backup: <FUNCTION_TOKEN_OFICIAL_2>";
            }

        }

        public static string ConsultaHistoricoTarefaSalvaBackupFunctionTokenOficial
        {
            get
            {
                return "Oficial 3 - Portal Pedido Backup - Verifica de Histórico de Tarefas: <FUNCTION_TOKEN_OFICIAL_3>";
            }

        }
    }
}
