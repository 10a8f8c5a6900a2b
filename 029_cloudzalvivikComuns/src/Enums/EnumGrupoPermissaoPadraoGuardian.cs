/*
 * Four groups numbered 1 to 4, each with a Portuguese DescriptionAttribute text; the first three
 * texts describe restricted profiles and the fourth describes receiving security alerts. Zero
 * names no member.
 */
namespace cloud.zalvivik.comuns.Enums
{
    using System.ComponentModel;

    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumGrupoPermissaoPadraoGuardian
    {
        [Description("Perfil com restrições para Emissor")]
        Emissor = 1,

        [Description("Perfil com restrições para Transportadora")]
        Transportadora = 2,

        [Description("Perfil com restrições para Noteiro")]
        Noteiro = 3,

        [Description("Perfil recebimento de alertas de segurança")]
        AlertasSeguranca = 4
    }
}
