/*
 * Forms the keyboard's outer body. It sizes itself from the configuration, hosts an
 * AreaTeclasPanel with the keys, and draws a rounded outline in the keyboard colour plus a thick
 * line marking the tab side. OnPaint handles normal painting. paint renders the panel, and then
 * every child that implements IComponenteTeclado, into a supplied Graphics, each child at its own
 * position shifted by the rectangle's origin.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    internal class TecladoPanel : Panel, IComponenteTeclado
    {
        private Configuracao FConfiguracao;

        public Configuracao Configuracao
        {
            get { return FConfiguracao; }
            set { FConfiguracao = value; }
        }

        public TecladoPanel()
        {
            
        }
        
        public TecladoPanel(Configuracao configuracao)
        {
            FConfiguracao = configuracao;
            inicializa();
        }

        /// <summary>
        /// The origin of r is added to each child's Left and Top, so the offsets build up as the
        /// call goes down through nested panels, and every child draws into the same Graphics.
        /// </summary>
        public void paint(Graphics g, Rectangle r)
        {
            PaintEventArgs e = new PaintEventArgs(g, r);
            base.OnPaint(e);
            if (FConfiguracao != null)
            {
                Graphics g2 = e.Graphics;
                // The panel's own Left and Top are passed here, but only the left and top tab
                // lines use them. The outline itself is drawn at the origin of g.
                ImprimeGrafico(g2, Left, Top);
            }
            foreach (Control c in this.Controls)
            {
                if (c is IComponenteTeclado)
                {
                    ((IComponenteTeclado)c).paint(g, new Rectangle(c.Left + r.Left, c.Top + r.Top, c.Width, c.Height));
                }
            }
        }

        /// <summary>
        /// Metodo para inicialização do controle
        /// </summary>
        public void inicializa()
        {
            if (FConfiguracao != null)
            {
                // Does nothing until a configuration is set. With one, the key area is added
                // first, and the panel is then sized to TamanhoTeclado.
                AreaTeclasPanel areaTeclado = new AreaTeclasPanel(FConfiguracao);
                
                this.Controls.Add(areaTeclado);
                this.SuspendLayout();
                this.Size = new Size((int)FConfiguracao.TamanhoTeclado.Width, (int)FConfiguracao.TamanhoTeclado.Height);
                this.Location = new Point(0, 0);
                switch (FConfiguracao.TipoDeAba)
                {
                    case TipoAbaEnum.Esquerda:
                        {
                            // A left or top tab shifts the panel by RaioAba on that side, while
                            // right and bottom tabs leave it at (0, 0).
                            this.Location = new Point((int)FConfiguracao.RaioAba, 0);
                            break;
                        }
                    case TipoAbaEnum.Cima:
                        {
                            this.Location = new Point(0, (int)FConfiguracao.RaioAba);
                            break;
                        }
                }
                this.ResumeLayout();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            var xUtilitario = new DesenhoUtils();
            // 2 px are taken from the size so the outline fits inside the control. It is drawn
            // only when a configuration is set.
            if (FConfiguracao != null)
            {
                xUtilitario.MontaRetangulo(pevent.Graphics, FConfiguracao.CorTeclado, FConfiguracao.RaioTeclado, new SizeF(FConfiguracao.TamanhoTeclado.Width - 2, FConfiguracao.TamanhoTeclado.Height - 2), 0, 0, true);

                // ImprimeGrafico draws the same outline again and then adds the tab line.
                Graphics g2 = pevent.Graphics;
                ImprimeGrafico(g2, 0, 0);
            }

        }

        /// <summary>
        /// Draws the outline and a 5 px line of length 2 * RaioAba centred on the tab side. For
        /// example, keyboard height 200 and RaioAba 20 give a left tab from y 80 to y 120. Left and
        /// top tabs sit at pontoX or pontoY, while right and bottom tabs sit at the keyboard's
        /// width or height.
        /// </summary>
        private void ImprimeGrafico(Graphics g, int pontoX, int pontoY)
        {
            var xDesenho = new DesenhoUtils();
            float x = pontoX;
            float y = pontoY;
            var xPen = new Pen(FConfiguracao.CorTeclado, 5);
            var xFillBrush = new SolidBrush(FConfiguracao.CorTeclado);

            xDesenho.MontaRetangulo(g, FConfiguracao.CorTeclado, FConfiguracao.RaioTeclado, new SizeF(FConfiguracao.TamanhoTeclado.Width - 2, FConfiguracao.TamanhoTeclado.Height - 2), 0, 0, true);

            switch (FConfiguracao.TipoDeAba)
            {
                case TipoAbaEnum.Esquerda:
                    x = pontoX;
                    y = FConfiguracao.TamanhoTeclado.Height / 2 - FConfiguracao.RaioAba;
                    g.DrawLine(xPen, new PointF(x, y), new PointF(x, y + FConfiguracao.RaioAba * 2));
                    break;
                case TipoAbaEnum.Direita:
                    x = FConfiguracao.TamanhoTeclado.Width;
                    y = FConfiguracao.TamanhoTeclado.Height / 2 - FConfiguracao.RaioAba;
                    g.DrawLine(xPen, new PointF(x, y), new PointF(x, y + FConfiguracao.RaioAba * 2));
                    break;
                case TipoAbaEnum.Cima:
                    x = FConfiguracao.TamanhoTeclado.Width / 2 - FConfiguracao.RaioAba;
                    y = pontoY;
                    g.DrawLine(xPen, new PointF(x, y), new PointF(x + FConfiguracao.RaioAba * 2, y));
                    break;
                case TipoAbaEnum.Baixo:
                    x = FConfiguracao.TamanhoTeclado.Width / 2 - FConfiguracao.RaioAba;
                    y = FConfiguracao.TamanhoTeclado.Height;
                    g.DrawLine(xPen, new PointF(x, y), new PointF(x + FConfiguracao.RaioAba * 2, y));
                    break;
            }
            xPen.Dispose();
            xFillBrush.Dispose();
        }
    }
}
