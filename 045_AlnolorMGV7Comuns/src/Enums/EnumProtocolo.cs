/*
 * Enumerates protocols; the declared default is HTTP, value 1, while zero is Nenhum.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(EnumProtocolo.HTTP)]
    public enum EnumProtocolo
    {
        [TraducaoTag(66)]
        [Description("Nenhum")]
        Nenhum = 0,
        [Description("HTTP")]
        HTTP = 1,
        [Description("TCP")]
        TCP = 2,
        /// <summary>
        /// Implicit values continue after TCP: Http 3, tcp 4, Https 5, HTTPS 6 and Sckt 7.
        /// </summary>
        Http,
        tcp,
        Https,
        HTTPS,
        Sckt,
    }
}
