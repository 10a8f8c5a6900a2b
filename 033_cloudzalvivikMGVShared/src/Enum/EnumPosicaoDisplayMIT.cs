/*
 * Four display positions numbered 1 to 4; 0, which is default(T), names none.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumPosicaoDisplayMIT
    {
        Posicao1 = 1,
        Posicao2 = 2,
        Posicao3 = 3,
        Posicao4 = 4
    }
}
