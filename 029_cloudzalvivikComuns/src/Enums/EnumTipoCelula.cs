/*
 * Two cell types: TIPO_4GAGES 0 as the default and TIPO_8GAGES 1.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoCelula
    {
        TIPO_4GAGES = 0,
        TIPO_8GAGES = 1
    }
}
