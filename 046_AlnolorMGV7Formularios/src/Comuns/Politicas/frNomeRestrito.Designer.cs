namespace Alnolor.MGV7.Formularios.Comuns.Politicas
{
    partial class frNomeRestrito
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frNomeRestrito));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btImporta = new System.Windows.Forms.Button();
            this.btExportar = new System.Windows.Forms.Button();
            this.btExcluir = new System.Windows.Forms.Button();
            this.btFinalizar = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpPolitica = new System.Windows.Forms.GroupBox();
            this.btCopiar = new System.Windows.Forms.Button();
            this.cbPoliticaDeSeguranca = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btAdicionar = new System.Windows.Forms.Button();
            this.txDescricao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grdNomesRestritos = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FdArquivoImportacao = new System.Windows.Forms.OpenFileDialog();
            this.FdPastaExportacao = new System.Windows.Forms.FolderBrowserDialog();
            this.erDescricao = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpPolitica.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNomesRestritos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erDescricao)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btImporta);
            this.panel1.Controls.Add(this.btExportar);
            this.panel1.Controls.Add(this.btExcluir);
            this.panel1.Controls.Add(this.btFinalizar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 413);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4);
            this.panel1.Size = new System.Drawing.Size(706, 37);
            this.panel1.TabIndex = 2;
            // 
            // btImporta
            // 
            this.btImporta.Dock = System.Windows.Forms.DockStyle.Right;
            this.btImporta.Image = ((System.Drawing.Image)(resources.GetObject("btImporta.Image")));
            this.btImporta.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btImporta.Location = new System.Drawing.Point(274, 4);
            this.btImporta.Name = "btImporta";
            this.btImporta.Padding = new System.Windows.Forms.Padding(3);
            this.btImporta.Size = new System.Drawing.Size(107, 29);
            this.btImporta.TabIndex = 6;
            this.btImporta.Tag = "116973";
            this.btImporta.Text = "Importarxx";
            this.btImporta.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btImporta.UseVisualStyleBackColor = true;
            this.btImporta.Click += new System.EventHandler(this.btImporta_Click);
            // 
            // btExportar
            // 
            this.btExportar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btExportar.Image = ((System.Drawing.Image)(resources.GetObject("btExportar.Image")));
            this.btExportar.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btExportar.Location = new System.Drawing.Point(381, 4);
            this.btExportar.Name = "btExportar";
            this.btExportar.Padding = new System.Windows.Forms.Padding(3);
            this.btExportar.Size = new System.Drawing.Size(107, 29);
            this.btExportar.TabIndex = 5;
            this.btExportar.Tag = "116974";
            this.btExportar.Text = "Exportarxx";
            this.btExportar.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btExportar.UseVisualStyleBackColor = true;
            this.btExportar.Click += new System.EventHandler(this.btExportar_Click);
            // 
            // btExcluir
            // 
            this.btExcluir.Dock = System.Windows.Forms.DockStyle.Right;
            this.btExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btExcluir.Image")));
            this.btExcluir.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btExcluir.Location = new System.Drawing.Point(488, 4);
            this.btExcluir.Name = "btExcluir";
            this.btExcluir.Padding = new System.Windows.Forms.Padding(3);
            this.btExcluir.Size = new System.Drawing.Size(107, 29);
            this.btExcluir.TabIndex = 3;
            this.btExcluir.Tag = "116958";
            this.btExcluir.Text = "Excluirxx";
            this.btExcluir.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btExcluir.UseVisualStyleBackColor = true;
            this.btExcluir.Click += new System.EventHandler(this.btExcluir_Click);
            // 
            // btFinalizar
            // 
            this.btFinalizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btFinalizar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.save_16_h1;
            this.btFinalizar.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btFinalizar.Location = new System.Drawing.Point(595, 4);
            this.btFinalizar.Name = "btFinalizar";
            this.btFinalizar.Padding = new System.Windows.Forms.Padding(3);
            this.btFinalizar.Size = new System.Drawing.Size(107, 29);
            this.btFinalizar.TabIndex = 4;
            this.btFinalizar.Tag = "117046";
            this.btFinalizar.Text = "Salvar XX";
            this.btFinalizar.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btFinalizar.UseVisualStyleBackColor = true;
            this.btFinalizar.Click += new System.EventHandler(this.btFinalizar_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpPolitica);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grdNomesRestritos);
            this.splitContainer1.Size = new System.Drawing.Size(706, 413);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 0;
            // 
            // grpPolitica
            // 
            this.grpPolitica.Controls.Add(this.btCopiar);
            this.grpPolitica.Controls.Add(this.cbPoliticaDeSeguranca);
            this.grpPolitica.Controls.Add(this.label2);
            this.grpPolitica.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPolitica.Location = new System.Drawing.Point(5, 100);
            this.grpPolitica.Name = "grpPolitica";
            this.grpPolitica.Padding = new System.Windows.Forms.Padding(10, 10, 20, 10);
            this.grpPolitica.Size = new System.Drawing.Size(206, 95);
            this.grpPolitica.TabIndex = 3;
            this.grpPolitica.TabStop = false;
            this.grpPolitica.Tag = "116971";
            this.grpPolitica.Text = "Cópia de nomes restritosxx";
            // 
            // btCopiar
            // 
            this.btCopiar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btCopiar.Image = ((System.Drawing.Image)(resources.GetObject("btCopiar.Image")));
            this.btCopiar.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btCopiar.Location = new System.Drawing.Point(106, 57);
            this.btCopiar.Name = "btCopiar";
            this.btCopiar.Padding = new System.Windows.Forms.Padding(3);
            this.btCopiar.Size = new System.Drawing.Size(80, 28);
            this.btCopiar.TabIndex = 2;
            this.btCopiar.Tag = "116961";
            this.btCopiar.Text = "CopiarXX";
            this.btCopiar.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btCopiar.UseVisualStyleBackColor = true;
            this.btCopiar.Click += new System.EventHandler(this.btCopiar_Click);
            // 
            // cbPoliticaDeSeguranca
            // 
            this.cbPoliticaDeSeguranca.ControleNavegacao = null;
            this.cbPoliticaDeSeguranca.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPoliticaDeSeguranca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPoliticaDeSeguranca.FormattingEnabled = true;
            this.cbPoliticaDeSeguranca.Location = new System.Drawing.Point(10, 36);
            this.cbPoliticaDeSeguranca.MaxDropDownItems = 18;
            this.cbPoliticaDeSeguranca.Name = "cbPoliticaDeSeguranca";
            this.cbPoliticaDeSeguranca.Obrigatorio = false;
            this.cbPoliticaDeSeguranca.Size = new System.Drawing.Size(176, 21);
            this.cbPoliticaDeSeguranca.TabIndex = 4;
            this.cbPoliticaDeSeguranca.ValidaMesmoInvisivelOuDisable = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(10, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 13);
            this.label2.TabIndex = 0;
            this.label2.Tag = "116962";
            this.label2.Text = "Politica de SegurançaXX";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btAdicionar);
            this.groupBox2.Controls.Add(this.txDescricao);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(5, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(10, 10, 20, 10);
            this.groupBox2.Size = new System.Drawing.Size(206, 95);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "116972";
            this.groupBox2.Text = "Cadastro ";
            // 
            // btAdicionar
            // 
            this.btAdicionar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btAdicionar.Image = ((System.Drawing.Image)(resources.GetObject("btAdicionar.Image")));
            this.btAdicionar.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btAdicionar.Location = new System.Drawing.Point(106, 56);
            this.btAdicionar.Name = "btAdicionar";
            this.btAdicionar.Padding = new System.Windows.Forms.Padding(3);
            this.btAdicionar.Size = new System.Drawing.Size(80, 29);
            this.btAdicionar.TabIndex = 2;
            this.btAdicionar.Tag = "116960";
            this.btAdicionar.Text = "AdicionarXX";
            this.btAdicionar.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btAdicionar.UseVisualStyleBackColor = true;
            this.btAdicionar.Click += new System.EventHandler(this.btAdicionar_Click);
            // 
            // txDescricao
            // 
            this.txDescricao.CausesValidation = false;
            this.txDescricao.ControleNavegacao = null;
            this.txDescricao.Dock = System.Windows.Forms.DockStyle.Top;
            this.txDescricao.ExpressaoRegular = "";
            this.txDescricao.Location = new System.Drawing.Point(10, 36);
            this.txDescricao.Margin = new System.Windows.Forms.Padding(5);
            this.txDescricao.MaxLength = 100;
            this.txDescricao.Name = "txDescricao";
            this.txDescricao.Obrigatorio = true;
            this.txDescricao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txDescricao.ProvedorValidacao = null;
            this.txDescricao.Size = new System.Drawing.Size(176, 20);
            this.txDescricao.TabIndex = 1;
            this.txDescricao.TagErro = 0;
            this.txDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(10, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "116963";
            this.label1.Text = "DescriçãoXX";
            // 
            // grdNomesRestritos
            // 
            this.grdNomesRestritos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNomesRestritos.Location = new System.Drawing.Point(0, 0);
            this.grdNomesRestritos.MainView = this.gridView1;
            this.grdNomesRestritos.Name = "grdNomesRestritos";
            this.grdNomesRestritos.PropriedadesAlnolor.ImprimePaisagem = false;
            this.grdNomesRestritos.PropriedadesAlnolor.PastaSalvarLayout = "";
            this.grdNomesRestritos.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
            this.grdNomesRestritos.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
            this.grdNomesRestritos.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
            this.grdNomesRestritos.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
            this.grdNomesRestritos.PropriedadesAlnolor.UsarCoresAlnolor = true;
            this.grdNomesRestritos.PropriedadesAlnolor.UtilizaLayout = false;
            this.grdNomesRestritos.Size = new System.Drawing.Size(486, 413);
            this.grdNomesRestritos.TabIndex = 12;
            this.grdNomesRestritos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.grdNomesRestritos.OnTraducaodeTag += new System.EventHandler<Alnolor.Componentes.Eventos.TraducaoEvento>(this.grdNomesRestritos_OnTraducaodeTag);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdNomesRestritos;
            this.gridView1.Name = "gridView1";
            // 
            // erDescricao
            // 
            this.erDescricao.ContainerControl = this;
            // 
            // frNomeRestrito
            // 
            this.ClientSize = new System.Drawing.Size(706, 450);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frNomeRestrito";
            this.Tag = "116957";
            this.Text = "Cadastro de nomes restritos";
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.grpPolitica.ResumeLayout(false);
            this.grpPolitica.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNomesRestritos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erDescricao)).EndInit();
            this.ResumeLayout(false);

        }

        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDataAlteracao;
        private System.Windows.Forms.Label lbDataAlteracao;
        private System.Windows.Forms.Label lbDescricao;
        private System.Windows.Forms.Label lbCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDescricao;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txDescricao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpPolitica;
        private System.Windows.Forms.Button btCopiar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btAdicionar;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbPoliticaDeSeguranca;
        private DevExpressCustom.DxGridAlnolor grdNomesRestritos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Button btExcluir;
        private System.Windows.Forms.Button btFinalizar;
        private System.Windows.Forms.Button btImporta;
        private System.Windows.Forms.Button btExportar;
        private System.Windows.Forms.OpenFileDialog FdArquivoImportacao;
        private System.Windows.Forms.FolderBrowserDialog FdPastaExportacao;
        private System.Windows.Forms.ErrorProvider erDescricao;
    }
}
