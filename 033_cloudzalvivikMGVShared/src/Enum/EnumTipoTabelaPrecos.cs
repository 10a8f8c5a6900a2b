/*
 * Price table types, Tradicional or PrecoComposto, each with a Description, a TraducaoTag and the
 * same ProdutoAssociado value.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoTabelaPrecos
    {
        [Description("Tradicionalxx"), TraducaoTag(123355)]
        [ProdutoAssociado("MGV Cloud")]
        Tradicional = 1,
        [Description("Preços Compostsxx"), TraducaoTag(123359)]
        [ProdutoAssociado("MGV Cloud")]
        PrecoComposto = 2
    }
}
