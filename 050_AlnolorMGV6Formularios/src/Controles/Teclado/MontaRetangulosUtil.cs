/*
 * Builds a rounded-rectangle GraphicsPath and fills it with a solid color, outlining it in black
 * when asked. The three shorter overloads default the offset to (0,0), the border flag to false,
 * or both, and pass everything to the seven-argument version.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
    internal class MontaRetangulosUtil
    {
        public void MontaRetangulo(Graphics g, Color CorTeclado, float Raio, SizeF tamanho, int x, int y)
        {
            MontaRetangulo(g, CorTeclado, Raio, tamanho, x, y, false);
        }

        public void MontaRetangulo(Graphics g, Color CorTeclado, float Raio, SizeF tamanho)
        {
            MontaRetangulo(g, CorTeclado, Raio, tamanho, 0, 0);
        }

        public void MontaRetangulo(Graphics g, Color CorTeclado, float Raio, SizeF tamanho, bool pintaBorda)
        {
            MontaRetangulo(g, CorTeclado, Raio, tamanho, 0, 0, pintaBorda);
        }

        public void MontaRetangulo(Graphics objG, Color CorTeclado, float raio, SizeF tamanho, int h, int v, bool pintaBorda)
        {
            objG.SmoothingMode = SmoothingMode.AntiAlias;

            float altura = tamanho.Height;
            float larg = tamanho.Width;
            var TecladoPen = new Pen(Color.Black);
            var TecladoPath = new GraphicsPath();

            // The straight edges are dropped when the width equals the corner diameter, e.g. width
            // 20 and radius 10, so only the four arcs form the shape.
            bool pintaBorda1 = (int)larg != (int)(raio * 2);
            if (pintaBorda1) TecladoPath.AddLine(h + raio, v, (h + larg) - (raio * 2), v);
            // A zero radius skips every arc, leaving four straight edges, which is a
            // square-cornered rectangle.
            if (raio != 0)
                TecladoPath.AddArc(h + larg - (raio * 2), v, raio * 2, raio * 2, 270, 90);
            if (pintaBorda1) TecladoPath.AddLine(h + larg, (v + raio), (h + larg), (v + altura) - (raio * 2));
            if (raio != 0)
                TecladoPath.AddArc(h + larg - (raio * 2), v + altura - (raio * 2), raio * 2, raio * 2, 0, 90);
            if (pintaBorda1) TecladoPath.AddLine(h + larg - (raio * 2), (v + altura), h + raio, (v + altura));
            if (raio != 0)
                TecladoPath.AddArc(h, v + altura - (raio * 2), raio * 2, raio * 2, 90, 90);
            if (pintaBorda1) TecladoPath.AddLine(h, (v + altura) - (raio * 2), h, v + raio);
            if (raio != 0)
                TecladoPath.AddArc(h, v, raio * 2, raio * 2, 180, 90);
            // Joins the last segment back to the first so the path can be filled as one closed
            // shape.
            TecladoPath.CloseFigure();

            // The outline is drawn before the fill, so the fill paints over the inner side of the
            // black stroke.
            if (pintaBorda)
            {
                objG.DrawPath(TecladoPen, TecladoPath);
                using (var TecladoBrush = new SolidBrush(CorTeclado)) objG.FillPath(TecladoBrush, TecladoPath);
            }
            else
            {
                using (var TecladoBrush = new SolidBrush(CorTeclado)) objG.FillPath(TecladoBrush, TecladoPath);
            }
            TecladoPath.Dispose();
            TecladoPen.Dispose();
        }
    }
}
