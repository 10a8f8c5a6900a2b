/*
 * Extends BaseTO with an opcode, three sequence numbers and an image string with its name; here
 * Opcode is a plain int, unlike the enum in DadosIdentificacaoVeiculoTO.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosImagemGuardianOcr : BaseTO
    {
        public int Opcode { get; set; }

        public int TicketSequencial { get; set; }

        public int OperacaoTicketSequencial { get; set; }

        public int IntegracaoOcrSequencial { get; set; }

        public string Imagem { get; set; }

        public string ImagemName { get; set; }
    }
}
