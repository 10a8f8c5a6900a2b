/*
 * Reports the outcome of one poster-generation request for an item and department: a status enum
 * value, an error text and the unique identifier string.
 */
namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto do tipo ParametrosRetornoGeracaoCartazIzixTO
    /// </summary>
    public class ParametrosRetornoGeracaoCartazIzixTO
    {
        public int CodigoItem { get; set; }
        public int CodigoDepartamento { get; set; }
        public Enums.EnumRequisicoesCartazesMitIzixStatusReq StatusReq { get; set; }

        public string Erro { get; set; }

        public string GuidUnico { get; set; }
    }
}
