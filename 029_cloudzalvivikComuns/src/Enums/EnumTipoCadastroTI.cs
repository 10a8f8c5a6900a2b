/*
 * ti400 is 0 and ti500 is 1; p03 is then set to 4, and map follows as 5.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoCadastroTI
    {
        ti400,
        ti500,
        p03 = 4,
        map
    }
}
