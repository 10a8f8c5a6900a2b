/*
 * Holds one printer image as raw bytes, with its name and a size stored separately from the array.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class ImagemImpressorTO
    {
        #region Propriedades
        
        public byte[] Imagem { get; set; }

        public string NomeImagem { get; set; }

        public int TamanhoImagem { get; set; }
        #endregion
    }
}
