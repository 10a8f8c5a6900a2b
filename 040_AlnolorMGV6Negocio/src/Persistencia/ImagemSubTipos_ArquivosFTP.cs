namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// The image kind written as a two-digit field in the FTP image export lines.
    /// </summary>
    public enum ImagemSubTipos_ArquivosFTP : int
    {
        ITEM_JPG_BMP,
        IDENTIFICACAO_JPG_BMP,
        PLU_JPG_BMP
    }
}
