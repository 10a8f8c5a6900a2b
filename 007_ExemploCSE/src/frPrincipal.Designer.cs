namespace ExemploCSE
{
    /// <summary>
    /// Classe principal do programa.
    /// </summary>
    partial class frPrincipal
    {
        #region Métodos Visuais//*********************************************

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frPrincipal));
            this.gbHardKey = new System.Windows.Forms.GroupBox();
            this.btnInicializa = new System.Windows.Forms.Button();
            this.txtIpLMP = new System.Windows.Forms.TextBox();
            this.lblIPServidorHardKey = new System.Windows.Forms.Label();
            this.gbBalancaUm = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbCanalD = new System.Windows.Forms.RadioButton();
            this.rbCanalC = new System.Windows.Forms.RadioButton();
            this.rbCanalB = new System.Windows.Forms.RadioButton();
            this.rdCanalA = new System.Windows.Forms.RadioButton();
            this.txtIPFirex = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbBalancaCanalA = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLiquido = new System.Windows.Forms.TextBox();
            this.txtTara = new System.Windows.Forms.TextBox();
            this.txtBruto = new System.Windows.Forms.TextBox();
            this.lblLiquido = new System.Windows.Forms.Label();
            this.lblBruto = new System.Windows.Forms.Label();
            this.lblTara = new System.Windows.Forms.Label();
            this.btnDesconectaBalancaUm = new System.Windows.Forms.Button();
            this.btnConectaBalancaUm = new System.Windows.Forms.Button();
            this.gbHardKey.SuspendLayout();
            this.gbBalancaUm.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbHardKey
            // 
            this.gbHardKey.Controls.Add(this.btnInicializa);
            this.gbHardKey.Controls.Add(this.txtIpLMP);
            this.gbHardKey.Controls.Add(this.lblIPServidorHardKey);
            this.gbHardKey.Location = new System.Drawing.Point(16, 14);
            this.gbHardKey.Margin = new System.Windows.Forms.Padding(4);
            this.gbHardKey.Name = "gbHardKey";
            this.gbHardKey.Padding = new System.Windows.Forms.Padding(4);
            this.gbHardKey.Size = new System.Drawing.Size(777, 63);
            this.gbHardKey.TabIndex = 0;
            this.gbHardKey.TabStop = false;
            this.gbHardKey.Text = "LMP : ";
            // 
            // btnInicializa
            // 
            this.btnInicializa.Location = new System.Drawing.Point(293, 20);
            this.btnInicializa.Margin = new System.Windows.Forms.Padding(4);
            this.btnInicializa.Name = "btnInicializa";
            this.btnInicializa.Size = new System.Drawing.Size(100, 28);
            this.btnInicializa.TabIndex = 2;
            this.btnInicializa.Text = "Inicializa";
            this.btnInicializa.UseVisualStyleBackColor = true;
            this.btnInicializa.Click += new System.EventHandler(this.btnInicializa_Click);
            // 
            // txtIpLMP
            // 
            this.txtIpLMP.Location = new System.Drawing.Point(93, 22);
            this.txtIpLMP.Margin = new System.Windows.Forms.Padding(4);
            this.txtIpLMP.Name = "txtIpLMP";
            this.txtIpLMP.Size = new System.Drawing.Size(147, 22);
            this.txtIpLMP.TabIndex = 1;
            // 
            // lblIPServidorHardKey
            // 
            this.lblIPServidorHardKey.AutoSize = true;
            this.lblIPServidorHardKey.Location = new System.Drawing.Point(19, 26);
            this.lblIPServidorHardKey.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIPServidorHardKey.Name = "lblIPServidorHardKey";
            this.lblIPServidorHardKey.Size = new System.Drawing.Size(22, 16);
            this.lblIPServidorHardKey.TabIndex = 0;
            this.lblIPServidorHardKey.Text = "IP:";
            this.lblIPServidorHardKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbBalancaUm
            // 
            this.gbBalancaUm.Controls.Add(this.groupBox8);
            this.gbBalancaUm.Controls.Add(this.txtLiquido);
            this.gbBalancaUm.Controls.Add(this.txtTara);
            this.gbBalancaUm.Controls.Add(this.txtBruto);
            this.gbBalancaUm.Controls.Add(this.lblLiquido);
            this.gbBalancaUm.Controls.Add(this.lblBruto);
            this.gbBalancaUm.Controls.Add(this.lblTara);
            this.gbBalancaUm.Controls.Add(this.btnDesconectaBalancaUm);
            this.gbBalancaUm.Controls.Add(this.btnConectaBalancaUm);
            this.gbBalancaUm.Location = new System.Drawing.Point(16, 84);
            this.gbBalancaUm.Margin = new System.Windows.Forms.Padding(4);
            this.gbBalancaUm.Name = "gbBalancaUm";
            this.gbBalancaUm.Padding = new System.Windows.Forms.Padding(4);
            this.gbBalancaUm.Size = new System.Drawing.Size(777, 375);
            this.gbBalancaUm.TabIndex = 1;
            this.gbBalancaUm.TabStop = false;
            this.gbBalancaUm.Text = "Conexão 1 :";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox1);
            this.groupBox8.Controls.Add(this.txtIPFirex);
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Controls.Add(this.groupBox6);
            this.groupBox8.Location = new System.Drawing.Point(8, 22);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox8.Size = new System.Drawing.Size(345, 343);
            this.groupBox8.TabIndex = 12;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Configuração da Firex";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbCanalD);
            this.groupBox1.Controls.Add(this.rbCanalC);
            this.groupBox1.Controls.Add(this.rbCanalB);
            this.groupBox1.Controls.Add(this.rdCanalA);
            this.groupBox1.Location = new System.Drawing.Point(5, 198);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(332, 138);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Canais: ";
            // 
            // rbCanalD
            // 
            this.rbCanalD.AutoSize = true;
            this.rbCanalD.Enabled = false;
            this.rbCanalD.Location = new System.Drawing.Point(15, 110);
            this.rbCanalD.Margin = new System.Windows.Forms.Padding(4);
            this.rbCanalD.Name = "rbCanalD";
            this.rbCanalD.Size = new System.Drawing.Size(76, 20);
            this.rbCanalD.TabIndex = 3;
            this.rbCanalD.TabStop = true;
            this.rbCanalD.Text = "Canal D";
            this.rbCanalD.UseVisualStyleBackColor = true;
            this.rbCanalD.CheckedChanged += new System.EventHandler(this.rbCanalD_CheckedChanged);
            // 
            // rbCanalC
            // 
            this.rbCanalC.AutoSize = true;
            this.rbCanalC.Enabled = false;
            this.rbCanalC.Location = new System.Drawing.Point(15, 81);
            this.rbCanalC.Margin = new System.Windows.Forms.Padding(4);
            this.rbCanalC.Name = "rbCanalC";
            this.rbCanalC.Size = new System.Drawing.Size(75, 20);
            this.rbCanalC.TabIndex = 2;
            this.rbCanalC.TabStop = true;
            this.rbCanalC.Text = "Canal C";
            this.rbCanalC.UseVisualStyleBackColor = true;
            this.rbCanalC.CheckedChanged += new System.EventHandler(this.rbCanalC_CheckedChanged);
            // 
            // rbCanalB
            // 
            this.rbCanalB.AutoSize = true;
            this.rbCanalB.Enabled = false;
            this.rbCanalB.Location = new System.Drawing.Point(15, 53);
            this.rbCanalB.Margin = new System.Windows.Forms.Padding(4);
            this.rbCanalB.Name = "rbCanalB";
            this.rbCanalB.Size = new System.Drawing.Size(75, 20);
            this.rbCanalB.TabIndex = 1;
            this.rbCanalB.TabStop = true;
            this.rbCanalB.Text = "Canal B";
            this.rbCanalB.UseVisualStyleBackColor = true;
            this.rbCanalB.CheckedChanged += new System.EventHandler(this.rbCanalB_CheckedChanged);
            // 
            // rdCanalA
            // 
            this.rdCanalA.AutoSize = true;
            this.rdCanalA.Enabled = false;
            this.rdCanalA.Location = new System.Drawing.Point(15, 25);
            this.rdCanalA.Margin = new System.Windows.Forms.Padding(4);
            this.rdCanalA.Name = "rdCanalA";
            this.rdCanalA.Size = new System.Drawing.Size(75, 20);
            this.rdCanalA.TabIndex = 0;
            this.rdCanalA.TabStop = true;
            this.rdCanalA.Text = "Canal A";
            this.rdCanalA.UseVisualStyleBackColor = true;
            this.rdCanalA.CheckedChanged += new System.EventHandler(this.rdCanalA_CheckedChanged);
            // 
            // txtIPFirex
            // 
            this.txtIPFirex.Enabled = false;
            this.txtIPFirex.Location = new System.Drawing.Point(16, 57);
            this.txtIPFirex.Margin = new System.Windows.Forms.Padding(4);
            this.txtIPFirex.Name = "txtIPFirex";
            this.txtIPFirex.Size = new System.Drawing.Size(307, 22);
            this.txtIPFirex.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 36);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(238, 16);
            this.label7.TabIndex = 13;
            this.label7.Text = "IP da Firex/CSE-488/CSE-111/CSE-222";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbBalancaCanalA);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Location = new System.Drawing.Point(5, 87);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox6.Size = new System.Drawing.Size(331, 102);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Canal da Firex/CSE-488/CSE-111/CSE-222";
            // 
            // cbBalancaCanalA
            // 
            this.cbBalancaCanalA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBalancaCanalA.Enabled = false;
            this.cbBalancaCanalA.FormattingEnabled = true;
            this.cbBalancaCanalA.Items.AddRange(new object[] {
            "B9091_9097_8132_8530,",
            "Ohaus,",
            "Challenger_MSI3360,",
            "MSI6260,",
            "IND560_IND780,",
            "BCS21,",
            "PRI_LAB"});
            this.cbBalancaCanalA.Location = new System.Drawing.Point(9, 54);
            this.cbBalancaCanalA.Margin = new System.Windows.Forms.Padding(4);
            this.cbBalancaCanalA.Name = "cbBalancaCanalA";
            this.cbBalancaCanalA.Size = new System.Drawing.Size(217, 24);
            this.cbBalancaCanalA.TabIndex = 3;
            this.cbBalancaCanalA.SelectedIndexChanged += new System.EventHandler(this.cbBalancaCanalA_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 33);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Modelo da Balança";
            // 
            // txtLiquido
            // 
            this.txtLiquido.BackColor = System.Drawing.SystemColors.Control;
            this.txtLiquido.Enabled = false;
            this.txtLiquido.Location = new System.Drawing.Point(568, 105);
            this.txtLiquido.Margin = new System.Windows.Forms.Padding(4);
            this.txtLiquido.Name = "txtLiquido";
            this.txtLiquido.ReadOnly = true;
            this.txtLiquido.Size = new System.Drawing.Size(183, 22);
            this.txtLiquido.TabIndex = 19;
            // 
            // txtTara
            // 
            this.txtTara.BackColor = System.Drawing.SystemColors.Control;
            this.txtTara.Enabled = false;
            this.txtTara.Location = new System.Drawing.Point(568, 63);
            this.txtTara.Margin = new System.Windows.Forms.Padding(4);
            this.txtTara.Name = "txtTara";
            this.txtTara.ReadOnly = true;
            this.txtTara.Size = new System.Drawing.Size(183, 22);
            this.txtTara.TabIndex = 18;
            // 
            // txtBruto
            // 
            this.txtBruto.BackColor = System.Drawing.SystemColors.Control;
            this.txtBruto.Enabled = false;
            this.txtBruto.Location = new System.Drawing.Point(568, 23);
            this.txtBruto.Margin = new System.Windows.Forms.Padding(4);
            this.txtBruto.Name = "txtBruto";
            this.txtBruto.ReadOnly = true;
            this.txtBruto.Size = new System.Drawing.Size(183, 22);
            this.txtBruto.TabIndex = 17;
            // 
            // lblLiquido
            // 
            this.lblLiquido.AutoSize = true;
            this.lblLiquido.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.lblLiquido.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblLiquido.Location = new System.Drawing.Point(468, 102);
            this.lblLiquido.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLiquido.Name = "lblLiquido";
            this.lblLiquido.Size = new System.Drawing.Size(75, 25);
            this.lblLiquido.TabIndex = 16;
            this.lblLiquido.Text = "Líquido";
            // 
            // lblBruto
            // 
            this.lblBruto.AutoSize = true;
            this.lblBruto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.lblBruto.Location = new System.Drawing.Point(484, 27);
            this.lblBruto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBruto.Name = "lblBruto";
            this.lblBruto.Size = new System.Drawing.Size(58, 25);
            this.lblBruto.TabIndex = 15;
            this.lblBruto.Text = "Bruto";
            // 
            // lblTara
            // 
            this.lblTara.AutoSize = true;
            this.lblTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.lblTara.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTara.Location = new System.Drawing.Point(493, 63);
            this.lblTara.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTara.Name = "lblTara";
            this.lblTara.Size = new System.Drawing.Size(53, 25);
            this.lblTara.TabIndex = 14;
            this.lblTara.Text = "Tara";
            // 
            // btnDesconectaBalancaUm
            // 
            this.btnDesconectaBalancaUm.Enabled = false;
            this.btnDesconectaBalancaUm.Location = new System.Drawing.Point(368, 57);
            this.btnDesconectaBalancaUm.Margin = new System.Windows.Forms.Padding(4);
            this.btnDesconectaBalancaUm.Name = "btnDesconectaBalancaUm";
            this.btnDesconectaBalancaUm.Size = new System.Drawing.Size(100, 28);
            this.btnDesconectaBalancaUm.TabIndex = 5;
            this.btnDesconectaBalancaUm.Text = "Desconectar";
            this.btnDesconectaBalancaUm.UseVisualStyleBackColor = true;
            this.btnDesconectaBalancaUm.Click += new System.EventHandler(this.btnDesconectaBalancaUm_Click);
            // 
            // btnConectaBalancaUm
            // 
            this.btnConectaBalancaUm.Enabled = false;
            this.btnConectaBalancaUm.Location = new System.Drawing.Point(367, 20);
            this.btnConectaBalancaUm.Margin = new System.Windows.Forms.Padding(4);
            this.btnConectaBalancaUm.Name = "btnConectaBalancaUm";
            this.btnConectaBalancaUm.Size = new System.Drawing.Size(100, 28);
            this.btnConectaBalancaUm.TabIndex = 4;
            this.btnConectaBalancaUm.Text = "Conectar";
            this.btnConectaBalancaUm.UseVisualStyleBackColor = true;
            this.btnConectaBalancaUm.Click += new System.EventHandler(this.btnConectaBalancaUm_Click);
            // 
            // frPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(807, 476);
            this.Controls.Add(this.gbBalancaUm);
            this.Controls.Add(this.gbHardKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // The form icon came from the designer .resx, which is not in the tree; the default icon is used.
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frPrincipal";
            this.Text = "Programa exemplo de comunicação CSE  do PCLink7";
            this.gbHardKey.ResumeLayout(false);
            this.gbHardKey.PerformLayout();
            this.gbBalancaUm.ResumeLayout(false);
            this.gbBalancaUm.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Controles

        #region LMP

        // Group box
        private System.Windows.Forms.GroupBox gbHardKey;

        // Label's e TextBox's
        private System.Windows.Forms.Label lblIPServidorHardKey;
        private System.Windows.Forms.TextBox txtIpLMP;

        // Button's
        private System.Windows.Forms.Button btnInicializa;

        #endregion

        #region Controles da Balança 1

        // Group box
        private System.Windows.Forms.GroupBox gbBalancaUm;

        // Button's
        private System.Windows.Forms.Button btnConectaBalancaUm;
        private System.Windows.Forms.Button btnDesconectaBalancaUm;

        // Label's
        private System.Windows.Forms.Label lblLiquido;
        private System.Windows.Forms.Label lblBruto;
        private System.Windows.Forms.Label lblTara;

        // TextBox's: Pesos
        private System.Windows.Forms.TextBox txtBruto;
        private System.Windows.Forms.TextBox txtTara;
        private System.Windows.Forms.TextBox txtLiquido;

        // Configuração do Firex
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtIPFirex;
        private System.Windows.Forms.Label label7;


        // Canal do CSE
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cbBalancaCanalA;
        private System.Windows.Forms.Label label5;

        // Botões serie
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbCanalD;
        private System.Windows.Forms.RadioButton rbCanalC;
        private System.Windows.Forms.RadioButton rbCanalB;
        private System.Windows.Forms.RadioButton rdCanalA;

        #endregion

        #endregion
    }
}
