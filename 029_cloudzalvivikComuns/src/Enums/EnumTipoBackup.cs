/*
 * Implicit values: Automatico 0, the default, and Manual 1.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoBackup
    {
        Automatico,
        Manual
    }
}
