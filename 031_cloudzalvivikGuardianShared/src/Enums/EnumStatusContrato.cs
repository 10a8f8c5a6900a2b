/*
 * Contract status, numbered 308102 and 308103, so zero matches neither member.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumStatusContrato
{
    [Description("Ativo")]
    Ativo = 308102,

    [Description("Encerrado")]
    Encerrado = 308103
}
