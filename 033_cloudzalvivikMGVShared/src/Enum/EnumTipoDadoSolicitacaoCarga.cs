/*
 * Lists the kinds of data a load request can carry, each with a TraducaoTag id and a Portuguese
 * Description for display. The numeric values start at 3 and are not contiguous.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoDadoSolicitacaoCarga
    {
        [TraducaoTag(431)]
        [Description("Item")]
        Item = 3,
        [TraducaoTag(433)]
        [Description("Informação Extra")]
        InformacaoExtra = 4,
        [TraducaoTag(328)]
        [Description("Informação Nutricional")]
        InformacaoNutricional = 5,
        [TraducaoTag(1001)]
        [Description("Fornecedor")]
        Fornecedor = 6,
        [TraducaoTag(326)]
        [Description("Tara")]
        Tara = 7,
        [TraducaoTag(1002)]
        [Description("Fracionador")]
        Fracionador = 8,
        [TraducaoTag(1003)]
        [Description("Conservação")]
        Conservacao = 9,
        [TraducaoTag(1004)]
        [Description("Campo Extra 1")]
        CampoExtra1 = 10,
        [TraducaoTag(1005)]
        [Description("Campo Extra 2")]
        CampoExtra2 = 11,
        [TraducaoTag(1006)]
        [Description("Teclado")]
        Teclado = 12,
        [TraducaoTag(1007)]
        [Description("Mensagem")]
        Mensagem = 13,
        [TraducaoTag(1008)]
        [Description("Texto Genérico")]
        TextoGenerico = 14,
        /// <summary>
        /// Imagem is 16 and 15 is unused, so casting 15 to this type gives an unnamed value that
        /// Enum.IsDefined rejects.
        /// </summary>
        [TraducaoTag(1009)]
        [Description("Imagem")]
        Imagem = 16,
        /// <summary>
        /// Values jump from 16 to 26 here and from 27 to 34 below. Enum.GetValues returns only the
        /// named members, never the gaps.
        /// </summary>
        [TraducaoTag(1010)]
        [Description("Configuração")]
        ConfiguracaoAplicacao = 26,
        [TraducaoTag(1011)]
        [Description("Limpar Imagem")]
        LimparImagem = 27,
        [TraducaoTag(1018)]
        [Description("Campo Extra 3")]
        CampoExtra3 = 34,
        [TraducaoTag(1019)]
        [Description("Campo Extra 4")]
        CampoExtra4 = 35,
        /// <summary>
        /// The trailing comma after Midias is legal C#, so a new member can be appended without
        /// editing this line.
        /// </summary>
        [TraducaoTag(1020)]
        [Description("Mídias")]
        Midias = 36,
    }
}
