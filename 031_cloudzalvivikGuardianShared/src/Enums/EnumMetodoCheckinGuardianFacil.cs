/*
 * Lists the three check-in validation modes: by plate, by driver, or by both. Placa is 0, so it is
 * the default value.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumMetodoCheckinGuardianFacil
{
    /// <summary>
    /// Each member's TraducaoTag and TraducaoTituloTag carry the same number, and the numbers are
    /// not consecutive.
    /// </summary>
    [TraducaoTag(2726), TraducaoTituloTag(2726, 0)]
    [Description("Validar por placas")]
    Placa = 0,

    [TraducaoTag(2729), TraducaoTituloTag(2729, 0)]
    [Description("Validar por motorista")]
    Motorista = 1,

    [TraducaoTag(2730), TraducaoTituloTag(2730, 0)]
    [Description("Validar por placas e motorista")]
    PlacaEMotorista = 2
}
