/*
 * Sensor status 0 to 3 with Description labels; beside EnumEstadoSensor it adds PossivelFalha = 3
 * and spells Obstruído with an accent.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Status do sensor
    /// </summary>
    public enum EnumStatusSensor
    {
        [Description("Desligado")]
        Desligado = 0,

        [Description("Livre")]
        Livre = 1,

        [Description("Obstruído")]
        Obstruído = 2,

        [Description("PossivelFalha")]
        PossivelFalha = 3
    }
}
