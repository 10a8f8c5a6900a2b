// Stand-in for the monitor's image resources and for frPrincipalMonitor's designer resources (no image or .resx file is in the tree): blank images and icons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace MGV7Monitor.Properties
{
    internal static class Resources
    {
        internal static Icon Icon => Branco.NovoIcone(32);

        internal static Icon warn => Branco.NovoIcone(32);

        internal static Bitmap action_log => new Bitmap(16, 16);

        internal static Bitmap stop_16_h => new Bitmap(16, 16);

        internal static Bitmap titulo_monitor => new Bitmap(500, 25);
    }

    internal class Branco : ComponentResourceManager
    {
        public Branco(Type tipo) : base(tipo)
        {
        }

        internal static Icon NovoIcone(int lado)
        {
            return Icon.FromHandle(new Bitmap(lado, lado).GetHicon());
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
            return name.EndsWith("Icon", StringComparison.Ordinal) ? (object)NovoIcone(32) : new Bitmap(32, 32);
        }
    }
}
