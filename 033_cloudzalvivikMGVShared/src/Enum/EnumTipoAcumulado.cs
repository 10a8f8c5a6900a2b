/*
 * Three accumulation levels, general, department and item, numbered 0 to 2 with display text.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System.ComponentModel;

    public enum EnumTipoAcumulado
    {
        [Description("Geral")]
        Geral = 0,
        [Description("Departamento")]
        Departamento = 1,
        [Description("Item")]
        Item = 2
    }
}
