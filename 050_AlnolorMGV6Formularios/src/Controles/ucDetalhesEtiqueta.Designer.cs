namespace Alnolor.MGV6.Formularios.Controles
{
    partial class ucDetalhesEtiqueta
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
            this.lbImagemItemValor = new System.Windows.Forms.Label();
            this.lbImagemCabecalhoValor = new System.Windows.Forms.Label();
            this.lbInformacaoNutricionalValor = new System.Windows.Forms.Label();
            this.lbImprimeLoteValor = new System.Windows.Forms.Label();
            this.lbImprimeEnderecoValor = new System.Windows.Forms.Label();
            this.lbImprimeDepartamentoValor = new System.Windows.Forms.Label();
            this.lbDescritivo = new System.Windows.Forms.Label();
            this.lbImprimeHoraValor = new System.Windows.Forms.Label();
            this.lbImagemRodape = new System.Windows.Forms.Label();
            this.lbTipoEtiquetaValor = new System.Windows.Forms.Label();
            this.lbInformacaoExtra = new System.Windows.Forms.Label();
            this.lbCampoExtra2Valor = new System.Windows.Forms.Label();
            this.lbImagemItem = new System.Windows.Forms.Label();
            this.lbCampoExtra1Valor = new System.Windows.Forms.Label();
            this.lbTextoGenerico = new System.Windows.Forms.Label();
            this.lbConservacaoValor = new System.Windows.Forms.Label();
            this.lbImagemCabecalho = new System.Windows.Forms.Label();
            this.lbFracionadorValor = new System.Windows.Forms.Label();
            this.lbFornecedor = new System.Windows.Forms.Label();
            this.lbFornecedorValor = new System.Windows.Forms.Label();
            this.lbInformacaoNutricional = new System.Windows.Forms.Label();
            this.lbTextoGenericoValor = new System.Windows.Forms.Label();
            this.lbFracionador = new System.Windows.Forms.Label();
            this.lbInformacaoExtraValor = new System.Windows.Forms.Label();
            this.lbImprimeLote = new System.Windows.Forms.Label();
            this.lbDescritivoValor = new System.Windows.Forms.Label();
            this.lbConservacao = new System.Windows.Forms.Label();
            this.lbImprimeEndereco = new System.Windows.Forms.Label();
            this.lbCampoExtra1 = new System.Windows.Forms.Label();
            this.lbImprimeDepartamento = new System.Windows.Forms.Label();
            this.lbCampoExtra2 = new System.Windows.Forms.Label();
            this.lbImprimeHora = new System.Windows.Forms.Label();
            this.lbTipoEtiqueta = new System.Windows.Forms.Label();
            this.lbImagemRodapeValor = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEtiqueta = new System.Windows.Forms.Label();
            pDetalhes = new Alnolor.MGV6.Formularios.Controles.AlnolorTableLayoutPanel();
            pDetalhes.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pDetalhes
            // 
            pDetalhes.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            pDetalhes.ColumnCount = 2;
            pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            pDetalhes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58F));
            pDetalhes.Controls.Add(this.lbImagemItemValor, 1, 15);
            pDetalhes.Controls.Add(this.lbImagemCabecalhoValor, 1, 14);
            pDetalhes.Controls.Add(this.lbInformacaoNutricionalValor, 1, 13);
            pDetalhes.Controls.Add(this.lbImprimeLoteValor, 1, 12);
            pDetalhes.Controls.Add(this.lbImprimeEnderecoValor, 1, 11);
            pDetalhes.Controls.Add(this.lbImprimeDepartamentoValor, 1, 10);
            pDetalhes.Controls.Add(this.lbDescritivo, 0, 0);
            pDetalhes.Controls.Add(this.lbImprimeHoraValor, 1, 9);
            pDetalhes.Controls.Add(this.lbImagemRodape, 0, 16);
            pDetalhes.Controls.Add(this.lbTipoEtiquetaValor, 1, 8);
            pDetalhes.Controls.Add(this.lbInformacaoExtra, 0, 1);
            pDetalhes.Controls.Add(this.lbCampoExtra2Valor, 1, 7);
            pDetalhes.Controls.Add(this.lbImagemItem, 0, 15);
            pDetalhes.Controls.Add(this.lbCampoExtra1Valor, 1, 6);
            pDetalhes.Controls.Add(this.lbTextoGenerico, 0, 2);
            pDetalhes.Controls.Add(this.lbConservacaoValor, 1, 5);
            pDetalhes.Controls.Add(this.lbImagemCabecalho, 0, 14);
            pDetalhes.Controls.Add(this.lbFracionadorValor, 1, 4);
            pDetalhes.Controls.Add(this.lbFornecedor, 0, 3);
            pDetalhes.Controls.Add(this.lbFornecedorValor, 1, 3);
            pDetalhes.Controls.Add(this.lbInformacaoNutricional, 0, 13);
            pDetalhes.Controls.Add(this.lbTextoGenericoValor, 1, 2);
            pDetalhes.Controls.Add(this.lbFracionador, 0, 4);
            pDetalhes.Controls.Add(this.lbInformacaoExtraValor, 1, 1);
            pDetalhes.Controls.Add(this.lbImprimeLote, 0, 12);
            pDetalhes.Controls.Add(this.lbDescritivoValor, 1, 0);
            pDetalhes.Controls.Add(this.lbConservacao, 0, 5);
            pDetalhes.Controls.Add(this.lbImprimeEndereco, 0, 11);
            pDetalhes.Controls.Add(this.lbCampoExtra1, 0, 6);
            pDetalhes.Controls.Add(this.lbImprimeDepartamento, 0, 10);
            pDetalhes.Controls.Add(this.lbCampoExtra2, 0, 7);
            pDetalhes.Controls.Add(this.lbImprimeHora, 0, 9);
            pDetalhes.Controls.Add(this.lbTipoEtiqueta, 0, 8);
            pDetalhes.Controls.Add(this.lbImagemRodapeValor, 1, 16);
            pDetalhes.Location = new System.Drawing.Point(2, 24);
            pDetalhes.Name = "pDetalhes";
            pDetalhes.RowCount = 17;
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            pDetalhes.Size = new System.Drawing.Size(404, 309);
            pDetalhes.TabIndex = 23;
            // 
            // lbImagemItemValor
            // 
            this.lbImagemItemValor.AutoSize = true;
            this.lbImagemItemValor.Location = new System.Drawing.Point(174, 272);
            this.lbImagemItemValor.Name = "lbImagemItemValor";
            this.lbImagemItemValor.Size = new System.Drawing.Size(41, 13);
            this.lbImagemItemValor.TabIndex = 37;
            this.lbImagemItemValor.Tag = "18071";
            this.lbImagemItemValor.Text = "NãoXX";
            // 
            // lbImagemCabecalhoValor
            // 
            this.lbImagemCabecalhoValor.AutoSize = true;
            this.lbImagemCabecalhoValor.Location = new System.Drawing.Point(174, 254);
            this.lbImagemCabecalhoValor.Name = "lbImagemCabecalhoValor";
            this.lbImagemCabecalhoValor.Size = new System.Drawing.Size(41, 13);
            this.lbImagemCabecalhoValor.TabIndex = 36;
            this.lbImagemCabecalhoValor.Tag = "18071";
            this.lbImagemCabecalhoValor.Text = "NãoXX";
            // 
            // lbInformacaoNutricionalValor
            // 
            this.lbInformacaoNutricionalValor.AutoSize = true;
            this.lbInformacaoNutricionalValor.Location = new System.Drawing.Point(174, 236);
            this.lbInformacaoNutricionalValor.Name = "lbInformacaoNutricionalValor";
            this.lbInformacaoNutricionalValor.Size = new System.Drawing.Size(41, 13);
            this.lbInformacaoNutricionalValor.TabIndex = 35;
            this.lbInformacaoNutricionalValor.Tag = "18071";
            this.lbInformacaoNutricionalValor.Text = "NãoXX";
            // 
            // lbImprimeLoteValor
            // 
            this.lbImprimeLoteValor.AutoSize = true;
            this.lbImprimeLoteValor.Location = new System.Drawing.Point(174, 218);
            this.lbImprimeLoteValor.Name = "lbImprimeLoteValor";
            this.lbImprimeLoteValor.Size = new System.Drawing.Size(41, 13);
            this.lbImprimeLoteValor.TabIndex = 34;
            this.lbImprimeLoteValor.Tag = "18071";
            this.lbImprimeLoteValor.Text = "NãoXX";
            // 
            // lbImprimeEnderecoValor
            // 
            this.lbImprimeEnderecoValor.AutoSize = true;
            this.lbImprimeEnderecoValor.Location = new System.Drawing.Point(174, 200);
            this.lbImprimeEnderecoValor.Name = "lbImprimeEnderecoValor";
            this.lbImprimeEnderecoValor.Size = new System.Drawing.Size(41, 13);
            this.lbImprimeEnderecoValor.TabIndex = 33;
            this.lbImprimeEnderecoValor.Tag = "18071";
            this.lbImprimeEnderecoValor.Text = "NãoXX";
            // 
            // lbImprimeDepartamentoValor
            // 
            this.lbImprimeDepartamentoValor.AutoSize = true;
            this.lbImprimeDepartamentoValor.Location = new System.Drawing.Point(174, 182);
            this.lbImprimeDepartamentoValor.Name = "lbImprimeDepartamentoValor";
            this.lbImprimeDepartamentoValor.Size = new System.Drawing.Size(41, 13);
            this.lbImprimeDepartamentoValor.TabIndex = 32;
            this.lbImprimeDepartamentoValor.Tag = "18071";
            this.lbImprimeDepartamentoValor.Text = "NãoXX";
            // 
            // lbDescritivo
            // 
            this.lbDescritivo.AutoSize = true;
            this.lbDescritivo.Location = new System.Drawing.Point(5, 2);
            this.lbDescritivo.Name = "lbDescritivo";
            this.lbDescritivo.Size = new System.Drawing.Size(71, 13);
            this.lbDescritivo.TabIndex = 4;
            this.lbDescritivo.Tag = "18089";
            this.lbDescritivo.Text = "Descritivo:XX";
            // 
            // lbImprimeHoraValor
            // 
            this.lbImprimeHoraValor.AutoSize = true;
            this.lbImprimeHoraValor.Location = new System.Drawing.Point(174, 164);
            this.lbImprimeHoraValor.Name = "lbImprimeHoraValor";
            this.lbImprimeHoraValor.Size = new System.Drawing.Size(41, 13);
            this.lbImprimeHoraValor.TabIndex = 31;
            this.lbImprimeHoraValor.Tag = "18071";
            this.lbImprimeHoraValor.Text = "NãoXX";
            // 
            // lbImagemRodape
            // 
            this.lbImagemRodape.AutoSize = true;
            this.lbImagemRodape.Location = new System.Drawing.Point(5, 290);
            this.lbImagemRodape.Name = "lbImagemRodape";
            this.lbImagemRodape.Size = new System.Drawing.Size(117, 13);
            this.lbImagemRodape.TabIndex = 20;
            this.lbImagemRodape.Tag = "18105";
            this.lbImagemRodape.Text = "Imagem de Rodapé:XX";
            // 
            // lbTipoEtiquetaValor
            // 
            this.lbTipoEtiquetaValor.AutoSize = true;
            this.lbTipoEtiquetaValor.Location = new System.Drawing.Point(174, 146);
            this.lbTipoEtiquetaValor.Name = "lbTipoEtiquetaValor";
            this.lbTipoEtiquetaValor.Size = new System.Drawing.Size(49, 13);
            this.lbTipoEtiquetaValor.TabIndex = 30;
            this.lbTipoEtiquetaValor.Tag = "18124";
            this.lbTipoEtiquetaValor.Text = "DuplaXX";
            // 
            // lbInformacaoExtra
            // 
            this.lbInformacaoExtra.AutoSize = true;
            this.lbInformacaoExtra.Location = new System.Drawing.Point(5, 20);
            this.lbInformacaoExtra.Name = "lbInformacaoExtra";
            this.lbInformacaoExtra.Size = new System.Drawing.Size(104, 13);
            this.lbInformacaoExtra.TabIndex = 5;
            this.lbInformacaoExtra.Tag = "18090";
            this.lbInformacaoExtra.Text = "Informação Extra:XX";
            // 
            // lbCampoExtra2Valor
            // 
            this.lbCampoExtra2Valor.AutoSize = true;
            this.lbCampoExtra2Valor.Location = new System.Drawing.Point(174, 128);
            this.lbCampoExtra2Valor.Name = "lbCampoExtra2Valor";
            this.lbCampoExtra2Valor.Size = new System.Drawing.Size(82, 13);
            this.lbCampoExtra2Valor.TabIndex = 29;
            this.lbCampoExtra2Valor.Tag = "18077";
            this.lbCampoExtra2Valor.Text = "Não utilizadoXX";
            // 
            // lbImagemItem
            // 
            this.lbImagemItem.AutoSize = true;
            this.lbImagemItem.Location = new System.Drawing.Point(5, 272);
            this.lbImagemItem.Name = "lbImagemItem";
            this.lbImagemItem.Size = new System.Drawing.Size(99, 13);
            this.lbImagemItem.TabIndex = 19;
            this.lbImagemItem.Tag = "18104";
            this.lbImagemItem.Text = "Imagem de Item:XX";
            // 
            // lbCampoExtra1Valor
            // 
            this.lbCampoExtra1Valor.AutoSize = true;
            this.lbCampoExtra1Valor.Location = new System.Drawing.Point(174, 110);
            this.lbCampoExtra1Valor.Name = "lbCampoExtra1Valor";
            this.lbCampoExtra1Valor.Size = new System.Drawing.Size(82, 13);
            this.lbCampoExtra1Valor.TabIndex = 28;
            this.lbCampoExtra1Valor.Tag = "18077";
            this.lbCampoExtra1Valor.Text = "Não utilizadoXX";
            // 
            // lbTextoGenerico
            // 
            this.lbTextoGenerico.AutoSize = true;
            this.lbTextoGenerico.Location = new System.Drawing.Point(5, 38);
            this.lbTextoGenerico.Name = "lbTextoGenerico";
            this.lbTextoGenerico.Size = new System.Drawing.Size(97, 13);
            this.lbTextoGenerico.TabIndex = 6;
            this.lbTextoGenerico.Tag = "18091";
            this.lbTextoGenerico.Text = "Texto Genérico:XX";
            // 
            // lbConservacaoValor
            // 
            this.lbConservacaoValor.AutoSize = true;
            this.lbConservacaoValor.Location = new System.Drawing.Point(174, 92);
            this.lbConservacaoValor.Name = "lbConservacaoValor";
            this.lbConservacaoValor.Size = new System.Drawing.Size(82, 13);
            this.lbConservacaoValor.TabIndex = 27;
            this.lbConservacaoValor.Tag = "18077";
            this.lbConservacaoValor.Text = "Não utilizadoXX";
            // 
            // lbImagemCabecalho
            // 
            this.lbImagemCabecalho.AutoSize = true;
            this.lbImagemCabecalho.Location = new System.Drawing.Point(5, 254);
            this.lbImagemCabecalho.Name = "lbImagemCabecalho";
            this.lbImagemCabecalho.Size = new System.Drawing.Size(130, 13);
            this.lbImagemCabecalho.TabIndex = 18;
            this.lbImagemCabecalho.Tag = "18103";
            this.lbImagemCabecalho.Text = "Imagem de Cabeçalho:XX";
            // 
            // lbFracionadorValor
            // 
            this.lbFracionadorValor.AutoSize = true;
            this.lbFracionadorValor.Location = new System.Drawing.Point(174, 74);
            this.lbFracionadorValor.Name = "lbFracionadorValor";
            this.lbFracionadorValor.Size = new System.Drawing.Size(82, 13);
            this.lbFracionadorValor.TabIndex = 26;
            this.lbFracionadorValor.Tag = "18077";
            this.lbFracionadorValor.Text = "Não utilizadoXX";
            // 
            // lbFornecedor
            // 
            this.lbFornecedor.AutoSize = true;
            this.lbFornecedor.Location = new System.Drawing.Point(5, 56);
            this.lbFornecedor.Name = "lbFornecedor";
            this.lbFornecedor.Size = new System.Drawing.Size(78, 13);
            this.lbFornecedor.TabIndex = 7;
            this.lbFornecedor.Tag = "18092";
            this.lbFornecedor.Text = "Fornecedor:XX";
            // 
            // lbFornecedorValor
            // 
            this.lbFornecedorValor.AutoSize = true;
            this.lbFornecedorValor.Location = new System.Drawing.Point(174, 56);
            this.lbFornecedorValor.Name = "lbFornecedorValor";
            this.lbFornecedorValor.Size = new System.Drawing.Size(82, 13);
            this.lbFornecedorValor.TabIndex = 25;
            this.lbFornecedorValor.Tag = "18077";
            this.lbFornecedorValor.Text = "Não utilizadoXX";
            // 
            // lbInformacaoNutricional
            // 
            this.lbInformacaoNutricional.AutoSize = true;
            this.lbInformacaoNutricional.Location = new System.Drawing.Point(5, 236);
            this.lbInformacaoNutricional.Name = "lbInformacaoNutricional";
            this.lbInformacaoNutricional.Size = new System.Drawing.Size(161, 13);
            this.lbInformacaoNutricional.TabIndex = 17;
            this.lbInformacaoNutricional.Tag = "18102";
            this.lbInformacaoNutricional.Text = "Possui informação nutricional:XX";
            // 
            // lbTextoGenericoValor
            // 
            this.lbTextoGenericoValor.AutoSize = true;
            this.lbTextoGenericoValor.Location = new System.Drawing.Point(174, 38);
            this.lbTextoGenericoValor.Name = "lbTextoGenericoValor";
            this.lbTextoGenericoValor.Size = new System.Drawing.Size(82, 13);
            this.lbTextoGenericoValor.TabIndex = 24;
            this.lbTextoGenericoValor.Tag = "18077";
            this.lbTextoGenericoValor.Text = "Não utilizadoXX";
            // 
            // lbFracionador
            // 
            this.lbFracionador.AutoSize = true;
            this.lbFracionador.Location = new System.Drawing.Point(5, 74);
            this.lbFracionador.Name = "lbFracionador";
            this.lbFracionador.Size = new System.Drawing.Size(80, 13);
            this.lbFracionador.TabIndex = 8;
            this.lbFracionador.Tag = "18093";
            this.lbFracionador.Text = "Fracionador:XX";
            // 
            // lbInformacaoExtraValor
            // 
            this.lbInformacaoExtraValor.AutoSize = true;
            this.lbInformacaoExtraValor.Location = new System.Drawing.Point(174, 20);
            this.lbInformacaoExtraValor.Name = "lbInformacaoExtraValor";
            this.lbInformacaoExtraValor.Size = new System.Drawing.Size(190, 13);
            this.lbInformacaoExtraValor.TabIndex = 23;
            this.lbInformacaoExtraValor.Tag = "18125";
            this.lbInformacaoExtraValor.Text = "7 linha(s) com 56 caracter(es) cada.XX";
            // 
            // lbImprimeLote
            // 
            this.lbImprimeLote.AutoSize = true;
            this.lbImprimeLote.Location = new System.Drawing.Point(5, 218);
            this.lbImprimeLote.Name = "lbImprimeLote";
            this.lbImprimeLote.Size = new System.Drawing.Size(80, 13);
            this.lbImprimeLote.TabIndex = 16;
            this.lbImprimeLote.Tag = "18101";
            this.lbImprimeLote.Text = "Imprime lote:XX";
            // 
            // lbDescritivoValor
            // 
            this.lbDescritivoValor.AutoSize = true;
            this.lbDescritivoValor.Location = new System.Drawing.Point(174, 2);
            this.lbDescritivoValor.Name = "lbDescritivoValor";
            this.lbDescritivoValor.Size = new System.Drawing.Size(190, 13);
            this.lbDescritivoValor.TabIndex = 22;
            this.lbDescritivoValor.Tag = "18126";
            this.lbDescritivoValor.Text = "1 linha(s) com 25 caracter(es) cada.XX";
            // 
            // lbConservacao
            // 
            this.lbConservacao.AutoSize = true;
            this.lbConservacao.Location = new System.Drawing.Point(5, 92);
            this.lbConservacao.Name = "lbConservacao";
            this.lbConservacao.Size = new System.Drawing.Size(87, 13);
            this.lbConservacao.TabIndex = 9;
            this.lbConservacao.Tag = "18094";
            this.lbConservacao.Text = "Conservação:XX";
            // 
            // lbImprimeEndereco
            // 
            this.lbImprimeEndereco.AutoSize = true;
            this.lbImprimeEndereco.Location = new System.Drawing.Point(5, 200);
            this.lbImprimeEndereco.Name = "lbImprimeEndereco";
            this.lbImprimeEndereco.Size = new System.Drawing.Size(108, 13);
            this.lbImprimeEndereco.TabIndex = 15;
            this.lbImprimeEndereco.Tag = "18100";
            this.lbImprimeEndereco.Text = "Imprime endereço:XX";
            // 
            // lbCampoExtra1
            // 
            this.lbCampoExtra1.AutoSize = true;
            this.lbCampoExtra1.Location = new System.Drawing.Point(5, 110);
            this.lbCampoExtra1.Name = "lbCampoExtra1";
            this.lbCampoExtra1.Size = new System.Drawing.Size(93, 13);
            this.lbCampoExtra1.TabIndex = 10;
            this.lbCampoExtra1.Tag = "18095";
            this.lbCampoExtra1.Text = "Campo Extra 1:XX";
            // 
            // lbImprimeDepartamento
            // 
            this.lbImprimeDepartamento.AutoSize = true;
            this.lbImprimeDepartamento.Location = new System.Drawing.Point(5, 182);
            this.lbImprimeDepartamento.Name = "lbImprimeDepartamento";
            this.lbImprimeDepartamento.Size = new System.Drawing.Size(128, 13);
            this.lbImprimeDepartamento.TabIndex = 14;
            this.lbImprimeDepartamento.Tag = "18099";
            this.lbImprimeDepartamento.Text = "Imprime departamento:XX";
            // 
            // lbCampoExtra2
            // 
            this.lbCampoExtra2.AutoSize = true;
            this.lbCampoExtra2.Location = new System.Drawing.Point(5, 128);
            this.lbCampoExtra2.Name = "lbCampoExtra2";
            this.lbCampoExtra2.Size = new System.Drawing.Size(93, 13);
            this.lbCampoExtra2.TabIndex = 11;
            this.lbCampoExtra2.Tag = "18096";
            this.lbCampoExtra2.Text = "Campo Extra 2:XX";
            // 
            // lbImprimeHora
            // 
            this.lbImprimeHora.AutoSize = true;
            this.lbImprimeHora.Location = new System.Drawing.Point(5, 164);
            this.lbImprimeHora.Name = "lbImprimeHora";
            this.lbImprimeHora.Size = new System.Drawing.Size(84, 13);
            this.lbImprimeHora.TabIndex = 13;
            this.lbImprimeHora.Tag = "18098";
            this.lbImprimeHora.Text = "Imprime hora:XX";
            // 
            // lbTipoEtiqueta
            // 
            this.lbTipoEtiqueta.AutoSize = true;
            this.lbTipoEtiqueta.Location = new System.Drawing.Point(5, 146);
            this.lbTipoEtiqueta.Name = "lbTipoEtiqueta";
            this.lbTipoEtiqueta.Size = new System.Drawing.Size(102, 13);
            this.lbTipoEtiqueta.TabIndex = 12;
            this.lbTipoEtiqueta.Tag = "18097";
            this.lbTipoEtiqueta.Text = "Tipo de Etiqueta:XX";
            // 
            // lbImagemRodapeValor
            // 
            this.lbImagemRodapeValor.AutoSize = true;
            this.lbImagemRodapeValor.Location = new System.Drawing.Point(174, 290);
            this.lbImagemRodapeValor.Name = "lbImagemRodapeValor";
            this.lbImagemRodapeValor.Size = new System.Drawing.Size(41, 13);
            this.lbImagemRodapeValor.TabIndex = 38;
            this.lbImagemRodapeValor.Tag = "18071";
            this.lbImagemRodapeValor.Text = "NãoXX";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Controls.Add(this.lblEtiqueta);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(409, 21);
            this.panel1.TabIndex = 24;
            // 
            // lblEtiqueta
            // 
            this.lblEtiqueta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEtiqueta.ForeColor = System.Drawing.Color.White;
            this.lblEtiqueta.Location = new System.Drawing.Point(0, 0);
            this.lblEtiqueta.Name = "lblEtiqueta";
            this.lblEtiqueta.Size = new System.Drawing.Size(409, 21);
            this.lblEtiqueta.TabIndex = 0;
            this.lblEtiqueta.Text = "label1";
            this.lblEtiqueta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucDetalhesEtiqueta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel1);
            this.Controls.Add(pDetalhes);
            this.DoubleBuffered = true;
            this.Name = "ucDetalhesEtiqueta";
            this.Size = new System.Drawing.Size(409, 336);
            pDetalhes.ResumeLayout(false);
            pDetalhes.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Alnolor.MGV6.Formularios.Controles.AlnolorTableLayoutPanel pDetalhes;
        private System.Windows.Forms.Label lbDescritivo;
        private System.Windows.Forms.Label lbInformacaoExtra;
        private System.Windows.Forms.Label lbTextoGenerico;
        private System.Windows.Forms.Label lbFornecedor;
        private System.Windows.Forms.Label lbFracionador;
        private System.Windows.Forms.Label lbConservacao;
        private System.Windows.Forms.Label lbCampoExtra1;
        private System.Windows.Forms.Label lbCampoExtra2;
        private System.Windows.Forms.Label lbTipoEtiqueta;
        private System.Windows.Forms.Label lbImprimeHora;
        private System.Windows.Forms.Label lbImprimeDepartamento;
        private System.Windows.Forms.Label lbImprimeEndereco;
        private System.Windows.Forms.Label lbImprimeLote;
        private System.Windows.Forms.Label lbInformacaoNutricional;
        private System.Windows.Forms.Label lbImagemCabecalho;
        private System.Windows.Forms.Label lbImagemItem;
        private System.Windows.Forms.Label lbImagemRodape;
        private System.Windows.Forms.Label lbDescritivoValor;
        private System.Windows.Forms.Label lbInformacaoExtraValor;
        private System.Windows.Forms.Label lbTextoGenericoValor;
        private System.Windows.Forms.Label lbConservacaoValor;
        private System.Windows.Forms.Label lbCampoExtra1Valor;
        private System.Windows.Forms.Label lbCampoExtra2Valor;
        private System.Windows.Forms.Label lbTipoEtiquetaValor;
        private System.Windows.Forms.Label lbImprimeHoraValor;
        private System.Windows.Forms.Label lbImprimeDepartamentoValor;
        private System.Windows.Forms.Label lbImprimeEnderecoValor;
        private System.Windows.Forms.Label lbImprimeLoteValor;
        private System.Windows.Forms.Label lbInformacaoNutricionalValor;
        private System.Windows.Forms.Label lbImagemItemValor;
        private System.Windows.Forms.Label lbImagemCabecalhoValor;
        private System.Windows.Forms.Label lbImagemRodapeValor;
        private System.Windows.Forms.Label lbFornecedorValor;
        private System.Windows.Forms.Label lbFracionadorValor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblEtiqueta;
    }
}
