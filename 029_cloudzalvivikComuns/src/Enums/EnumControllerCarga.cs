/*
 * Load scope with Global at 0, so the default value selects Global; Lojas is 1.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumControllerCarga
    {
        Global = 0,
        Lojas = 1
    }
}
