/*
 * Yes/no choice stored as 1 and 2, so zero names neither.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum SimNaoEnum
    {
        Sim = 1,
        Nao = 2
    }
}
