/*
 * Totem operation status. Pendente is 0, so it is the default value.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumStatusOperacaoTotem
{
    Pendente = 0,

    Sucesso = 1,

    Erro = 2
}
