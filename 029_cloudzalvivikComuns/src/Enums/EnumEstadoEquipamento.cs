/*
 * Equipment states fixed at 4512–4514, the same numbers as the first three values of
 * EnumEstadoPeca.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumEstadoEquipamento
    {
        Criado = 4512,
        EmUso = 4513,
        Removido = 4514
    }
}
