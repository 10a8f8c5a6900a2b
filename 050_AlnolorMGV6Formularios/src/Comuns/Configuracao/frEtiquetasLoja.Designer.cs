namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    partial class frEtiquetasLoja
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExibirFiltroAvancado = new System.Windows.Forms.Button();
            this.txtNumero = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.inteirosProvedorValidacao1 = new Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.label4 = new System.Windows.Forms.Label();
            this.lbModeloBalanca = new System.Windows.Forms.Label();
            this.cbModeloBalanca = new Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbEtiquetasDisponiveis = new System.Windows.Forms.Label();
            this.lbEtiquetasUtilizadas = new System.Windows.Forms.Label();
            this.lbValorEtiqUtilizadas = new System.Windows.Forms.Label();
            this.ucvisualizaEtiquetas = new Alnolor.MGV6.Formularios.Controles.ucVisualizaEtiquetas();
            this.lbValorEtiqDisponiveis = new System.Windows.Forms.Label();
            this.ckListaEtiquetas = new System.Windows.Forms.CheckedListBox();
            this.imgEtq = new System.Windows.Forms.PictureBox();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgEtq)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnExibirFiltroAvancado);
            this.groupBox1.Controls.Add(this.txtNumero);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lbModeloBalanca);
            this.groupBox1.Controls.Add(this.cbModeloBalanca);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(580, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "18521";
            this.groupBox1.Text = "Opções de Filtro:XX";
            // 
            // btnExibirFiltroAvancado
            // 
            this.btnExibirFiltroAvancado.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.filter;
            this.btnExibirFiltroAvancado.Location = new System.Drawing.Point(442, 20);
            this.btnExibirFiltroAvancado.Name = "btnExibirFiltroAvancado";
            this.btnExibirFiltroAvancado.Size = new System.Drawing.Size(132, 23);
            this.btnExibirFiltroAvancado.TabIndex = 38;
            this.btnExibirFiltroAvancado.Tag = "10035 ";
            this.btnExibirFiltroAvancado.Text = "Filtro avançadoXX";
            this.btnExibirFiltroAvancado.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExibirFiltroAvancado.UseVisualStyleBackColor = true;
            this.btnExibirFiltroAvancado.Click += new System.EventHandler(this.btnExibirFiltroAvancado_Click);
            // 
            // txtNumero
            // 
            this.txtNumero.ControleNavegacao = null;
            this.txtNumero.ExpressaoRegular = "";
            this.txtNumero.Location = new System.Drawing.Point(358, 20);
            this.txtNumero.MaxLength = 5;
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Obrigatorio = false;
            this.txtNumero.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtNumero.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtNumero.ShortcutsEnabled = false;
            this.txtNumero.Size = new System.Drawing.Size(67, 20);
            this.txtNumero.TabIndex = 4;
            this.txtNumero.TagErro = 0;
            this.txtNumero.ValidaEmTempoDeDigitacao = true;
            this.txtNumero.TextChanged += new System.EventHandler(this.txtCodigo_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(311, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 9;
            this.label4.Tag = "18519";
            this.label4.Text = "Número:XX";
            // 
            // lbModeloBalanca
            // 
            this.lbModeloBalanca.AutoSize = true;
            this.lbModeloBalanca.Location = new System.Drawing.Point(7, 24);
            this.lbModeloBalanca.Name = "lbModeloBalanca";
            this.lbModeloBalanca.Size = new System.Drawing.Size(116, 13);
            this.lbModeloBalanca.TabIndex = 0;
            this.lbModeloBalanca.Tag = "18061";
            this.lbModeloBalanca.Text = "Modelo de Balança:XX";
            // 
            // cbModeloBalanca
            // 
            this.cbModeloBalanca.ControleNavegacao = null;
            this.cbModeloBalanca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModeloBalanca.DropDownWidth = 146;
            this.cbModeloBalanca.FormattingEnabled = true;
            this.cbModeloBalanca.Location = new System.Drawing.Point(139, 20);
            this.cbModeloBalanca.MaxDropDownItems = 15;
            this.cbModeloBalanca.Name = "cbModeloBalanca";
            this.cbModeloBalanca.Obrigatorio = true;
            this.cbModeloBalanca.Size = new System.Drawing.Size(166, 21);
            this.cbModeloBalanca.TabIndex = 0;
            this.cbModeloBalanca.ValidaMesmoInvisivelOuDisable = false;
            this.cbModeloBalanca.SelectedIndexChanged += new System.EventHandler(this.cbModeloBalanca_SelectedIndexChanged);
            // 
            // lbEtiquetasDisponiveis
            // 
            this.lbEtiquetasDisponiveis.AutoSize = true;
            this.lbEtiquetasDisponiveis.Location = new System.Drawing.Point(12, 654);
            this.lbEtiquetasDisponiveis.Name = "lbEtiquetasDisponiveis";
            this.lbEtiquetasDisponiveis.Size = new System.Drawing.Size(125, 13);
            this.lbEtiquetasDisponiveis.TabIndex = 8;
            this.lbEtiquetasDisponiveis.Tag = "18129";
            this.lbEtiquetasDisponiveis.Text = "Etiquetas disponíveis:XX";
            // 
            // lbEtiquetasUtilizadas
            // 
            this.lbEtiquetasUtilizadas.AutoSize = true;
            this.lbEtiquetasUtilizadas.Location = new System.Drawing.Point(185, 654);
            this.lbEtiquetasUtilizadas.Name = "lbEtiquetasUtilizadas";
            this.lbEtiquetasUtilizadas.Size = new System.Drawing.Size(114, 13);
            this.lbEtiquetasUtilizadas.TabIndex = 9;
            this.lbEtiquetasUtilizadas.Tag = "18130";
            this.lbEtiquetasUtilizadas.Text = "Etiquetas utilizadas:XX";
            // 
            // lbValorEtiqUtilizadas
            // 
            this.lbValorEtiqUtilizadas.AutoSize = true;
            this.lbValorEtiqUtilizadas.Location = new System.Drawing.Point(305, 654);
            this.lbValorEtiqUtilizadas.Name = "lbValorEtiqUtilizadas";
            this.lbValorEtiqUtilizadas.Size = new System.Drawing.Size(13, 13);
            this.lbValorEtiqUtilizadas.TabIndex = 34;
            this.lbValorEtiqUtilizadas.Text = "0";
            // 
            // ucvisualizaEtiquetas
            // 
            this.ucvisualizaEtiquetas.AutoSize = true;
            this.ucvisualizaEtiquetas.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucvisualizaEtiquetas.Location = new System.Drawing.Point(594, 5);
            this.ucvisualizaEtiquetas.Name = "ucvisualizaEtiquetas";
            this.ucvisualizaEtiquetas.Size = new System.Drawing.Size(420, 368);
            this.ucvisualizaEtiquetas.TabIndex = 37;
            // 
            // lbValorEtiqDisponiveis
            // 
            this.lbValorEtiqDisponiveis.AutoSize = true;
            this.lbValorEtiqDisponiveis.Location = new System.Drawing.Point(143, 654);
            this.lbValorEtiqDisponiveis.Name = "lbValorEtiqDisponiveis";
            this.lbValorEtiqDisponiveis.Size = new System.Drawing.Size(13, 13);
            this.lbValorEtiqDisponiveis.TabIndex = 34;
            this.lbValorEtiqDisponiveis.Text = "0";
            // 
            // ckListaEtiquetas
            // 
            this.ckListaEtiquetas.ColumnWidth = 250;
            this.ckListaEtiquetas.FormattingEnabled = true;
            this.ckListaEtiquetas.Location = new System.Drawing.Point(7, 72);
            this.ckListaEtiquetas.MultiColumn = true;
            this.ckListaEtiquetas.Name = "ckListaEtiquetas";
            this.ckListaEtiquetas.Size = new System.Drawing.Size(580, 574);
            this.ckListaEtiquetas.TabIndex = 1;
            this.ckListaEtiquetas.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckListaEtiquetas_ItemCheck_1);
            this.ckListaEtiquetas.SelectedValueChanged += new System.EventHandler(this.ckListaEtiquetas_SelectedValueChanged);
            // 
            // imgEtq
            // 
            this.imgEtq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgEtq.Location = new System.Drawing.Point(594, 373);
            this.imgEtq.Name = "imgEtq";
            this.imgEtq.Size = new System.Drawing.Size(412, 273);
            this.imgEtq.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgEtq.TabIndex = 36;
            this.imgEtq.TabStop = false;
            this.imgEtq.Click += new System.EventHandler(this.imgEtq_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.delete_x_16;
            this.btnCancelar.Location = new System.Drawing.Point(939, 648);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Tag = "18064";
            this.btnCancelar.Text = "CancelarXX";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ok_16_hot;
            this.btnOK.Location = new System.Drawing.Point(846, 648);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "18063";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frEtiquetasLoja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 679);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbEtiquetasDisponiveis);
            this.Controls.Add(this.lbEtiquetasUtilizadas);
            this.Controls.Add(this.lbValorEtiqUtilizadas);
            this.Controls.Add(this.ucvisualizaEtiquetas);
            this.Controls.Add(this.imgEtq);
            this.Controls.Add(this.lbValorEtiqDisponiveis);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ckListaEtiquetas);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(1034, 700);
            this.Name = "frEtiquetasLoja";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "18060";
            this.Text = "Etiquetas da LojaXX";
            this.Load += new System.EventHandler(this.frEtiquetasLoja_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgEtq)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox ckListaEtiquetas;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lbModeloBalanca;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox cbModeloBalanca;
        private System.Windows.Forms.Label lbEtiquetasDisponiveis;
        private System.Windows.Forms.Label lbEtiquetasUtilizadas;
        private System.Windows.Forms.Label lbValorEtiqDisponiveis;
        private System.Windows.Forms.Label lbValorEtiqUtilizadas;
        private System.Windows.Forms.PictureBox imgEtq;
        private Alnolor.MGV6.Formularios.Controles.ucVisualizaEtiquetas ucvisualizaEtiquetas;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao inteirosProvedorValidacao1;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtNumero;
        private System.Windows.Forms.Button btnExibirFiltroAvancado;
    }
}
