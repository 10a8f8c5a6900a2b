/*
 * Reasons a weighing can be flagged as suspect, each with a TraducaoTag and a Description.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Apart from Outros at 0, the values are distinct powers of two from 1 to 32, so each sets one
    /// bit and reasons can be combined with OR. For example, DuplicidadeTransacao | ValorExtremo is
    /// 9. Without [Flags], calling ToString on 9 prints "9".
    /// </summary>
    public enum EnumTipoPesagemSuspeita
    {
        [TraducaoTag(5186)]
        [Description("Outros")]
        Outros = 0,

        [TraducaoTag(5180)]
        [Description("Duplicidade entre transações")]
        DuplicidadeTransacao = 1,

        [TraducaoTag(5181)]
        [Description("Inconsistência no cálculo do preço total")]
        InconsistenciaPrecoTotal = 2,

        [TraducaoTag(5182)]
        [Description("Item pesado com baixa frequência")]
        PoucoPesado = 4,

        [TraducaoTag(5183)]
        [Description("Valor extremo na transação")]
        ValorExtremo = 8,

        [TraducaoTag(5184)]
        [Description("Item com valor atípico")]
        ItemValorAtipico = 16,

        [TraducaoTag(5185)]
        [Description("Item sofreu alteração de preço no mesmo dia")]
        ItemAlteracaoPrecoDia = 32
    }
}
