using Newtonsoft.Json;

namespace talnevan.lmp.comuns
{
    /// <summary>
    /// Classe que representa as informações do retorno da consulta do SistemaCloud
    /// </summary>
    internal sealed class DeviceDescriptor
    {
        /// <summary>
        /// Ex.: 6E1F7F42-8D47-4C60-8D65-AF25AE9197C7
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// Ex.: SyncLaunch
        /// </summary>
        public string OpCode { get; set; }

        /// <summary>
        /// Ex.: info
        /// </summary>
        public string Tipo { get; set; }

        /// <summary>
        /// Ex.: LMP v6.104.1.26
        /// </summary>
        public string Aplicacao { get; set; }
    }
}
