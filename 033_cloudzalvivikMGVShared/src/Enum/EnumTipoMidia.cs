/*
 * Kinds of media (images, sounds, music and video), each with a Description, a TraducaoTag and a
 * ProdutoAssociado attribute. The ProdutoAssociado value splits the members into three groups: one
 * product string on most images and the consumer video, an empty string on members 3 to 7, and a
 * second string on members 13 to 18. Values run from 0 to 18 without gaps, so a cast from any
 * integer in that range lands on a named member.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoMidia
    {
        [Description("Imagem de Item Colorida")]
        [TraducaoTag(538)]
        [ProdutoAssociado("MGV Cloud")]
        imagemItemColorida = 0,

        [Description("Imagem de Banner")]
        [TraducaoTag(539)]
        [ProdutoAssociado("MGV Cloud")]
        imagemPromocional = 1,

        [Description("Imagem de Teclado Colorida")]
        [TraducaoTag(540)]
        [ProdutoAssociado("MGV Cloud")]
        imagemTecladoColorida = 2,

        /// <summary>
        /// Members 3 to 7 carry an empty ProdutoAssociado, so a filter that matches on a product
        /// string leaves them out.
        /// </summary>
        [Description("imagemImpressaoCabecalhoXX")]
        [TraducaoTag(541)]
        [ProdutoAssociado("")]
        imagemImpressaoCabecalho = 3,

        [Description("imagemImpressaoRodapeXX")]
        [TraducaoTag(542)]
        [ProdutoAssociado("")]
        imagemImpressaoRodape = 4,

        [Description("imagemImpressaoItemXX")]
        [TraducaoTag(543)]
        [ProdutoAssociado("")]
        imagemImpressaoItem = 5,

        /// <summary>
        /// somItemA and somItemB are the only sound entries among members 0 to 12, and their
        /// Descriptions repeat their names.
        /// </summary>
        [Description("somItemAXX")]
        [TraducaoTag(544)]
        [ProdutoAssociado("")]
        somItemA = 6,

        [Description("somItemBXX")]
        [TraducaoTag(545)]
        [ProdutoAssociado("")]
        somItemB = 7,

        [Description("videoConsumidorXX")]
        [TraducaoTag(546)]
        [ProdutoAssociado("MGV Cloud")]
        videoConsumidor = 8,

        [Description("Imagem do Consumidor")]
        [TraducaoTag(547)]
        [ProdutoAssociado("MGV Cloud")]
        imagemConsumidor = 9,

        /// <summary>
        /// Members 10 to 12 are the ones whose Descriptions mark them as Autoatendimento entries.
        /// </summary>
        [Description("Imagem promocional(Autoatendimento)")]
        [TraducaoTag(84265)]
        [ProdutoAssociado("MGV Cloud")]
        imagemPromocionalAA = 10,

        [Description("Imagem cross selling")]
        [TraducaoTag(84266)]
        [ProdutoAssociado("MGV Cloud")]
        imagemCrossSelling = 11,

        [Description("Imagem 'Iniciar Operacao' (Autoatendimento)")]
        [TraducaoTag(84267)]
        [ProdutoAssociado("MGV Cloud")]
        imagemBotaoIniciarOperacaoAA = 12,

        //ALERTA: Se adicionar qualquer item aqui abaixo deste comentário, por favor reordenar o enum, por causa dos Id's
        //Todos abaixo relacionados ao MIT
        [Description("Imagem")]
        [TraducaoTag(123259)]
        [ProdutoAssociado("MIT")]
        imagemMIT = 13,

        [Description("Vídeo")]
        [TraducaoTag(123260)]
        [ProdutoAssociado("MIT")]
        videoMIT = 14,

        [Description("Música")]
        [TraducaoTag(123261)]
        [ProdutoAssociado("MIT")]
        musicaMIT = 15,

        [Description("Lista de Música")]
        [TraducaoTag(123262)]
        [ProdutoAssociado("MIT")]
        listaMusicaMIT = 16,

        /// <summary>
        /// By their Descriptions, imagemUrlMIT and videoUrlMIT are the URL counterparts of the
        /// image and video entries at 13 and 14.
        /// </summary>
        [Description("Imagem URL")]
        [TraducaoTag(125118)]
        [ProdutoAssociado("MIT")]
        imagemUrlMIT = 17,

        [Description("Vídeo URL")]
        [TraducaoTag(125119)]
        [ProdutoAssociado("MIT")]
        videoUrlMIT = 18
    }
}
