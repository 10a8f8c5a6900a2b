namespace Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls {
    partial class ucAbaPeixaria {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(ucAbaPeixaria));
            this.pnlCadImagens = new System.Windows.Forms.Panel();
            this.lblImgSemRegistro = new System.Windows.Forms.Label();
            this.lblImgComRegReinsp = new System.Windows.Forms.Label();
            this.lblImgComRegistro = new System.Windows.Forms.Label();
            this.pbImgGenerica = new System.Windows.Forms.PictureBox();
            this.pbImgReinspecionado = new System.Windows.Forms.PictureBox();
            this.pbImgInspecionado = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnImgReinspecionado = new System.Windows.Forms.Button();
            this.cbImgReinspecionada = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txtImgReinspecionada = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnImgInspecionado = new System.Windows.Forms.Button();
            this.cbImgInspecionada = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtImgInspecionada = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnImgGeral = new System.Windows.Forms.Button();
            this.cbImgGeral = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtImgGeral = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbImagemItem = new System.Windows.Forms.Label();
            this.cbDepartamento = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbDepartamento = new System.Windows.Forms.Label();
            this.pnlCadImagens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImgGenerica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImgReinspecionado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImgInspecionado)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCadImagens
            // 
            this.pnlCadImagens.Controls.Add(this.lblImgSemRegistro);
            this.pnlCadImagens.Controls.Add(this.lblImgComRegReinsp);
            this.pnlCadImagens.Controls.Add(this.lblImgComRegistro);
            this.pnlCadImagens.Controls.Add(this.pbImgGenerica);
            this.pnlCadImagens.Controls.Add(this.pbImgReinspecionado);
            this.pnlCadImagens.Controls.Add(this.pbImgInspecionado);
            this.pnlCadImagens.Controls.Add(this.panel2);
            this.pnlCadImagens.Controls.Add(this.panel1);
            this.pnlCadImagens.Controls.Add(this.panel3);
            this.pnlCadImagens.Location = new System.Drawing.Point(1, 33);
            this.pnlCadImagens.Name = "pnlCadImagens";
            this.pnlCadImagens.Size = new System.Drawing.Size(680, 265);
            this.pnlCadImagens.TabIndex = 35;
            // 
            // lblImgSemRegistro
            // 
            this.lblImgSemRegistro.AutoSize = true;
            this.lblImgSemRegistro.Location = new System.Drawing.Point(417, 121);
            this.lblImgSemRegistro.Name = "lblImgSemRegistro";
            this.lblImgSemRegistro.Size = new System.Drawing.Size(87, 13);
            this.lblImgSemRegistro.TabIndex = 43;
            this.lblImgSemRegistro.Tag = "117131";
            this.lblImgSemRegistro.Text = "Sem Registro:XX";
            // 
            // lblImgComRegReinsp
            // 
            this.lblImgComRegReinsp.AutoSize = true;
            this.lblImgComRegReinsp.Location = new System.Drawing.Point(212, 121);
            this.lblImgComRegReinsp.Name = "lblImgComRegReinsp";
            this.lblImgComRegReinsp.Size = new System.Drawing.Size(182, 13);
            this.lblImgComRegReinsp.TabIndex = 42;
            this.lblImgComRegReinsp.Tag = "117130";
            this.lblImgComRegReinsp.Text = "Com Registro de Reisnpecionado:XX";
            // 
            // lblImgComRegistro
            // 
            this.lblImgComRegistro.AutoSize = true;
            this.lblImgComRegistro.Location = new System.Drawing.Point(4, 121);
            this.lblImgComRegistro.Name = "lblImgComRegistro";
            this.lblImgComRegistro.Size = new System.Drawing.Size(87, 13);
            this.lblImgComRegistro.TabIndex = 41;
            this.lblImgComRegistro.Tag = "117129";
            this.lblImgComRegistro.Text = "Com Registro:XX";
            // 
            // pbImgGenerica
            // 
            this.pbImgGenerica.Location = new System.Drawing.Point(420, 137);
            this.pbImgGenerica.Name = "pbImgGenerica";
            this.pbImgGenerica.Size = new System.Drawing.Size(176, 114);
            this.pbImgGenerica.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImgGenerica.TabIndex = 40;
            this.pbImgGenerica.TabStop = false;
            // 
            // pbImgReinspecionado
            // 
            this.pbImgReinspecionado.Location = new System.Drawing.Point(215, 137);
            this.pbImgReinspecionado.Name = "pbImgReinspecionado";
            this.pbImgReinspecionado.Size = new System.Drawing.Size(176, 114);
            this.pbImgReinspecionado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImgReinspecionado.TabIndex = 39;
            this.pbImgReinspecionado.TabStop = false;
            // 
            // pbImgInspecionado
            // 
            this.pbImgInspecionado.Location = new System.Drawing.Point(7, 137);
            this.pbImgInspecionado.Name = "pbImgInspecionado";
            this.pbImgInspecionado.Size = new System.Drawing.Size(176, 114);
            this.pbImgInspecionado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbImgInspecionado.TabIndex = 38;
            this.pbImgInspecionado.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnImgReinspecionado);
            this.panel2.Controls.Add(this.cbImgReinspecionada);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtImgReinspecionada);
            this.panel2.Location = new System.Drawing.Point(0, 39);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(675, 30);
            this.panel2.TabIndex = 36;
            // 
            // btnImgReinspecionado
            // 
            this.btnImgReinspecionado.Image = ((System.Drawing.Image)(resources.GetObject("btnImgReinspecionado.Image")));
            this.btnImgReinspecionado.Location = new System.Drawing.Point(569, 3);
            this.btnImgReinspecionado.Name = "btnImgReinspecionado";
            this.btnImgReinspecionado.Size = new System.Drawing.Size(102, 24);
            this.btnImgReinspecionado.TabIndex = 10;
            this.btnImgReinspecionado.Tag = "8035";
            this.btnImgReinspecionado.Text = "Imagem...XX";
            this.btnImgReinspecionado.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImgReinspecionado.UseVisualStyleBackColor = true;
            this.btnImgReinspecionado.Click += new System.EventHandler(this.btnImagemItem_Click);
            // 
            // cbImgReinspecionada
            // 
            this.cbImgReinspecionada.ControleNavegacao = null;
            this.cbImgReinspecionada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImgReinspecionada.FormattingEnabled = true;
            this.cbImgReinspecionada.Location = new System.Drawing.Point(503, 6);
            this.cbImgReinspecionada.Name = "cbImgReinspecionada";
            this.cbImgReinspecionada.Obrigatorio = false;
            this.cbImgReinspecionada.Size = new System.Drawing.Size(60, 21);
            this.cbImgReinspecionada.TabIndex = 9;
            this.cbImgReinspecionada.ValidaMesmoInvisivelOuDisable = false;
            this.cbImgReinspecionada.SelectedIndexChanged += new System.EventHandler(this.cbImagem_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(444, 13);
            this.label2.TabIndex = 0;
            this.label2.Tag = "117126";
            this.label2.Text = "Imagem de Item \"Entreposto de Carnes e Derivados - REINSPECIONADOS\" do Peixaria: " +
    "XX";
            // 
            // txtImgReinspecionada
            // 
            this.txtImgReinspecionada.ControleNavegacao = null;
            this.txtImgReinspecionada.ExpressaoRegular = "";
            this.txtImgReinspecionada.Location = new System.Drawing.Point(459, 6);
            this.txtImgReinspecionada.MaxLength = 4;
            this.txtImgReinspecionada.Name = "txtImgReinspecionada";
            this.txtImgReinspecionada.Obrigatorio = false;
            this.txtImgReinspecionada.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtImgReinspecionada.ProvedorValidacao = null;
            this.txtImgReinspecionada.Size = new System.Drawing.Size(38, 20);
            this.txtImgReinspecionada.TabIndex = 8;
            this.txtImgReinspecionada.TagErro = 0;
            this.txtImgReinspecionada.ValidaEmTempoDeDigitacao = true;
            this.txtImgReinspecionada.Leave += new System.EventHandler(this.txtImagem_Leave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnImgInspecionado);
            this.panel1.Controls.Add(this.cbImgInspecionada);
            this.panel1.Controls.Add(this.txtImgInspecionada);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 9);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 30);
            this.panel1.TabIndex = 37;
            // 
            // btnImgInspecionado
            // 
            this.btnImgInspecionado.Image = ((System.Drawing.Image)(resources.GetObject("btnImgInspecionado.Image")));
            this.btnImgInspecionado.Location = new System.Drawing.Point(569, 3);
            this.btnImgInspecionado.Name = "btnImgInspecionado";
            this.btnImgInspecionado.Size = new System.Drawing.Size(102, 24);
            this.btnImgInspecionado.TabIndex = 9;
            this.btnImgInspecionado.Tag = "8035";
            this.btnImgInspecionado.Text = "Imagem...XX";
            this.btnImgInspecionado.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImgInspecionado.UseVisualStyleBackColor = true;
            this.btnImgInspecionado.Click += new System.EventHandler(this.btnImagemItem_Click);
            // 
            // cbImgInspecionada
            // 
            this.cbImgInspecionada.ControleNavegacao = null;
            this.cbImgInspecionada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImgInspecionada.FormattingEnabled = true;
            this.cbImgInspecionada.Location = new System.Drawing.Point(503, 6);
            this.cbImgInspecionada.Name = "cbImgInspecionada";
            this.cbImgInspecionada.Obrigatorio = false;
            this.cbImgInspecionada.Size = new System.Drawing.Size(60, 21);
            this.cbImgInspecionada.TabIndex = 7;
            this.cbImgInspecionada.ValidaMesmoInvisivelOuDisable = false;
            this.cbImgInspecionada.SelectedIndexChanged += new System.EventHandler(this.cbImagem_SelectedIndexChanged);
            // 
            // txtImgInspecionada
            // 
            this.txtImgInspecionada.ControleNavegacao = null;
            this.txtImgInspecionada.ExpressaoRegular = "";
            this.txtImgInspecionada.Location = new System.Drawing.Point(459, 6);
            this.txtImgInspecionada.MaxLength = 4;
            this.txtImgInspecionada.Name = "txtImgInspecionada";
            this.txtImgInspecionada.Obrigatorio = false;
            this.txtImgInspecionada.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtImgInspecionada.ProvedorValidacao = null;
            this.txtImgInspecionada.Size = new System.Drawing.Size(38, 20);
            this.txtImgInspecionada.TabIndex = 6;
            this.txtImgInspecionada.TagErro = 0;
            this.txtImgInspecionada.ValidaEmTempoDeDigitacao = true;
            this.txtImgInspecionada.Leave += new System.EventHandler(this.txtImagem_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(429, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "117125";
            this.label1.Text = "Imagem de Item \"Entreposto de Carnes e Derivados - INSPECIONADOS\" do Peixaria: X" +
    "X";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnImgGeral);
            this.panel3.Controls.Add(this.cbImgGeral);
            this.panel3.Controls.Add(this.txtImgGeral);
            this.panel3.Controls.Add(this.lbImagemItem);
            this.panel3.Location = new System.Drawing.Point(0, 69);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(675, 30);
            this.panel3.TabIndex = 35;
            // 
            // btnImgGeral
            // 
            this.btnImgGeral.Image = ((System.Drawing.Image)(resources.GetObject("btnImgGeral.Image")));
            this.btnImgGeral.Location = new System.Drawing.Point(569, 3);
            this.btnImgGeral.Name = "btnImgGeral";
            this.btnImgGeral.Size = new System.Drawing.Size(102, 24);
            this.btnImgGeral.TabIndex = 11;
            this.btnImgGeral.Tag = "8035";
            this.btnImgGeral.Text = "Imagem...XX";
            this.btnImgGeral.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImgGeral.UseVisualStyleBackColor = true;
            this.btnImgGeral.Click += new System.EventHandler(this.btnImagemItem_Click);
            // 
            // cbImgGeral
            // 
            this.cbImgGeral.ControleNavegacao = null;
            this.cbImgGeral.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImgGeral.FormattingEnabled = true;
            this.cbImgGeral.Location = new System.Drawing.Point(503, 6);
            this.cbImgGeral.Name = "cbImgGeral";
            this.cbImgGeral.Obrigatorio = false;
            this.cbImgGeral.Size = new System.Drawing.Size(60, 21);
            this.cbImgGeral.TabIndex = 5;
            this.cbImgGeral.ValidaMesmoInvisivelOuDisable = false;
            this.cbImgGeral.SelectedValueChanged += new System.EventHandler(this.cbImagem_SelectedIndexChanged);
            // 
            // txtImgGeral
            // 
            this.txtImgGeral.ControleNavegacao = null;
            this.txtImgGeral.ExpressaoRegular = "";
            this.txtImgGeral.Location = new System.Drawing.Point(459, 6);
            this.txtImgGeral.MaxLength = 4;
            this.txtImgGeral.Name = "txtImgGeral";
            this.txtImgGeral.Obrigatorio = false;
            this.txtImgGeral.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtImgGeral.ProvedorValidacao = null;
            this.txtImgGeral.Size = new System.Drawing.Size(38, 20);
            this.txtImgGeral.TabIndex = 4;
            this.txtImgGeral.TagErro = 0;
            this.txtImgGeral.ValidaEmTempoDeDigitacao = true;
            this.txtImgGeral.Leave += new System.EventHandler(this.txtImagem_Leave);
            // 
            // lbImagemItem
            // 
            this.lbImagemItem.AutoSize = true;
            this.lbImagemItem.Location = new System.Drawing.Point(3, 9);
            this.lbImagemItem.Name = "lbImagemItem";
            this.lbImagemItem.Size = new System.Drawing.Size(213, 13);
            this.lbImagemItem.TabIndex = 0;
            this.lbImagemItem.Tag = "117127";
            this.lbImagemItem.Text = "Imagem de Item \"Genérica\" do Peixaria: XX";
            // 
            // cbDepartamento
            // 
            this.cbDepartamento.ControleNavegacao = null;
            this.cbDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepartamento.FormattingEnabled = true;
            this.cbDepartamento.Location = new System.Drawing.Point(460, 6);
            this.cbDepartamento.Name = "cbDepartamento";
            this.cbDepartamento.Obrigatorio = false;
            this.cbDepartamento.Size = new System.Drawing.Size(217, 21);
            this.cbDepartamento.TabIndex = 28;
            this.cbDepartamento.ValidaMesmoInvisivelOuDisable = false;
            // 
            // lbDepartamento
            // 
            this.lbDepartamento.AutoSize = true;
            this.lbDepartamento.Location = new System.Drawing.Point(3, 9);
            this.lbDepartamento.Name = "lbDepartamento";
            this.lbDepartamento.Size = new System.Drawing.Size(197, 13);
            this.lbDepartamento.TabIndex = 27;
            this.lbDepartamento.Tag = "117124";
            this.lbDepartamento.Text = "Código do Departamento do Peixaria:XX";
            // 
            // ucAbaPeixaria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlCadImagens);
            this.Controls.Add(this.cbDepartamento);
            this.Controls.Add(this.lbDepartamento);
            this.Name = "ucAbaPeixaria";
            this.Size = new System.Drawing.Size(684, 303);
            this.pnlCadImagens.ResumeLayout(false);
            this.pnlCadImagens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImgGenerica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImgReinspecionado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImgInspecionado)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbDepartamento;
        private System.Windows.Forms.Label lbDepartamento;
        private System.Windows.Forms.Panel pnlCadImagens;
        private System.Windows.Forms.Label lblImgSemRegistro;
        private System.Windows.Forms.Label lblImgComRegReinsp;
        private System.Windows.Forms.Label lblImgComRegistro;
        private System.Windows.Forms.PictureBox pbImgGenerica;
        private System.Windows.Forms.PictureBox pbImgReinspecionado;
        private System.Windows.Forms.PictureBox pbImgInspecionado;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnImgReinspecionado;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbImgReinspecionada;
        private System.Windows.Forms.Label label2;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtImgReinspecionada;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnImgInspecionado;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbImgInspecionada;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtImgInspecionada;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnImgGeral;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbImgGeral;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtImgGeral;
        private System.Windows.Forms.Label lbImagemItem;
        private System.Windows.Forms.Panel panel3;
    }
}
