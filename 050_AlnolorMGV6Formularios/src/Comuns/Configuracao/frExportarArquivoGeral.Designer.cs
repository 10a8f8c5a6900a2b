namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    partial class frExportarArquivoGeral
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
            this.gbModoDeExportacaoDoArquivo = new System.Windows.Forms.GroupBox();
            this.cbItem = new System.Windows.Forms.ComboBox();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.rbItem = new System.Windows.Forms.RadioButton();
            this.rbTodos = new System.Windows.Forms.RadioButton();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbModoDeExportacaoDoArquivo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(303, 158);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(217, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 158);
            // 
            // btnSalvar
            // 
            this.btnSalvar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSalvar.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ok_16_hot;
            this.btnSalvar.Tag = "110226";
            this.btnSalvar.Text = "OKXX";
            this.btnSalvar.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Tag = "35";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gbModoDeExportacaoDoArquivo);
            this.pTraducao.Size = new System.Drawing.Size(218, 158);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 117);
            // 
            // gbModoDeExportacaoDoArquivo
            // 
            this.gbModoDeExportacaoDoArquivo.Controls.Add(this.cbItem);
            this.gbModoDeExportacaoDoArquivo.Controls.Add(this.txtItem);
            this.gbModoDeExportacaoDoArquivo.Controls.Add(this.rbItem);
            this.gbModoDeExportacaoDoArquivo.Controls.Add(this.rbTodos);
            this.gbModoDeExportacaoDoArquivo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbModoDeExportacaoDoArquivo.Location = new System.Drawing.Point(0, 0);
            this.gbModoDeExportacaoDoArquivo.Name = "gbModoDeExportacaoDoArquivo";
            this.gbModoDeExportacaoDoArquivo.Size = new System.Drawing.Size(218, 158);
            this.gbModoDeExportacaoDoArquivo.TabIndex = 1;
            this.gbModoDeExportacaoDoArquivo.TabStop = false;
            this.gbModoDeExportacaoDoArquivo.Tag = "110205";
            this.gbModoDeExportacaoDoArquivo.Text = "Modo de exportação do arquivo: XX";
            // 
            // cbItem
            // 
            this.cbItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItem.Enabled = false;
            this.cbItem.FormattingEnabled = true;
            this.cbItem.Location = new System.Drawing.Point(90, 97);
            this.cbItem.Name = "cbItem";
            this.cbItem.Size = new System.Drawing.Size(121, 21);
            this.cbItem.TabIndex = 3;
            this.cbItem.SelectedIndexChanged += new System.EventHandler(this.cbItem_SelectedIndexChanged);
            // 
            // txtItem
            // 
            this.txtItem.Enabled = false;
            this.txtItem.Location = new System.Drawing.Point(12, 97);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(72, 20);
            this.txtItem.TabIndex = 2;
            this.txtItem.Leave += new System.EventHandler(this.txtItem_Leave);
            // 
            // rbItem
            // 
            this.rbItem.AutoSize = true;
            this.rbItem.Location = new System.Drawing.Point(12, 74);
            this.rbItem.Name = "rbItem";
            this.rbItem.Size = new System.Drawing.Size(112, 17);
            this.rbItem.TabIndex = 1;
            this.rbItem.Tag = "110207";
            this.rbItem.Text = "Apenas o item: XX";
            this.rbItem.UseVisualStyleBackColor = true;
            this.rbItem.CheckedChanged += new System.EventHandler(this.rbItem_CheckedChanged);
            // 
            // rbTodos
            // 
            this.rbTodos.AutoSize = true;
            this.rbTodos.Checked = true;
            this.rbTodos.Location = new System.Drawing.Point(12, 39);
            this.rbTodos.Name = "rbTodos";
            this.rbTodos.Size = new System.Drawing.Size(108, 17);
            this.rbTodos.TabIndex = 0;
            this.rbTodos.TabStop = true;
            this.rbTodos.Tag = "110206";
            this.rbTodos.Text = "Todos os itensXX";
            this.rbTodos.UseVisualStyleBackColor = true;
            // 
            // frExportarArquivoGeral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 158);
            this.Name = "frExportarArquivoGeral";
            this.Tag = "110202";
            this.Text = "Arquivo Geral XX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbModoDeExportacaoDoArquivo.ResumeLayout(false);
            this.gbModoDeExportacaoDoArquivo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbModoDeExportacaoDoArquivo;
        private System.Windows.Forms.ComboBox cbItem;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.RadioButton rbItem;
        private System.Windows.Forms.RadioButton rbTodos;
    }
}
