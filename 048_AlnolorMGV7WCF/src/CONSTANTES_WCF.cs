namespace Alnolor.MGV7.WCF
{
    /// <summary>
    /// Shared constants for the web service. The Traducao values are tag numbers passed to
    /// TraduzTag, and the text under each tag is the Portuguese message it resolves to.
    /// </summary>
    internal struct CONSTANTES_WCF
    {
        internal class Traducao
        {
            /// <summary>
            /// =PT-BR= Você não está autorizado a fazer comunicação.
            /// </summary>
            internal const int VOCE_NAO_ESTA_AUTORIZADO_A_FAZER_COMUNICAÇAO = 116736;

            /// <summary>
            /// =PT-BR= Código da importação informado inválido.
            /// </summary>
            internal const int CODIGO_DA_IMPORTACAO_INFOMADO_INVALIDO = 116739;

            /// <summary>
            /// =PT-BR= Não havia dados para realizar a importação
            /// </summary>
            internal const int NAO_HAVIA_DADOS_PARA_REALIZAR_A_IMPORTACAO = 116738;

            /// <summary>
            /// =PT-BR= Um erro não esperado impossibilitou a realização da importação. 
            /// </summary>
            internal const int UM_ERRO_NAO_ESPERADO_IMPOSSIBILITOU_A_REALIZACAO_DA_IMPORTACAO = 116740;

            /// <summary>
            /// = PT-BR= Loja informada não existe neste Terminal MGV7.
            /// </summary>
            internal const int LOJA_NAO_EXISTE = 116741;

            /// <summary>
            /// =PT-BR= Tipo de importação informado inválido.
            /// </summary>
            internal const int TIPO_DE_IMPORTACAO_INFORMADO_INVALIDO = 119151;

            /// <summary>
            /// =PT-BR= Informação não encontrada.
            /// </summary>
            internal const int INFORMACAO_NAO_ENCONTRADA = 75001;

            /// <summary>
            /// =PT-BR= Não foi possível concretizar a solicitação.
            /// </summary>
            internal const int NAO_FOI_POSSIVEL_CONCRETIZAR_A_SOLICITACAO = 75002;

            /// <summary>
            /// =PT-BR= Código loja inválido.
            /// </summary>
            internal const int CODIGO_LOJA_INVALIDO = 122123;
        }

        /// <summary>
        /// Names of endpoint methods that are recorded by name.
        /// </summary>
        internal class METODOS
        {
            internal const string SOLICITA_CARGA_NA_BALANCA = "SolicitaCargaNaBalanca";
        }

        /// <summary>
        /// Category name passed to the logger for import errors.
        /// </summary>
        internal class Logger
        {
            internal const string IMPORTACAO = "Importação";
        }

        /// <summary>
        /// Codes returned to clients in the Codigo field. They are negative strings so they cannot
        /// clash with a successful result, and clients may depend on their values, so changing one
        /// changes the API.
        /// </summary>
        internal class ErrorCode
        {
            internal const string NAO_HA_IMPORTACAO_INICIADA = "-1";
            internal const string NAO_HA_DADOS_PARA_REALIZAR_IMPORTACAO = "-2";
            internal const string ERRO_NAO_ESPERADO = "-3";
            internal const string VOCE_NAO_ESTA_AUTORIZADO_A_FAZER_COMUNICAÇAO = "-4";
            internal const string LOJA_NAO_EXISTE = "-5";
            internal const string DADOS_INFORMADOS_INVALIDOS = "-6";
        }

        /// <summary>
        /// HTTP verb names. The private constructor prevents creating instances.
        /// </summary>
        internal class Verbs
        {
            internal const string GET = "GET";
            internal const string POST = "POST";
            internal const string PUT = "PUT";
            internal const string DELETE = "DELETE";

            private Verbs() { }
        }
    }
}
