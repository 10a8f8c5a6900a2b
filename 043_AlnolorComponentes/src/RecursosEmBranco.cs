// Stand-in for the images of the programs' resources and of their forms' designers (no image or .resx file is in the tree): every image is a blank one of the size its name tells (16, 20, 24, 32 or 48; else 32); an image list gets blank images of the side it is given.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Alnolor.Componentes
{
    public class RecursosEmBranco : ComponentResourceManager
    {
        private readonly int ladoDaLista;

        public RecursosEmBranco(Type tipo, int ladoDaLista = 16) : base(tipo)
        {
            this.ladoDaLista = ladoDaLista;
        }

        public override object GetObject(string name)
        {
            return GetObject(name, null);
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            // an ImageList's stream: blank images enough for the keys its designer names
            if (name.EndsWith("ImageStream", StringComparison.Ordinal))
            {
                System.Windows.Forms.ImageList lista = new System.Windows.Forms.ImageList { ImageSize = new Size(ladoDaLista, ladoDaLista) };
                Image[] imagens = new Image[64];
                for (int i = 0; i < imagens.Length; i++)
                {
                    imagens[i] = new Bitmap(ladoDaLista, ladoDaLista);
                }
                lista.Images.AddRange(imagens);
                System.Windows.Forms.ImageListStreamer fluxo = lista.ImageStream;
                // under Mono a stream taken from a list carries no images of its own (its reader takes them from these fields)
                System.Reflection.BindingFlags campo = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                typeof(System.Windows.Forms.ImageListStreamer).GetField("images", campo)?.SetValue(fluxo, imagens);
                typeof(System.Windows.Forms.ImageListStreamer).GetField("image_size", campo)?.SetValue(fluxo, new Size(ladoDaLista, ladoDaLista));
                return fluxo;
            }
            // an ActiveX control's saved state: none, the control starts with its defaults
            if (name.EndsWith("OcxState", StringComparison.Ordinal))
            {
                return null;
            }
            MatchCollection numeros = Regex.Matches(name, "(16|20|24|32|48)");
            int lado = numeros.Count > 0 ? int.Parse(numeros[numeros.Count - 1].Value) : 32;
            Bitmap imagem = new Bitmap(lado, lado);
            if (name.EndsWith("Icon", StringComparison.Ordinal))
            {
                return Icon.FromHandle(imagem.GetHicon());
            }
            return imagem;
        }
    }
}
