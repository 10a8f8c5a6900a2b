/*
 * Approval states of an operation error; Nenhum is -100, so the default value 0 matches no member.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumEstadoErroOperacaoTicket
    {
        Nenhum = -100,
        PENDENTE_DE_APROVACAO = 303726,
        APROVADO_MANUALMENTE = 303824,
        CANCELADO_MANUALMENTE = 304068,
        CANCELADO_AUTOMATICAMENTE = 304148,
        APROVADO_AUTOMATICAMENTE = 303727
    }
}
