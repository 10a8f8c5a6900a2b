/*
 * Lists scale states 0 to 9; zero is Desligado, so an unset value reads as Desligado.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumEstadoBalanca
    {
        Desligado = 0,
        Estavel = 1,
        Instavel = 2,
        Sobrecarga = 3,
        PowerUp = 4,
        FalhaCKS = 5,
        Desconetada = 6,
        FalhaBalancaSegmentada = 7,
        SegmentoNegativo = 8,
        DiferencaCasasDecimaisSegmentos = 9
    }
}
