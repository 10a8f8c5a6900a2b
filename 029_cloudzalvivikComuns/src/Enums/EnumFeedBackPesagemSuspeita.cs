/*
 * Feedback on a suspicious weighing; Pendente is 0, so an unset field reads as pending.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumFeedBackPesagemSuspeita
    {
        Pendente = 0,
        Positivo = 1,
        Negativo = 2
    }
}
