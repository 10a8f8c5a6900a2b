/*
 * Driver notification states start at 1, so default(0) is not a named member.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumStatusNotificacaoMotorista
    {
        Pendente = 1,
        Enviada = 2,
        Recebida = 3
    }
}
