/*
 * Numbers the Guardian signature licence levels 11 to 15, so the zero default matches no member.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumLicencaAssinaturaGuardian
{
    STD = 11,
    EIXO = 12,
    TAG = 13,
    PRO = 14,
    TI = 15
}
