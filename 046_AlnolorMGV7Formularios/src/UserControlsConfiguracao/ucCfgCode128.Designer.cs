namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    partial class ucCfgCode128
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbCamposCode128 = new System.Windows.Forms.GroupBox();
            this.lbCamposDisponiveis = new System.Windows.Forms.ListBox();
            this.btnAdicionarCampo = new System.Windows.Forms.Button();
            this.btnRemoverCampo = new System.Windows.Forms.Button();
            this.lbCamposAdicionados = new System.Windows.Forms.ListBox();
            this.btnMoverCampoAcima = new System.Windows.Forms.Button();
            this.btnMoverCampoAbaixo = new System.Windows.Forms.Button();
            this.lblDigitoPersonalizavel = new System.Windows.Forms.Label();
            this.cbDigitoPersonalizavel = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.gbCamposCode128.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCamposCode128
            // 
            this.gbCamposCode128.Controls.Add(this.lbCamposDisponiveis);
            this.gbCamposCode128.Controls.Add(this.btnAdicionarCampo);
            this.gbCamposCode128.Controls.Add(this.btnRemoverCampo);
            this.gbCamposCode128.Controls.Add(this.lbCamposAdicionados);
            this.gbCamposCode128.Controls.Add(this.btnMoverCampoAcima);
            this.gbCamposCode128.Controls.Add(this.btnMoverCampoAbaixo);
            this.gbCamposCode128.Controls.Add(this.lblDigitoPersonalizavel);
            this.gbCamposCode128.Controls.Add(this.cbDigitoPersonalizavel);
            this.gbCamposCode128.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCamposCode128.Location = new System.Drawing.Point(0, 0);
            this.gbCamposCode128.Name = "gbCamposCode128";
            this.gbCamposCode128.Size = new System.Drawing.Size(540, 155);
            this.gbCamposCode128.TabIndex = 0;
            this.gbCamposCode128.TabStop = false;
            this.gbCamposCode128.Text = "Campos do Code128";
            // 
            // lbCamposDisponiveis
            // 
            this.lbCamposDisponiveis.FormattingEnabled = true;
            this.lbCamposDisponiveis.Location = new System.Drawing.Point(6, 19);
            this.lbCamposDisponiveis.Name = "lbCamposDisponiveis";
            this.lbCamposDisponiveis.Size = new System.Drawing.Size(200, 121);
            this.lbCamposDisponiveis.TabIndex = 0;
            // 
            // btnAdicionarCampo
            // 
            this.btnAdicionarCampo.Location = new System.Drawing.Point(212, 40);
            this.btnAdicionarCampo.Name = "btnAdicionarCampo";
            this.btnAdicionarCampo.Size = new System.Drawing.Size(40, 25);
            this.btnAdicionarCampo.TabIndex = 1;
            this.btnAdicionarCampo.Text = ">";
            this.btnAdicionarCampo.UseVisualStyleBackColor = true;
            this.btnAdicionarCampo.Click += new System.EventHandler(this.btnAdicionarCampo_Click);
            // 
            // btnRemoverCampo
            // 
            this.btnRemoverCampo.Location = new System.Drawing.Point(212, 75);
            this.btnRemoverCampo.Name = "btnRemoverCampo";
            this.btnRemoverCampo.Size = new System.Drawing.Size(40, 25);
            this.btnRemoverCampo.TabIndex = 2;
            this.btnRemoverCampo.Text = "<";
            this.btnRemoverCampo.UseVisualStyleBackColor = true;
            this.btnRemoverCampo.Click += new System.EventHandler(this.btnRemoverCampo_Click);
            // 
            // lbCamposAdicionados
            // 
            this.lbCamposAdicionados.FormattingEnabled = true;
            this.lbCamposAdicionados.Location = new System.Drawing.Point(258, 19);
            this.lbCamposAdicionados.Name = "lbCamposAdicionados";
            this.lbCamposAdicionados.Size = new System.Drawing.Size(200, 121);
            this.lbCamposAdicionados.TabIndex = 3;
            // 
            // btnMoverCampoAcima
            // 
            this.btnMoverCampoAcima.Location = new System.Drawing.Point(464, 40);
            this.btnMoverCampoAcima.Name = "btnMoverCampoAcima";
            this.btnMoverCampoAcima.Size = new System.Drawing.Size(65, 25);
            this.btnMoverCampoAcima.TabIndex = 4;
            this.btnMoverCampoAcima.Text = "Acima";
            this.btnMoverCampoAcima.UseVisualStyleBackColor = true;
            this.btnMoverCampoAcima.Click += new System.EventHandler(this.btnMoverCampoAcima_Click);
            // 
            // btnMoverCampoAbaixo
            // 
            this.btnMoverCampoAbaixo.Location = new System.Drawing.Point(464, 75);
            this.btnMoverCampoAbaixo.Name = "btnMoverCampoAbaixo";
            this.btnMoverCampoAbaixo.Size = new System.Drawing.Size(65, 25);
            this.btnMoverCampoAbaixo.TabIndex = 5;
            this.btnMoverCampoAbaixo.Text = "Abaixo";
            this.btnMoverCampoAbaixo.UseVisualStyleBackColor = true;
            this.btnMoverCampoAbaixo.Click += new System.EventHandler(this.btnMoverCampoAbaixo_Click);
            // 
            // lblDigitoPersonalizavel
            // 
            this.lblDigitoPersonalizavel.Location = new System.Drawing.Point(464, 105);
            this.lblDigitoPersonalizavel.Name = "lblDigitoPersonalizavel";
            this.lblDigitoPersonalizavel.Size = new System.Drawing.Size(70, 13);
            this.lblDigitoPersonalizavel.TabIndex = 6;
            this.lblDigitoPersonalizavel.Text = "Dígito personalizável";
            // 
            // cbDigitoPersonalizavel
            // 
            this.cbDigitoPersonalizavel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDigitoPersonalizavel.FormattingEnabled = true;
            this.cbDigitoPersonalizavel.Location = new System.Drawing.Point(464, 121);
            this.cbDigitoPersonalizavel.Name = "cbDigitoPersonalizavel";
            this.cbDigitoPersonalizavel.Size = new System.Drawing.Size(65, 21);
            this.cbDigitoPersonalizavel.TabIndex = 7;
            // 
            // ucCfgCode128
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCamposCode128);
            this.Name = "ucCfgCode128";
            this.Size = new System.Drawing.Size(540, 155);
            this.gbCamposCode128.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbCamposCode128;
        private System.Windows.Forms.ListBox lbCamposDisponiveis;
        private System.Windows.Forms.Button btnAdicionarCampo;
        private System.Windows.Forms.Button btnRemoverCampo;
        private System.Windows.Forms.ListBox lbCamposAdicionados;
        private System.Windows.Forms.Button btnMoverCampoAcima;
        private System.Windows.Forms.Button btnMoverCampoAbaixo;
        private System.Windows.Forms.Label lblDigitoPersonalizavel;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbDigitoPersonalizavel;
    }
}
