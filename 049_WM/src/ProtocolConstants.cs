/// <summary>
/// Holds a shared one-byte reply containing the ACK code 6.
/// </summary>
internal static class ProtocolConstants
{
    public static readonly byte[] Ack = new byte[] { 6 };
}
