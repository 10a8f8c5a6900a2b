/*
 * Access event kinds 0 to 3, each with a Description and a TraducaoTag; Logout, not Login, is the
 * default 0.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoAcesso
    {
        [Description("Logout"), TraducaoTag(4942)]
        Logout = 0,

        [Description("Login"), TraducaoTag(4941)]
        Login = 1,

        [Description("Navegação"), TraducaoTag(6378)]
        Navegacao = 2,

        [Description("Gerou Token"), TraducaoTag(7939)]
        GerouToken = 3
    }
}
