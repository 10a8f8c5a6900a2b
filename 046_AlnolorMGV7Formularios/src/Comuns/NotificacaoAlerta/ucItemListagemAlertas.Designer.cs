namespace Alnolor.MGV7.Formularios.Comuns.NotificacaoAlerta
{
    partial class ucItemListagemAlertas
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

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblData = new System.Windows.Forms.Label();
            this.lblTextoAlerta = new System.Windows.Forms.Label();
            this.pcbIconeCriticidade = new System.Windows.Forms.PictureBox();
            this.btnVisualizarDetalhes = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIconeCriticidade)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.lblData);
            this.panel1.Controls.Add(this.lblTextoAlerta);
            this.panel1.Controls.Add(this.pcbIconeCriticidade);
            this.panel1.Controls.Add(this.btnVisualizarDetalhes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(778, 43);
            this.panel1.TabIndex = 4;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(440, 15);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(155, 13);
            this.lblData.TabIndex = 7;
            this.lblData.Text = "XX/XX/XXXX XX:XX:XX.XXXX";
            // 
            // lblTextoAlerta
            // 
            this.lblTextoAlerta.AutoSize = true;
            this.lblTextoAlerta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextoAlerta.Location = new System.Drawing.Point(52, 13);
            this.lblTextoAlerta.Name = "lblTextoAlerta";
            this.lblTextoAlerta.Size = new System.Drawing.Size(378, 16);
            this.lblTextoAlerta.TabIndex = 6;
            this.lblTextoAlerta.Text = "Eu serei preenchido com o texto da notificação, então não se...";
            this.lblTextoAlerta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pcbIconeCriticidade
            // 
            this.pcbIconeCriticidade.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.informacao600;
            this.pcbIconeCriticidade.InitialImage = null;
            this.pcbIconeCriticidade.Location = new System.Drawing.Point(7, 6);
            this.pcbIconeCriticidade.Name = "pcbIconeCriticidade";
            this.pcbIconeCriticidade.Size = new System.Drawing.Size(30, 30);
            this.pcbIconeCriticidade.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIconeCriticidade.TabIndex = 5;
            this.pcbIconeCriticidade.TabStop = false;
            // 
            // btnVisualizarDetalhes
            // 
            this.btnVisualizarDetalhes.Location = new System.Drawing.Point(622, 6);
            this.btnVisualizarDetalhes.Name = "btnVisualizarDetalhes";
            this.btnVisualizarDetalhes.Size = new System.Drawing.Size(130, 30);
            this.btnVisualizarDetalhes.TabIndex = 4;
            this.btnVisualizarDetalhes.Tag = "2002400";
            this.btnVisualizarDetalhes.Text = "VisualizarXX";
            this.btnVisualizarDetalhes.UseVisualStyleBackColor = true;
            this.btnVisualizarDetalhes.Click += new System.EventHandler(this.btnVisualizarDetalhes_Click);
            // 
            // ucItemListagemAlertas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "ucItemListagemAlertas";
            this.Size = new System.Drawing.Size(778, 43);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIconeCriticidade)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblTextoAlerta;
        private System.Windows.Forms.PictureBox pcbIconeCriticidade;
        private System.Windows.Forms.Button btnVisualizarDetalhes;
    }
}
