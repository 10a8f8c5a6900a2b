/*
 * Child license kinds: fixed is 0 and common is 1.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoLicencasFilhas
    {
        Fixa = 0,
        Comum = 1
    }
}
