/*
 * Draws the rounded key and keyboard shapes used by the keyboard controls with GDI+. Each shape is
 * a closed GraphicsPath made of straight edges and quarter-circle corner arcs, filled with a solid
 * colour and sometimes outlined. The three shorter MontaRetangulo overloads only supply a default
 * offset and border flag and then call the seven-argument one. Each method turns on anti-aliasing
 * on the Graphics it gets and leaves it on.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    internal class DesenhoUtils
    {
        public void MontaRetangulo(Graphics g, Color CorTeclado, float Raio, SizeF tamanho,
                                   int x, int y)
        {
            MontaRetangulo(g, CorTeclado, Raio, tamanho, x, y, false);
        }

        public void MontaRetangulo(Graphics g, Color CorTeclado, float Raio, SizeF tamanho)
        {
            MontaRetangulo(g, CorTeclado, Raio, tamanho, 0, 0);
        }

        public void MontaRetangulo(Graphics g, Color CorTeclado, float Raio,
                                   SizeF tamanho, bool pintaBorda)
        {
            MontaRetangulo(g, CorTeclado, Raio, tamanho, 0, 0, pintaBorda);
        }

        /// <summary>
        /// Builds the path clockwise from the top edge: top line, top-right arc, right line,
        /// bottom-right arc, bottom line, bottom-left arc, left line, top-left arc. Each corner
        /// uses a circle of diameter raio * 2, and (h, v) is the top-left offset. With raio 0 no
        /// arcs are added, so the four lines make a plain rectangle.
        /// </summary>
        public void MontaRetangulo(Graphics objG, Color CorTeclado, float raio, SizeF tamanho,
                                   int h, int v, bool pintaBorda)
        {
            objG.SmoothingMode = SmoothingMode.AntiAlias;
            var alt = tamanho.Height;
            var larg = tamanho.Width;
            var xPen = new Pen(Color.Black);
            //Define o caminho das curvas dos cantos
            var xGp = new GraphicsPath();
            // Straight edges are added only when the truncated width differs from the corner
            // diameter. For example, width 40 with raio 20 gives 40 == 40, so the path is made
            // from the four arcs alone.
            var xConsideraDistanciaEntreTeclas = (int)larg != (int)(raio * 2);

            if (xConsideraDistanciaEntreTeclas)
            {
                xGp.AddLine(h + raio, v, h + larg - raio * 2, v);
            }
            if (raio != 0)
            {
                // GDI+ measures angles clockwise from the positive x axis, so a start of 270 with
                // a 90 sweep gives the top-right quarter. The later arcs start at 0, 90 and 180.
                xGp.AddArc(h + larg - raio * 2, v, raio * 2, raio * 2, 270, 90);
            }
            if (xConsideraDistanciaEntreTeclas)
            {
                xGp.AddLine(h + larg, v + raio, h + larg, v + alt - raio * 2);
            }
            if (raio != 0)
            {
                xGp.AddArc(h + larg - raio * 2, v + alt - raio * 2, raio * 2, raio * 2, 0, 90);
            }
            if (xConsideraDistanciaEntreTeclas)
            {
                xGp.AddLine(h + larg - raio * 2, v + alt, h + raio, v + alt);
            }
            if (raio != 0)
            {
                xGp.AddArc(h, v + alt - raio * 2, raio * 2, raio * 2, 90, 90);
            }
            if (xConsideraDistanciaEntreTeclas)
            {
                xGp.AddLine(h, v + alt - raio * 2, h, v + raio);
            }
            if (raio != 0)
            {
                xGp.AddArc(h, v, raio * 2, raio * 2, 180, 90);
            }

            xGp.CloseFigure();

            // With pintaBorda, the one-pixel black outline is stroked first and the fill is
            // painted over it, so the fill covers the half of the stroke that lies inside the
            // path.
            if (pintaBorda)
            {
                objG.DrawPath(xPen, xGp);
                using (var xBrush = new SolidBrush(CorTeclado)) objG.FillPath(xBrush, xGp);
            }
            else
            {
                using (var xBrush = new SolidBrush(CorTeclado)) objG.FillPath(xBrush, xGp);
            }
            xGp.Dispose();
            xPen.Dispose();
        }

        /// <summary>
        /// Draws the Prix 7E key shape, filled with corTeclado and outlined in corNumeracao with a
        /// pen espessuraBorda wide. When conexaoDireita or conexaoEsquerda is true (both default to
        /// true), the right or left edge starts distanciaEntreTeclas below the top. Otherwise that
        /// edge starts at the top.
        /// </summary>
        public void DesenhaTeclaPrix7E(Graphics objG, Color corNumeracao, Color corTeclado, float raio, SizeF tamanho,
                                       int x, int y, int espessuraBorda, float distanciaEntreTeclas,
                                       bool conexaoDireita = true, bool conexaoEsquerda = true)
        {
            objG.SmoothingMode = SmoothingMode.AntiAlias;
            var xAltura = tamanho.Height;
            var xLargura = tamanho.Width;
            
            var xPenBorda = new Pen(corNumeracao, espessuraBorda) {Alignment = PenAlignment.Inset};
            
            var xGpBorda = new GraphicsPath();

            // Here straight edges need the truncated width to exceed the corner diameter, so a key
            // no wider than raio * 2 is drawn from arcs only.
            var xConsideraDistancia = (int)xLargura > (int)(raio * 2);

            // The path starts on the right edge and goes down. For example, with y 0, height 50,
            // raio 5 and distance 4, a connected right edge runs from y 4 to y 45, and an
            // unconnected one from y 0.
            if(xConsideraDistancia)
            {
                //Conexão direita
                xGpBorda.AddLine(x + xLargura, y + (conexaoDireita ? distanciaEntreTeclas : 0), x + xLargura, y + xAltura - raio);                
            }
            if (raio != 0)
            {
                xGpBorda.AddArc(x + xLargura - raio * 2, y + xAltura - raio * 2, raio * 2, raio * 2, 0, 90);
            }
            if (xConsideraDistancia)
            {
                xGpBorda.AddLine(x + xLargura - raio * 2, y + xAltura, x + raio, y + xAltura);
            }
            if (raio != 0)
            {
                xGpBorda.AddArc(x, y + xAltura - raio * 2, raio * 2, raio * 2, 90, 90);
            }
            if (xConsideraDistancia)
            {
                //Conexão esquerda
                xGpBorda.AddLine(x, y + xAltura - raio, x, y + (conexaoEsquerda ? distanciaEntreTeclas : 0));
            }
            if (raio != 0)
            {
                xGpBorda.AddArc(x, y, raio * 2, raio * 2, 180, 90);
            }
            if (xConsideraDistancia)
            {
                xGpBorda.AddLine(x, y, x + xLargura, y);
            }
            if (raio != 0)
            {
                xGpBorda.AddArc(x - raio * 2 + xLargura, y, raio * 2, raio * 2, 270, 90);
            }

            xGpBorda.CloseFigure();

            // The path is filled before it is stroked, and the pen uses PenAlignment.Inset, so the
            // whole border lies inside the path and stays visible over the fill.
            using (var xBrush = new SolidBrush(corTeclado)) objG.FillPath(xBrush, xGpBorda);
            objG.DrawPath(xPenBorda, xGpBorda);

            xGpBorda.Dispose();
            xPenBorda.Dispose();

            var xGpBackGround = new GraphicsPath();
            // The top-left area is then painted again in corTeclado over the border and fill just
            // drawn. It starts two pixels before (x, y) and spans half the width and half the
            // height, each less espessuraBorda. For example, a 60 x 50 key with border 2 gets a 28
            // x 23 rectangle.
            xGpBackGround.AddRectangle(new RectangleF(x - 2, y - 2, xLargura / 2 - espessuraBorda, xAltura / 2 - espessuraBorda));
            using (var xBrush = new SolidBrush(corTeclado)) objG.FillPath(xBrush, xGpBackGround);
            xGpBackGround.Dispose();
        }

        /// <summary>
        /// Draws a one-pixel line and reads each SizeF as a point: Width is the x coordinate and
        /// Height is the y coordinate.
        /// </summary>
        public void DesenhaLinha(Graphics objG, Color cor, SizeF inicio, SizeF fim)
        {
            objG.SmoothingMode = SmoothingMode.AntiAlias;
            using (var xPen = new Pen(cor))
            using (var xGp = new GraphicsPath())
            {
                xGp.AddLine(inicio.Width, inicio.Height, fim.Width, fim.Height);               
                objG.DrawPath(xPen, xGp);
                using (var xBrush = new SolidBrush(cor)) objG.FillPath(xBrush, xGp);
            }
        }
    }
}
