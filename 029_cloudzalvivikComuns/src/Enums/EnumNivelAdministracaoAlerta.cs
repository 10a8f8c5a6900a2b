namespace cloud.zalvivik.comuns.Enums
{
    using System.Reflection;

    /// <summary>EnumNivelAdministracaoAlerta</summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumNivelAdministracaoAlerta
    {
        /// <summary>AdmAssinatura</summary>
        AdmAssinatura = 1,

        /// <summary>GestorAssinatura</summary>
        GestorAssinatura = 2
    }
}
