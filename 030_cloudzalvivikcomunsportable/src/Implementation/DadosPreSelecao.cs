/*
 * Uses public fields, not properties, so reflection that looks only at properties will not see
 * them.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class DadosPreSelecao : ConteudoFeedbackBase
    {
        public long idImagem;
        public int status;
        public string placa;
    }

}
