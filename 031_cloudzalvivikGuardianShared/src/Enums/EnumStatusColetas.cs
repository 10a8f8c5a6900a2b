using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
  public enum EnumStatusColetas
  {
    [Description("Todos")]
    Todos,
    [TraducaoTag(573)]
    [Description("Coleta órfã")]
    ColetaOrfa = 313061,
    [TraducaoTag(574)]
    [Description("Associada automaticamente")]
    AssociadaAutomaticamente = 313062,
    /// <summary>
    /// Values after 313062 count up implicitly: this member is 313063, and CanceladaAutomaticamente
    /// ends at 313066.
    /// </summary>
    [TraducaoTag(575)]
    [Description("Associada manualmente")]
    AssociadaManualmente,
    [TraducaoTag(576)]
    [Description("Reassociada  manualmente")]
    ReassociadaManualmente,
    [TraducaoTag(577)]
    [Description("Cancelada manualmente")]
    CanceladaManualmente,
    [TraducaoTag(578)]
    [Description("Cancelada automaticamente")]
    CanceladaAutomaticamente
  }
}
