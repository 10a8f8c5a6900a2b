namespace Alnolor.MGV6.Formularios.Base
{
    partial class frPesquisaEtiqueta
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
            this.lbValorEtiqUtilizadas = new System.Windows.Forms.Label();
            this.lbValorEtiqDisponiveis = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbTipoImpressao = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cbModeloBalanca = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbModeloBalanca = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDetalhe = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lbEtiquetasDisponiveis = new System.Windows.Forms.Label();
            this.pLinhaDivisao = new System.Windows.Forms.Panel();
            this.gridEtiquetas = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEtiquetas)).BeginInit();
            this.SuspendLayout();
            // 
            // lbValorEtiqUtilizadas
            // 
            this.lbValorEtiqUtilizadas.AutoSize = true;
            this.lbValorEtiqUtilizadas.Location = new System.Drawing.Point(346, 415);
            this.lbValorEtiqUtilizadas.Name = "lbValorEtiqUtilizadas";
            this.lbValorEtiqUtilizadas.Size = new System.Drawing.Size(0, 13);
            this.lbValorEtiqUtilizadas.TabIndex = 44;
            // 
            // lbValorEtiqDisponiveis
            // 
            this.lbValorEtiqDisponiveis.AutoSize = true;
            this.lbValorEtiqDisponiveis.Location = new System.Drawing.Point(211, 415);
            this.lbValorEtiqDisponiveis.Name = "lbValorEtiqDisponiveis";
            this.lbValorEtiqDisponiveis.Size = new System.Drawing.Size(0, 13);
            this.lbValorEtiqDisponiveis.TabIndex = 43;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 513);
            this.panel2.TabIndex = 49;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(772, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 513);
            this.panel3.TabIndex = 50;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(10, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(762, 10);
            this.panel4.TabIndex = 52;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbTipoImpressao);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.cbModeloBalanca);
            this.groupBox1.Controls.Add(this.lbModeloBalanca);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(762, 74);
            this.groupBox1.TabIndex = 53;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "115093";
            this.groupBox1.Text = "Opções de FiltroXX";
            // 
            // cbTipoImpressao
            // 
            this.cbTipoImpressao.ControleNavegacao = null;
            this.cbTipoImpressao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoImpressao.DropDownWidth = 146;
            this.cbTipoImpressao.FormattingEnabled = true;
            this.cbTipoImpressao.Location = new System.Drawing.Point(440, 42);
            this.cbTipoImpressao.MaxDropDownItems = 20;
            this.cbTipoImpressao.Name = "cbTipoImpressao";
            this.cbTipoImpressao.Obrigatorio = true;
            this.cbTipoImpressao.Size = new System.Drawing.Size(154, 21);
            this.cbTipoImpressao.TabIndex = 46;
            this.cbTipoImpressao.SelectedIndexChanged += new System.EventHandler(this.validacaoComboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(437, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 45;
            this.label2.Tag = "115057";
            this.label2.Text = "Tipo de Impressão:XX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(239, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 13);
            this.label1.TabIndex = 44;
            this.label1.Tag = "115102";
            this.label1.Text = "Descrição da etiquetaXX";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(242, 43);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(173, 20);
            this.textBox1.TabIndex = 43;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // cbModeloBalanca
            // 
            this.cbModeloBalanca.ControleNavegacao = null;
            this.cbModeloBalanca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModeloBalanca.DropDownWidth = 146;
            this.cbModeloBalanca.FormattingEnabled = true;
            this.cbModeloBalanca.Location = new System.Drawing.Point(9, 43);
            this.cbModeloBalanca.MaxDropDownItems = 20;
            this.cbModeloBalanca.Name = "cbModeloBalanca";
            this.cbModeloBalanca.Obrigatorio = true;
            this.cbModeloBalanca.Size = new System.Drawing.Size(212, 21);
            this.cbModeloBalanca.TabIndex = 42;
            this.cbModeloBalanca.SelectedIndexChanged += new System.EventHandler(this.cbModeloBalanca_SelectedIndexChanged);
            // 
            // lbModeloBalanca
            // 
            this.lbModeloBalanca.AutoSize = true;
            this.lbModeloBalanca.Location = new System.Drawing.Point(6, 27);
            this.lbModeloBalanca.Name = "lbModeloBalanca";
            this.lbModeloBalanca.Size = new System.Drawing.Size(116, 13);
            this.lbModeloBalanca.TabIndex = 41;
            this.lbModeloBalanca.Tag = "18061";
            this.lbModeloBalanca.Text = "Modelo de Balança:XX";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDetalhe);
            this.panel1.Controls.Add(this.btnCancelar);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lbEtiquetasDisponiveis);
            this.panel1.Controls.Add(this.pLinhaDivisao);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(10, 453);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(762, 60);
            this.panel1.TabIndex = 54;
            // 
            // btnDetalhe
            // 
            this.btnDetalhe.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.barcode_16_hot;
            this.btnDetalhe.Location = new System.Drawing.Point(492, 8);
            this.btnDetalhe.Name = "btnDetalhe";
            this.btnDetalhe.Size = new System.Drawing.Size(75, 23);
            this.btnDetalhe.TabIndex = 51;
            this.btnDetalhe.Tag = "18062";
            this.btnDetalhe.Text = "Detalhe...XX";
            this.btnDetalhe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDetalhe.UseVisualStyleBackColor = true;
            this.btnDetalhe.Click += new System.EventHandler(this.btnDetalhe_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.delete_x_16;
            this.btnCancelar.Location = new System.Drawing.Point(685, 8);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 50;
            this.btnCancelar.Tag = "18064";
            this.btnCancelar.Text = "CancelarXX";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ok_16_hot;
            this.btnOK.Location = new System.Drawing.Point(590, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 49;
            this.btnOK.Tag = "18063";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbEtiquetasDisponiveis
            // 
            this.lbEtiquetasDisponiveis.AutoSize = true;
            this.lbEtiquetasDisponiveis.Location = new System.Drawing.Point(12, 38);
            this.lbEtiquetasDisponiveis.Name = "lbEtiquetasDisponiveis";
            this.lbEtiquetasDisponiveis.Size = new System.Drawing.Size(125, 13);
            this.lbEtiquetasDisponiveis.TabIndex = 46;
            this.lbEtiquetasDisponiveis.Tag = "18129";
            this.lbEtiquetasDisponiveis.Text = "Etiquetas disponíveis:XX";
            // 
            // pLinhaDivisao
            // 
            this.pLinhaDivisao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pLinhaDivisao.BackColor = System.Drawing.Color.Silver;
            this.pLinhaDivisao.Location = new System.Drawing.Point(4, 35);
            this.pLinhaDivisao.Name = "pLinhaDivisao";
            this.pLinhaDivisao.Size = new System.Drawing.Size(755, 1);
            this.pLinhaDivisao.TabIndex = 48;
            // 
            // gridEtiquetas
            // 
            this.gridEtiquetas.AllowUserToAddRows = false;
            this.gridEtiquetas.AllowUserToDeleteRows = false;
            this.gridEtiquetas.AllowUserToOrderColumns = true;
            this.gridEtiquetas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEtiquetas.Location = new System.Drawing.Point(10, 84);
            this.gridEtiquetas.MultiSelect = false;
            this.gridEtiquetas.Name = "gridEtiquetas";
            this.gridEtiquetas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEtiquetas.Size = new System.Drawing.Size(762, 369);
            this.gridEtiquetas.TabIndex = 55;
            this.gridEtiquetas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEtiquetas_CellDoubleClick);
            // 
            // frPesquisaEtiqueta
            // 
            this.ClientSize = new System.Drawing.Size(782, 513);
            this.ControlBox = false;
            this.Controls.Add(this.gridEtiquetas);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbValorEtiqUtilizadas);
            this.Controls.Add(this.lbValorEtiqDisponiveis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frPesquisaEtiqueta";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "115092";
            this.Text = "Pesquisa de EtiquetasXX";
            this.Load += new System.EventHandler(frPesquisaEtiqueta_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEtiquetas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lbValorEtiqUtilizadas;
        private System.Windows.Forms.Label lbValorEtiqDisponiveis;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private Controles.ValidacaoComboBox cbModeloBalanca;
        private System.Windows.Forms.Label lbModeloBalanca;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView gridEtiquetas;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDetalhe;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lbEtiquetasDisponiveis;
        private System.Windows.Forms.Panel pLinhaDivisao;
        private Controles.ValidacaoComboBox cbTipoImpressao;
    }
}
