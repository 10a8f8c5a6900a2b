/*
 * Product categories numbered 1 to 4, with CelulaCarga set apart at 103.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoProdutoTALNEVAN
    {
        SoftwareAplicativo = 1,
        BalançaMGV = 2,
        IndicadorIndustrial = 3,
        BalancaComercial = 4,
        CelulaCarga = 103,
    }
}
