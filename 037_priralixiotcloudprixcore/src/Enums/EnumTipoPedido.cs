/*
 * Request kinds for a reported problem, each with a Portuguese Description label.
 */
using System.ComponentModel;

namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumTipoPedido
    {
        /// <summary>
        /// Numbering starts at 1, so Outros is 5 and a zero value has no member.
        /// </summary>
        [Description("Teclado com Problema")]
        Teclado_Problema = 1,
        [Description("Impressora com Problema")]
        Impresora_Problema,
        [Description("Display com Problema")]
        Display_Problema,
        [Description("Pesagem com Problema")]
        Pesagem_Problema,
        [Description("Outros")]
        Outros
    }
}
