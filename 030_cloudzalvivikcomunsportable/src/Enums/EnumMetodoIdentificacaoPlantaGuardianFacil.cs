/*
 * How a plant is identified in Guardian Fácil; Nenhum is the zero default.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumMetodoIdentificacaoPlantaGuardianFacil
    {
        Nenhum,
        IdentificacaoPorCodigo,
        IdentificacaoPorQrCode,
        IdentificacaoPorGeolocalizacao
    }
}
