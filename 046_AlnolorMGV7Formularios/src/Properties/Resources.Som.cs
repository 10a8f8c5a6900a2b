// Placeholders: the sound player images of frCadSom are not in the tree (no .resx), so each one is a blank image created in code.
using System.Drawing;

namespace Alnolor.MGV7.Formularios.Properties
{
    internal partial class Resources
    {
        internal static Bitmap somAbaixo { get { return Imagem(32, 32); } }
        internal static Bitmap somAbaixo_off { get { return Imagem(32, 32); } }
        internal static Bitmap somAbaixo_over { get { return Imagem(32, 32); } }
        internal static Bitmap somAcima { get { return Imagem(32, 32); } }
        internal static Bitmap somAcima_off { get { return Imagem(32, 32); } }
        internal static Bitmap somAcima_over { get { return Imagem(32, 32); } }
        internal static Bitmap somControle { get { return Imagem(32, 32); } }
        internal static Bitmap somControle_off { get { return Imagem(32, 32); } }
        internal static Bitmap somControle_over { get { return Imagem(32, 32); } }
        internal static Bitmap somFundo { get { return Imagem(32, 32); } }
        internal static Bitmap somParar { get { return Imagem(32, 32); } }
        internal static Bitmap somParar_off { get { return Imagem(32, 32); } }
        internal static Bitmap somParar_on { get { return Imagem(32, 32); } }
        internal static Bitmap somParar_over { get { return Imagem(32, 32); } }
        internal static Bitmap somPausar { get { return Imagem(32, 32); } }
        internal static Bitmap somPausar_off { get { return Imagem(32, 32); } }
        internal static Bitmap somPausar_on { get { return Imagem(32, 32); } }
        internal static Bitmap somPausar_over { get { return Imagem(32, 32); } }
        internal static Bitmap somTocar { get { return Imagem(32, 32); } }
        internal static Bitmap somTocar_off { get { return Imagem(32, 32); } }
        internal static Bitmap somTocar_on { get { return Imagem(32, 32); } }
        internal static Bitmap somTocar_over { get { return Imagem(32, 32); } }
    }
}
