/*
 * Names the scheduling states by the consecutive values 920 to 927, each with a Portuguese
 * Description attribute that reflection-based lookups can return as display text.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Representa os estados possíveis de agendamento retornados pela API Zalvivik.Net.
    /// </summary>
    public enum EnumEstadoAgendamento
    {
        /// <summary>
        /// No member is zero, so default(EnumEstadoAgendamento) or an unset field holds 0, which is
        /// none of these states; ToString ignores Description and prints the member name, or the
        /// bare number for 0.
        /// </summary>
        [System.ComponentModel.Description("Não se aplica (agendamento criado em outro modo de operação).")]
        NaoSeAplica = 920,
        [System.ComponentModel.Description("Agendamento criado, mas aguardando operação para ser autorizado e sincronizado.")]
        PendenteAutorizacao = 921,
        [System.ComponentModel.Description("Agendamento Autorizado automaticamente.")]
        AutorizadoAutomaticamente = 922,
        [System.ComponentModel.Description("Agendamento Autorizado manualmente.")]
        AutorizadoManualmente = 923,
        [System.ComponentModel.Description("Agendamento Não Autorizado automaticamente por estar fora das margens de tolerância.")]
        NaoAutorizadoAutomaticamente = 924,
        [System.ComponentModel.Description("Agendamento Não Autorizado manualmente por estar fora das margens de tolerância.")]
        NaoAutorizadoManualmente = 925,
        [System.ComponentModel.Description("Agendamento aguardando liberação por estar fora das margens de tolerância.")]
        AguardandoLiberacao = 926,
        [System.ComponentModel.Description("Agendamento cancelado automaticamente por atraso.")]
        CanceladoAutomaticamente = 927,
    }
}
