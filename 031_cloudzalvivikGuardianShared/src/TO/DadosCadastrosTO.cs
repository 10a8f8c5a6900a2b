/*
 * Wrapper exposing one ECadastros entity through a public dados field.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class DadosCadastrosTO
    {
        public ECadastros dados;
    }
}
