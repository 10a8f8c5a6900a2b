/*
 * Maintenance kinds, each a part replacement, numbered 1 to 6; no member is 0.
 */
namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumTipoManutencao
    {
        TrocaTeclado = 1,
        TrocaPlacaPrincipal,
        TrocaPlacaDisplay,
        TrocaFonte,
        TrocaCelula,
        TrocaCabecaTermica
    }
}
