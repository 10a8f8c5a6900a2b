/*
 * How a driver notification is identified: by ticket identifier (1) or by driver CPF (2).
 */
namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumTipoIdentificacaoNotificacaoCaminhoneiro
    {
        IdentificadorTicket = 1,
        CpfMotorista
    }
}
