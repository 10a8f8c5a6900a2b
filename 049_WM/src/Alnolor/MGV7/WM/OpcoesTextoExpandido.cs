/*
 * Defines five named options with explicit integer values zero through four.
 */
namespace Alnolor.MGV7.WM
{
    enum OpcoesTextoExpandido
    {
        opteIE = 0,
        opteIN = 1,
        opteForn = 2,
        opteDescritivo = 3,
        opteImagemDeli = 4
    }
}
