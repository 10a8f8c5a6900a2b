/*
 * Device scale states 0 to 9; ConexaoMCA casts the raw Balanca value onto them by number.
 */
namespace PRIRALIX.PCLINK7.Enums
{
    public enum EstadoBalancaMCA
    {
        Desligado = 0,
        Estavel = 1,
        Instavel = 2,
        Sobrecarga = 3,
        PowerUp = 4,
        FalhaCKS = 5,
        Desconectada = 6,
        FalhaBalancaSegmentada = 7,
        SegmentoNegativo = 8,
        DiferencaCasasDecimaisSegmentos = 9,
    }
}
