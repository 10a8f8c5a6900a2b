namespace ExemploMultithread
{
    partial class FrPrincipal
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se os recursos gerenciados devem ser descartados; caso contrário, false.</param>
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
            this.cbTipo1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TararBalanca1 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPesoL1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPesoT1 = new System.Windows.Forms.TextBox();
            this.txtIP1 = new System.Windows.Forms.TextBox();
            this.txtTara1 = new System.Windows.Forms.TextBox();
            this.DesconectaBalanca1 = new System.Windows.Forms.Button();
            this.ConectaBalanca1 = new System.Windows.Forms.Button();
            this.txtBruto1 = new System.Windows.Forms.TextBox();
            this.gbBalanca1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSrvHardkey = new System.Windows.Forms.TextBox();
            this.btnInicializa = new System.Windows.Forms.Button();
            this.gbHardkey = new System.Windows.Forms.GroupBox();
            this.gbBalanca2 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbTipo2 = new System.Windows.Forms.ComboBox();
            this.txtTara2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TararBalanca2 = new System.Windows.Forms.Button();
            this.DesconectaBalanca2 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPesoL2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPesoT2 = new System.Windows.Forms.TextBox();
            this.txtIP2 = new System.Windows.Forms.TextBox();
            this.ConectaBalanca2 = new System.Windows.Forms.Button();
            this.txtBruto2 = new System.Windows.Forms.TextBox();
            this.gbBalanca1.SuspendLayout();
            this.gbHardkey.SuspendLayout();
            this.gbBalanca2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbTipo1
            // 
            this.cbTipo1.FormattingEnabled = true;
            this.cbTipo1.Items.AddRange(new object[] {
            "9091-AC / TI 400 / TI500",
            "9096-H",
            "9091-T",
            "9091 WEB "});
            this.cbTipo1.Location = new System.Drawing.Point(100, 46);
            this.cbTipo1.Name = "cbTipo1";
            this.cbTipo1.Size = new System.Drawing.Size(146, 21);
            this.cbTipo1.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label4.Location = new System.Drawing.Point(328, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.TabIndex = 13;
            this.label4.Text = "Líquido";
            // 
            // TararBalanca1
            // 
            this.TararBalanca1.Enabled = false;
            this.TararBalanca1.Location = new System.Drawing.Point(385, 123);
            this.TararBalanca1.Name = "TararBalanca1";
            this.TararBalanca1.Size = new System.Drawing.Size(75, 23);
            this.TararBalanca1.TabIndex = 6;
            this.TararBalanca1.Text = "Tarar";
            this.TararBalanca1.UseVisualStyleBackColor = true;
            this.TararBalanca1.Click += new System.EventHandler(this.TararBalanca1_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(340, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Bruto";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label6.Location = new System.Drawing.Point(347, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 20);
            this.label6.TabIndex = 11;
            this.label6.Text = "Tara";
            // 
            // txtPesoL1
            // 
            this.txtPesoL1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPesoL1.ForeColor = System.Drawing.Color.Navy;
            this.txtPesoL1.Location = new System.Drawing.Point(403, 79);
            this.txtPesoL1.Name = "txtPesoL1";
            this.txtPesoL1.ReadOnly = true;
            this.txtPesoL1.Size = new System.Drawing.Size(138, 26);
            this.txtPesoL1.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "IP Balança:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPesoT1
            // 
            this.txtPesoT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPesoT1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.txtPesoT1.Location = new System.Drawing.Point(403, 47);
            this.txtPesoT1.Name = "txtPesoT1";
            this.txtPesoT1.ReadOnly = true;
            this.txtPesoT1.Size = new System.Drawing.Size(138, 26);
            this.txtPesoT1.TabIndex = 9;
            // 
            // txtIP1
            // 
            this.txtIP1.Location = new System.Drawing.Point(99, 18);
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.Size = new System.Drawing.Size(147, 20);
            this.txtIP1.TabIndex = 1;
            // 
            // txtTara1
            // 
            this.txtTara1.Enabled = false;
            this.txtTara1.Location = new System.Drawing.Point(466, 123);
            this.txtTara1.Name = "txtTara1";
            this.txtTara1.Size = new System.Drawing.Size(75, 20);
            this.txtTara1.TabIndex = 5;
            // 
            // DesconectaBalanca1
            // 
            this.DesconectaBalanca1.Enabled = false;
            this.DesconectaBalanca1.Location = new System.Drawing.Point(252, 50);
            this.DesconectaBalanca1.Name = "DesconectaBalanca1";
            this.DesconectaBalanca1.Size = new System.Drawing.Size(75, 23);
            this.DesconectaBalanca1.TabIndex = 4;
            this.DesconectaBalanca1.Text = "Desconectar";
            this.DesconectaBalanca1.UseVisualStyleBackColor = true;
            this.DesconectaBalanca1.Click += new System.EventHandler(this.DesconectaBalanca1_Click);
            // 
            // ConectaBalanca1
            // 
            this.ConectaBalanca1.Location = new System.Drawing.Point(252, 15);
            this.ConectaBalanca1.Name = "ConectaBalanca1";
            this.ConectaBalanca1.Size = new System.Drawing.Size(75, 23);
            this.ConectaBalanca1.TabIndex = 3;
            this.ConectaBalanca1.Text = "Conectar";
            this.ConectaBalanca1.UseVisualStyleBackColor = true;
            this.ConectaBalanca1.Click += new System.EventHandler(this.ConectaBalanca1_Click);
            // 
            // txtBruto1
            // 
            this.txtBruto1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBruto1.Location = new System.Drawing.Point(403, 18);
            this.txtBruto1.Name = "txtBruto1";
            this.txtBruto1.ReadOnly = true;
            this.txtBruto1.Size = new System.Drawing.Size(138, 26);
            this.txtBruto1.TabIndex = 8;
            // 
            // gbBalanca1
            // 
            this.gbBalanca1.Controls.Add(this.label10);
            this.gbBalanca1.Controls.Add(this.cbTipo1);
            this.gbBalanca1.Controls.Add(this.txtTara1);
            this.gbBalanca1.Controls.Add(this.label4);
            this.gbBalanca1.Controls.Add(this.TararBalanca1);
            this.gbBalanca1.Controls.Add(this.DesconectaBalanca1);
            this.gbBalanca1.Controls.Add(this.label5);
            this.gbBalanca1.Controls.Add(this.label6);
            this.gbBalanca1.Controls.Add(this.txtPesoL1);
            this.gbBalanca1.Controls.Add(this.label3);
            this.gbBalanca1.Controls.Add(this.txtPesoT1);
            this.gbBalanca1.Controls.Add(this.txtIP1);
            this.gbBalanca1.Controls.Add(this.ConectaBalanca1);
            this.gbBalanca1.Controls.Add(this.txtBruto1);
            this.gbBalanca1.Enabled = false;
            this.gbBalanca1.Location = new System.Drawing.Point(12, 62);
            this.gbBalanca1.Name = "gbBalanca1";
            this.gbBalanca1.Size = new System.Drawing.Size(547, 152);
            this.gbBalanca1.TabIndex = 6;
            this.gbBalanca1.TabStop = false;
            this.gbBalanca1.Text = "Conexão 1:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(48, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 16;
            this.label10.Text = "Modelo:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "IP Servidor Hardkey:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSrvHardkey
            // 
            this.txtSrvHardkey.Location = new System.Drawing.Point(135, 18);
            this.txtSrvHardkey.Name = "txtSrvHardkey";
            this.txtSrvHardkey.Size = new System.Drawing.Size(111, 20);
            this.txtSrvHardkey.TabIndex = 3;
            this.txtSrvHardkey.Text = "127.1.0.0";
            // 
            // btnInicializa
            // 
            this.btnInicializa.Location = new System.Drawing.Point(252, 16);
            this.btnInicializa.Name = "btnInicializa";
            this.btnInicializa.Size = new System.Drawing.Size(75, 23);
            this.btnInicializa.TabIndex = 4;
            this.btnInicializa.Text = "Inicializa";
            this.btnInicializa.UseVisualStyleBackColor = true;
            this.btnInicializa.Click += new System.EventHandler(this.btnInicializa_Click);
            // 
            // gbHardkey
            // 
            this.gbHardkey.Controls.Add(this.label1);
            this.gbHardkey.Controls.Add(this.txtSrvHardkey);
            this.gbHardkey.Controls.Add(this.btnInicializa);
            this.gbHardkey.Location = new System.Drawing.Point(12, 11);
            this.gbHardkey.Name = "gbHardkey";
            this.gbHardkey.Size = new System.Drawing.Size(547, 45);
            this.gbHardkey.TabIndex = 5;
            this.gbHardkey.TabStop = false;
            this.gbHardkey.Text = "Hardkey:";
            // 
            // gbBalanca2
            // 
            this.gbBalanca2.Controls.Add(this.label11);
            this.gbBalanca2.Controls.Add(this.cbTipo2);
            this.gbBalanca2.Controls.Add(this.txtTara2);
            this.gbBalanca2.Controls.Add(this.label2);
            this.gbBalanca2.Controls.Add(this.TararBalanca2);
            this.gbBalanca2.Controls.Add(this.DesconectaBalanca2);
            this.gbBalanca2.Controls.Add(this.label7);
            this.gbBalanca2.Controls.Add(this.label8);
            this.gbBalanca2.Controls.Add(this.txtPesoL2);
            this.gbBalanca2.Controls.Add(this.label9);
            this.gbBalanca2.Controls.Add(this.txtPesoT2);
            this.gbBalanca2.Controls.Add(this.txtIP2);
            this.gbBalanca2.Controls.Add(this.ConectaBalanca2);
            this.gbBalanca2.Controls.Add(this.txtBruto2);
            this.gbBalanca2.Enabled = false;
            this.gbBalanca2.Location = new System.Drawing.Point(12, 241);
            this.gbBalanca2.Name = "gbBalanca2";
            this.gbBalanca2.Size = new System.Drawing.Size(547, 152);
            this.gbBalanca2.TabIndex = 7;
            this.gbBalanca2.TabStop = false;
            this.gbBalanca2.Text = "Conexão 2:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(48, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 13);
            this.label11.TabIndex = 17;
            this.label11.Text = "Modelo:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbTipo2
            // 
            this.cbTipo2.FormattingEnabled = true;
            this.cbTipo2.Items.AddRange(new object[] {
            "9091-AC / TI 400 / TI500",
            "9096-H",
            "9091-T",
            "9091 WEB "});
            this.cbTipo2.Location = new System.Drawing.Point(100, 46);
            this.cbTipo2.Name = "cbTipo2";
            this.cbTipo2.Size = new System.Drawing.Size(146, 21);
            this.cbTipo2.TabIndex = 8;
            // 
            // txtTara2
            // 
            this.txtTara2.Enabled = false;
            this.txtTara2.Location = new System.Drawing.Point(466, 123);
            this.txtTara2.Name = "txtTara2";
            this.txtTara2.Size = new System.Drawing.Size(75, 20);
            this.txtTara2.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label2.Location = new System.Drawing.Point(328, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 13;
            this.label2.Text = "Líquido";
            // 
            // TararBalanca2
            // 
            this.TararBalanca2.Enabled = false;
            this.TararBalanca2.Location = new System.Drawing.Point(385, 123);
            this.TararBalanca2.Name = "TararBalanca2";
            this.TararBalanca2.Size = new System.Drawing.Size(75, 23);
            this.TararBalanca2.TabIndex = 12;
            this.TararBalanca2.Text = "Tarar";
            this.TararBalanca2.UseVisualStyleBackColor = true;
            this.TararBalanca2.Click += new System.EventHandler(this.TararBalanca2_Click);
            // 
            // DesconectaBalanca2
            // 
            this.DesconectaBalanca2.Enabled = false;
            this.DesconectaBalanca2.Location = new System.Drawing.Point(252, 39);
            this.DesconectaBalanca2.Name = "DesconectaBalanca2";
            this.DesconectaBalanca2.Size = new System.Drawing.Size(75, 23);
            this.DesconectaBalanca2.TabIndex = 10;
            this.DesconectaBalanca2.Text = "Desconectar";
            this.DesconectaBalanca2.UseVisualStyleBackColor = true;
            this.DesconectaBalanca2.Click += new System.EventHandler(this.DesconectaBalanca2_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(340, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "Bruto";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label8.Location = new System.Drawing.Point(347, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 20);
            this.label8.TabIndex = 11;
            this.label8.Text = "Tara";
            // 
            // txtPesoL2
            // 
            this.txtPesoL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPesoL2.ForeColor = System.Drawing.Color.Navy;
            this.txtPesoL2.Location = new System.Drawing.Point(403, 79);
            this.txtPesoL2.Name = "txtPesoL2";
            this.txtPesoL2.ReadOnly = true;
            this.txtPesoL2.Size = new System.Drawing.Size(138, 26);
            this.txtPesoL2.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(31, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "IP Balança:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPesoT2
            // 
            this.txtPesoT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPesoT2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.txtPesoT2.Location = new System.Drawing.Point(403, 47);
            this.txtPesoT2.Name = "txtPesoT2";
            this.txtPesoT2.ReadOnly = true;
            this.txtPesoT2.Size = new System.Drawing.Size(138, 26);
            this.txtPesoT2.TabIndex = 9;
            // 
            // txtIP2
            // 
            this.txtIP2.Location = new System.Drawing.Point(99, 18);
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.Size = new System.Drawing.Size(147, 20);
            this.txtIP2.TabIndex = 7;
            // 
            // ConectaBalanca2
            // 
            this.ConectaBalanca2.Location = new System.Drawing.Point(252, 15);
            this.ConectaBalanca2.Name = "ConectaBalanca2";
            this.ConectaBalanca2.Size = new System.Drawing.Size(75, 23);
            this.ConectaBalanca2.TabIndex = 9;
            this.ConectaBalanca2.Text = "Conectar";
            this.ConectaBalanca2.UseVisualStyleBackColor = true;
            this.ConectaBalanca2.Click += new System.EventHandler(this.ConectaBalanca2_Click);
            // 
            // txtBruto2
            // 
            this.txtBruto2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBruto2.Location = new System.Drawing.Point(403, 18);
            this.txtBruto2.Name = "txtBruto2";
            this.txtBruto2.ReadOnly = true;
            this.txtBruto2.Size = new System.Drawing.Size(138, 26);
            this.txtBruto2.TabIndex = 8;
            // 
            // FrPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(574, 396);
            this.Controls.Add(this.gbBalanca2);
            this.Controls.Add(this.gbBalanca1);
            this.Controls.Add(this.gbHardkey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrPrincipal";
            this.Text = "Programa exemplo de comunicação Multithread  do PCLink7";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrPrincipal_FormClosing);
            this.gbBalanca1.ResumeLayout(false);
            this.gbBalanca1.PerformLayout();
            this.gbHardkey.ResumeLayout(false);
            this.gbHardkey.PerformLayout();
            this.gbBalanca2.ResumeLayout(false);
            this.gbBalanca2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbTipo1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button TararBalanca1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPesoL1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPesoT1;
        private System.Windows.Forms.TextBox txtIP1;
        private System.Windows.Forms.TextBox txtTara1;
        private System.Windows.Forms.Button DesconectaBalanca1;
        private System.Windows.Forms.Button ConectaBalanca1;
        private System.Windows.Forms.TextBox txtBruto1;
        private System.Windows.Forms.GroupBox gbBalanca1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSrvHardkey;
        private System.Windows.Forms.Button btnInicializa;
        private System.Windows.Forms.GroupBox gbHardkey;
        private System.Windows.Forms.GroupBox gbBalanca2;
        private System.Windows.Forms.ComboBox cbTipo2;
        private System.Windows.Forms.TextBox txtTara2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button TararBalanca2;
        private System.Windows.Forms.Button DesconectaBalanca2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPesoL2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPesoT2;
        private System.Windows.Forms.TextBox txtIP2;
        private System.Windows.Forms.Button ConectaBalanca2;
        private System.Windows.Forms.TextBox txtBruto2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
    }
}
