/*
 * Carries a sample poster image as Base64 text, with an MD5 string and a type, plus a flag for
 * whether an image is available.
 */
namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto do tipo ParametrosRetornoDownloadImagemExemploCartaz
    /// </summary>
    public class ParametrosRetornoDownloadImagemExemploCartaz
    {
        public bool ImagemDisponivel { get; set; }
        public string ImagemBase64 { get; set; }
        public string MD5Imagem { get; set; }
        public string Tipo { get; set; }
    }
}
