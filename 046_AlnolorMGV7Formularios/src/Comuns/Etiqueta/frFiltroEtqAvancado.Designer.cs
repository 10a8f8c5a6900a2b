namespace Alnolor.MGV7.Formularios.Comuns.Etiqueta
{
    partial class frFiltroEtqAvancado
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
            this.pDetalhes = new Alnolor.MGV7.Formularios.Controles.AlnolorTableLayoutPanel();
            this.cbCE3 = new System.Windows.Forms.ComboBox();
            this.cbCE4 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbAltura = new System.Windows.Forms.ComboBox();
            this.cbPrecoPromocional = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCE2 = new System.Windows.Forms.ComboBox();
            this.lbInformacaoExtra = new System.Windows.Forms.Label();
            this.cbCE1 = new System.Windows.Forms.ComboBox();
            this.cbConservacao = new System.Windows.Forms.ComboBox();
            this.lbTextoGenerico = new System.Windows.Forms.Label();
            this.cbFracionador = new System.Windows.Forms.ComboBox();
            this.cbFornecedor = new System.Windows.Forms.ComboBox();
            this.lbFornecedor = new System.Windows.Forms.Label();
            this.lbFracionador = new System.Windows.Forms.Label();
            this.lbConservacao = new System.Windows.Forms.Label();
            this.lbCampoExtra1 = new System.Windows.Forms.Label();
            this.lbCampoExtra2 = new System.Windows.Forms.Label();
            this.cbDescritivo = new System.Windows.Forms.ComboBox();
            this.lbDescritivo = new System.Windows.Forms.Label();
            this.cbInfExtra = new System.Windows.Forms.ComboBox();
            this.cbTextoGenerico = new System.Windows.Forms.ComboBox();
            this.cbDepto = new System.Windows.Forms.ComboBox();
            this.lbImprimeDepartamento = new System.Windows.Forms.Label();
            this.lbImprimeEndereco = new System.Windows.Forms.Label();
            this.cbEndereco = new System.Windows.Forms.ComboBox();
            this.lbImprimeLote = new System.Windows.Forms.Label();
            this.cbLote = new System.Windows.Forms.ComboBox();
            this.lbImagemCabecalho = new System.Windows.Forms.Label();
            this.cbImgCabecalho = new System.Windows.Forms.ComboBox();
            this.lbImagemItem = new System.Windows.Forms.Label();
            this.cbImgItem = new System.Windows.Forms.ComboBox();
            this.lbImagemRodape = new System.Windows.Forms.Label();
            this.cbImgRodape = new System.Windows.Forms.ComboBox();
            this.cbCodBarrasRotacionado = new System.Windows.Forms.ComboBox();
            this.cbCodBarra = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbImpressaoRotacionada = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPrecoTotal = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbGlaciados = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbDrenados = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbLargura = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbHora = new System.Windows.Forms.ComboBox();
            this.lbImprimeHora = new System.Windows.Forms.Label();
            this.lbInformacaoNutricional = new System.Windows.Forms.Label();
            this.cbInfoNutri = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPadrao = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.cbDadosFlexiveis = new System.Windows.Forms.ComboBox();
            this.pDetalhes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pDetalhes
            // 
            this.pDetalhes.AutoSize = true;
            this.pDetalhes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pDetalhes.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.pDetalhes.ColumnCount = 5;
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pDetalhes.Controls.Add(this.cbCE3, 1, 8);
            this.pDetalhes.Controls.Add(this.cbCE4, 1, 9);
            this.pDetalhes.Controls.Add(this.label11, 0, 9);
            this.pDetalhes.Controls.Add(this.cbPrecoPromocional, 1, 11);
            this.pDetalhes.Controls.Add(this.label1, 0, 11);
            this.pDetalhes.Controls.Add(this.label3, 3, 7);
            this.pDetalhes.Controls.Add(this.label2, 3, 6);
            this.pDetalhes.Controls.Add(this.cbCE2, 1, 7);
            this.pDetalhes.Controls.Add(this.lbInformacaoExtra, 0, 1);
            this.pDetalhes.Controls.Add(this.cbCE1, 1, 6);
            this.pDetalhes.Controls.Add(this.cbConservacao, 1, 5);
            this.pDetalhes.Controls.Add(this.lbTextoGenerico, 0, 2);
            this.pDetalhes.Controls.Add(this.cbFracionador, 1, 4);
            this.pDetalhes.Controls.Add(this.cbFornecedor, 1, 3);
            this.pDetalhes.Controls.Add(this.lbFornecedor, 0, 3);
            this.pDetalhes.Controls.Add(this.lbFracionador, 0, 4);
            this.pDetalhes.Controls.Add(this.lbConservacao, 0, 5);
            this.pDetalhes.Controls.Add(this.lbCampoExtra1, 0, 6);
            this.pDetalhes.Controls.Add(this.lbCampoExtra2, 0, 7);
            this.pDetalhes.Controls.Add(this.cbDescritivo, 1, 0);
            this.pDetalhes.Controls.Add(this.lbDescritivo, 0, 0);
            this.pDetalhes.Controls.Add(this.cbInfExtra, 1, 1);
            this.pDetalhes.Controls.Add(this.cbTextoGenerico, 1, 2);
            this.pDetalhes.Controls.Add(this.cbDepto, 4, 0);
            this.pDetalhes.Controls.Add(this.lbImprimeDepartamento, 3, 0);
            this.pDetalhes.Controls.Add(this.lbImprimeEndereco, 3, 1);
            this.pDetalhes.Controls.Add(this.cbEndereco, 4, 1);
            this.pDetalhes.Controls.Add(this.lbImprimeLote, 3, 2);
            this.pDetalhes.Controls.Add(this.cbLote, 4, 2);
            this.pDetalhes.Controls.Add(this.lbImagemCabecalho, 3, 3);
            this.pDetalhes.Controls.Add(this.cbImgCabecalho, 4, 3);
            this.pDetalhes.Controls.Add(this.lbImagemItem, 3, 4);
            this.pDetalhes.Controls.Add(this.cbImgItem, 4, 4);
            this.pDetalhes.Controls.Add(this.lbImagemRodape, 3, 5);
            this.pDetalhes.Controls.Add(this.cbImgRodape, 4, 5);
            this.pDetalhes.Controls.Add(this.cbCodBarrasRotacionado, 4, 7);
            this.pDetalhes.Controls.Add(this.cbCodBarra, 4, 6);
            this.pDetalhes.Controls.Add(this.label6, 0, 13);
            this.pDetalhes.Controls.Add(this.cbImpressaoRotacionada, 1, 13);
            this.pDetalhes.Controls.Add(this.label4, 0, 12);
            this.pDetalhes.Controls.Add(this.cbPrecoTotal, 1, 12);
            this.pDetalhes.Controls.Add(this.label5, 3, 9);
            this.pDetalhes.Controls.Add(this.cbGlaciados, 4, 9);
            this.pDetalhes.Controls.Add(this.label8, 3, 10);
            this.pDetalhes.Controls.Add(this.cbDrenados, 4, 10);
            this.pDetalhes.Controls.Add(this.cbHora, 4, 8);
            this.pDetalhes.Controls.Add(this.lbImprimeHora, 3, 8);
            this.pDetalhes.Controls.Add(this.lbInformacaoNutricional, 0, 10);
            this.pDetalhes.Controls.Add(this.cbInfoNutri, 1, 10);
            this.pDetalhes.Controls.Add(this.label10, 0, 8);
            this.pDetalhes.Controls.Add(this.label7, 3, 13);
            this.pDetalhes.Controls.Add(this.cbAltura, 4, 13);
            this.pDetalhes.Controls.Add(this.label9, 3, 12);
            this.pDetalhes.Controls.Add(this.cbLargura, 4, 12);
            this.pDetalhes.Controls.Add(this.label12, 3, 11);
            this.pDetalhes.Controls.Add(this.cbDadosFlexiveis, 4, 11);
            this.pDetalhes.Location = new System.Drawing.Point(12, 12);
            this.pDetalhes.Name = "pDetalhes";
            this.pDetalhes.RowCount = 14;
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pDetalhes.Size = new System.Drawing.Size(777, 408);
            this.pDetalhes.TabIndex = 24;
            // 
            // cbCE3
            // 
            this.cbCE3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCE3.FormattingEnabled = true;
            this.cbCE3.Location = new System.Drawing.Point(174, 237);
            this.cbCE3.Name = "cbCE3";
            this.cbCE3.Size = new System.Drawing.Size(200, 21);
            this.cbCE3.TabIndex = 33;
            // 
            // cbCE4
            // 
            this.cbCE4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCE4.FormattingEnabled = true;
            this.cbCE4.Location = new System.Drawing.Point(174, 266);
            this.cbCE4.Name = "cbCE4";
            this.cbCE4.Size = new System.Drawing.Size(200, 21);
            this.cbCE4.TabIndex = 34;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 270);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(93, 13);
            this.label11.TabIndex = 27;
            this.label11.Tag = "10039";
            this.label11.Text = "Campo Extra 4:XX";
            // 
            // cbAltura
            // 
            this.cbAltura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAltura.FormattingEnabled = true;
            this.cbAltura.Location = new System.Drawing.Point(572, 382);
            this.cbAltura.Name = "cbAltura";
            this.cbAltura.Size = new System.Drawing.Size(67, 21);
            this.cbAltura.TabIndex = 26;
            this.cbAltura.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            // 
            // cbPrecoPromocional
            // 
            this.cbPrecoPromocional.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrecoPromocional.FormattingEnabled = true;
            this.cbPrecoPromocional.Location = new System.Drawing.Point(174, 324);
            this.cbPrecoPromocional.Name = "cbPrecoPromocional";
            this.cbPrecoPromocional.Size = new System.Drawing.Size(200, 21);
            this.cbPrecoPromocional.TabIndex = 36;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(404, 386);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 28;
            this.label7.Tag = "18517    ";
            this.label7.Text = "Altura:XX";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 328);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 38;
            this.label1.Tag = "10015";
            this.label1.Text = "Preço promocionalXX";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(404, 212);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 13);
            this.label3.TabIndex = 40;
            this.label3.Tag = "10031";
            this.label3.Text = "Código de barras rotacionadoXX";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(404, 183);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 39;
            this.label2.Tag = "10030";
            this.label2.Text = "Código de barras:XX";
            // 
            // cbCE2
            // 
            this.cbCE2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCE2.FormattingEnabled = true;
            this.cbCE2.Location = new System.Drawing.Point(174, 208);
            this.cbCE2.Name = "cbCE2";
            this.cbCE2.Size = new System.Drawing.Size(200, 21);
            this.cbCE2.TabIndex = 32;
            // 
            // lbInformacaoExtra
            // 
            this.lbInformacaoExtra.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbInformacaoExtra.AutoSize = true;
            this.lbInformacaoExtra.Location = new System.Drawing.Point(5, 38);
            this.lbInformacaoExtra.Name = "lbInformacaoExtra";
            this.lbInformacaoExtra.Size = new System.Drawing.Size(104, 13);
            this.lbInformacaoExtra.TabIndex = 5;
            this.lbInformacaoExtra.Tag = "10017";
            this.lbInformacaoExtra.Text = "Informação Extra:XX";
            // 
            // cbCE1
            // 
            this.cbCE1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCE1.FormattingEnabled = true;
            this.cbCE1.Location = new System.Drawing.Point(174, 179);
            this.cbCE1.Name = "cbCE1";
            this.cbCE1.Size = new System.Drawing.Size(200, 21);
            this.cbCE1.TabIndex = 30;
            // 
            // cbConservacao
            // 
            this.cbConservacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConservacao.FormattingEnabled = true;
            this.cbConservacao.Location = new System.Drawing.Point(174, 150);
            this.cbConservacao.Name = "cbConservacao";
            this.cbConservacao.Size = new System.Drawing.Size(200, 21);
            this.cbConservacao.TabIndex = 31;
            // 
            // lbTextoGenerico
            // 
            this.lbTextoGenerico.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTextoGenerico.AutoSize = true;
            this.lbTextoGenerico.Location = new System.Drawing.Point(5, 67);
            this.lbTextoGenerico.Name = "lbTextoGenerico";
            this.lbTextoGenerico.Size = new System.Drawing.Size(97, 13);
            this.lbTextoGenerico.TabIndex = 6;
            this.lbTextoGenerico.Tag = "10018";
            this.lbTextoGenerico.Text = "Texto Genérico:XX";
            // 
            // cbFracionador
            // 
            this.cbFracionador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFracionador.FormattingEnabled = true;
            this.cbFracionador.Location = new System.Drawing.Point(174, 121);
            this.cbFracionador.Name = "cbFracionador";
            this.cbFracionador.Size = new System.Drawing.Size(200, 21);
            this.cbFracionador.TabIndex = 28;
            // 
            // cbFornecedor
            // 
            this.cbFornecedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFornecedor.FormattingEnabled = true;
            this.cbFornecedor.Location = new System.Drawing.Point(174, 92);
            this.cbFornecedor.Name = "cbFornecedor";
            this.cbFornecedor.Size = new System.Drawing.Size(200, 21);
            this.cbFornecedor.TabIndex = 29;
            // 
            // lbFornecedor
            // 
            this.lbFornecedor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbFornecedor.AutoSize = true;
            this.lbFornecedor.Location = new System.Drawing.Point(5, 96);
            this.lbFornecedor.Name = "lbFornecedor";
            this.lbFornecedor.Size = new System.Drawing.Size(78, 13);
            this.lbFornecedor.TabIndex = 7;
            this.lbFornecedor.Tag = "10019";
            this.lbFornecedor.Text = "Fornecedor:XX";
            // 
            // lbFracionador
            // 
            this.lbFracionador.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbFracionador.AutoSize = true;
            this.lbFracionador.Location = new System.Drawing.Point(5, 125);
            this.lbFracionador.Name = "lbFracionador";
            this.lbFracionador.Size = new System.Drawing.Size(80, 13);
            this.lbFracionador.TabIndex = 8;
            this.lbFracionador.Tag = "10020";
            this.lbFracionador.Text = "Fracionador:XX";
            // 
            // lbConservacao
            // 
            this.lbConservacao.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbConservacao.AutoSize = true;
            this.lbConservacao.Location = new System.Drawing.Point(5, 154);
            this.lbConservacao.Name = "lbConservacao";
            this.lbConservacao.Size = new System.Drawing.Size(87, 13);
            this.lbConservacao.TabIndex = 9;
            this.lbConservacao.Tag = "10021";
            this.lbConservacao.Text = "Conservação:XX";
            // 
            // lbCampoExtra1
            // 
            this.lbCampoExtra1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCampoExtra1.AutoSize = true;
            this.lbCampoExtra1.Location = new System.Drawing.Point(5, 183);
            this.lbCampoExtra1.Name = "lbCampoExtra1";
            this.lbCampoExtra1.Size = new System.Drawing.Size(93, 13);
            this.lbCampoExtra1.TabIndex = 10;
            this.lbCampoExtra1.Tag = "10022";
            this.lbCampoExtra1.Text = "Campo Extra 1:XX";
            // 
            // lbCampoExtra2
            // 
            this.lbCampoExtra2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCampoExtra2.AutoSize = true;
            this.lbCampoExtra2.Location = new System.Drawing.Point(5, 212);
            this.lbCampoExtra2.Name = "lbCampoExtra2";
            this.lbCampoExtra2.Size = new System.Drawing.Size(93, 13);
            this.lbCampoExtra2.TabIndex = 11;
            this.lbCampoExtra2.Tag = "10023";
            this.lbCampoExtra2.Text = "Campo Extra 2:XX";
            // 
            // cbDescritivo
            // 
            this.cbDescritivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDescritivo.FormattingEnabled = true;
            this.cbDescritivo.Location = new System.Drawing.Point(174, 5);
            this.cbDescritivo.Name = "cbDescritivo";
            this.cbDescritivo.Size = new System.Drawing.Size(200, 21);
            this.cbDescritivo.TabIndex = 25;
            // 
            // lbDescritivo
            // 
            this.lbDescritivo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDescritivo.AutoSize = true;
            this.lbDescritivo.Location = new System.Drawing.Point(5, 9);
            this.lbDescritivo.Name = "lbDescritivo";
            this.lbDescritivo.Size = new System.Drawing.Size(71, 13);
            this.lbDescritivo.TabIndex = 4;
            this.lbDescritivo.Tag = "10009";
            this.lbDescritivo.Text = "Descritivo:XX";
            // 
            // cbInfExtra
            // 
            this.cbInfExtra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfExtra.FormattingEnabled = true;
            this.cbInfExtra.Location = new System.Drawing.Point(174, 34);
            this.cbInfExtra.Name = "cbInfExtra";
            this.cbInfExtra.Size = new System.Drawing.Size(200, 21);
            this.cbInfExtra.TabIndex = 26;
            // 
            // cbTextoGenerico
            // 
            this.cbTextoGenerico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTextoGenerico.FormattingEnabled = true;
            this.cbTextoGenerico.Location = new System.Drawing.Point(174, 63);
            this.cbTextoGenerico.Name = "cbTextoGenerico";
            this.cbTextoGenerico.Size = new System.Drawing.Size(200, 21);
            this.cbTextoGenerico.TabIndex = 27;
            // 
            // cbDepto
            // 
            this.cbDepto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepto.FormattingEnabled = true;
            this.cbDepto.Location = new System.Drawing.Point(572, 5);
            this.cbDepto.Name = "cbDepto";
            this.cbDepto.Size = new System.Drawing.Size(200, 21);
            this.cbDepto.TabIndex = 37;
            // 
            // lbImprimeDepartamento
            // 
            this.lbImprimeDepartamento.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbImprimeDepartamento.AutoSize = true;
            this.lbImprimeDepartamento.Location = new System.Drawing.Point(404, 9);
            this.lbImprimeDepartamento.Name = "lbImprimeDepartamento";
            this.lbImprimeDepartamento.Size = new System.Drawing.Size(140, 13);
            this.lbImprimeDepartamento.TabIndex = 14;
            this.lbImprimeDepartamento.Tag = "10024";
            this.lbImprimeDepartamento.Text = "Departamento/Operador:XX";
            // 
            // lbImprimeEndereco
            // 
            this.lbImprimeEndereco.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbImprimeEndereco.AutoSize = true;
            this.lbImprimeEndereco.Location = new System.Drawing.Point(404, 38);
            this.lbImprimeEndereco.Name = "lbImprimeEndereco";
            this.lbImprimeEndereco.Size = new System.Drawing.Size(108, 13);
            this.lbImprimeEndereco.TabIndex = 15;
            this.lbImprimeEndereco.Tag = "10025";
            this.lbImprimeEndereco.Text = "Imprime endereço:XX";
            // 
            // cbEndereco
            // 
            this.cbEndereco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEndereco.FormattingEnabled = true;
            this.cbEndereco.Location = new System.Drawing.Point(572, 34);
            this.cbEndereco.Name = "cbEndereco";
            this.cbEndereco.Size = new System.Drawing.Size(200, 21);
            this.cbEndereco.TabIndex = 34;
            // 
            // lbImprimeLote
            // 
            this.lbImprimeLote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbImprimeLote.AutoSize = true;
            this.lbImprimeLote.Location = new System.Drawing.Point(404, 67);
            this.lbImprimeLote.Name = "lbImprimeLote";
            this.lbImprimeLote.Size = new System.Drawing.Size(80, 13);
            this.lbImprimeLote.TabIndex = 16;
            this.lbImprimeLote.Tag = "10026";
            this.lbImprimeLote.Text = "Imprime lote:XX";
            // 
            // cbLote
            // 
            this.cbLote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLote.FormattingEnabled = true;
            this.cbLote.Location = new System.Drawing.Point(572, 63);
            this.cbLote.Name = "cbLote";
            this.cbLote.Size = new System.Drawing.Size(200, 21);
            this.cbLote.TabIndex = 36;
            // 
            // lbImagemCabecalho
            // 
            this.lbImagemCabecalho.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbImagemCabecalho.AutoSize = true;
            this.lbImagemCabecalho.Location = new System.Drawing.Point(404, 96);
            this.lbImagemCabecalho.Name = "lbImagemCabecalho";
            this.lbImagemCabecalho.Size = new System.Drawing.Size(130, 13);
            this.lbImagemCabecalho.TabIndex = 18;
            this.lbImagemCabecalho.Tag = "10028";
            this.lbImagemCabecalho.Text = "Imagem de Cabeçalho:XX";
            // 
            // cbImgCabecalho
            // 
            this.cbImgCabecalho.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImgCabecalho.FormattingEnabled = true;
            this.cbImgCabecalho.Location = new System.Drawing.Point(572, 92);
            this.cbImgCabecalho.Name = "cbImgCabecalho";
            this.cbImgCabecalho.Size = new System.Drawing.Size(200, 21);
            this.cbImgCabecalho.TabIndex = 37;
            // 
            // lbImagemItem
            // 
            this.lbImagemItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbImagemItem.AutoSize = true;
            this.lbImagemItem.Location = new System.Drawing.Point(404, 125);
            this.lbImagemItem.Name = "lbImagemItem";
            this.lbImagemItem.Size = new System.Drawing.Size(99, 13);
            this.lbImagemItem.TabIndex = 19;
            this.lbImagemItem.Tag = "10027";
            this.lbImagemItem.Text = "Imagem de Item:XX";
            // 
            // cbImgItem
            // 
            this.cbImgItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImgItem.FormattingEnabled = true;
            this.cbImgItem.Location = new System.Drawing.Point(572, 121);
            this.cbImgItem.Name = "cbImgItem";
            this.cbImgItem.Size = new System.Drawing.Size(200, 21);
            this.cbImgItem.TabIndex = 35;
            // 
            // lbImagemRodape
            // 
            this.lbImagemRodape.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbImagemRodape.AutoSize = true;
            this.lbImagemRodape.Location = new System.Drawing.Point(404, 154);
            this.lbImagemRodape.Name = "lbImagemRodape";
            this.lbImagemRodape.Size = new System.Drawing.Size(117, 13);
            this.lbImagemRodape.TabIndex = 20;
            this.lbImagemRodape.Tag = "10029";
            this.lbImagemRodape.Text = "Imagem de Rodapé:XX";
            // 
            // cbImgRodape
            // 
            this.cbImgRodape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImgRodape.FormattingEnabled = true;
            this.cbImgRodape.Location = new System.Drawing.Point(572, 150);
            this.cbImgRodape.Name = "cbImgRodape";
            this.cbImgRodape.Size = new System.Drawing.Size(200, 21);
            this.cbImgRodape.TabIndex = 36;
            // 
            // cbCodBarrasRotacionado
            // 
            this.cbCodBarrasRotacionado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodBarrasRotacionado.FormattingEnabled = true;
            this.cbCodBarrasRotacionado.Location = new System.Drawing.Point(572, 208);
            this.cbCodBarrasRotacionado.Name = "cbCodBarrasRotacionado";
            this.cbCodBarrasRotacionado.Size = new System.Drawing.Size(200, 21);
            this.cbCodBarrasRotacionado.TabIndex = 46;
            // 
            // cbCodBarra
            // 
            this.cbCodBarra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodBarra.FormattingEnabled = true;
            this.cbCodBarra.Location = new System.Drawing.Point(572, 179);
            this.cbCodBarra.Name = "cbCodBarra";
            this.cbCodBarra.Size = new System.Drawing.Size(200, 21);
            this.cbCodBarra.TabIndex = 48;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 386);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(131, 13);
            this.label6.TabIndex = 43;
            this.label6.Tag = "10016";
            this.label6.Text = "Impressão rotacionada:XX";
            // 
            // cbImpressaoRotacionada
            // 
            this.cbImpressaoRotacionada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImpressaoRotacionada.FormattingEnabled = true;
            this.cbImpressaoRotacionada.Location = new System.Drawing.Point(174, 382);
            this.cbImpressaoRotacionada.Name = "cbImpressaoRotacionada";
            this.cbImpressaoRotacionada.Size = new System.Drawing.Size(200, 21);
            this.cbImpressaoRotacionada.TabIndex = 37;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 357);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 41;
            this.label4.Tag = "10032";
            this.label4.Text = "Preço total:XX";
            // 
            // cbPrecoTotal
            // 
            this.cbPrecoTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrecoTotal.FormattingEnabled = true;
            this.cbPrecoTotal.Location = new System.Drawing.Point(174, 353);
            this.cbPrecoTotal.Name = "cbPrecoTotal";
            this.cbPrecoTotal.Size = new System.Drawing.Size(200, 21);
            this.cbPrecoTotal.TabIndex = 47;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(404, 270);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 42;
            this.label5.Tag = "10033";
            this.label5.Text = "Glaciados:XX";
            // 
            // cbGlaciados
            // 
            this.cbGlaciados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGlaciados.FormattingEnabled = true;
            this.cbGlaciados.Location = new System.Drawing.Point(572, 266);
            this.cbGlaciados.Name = "cbGlaciados";
            this.cbGlaciados.Size = new System.Drawing.Size(200, 21);
            this.cbGlaciados.TabIndex = 47;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(404, 299);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 45;
            this.label8.Tag = "10034";
            this.label8.Text = "Drenados:XX";
            // 
            // cbDrenados
            // 
            this.cbDrenados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDrenados.FormattingEnabled = true;
            this.cbDrenados.Location = new System.Drawing.Point(572, 295);
            this.cbDrenados.Name = "cbDrenados";
            this.cbDrenados.Size = new System.Drawing.Size(200, 21);
            this.cbDrenados.TabIndex = 47;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(404, 357);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 27;
            this.label9.Tag = "18518";
            this.label9.Text = "Largura:XX";
            // 
            // cbLargura
            // 
            this.cbLargura.ControleNavegacao = null;
            this.cbLargura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLargura.DropDownWidth = 146;
            this.cbLargura.FormattingEnabled = true;
            this.cbLargura.Location = new System.Drawing.Point(572, 353);
            this.cbLargura.Name = "cbLargura";
            this.cbLargura.Obrigatorio = true;
            this.cbLargura.Size = new System.Drawing.Size(67, 21);
            this.cbLargura.TabIndex = 25;
            this.cbLargura.ValidaMesmoInvisivelOuDisable = false;
            this.cbLargura.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            // 
            // cbHora
            // 
            this.cbHora.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHora.FormattingEnabled = true;
            this.cbHora.Location = new System.Drawing.Point(572, 237);
            this.cbHora.Name = "cbHora";
            this.cbHora.Size = new System.Drawing.Size(200, 21);
            this.cbHora.TabIndex = 35;
            // 
            // lbImprimeHora
            // 
            this.lbImprimeHora.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbImprimeHora.AutoSize = true;
            this.lbImprimeHora.Location = new System.Drawing.Point(404, 241);
            this.lbImprimeHora.Name = "lbImprimeHora";
            this.lbImprimeHora.Size = new System.Drawing.Size(84, 13);
            this.lbImprimeHora.TabIndex = 13;
            this.lbImprimeHora.Tag = "10013";
            this.lbImprimeHora.Text = "Imprime hora:XX";
            // 
            // lbInformacaoNutricional
            // 
            this.lbInformacaoNutricional.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbInformacaoNutricional.AutoSize = true;
            this.lbInformacaoNutricional.Location = new System.Drawing.Point(5, 299);
            this.lbInformacaoNutricional.Name = "lbInformacaoNutricional";
            this.lbInformacaoNutricional.Size = new System.Drawing.Size(161, 13);
            this.lbInformacaoNutricional.TabIndex = 17;
            this.lbInformacaoNutricional.Tag = "10014";
            this.lbInformacaoNutricional.Text = "Possui informação nutricional:XX";
            // 
            // cbInfoNutri
            // 
            this.cbInfoNutri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInfoNutri.FormattingEnabled = true;
            this.cbInfoNutri.Location = new System.Drawing.Point(174, 295);
            this.cbInfoNutri.Name = "cbInfoNutri";
            this.cbInfoNutri.Size = new System.Drawing.Size(200, 21);
            this.cbInfoNutri.TabIndex = 33;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 241);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 49;
            this.label10.Tag = "10038";
            this.label10.Text = "Campo Extra 3:XX";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.delete_x_16;
            this.btnCancelar.Location = new System.Drawing.Point(825, 79);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 26;
            this.btnCancelar.Tag = "18064";
            this.btnCancelar.Text = "CancelarXX";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnOK.Location = new System.Drawing.Point(825, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 25;
            this.btnOK.Tag = "18063";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnPadrao
            // 
            this.btnPadrao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPadrao.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.standard;
            this.btnPadrao.Location = new System.Drawing.Point(825, 46);
            this.btnPadrao.Name = "btnPadrao";
            this.btnPadrao.Size = new System.Drawing.Size(75, 25);
            this.btnPadrao.TabIndex = 27;
            this.btnPadrao.Tag = "72";
            this.btnPadrao.Text = "PadrãoXX";
            this.btnPadrao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPadrao.UseVisualStyleBackColor = true;
            this.btnPadrao.Click += new System.EventHandler(this.btnPadrao_Click);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(404, 328);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 13);
            this.label12.TabIndex = 50;
            this.label12.Tag = "10041";
            this.label12.Text = "Etiqueta com dados flexíveisX";
            // 
            // cbDadosFlexiveis
            // 
            this.cbDadosFlexiveis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDadosFlexiveis.FormattingEnabled = true;
            this.cbDadosFlexiveis.Location = new System.Drawing.Point(572, 324);
            this.cbDadosFlexiveis.Name = "cbDadosFlexiveis";
            this.cbDadosFlexiveis.Size = new System.Drawing.Size(200, 21);
            this.cbDadosFlexiveis.TabIndex = 51;
            // 
            // frFiltroEtqAvancado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 433);
            this.ControlBox = false;
            this.Controls.Add(this.btnPadrao);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pDetalhes);
            this.Name = "frFiltroEtqAvancado";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "10008";
            this.Text = "Filtro avançado de etiquetaXX";
            this.Load += new System.EventHandler(this.frFiltroEtqAvancado_Load);
            this.pDetalhes.ResumeLayout(false);
            this.pDetalhes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Alnolor.MGV7.Formularios.Controles.AlnolorTableLayoutPanel pDetalhes;
        private System.Windows.Forms.Label lbImagemRodape;
        private System.Windows.Forms.Label lbInformacaoExtra;
        private System.Windows.Forms.Label lbImagemItem;
        private System.Windows.Forms.Label lbTextoGenerico;
        private System.Windows.Forms.Label lbImagemCabecalho;
        private System.Windows.Forms.Label lbFornecedor;
        private System.Windows.Forms.Label lbInformacaoNutricional;
        private System.Windows.Forms.Label lbFracionador;
        private System.Windows.Forms.Label lbImprimeLote;
        private System.Windows.Forms.Label lbConservacao;
        private System.Windows.Forms.Label lbImprimeEndereco;
        private System.Windows.Forms.Label lbCampoExtra1;
        private System.Windows.Forms.Label lbImprimeDepartamento;
        private System.Windows.Forms.Label lbCampoExtra2;
        private System.Windows.Forms.Label lbImprimeHora;
        private System.Windows.Forms.ComboBox cbDescritivo;
        private System.Windows.Forms.Label lbDescritivo;
        private System.Windows.Forms.ComboBox cbInfExtra;
        private System.Windows.Forms.ComboBox cbInfoNutri;
        private System.Windows.Forms.ComboBox cbCE2;
        private System.Windows.Forms.ComboBox cbCE1;
        private System.Windows.Forms.ComboBox cbConservacao;
        private System.Windows.Forms.ComboBox cbFracionador;
        private System.Windows.Forms.ComboBox cbFornecedor;
        private System.Windows.Forms.ComboBox cbTextoGenerico;
        private System.Windows.Forms.ComboBox cbImgRodape;
        private System.Windows.Forms.ComboBox cbImgCabecalho;
        private System.Windows.Forms.ComboBox cbImgItem;
        private System.Windows.Forms.ComboBox cbEndereco;
        private System.Windows.Forms.ComboBox cbLote;
        private System.Windows.Forms.ComboBox cbDepto;
        private System.Windows.Forms.ComboBox cbHora;
        private System.Windows.Forms.ComboBox cbPrecoPromocional;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbDrenados;
        private System.Windows.Forms.ComboBox cbGlaciados;
        private System.Windows.Forms.ComboBox cbPrecoTotal;
        private System.Windows.Forms.ComboBox cbCodBarrasRotacionado;
        private System.Windows.Forms.ComboBox cbCodBarra;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbLargura;
        private System.Windows.Forms.ComboBox cbAltura;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cbCE3;
        private System.Windows.Forms.ComboBox cbCE4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnPadrao;
        private System.Windows.Forms.ComboBox cbImpressaoRotacionada;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbDadosFlexiveis;
    }
}
