/*
 * One template, CartazComumItem, with value 0, which is also the default.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTemplatesCartazesIzix
    {
        CartazComumItem = 0,
    }
}
