namespace Alnolor.MGV7.Formularios.Comuns.PrecoFuturo
{
    partial class frPrecoFuturo
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpItem;
        private System.Windows.Forms.Label lbPrecoVigente;
        private System.Windows.Forms.Label lbTextoPrecoVigente;
        private System.Windows.Forms.Label lbDescricao;
        private System.Windows.Forms.Label lbTextoDescricao;
        private System.Windows.Forms.Label lbCodigoItem;
        private System.Windows.Forms.Label lbTextoCodigoItem;
        private DevExpressCustom.DxGridAlnolor gridPrecosFuturo;
        private System.Windows.Forms.Button btnAdicionar;
        private System.Windows.Forms.Button btnRemover;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Button btAlterar;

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
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.lbPrecoVigente = new System.Windows.Forms.Label();
            this.lbTextoPrecoVigente = new System.Windows.Forms.Label();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.lbTextoDescricao = new System.Windows.Forms.Label();
            this.lbCodigoItem = new System.Windows.Forms.Label();
            this.lbTextoCodigoItem = new System.Windows.Forms.Label();
            this.gridPrecosFuturo = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAdicionar = new System.Windows.Forms.Button();
            this.btnRemover = new System.Windows.Forms.Button();
            this.btAlterar = new System.Windows.Forms.Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.grpItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrecosFuturo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(517, 588);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btAlterar);
            this.pBotoes.Controls.Add(this.btnRemover);
            this.pBotoes.Controls.Add(this.btnAdicionar);
            this.pBotoes.Location = new System.Drawing.Point(429, 0);
            this.pBotoes.Size = new System.Drawing.Size(88, 588);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnAdicionar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnRemover, 0);
            this.pBotoes.Controls.SetChildIndex(this.btAlterar, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Enabled = false;
            this.btnSalvar.Location = new System.Drawing.Point(8, 476);
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Enabled = false;
            this.btnCancelar.Location = new System.Drawing.Point(8, 506);
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(9, 5);
            this.btnFechar.TabIndex = 11;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gridPrecosFuturo);
            this.pTraducao.Controls.Add(this.grpItem);
            this.pTraducao.Size = new System.Drawing.Size(428, 588);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 547);
            this.pSair.Size = new System.Drawing.Size(88, 41);
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.lbPrecoVigente);
            this.grpItem.Controls.Add(this.lbTextoPrecoVigente);
            this.grpItem.Controls.Add(this.lbDescricao);
            this.grpItem.Controls.Add(this.lbTextoDescricao);
            this.grpItem.Controls.Add(this.lbCodigoItem);
            this.grpItem.Controls.Add(this.lbTextoCodigoItem);
            this.grpItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpItem.Location = new System.Drawing.Point(0, 0);
            this.grpItem.Name = "grpItem";
            this.grpItem.Size = new System.Drawing.Size(428, 87);
            this.grpItem.TabIndex = 1;
            this.grpItem.TabStop = false;
            this.grpItem.Tag = "35001";
            this.grpItem.Text = "ItemX";
            // 
            // lbPrecoVigente
            // 
            this.lbPrecoVigente.AutoSize = true;
            this.lbPrecoVigente.Location = new System.Drawing.Point(325, 41);
            this.lbPrecoVigente.Name = "lbPrecoVigente";
            this.lbPrecoVigente.Size = new System.Drawing.Size(63, 13);
            this.lbPrecoVigente.TabIndex = 7;
            this.lbPrecoVigente.Tag = "";
            this.lbPrecoVigente.Text = "R$9.999,99";
            // 
            // lbTextoPrecoVigente
            // 
            this.lbTextoPrecoVigente.AutoSize = true;
            this.lbTextoPrecoVigente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTextoPrecoVigente.Location = new System.Drawing.Point(325, 22);
            this.lbTextoPrecoVigente.Name = "lbTextoPrecoVigente";
            this.lbTextoPrecoVigente.Size = new System.Drawing.Size(95, 13);
            this.lbTextoPrecoVigente.TabIndex = 6;
            this.lbTextoPrecoVigente.Tag = "35004";
            this.lbTextoPrecoVigente.Text = "Preço VigenteX";
            // 
            // lbDescricao
            // 
            this.lbDescricao.Location = new System.Drawing.Point(121, 41);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(191, 32);
            this.lbDescricao.TabIndex = 5;
            this.lbDescricao.Tag = "";
            this.lbDescricao.Text = "ABCDEFGHIJKLMNOPQRSTUVWXY  ABCDEFGHIJKLMNOPQRSTUVWXY";
            // 
            // lbTextoDescricao
            // 
            this.lbTextoDescricao.AutoSize = true;
            this.lbTextoDescricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTextoDescricao.Location = new System.Drawing.Point(121, 22);
            this.lbTextoDescricao.Name = "lbTextoDescricao";
            this.lbTextoDescricao.Size = new System.Drawing.Size(72, 13);
            this.lbTextoDescricao.TabIndex = 4;
            this.lbTextoDescricao.Tag = "35003";
            this.lbTextoDescricao.Text = "DescriçãoX";
            // 
            // lbCodigoItem
            // 
            this.lbCodigoItem.AutoSize = true;
            this.lbCodigoItem.Location = new System.Drawing.Point(6, 41);
            this.lbCodigoItem.Name = "lbCodigoItem";
            this.lbCodigoItem.Size = new System.Drawing.Size(43, 13);
            this.lbCodigoItem.TabIndex = 3;
            this.lbCodigoItem.Tag = "";
            this.lbCodigoItem.Text = "123456";
            // 
            // lbTextoCodigoItem
            // 
            this.lbTextoCodigoItem.AutoSize = true;
            this.lbTextoCodigoItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTextoCodigoItem.Location = new System.Drawing.Point(6, 22);
            this.lbTextoCodigoItem.Name = "lbTextoCodigoItem";
            this.lbTextoCodigoItem.Size = new System.Drawing.Size(100, 13);
            this.lbTextoCodigoItem.TabIndex = 2;
            this.lbTextoCodigoItem.Tag = "35002";
            this.lbTextoCodigoItem.Text = "Código do ItemX";
            // 
            // gridPrecosFuturo
            // 
            this.gridPrecosFuturo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPrecosFuturo.Location = new System.Drawing.Point(0, 87);
            this.gridPrecosFuturo.MainView = this.gridView1;
            this.gridPrecosFuturo.Name = "gridPrecosFuturo";
            this.gridPrecosFuturo.PropriedadesAlnolor.ImprimePaisagem = false;
            this.gridPrecosFuturo.PropriedadesAlnolor.PastaSalvarLayout = "";
            this.gridPrecosFuturo.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
            this.gridPrecosFuturo.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
            this.gridPrecosFuturo.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
            this.gridPrecosFuturo.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
            this.gridPrecosFuturo.PropriedadesAlnolor.UsarCoresAlnolor = true;
            this.gridPrecosFuturo.PropriedadesAlnolor.UtilizaLayout = false;
            this.gridPrecosFuturo.Size = new System.Drawing.Size(428, 501);
            this.gridPrecosFuturo.TabIndex = 11;
            this.gridPrecosFuturo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridPrecosFuturo.OnTraducaodeTag += new System.EventHandler<Alnolor.Componentes.Eventos.TraducaoEvento>(this.gridPrecosFuturo_OnTraducaodeTag);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridPrecosFuturo;
            this.gridView1.Name = "gridView1";
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.icobtAssociar;
            this.btnAdicionar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdicionar.Location = new System.Drawing.Point(4, 11);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(79, 24);
            this.btnAdicionar.TabIndex = 8;
            this.btnAdicionar.Tag = "35007";
            this.btnAdicionar.Text = "Adicionar";
            this.btnAdicionar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdicionar.UseVisualStyleBackColor = true;
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // btnRemover
            // 
            this.btnRemover.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.icobtDesassociar;
            this.btnRemover.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemover.Location = new System.Drawing.Point(4, 41);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(78, 24);
            this.btnRemover.TabIndex = 10;
            this.btnRemover.Tag = "35008";
            this.btnRemover.Text = "Remover";
            this.btnRemover.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemover.UseVisualStyleBackColor = true;
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            // 
            // btAlterar
            // 
            this.btAlterar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.refresh_16x16;
            this.btAlterar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAlterar.Location = new System.Drawing.Point(4, 71);
            this.btAlterar.Name = "btAlterar";
            this.btAlterar.Size = new System.Drawing.Size(78, 24);
            this.btAlterar.TabIndex = 9;
            this.btAlterar.Tag = "35010";
            this.btAlterar.Text = "AlterarX";
            this.btAlterar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAlterar.UseVisualStyleBackColor = true;
            this.btAlterar.Click += new System.EventHandler(this.btAlterar_Click);
            // 
            // frPrecoFuturo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 588);
            this.Name = "frPrecoFuturo";
            this.ShowIcon = false;
            this.Tag = "35000";
            this.Text = "frPrecoFuturo";
            this.Load += new System.EventHandler(this.frPrecoFuturo_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.grpItem.ResumeLayout(false);
            this.grpItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrecosFuturo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
