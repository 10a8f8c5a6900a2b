/*
 * Lists media kinds, tagging each member with a category through TipoMidiaAttribute (Imagem, Som
 * or Video) and with the TraducaoGeralEnum translation key of the same name. Ten members are
 * images, two are sounds and one is a video. No member has an explicit value, so they are numbered
 * 0 to 12 in declaration order.
 */
using System;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV6.Comuns.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoMidiaEnum
    {
        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag((int)TraducaoGeralEnum.imagemItemColorida)]
        imagemItemColorida,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag((int)TraducaoGeralEnum.imagemPromocional)]
        imagemPromocional,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag((int)TraducaoGeralEnum.imagemTecladoColorida)]
        imagemTecladoColorida,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag((int)TraducaoGeralEnum.imagemImpressaoCabecalho)]
        imagemImpressaoCabecalho,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag((int)TraducaoGeralEnum.imagemImpressaoRodape)]
        imagemImpressaoRodape,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag((int)TraducaoGeralEnum.imagemImpressaoItem)]
        imagemImpressaoItem,

        /// <summary>
        /// This member and somItemB are the only ones in the Som category, at values 6 and 7.
        /// </summary>
        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Som)]
        [TraducaoTag((int)TraducaoGeralEnum.somItemA)]
        somItemA,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Som)]
        [TraducaoTag((int)TraducaoGeralEnum.somItemB)]
        somItemB,

        /// <summary>
        /// The only member in the Video category, at value 8.
        /// </summary>
        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Video)]
        [TraducaoTag((int)TraducaoGeralEnum.videoConsumidor)]
        videoConsumidor,

        /// <summary>
        /// The images resume here. Inserting a member above this point would shift this value (9)
        /// and every later one.
        /// </summary>
        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag((int)TraducaoGeralEnum.imagemConsumidor)]
        imagemConsumidor,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag((int)TraducaoGeralEnum.imagemPromocionalAA)]
        imagemPromocionalAA,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag((int)TraducaoGeralEnum.imagemCrossSelling)]
        imagemCrossSelling,

        [TipoMidia(TipoMidiaAttribute.CategoriaMidiaEnum.Imagem)]
        [TraducaoTag((int)TraducaoGeralEnum.imagemBotaoIniciarOperacaoAA)]
        imagemBotaoIniciarOperacaoAA,
    }
}
