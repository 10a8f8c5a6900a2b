/*
 * Returns one downloaded poster as raw bytes, keyed by the item and department codes it belongs
 * to.
 */
namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto do tipo ParametrosRetornoDownloadCartazIzix
    /// </summary>
    public class ParametrosRetornoDownloadCartazIzix
    {
        public int CodigoItem { get; set; }

        public int CodigoDepartamento { get; set; }

        public byte[] Cartaz { get; set; }
    }
}
