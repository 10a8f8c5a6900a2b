/*
 * Picks the recipient scope for sending messages, as values 440 to 442 with Description texts; no
 * member is zero, so default(EnumDestinatariosEnvioMensagens) matches none.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumDestinatariosEnvioMensagens
    {
        [Description("Motorista de um determinado ticket")]
        MotoristaDeUmDeterminadoTicket = 440,
        [Description("Todos os motoristas com ticket aberto")]
        TodosMotoristasComTicketAberto = 441,
        [Description("Todos os motoristas cadastrados na planta")]
        TodosMotoristasCadastradosNaPlanta = 442,
    }
}
