/*
 * Names ticket and gate actions for API feedback, with explicit consecutive codes 313491 to 313495
 * and display descriptions but no translation tags.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
  public enum EnumFeedbackAcoesAPI
  {
    [Description("Cadastrar Ticket")]
    CadastraTicket = 313491,

    [Description("Alterar Ticket")]
    AlteraTicket = 313492,

    [Description("Trocar fluxo do Ticket")]
    TrocaFluxoTicket = 313493,

    [Description("Manutenção de Ticket")]
    ManutencaoTicket = 313494,

    [Description("Acionar cancela")]
    AcionaCancela = 313495

  }
}
