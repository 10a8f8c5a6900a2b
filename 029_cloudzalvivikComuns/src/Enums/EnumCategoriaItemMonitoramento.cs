/*
 * Three monitoring item categories numbered 0 to 2, each with a translation tag and Description
 * text. Producao is 0, so it is the default.
 */
using cloud.zalvivik.comuns.portable.Traducao;

using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumCategoriaItemMonitoramento
    {
        [TraducaoTagAttribute(1369999)]
        [Description("ProduçãoXX")]
        Producao = 0,
        [TraducaoTagAttribute(137999)]
        [Description("TeoricaXX")]
        Operacao = 1,
        [TraducaoTagAttribute(138999)]
        [Description("ChamadoXX")]
        Manutencao = 2
    }
}
