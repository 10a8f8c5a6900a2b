using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusColetas
    {
        [Description("Todos")]
        Todos = 0,

        /// <summary>
        /// Real states start at 313061 and run in sequence; keep that range when adding members.
        /// </summary>
        [TraducaoTag(573), Description("Coleta órfã")]
        ColetaOrfa = 313061,

        [TraducaoTag(574), Description("Associada automaticamente")]
        AssociadaAutomaticamente = 313062,

        [TraducaoTag(575), Description("Associada manualmente")]
        AssociadaManualmente = 313063,

        [TraducaoTag(576), Description("Reassociada  manualmente")]
        ReassociadaManualmente = 313064,

        [TraducaoTag(577), Description("Cancelada manualmente")]
        CanceladaManualmente = 313065,

        [TraducaoTag(578), Description("Cancelada automaticamente")]
        CanceladaAutomaticamente = 313066,



    }
}
