/*
 * Product component kinds with explicit values; Outros, at 0, is also the default.
 */
namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumTipoComponenteProdutoTALNEVAN
    {
        Outros = 0,
        Display = 1,
        PlacaPrincipal = 2,
        Aplicativo = 3,
        PlacaBalanca = 4,
        PlacaImpressor = 5
    }
}
