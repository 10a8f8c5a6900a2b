namespace Alnolor.MGV7.Formularios.Comuns.SincronizacaoDeLoja
{
    partial class frSincronizacaoDaLojaPrincipal
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frSincronizacaoDaLojaPrincipal));
            this.ckLojas = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMsgLista = new System.Windows.Forms.Label();
            this.btDeselecionar = new System.Windows.Forms.Button();
            this.btSelecionar = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLojaPrincipal = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.btConsultaDoHistorico = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(605, 352);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btConsultaDoHistorico);
            this.pBotoes.Location = new System.Drawing.Point(503, 0);
            this.pBotoes.Size = new System.Drawing.Size(102, 352);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btConsultaDoHistorico, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(3, 9);
            this.btnSalvar.Size = new System.Drawing.Size(95, 25);
            this.btnSalvar.Tag = "114160";
            this.btnSalvar.Text = "AtualizarXX";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(-80, 198);
            this.btnCancelar.Size = new System.Drawing.Size(81, 25);
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(17, 10);
            this.btnFechar.Size = new System.Drawing.Size(81, 25);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.groupBox1);
            this.pTraducao.Controls.Add(this.panel1);
            this.pTraducao.Controls.Add(this.panel2);
            this.pTraducao.Padding = new System.Windows.Forms.Padding(5);
            this.pTraducao.Size = new System.Drawing.Size(482, 352);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 311);
            this.pSair.Size = new System.Drawing.Size(102, 41);
            // 
            // ckLojas
            // 
            this.ckLojas.CheckOnClick = true;
            this.ckLojas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckLojas.FormattingEnabled = true;
            this.ckLojas.Location = new System.Drawing.Point(3, 16);
            this.ckLojas.Name = "ckLojas";
            this.ckLojas.Size = new System.Drawing.Size(466, 244);
            this.ckLojas.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMsgLista);
            this.panel1.Controls.Add(this.btDeselecionar);
            this.panel1.Controls.Add(this.btSelecionar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(5, 297);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(472, 50);
            this.panel1.TabIndex = 14;
            // 
            // lblMsgLista
            // 
            this.lblMsgLista.AutoSize = true;
            this.lblMsgLista.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgLista.Location = new System.Drawing.Point(4, 4);
            this.lblMsgLista.Name = "lblMsgLista";
            this.lblMsgLista.Size = new System.Drawing.Size(305, 13);
            this.lblMsgLista.TabIndex = 23;
            this.lblMsgLista.Tag = "110312";
            this.lblMsgLista.Text = "Listando apenas lojas que possuem webservice configuradoXX";
            // 
            // btDeselecionar
            // 
            this.btDeselecionar.Image = ((System.Drawing.Image)(resources.GetObject("btDeselecionar.Image")));
            this.btDeselecionar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDeselecionar.Location = new System.Drawing.Point(138, 20);
            this.btDeselecionar.Name = "btDeselecionar";
            this.btDeselecionar.Size = new System.Drawing.Size(126, 25);
            this.btDeselecionar.TabIndex = 22;
            this.btDeselecionar.Tag = "115448";
            this.btDeselecionar.Text = "DesmarcarTodosXX";
            this.btDeselecionar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeselecionar.UseVisualStyleBackColor = true;
            this.btDeselecionar.Click += new System.EventHandler(this.btDeselecionar_Click);
            // 
            // btSelecionar
            // 
            this.btSelecionar.Image = ((System.Drawing.Image)(resources.GetObject("btSelecionar.Image")));
            this.btSelecionar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSelecionar.Location = new System.Drawing.Point(4, 20);
            this.btSelecionar.Name = "btSelecionar";
            this.btSelecionar.Size = new System.Drawing.Size(125, 25);
            this.btSelecionar.TabIndex = 21;
            this.btSelecionar.Tag = "115447";
            this.btSelecionar.Text = "Marcar TodosXX";
            this.btSelecionar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSelecionar.UseVisualStyleBackColor = true;
            this.btSelecionar.Click += new System.EventHandler(this.btSelecionar_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 17;
            this.label5.Tag = "116981";
            this.label5.Text = "Loja PrincipalXXX";
            // 
            // txtLojaPrincipal
            // 
            this.txtLojaPrincipal.ControleNavegacao = null;
            this.txtLojaPrincipal.ExpressaoRegular = "";
            this.txtLojaPrincipal.Location = new System.Drawing.Point(104, 4);
            this.txtLojaPrincipal.Name = "txtLojaPrincipal";
            this.txtLojaPrincipal.Obrigatorio = false;
            this.txtLojaPrincipal.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtLojaPrincipal.ProvedorValidacao = null;
            this.txtLojaPrincipal.ReadOnly = true;
            this.txtLojaPrincipal.Size = new System.Drawing.Size(146, 20);
            this.txtLojaPrincipal.TabIndex = 18;
            this.txtLojaPrincipal.TagErro = 0;
            this.txtLojaPrincipal.ValidaEmTempoDeDigitacao = false;
            // 
            // btConsultaDoHistorico
            // 
            this.btConsultaDoHistorico.Image = ((System.Drawing.Image)(resources.GetObject("btConsultaDoHistorico.Image")));
            this.btConsultaDoHistorico.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConsultaDoHistorico.Location = new System.Drawing.Point(3, 40);
            this.btConsultaDoHistorico.Name = "btConsultaDoHistorico";
            this.btConsultaDoHistorico.Size = new System.Drawing.Size(95, 25);
            this.btConsultaDoHistorico.TabIndex = 20;
            this.btConsultaDoHistorico.Tag = "119144";
            this.btConsultaDoHistorico.Text = "Histórico";
            this.btConsultaDoHistorico.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btConsultaDoHistorico.UseVisualStyleBackColor = true;
            this.btConsultaDoHistorico.Click += new System.EventHandler(this.btConsultaDoHistorico_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtLojaPrincipal);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(472, 29);
            this.panel2.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckLojas);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(472, 263);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "116983";
            this.groupBox1.Text = "Lojas do Globalxx";
            // 
            // frSincronizacaoDaLojaPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 352);
            this.Name = "frSincronizacaoDaLojaPrincipal";
            this.Tag = "119732";
            this.Text = "Sincronização de Dadosxx";
            this.OnSalvar += new System.EventHandler(this.frSincronizacaoDaLojaPrincipal_OnSalvar);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label5;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtLojaPrincipal;
        private Controles.CustomCheckedListBox ckLojas;
        private System.Windows.Forms.Button btConsultaDoHistorico;
        private System.Windows.Forms.Button btDeselecionar;
        private System.Windows.Forms.Button btSelecionar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblMsgLista;
    }
}
