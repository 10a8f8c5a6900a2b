namespace Alnolor.MGV7.Formularios.Comuns
{
    partial class frConfiguracaoServicoLoja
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frConfiguracaoServicoLoja));
            this.dgLojas = new System.Windows.Forms.DataGridView();
            this.clNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clNomeLoja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpLoja = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUrl = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPalavraChave = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.cbProtocolo = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtPorta = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnTestarWebService = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgLojas)).BeginInit();
            this.gpLoja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(745, 329);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnTestarWebService);
            this.pBotoes.Location = new System.Drawing.Point(659, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 329);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnTestarWebService, 0);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.splitContainer1);
            this.pTraducao.Padding = new System.Windows.Forms.Padding(5);
            this.pTraducao.Size = new System.Drawing.Size(659, 329);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 288);
            // 
            // dgLojas
            // 
            this.dgLojas.AllowUserToAddRows = false;
            this.dgLojas.AllowUserToDeleteRows = false;
            this.dgLojas.AllowUserToResizeColumns = false;
            this.dgLojas.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgLojas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgLojas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgLojas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clNome,
            this.clNomeLoja});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgLojas.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgLojas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgLojas.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgLojas.Location = new System.Drawing.Point(5, 5);
            this.dgLojas.Name = "dgLojas";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgLojas.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgLojas.RowHeadersVisible = false;
            this.dgLojas.Size = new System.Drawing.Size(206, 309);
            this.dgLojas.TabIndex = 11;
            this.dgLojas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLojas_CellClick);
            // 
            // clNome
            // 
            this.clNome.DataPropertyName = "CodigoFormatado";
            this.clNome.HeaderText = "Número da loja";
            this.clNome.MaxInputLength = 8;
            this.clNome.Name = "clNome";
            this.clNome.ReadOnly = true;
            this.clNome.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clNome.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clNome.Width = 102;
            // 
            // clNomeLoja
            // 
            this.clNomeLoja.DataPropertyName = "Nome";
            this.clNomeLoja.HeaderText = "Nome";
            this.clNomeLoja.Name = "clNomeLoja";
            this.clNomeLoja.ReadOnly = true;
            this.clNomeLoja.Width = 101;
            // 
            // gpLoja
            // 
            this.gpLoja.Controls.Add(this.label5);
            this.gpLoja.Controls.Add(this.txtCodigo);
            this.gpLoja.Controls.Add(this.label4);
            this.gpLoja.Controls.Add(this.txtUrl);
            this.gpLoja.Controls.Add(this.label1);
            this.gpLoja.Controls.Add(this.label2);
            this.gpLoja.Controls.Add(this.txtPalavraChave);
            this.gpLoja.Controls.Add(this.cbProtocolo);
            this.gpLoja.Controls.Add(this.txtPorta);
            this.gpLoja.Controls.Add(this.label3);
            this.gpLoja.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpLoja.Enabled = false;
            this.gpLoja.Location = new System.Drawing.Point(5, 5);
            this.gpLoja.Name = "gpLoja";
            this.gpLoja.Size = new System.Drawing.Size(419, 163);
            this.gpLoja.TabIndex = 12;
            this.gpLoja.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 17;
            this.label5.Tag = "2001";
            this.label5.Text = "CódigoXXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = null;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(132, 17);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Size = new System.Drawing.Size(104, 20);
            this.txtCodigo.TabIndex = 18;
            this.txtCodigo.TagErro = 115024;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 15;
            this.label4.Tag = "119037";
            this.label4.Text = "UrlXXX";
            // 
            // txtUrl
            // 
            this.txtUrl.ControleNavegacao = null;
            this.txtUrl.ExpressaoRegular = "";
            this.txtUrl.Location = new System.Drawing.Point(132, 44);
            this.txtUrl.MaxLength = 200;
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Obrigatorio = true;
            this.txtUrl.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtUrl.ProvedorValidacao = null;
            this.txtUrl.Size = new System.Drawing.Size(269, 20);
            this.txtUrl.TabIndex = 16;
            this.txtUrl.TagErro = 115024;
            this.txtUrl.ValidaEmTempoDeDigitacao = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 9;
            this.label1.Tag = "116729";
            this.label1.Text = "Palavra ChaveXXX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 10;
            this.label2.Tag = "116730";
            this.label2.Text = "PortaXXX";
            // 
            // txtPalavraChave
            // 
            this.txtPalavraChave.ControleNavegacao = null;
            this.txtPalavraChave.ExpressaoRegular = "";
            this.txtPalavraChave.Location = new System.Drawing.Point(131, 73);
            this.txtPalavraChave.MaxLength = 10;
            this.txtPalavraChave.Name = "txtPalavraChave";
            this.txtPalavraChave.Obrigatorio = true;
            this.txtPalavraChave.PasswordChar = '*';
            this.txtPalavraChave.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtPalavraChave.ProvedorValidacao = null;
            this.txtPalavraChave.Size = new System.Drawing.Size(270, 20);
            this.txtPalavraChave.TabIndex = 11;
            this.txtPalavraChave.TagErro = 115024;
            this.txtPalavraChave.ValidaEmTempoDeDigitacao = true;
            // 
            // cbProtocolo
            // 
            this.cbProtocolo.ControleNavegacao = null;
            this.cbProtocolo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProtocolo.FormattingEnabled = true;
            this.cbProtocolo.Location = new System.Drawing.Point(131, 127);
            this.cbProtocolo.Name = "cbProtocolo";
            this.cbProtocolo.Obrigatorio = true;
            this.cbProtocolo.Size = new System.Drawing.Size(104, 21);
            this.cbProtocolo.TabIndex = 14;
            this.cbProtocolo.ValidaMesmoInvisivelOuDisable = false;
            // 
            // txtPorta
            // 
            this.txtPorta.ControleNavegacao = null;
            this.txtPorta.ExpressaoRegular = "";
            this.txtPorta.Location = new System.Drawing.Point(131, 100);
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Obrigatorio = true;
            this.txtPorta.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtPorta.ProvedorValidacao = null;
            this.txtPorta.Size = new System.Drawing.Size(104, 20);
            this.txtPorta.TabIndex = 12;
            this.txtPorta.TagErro = 115024;
            this.txtPorta.ValidaEmTempoDeDigitacao = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 13;
            this.label3.Tag = "116744";
            this.label3.Text = "ProtocoloXXX";
            // 
            // btnTestarWebService
            // 
            this.btnTestarWebService.Image = ((System.Drawing.Image)(resources.GetObject("btnTestarWebService.Image")));
            this.btnTestarWebService.Location = new System.Drawing.Point(7, 70);
            this.btnTestarWebService.Name = "btnTestarWebService";
            this.btnTestarWebService.Size = new System.Drawing.Size(75, 25);
            this.btnTestarWebService.TabIndex = 19;
            this.btnTestarWebService.Tag = "45011";
            this.btnTestarWebService.Text = "TestarXXX";
            this.btnTestarWebService.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTestarWebService.UseVisualStyleBackColor = true;
            this.btnTestarWebService.Click += new System.EventHandler(this.btnTestarWebService_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(5, 5);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgLojas);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gpLoja);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.splitContainer1.Size = new System.Drawing.Size(649, 319);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 13;
            // 
            // frConfiguracaoServicoLoja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 329);
            this.Name = "frConfiguracaoServicoLoja";
            this.Tag = "119720";
            this.Text = "frConfiguracaoServicoLoja";
            this.OnSalvar += new System.EventHandler(this.frConfiguracaoServicoLoja_OnSalvar);
            this.OnCancelar += new System.EventHandler(this.frConfiguracaoServicoLoja_OnCancelar);
            this.Load += new System.EventHandler(this.frConfiguracaoServicoLoja_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgLojas)).EndInit();
            this.gpLoja.ResumeLayout(false);
            this.gpLoja.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgLojas;
        private System.Windows.Forms.GroupBox gpLoja;
        private System.Windows.Forms.Label label4;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtUrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtPalavraChave;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbProtocolo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtPorta;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn clNomeLoja;
        private System.Windows.Forms.Label label5;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private System.Windows.Forms.Button btnTestarWebService;
    }
}
