using System;
using System.Diagnostics;

namespace Alnolor.MIT.Comuns.TO
{
    public class DadosCacheTokenTO
    {
        public ReturnedDataFromToken Token;
        private Stopwatch SwTempoVida;

        /// <summary>
        /// The lifetime counts from construction. A token that did not succeed is expired at once,
        /// and a null token makes Expirado throw.
        /// </summary>
        public DadosCacheTokenTO(ReturnedDataFromToken token)
        {
            Token = token;
            SwTempoVida = new Stopwatch();
            SwTempoVida.Start();
        }


        /// <summary>
        /// Checa se o tempo de vida do token expirou (tempo de vida de 13 minutos).
        /// </summary>
        public Boolean Expirado =>
            (!Token.Succeeded || (SwTempoVida.Elapsed.TotalMinutes >= 13));
    }
}
