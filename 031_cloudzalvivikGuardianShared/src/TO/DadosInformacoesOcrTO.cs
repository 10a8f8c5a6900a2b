/*
 * Wrapper exposing one EInformacoesOCR entity through a public dados field.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class DadosInformacoesOcrTO
    {
        public EInformacoesOCR dados;
    }
}
