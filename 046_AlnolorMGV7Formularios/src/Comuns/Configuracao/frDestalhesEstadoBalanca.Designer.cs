namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frDestalhesEstadoBalanca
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
            this.pDetalhes = new System.Windows.Forms.TableLayoutPanel();
            this.lbNumeroEtiquetas = new System.Windows.Forms.Label();
            this.lbCodigoTextoGenerico = new System.Windows.Forms.Label();
            this.lbCodigoConfiguracao = new System.Windows.Forms.Label();
            this.lbCodigoMensagem = new System.Windows.Forms.Label();
            this.lbEtiqueta = new System.Windows.Forms.Label();
            this.lbNumeroCargaBalanca = new System.Windows.Forms.Label();
            this.lbVersao = new System.Windows.Forms.Label();
            this.lbModeloTitulo = new System.Windows.Forms.Label();
            this.lbVersaoTitulo = new System.Windows.Forms.Label();
            this.lbNumeroCargaTitulo = new System.Windows.Forms.Label();
            this.lbNumeroCargaBalancaTitulo = new System.Windows.Forms.Label();
            this.lbCodigoMensagemTitulo = new System.Windows.Forms.Label();
            this.lbCodigoConfiguracaoTitulo = new System.Windows.Forms.Label();
            this.lbCodigoTextoGenericoTitulo = new System.Windows.Forms.Label();
            this.lbNumeroEtiquetasTitulo = new System.Windows.Forms.Label();
            this.lbModelo = new System.Windows.Forms.Label();
            this.lbNumeroCarga = new System.Windows.Forms.Label();
            this.lbEtiquetaTitulo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.pImagem = new System.Windows.Forms.PictureBox();
            this.pDetalhes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pImagem)).BeginInit();
            this.SuspendLayout();
            // 
            // pDetalhes
            // 
            this.pDetalhes.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.pDetalhes.ColumnCount = 2;
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.38889F));
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.61111F));
            this.pDetalhes.Controls.Add(this.lbNumeroEtiquetas, 1, 8);
            this.pDetalhes.Controls.Add(this.lbCodigoTextoGenerico, 1, 7);
            this.pDetalhes.Controls.Add(this.lbCodigoConfiguracao, 1, 6);
            this.pDetalhes.Controls.Add(this.lbCodigoMensagem, 1, 5);
            this.pDetalhes.Controls.Add(this.lbEtiqueta, 1, 4);
            this.pDetalhes.Controls.Add(this.lbNumeroCargaBalanca, 1, 3);
            this.pDetalhes.Controls.Add(this.lbVersao, 1, 1);
            this.pDetalhes.Controls.Add(this.lbModeloTitulo, 0, 0);
            this.pDetalhes.Controls.Add(this.lbVersaoTitulo, 0, 1);
            this.pDetalhes.Controls.Add(this.lbNumeroCargaTitulo, 0, 2);
            this.pDetalhes.Controls.Add(this.lbNumeroCargaBalancaTitulo, 0, 3);
            this.pDetalhes.Controls.Add(this.lbCodigoMensagemTitulo, 0, 5);
            this.pDetalhes.Controls.Add(this.lbCodigoConfiguracaoTitulo, 0, 6);
            this.pDetalhes.Controls.Add(this.lbCodigoTextoGenericoTitulo, 0, 7);
            this.pDetalhes.Controls.Add(this.lbNumeroEtiquetasTitulo, 0, 8);
            this.pDetalhes.Controls.Add(this.lbModelo, 1, 0);
            this.pDetalhes.Controls.Add(this.lbNumeroCarga, 1, 2);
            this.pDetalhes.Controls.Add(this.lbEtiquetaTitulo, 0, 4);
            this.pDetalhes.Location = new System.Drawing.Point(13, 13);
            this.pDetalhes.Name = "pDetalhes";
            this.pDetalhes.RowCount = 9;
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.pDetalhes.Size = new System.Drawing.Size(362, 166);
            this.pDetalhes.TabIndex = 0;
            // 
            // lbNumeroEtiquetas
            // 
            this.lbNumeroEtiquetas.AutoSize = true;
            this.lbNumeroEtiquetas.Location = new System.Drawing.Point(172, 147);
            this.lbNumeroEtiquetas.Name = "lbNumeroEtiquetas";
            this.lbNumeroEtiquetas.Size = new System.Drawing.Size(0, 13);
            this.lbNumeroEtiquetas.TabIndex = 17;
            // 
            // lbCodigoTextoGenerico
            // 
            this.lbCodigoTextoGenerico.AutoSize = true;
            this.lbCodigoTextoGenerico.Location = new System.Drawing.Point(172, 128);
            this.lbCodigoTextoGenerico.Name = "lbCodigoTextoGenerico";
            this.lbCodigoTextoGenerico.Size = new System.Drawing.Size(0, 13);
            this.lbCodigoTextoGenerico.TabIndex = 16;
            // 
            // lbCodigoConfiguracao
            // 
            this.lbCodigoConfiguracao.AutoSize = true;
            this.lbCodigoConfiguracao.Location = new System.Drawing.Point(172, 110);
            this.lbCodigoConfiguracao.Name = "lbCodigoConfiguracao";
            this.lbCodigoConfiguracao.Size = new System.Drawing.Size(0, 13);
            this.lbCodigoConfiguracao.TabIndex = 15;
            // 
            // lbCodigoMensagem
            // 
            this.lbCodigoMensagem.AutoSize = true;
            this.lbCodigoMensagem.Location = new System.Drawing.Point(172, 90);
            this.lbCodigoMensagem.Name = "lbCodigoMensagem";
            this.lbCodigoMensagem.Size = new System.Drawing.Size(0, 13);
            this.lbCodigoMensagem.TabIndex = 14;
            // 
            // lbEtiqueta
            // 
            this.lbEtiqueta.AutoSize = true;
            this.lbEtiqueta.Location = new System.Drawing.Point(172, 72);
            this.lbEtiqueta.Name = "lbEtiqueta";
            this.lbEtiqueta.Size = new System.Drawing.Size(0, 13);
            this.lbEtiqueta.TabIndex = 13;
            // 
            // lbNumeroCargaBalanca
            // 
            this.lbNumeroCargaBalanca.AutoSize = true;
            this.lbNumeroCargaBalanca.Location = new System.Drawing.Point(172, 54);
            this.lbNumeroCargaBalanca.Name = "lbNumeroCargaBalanca";
            this.lbNumeroCargaBalanca.Size = new System.Drawing.Size(0, 13);
            this.lbNumeroCargaBalanca.TabIndex = 12;
            // 
            // lbVersao
            // 
            this.lbVersao.AutoSize = true;
            this.lbVersao.Location = new System.Drawing.Point(172, 19);
            this.lbVersao.Name = "lbVersao";
            this.lbVersao.Size = new System.Drawing.Size(0, 13);
            this.lbVersao.TabIndex = 10;
            // 
            // lbModeloTitulo
            // 
            this.lbModeloTitulo.AutoSize = true;
            this.lbModeloTitulo.Location = new System.Drawing.Point(5, 2);
            this.lbModeloTitulo.Name = "lbModeloTitulo";
            this.lbModeloTitulo.Size = new System.Drawing.Size(59, 13);
            this.lbModeloTitulo.TabIndex = 0;
            this.lbModeloTitulo.Tag = "";
            this.lbModeloTitulo.Text = "ModeloXX:";
            // 
            // lbVersaoTitulo
            // 
            this.lbVersaoTitulo.AutoSize = true;
            this.lbVersaoTitulo.Location = new System.Drawing.Point(5, 19);
            this.lbVersaoTitulo.Name = "lbVersaoTitulo";
            this.lbVersaoTitulo.Size = new System.Drawing.Size(57, 13);
            this.lbVersaoTitulo.TabIndex = 1;
            this.lbVersaoTitulo.Tag = "";
            this.lbVersaoTitulo.Text = "VersãoXX:";
            // 
            // lbNumeroCargaTitulo
            // 
            this.lbNumeroCargaTitulo.AutoSize = true;
            this.lbNumeroCargaTitulo.Location = new System.Drawing.Point(5, 36);
            this.lbNumeroCargaTitulo.Name = "lbNumeroCargaTitulo";
            this.lbNumeroCargaTitulo.Size = new System.Drawing.Size(108, 16);
            this.lbNumeroCargaTitulo.TabIndex = 2;
            this.lbNumeroCargaTitulo.Tag = "";
            this.lbNumeroCargaTitulo.Text = "Numero de Carga do ProgramaXX:";
            // 
            // lbNumeroCargaBalancaTitulo
            // 
            this.lbNumeroCargaBalancaTitulo.AutoSize = true;
            this.lbNumeroCargaBalancaTitulo.Location = new System.Drawing.Point(5, 54);
            this.lbNumeroCargaBalancaTitulo.Name = "lbNumeroCargaBalancaTitulo";
            this.lbNumeroCargaBalancaTitulo.Size = new System.Drawing.Size(107, 16);
            this.lbNumeroCargaBalancaTitulo.TabIndex = 3;
            this.lbNumeroCargaBalancaTitulo.Tag = "";
            this.lbNumeroCargaBalancaTitulo.Text = "Número de carga da BalançaXX:";
            // 
            // lbCodigoMensagemTitulo
            // 
            this.lbCodigoMensagemTitulo.AutoSize = true;
            this.lbCodigoMensagemTitulo.Location = new System.Drawing.Point(5, 90);
            this.lbCodigoMensagemTitulo.Name = "lbCodigoMensagemTitulo";
            this.lbCodigoMensagemTitulo.Size = new System.Drawing.Size(127, 13);
            this.lbCodigoMensagemTitulo.TabIndex = 5;
            this.lbCodigoMensagemTitulo.Tag = "";
            this.lbCodigoMensagemTitulo.Text = "Código da MensagemXX:";
            // 
            // lbCodigoConfiguracaoTitulo
            // 
            this.lbCodigoConfiguracaoTitulo.AutoSize = true;
            this.lbCodigoConfiguracaoTitulo.Location = new System.Drawing.Point(5, 110);
            this.lbCodigoConfiguracaoTitulo.Name = "lbCodigoConfiguracaoTitulo";
            this.lbCodigoConfiguracaoTitulo.Size = new System.Drawing.Size(135, 13);
            this.lbCodigoConfiguracaoTitulo.TabIndex = 6;
            this.lbCodigoConfiguracaoTitulo.Tag = "";
            this.lbCodigoConfiguracaoTitulo.Text = "Código daConfiguraçãoXX:";
            // 
            // lbCodigoTextoGenericoTitulo
            // 
            this.lbCodigoTextoGenericoTitulo.AutoSize = true;
            this.lbCodigoTextoGenericoTitulo.Location = new System.Drawing.Point(5, 128);
            this.lbCodigoTextoGenericoTitulo.Name = "lbCodigoTextoGenericoTitulo";
            this.lbCodigoTextoGenericoTitulo.Size = new System.Drawing.Size(148, 13);
            this.lbCodigoTextoGenericoTitulo.TabIndex = 7;
            this.lbCodigoTextoGenericoTitulo.Tag = "";
            this.lbCodigoTextoGenericoTitulo.Text = "Código do Texto GenéricoXX:";
            // 
            // lbNumeroEtiquetasTitulo
            // 
            this.lbNumeroEtiquetasTitulo.AutoSize = true;
            this.lbNumeroEtiquetasTitulo.Location = new System.Drawing.Point(5, 147);
            this.lbNumeroEtiquetasTitulo.Name = "lbNumeroEtiquetasTitulo";
            this.lbNumeroEtiquetasTitulo.Size = new System.Drawing.Size(109, 17);
            this.lbNumeroEtiquetasTitulo.TabIndex = 8;
            this.lbNumeroEtiquetasTitulo.Tag = "";
            this.lbNumeroEtiquetasTitulo.Text = "Número de Etiquetas ImpressasXX:";
            // 
            // lbModelo
            // 
            this.lbModelo.AutoSize = true;
            this.lbModelo.Location = new System.Drawing.Point(172, 2);
            this.lbModelo.Name = "lbModelo";
            this.lbModelo.Size = new System.Drawing.Size(0, 13);
            this.lbModelo.TabIndex = 9;
            // 
            // lbNumeroCarga
            // 
            this.lbNumeroCarga.AutoSize = true;
            this.lbNumeroCarga.Location = new System.Drawing.Point(172, 36);
            this.lbNumeroCarga.Name = "lbNumeroCarga";
            this.lbNumeroCarga.Size = new System.Drawing.Size(0, 13);
            this.lbNumeroCarga.TabIndex = 11;
            // 
            // lbEtiquetaTitulo
            // 
            this.lbEtiquetaTitulo.AutoSize = true;
            this.lbEtiquetaTitulo.Location = new System.Drawing.Point(5, 72);
            this.lbEtiquetaTitulo.Name = "lbEtiquetaTitulo";
            this.lbEtiquetaTitulo.Size = new System.Drawing.Size(63, 13);
            this.lbEtiquetaTitulo.TabIndex = 4;
            this.lbEtiquetaTitulo.Tag = "";
            this.lbEtiquetaTitulo.Text = "EtiquetaXX:";
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(306, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pImagem
            // 
            this.pImagem.BackColor = System.Drawing.Color.Gainsboro;
            this.pImagem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pImagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pImagem.Location = new System.Drawing.Point(381, 12);
            this.pImagem.Name = "pImagem";
            this.pImagem.Size = new System.Drawing.Size(303, 166);
            this.pImagem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pImagem.TabIndex = 1;
            this.pImagem.TabStop = false;
            // 
            // frDestalhesEstadoBalanca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 219);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pImagem);
            this.Controls.Add(this.pDetalhes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(702, 240);
            this.Name = "frDestalhesEstadoBalanca";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detalhes do Estado da Balança XX";
            this.Load += new System.EventHandler(this.frDestalhesEstadoBalanca_Load);
            this.pDetalhes.ResumeLayout(false);
            this.pDetalhes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pImagem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel pDetalhes;
        private System.Windows.Forms.PictureBox pImagem;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lbModeloTitulo;
        private System.Windows.Forms.Label lbVersaoTitulo;
        private System.Windows.Forms.Label lbNumeroCargaTitulo;
        private System.Windows.Forms.Label lbNumeroCargaBalancaTitulo;
        private System.Windows.Forms.Label lbEtiquetaTitulo;
        private System.Windows.Forms.Label lbCodigoMensagemTitulo;
        private System.Windows.Forms.Label lbCodigoConfiguracaoTitulo;
        private System.Windows.Forms.Label lbCodigoTextoGenericoTitulo;
        private System.Windows.Forms.Label lbNumeroEtiquetasTitulo;
        private System.Windows.Forms.Label lbNumeroEtiquetas;
        private System.Windows.Forms.Label lbCodigoTextoGenerico;
        private System.Windows.Forms.Label lbCodigoConfiguracao;
        private System.Windows.Forms.Label lbCodigoMensagem;
        private System.Windows.Forms.Label lbEtiqueta;
        private System.Windows.Forms.Label lbNumeroCargaBalanca;
        private System.Windows.Forms.Label lbNumeroCarga;
        private System.Windows.Forms.Label lbVersao;
        private System.Windows.Forms.Label lbModelo;
    }
}
