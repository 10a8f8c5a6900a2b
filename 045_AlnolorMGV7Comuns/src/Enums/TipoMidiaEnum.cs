/*
 * Lists media kinds by integer code. Members 0 to 12 each carry a TipoMidia category (Imagem, Som
 * or Video) and a TraducaoTag number, which code that reads those attributes picks up. Members
 * after 12 carry neither attribute and take implicit values counting on by one.
 */
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoMidiaEnum
    {
        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag(14602)]
        imagemItemColorida = 0,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag(14603)]
        imagemPromocional = 1,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag(14604)]
        imagemTecladoColorida = 2,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag(14605)]
        imagemImpressaoCabecalho = 3,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag(14606)]
        imagemImpressaoRodape = 4,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag(14607)]
        imagemImpressaoItem = 5,

        /// <summary>
        /// somItemA and somItemB are the only members in the Som category, and videoConsumidor
        /// further down is the only one in the Video category.
        /// </summary>
        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Som)]
        [TraducaoTag(14608)]
        somItemA = 6,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Som)]
        [TraducaoTag(14609)]
        somItemB = 7,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Video)]
        [TraducaoTag(14610)]
        videoConsumidor = 8,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag(14611)]
        imagemConsumidor = 9,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag(14624)]
        imagemPromocionalAA = 10,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag(14625)]
        imagemCrossSelling = 11,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag(14626)]
        imagemBotaoIniciarOperacaoAA = 12,
        /// <summary>
        /// From here on no member has an attribute, so a category or tag lookup finds nothing.
        /// Values run on from 12: ImagemConsumidor is 13 and Tecla is 48. C# names are
        /// case-sensitive, so ImagemConsumidor (13) and imagemConsumidor (9) are different values,
        /// as are VideoConsumidor (19) and videoConsumidor (8).
        /// </summary>
        ImagemConsumidor,
        ImagemConsumidorColorida,
        ANIMACAO,
        SLIDE,
        CROSS_SELLING,
        ImagemConsumidorFullScreen,
        VideoConsumidor,
        ImagemItem,
        CrossSelling,
        ANIMACAO_KEYBOARD,
        ANIMACAO_SEPARADOR,
        IBOX,
        IBOX1,
        PONTO_PROMOCIONAL,
        FUNDO_IBOX,
        BANNER,
        ImagemOfertas,
        ImagemTeclado,
        SimplifiedChinese,
        SOM,
        IBOX2,
        VIDEO,
        Imagem,
        Video,
        ImagensPromocionais,
        ImagensPromocionaisAA,
        ImagemBotaoAA,
        ImagemMeses,
        MidiaBMP,
        MidiaJPG,
        MidiaTeclado,
        MidiaAnTouchBalanca,
        MidiaAnTouchBalancaLaterais,
        Cross,
        Item,
        Tecla
    }
}
