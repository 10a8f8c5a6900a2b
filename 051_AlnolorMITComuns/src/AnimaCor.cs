/*
 * Swings a color back and forth between two endpoints: each Anima call advances a sine angle by
 * 0.1 and sets CorAtual to CorInicial plus DR, DG or DB times (sin + 1) per channel, so a full
 * cycle takes about 63 calls.
 */
using System.Drawing;

namespace Alnolor.MIT.Comuns
{
    public class AnimaCor
    {
        public Color CorInicial { get; set; }
        public Color CorFinal { get; set; }
        public Color CorAtual { get; set; }
        public float DR { get; set; }
        public float DG { get; set; }
        public float DB { get; set; }
        public float indice= 0;

        public AnimaCor(Color corInicial, Color corFinal)
        {
            CorInicial = corInicial;
            CorFinal = corFinal;

            CorAtual = CorInicial;

            // Half the channel gap, integer-divided: going from 0 to 255 gives 127, so red then
            // swings over 0 to 254.
            DR = (CorFinal.R - CorInicial.R) / 2;
            DG = (CorFinal.G - CorInicial.G) / 2;
            DB = (CorFinal.B - CorInicial.B) / 2;
        }

        public void Anima()
        {
            indice += 0.1f;

            int r = CorInicial.R + (int)((System.Math.Sin(indice) * DR) + DR);
            int g = CorInicial.G + (int)((System.Math.Sin(indice) * DG) + DG);
            int b = CorInicial.B + (int)((System.Math.Sin(indice) * DB) + DB);

            CorAtual = Color.FromArgb(r, g, b);
        }
    }
}
