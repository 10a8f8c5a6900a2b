/*
 * States of a Scan and Go user; AguardandoConfirmacao is 0, the default value.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoSituacaoUsuario
    {
        AguardandoConfirmacao,
        Ativo,
        Excluido
    }
}
