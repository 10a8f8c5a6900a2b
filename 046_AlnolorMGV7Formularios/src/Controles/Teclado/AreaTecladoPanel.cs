/*
 * Hosts one keyboard panel and draws a round tab on its edge, both driven by a shared
 * Configuracao. inicializa replaces the children with a TecladoPanel built from that
 * configuration. It then sizes the panel to the keyboard plus RaioAba on the tab side, and places
 * it either at the configured position or centred in its parent. OnPaint draws the tab as a
 * filled, outlined circle or three-quarter pie. paint lets a caller render the panel and every
 * IComponenteTeclado child onto any Graphics.
 */
using System.Windows.Forms;
using System.Drawing;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    public class AreaTecladoPanel : Panel, IComponenteTeclado
    {
        /// <summary>
        /// Can stay null when the parameterless constructor is used; then inicializa neither sizes
        /// nor moves the panel, and OnPaint draws only the base background.
        /// </summary>
        private Configuracao FConfiguracao;

        /// <summary>
        /// The setter only stores the value and rebuilds nothing, so a caller must call inicializa
        /// afterwards for the new configuration to take effect.
        /// </summary>
        public Configuracao Configuracao
        {
            get { return FConfiguracao; }
            set { FConfiguracao = value; }
        }


        public AreaTecladoPanel()
            : base()
            {
            }

        /// <summary>
        /// The configuration is stored before inicializa because inicializa reads it for both the
        /// child keyboard and the panel size.
        /// </summary>
        public AreaTecladoPanel(Configuracao configuracao)
            : base()
        {
            FConfiguracao = configuracao;
            inicializa();
        }
        /// <summary>
        /// Renders off-screen. The panel first paints itself into g with clip r, then each keyboard
        /// child gets its own Left/Top/Width/Height as the rectangle. Children of other control
        /// types are skipped.
        /// </summary>
        public void paint(Graphics g, Rectangle r)
        {
            OnPaint(new PaintEventArgs(g, r));
            foreach(Control c in Controls)
            {
                if (c is IComponenteTeclado)
                {
                    ((IComponenteTeclado)c).paint(g, new Rectangle(c.Left, c.Top, c.Width, c.Height));
                }
            }
        }

        public void inicializa()
        {
            Refresh();
            // Cria o teclado principal
            var teclado = new TecladoPanel(FConfiguracao);
            // Clearing first means repeated calls leave exactly one TecladoPanel child.
            Controls.Clear();
            Controls.Add(teclado);
            // Layout is suspended while Width, Height and Location change and is resumed at the
            // end of the method.
            SuspendLayout();
            if (FConfiguracao != null)
            {
                Width = (int)FConfiguracao.TamanhoTeclado.Width;
                Height = (int)FConfiguracao.TamanhoTeclado.Height;
                // The tab sticks out sideways for Direita/Esquerda and vertically for Cima/FHD, so
                // only that dimension grows by RaioAba. ConfPrix6 at factor 0.9 is FHD: Width =
                // (int)798.3 = 798 and Height = (int)(345.6 + 18) = 363.
                if ((FConfiguracao.TipoDeAba == TipoAbaEnum.Direita)|| (FConfiguracao.TipoDeAba == TipoAbaEnum.Esquerda))
                {
                    Width = (int)(FConfiguracao.TamanhoTeclado.Width + FConfiguracao.RaioAba);
                }
                if ((FConfiguracao.TipoDeAba == TipoAbaEnum.Cima) || (FConfiguracao.TipoDeAba == TipoAbaEnum.FHD))
                {
                    Height = (int)(FConfiguracao.TamanhoTeclado.Height + FConfiguracao.RaioAba);
                }

                // With no parent the absolute PosicaoAreaTeclado is used. Otherwise the panel is
                // centred, e.g. a 1000x400 parent with a 798x363 panel gives x = 101, y = 18. A
                // panel larger than its parent is pinned to 0 instead of going negative.
                if (Parent == null)
                {
                    Location = new Point((int)FConfiguracao.PosicaoAreaTeclado.X, (int)FConfiguracao.PosicaoAreaTeclado.Y);
                }
                else
                {
                    int x = (Parent.Size.Width - Size.Width) / 2;
                    int y = (Parent.Size.Height - Size.Height) / 2;
                    if (x < 0)
                        x = 0;
                    if (y < 0)
                        y = 0;
                    Location = new Point(x, y);
                }
            }
            ResumeLayout();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (FConfiguracao != null)
            {
               
                Graphics g = pevent.Graphics;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                SolidBrush p = new SolidBrush(FConfiguracao.CorTeclado);
                Pen b = new Pen(Color.Black, 1);
                // The diameter of the tab circle; every case below gives x and y as the top-left
                // of that circle's bounding square.
                float size = FConfiguracao.RaioAba*2;
                float x=this.Left;
                float y = this.Top;
                switch (FConfiguracao.TipoDeAba)
                {
                    // A three-quarter pie starting at 90 degrees, whose centre sits RaioAba in
                    // from the left edge at half the keyboard height.
                    case TipoAbaEnum.Esquerda:
                        x = 0;
                        y = FConfiguracao.TamanhoTeclado.Height / 2 - FConfiguracao.RaioAba;
                        g.FillPie(p, x, y, size, size, 90f, 270f);
                        g.DrawArc(b, x, y, size, size, 90f, 270f);
                        break;
                    // The circle's centre falls exactly on the keyboard's right edge, which is why
                    // inicializa widens the panel by RaioAba.
                    case TipoAbaEnum.Direita:
                        x = FConfiguracao.TamanhoTeclado.Width - FConfiguracao.RaioAba;
                        y = FConfiguracao.TamanhoTeclado.Height / 2 - FConfiguracao.RaioAba ;
                        g.FillPie(p, x, y, size, size, 0f, 360f);
                        g.DrawArc(b, x, y, size, size, 0f, 360f);
                        break;
                    case TipoAbaEnum.Cima:
                        x = FConfiguracao.TamanhoTeclado.Width / 2 - FConfiguracao.RaioAba;
                        y = 0;
                        g.FillPie(p, x, y, size, size, 0f, 360f);
                        g.DrawArc(b, x, y, size, size, 0f, 360f);
                        break;
                    // The circle's centre sits at the middle of the keyboard's bottom edge. For
                    // ConfPrix6 at 0.9 that is x = 399.15 - 18 = 381.15 and y = 345.6 - 18 = 327.6
                    // with diameter 36, covering the extra 18 pixels of height added in
                    // inicializa.
                    case TipoAbaEnum.FHD:
                        x = FConfiguracao.TamanhoTeclado.Width / 2 - FConfiguracao.RaioAba;
                        y = FConfiguracao.TamanhoTeclado.Height - FConfiguracao.RaioAba;
                        g.FillPie(p, x, y, size, size, 0f, 360f);
                        g.DrawArc(b, x, y, size, size, 0f, 360f);
                        break;
                    // Nenhuma and any other value draw no tab.
                    default:
                        break;


                }
                // The brush and pen are created on every paint, so they are released here to free
                // their GDI handles.
                p.Dispose();
                b.Dispose();
            }
        }
    }
}
