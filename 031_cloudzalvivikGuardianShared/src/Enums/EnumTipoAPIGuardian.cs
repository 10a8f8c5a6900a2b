using cloud.zalvivik.comuns.portable.Traducao;
using System;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum dos Tipos de Api
    /// </summary>
    public enum EnumTipoAPIGuardian
    {
        [Description("Todos")]
        [TraducaoTag(729)]
        Todos = 0,

        [Description("Rest")]
        [TraducaoTag(730)]
        Rest = 313502
    }
}
