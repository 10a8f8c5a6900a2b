namespace PRIRALIX.PCLINK7.Enums
{
    /// <summary>
    /// Sent as its integer value, so the order of members is part of the device protocol.
    /// </summary>
    public enum AcaoMensagem
    {
        ApagarDisplay,
        ManterMensagem,
        RetornaBackground,
        /// <summary>Nome usado pela janela de teste (004).</summary>
        Apagar = ApagarDisplay,
    }
}
