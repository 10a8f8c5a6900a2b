namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    using Alnolor.MGV7.Formularios.Controles.Enums;
    using Alnolor.MGV7.Negocio.Persistencia;

    public partial class frAssociarTeclaItem
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox gbVisualizacaoTeclas;
        private System.Windows.Forms.GroupBox gbTecla;
        private System.Windows.Forms.GroupBox gbItemAssociado;
        private System.Windows.Forms.Label lbItemAssociadoValor;
        private System.Windows.Forms.Label lbItemAssociado;
        private System.Windows.Forms.TabControl tcAssociarTeclaItem;
        private System.Windows.Forms.TabPage pAssociar;
        private System.Windows.Forms.TabPage pVisualizar;
        private System.Windows.Forms.Button btnDesassociar;
        private System.Windows.Forms.Button btnAssociar;
        private ValidacaoComboBox cbCodItem;
        private ValidacaoTextBox txtDescricaoItem;
        private ValidacaoTextBox txtCodItem;
        private System.Windows.Forms.Label lbItemASerAssociado;
        private System.Windows.Forms.Button btnSair2;
        private System.Windows.Forms.GroupBox gbOpcoes;
        private ValidacaoRadioButton rbFigura;
        private ValidacaoRadioButton rbTexto;
        private System.Windows.Forms.PictureBox picbTecla;
        private System.Windows.Forms.GroupBox gbTextoTecla;
        private ValidacaoTextBox txtLinha3;
        private ValidacaoTextBox txtLinha2;
        private ValidacaoTextBox txtLinha1;
        private System.Windows.Forms.Label lbLinha3;
        private System.Windows.Forms.Label lbLinha2;
        private System.Windows.Forms.Label lbLinha1;
        private TeclaTecladoNegocio FTeclasTecladoNegocio;
        private System.Windows.Forms.OpenFileDialog FOfdImagem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown edTeclado;
        private System.Windows.Forms.NumericUpDown edTecla;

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
            this.components = new System.ComponentModel.Container();
            this.FOfdImagem = new System.Windows.Forms.OpenFileDialog();
            this.gbVisualizacaoTeclas = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.edTeclado = new System.Windows.Forms.NumericUpDown();
            this.gbTecla = new System.Windows.Forms.GroupBox();
            this.edTecla = new System.Windows.Forms.NumericUpDown();
            this.gbItemAssociado = new System.Windows.Forms.GroupBox();
            this.lbItemAssociadoValor = new System.Windows.Forms.Label();
            this.lbItemAssociado = new System.Windows.Forms.Label();
            this.tcAssociarTeclaItem = new System.Windows.Forms.TabControl();
            this.pAssociar = new System.Windows.Forms.TabPage();
            this.btnDesassociar = new System.Windows.Forms.Button();
            this.btnAssociar = new System.Windows.Forms.Button();
            this.cbCodItem = new ValidacaoComboBox(this.components);
            this.txtDescricaoItem = new ValidacaoTextBox();
            this.txtCodItem = new ValidacaoTextBox();
            this.lbItemASerAssociado = new System.Windows.Forms.Label();
            this.pVisualizar = new System.Windows.Forms.TabPage();
            this.gbOpcoes = new System.Windows.Forms.GroupBox();
            this.rbFigura = new ValidacaoRadioButton();
            this.rbTexto = new ValidacaoRadioButton();
            this.picbTecla = new System.Windows.Forms.PictureBox();
            this.gbTextoTecla = new System.Windows.Forms.GroupBox();
            this.txtLinha3 = new ValidacaoTextBox();
            this.txtLinha2 = new ValidacaoTextBox();
            this.txtLinha1 = new ValidacaoTextBox();
            this.lbLinha3 = new System.Windows.Forms.Label();
            this.lbLinha2 = new System.Windows.Forms.Label();
            this.lbLinha1 = new System.Windows.Forms.Label();
            this.btnSair2 = new System.Windows.Forms.Button();
            this.FTeclasTecladoNegocio = new TeclaTecladoNegocio();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbVisualizacaoTeclas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTeclado)).BeginInit();
            this.gbTecla.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTecla)).BeginInit();
            this.gbItemAssociado.SuspendLayout();
            this.tcAssociarTeclaItem.SuspendLayout();
            this.pAssociar.SuspendLayout();
            this.pVisualizar.SuspendLayout();
            this.gbOpcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbTecla)).BeginInit();
            this.gbTextoTecla.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(378, 245);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(292, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 245);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(8, 39);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(6, 11);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.btnSair2);
            this.pTraducao.Controls.Add(this.tcAssociarTeclaItem);
            this.pTraducao.Controls.Add(this.gbTecla);
            this.pTraducao.Controls.Add(this.gbItemAssociado);
            this.pTraducao.Controls.Add(this.gbVisualizacaoTeclas);
            this.pTraducao.Size = new System.Drawing.Size(377, 245);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 204);
            // 
            // FOfdImagem
            // 
            this.FOfdImagem.Filter = "Imagem (*.bmp;*.jpg;)|*.bmp;*.jpg;XX";
            this.FOfdImagem.Title = "Selecione uma imagem...XX";
            // 
            // gbVisualizacaoTeclas
            // 
            this.gbVisualizacaoTeclas.Controls.Add(this.label1);
            this.gbVisualizacaoTeclas.Controls.Add(this.edTeclado);
            this.gbVisualizacaoTeclas.Location = new System.Drawing.Point(1, 1);
            this.gbVisualizacaoTeclas.Name = "gbVisualizacaoTeclas";
            this.gbVisualizacaoTeclas.Size = new System.Drawing.Size(247, 48);
            this.gbVisualizacaoTeclas.TabIndex = 0;
            this.gbVisualizacaoTeclas.TabStop = false;
            this.gbVisualizacaoTeclas.Tag = "20021";
            this.gbVisualizacaoTeclas.Text = "Visualização das teclasXX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 9;
            this.label1.Tag = "17023";
            this.label1.Text = "TecladoXX";
            // 
            // edTeclado
            // 
            this.edTeclado.Location = new System.Drawing.Point(89, 19);
            this.edTeclado.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.edTeclado.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edTeclado.Name = "edTeclado";
            this.edTeclado.Size = new System.Drawing.Size(46, 20);
            this.edTeclado.TabIndex = 8;
            this.edTeclado.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.edTeclado.ValueChanged += new System.EventHandler(this.edTeclado_ValueChanged);
            // 
            // gbTecla
            // 
            this.gbTecla.Controls.Add(this.edTecla);
            this.gbTecla.Location = new System.Drawing.Point(255, 1);
            this.gbTecla.Name = "gbTecla";
            this.gbTecla.Size = new System.Drawing.Size(115, 48);
            this.gbTecla.TabIndex = 0;
            this.gbTecla.TabStop = false;
            this.gbTecla.Tag = "20025";
            this.gbTecla.Text = "TeclaXX";
            // 
            // edTecla
            // 
            this.edTecla.Location = new System.Drawing.Point(7, 21);
            this.edTecla.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
            this.edTecla.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.edTecla.Name = "edTecla";
            this.edTecla.Size = new System.Drawing.Size(79, 20);
            this.edTecla.TabIndex = 10;
            this.edTecla.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.edTecla.ValueChanged += new System.EventHandler(this.edTecla_ValueChanged);
            // 
            // gbItemAssociado
            // 
            this.gbItemAssociado.Controls.Add(this.lbItemAssociadoValor);
            this.gbItemAssociado.Controls.Add(this.lbItemAssociado);
            this.gbItemAssociado.Location = new System.Drawing.Point(1, 55);
            this.gbItemAssociado.Name = "gbItemAssociado";
            this.gbItemAssociado.Size = new System.Drawing.Size(247, 38);
            this.gbItemAssociado.TabIndex = 0;
            this.gbItemAssociado.TabStop = false;
            // 
            // lbItemAssociadoValor
            // 
            this.lbItemAssociadoValor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbItemAssociadoValor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbItemAssociadoValor.Location = new System.Drawing.Point(86, 16);
            this.lbItemAssociadoValor.Margin = new System.Windows.Forms.Padding(0);
            this.lbItemAssociadoValor.Name = "lbItemAssociadoValor";
            this.lbItemAssociadoValor.Size = new System.Drawing.Size(118, 12);
            this.lbItemAssociadoValor.TabIndex = 0;
            this.lbItemAssociadoValor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbItemAssociado
            // 
            this.lbItemAssociado.AutoSize = true;
            this.lbItemAssociado.Location = new System.Drawing.Point(9, 15);
            this.lbItemAssociado.Name = "lbItemAssociado";
            this.lbItemAssociado.Size = new System.Drawing.Size(95, 13);
            this.lbItemAssociado.TabIndex = 0;
            this.lbItemAssociado.Tag = "20006";
            this.lbItemAssociado.Text = "Item associado:XX";
            // 
            // tcAssociarTeclaItem
            // 
            this.tcAssociarTeclaItem.Controls.Add(this.pAssociar);
            this.tcAssociarTeclaItem.Controls.Add(this.pVisualizar);
            this.tcAssociarTeclaItem.Location = new System.Drawing.Point(1, 101);
            this.tcAssociarTeclaItem.Name = "tcAssociarTeclaItem";
            this.tcAssociarTeclaItem.SelectedIndex = 0;
            this.tcAssociarTeclaItem.Size = new System.Drawing.Size(373, 141);
            this.tcAssociarTeclaItem.TabIndex = 9;
            this.tcAssociarTeclaItem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tcAssociarTeclaItem_DrawItem);
            this.tcAssociarTeclaItem.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tbAssociar_OnSelecting);
            // 
            // pAssociar
            // 
            this.pAssociar.Controls.Add(this.btnDesassociar);
            this.pAssociar.Controls.Add(this.btnAssociar);
            this.pAssociar.Controls.Add(this.cbCodItem);
            this.pAssociar.Controls.Add(this.txtDescricaoItem);
            this.pAssociar.Controls.Add(this.txtCodItem);
            this.pAssociar.Controls.Add(this.lbItemASerAssociado);
            this.pAssociar.Location = new System.Drawing.Point(4, 22);
            this.pAssociar.Name = "pAssociar";
            this.pAssociar.Padding = new System.Windows.Forms.Padding(3);
            this.pAssociar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pAssociar.Size = new System.Drawing.Size(365, 115);
            this.pAssociar.TabIndex = 0;
            this.pAssociar.Tag = "20009";
            this.pAssociar.Text = "AssociarXX";
            this.pAssociar.UseVisualStyleBackColor = true;
            // 
            // btnDesassociar
            // 
            this.btnDesassociar.Image = Properties.Resources.icobtDesassociar;
            this.btnDesassociar.Location = new System.Drawing.Point(260, 48);
            this.btnDesassociar.Name = "btnDesassociar";
            this.btnDesassociar.Size = new System.Drawing.Size(99, 23);
            this.btnDesassociar.TabIndex = 8;
            this.btnDesassociar.Tag = "20008";
            this.btnDesassociar.Text = "DesassociarXX";
            this.btnDesassociar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDesassociar.UseVisualStyleBackColor = true;
            this.btnDesassociar.Click += new System.EventHandler(this.btnDesassociar_Click);
            // 
            // btnAssociar
            // 
            this.btnAssociar.Image = Properties.Resources.icobtAssociar;
            this.btnAssociar.Location = new System.Drawing.Point(260, 21);
            this.btnAssociar.Name = "btnAssociar";
            this.btnAssociar.Size = new System.Drawing.Size(99, 23);
            this.btnAssociar.TabIndex = 7;
            this.btnAssociar.Tag = "20009";
            this.btnAssociar.Text = "AssociarXX";
            this.btnAssociar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAssociar.UseVisualStyleBackColor = true;
            this.btnAssociar.Click += new System.EventHandler(this.btnAssociar_Click);
            // 
            // cbCodItem
            // 
            this.cbCodItem.ControleNavegacao = null;
            this.cbCodItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodItem.FormattingEnabled = true;
            this.cbCodItem.Location = new System.Drawing.Point(123, 23);
            this.cbCodItem.Name = "cbCodItem";
            this.cbCodItem.Obrigatorio = true;
            this.cbCodItem.Size = new System.Drawing.Size(120, 21);
            this.cbCodItem.TabIndex = 6;
            this.cbCodItem.ValidaMesmoInvisivelOuDisable = false;
            this.cbCodItem.SelectedIndexChanged += new System.EventHandler(this.cbCodItem_SelectedIndexChanged);
            // 
            // txtDescricaoItem
            // 
            this.txtDescricaoItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtDescricaoItem.ControleNavegacao = null;
            this.txtDescricaoItem.Enabled = false;
            this.txtDescricaoItem.ExpressaoRegular = "";
            this.txtDescricaoItem.Location = new System.Drawing.Point(10, 48);
            this.txtDescricaoItem.Multiline = true;
            this.txtDescricaoItem.Name = "txtDescricaoItem";
            this.txtDescricaoItem.Obrigatorio = false;
            this.txtDescricaoItem.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtDescricaoItem.ProvedorValidacao = null;
            this.txtDescricaoItem.ReadOnly = true;
            this.txtDescricaoItem.Size = new System.Drawing.Size(233, 52);
            this.txtDescricaoItem.TabIndex = 1;
            this.txtDescricaoItem.TagErro = 0;
            this.txtDescricaoItem.ValidaEmTempoDeDigitacao = true;
            // 
            // txtCodItem
            // 
            this.txtCodItem.ControleNavegacao = null;
            this.txtCodItem.ExpressaoRegular = "";
            this.txtCodItem.Location = new System.Drawing.Point(10, 24);
            this.txtCodItem.MaxLength = 6;
            this.txtCodItem.Name = "txtCodItem";
            this.txtCodItem.Obrigatorio = false;
            this.txtCodItem.Preset = PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodItem.ProvedorValidacao = null;
            this.txtCodItem.Size = new System.Drawing.Size(98, 20);
            this.txtCodItem.TabIndex = 5;
            this.txtCodItem.TagErro = 0;
            this.txtCodItem.ValidaEmTempoDeDigitacao = true;
            this.txtCodItem.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCodItem_KeyUp);
            // 
            // lbItemASerAssociado
            // 
            this.lbItemASerAssociado.AutoSize = true;
            this.lbItemASerAssociado.Location = new System.Drawing.Point(7, 8);
            this.lbItemASerAssociado.Name = "lbItemASerAssociado";
            this.lbItemASerAssociado.Size = new System.Drawing.Size(118, 13);
            this.lbItemASerAssociado.TabIndex = 0;
            this.lbItemASerAssociado.Tag = "20026";
            this.lbItemASerAssociado.Text = "Item a ser associadoXX";
            // 
            // pVisualizar
            // 
            this.pVisualizar.Controls.Add(this.gbOpcoes);
            this.pVisualizar.Controls.Add(this.picbTecla);
            this.pVisualizar.Controls.Add(this.gbTextoTecla);
            this.pVisualizar.Location = new System.Drawing.Point(4, 22);
            this.pVisualizar.Name = "pVisualizar";
            this.pVisualizar.Padding = new System.Windows.Forms.Padding(3);
            this.pVisualizar.Size = new System.Drawing.Size(365, 115);
            this.pVisualizar.TabIndex = 1;
            this.pVisualizar.Tag = "20010";
            this.pVisualizar.Text = "VisualizarXX";
            this.pVisualizar.UseVisualStyleBackColor = true;
            this.pVisualizar.Paint += new System.Windows.Forms.PaintEventHandler(this.pVisualizar_Paint);
            // 
            // gbOpcoes
            // 
            this.gbOpcoes.Controls.Add(this.rbFigura);
            this.gbOpcoes.Controls.Add(this.rbTexto);
            this.gbOpcoes.Location = new System.Drawing.Point(7, 7);
            this.gbOpcoes.Name = "gbOpcoes";
            this.gbOpcoes.Size = new System.Drawing.Size(69, 101);
            this.gbOpcoes.TabIndex = 10;
            this.gbOpcoes.TabStop = false;
            this.gbOpcoes.Tag = "20011";
            this.gbOpcoes.Text = "OpçõesXX";
            // 
            // rbFigura
            // 
            this.rbFigura.AutoSize = true;
            this.rbFigura.ControleNavegacao = null;
            this.rbFigura.Location = new System.Drawing.Point(7, 44);
            this.rbFigura.Name = "rbFigura";
            this.rbFigura.Size = new System.Drawing.Size(68, 17);
            this.rbFigura.TabIndex = 11;
            this.rbFigura.TabStop = true;
            this.rbFigura.Tag = "20013";
            this.rbFigura.Text = "FiguraXX";
            this.rbFigura.UseVisualStyleBackColor = true;
            this.rbFigura.CheckedChanged += new System.EventHandler(this.rbFigura_CheckedChanged);
            // 
            // rbTexto
            // 
            this.rbTexto.AutoSize = true;
            this.rbTexto.ControleNavegacao = null;
            this.rbTexto.Location = new System.Drawing.Point(7, 20);
            this.rbTexto.Name = "rbTexto";
            this.rbTexto.Size = new System.Drawing.Size(66, 17);
            this.rbTexto.TabIndex = 10;
            this.rbTexto.TabStop = true;
            this.rbTexto.Tag = "20012";
            this.rbTexto.Text = "TextoXX";
            this.rbTexto.UseVisualStyleBackColor = true;
            this.rbTexto.CheckedChanged += new System.EventHandler(this.rbTexto_CheckedChanged);
            // 
            // picbTecla
            // 
            this.picbTecla.BackColor = System.Drawing.Color.White;
            this.picbTecla.Location = new System.Drawing.Point(240, 7);
            this.picbTecla.Name = "picbTecla";
            this.picbTecla.Size = new System.Drawing.Size(119, 101);
            this.picbTecla.TabIndex = 9;
            this.picbTecla.TabStop = false;
            // 
            // gbTextoTecla
            // 
            this.gbTextoTecla.Controls.Add(this.txtLinha3);
            this.gbTextoTecla.Controls.Add(this.txtLinha2);
            this.gbTextoTecla.Controls.Add(this.txtLinha1);
            this.gbTextoTecla.Controls.Add(this.lbLinha3);
            this.gbTextoTecla.Controls.Add(this.lbLinha2);
            this.gbTextoTecla.Controls.Add(this.lbLinha1);
            this.gbTextoTecla.Location = new System.Drawing.Point(83, 7);
            this.gbTextoTecla.Name = "gbTextoTecla";
            this.gbTextoTecla.Size = new System.Drawing.Size(151, 101);
            this.gbTextoTecla.TabIndex = 2;
            this.gbTextoTecla.TabStop = false;
            this.gbTextoTecla.Tag = "20014";
            this.gbTextoTecla.Text = "Texto da teclaXX";
            // 
            // txtLinha3
            // 
            this.txtLinha3.ControleNavegacao = null;
            this.txtLinha3.ExpressaoRegular = "";
            this.txtLinha3.Location = new System.Drawing.Point(52, 67);
            this.txtLinha3.MaxLength = 10;
            this.txtLinha3.Name = "txtLinha3";
            this.txtLinha3.Obrigatorio = false;
            this.txtLinha3.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtLinha3.ProvedorValidacao = null;
            this.txtLinha3.Size = new System.Drawing.Size(93, 20);
            this.txtLinha3.TabIndex = 14;
            this.txtLinha3.TagErro = 0;
            this.txtLinha3.ValidaEmTempoDeDigitacao = true;
            this.txtLinha3.Leave += new System.EventHandler(this.txtLinha3_Leave);
            // 
            // txtLinha2
            // 
            this.txtLinha2.ControleNavegacao = null;
            this.txtLinha2.ExpressaoRegular = "";
            this.txtLinha2.Location = new System.Drawing.Point(52, 43);
            this.txtLinha2.MaxLength = 10;
            this.txtLinha2.Name = "txtLinha2";
            this.txtLinha2.Obrigatorio = false;
            this.txtLinha2.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtLinha2.ProvedorValidacao = null;
            this.txtLinha2.Size = new System.Drawing.Size(93, 20);
            this.txtLinha2.TabIndex = 13;
            this.txtLinha2.TagErro = 0;
            this.txtLinha2.ValidaEmTempoDeDigitacao = true;
            this.txtLinha2.Leave += new System.EventHandler(this.txtLinha2_Leave);
            // 
            // txtLinha1
            // 
            this.txtLinha1.ControleNavegacao = null;
            this.txtLinha1.ExpressaoRegular = "";
            this.txtLinha1.Location = new System.Drawing.Point(52, 19);
            this.txtLinha1.MaxLength = 10;
            this.txtLinha1.Name = "txtLinha1";
            this.txtLinha1.Obrigatorio = false;
            this.txtLinha1.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtLinha1.ProvedorValidacao = null;
            this.txtLinha1.Size = new System.Drawing.Size(93, 20);
            this.txtLinha1.TabIndex = 12;
            this.txtLinha1.TagErro = 0;
            this.txtLinha1.ValidaEmTempoDeDigitacao = true;
            this.txtLinha1.Leave += new System.EventHandler(this.txtLinha1_Leave);
            // 
            // lbLinha3
            // 
            this.lbLinha3.AutoSize = true;
            this.lbLinha3.Location = new System.Drawing.Point(7, 70);
            this.lbLinha3.Name = "lbLinha3";
            this.lbLinha3.Size = new System.Drawing.Size(53, 13);
            this.lbLinha3.TabIndex = 5;
            this.lbLinha3.Tag = "20017";
            this.lbLinha3.Text = "Linha3XX";
            // 
            // lbLinha2
            // 
            this.lbLinha2.AutoSize = true;
            this.lbLinha2.Location = new System.Drawing.Point(7, 46);
            this.lbLinha2.Name = "lbLinha2";
            this.lbLinha2.Size = new System.Drawing.Size(53, 13);
            this.lbLinha2.TabIndex = 2;
            this.lbLinha2.Tag = "20016";
            this.lbLinha2.Text = "Linha2XX";
            // 
            // lbLinha1
            // 
            this.lbLinha1.AutoSize = true;
            this.lbLinha1.Location = new System.Drawing.Point(7, 22);
            this.lbLinha1.Name = "lbLinha1";
            this.lbLinha1.Size = new System.Drawing.Size(53, 13);
            this.lbLinha1.TabIndex = 0;
            this.lbLinha1.Tag = "20015";
            this.lbLinha1.Text = "Linha1XX";
            // 
            // btnSair2
            // 
            this.btnSair2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSair2.Image = Properties.Resources.stop_16_h;
            this.btnSair2.Location = new System.Drawing.Point(265, 65);
            this.btnSair2.Name = "btnSair2";
            this.btnSair2.Size = new System.Drawing.Size(99, 24);
            this.btnSair2.TabIndex = 15;
            this.btnSair2.Tag = "20018";
            this.btnSair2.Text = "SairXX";
            this.btnSair2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair2.UseVisualStyleBackColor = false;
            this.btnSair2.Click += new System.EventHandler(this.btnSair2_Click);
            // 
            // FTeclasTecladoNegocio
            // 
            this.FTeclasTecladoNegocio.CamposCadastro = "*";
            this.FTeclasTecladoNegocio.CamposListaRegistro = "*";
            this.FTeclasTecladoNegocio.Chave = "TTC_CODIGO";
            this.FTeclasTecladoNegocio.Codigo = "";
            this.FTeclasTecladoNegocio.CodItem = 0;
            this.FTeclasTecladoNegocio.CodTeclado = 0;
            this.FTeclasTecladoNegocio.Conexao = null;
            this.FTeclasTecladoNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FTeclasTecladoNegocio.Filtro = null;
            this.FTeclasTecladoNegocio.GroupBy = null;
            this.FTeclasTecladoNegocio.Imagem = new byte[1];
            this.FTeclasTecladoNegocio.IndiceAtual = "";
            this.FTeclasTecladoNegocio.Join = null;
            this.FTeclasTecladoNegocio.LayerTeclado = 0;
            this.FTeclasTecladoNegocio.LogErro = null;
            this.FTeclasTecladoNegocio.MensagemErroCadastro = null;
            this.FTeclasTecladoNegocio.NomeCampoSequencial = null;
            this.FTeclasTecladoNegocio.NovoRegistro = false;
            this.FTeclasTecladoNegocio.Opcao = 0;
            this.FTeclasTecladoNegocio.Ordem = "TTC_CODIGO";
            this.FTeclasTecladoNegocio.RealizaAuditoria = false;
            this.FTeclasTecladoNegocio.SalvarEmLote = false;
            this.FTeclasTecladoNegocio.StringConexao = null;
            this.FTeclasTecladoNegocio.Tabela = "tbTeclasTeclado";
            this.FTeclasTecladoNegocio.TabelaModoSupervisao = "";
            this.FTeclasTecladoNegocio.TabelaRegistrosEmLote = null;
            this.FTeclasTecladoNegocio.Tecla = 0;
            this.FTeclasTecladoNegocio.Texto1 = "";
            this.FTeclasTecladoNegocio.Texto2 = "";
            this.FTeclasTecladoNegocio.Texto3 = "";
            this.FTeclasTecladoNegocio.TrabalharDesconectado = true;
            this.FTeclasTecladoNegocio.Transaction = null;
            this.FTeclasTecladoNegocio.UltimaExcecao = null;
            this.FTeclasTecladoNegocio.UtilizaSP = false;
            this.FTeclasTecladoNegocio.ValorCampoSequencial = 0;
            // 
            // frAssociarTeclaItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 245);
            this.Name = "frAssociarTeclaItem";
            this.Tag = "20020";
            this.Text = "Associar Teclas a ItensXX";
            this.Load += new System.EventHandler(this.frAssociarTeclaItem_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbVisualizacaoTeclas.ResumeLayout(false);
            this.gbVisualizacaoTeclas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTeclado)).EndInit();
            this.gbTecla.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edTecla)).EndInit();
            this.gbItemAssociado.ResumeLayout(false);
            this.gbItemAssociado.PerformLayout();
            this.tcAssociarTeclaItem.ResumeLayout(false);
            this.pAssociar.ResumeLayout(false);
            this.pAssociar.PerformLayout();
            this.pVisualizar.ResumeLayout(false);
            this.gbOpcoes.ResumeLayout(false);
            this.gbOpcoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbTecla)).EndInit();
            this.gbTextoTecla.ResumeLayout(false);
            this.gbTextoTecla.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
