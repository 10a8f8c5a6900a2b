/*
 * Holds an integer IdPonto, a double PorcentagemAcerto and an integer QuantidadeRegistros, with no
 * JSON key attributes.
 */
namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EAcuraciaOCR
    {
        public int IdPonto { get; set; }
        public double PorcentagemAcerto { get; set; }
        public int QuantidadeRegistros { get; set; }
    }
}
