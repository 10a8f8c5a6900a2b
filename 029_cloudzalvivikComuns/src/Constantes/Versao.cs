/*
 * Holds constant version labels for the environment, background services and integrations,
 * together with Swagger document names and a release date string.
 */
using System;

namespace cloud.zalvivik.comuns.Constantes
{
    public class Versao
    {
        /// <summary>
        /// Appends the current local time in ticks to the environment version, so successive calls
        /// give different values such as "1.2.0-1_" followed by the tick count.
        /// </summary>
        public static string JSVersion()
        {
            return String.Concat(VERSAO_AMBIENTE, "_", DateTime.Now.Ticks);
        }
        /// <summary>
        /// These are const fields, so their values are copied into referencing assemblies at
        /// compile time, and a change only shows up in callers after those are rebuilt.
        /// </summary>
        public const string VERSAO_AMBIENTE = "1.2.0-1";
        public const string VERSAO_SERVICO_WINDOWS_FENLELOR = "1.0.670";
        public const string VERSAO_SERVICO_WINDOWS_LMP = "1.1.120";
        public const string VERSAO_INTEGRACAO_MGV = "1.1.9";
        public const string VERSAO_INTEGRACAO_SPAR = "1.1.7";
        public const string VERSAO_INTEGRACAO_GUARDIAN = "1.1.1";
        public const string VERSAO_INTEGRACAO_PORTAL_INDUSTRIA = "1.1.1";
        public const string VERSAO_INTEGRACAO_GIP = "1.1.0";
        public const string VERSAO_INTEGRACAO_SPF = "1.0.0";
        public const string VERSAO_INTEGRACAO_MWS = "1.0.0";

        public const string SWAGGER_SCANANDGO_DOC = "ScanAndGov1";
        public const string SWAGGER_MGV_DOC = "v2";

        public const string DATA_VERSAO = "03/02/2026";
    }
}
