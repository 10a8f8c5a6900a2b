namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
    {

        #region InitializeComponent

        /// <summary>
        /// Tara, Glaciamento and Operador boxes start unchecked, without ckAIC_CheckedChanged.
        /// </summary>
        private void InitializeComponentPart6()
        {
            lbAICItemPreco.Name = "lbAICItemPreco";
            lbAICItemPreco.Size = new System.Drawing.Size(49, 13);
            lbAICItemPreco.TabIndex = 0;
            lbAICItemPreco.Tag = "1108";
            lbAICItemPreco.Text = "PreçoXX";
            lbAICItemPreco.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICItemPrecoManual
            //
            ckAICItemPrecoManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemPrecoManual.AutoSize = true;
            ckAICItemPrecoManual.Checked = true;
            ckAICItemPrecoManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemPrecoManual.ControleNavegacao = null;
            ckAICItemPrecoManual.Location = new System.Drawing.Point(221, 2);
            ckAICItemPrecoManual.Name = "ckAICItemPrecoManual";
            ckAICItemPrecoManual.Size = new System.Drawing.Size(15, 14);
            ckAICItemPrecoManual.TabIndex = 6;
            ckAICItemPrecoManual.UseVisualStyleBackColor = true;
            ckAICItemPrecoManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICPrecoPromo
            //
            this.pICPrecoPromo.Controls.Add(this.ckAICItemPromocionalArquivo);
            this.pICPrecoPromo.Controls.Add(this.lbAICItemPromocional);
            this.pICPrecoPromo.Controls.Add(this.ckAICItemPromocionalManual);
            this.pICPrecoPromo.Location = new System.Drawing.Point(272, 20);
            this.pICPrecoPromo.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICPrecoPromo.Name = "pICPrecoPromo";
            this.pICPrecoPromo.Size = new System.Drawing.Size(262, 20);
            this.pICPrecoPromo.TabIndex = 5;
            this.pICPrecoPromo.Tag = "True";
            //
            // ckAICItemPromocionalArquivo
            //
            ckAICItemPromocionalArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemPromocionalArquivo.AutoSize = true;
            ckAICItemPromocionalArquivo.Checked = true;
            ckAICItemPromocionalArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemPromocionalArquivo.ControleNavegacao = null;
            ckAICItemPromocionalArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICItemPromocionalArquivo.Name = "ckAICItemPromocionalArquivo";
            ckAICItemPromocionalArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICItemPromocionalArquivo.TabIndex = 7;
            ckAICItemPromocionalArquivo.UseVisualStyleBackColor = true;
            ckAICItemPromocionalArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // lbAICItemPromocional
            //
            lbAICItemPromocional.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICItemPromocional.AutoSize = true;
            lbAICItemPromocional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICItemPromocional.Location = new System.Drawing.Point(2, 3);
            lbAICItemPromocional.Name = "lbAICItemPromocional";
            lbAICItemPromocional.Size = new System.Drawing.Size(81, 13);
            lbAICItemPromocional.TabIndex = 0;
            lbAICItemPromocional.Tag = "1109";
            lbAICItemPromocional.Text = "Preço promoXX";
            lbAICItemPromocional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICItemPromocionalManual
            //
            ckAICItemPromocionalManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemPromocionalManual.AutoSize = true;
            ckAICItemPromocionalManual.Checked = true;
            ckAICItemPromocionalManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemPromocionalManual.ControleNavegacao = null;
            ckAICItemPromocionalManual.Location = new System.Drawing.Point(221, 2);
            ckAICItemPromocionalManual.Name = "ckAICItemPromocionalManual";
            ckAICItemPromocionalManual.Size = new System.Drawing.Size(15, 14);
            ckAICItemPromocionalManual.TabIndex = 8;
            ckAICItemPromocionalManual.UseVisualStyleBackColor = true;
            ckAICItemPromocionalManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICDiasValidade
            //
            this.pICDiasValidade.Controls.Add(this.lbAICItemValidade);
            this.pICDiasValidade.Controls.Add(this.ckAICItemValidadeManual);
            this.pICDiasValidade.Controls.Add(this.ckAICItemValidadeArquivo);
            this.pICDiasValidade.Location = new System.Drawing.Point(5, 40);
            this.pICDiasValidade.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICDiasValidade.Name = "pICDiasValidade";
            this.pICDiasValidade.Size = new System.Drawing.Size(262, 20);
            this.pICDiasValidade.TabIndex = 6;
            this.pICDiasValidade.Tag = "True";
            //
            // lbAICItemValidade
            //
            lbAICItemValidade.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICItemValidade.AutoSize = true;
            lbAICItemValidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICItemValidade.Location = new System.Drawing.Point(2, 3);
            lbAICItemValidade.Name = "lbAICItemValidade";
            lbAICItemValidade.Size = new System.Drawing.Size(100, 13);
            lbAICItemValidade.TabIndex = 12;
            lbAICItemValidade.Tag = "1110";
            lbAICItemValidade.Text = "Dias de validadeXX";
            lbAICItemValidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICItemValidadeManual
            //
            ckAICItemValidadeManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemValidadeManual.AutoSize = true;
            ckAICItemValidadeManual.Checked = true;
            ckAICItemValidadeManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemValidadeManual.ControleNavegacao = null;
            ckAICItemValidadeManual.Location = new System.Drawing.Point(221, 2);
            ckAICItemValidadeManual.Name = "ckAICItemValidadeManual";
            ckAICItemValidadeManual.Size = new System.Drawing.Size(15, 14);
            ckAICItemValidadeManual.TabIndex = 10;
            ckAICItemValidadeManual.UseVisualStyleBackColor = true;
            ckAICItemValidadeManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICItemValidadeArquivo
            //
            ckAICItemValidadeArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemValidadeArquivo.AutoSize = true;
            ckAICItemValidadeArquivo.Checked = true;
            ckAICItemValidadeArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemValidadeArquivo.ControleNavegacao = null;
            ckAICItemValidadeArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICItemValidadeArquivo.Name = "ckAICItemValidadeArquivo";
            ckAICItemValidadeArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICItemValidadeArquivo.TabIndex = 9;
            ckAICItemValidadeArquivo.UseVisualStyleBackColor = true;
            ckAICItemValidadeArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICTipoVenda
            //
            this.pICTipoVenda.Controls.Add(this.lbAICItemTipoVenda);
            this.pICTipoVenda.Controls.Add(this.ckAICItemTipoVendaManual);
            this.pICTipoVenda.Controls.Add(this.ckAICItemTipoVendaArquivo);
            this.pICTipoVenda.Location = new System.Drawing.Point(272, 40);
            this.pICTipoVenda.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICTipoVenda.Name = "pICTipoVenda";
            this.pICTipoVenda.Size = new System.Drawing.Size(262, 20);
            this.pICTipoVenda.TabIndex = 7;
            this.pICTipoVenda.Tag = "True";
            //
            // lbAICItemTipoVenda
            //
            lbAICItemTipoVenda.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICItemTipoVenda.AutoSize = true;
            lbAICItemTipoVenda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICItemTipoVenda.Location = new System.Drawing.Point(2, 3);
            lbAICItemTipoVenda.Name = "lbAICItemTipoVenda";
            lbAICItemTipoVenda.Size = new System.Drawing.Size(90, 13);
            lbAICItemTipoVenda.TabIndex = 13;
            lbAICItemTipoVenda.Tag = "1111";
            lbAICItemTipoVenda.Text = "Tipo de vendaXX";
            lbAICItemTipoVenda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICItemTipoVendaManual
            //
            ckAICItemTipoVendaManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemTipoVendaManual.AutoSize = true;
            ckAICItemTipoVendaManual.Checked = true;
            ckAICItemTipoVendaManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemTipoVendaManual.ControleNavegacao = null;
            ckAICItemTipoVendaManual.Location = new System.Drawing.Point(221, 2);
            ckAICItemTipoVendaManual.Name = "ckAICItemTipoVendaManual";
            ckAICItemTipoVendaManual.Size = new System.Drawing.Size(15, 14);
            ckAICItemTipoVendaManual.TabIndex = 12;
            ckAICItemTipoVendaManual.UseVisualStyleBackColor = true;
            ckAICItemTipoVendaManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICItemTipoVendaArquivo
            //
            ckAICItemTipoVendaArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemTipoVendaArquivo.AutoSize = true;
            ckAICItemTipoVendaArquivo.Checked = true;
            ckAICItemTipoVendaArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemTipoVendaArquivo.ControleNavegacao = null;
            ckAICItemTipoVendaArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICItemTipoVendaArquivo.Name = "ckAICItemTipoVendaArquivo";
            ckAICItemTipoVendaArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICItemTipoVendaArquivo.TabIndex = 11;
            ckAICItemTipoVendaArquivo.UseVisualStyleBackColor = true;
            ckAICItemTipoVendaArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICImpDadas
            //
            this.pICImpDadas.Controls.Add(this.lbAICItemImpData);
            this.pICImpDadas.Controls.Add(this.ckAICItemImpDataManual);
            this.pICImpDadas.Controls.Add(this.ckAICItemImpDataArquivo);
            this.pICImpDadas.Location = new System.Drawing.Point(5, 60);
            this.pICImpDadas.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICImpDadas.Name = "pICImpDadas";
            this.pICImpDadas.Size = new System.Drawing.Size(262, 20);
            this.pICImpDadas.TabIndex = 8;
            this.pICImpDadas.Tag = "True";
            //
            // lbAICItemImpData
            //
            lbAICItemImpData.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICItemImpData.AutoSize = true;
            lbAICItemImpData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICItemImpData.Location = new System.Drawing.Point(2, 3);
            lbAICItemImpData.Name = "lbAICItemImpData";
            lbAICItemImpData.Size = new System.Drawing.Size(82, 13);
            lbAICItemImpData.TabIndex = 14;
            lbAICItemImpData.Tag = "1112";
            lbAICItemImpData.Text = "Imp de datasXX";
            lbAICItemImpData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICItemImpDataManual
            //
            ckAICItemImpDataManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemImpDataManual.AutoSize = true;
            ckAICItemImpDataManual.Checked = true;
            ckAICItemImpDataManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemImpDataManual.ControleNavegacao = null;
            ckAICItemImpDataManual.Location = new System.Drawing.Point(221, 2);
            ckAICItemImpDataManual.Name = "ckAICItemImpDataManual";
            ckAICItemImpDataManual.Size = new System.Drawing.Size(15, 14);
            ckAICItemImpDataManual.TabIndex = 14;
            ckAICItemImpDataManual.UseVisualStyleBackColor = true;
            ckAICItemImpDataManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICItemImpDataArquivo
            //
            ckAICItemImpDataArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemImpDataArquivo.AutoSize = true;
            ckAICItemImpDataArquivo.Checked = true;
            ckAICItemImpDataArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemImpDataArquivo.ControleNavegacao = null;
            ckAICItemImpDataArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICItemImpDataArquivo.Name = "ckAICItemImpDataArquivo";
            ckAICItemImpDataArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICItemImpDataArquivo.TabIndex = 13;
            ckAICItemImpDataArquivo.UseVisualStyleBackColor = true;
            ckAICItemImpDataArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICFornecedor
            //
            this.pICFornecedor.Controls.Add(this.lbAICFornecedor);
            this.pICFornecedor.Controls.Add(this.ckAICFornecedorManual);
            this.pICFornecedor.Controls.Add(this.ckAICFornecedorArquivo);
            this.pICFornecedor.Location = new System.Drawing.Point(272, 60);
            this.pICFornecedor.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICFornecedor.Name = "pICFornecedor";
            this.pICFornecedor.Size = new System.Drawing.Size(262, 20);
            this.pICFornecedor.TabIndex = 10;
            this.pICFornecedor.Tag = "True";
            //
            // lbAICFornecedor
            //
            lbAICFornecedor.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICFornecedor.AutoSize = true;
            lbAICFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICFornecedor.Location = new System.Drawing.Point(2, 3);
            lbAICFornecedor.Name = "lbAICFornecedor";
            lbAICFornecedor.Size = new System.Drawing.Size(75, 13);
            lbAICFornecedor.TabIndex = 20;
            lbAICFornecedor.Tag = "1118";
            lbAICFornecedor.Text = "FornecedorXX";
            lbAICFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICFornecedorManual
            //
            ckAICFornecedorManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICFornecedorManual.AutoSize = true;
            ckAICFornecedorManual.Checked = true;
            ckAICFornecedorManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICFornecedorManual.ControleNavegacao = null;
            ckAICFornecedorManual.Location = new System.Drawing.Point(221, 2);
            ckAICFornecedorManual.Name = "ckAICFornecedorManual";
            ckAICFornecedorManual.Size = new System.Drawing.Size(15, 14);
            ckAICFornecedorManual.TabIndex = 26;
            ckAICFornecedorManual.UseVisualStyleBackColor = true;
            ckAICFornecedorManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICFornecedorArquivo
            //
            ckAICFornecedorArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICFornecedorArquivo.AutoSize = true;
            ckAICFornecedorArquivo.Checked = true;
            ckAICFornecedorArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICFornecedorArquivo.ControleNavegacao = null;
            ckAICFornecedorArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICFornecedorArquivo.Name = "ckAICFornecedorArquivo";
            ckAICFornecedorArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICFornecedorArquivo.TabIndex = 25;
            ckAICFornecedorArquivo.UseVisualStyleBackColor = true;
            ckAICFornecedorArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICImagem
            //
            this.pICImagem.Controls.Add(this.lbAICImagem);
            this.pICImagem.Controls.Add(this.ckAICImagemArquivo);
            this.pICImagem.Controls.Add(this.ckAICImagemManual);
            this.pICImagem.Location = new System.Drawing.Point(5, 80);
            this.pICImagem.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICImagem.Name = "pICImagem";
            this.pICImagem.Size = new System.Drawing.Size(262, 20);
            this.pICImagem.TabIndex = 11;
            this.pICImagem.Tag = "True";
            //
            // lbAICImagem
            //
            lbAICImagem.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICImagem.AutoSize = true;
            lbAICImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICImagem.Location = new System.Drawing.Point(2, 3);
            lbAICImagem.Name = "lbAICImagem";
            lbAICImagem.Size = new System.Drawing.Size(58, 13);
            lbAICImagem.TabIndex = 21;
            lbAICImagem.Tag = "1119";
            lbAICImagem.Text = "ImagemXX";
            lbAICImagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICImagemArquivo
            //
            ckAICImagemArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICImagemArquivo.AutoSize = true;
            ckAICImagemArquivo.Checked = true;
            ckAICImagemArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICImagemArquivo.ControleNavegacao = null;
            ckAICImagemArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICImagemArquivo.Name = "ckAICImagemArquivo";
            ckAICImagemArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICImagemArquivo.TabIndex = 27;
            ckAICImagemArquivo.UseVisualStyleBackColor = true;
            ckAICImagemArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICImagemManual
            //
            ckAICImagemManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICImagemManual.AutoSize = true;
            ckAICImagemManual.Checked = true;
            ckAICImagemManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICImagemManual.ControleNavegacao = null;
            ckAICImagemManual.Location = new System.Drawing.Point(221, 2);
            ckAICImagemManual.Name = "ckAICImagemManual";
            ckAICImagemManual.Size = new System.Drawing.Size(15, 14);
            ckAICImagemManual.TabIndex = 28;
            ckAICImagemManual.UseVisualStyleBackColor = true;
            ckAICImagemManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICSom
            //
            this.pICSom.Controls.Add(this.lbAICSom);
            this.pICSom.Controls.Add(this.ckAICSomManual);
            this.pICSom.Controls.Add(this.ckAICSomArquivo);
            this.pICSom.Location = new System.Drawing.Point(272, 80);
            this.pICSom.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICSom.Name = "pICSom";
            this.pICSom.Size = new System.Drawing.Size(262, 20);
            this.pICSom.TabIndex = 12;
            this.pICSom.Tag = "True";
            //
            // lbAICSom
            //
            lbAICSom.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICSom.AutoSize = true;
            lbAICSom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICSom.Location = new System.Drawing.Point(2, 3);
            lbAICSom.Name = "lbAICSom";
            lbAICSom.Size = new System.Drawing.Size(42, 13);
            lbAICSom.TabIndex = 22;
            lbAICSom.Tag = "1123";
            lbAICSom.Text = "SomXX";
            lbAICSom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICSomManual
            //
            ckAICSomManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICSomManual.AutoSize = true;
            ckAICSomManual.Checked = true;
            ckAICSomManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICSomManual.ControleNavegacao = null;
            ckAICSomManual.Location = new System.Drawing.Point(221, 2);
            ckAICSomManual.Name = "ckAICSomManual";
            ckAICSomManual.Size = new System.Drawing.Size(15, 14);
            ckAICSomManual.TabIndex = 30;
            ckAICSomManual.UseVisualStyleBackColor = true;
            ckAICSomManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICSomArquivo
            //
            ckAICSomArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICSomArquivo.AutoSize = true;
            ckAICSomArquivo.Checked = true;
            ckAICSomArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICSomArquivo.ControleNavegacao = null;
            ckAICSomArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICSomArquivo.Name = "ckAICSomArquivo";
            ckAICSomArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICSomArquivo.TabIndex = 29;
            ckAICSomArquivo.UseVisualStyleBackColor = true;
            ckAICSomArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICFracionador
            //
            this.pICFracionador.Controls.Add(this.lbAICFracionador);
            this.pICFracionador.Controls.Add(this.ckAICFracionadorManual);
            this.pICFracionador.Controls.Add(this.ckAICFracionadorArquivo);
            this.pICFracionador.Location = new System.Drawing.Point(5, 100);
            this.pICFracionador.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICFracionador.Name = "pICFracionador";
            this.pICFracionador.Size = new System.Drawing.Size(262, 20);
            this.pICFracionador.TabIndex = 13;
            this.pICFracionador.Tag = "True";
            //
            // lbAICFracionador
            //
            lbAICFracionador.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICFracionador.AutoSize = true;
            lbAICFracionador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICFracionador.Location = new System.Drawing.Point(2, 3);
            lbAICFracionador.Name = "lbAICFracionador";
            lbAICFracionador.Size = new System.Drawing.Size(77, 13);
            lbAICFracionador.TabIndex = 23;
            lbAICFracionador.Tag = "1124";
            lbAICFracionador.Text = "FracionadorXX";
            lbAICFracionador.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICFracionadorManual
            //
            ckAICFracionadorManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICFracionadorManual.AutoSize = true;
            ckAICFracionadorManual.Checked = true;
            ckAICFracionadorManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICFracionadorManual.ControleNavegacao = null;
            ckAICFracionadorManual.Location = new System.Drawing.Point(221, 2);
            ckAICFracionadorManual.Name = "ckAICFracionadorManual";
            ckAICFracionadorManual.Size = new System.Drawing.Size(15, 14);
            ckAICFracionadorManual.TabIndex = 32;
            ckAICFracionadorManual.UseVisualStyleBackColor = true;
            ckAICFracionadorManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICFracionadorArquivo
            //
            ckAICFracionadorArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICFracionadorArquivo.AutoSize = true;
            ckAICFracionadorArquivo.Checked = true;
            ckAICFracionadorArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICFracionadorArquivo.ControleNavegacao = null;
            ckAICFracionadorArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICFracionadorArquivo.Name = "ckAICFracionadorArquivo";
            ckAICFracionadorArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICFracionadorArquivo.TabIndex = 31;
            ckAICFracionadorArquivo.UseVisualStyleBackColor = true;
            ckAICFracionadorArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICCE1
            //
            this.pICCE1.Controls.Add(this.lbAICCampoExtra1);
            this.pICCE1.Controls.Add(this.ckAICCampoExtra1Manual);
            this.pICCE1.Controls.Add(this.ckAICCampoExtra1Arquivo);
            this.pICCE1.Location = new System.Drawing.Point(272, 100);
            this.pICCE1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICCE1.Name = "pICCE1";
            this.pICCE1.Size = new System.Drawing.Size(262, 20);
            this.pICCE1.TabIndex = 14;
            this.pICCE1.Tag = "True";
            //
            // lbAICCampoExtra1
            //
            lbAICCampoExtra1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICCampoExtra1.AutoSize = true;
            lbAICCampoExtra1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICCampoExtra1.Location = new System.Drawing.Point(2, 3);
            lbAICCampoExtra1.Name = "lbAICCampoExtra1";
            lbAICCampoExtra1.Size = new System.Drawing.Size(90, 13);
            lbAICCampoExtra1.TabIndex = 25;
            lbAICCampoExtra1.Tag = "1126";
            lbAICCampoExtra1.Text = "Campo Extra 1XX";
            lbAICCampoExtra1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICCampoExtra1Manual
            //
            ckAICCampoExtra1Manual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICCampoExtra1Manual.AutoSize = true;
            ckAICCampoExtra1Manual.Checked = true;
            ckAICCampoExtra1Manual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICCampoExtra1Manual.ControleNavegacao = null;
            ckAICCampoExtra1Manual.Location = new System.Drawing.Point(220, 2);
            ckAICCampoExtra1Manual.Name = "ckAICCampoExtra1Manual";
            ckAICCampoExtra1Manual.Size = new System.Drawing.Size(15, 14);
            ckAICCampoExtra1Manual.TabIndex = 36;
            ckAICCampoExtra1Manual.UseVisualStyleBackColor = true;
            ckAICCampoExtra1Manual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICCampoExtra1Arquivo
            //
            ckAICCampoExtra1Arquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICCampoExtra1Arquivo.AutoSize = true;
            ckAICCampoExtra1Arquivo.Checked = true;
            ckAICCampoExtra1Arquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICCampoExtra1Arquivo.ControleNavegacao = null;
            ckAICCampoExtra1Arquivo.Location = new System.Drawing.Point(152, 2);
            ckAICCampoExtra1Arquivo.Name = "ckAICCampoExtra1Arquivo";
            ckAICCampoExtra1Arquivo.Size = new System.Drawing.Size(15, 14);
            ckAICCampoExtra1Arquivo.TabIndex = 35;
            ckAICCampoExtra1Arquivo.UseVisualStyleBackColor = true;
            ckAICCampoExtra1Arquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICConservacao
            //
            this.pICConservacao.Controls.Add(this.lbAICConservacao);
            this.pICConservacao.Controls.Add(this.ckAICConservacaoManual);
            this.pICConservacao.Controls.Add(this.ckAICConservacaoArquivo);
            this.pICConservacao.Location = new System.Drawing.Point(5, 120);
            this.pICConservacao.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICConservacao.Name = "pICConservacao";
            this.pICConservacao.Size = new System.Drawing.Size(262, 20);
            this.pICConservacao.TabIndex = 15;
            this.pICConservacao.Tag = "True";
            //
            // lbAICConservacao
            //
            lbAICConservacao.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICConservacao.AutoSize = true;
            lbAICConservacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICConservacao.Location = new System.Drawing.Point(2, 3);
            lbAICConservacao.Name = "lbAICConservacao";
            lbAICConservacao.Size = new System.Drawing.Size(84, 13);
            lbAICConservacao.TabIndex = 24;
            lbAICConservacao.Tag = "1125";
            lbAICConservacao.Text = "ConservaçãoXX";
            lbAICConservacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICConservacaoManual
            //
            ckAICConservacaoManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICConservacaoManual.AutoSize = true;
            ckAICConservacaoManual.Checked = true;
            ckAICConservacaoManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICConservacaoManual.ControleNavegacao = null;
            ckAICConservacaoManual.Location = new System.Drawing.Point(221, 2);
            ckAICConservacaoManual.Name = "ckAICConservacaoManual";
            ckAICConservacaoManual.Size = new System.Drawing.Size(15, 14);
            ckAICConservacaoManual.TabIndex = 34;
            ckAICConservacaoManual.UseVisualStyleBackColor = true;
            ckAICConservacaoManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICConservacaoArquivo
            //
            ckAICConservacaoArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICConservacaoArquivo.AutoSize = true;
            ckAICConservacaoArquivo.Checked = true;
            ckAICConservacaoArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICConservacaoArquivo.ControleNavegacao = null;
            ckAICConservacaoArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICConservacaoArquivo.Name = "ckAICConservacaoArquivo";
            ckAICConservacaoArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICConservacaoArquivo.TabIndex = 33;
            ckAICConservacaoArquivo.UseVisualStyleBackColor = true;
            ckAICConservacaoArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICCE2
            //
            this.pICCE2.Controls.Add(this.lbAICCampoExtra2);
            this.pICCE2.Controls.Add(this.ckAICCampoExtra2Manual);
            this.pICCE2.Controls.Add(this.ckAICCampoExtra2Arquivo);
            this.pICCE2.Location = new System.Drawing.Point(272, 120);
            this.pICCE2.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICCE2.Name = "pICCE2";
            this.pICCE2.Size = new System.Drawing.Size(262, 20);
            this.pICCE2.TabIndex = 16;
            this.pICCE2.Tag = "True";
            //
            // lbAICCampoExtra2
            //
            lbAICCampoExtra2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICCampoExtra2.AutoSize = true;
            lbAICCampoExtra2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICCampoExtra2.Location = new System.Drawing.Point(2, 3);
            lbAICCampoExtra2.Name = "lbAICCampoExtra2";
            lbAICCampoExtra2.Size = new System.Drawing.Size(90, 13);
            lbAICCampoExtra2.TabIndex = 26;
            lbAICCampoExtra2.Tag = "1127";
            lbAICCampoExtra2.Text = "Campo Extra 2XX";
            lbAICCampoExtra2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICCampoExtra2Manual
            //
            ckAICCampoExtra2Manual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICCampoExtra2Manual.AutoSize = true;
            ckAICCampoExtra2Manual.Checked = true;
            ckAICCampoExtra2Manual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICCampoExtra2Manual.ControleNavegacao = null;
            ckAICCampoExtra2Manual.Location = new System.Drawing.Point(221, 2);
            ckAICCampoExtra2Manual.Name = "ckAICCampoExtra2Manual";
            ckAICCampoExtra2Manual.Size = new System.Drawing.Size(15, 14);
            ckAICCampoExtra2Manual.TabIndex = 38;
            ckAICCampoExtra2Manual.UseVisualStyleBackColor = true;
            ckAICCampoExtra2Manual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICCampoExtra2Arquivo
            //
            ckAICCampoExtra2Arquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICCampoExtra2Arquivo.AutoSize = true;
            ckAICCampoExtra2Arquivo.Checked = true;
            ckAICCampoExtra2Arquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICCampoExtra2Arquivo.ControleNavegacao = null;
            ckAICCampoExtra2Arquivo.Location = new System.Drawing.Point(153, 2);
            ckAICCampoExtra2Arquivo.Name = "ckAICCampoExtra2Arquivo";
            ckAICCampoExtra2Arquivo.Size = new System.Drawing.Size(15, 14);
            ckAICCampoExtra2Arquivo.TabIndex = 37;
            ckAICCampoExtra2Arquivo.UseVisualStyleBackColor = true;
            ckAICCampoExtra2Arquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICTara
            //
            this.pICTara.Controls.Add(this.lbAICTara);
            this.pICTara.Controls.Add(this.ckAICTaraManual);
            this.pICTara.Controls.Add(this.ckAICTaraArquivo);
            this.pICTara.Location = new System.Drawing.Point(5, 140);
            this.pICTara.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICTara.Name = "pICTara";
            this.pICTara.Size = new System.Drawing.Size(262, 20);
            this.pICTara.TabIndex = 17;
            this.pICTara.Tag = "True";
            //
            // lbAICTara
            //
            lbAICTara.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICTara.AutoSize = true;
            lbAICTara.Location = new System.Drawing.Point(2, 3);
            lbAICTara.Name = "lbAICTara";
            lbAICTara.Size = new System.Drawing.Size(36, 13);
            lbAICTara.TabIndex = 39;
            lbAICTara.Tag = "1032";
            lbAICTara.Text = "TaraX";
            lbAICTara.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICTaraManual
            //
            ckAICTaraManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICTaraManual.AutoSize = true;
            ckAICTaraManual.Location = new System.Drawing.Point(221, 2);
            ckAICTaraManual.Name = "ckAICTaraManual";
            ckAICTaraManual.Size = new System.Drawing.Size(15, 14);
            ckAICTaraManual.TabIndex = 43;
            ckAICTaraManual.UseVisualStyleBackColor = true;
            //
            // ckAICTaraArquivo
            //
            ckAICTaraArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICTaraArquivo.AutoSize = true;
            ckAICTaraArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICTaraArquivo.Name = "ckAICTaraArquivo";
            ckAICTaraArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICTaraArquivo.TabIndex = 42;
            ckAICTaraArquivo.UseVisualStyleBackColor = true;
            //
            // pICCE3
            //
            this.pICCE3.Controls.Add(this.lbAICCampoExtra3);
            this.pICCE3.Controls.Add(this.ckAICCampoExtra3Manual);
            this.pICCE3.Controls.Add(this.ckAICCampoExtra3Arquivo);
            this.pICCE3.Location = new System.Drawing.Point(272, 140);
            this.pICCE3.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICCE3.Name = "pICCE3";
            this.pICCE3.Size = new System.Drawing.Size(262, 20);
            this.pICCE3.TabIndex = 24;
            this.pICCE3.Tag = "True";
            //
            // lbAICCampoExtra3
            //
            lbAICCampoExtra3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICCampoExtra3.AutoSize = true;
            lbAICCampoExtra3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICCampoExtra3.Location = new System.Drawing.Point(2, 3);
            lbAICCampoExtra3.Name = "lbAICCampoExtra3";
            lbAICCampoExtra3.Size = new System.Drawing.Size(90, 13);
            lbAICCampoExtra3.TabIndex = 25;
            lbAICCampoExtra3.Tag = "1223";
            lbAICCampoExtra3.Text = "Campo Extra 3XX";
            lbAICCampoExtra3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICCampoExtra3Manual
            //
            ckAICCampoExtra3Manual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICCampoExtra3Manual.AutoSize = true;
            ckAICCampoExtra3Manual.Checked = true;
            ckAICCampoExtra3Manual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICCampoExtra3Manual.ControleNavegacao = null;
            ckAICCampoExtra3Manual.Location = new System.Drawing.Point(220, 2);
            ckAICCampoExtra3Manual.Name = "ckAICCampoExtra3Manual";
            ckAICCampoExtra3Manual.Size = new System.Drawing.Size(15, 14);
            ckAICCampoExtra3Manual.TabIndex = 36;
            ckAICCampoExtra3Manual.UseVisualStyleBackColor = true;
            ckAICCampoExtra3Manual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICCampoExtra3Arquivo
            //
            ckAICCampoExtra3Arquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICCampoExtra3Arquivo.AutoSize = true;
            ckAICCampoExtra3Arquivo.Checked = true;
            ckAICCampoExtra3Arquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICCampoExtra3Arquivo.ControleNavegacao = null;
            ckAICCampoExtra3Arquivo.Location = new System.Drawing.Point(152, 2);
            ckAICCampoExtra3Arquivo.Name = "ckAICCampoExtra3Arquivo";
            ckAICCampoExtra3Arquivo.Size = new System.Drawing.Size(15, 14);
            ckAICCampoExtra3Arquivo.TabIndex = 35;
            ckAICCampoExtra3Arquivo.UseVisualStyleBackColor = true;
            ckAICCampoExtra3Arquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICDepto
            //
            this.pICDepto.Controls.Add(this.lbAICDepartamento);
            this.pICDepto.Controls.Add(this.ckAICDepartamentoManual);
            this.pICDepto.Controls.Add(this.ckAICDepartamentoArquivo);
            this.pICDepto.Location = new System.Drawing.Point(5, 160);
            this.pICDepto.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICDepto.Name = "pICDepto";
            this.pICDepto.Size = new System.Drawing.Size(262, 20);
            this.pICDepto.TabIndex = 19;
            this.pICDepto.Tag = "True";
            //
            // lbAICDepartamento
            //
            lbAICDepartamento.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICDepartamento.AutoSize = true;
            lbAICDepartamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICDepartamento.Location = new System.Drawing.Point(2, 3);
            lbAICDepartamento.Name = "lbAICDepartamento";
            lbAICDepartamento.Size = new System.Drawing.Size(88, 13);
            lbAICDepartamento.TabIndex = 17;
            lbAICDepartamento.Tag = "1115";
            lbAICDepartamento.Text = "DepartamentoXX";
            lbAICDepartamento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICDepartamentoManual
            //
            ckAICDepartamentoManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICDepartamentoManual.AutoSize = true;
            ckAICDepartamentoManual.Checked = true;
            ckAICDepartamentoManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICDepartamentoManual.ControleNavegacao = null;
            ckAICDepartamentoManual.Location = new System.Drawing.Point(221, 2);
            ckAICDepartamentoManual.Name = "ckAICDepartamentoManual";
            ckAICDepartamentoManual.Size = new System.Drawing.Size(15, 14);
            ckAICDepartamentoManual.TabIndex = 20;
            ckAICDepartamentoManual.UseVisualStyleBackColor = true;
            ckAICDepartamentoManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICDepartamentoArquivo
            //
            ckAICDepartamentoArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICDepartamentoArquivo.AutoSize = true;
            ckAICDepartamentoArquivo.Checked = true;
            ckAICDepartamentoArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICDepartamentoArquivo.ControleNavegacao = null;
            ckAICDepartamentoArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICDepartamentoArquivo.Name = "ckAICDepartamentoArquivo";
            ckAICDepartamentoArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICDepartamentoArquivo.TabIndex = 19;
            ckAICDepartamentoArquivo.UseVisualStyleBackColor = true;
            ckAICDepartamentoArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICCE4
            //
            this.pICCE4.Controls.Add(this.lbAICCampoExtra4);
            this.pICCE4.Controls.Add(this.ckAICCampoExtra4Manual);
            this.pICCE4.Controls.Add(this.ckAICCampoExtra4Arquivo);
            this.pICCE4.Location = new System.Drawing.Point(272, 160);
            this.pICCE4.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICCE4.Name = "pICCE4";
            this.pICCE4.Size = new System.Drawing.Size(262, 20);
            this.pICCE4.TabIndex = 26;
            this.pICCE4.Tag = "True";
            //
            // lbAICCampoExtra4
            //
            lbAICCampoExtra4.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICCampoExtra4.AutoSize = true;
            lbAICCampoExtra4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICCampoExtra4.Location = new System.Drawing.Point(2, 3);
            lbAICCampoExtra4.Name = "lbAICCampoExtra4";
            lbAICCampoExtra4.Size = new System.Drawing.Size(90, 13);
            lbAICCampoExtra4.TabIndex = 25;
            lbAICCampoExtra4.Tag = "1224";
            lbAICCampoExtra4.Text = "Campo Extra 4XX";
            lbAICCampoExtra4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICCampoExtra4Manual
            //
            ckAICCampoExtra4Manual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICCampoExtra4Manual.AutoSize = true;
            ckAICCampoExtra4Manual.Checked = true;
            ckAICCampoExtra4Manual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICCampoExtra4Manual.ControleNavegacao = null;
            ckAICCampoExtra4Manual.Location = new System.Drawing.Point(220, 2);
            ckAICCampoExtra4Manual.Name = "ckAICCampoExtra4Manual";
            ckAICCampoExtra4Manual.Size = new System.Drawing.Size(15, 14);
            ckAICCampoExtra4Manual.TabIndex = 36;
            ckAICCampoExtra4Manual.UseVisualStyleBackColor = true;
            ckAICCampoExtra4Manual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICCampoExtra4Arquivo
            //
            ckAICCampoExtra4Arquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICCampoExtra4Arquivo.AutoSize = true;
            ckAICCampoExtra4Arquivo.Checked = true;
            ckAICCampoExtra4Arquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICCampoExtra4Arquivo.ControleNavegacao = null;
            ckAICCampoExtra4Arquivo.Location = new System.Drawing.Point(152, 2);
            ckAICCampoExtra4Arquivo.Name = "ckAICCampoExtra4Arquivo";
            ckAICCampoExtra4Arquivo.Size = new System.Drawing.Size(15, 14);
            ckAICCampoExtra4Arquivo.TabIndex = 35;
            ckAICCampoExtra4Arquivo.UseVisualStyleBackColor = true;
            ckAICCampoExtra4Arquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICInfoNutricional
            //
            this.pICInfoNutricional.Controls.Add(this.lbAICInfoNutricional);
            this.pICInfoNutricional.Controls.Add(this.ckAICInfoNutricionalArquivo);
            this.pICInfoNutricional.Controls.Add(this.ckAICInfoNutricionalManual);
            this.pICInfoNutricional.Location = new System.Drawing.Point(5, 180);
            this.pICInfoNutricional.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICInfoNutricional.Name = "pICInfoNutricional";
            this.pICInfoNutricional.Size = new System.Drawing.Size(262, 20);
            this.pICInfoNutricional.TabIndex = 21;
            this.pICInfoNutricional.Tag = "True";
            //
            // lbAICInfoNutricional
            //
            lbAICInfoNutricional.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICInfoNutricional.AutoSize = true;
            lbAICInfoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICInfoNutricional.Location = new System.Drawing.Point(2, 3);
            lbAICInfoNutricional.Name = "lbAICInfoNutricional";
            lbAICInfoNutricional.Size = new System.Drawing.Size(89, 13);
            lbAICInfoNutricional.TabIndex = 19;
            lbAICInfoNutricional.Tag = "1117";
            lbAICInfoNutricional.Text = "Inf. NutricionalXX";
            lbAICInfoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICInfoNutricionalArquivo
            //
            ckAICInfoNutricionalArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICInfoNutricionalArquivo.AutoSize = true;
            ckAICInfoNutricionalArquivo.Checked = true;
            ckAICInfoNutricionalArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICInfoNutricionalArquivo.ControleNavegacao = null;
            ckAICInfoNutricionalArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICInfoNutricionalArquivo.Name = "ckAICInfoNutricionalArquivo";
            ckAICInfoNutricionalArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICInfoNutricionalArquivo.TabIndex = 23;
            ckAICInfoNutricionalArquivo.UseVisualStyleBackColor = true;
            ckAICInfoNutricionalArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICInfoNutricionalManual
            //
            ckAICInfoNutricionalManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICInfoNutricionalManual.AutoSize = true;
            ckAICInfoNutricionalManual.Checked = true;
            ckAICInfoNutricionalManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICInfoNutricionalManual.ControleNavegacao = null;
            ckAICInfoNutricionalManual.Location = new System.Drawing.Point(221, 2);
            ckAICInfoNutricionalManual.Name = "ckAICInfoNutricionalManual";
            ckAICInfoNutricionalManual.Size = new System.Drawing.Size(15, 14);
            ckAICInfoNutricionalManual.TabIndex = 24;
            ckAICInfoNutricionalManual.UseVisualStyleBackColor = true;
            ckAICInfoNutricionalManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICGlaciamento
            //
            this.pICGlaciamento.Controls.Add(this.lbAICGlaciamento);
            this.pICGlaciamento.Controls.Add(this.ckAICGlaciamentoManual);
            this.pICGlaciamento.Controls.Add(this.ckAICGlaciamentoArquivo);
            this.pICGlaciamento.Location = new System.Drawing.Point(272, 180);
            this.pICGlaciamento.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICGlaciamento.Name = "pICGlaciamento";
            this.pICGlaciamento.Size = new System.Drawing.Size(262, 20);
            this.pICGlaciamento.TabIndex = 22;
            this.pICGlaciamento.Tag = "True";
            //
            // lbAICGlaciamento
            //
            lbAICGlaciamento.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICGlaciamento.AutoSize = true;
            lbAICGlaciamento.Location = new System.Drawing.Point(2, 3);
            lbAICGlaciamento.Name = "lbAICGlaciamento";
            lbAICGlaciamento.Size = new System.Drawing.Size(73, 13);
            lbAICGlaciamento.TabIndex = 40;
            lbAICGlaciamento.Tag = "117104";
            lbAICGlaciamento.Text = "GlaciamentoX";
            lbAICGlaciamento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICGlaciamentoManual
            //
            ckAICGlaciamentoManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICGlaciamentoManual.AutoSize = true;
            ckAICGlaciamentoManual.Location = new System.Drawing.Point(221, 2);
            ckAICGlaciamentoManual.Name = "ckAICGlaciamentoManual";
            ckAICGlaciamentoManual.Size = new System.Drawing.Size(15, 14);
            ckAICGlaciamentoManual.TabIndex = 46;
            ckAICGlaciamentoManual.UseVisualStyleBackColor = true;
            //
            // ckAICGlaciamentoArquivo
            //
            ckAICGlaciamentoArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICGlaciamentoArquivo.AutoSize = true;
            ckAICGlaciamentoArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICGlaciamentoArquivo.Name = "ckAICGlaciamentoArquivo";
            ckAICGlaciamentoArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICGlaciamentoArquivo.TabIndex = 44;
            ckAICGlaciamentoArquivo.UseVisualStyleBackColor = true;
            //
            // pICOperador
            //
            this.pICOperador.Controls.Add(this.lbAICOperador);
            this.pICOperador.Controls.Add(this.ckAICOperadorManual);
            this.pICOperador.Controls.Add(this.ckAICOperadorArquivo);
            this.pICOperador.Location = new System.Drawing.Point(5, 200);
            this.pICOperador.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICOperador.Name = "pICOperador";
            this.pICOperador.Size = new System.Drawing.Size(262, 20);
            this.pICOperador.TabIndex = 23;
            this.pICOperador.Tag = "True";
            //
            // lbAICOperador
            //
            lbAICOperador.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICOperador.AutoSize = true;
            lbAICOperador.Location = new System.Drawing.Point(2, 3);
            lbAICOperador.Name = "lbAICOperador";
            lbAICOperador.Size = new System.Drawing.Size(58, 13);
            lbAICOperador.TabIndex = 41;
            lbAICOperador.Tag = "117002";
            lbAICOperador.Text = "OperadorX";
            lbAICOperador.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICOperadorManual
            //
            ckAICOperadorManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICOperadorManual.AutoSize = true;
            ckAICOperadorManual.Location = new System.Drawing.Point(221, 2);
            ckAICOperadorManual.Name = "ckAICOperadorManual";
            ckAICOperadorManual.Size = new System.Drawing.Size(15, 14);
            ckAICOperadorManual.TabIndex = 47;
            ckAICOperadorManual.UseVisualStyleBackColor = true;
            //
            // ckAICOperadorArquivo
            //
            ckAICOperadorArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICOperadorArquivo.AutoSize = true;
            ckAICOperadorArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICOperadorArquivo.Name = "ckAICOperadorArquivo";
            ckAICOperadorArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICOperadorArquivo.TabIndex = 45;
            ckAICOperadorArquivo.UseVisualStyleBackColor = true;
            //
            // pICLote
            //
            this.pICLote.Controls.Add(this.lbAICItemLote);
            this.pICLote.Controls.Add(this.ckAICItemLoteManual);
            this.pICLote.Controls.Add(this.ckAICItemLoteArquivo);
            this.pICLote.Location = new System.Drawing.Point(272, 200);
            this.pICLote.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICLote.Name = "pICLote";
            this.pICLote.Size = new System.Drawing.Size(262, 20);
            this.pICLote.TabIndex = 18;
            this.pICLote.Tag = "True";
            //
            // lbAICItemLote
            //
            lbAICItemLote.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICItemLote.AutoSize = true;
            lbAICItemLote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICItemLote.Location = new System.Drawing.Point(2, 3);
            lbAICItemLote.Name = "lbAICItemLote";
            lbAICItemLote.Size = new System.Drawing.Size(42, 13);
            lbAICItemLote.TabIndex = 16;
            lbAICItemLote.Tag = "1114";
            lbAICItemLote.Text = "LoteXX";
            lbAICItemLote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICItemLoteManual
            //
            ckAICItemLoteManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemLoteManual.AutoSize = true;
            ckAICItemLoteManual.Checked = true;
            ckAICItemLoteManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemLoteManual.ControleNavegacao = null;
            ckAICItemLoteManual.Location = new System.Drawing.Point(221, 2);
            ckAICItemLoteManual.Name = "ckAICItemLoteManual";
            ckAICItemLoteManual.Size = new System.Drawing.Size(15, 14);
            ckAICItemLoteManual.TabIndex = 18;
            ckAICItemLoteManual.UseVisualStyleBackColor = true;
            ckAICItemLoteManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICItemLoteArquivo
            //
            ckAICItemLoteArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICItemLoteArquivo.AutoSize = true;
            ckAICItemLoteArquivo.Checked = true;
            ckAICItemLoteArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemLoteArquivo.ControleNavegacao = null;
            ckAICItemLoteArquivo.Location = new System.Drawing.Point(153, 2);
            ckAICItemLoteArquivo.Name = "ckAICItemLoteArquivo";
            ckAICItemLoteArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICItemLoteArquivo.TabIndex = 17;
            ckAICItemLoteArquivo.UseVisualStyleBackColor = true;
            ckAICItemLoteArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICCMidias
            //
            this.pICCMidias.Controls.Add(this.lbAICMidias);
            this.pICCMidias.Controls.Add(this.ckAICMidiasManual);
            this.pICCMidias.Controls.Add(this.ckAICMidiasArquivo);
            this.pICCMidias.Location = new System.Drawing.Point(5, 220);
            this.pICCMidias.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICCMidias.Name = "pICCMidias";
            this.pICCMidias.Size = new System.Drawing.Size(262, 20);
            this.pICCMidias.TabIndex = 25;
            this.pICCMidias.Tag = "True";
            //
            // lbAICMidias
            //
            lbAICMidias.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            lbAICMidias.AutoSize = true;
            lbAICMidias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAICMidias.Location = new System.Drawing.Point(2, 3);
            lbAICMidias.Name = "lbAICMidias";
            lbAICMidias.Size = new System.Drawing.Size(53, 13);
            lbAICMidias.TabIndex = 25;
            lbAICMidias.Tag = "1225";
            lbAICMidias.Text = "MídiasXX";
            lbAICMidias.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ckAICMidiasManual
            //
            ckAICMidiasManual.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICMidiasManual.AutoSize = true;
            ckAICMidiasManual.Checked = true;
            ckAICMidiasManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICMidiasManual.ControleNavegacao = null;
            ckAICMidiasManual.Location = new System.Drawing.Point(220, 2);
            ckAICMidiasManual.Name = "ckAICMidiasManual";
            ckAICMidiasManual.Size = new System.Drawing.Size(15, 14);
            ckAICMidiasManual.TabIndex = 36;
            ckAICMidiasManual.UseVisualStyleBackColor = true;
            ckAICMidiasManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // ckAICMidiasArquivo
            //
            ckAICMidiasArquivo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            ckAICMidiasArquivo.AutoSize = true;
            ckAICMidiasArquivo.Checked = true;
            ckAICMidiasArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICMidiasArquivo.ControleNavegacao = null;
            ckAICMidiasArquivo.Location = new System.Drawing.Point(152, 2);
            ckAICMidiasArquivo.Name = "ckAICMidiasArquivo";
            ckAICMidiasArquivo.Size = new System.Drawing.Size(15, 14);
            ckAICMidiasArquivo.TabIndex = 35;
            ckAICMidiasArquivo.UseVisualStyleBackColor = true;
            ckAICMidiasArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            //
            // pICInfExtra
            //
            this.pICInfExtra.Controls.Add(this.lbAICInfoExtra);
        }

        #endregion InitializeComponent
    }
}
