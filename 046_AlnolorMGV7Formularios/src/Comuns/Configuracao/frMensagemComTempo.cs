/*
 * Shows a message with an info or error icon in a fixed dialog. The dialog closes itself with OK
 * after a countdown in whole seconds unless a button is pressed first. Each constructor builds the
 * controls and then calls Configura, which fills the icon, text, title and count. Load starts a
 * 1000 ms Timer whose Tick lowers FSegundos, writes the count into the OK button and sets
 * DialogResult at zero. Both buttons and the timeout give DialogResult.OK, so
 * BotaoAlternativoPressionado is the only way to tell them apart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils; 

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Message box whose OK button counts down once per second and closes a modal dialog when the
    /// count reaches 0. An optional second button also closes it and sets
    /// BotaoAlternativoPressionado.
    /// </summary>
    public class frMensagemComTempo : Alnolor.MGV7.Formularios.Base.frBase
    {
        /// <summary>
        /// Seconds left before the dialog closes itself. Configura sets it once and each timer tick
        /// lowers it by one.
        /// </summary>
        private int FSegundos;
        private System.Windows.Forms.Timer FormTempo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox txtMensagem;
        private System.Windows.Forms.Button btnAlternativo;

        /// <summary>
        /// Stays false on timeout and on OK; among the handlers only btnAlternativo_Click sets it
        /// to true. The setter is public, so a caller can clear it before reusing the form.
        /// </summary>
        public bool BotaoAlternativoPressionado
        {
            get { return FBotaoAlternativoPressionado; }
            set { FBotaoAlternativoPressionado = value; }
        }

        private bool FBotaoAlternativoPressionado = false;
        private String TextoBotaoAlternativo = String.Empty;
        private System.ComponentModel.IContainer components = null;


        public frMensagemComTempo(int segundos, string mensagem, string titulo, bool error)
        {
            // InitializeComponent must run first because Configura writes to the controls it
            // creates.
            InitializeComponent();
            // Configura hides the second button and centres OK at 170, so the two-button
            // constructor must reposition them after this call.
            Configura(segundos, mensagem, titulo, error);
        }

        public frMensagemComTempo(int segundos, string mensagem, string titulo, bool error,
                                  bool exibeBotaoAlternativo, string textoBotaoAlternativo)
        {
            InitializeComponent();
            Configura(segundos, mensagem, titulo, error);
            // When exibeBotaoAlternativo is false the button stays hidden and OK keeps the
            // position Configura gave it.
            btnAlternativo.Visible = exibeBotaoAlternativo;
            if (exibeBotaoAlternativo)
            {
                // With both 84-pixel buttons shown, OK spans 102 to 186 and the alternate button
                // spans 242 to 326. That leaves 102 pixels on each side of the 428-pixel client
                // area.
                btnOk.Left = 102;
                btnAlternativo.Left = 242;
                btnAlternativo.Text = textoBotaoAlternativo;
            }
        }

        /// <summary>
        /// Errors here are logged with the current user code and passed to TrataException from the
        /// base form; btOk_Click and TimerEventProcessor follow the same pattern.
        /// </summary>
        private void Configura(int segundos, string mensagem, string titulo, bool error)
        {
            try
            {
                if (error)
                {
                    // Index 1 is the error icon and 0 the info icon, matching the key names set on
                    // imageList1.
                    this.pictureBox1.Image = imageList1.Images[1];
                }
                else
                {
                    this.pictureBox1.Image = imageList1.Images[0];
                }
                this.btnOk.Visible = true;
                this.txtMensagem.Text = mensagem;
                this.Text = titulo;
                this.FSegundos = segundos;
                // OK is reset to 170 for the single-button layout, so it spans 170 to 254 in the
                // 428-pixel width.
                this.btnOk.Left = 170;
                this.btnAlternativo.Visible = false;
                

            }
            catch (Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro,
                    ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(ex);
            }
        }

        private void btOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stop first so that a pending tick cannot change the button text or DialogResult
                // after the click.
                this.FormTempo.Stop();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro,
                    ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(ex);
            }
        }
        /// <summary>
        /// Starting the timer in Load means the countdown begins when the form is first shown, not
        /// when it is constructed.
        /// </summary>
        private void frMensagens_Load(object sender, System.EventArgs e)
        {
            // The countdown always starts, so every instance closes itself unless a button is
            // pressed first.
            this.FormTempo.Start();
        }

        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            try
            {
                // Decrement before display, so with 5 seconds the first tick (after 1000 ms) shows
                // "OK (4)" and the fifth tick reaches 0. A value of 0 or less closes the dialog on
                // the first tick.
                FSegundos--;
                this.btnOk.Text = String.Format("OK ({0})", FSegundos.ToString()); ;
                // A negative start count keeps going down, so -3 shows "OK (-4)" on the first tick
                // and closes at once.
                if (!(FSegundos > 0))
                {
                    // Setting DialogResult closes the form when it was shown with ShowDialog.
                    this.DialogResult = DialogResult.OK;
                    this.FormTempo.Stop();
                }
            }
            catch (Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro,
                    ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);

                this.TrataException(ex);
            }
        }

        private void btnAlternativo_Click(object sender, EventArgs e)
        {
            // Both buttons return DialogResult.OK, so callers must read
            // BotaoAlternativoPressionado to tell them apart. The flag is set before ShowDialog
            // returns, because a modal form closes only after this handler ends.
            this.DialogResult = DialogResult.OK;
            // Unlike btOk_Click this handler does not call Close; it relies on the DialogResult
            // set above to end ShowDialog.
            this.FormTempo.Stop();
            this.FBotaoAlternativoPressionado = true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the timer and the image list, so disposing the form disposes both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Configura replaces the icon loaded from resources here with an imageList1 entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frMensagemComTempo));
            this.FormTempo = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtMensagem = new System.Windows.Forms.TextBox();
            this.btnAlternativo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // FormTempo
            // 
            this.FormTempo.Interval = 1000;
            this.FormTempo.Tick += new System.EventHandler(this.TimerEventProcessor);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.Location = new System.Drawing.Point(102, 75);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 21);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "mini_info.gif");
            this.imageList1.Images.SetKeyName(1, "icon_error_small.gif");
            // 
            // txtMensagem
            // 
            this.txtMensagem.BackColor = System.Drawing.SystemColors.Control;
            this.txtMensagem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMensagem.Location = new System.Drawing.Point(63, 12);
            this.txtMensagem.Multiline = true;
            this.txtMensagem.Name = "txtMensagem";
            this.txtMensagem.ReadOnly = true;
            this.txtMensagem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMensagem.Size = new System.Drawing.Size(355, 57);
            this.txtMensagem.TabIndex = 4;
            // 
            // btnAlternativo
            // 
            this.btnAlternativo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAlternativo.Location = new System.Drawing.Point(242, 75);
            this.btnAlternativo.Name = "btnAlternativo";
            this.btnAlternativo.Size = new System.Drawing.Size(84, 21);
            this.btnAlternativo.TabIndex = 5;
            this.btnAlternativo.Text = "AlternativoXX";
            this.btnAlternativo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAlternativo.UseVisualStyleBackColor = true;
            this.btnAlternativo.Click += new System.EventHandler(this.btnAlternativo_Click);
            // 
            // frMensagemComTempo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(428, 108);
            this.Controls.Add(this.btnAlternativo);
            this.Controls.Add(this.txtMensagem);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frMensagemComTempo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XX";
            this.Load += new System.EventHandler(this.frMensagens_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
