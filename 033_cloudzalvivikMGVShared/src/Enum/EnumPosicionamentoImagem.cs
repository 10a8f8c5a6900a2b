/*
 * Three image placements, Cabecalho, Item and Rodape, with Description and TraducaoTag metadata.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Cabecalho is 0, so this DefaultValue agrees with default(T).
    /// </summary>
    [DefaultValue(EnumPosicionamentoImagem.Cabecalho)]
    public enum EnumPosicionamentoImagem
    {
        [Description("Cabecalho")]
        [TraducaoTag(430)]
        Cabecalho = 0,

        [Description("Item")]
        [TraducaoTag(431)]
        Item = 1,

        [Description("Rodapé")]
        [TraducaoTag(432)]
        Rodape = 2
    }
}
