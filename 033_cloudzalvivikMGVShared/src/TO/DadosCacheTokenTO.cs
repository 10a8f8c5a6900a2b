using System;
using System.Diagnostics;
using cloud.zalvivik.comuns.portable.Implementation;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// A token kept in the integration API cache with the time it has lived.
    /// </summary>
    public class DadosCacheTokenTO
    {
        public ReturnedDataFromToken Token;
        private Stopwatch SwTempoVida;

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
