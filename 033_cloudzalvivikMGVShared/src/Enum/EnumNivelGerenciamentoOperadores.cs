/*
 * Three of the operator management levels, each with Description and TraducaoTag metadata.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumNivelGerenciamentoOperadores
    {

        [Description("DesligadoXX")]
        [TraducaoTag(237)]
        Desligado = 0,

        /// <summary>
        /// Values 0, 4 and 5 match the same-named members of EnumNivelGerencOperadores, so a
        /// numeric cast between the two keeps these names; 1 to 3 have no member here.
        /// </summary>
        [Description("ModoAuditoriaBalancaOffLineXX")]
        [TraducaoTag(238)]
        ModoAuditoriaBalancaOffLine = 4,

        [Description("GerenciamentoOperadoresOffLineXX")]
        [TraducaoTag(8155)]
        GerenciamentoOperadoresOffLine = 5,
    }
}
