/*
 * Scrolls one line of text sideways, ticker style, inside a borderless read-only RichTextBox that
 * fills the control. Inicializa starts a background thread that rotates the text by one character
 * every IntervaloRefresh milliseconds and pushes each frame to the UI thread through SetAtualiza;
 * Encerra stops it. Setting TextToScroll clears the cached padded copy, so the thread rebuilds it
 * on its next pass.
 */
using System;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alnolor.Componentes
{
    public class ScrollingText : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public ScrollingText()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region Métodos e propriedades do componente
        private System.Threading.Thread th = null;
        public System.Windows.Forms.RichTextBox infoScroll;
        /// <summary>
        /// Padded copy being rotated; null means it must be rebuilt from TextToScroll.
        /// </summary>
        protected string sScrollText = null;
        private Boolean mExecutar = false;
        private String mDisplayText;
        private int mIntervaloRefresh = 150;

        public string TextToScroll
        {
            get { return mDisplayText; }
            set
            {
                mDisplayText = value;
                sScrollText = null;
            }
        }

        public int IntervaloRefresh
        {
            get { return mIntervaloRefresh; }
            set { mIntervaloRefresh = value; }
        }

        delegate void SetCallBackAtualiza(string mTexto);

        /// <summary>
        /// Called from the scroll thread, it marshals to the UI thread with Invoke. If the control
        /// has no parent it does nothing.
        /// </summary>
        void SetAtualiza(string mTexto)
        {
            if (this.InvokeRequired)
            {
                if (this.Parent != null)
                {
                    SetCallBackAtualiza d = new SetCallBackAtualiza(SetAtualiza);

                    this.Invoke(d, new object[] { mTexto });
                }
            }
            else
            {
                infoScroll.Text = mTexto;
                infoScroll.Refresh();
            }

        }

        void DoIt()
        {
            this.DoubleBuffered = true;
            while (mExecutar == true)
            {
                if (sScrollText == null)
                {
                        // Newlines become spaces because the box is single-line. The text is
                        // padded with spaces until it is at least as wide as the control, so it
                        // clears the view before its start comes round again. Either branch adds
                        // at least one trailing space as a gap.
                        sScrollText = " " + (TextToScroll ?? string.Empty).Replace('\n', ' ');
                        Font f = new Font(Font.Name, Font.Size, Font.Style, GraphicsUnit.Pixel);

                        if (TextRenderer.MeasureText(sScrollText, f).Width < Width)
                        {
                            while (TextRenderer.MeasureText(sScrollText, f).Width < Width)
                                sScrollText += " "; // add spaces to text to scroll
                        }
                        else
                       {
                            sScrollText += " "; // add spaces to text to scroll
                         }
                        f.Dispose();
                }

                // scroll text
                string sAtual = sScrollText;
                if (sAtual == null)
                    continue;
                // The first character moves to the end; for example, ' AB' becomes 'AB '.
                string sRodado = sAtual.Substring(1, sAtual.Length - 1)
                    + sAtual.Substring(0, 1);
                // The rotated text is stored only if the field still holds the old value, so a
                // reset to null by a new TextToScroll is not overwritten.
                Interlocked.CompareExchange(ref sScrollText, sRodado, sAtual);
                this.SetAtualiza(sRodado);
                Thread.Sleep(IntervaloRefresh);
            }

        }

        /// <summary>
        /// If already running, the old thread is stopped first. The new thread is a background
        /// thread, so it does not keep the process alive.
        /// </summary>
        public void Inicializa()
        {
            if (mExecutar == true)
                Encerra();

            mExecutar = true;
            th = new Thread(new ThreadStart(DoIt));
            th.IsBackground = true;
            th.Start();

        }

        public void Encerra()
        {
            mExecutar = false;

            // Gives the loop, which checks the flag once per IntervaloRefresh, time to exit.
            System.Threading.Thread.Sleep(500);

            if (th != null)
            if (StaticSettings.USE_THREAD_ABORT)
            {
                th.Abort();
            }
            th = null;
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // infoScroll must already exist here; InitializeComponent creates it before it
                // sets these properties on the control.
                base.BackColor = value;
                infoScroll.BackColor = value;
            }
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                infoScroll.ForeColor = value;
            }
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                infoScroll.Font = value;
            }
        }

        #endregion


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.infoScroll = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // infoScroll
            // 
            this.infoScroll.BackColor = System.Drawing.Color.Black;
            this.infoScroll.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infoScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoScroll.ForeColor = System.Drawing.Color.White;
            this.infoScroll.Location = new System.Drawing.Point(0, 0);
            this.infoScroll.Margin = new System.Windows.Forms.Padding(0);
            this.infoScroll.Multiline = false;
            this.infoScroll.Name = "infoScroll";
            this.infoScroll.ReadOnly = true;
            this.infoScroll.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.infoScroll.ShortcutsEnabled = false;
            this.infoScroll.Size = new System.Drawing.Size(930, 66);
            this.infoScroll.TabIndex = 0;
            this.infoScroll.Text = string.Empty;
            // 
            // ScrollingText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(30F, 59F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.infoScroll);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ScrollingText";
            this.Size = new System.Drawing.Size(930, 66);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
