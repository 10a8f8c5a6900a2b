using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.WCF
{
    internal struct CONSTANTES_WCF
    {
        /// <summary>
        /// Each constant is a message id passed to TraduzTag; the number must match an existing
        /// translation entry, so changing it changes the text shown to the caller.
        /// </summary>
        internal class Traducao
        {
            /// <summary>
            ///{0} Não está autorizado a fazer comunicação.
            /// </summary> 
            internal const int VOCE_NAO_ESTA_AUTORIZADO_A_FAZER_COMUNICAÇAO = 116736;
            /// <summary>
            /// Código da importação informado é inválido.
            /// </summary>
            internal const int CODIGO_DA_IMPORTACAO_INFOMADO_INVALIDO = 116739;
            /// <summary>
            /// Não havia dados para realizar a importação.
            /// <para>Id = 116738</para>
            /// </summary>
            internal const int NAO_HAVIA_DADOS_PARA_REALIZAR_A_IMPORTACAO = 116738;
            /// <summary>
            /// Um erro não esperado impossilitou a realização da importação. Detalhes: {0}
            /// </summary>
            internal const int UM_ERRO_NAO_ESPERADO_IMPOSSIBILITOU_A_REALIZACAO_DA_IMPORTACAO = 116740;
            /// <summary>
            /// Código da Loja informado é inválido.
            /// </summary>
            internal const int LOJA_NAO_EXISTE = 116741;
            /// <summary>
            /// Tipo de Importação informado é inválido.
            /// </summary>
            internal const int TIPO_DE_IMPORTACAO_INFORMADO_INVALIDO = 119151;

            /// <summary>
            /// Informação não encontrada
            /// <para>id = 75001</para>
            /// </summary>
            internal const int INFORMACAO_NAO_ENCONTRADA = 75001;
            /// <summary>
            /// Não foi possível concretizar a solicitação
            /// <para>id = 75002</para>
            /// </summary>
            internal const int NAO_FOI_POSSIVEL_CONCRETIZAR_A_SOLICITACAO = 75002;
        }

        internal class METODOS
        {
            /// <summary>
            /// Passed as the method name that MetodosChamados records against an import number.
            /// </summary>
            internal const string SOLICITA_CARGA_NA_BALANCA = "SolicitaCargaNaBalanca";
        }

        internal class Logger
        {
            /// <summary>
            /// Category text used when logging import errors.
            /// </summary>
            internal const string IMPORTACAO = "Importação";
        }

        /// <summary>
        /// Codes are strings of negative numbers so a caller can tell a failure from a normal
        /// result; keep each value distinct, since callers match on the text.
        /// </summary>
        internal class ErrorCode
        {
            /// <summary>
            /// Não há importacao iniciada.
            /// </summary>
            internal const string NAO_HA_IMPORTACAO_INICIADA = "-1";
            /// <summary>
            /// Não há dados para realizar importacao.
            /// </summary>
            internal const string NAO_HA_DADOS_PARA_REALIZAR_IMPORTACAO = "-2";
            /// <summary>
            /// Erro não esperado.
            /// </summary>
            internal const string ERRO_NAO_ESPERADO = "-3";
            /// <summary>
            /// Você não está autorizado a fazer comunicação.
            /// </summary>
            internal const string VOCE_NAO_ESTA_AUTORIZADO_A_FAZER_COMUNICAÇAO = "-4";
            /// <summary>
            /// Loja não existe.
            /// </summary>
            internal const string LOJA_NAO_EXISTE = "-5";
            /// <summary>
            /// Dados informados são inválidos.
            /// </summary>
            internal const string DADOS_INFORMADOS_INVALIDOS = "-6";
        }

        /// <summary>
        /// Private constructor keeps this a holder of constants that is never instantiated.
        /// </summary>
        internal class Verbs
        {
            internal const string GET = "GET";
            internal const string POST = "POST";
            internal const string PUT = "PUT";
            internal const string DELETE = "DELETE";

            private Verbs()
            {
            }
        }
    }
}
