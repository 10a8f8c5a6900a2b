/*
 * Extends BaseTO with ticket and operation-ticket sequence numbers, a control-point code, and an
 * image string with its name.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosImagemTO : BaseTO
    {
        public int TicketSequencial { get; set; }

        public string PontoDeControleCodigo { get; set; }

        public int OperacaoTicketSequencial { get; set; }

        public string NomeImagem { get; set; }

        public string Imagem { get; set; }
    }
}
