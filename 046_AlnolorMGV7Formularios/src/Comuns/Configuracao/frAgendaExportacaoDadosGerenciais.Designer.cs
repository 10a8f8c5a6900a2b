namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frAgendaExportacaoDadosGerenciais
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
            this.label1 = new System.Windows.Forms.Label();
            this.clbDadosParaExportar = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHora = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFormatoExportacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.btnBuscaPasta = new System.Windows.Forms.Button();
            this.txtPasta = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.txtDataUltimaExportacao = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(426, 362);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(340, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 362);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.txtDataUltimaExportacao);
            this.pTraducao.Controls.Add(this.label4);
            this.pTraducao.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.pTraducao.Controls.Add(this.btnBuscaPasta);
            this.pTraducao.Controls.Add(this.txtPasta);
            this.pTraducao.Controls.Add(this.label11);
            this.pTraducao.Controls.Add(this.cbFormatoExportacao);
            this.pTraducao.Controls.Add(this.label3);
            this.pTraducao.Controls.Add(this.txtHora);
            this.pTraducao.Controls.Add(this.label2);
            this.pTraducao.Controls.Add(this.clbDadosParaExportar);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Size = new System.Drawing.Size(334, 362);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 321);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 13);
            this.label1.TabIndex = 10003;
            this.label1.Tag = "114395";
            this.label1.Text = "Selecione as exportações que deseja agendarXX";
            // 
            // clbDadosParaExportar
            // 
            this.clbDadosParaExportar.CheckOnClick = true;
            this.clbDadosParaExportar.ColumnWidth = 300;
            this.clbDadosParaExportar.FormattingEnabled = true;
            this.clbDadosParaExportar.Items.AddRange(new object[] {
            "faffsafsadf",
            "ff",
            "sadffsadf",
            "f",
            "sadfsd",
            "afsadf",
            "sadf",
            "fa",
            "fsd",
            "fsdf",
            "sadfsaf"});
            this.clbDadosParaExportar.Location = new System.Drawing.Point(15, 30);
            this.clbDadosParaExportar.MultiColumn = true;
            this.clbDadosParaExportar.Name = "clbDadosParaExportar";
            this.clbDadosParaExportar.Size = new System.Drawing.Size(287, 139);
            this.clbDadosParaExportar.TabIndex = 10097;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 206);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 13);
            this.label2.TabIndex = 10098;
            this.label2.Tag = "114396";
            this.label2.Text = "Selecione o horárioXX";
            // 
            // txtHora
            // 
            this.txtHora.Location = new System.Drawing.Point(15, 222);
            this.txtHora.Mask = "00:00";
            this.txtHora.Name = "txtHora";
            this.txtHora.Size = new System.Drawing.Size(54, 20);
            this.txtHora.TabIndex = 10099;
            this.txtHora.ValidatingType = typeof(System.DateTime);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 261);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 13);
            this.label3.TabIndex = 10100;
            this.label3.Tag = "114397";
            this.label3.Text = "Selecione o formatoXX";
            // 
            // cbFormatoExportacao
            // 
            this.cbFormatoExportacao.ControleNavegacao = null;
            this.cbFormatoExportacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormatoExportacao.FormattingEnabled = true;
            this.cbFormatoExportacao.Location = new System.Drawing.Point(12, 276);
            this.cbFormatoExportacao.Name = "cbFormatoExportacao";
            this.cbFormatoExportacao.Obrigatorio = true;
            this.cbFormatoExportacao.Size = new System.Drawing.Size(290, 21);
            this.cbFormatoExportacao.TabIndex = 10101;
            this.cbFormatoExportacao.ValidaMesmoInvisivelOuDisable = false;
            // 
            // btnBuscaPasta
            // 
            this.btnBuscaPasta.Location = new System.Drawing.Point(276, 329);
            this.btnBuscaPasta.Name = "btnBuscaPasta";
            this.btnBuscaPasta.Size = new System.Drawing.Size(26, 20);
            this.btnBuscaPasta.TabIndex = 10104;
            this.btnBuscaPasta.Text = "...";
            this.btnBuscaPasta.UseVisualStyleBackColor = true;
            this.btnBuscaPasta.Click += new System.EventHandler(this.btnBuscaPasta_Click);
            // 
            // txtPasta
            // 
            this.txtPasta.ControleNavegacao = null;
            this.txtPasta.ExpressaoRegular = "";
            this.txtPasta.Location = new System.Drawing.Point(12, 329);
            this.txtPasta.MaxLength = 1024;
            this.txtPasta.Name = "txtPasta";
            this.txtPasta.Obrigatorio = false;
            this.txtPasta.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtPasta.ProvedorValidacao = null;
            this.txtPasta.Size = new System.Drawing.Size(258, 20);
            this.txtPasta.TabIndex = 10103;
            this.txtPasta.TagErro = 0;
            this.txtPasta.ValidaEmTempoDeDigitacao = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 313);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(142, 13);
            this.label11.TabIndex = 10102;
            this.label11.Tag = "114398";
            this.label11.Text = "Pasta base para exportar XX";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = this.clbDadosParaExportar;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(41, 173);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 10105;
            // 
            // txtDataUltimaExportacao
            // 
            this.txtDataUltimaExportacao.Location = new System.Drawing.Point(185, 222);
            this.txtDataUltimaExportacao.Name = "txtDataUltimaExportacao";
            this.txtDataUltimaExportacao.ReadOnly = true;
            this.txtDataUltimaExportacao.Size = new System.Drawing.Size(117, 20);
            this.txtDataUltimaExportacao.TabIndex = 10107;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(182, 206);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(138, 13);
            this.label4.TabIndex = 10106;
            this.label4.Tag = "114416   ";
            this.label4.Text = "Data da última exportaçãoX";
            // 
            // frAgendaExportacaoDadosGerenciais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 362);
            this.Name = "frAgendaExportacaoDadosGerenciais";
            this.Tag = "114390";
            this.Text = "Agendamento de exportação de acumulados XX";
            this.Load += new System.EventHandler(this.frAgendaExportacaoDadosGerenciais_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Controles.CustomCheckedListBox clbDadosParaExportar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtHora;
        private System.Windows.Forms.Label label3;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbFormatoExportacao;
        private System.Windows.Forms.Button btnBuscaPasta;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtPasta;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private System.Windows.Forms.MaskedTextBox txtDataUltimaExportacao;
        private System.Windows.Forms.Label label4;
    }
}
