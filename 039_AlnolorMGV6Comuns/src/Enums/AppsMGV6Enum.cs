/*
 * Numbers the suite's applications from 1 to 8, so zero names no member.
 */
namespace	Alnolor.MGV6.Comuns.Enums
{
    public enum AppsMGV6Enum
    {
        MGV6 = 1,
        MGV6Global = 2,
        MonitorMGV6 = 3,
        Controle = 4,
        GerenciadorWeb = 5,
        CargaRemota = 6,
        Contingencia = 7,
        PainelControle = 8,

    }
}
