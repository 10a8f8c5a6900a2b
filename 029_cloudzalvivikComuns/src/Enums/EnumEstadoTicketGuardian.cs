/*
 * Lists the states of a weighing ticket, each with a translation key from EnumTextoBD and a
 * Description for display. The numbering has a gap at 14 and 15, and the highest value is 18. Some
 * Descriptions do not simply restate the member name, so anything that shows labels should read
 * the attributes rather than the name.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumEstadoTicketGuardian
    {
        /// <summary>
        /// Nenhum is 0, the default, but its Description reads "Cadastro de Veiculo" rather than an
        /// empty or "none" label.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_Nenhum)]
        [Description("Cadastro de Veiculo")]
        Nenhum = 0,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_PreCadastro)]
        [Description("Pré-Cadastro")]
        PreCadastro = 1,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_PesagemInicial)]
        [Description("Pesagem Inicial")]
        PesagemInicial = 2,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_Encerrado)]
        [Description("Ticket Encerrado")]
        Encerrado = 3,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_AguardandoLiberacao)]
        [Description("Aguardando liberação")]
        AguardandoLiberacao = 4,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_PesagemFinal)]
        [Description("Pesagem Final")]
        PesagemFinal = 5,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_Cancelado)]
        [Description("Ticket Cancelado")]
        Cancelado = 6,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_AcessoVeiculo)]
        [Description("Acesso")]
        AcessoVeiculo = 7,

        /// <summary>
        /// The Description is just "Avulsa", without the word for weighing that the member name
        /// has.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_PesagemAvulsa)]
        [Description("Avulsa")]
        PesagemAvulsa = 8,

        /// <summary>
        /// The Description is a sentence rather than a short label, so it shows exactly as written.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_InspecaoVeicular)]
        [Description("Alterado de Verificação para Inspeção veícular")]
        InspecaoVeicular = 9,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_Bloqueado)]
        [Description("Bloqueado")]
        Bloqueado = 10,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_PesagemEixos)]
        [Description("Pesagem por Eixo")]
        PesagemEixos = 11,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_PesagemDosagem)]
        [Description("Dosagem")]
        PesagemDosagem = 12,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_PesagemCompartimento)]
        [Description("Pesagem por Compartimento")]
        PesagemCompartimento = 13,

        /// <summary>
        /// No member holds 14 or 15; the horse weighings pick up at 16 and 17.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_CavaloInicial)]
        [Description("Pesagem de Cavalo (Inicial)")]
        CavaloInicial = 16,

        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_CavaloFinal)]
        [Description("Pesagem de Cavalo (Final)")]
        CavaloFinal = 17,

        /// <summary>
        /// Checkin at 18 is the highest value, so a new member needs 19, or 14 or 15.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumEstadoTicketGuardian_Checkin)]
        [Description("Checkin")]
        Checkin = 18,
    }
}
