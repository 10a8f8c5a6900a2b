/*
 * Wraps ServiceCriptografia output in Base64 of its UTF-8 bytes, unwraps it the same way, and
 * pulls one such encoded value out of a URL after a given marker.
 */
using System;
using System.Linq;
using System.Text;

namespace cloud.zalvivik.comuns.Static
{
    public static class FormatadorParametros
    {
        public static string CriptografaParam(string param)
        {
            string valor = ServiceCriptografia.Crypt(param, null);
            
            valor = Convert.ToBase64String(Encoding.UTF8.GetBytes(valor));
            
            return valor;
        }

        public static string DescriptografaParam(string param)
        {
            byte[] valor = Convert.FromBase64String(param);
            param = Encoding.UTF8.GetString(valor);

            return ServiceCriptografia.Decrypt(param, null);
        }

        public static string DescriptogravaParam(string url,string padraoParametro)
        {
            // Returns empty only when the marker is absent and there is no "&"; otherwise the text
            // before the first "&" is decoded.
            if (!url.ToUpper().Contains(padraoParametro.ToUpper()) && !url.Contains("&"))
                return string.Empty;

            // Cuts the URL after each match, ignoring case, so the last occurrence wins:
            // "a?p=X&p=Y" with "p=" becomes "X&p=Y", then "Y".
            while (url.ToUpper().Contains(padraoParametro.ToUpper()))
            {
                url = url.Substring(url.ToUpper().IndexOf(padraoParametro.ToUpper()) + padraoParametro.Length);
            }

            //pega se existir mais algum parametro
            int index = url.IndexOf("&");

            if (index >= 0)
                url = url.Substring(0, index);

            url = DescriptografaParam(url);
            return url;
        }
    }
}
