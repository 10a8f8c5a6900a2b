/*
 * Pairs a label with a combo box in DropDownList style, so users can only pick items from the
 * list. The combo is anchored on all four sides and stretches with the control. The label carries
 * tag "0030" and placeholder text.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Formularios.Base
{
    /// <summary>
    /// Labelled dropdown whose combo and label are public, so hosting forms fill and read them
    /// directly.
    /// </summary>
    public class ListaValoresCustomControl : System.Windows.Forms.UserControl
    {
        public ListaValoresCustomControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && FComponents != null)
            {
                FComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.cbValores = new System.Windows.Forms.ComboBox();
            this.lbPesquisa = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbValores
            // 
            this.cbValores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbValores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbValores.FormattingEnabled = true;
            this.cbValores.Location = new System.Drawing.Point(88, 2);
            this.cbValores.Name = "cbValores";
            this.cbValores.Size = new System.Drawing.Size(284, 19);
            this.cbValores.TabIndex = 0;
            // 
            // lbPesquisa
            // 
            this.lbPesquisa.AutoSize = true;
            this.lbPesquisa.Location = new System.Drawing.Point(3, 4);
            this.lbPesquisa.Name = "lbPesquisa";
            this.lbPesquisa.Size = new System.Drawing.Size(74, 13);
            this.lbPesquisa.TabIndex = 3;
            this.lbPesquisa.Tag = "0030";
            this.lbPesquisa.Text = "PesquisaXXX:";
            // 
            // ListaValoresCustomControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbPesquisa);
            this.Controls.Add(this.cbValores);
            this.Name = "ListaValoresCustomControl";
            this.Size = new System.Drawing.Size(394, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.ComboBox cbValores;
        public System.Windows.Forms.Label lbPesquisa;
        System.ComponentModel.IContainer FComponents = null;        
    }
}
