/*
 * Control point type, numbered 314358 to 314360, so zero matches no member.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumTipoPontoDeControle
{
    Padrao = 314358,
    Autonomo = 314359,
    Totem = 314360
}
