namespace Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual
{
	partial class frCfgOrgaoInspecaoEstadual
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
			System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCfgOrgaoInspecaoEstadual));
			this.tcConfiguracao = new System.Windows.Forms.TabControl();
			this.tpPeixaria = new System.Windows.Forms.TabPage();
			this.ucAbaPeixaria1 = new Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls.ucAbaPeixaria();
			this.tpAcougue = new System.Windows.Forms.TabPage();
			this.ucAbaAcougue1 = new Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls.ucAbaAcougue();
			this.tpDELI = new System.Windows.Forms.TabPage();
			this.ucAbaDeli1 = new Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls.ucAbaDeli();
			this.lbl4Linha = new System.Windows.Forms.Label();
			this.lbl5linha = new System.Windows.Forms.Label();
			this.txtLinha4 = new System.Windows.Forms.TextBox();
			this.txtLinha5 = new System.Windows.Forms.TextBox();
			this.lblOrgaosResponsaveis = new System.Windows.Forms.Label();
			this.btnRegistro = new System.Windows.Forms.Button();
			this.btnImportar = new System.Windows.Forms.Button();
			this.btnExportar = new System.Windows.Forms.Button();
			this.grpComposicaoFamiliaProd = new System.Windows.Forms.GroupBox();
			this.cbComposicao = new System.Windows.Forms.ComboBox();
			this.btnAjuda = new System.Windows.Forms.Button();
			this.btnIgnorar = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.pPrincipal.SuspendLayout();
			this.pBotoes.SuspendLayout();
			this.pTraducao.SuspendLayout();
			this.pSair.SuspendLayout();
			this.tcConfiguracao.SuspendLayout();
			this.tpPeixaria.SuspendLayout();
			this.tpAcougue.SuspendLayout();
			this.tpDELI.SuspendLayout();
			this.grpComposicaoFamiliaProd.SuspendLayout();
			this.SuspendLayout();
			// 
			// pPrincipal
			// 
			this.pPrincipal.Size = new System.Drawing.Size(786, 499);
			// 
			// pBotoes
			// 
			this.pBotoes.Controls.Add(this.btnIgnorar);
			this.pBotoes.Controls.Add(this.btnAjuda);
			this.pBotoes.Controls.Add(this.btnExportar);
			this.pBotoes.Controls.Add(this.btnImportar);
			this.pBotoes.Controls.Add(this.btnRegistro);
			this.pBotoes.Location = new System.Drawing.Point(701, 0);
			this.pBotoes.Size = new System.Drawing.Size(85, 499);
			this.pBotoes.Controls.SetChildIndex(this.btnRegistro, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnImportar, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnExportar, 0);
			this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnAjuda, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnIgnorar, 0);
			// 
			// btnSalvar
			// 
			this.btnSalvar.Location = new System.Drawing.Point(6, 9);
			this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
			// 
			// btnCancelar
			// 
			this.btnCancelar.Location = new System.Drawing.Point(6, 190);
			this.btnCancelar.Visible = false;
			// 
			// btnFechar
			// 
			this.btnFechar.Location = new System.Drawing.Point(6, 5);
			// 
			// pTraducao
			// 
			this.pTraducao.Controls.Add(this.grpComposicaoFamiliaProd);
			this.pTraducao.Controls.Add(this.lblOrgaosResponsaveis);
			this.pTraducao.Controls.Add(this.txtLinha5);
			this.pTraducao.Controls.Add(this.txtLinha4);
			this.pTraducao.Controls.Add(this.lbl5linha);
			this.pTraducao.Controls.Add(this.lbl4Linha);
			this.pTraducao.Controls.Add(this.tcConfiguracao);
			this.pTraducao.Size = new System.Drawing.Size(703, 499);
			// 
			// pSair
			// 
			this.pSair.Location = new System.Drawing.Point(0, 458);
			this.pSair.Size = new System.Drawing.Size(85, 41);
			// 
			// tcConfiguracao
			// 
			this.tcConfiguracao.Controls.Add(this.tpPeixaria);
			this.tcConfiguracao.Controls.Add(this.tpAcougue);
			this.tcConfiguracao.Controls.Add(this.tpDELI);
			this.tcConfiguracao.Location = new System.Drawing.Point(3, 146);
			this.tcConfiguracao.Name = "tcConfiguracao";
			this.tcConfiguracao.SelectedIndex = 0;
			this.tcConfiguracao.Size = new System.Drawing.Size(695, 337);
			this.tcConfiguracao.TabIndex = 0;
			this.tcConfiguracao.SelectedIndexChanged += new System.EventHandler(this.tcConfiguracao_SelectedIndexChanged);
			// 
			// tpPeixaria
			// 
			this.tpPeixaria.Controls.Add(this.ucAbaPeixaria1);
			this.tpPeixaria.Location = new System.Drawing.Point(4, 22);
			this.tpPeixaria.Name = "tpPeixaria";
			this.tpPeixaria.Padding = new System.Windows.Forms.Padding(3);
			this.tpPeixaria.Size = new System.Drawing.Size(687, 311);
			this.tpPeixaria.TabIndex = 0;
			this.tpPeixaria.Tag = "117123";
			this.tpPeixaria.Text = "Departamento da Peixaria XX";
			this.tpPeixaria.UseVisualStyleBackColor = true;
			// 
			// ucAbaPeixaria1
			// 
			this.ucAbaPeixaria1.CodDepartamento = null;
			this.ucAbaPeixaria1.CodImgGeral = null;
			this.ucAbaPeixaria1.CodImgInspecionada = null;
			this.ucAbaPeixaria1.CodImgReinspecionada = null;
			this.ucAbaPeixaria1.Location = new System.Drawing.Point(0, 0);
			this.ucAbaPeixaria1.Name = "ucAbaPeixaria1";
			this.ucAbaPeixaria1.Size = new System.Drawing.Size(684, 303);
			this.ucAbaPeixaria1.TabIndex = 0;
			// 
			// tpAcougue
			// 
			this.tpAcougue.Controls.Add(this.ucAbaAcougue1);
			this.tpAcougue.Location = new System.Drawing.Point(4, 22);
			this.tpAcougue.Name = "tpAcougue";
			this.tpAcougue.Padding = new System.Windows.Forms.Padding(3);
			this.tpAcougue.Size = new System.Drawing.Size(687, 311);
			this.tpAcougue.TabIndex = 1;
			this.tpAcougue.Tag = "117113";
			this.tpAcougue.Text = "Departamento do AçougueXX";
			this.tpAcougue.UseVisualStyleBackColor = true;
			// 
			// ucAbaAcougue1
			// 
			this.ucAbaAcougue1.CodDepartamento = null;
			this.ucAbaAcougue1.CodImgGeral = null;
			this.ucAbaAcougue1.CodImgInspecionada = null;
			this.ucAbaAcougue1.CodImgReinspecionada = null;
			this.ucAbaAcougue1.Location = new System.Drawing.Point(0, 0);
			this.ucAbaAcougue1.Name = "ucAbaAcougue1";
			this.ucAbaAcougue1.Size = new System.Drawing.Size(684, 303);
			this.ucAbaAcougue1.TabIndex = 0;
			// 
			// tpDELI
			// 
			this.tpDELI.Controls.Add(this.ucAbaDeli1);
			this.tpDELI.Location = new System.Drawing.Point(4, 22);
			this.tpDELI.Name = "tpDELI";
			this.tpDELI.Size = new System.Drawing.Size(687, 311);
			this.tpDELI.TabIndex = 2;
			this.tpDELI.Tag = "117132";
			this.tpDELI.Text = "Departamento da DeliXX";
			this.tpDELI.UseVisualStyleBackColor = true;
			// 
			// ucAbaDeli1
			// 
			this.ucAbaDeli1.CodDepartamento = null;
			this.ucAbaDeli1.CodImgGeral = null;
			this.ucAbaDeli1.CodImgInspecionada = null;
			this.ucAbaDeli1.CodImgReinspecionada = null;
			this.ucAbaDeli1.Location = new System.Drawing.Point(0, 0);
			this.ucAbaDeli1.Name = "ucAbaDeli1";
			this.ucAbaDeli1.Size = new System.Drawing.Size(684, 303);
			this.ucAbaDeli1.TabIndex = 0;
			// 
			// lbl4Linha
			// 
			this.lbl4Linha.AutoSize = true;
			this.lbl4Linha.Location = new System.Drawing.Point(12, 91);
			this.lbl4Linha.Name = "lbl4Linha";
			this.lbl4Linha.Size = new System.Drawing.Size(63, 13);
			this.lbl4Linha.TabIndex = 1;
			this.lbl4Linha.Tag = "117111";
			this.lbl4Linha.Text = "4ª Linha:XX";
			// 
			// lbl5linha
			// 
			this.lbl5linha.AutoSize = true;
			this.lbl5linha.Location = new System.Drawing.Point(12, 116);
			this.lbl5linha.Name = "lbl5linha";
			this.lbl5linha.Size = new System.Drawing.Size(63, 13);
			this.lbl5linha.TabIndex = 2;
			this.lbl5linha.Tag = "117112";
			this.lbl5linha.Text = "5ª Linha:XX";
			// 
			// txtLinha4
			// 
			this.txtLinha4.Location = new System.Drawing.Point(62, 88);
			this.txtLinha4.MaxLength = 56;
			this.txtLinha4.Name = "txtLinha4";
			this.txtLinha4.Size = new System.Drawing.Size(531, 20);
			this.txtLinha4.TabIndex = 3;
			// 
			// txtLinha5
			// 
			this.txtLinha5.Location = new System.Drawing.Point(62, 113);
			this.txtLinha5.MaxLength = 46;
			this.txtLinha5.Name = "txtLinha5";
			this.txtLinha5.Size = new System.Drawing.Size(531, 20);
			this.txtLinha5.TabIndex = 4;
			// 
			// lblOrgaosResponsaveis
			// 
			this.lblOrgaosResponsaveis.AutoSize = true;
			this.lblOrgaosResponsaveis.Location = new System.Drawing.Point(13, 67);
			this.lblOrgaosResponsaveis.Name = "lblOrgaosResponsaveis";
			this.lblOrgaosResponsaveis.Size = new System.Drawing.Size(248, 13);
			this.lblOrgaosResponsaveis.TabIndex = 5;
			this.lblOrgaosResponsaveis.Tag = "117141";
			this.lblOrgaosResponsaveis.Text = "Orgão Responsável pelo Registro dos Produtos:XX";
			// 
			// btnRegistro
			// 
			this.btnRegistro.Image = ((System.Drawing.Image)(resources.GetObject("btnRegistro.Image")));
			this.btnRegistro.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnRegistro.Location = new System.Drawing.Point(6, 39);
			this.btnRegistro.Name = "btnRegistro";
			this.btnRegistro.Size = new System.Drawing.Size(75, 23);
			this.btnRegistro.TabIndex = 10;
			this.btnRegistro.Tag = "117097";
			this.btnRegistro.Text = "RegistrosXX";
			this.btnRegistro.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRegistro.UseVisualStyleBackColor = true;
			this.btnRegistro.Click += new System.EventHandler(this.btnRegistro_Click);
			// 
			// btnImportar
			// 
			this.btnImportar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources._1372468488_document_import;
			this.btnImportar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnImportar.Location = new System.Drawing.Point(6, 69);
			this.btnImportar.Name = "btnImportar";
			this.btnImportar.Size = new System.Drawing.Size(75, 23);
			this.btnImportar.TabIndex = 11;
			this.btnImportar.Tag = "117098";
			this.btnImportar.Text = "ImportarXX";
			this.btnImportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnImportar.UseVisualStyleBackColor = true;
			this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
			// 
			// btnExportar
			// 
			this.btnExportar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources._1372468505_document_export;
			this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnExportar.Location = new System.Drawing.Point(6, 100);
			this.btnExportar.Name = "btnExportar";
			this.btnExportar.Size = new System.Drawing.Size(75, 23);
			this.btnExportar.TabIndex = 12;
			this.btnExportar.Tag = "117099";
			this.btnExportar.Text = "ExportarXX";
			this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnExportar.UseVisualStyleBackColor = true;
			this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
			// 
			// grpComposicaoFamiliaProd
			// 
			this.grpComposicaoFamiliaProd.Controls.Add(this.cbComposicao);
			this.grpComposicaoFamiliaProd.Location = new System.Drawing.Point(7, 12);
			this.grpComposicaoFamiliaProd.Name = "grpComposicaoFamiliaProd";
			this.grpComposicaoFamiliaProd.Size = new System.Drawing.Size(586, 50);
			this.grpComposicaoFamiliaProd.TabIndex = 6;
			this.grpComposicaoFamiliaProd.TabStop = false;
			this.grpComposicaoFamiliaProd.Tag = "117155";
			this.grpComposicaoFamiliaProd.Text = "Opções de composição da família de registro de produtosXX";
			// 
			// cbComposicao
			// 
			this.cbComposicao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbComposicao.FormattingEnabled = true;
			this.cbComposicao.Items.AddRange(new object[] {
			"3ª linha para Família de Produtos / 4ª e 5ª linhas para Órgão Responsável (default)X",
			"3ª e 4ª linhas para Família de Produtos / 5ª linha para Órgão ResponsávelX",
			"Concatenar informaçõesX"});
			this.cbComposicao.Location = new System.Drawing.Point(9, 19);
			this.cbComposicao.Name = "cbComposicao";
			this.cbComposicao.Size = new System.Drawing.Size(571, 21);
			this.cbComposicao.TabIndex = 0;
			this.cbComposicao.SelectedIndexChanged += new System.EventHandler(this.cbComposicao_SelectedIndexChanged);
			// 
			// btnAjuda
			// 
			this.btnAjuda.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAjuda.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.Help16x16;
			this.btnAjuda.Location = new System.Drawing.Point(5, 159);
			this.btnAjuda.Name = "btnAjuda";
			this.btnAjuda.Size = new System.Drawing.Size(75, 25);
			this.btnAjuda.TabIndex = 13;
			this.btnAjuda.Tag = "74";
			this.btnAjuda.Text = "AjudaX";
			this.btnAjuda.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAjuda.UseVisualStyleBackColor = false;
			this.btnAjuda.Click += new System.EventHandler(this.btnAjuda_Click);
			// 
			// btnIgnorar
			// 
			this.btnIgnorar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnIgnorar.ImageIndex = 0;
			this.btnIgnorar.ImageList = this.imageList;
			this.btnIgnorar.Location = new System.Drawing.Point(6, 129);
			this.btnIgnorar.Name = "btnIgnorar";
			this.btnIgnorar.Size = new System.Drawing.Size(75, 23);
			this.btnIgnorar.TabIndex = 14;
			this.btnIgnorar.Tag = "24";
			this.btnIgnorar.Text = "IgnorarXX";
			this.btnIgnorar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnIgnorar.UseVisualStyleBackColor = true;
			this.btnIgnorar.Click += new System.EventHandler(this.btnIgnorar_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList.Images.SetKeyName(0, "NAV_IGNORAR.bmp");
			// 
			// frCfgOrgaoInspecaoEstadual
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(786, 499);
			this.Name = "frCfgOrgaoInspecaoEstadual";
			this.Tag = "117110";
			this.Text = "Registro do Orgão de Inspeção EstaduaXX";
			this.Load += new System.EventHandler(this.frCfgOrgaoInspecaoEstadual_Load);
			this.pPrincipal.ResumeLayout(false);
			this.pBotoes.ResumeLayout(false);
			this.pTraducao.ResumeLayout(false);
			this.pTraducao.PerformLayout();
			this.pSair.ResumeLayout(false);
			this.tcConfiguracao.ResumeLayout(false);
			this.tpPeixaria.ResumeLayout(false);
			this.tpAcougue.ResumeLayout(false);
			this.tpDELI.ResumeLayout(false);
			this.grpComposicaoFamiliaProd.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tcConfiguracao;
		private System.Windows.Forms.TabPage tpPeixaria;
		private System.Windows.Forms.TabPage tpAcougue;
		private System.Windows.Forms.TabPage tpDELI;
		private System.Windows.Forms.Label lblOrgaosResponsaveis;
		private System.Windows.Forms.TextBox txtLinha5;
		private System.Windows.Forms.TextBox txtLinha4;
		private System.Windows.Forms.Label lbl5linha;
		private System.Windows.Forms.Label lbl4Linha;
		private Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls.ucAbaAcougue ucAbaAcougue1;
		private Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls.ucAbaPeixaria ucAbaPeixaria1;
		private Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls.ucAbaDeli ucAbaDeli1;
		private System.Windows.Forms.Button btnRegistro;
		private System.Windows.Forms.Button btnExportar;
		private System.Windows.Forms.Button btnImportar;
		private System.Windows.Forms.GroupBox grpComposicaoFamiliaProd;
		private System.Windows.Forms.ComboBox cbComposicao;
		public System.Windows.Forms.Button btnAjuda;
		private System.Windows.Forms.Button btnIgnorar;
		private System.Windows.Forms.ImageList imageList;
	}
}
