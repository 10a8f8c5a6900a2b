namespace Alnolor.MGV7.Formularios.Base
{
    partial class frPesquisaAvancada
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnCacelar;
        private System.Windows.Forms.Button btnValidar;
        private System.Windows.Forms.Label lbDadosFiltrados;
        private System.Windows.Forms.GroupBox gbOpcoesPesquisa;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbCampo;
        private System.Windows.Forms.Label lbCampos;
        private System.Windows.Forms.GroupBox gbTipo;
        private System.Windows.Forms.RadioButton rbMeio;
        private System.Windows.Forms.RadioButton rbInicio;
        private System.Windows.Forms.RadioButton rbFim;
        private System.Windows.Forms.DataGridView dataGridGeneric;
        private System.Windows.Forms.Panel pControleDinamico;
        private System.Windows.Forms.Label lbPalavra;
        private System.Windows.Forms.Label lbRegistros;
        private System.Windows.Forms.TableLayoutPanel pRodape;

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
            System.Windows.Forms.DataGridViewCellStyle estiloCabecalho = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloCelula = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCacelar = new System.Windows.Forms.Button();
            this.btnValidar = new System.Windows.Forms.Button();
            this.lbDadosFiltrados = new System.Windows.Forms.Label();
            this.gbOpcoesPesquisa = new System.Windows.Forms.GroupBox();
            this.pControleDinamico = new System.Windows.Forms.Panel();
            this.cbCampo = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbCampos = new System.Windows.Forms.Label();
            this.gbTipo = new System.Windows.Forms.GroupBox();
            this.rbMeio = new System.Windows.Forms.RadioButton();
            this.rbInicio = new System.Windows.Forms.RadioButton();
            this.rbFim = new System.Windows.Forms.RadioButton();
            this.dataGridGeneric = new System.Windows.Forms.DataGridView();
            this.lbPalavra = new System.Windows.Forms.Label();
            this.lbRegistros = new System.Windows.Forms.Label();
            this.pRodape = new System.Windows.Forms.TableLayoutPanel();
            this.gbOpcoesPesquisa.SuspendLayout();
            this.gbTipo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGeneric)).BeginInit();
            this.pRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCacelar
            // 
            this.btnCacelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCacelar.Image = Alnolor.MGV7.Formularios.Properties.Resources.delete_x_16;
            this.btnCacelar.Location = new System.Drawing.Point(700, 265);
            this.btnCacelar.Name = "btnCacelar";
            this.btnCacelar.Size = new System.Drawing.Size(87, 25);
            this.btnCacelar.TabIndex = 7;
            this.btnCacelar.Tag = "035";
            this.btnCacelar.Text = "CancelarX";
            this.btnCacelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCacelar.UseVisualStyleBackColor = true;
            this.btnCacelar.Click += new System.EventHandler(this.btnCacelar_Click);
            // 
            // btnValidar
            // 
            this.btnValidar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnValidar.Enabled = false;
            this.btnValidar.Image = Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnValidar.Location = new System.Drawing.Point(700, 12);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new System.Drawing.Size(87, 25);
            this.btnValidar.TabIndex = 6;
            this.btnValidar.Tag = "034";
            this.btnValidar.Text = "ConfirmarX";
            this.btnValidar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnValidar.UseVisualStyleBackColor = true;
            this.btnValidar.Click += new System.EventHandler(this.btnValidar_Click);
            // 
            // lbDadosFiltrados
            // 
            this.lbDadosFiltrados.AutoSize = true;
            this.lbDadosFiltrados.Location = new System.Drawing.Point(0, 90);
            this.lbDadosFiltrados.Name = "lbDadosFiltrados";
            this.lbDadosFiltrados.Size = new System.Drawing.Size(97, 13);
            this.lbDadosFiltrados.TabIndex = 30;
            this.lbDadosFiltrados.Tag = "38";
            this.lbDadosFiltrados.Text = "Dados Filtrados:XX";
            // 
            // gbOpcoesPesquisa
            // 
            this.gbOpcoesPesquisa.Controls.Add(this.pControleDinamico);
            this.gbOpcoesPesquisa.Controls.Add(this.cbCampo);
            this.gbOpcoesPesquisa.Controls.Add(this.lbCampos);
            this.gbOpcoesPesquisa.Location = new System.Drawing.Point(3, 7);
            this.gbOpcoesPesquisa.Name = "gbOpcoesPesquisa";
            this.gbOpcoesPesquisa.Size = new System.Drawing.Size(543, 80);
            this.gbOpcoesPesquisa.TabIndex = 29;
            this.gbOpcoesPesquisa.TabStop = false;
            this.gbOpcoesPesquisa.Tag = "37";
            this.gbOpcoesPesquisa.Text = "Opção de PesquisaXX";
            // 
            // pControleDinamico
            // 
            this.pControleDinamico.Location = new System.Drawing.Point(6, 46);
            this.pControleDinamico.Name = "pControleDinamico";
            this.pControleDinamico.Size = new System.Drawing.Size(535, 29);
            this.pControleDinamico.TabIndex = 23;
            // 
            // cbCampo
            // 
            this.cbCampo.ControleNavegacao = null;
            this.cbCampo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCampo.FormattingEnabled = true;
            this.cbCampo.Location = new System.Drawing.Point(94, 19);
            this.cbCampo.MaxLength = 30;
            this.cbCampo.Name = "cbCampo";
            this.cbCampo.Obrigatorio = false;
            this.cbCampo.Size = new System.Drawing.Size(424, 21);
            this.cbCampo.TabIndex = 0;
            this.cbCampo.SelectedIndexChanged += new System.EventHandler(this.cbCampo_SelectedIndexChanged);
            // 
            // lbCampos
            // 
            this.lbCampos.AutoSize = true;
            this.lbCampos.Location = new System.Drawing.Point(10, 20);
            this.lbCampos.Name = "lbCampos";
            this.lbCampos.Size = new System.Drawing.Size(62, 13);
            this.lbCampos.TabIndex = 22;
            this.lbCampos.Tag = "029";
            this.lbCampos.Text = "Campos:XX";
            this.lbCampos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbTipo
            // 
            this.gbTipo.Controls.Add(this.rbMeio);
            this.gbTipo.Controls.Add(this.rbInicio);
            this.gbTipo.Controls.Add(this.rbFim);
            this.gbTipo.Enabled = false;
            this.gbTipo.Location = new System.Drawing.Point(561, 7);
            this.gbTipo.Name = "gbTipo";
            this.gbTipo.Size = new System.Drawing.Size(131, 80);
            this.gbTipo.TabIndex = 5;
            this.gbTipo.TabStop = false;
            this.gbTipo.Tag = "0036";
            this.gbTipo.Text = "TipoXX";
            // 
            // rbMeio
            // 
            this.rbMeio.Location = new System.Drawing.Point(10, 38);
            this.rbMeio.Name = "rbMeio";
            this.rbMeio.Size = new System.Drawing.Size(63, 16);
            this.rbMeio.TabIndex = 2;
            this.rbMeio.Tag = "032";
            this.rbMeio.Text = "MeioXX";
            this.rbMeio.CheckedChanged += new System.EventHandler(this.radioButton_ProvocaPesquisaCampoAberto);
            // 
            // rbInicio
            // 
            this.rbInicio.Checked = true;
            this.rbInicio.Location = new System.Drawing.Point(10, 17);
            this.rbInicio.Name = "rbInicio";
            this.rbInicio.Size = new System.Drawing.Size(86, 17);
            this.rbInicio.TabIndex = 1;
            this.rbInicio.TabStop = true;
            this.rbInicio.Tag = "031";
            this.rbInicio.Text = "IniciadaXX";
            this.rbInicio.CheckedChanged += new System.EventHandler(this.radioButton_ProvocaPesquisaCampoAberto);
            // 
            // rbFim
            // 
            this.rbFim.Location = new System.Drawing.Point(10, 58);
            this.rbFim.Name = "rbFim";
            this.rbFim.Size = new System.Drawing.Size(97, 17);
            this.rbFim.TabIndex = 3;
            this.rbFim.Tag = "033";
            this.rbFim.Text = "Finalizada PXX";
            this.rbFim.CheckedChanged += new System.EventHandler(this.radioButton_ProvocaPesquisaCampoAberto);
            // 
            // dataGridGeneric
            // 
            this.dataGridGeneric.AllowUserToAddRows = false;
            this.dataGridGeneric.AllowUserToDeleteRows = false;
            this.dataGridGeneric.AllowUserToOrderColumns = true;
            this.dataGridGeneric.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            estiloCabecalho.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalho.BackColor = System.Drawing.SystemColors.Control;
            estiloCabecalho.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalho.ForeColor = System.Drawing.SystemColors.WindowText;
            estiloCabecalho.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloCabecalho.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloCabecalho.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridGeneric.ColumnHeadersDefaultCellStyle = estiloCabecalho;
            this.dataGridGeneric.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCelula.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            estiloCelula.BackColor = System.Drawing.SystemColors.Window;
            estiloCelula.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloCelula.ForeColor = System.Drawing.SystemColors.ControlText;
            estiloCelula.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloCelula.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloCelula.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridGeneric.DefaultCellStyle = estiloCelula;
            this.dataGridGeneric.Location = new System.Drawing.Point(3, 107);
            this.dataGridGeneric.Name = "dataGridGeneric";
            this.dataGridGeneric.ReadOnly = true;
            this.dataGridGeneric.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridGeneric.Size = new System.Drawing.Size(688, 183);
            this.dataGridGeneric.TabIndex = 34;
            this.dataGridGeneric.DoubleClick += new System.EventHandler(this.dataGridGeneric_DoubleClick);
            // 
            // lbPalavra
            // 
            this.lbPalavra.AutoSize = true;
            this.lbPalavra.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbPalavra.Location = new System.Drawing.Point(472, 0);
            this.lbPalavra.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbPalavra.Name = "lbPalavra";
            this.lbPalavra.Size = new System.Drawing.Size(210, 28);
            this.lbPalavra.TabIndex = 36;
            this.lbPalavra.Tag = "42";
            this.lbPalavra.Text = "Quantidade de registro(s) encontrado(s):XX";
            this.lbPalavra.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRegistros
            // 
            this.lbRegistros.AutoSize = true;
            this.lbRegistros.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbRegistros.Location = new System.Drawing.Point(682, 0);
            this.lbRegistros.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbRegistros.Name = "lbRegistros";
            this.lbRegistros.Size = new System.Drawing.Size(13, 28);
            this.lbRegistros.TabIndex = 37;
            this.lbRegistros.Text = "0";
            this.lbRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pRodape
            // 
            this.pRodape.ColumnCount = 3;
            this.pRodape.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pRodape.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pRodape.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.pRodape.Controls.Add(this.lbPalavra, 0, 0);
            this.pRodape.Controls.Add(this.lbRegistros, 1, 0);
            this.pRodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pRodape.Location = new System.Drawing.Point(0, 291);
            this.pRodape.Name = "pRodape";
            this.pRodape.RowCount = 1;
            this.pRodape.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pRodape.Size = new System.Drawing.Size(790, 28);
            this.pRodape.TabIndex = 38;
            // 
            // frPesquisaAvancada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 319);
            this.ControlBox = false;
            this.Controls.Add(this.pRodape);
            this.Controls.Add(this.lbDadosFiltrados);
            this.Controls.Add(this.dataGridGeneric);
            this.Controls.Add(this.gbOpcoesPesquisa);
            this.Controls.Add(this.btnCacelar);
            this.Controls.Add(this.btnValidar);
            this.Controls.Add(this.gbTipo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frPesquisaAvancada";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0028";
            this.Text = "FrmConsulta";
            this.Load += new System.EventHandler(this.frPesquisaAvancada_Load);
            this.gbOpcoesPesquisa.ResumeLayout(false);
            this.gbOpcoesPesquisa.PerformLayout();
            this.gbTipo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGeneric)).EndInit();
            this.pRodape.ResumeLayout(false);
            this.pRodape.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
