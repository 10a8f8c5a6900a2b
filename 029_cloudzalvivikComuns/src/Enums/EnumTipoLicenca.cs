/*
 * License kinds: perpetual is 1 and recurring is 2.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoLicenca
    {
        Perpetua = 1,
        Recorrente = 2
    }
}
