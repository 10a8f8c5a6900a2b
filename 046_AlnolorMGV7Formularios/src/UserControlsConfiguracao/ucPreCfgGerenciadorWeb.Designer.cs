namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
  partial class ucPreCfgGerenciadorWeb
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.gbCfgGerenciadorWeb = new System.Windows.Forms.GroupBox();
            this.txtEnderecoIP = new System.Windows.Forms.TextBox();
            this.btnSelecionaIP = new System.Windows.Forms.Button();
            this.ckAtualizaAutomaticamenteIGePorta = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbCfgGerenciadorWeb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // gbCfgGerenciadorWeb
            // 
            this.gbCfgGerenciadorWeb.Controls.Add(this.txtEnderecoIP);
            this.gbCfgGerenciadorWeb.Controls.Add(this.btnSelecionaIP);
            this.gbCfgGerenciadorWeb.Controls.Add(this.ckAtualizaAutomaticamenteIGePorta);
            this.gbCfgGerenciadorWeb.Controls.Add(this.label1);
            this.gbCfgGerenciadorWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCfgGerenciadorWeb.Location = new System.Drawing.Point(0, 0);
            this.gbCfgGerenciadorWeb.Name = "gbCfgGerenciadorWeb";
            this.gbCfgGerenciadorWeb.Size = new System.Drawing.Size(495, 55);
            this.gbCfgGerenciadorWeb.TabIndex = 0;
            this.gbCfgGerenciadorWeb.TabStop = false;
            // 
            // txtEnderecoIP
            // 
            this.txtEnderecoIP.Location = new System.Drawing.Point(334, 20);
            this.txtEnderecoIP.Name = "txtEnderecoIP";
            this.txtEnderecoIP.Size = new System.Drawing.Size(93, 20);
            this.txtEnderecoIP.TabIndex = 2;
            // 
            // btnSelecionaIP
            // 
            this.btnSelecionaIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelecionaIP.Location = new System.Drawing.Point(445, 20);
            this.btnSelecionaIP.Name = "btnSelecionaIP";
            this.btnSelecionaIP.Size = new System.Drawing.Size(27, 19);
            this.btnSelecionaIP.TabIndex = 3;
            this.btnSelecionaIP.Text = "...";
            this.btnSelecionaIP.UseCompatibleTextRendering = true;
            this.btnSelecionaIP.UseVisualStyleBackColor = false;
            this.btnSelecionaIP.Click += new System.EventHandler(this.btnSelecionaIP_Click);
            // 
            // ckAtualizaAutomaticamenteIGePorta
            // 
            this.ckAtualizaAutomaticamenteIGePorta.AutoSize = true;
            this.ckAtualizaAutomaticamenteIGePorta.Location = new System.Drawing.Point(6, 0);
            this.ckAtualizaAutomaticamenteIGePorta.Name = "ckAtualizaAutomaticamenteIGePorta";
            this.ckAtualizaAutomaticamenteIGePorta.Size = new System.Drawing.Size(241, 17);
            this.ckAtualizaAutomaticamenteIGePorta.TabIndex = 1;
            this.ckAtualizaAutomaticamenteIGePorta.Tag = "121015";
            this.ckAtualizaAutomaticamenteIGePorta.Text = "Atualiza IG nas balanças automaticamenteXX";
            this.ckAtualizaAutomaticamenteIGePorta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckAtualizaAutomaticamenteIGePorta.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.ckAtualizaAutomaticamenteIGePorta.UseVisualStyleBackColor = true;
            this.ckAtualizaAutomaticamenteIGePorta.CheckedChanged += new System.EventHandler(this.ckAtualizaAutomaticamenteIGePorta_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 5;
            this.label1.Tag = "121016";
            this.label1.Text = "Endereço IPXX";
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // ucPreCfgGerenciadorWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCfgGerenciadorWeb);
            this.Name = "ucPreCfgGerenciadorWeb";
            this.Size = new System.Drawing.Size(495, 55);
            this.Load += new System.EventHandler(this.ucPreCfgGerenciadorWeb_Load);
            this.gbCfgGerenciadorWeb.ResumeLayout(false);
            this.gbCfgGerenciadorWeb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox gbCfgGerenciadorWeb;
    private System.Windows.Forms.CheckBox ckAtualizaAutomaticamenteIGePorta;
    private System.Windows.Forms.Button btnSelecionaIP;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ErrorProvider FProvedorErros;
    private System.Windows.Forms.TextBox txtEnderecoIP;
  }
}
