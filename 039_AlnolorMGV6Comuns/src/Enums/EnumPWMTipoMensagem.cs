namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Control bytes of the PWM client protocol (017 PWM): STX or 0x01 opens a record, ETX closes it;
    /// ETX also opens an error or state-request frame, which ENQ closes (same bytes as the MGV7 twin in 049).
    /// </summary>
    public enum EnumPWMTipoMensagem : byte
    {
        StartOfMessageTemporize = 0x01,
        StartOfMessage = 0x02,
        RequestProducts = 0x03,
        EndOfMessage = 0x03,
        EndOfMessageStateRequest = 0x05,
    }
}
