/*
 * Outcome codes for a manufacturing TDV analysis, with fixed hex values 0x00 to 0x07 that must
 * stay stable.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumAnaliseTDVManufatura
    {
        TemperaturaDaPlacaDaCelulaForaDoRange = 0x00,
        TemperaturaDoCorpoDaCelulaForaDoRange = 0x01,
        ErroDeComunicacaoComACelula = 0x02,
        ErroDeAdc = 0x03,
        ErroDeComunicacaoComAE2prom = 0x04,
        VariacaoDosCountsDoAdc = 0x05,
        AcimaDoRange = 0x06,
        AbaixoDoRange = 0x07
    }
}
