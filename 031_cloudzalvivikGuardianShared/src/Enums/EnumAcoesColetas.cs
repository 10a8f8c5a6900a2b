using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enumerado relativo as ações de sincronismo das coletas
    /// </summary>
    public enum EnumAcoesColetas
    {
        /// <summary>
        /// Codes are consecutive from 313068; the values are fixed explicitly, so reordering
        /// members does not change them.
        /// </summary>
        [TraducaoTag(588)] // Integrar automaticamente
        [Description("Integrar automaticamente")]
        IntegrarAutomaticamente = 313068,

        [TraducaoTag(589)] // (Re)Associar automaticamente
        [Description("Associar coleta automaticamente")]
        AssociarAutomaticamente = 313069,

        [TraducaoTag(590)] // Associar manualmente
        [Description("Associar coleta manualmente")]
        AssociarManualmente = 313070,

        [TraducaoTag(591)] // Reassociar manualmente
        [Description("Reassociar coleta manualmente")]
        ReassociarManualmente = 313071,

        [TraducaoTag(592)] // Cancelar manualmente
        [Description("Cancelar coleta manualmente")]
        CancelarManualmente = 313072,

        /// <summary>
        /// The member name adds "Coleta", unlike CancelarManualmente, but the value continues the
        /// sequence.
        /// </summary>
        [TraducaoTag(593)] // Cancelar automaticamente
        [Description("Cancelar coleta automaticamente")]
        CancelarColetaAutomaticamente = 313073,

        [TraducaoTag(594)] // Desfazer cancelamento manualmente
        [Description("Desfazer cancelamento manualmente")]
        DesfazerCancelamentoManualmente = 313074
    }
}
