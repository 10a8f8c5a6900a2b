/*
 * Shows a title, a caption and a block of read-only text in a fixed, centred dialog. The
 * constructor runs the designer setup first and then replaces the title, caption and text with its
 * arguments. Because bFechar's DialogResult is OK, clicking it closes the form when shown with
 * ShowDialog.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alnolor.Componentes.Logger
{
	public class frExibeDetalhes : System.Windows.Forms.Form
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Multiline, read-only and vertically scrolling, so long content can be scrolled and
        /// copied but not edited.
        /// </summary>
        private System.Windows.Forms.TextBox tDetalhes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bFechar;
        
        /// <summary>
        /// InitializeComponent creates label1 and tDetalhes, so it has to run before their text is
        /// assigned.
        /// </summary>
        public frExibeDetalhes(string TituloJanela, string labelDetalhe, string conteudo)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Text = TituloJanela;
            label1.Text = labelDetalhe;
            tDetalhes.Text = conteudo;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frExibeDetalhes));
            this.tDetalhes = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bFechar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tDetalhes
            // 
            this.tDetalhes.BackColor = System.Drawing.SystemColors.Control;
            this.tDetalhes.Location = new System.Drawing.Point(10, 32);
            this.tDetalhes.Multiline = true;
            this.tDetalhes.Name = "tDetalhes";
            this.tDetalhes.ReadOnly = true;
            this.tDetalhes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tDetalhes.Size = new System.Drawing.Size(578, 218);
            this.tDetalhes.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(576, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "Detalhes:";
            // 
            // bFechar
            // 
            this.bFechar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bFechar.Image = ((System.Drawing.Image)(resources.GetObject("bFechar.Image")));
            this.bFechar.Location = new System.Drawing.Point(262, 274);
            this.bFechar.Name = "bFechar";
            this.bFechar.Size = new System.Drawing.Size(75, 24);
            this.bFechar.TabIndex = 53;
            this.bFechar.Tag = "123";
            this.bFechar.Text = "  Fechar";
            this.bFechar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bFechar.UseVisualStyleBackColor = true;
            // 
            // frExibeDetalhes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 310);
            this.Controls.Add(this.bFechar);
            this.Controls.Add(this.tDetalhes);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frExibeDetalhes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frExibeDetalhes";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
