namespace cloud.zalvivik.comuns.Enums
{
    using System.ComponentModel;
    using System.Reflection;
    using cloud.zalvivik.comuns.Attributes;
    using cloud.zalvivik.comuns.portable.Traducao;

    /// <summary>EnumNivelAlerta</summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumNivelAlerta
    {
        /// <summary>Alerta</summary>
        [Description("Alerta")]
        [TraducaoTag(200)]
        Alerta = 1,

        /// <summary>Erro</summary>
        [Description("Erro")]
        [TraducaoTag(201)]
        Erro = 2
    }
}
