namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frSelecionarDiasEspecificos
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpSelecaoDias = new System.Windows.Forms.GroupBox();
            this.btnConcluirSelecao = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.flLayoutCheckBox = new System.Windows.Forms.FlowLayoutPanel();
            this.txDataFinal = new System.Windows.Forms.MaskedTextBox();
            this.txDataInicial = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gpSelecaoDias.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpSelecaoDias
            // 
            this.gpSelecaoDias.BackColor = System.Drawing.SystemColors.Control;
            this.gpSelecaoDias.Controls.Add(this.btnConcluirSelecao);
            this.gpSelecaoDias.Controls.Add(this.label5);
            this.gpSelecaoDias.Controls.Add(this.flLayoutCheckBox);
            this.gpSelecaoDias.Controls.Add(this.txDataFinal);
            this.gpSelecaoDias.Controls.Add(this.txDataInicial);
            this.gpSelecaoDias.Controls.Add(this.label4);
            this.gpSelecaoDias.Controls.Add(this.label3);
            this.gpSelecaoDias.Location = new System.Drawing.Point(5, 5);
            this.gpSelecaoDias.Margin = new System.Windows.Forms.Padding(4);
            this.gpSelecaoDias.Name = "gpSelecaoDias";
            this.gpSelecaoDias.Padding = new System.Windows.Forms.Padding(4);
            this.gpSelecaoDias.Size = new System.Drawing.Size(622, 188);
            this.gpSelecaoDias.TabIndex = 10072;
            this.gpSelecaoDias.TabStop = false;
            this.gpSelecaoDias.Tag = "0017502";
            this.gpSelecaoDias.Text = "Dias EspecificosXX";
            // 
            // btnConcluirSelecao
            // 
            this.btnConcluirSelecao.Location = new System.Drawing.Point(472, 152);
            this.btnConcluirSelecao.Name = "btnConcluirSelecao";
            this.btnConcluirSelecao.Size = new System.Drawing.Size(143, 28);
            this.btnConcluirSelecao.TabIndex = 10078;
            this.btnConcluirSelecao.Tag = "0017503";
            this.btnConcluirSelecao.Text = "Concluir SelecaoXX";
            this.btnConcluirSelecao.UseVisualStyleBackColor = true;
            this.btnConcluirSelecao.Click += new System.EventHandler(this.btnConcluirSelecao_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 19);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 16);
            this.label5.TabIndex = 10077;
            this.label5.Tag = "116781";
            this.label5.Text = "Dia(s) da SemanaXX";
            // 
            // flLayoutCheckBox
            // 
            this.flLayoutCheckBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.flLayoutCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flLayoutCheckBox.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flLayoutCheckBox.Location = new System.Drawing.Point(8, 39);
            this.flLayoutCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.flLayoutCheckBox.Name = "flLayoutCheckBox";
            this.flLayoutCheckBox.Size = new System.Drawing.Size(606, 82);
            this.flLayoutCheckBox.TabIndex = 10076;
            // 
            // txDataFinal
            // 
            this.txDataFinal.Location = new System.Drawing.Point(147, 158);
            this.txDataFinal.Margin = new System.Windows.Forms.Padding(4);
            this.txDataFinal.Mask = "00/00/0000";
            this.txDataFinal.Name = "txDataFinal";
            this.txDataFinal.Size = new System.Drawing.Size(116, 22);
            this.txDataFinal.TabIndex = 10075;
            this.txDataFinal.ValidatingType = typeof(System.DateTime);
            // 
            // txDataInicial
            // 
            this.txDataInicial.Location = new System.Drawing.Point(12, 158);
            this.txDataInicial.Margin = new System.Windows.Forms.Padding(4);
            this.txDataInicial.Mask = "00/00/0000";
            this.txDataInicial.Name = "txDataInicial";
            this.txDataInicial.Size = new System.Drawing.Size(117, 22);
            this.txDataInicial.TabIndex = 10074;
            this.txDataInicial.ValidatingType = typeof(System.DateTime);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(145, 138);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 16);
            this.label4.TabIndex = 10073;
            this.label4.Tag = "116779";
            this.label4.Text = "Data FinalXX";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 138);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 16);
            this.label3.TabIndex = 10071;
            this.label3.Tag = "116778";
            this.label3.Text = "Data InicialXX";
            // 
            // frSelecionarDiasEspecificos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(632, 197);
            this.Controls.Add(this.gpSelecaoDias);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frSelecionarDiasEspecificos";
            this.Text = "frSelecionarDiasEspecificos";
            this.Load += new System.EventHandler(this.frSelecionarDiasEspecificos_Load);
            this.gpSelecaoDias.ResumeLayout(false);
            this.gpSelecaoDias.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpSelecaoDias;
        private System.Windows.Forms.FlowLayoutPanel flLayoutCheckBox;
        private System.Windows.Forms.MaskedTextBox txDataFinal;
        private System.Windows.Forms.MaskedTextBox txDataInicial;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnConcluirSelecao;
        private System.Windows.Forms.Label label5;
    }
}
