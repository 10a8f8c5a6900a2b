namespace Alnolor.MGV7.Formularios.Comuns.LimpezaDeDados
{
   using Alnolor.MGV7.Formularios.Controles;

    partial class frLimpezaDeDados
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private CustomCheckedListBox ckListaTabelas;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblStatus;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private System.Windows.Forms.Button btnConfiguracao;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            this.ckListaTabelas = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.FTabelasParaLimpezaNegocio = new Alnolor.MGV7.Negocio.Persistencia.TabelasParaLimpezaNegocio();
            this.btnConfiguracao = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckListaTabelas
            // 
            this.ckListaTabelas.CheckOnClick = true;
            this.ckListaTabelas.FormattingEnabled = true;
            this.ckListaTabelas.Location = new System.Drawing.Point(6, 19);
            this.ckListaTabelas.Name = "ckListaTabelas";
            this.ckListaTabelas.Size = new System.Drawing.Size(288, 334);
            this.ckListaTabelas.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.groupBox1.Controls.Add(this.ckListaTabelas);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 384);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "115335";
            this.groupBox1.Text = "Selecione as tabelas que deseja limparXX";
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = this.ckListaTabelas;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(27, 357);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 6;
            // 
            // button2
            // 
            this.button2.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ico_limpeza16x16;
            this.button2.Location = new System.Drawing.Point(327, 21);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(98, 24);
            this.button2.TabIndex = 3;
            this.button2.Tag = "115334";
            this.button2.Text = "LimparXX";
            this.button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.button1.Location = new System.Drawing.Point(327, 415);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 24);
            this.button1.TabIndex = 2;
            this.button1.Tag = "115333";
            this.button1.Text = "SairXX";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 424);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 15);
            this.progressBar1.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 408);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(47, 13);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "lblStatus";
            // 
            // FTabelasParaLimpezaNegocio
            // 
            this.FTabelasParaLimpezaNegocio.CamposCadastro = "*";
            this.FTabelasParaLimpezaNegocio.CamposListaRegistro = "*";
            this.FTabelasParaLimpezaNegocio.Chave = "TBL_CODIGO";
            this.FTabelasParaLimpezaNegocio.Codigo = "";
            this.FTabelasParaLimpezaNegocio.Conexao = null;
            this.FTabelasParaLimpezaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FTabelasParaLimpezaNegocio.Filtro = null;
            this.FTabelasParaLimpezaNegocio.GroupBy = null;
            this.FTabelasParaLimpezaNegocio.IndiceAtual = "";
            this.FTabelasParaLimpezaNegocio.Join = null;
            this.FTabelasParaLimpezaNegocio.LogErro = null;
            this.FTabelasParaLimpezaNegocio.MensagemErroCadastro = null;
            this.FTabelasParaLimpezaNegocio.NomeCampoSequencial = null;
            this.FTabelasParaLimpezaNegocio.NovoRegistro = false;
            this.FTabelasParaLimpezaNegocio.Ordem = "TBL_CODIGO";
            this.FTabelasParaLimpezaNegocio.RealizaAuditoria = false;
            this.FTabelasParaLimpezaNegocio.SalvarEmLote = false;
            this.FTabelasParaLimpezaNegocio.StringConexao = null;
            this.FTabelasParaLimpezaNegocio.Tabela = "tbTabelasParaLimpeza";
            this.FTabelasParaLimpezaNegocio.TabelaModoSupervisao = "";
            this.FTabelasParaLimpezaNegocio.TabelaRegistrosEmLote = null;
            this.FTabelasParaLimpezaNegocio.TrabalharDesconectado = true;
            this.FTabelasParaLimpezaNegocio.Transaction = null;
            this.FTabelasParaLimpezaNegocio.UltimaExcecao = null;
            this.FTabelasParaLimpezaNegocio.UtilizaSP = false;
            this.FTabelasParaLimpezaNegocio.ValorCampoSequencial = 0;
            // 
            // btnConfiguracao
            // 
            this.btnConfiguracao.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.run;
            this.btnConfiguracao.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConfiguracao.Location = new System.Drawing.Point(327, 51);
            this.btnConfiguracao.Name = "btnConfiguracao";
            this.btnConfiguracao.Size = new System.Drawing.Size(98, 24);
            this.btnConfiguracao.TabIndex = 6;
            this.btnConfiguracao.Tag = "115733";
            this.btnConfiguracao.Text = "ConfiguracaoXX";
            this.btnConfiguracao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfiguracao.UseVisualStyleBackColor = true;
            this.btnConfiguracao.Click += new System.EventHandler(this.btnConfiguracao_Click);
            // 
            // frLimpezaDeDados
            // 
            this.ClientSize = new System.Drawing.Size(437, 446);
            this.ControlBox = false;
            this.Controls.Add(this.btnConfiguracao);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frLimpezaDeDados";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "115332";
            this.Text = "Limpeza de DadosXX";
            this.Load += new System.EventHandler(this.frLimpezaDeDados_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
