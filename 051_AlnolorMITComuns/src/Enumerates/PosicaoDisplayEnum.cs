/*
 * Four display positions numbered 1 to 4; zero names no member.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum PosicaoDisplayEnum
    {
        Posicao1 = 1,
        Posicao2 = 2,
        Posicao3 = 3,
        Posicao4 = 4
    }
}
