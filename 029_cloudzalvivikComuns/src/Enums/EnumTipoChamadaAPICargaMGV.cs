/*
 * Two call modes, 1 and 2; no member is 0.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoChamadaAPICargaMGV
    {
        APIsIndividuais = 1,
        APIUnica = 2
    }
}
