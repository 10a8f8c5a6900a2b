/*
 * Shows a borderless, centred progress window whose bar the caller advances from its own loop.
 * Prepara must come first: it sets the message and the bar's Maximum, resets Value to 0 and shows
 * the form without blocking. Each Incrementa call then adds one step. The bar's Value and Maximum
 * are the only progress state. Pending window messages are pumped and the form repainted only
 * every fourth step and on the last one, so a busy UI-thread loop still updates the screen.
 */
using System.Drawing;
using System.Windows.Forms;


namespace Alnolor.Componentes
{
    public class frGauge : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlFundo;
        private Panel pnlInterno;
        private ProgressBar pbGauge;
        private Label lblTexto;

        public frGauge()
        {
            InicializeComponent();
        }

        /// <summary>
        /// Quantidade is the number of Incrementa calls that fill the bar; with 0 the bar stays
        /// empty, because Value 0 is never below Maximum 0.
        /// </summary>
        public void Prepara(string Mensagem, int Quantidade)
        {
            this.lblTexto.Text = Mensagem;
            
            this.pbGauge.Maximum = Quantidade;
            // Value is reset after Maximum is set, so a form reused for a second run starts empty
            // whatever the previous run reached.
            this.pbGauge.Value = 0;

            // Show is non-modal, so control returns to the caller's loop at once; the explicit
            // Refresh calls paint the window now rather than when the message loop next runs.
            this.Show();
            this.pbGauge.Refresh();
            this.Refresh();
        }

        public void Incrementa()
        {
            // Calls past Maximum are ignored, which keeps Value within the bar's range.
            if (this.pbGauge.Value < this.pbGauge.Maximum)
            {
                this.pbGauge.Value = this.pbGauge.Value + 1;
                // For Maximum 10, the screen updates at Values 4, 8 and 10; the last step is
                // always painted so the bar is seen full.
                if (this.pbGauge.Value % 4 == 0 || this.pbGauge.Value == this.pbGauge.Maximum)
                {
                    // DoEvents lets queued paint and input messages run while the caller keeps the
                    // UI thread busy.
                    Application.DoEvents();
                    this.pbGauge.Refresh();
                    this.Refresh();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InicializeComponent()
        {
            this.pnlFundo = new Panel();
            this.pnlInterno = new Panel();
            this.pbGauge = new ProgressBar();
            this.lblTexto = new Label();
            this.pnlFundo.SuspendLayout();
            this.pnlInterno.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFundo
            // 
            this.pnlFundo.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFundo.Controls.Add(this.pnlInterno);
            this.pnlFundo.Dock = DockStyle.Fill;
            this.pnlFundo.Location = new Point(0, 0);
            this.pnlFundo.Name = "pnlFundo";
            this.pnlFundo.Size = new Size(424, 102);
            this.pnlFundo.TabIndex = 2;
            // 
            // pnlInterno
            // 
            this.pnlInterno.BorderStyle = BorderStyle.Fixed3D;
            this.pnlInterno.Controls.Add(this.pbGauge);
            this.pnlInterno.Controls.Add(this.lblTexto);
            this.pnlInterno.Location = new Point(11, 9);
            this.pnlInterno.Name = "pnlInterno";
            this.pnlInterno.RightToLeft = RightToLeft.Yes;
            this.pnlInterno.Size = new Size(400, 82);
            this.pnlInterno.TabIndex = 4;
            // 
            // pbGauge
            // 
            this.pbGauge.Location = new Point(9, 50);
            this.pbGauge.Name = "pbGauge";
            this.pbGauge.Size = new Size(381, 23);
            this.pbGauge.TabIndex = 5;
            // 
            // lblTexto
            // 
            this.lblTexto.Font = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTexto.Location = new Point(9, 5);
            this.lblTexto.Name = "lblTexto";
            this.lblTexto.Size = new Size(381, 42);
            this.lblTexto.TabIndex = 4;
            this.lblTexto.Text = "Aguarde...";
            this.lblTexto.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frGauge
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(424, 102);
            this.Controls.Add(this.pnlFundo);
            this.DoubleBuffered = true;
            // With no border, no taskbar entry and a centred start, the form appears as a floating
            // status box.
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frGauge";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frGauge";
            this.pnlFundo.ResumeLayout(false);
            this.pnlInterno.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
