using System;
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.Izix.Business.Interface
{
    public interface ISession
    {
        string GuidSessao { get; set; }

        string IdentificadorUsuario { get; set; }

        DateTime DataHoraInicio { get; set; }

        DateTime DataUltimaAlteracao { get; set; }

        string DeviceID { get; set; }

        string SharedKey { get; set; }

        /// <summary>
        /// Tag ids joined by commas.
        /// </summary>
        string Rotulos { get; set; }

        int TotalInputTokens { get; set; }

        int TotalOutputTokens { get; set; }

        EnumProdutoTALNEVAN Produto { get; set; }

        string IdentificadorUnicoPlataforma { get; set; }
    }
}
