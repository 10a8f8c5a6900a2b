namespace Alnolor.MGV7.Formularios.Comuns.GestaoTransacao
{
    partial class frMudaSituacaoTransacao
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbComercializada = new System.Windows.Forms.RadioButton();
            this.rbDescarteGenerico = new System.Windows.Forms.RadioButton();
            this.rbDecartePorVencimento = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.grpSitAtual = new System.Windows.Forms.GroupBox();
            this.lblSituacaoAtual = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1.SuspendLayout();
            this.grpSitAtual.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbComercializada);
            this.groupBox1.Controls.Add(this.rbDescarteGenerico);
            this.groupBox1.Controls.Add(this.rbDecartePorVencimento);
            this.groupBox1.Location = new System.Drawing.Point(26, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(332, 101);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "114232";
            this.groupBox1.Text = "Alterar para situação:XX";
            // 
            // rbComercializada
            // 
            this.rbComercializada.AutoSize = true;
            this.rbComercializada.Location = new System.Drawing.Point(219, 44);
            this.rbComercializada.Name = "rbComercializada";
            this.rbComercializada.Size = new System.Drawing.Size(265, 17);
            this.rbComercializada.TabIndex = 2;
            this.rbComercializada.TabStop = true;
            this.rbComercializada.Text = "ComercializadaXX >>> OPÇÃOnao mais disponível";
            this.rbComercializada.UseVisualStyleBackColor = true;
            this.rbComercializada.Visible = false;
            // 
            // rbDescarteGenerico
            // 
            this.rbDescarteGenerico.AutoSize = true;
            this.rbDescarteGenerico.Location = new System.Drawing.Point(34, 66);
            this.rbDescarteGenerico.Name = "rbDescarteGenerico";
            this.rbDescarteGenerico.Size = new System.Drawing.Size(128, 17);
            this.rbDescarteGenerico.TabIndex = 1;
            this.rbDescarteGenerico.TabStop = true;
            this.rbDescarteGenerico.Text = "Descarte GenéricoXX";
            this.rbDescarteGenerico.UseVisualStyleBackColor = true;
            // 
            // rbDecartePorVencimento
            // 
            this.rbDecartePorVencimento.AutoSize = true;
            this.rbDecartePorVencimento.Location = new System.Drawing.Point(34, 33);
            this.rbDecartePorVencimento.Name = "rbDecartePorVencimento";
            this.rbDecartePorVencimento.Size = new System.Drawing.Size(159, 17);
            this.rbDecartePorVencimento.TabIndex = 0;
            this.rbDecartePorVencimento.TabStop = true;
            this.rbDecartePorVencimento.Text = "Descarte por VencimentoXX";
            this.rbDecartePorVencimento.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.button2.Location = new System.Drawing.Point(85, 185);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 24);
            this.button2.TabIndex = 5;
            this.button2.Tag = "20";
            this.button2.Text = "OKXX";
            this.button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.button1.Location = new System.Drawing.Point(225, 185);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 24);
            this.button1.TabIndex = 4;
            this.button1.Tag = "25";
            this.button1.Text = "SairXX";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // grpSitAtual
            // 
            this.grpSitAtual.Controls.Add(this.lblSituacaoAtual);
            this.grpSitAtual.Location = new System.Drawing.Point(26, 5);
            this.grpSitAtual.Name = "grpSitAtual";
            this.grpSitAtual.Size = new System.Drawing.Size(332, 41);
            this.grpSitAtual.TabIndex = 6;
            this.grpSitAtual.TabStop = false;
            this.grpSitAtual.Tag = "114233";
            this.grpSitAtual.Text = "Situação atual:XX";
            // 
            // lblSituacaoAtual
            // 
            this.lblSituacaoAtual.Location = new System.Drawing.Point(34, 19);
            this.lblSituacaoAtual.Name = "lblSituacaoAtual";
            this.lblSituacaoAtual.Size = new System.Drawing.Size(146, 13);
            this.lblSituacaoAtual.TabIndex = 0;
            this.lblSituacaoAtual.Text = "Situacao atual da transaçãoXX";
            // 
            // frMudaSituacaoTransacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 221);
            this.Controls.Add(this.grpSitAtual);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frMudaSituacaoTransacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "114231 ";
            this.Text = "frMudaSituacaoTransacao";
            this.Load += new System.EventHandler(this.frMudaSituacaoTransacao_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpSitAtual.ResumeLayout(false);
            this.grpSitAtual.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton rbDescarteGenerico;
        private System.Windows.Forms.RadioButton rbDecartePorVencimento;
        private System.Windows.Forms.RadioButton rbComercializada;
        private System.Windows.Forms.GroupBox grpSitAtual;
        private DevExpress.XtraEditors.LabelControl lblSituacaoAtual;
    }
}
