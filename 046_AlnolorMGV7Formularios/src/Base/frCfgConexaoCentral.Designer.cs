namespace Alnolor.MGV7.Formularios.Base
{
    partial class frCfgConexaoCentral
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Button btnSair;
        public System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.Label lblServidor;
        private System.Windows.Forms.Label lblBanco;
        public System.Windows.Forms.Button btnConfigDb;
        private System.Windows.Forms.Label lblDescServidor;
        private System.Windows.Forms.Label lblDescBanco;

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
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCfgConexaoCentral));
            this.btnSair = new System.Windows.Forms.Button();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.lblServidor = new System.Windows.Forms.Label();
            this.lblBanco = new System.Windows.Forms.Label();
            this.btnConfigDb = new System.Windows.Forms.Button();
            this.lblDescServidor = new System.Windows.Forms.Label();
            this.lblDescBanco = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSair.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSair.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(244, 101);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 25);
            this.btnSair.TabIndex = 2;
            this.btnSair.Tag = "116006";
            this.btnSair.Text = "SairX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSalvar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.save_16_h;
            this.btnSalvar.Location = new System.Drawing.Point(244, 12);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(80, 25);
            this.btnSalvar.TabIndex = 3;
            this.btnSalvar.Tag = "116005";
            this.btnSalvar.Text = "SalvarXX";
            this.btnSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalvar.UseVisualStyleBackColor = false;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // lblServidor
            // 
            this.lblServidor.AutoSize = true;
            this.lblServidor.Location = new System.Drawing.Point(9, 70);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(63, 13);
            this.lblServidor.TabIndex = 4;
            this.lblServidor.Tag = "116043";
            this.lblServidor.Text = "Servidor:XX";
            // 
            // lblBanco
            // 
            this.lblBanco.AutoSize = true;
            this.lblBanco.Location = new System.Drawing.Point(9, 100);
            this.lblBanco.Name = "lblBanco";
            this.lblBanco.Size = new System.Drawing.Size(55, 13);
            this.lblBanco.TabIndex = 5;
            this.lblBanco.Tag = "116044";
            this.lblBanco.Text = "Banco:XX";
            // 
            // btnConfigDb
            // 
            this.btnConfigDb.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConfigDb.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.database;
            this.btnConfigDb.Location = new System.Drawing.Point(12, 12);
            this.btnConfigDb.Name = "btnConfigDb";
            this.btnConfigDb.Size = new System.Drawing.Size(140, 25);
            this.btnConfigDb.TabIndex = 6;
            this.btnConfigDb.Tag = "116004";
            this.btnConfigDb.Text = "Configurar ConexãoXX";
            this.btnConfigDb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfigDb.UseVisualStyleBackColor = false;
            this.btnConfigDb.Click += new System.EventHandler(this.btnConfigDb_Click);
            // 
            // lblDescServidor
            // 
            this.lblDescServidor.AutoSize = true;
            this.lblDescServidor.Location = new System.Drawing.Point(57, 70);
            this.lblDescServidor.Name = "lblDescServidor";
            this.lblDescServidor.Size = new System.Drawing.Size(63, 13);
            this.lblDescServidor.TabIndex = 7;
            this.lblDescServidor.Tag = "116043";
            this.lblDescServidor.Text = "Servidor:XX";
            // 
            // lblDescBanco
            // 
            this.lblDescBanco.AutoSize = true;
            this.lblDescBanco.Location = new System.Drawing.Point(57, 101);
            this.lblDescBanco.Name = "lblDescBanco";
            this.lblDescBanco.Size = new System.Drawing.Size(57, 13);
            this.lblDescBanco.TabIndex = 8;
            this.lblDescBanco.Tag = "116044";
            this.lblDescBanco.Text = "bancor:XX";
            // 
            // frCfgConexaoCentral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 134);
            this.ControlBox = false;
            this.Controls.Add(this.lblDescBanco);
            this.Controls.Add(this.lblDescServidor);
            this.Controls.Add(this.btnConfigDb);
            this.Controls.Add(this.lblBanco);
            this.Controls.Add(this.lblServidor);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frCfgConexaoCentral";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "116041";
            this.Text = "Configuração do banco central.XX";
            this.Load += new System.EventHandler(this.frCfgConexaoCentral_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
