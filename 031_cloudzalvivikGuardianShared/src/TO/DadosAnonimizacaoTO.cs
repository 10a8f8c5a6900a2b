/*
 * Wrapper that carries one EDadosAnonimizacao object through dados.
 */
namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class DadosAnonimizacaoTO
    {
        private EDadosAnonimizacao dadosField;
        public EDadosAnonimizacao dados { get => dadosField; set => dadosField = value; }
    }
}
