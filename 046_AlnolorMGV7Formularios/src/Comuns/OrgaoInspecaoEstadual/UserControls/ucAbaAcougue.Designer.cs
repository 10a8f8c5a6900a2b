using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls
{
    partial class ucAbaAcougue
    {
        private IContainer components = null;

        private Label lbDepartamento;
        private ValidacaoComboBox cbDepartamento;
        private Panel pnlCadImagens;
        private Label lblImgSemReg;
        private Label lblImgComRegReinsp;
        private Label lblImgComRegistro;
        private PictureBox pbImgGenerica;
        private PictureBox pbImgReinspecionado;
        private PictureBox pbImgInspecionado;
        private Panel panel2;
        private Button btnImgReinspecionado;
        public ValidacaoComboBox cbImgReinspecionada;
        private Label label2;
        private ValidacaoTextBox txtImgReinspecionada;
        private Panel panel1;
        private Button btnImgInspecionado;
        public ValidacaoComboBox cbImgInspecionada;
        private ValidacaoTextBox txtImgInspecionada;
        private Label label1;
        private Panel panel3;
        private Button btnImgGeral;
        public ValidacaoComboBox cbImgGeral;
        private ValidacaoTextBox txtImgGeral;
        private Label lbImagemItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(ucAbaAcougue));
            this.lbDepartamento = new Label();
            this.cbDepartamento = new ValidacaoComboBox(this.components);
            this.pnlCadImagens = new Panel();
            this.lblImgSemReg = new Label();
            this.lblImgComRegReinsp = new Label();
            this.lblImgComRegistro = new Label();
            this.pbImgGenerica = new PictureBox();
            this.pbImgReinspecionado = new PictureBox();
            this.pbImgInspecionado = new PictureBox();
            this.panel2 = new Panel();
            this.btnImgReinspecionado = new Button();
            this.cbImgReinspecionada = new ValidacaoComboBox(this.components);
            this.label2 = new Label();
            this.txtImgReinspecionada = new ValidacaoTextBox();
            this.panel1 = new Panel();
            this.btnImgInspecionado = new Button();
            this.cbImgInspecionada = new ValidacaoComboBox(this.components);
            this.txtImgInspecionada = new ValidacaoTextBox();
            this.label1 = new Label();
            this.panel3 = new Panel();
            this.btnImgGeral = new Button();
            this.cbImgGeral = new ValidacaoComboBox(this.components);
            this.txtImgGeral = new ValidacaoTextBox();
            this.lbImagemItem = new Label();
            this.pnlCadImagens.SuspendLayout();
            ((ISupportInitialize)(this.pbImgGenerica)).BeginInit();
            ((ISupportInitialize)(this.pbImgReinspecionado)).BeginInit();
            ((ISupportInitialize)(this.pbImgInspecionado)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDepartamento
            // 
            this.lbDepartamento.AutoSize = true;
            this.lbDepartamento.Location = new Point(3, 9);
            this.lbDepartamento.Name = "lbDepartamento";
            this.lbDepartamento.Size = new Size(203, 13);
            this.lbDepartamento.TabIndex = 13;
            this.lbDepartamento.Tag = "117114";
            this.lbDepartamento.Text = "Código do Departamento do Açougue:XX";
            // 
            // cbDepartamento
            // 
            this.cbDepartamento.ControleNavegacao = null;
            this.cbDepartamento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDepartamento.FormattingEnabled = true;
            this.cbDepartamento.Location = new Point(460, 6);
            this.cbDepartamento.Name = "cbDepartamento";
            this.cbDepartamento.Obrigatorio = false;
            this.cbDepartamento.Size = new Size(217, 21);
            this.cbDepartamento.TabIndex = 17;
            this.cbDepartamento.ValidaMesmoInvisivelOuDisable = false;
            // 
            // pnlCadImagens
            // 
            this.pnlCadImagens.Controls.Add(this.lblImgSemReg);
            this.pnlCadImagens.Controls.Add(this.lblImgComRegReinsp);
            this.pnlCadImagens.Controls.Add(this.lblImgComRegistro);
            this.pnlCadImagens.Controls.Add(this.pbImgGenerica);
            this.pnlCadImagens.Controls.Add(this.pbImgReinspecionado);
            this.pnlCadImagens.Controls.Add(this.pbImgInspecionado);
            this.pnlCadImagens.Controls.Add(this.panel2);
            this.pnlCadImagens.Controls.Add(this.panel1);
            this.pnlCadImagens.Controls.Add(this.panel3);
            this.pnlCadImagens.Location = new Point(1, 33);
            this.pnlCadImagens.Name = "pnlCadImagens";
            this.pnlCadImagens.Size = new Size(680, 265);
            this.pnlCadImagens.TabIndex = 24;
            // 
            // lblImgSemReg
            // 
            this.lblImgSemReg.AutoSize = true;
            this.lblImgSemReg.Location = new Point(417, 121);
            this.lblImgSemReg.Name = "lblImgSemReg";
            this.lblImgSemReg.Size = new Size(87, 13);
            this.lblImgSemReg.TabIndex = 32;
            this.lblImgSemReg.Tag = "117122";
            this.lblImgSemReg.Text = "Sem Registro:XX";
            // 
            // lblImgComRegReinsp
            // 
            this.lblImgComRegReinsp.AutoSize = true;
            this.lblImgComRegReinsp.Location = new Point(212, 121);
            this.lblImgComRegReinsp.Name = "lblImgComRegReinsp";
            this.lblImgComRegReinsp.Size = new Size(182, 13);
            this.lblImgComRegReinsp.TabIndex = 31;
            this.lblImgComRegReinsp.Tag = "117121";
            this.lblImgComRegReinsp.Text = "Com Registro de Reisnpecionado:XX";
            // 
            // lblImgComRegistro
            // 
            this.lblImgComRegistro.AutoSize = true;
            this.lblImgComRegistro.Location = new Point(4, 121);
            this.lblImgComRegistro.Name = "lblImgComRegistro";
            this.lblImgComRegistro.Size = new Size(87, 13);
            this.lblImgComRegistro.TabIndex = 30;
            this.lblImgComRegistro.Tag = "117120";
            this.lblImgComRegistro.Text = "Com Registro:XX";
            // 
            // pbImgGenerica
            // 
            this.pbImgGenerica.Location = new Point(420, 137);
            this.pbImgGenerica.Name = "pbImgGenerica";
            this.pbImgGenerica.Size = new Size(176, 114);
            this.pbImgGenerica.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbImgGenerica.TabIndex = 29;
            this.pbImgGenerica.TabStop = false;
            // 
            // pbImgReinspecionado
            // 
            this.pbImgReinspecionado.Location = new Point(215, 137);
            this.pbImgReinspecionado.Name = "pbImgReinspecionado";
            this.pbImgReinspecionado.Size = new Size(176, 114);
            this.pbImgReinspecionado.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbImgReinspecionado.TabIndex = 28;
            this.pbImgReinspecionado.TabStop = false;
            // 
            // pbImgInspecionado
            // 
            this.pbImgInspecionado.Location = new Point(7, 137);
            this.pbImgInspecionado.Name = "pbImgInspecionado";
            this.pbImgInspecionado.Size = new Size(176, 114);
            this.pbImgInspecionado.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbImgInspecionado.TabIndex = 27;
            this.pbImgInspecionado.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnImgReinspecionado);
            this.panel2.Controls.Add(this.cbImgReinspecionada);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtImgReinspecionada);
            this.panel2.Location = new Point(0, 39);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(675, 30);
            this.panel2.TabIndex = 25;
            // 
            // btnImgReinspecionado
            // 
            this.btnImgReinspecionado.Image = ((Image)(resources.GetObject("btnImgReinspecionado.Image")));
            this.btnImgReinspecionado.Location = new Point(569, 3);
            this.btnImgReinspecionado.Name = "btnImgReinspecionado";
            this.btnImgReinspecionado.Size = new Size(102, 24);
            this.btnImgReinspecionado.TabIndex = 9;
            this.btnImgReinspecionado.Tag = "8035";
            this.btnImgReinspecionado.Text = "Imagem...XX";
            this.btnImgReinspecionado.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImgReinspecionado.UseVisualStyleBackColor = true;
            this.btnImgReinspecionado.Click += new System.EventHandler(this.btnImagemItem_Click);
            // 
            // cbImgReinspecionada
            // 
            this.cbImgReinspecionada.ControleNavegacao = null;
            this.cbImgReinspecionada.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbImgReinspecionada.FormattingEnabled = true;
            this.cbImgReinspecionada.Location = new Point(503, 6);
            this.cbImgReinspecionada.Name = "cbImgReinspecionada";
            this.cbImgReinspecionada.Obrigatorio = false;
            this.cbImgReinspecionada.Size = new Size(60, 21);
            this.cbImgReinspecionada.TabIndex = 9;
            this.cbImgReinspecionada.ValidaMesmoInvisivelOuDisable = false;
            this.cbImgReinspecionada.SelectedIndexChanged += new System.EventHandler(this.cbImagem_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(450, 13);
            this.label2.TabIndex = 0;
            this.label2.Tag = "117116";
            this.label2.Text = "Imagem de Item \"Entreposto de Carnes e Derivados - REINSPECIONADOS\" do Açougue: XX";
            // 
            // txtImgReinspecionada
            // 
            this.txtImgReinspecionada.ControleNavegacao = null;
            this.txtImgReinspecionada.ExpressaoRegular = "";
            this.txtImgReinspecionada.Location = new Point(459, 6);
            this.txtImgReinspecionada.MaxLength = 4;
            this.txtImgReinspecionada.Name = "txtImgReinspecionada";
            this.txtImgReinspecionada.Obrigatorio = false;
            this.txtImgReinspecionada.Preset = PresetProvedorValidacaoEnum.Inteiros;
            this.txtImgReinspecionada.ProvedorValidacao = null;
            this.txtImgReinspecionada.Size = new Size(38, 20);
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
            this.panel1.Location = new Point(0, 9);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(675, 30);
            this.panel1.TabIndex = 26;
            // 
            // btnImgInspecionado
            // 
            this.btnImgInspecionado.Image = ((Image)(resources.GetObject("btnImgInspecionado.Image")));
            this.btnImgInspecionado.Location = new Point(569, 3);
            this.btnImgInspecionado.Name = "btnImgInspecionado";
            this.btnImgInspecionado.Size = new Size(102, 24);
            this.btnImgInspecionado.TabIndex = 8;
            this.btnImgInspecionado.Tag = "8035";
            this.btnImgInspecionado.Text = "Imagem...XX";
            this.btnImgInspecionado.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImgInspecionado.UseVisualStyleBackColor = true;
            this.btnImgInspecionado.Click += new System.EventHandler(this.btnImagemItem_Click);
            // 
            // cbImgInspecionada
            // 
            this.cbImgInspecionada.ControleNavegacao = null;
            this.cbImgInspecionada.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbImgInspecionada.FormattingEnabled = true;
            this.cbImgInspecionada.Location = new Point(503, 6);
            this.cbImgInspecionada.Name = "cbImgInspecionada";
            this.cbImgInspecionada.Obrigatorio = false;
            this.cbImgInspecionada.Size = new Size(60, 21);
            this.cbImgInspecionada.TabIndex = 7;
            this.cbImgInspecionada.ValidaMesmoInvisivelOuDisable = false;
            this.cbImgInspecionada.SelectedIndexChanged += new System.EventHandler(this.cbImagem_SelectedIndexChanged);
            // 
            // txtImgInspecionada
            // 
            this.txtImgInspecionada.ControleNavegacao = null;
            this.txtImgInspecionada.ExpressaoRegular = "";
            this.txtImgInspecionada.Location = new Point(459, 6);
            this.txtImgInspecionada.MaxLength = 4;
            this.txtImgInspecionada.Name = "txtImgInspecionada";
            this.txtImgInspecionada.Obrigatorio = false;
            this.txtImgInspecionada.Preset = PresetProvedorValidacaoEnum.Inteiros;
            this.txtImgInspecionada.ProvedorValidacao = null;
            this.txtImgInspecionada.Size = new Size(38, 20);
            this.txtImgInspecionada.TabIndex = 6;
            this.txtImgInspecionada.TagErro = 0;
            this.txtImgInspecionada.ValidaEmTempoDeDigitacao = true;
            this.txtImgInspecionada.Leave += new System.EventHandler(this.txtImagem_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(435, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "117115";
            this.label1.Text = "Imagem de Item \"Entreposto de Carnes e Derivados - INSPECIONADOS\" do Açougue: XX";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnImgGeral);
            this.panel3.Controls.Add(this.cbImgGeral);
            this.panel3.Controls.Add(this.txtImgGeral);
            this.panel3.Controls.Add(this.lbImagemItem);
            this.panel3.Location = new Point(0, 69);
            this.panel3.Margin = new Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(675, 30);
            this.panel3.TabIndex = 24;
            // 
            // btnImgGeral
            // 
            this.btnImgGeral.Image = ((Image)(resources.GetObject("btnImgGeral.Image")));
            this.btnImgGeral.Location = new Point(569, 3);
            this.btnImgGeral.Name = "btnImgGeral";
            this.btnImgGeral.Size = new Size(102, 24);
            this.btnImgGeral.TabIndex = 9;
            this.btnImgGeral.Tag = "8035";
            this.btnImgGeral.Text = "Imagem...XX";
            this.btnImgGeral.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnImgGeral.UseVisualStyleBackColor = true;
            this.btnImgGeral.Click += new System.EventHandler(this.btnImagemItem_Click);
            // 
            // cbImgGeral
            // 
            this.cbImgGeral.ControleNavegacao = null;
            this.cbImgGeral.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbImgGeral.FormattingEnabled = true;
            this.cbImgGeral.Location = new Point(503, 6);
            this.cbImgGeral.Name = "cbImgGeral";
            this.cbImgGeral.Obrigatorio = false;
            this.cbImgGeral.Size = new Size(60, 21);
            this.cbImgGeral.TabIndex = 5;
            this.cbImgGeral.ValidaMesmoInvisivelOuDisable = false;
            this.cbImgGeral.SelectedIndexChanged += new System.EventHandler(this.cbImagem_SelectedIndexChanged);
            // 
            // txtImgGeral
            // 
            this.txtImgGeral.ControleNavegacao = null;
            this.txtImgGeral.ExpressaoRegular = "";
            this.txtImgGeral.Location = new Point(459, 6);
            this.txtImgGeral.MaxLength = 4;
            this.txtImgGeral.Name = "txtImgGeral";
            this.txtImgGeral.Obrigatorio = false;
            this.txtImgGeral.Preset = PresetProvedorValidacaoEnum.Inteiros;
            this.txtImgGeral.ProvedorValidacao = null;
            this.txtImgGeral.Size = new Size(38, 20);
            this.txtImgGeral.TabIndex = 4;
            this.txtImgGeral.TagErro = 0;
            this.txtImgGeral.ValidaEmTempoDeDigitacao = true;
            this.txtImgGeral.Leave += new System.EventHandler(this.txtImagem_Leave);
            // 
            // lbImagemItem
            // 
            this.lbImagemItem.AutoSize = true;
            this.lbImagemItem.Location = new Point(3, 9);
            this.lbImagemItem.Name = "lbImagemItem";
            this.lbImagemItem.Size = new Size(219, 13);
            this.lbImagemItem.TabIndex = 0;
            this.lbImagemItem.Tag = "117118";
            this.lbImagemItem.Text = "Imagem de Item \"Genérica\" do Açougue: XX";
            // 
            // ucAbaAcougue
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlCadImagens);
            this.Controls.Add(this.cbDepartamento);
            this.Controls.Add(this.lbDepartamento);
            this.Name = "ucAbaAcougue";
            this.Size = new Size(684, 303);
            this.pnlCadImagens.ResumeLayout(false);
            this.pnlCadImagens.PerformLayout();
            ((ISupportInitialize)(this.pbImgGenerica)).EndInit();
            ((ISupportInitialize)(this.pbImgReinspecionado)).EndInit();
            ((ISupportInitialize)(this.pbImgInspecionado)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
