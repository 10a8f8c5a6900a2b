namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// 
    /// Classe: TELA DE SELEÇÃO DO SEPARADOR DE CAMPOS
    /// 
    /// Nome/Função
    /// Packages: MGVFormularios.Configuracao
    /// Descrição de utilizações: Seleciona entre o separador de campos de ponto e virgula ou vazio
    /// 
    /// </summary>
    public partial class frExportarArquivoSeparador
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
            this.gbSeparadorDeCampos = new System.Windows.Forms.GroupBox();
            this.rbVazio = new System.Windows.Forms.RadioButton();
            this.rbPontoEVirgula = new System.Windows.Forms.RadioButton();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbSeparadorDeCampos.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(324, 101);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(238, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 101);
            // 
            // btnSalvar
            // 
            this.btnSalvar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSalvar.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ok_16_hot;
            this.btnSalvar.Tag = "20";
            this.btnSalvar.Text = "OKX";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gbSeparadorDeCampos);
            this.pTraducao.Size = new System.Drawing.Size(236, 101);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 60);
            // 
            // gbSeparadorDeCampos
            // 
            this.gbSeparadorDeCampos.Controls.Add(this.rbVazio);
            this.gbSeparadorDeCampos.Controls.Add(this.rbPontoEVirgula);
            this.gbSeparadorDeCampos.Location = new System.Drawing.Point(12, 16);
            this.gbSeparadorDeCampos.Name = "gbSeparadorDeCampos";
            this.gbSeparadorDeCampos.Size = new System.Drawing.Size(213, 68);
            this.gbSeparadorDeCampos.TabIndex = 9;
            this.gbSeparadorDeCampos.TabStop = false;
            this.gbSeparadorDeCampos.Tag = "110216";
            this.gbSeparadorDeCampos.Text = "Separador de Campos: XX";
            // 
            // rbVazio
            // 
            this.rbVazio.AutoSize = true;
            this.rbVazio.Checked = true;
            this.rbVazio.Location = new System.Drawing.Point(7, 44);
            this.rbVazio.Name = "rbVazio";
            this.rbVazio.Size = new System.Drawing.Size(80, 17);
            this.rbVazio.TabIndex = 1;
            this.rbVazio.TabStop = true;
            this.rbVazio.Tag = "110218";
            this.rbVazio.Text = "\'\' (vazio) XX";
            this.rbVazio.UseVisualStyleBackColor = true;
            // 
            // rbPontoEVirgula
            // 
            this.rbPontoEVirgula.AutoSize = true;
            this.rbPontoEVirgula.Location = new System.Drawing.Point(7, 20);
            this.rbPontoEVirgula.Name = "rbPontoEVirgula";
            this.rbPontoEVirgula.Size = new System.Drawing.Size(130, 17);
            this.rbPontoEVirgula.TabIndex = 0;
            this.rbPontoEVirgula.Tag = "110217";
            this.rbPontoEVirgula.Text = "\';\' (ponto e vírgula) XX";
            this.rbPontoEVirgula.UseVisualStyleBackColor = true;
            // 
            // frExportarArquivoSeparador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(324, 101);
            this.Name = "frExportarArquivoSeparador";
            this.Tag = "64513";
            this.Text = "Selecione o separador de camposXX";
            this.Shown += new System.EventHandler(this.frExportarArquivoSeparador_Shown);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbSeparadorDeCampos.ResumeLayout(false);
            this.gbSeparadorDeCampos.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSeparadorDeCampos;
        private System.Windows.Forms.RadioButton rbVazio;
        private System.Windows.Forms.RadioButton rbPontoEVirgula;
    }
}
