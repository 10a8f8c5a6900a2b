namespace Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede
{
    partial class frConfiguracaoDeCadastroParaSincronizacao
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckPerfil = new CustomCheckedListBox();
            this.ucMarcaDesmarcaTodos1 = new ucMarcaDesmarcaTodos();
            this.gbCamposIgnorarImp = new System.Windows.Forms.GroupBox();
            this.lstChkIgnorarImportItensMGV = new System.Windows.Forms.CheckedListBox();
            this.ucMarcaDesmarcaTodos2 = new ucMarcaDesmarcaTodos();
            this.gbImportCamposReplicacaoLoja = new System.Windows.Forms.GroupBox();
            this.ckImportCamposReplicacaoLoja = new System.Windows.Forms.CheckedListBox();
            this.ucMarcaDesmarcaTodos3 = new ucMarcaDesmarcaTodos();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbCamposIgnorarImp.SuspendLayout();
            this.gbImportCamposReplicacaoLoja.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(624, 611);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(538, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 611);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.ucMarcaDesmarcaTodos3);
            this.pTraducao.Controls.Add(this.gbImportCamposReplicacaoLoja);
            this.pTraducao.Controls.Add(this.ucMarcaDesmarcaTodos2);
            this.pTraducao.Controls.Add(this.gbCamposIgnorarImp);
            this.pTraducao.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.pTraducao.Controls.Add(this.ckPerfil);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Padding = new System.Windows.Forms.Padding(10);
            this.pTraducao.Size = new System.Drawing.Size(538, 611);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 570);
            // 
            // ckPerfil
            // 
            this.ckPerfil.CheckOnClick = true;
            this.ckPerfil.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckPerfil.FormattingEnabled = true;
            this.ckPerfil.Location = new System.Drawing.Point(10, 10);
            this.ckPerfil.Name = "ckPerfil";
            this.ckPerfil.Size = new System.Drawing.Size(518, 184);
            this.ckPerfil.TabIndex = 11;
            this.ckPerfil.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckPerfil_ItemCheck);
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = null;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(10, 200);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 12;
            this.ucMarcaDesmarcaTodos1.onMarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onMarcar);
            this.ucMarcaDesmarcaTodos1.onDesmarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onDesmarcar);
            // 
            // gbCamposIgnorarImp
            // 
            this.gbCamposIgnorarImp.Controls.Add(this.lstChkIgnorarImportItensMGV);
            this.gbCamposIgnorarImp.Location = new System.Drawing.Point(10, 228);
            this.gbCamposIgnorarImp.Name = "gbCamposIgnorarImp";
            this.gbCamposIgnorarImp.Size = new System.Drawing.Size(518, 201);
            this.gbCamposIgnorarImp.TabIndex = 34;
            this.gbCamposIgnorarImp.TabStop = false;
            this.gbCamposIgnorarImp.Tag = "119179";
            this.gbCamposIgnorarImp.Text = "Campos para ignorar na replicação dos dados do itemXX";
            // 
            // lstChkIgnorarImportItensMGV
            // 
            this.lstChkIgnorarImportItensMGV.CheckOnClick = true;
            this.lstChkIgnorarImportItensMGV.ColumnWidth = 160;
            this.lstChkIgnorarImportItensMGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstChkIgnorarImportItensMGV.FormattingEnabled = true;
            this.lstChkIgnorarImportItensMGV.Location = new System.Drawing.Point(3, 16);
            this.lstChkIgnorarImportItensMGV.MultiColumn = true;
            this.lstChkIgnorarImportItensMGV.Name = "lstChkIgnorarImportItensMGV";
            this.lstChkIgnorarImportItensMGV.Size = new System.Drawing.Size(512, 182);
            this.lstChkIgnorarImportItensMGV.TabIndex = 30;
            this.lstChkIgnorarImportItensMGV.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lstChkIgnorarImportItensMGV_Format);
            // 
            // ucMarcaDesmarcaTodos2
            // 
            this.ucMarcaDesmarcaTodos2.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos2.CheckedListBoxParam = null;
            this.ucMarcaDesmarcaTodos2.ListViewParam = null;
            this.ucMarcaDesmarcaTodos2.Location = new System.Drawing.Point(13, 435);
            this.ucMarcaDesmarcaTodos2.Name = "ucMarcaDesmarcaTodos2";
            this.ucMarcaDesmarcaTodos2.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos2.TabIndex = 35;
            this.ucMarcaDesmarcaTodos2.onMarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos2_onMarcar);
            this.ucMarcaDesmarcaTodos2.onDesmarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos2_onDesmarcar);
            // 
            // gbImportCamposReplicacaoLoja
            // 
            this.gbImportCamposReplicacaoLoja.Controls.Add(this.ckImportCamposReplicacaoLoja);
            this.gbImportCamposReplicacaoLoja.Location = new System.Drawing.Point(12, 470);
            this.gbImportCamposReplicacaoLoja.Name = "gbImportCamposReplicacaoLoja";
            this.gbImportCamposReplicacaoLoja.Size = new System.Drawing.Size(518, 113);
            this.gbImportCamposReplicacaoLoja.TabIndex = 35;
            this.gbImportCamposReplicacaoLoja.TabStop = false;
            this.gbImportCamposReplicacaoLoja.Tag = "37016";
            this.gbImportCamposReplicacaoLoja.Text = "Campos para replicação de configuração de LojaXX";
            // 
            // ckImportCamposReplicacaoLoja
            // 
            this.ckImportCamposReplicacaoLoja.CheckOnClick = true;
            this.ckImportCamposReplicacaoLoja.ColumnWidth = 160;
            this.ckImportCamposReplicacaoLoja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckImportCamposReplicacaoLoja.FormattingEnabled = true;
            this.ckImportCamposReplicacaoLoja.Location = new System.Drawing.Point(3, 16);
            this.ckImportCamposReplicacaoLoja.MultiColumn = true;
            this.ckImportCamposReplicacaoLoja.Name = "ckImportCamposReplicacaoLoja";
            this.ckImportCamposReplicacaoLoja.Size = new System.Drawing.Size(512, 94);
            this.ckImportCamposReplicacaoLoja.TabIndex = 30;
            this.ckImportCamposReplicacaoLoja.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ckImportCamposReplicacaoLoja_Format);
            // 
            // ucMarcaDesmarcaTodos3
            // 
            this.ucMarcaDesmarcaTodos3.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos3.CheckedListBoxParam = null;
            this.ucMarcaDesmarcaTodos3.ListViewParam = null;
            this.ucMarcaDesmarcaTodos3.Location = new System.Drawing.Point(15, 586);
            this.ucMarcaDesmarcaTodos3.Name = "ucMarcaDesmarcaTodos3";
            this.ucMarcaDesmarcaTodos3.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos3.TabIndex = 36;
            this.ucMarcaDesmarcaTodos3.onMarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos3_onMarcar);
            this.ucMarcaDesmarcaTodos3.onDesmarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos3_onDesmarcar);
            // 
            // frConfiguracaoDeCadastroParaSincronizacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 611);
            this.Name = "frConfiguracaoDeCadastroParaSincronizacao";
            this.Tag = "119731";
            this.Text = "Configuração de cadastros para sincronizaçãoxx";
            this.OnSalvar += new System.EventHandler(this.frConfiguracaoDeCadastroParaSincronizacao_OnSalvar);
            this.OnCancelar += new System.EventHandler(this.frConfiguracaoDeCadastroParaSincronizacao_OnCancelar);
            this.Load += new System.EventHandler(this.frConfiguracaoDeCadastroParaSincronizacao_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbCamposIgnorarImp.ResumeLayout(false);
            this.gbImportCamposReplicacaoLoja.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomCheckedListBox ckPerfil;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private System.Windows.Forms.GroupBox gbCamposIgnorarImp;
        private System.Windows.Forms.CheckedListBox lstChkIgnorarImportItensMGV;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos2;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos3;
        private System.Windows.Forms.GroupBox gbImportCamposReplicacaoLoja;
        private System.Windows.Forms.CheckedListBox ckImportCamposReplicacaoLoja;
    }
}
