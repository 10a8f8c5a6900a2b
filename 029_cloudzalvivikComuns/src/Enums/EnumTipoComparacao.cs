/*
 * Comparison kinds (production, transactions or weight) with values 1 to 3.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoComparacao 
    {
        Producao = 1,
        Transacoes = 2,
        Peso = 3
    }
}
