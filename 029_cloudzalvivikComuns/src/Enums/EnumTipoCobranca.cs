/*
 * Billing modes, monthly or monthly per device, numbered from 1.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoCobranca
    {
        Mensal = 1,
        MensalPorDispositivo = 2
    }
}
