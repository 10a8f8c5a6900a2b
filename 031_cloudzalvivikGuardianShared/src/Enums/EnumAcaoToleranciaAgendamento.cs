using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enumerado relativo as definições de tolerância para agendamentos
    /// </summary>
    public enum EnumAcaoToleranciaAgendamento
    {
        /// <summary>
        /// Both translation attributes use the same tag number as the one shown beside the member,
        /// and 0 is the default, so it means no automatic authorization.
        /// </summary>
        [TraducaoTag(965)] // Não Autorizar Automaticamente
        [TraducaoTituloTag(965, 0)]
        [Description("Não Autorizar o agendamento")]
        NaoAutorizarAutomaticamente = 0,

        [TraducaoTag(966)] // Autorizar Automaticamente
        [TraducaoTituloTag(966, 0)]
        [Description("Autorizar Automaticamente o agendamento")]
        AutorizarAutomaticamente = 1,

        /// <summary>
        /// LiberarParcialmente is a third outcome, partial release, not a variant of automatic
        /// authorization.
        /// </summary>
        [TraducaoTag(967)] // Não Autorizar Automaticamente - Liberar Parcialmente
        [TraducaoTituloTag(967, 0)]
        [Description("Liberar Parcialmente o agendamento")]
        LiberarParcialmente = 2
    }
}
