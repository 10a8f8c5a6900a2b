/*
 * Issuer type, numbered 1 to 3, so zero matches no member.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumTipoEmissor
{
    Fornecedor = 1,
    Cliente = 2,
    Outros = 3
}
