/*
 * Holds a label preview image as raw bytes, with its code, label number, hash and date.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class ImagemPreviewEtiquetaTO
    {
        public int Codigo { get; set; }

        public int NumeroEtiqueta { get; set; }

        public string Hash { get; set; }

        public byte[] Imagem { get; set; }

        public DateTime Data { get; set; }
    }
}
