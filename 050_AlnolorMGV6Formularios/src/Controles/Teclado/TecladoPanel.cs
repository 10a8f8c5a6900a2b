/*
 * Draws the keyboard background: a rounded, outlined rectangle of TamanhoTeclado in CorTeclado,
 * plus a tab stroke on the side chosen by TipoDeAba. The configuration constructor adds an
 * AreaTeclasPanel child, then sizes the panel and positions it, shifting by RaioAba when the tab
 * is on the left or top. OnPaint draws at the origin. paint draws the panel at its own Left and
 * Top on an external Graphics and then has each IComponenteTeclado child draw itself shifted by
 * the given rectangle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
    internal class TecladoPanel : Panel, IComponenteTeclado
    {
        private Configuracao FConfiguracao;

        /// <summary>
        /// The setter only stores the value. Size and child are built when inicializa is called,
        /// and each call adds another AreaTeclasPanel.
        /// </summary>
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
        /// The background is placed at this panel's Left and Top, not at r. Children are offset by
        /// r, e.g. a child at (10,20) with r at (100,50) draws at (110,70).
        /// </summary>
        public void paint(Graphics g, Rectangle r)
        {
            var pevent = new PaintEventArgs(g, r);
            base.OnPaint(pevent);

            if (FConfiguracao != null)
            {
                Graphics grafico = pevent.Graphics;
                ImprimeGrafico(grafico, this.Left, this.Top);
            }

            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is IComponenteTeclado)
                {
                    ((IComponenteTeclado)control).paint(g, new Rectangle(control.Left + r.Left, control.Top + r.Top, control.Width, control.Height));
                }
            }
        }

        public void inicializa()
        {
            if (FConfiguracao != null)
            {
                var teclaPanel = new AreaTeclasPanel(FConfiguracao);
                this.Controls.Add(teclaPanel);
                // Layout is suspended after the child is added and resumed at the end of this method.
                this.SuspendLayout();

                this.Size = new Size((int) FConfiguracao.TamanhoTeclado.Width, (int) FConfiguracao.TamanhoTeclado.Height);
                this.Location = new Point(0, 0);

                // Tabs on the right or bottom leave the panel at (0,0).
                switch ((TipoAbaEnum) FConfiguracao.TipoDeAba)
                {
                    case TipoAbaEnum.Esquerda:
                        this.Location = new Point((int) FConfiguracao.RaioAba, 0);
                        break;
                    case TipoAbaEnum.Cima:
                        this.Location = new Point(0, (int) FConfiguracao.RaioAba);
                        break;
                }
                this.ResumeLayout();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (FConfiguracao != null)
            {
                Graphics grafico = pevent.Graphics;
                ImprimeGrafico(grafico, 0, 0);
            }
        }

        private void ImprimeGrafico(Graphics g, int pontoX, int pontoY)
        {
            var montaRetangulosUtil = new MontaRetangulosUtil();

            montaRetangulosUtil.MontaRetangulo(g, FConfiguracao.CorTeclado, FConfiguracao.RaioTeclado, new SizeF(FConfiguracao.TamanhoTeclado.Width, FConfiguracao.TamanhoTeclado.Height), pontoX, pontoY, true);

            float P1;
            float P2;

            // The tab is a 5 px line in the keyboard color, 2×RaioAba long and centered on one
            // side, e.g. height 200 and RaioAba 30 give a left tab from y=70 to y=130. Only the
            // left tab's X and the top tab's Y use the passed origin.
            Pen abaPen = new Pen(FConfiguracao.CorTeclado, 5);
            SolidBrush abaBrush = new SolidBrush(FConfiguracao.CorTeclado);

            switch ((TipoAbaEnum) FConfiguracao.TipoDeAba)
            {
                case TipoAbaEnum.Esquerda:
                    P1 = pontoX;
                    P2 = (FConfiguracao.TamanhoTeclado.Height / 2 - FConfiguracao.RaioAba);
                    g.DrawLine(abaPen, new PointF(P1, P2), new PointF(P1, P2 + (FConfiguracao.RaioAba * 2)));
                    break;
                case TipoAbaEnum.Direita:
                    P1 = FConfiguracao.TamanhoTeclado.Width;
                    P2 = (FConfiguracao.TamanhoTeclado.Height / 2 - FConfiguracao.RaioAba);
                    g.DrawLine(abaPen, new PointF(P1, P2), new PointF(P1, P2 + (FConfiguracao.RaioAba * 2)));
                    break;
                case TipoAbaEnum.Cima:
                    P1 = (FConfiguracao.TamanhoTeclado.Width / 2 - FConfiguracao.RaioAba);
                    P2 = pontoY;
                    g.DrawLine(abaPen, new PointF(P1, P2), new PointF(P1 + (FConfiguracao.RaioAba * 2), P2));
                    break;
                case TipoAbaEnum.Baixo:
                    P1 = (FConfiguracao.TamanhoTeclado.Width / 2 - FConfiguracao.RaioAba);
                    P2 = FConfiguracao.TamanhoTeclado.Height;
                    g.DrawLine(abaPen, new PointF(P1, P2), new PointF(P1 + (FConfiguracao.RaioAba * 2), P2));
                    break;
            }
            abaPen.Dispose();
            abaBrush.Dispose();
        }
    } 
}
