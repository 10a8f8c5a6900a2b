/*
 * Builds encrypted query-string fragments for several portals. Each public Monta*Param method has
 * a private helper format a plain parameter string, passes that string to
 * FormatadorParametros.CriptografaParam, and appends '&' so more parameters can follow. When
 * incluiChave is true, the encrypted text is prefixed with "param="; otherwise the caller supplies
 * its own key. The Guardian, Industria and MWS helpers produce the same plain text, "g=" followed
 * by the assinatura.
 */
namespace cloud.zalvivik.comuns.Static
{
    public static class ParametroPortais
    {
        public static string MontaGuardianParam(int assinatura, bool incluiChave)
        {
            string Retorno;

            // Both branches end with '&'. For assinatura 7 with incluiChave true, the result is
            // "param=", then the cipher of "g=7", then "&".
            if (incluiChave)
                Retorno = "param=" + FormatadorParametros.CriptografaParam(MontaParamGuardian(assinatura)) + "&";
            else
                Retorno = FormatadorParametros.CriptografaParam(MontaParamGuardian(assinatura)) + "&";

            return Retorno;
        }

        public static string MontaIndustriaParam(int assinatura, bool incluiChave)
        {
            string Retorno;

            if (incluiChave)
                Retorno = "param=" + FormatadorParametros.CriptografaParam(MontaParamIndustria(assinatura)) + "&";
            else
                Retorno = FormatadorParametros.CriptografaParam(MontaParamIndustria(assinatura)) + "&";

            return Retorno;
        }

        public static string MontaMGVParam(int loja, int assinatura, bool incluiChave)
        {
            string Retorno;

            // The plain text is "l=loja&g=assinatura", so loja 3 and assinatura 10 encrypt
            // "l=3&g=10".
            if (incluiChave)
                Retorno = "param=" + FormatadorParametros.CriptografaParam(MontaParamMGV(loja,assinatura)) + "&";
            else
                Retorno = FormatadorParametros.CriptografaParam(MontaParamMGV(loja, assinatura)) + "&";
                       
            return Retorno;
        }

        public static string MontaSparParam(int assinatura, bool incluiChave)
        {
            string Retorno;

            // The second argument is fixed at 0, so MontaParamSpar takes its g-only branch and
            // only "g=assinatura" is encrypted.
            if (incluiChave)
                Retorno = "param=" + FormatadorParametros.CriptografaParam(MontaParamSpar(assinatura, 0)) + "&";
            else
                Retorno = FormatadorParametros.CriptografaParam(MontaParamSpar(assinatura, 0)) + "&";

            return Retorno;
        }

        public static string MontaMWSParam(int assinatura, bool incluiChave)
        {
            string Retorno;

            if (incluiChave)
                Retorno = "param=" + FormatadorParametros.CriptografaParam(MontaParamMWS(assinatura)) + "&";
            else
                Retorno = FormatadorParametros.CriptografaParam(MontaParamMWS(assinatura)) + "&";

            return Retorno;
        }

        static string MontaParamGuardian(int e)
        {
            return string.Format("g={0}", e);
        }

        static string MontaParamIndustria(int e)
        {
            return string.Format("g={0}", e);
        }

        static string MontaParamMGV(int e, int o)
        {
            return string.Format("l={0}&g={1}", e, o);
        }

        /// <summary>
        /// Here e is the assinatura and o the store, the reverse of MontaParamMGV. A positive o
        /// gives "l=o&amp;g=e", while zero or a negative o gives "g=e" alone.
        /// </summary>
        static string MontaParamSpar(int e, int o)
        {
            if (o > 0)
                return string.Format("l={0}&g={1}", o, e);
            else
                return string.Format("g={0}", e);
        }

        static string MontaParamMWS(int e)
        {
            return string.Format("g={0}", e);
        }
    }
}
