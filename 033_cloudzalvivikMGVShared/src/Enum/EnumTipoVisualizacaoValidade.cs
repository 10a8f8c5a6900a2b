/*
 * Expiry report filters, from all items to items expiring within hours, with consecutive codes
 * 8343 to 8348.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoVisualizacaoValidade
    {
        TodosItens = 8343,
        ItensNaoVenceram = 8344,
        ItensVencidos = 8345,
        ItensComercializados = 8346,
        ItensDescartados = 8347,
        ItensQueVencemEmHoras = 8348
    }
}
