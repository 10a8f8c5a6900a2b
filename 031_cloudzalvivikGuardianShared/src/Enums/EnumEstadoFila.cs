/*
 * Queue release states with Description texts; values start at 305060 and no member is zero, so
 * default(EnumEstadoFila) is unnamed.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumEstadoFila
    {
        [Description("Liberado")]
        Liberado = 305060,
        [Description("Não Liberado")]
        NaoLiberado = 305061,
        [Description("Liberado Manualmente")]
        LiberadoManualmente = 305062,
        [Description("Bloqueado")]
        Bloqueado = 305115,
    }
}
