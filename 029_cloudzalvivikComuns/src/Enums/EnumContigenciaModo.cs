/*
 * Contingency mode with Inoperante at 0, so an unset value reads as not operating.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumContigenciaModo
    {
        Inoperante = 0,

        Operante = 1
    }
}
