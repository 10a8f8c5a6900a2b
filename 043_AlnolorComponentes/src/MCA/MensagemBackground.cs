/*
 * Display background content: off (0), online weight (1), default message (2) or online dosing
 * (3).
 */
namespace Alnolor.Componentes.MCA
{
    public enum MensagemBackground
    {
        Apagado = 0,
        PesoOnline = 1,
        MensagemPadrao = 2,
        DosagemOnline = 3
    }
}
