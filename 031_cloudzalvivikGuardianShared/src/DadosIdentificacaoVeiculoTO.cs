/*
 * Carries an EnumOpcodeMsgCloud opcode, two plate strings, an identifier, a MotoristaTO, sequence
 * numbers, a ticket number and code, a side and an integer-plus-text error pair. It does not
 * derive from BaseTO and has no JSON key attributes.
 */
using cloud.zalvivik.Guardian.Shared.Enums;
using cloud.zalvivik.Guardian.Shared.TO;

namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosIdentificacaoVeiculoTO
    {
        public EnumOpcodeMsgCloud Opcode { get; set; }

        public string PlacaVeiculo { get; set; }

        public string PlacaCarreta { get; set; }

        public string Identificador { get; set; }

        /// <summary>
        /// Created with the object, so Motorista is never null on a new instance.
        /// </summary>
        public MotoristaTO Motorista { get; set; } = new MotoristaTO();

        public int OperacaoEstacaoControleSequencial { get; set; }

        public int PontoDeControleSequencial { get; set; }

        public int Ticket { get; set; }

        public string TicketCodigo { get; set; }

        public int Lado { get; set; }

        public int ErroInteiro { get; set; }

        public string ErroString { get; set; }
    }
}
