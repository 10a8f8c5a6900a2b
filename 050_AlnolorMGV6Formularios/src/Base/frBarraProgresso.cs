/*
 * Shows a borderless, centred progress window and updates it, possibly from worker threads,
 * through two handlers with event-handler signatures. AvisoDoProgresso moves the bar to a reported
 * percentage. AtualizaMensagem reads shared static state in BarraProgresso to set a translated
 * message and to pick marquee or block style. Both re-enter themselves on the UI thread through
 * Invoke, then call Application.DoEvents so the window repaints while the caller keeps working.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Formularios.Base {

    public class frBarraProgresso : frBase {

        public frBarraProgresso() {
            InitializeComponent();
        }

        public void AvisoDoProgresso(object sender, ProgressChangedEventArgs e) {
            if (InvokeRequired) {
                Invoke(new EventHandler<ProgressChangedEventArgs>(AvisoDoProgresso), new object[] { sender, e });
            } else {
                // Out-of-range percentages are ignored rather than assigned, since assigning them
                // to Value would throw; an unchanged value skips the redundant label update.
                if (e.ProgressPercentage >= brProgresso.Minimum && e.ProgressPercentage <= brProgresso.Maximum && e.ProgressPercentage != brProgresso.Value) {
                    brProgresso.Value = e.ProgressPercentage;
                    this.lbPorcentagem.Text = brProgresso.Value.ToString() + "%";
                }
                Application.DoEvents();
            }
        }

        public void AtualizaMensagem(object sender, System.EventArgs e) {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            // The sender object carries the flag saying whether the parameter is itself a tag to
            // translate; null converts to false.
            bool traduzParametro = System.Convert.ToBoolean(sender);
            if (this.InvokeRequired) {
                this.Invoke(new EventHandler(AtualizaMensagem), new object[] { sender, e });
            } else {
                if (BarraProgresso.tagMensagemProgresso != null && BarraProgresso.tagMensagemProgresso != string.Empty) {
                    string auxTraducao = TraducaoAlnolor.ObtemInstancia().TraduzTag(BarraProgresso.tagMensagemProgresso);

                    if (BarraProgresso.parametroMensagem != null && BarraProgresso.parametroMensagem != string.Empty) {
                        string parametroTraduzido = "";
                        if (traduzParametro) {
                            parametroTraduzido = traducaoAlnolor.TraduzTag(BarraProgresso.parametroMensagem);
                        } else {
                            parametroTraduzido = BarraProgresso.parametroMensagem;
                        }

                        // The translated text acts as a format string, so "Carregando {0}" with
                        // parameter "itens" shows "Carregando itens".
                        this.lbMensagem.Text = string.Format(auxTraducao, parametroTraduzido);
                    } else {
                        this.lbMensagem.Text = auxTraducao;
                    }

                    this.lbMensagem.Refresh();
                }

                // Style is reapplied on every call, so a later message can switch between an
                // indeterminate and a measured process.
                if (BarraProgresso.processoIndeterminado) {
                    brProgresso.Style = ProgressBarStyle.Marquee;
                } else {
                    brProgresso.Style = ProgressBarStyle.Blocks;
                }

                Application.DoEvents();
            }
        }

        private void frBarraProgresso_FormClosing(object sender, FormClosingEventArgs e) {
            // While this flag is set, every close request, including one from code, is cancelled.
            if (BarraProgresso.exibindoBarraProgresso) {
                e.Cancel = true; //Impede que a barra de progresso seja fechada ao exibir alguma tag.
            }
        }

        private void frBarraProgresso_Load(object sender, EventArgs e) {

        }
        
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbPorcentagem;
        private System.Windows.Forms.Label lbMensagem;
        private System.Windows.Forms.TableLayoutPanel pProgresso;
        private System.Windows.Forms.ProgressBar brProgresso;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.brProgresso = new System.Windows.Forms.ProgressBar();
            this.lbPorcentagem = new System.Windows.Forms.Label();
            this.lbMensagem = new System.Windows.Forms.Label();
            this.pProgresso = new System.Windows.Forms.TableLayoutPanel();
            this.pProgresso.SuspendLayout();
            this.SuspendLayout();
            // 
            // brProgresso
            // 
            this.brProgresso.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.brProgresso.Location = new System.Drawing.Point(6, 56);
            this.brProgresso.MarqueeAnimationSpeed = 10;
            this.brProgresso.Name = "brProgresso";
            this.brProgresso.Size = new System.Drawing.Size(384, 32);
            this.brProgresso.Step = 1;
            this.brProgresso.TabIndex = 0;
            this.brProgresso.UseWaitCursor = true;
            // 
            // lbPorcentagem
            // 
            this.lbPorcentagem.AutoSize = true;
            this.lbPorcentagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPorcentagem.Location = new System.Drawing.Point(185, 30);
            this.lbPorcentagem.Name = "lbPorcentagem";
            this.lbPorcentagem.Size = new System.Drawing.Size(0, 17);
            this.lbPorcentagem.TabIndex = 1;
            this.lbPorcentagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbPorcentagem.UseWaitCursor = true;
            // 
            // lbMensagem
            // 
            this.lbMensagem.Location = new System.Drawing.Point(7, 4);
            this.lbMensagem.Name = "lbMensagem";
            this.lbMensagem.Size = new System.Drawing.Size(377, 20);
            this.lbMensagem.TabIndex = 2;
            this.lbMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMensagem.UseWaitCursor = true;
            // 
            // pProgresso
            // 
            this.pProgresso.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.pProgresso.ColumnCount = 1;
            this.pProgresso.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pProgresso.Controls.Add(this.brProgresso, 0, 0);
            this.pProgresso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pProgresso.Location = new System.Drawing.Point(0, 0);
            this.pProgresso.Name = "pProgresso";
            this.pProgresso.RowCount = 1;
            this.pProgresso.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pProgresso.Size = new System.Drawing.Size(396, 94);
            this.pProgresso.TabIndex = 3;
            this.pProgresso.UseWaitCursor = true;
            // 
            // frBarraProgresso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 94);
            this.Controls.Add(this.lbMensagem);
            this.Controls.Add(this.lbPorcentagem);
            this.Controls.Add(this.pProgresso);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frBarraProgresso";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler(this.frBarraProgresso_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frBarraProgresso_FormClosing);
            this.pProgresso.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }

}
