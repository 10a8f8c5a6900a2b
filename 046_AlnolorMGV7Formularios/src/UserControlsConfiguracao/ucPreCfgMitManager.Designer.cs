using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    partial class ucPreCfgMitManager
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
            this.gbCfgMitManager = new System.Windows.Forms.GroupBox();
            this.txtEnderecoIP = new System.Windows.Forms.TextBox();
            this.btnSelecionaIP = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblEnderecoIP = new System.Windows.Forms.Label();
            this.ckAtualizaAutomaticamenteMitManager = new System.Windows.Forms.CheckBox();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtPorta = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.inteirosProvedorValidacao1 = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.gbCfgMitManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // gbCfgMitManager
            // 
            this.gbCfgMitManager.Controls.Add(this.txtEnderecoIP);
            this.gbCfgMitManager.Controls.Add(this.txtPorta);
            this.gbCfgMitManager.Controls.Add(this.btnSelecionaIP);
            this.gbCfgMitManager.Controls.Add(this.label1);
            this.gbCfgMitManager.Controls.Add(this.lblEnderecoIP);
            this.gbCfgMitManager.Controls.Add(this.ckAtualizaAutomaticamenteMitManager);
            this.gbCfgMitManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCfgMitManager.Location = new System.Drawing.Point(0, 0);
            this.gbCfgMitManager.Name = "gbCfgMitManager";
            this.gbCfgMitManager.Size = new System.Drawing.Size(494, 80);
            this.gbCfgMitManager.TabIndex = 1;
            this.gbCfgMitManager.TabStop = false;
            // 
            // txtEnderecoIP
            // 
            this.txtEnderecoIP.Location = new System.Drawing.Point(334, 24);
            this.txtEnderecoIP.Name = "txtEnderecoIP";
            this.txtEnderecoIP.Size = new System.Drawing.Size(93, 20);
            this.txtEnderecoIP.TabIndex = 2;
            // 
            // btnSelecionaIP
            // 
            this.btnSelecionaIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelecionaIP.Location = new System.Drawing.Point(445, 25);
            this.btnSelecionaIP.Name = "btnSelecionaIP";
            this.btnSelecionaIP.Size = new System.Drawing.Size(27, 19);
            this.btnSelecionaIP.TabIndex = 3;
            this.btnSelecionaIP.Text = "...";
            this.btnSelecionaIP.UseCompatibleTextRendering = true;
            this.btnSelecionaIP.UseVisualStyleBackColor = false;
            this.btnSelecionaIP.Click += new System.EventHandler(this.btnSelecionaIP_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 4;
            this.label1.Tag = "119016";
            this.label1.Text = "PortaXX";
            // 
            // lblEnderecoIP
            // 
            this.lblEnderecoIP.AutoSize = true;
            this.lblEnderecoIP.Location = new System.Drawing.Point(7, 26);
            this.lblEnderecoIP.Name = "lblEnderecoIP";
            this.lblEnderecoIP.Size = new System.Drawing.Size(80, 13);
            this.lblEnderecoIP.TabIndex = 2;
            this.lblEnderecoIP.Tag = "115035";
            this.lblEnderecoIP.Text = "Endereço IPXX";
            // 
            // ckAtualizaAutomaticamenteMitManager
            // 
            this.ckAtualizaAutomaticamenteMitManager.AutoSize = true;
            this.ckAtualizaAutomaticamenteMitManager.Location = new System.Drawing.Point(6, 0);
            this.ckAtualizaAutomaticamenteMitManager.Name = "ckAtualizaAutomaticamenteMitManager";
            this.ckAtualizaAutomaticamenteMitManager.Size = new System.Drawing.Size(313, 17);
            this.ckAtualizaAutomaticamenteMitManager.TabIndex = 1;
            this.ckAtualizaAutomaticamenteMitManager.Tag = "121014";
            this.ckAtualizaAutomaticamenteMitManager.Text = "Atualiza configurações do MIT Manager automaticamenteXX";
            this.ckAtualizaAutomaticamenteMitManager.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckAtualizaAutomaticamenteMitManager.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.ckAtualizaAutomaticamenteMitManager.UseVisualStyleBackColor = true;
            this.ckAtualizaAutomaticamenteMitManager.CheckedChanged += new System.EventHandler(this.ckAtualizaAutomaticamenteMitManager_CheckedChanged);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // txtPorta
            // 
            this.txtPorta.ControleNavegacao = null;
            this.txtPorta.ExpressaoRegular = "^[0-9]+$";
            this.txtPorta.Location = new System.Drawing.Point(334, 51);
            this.txtPorta.MaxLength = 5;
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Obrigatorio = false;
            this.txtPorta.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtPorta.ProvedorValidacao = null;
            this.txtPorta.Size = new System.Drawing.Size(138, 20);
            this.txtPorta.TabIndex = 4;
            this.txtPorta.TagErro = 0;
            this.txtPorta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPorta.ValidaEmTempoDeDigitacao = false;
            // 
            // ucPreCfgMitManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCfgMitManager);
            this.Name = "ucPreCfgMitManager";
            this.Size = new System.Drawing.Size(494, 80);
            this.Load += new System.EventHandler(this.ucPreCfgMitManager_Load);
            this.gbCfgMitManager.ResumeLayout(false);
            this.gbCfgMitManager.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbCfgMitManager;
        private System.Windows.Forms.Label lblEnderecoIP;
        private System.Windows.Forms.CheckBox ckAtualizaAutomaticamenteMitManager;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSelecionaIP;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao inteirosProvedorValidacao1;
        private ValidacaoTextBox txtPorta;
        private System.Windows.Forms.TextBox txtEnderecoIP;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
    }
}
