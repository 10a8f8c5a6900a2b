/*
 * Whether a keyboard entry shows text or a picture. Texto is 0, so it is both the DefaultValue and
 * default(T).
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(Texto)]
    public enum EnumTipoInfoTeclado
    {
        Texto = 0,
        Figura = 1
    }
}
