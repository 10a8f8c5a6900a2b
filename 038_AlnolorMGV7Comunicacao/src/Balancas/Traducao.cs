namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Texts of the drivers' debug messages (their resource file is absent): plain forms with the
    /// same placeholders.
    /// </summary>
    internal static class Traducao
    {
        internal const string Comunicador__AtualizaFirmware_Balanca_Cod_1 = "Balanca {0}: firmware {1} -> {2}";
    }
}
