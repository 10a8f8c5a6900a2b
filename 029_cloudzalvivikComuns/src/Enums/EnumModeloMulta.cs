/*
 * Two fine models; MultaGenerica is zero, so an unset value reads as it.
 */
namespace cloud.zalvivik.comuns.Enums
{
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumModeloMulta
    {
        MultaGenerica = 0,
        MultaSP = 1,
    }
}
