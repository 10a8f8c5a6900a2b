/*
 * Weighing module manager kinds, gondola (1) or refrigerator (2), each with a TraducaoTag and a
 * Description.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoGerenciadorModuloPesagem
    {
        [TraducaoTag(84210)]
        [Description("GôndolaXX")]
        Gondola = 1,

        [TraducaoTag(84211)]
        [Description("RefrigeradorXX")]
        Refrigerador = 2
    }
}
