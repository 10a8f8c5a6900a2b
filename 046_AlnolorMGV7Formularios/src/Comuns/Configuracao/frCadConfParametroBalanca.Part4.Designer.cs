#region Usings

using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
#endregion

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfParametroBalanca : frManutencao
    {
        #region Metodos

        /// <summary>
        /// Inicializa a quarta parte dos componentes do formulário
        /// </summary>
        private void InitializeComponentPart4()
        {
           
            // 
            // label16
            // 
            label16.Size = new System.Drawing.Size(33, 13);
            label16.TabIndex = 10025;
            label16.Tag = "17513";
            label16.Text = "kgXX";
            label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // txtFaixa1
            // 
            txtFaixa1.ControleNavegacao = this.navGeral;
            txtFaixa1.Enabled = false;
            txtFaixa1.ExpressaoRegular = "[^\\s]+|^$";
            txtFaixa1.Location = new System.Drawing.Point(187, 3);
            txtFaixa1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            txtFaixa1.MaxLength = 50;
            txtFaixa1.Name = "txtFaixa1";
            txtFaixa1.Obrigatorio = true;
            txtFaixa1.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            txtFaixa1.ProvedorValidacao = null;
            txtFaixa1.Size = new System.Drawing.Size(44, 20);
            txtFaixa1.TabIndex = 10024;
            txtFaixa1.Tag = "";
            txtFaixa1.TagErro = 0;
            txtFaixa1.ValidaEmTempoDeDigitacao = true;
            // 
            // label22
            // 
            label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label22.Location = new System.Drawing.Point(3, 4);
            label22.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(83, 13);
            label22.TabIndex = 10021;
            label22.Tag = "17507";
            label22.Text = "Primeira faixaXX";
            label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pControleSupervisao
            // 
            pControleSupervisao.BackColor = Color.White;
            pControleSupervisao.ColumnCount = 1;
            pControleSupervisao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pControleSupervisao.Controls.Add(this.cbToleranciaMinutosFalhaConexao, 0, 5);
            pControleSupervisao.Controls.Add(this.lbToleranciaMinutosFalhaConexao, 0, 4);
            pControleSupervisao.Controls.Add(this.rbControleSupervisaoAutomatica, 0, 3);
            pControleSupervisao.Controls.Add(this.rbControleSupervisaoSenha, 0, 2);
            pControleSupervisao.Controls.Add(lbControleSupervisao, 0, 0);
            pControleSupervisao.Controls.Add(this.rbControleSupervisaoGeral, 0, 1);
            pControleSupervisao.Location = new Point(599, 808);
            pControleSupervisao.Name = "pControleSupervisao";
            pControleSupervisao.RowCount = 3;
            pControleSupervisao.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            pControleSupervisao.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            pControleSupervisao.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            pControleSupervisao.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            pControleSupervisao.RowStyles.Add(new RowStyle());
            pControleSupervisao.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            pControleSupervisao.Size = new Size(292, 154);
            pControleSupervisao.TabIndex = 10047;
            pControleSupervisao.TabStop = true;
            // 
            // cbToleranciaMinutosFalhaConexao
            // 
            this.cbToleranciaMinutosFalhaConexao.Anchor = AnchorStyles.Left;
            this.cbToleranciaMinutosFalhaConexao.ControleNavegacao = this.navGeral;
            this.cbToleranciaMinutosFalhaConexao.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbToleranciaMinutosFalhaConexao.FormattingEnabled = true;
            this.cbToleranciaMinutosFalhaConexao.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "20",
            "25",
            "30",
            "40",
            "50",
            "60"});
            this.cbToleranciaMinutosFalhaConexao.Location = new Point(3, 123);
            this.cbToleranciaMinutosFalhaConexao.Name = "cbToleranciaMinutosFalhaConexao";
            this.cbToleranciaMinutosFalhaConexao.Obrigatorio = false;
            this.cbToleranciaMinutosFalhaConexao.Size = new Size(76, 21);
            this.cbToleranciaMinutosFalhaConexao.TabIndex = 10998;
            this.cbToleranciaMinutosFalhaConexao.ValidaMesmoInvisivelOuDisable = false;
            this.cbToleranciaMinutosFalhaConexao.Visible = false;
            // 
            // lbToleranciaMinutosFalhaConexao
            // 
            this.lbToleranciaMinutosFalhaConexao.Anchor = AnchorStyles.Left;
            this.lbToleranciaMinutosFalhaConexao.AutoSize = true;
            this.lbToleranciaMinutosFalhaConexao.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbToleranciaMinutosFalhaConexao.Location = new Point(3, 100);
            this.lbToleranciaMinutosFalhaConexao.Margin = new Padding(3, 8, 3, 0);
            this.lbToleranciaMinutosFalhaConexao.Name = "lbToleranciaMinutosFalhaConexao";
            this.lbToleranciaMinutosFalhaConexao.Size = new Size(286, 13);
            this.lbToleranciaMinutosFalhaConexao.TabIndex = 10999;
            this.lbToleranciaMinutosFalhaConexao.Tag = "2002446";
            this.lbToleranciaMinutosFalhaConexao.Text = "Tolerância em minutos para falha de conexão com MGVXX";
            this.lbToleranciaMinutosFalhaConexao.TextAlign = ContentAlignment.MiddleLeft;
            this.lbToleranciaMinutosFalhaConexao.Visible = false;
            // 
            // rbControleSupervisaoAutomatica
            // 
            this.rbControleSupervisaoAutomatica.AutoSize = true;
            this.rbControleSupervisaoAutomatica.ControleNavegacao = this.navGeral;
            this.rbControleSupervisaoAutomatica.Location = new Point(3, 72);
            this.rbControleSupervisaoAutomatica.Name = "rbControleSupervisaoAutomatica";
            this.rbControleSupervisaoAutomatica.Size = new Size(148, 17);
            this.rbControleSupervisaoAutomatica.TabIndex = 10997;
            this.rbControleSupervisaoAutomatica.Tag = "2002439";
            this.rbControleSupervisaoAutomatica.Text = "Supervisão AutomaticaXX";
            this.rbControleSupervisaoAutomatica.UseVisualStyleBackColor = true;
            this.rbControleSupervisaoAutomatica.CheckedChanged += new System.EventHandler(this.rbControleSupervisaoAutomatica_CheckedChanged);
            // 
            // rbControleSupervisaoSenha
            // 
            this.rbControleSupervisaoSenha.AutoSize = true;
            this.rbControleSupervisaoSenha.ControleNavegacao = this.navGeral;
            this.rbControleSupervisaoSenha.Location = new Point(3, 49);
            this.rbControleSupervisaoSenha.Name = "rbControleSupervisaoSenha";
            this.rbControleSupervisaoSenha.Size = new Size(136, 17);
            this.rbControleSupervisaoSenha.TabIndex = 30;
            this.rbControleSupervisaoSenha.Tag = "3060";
            this.rbControleSupervisaoSenha.Text = "Liberação por senhaXX";
            this.rbControleSupervisaoSenha.UseVisualStyleBackColor = true;
            this.rbControleSupervisaoSenha.CheckedChanged += new System.EventHandler(this.rbControleSupervisaoSenha_CheckedChanged);
            // 
            // lbControleSupervisao
            // 
            lbControleSupervisao.AutoSize = true;
            lbControleSupervisao.BackColor = SystemColors.ButtonFace;
            lbControleSupervisao.Dock = DockStyle.Fill;
            lbControleSupervisao.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbControleSupervisao.Location = new Point(0, 0);
            lbControleSupervisao.Margin = new Padding(0);
            lbControleSupervisao.Name = "lbControleSupervisao";
            lbControleSupervisao.Size = new Size(292, 23);
            lbControleSupervisao.TabIndex = 10021;
            lbControleSupervisao.Tag = "3019";
            lbControleSupervisao.Text = "Controle de supervisãoXX";
            lbControleSupervisao.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rbControleSupervisaoGeral
            // 
            this.rbControleSupervisaoGeral.AutoSize = true;
            this.rbControleSupervisaoGeral.Checked = true;
            this.rbControleSupervisaoGeral.ControleNavegacao = this.navGeral;
            this.rbControleSupervisaoGeral.Location = new Point(3, 26);
            this.rbControleSupervisaoGeral.Name = "rbControleSupervisaoGeral";
            this.rbControleSupervisaoGeral.Size = new Size(112, 17);
            this.rbControleSupervisaoGeral.TabIndex = 29;
            this.rbControleSupervisaoGeral.TabStop = true;
            this.rbControleSupervisaoGeral.Tag = "3059";
            this.rbControleSupervisaoGeral.Text = "Liberação geralXX";
            this.rbControleSupervisaoGeral.UseVisualStyleBackColor = true;
            this.rbControleSupervisaoGeral.CheckedChanged += new System.EventHandler(this.rbControleSupervisaoGeral_CheckedChanged);
            // 
            // cbFormatoDatasEmbalagem
            // 
            this.cbFormatoDatasEmbalagem.Anchor = AnchorStyles.Left;
            this.cbFormatoDatasEmbalagem.ControleNavegacao = this.navGeral;
            this.cbFormatoDatasEmbalagem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFormatoDatasEmbalagem.FormattingEnabled = true;
            this.cbFormatoDatasEmbalagem.Items.AddRange(new object[]
                {
                    "DD/MM/AA",
                    "DD.MM.AA",
                    "DDMMAA",
                    "DD/MM/AAAA",
                    "DD.MM.AAAA",
                    "DDMMAAAA",
                    "AA/MM/DD",
                    "AA.MM.DD",
                    "AAMMDD",
                    "AAAA/MM/DD",
                    "AAAA.MM.DD",
                    "AAAAMMDD"
                });
            this.cbFormatoDatasEmbalagem.Location = new Point(170, 7);
            this.cbFormatoDatasEmbalagem.Name = "cbFormatoDatasEmbalagem";
            this.cbFormatoDatasEmbalagem.Obrigatorio = false;
            this.cbFormatoDatasEmbalagem.Size = new Size(103, 21);
            this.cbFormatoDatasEmbalagem.TabIndex = 50;
            this.cbFormatoDatasEmbalagem.ValidaMesmoInvisivelOuDisable = false;
            this.cbFormatoDatasEmbalagem.SelectedIndexChanged += new System.EventHandler(this.cbFormatoDatas_SelectedIndexChanged);
            // 
            // lbFormatoDataEmbalagem
            // 
            this.lbFormatoDataEmbalagem.Anchor = AnchorStyles.Left;
            this.lbFormatoDataEmbalagem.AutoSize = true;
            this.lbFormatoDataEmbalagem.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (0)));
            this.lbFormatoDataEmbalagem.Location = new Point(3, 5);
            this.lbFormatoDataEmbalagem.Name = "lbFormatoDataEmbalagem";
            this.lbFormatoDataEmbalagem.Size = new Size(144, 26);
            this.lbFormatoDataEmbalagem.TabIndex = 10021;
            this.lbFormatoDataEmbalagem.Tag = "37001";
            this.lbFormatoDataEmbalagem.Text = "Configuração de Formato de Data de EmbalagemXX";
            this.lbFormatoDataEmbalagem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.BackColor = Color.White;
            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            tableLayoutPanel9.Controls.Add(this.lbFormatoDataEmbalagem, 0, 0);
            tableLayoutPanel9.Controls.Add(this.cbFormatoDatasEmbalagem, 1, 0);
            tableLayoutPanel9.Location = new Point(301, 184);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tableLayoutPanel9.Size = new Size(280, 39);
            tableLayoutPanel9.TabIndex = 10048;
            tableLayoutPanel9.TabStop = true;
            // 
            // cbFormatoDatasValidade
            // 
            this.cbFormatoDatasValidade.Anchor = AnchorStyles.Left;
            this.cbFormatoDatasValidade.AutoCompleteCustomSource.AddRange(new string[] {
            "DD/MM/AA (Default)",
            "DD.MM.AA",
            "DDMMAA",
            "DD/MM/AAAA",
            "DD.MM.AAAA",
            "DDMMAAAA",
            "AA/MM/DD",
            "AA.MM.DD",
            "AAMMDD",
            "AAAA/MM/DD",
            "AAAA.MM.DD",
            "AAAAMMDD"});
            this.cbFormatoDatasValidade.ControleNavegacao = this.navGeral;
            this.cbFormatoDatasValidade.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFormatoDatasValidade.FormattingEnabled = true;
            this.cbFormatoDatasValidade.Items.AddRange(new object[] {
            "DD/MM/AA",
            "DD.MM.AA",
            "DDMMAA",
            "DD/MM/AAAA",
            "DD.MM.AAAA",
            "DDMMAAAA",
            "AA/MM/DD",
            "AA.MM.DD",
            "AAMMDD",
            "AAAA/MM/DD",
            "AAAA.MM.DD",
            "AAAAMMDD"});
            this.cbFormatoDatasValidade.Location = new Point(170, 7);
            this.cbFormatoDatasValidade.Name = "cbFormatoDatasValidade";
            this.cbFormatoDatasValidade.Obrigatorio = false;
            this.cbFormatoDatasValidade.Size = new Size(103, 21);
            this.cbFormatoDatasValidade.TabIndex = 50;
            this.cbFormatoDatasValidade.ValidaMesmoInvisivelOuDisable = false;
            this.cbFormatoDatasValidade.SelectedIndexChanged += new System.EventHandler(this.cbFormatoDatasValidade_SelectedIndexChanged);
            // 
            // lbFormatoDataValidade
            // 
            this.lbFormatoDataValidade.Anchor = AnchorStyles.Left;
            this.lbFormatoDataValidade.AutoSize = true;
            this.lbFormatoDataValidade.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbFormatoDataValidade.Location = new Point(3, 5);
            this.lbFormatoDataValidade.Name = "lbFormatoDataValidade";
            this.lbFormatoDataValidade.Size = new Size(144, 26);
            this.lbFormatoDataValidade.TabIndex = 10021;
            this.lbFormatoDataValidade.Tag = "37002";
            this.lbFormatoDataValidade.Text = "Configuração de Formato de Data de ValidadeXX";
            this.lbFormatoDataValidade.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel13
            // 
            tableLayoutPanel13.BackColor = Color.White;
            tableLayoutPanel13.ColumnCount = 2;
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            tableLayoutPanel13.Controls.Add(this.lbFormatoDataValidade, 0, 0);
            tableLayoutPanel13.Controls.Add(this.cbFormatoDatasValidade, 1, 0);
            tableLayoutPanel13.Location = new Point(301, 221);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.RowCount = 2;
            tableLayoutPanel13.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tableLayoutPanel13.Size = new Size(280, 44);
            tableLayoutPanel13.TabIndex = 10040;
            tableLayoutPanel13.TabStop = true;
            // 
            // cbFormatoDatasSacrificio
            // 
            this.cbFormatoDatasSacrificio.Anchor = AnchorStyles.Left;
            this.cbFormatoDatasSacrificio.AutoCompleteCustomSource.AddRange(new string[] {
            "DD/MM/AA (Default)",
            "DD.MM.AA",
            "DDMMAA",
            "DD/MM/AAAA",
            "DD.MM.AAAA",
            "DDMMAAAA",
            "AA/MM/DD",
            "AA.MM.DD",
            "AAMMDD",
            "AAAA/MM/DD",
            "AAAA.MM.DD",
            "AAAAMMDD"});
            this.cbFormatoDatasSacrificio.ControleNavegacao = this.navGeral;
            this.cbFormatoDatasSacrificio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFormatoDatasSacrificio.FormattingEnabled = true;
            this.cbFormatoDatasSacrificio.Items.AddRange(new object[] {
            "DD/MM/AA",
            "DD.MM.AA",
            "DDMMAA",
            "DD/MM/AAAA",
            "DD.MM.AAAA",
            "DDMMAAAA",
            "AA/MM/DD",
            "AA.MM.DD",
            "AAMMDD",
            "AAAA/MM/DD",
            "AAAA.MM.DD",
            "AAAAMMDD"});
            this.cbFormatoDatasSacrificio.Location = new Point(170, 8);
            this.cbFormatoDatasSacrificio.Name = "cbFormatoDatasSacrificio";
            this.cbFormatoDatasSacrificio.Obrigatorio = false;
            this.cbFormatoDatasSacrificio.Size = new Size(103, 21);
            this.cbFormatoDatasSacrificio.TabIndex = 50;
            this.cbFormatoDatasSacrificio.ValidaMesmoInvisivelOuDisable = false;
            this.cbFormatoDatasSacrificio.SelectedIndexChanged += new System.EventHandler(this.cbFormatoDatasSacrificio_SelectedIndexChanged);
            // 
            // lbFormatoDataSacrificio
            // 
            this.lbFormatoDataSacrificio.Anchor = AnchorStyles.Left;
            this.lbFormatoDataSacrificio.AutoSize = true;
            this.lbFormatoDataSacrificio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (0)));
            this.lbFormatoDataSacrificio.Location = new Point(3, 6);
            this.lbFormatoDataSacrificio.Name = "lbFormatoDataSacrificio";
            this.lbFormatoDataSacrificio.Size = new Size(144, 26);
            this.lbFormatoDataSacrificio.TabIndex = 10021;
            this.lbFormatoDataSacrificio.Tag = "37003";
            this.lbFormatoDataSacrificio.Text = "Configuração de Formato de Data de SacrifícioXX";
            this.lbFormatoDataSacrificio.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel14
            // 
            tableLayoutPanel14.BackColor = Color.White;
            tableLayoutPanel14.ColumnCount = 2;
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            tableLayoutPanel14.Controls.Add(this.lbFormatoDataSacrificio, 0, 0);
            tableLayoutPanel14.Controls.Add(this.cbFormatoDatasSacrificio, 1, 0);
            tableLayoutPanel14.Location = new Point(301, 264);
            tableLayoutPanel14.Name = "tableLayoutPanel14";
            tableLayoutPanel14.RowCount = 2;
            tableLayoutPanel14.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel14.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanel14.Size = new Size(280, 39);
            tableLayoutPanel14.TabIndex = 10049;
            tableLayoutPanel14.TabStop = true;
            // 
            // tableLayoutPanel15
            // 
            tableLayoutPanel15.BackColor = Color.White;
            tableLayoutPanel15.ColumnCount = 1;
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel15.Controls.Add(this.lbPermiteConfigCodBarras, 0, 0);
            tableLayoutPanel15.Controls.Add(this.ckPermiteConfigCodBarras, 0, 1);
            tableLayoutPanel15.Location = new Point(8, 922);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            tableLayoutPanel15.RowCount = 7;
            tableLayoutPanel15.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            tableLayoutPanel15.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            tableLayoutPanel15.Size = new Size(277, 61);
            tableLayoutPanel15.TabIndex = 2002243;
            tableLayoutPanel15.TabStop = true;
            // 
            // lbPermiteConfigCodBarras
            // 
            this.lbPermiteConfigCodBarras.AutoSize = true;
            this.lbPermiteConfigCodBarras.BackColor = SystemColors.ButtonFace;
            this.lbPermiteConfigCodBarras.Dock = DockStyle.Fill;
            this.lbPermiteConfigCodBarras.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbPermiteConfigCodBarras.Location = new Point(0, 0);
            this.lbPermiteConfigCodBarras.Margin = new Padding(0);
            this.lbPermiteConfigCodBarras.Name = "lbPermiteConfigCodBarras";
            this.lbPermiteConfigCodBarras.Size = new Size(277, 37);
            this.lbPermiteConfigCodBarras.TabIndex = 2002242;
            this.lbPermiteConfigCodBarras.Tag = "37026";
            this.lbPermiteConfigCodBarras.Text = "Configuração de Código de Barras e QrCodeXX";
            this.lbPermiteConfigCodBarras.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ckPermiteConfigCodBarras
            // 
            this.ckPermiteConfigCodBarras.AutoSize = true;
            this.ckPermiteConfigCodBarras.ControleNavegacao = this.navGeral;
            this.ckPermiteConfigCodBarras.Location = new Point(3, 40);
            this.ckPermiteConfigCodBarras.Name = "ckPermiteConfigCodBarras";
            this.ckPermiteConfigCodBarras.Size = new Size(245, 17);
            this.ckPermiteConfigCodBarras.TabIndex = 18;
            this.ckPermiteConfigCodBarras.Tag = "37011";
            this.ckPermiteConfigCodBarras.Text = "Habilita Configurações de Código de BarrasXX";
            this.ckPermiteConfigCodBarras.UseVisualStyleBackColor = true;
            this.ckPermiteConfigCodBarras.CheckedChanged += new System.EventHandler(this.CkPermiteConfigCodBarras_CheckedChanged);
            // 
            // pAcumulador
            // 
            pAcumulador.BackColor = Color.White;
            pAcumulador.ColumnCount = 1;
            pAcumulador.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pAcumulador.Controls.Add(this.ckAtivaAcumulados, 0, 1);
            pAcumulador.Controls.Add(this.lbAcumulador, 0, 0);
            pAcumulador.Location = new Point(8, 999);
            pAcumulador.Name = "pAcumulador";
            pAcumulador.RowCount = 2;
            pAcumulador.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            pAcumulador.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            pAcumulador.Size = new Size(280, 50);
            pAcumulador.TabIndex = 2002244;
            pAcumulador.TabStop = true;
            // 
            // ckAtivaAcumulados
            // 
            this.ckAtivaAcumulados.AutoSize = true;
            this.ckAtivaAcumulados.Checked = true;
            this.ckAtivaAcumulados.CheckState = CheckState.Checked;
            this.ckAtivaAcumulados.ControleNavegacao = this.navGeral;
            this.ckAtivaAcumulados.Location = new Point(3, 26);
            this.ckAtivaAcumulados.Name = "ckAtivaAcumulados";
            this.ckAtivaAcumulados.Size = new Size(211, 17);
            this.ckAtivaAcumulados.TabIndex = 41;
            this.ckAtivaAcumulados.Tag = "3036";
            this.ckAtivaAcumulados.Text = "Ativa o acumulador de preço e pesoXX";
            this.ckAtivaAcumulados.UseVisualStyleBackColor = true;
            // 
            // lbAcumulador
            // 
            this.lbAcumulador.AutoSize = true;
            this.lbAcumulador.BackColor = SystemColors.ButtonFace;
            this.lbAcumulador.Dock = DockStyle.Fill;
            this.lbAcumulador.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbAcumulador.Location = new Point(0, 0);
            this.lbAcumulador.Margin = new Padding(0);
            this.lbAcumulador.Name = "lbAcumulador";
            this.lbAcumulador.Size = new Size(280, 23);
            this.lbAcumulador.TabIndex = 10021;
            this.lbAcumulador.Tag = "3010";
            this.lbAcumulador.Text = "Acumulador de dadosXX";
            this.lbAcumulador.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel16
            // 
            tableLayoutPanel16.BackColor = Color.White;
            tableLayoutPanel16.ColumnCount = 1;
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            tableLayoutPanel16.Controls.Add(this.tableLayoutPanel17, 0, 1);
            tableLayoutPanel16.Controls.Add(this.label31, 0, 0);
            tableLayoutPanel16.Location = new Point(599, 1022);
            tableLayoutPanel16.Name = "tableLayoutPanel16";
            tableLayoutPanel16.RowCount = 2;
            tableLayoutPanel16.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel16.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel16.Size = new Size(290, 58);
            tableLayoutPanel16.TabIndex = 10042;
            tableLayoutPanel16.TabStop = true;
            // 
            // tableLayoutPanel17
            // 
            tableLayoutPanel17.BackColor = Color.White;
            tableLayoutPanel17.ColumnCount = 2;
            tableLayoutPanel16.SetColumnSpan(this.tableLayoutPanel17, 2);
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            tableLayoutPanel17.Controls.Add(this.label30, 0, 0);
            tableLayoutPanel17.Controls.Add(this.cbComportamentosArmazenamentoTransacaoCheio, 1, 0);
            tableLayoutPanel17.Location = new Point(3, 26);
            tableLayoutPanel17.Name = "tableLayoutPanel17";
            tableLayoutPanel17.RowCount = 1;
            tableLayoutPanel17.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            tableLayoutPanel17.Size = new Size(284, 29);
            tableLayoutPanel17.TabIndex = 10022;
            tableLayoutPanel17.TabStop = true;
            // 
            // label30
            // 
            this.label30.Anchor = AnchorStyles.Left;
            this.label30.AutoSize = true;
            this.label30.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new Point(3, 8);
            this.label30.Name = "label30";
            this.label30.Size = new Size(153, 13);
            this.label30.TabIndex = 10021;
            this.label30.Tag = "2002835";
            this.label30.Text = "Ação quanto Armaze. CheioXX";
            this.label30.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbComportamentosArmazenamentoTransacaoCheio
            // 
            this.cbComportamentosArmazenamentoTransacaoCheio.ControleNavegacao = null;
            this.cbComportamentosArmazenamentoTransacaoCheio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbComportamentosArmazenamentoTransacaoCheio.FormattingEnabled = true;
            this.cbComportamentosArmazenamentoTransacaoCheio.Location = new Point(165, 3);
            this.cbComportamentosArmazenamentoTransacaoCheio.Name = "cbComportamentosArmazenamentoTransacaoCheio";
            this.cbComportamentosArmazenamentoTransacaoCheio.Obrigatorio = false;
            this.cbComportamentosArmazenamentoTransacaoCheio.Size = new Size(116, 21);
            this.cbComportamentosArmazenamentoTransacaoCheio.TabIndex = 50;
            this.cbComportamentosArmazenamentoTransacaoCheio.ValidaMesmoInvisivelOuDisable = false;
            this.cbComportamentosArmazenamentoTransacaoCheio.SelectedIndexChanged += new System.EventHandler(this.cbComportamentosArmazenamentoTransacaoCheio_SelectedIndexChanged);
            
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = SystemColors.ButtonFace;
            this.label31.Dock = DockStyle.Fill;
            this.label31.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new Point(0, 0);
            this.label31.Margin = new Padding(0);
            this.label31.Name = "label31";
            this.label31.Size = new Size(290, 23);
            this.label31.TabIndex = 10021;
            this.label31.Tag = "2002834";
            this.label31.Text = "Configurações de TransaçãoXX";
            this.label31.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frCadConfParametroBalanca
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1008, 690);
            this.ContaRegistros = true;
            this.ControlBox = true;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Margin = new Padding(5);
            this.MaximizeBox = true;
            this.MinimumSize = new Size(993, 683);
            this.Name = "frCadConfParametroBalanca";
            this.Tag = "3000";
            this.Text = "Cadastro ParametrosBalanca XX";
            this.Load += new System.EventHandler(this.frCadParametrosBalanca_Load);


            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pPrix5.ResumeLayout(false);
            this.pPrix5.PerformLayout();
            this.pImpressaoEtiqueta.ResumeLayout(false);
            this.pImpressaoEtiqueta.PerformLayout();
            this.pDisplayRetornoSonoro.ResumeLayout(false);
            this.pDisplayRetornoSonoro.PerformLayout();
            this.pModoCodigo.ResumeLayout(false);
            this.pModoCodigo.PerformLayout();
            this.pImagem.ResumeLayout(false);
            this.pImagem.PerformLayout();
            this.pHora.ResumeLayout(false);
            this.pHora.PerformLayout();
            this.pLote.ResumeLayout(false);
            this.pLote.PerformLayout();
            this.pDescritivoItem.ResumeLayout(false);
            this.pDescritivoItem.PerformLayout();
            this.pPreEmpacotamento.ResumeLayout(false);
            this.pPreEmpacotamento.PerformLayout();
            this.pTara.ResumeLayout(false);
            this.pTara.PerformLayout();
            this.tbLayoutPanelTipoSolicitacaoTara.ResumeLayout(false);
            this.tbLayoutPanelTipoSolicitacaoTara.PerformLayout();
            this.pDatas.ResumeLayout(false);
            this.pDatas.PerformLayout();
            this.pInfoComplementar.ResumeLayout(false);
            this.pInfoComplementar.PerformLayout();
            this.pnlBotaoPadrao.ResumeLayout(false);
            this.pModoComanda.ResumeLayout(false);
            this.pModoComanda.PerformLayout();
            this.pDataValidade.ResumeLayout(false);
            this.pDataValidade.PerformLayout();
            this.pOperadores.ResumeLayout(false);
            this.pOperadores.PerformLayout();
            this.pComunicaOpera.ResumeLayout(false);
            this.pComunicaOpera.PerformLayout();
            this.tblModoQuebra.ResumeLayout(false);
            this.tblModoQuebra.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.pnlSolicitacaoFornecedor.ResumeLayout(false);
            this.pnlSolicitacaoFornecedor.PerformLayout();
            this.tpConfigIA.ResumeLayout(false);
            this.tpConfigIA.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableAttAutomaticaFirmware.ResumeLayout(false);
            this.tableAttAutomaticaFirmware.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.painelFaixaPreco.ResumeLayout(false);
            this.painelFaixaPreco.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.pControleSupervisao.ResumeLayout(false);
            this.pControleSupervisao.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.pAcumulador.ResumeLayout(false);
            this.pAcumulador.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();

            this.ResumeLayout(false);
        }

        #endregion
    }

}
