/*
 * A borderless progress dialog that outside code drives through two handlers, AvisoDoProgresso and
 * AtualizaMensagem. Both may be called from any thread, since each re-invokes itself on the UI
 * thread before touching controls. The message tag, its parameter and the indeterminate flag come
 * from static members of BarraProgresso, not from the event arguments, so those members must be
 * set before AtualizaMensagem is raised. While BarraProgresso.exibindoBarraProgresso is true, the
 * form refuses to close. The cancel button hands cancellation to BarraProgresso.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Base
{
    public class frBarraProgresso : frBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbPorcentagem;
        private System.Windows.Forms.Label lbMensagem;
        private System.Windows.Forms.TableLayoutPanel pProgresso;
        private System.Windows.Forms.ProgressBar brProgresso;
        private System.Windows.Forms.Button button1;

        public frBarraProgresso()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls to translate already exist.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
        }

        public void AvisoDoProgresso(object sender, ProgressChangedEventArgs e)
        {
            // Invoke runs this same method on the UI thread with the same arguments and blocks the
            // caller until it finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler<ProgressChangedEventArgs>(AvisoDoProgresso), new object[] { sender, e });
            }
            else
            {
                // ProgressBar throws when Value is set outside Minimum..Maximum, so such values
                // are ignored. With the default 0..100 range, 150 is skipped, but DoEvents still
                // runs.
                if (e.ProgressPercentage >= brProgresso.Minimum && e.ProgressPercentage <= brProgresso.Maximum)
                {
                    // An unchanged value is skipped, so the label is not rewritten needlessly.
                    if (e.ProgressPercentage != brProgresso.Value)
                    {
                        brProgresso.Value = e.ProgressPercentage;
                        lbPorcentagem.Text = brProgresso.Value.ToString() + "%";
                    }
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Atualiza a mensagem e o estilo do controle de progresso
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AtualizaMensagem(object sender, EventArgs e)
        {

            TraducaoAlnolor traduzTag = TraducaoAlnolor.ObtemInstancia();
            // The sender must be convertible to bool. True means parametroMensagem is a tag to
            // translate, and false means it is literal text. This conversion runs before the
            // thread check, on the calling thread.
            bool parametroCodigo = Convert.ToBoolean(sender);

            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(AtualizaMensagem), new object[] { sender, e });
            }
            else
            {
                // A null or empty tag leaves the message text unchanged, but the bar style below
                // is still updated.
                if (BarraProgresso.tagMensagemProgresso != null && BarraProgresso.tagMensagemProgresso != string.Empty)
                {
                    string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(BarraProgresso.tagMensagemProgresso);
                    if (BarraProgresso.parametroMensagem != null && BarraProgresso.parametroMensagem != string.Empty)
                    {
                        string parametro = "";
                        if (parametroCodigo)
                        {
                            parametro = traduzTag.TraduzTag(BarraProgresso.parametroMensagem);
                        }
                        else
                        {
                            parametro = BarraProgresso.parametroMensagem;
                        }

                        // The parameter replaces the {0} placeholder in the translated message.
                        lbMensagem.Text = string.Format(mensagem, parametro);
                    }
                    else
                    {
                        lbMensagem.Text = mensagem;
                    }
                    // Refresh repaints the label at once, without waiting for the message loop.
                    lbMensagem.Refresh();
                }
                // Marquee animates continuously when no percentage is meaningful; Blocks shows
                // Value.
                if (BarraProgresso.processoIndeterminado)
                {
                    brProgresso.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    brProgresso.Style = ProgressBarStyle.Blocks;
                }
                Application.DoEvents();
            }
        }

        private void frBarraProgresso_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request is cancelled while the flag is true, so the owner must clear it
            // before closing the form.
            if (BarraProgresso.exibindoBarraProgresso == true)
            {
                e.Cancel = true;
            }
        }

        private void frBarraProgresso_Load(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The button is disabled so cancellation is requested only once, and its caption is
            // replaced with the translation of tag 28063.
            button1.Enabled = false;
            button1.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(28063);

            BarraProgresso.CancelBarraProgresso();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer do Windows Forms

        private void InitializeComponent()
        {
            this.brProgresso = new System.Windows.Forms.ProgressBar();
            this.lbPorcentagem = new System.Windows.Forms.Label();
            this.lbMensagem = new System.Windows.Forms.Label();
            this.pProgresso = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new Button();
            this.pProgresso.SuspendLayout();
            this.SuspendLayout();
            //
            //brProgresso
            //
            this.brProgresso.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.brProgresso.Location = new System.Drawing.Point(6, 60);
            this.brProgresso.MarqueeAnimationSpeed = 10;
            this.brProgresso.Name = "brProgresso";
            this.brProgresso.Size = new System.Drawing.Size(384, 32);
            this.brProgresso.Step = 1;
            this.brProgresso.TabIndex = 0;
            //
            //lbPorcentagem
            //
            this.lbPorcentagem.AutoSize = true;
            this.lbPorcentagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPorcentagem.Location = new System.Drawing.Point(185, 30);
            this.lbPorcentagem.Name = "lbPorcentagem";
            this.lbPorcentagem.Size = new System.Drawing.Size(0, 17);
            this.lbPorcentagem.TabIndex = 1;
            this.lbPorcentagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lbMensagem
            //
            this.lbMensagem.Location = new System.Drawing.Point(7, 4);
            this.lbMensagem.Name = "lbMensagem";
            this.lbMensagem.Size = new System.Drawing.Size(377, 20);
            this.lbMensagem.TabIndex = 2;
            this.lbMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //pProgresso
            //
            this.pProgresso.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.pProgresso.ColumnCount = 1;
            this.pProgresso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pProgresso.Controls.Add(this.brProgresso, 0, 0);
            this.pProgresso.Dock = System.Windows.Forms.DockStyle.Top;
            this.pProgresso.Location = new System.Drawing.Point(0, 0);
            this.pProgresso.Name = "pProgresso";
            this.pProgresso.RowCount = 1;
            this.pProgresso.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pProgresso.Size = new System.Drawing.Size(396, 98);
            this.pProgresso.TabIndex = 3;
            //
            // button1
            //
            this.button1.Cursor = Cursors.Hand;
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new Point(291, 103);
            this.button1.Margin = new Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(93, 25);
            this.button1.TabIndex = 4;
            this.button1.Tag = "41007";
            this.button1.Text = "CancelarXX";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            //frBarraProgresso
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 136);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lbMensagem);
            this.Controls.Add(this.lbPorcentagem);
            this.Controls.Add(this.pProgresso);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frBarraProgresso";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frBarraProgresso_FormClosing);
            this.Load += new System.EventHandler(this.frBarraProgresso_Load);
            this.pProgresso.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
