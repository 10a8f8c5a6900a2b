#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

/// <summary>
/// Values start at 2 and are explicit, so a stored or sent number maps to the same application even
/// if members are reordered.
/// </summary>
public enum AppsMGV7Enum
{
    MGV7Global = 2, // 0x00000002
    MonitorMGV7 = 3, // 0x00000003
    Controle = 4, // 0x00000004
    GerenciadorWeb = 5, // 0x00000005
    CargaRemota = 6, // 0x00000006
    Contingencia = 7, // 0x00000007,
        ControleDasLojas,
    }
