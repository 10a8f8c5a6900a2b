/*
 * Wraps an API reply in an error code, a success flag and an untyped payload.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoDadosRetornoAPI
    {
        /// <summary>
        /// CodigoErro defaults to 1 rather than 0, so a reply whose code was never set still
        /// carries a nonzero code.
        /// </summary>
        public Int32 CodigoErro { get; set; } = 1;

        public Boolean Sucesso { get; set; }

        public Object RetornoObj { get; set; }

    }
}
