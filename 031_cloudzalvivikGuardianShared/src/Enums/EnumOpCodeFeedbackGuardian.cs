/*
 * Feedback operation codes numbered implicitly from AcoesTicket = 0 to AcoesTotem = 13, so
 * inserting a member mid-list shifts the value of every later member.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumOpcodeFeedbackGuardian
    {
        AcoesTicket = 0,
        CheckInGuardianFacil,
        ImportacaoLotesPRIRALIX,
        TemplatesWhatsAppCloud,
        ColetasCDC,
        PreCadastroOnline,
        Anonimizacao,
        Latencia,
        ExclusaoPreCadastroOnline,
        ConfiguracoesNuvem,
        APIWSCadastraTicket,
        SincronizacaoAgendas,
        EdicaoPreCadastroOnline,
        AcoesTotem
    }
}
