namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frConsultarEstadoImportacao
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
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frConsultarEstadoImportacao));
            this.ucImportacao = new ucImportacao();
            this.dataGridViewProgressColumn1 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.dataGridViewProgressColumn2 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.dataGridViewProgressColumn3 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.dataGridViewProgressColumn4 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.SuspendLayout();
            // 
            // ucImportacao
            // 
            this.ucImportacao.Location = new System.Drawing.Point(7, 10);
            this.ucImportacao.LojaSelecionada = "";
            this.ucImportacao.Name = "ucImportacao";
            this.ucImportacao.Size = new System.Drawing.Size(780, 185);
            this.ucImportacao.TabIndex = 0;
            this.ucImportacao.UnicaLoja = false;
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn1.DataPropertyName = "ProgressoParcial";
            this.dataGridViewProgressColumn1.HeaderText = "Progresso Parcial";
            this.dataGridViewProgressColumn1.MinimumWidth = 150;
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            this.dataGridViewProgressColumn1.Width = 150;
            // 
            // dataGridViewProgressColumn2
            // 
            this.dataGridViewProgressColumn2.DataPropertyName = "ProgressoTotal";
            this.dataGridViewProgressColumn2.HeaderText = "Progresso Total";
            this.dataGridViewProgressColumn2.MinimumWidth = 150;
            this.dataGridViewProgressColumn2.Name = "dataGridViewProgressColumn2";
            this.dataGridViewProgressColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProgressColumn2.Width = 196;
            // 
            // dataGridViewProgressColumn3
            // 
            this.dataGridViewProgressColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn3.DataPropertyName = "ProgressoParcial";
            this.dataGridViewProgressColumn3.HeaderText = "Progresso Parcial";
            this.dataGridViewProgressColumn3.MinimumWidth = 150;
            this.dataGridViewProgressColumn3.Name = "dataGridViewProgressColumn3";
            this.dataGridViewProgressColumn3.ReadOnly = true;
            this.dataGridViewProgressColumn3.Width = 150;
            // 
            // dataGridViewProgressColumn4
            // 
            this.dataGridViewProgressColumn4.DataPropertyName = "ProgressoTotal";
            this.dataGridViewProgressColumn4.HeaderText = "Progresso Total";
            this.dataGridViewProgressColumn4.MinimumWidth = 150;
            this.dataGridViewProgressColumn4.Name = "dataGridViewProgressColumn4";
            this.dataGridViewProgressColumn4.ReadOnly = true;
            this.dataGridViewProgressColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProgressColumn4.Width = 196;
            // 
            // frConsultarEstadoImportacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 205);
            this.Controls.Add(this.ucImportacao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frConsultarEstadoImportacao";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "116650";
            this.Text = "Consulta estado a importaçãoXX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frConsultarEstadoImportacao_FormClosing);
            this.Load += new System.EventHandler(this.frConsultarEstadoImportacao_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn dataGridViewProgressColumn1;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn dataGridViewProgressColumn2;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn dataGridViewProgressColumn3;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn dataGridViewProgressColumn4;
        private ucImportacao ucImportacao;
    }
}
