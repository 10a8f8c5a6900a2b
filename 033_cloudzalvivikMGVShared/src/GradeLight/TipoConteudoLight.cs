/*
 * Enumerates the kinds of content a grid can hold, and tags each member with attributes that other
 * code reads. EnumMember gives the serialized text, TraducaoTag or Description gives the label,
 * ProdutoAssociado gives the product, and PermiteMultiSelecao says whether several items of that
 * kind may be chosen. Values are explicit and not contiguous: 13 and 14 are unused and Midias sits
 * at 1000, so the values cannot be treated as an index range.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.GradeLight
{
    public enum TipoConteudoLight
    {
        /// <summary>
        /// Nenhum = -1 carries no attributes. Since default(TipoConteudoLight) is 0, an unset field
        /// reads as Imagem, not Nenhum.
        /// </summary>
        Nenhum = -1,

        [EnumMember(Value = "Imagens")]
        [TraducaoTag(124418)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(true)]
        Imagem = 0,

        [EnumMember(Value = "Notícias")]
        [TraducaoTag(124419)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(true)]
        Noticia = 1,

        [EnumMember(Value = "Vídeos")]
        [TraducaoTag(124420)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(true)]
        Video = 2,

        /// <summary>
        /// Tabela, Senha, Departamento and Cabecalho declare no EnumMember value, so no alternate
        /// serialized text is given for them.
        /// </summary>
        [TraducaoTag(124421)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(true)]
        Tabela = 3,

        [EnumMember(Value = "Notícias de Rodapé")]
        [TraducaoTag(124422)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(true)]
        NoticiaRodape = 4,

        /// <summary>
        /// Senha, Departamento, DataHora, PrevisaoDoTempo, Cabecalho and Customizado are the only
        /// members whose PermiteMultiSelecao is false.
        /// </summary>
        [TraducaoTag(124423)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(false)]
        Senha = 5,

        [TraducaoTag(124424)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(false)]
        Departamento = 6,

        [EnumMember(Value = "Data e Hora")]
        [TraducaoTag(124430)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(false)]
        DataHora = 7,

        [EnumMember(Value = "Previsão do Tempo")]
        [TraducaoTag(124425)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(false)]
        PrevisaoDoTempo = 8,

        [TraducaoTag(124426)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(false)]
        Cabecalho = 9,

        [EnumMember(Value = "Cartaz de Oferta")]
        [TraducaoTag(124427)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(true)]
        CartazOferta = 10,

        /// <summary>
        /// ConteudoWEB, ImagemURL, VideoURL and Midias declare no ProdutoAssociado.
        /// </summary>
        [EnumMember(Value = "Conteúdo Web")]
        [TraducaoTag(124428)]
        [PermiteMultiSelecao(true)]
        ConteudoWEB = 11,

        [EnumMember(Value = "Customizado")]
        [TraducaoTag(1124429)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(false)]
        Customizado = 12,

        /// <summary>
        /// ImagemURL, VideoURL and Midias take their label from Description rather than from a
        /// TraducaoTag.
        /// </summary>
        [EnumMember(Value = "Imagem URL")]
        [Description("Imagem URL")]
        [PermiteMultiSelecao(true)]
        ImagemURL = 15,

        [EnumMember(Value = "Vídeo URL")]
        [Description("Video URL")]
        [PermiteMultiSelecao(true)]
        VideoURL = 16,

        [EnumMember(Value = "Encarte Digital")]
        [TraducaoTag(2002858)]
        [ProdutoAssociado("MGV Cloud")]
        [PermiteMultiSelecao(true)]
        EncarteDigital = 17,

        [EnumMember(Value = "Mídias")]
        [Description("Mídias")]
        [PermiteMultiSelecao(true)]
        Midias = 1000
    };
}
