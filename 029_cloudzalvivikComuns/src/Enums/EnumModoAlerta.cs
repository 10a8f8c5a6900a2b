/*
 * Four alert delivery modes numbered 0 to 3. AlertaPorConfiguracaoNaAssinatura is zero, so an
 * unset value reads as that mode.
 */
namespace cloud.zalvivik.comuns.Enums
{
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumModoAlerta
    {
        AlertaPorConfiguracaoNaAssinatura = 0,

        AlertaAtravesListaEmail = 1,

        AlertaAtravesListaTelefones = 2,

        AlertaAtravesPushNotification = 3,
    }
}
