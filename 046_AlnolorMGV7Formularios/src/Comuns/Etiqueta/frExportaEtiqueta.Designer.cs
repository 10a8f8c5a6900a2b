namespace Alnolor.MGV7.Formularios.Comuns.Etiqueta
{
    public partial class frExportaEtiqueta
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
            this.components = new System.ComponentModel.Container();
            this.btnSelecionaEtqs = new System.Windows.Forms.Button();
            this.ckExportaTodasEtqs = new System.Windows.Forms.CheckBox();
            this.lbEtiquetasSelecionadas = new System.Windows.Forms.ListBox();
            this.btnLimparSelecao = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.sfdEtq = new System.Windows.Forms.SaveFileDialog();
            this.pbProgresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblVersao = new System.Windows.Forms.Label();
            this.txtVersaoBanco = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblVersaoAtualDesc = new System.Windows.Forms.Label();
            this.lblVersaoAtualValor = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(435, 480);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnExportar);
            this.pBotoes.Location = new System.Drawing.Point(349, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 480);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnExportar, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(7, 217);
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(8, 217);
            this.btnCancelar.Visible = false;
            // 
            // pTraducao
            // 
            
            this.pTraducao.Controls.Add(this.lblVersaoAtualValor);
            this.pTraducao.Controls.Add(this.lblVersaoAtualDesc);
            this.pTraducao.Controls.Add(this.txtVersaoBanco);
            this.pTraducao.Controls.Add(this.lblVersao);
            this.pTraducao.Controls.Add(this.pbProgresso);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.btnLimparSelecao);
            this.pTraducao.Controls.Add(this.lbEtiquetasSelecionadas);
            this.pTraducao.Controls.Add(this.ckExportaTodasEtqs);
            this.pTraducao.Controls.Add(this.btnSelecionaEtqs);
            this.pTraducao.Size = new System.Drawing.Size(350, 480);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 439);
            // 
            // btnSelecionaEtqs
            // 
            this.btnSelecionaEtqs.Enabled = false;
            this.btnSelecionaEtqs.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.barcode_zoom_16_hot;
            this.btnSelecionaEtqs.Location = new System.Drawing.Point(15, 141);
            this.btnSelecionaEtqs.Name = "btnSelecionaEtqs";
            this.btnSelecionaEtqs.Size = new System.Drawing.Size(151, 23);
            this.btnSelecionaEtqs.TabIndex = 0;
            this.btnSelecionaEtqs.Tag = "115632";
            this.btnSelecionaEtqs.Text = "Selecionar EtiquetasXX";
            this.btnSelecionaEtqs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelecionaEtqs.UseVisualStyleBackColor = true;
            this.btnSelecionaEtqs.Click += new System.EventHandler(this.button1_Click);
            // 
            // ckExportaTodasEtqs
            // 
            this.ckExportaTodasEtqs.AutoSize = true;
            this.ckExportaTodasEtqs.Checked = true;
            this.ckExportaTodasEtqs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckExportaTodasEtqs.Location = new System.Drawing.Point(12, 91);
            this.ckExportaTodasEtqs.Name = "ckExportaTodasEtqs";
            this.ckExportaTodasEtqs.Size = new System.Drawing.Size(168, 17);
            this.ckExportaTodasEtqs.TabIndex = 1;
            this.ckExportaTodasEtqs.Tag = "115631";
            this.ckExportaTodasEtqs.Text = "Exportar todas as etiquetasXX";
            this.ckExportaTodasEtqs.UseVisualStyleBackColor = true;
            this.ckExportaTodasEtqs.CheckedChanged += new System.EventHandler(this.ckExportaTodasEtqs_CheckedChanged);
            // 
            // lbEtiquetasSelecionadas
            // 
            this.lbEtiquetasSelecionadas.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbEtiquetasSelecionadas.FormattingEnabled = true;
            this.lbEtiquetasSelecionadas.Location = new System.Drawing.Point(12, 193);
            this.lbEtiquetasSelecionadas.Name = "lbEtiquetasSelecionadas";
            this.lbEtiquetasSelecionadas.Size = new System.Drawing.Size(326, 251);
            this.lbEtiquetasSelecionadas.TabIndex = 2;
            // 
            // btnLimparSelecao
            // 
            this.btnLimparSelecao.Enabled = false;
            this.btnLimparSelecao.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ico_limpeza16x16;
            this.btnLimparSelecao.Location = new System.Drawing.Point(187, 141);
            this.btnLimparSelecao.Name = "btnLimparSelecao";
            this.btnLimparSelecao.Size = new System.Drawing.Size(151, 23);
            this.btnLimparSelecao.TabIndex = 3;
            this.btnLimparSelecao.Tag = "115633";
            this.btnLimparSelecao.Text = "Limpar SeleçãoXX";
            this.btnLimparSelecao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLimparSelecao.UseVisualStyleBackColor = true;
            this.btnLimparSelecao.Click += new System.EventHandler(this.btnLimparSelecao_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.export;
            this.btnExportar.Location = new System.Drawing.Point(7, 9);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(75, 25);
            this.btnExportar.TabIndex = 0x2753;
            this.btnExportar.Tag = "110204";
            this.btnExportar.Text = "ExportarX";
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 177);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(198, 13);
            this.label1.TabIndex = 4;
            this.label1.Tag = "115634";
            this.label1.Text = "Etiquetas selecionas para exportaçãoXX";
            // 
            // sfdEtq
            // 
            this.sfdEtq.DefaultExt = "etq";
            this.sfdEtq.FileName = "EtiquetasMGV";
            this.sfdEtq.Filter = "Etiquetas MGV  *.etq|*.etq";
            // 
            // pbProgresso
            // 
            this.pbProgresso.EditValue = 50;
            this.pbProgresso.Location = new System.Drawing.Point(12, 450);
            this.pbProgresso.Name = "pbProgresso";
            this.pbProgresso.Properties.EndColor = System.Drawing.Color.Navy;
            this.pbProgresso.Properties.LookAndFeel.SkinName = "Black";
            this.pbProgresso.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pbProgresso.Properties.StartColor = System.Drawing.Color.Cyan;
            this.pbProgresso.Properties.Step = 1;
            this.pbProgresso.Size = new System.Drawing.Size(326, 18);
            this.pbProgresso.TabIndex = 6;
            // 
            // lblVersao
            // 
            this.lblVersao.AutoSize = true;
            this.lblVersao.Location = new System.Drawing.Point(12, 43);
            this.lblVersao.Name = "lblVersao";
            this.lblVersao.Size = new System.Drawing.Size(129, 13);
            this.lblVersao.TabIndex = 7;
            this.lblVersao.Tag = "117078";
            this.lblVersao.Text = "Versão da ExportaçãoXX:";
            // 
            // txtVersaoBanco
            // 
            this.txtVersaoBanco.ControleNavegacao = null;
            this.txtVersaoBanco.ExpressaoRegular = "";
            this.txtVersaoBanco.Location = new System.Drawing.Point(12, 59);
            this.txtVersaoBanco.MaxLength = 4;
            this.txtVersaoBanco.Name = "txtVersaoBanco";
            this.txtVersaoBanco.Obrigatorio = true;
            this.txtVersaoBanco.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtVersaoBanco.ProvedorValidacao = null;
            this.txtVersaoBanco.Size = new System.Drawing.Size(100, 20);
            this.txtVersaoBanco.TabIndex = 0;
            this.txtVersaoBanco.TagErro = 0;
            this.txtVersaoBanco.ValidaEmTempoDeDigitacao = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblVersaoAtualDesc
            // 
            this.lblVersaoAtualDesc.Location = new System.Drawing.Point(12, 15);
            this.lblVersaoAtualDesc.Name = "lblVersaoAtualDesc";
            this.lblVersaoAtualDesc.Size = new System.Drawing.Size(77, 13);
            this.lblVersaoAtualDesc.TabIndex = 8;
            this.lblVersaoAtualDesc.Tag = "117081";
            this.lblVersaoAtualDesc.Text = "Versão AtualX:";
            // 
            // lblVersaoAtualValor
            // 
            this.lblVersaoAtualValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersaoAtualValor.Location = new System.Drawing.Point(102, 15);
            this.lblVersaoAtualValor.Name = "lblVersaoAtualValor";
            this.lblVersaoAtualValor.Size = new System.Drawing.Size(35, 13);
            this.lblVersaoAtualValor.TabIndex = 9;
            this.lblVersaoAtualValor.Tag = "";
            this.lblVersaoAtualValor.Text = "1000";
            // 
            // frExportaEtiqueta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 480);
            this.DoubleBuffered = true;
            this.Name = "frExportaEtiqueta";
            this.Tag = "115630    ";
            this.Text = "Exportação de EtiquetasXX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSelecionaEtqs;
        private System.Windows.Forms.CheckBox ckExportaTodasEtqs;
        private System.Windows.Forms.ListBox lbEtiquetasSelecionadas;
        private System.Windows.Forms.Button btnLimparSelecao;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SaveFileDialog sfdEtq;
        private DevExpress.XtraEditors.ProgressBarControl pbProgresso;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtVersaoBanco;
        private System.Windows.Forms.Label lblVersao;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label lblVersaoAtualValor;
        private System.Windows.Forms.Label lblVersaoAtualDesc;
    }
}
