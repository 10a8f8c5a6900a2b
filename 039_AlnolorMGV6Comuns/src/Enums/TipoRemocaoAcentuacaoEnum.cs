/*
 * Accent-removal modes: Completa is 0 and so the default value, and Modo1 is 1.
 */
namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoRemocaoAcentuacaoEnum
    {
        Completa = 0,
        Modo1 = 1,
    }
}
