/*
 * Text alignment options; Esquerda is 0, so it is the default value.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoAlinhamento
    {
        Esquerda = 0,
        Direita = 1,
        Centralizado = 2,
    }
}
