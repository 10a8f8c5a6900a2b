namespace Alnolor.MGV7.Comunicacao.Impressor
{
    /// <summary>
    /// How a label printer receives its load (ComunicacaoImpressorFactory.Criar).
    /// </summary>
    public enum EnumFormatoCargaImpressor
    {
        AutoDetect,
        USB,
        Ethernet
    }
}
