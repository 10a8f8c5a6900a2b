namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Cadastros: tipos de mídia gravados em tbMidias (MID_TIPO) que podem ser associados.
    /// </summary>
    public static class Cadastros
    {
        public static class Midia
        {
            public enum Tipo
            {
                Imagem,
                Video,
                Propaganda,
                VideoOrigem,
                Link,
                Chatbot,
                Layer_IconeImagemDinamicaFundo,
                Layer_IconeImagemDinamicaGif
            }
        }
    }

    /// <summary>
    /// Limites gerais: faixa de códigos da tabela de mídias (códigos de até seis dígitos,
    /// formatados "000000").
    /// </summary>
    public static class MC_GERAL
    {
        public static class GereTabelaMidia
        {
            public const int LimiteInferiorMidiaTabela = 1;
            public const int LimiteSuperiorMidiaTabela = 999999;
        }
    }
}
