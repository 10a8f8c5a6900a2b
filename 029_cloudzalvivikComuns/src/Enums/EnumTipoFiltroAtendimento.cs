using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// The Description holds lowercase keys, not display text.
    /// </summary>
    public enum EnumTipoFiltroAtendimento
    {
        [Description("todos")]
        Todos = 0,

        [Description("tipo")]
        Tipo = 1,

        [Description("departamento")]
        Departamento = 2,

        [Description("mit")]
        Mit = 3
    }
}
