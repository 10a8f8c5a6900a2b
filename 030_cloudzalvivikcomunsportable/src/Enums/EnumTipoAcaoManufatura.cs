/*
 * Commands that start, pause or stop a manufacturing test.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumTipoAcaoManufatura
    {
        IniciarTeste,
        PausarTeste,
        PararTeste
    }
}
