/*
 * Names two data contexts by value, 1 and 2.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoContexto
    {
        ApplicationDbContext = 1,
        IoTalneVanContext=2
    }
}
