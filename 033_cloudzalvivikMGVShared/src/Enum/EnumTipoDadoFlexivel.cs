/*
 * Lists the flexible data kinds 0 to 11, each with a tag from the run 7019 to 7030 and a
 * description. The three image members also carry a CampoOffset that names an offset field of
 * EnumCamposFlexibilizacaoGeral. These values do not line up with EnumTipoDado, so a numeric cast
 * does not carry meaning from one to the other. For example, CampoExtra1 is 5 here but 10 there.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoDadoFlexivel
    {
        /// <summary>
        /// ImagemCabecalho is 0, which makes it what an uninitialised field of this type holds.
        /// </summary>
        [TraducaoTag(7019)]
        [Description("Imagem CabecalhoXX")]
        [CampoOffset(EnumCamposFlexibilizacaoGeral.OffsetCabecalho)]
        ImagemCabecalho,

        [TraducaoTag(7020)]
        [Description("Informações ExtrasXX")]
        InformacaoExtras,

        [TraducaoTag(7021)]
        [Description("FornecedoresXX")]
        Fornecedores,

        [TraducaoTag(7022)]
        [Description("FracionadoresXX")]
        Fracionadores,

        [TraducaoTag(7023)]
        [Description("ConservacoesXX")]
        Conservacoes,

        [TraducaoTag(7024)]
        [Description("Campo Extra 1XX")]
        CampoExtra1,

        [TraducaoTag(7025)]
        [Description("Campo Extra 2XX")]
        CampoExtra2,

        [TraducaoTag(7026)]
        [Description("Campo Extra 3XX")]
        CampoExtra3,

        [TraducaoTag(7027)]
        [Description("Campo Extra 4XX")]
        CampoExtra4,

        /// <summary>
        /// ImagemItem is 9 and takes tag 7028. Its offset is OffsetImagemItem.
        /// </summary>
        [TraducaoTag(7028)]
        [Description("Imagem ItemXX")]
        [CampoOffset(EnumCamposFlexibilizacaoGeral.OffsetImagemItem)]
        ImagemItem,

        [TraducaoTag(7029)]
        [Description("Informacao NutricionalXX")]
        InformacaoNutricional,

        /// <summary>
        /// ImagemRodape is the last member, at 11, and uses OffsetRodape.
        /// </summary>
        [TraducaoTag(7030)]
        [Description("Imagem RodapeXX")]
        [CampoOffset(EnumCamposFlexibilizacaoGeral.OffsetRodape)]
        ImagemRodape
    }
}
