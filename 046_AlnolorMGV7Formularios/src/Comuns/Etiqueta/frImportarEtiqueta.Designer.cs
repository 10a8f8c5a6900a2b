using DevExpress.XtraEditors;

namespace Alnolor.MGV7.Formularios.Comuns.Etiqueta
{
    partial class frImportarEtiqueta
    {
        #region VARIÁVEIS PRIVADAS

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnImportarArquivo;

        private System.Windows.Forms.OpenFileDialog FdArquivoImportacao;
        private System.Windows.Forms.TextBox txtArquivo;

        private System.Windows.Forms.Label lblArquivo;
        private System.Windows.Forms.Button btnSelecionarArquivo;
        private System.Windows.Forms.Label lblStatus;
        private ProgressBarControl pbProgresso;
        private System.Windows.Forms.Label lblVersaoAtualValor;
        private System.Windows.Forms.Label lblVersaoAtualDesc;
        private System.Windows.Forms.Label lblMsgTodasLojas;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Label label1;
        private ProgressBarControl pbLoja;

        #endregion

        #region MÉTODOS PRIVADOS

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnImportarArquivo = new System.Windows.Forms.Button();
            this.FdArquivoImportacao = new System.Windows.Forms.OpenFileDialog();
            this.txtArquivo = new System.Windows.Forms.TextBox();
            this.lblArquivo = new System.Windows.Forms.Label();
            this.btnSelecionarArquivo = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pbProgresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblVersaoAtualValor = new System.Windows.Forms.Label();
            this.lblVersaoAtualDesc = new System.Windows.Forms.Label();
            this.lblMsgTodasLojas = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pbLoja = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoja.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.delete_x_16;
            this.btnCancelar.Location = new System.Drawing.Point(396, 145);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(77, 23);
            this.btnCancelar.TabIndex = 38;
            this.btnCancelar.Tag = "130066";
            this.btnCancelar.Text = "Fechar";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnImportarArquivo
            // 
            this.btnImportarArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportarArquivo.Enabled = false;
            this.btnImportarArquivo.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnImportarArquivo.Location = new System.Drawing.Point(396, 13);
            this.btnImportarArquivo.Name = "btnImportarArquivo";
            this.btnImportarArquivo.Size = new System.Drawing.Size(77, 23);
            this.btnImportarArquivo.TabIndex = 37;
            this.btnImportarArquivo.Tag = "18063";
            this.btnImportarArquivo.Text = "OK";
            this.btnImportarArquivo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImportarArquivo.UseVisualStyleBackColor = true;
            this.btnImportarArquivo.Click += new System.EventHandler(this.btnImportarArquivo_Click);
            // 
            // FdArquivoImportacao
            // 
            this.FdArquivoImportacao.DefaultExt = "etq";
            this.FdArquivoImportacao.FileName = "EtiquetasMGV";
            this.FdArquivoImportacao.Filter = "Etiquetas MGV  *.etq|*.etq";
            // 
            // txtArquivo
            // 
            this.txtArquivo.Enabled = false;
            this.txtArquivo.Location = new System.Drawing.Point(11, 57);
            this.txtArquivo.Name = "txtArquivo";
            this.txtArquivo.Size = new System.Drawing.Size(303, 20);
            this.txtArquivo.TabIndex = 42;
            // 
            // lblArquivo
            // 
            this.lblArquivo.AutoSize = true;
            this.lblArquivo.Location = new System.Drawing.Point(8, 41);
            this.lblArquivo.Name = "lblArquivo";
            this.lblArquivo.Size = new System.Drawing.Size(317, 13);
            this.lblArquivo.TabIndex = 43;
            this.lblArquivo.Tag = "130522";
            this.lblArquivo.Text = "Selecione o arquivo que contém as etiquetas a serem importadas:";
            // 
            // btnSelecionarArquivo
            // 
            this.btnSelecionarArquivo.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.search_16_h;
            this.btnSelecionarArquivo.Location = new System.Drawing.Point(321, 55);
            this.btnSelecionarArquivo.Name = "btnSelecionarArquivo";
            this.btnSelecionarArquivo.Size = new System.Drawing.Size(38, 23);
            this.btnSelecionarArquivo.TabIndex = 44;
            this.btnSelecionarArquivo.UseVisualStyleBackColor = true;
            this.btnSelecionarArquivo.Click += new System.EventHandler(this.btnSelecionarArquivo_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 129);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(47, 13);
            this.lblStatus.TabIndex = 46;
            this.lblStatus.Text = "lblStatus";
            // 
            // pbProgresso
            // 
            this.pbProgresso.EditValue = 50;
            this.pbProgresso.Location = new System.Drawing.Point(13, 145);
            this.pbProgresso.Name = "pbProgresso";
            this.pbProgresso.Properties.EndColor = System.Drawing.Color.Navy;
            this.pbProgresso.Properties.LookAndFeel.SkinName = "Black";
            this.pbProgresso.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pbProgresso.Properties.StartColor = System.Drawing.Color.Cyan;
            this.pbProgresso.Properties.Step = 1;
            this.pbProgresso.Size = new System.Drawing.Size(346, 18);
            this.pbProgresso.TabIndex = 47;
            // 
            // lblVersaoAtualValor
            // 
            this.lblVersaoAtualValor.AutoSize = true;
            this.lblVersaoAtualValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersaoAtualValor.Location = new System.Drawing.Point(75, 18);
            this.lblVersaoAtualValor.Name = "lblVersaoAtualValor";
            this.lblVersaoAtualValor.Size = new System.Drawing.Size(35, 13);
            this.lblVersaoAtualValor.TabIndex = 49;
            this.lblVersaoAtualValor.Tag = "";
            this.lblVersaoAtualValor.Text = "1000";
            // 
            // lblVersaoAtualDesc
            // 
            this.lblVersaoAtualDesc.AutoSize = true;
            this.lblVersaoAtualDesc.Location = new System.Drawing.Point(8, 18);
            this.lblVersaoAtualDesc.Name = "lblVersaoAtualDesc";
            this.lblVersaoAtualDesc.Size = new System.Drawing.Size(70, 13);
            this.lblVersaoAtualDesc.TabIndex = 48;
            this.lblVersaoAtualDesc.Tag = "117081";
            this.lblVersaoAtualDesc.Text = "Versão Atual:";
            // 
            // lblMsgTodasLojas
            // 
            this.lblMsgTodasLojas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgTodasLojas.Location = new System.Drawing.Point(15, 99);
            this.lblMsgTodasLojas.Name = "lblMsgTodasLojas";
            this.lblMsgTodasLojas.Size = new System.Drawing.Size(458, 18);
            this.lblMsgTodasLojas.TabIndex = 50;
            this.lblMsgTodasLojas.Tag = "130533";
            this.lblMsgTodasLojas.Text = "Atenção: As etiquetas serão atualizadas em TODAS as lojas!!!XX";
            this.lblMsgTodasLojas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(15, 219);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(456, 209);
            this.txtLog.TabIndex = 51;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "Log";
            // 
            // pbLoja
            // 
            this.pbLoja.EditValue = 50;
            this.pbLoja.Location = new System.Drawing.Point(13, 169);
            this.pbLoja.Name = "pbLoja";
            this.pbLoja.Properties.EndColor = System.Drawing.Color.Navy;
            this.pbLoja.Properties.LookAndFeel.SkinName = "Black";
            this.pbLoja.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pbLoja.Properties.StartColor = System.Drawing.Color.Cyan;
            this.pbLoja.Properties.Step = 1;
            this.pbLoja.Size = new System.Drawing.Size(346, 18);
            this.pbLoja.TabIndex = 53;
            // 
            // frImportarEtiqueta
            // 
            this.ClientSize = new System.Drawing.Size(483, 442);
            this.Controls.Add(this.pbLoja);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.lblMsgTodasLojas);
            this.Controls.Add(this.lblVersaoAtualValor);
            this.Controls.Add(this.lblVersaoAtualDesc);
            this.Controls.Add(this.pbProgresso);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSelecionarArquivo);
            this.Controls.Add(this.lblArquivo);
            this.Controls.Add(this.txtArquivo);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnImportarArquivo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frImportarEtiqueta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "130520";
            this.Text = "Importação de Etiqueta";
            this.Load += new System.EventHandler(this.frTiposBalancaEtiqueta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoja.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
