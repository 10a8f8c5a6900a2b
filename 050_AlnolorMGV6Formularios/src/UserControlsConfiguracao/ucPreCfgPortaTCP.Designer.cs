namespace Alnolor.MGV6.Formularios.UserControlsConfiguracao
{
    partial class ucPreCfgPortaTCP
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
            this.components = new System.ComponentModel.Container();
            this.gbCfgPortaTCPServer = new System.Windows.Forms.GroupBox();
            this.txtPortaTCP = new System.Windows.Forms.TextBox();
            this.ckAtualizaAutomaticamentePortaTCP = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbCfgPortaTCPServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // gbCfgPortaTCPServer
            // 
            this.gbCfgPortaTCPServer.Controls.Add(this.txtPortaTCP);
            this.gbCfgPortaTCPServer.Controls.Add(this.ckAtualizaAutomaticamentePortaTCP);
            this.gbCfgPortaTCPServer.Controls.Add(this.label1);
            this.gbCfgPortaTCPServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCfgPortaTCPServer.Location = new System.Drawing.Point(0, 0);
            this.gbCfgPortaTCPServer.Name = "gbCfgPortaTCPServer";
            this.gbCfgPortaTCPServer.Size = new System.Drawing.Size(495, 55);
            this.gbCfgPortaTCPServer.TabIndex = 0;
            this.gbCfgPortaTCPServer.TabStop = false;
            // 
            // txtPortaTCP
            // 
            this.txtPortaTCP.Location = new System.Drawing.Point(334, 20);
            this.txtPortaTCP.MaxLength = 5;
            this.txtPortaTCP.Name = "txtPortaTCP";
            this.txtPortaTCP.Size = new System.Drawing.Size(93, 20);
            this.txtPortaTCP.TabIndex = 2;
            this.txtPortaTCP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ckAtualizaAutomaticamentePortaTCP
            // 
            this.ckAtualizaAutomaticamentePortaTCP.AutoSize = true;
            this.ckAtualizaAutomaticamentePortaTCP.Location = new System.Drawing.Point(6, 0);
            this.ckAtualizaAutomaticamentePortaTCP.Name = "ckAtualizaAutomaticamentePortaTCP";
            this.ckAtualizaAutomaticamentePortaTCP.Size = new System.Drawing.Size(313, 17);
            this.ckAtualizaAutomaticamentePortaTCP.TabIndex = 1;
            this.ckAtualizaAutomaticamentePortaTCP.Tag = "115677";
            this.ckAtualizaAutomaticamentePortaTCP.Text = "Atualiza Porta TCP Server nas balanças automaticamenteXX";
            this.ckAtualizaAutomaticamentePortaTCP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckAtualizaAutomaticamentePortaTCP.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.ckAtualizaAutomaticamentePortaTCP.UseVisualStyleBackColor = true;
            this.ckAtualizaAutomaticamentePortaTCP.CheckedChanged += new System.EventHandler(this.ckAtualizaAutomaticamentePortaTCP_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 5;
            this.label1.Tag = "115678";
            this.label1.Text = "Porta TCP ServerXX";
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // ucPreCfgPortaTCP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCfgPortaTCPServer);
            this.Name = "ucPreCfgPortaTCP";
            this.Size = new System.Drawing.Size(495, 55);
            this.gbCfgPortaTCPServer.ResumeLayout(false);
            this.gbCfgPortaTCPServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbCfgPortaTCPServer;
        private System.Windows.Forms.CheckBox ckAtualizaAutomaticamentePortaTCP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private System.Windows.Forms.TextBox txtPortaTCP;
    }
}
