/*
 * Result of a poster-generation attempt: a success flag, with optional error text and description.
 */
namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto do tipo ResultadoGeracaoCartazIzixTO
    /// </summary>
    public class ResultadoGeracaoCartazIzixTO
    {
        /// <summary>
        /// Only the status is required; erro and descricao default to null when omitted.
        /// </summary>
        public ResultadoGeracaoCartazIzixTO(bool status, string erro = null, string descricao = null)
        {
            this.Status = status;
            this.Erro = erro;
            this.Descricao = descricao;
        }

        public bool Status { get; set; }

        public string Descricao { get; set; }

        public string Erro { get; set; }
    }
}
