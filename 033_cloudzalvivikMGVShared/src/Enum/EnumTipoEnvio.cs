/*
 * Selects the target of a send: every scale, a list of departments, or a list of scales.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(TodasBalancas)]
    public enum EnumTipoEnvio
    {
        [TraducaoTag(510)]
        [Description("Todas as balançasXX")]
        TodasBalancas = 1,
        [TraducaoTag(512)]
        [Description("Lista de departamentosXX")]
        ListaDepartamentos = 2,
        /// <summary>
        /// ListaBalancas is 3 and ListaDepartamentos is 2, so the numeric order differs from the
        /// order of their translation tags, 511 and 512.
        /// </summary>
        [TraducaoTag(511)]
        [Description("Lista de balançasXX")]
        ListaBalancas = 3,
    }
}
