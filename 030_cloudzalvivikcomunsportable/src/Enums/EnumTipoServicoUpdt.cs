/*
 * Service kinds for updates with implicit values 0 to 4, so declaration order fixes each number.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumTipoServicoUpdt
    {
        CPSLinux,
        CPSWindows,
        LMP, // mgv
        CRP, // prism
        ISPARM
    }
}
