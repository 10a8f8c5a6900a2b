/*
 * Summarizes one scale in a store: situation, minutes since last cloud contact, IP address, serial
 * number and firmware version.
 */
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class SaudeBalancaTO
    {
        #region Propriedades

        public int CodigoLoja { get; set; }
        public int CodigoBalanca { get; set; }
        /// <summary>
        /// Nullable, so the situation can be left unset instead of taking the enum's zero value.
        /// </summary>
        public EnumSituacaoDispositivo? Situacao { get; set; }
        public int UltimaComunicacaoComCloudEmMinutos { get; set; }
        public string EnderecoIP { get; set; }
        public string NumeroSerie { get; set; }
        public string VersaoFirmware { get; set; }

        #endregion
    }
}
