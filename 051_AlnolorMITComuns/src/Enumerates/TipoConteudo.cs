/*
 * Content kinds, each with a display text in its Description attribute. Numbers run 0 to 6 and
 * then 8 to 12, so stored values must keep these exact numbers.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoConteudo
    {
        [Description("Imagem")]
        MidiaImagem = 0,
        [Description("Vídeo")]
        MidiaVideo = 1,
        [Description("Tabela de Preço")]
        TabelaPreco = 2,
        [Description("Notícia Local - Tela cheia")]
        NoticiaLocalTelaCheia = 3,
        [Description("Notícia Local - Rodapé")]
        NoticiaLocalRodape = 4,
        [Description("Notícia RSS - Tela cheia")]
        NoticiaRSSTelaCheia = 5,
        [Description("Notícia RSS - Rodapé")]
        NoticiaRSSRodape = 6,
        /// <summary>
        /// No member has the value 7, so ConteudoWEBLink is 8.
        /// </summary>
        [Description("Contéudo WEB Link")]
        ConteudoWEBLink = 8,
        [Description("Contéudo WEB Local")]
        ConteudoWEBLocal = 9,
        [Description("Notícia - Previsão Tempo")]
        NoticiaPrevisaoTempo = 10,
        [Description("Lista de Música")]
        MidiaListaMusica = 11,
        [Description("Selecionado")]
        Selecionado = 12
    }
}
