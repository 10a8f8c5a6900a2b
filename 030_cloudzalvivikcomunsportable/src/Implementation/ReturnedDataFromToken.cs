/*
 * Holds the outcome of a token request: whether it succeeded, the token type, the token itself and
 * a ChaveMd5 string. According to its own description, ChaveMd5 is used to register the token in a
 * cache. Nothing here computes or checks that value, so whoever fills it must keep it consistent
 * with the token.
 */
using System.ComponentModel;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class ReturnedDataFromToken
    {
        /// <summary>
        /// Succeeded reads false by default, so an instance that was never filled in reports
        /// failure.
        /// </summary>
        private bool
            succeeded;
        private string
            tokenType,
            token,
            chaveMd5;

        public ReturnedDataFromToken() { }
        [Description("Retorna sucesso ou não da requisição do token.")]
        public bool Succeeded {
            get { return succeeded; }
            set { succeeded = value; }
        }

        [Description("Tipo de token.")]
        public string TokenType {
            get { return tokenType; }
            set { tokenType = value; }
        }

        [Description("Token gerado na autenticação.")]
        public string Token {
            get { return token; }
            set { token = value; }
        }

        [Description("Campo utilizado para registro do Token em Cache.")]
        public string ChaveMd5 {
            get { return chaveMd5; }
            set { chaveMd5 = value; }
        }
    }
}
