namespace Alnolor.MGV7.WM
{
    /// <summary>
    /// Control bytes of the scale's WM frames (ScaleProtocol): a frame opens with STX (or CONTINUA),
    /// closes with ETX; ETX ... ENQ asks for the server's state.
    /// </summary>
    internal enum CaracteresControle : byte
    {
        CONTINUA = 0x01,
        INICIO_TEXTO = 0x02,
        FIM_TEXTO = 0x03,
        ENQ = 0x05,
    }
}
