using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class RetornoLatenciaTO
    {
        /// <summary>
        /// There are no JSON attributes, so keys follow the property names.
        /// </summary>
        long idLatencia;
        /// <summary>
        /// Receive and send times are separate, so the time spent inside the app is DataEnvioApp
        /// minus DataRecebimentoApp. Both should use the same DateTimeKind.
        /// </summary>
        DateTime dataRecebimentoApp;
        DateTime dataEnvioApp;

        public RetornoLatenciaTO() { }


        /// <summary>
        /// Id da latência de teste
        /// </summary>
        public long IdLatencia
        {
            get => idLatencia;
            set => idLatencia = value;
        }

        /// <summary>
        /// Data que o aplicativo recebeu a solicitação
        /// </summary>
        public DateTime DataRecebimentoApp
        {
            get => dataRecebimentoApp;
            set => dataRecebimentoApp = value;
        }

        /// <summary>
        /// Data que o aplicativo enviou a solicitação
        /// </summary>
        public DateTime DataEnvioApp
        {
            get => dataEnvioApp;
            set => dataEnvioApp = value;
        }
    }
}
