/*
 * IoT data categories valued 0 to 3, with UNDEFINED set apart at 1000.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoIoTData
    {
        OPERATION = 0,
        MAINTENANCE = 1,
        REAL_TIME = 2,
        VIBRATION = 3,
        UNDEFINED = 1000,
    }
}
