namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadConfigurarAplicacao
    {
        /// <summary>
        /// The rest of the text centring boxes, the store page with its log and glazing groups, and
        /// the automatic load page: the transmission type, the grouping options and, for the
        /// manual mode, one row per data type with its "do not send", "complete" and "changed"
        /// choices. Each row is its own table so that its radio buttons exclude only each other.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // ckCentralizaFornecedor
            // 
            this.ckCentralizaFornecedor.AutoSize = true;
            this.ckCentralizaFornecedor.ControleNavegacao = null;
            this.ckCentralizaFornecedor.Name = "ckCentralizaFornecedor";
            this.ckCentralizaFornecedor.TabIndex = 20;
            this.ckCentralizaFornecedor.Text = "Fornecedor";
            this.ckCentralizaFornecedor.UseVisualStyleBackColor = true;
            // 
            // ckCentralizaFracionador
            // 
            this.ckCentralizaFracionador.AutoSize = true;
            this.ckCentralizaFracionador.ControleNavegacao = null;
            this.ckCentralizaFracionador.Name = "ckCentralizaFracionador";
            this.ckCentralizaFracionador.TabIndex = 21;
            this.ckCentralizaFracionador.Text = "Fracionador";
            this.ckCentralizaFracionador.UseVisualStyleBackColor = true;
            // 
            // ckCentralizaConservacao
            // 
            this.ckCentralizaConservacao.AutoSize = true;
            this.ckCentralizaConservacao.ControleNavegacao = null;
            this.ckCentralizaConservacao.Name = "ckCentralizaConservacao";
            this.ckCentralizaConservacao.TabIndex = 22;
            this.ckCentralizaConservacao.Text = "Conservação";
            this.ckCentralizaConservacao.UseVisualStyleBackColor = true;
            // 
            // ckCentralizaCampoExtra1
            // 
            this.ckCentralizaCampoExtra1.AutoSize = true;
            this.ckCentralizaCampoExtra1.ControleNavegacao = null;
            this.ckCentralizaCampoExtra1.Name = "ckCentralizaCampoExtra1";
            this.ckCentralizaCampoExtra1.TabIndex = 23;
            this.ckCentralizaCampoExtra1.Text = "Campo Extra 1";
            this.ckCentralizaCampoExtra1.UseVisualStyleBackColor = true;
            // 
            // ckCentralizaCampoExtra2
            // 
            this.ckCentralizaCampoExtra2.AutoSize = true;
            this.ckCentralizaCampoExtra2.ControleNavegacao = null;
            this.ckCentralizaCampoExtra2.Name = "ckCentralizaCampoExtra2";
            this.ckCentralizaCampoExtra2.TabIndex = 24;
            this.ckCentralizaCampoExtra2.Text = "Campo Extra 2";
            this.ckCentralizaCampoExtra2.UseVisualStyleBackColor = true;
            // 
            // ckCentralizaTextoGenerico
            // 
            this.ckCentralizaTextoGenerico.AutoSize = true;
            this.ckCentralizaTextoGenerico.ControleNavegacao = null;
            this.ckCentralizaTextoGenerico.Name = "ckCentralizaTextoGenerico";
            this.ckCentralizaTextoGenerico.TabIndex = 25;
            this.ckCentralizaTextoGenerico.Text = "Texto Genérico";
            this.ckCentralizaTextoGenerico.UseVisualStyleBackColor = true;
            // 
            // ckCentralizaCampoExtra3
            // 
            this.ckCentralizaCampoExtra3.AutoSize = true;
            this.ckCentralizaCampoExtra3.ControleNavegacao = null;
            this.ckCentralizaCampoExtra3.Name = "ckCentralizaCampoExtra3";
            this.ckCentralizaCampoExtra3.TabIndex = 26;
            this.ckCentralizaCampoExtra3.Text = "Campo Extra 3";
            this.ckCentralizaCampoExtra3.UseVisualStyleBackColor = true;
            // 
            // ckCentralizaCampoExtra4
            // 
            this.ckCentralizaCampoExtra4.AutoSize = true;
            this.ckCentralizaCampoExtra4.ControleNavegacao = null;
            this.ckCentralizaCampoExtra4.Name = "ckCentralizaCampoExtra4";
            this.ckCentralizaCampoExtra4.TabIndex = 27;
            this.ckCentralizaCampoExtra4.Text = "Campo Extra 4";
            this.ckCentralizaCampoExtra4.UseVisualStyleBackColor = true;
            // 
            // pLoja
            // 
            this.pLoja.Controls.Add(this.gbInformacaoCliente);
            this.pLoja.Controls.Add(this.gbLojaGeral);
            this.pLoja.Controls.Add(this.groupBox3);
            this.pLoja.Controls.Add(this.grpPastaLogAlnolor);
            this.pLoja.Controls.Add(this.gbItensGlaciados);
            this.pLoja.AutoScroll = true;
            this.pLoja.Location = new System.Drawing.Point(4, 22);
            this.pLoja.Name = "pLoja";
            this.pLoja.Padding = new System.Windows.Forms.Padding(3);
            this.pLoja.Size = new System.Drawing.Size(568, 613);
            this.pLoja.TabIndex = 2;
            this.pLoja.Text = "Loja";
            this.pLoja.UseVisualStyleBackColor = true;
            // 
            // grpPastaLogAlnolor
            // 
            this.grpPastaLogAlnolor.Controls.Add(this.label16);
            this.grpPastaLogAlnolor.Controls.Add(this.txtPastaLogAlnolor);
            this.grpPastaLogAlnolor.Controls.Add(this.btnBuscaPastaLogAlnolor);
            this.grpPastaLogAlnolor.Location = new System.Drawing.Point(13, 330);
            this.grpPastaLogAlnolor.Name = "grpPastaLogAlnolor";
            this.grpPastaLogAlnolor.Size = new System.Drawing.Size(353, 78);
            this.grpPastaLogAlnolor.TabIndex = 3;
            this.grpPastaLogAlnolor.Text = "Log de carga automática";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Arquivo de log";
            // 
            // txtPastaLogAlnolor
            // 
            this.txtPastaLogAlnolor.ControleNavegacao = null;
            this.txtPastaLogAlnolor.Location = new System.Drawing.Point(8, 42);
            this.txtPastaLogAlnolor.Name = "txtPastaLogAlnolor";
            this.txtPastaLogAlnolor.Size = new System.Drawing.Size(300, 20);
            this.txtPastaLogAlnolor.TabIndex = 1;
            // 
            // btnBuscaPastaLogAlnolor
            // 
            this.btnBuscaPastaLogAlnolor.Location = new System.Drawing.Point(314, 40);
            this.btnBuscaPastaLogAlnolor.Name = "btnBuscaPastaLogAlnolor";
            this.btnBuscaPastaLogAlnolor.Size = new System.Drawing.Size(30, 23);
            this.btnBuscaPastaLogAlnolor.TabIndex = 2;
            this.btnBuscaPastaLogAlnolor.Text = "...";
            this.btnBuscaPastaLogAlnolor.UseVisualStyleBackColor = true;
            this.btnBuscaPastaLogAlnolor.Click += new System.EventHandler(this.btnBuscaPastaLogAlnolor_Click);
            // 
            // gbItensGlaciados
            // 
            this.gbItensGlaciados.Controls.Add(this.label32);
            this.gbItensGlaciados.Controls.Add(this.txtGlaciadosEmbalagem);
            this.gbItensGlaciados.Controls.Add(this.label31);
            this.gbItensGlaciados.Controls.Add(this.txtGlaciadosTeorAgua);
            this.gbItensGlaciados.Location = new System.Drawing.Point(13, 414);
            this.gbItensGlaciados.Name = "gbItensGlaciados";
            this.gbItensGlaciados.Size = new System.Drawing.Size(353, 100);
            this.gbItensGlaciados.TabIndex = 4;
            this.gbItensGlaciados.Text = "Itens glaciados";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 20);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(120, 13);
            this.label32.TabIndex = 0;
            this.label32.Text = "Descrição da embalagem";
            // 
            // txtGlaciadosEmbalagem
            // 
            this.txtGlaciadosEmbalagem.ControleNavegacao = null;
            this.txtGlaciadosEmbalagem.Location = new System.Drawing.Point(8, 36);
            this.txtGlaciadosEmbalagem.Name = "txtGlaciadosEmbalagem";
            this.txtGlaciadosEmbalagem.Size = new System.Drawing.Size(335, 20);
            this.txtGlaciadosEmbalagem.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 58);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(120, 13);
            this.label31.TabIndex = 2;
            this.label31.Text = "Descrição do teor de água";
            // 
            // txtGlaciadosTeorAgua
            // 
            this.txtGlaciadosTeorAgua.ControleNavegacao = null;
            this.txtGlaciadosTeorAgua.Location = new System.Drawing.Point(8, 74);
            this.txtGlaciadosTeorAgua.Name = "txtGlaciadosTeorAgua";
            this.txtGlaciadosTeorAgua.Size = new System.Drawing.Size(335, 20);
            this.txtGlaciadosTeorAgua.TabIndex = 3;
            // 
            // ckEnviaPrecoPromMit
            // 
            this.ckEnviaPrecoPromMit.AutoSize = true;
            this.ckEnviaPrecoPromMit.Location = new System.Drawing.Point(8, 54);
            this.ckEnviaPrecoPromMit.Name = "ckEnviaPrecoPromMit";
            this.ckEnviaPrecoPromMit.TabIndex = 3;
            this.ckEnviaPrecoPromMit.Text = "Enviar preço promocional ao MIT";
            this.ckEnviaPrecoPromMit.UseVisualStyleBackColor = true;
            this.groupBox3.Controls.Add(this.ckEnviaPrecoPromMit);
            // 
            // lblArqSinalizacao
            // 
            this.lblArqSinalizacao.AutoSize = true;
            this.lblArqSinalizacao.Location = new System.Drawing.Point(13, 390);
            this.lblArqSinalizacao.Name = "lblArqSinalizacao";
            this.lblArqSinalizacao.Size = new System.Drawing.Size(200, 13);
            this.lblArqSinalizacao.TabIndex = 20;
            this.pCargaRemota.Controls.Add(this.lblArqSinalizacao);
            // 
            // pCargaAutomatica
            // 
            this.pCargaAutomatica.Controls.Add(this.gbTipoTransCargaAutomatica);
            this.pCargaAutomatica.Controls.Add(this.groupBoxControleAgrupamentoCarga);
            this.pCargaAutomatica.Controls.Add(this.pEscolhaManual);
            this.pCargaAutomatica.AutoScroll = true;
            this.pCargaAutomatica.Location = new System.Drawing.Point(4, 22);
            this.pCargaAutomatica.Name = "pCargaAutomatica";
            this.pCargaAutomatica.Padding = new System.Windows.Forms.Padding(3);
            this.pCargaAutomatica.Size = new System.Drawing.Size(568, 613);
            this.pCargaAutomatica.TabIndex = 1;
            this.pCargaAutomatica.Text = "Carga Automática";
            this.pCargaAutomatica.UseVisualStyleBackColor = true;
            // 
            // gbTipoTransCargaAutomatica
            // 
            this.gbTipoTransCargaAutomatica.Controls.Add(this.rbTipoTransCACompleto);
            this.gbTipoTransCargaAutomatica.Controls.Add(this.rbTipoTransCAAlterados);
            this.gbTipoTransCargaAutomatica.Controls.Add(this.rbTipoTransCAManual);
            this.gbTipoTransCargaAutomatica.Controls.Add(this.rbTipoTransCANaoEnviar);
            this.gbTipoTransCargaAutomatica.Location = new System.Drawing.Point(6, 6);
            this.gbTipoTransCargaAutomatica.Name = "gbTipoTransCargaAutomatica";
            this.gbTipoTransCargaAutomatica.Size = new System.Drawing.Size(552, 48);
            this.gbTipoTransCargaAutomatica.TabIndex = 0;
            this.gbTipoTransCargaAutomatica.Text = "Tipo de transmissão";
            // 
            // rbTipoTransCACompleto
            // 
            this.rbTipoTransCACompleto.AutoSize = true;
            this.rbTipoTransCACompleto.ControleNavegacao = null;
            this.rbTipoTransCACompleto.Location = new System.Drawing.Point(10, 20);
            this.rbTipoTransCACompleto.Name = "rbTipoTransCACompleto";
            this.rbTipoTransCACompleto.TabIndex = 0;
            this.rbTipoTransCACompleto.Text = "Completa";
            this.rbTipoTransCACompleto.UseVisualStyleBackColor = true;
            this.rbTipoTransCACompleto.CheckedChanged += new System.EventHandler(this.rbTipoTransCACompleto_CheckedChanged);
            // 
            // rbTipoTransCAAlterados
            // 
            this.rbTipoTransCAAlterados.AutoSize = true;
            this.rbTipoTransCAAlterados.ControleNavegacao = null;
            this.rbTipoTransCAAlterados.Location = new System.Drawing.Point(140, 20);
            this.rbTipoTransCAAlterados.Name = "rbTipoTransCAAlterados";
            this.rbTipoTransCAAlterados.TabIndex = 1;
            this.rbTipoTransCAAlterados.Text = "Alterados";
            this.rbTipoTransCAAlterados.UseVisualStyleBackColor = true;
            this.rbTipoTransCAAlterados.CheckedChanged += new System.EventHandler(this.rbTipoTransCAAlterados_CheckedChanged);
            // 
            // rbTipoTransCAManual
            // 
            this.rbTipoTransCAManual.AutoSize = true;
            this.rbTipoTransCAManual.ControleNavegacao = null;
            this.rbTipoTransCAManual.Location = new System.Drawing.Point(270, 20);
            this.rbTipoTransCAManual.Name = "rbTipoTransCAManual";
            this.rbTipoTransCAManual.TabIndex = 2;
            this.rbTipoTransCAManual.Text = "Manual";
            this.rbTipoTransCAManual.UseVisualStyleBackColor = true;
            this.rbTipoTransCAManual.CheckedChanged += new System.EventHandler(this.rbTipoTransCAManual_CheckedChanged);
            // 
            // rbTipoTransCANaoEnviar
            // 
            this.rbTipoTransCANaoEnviar.AutoSize = true;
            this.rbTipoTransCANaoEnviar.ControleNavegacao = null;
            this.rbTipoTransCANaoEnviar.Location = new System.Drawing.Point(400, 20);
            this.rbTipoTransCANaoEnviar.Name = "rbTipoTransCANaoEnviar";
            this.rbTipoTransCANaoEnviar.TabIndex = 3;
            this.rbTipoTransCANaoEnviar.Text = "Não enviar";
            this.rbTipoTransCANaoEnviar.UseVisualStyleBackColor = true;
            // 
            // groupBoxControleAgrupamentoCarga
            // 
            this.groupBoxControleAgrupamentoCarga.Controls.Add(this.ckAgruparBalancasMesmaCargaAutomatica);
            this.groupBoxControleAgrupamentoCarga.Controls.Add(this.ckTransmissaoSimultaneaCargaAutomatica);
            this.groupBoxControleAgrupamentoCarga.Location = new System.Drawing.Point(6, 58);
            this.groupBoxControleAgrupamentoCarga.Name = "groupBoxControleAgrupamentoCarga";
            this.groupBoxControleAgrupamentoCarga.Size = new System.Drawing.Size(552, 48);
            this.groupBoxControleAgrupamentoCarga.TabIndex = 1;
            this.groupBoxControleAgrupamentoCarga.Text = "Agrupamento de carga";
            // 
            // ckAgruparBalancasMesmaCargaAutomatica
            // 
            this.ckAgruparBalancasMesmaCargaAutomatica.AutoSize = true;
            this.ckAgruparBalancasMesmaCargaAutomatica.Location = new System.Drawing.Point(10, 20);
            this.ckAgruparBalancasMesmaCargaAutomatica.Name = "ckAgruparBalancasMesmaCargaAutomatica";
            this.ckAgruparBalancasMesmaCargaAutomatica.TabIndex = 0;
            this.ckAgruparBalancasMesmaCargaAutomatica.Text = "Agrupar balanças na mesma carga";
            this.ckAgruparBalancasMesmaCargaAutomatica.UseVisualStyleBackColor = true;
            // 
            // ckTransmissaoSimultaneaCargaAutomatica
            // 
            this.ckTransmissaoSimultaneaCargaAutomatica.AutoSize = true;
            this.ckTransmissaoSimultaneaCargaAutomatica.Location = new System.Drawing.Point(270, 20);
            this.ckTransmissaoSimultaneaCargaAutomatica.Name = "ckTransmissaoSimultaneaCargaAutomatica";
            this.ckTransmissaoSimultaneaCargaAutomatica.TabIndex = 1;
            this.ckTransmissaoSimultaneaCargaAutomatica.Text = "Transmissão simultânea";
            this.ckTransmissaoSimultaneaCargaAutomatica.UseVisualStyleBackColor = true;
            // 
            // pEscolhaManual
            // 
            this.pEscolhaManual.Controls.Add(this.pCAManual);
            this.pEscolhaManual.Controls.Add(this.pCAMItem);
            this.pEscolhaManual.Controls.Add(this.pCAMConfiguracao);
            this.pEscolhaManual.Controls.Add(this.pCAMFornecedor);
            this.pEscolhaManual.Controls.Add(this.pCAMTara);
            this.pEscolhaManual.Controls.Add(this.pCAMFracionador);
            this.pEscolhaManual.Controls.Add(this.pCAMTextoGenerico);
            this.pEscolhaManual.Controls.Add(this.pCAMMensagem);
            this.pEscolhaManual.Controls.Add(this.pCAMTeclado);
            this.pEscolhaManual.Controls.Add(this.pCAMInfoExtra);
            this.pEscolhaManual.Controls.Add(this.pCAMInfoNutricional);
            this.pEscolhaManual.Controls.Add(this.pCAMConservacao);
            this.pEscolhaManual.Controls.Add(this.pCAMCampoExtra1);
            this.pEscolhaManual.Controls.Add(this.pCAMCampoExtra2);
            this.pEscolhaManual.Controls.Add(this.pCAMCampoExtra3);
            this.pEscolhaManual.Controls.Add(this.pCAMCampoExtra4);
            this.pEscolhaManual.Controls.Add(this.pCAMMidias);
            this.pEscolhaManual.Controls.Add(this.pCAMImagem);
            this.pEscolhaManual.Controls.Add(this.pCAMLimparImagem);
            this.pEscolhaManual.AutoScroll = true;
            this.pEscolhaManual.Location = new System.Drawing.Point(6, 110);
            this.pEscolhaManual.Name = "pEscolhaManual";
            this.pEscolhaManual.Size = new System.Drawing.Size(552, 420);
            this.pEscolhaManual.TabIndex = 2;
            this.pEscolhaManual.Visible = false;
            // 
            // pCAManual
            // 
            this.pCAManual.ColumnCount = 4;
            this.pCAManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAManual.Location = new System.Drawing.Point(0, 0);
            this.pCAManual.Name = "pCAManual";
            this.pCAManual.RowCount = 1;
            this.pCAManual.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAManual.Size = new System.Drawing.Size(530, 22);
            this.pCAManual.TabIndex = 0;
            this.pCAManual.Controls.Add(this.lbCAManualDadosCadastrais, 0, 0);
            // 
            // lbCAManualDadosCadastrais
            // 
            this.lbCAManualDadosCadastrais.AutoSize = true;
            this.lbCAManualDadosCadastrais.Name = "lbCAManualDadosCadastrais";
            this.lbCAManualDadosCadastrais.TabIndex = 0;
            this.lbCAManualDadosCadastrais.Text = "Dados cadastrais";
            this.pCAManual.Controls.Add(this.lbCAManualNaoEnviar, 1, 0);
            // 
            // lbCAManualNaoEnviar
            // 
            this.lbCAManualNaoEnviar.AutoSize = true;
            this.lbCAManualNaoEnviar.Name = "lbCAManualNaoEnviar";
            this.lbCAManualNaoEnviar.TabIndex = 1;
            this.lbCAManualNaoEnviar.Text = "Não enviar";
            this.pCAManual.Controls.Add(this.lbCAManualCompleto, 2, 0);
            // 
            // lbCAManualCompleto
            // 
            this.lbCAManualCompleto.AutoSize = true;
            this.lbCAManualCompleto.Name = "lbCAManualCompleto";
            this.lbCAManualCompleto.TabIndex = 2;
            this.lbCAManualCompleto.Text = "Completo";
            this.pCAManual.Controls.Add(this.lbCAManualAlterado, 3, 0);
            // 
            // lbCAManualAlterado
            // 
            this.lbCAManualAlterado.AutoSize = true;
            this.lbCAManualAlterado.Name = "lbCAManualAlterado";
            this.lbCAManualAlterado.TabIndex = 3;
            this.lbCAManualAlterado.Text = "Alterado";
            // 
            // pCAMItem
            // 
            this.pCAMItem.ColumnCount = 4;
            this.pCAMItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMItem.Location = new System.Drawing.Point(0, 24);
            this.pCAMItem.Name = "pCAMItem";
            this.pCAMItem.RowCount = 1;
            this.pCAMItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMItem.Size = new System.Drawing.Size(530, 22);
            this.pCAMItem.TabIndex = 1;
            this.pCAMItem.Controls.Add(this.lbCAMItem, 0, 0);
            // 
            // lbCAMItem
            // 
            this.lbCAMItem.AutoSize = true;
            this.lbCAMItem.Name = "lbCAMItem";
            this.lbCAMItem.TabIndex = 0;
            this.lbCAMItem.Text = "Item";
            this.pCAMItem.Controls.Add(this.rbCAMItemNaoEnviar, 1, 0);
            // 
            // rbCAMItemNaoEnviar
            // 
            this.rbCAMItemNaoEnviar.AutoSize = true;
            this.rbCAMItemNaoEnviar.ControleNavegacao = null;
            this.rbCAMItemNaoEnviar.Name = "rbCAMItemNaoEnviar";
            this.rbCAMItemNaoEnviar.TabIndex = 1;
            this.rbCAMItemNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMItemNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMItem_CheckedChanged);
            this.pCAMItem.Controls.Add(this.rbCAMItemCompleto, 2, 0);
            // 
            // rbCAMItemCompleto
            // 
            this.rbCAMItemCompleto.AutoSize = true;
            this.rbCAMItemCompleto.ControleNavegacao = null;
            this.rbCAMItemCompleto.Name = "rbCAMItemCompleto";
            this.rbCAMItemCompleto.TabIndex = 2;
            this.rbCAMItemCompleto.UseVisualStyleBackColor = true;
            this.rbCAMItemCompleto.CheckedChanged += new System.EventHandler(this.rbCAMItem_CheckedChanged);
            this.pCAMItem.Controls.Add(this.rbCAMItemAlterado, 3, 0);
            // 
            // rbCAMItemAlterado
            // 
            this.rbCAMItemAlterado.AutoSize = true;
            this.rbCAMItemAlterado.ControleNavegacao = null;
            this.rbCAMItemAlterado.Name = "rbCAMItemAlterado";
            this.rbCAMItemAlterado.TabIndex = 3;
            this.rbCAMItemAlterado.UseVisualStyleBackColor = true;
            this.rbCAMItemAlterado.CheckedChanged += new System.EventHandler(this.rbCAMItem_CheckedChanged);
            // 
            // pCAMConfiguracao
            // 
            this.pCAMConfiguracao.ColumnCount = 4;
            this.pCAMConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMConfiguracao.Location = new System.Drawing.Point(0, 48);
            this.pCAMConfiguracao.Name = "pCAMConfiguracao";
            this.pCAMConfiguracao.RowCount = 1;
            this.pCAMConfiguracao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMConfiguracao.Size = new System.Drawing.Size(530, 22);
            this.pCAMConfiguracao.TabIndex = 2;
            this.pCAMConfiguracao.Controls.Add(this.lbCAMConfiguracao, 0, 0);
            // 
            // lbCAMConfiguracao
            // 
            this.lbCAMConfiguracao.AutoSize = true;
            this.lbCAMConfiguracao.Name = "lbCAMConfiguracao";
            this.lbCAMConfiguracao.TabIndex = 0;
            this.lbCAMConfiguracao.Text = "Configuração";
            this.pCAMConfiguracao.Controls.Add(this.rbCAMConfiguracaoNaoEnviar, 1, 0);
            // 
            // rbCAMConfiguracaoNaoEnviar
            // 
            this.rbCAMConfiguracaoNaoEnviar.AutoSize = true;
            this.rbCAMConfiguracaoNaoEnviar.ControleNavegacao = null;
            this.rbCAMConfiguracaoNaoEnviar.Name = "rbCAMConfiguracaoNaoEnviar";
            this.rbCAMConfiguracaoNaoEnviar.TabIndex = 1;
            this.rbCAMConfiguracaoNaoEnviar.UseVisualStyleBackColor = true;
            this.pCAMConfiguracao.Controls.Add(this.rbCAMConfiguracaoCompleto, 2, 0);
            // 
            // rbCAMConfiguracaoCompleto
            // 
            this.rbCAMConfiguracaoCompleto.AutoSize = true;
            this.rbCAMConfiguracaoCompleto.ControleNavegacao = null;
            this.rbCAMConfiguracaoCompleto.Name = "rbCAMConfiguracaoCompleto";
            this.rbCAMConfiguracaoCompleto.TabIndex = 2;
            this.rbCAMConfiguracaoCompleto.UseVisualStyleBackColor = true;
            // 
            // pCAMFornecedor
            // 
            this.pCAMFornecedor.ColumnCount = 4;
            this.pCAMFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMFornecedor.Location = new System.Drawing.Point(0, 72);
            this.pCAMFornecedor.Name = "pCAMFornecedor";
            this.pCAMFornecedor.RowCount = 1;
            this.pCAMFornecedor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMFornecedor.Size = new System.Drawing.Size(530, 22);
            this.pCAMFornecedor.TabIndex = 3;
            this.pCAMFornecedor.Controls.Add(this.lbCAMFornecedor, 0, 0);
            // 
            // lbCAMFornecedor
            // 
            this.lbCAMFornecedor.AutoSize = true;
            this.lbCAMFornecedor.Name = "lbCAMFornecedor";
            this.lbCAMFornecedor.TabIndex = 0;
            this.lbCAMFornecedor.Text = "Fornecedor";
            this.pCAMFornecedor.Controls.Add(this.rbCAMFornecedorNaoEnviar, 1, 0);
            // 
            // rbCAMFornecedorNaoEnviar
            // 
            this.rbCAMFornecedorNaoEnviar.AutoSize = true;
            this.rbCAMFornecedorNaoEnviar.ControleNavegacao = null;
            this.rbCAMFornecedorNaoEnviar.Name = "rbCAMFornecedorNaoEnviar";
            this.rbCAMFornecedorNaoEnviar.TabIndex = 1;
            this.rbCAMFornecedorNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMFornecedorNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMFornecedor_CheckedChanged);
            this.pCAMFornecedor.Controls.Add(this.rbCAMFornecedorCompleto, 2, 0);
            // 
            // rbCAMFornecedorCompleto
            // 
            this.rbCAMFornecedorCompleto.AutoSize = true;
            this.rbCAMFornecedorCompleto.ControleNavegacao = null;
            this.rbCAMFornecedorCompleto.Name = "rbCAMFornecedorCompleto";
            this.rbCAMFornecedorCompleto.TabIndex = 2;
            this.rbCAMFornecedorCompleto.UseVisualStyleBackColor = true;
            this.rbCAMFornecedorCompleto.CheckedChanged += new System.EventHandler(this.rbCAMFornecedor_CheckedChanged);
            this.pCAMFornecedor.Controls.Add(this.rbCAMFornecedorAlterado, 3, 0);
            // 
            // rbCAMFornecedorAlterado
            // 
            this.rbCAMFornecedorAlterado.AutoSize = true;
            this.rbCAMFornecedorAlterado.ControleNavegacao = null;
            this.rbCAMFornecedorAlterado.Name = "rbCAMFornecedorAlterado";
            this.rbCAMFornecedorAlterado.TabIndex = 3;
            this.rbCAMFornecedorAlterado.UseVisualStyleBackColor = true;
            this.rbCAMFornecedorAlterado.CheckedChanged += new System.EventHandler(this.rbCAMFornecedor_CheckedChanged);
            // 
            // pCAMTara
            // 
            this.pCAMTara.ColumnCount = 4;
            this.pCAMTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMTara.Location = new System.Drawing.Point(0, 96);
            this.pCAMTara.Name = "pCAMTara";
            this.pCAMTara.RowCount = 1;
            this.pCAMTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMTara.Size = new System.Drawing.Size(530, 22);
            this.pCAMTara.TabIndex = 4;
            this.pCAMTara.Controls.Add(this.lbCAMTara, 0, 0);
            // 
            // lbCAMTara
            // 
            this.lbCAMTara.AutoSize = true;
            this.lbCAMTara.Name = "lbCAMTara";
            this.lbCAMTara.TabIndex = 0;
            this.lbCAMTara.Text = "Tara";
            this.pCAMTara.Controls.Add(this.rbCAMTaraNaoEnviar, 1, 0);
            // 
            // rbCAMTaraNaoEnviar
            // 
            this.rbCAMTaraNaoEnviar.AutoSize = true;
            this.rbCAMTaraNaoEnviar.ControleNavegacao = null;
            this.rbCAMTaraNaoEnviar.Name = "rbCAMTaraNaoEnviar";
            this.rbCAMTaraNaoEnviar.TabIndex = 1;
            this.rbCAMTaraNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMTaraNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMTara_CheckedChanged);
            this.pCAMTara.Controls.Add(this.rbCAMTaraCompleto, 2, 0);
            // 
            // rbCAMTaraCompleto
            // 
            this.rbCAMTaraCompleto.AutoSize = true;
            this.rbCAMTaraCompleto.ControleNavegacao = null;
            this.rbCAMTaraCompleto.Name = "rbCAMTaraCompleto";
            this.rbCAMTaraCompleto.TabIndex = 2;
            this.rbCAMTaraCompleto.UseVisualStyleBackColor = true;
            this.rbCAMTaraCompleto.CheckedChanged += new System.EventHandler(this.rbCAMTara_CheckedChanged);
            // 
            // pCAMFracionador
            // 
            this.pCAMFracionador.ColumnCount = 4;
            this.pCAMFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMFracionador.Location = new System.Drawing.Point(0, 120);
            this.pCAMFracionador.Name = "pCAMFracionador";
            this.pCAMFracionador.RowCount = 1;
            this.pCAMFracionador.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMFracionador.Size = new System.Drawing.Size(530, 22);
            this.pCAMFracionador.TabIndex = 5;
            this.pCAMFracionador.Controls.Add(this.lbCAMFracionador, 0, 0);
            // 
            // lbCAMFracionador
            // 
            this.lbCAMFracionador.AutoSize = true;
            this.lbCAMFracionador.Name = "lbCAMFracionador";
            this.lbCAMFracionador.TabIndex = 0;
            this.lbCAMFracionador.Text = "Fracionador";
            this.pCAMFracionador.Controls.Add(this.rbCAMFracionadorNaoEnviar, 1, 0);
            // 
            // rbCAMFracionadorNaoEnviar
            // 
            this.rbCAMFracionadorNaoEnviar.AutoSize = true;
            this.rbCAMFracionadorNaoEnviar.ControleNavegacao = null;
            this.rbCAMFracionadorNaoEnviar.Name = "rbCAMFracionadorNaoEnviar";
            this.rbCAMFracionadorNaoEnviar.TabIndex = 1;
            this.rbCAMFracionadorNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMFracionadorNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMFracionador_CheckedChanged);
            this.pCAMFracionador.Controls.Add(this.rbCAMFracionadorCompleto, 2, 0);
            // 
            // rbCAMFracionadorCompleto
            // 
            this.rbCAMFracionadorCompleto.AutoSize = true;
            this.rbCAMFracionadorCompleto.ControleNavegacao = null;
            this.rbCAMFracionadorCompleto.Name = "rbCAMFracionadorCompleto";
            this.rbCAMFracionadorCompleto.TabIndex = 2;
            this.rbCAMFracionadorCompleto.UseVisualStyleBackColor = true;
            this.rbCAMFracionadorCompleto.CheckedChanged += new System.EventHandler(this.rbCAMFracionador_CheckedChanged);
            this.pCAMFracionador.Controls.Add(this.rbCAMFracionadorAlterado, 3, 0);
            // 
            // rbCAMFracionadorAlterado
            // 
            this.rbCAMFracionadorAlterado.AutoSize = true;
            this.rbCAMFracionadorAlterado.ControleNavegacao = null;
            this.rbCAMFracionadorAlterado.Name = "rbCAMFracionadorAlterado";
            this.rbCAMFracionadorAlterado.TabIndex = 3;
            this.rbCAMFracionadorAlterado.UseVisualStyleBackColor = true;
            this.rbCAMFracionadorAlterado.CheckedChanged += new System.EventHandler(this.rbCAMFracionador_CheckedChanged);
            // 
            // pCAMTextoGenerico
            // 
            this.pCAMTextoGenerico.ColumnCount = 4;
            this.pCAMTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMTextoGenerico.Location = new System.Drawing.Point(0, 144);
            this.pCAMTextoGenerico.Name = "pCAMTextoGenerico";
            this.pCAMTextoGenerico.RowCount = 1;
            this.pCAMTextoGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMTextoGenerico.Size = new System.Drawing.Size(530, 22);
            this.pCAMTextoGenerico.TabIndex = 6;
            this.pCAMTextoGenerico.Controls.Add(this.lbCAMTextoGenerico, 0, 0);
            // 
            // lbCAMTextoGenerico
            // 
            this.lbCAMTextoGenerico.AutoSize = true;
            this.lbCAMTextoGenerico.Name = "lbCAMTextoGenerico";
            this.lbCAMTextoGenerico.TabIndex = 0;
            this.lbCAMTextoGenerico.Text = "Texto genérico";
            this.pCAMTextoGenerico.Controls.Add(this.rbCAMTextoGenericoNaoEnviar, 1, 0);
            // 
            // rbCAMTextoGenericoNaoEnviar
            // 
            this.rbCAMTextoGenericoNaoEnviar.AutoSize = true;
            this.rbCAMTextoGenericoNaoEnviar.ControleNavegacao = null;
            this.rbCAMTextoGenericoNaoEnviar.Name = "rbCAMTextoGenericoNaoEnviar";
            this.rbCAMTextoGenericoNaoEnviar.TabIndex = 1;
            this.rbCAMTextoGenericoNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMTextoGenericoNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMTextoGenerico_CheckedChanged);
            this.pCAMTextoGenerico.Controls.Add(this.rbCAMTextoGenericoCompleto, 2, 0);
            // 
            // rbCAMTextoGenericoCompleto
            // 
            this.rbCAMTextoGenericoCompleto.AutoSize = true;
            this.rbCAMTextoGenericoCompleto.ControleNavegacao = null;
            this.rbCAMTextoGenericoCompleto.Name = "rbCAMTextoGenericoCompleto";
            this.rbCAMTextoGenericoCompleto.TabIndex = 2;
            this.rbCAMTextoGenericoCompleto.UseVisualStyleBackColor = true;
            this.rbCAMTextoGenericoCompleto.CheckedChanged += new System.EventHandler(this.rbCAMTextoGenerico_CheckedChanged);
            // 
            // pCAMMensagem
            // 
            this.pCAMMensagem.ColumnCount = 4;
            this.pCAMMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMMensagem.Location = new System.Drawing.Point(0, 168);
            this.pCAMMensagem.Name = "pCAMMensagem";
            this.pCAMMensagem.RowCount = 1;
            this.pCAMMensagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMMensagem.Size = new System.Drawing.Size(530, 22);
            this.pCAMMensagem.TabIndex = 7;
            this.pCAMMensagem.Controls.Add(this.lbCAMMensagem, 0, 0);
            // 
            // lbCAMMensagem
            // 
            this.lbCAMMensagem.AutoSize = true;
            this.lbCAMMensagem.Name = "lbCAMMensagem";
            this.lbCAMMensagem.TabIndex = 0;
            this.lbCAMMensagem.Text = "Mensagem";
            this.pCAMMensagem.Controls.Add(this.rbCAMMensagemNaoEnviar, 1, 0);
            // 
            // rbCAMMensagemNaoEnviar
            // 
            this.rbCAMMensagemNaoEnviar.AutoSize = true;
            this.rbCAMMensagemNaoEnviar.ControleNavegacao = null;
            this.rbCAMMensagemNaoEnviar.Name = "rbCAMMensagemNaoEnviar";
            this.rbCAMMensagemNaoEnviar.TabIndex = 1;
            this.rbCAMMensagemNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMMensagemNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMMensagem_CheckedChanged);
            this.pCAMMensagem.Controls.Add(this.rbCAMMensagemCompleto, 2, 0);
            // 
            // rbCAMMensagemCompleto
            // 
            this.rbCAMMensagemCompleto.AutoSize = true;
            this.rbCAMMensagemCompleto.ControleNavegacao = null;
            this.rbCAMMensagemCompleto.Name = "rbCAMMensagemCompleto";
            this.rbCAMMensagemCompleto.TabIndex = 2;
            this.rbCAMMensagemCompleto.UseVisualStyleBackColor = true;
            this.rbCAMMensagemCompleto.CheckedChanged += new System.EventHandler(this.rbCAMMensagem_CheckedChanged);
            // 
            // pCAMTeclado
            // 
            this.pCAMTeclado.ColumnCount = 4;
            this.pCAMTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMTeclado.Location = new System.Drawing.Point(0, 192);
            this.pCAMTeclado.Name = "pCAMTeclado";
            this.pCAMTeclado.RowCount = 1;
            this.pCAMTeclado.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMTeclado.Size = new System.Drawing.Size(530, 22);
            this.pCAMTeclado.TabIndex = 8;
            this.pCAMTeclado.Controls.Add(this.lbCAMTeclado, 0, 0);
            // 
            // lbCAMTeclado
            // 
            this.lbCAMTeclado.AutoSize = true;
            this.lbCAMTeclado.Name = "lbCAMTeclado";
            this.lbCAMTeclado.TabIndex = 0;
            this.lbCAMTeclado.Text = "Teclado";
            this.pCAMTeclado.Controls.Add(this.rbCAMTecladoNaoEnviar, 1, 0);
            // 
            // rbCAMTecladoNaoEnviar
            // 
            this.rbCAMTecladoNaoEnviar.AutoSize = true;
            this.rbCAMTecladoNaoEnviar.ControleNavegacao = null;
            this.rbCAMTecladoNaoEnviar.Name = "rbCAMTecladoNaoEnviar";
            this.rbCAMTecladoNaoEnviar.TabIndex = 1;
            this.rbCAMTecladoNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMTecladoNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMTeclado_CheckedChanged);
            this.pCAMTeclado.Controls.Add(this.rbCAMTecladoCompleto, 2, 0);
            // 
            // rbCAMTecladoCompleto
            // 
            this.rbCAMTecladoCompleto.AutoSize = true;
            this.rbCAMTecladoCompleto.ControleNavegacao = null;
            this.rbCAMTecladoCompleto.Name = "rbCAMTecladoCompleto";
            this.rbCAMTecladoCompleto.TabIndex = 2;
            this.rbCAMTecladoCompleto.UseVisualStyleBackColor = true;
            this.rbCAMTecladoCompleto.CheckedChanged += new System.EventHandler(this.rbCAMTeclado_CheckedChanged);
            // 
            // pCAMInfoExtra
            // 
            this.pCAMInfoExtra.ColumnCount = 4;
            this.pCAMInfoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMInfoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMInfoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMInfoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMInfoExtra.Location = new System.Drawing.Point(0, 216);
            this.pCAMInfoExtra.Name = "pCAMInfoExtra";
            this.pCAMInfoExtra.RowCount = 1;
            this.pCAMInfoExtra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMInfoExtra.Size = new System.Drawing.Size(530, 22);
            this.pCAMInfoExtra.TabIndex = 9;
            this.pCAMInfoExtra.Controls.Add(this.lbCAMInfoExtra, 0, 0);
            // 
            // lbCAMInfoExtra
            // 
            this.lbCAMInfoExtra.AutoSize = true;
            this.lbCAMInfoExtra.Name = "lbCAMInfoExtra";
            this.lbCAMInfoExtra.TabIndex = 0;
            this.lbCAMInfoExtra.Text = "Informação extra";
            this.pCAMInfoExtra.Controls.Add(this.rbCAMInfoExtraNaoEnviar, 1, 0);
            // 
            // rbCAMInfoExtraNaoEnviar
            // 
            this.rbCAMInfoExtraNaoEnviar.AutoSize = true;
            this.rbCAMInfoExtraNaoEnviar.ControleNavegacao = null;
            this.rbCAMInfoExtraNaoEnviar.Name = "rbCAMInfoExtraNaoEnviar";
            this.rbCAMInfoExtraNaoEnviar.TabIndex = 1;
            this.rbCAMInfoExtraNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMInfoExtraNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMInfoExtra_CheckedChanged);
            this.pCAMInfoExtra.Controls.Add(this.rbCAMInfoExtraCompleto, 2, 0);
            // 
            // rbCAMInfoExtraCompleto
            // 
            this.rbCAMInfoExtraCompleto.AutoSize = true;
            this.rbCAMInfoExtraCompleto.ControleNavegacao = null;
            this.rbCAMInfoExtraCompleto.Name = "rbCAMInfoExtraCompleto";
            this.rbCAMInfoExtraCompleto.TabIndex = 2;
            this.rbCAMInfoExtraCompleto.UseVisualStyleBackColor = true;
            this.rbCAMInfoExtraCompleto.CheckedChanged += new System.EventHandler(this.rbCAMInfoExtra_CheckedChanged);
            this.pCAMInfoExtra.Controls.Add(this.rbCAMInfoExtraAlterado, 3, 0);
            // 
            // rbCAMInfoExtraAlterado
            // 
            this.rbCAMInfoExtraAlterado.AutoSize = true;
            this.rbCAMInfoExtraAlterado.ControleNavegacao = null;
            this.rbCAMInfoExtraAlterado.Name = "rbCAMInfoExtraAlterado";
            this.rbCAMInfoExtraAlterado.TabIndex = 3;
            this.rbCAMInfoExtraAlterado.UseVisualStyleBackColor = true;
            this.rbCAMInfoExtraAlterado.CheckedChanged += new System.EventHandler(this.rbCAMInfoExtra_CheckedChanged);
            // 
            // pCAMInfoNutricional
            // 
            this.pCAMInfoNutricional.ColumnCount = 4;
            this.pCAMInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMInfoNutricional.Location = new System.Drawing.Point(0, 240);
            this.pCAMInfoNutricional.Name = "pCAMInfoNutricional";
            this.pCAMInfoNutricional.RowCount = 1;
            this.pCAMInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMInfoNutricional.Size = new System.Drawing.Size(530, 22);
            this.pCAMInfoNutricional.TabIndex = 10;
            this.pCAMInfoNutricional.Controls.Add(this.lbCAMInfoNutricional, 0, 0);
            // 
            // lbCAMInfoNutricional
            // 
            this.lbCAMInfoNutricional.AutoSize = true;
            this.lbCAMInfoNutricional.Name = "lbCAMInfoNutricional";
            this.lbCAMInfoNutricional.TabIndex = 0;
            this.lbCAMInfoNutricional.Text = "Informação nutricional";
            this.pCAMInfoNutricional.Controls.Add(this.rbCAMInfoNutricionalNaoEnviar, 1, 0);
            // 
            // rbCAMInfoNutricionalNaoEnviar
            // 
            this.rbCAMInfoNutricionalNaoEnviar.AutoSize = true;
            this.rbCAMInfoNutricionalNaoEnviar.ControleNavegacao = null;
            this.rbCAMInfoNutricionalNaoEnviar.Name = "rbCAMInfoNutricionalNaoEnviar";
            this.rbCAMInfoNutricionalNaoEnviar.TabIndex = 1;
            this.rbCAMInfoNutricionalNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMInfoNutricionalNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMInfoNutricional_CheckedChanged);
            this.pCAMInfoNutricional.Controls.Add(this.rbCAMInfoNutricionalCompleto, 2, 0);
            // 
            // rbCAMInfoNutricionalCompleto
            // 
            this.rbCAMInfoNutricionalCompleto.AutoSize = true;
            this.rbCAMInfoNutricionalCompleto.ControleNavegacao = null;
            this.rbCAMInfoNutricionalCompleto.Name = "rbCAMInfoNutricionalCompleto";
            this.rbCAMInfoNutricionalCompleto.TabIndex = 2;
            this.rbCAMInfoNutricionalCompleto.UseVisualStyleBackColor = true;
            this.rbCAMInfoNutricionalCompleto.CheckedChanged += new System.EventHandler(this.rbCAMInfoNutricional_CheckedChanged);
            this.pCAMInfoNutricional.Controls.Add(this.rbCAMInfoNutricionalAlterado, 3, 0);
            // 
            // rbCAMInfoNutricionalAlterado
            // 
            this.rbCAMInfoNutricionalAlterado.AutoSize = true;
            this.rbCAMInfoNutricionalAlterado.ControleNavegacao = null;
            this.rbCAMInfoNutricionalAlterado.Name = "rbCAMInfoNutricionalAlterado";
            this.rbCAMInfoNutricionalAlterado.TabIndex = 3;
            this.rbCAMInfoNutricionalAlterado.UseVisualStyleBackColor = true;
            this.rbCAMInfoNutricionalAlterado.CheckedChanged += new System.EventHandler(this.rbCAMInfoNutricional_CheckedChanged);
            // 
            // pCAMConservacao
            // 
            this.pCAMConservacao.ColumnCount = 4;
            this.pCAMConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMConservacao.Location = new System.Drawing.Point(0, 264);
            this.pCAMConservacao.Name = "pCAMConservacao";
            this.pCAMConservacao.RowCount = 1;
            this.pCAMConservacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMConservacao.Size = new System.Drawing.Size(530, 22);
            this.pCAMConservacao.TabIndex = 11;
            this.pCAMConservacao.Controls.Add(this.lbCAMConservacao, 0, 0);
            // 
            // lbCAMConservacao
            // 
            this.lbCAMConservacao.AutoSize = true;
            this.lbCAMConservacao.Name = "lbCAMConservacao";
            this.lbCAMConservacao.TabIndex = 0;
            this.lbCAMConservacao.Text = "Conservação";
            this.pCAMConservacao.Controls.Add(this.rbCAMConservacaoNaoEnviar, 1, 0);
            // 
            // rbCAMConservacaoNaoEnviar
            // 
            this.rbCAMConservacaoNaoEnviar.AutoSize = true;
            this.rbCAMConservacaoNaoEnviar.ControleNavegacao = null;
            this.rbCAMConservacaoNaoEnviar.Name = "rbCAMConservacaoNaoEnviar";
            this.rbCAMConservacaoNaoEnviar.TabIndex = 1;
            this.rbCAMConservacaoNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMConservacaoNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMConservacao_CheckedChanged);
            this.pCAMConservacao.Controls.Add(this.rbCAMConservacaoCompleto, 2, 0);
            // 
            // rbCAMConservacaoCompleto
            // 
            this.rbCAMConservacaoCompleto.AutoSize = true;
            this.rbCAMConservacaoCompleto.ControleNavegacao = null;
            this.rbCAMConservacaoCompleto.Name = "rbCAMConservacaoCompleto";
            this.rbCAMConservacaoCompleto.TabIndex = 2;
            this.rbCAMConservacaoCompleto.UseVisualStyleBackColor = true;
            this.rbCAMConservacaoCompleto.CheckedChanged += new System.EventHandler(this.rbCAMConservacao_CheckedChanged);
            this.pCAMConservacao.Controls.Add(this.rbCAMConservacaoAlterado, 3, 0);
            // 
            // rbCAMConservacaoAlterado
            // 
            this.rbCAMConservacaoAlterado.AutoSize = true;
            this.rbCAMConservacaoAlterado.ControleNavegacao = null;
            this.rbCAMConservacaoAlterado.Name = "rbCAMConservacaoAlterado";
            this.rbCAMConservacaoAlterado.TabIndex = 3;
            this.rbCAMConservacaoAlterado.UseVisualStyleBackColor = true;
            this.rbCAMConservacaoAlterado.CheckedChanged += new System.EventHandler(this.rbCAMConservacao_CheckedChanged);
            // 
            // pCAMCampoExtra1
            // 
            this.pCAMCampoExtra1.ColumnCount = 4;
            this.pCAMCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra1.Location = new System.Drawing.Point(0, 288);
            this.pCAMCampoExtra1.Name = "pCAMCampoExtra1";
            this.pCAMCampoExtra1.RowCount = 1;
            this.pCAMCampoExtra1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMCampoExtra1.Size = new System.Drawing.Size(530, 22);
            this.pCAMCampoExtra1.TabIndex = 12;
            this.pCAMCampoExtra1.Controls.Add(this.lbCAMCampoExtra1, 0, 0);
            // 
            // lbCAMCampoExtra1
            // 
            this.lbCAMCampoExtra1.AutoSize = true;
            this.lbCAMCampoExtra1.Name = "lbCAMCampoExtra1";
            this.lbCAMCampoExtra1.TabIndex = 0;
            this.lbCAMCampoExtra1.Text = "Campo extra 1";
            this.pCAMCampoExtra1.Controls.Add(this.rbCAMCampoExtra1NaoEnviar, 1, 0);
            // 
            // rbCAMCampoExtra1NaoEnviar
            // 
            this.rbCAMCampoExtra1NaoEnviar.AutoSize = true;
            this.rbCAMCampoExtra1NaoEnviar.ControleNavegacao = null;
            this.rbCAMCampoExtra1NaoEnviar.Name = "rbCAMCampoExtra1NaoEnviar";
            this.rbCAMCampoExtra1NaoEnviar.TabIndex = 1;
            this.rbCAMCampoExtra1NaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra1NaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            this.pCAMCampoExtra1.Controls.Add(this.rbCAMCampoExtra1Completo, 2, 0);
            // 
            // rbCAMCampoExtra1Completo
            // 
            this.rbCAMCampoExtra1Completo.AutoSize = true;
            this.rbCAMCampoExtra1Completo.ControleNavegacao = null;
            this.rbCAMCampoExtra1Completo.Name = "rbCAMCampoExtra1Completo";
            this.rbCAMCampoExtra1Completo.TabIndex = 2;
            this.rbCAMCampoExtra1Completo.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra1Completo.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            this.pCAMCampoExtra1.Controls.Add(this.rbCAMCampoExtra1Alterado, 3, 0);
            // 
            // rbCAMCampoExtra1Alterado
            // 
            this.rbCAMCampoExtra1Alterado.AutoSize = true;
            this.rbCAMCampoExtra1Alterado.ControleNavegacao = null;
            this.rbCAMCampoExtra1Alterado.Name = "rbCAMCampoExtra1Alterado";
            this.rbCAMCampoExtra1Alterado.TabIndex = 3;
            this.rbCAMCampoExtra1Alterado.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra1Alterado.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            // 
            // pCAMCampoExtra2
            // 
            this.pCAMCampoExtra2.ColumnCount = 4;
            this.pCAMCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra2.Location = new System.Drawing.Point(0, 312);
            this.pCAMCampoExtra2.Name = "pCAMCampoExtra2";
            this.pCAMCampoExtra2.RowCount = 1;
            this.pCAMCampoExtra2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMCampoExtra2.Size = new System.Drawing.Size(530, 22);
            this.pCAMCampoExtra2.TabIndex = 13;
            this.pCAMCampoExtra2.Controls.Add(this.lbCAMCampoExtra2, 0, 0);
            // 
            // lbCAMCampoExtra2
            // 
            this.lbCAMCampoExtra2.AutoSize = true;
            this.lbCAMCampoExtra2.Name = "lbCAMCampoExtra2";
            this.lbCAMCampoExtra2.TabIndex = 0;
            this.lbCAMCampoExtra2.Text = "Campo extra 2";
            this.pCAMCampoExtra2.Controls.Add(this.rbCAMCampoExtra2NaoEnviar, 1, 0);
            // 
            // rbCAMCampoExtra2NaoEnviar
            // 
            this.rbCAMCampoExtra2NaoEnviar.AutoSize = true;
            this.rbCAMCampoExtra2NaoEnviar.ControleNavegacao = null;
            this.rbCAMCampoExtra2NaoEnviar.Name = "rbCAMCampoExtra2NaoEnviar";
            this.rbCAMCampoExtra2NaoEnviar.TabIndex = 1;
            this.rbCAMCampoExtra2NaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra2NaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            this.pCAMCampoExtra2.Controls.Add(this.rbCAMCampoExtra2Completo, 2, 0);
            // 
            // rbCAMCampoExtra2Completo
            // 
            this.rbCAMCampoExtra2Completo.AutoSize = true;
            this.rbCAMCampoExtra2Completo.ControleNavegacao = null;
            this.rbCAMCampoExtra2Completo.Name = "rbCAMCampoExtra2Completo";
            this.rbCAMCampoExtra2Completo.TabIndex = 2;
            this.rbCAMCampoExtra2Completo.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra2Completo.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            this.pCAMCampoExtra2.Controls.Add(this.rbCAMCampoExtra2Alterado, 3, 0);
            // 
            // rbCAMCampoExtra2Alterado
            // 
            this.rbCAMCampoExtra2Alterado.AutoSize = true;
            this.rbCAMCampoExtra2Alterado.ControleNavegacao = null;
            this.rbCAMCampoExtra2Alterado.Name = "rbCAMCampoExtra2Alterado";
            this.rbCAMCampoExtra2Alterado.TabIndex = 3;
            this.rbCAMCampoExtra2Alterado.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra2Alterado.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            // 
            // pCAMCampoExtra3
            // 
            this.pCAMCampoExtra3.ColumnCount = 4;
            this.pCAMCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra3.Location = new System.Drawing.Point(0, 336);
            this.pCAMCampoExtra3.Name = "pCAMCampoExtra3";
            this.pCAMCampoExtra3.RowCount = 1;
            this.pCAMCampoExtra3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMCampoExtra3.Size = new System.Drawing.Size(530, 22);
            this.pCAMCampoExtra3.TabIndex = 14;
            this.pCAMCampoExtra3.Controls.Add(this.label13, 0, 0);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.TabIndex = 0;
            this.label13.Text = "Campo extra 3";
            this.pCAMCampoExtra3.Controls.Add(this.rbCAMCampoExtra3NaoEnviar, 1, 0);
            // 
            // rbCAMCampoExtra3NaoEnviar
            // 
            this.rbCAMCampoExtra3NaoEnviar.AutoSize = true;
            this.rbCAMCampoExtra3NaoEnviar.ControleNavegacao = null;
            this.rbCAMCampoExtra3NaoEnviar.Name = "rbCAMCampoExtra3NaoEnviar";
            this.rbCAMCampoExtra3NaoEnviar.TabIndex = 1;
            this.rbCAMCampoExtra3NaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra3NaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            this.pCAMCampoExtra3.Controls.Add(this.rbCAMCampoExtra3Completo, 2, 0);
            // 
            // rbCAMCampoExtra3Completo
            // 
            this.rbCAMCampoExtra3Completo.AutoSize = true;
            this.rbCAMCampoExtra3Completo.ControleNavegacao = null;
            this.rbCAMCampoExtra3Completo.Name = "rbCAMCampoExtra3Completo";
            this.rbCAMCampoExtra3Completo.TabIndex = 2;
            this.rbCAMCampoExtra3Completo.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra3Completo.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            this.pCAMCampoExtra3.Controls.Add(this.rbCAMCampoExtra3Alterado, 3, 0);
            // 
            // rbCAMCampoExtra3Alterado
            // 
            this.rbCAMCampoExtra3Alterado.AutoSize = true;
            this.rbCAMCampoExtra3Alterado.ControleNavegacao = null;
            this.rbCAMCampoExtra3Alterado.Name = "rbCAMCampoExtra3Alterado";
            this.rbCAMCampoExtra3Alterado.TabIndex = 3;
            this.rbCAMCampoExtra3Alterado.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra3Alterado.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            // 
            // pCAMCampoExtra4
            // 
            this.pCAMCampoExtra4.ColumnCount = 4;
            this.pCAMCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMCampoExtra4.Location = new System.Drawing.Point(0, 360);
            this.pCAMCampoExtra4.Name = "pCAMCampoExtra4";
            this.pCAMCampoExtra4.RowCount = 1;
            this.pCAMCampoExtra4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMCampoExtra4.Size = new System.Drawing.Size(530, 22);
            this.pCAMCampoExtra4.TabIndex = 15;
            this.pCAMCampoExtra4.Controls.Add(this.label14, 0, 0);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "Campo extra 4";
            this.pCAMCampoExtra4.Controls.Add(this.rbCAMCampoExtra4NaoEnviar, 1, 0);
            // 
            // rbCAMCampoExtra4NaoEnviar
            // 
            this.rbCAMCampoExtra4NaoEnviar.AutoSize = true;
            this.rbCAMCampoExtra4NaoEnviar.ControleNavegacao = null;
            this.rbCAMCampoExtra4NaoEnviar.Name = "rbCAMCampoExtra4NaoEnviar";
            this.rbCAMCampoExtra4NaoEnviar.TabIndex = 1;
            this.rbCAMCampoExtra4NaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra4NaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            this.pCAMCampoExtra4.Controls.Add(this.rbCAMCampoExtra4Completo, 2, 0);
            // 
            // rbCAMCampoExtra4Completo
            // 
            this.rbCAMCampoExtra4Completo.AutoSize = true;
            this.rbCAMCampoExtra4Completo.ControleNavegacao = null;
            this.rbCAMCampoExtra4Completo.Name = "rbCAMCampoExtra4Completo";
            this.rbCAMCampoExtra4Completo.TabIndex = 2;
            this.rbCAMCampoExtra4Completo.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra4Completo.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            this.pCAMCampoExtra4.Controls.Add(this.rbCAMCampoExtra4Alterado, 3, 0);
            // 
            // rbCAMCampoExtra4Alterado
            // 
            this.rbCAMCampoExtra4Alterado.AutoSize = true;
            this.rbCAMCampoExtra4Alterado.ControleNavegacao = null;
            this.rbCAMCampoExtra4Alterado.Name = "rbCAMCampoExtra4Alterado";
            this.rbCAMCampoExtra4Alterado.TabIndex = 3;
            this.rbCAMCampoExtra4Alterado.UseVisualStyleBackColor = true;
            this.rbCAMCampoExtra4Alterado.CheckedChanged += new System.EventHandler(this.rbCAMCampoExtra_CheckedChanged);
            // 
            // pCAMMidias
            // 
            this.pCAMMidias.ColumnCount = 4;
            this.pCAMMidias.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMMidias.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMMidias.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMMidias.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMMidias.Location = new System.Drawing.Point(0, 384);
            this.pCAMMidias.Name = "pCAMMidias";
            this.pCAMMidias.RowCount = 1;
            this.pCAMMidias.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMMidias.Size = new System.Drawing.Size(530, 22);
            this.pCAMMidias.TabIndex = 16;
            this.pCAMMidias.Controls.Add(this.label15, 0, 0);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.TabIndex = 0;
            this.label15.Text = "Mídias";
            this.pCAMMidias.Controls.Add(this.rbCAMMidiasNaoEnviar, 1, 0);
            // 
            // rbCAMMidiasNaoEnviar
            // 
            this.rbCAMMidiasNaoEnviar.AutoSize = true;
            this.rbCAMMidiasNaoEnviar.ControleNavegacao = null;
            this.rbCAMMidiasNaoEnviar.Name = "rbCAMMidiasNaoEnviar";
            this.rbCAMMidiasNaoEnviar.TabIndex = 1;
            this.rbCAMMidiasNaoEnviar.UseVisualStyleBackColor = true;
            this.pCAMMidias.Controls.Add(this.rbCAMMidiasCompleto, 2, 0);
            // 
            // rbCAMMidiasCompleto
            // 
            this.rbCAMMidiasCompleto.AutoSize = true;
            this.rbCAMMidiasCompleto.ControleNavegacao = null;
            this.rbCAMMidiasCompleto.Name = "rbCAMMidiasCompleto";
            this.rbCAMMidiasCompleto.TabIndex = 2;
            this.rbCAMMidiasCompleto.UseVisualStyleBackColor = true;
            this.pCAMMidias.Controls.Add(this.rbCAMMidiasAlterado, 3, 0);
            // 
            // rbCAMMidiasAlterado
            // 
            this.rbCAMMidiasAlterado.AutoSize = true;
            this.rbCAMMidiasAlterado.ControleNavegacao = null;
            this.rbCAMMidiasAlterado.Name = "rbCAMMidiasAlterado";
            this.rbCAMMidiasAlterado.TabIndex = 3;
            this.rbCAMMidiasAlterado.UseVisualStyleBackColor = true;
            // 
            // pCAMImagem
            // 
            this.pCAMImagem.ColumnCount = 4;
            this.pCAMImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMImagem.Location = new System.Drawing.Point(0, 408);
            this.pCAMImagem.Name = "pCAMImagem";
            this.pCAMImagem.RowCount = 1;
            this.pCAMImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMImagem.Size = new System.Drawing.Size(530, 22);
            this.pCAMImagem.TabIndex = 17;
            this.pCAMImagem.Controls.Add(this.lbCAMImagem, 0, 0);
            // 
            // lbCAMImagem
            // 
            this.lbCAMImagem.AutoSize = true;
            this.lbCAMImagem.Name = "lbCAMImagem";
            this.lbCAMImagem.TabIndex = 0;
            this.lbCAMImagem.Text = "Imagem";
            this.pCAMImagem.Controls.Add(this.rbCAMImagemNaoEnviar, 1, 0);
            // 
            // rbCAMImagemNaoEnviar
            // 
            this.rbCAMImagemNaoEnviar.AutoSize = true;
            this.rbCAMImagemNaoEnviar.ControleNavegacao = null;
            this.rbCAMImagemNaoEnviar.Name = "rbCAMImagemNaoEnviar";
            this.rbCAMImagemNaoEnviar.TabIndex = 1;
            this.rbCAMImagemNaoEnviar.UseVisualStyleBackColor = true;
            this.rbCAMImagemNaoEnviar.CheckedChanged += new System.EventHandler(this.rbCAMImagem_CheckedChanged);
            this.pCAMImagem.Controls.Add(this.rbCAMImagemCompleto, 2, 0);
            // 
            // rbCAMImagemCompleto
            // 
            this.rbCAMImagemCompleto.AutoSize = true;
            this.rbCAMImagemCompleto.ControleNavegacao = null;
            this.rbCAMImagemCompleto.Name = "rbCAMImagemCompleto";
            this.rbCAMImagemCompleto.TabIndex = 2;
            this.rbCAMImagemCompleto.UseVisualStyleBackColor = true;
            this.rbCAMImagemCompleto.CheckedChanged += new System.EventHandler(this.rbCAMImagem_CheckedChanged);
            // 
            // pCAMLimparImagem
            // 
            this.pCAMLimparImagem.ColumnCount = 4;
            this.pCAMLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.pCAMLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pCAMLimparImagem.Location = new System.Drawing.Point(0, 432);
            this.pCAMLimparImagem.Name = "pCAMLimparImagem";
            this.pCAMLimparImagem.RowCount = 1;
            this.pCAMLimparImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.pCAMLimparImagem.Size = new System.Drawing.Size(530, 22);
            this.pCAMLimparImagem.TabIndex = 18;
            this.pCAMLimparImagem.Controls.Add(this.lbCAMLimparImagem, 0, 0);
            // 
            // lbCAMLimparImagem
            // 
            this.lbCAMLimparImagem.AutoSize = true;
            this.lbCAMLimparImagem.Name = "lbCAMLimparImagem";
            this.lbCAMLimparImagem.TabIndex = 0;
            this.lbCAMLimparImagem.Text = "Limpar imagem";
            this.pCAMLimparImagem.Controls.Add(this.rbCAMLimparImagemNaoEnviar, 1, 0);
            // 
            // rbCAMLimparImagemNaoEnviar
            // 
            this.rbCAMLimparImagemNaoEnviar.AutoSize = true;
            this.rbCAMLimparImagemNaoEnviar.ControleNavegacao = null;
            this.rbCAMLimparImagemNaoEnviar.Name = "rbCAMLimparImagemNaoEnviar";
            this.rbCAMLimparImagemNaoEnviar.TabIndex = 1;
            this.rbCAMLimparImagemNaoEnviar.UseVisualStyleBackColor = true;
            this.pCAMLimparImagem.Controls.Add(this.rbCAMLimparImagemCompleto, 2, 0);
            // 
            // rbCAMLimparImagemCompleto
            // 
            this.rbCAMLimparImagemCompleto.AutoSize = true;
            this.rbCAMLimparImagemCompleto.ControleNavegacao = null;
            this.rbCAMLimparImagemCompleto.Name = "rbCAMLimparImagemCompleto";
            this.rbCAMLimparImagemCompleto.TabIndex = 2;
            this.rbCAMLimparImagemCompleto.UseVisualStyleBackColor = true;
            this.cbRegraArredondamentoPT.SelectedIndexChanged += new System.EventHandler(this.cbRegraArredondamentoPT_SelectedIndexChanged);
        }
    }
}
