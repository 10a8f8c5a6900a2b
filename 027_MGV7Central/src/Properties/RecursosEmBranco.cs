// Stand-in for the images of MGV7Central's resources and of frPrincipal's designer (no image or .resx file is in the tree): every image is a blank one of the size its name tells (16, 20, 24, 32 or 48; else 32).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MGV7Central.Properties
{
    internal class RecursosEmBranco : ComponentResourceManager
    {
        public RecursosEmBranco(Type tipo) : base(tipo)
        {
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
                System.Windows.Forms.ImageList lista = new System.Windows.Forms.ImageList { ImageSize = new Size(16, 16) };
                Image[] imagens = new Image[64];
                for (int i = 0; i < imagens.Length; i++)
                {
                    imagens[i] = new Bitmap(16, 16);
                }
                lista.Images.AddRange(imagens);
                System.Windows.Forms.ImageListStreamer fluxo = lista.ImageStream;
                // under Mono a stream taken from a list carries no images of its own (its reader takes them from these fields)
                System.Reflection.BindingFlags campo = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                typeof(System.Windows.Forms.ImageListStreamer).GetField("images", campo)?.SetValue(fluxo, imagens);
                typeof(System.Windows.Forms.ImageListStreamer).GetField("image_size", campo)?.SetValue(fluxo, new Size(16, 16));
                return fluxo;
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
