/*
 * Builds and draws the outer keyboard area. inicializa replaces the children with a single
 * TecladoPanel built from the shared Configuracao. It then sizes this panel from TamanhoTeclado,
 * adding room for a tab, and places it either at the configured position or centred in its parent.
 * OnPaint draws the round tab in the keyboard colour on the side named by TipoDeAba. paint lets
 * the whole tree be drawn onto an external Graphics: first this panel through OnPaint, then each
 * child that implements IComponenteTeclado. Configuracao must be set before inicializa runs,
 * because that method reads it for the child panel, size and position.
 */
#region


using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Enums;

#endregion

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
    /// <summary>
    /// Área de teclado baseado na configuração passada
    /// </summary>
    public class AreaTecladoPanel : Panel, IComponenteTeclado
    {
        /// <summary>
        /// Settings read by inicializa and OnPaint and passed on to the child TecladoPanel. When
        /// null, both methods skip all sizing, positioning and tab drawing.
        /// </summary>
        private Configuracao FConfiguracao;

        /// <summary>
        /// Assigning a value here does not rebuild anything. Call inicializa afterwards for the new
        /// settings to take effect.
        /// </summary>
        public Configuracao Configuracao
        {
            get { return FConfiguracao; }
            set { FConfiguracao = value; }
        }

        /// <summary>
        /// Leaves the configuration null and builds no children. Content appears only after
        /// Configuracao is set and inicializa is called.
        /// </summary>
        public AreaTecladoPanel()
        {
        }

        public AreaTecladoPanel(Configuracao configuracao)
        {
            FConfiguracao = configuracao;
            inicializa();
        }

        #region IComponenteTeclado Members

        /// <summary>
        /// Children are drawn at their own Left and Top, without adding r's offset. Children that
        /// do not implement IComponenteTeclado are not drawn here.
        /// </summary>
        public void paint(Graphics g, Rectangle r)
        {
            OnPaint(new PaintEventArgs(g, r));

            foreach (Control c in Controls)
            {
                if (c is IComponenteTeclado)
                {
                    ((IComponenteTeclado)c).paint(g, new Rectangle(c.Left, c.Top, c.Width, c.Height));
                }
            }
        }

        #endregion

        public void inicializa()
        {
            Refresh();
            TecladoPanel tecladoPanel = new TecladoPanel(FConfiguracao);
            // Clearing before adding means repeated calls leave exactly one TecladoPanel child.
            // With a null configuration, only this child is rebuilt; size and location stay as
            // they were.
            Controls.Clear();
            Controls.Add(tecladoPanel);
            // SuspendLayout is matched by ResumeLayout at the end of this method.
            SuspendLayout();

            if (FConfiguracao != null)
            {
                // Example with ConfPrix6MiddleAA16 at factor 0.9: TamanhoTeclado is 864 by 367.2,
                // truncated to 864 by 367.
                Width = (int)FConfiguracao.TamanhoTeclado.Width;
                Height = (int)FConfiguracao.TamanhoTeclado.Height;

                // Side tabs add one tab radius to the width and top or bottom tabs add one to the
                // height. With radius 19.8 at factor 0.9, a right tab gives a width of (int)883.8
                // = 883.
                if (FConfiguracao.TipoDeAba == TipoAbaEnum.AbaEsquerda || FConfiguracao.TipoDeAba == TipoAbaEnum.AbaDireita)
                {
                    Width = (int)(FConfiguracao.TamanhoTeclado.Width + FConfiguracao.RaioAba);
                }
                if (FConfiguracao.TipoDeAba == TipoAbaEnum.AbaCima || FConfiguracao.TipoDeAba == TipoAbaEnum.AbaBaixo)
                {
                    Height = (int)(FConfiguracao.TamanhoTeclado.Height + FConfiguracao.RaioAba);
                }
                // Without a parent, the configured position is used. With one, the panel is
                // centred and clamped so it never starts at a negative coordinate: an 864-wide
                // panel in an 800-wide parent gives x = -32, clamped to 0.
                if (Parent == null) 
                    Location = new Point((int)FConfiguracao.PosicaoAreaTeclado.X, (int)FConfiguracao.PosicaoAreaTeclado.Y);
                else
                {
                    int x = (Parent.Size.Width - this.Size.Width) / 2;
                    int y = (Parent.Size.Height - this.Size.Height) / 2;
                    
                    if (x < 0) 
                        x = 0;
                    if (y < 0)
                        y = 0;
                        
                    
                    Location = new Point(x,y);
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
                g.SmoothingMode = SmoothingMode.AntiAlias;

                SolidBrush brush = new SolidBrush(FConfiguracao.CorTeclado);
                Pen pen = new Pen(Color.Black, 1f);

                // Side of the tab circle's bounding square. x and y start at Left and Top, but
                // every tab case overwrites both, and NenhumaAba draws nothing.
                float tam = FConfiguracao.RaioAba * 2F;
                float x = Left;
                float y = Top;

                switch (FConfiguracao.TipoDeAba)
                {
                    // Starts at 90 degrees, which is the bottom because GDI+ angles run clockwise,
                    // and sweeps 270 degrees. The quadrant between 0 and 90 degrees is left open,
                    // and the box starts at x 0.
                    case TipoAbaEnum.AbaEsquerda:
                        x = 0;
                        y = FConfiguracao.TamanhoTeclado.Height / 2 - FConfiguracao.RaioAba;
                        g.FillPie(brush, x, y, tam, tam, 90, 270);
                        g.DrawArc(pen, x, y, tam, tam, 90, 270);
                        break;
                    case TipoAbaEnum.AbaDireita:
                        // A box from W-R to W+R at mid-height centres the circle on the keyboard's
                        // right edge. The extra width from inicializa gives room for its outer
                        // half.
                        x = FConfiguracao.TamanhoTeclado.Width - FConfiguracao.RaioAba;
                        y = FConfiguracao.TamanhoTeclado.Height / 2 - FConfiguracao.RaioAba;
                        g.FillPie(brush, x, y, tam, tam, 0, 360);
                        g.DrawArc(pen, x, y, tam, tam, 0, 360);
                        break;
                    case TipoAbaEnum.AbaCima:
                        // Centred horizontally, with the box starting at the top edge.
                        x = FConfiguracao.TamanhoTeclado.Width / 2 - FConfiguracao.RaioAba;
                        y = 0;
                        g.FillPie(brush, x, y, tam, tam, 0, 360);
                        g.DrawArc(pen, x, y, tam, tam, 0, 360);
                        break;
                    case TipoAbaEnum.AbaBaixo:
                        x = FConfiguracao.TamanhoTeclado.Width / 2 - FConfiguracao.RaioAba;
                        // Centred on the bottom edge; the extra height added in inicializa holds
                        // the circle's lower half.
                        y = FConfiguracao.TamanhoTeclado.Height - FConfiguracao.RaioAba;
                        g.FillPie(brush, x, y, tam, tam, 0, 360);
                        g.DrawArc(pen, x, y, tam, tam, 0, 360);
                        break;
                }
                // A new brush and pen are created on every paint, so both are released here each
                // time.
                brush.Dispose();
                pen.Dispose();
            }
        }
    }
}
