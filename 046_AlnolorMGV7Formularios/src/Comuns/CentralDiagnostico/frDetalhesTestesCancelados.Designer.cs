namespace Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico
{
    partial class frDetalhesTestesCancelados
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frDetalhesTestesCancelados));
            this.label1 = new System.Windows.Forms.Label();
            this.rtbTestesCancelados = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(399, 76);
            this.label1.TabIndex = 0;
            this.label1.Tag = "2002287";
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // rtbTestesCancelados
            // 
            this.rtbTestesCancelados.Enabled = false;
            this.rtbTestesCancelados.Location = new System.Drawing.Point(12, 88);
            this.rtbTestesCancelados.Name = "rtbTestesCancelados";
            this.rtbTestesCancelados.Size = new System.Drawing.Size(399, 347);
            this.rtbTestesCancelados.TabIndex = 1;
            this.rtbTestesCancelados.Text = "";
            // 
            // frDetalhesTestesCancelados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 447);
            this.Controls.Add(this.rtbTestesCancelados);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frDetalhesTestesCancelados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "2002286";
            this.Text = "Testes CanceladosXX";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox rtbTestesCancelados;
    }
}
