/*
 * Criticality levels as consecutive values from Baixa (0) to Impeditivo (3).
 */
namespace cloud.zalvivik.comuns.Enums.FenleLorHealth
{
    public enum EnumCriticidadeRecursoProduto
    {
        Baixa = 0,
        Media = 1,
        Alta = 2,
        Impeditivo = 3
    }
}
