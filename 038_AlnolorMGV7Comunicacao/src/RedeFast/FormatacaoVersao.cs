namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Version text as DadosRedeFast stores and compares it: with its dots when the scale reports
    /// the software version with dots (VersaoSoftwareFormatadaComPonto), without them otherwise.
    /// </summary>
    public static class FormatacaoVersao
    {
        public static string FormataVersaoFirmware(string versao, bool comPonto)
        {
            if (versao == null || comPonto)
                return versao;
            return versao.Replace(".", string.Empty);
        }
    }
}
