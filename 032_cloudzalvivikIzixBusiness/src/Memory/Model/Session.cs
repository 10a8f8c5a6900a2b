using System;
using cloud.zalvivik.Izix.Business.Interface;
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.Izix.Business.Memory.Model
{
    public class Session : ISession
    {
        public string GuidSessao { get; set; }

        public string IdentificadorUsuario { get; set; }

        public DateTime DataHoraInicio { get; set; } = DateTime.UtcNow;

        public DateTime DataUltimaAlteracao { get; set; } = DateTime.UtcNow;

        public string DeviceID { get; set; }

        public string SharedKey { get; set; }

        public string Rotulos { get; set; }

        public int TotalInputTokens { get; set; }

        public int TotalOutputTokens { get; set; }

        public EnumProdutoTALNEVAN Produto { get; set; }

        public string IdentificadorUnicoPlataforma { get; set; }
    }
}
