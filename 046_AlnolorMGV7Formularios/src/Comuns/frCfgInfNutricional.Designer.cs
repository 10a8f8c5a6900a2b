namespace Alnolor.MGV7.Formularios.Comuns
{
    partial class frCfgInfNutricional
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
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCfgInfNutricional));
            this.btnImg = new System.Windows.Forms.Button();
            this.cbImgCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtImgCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckAtivo = new System.Windows.Forms.CheckBox();
            this.pbImg = new System.Windows.Forms.PictureBox();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImg)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(424, 164);
            this.pPrincipal.Tag = "115635";
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(338, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 164);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.pbImg);
            this.pTraducao.Controls.Add(this.ckAtivo);
            this.pTraducao.Controls.Add(this.btnImg);
            this.pTraducao.Controls.Add(this.cbImgCodigo);
            this.pTraducao.Controls.Add(this.txtImgCodigo);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Size = new System.Drawing.Size(330, 164);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 123);
            // 
            // btnImg
            // 
            this.btnImg.Image = ((System.Drawing.Image)(resources.GetObject("btnImg.Image")));
            this.btnImg.Location = new System.Drawing.Point(199, 45);
            this.btnImg.Name = "btnImg";
            this.btnImg.Size = new System.Drawing.Size(102, 24);
            this.btnImg.TabIndex = 13;
            this.btnImg.Tag = "115638";
            this.btnImg.Text = "Imagem...XX";
            this.btnImg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImg.UseVisualStyleBackColor = true;
            this.btnImg.Click += new System.EventHandler(this.btnImg_Click);
            // 
            // cbImgCodigo
            // 
            this.cbImgCodigo.ControleNavegacao = null;
            this.cbImgCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImgCodigo.FormattingEnabled = true;
            this.cbImgCodigo.Location = new System.Drawing.Point(133, 47);
            this.cbImgCodigo.Name = "cbImgCodigo";
            this.cbImgCodigo.Obrigatorio = false;
            this.cbImgCodigo.Size = new System.Drawing.Size(60, 21);
            this.cbImgCodigo.TabIndex = 12;
            this.cbImgCodigo.ValidaMesmoInvisivelOuDisable = false;
            this.cbImgCodigo.SelectedIndexChanged += new System.EventHandler(this.cbImgCodigo_SelectedIndexChanged);
            // 
            // txtImgCodigo
            // 
            this.txtImgCodigo.ControleNavegacao = null;
            this.txtImgCodigo.ExpressaoRegular = "";
            this.txtImgCodigo.Location = new System.Drawing.Point(89, 47);
            this.txtImgCodigo.MaxLength = 4;
            this.txtImgCodigo.Name = "txtImgCodigo";
            this.txtImgCodigo.Obrigatorio = false;
            this.txtImgCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtImgCodigo.ProvedorValidacao = null;
            this.txtImgCodigo.Size = new System.Drawing.Size(38, 20);
            this.txtImgCodigo.TabIndex = 11;
            this.txtImgCodigo.TagErro = 0;
            this.txtImgCodigo.ValidaEmTempoDeDigitacao = true;
            this.txtImgCodigo.Leave += new System.EventHandler(this.txtImgCodigo_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 10;
            this.label1.Tag = "115637";
            this.label1.Text = "ImagemXX ";
            // 
            // ckAtivo
            // 
            this.ckAtivo.AutoSize = true;
            this.ckAtivo.Location = new System.Drawing.Point(14, 15);
            this.ckAtivo.Name = "ckAtivo";
            this.ckAtivo.Size = new System.Drawing.Size(64, 17);
            this.ckAtivo.TabIndex = 14;
            this.ckAtivo.Tag = "115636";
            this.ckAtivo.Text = "AtivoXX";
            this.ckAtivo.UseVisualStyleBackColor = true;
            // 
            // pbImg
            // 
            this.pbImg.Location = new System.Drawing.Point(15, 78);
            this.pbImg.Name = "pbImg";
            this.pbImg.Size = new System.Drawing.Size(102, 78);
            this.pbImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImg.TabIndex = 39;
            this.pbImg.TabStop = false;
            // 
            // frCfgInfNutricional
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 164);
            this.Name = "frCfgInfNutricional";
            this.Tag = "115635";
            this.Text = "Configuração da Informação NutricionalXX";
            this.OnSalvar += new System.EventHandler(this.frCfgInfNutricional_OnSalvar);
            this.Load += new System.EventHandler(this.frCfgInfNutricional_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnImg;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbImgCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtImgCodigo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckAtivo;
        private System.Windows.Forms.PictureBox pbImg;
    }
}
