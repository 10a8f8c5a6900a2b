/*
 * Content kinds that a Light grade region can hold. EnumMember gives alternate text for the
 * members that carry it, and Description gives a display text. PermiteMultiSelecao says whether a
 * region may take several items of that kind. IRegiao.ConteudosPermitidos holds arrays of these
 * values.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Alnolor.MIT.Comuns.GradeLight
{
    public enum TipoConteudoLight
    {
        /// <summary>
        /// Nenhum is -1, so default(TipoConteudoLight) is Imagem (0), not Nenhum.
        /// </summary>
        Nenhum = -1,
        [EnumMember(Value = "Imagens"), PermiteMultiSelecao(true), Description("Imagem")]
        Imagem = 0,
        [EnumMember(Value = "Notícias"), PermiteMultiSelecao(true), Description("Notícia")]
        Noticia = 1,
        [EnumMember(Value = "Vídeos"), PermiteMultiSelecao(true), Description("Vídeo")]
        Video = 2,
        [PermiteMultiSelecao(true), Description("Tabela")]
        Tabela = 3,
        [EnumMember(Value = "Notícias de Rodapé"), PermiteMultiSelecao(true), Description("Notícia de Rodapé")]
        NoticiaRodape = 4,
        /// <summary>
        /// Senha, Departamento, DataHora, PrevisaoDoTempo, Cabecalho and Customizado carry
        /// PermiteMultiSelecao(false); the other attributed members carry true.
        /// </summary>
        [PermiteMultiSelecao(false), Description("Senha")]
        Senha = 5,
        [PermiteMultiSelecao(false)]
        Departamento = 6,
        [EnumMember(Value = "Data e Hora"), PermiteMultiSelecao(false)]
        DataHora = 7,
        [EnumMember(Value = "Previsão do Tempo"), PermiteMultiSelecao(false), Description("Previsão do Tempo")]
        PrevisaoDoTempo = 8,
        [PermiteMultiSelecao(false)]
        Cabecalho = 9,
        [EnumMember(Value = "Cartaz de Oferta"), PermiteMultiSelecao(true), Description("Cartaz de Oferta")]
        CartazOferta = 10,
        [EnumMember(Value = "Conteúdo Web"), PermiteMultiSelecao(true), Description("Conteúdo Web")]
        ConteudoWEB = 11,
        [EnumMember(Value = "Customizado"), PermiteMultiSelecao(false), Description("Customizado")]
        Customizado = 12,
        /// <summary>
        /// Unlike Departamento (6), DepartamentosTotem allows several selections.
        /// </summary>
        [EnumMember(Value = "Departamentos"), PermiteMultiSelecao(true), Description("Departamento")]
        DepartamentosTotem = 13,
        [EnumMember(Value = "Imagens Nativas"), PermiteMultiSelecao(true), Description("Imagem Nativa")]
        ImagemNativa = 14,
        [EnumMember(Value = "Imagem URL"), PermiteMultiSelecao(true), Description("Imagem URL")]
        ImagemURL = 15,
        [EnumMember(Value = "Vídeo URL"), PermiteMultiSelecao(true), Description("Vídeo URL")]
        VideoURL = 16,
        // Types that MetodosShared, ConteudoTotem, GradeCastPro and MITPlayerLight handle; numbered after the others.
        TextoDescritivo = 17,
        Personalizado = 18,
        MENSAGEMRESPONSAVEL = 19,
        /// <summary>
        /// MultiSenha, like 17 to 19, carries no PermiteMultiSelecao, Description or EnumMember.
        /// </summary>
        MultiSenha = 20
    }
}
