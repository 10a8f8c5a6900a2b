/*
 * Operator report views with three consecutive numeric codes, 8337 to 8339.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoVisualizacaoOperadores
    {
        TotaisPorOperador = 8337,
        TotaisPorItemEOperador = 8338,
        TransacoesIndividuais = 8339
    }
}
