namespace Alnolor.Componentes.Enum;

/// <summary>
/// The values run from 51 to 58 and are all explicit. The default 0 matches no member.
/// </summary>
public enum EnumTipoEtiquetador
{
    Zebra = 51, // 0x00000033
    Datamax = 52, // 0x00000034
    E451CFG20 = 53, // 0x00000035
    E451MWS = 54, // 0x00000036
    Generico = 55, // 0x00000037
    ITT40 = 56, // 0x00000038
    ZebraSemVerificação = 57, // 0x00000039
    E451ATMWS = 58, // 0x0000003A
}
