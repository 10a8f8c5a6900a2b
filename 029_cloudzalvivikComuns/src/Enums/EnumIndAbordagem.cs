/*
 * Two-way indicator numbered 1 and 2, so a default of zero matches neither member.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumIndAbordagem
    {
        SemAbordagem = 1,
        ComAbordagem = 2
    }
}
