#pragma warning disable 1591

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCadConfigurarAplicacao));
            // 
            // pICInfExtra
            // 
            this.pICInfExtra.Controls.Add(this.ckAICInfoExtraManual);
            this.pICInfExtra.Controls.Add(this.ckAICInfoExtraArquivo);
            this.pICInfExtra.Location = new System.Drawing.Point(272, 220);
            this.pICInfExtra.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pICInfExtra.Name = "pICInfExtra";
            this.pICInfExtra.Size = new System.Drawing.Size(262, 20);
            this.pICInfExtra.TabIndex = 20;
            this.pICInfExtra.Tag = "True";
            // 
            // lbAICInfoExtra
            // 
            this.lbAICInfoExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbAICInfoExtra.AutoSize = true;
            this.lbAICInfoExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAICInfoExtra.Location = new System.Drawing.Point(2, 3);
            this.lbAICInfoExtra.Name = "lbAICInfoExtra";
            this.lbAICInfoExtra.Size = new System.Drawing.Size(101, 13);
            this.lbAICInfoExtra.TabIndex = 18;
            this.lbAICInfoExtra.Tag = "1116";
            this.lbAICInfoExtra.Text = "Informação ExtraXX";
            this.lbAICInfoExtra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICInfoExtraManual
            // 
            this.ckAICInfoExtraManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ckAICInfoExtraManual.AutoSize = true;
            this.ckAICInfoExtraManual.Checked = true;
            this.ckAICInfoExtraManual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAICInfoExtraManual.ControleNavegacao = null;
            this.ckAICInfoExtraManual.Location = new System.Drawing.Point(221, 2);
            this.ckAICInfoExtraManual.Name = "ckAICInfoExtraManual";
            this.ckAICInfoExtraManual.Size = new System.Drawing.Size(15, 14);
            this.ckAICInfoExtraManual.TabIndex = 22;
            this.ckAICInfoExtraManual.UseVisualStyleBackColor = true;
            this.ckAICInfoExtraManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            // 
            // ckAICInfoExtraArquivo
            // 
            this.ckAICInfoExtraArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ckAICInfoExtraArquivo.AutoSize = true;
            this.ckAICInfoExtraArquivo.Checked = true;
            this.ckAICInfoExtraArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAICInfoExtraArquivo.ControleNavegacao = null;
            this.ckAICInfoExtraArquivo.Location = new System.Drawing.Point(153, 2);
            this.ckAICInfoExtraArquivo.Name = "ckAICInfoExtraArquivo";
            this.ckAICInfoExtraArquivo.Size = new System.Drawing.Size(15, 14);
            this.ckAICInfoExtraArquivo.TabIndex = 21;
            this.ckAICInfoExtraArquivo.UseVisualStyleBackColor = true;
            this.ckAICInfoExtraArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
            // 
            // ckPermiteItemDuplicado
            // 
            this.ckPermiteItemDuplicado.AutoSize = true;
            this.ckPermiteItemDuplicado.ControleNavegacao = null;
            this.ckPermiteItemDuplicado.Location = new System.Drawing.Point(7, 323);
            this.ckPermiteItemDuplicado.Name = "ckPermiteItemDuplicado";
            this.ckPermiteItemDuplicado.Size = new System.Drawing.Size(354, 17);
            this.ckPermiteItemDuplicado.TabIndex = 2;
            this.ckPermiteItemDuplicado.Tag = "1130";
            this.ckPermiteItemDuplicado.Text = "Permite a importação de itens duplicados em vários departamentosXX";
            this.ckPermiteItemDuplicado.UseVisualStyleBackColor = true;
            // 
            // ckSalvarAssociacaoManual
            // 
            this.ckSalvarAssociacaoManual.AutoSize = true;
            this.ckSalvarAssociacaoManual.ControleNavegacao = null;
            this.ckSalvarAssociacaoManual.Location = new System.Drawing.Point(7, 341);
            this.ckSalvarAssociacaoManual.Name = "ckSalvarAssociacaoManual";
            this.ckSalvarAssociacaoManual.Size = new System.Drawing.Size(251, 17);
            this.ckSalvarAssociacaoManual.TabIndex = 4;
            this.ckSalvarAssociacaoManual.Tag = "1132";
            this.ckSalvarAssociacaoManual.Text = "Manter associações realizadas manualmenteXX";
            this.ckSalvarAssociacaoManual.UseVisualStyleBackColor = true;
            // 
            // pPlanoFundo
            // 
            this.pPlanoFundo.Controls.Add(this.pbPlanoFundo);
            this.pPlanoFundo.Controls.Add(this.gbApresentacaoPlanoFundo);
            this.pPlanoFundo.Controls.Add(this.btnPlanoFundo);
            this.pPlanoFundo.Controls.Add(this.lbPlanoFundo);
            this.pPlanoFundo.Controls.Add(this.txtCaminhoPlanoFundo);
            this.pPlanoFundo.Controls.Add(this.ckUtilizaPlanoFundo);
            this.pPlanoFundo.Location = new System.Drawing.Point(4, 61);
            this.pPlanoFundo.Name = "pPlanoFundo";
            this.pPlanoFundo.Size = new System.Drawing.Size(568, 317);
            this.pPlanoFundo.TabIndex = 5;
            this.pPlanoFundo.Tag = "1006";
            this.pPlanoFundo.Text = "Plano de FundoXX";
            this.pPlanoFundo.UseVisualStyleBackColor = true;
            // 
            // pbPlanoFundo
            // 
            this.pbPlanoFundo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPlanoFundo.Location = new System.Drawing.Point(10, 126);
            this.pbPlanoFundo.Name = "pbPlanoFundo";
            this.pbPlanoFundo.Size = new System.Drawing.Size(544, 325);
            this.pbPlanoFundo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPlanoFundo.TabIndex = 5;
            this.pbPlanoFundo.TabStop = false;
            // 
            // gbApresentacaoPlanoFundo
            // 
            this.gbApresentacaoPlanoFundo.Controls.Add(this.rbPlanoFundoAmpliado);
            this.gbApresentacaoPlanoFundo.Controls.Add(this.rbPlanoFundoCentralizado);
            this.gbApresentacaoPlanoFundo.Enabled = false;
            this.gbApresentacaoPlanoFundo.Location = new System.Drawing.Point(10, 83);
            this.gbApresentacaoPlanoFundo.Name = "gbApresentacaoPlanoFundo";
            this.gbApresentacaoPlanoFundo.Size = new System.Drawing.Size(543, 37);
            this.gbApresentacaoPlanoFundo.TabIndex = 4;
            this.gbApresentacaoPlanoFundo.TabStop = false;
            this.gbApresentacaoPlanoFundo.Tag = "1136";
            this.gbApresentacaoPlanoFundo.Text = "ApresentaçãoXX";
            // 
            // rbPlanoFundoAmpliado
            // 
            this.rbPlanoFundoAmpliado.AutoSize = true;
            this.rbPlanoFundoAmpliado.ControleNavegacao = null;
            this.rbPlanoFundoAmpliado.Location = new System.Drawing.Point(334, 15);
            this.rbPlanoFundoAmpliado.Name = "rbPlanoFundoAmpliado";
            this.rbPlanoFundoAmpliado.Size = new System.Drawing.Size(82, 17);
            this.rbPlanoFundoAmpliado.TabIndex = 6;
            this.rbPlanoFundoAmpliado.TabStop = true;
            this.rbPlanoFundoAmpliado.Tag = "1138";
            this.rbPlanoFundoAmpliado.Text = "AmpliadoXX";
            this.rbPlanoFundoAmpliado.UseVisualStyleBackColor = true;
            // 
            // rbPlanoFundoCentralizado
            // 
            this.rbPlanoFundoCentralizado.AutoSize = true;
            this.rbPlanoFundoCentralizado.Checked = true;
            this.rbPlanoFundoCentralizado.ControleNavegacao = null;
            this.rbPlanoFundoCentralizado.Location = new System.Drawing.Point(141, 15);
            this.rbPlanoFundoCentralizado.Name = "rbPlanoFundoCentralizado";
            this.rbPlanoFundoCentralizado.Size = new System.Drawing.Size(97, 17);
            this.rbPlanoFundoCentralizado.TabIndex = 5;
            this.rbPlanoFundoCentralizado.TabStop = true;
            this.rbPlanoFundoCentralizado.Tag = "1137";
            this.rbPlanoFundoCentralizado.Text = "CentralizadoXX";
            this.rbPlanoFundoCentralizado.UseVisualStyleBackColor = true;
            // 
            // btnPlanoFundo
            // 
            this.btnPlanoFundo.Enabled = false;
            this.btnPlanoFundo.Location = new System.Drawing.Point(526, 57);
            this.btnPlanoFundo.Name = "btnPlanoFundo";
            this.btnPlanoFundo.Size = new System.Drawing.Size(26, 20);
            this.btnPlanoFundo.TabIndex = 3;
            this.btnPlanoFundo.Text = "...";
            this.btnPlanoFundo.UseVisualStyleBackColor = true;
            this.btnPlanoFundo.Click += new System.EventHandler(this.btnPlanoFundo_Click);
            // 
            // lbPlanoFundo
            // 
            this.lbPlanoFundo.AutoSize = true;
            this.lbPlanoFundo.Location = new System.Drawing.Point(7, 41);
            this.lbPlanoFundo.Name = "lbPlanoFundo";
            this.lbPlanoFundo.Size = new System.Drawing.Size(93, 13);
            this.lbPlanoFundo.TabIndex = 1;
            this.lbPlanoFundo.Tag = "1135";
            this.lbPlanoFundo.Text = "Plano de fundoXX";
            // 
            // txtCaminhoPlanoFundo
            // 
            this.txtCaminhoPlanoFundo.ControleNavegacao = null;
            this.txtCaminhoPlanoFundo.Enabled = false;
            this.txtCaminhoPlanoFundo.ExpressaoRegular = "";
            this.txtCaminhoPlanoFundo.Location = new System.Drawing.Point(10, 57);
            this.txtCaminhoPlanoFundo.MaxLength = 0;
            this.txtCaminhoPlanoFundo.Name = "txtCaminhoPlanoFundo";
            this.txtCaminhoPlanoFundo.Obrigatorio = false;
            this.txtCaminhoPlanoFundo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtCaminhoPlanoFundo.ProvedorValidacao = null;
            this.txtCaminhoPlanoFundo.ReadOnly = true;
            this.txtCaminhoPlanoFundo.Size = new System.Drawing.Size(486, 20);
            this.txtCaminhoPlanoFundo.TabIndex = 2;
            this.txtCaminhoPlanoFundo.TagErro = 0;
            this.txtCaminhoPlanoFundo.ValidaEmTempoDeDigitacao = true;
            this.txtCaminhoPlanoFundo.TextChanged += new System.EventHandler(this.txtCaminhoPlanoFundo_TextChanged);
            // 
            // ckUtilizaPlanoFundo
            // 
            this.ckUtilizaPlanoFundo.AutoSize = true;
            this.ckUtilizaPlanoFundo.ControleNavegacao = null;
            this.ckUtilizaPlanoFundo.Location = new System.Drawing.Point(10, 15);
            this.ckUtilizaPlanoFundo.Name = "ckUtilizaPlanoFundo";
            this.ckUtilizaPlanoFundo.Size = new System.Drawing.Size(142, 17);
            this.ckUtilizaPlanoFundo.TabIndex = 0;
            this.ckUtilizaPlanoFundo.Tag = "1134";
            this.ckUtilizaPlanoFundo.Text = "Utiliza plano de fundoXX";
            this.ckUtilizaPlanoFundo.UseVisualStyleBackColor = true;
            this.ckUtilizaPlanoFundo.CheckedChanged += new System.EventHandler(this.ckUtilizaPlanoFundo_CheckedChanged);
            // 
            // pControleOperadores
            // 
            this.pControleOperadores.Controls.Add(this.ckLoginViaLeitor);
            this.pControleOperadores.Controls.Add(this.grpOperadores);
            this.pControleOperadores.Location = new System.Drawing.Point(4, 61);
            this.pControleOperadores.Name = "pControleOperadores";
            this.pControleOperadores.Padding = new System.Windows.Forms.Padding(3);
            this.pControleOperadores.Size = new System.Drawing.Size(568, 317);
            this.pControleOperadores.TabIndex = 6;
            this.pControleOperadores.Tag = "1531";
            this.pControleOperadores.Text = "Gerenciamento de OperadoresXX";
            this.pControleOperadores.UseVisualStyleBackColor = true;
            // 
            // ckLoginViaLeitor
            // 
            this.ckLoginViaLeitor.AutoSize = true;
            this.ckLoginViaLeitor.ControleNavegacao = null;
            this.ckLoginViaLeitor.Location = new System.Drawing.Point(22, 308);
            this.ckLoginViaLeitor.Name = "ckLoginViaLeitor";
            this.ckLoginViaLeitor.Size = new System.Drawing.Size(351, 17);
            this.ckLoginViaLeitor.TabIndex = 6;
            this.ckLoginViaLeitor.Tag = "1246";
            this.ckLoginViaLeitor.Text = "Login do operador controlado via leitor de código de barras/RFID XX";
            this.ckLoginViaLeitor.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ckLoginViaLeitor.UseVisualStyleBackColor = true;
            // 
            // grpOperadores
            // 
            this.grpOperadores.Controls.Add(this.rb_NCO_GerencOP_OFFLine);
            this.grpOperadores.Controls.Add(this.rb_NCO_ModoAuditoriaBalOffLine);
            this.grpOperadores.Controls.Add(this.lbSenhaContingencia);
            this.grpOperadores.Controls.Add(this.rb_NCO_Desligado);
            this.grpOperadores.Controls.Add(this.label1);
            this.grpOperadores.Controls.Add(this.ckSenhaContingencia);
            this.grpOperadores.Controls.Add(this.rb_NCO_ModoAuditoria);
            this.grpOperadores.Controls.Add(this.rb_NCO_GerencOP);
            this.grpOperadores.Location = new System.Drawing.Point(8, 11);
            this.grpOperadores.Name = "grpOperadores";
            this.grpOperadores.Size = new System.Drawing.Size(554, 275);
            this.grpOperadores.TabIndex = 5;
            this.grpOperadores.TabStop = false;
            this.grpOperadores.Tag = "1532";
            this.grpOperadores.Text = "Nível de controle de operadores:XX";
            // 
            // rb_NCO_GerencOP_OFFLine
            // 
            this.rb_NCO_GerencOP_OFFLine.AutoSize = true;
            this.rb_NCO_GerencOP_OFFLine.ControleNavegacao = null;
            this.rb_NCO_GerencOP_OFFLine.Location = new System.Drawing.Point(15, 241);
            this.rb_NCO_GerencOP_OFFLine.Name = "rb_NCO_GerencOP_OFFLine";
            this.rb_NCO_GerencOP_OFFLine.Size = new System.Drawing.Size(218, 17);
            this.rb_NCO_GerencOP_OFFLine.TabIndex = 7;
            this.rb_NCO_GerencOP_OFFLine.TabStop = true;
            this.rb_NCO_GerencOP_OFFLine.Tag = "1559";
            this.rb_NCO_GerencOP_OFFLine.Text = "Gerenciamento de Operadores off lineXX";
            this.rb_NCO_GerencOP_OFFLine.UseVisualStyleBackColor = true;
            // 
            // rb_NCO_ModoAuditoriaBalOffLine
            // 
            this.rb_NCO_ModoAuditoriaBalOffLine.AutoSize = true;
            this.rb_NCO_ModoAuditoriaBalOffLine.ControleNavegacao = null;
            this.rb_NCO_ModoAuditoriaBalOffLine.Location = new System.Drawing.Point(15, 205);
            this.rb_NCO_ModoAuditoriaBalOffLine.Name = "rb_NCO_ModoAuditoriaBalOffLine";
            this.rb_NCO_ModoAuditoriaBalOffLine.Size = new System.Drawing.Size(192, 17);
            this.rb_NCO_ModoAuditoriaBalOffLine.TabIndex = 6;
            this.rb_NCO_ModoAuditoriaBalOffLine.TabStop = true;
            this.rb_NCO_ModoAuditoriaBalOffLine.Tag = "1553";
            this.rb_NCO_ModoAuditoriaBalOffLine.Text = "Modo Auditoria Balança Off-LineXX";
            this.rb_NCO_ModoAuditoriaBalOffLine.UseVisualStyleBackColor = true;
            this.rb_NCO_ModoAuditoriaBalOffLine.CheckedChanged += new System.EventHandler(this.rb_NCO_Desligado_CheckedChanged);
            // 
            // lbSenhaContingencia
            // 
            this.lbSenhaContingencia.Location = new System.Drawing.Point(52, 162);
            this.lbSenhaContingencia.Name = "lbSenhaContingencia";
            this.lbSenhaContingencia.Size = new System.Drawing.Size(418, 41);
            this.lbSenhaContingencia.TabIndex = 5;
            this.lbSenhaContingencia.Tag = "1538";
            this.lbSenhaContingencia.Text = "Se ativada, permite liberar para operação a Prix 5 Plus até que haja o restabele" +
    "cimento da conexão de rede.XX";
            // 
            // rb_NCO_Desligado
            // 
            this.rb_NCO_Desligado.AutoSize = true;
            this.rb_NCO_Desligado.ControleNavegacao = null;
            this.rb_NCO_Desligado.Location = new System.Drawing.Point(15, 19);
            this.rb_NCO_Desligado.Name = "rb_NCO_Desligado";
            this.rb_NCO_Desligado.Size = new System.Drawing.Size(86, 17);
            this.rb_NCO_Desligado.TabIndex = 0;
            this.rb_NCO_Desligado.TabStop = true;
            this.rb_NCO_Desligado.Tag = "1533";
            this.rb_NCO_Desligado.Text = "DesligadoXX";
            this.rb_NCO_Desligado.UseVisualStyleBackColor = true;
            this.rb_NCO_Desligado.CheckedChanged += new System.EventHandler(this.rb_NCO_Desligado_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 109);
            this.label1.MaximumSize = new System.Drawing.Size(480, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(435, 26);
            this.label1.TabIndex = 4;
            this.label1.Tag = "1536";
            this.label1.Text = "Se ativado, serão solicitados Login e Senha de operação individual para acesso a" +
    " balança\r\nPrix5 Plus e os registros de transações por operadores serão armazena" +
    "dos no MGV7.XX\r\n";
            // 
            // ckSenhaContingencia
            // 
            this.ckSenhaContingencia.AutoSize = true;
            this.ckSenhaContingencia.ControleNavegacao = null;
            this.ckSenhaContingencia.Location = new System.Drawing.Point(34, 145);
            this.ckSenhaContingencia.Name = "ckSenhaContingencia";
            this.ckSenhaContingencia.Size = new System.Drawing.Size(151, 17);
            this.ckSenhaContingencia.TabIndex = 1;
            this.ckSenhaContingencia.Tag = "1537";
            this.ckSenhaContingencia.Text = "Senha de ContingênciaXX";
            this.ckSenhaContingencia.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ckSenhaContingencia.UseVisualStyleBackColor = true;
            // 
            // rb_NCO_ModoAuditoria
            // 
            this.rb_NCO_ModoAuditoria.AutoSize = true;
            this.rb_NCO_ModoAuditoria.ControleNavegacao = null;
            this.rb_NCO_ModoAuditoria.Location = new System.Drawing.Point(15, 89);
            this.rb_NCO_ModoAuditoria.Name = "rb_NCO_ModoAuditoria";
            this.rb_NCO_ModoAuditoria.Size = new System.Drawing.Size(110, 17);
            this.rb_NCO_ModoAuditoria.TabIndex = 3;
            this.rb_NCO_ModoAuditoria.TabStop = true;
            this.rb_NCO_ModoAuditoria.Tag = "1535";
            this.rb_NCO_ModoAuditoria.Text = "Modo AuditoriaXX";
            this.rb_NCO_ModoAuditoria.UseVisualStyleBackColor = true;
            this.rb_NCO_ModoAuditoria.CheckedChanged += new System.EventHandler(this.rb_NCO_Desligado_CheckedChanged);
            // 
            // rb_NCO_GerencOP
            // 
            this.rb_NCO_GerencOP.AutoSize = true;
            this.rb_NCO_GerencOP.ControleNavegacao = null;
            this.rb_NCO_GerencOP.Location = new System.Drawing.Point(15, 54);
            this.rb_NCO_GerencOP.Name = "rb_NCO_GerencOP";
            this.rb_NCO_GerencOP.Size = new System.Drawing.Size(184, 17);
            this.rb_NCO_GerencOP.TabIndex = 2;
            this.rb_NCO_GerencOP.TabStop = true;
            this.rb_NCO_GerencOP.Tag = "1534";
            this.rb_NCO_GerencOP.Text = "Gerenciamento de OperadoresXX";
            this.rb_NCO_GerencOP.UseVisualStyleBackColor = true;
            this.rb_NCO_GerencOP.CheckedChanged += new System.EventHandler(this.rb_NCO_Desligado_CheckedChanged);
            // 
            // pControleValidade
            // 
            this.pControleValidade.Controls.Add(this.ucCfgControleValidade1);
            this.pControleValidade.Location = new System.Drawing.Point(4, 61);
            this.pControleValidade.Name = "pControleValidade";
            this.pControleValidade.Padding = new System.Windows.Forms.Padding(3);
            this.pControleValidade.Size = new System.Drawing.Size(568, 317);
            this.pControleValidade.TabIndex = 7;
            this.pControleValidade.Tag = "1190";
            this.pControleValidade.Text = "Controle de ValidadeXX";
            this.pControleValidade.UseVisualStyleBackColor = true;
            // 
            // ucCfgControleValidade1
            // 
            this.ucCfgControleValidade1.configuracaoTO = null;
            this.ucCfgControleValidade1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCfgControleValidade1.Location = new System.Drawing.Point(3, 3);
            this.ucCfgControleValidade1.Margin = new System.Windows.Forms.Padding(5);
            this.ucCfgControleValidade1.Name = "ucCfgControleValidade1";
            this.ucCfgControleValidade1.Size = new System.Drawing.Size(562, 311);
            this.ucCfgControleValidade1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ckUtilizaEspacoEntrePesoEUnidade);
            this.tabPage1.Controls.Add(this.grbCfg);
            this.tabPage1.Controls.Add(this.grbDados);
            this.tabPage1.Location = new System.Drawing.Point(4, 61);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(568, 613);
            this.tabPage1.TabIndex = 8;
            this.tabPage1.Tag = "1248";
            this.tabPage1.Text = "Configuração de EtiquetasXX";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ckUtilizaEspacoEntrePesoEUnidade
            // 
            this.ckUtilizaEspacoEntrePesoEUnidade.AutoSize = true;
            this.ckUtilizaEspacoEntrePesoEUnidade.ControleNavegacao = null;
            this.ckUtilizaEspacoEntrePesoEUnidade.Location = new System.Drawing.Point(10, 10);
            this.ckUtilizaEspacoEntrePesoEUnidade.Name = "ckUtilizaEspacoEntrePesoEUnidade";
            this.ckUtilizaEspacoEntrePesoEUnidade.Size = new System.Drawing.Size(326, 17);
            this.ckUtilizaEspacoEntrePesoEUnidade.TabIndex = 9;
            this.ckUtilizaEspacoEntrePesoEUnidade.Tag = "2002471";
            this.ckUtilizaEspacoEntrePesoEUnidade.Text = "Adiciona espaço entre valores de peso e unidade de medidaXX";
            this.ckUtilizaEspacoEntrePesoEUnidade.UseVisualStyleBackColor = true;
            // 
            // grbCfg
            // 
            this.grbCfg.Controls.Add(this.ckImprimeEtqMaior);
            this.grbCfg.Controls.Add(this.pnlLegendasEtq);
            this.grbCfg.Controls.Add(this.label4);
            this.grbCfg.Controls.Add(this.cbOpcaoSelecaoEtiqueta);
            this.grbCfg.Location = new System.Drawing.Point(10, 291);
            this.grbCfg.Name = "grbCfg";
            this.grbCfg.Size = new System.Drawing.Size(544, 206);
            this.grbCfg.TabIndex = 3;
            this.grbCfg.TabStop = false;
            this.grbCfg.Tag = "122106";
            this.grbCfg.Text = "Configuração da seleção de etiquetas na operação de pesagemXX";
            // 
            // ckImprimeEtqMaior
            // 
            this.ckImprimeEtqMaior.AutoSize = true;
            this.ckImprimeEtqMaior.ControleNavegacao = null;
            this.ckImprimeEtqMaior.Location = new System.Drawing.Point(9, 181);
            this.ckImprimeEtqMaior.Name = "ckImprimeEtqMaior";
            this.ckImprimeEtqMaior.Size = new System.Drawing.Size(356, 17);
            this.ckImprimeEtqMaior.TabIndex = 8;
            this.ckImprimeEtqMaior.Tag = "1250";
            this.ckImprimeEtqMaior.Text = "Permite imprimir em etiqueta de tamanho maior do que o necessárioXX";
            this.ckImprimeEtqMaior.UseVisualStyleBackColor = true;
            // 
            // pnlLegendasEtq
            // 
            this.pnlLegendasEtq.Controls.Add(this.label18);
            this.pnlLegendasEtq.Controls.Add(this.txtLegEtq3);
            this.pnlLegendasEtq.Controls.Add(this.label12);
            this.pnlLegendasEtq.Controls.Add(this.txtLegEtq2);
            this.pnlLegendasEtq.Controls.Add(this.label5);
            this.pnlLegendasEtq.Controls.Add(this.txtLegEtq1);
            this.pnlLegendasEtq.Location = new System.Drawing.Point(9, 70);
            this.pnlLegendasEtq.Name = "pnlLegendasEtq";
            this.pnlLegendasEtq.Size = new System.Drawing.Size(478, 100);
            this.pnlLegendasEtq.TabIndex = 6;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(-3, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(128, 13);
            this.label18.TabIndex = 6;
            this.label18.Tag = "122110";
            this.label18.Text = "Legenda da etiqueta 3XX";
            // 
            // txtLegEtq3
            // 
            this.txtLegEtq3.ControleNavegacao = null;
            this.txtLegEtq3.ExpressaoRegular = "";
            this.txtLegEtq3.Location = new System.Drawing.Point(125, 71);
            this.txtLegEtq3.MaxLength = 6;
            this.txtLegEtq3.Name = "txtLegEtq3";
            this.txtLegEtq3.Obrigatorio = true;
            this.txtLegEtq3.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtLegEtq3.ProvedorValidacao = null;
            this.txtLegEtq3.Size = new System.Drawing.Size(338, 20);
            this.txtLegEtq3.TabIndex = 7;
            this.txtLegEtq3.TagErro = 0;
            this.txtLegEtq3.ValidaEmTempoDeDigitacao = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(-3, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(128, 13);
            this.label12.TabIndex = 4;
            this.label12.Tag = "122109";
            this.label12.Text = "Legenda da etiqueta 2XX";
            // 
            // txtLegEtq2
            // 
            this.txtLegEtq2.ControleNavegacao = null;
            this.txtLegEtq2.ExpressaoRegular = "";
            this.txtLegEtq2.Location = new System.Drawing.Point(125, 41);
            this.txtLegEtq2.MaxLength = 6;
            this.txtLegEtq2.Name = "txtLegEtq2";
            this.txtLegEtq2.Obrigatorio = true;
            this.txtLegEtq2.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtLegEtq2.ProvedorValidacao = null;
            this.txtLegEtq2.Size = new System.Drawing.Size(338, 20);
            this.txtLegEtq2.TabIndex = 5;
            this.txtLegEtq2.TagErro = 0;
            this.txtLegEtq2.ValidaEmTempoDeDigitacao = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(-3, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 13);
            this.label5.TabIndex = 2;
            this.label5.Tag = "122108";
            this.label5.Text = "Legenda da etiqueta 1XX";
            // 
            // txtLegEtq1
            // 
            this.txtLegEtq1.ControleNavegacao = null;
            this.txtLegEtq1.ExpressaoRegular = "";
            this.txtLegEtq1.Location = new System.Drawing.Point(125, 10);
            this.txtLegEtq1.MaxLength = 6;
            this.txtLegEtq1.Name = "txtLegEtq1";
            this.txtLegEtq1.Obrigatorio = true;
            this.txtLegEtq1.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtLegEtq1.ProvedorValidacao = null;
            this.txtLegEtq1.Size = new System.Drawing.Size(338, 20);
            this.txtLegEtq1.TabIndex = 3;
            this.txtLegEtq1.TagErro = 0;
            this.txtLegEtq1.ValidaEmTempoDeDigitacao = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(293, 13);
            this.label4.TabIndex = 5;
            this.label4.Tag = "122105";
            this.label4.Text = "Opção de seleção de etiquetas na operação de pesagemXX";
            // 
            // cbOpcaoSelecaoEtiqueta
            // 
            this.cbOpcaoSelecaoEtiqueta.ControleNavegacao = null;
            this.cbOpcaoSelecaoEtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpcaoSelecaoEtiqueta.FormattingEnabled = true;
            this.cbOpcaoSelecaoEtiqueta.ItemHeight = 13;
            this.cbOpcaoSelecaoEtiqueta.Location = new System.Drawing.Point(9, 43);
            this.cbOpcaoSelecaoEtiqueta.MaxLength = 30;
            this.cbOpcaoSelecaoEtiqueta.Name = "cbOpcaoSelecaoEtiqueta";
            this.cbOpcaoSelecaoEtiqueta.Obrigatorio = false;
            this.cbOpcaoSelecaoEtiqueta.Size = new System.Drawing.Size(278, 21);
            this.cbOpcaoSelecaoEtiqueta.TabIndex = 4;
            this.cbOpcaoSelecaoEtiqueta.ValidaMesmoInvisivelOuDisable = false;
            this.cbOpcaoSelecaoEtiqueta.SelectedIndexChanged += new System.EventHandler(this.cbOpcaoSelecaoEtiqueta_SelectedIndexChanged);
            // 
            // grbDados
            // 
            this.grbDados.Controls.Add(this.btnPadraoOrdemCamposETQ);
            this.grbDados.Controls.Add(this.btnMoverAbaixo);
            this.grbDados.Controls.Add(this.btnMoverAcima);
            this.grbDados.Controls.Add(this.lbOrdemCamposEtq);
            this.grbDados.Location = new System.Drawing.Point(10, 38);
            this.grbDados.Name = "grbDados";
            this.grbDados.Size = new System.Drawing.Size(544, 242);
            this.grbDados.TabIndex = 2;
            this.grbDados.TabStop = false;
            this.grbDados.Tag = "1249";
            this.grbDados.Text = "Ordenação de Dados FlexíveisXX";
            // 
            // btnPadraoOrdemCamposETQ
            // 
            this.btnPadraoOrdemCamposETQ.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.standard;
            this.btnPadraoOrdemCamposETQ.Location = new System.Drawing.Point(441, 192);
            this.btnPadraoOrdemCamposETQ.Name = "btnPadraoOrdemCamposETQ";
            this.btnPadraoOrdemCamposETQ.Size = new System.Drawing.Size(93, 39);
            this.btnPadraoOrdemCamposETQ.TabIndex = 39;
            this.btnPadraoOrdemCamposETQ.Tag = "1139";
            this.btnPadraoOrdemCamposETQ.Text = "PadrãoXX";
            this.btnPadraoOrdemCamposETQ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPadraoOrdemCamposETQ.UseVisualStyleBackColor = true;
            this.btnPadraoOrdemCamposETQ.Click += new System.EventHandler(this.btnPadraoOrdemCamposETQ_Click);
            // 
            // btnMoverAbaixo
            // 
            this.btnMoverAbaixo.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.arrow_down_sharp_thick;
            this.btnMoverAbaixo.Location = new System.Drawing.Point(441, 134);
            this.btnMoverAbaixo.Name = "btnMoverAbaixo";
            this.btnMoverAbaixo.Size = new System.Drawing.Size(93, 39);
            this.btnMoverAbaixo.TabIndex = 38;
            this.btnMoverAbaixo.Tag = "19088";
            this.btnMoverAbaixo.Text = "Mover AbaixoX";
            this.btnMoverAbaixo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMoverAbaixo.UseVisualStyleBackColor = true;
            this.btnMoverAbaixo.Click += new System.EventHandler(this.btnMoverAbaixo_Click);
            // 
            // btnMoverAcima
            // 
            this.btnMoverAcima.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.arrow_top_sharp_thick;
            this.btnMoverAcima.Location = new System.Drawing.Point(441, 81);
            this.btnMoverAcima.Name = "btnMoverAcima";
            this.btnMoverAcima.Size = new System.Drawing.Size(93, 39);
            this.btnMoverAcima.TabIndex = 37;
            this.btnMoverAcima.Tag = "19087";
            this.btnMoverAcima.Text = "Mover AcimaX";
            this.btnMoverAcima.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMoverAcima.UseVisualStyleBackColor = true;
            this.btnMoverAcima.Click += new System.EventHandler(this.btnMoverAcimaVideo_Click);
            // 
            // lbOrdemCamposEtq
            // 
            this.lbOrdemCamposEtq.FormattingEnabled = true;
            this.lbOrdemCamposEtq.Location = new System.Drawing.Point(6, 19);
            this.lbOrdemCamposEtq.Name = "lbOrdemCamposEtq";
            this.lbOrdemCamposEtq.Size = new System.Drawing.Size(430, 212);
            this.lbOrdemCamposEtq.TabIndex = 0;
            // 
            // tabPageComponentCodigoBarras
            // 
            this.tabPageComponentCodigoBarras.Controls.Add(this.ucCfgTpCodigoBarras);
            this.tabPageComponentCodigoBarras.Location = new System.Drawing.Point(4, 61);
            this.tabPageComponentCodigoBarras.Name = "tabPageComponentCodigoBarras";
            this.tabPageComponentCodigoBarras.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageComponentCodigoBarras.Size = new System.Drawing.Size(568, 613);
            this.tabPageComponentCodigoBarras.TabIndex = 9;
            this.tabPageComponentCodigoBarras.Tag = "37026";
            this.tabPageComponentCodigoBarras.Text = "Configuração de Código de Barras e QrCode";
            this.tabPageComponentCodigoBarras.UseVisualStyleBackColor = true;
            // 
            // ucCfgTpCodigoBarras
            // 
            this.ucCfgTpCodigoBarras.Location = new System.Drawing.Point(-1, 0);
            this.ucCfgTpCodigoBarras.Name = "ucCfgTpCodigoBarras";
            this.ucCfgTpCodigoBarras.Size = new System.Drawing.Size(571, 642);
            this.ucCfgTpCodigoBarras.TabIndex = 28;
            // 
            // imgListaIcones
            // 
            this.imgListaIcones.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListaIcones.ImageStream")));
            this.imgListaIcones.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListaIcones.Images.SetKeyName(0, "warning.png");
            // 
            // btnPadrao
            // 
            this.btnPadrao.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.standard;
            this.btnPadrao.Location = new System.Drawing.Point(7, 41);
            this.btnPadrao.Name = "btnPadrao";
            this.btnPadrao.Size = new System.Drawing.Size(75, 24);
            this.btnPadrao.TabIndex = 1;
            this.btnPadrao.Tag = "1139";
            this.btnPadrao.Text = "PadrãoXX";
            this.btnPadrao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPadrao.UseVisualStyleBackColor = true;
            this.btnPadrao.Click += new System.EventHandler(this.btnPadrao_Click);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // FConfiguracaoAplicacaoNegocio
            // 
            this.FConfiguracaoAplicacaoNegocio.CamposCadastro = "*";
            this.FConfiguracaoAplicacaoNegocio.CamposListaRegistro = "*";
            this.FConfiguracaoAplicacaoNegocio.Chave = "CFG_CODIGO";
            this.FConfiguracaoAplicacaoNegocio.Codigo = "";
            this.FConfiguracaoAplicacaoNegocio.Conexao = null;
            this.FConfiguracaoAplicacaoNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FConfiguracaoAplicacaoNegocio.Filtro = null;
            this.FConfiguracaoAplicacaoNegocio.GroupBy = null;
            this.FConfiguracaoAplicacaoNegocio.IndiceAtual = "";
            this.FConfiguracaoAplicacaoNegocio.Join = null;
            this.FConfiguracaoAplicacaoNegocio.LogErro = null;
            this.FConfiguracaoAplicacaoNegocio.MensagemErroCadastro = null;
            this.FConfiguracaoAplicacaoNegocio.ModoWizard = false;
            this.FConfiguracaoAplicacaoNegocio.NomeCampoSequencial = null;
            this.FConfiguracaoAplicacaoNegocio.NovoRegistro = false;
            this.FConfiguracaoAplicacaoNegocio.Ordem = "CFG_CODIGO";
            this.FConfiguracaoAplicacaoNegocio.RealizaAuditoria = false;
            this.FConfiguracaoAplicacaoNegocio.SalvarEmLote = false;
            this.FConfiguracaoAplicacaoNegocio.StringConexao = null;
            this.FConfiguracaoAplicacaoNegocio.Tabela = "tbConfiguracao";
            this.FConfiguracaoAplicacaoNegocio.TabelaModoSupervisao = "";
            this.FConfiguracaoAplicacaoNegocio.TabelaRegistrosEmLote = null;
            this.FConfiguracaoAplicacaoNegocio.TrabalharDesconectado = true;
            this.FConfiguracaoAplicacaoNegocio.Transaction = null;
            this.FConfiguracaoAplicacaoNegocio.UltimaExcecao = null;
            this.FConfiguracaoAplicacaoNegocio.UtilizaSP = false;
            this.FConfiguracaoAplicacaoNegocio.ValorCampoSequencial = 0;
            this.FConfiguracaoAplicacaoNegocio.onAposAlterar += new System.EventHandler(this.FConfiguracaoAplicacaoNegocio_onAposAlterar);
            this.FConfiguracaoAplicacaoNegocio.OnCadastroVazio += new System.EventHandler(this.configuracaoAplicacaoNegocio_OnCadastroVazio);
            this.FConfiguracaoAplicacaoNegocio.OnDadoAtualizado += new System.EventHandler(this.configuracaoAplicacaoNegocio_OnDadoAtualizado);
            this.FConfiguracaoAplicacaoNegocio.OnErroCadastro += new System.EventHandler(this.configuracaoAplicacaoNegocio_OnErroCadastro);
            this.FConfiguracaoAplicacaoNegocio.OnErroConexao += new System.EventHandler(this.configuracaoAplicacaoNegocio_OnErroConexao);
            // 
            // toolTipConfiguracaoSugerida
            // 
            this.toolTipConfiguracaoSugerida.AutomaticDelay = 100;
            this.toolTipConfiguracaoSugerida.AutoPopDelay = 30000;
            this.toolTipConfiguracaoSugerida.InitialDelay = 100;
            this.toolTipConfiguracaoSugerida.IsBalloon = true;
            this.toolTipConfiguracaoSugerida.ReshowDelay = 20;
            this.toolTipConfiguracaoSugerida.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // frCadConfigurarAplicacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 678);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frCadConfigurarAplicacao";
            this.Tag = "1000";
            this.Text = "Configurar AplicaçãoXX";
            this.OnSalvar += new System.EventHandler(this.frCadConfigurarAplicacao_OnSalvar);
            this.OnFechar += new System.EventHandler(this.frCadConfigurarAplicacao_OnFechar);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frCadConfigurarAplicacao_FormClosed);
            this.Load += new System.EventHandler(this.frCadConfigurarAplicacao_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.tcCtrlConfigAplicacao.ResumeLayout(false);
            this.pArquivosTexto.ResumeLayout(false);
            this.gbManutencaoArquivoTexto.ResumeLayout(false);
            this.pnlHeaderMA1.ResumeLayout(false);
            this.pnlHeaderMA1.PerformLayout();
            this.flpMArquivos.ResumeLayout(false);
            this.pMADepto.ResumeLayout(false);
            this.pMADepto.PerformLayout();
            this.pMABalanca.ResumeLayout(false);
            this.pMABalanca.PerformLayout();
            this.pMAItem.ResumeLayout(false);
            this.pMAItem.PerformLayout();
            this.pMAInfExtra.ResumeLayout(false);
            this.pMAInfExtra.PerformLayout();
            this.pMAInfNutri.ResumeLayout(false);
            this.pMAInfNutri.PerformLayout();
            this.pMAFornecedor.ResumeLayout(false);
            this.pMAFornecedor.PerformLayout();
            this.pMATara.ResumeLayout(false);
            this.pMATara.PerformLayout();
            this.pMAGlaciamento.ResumeLayout(false);
            this.pMAGlaciamento.PerformLayout();
            this.pMAFracionador.ResumeLayout(false);
            this.pMAFracionador.PerformLayout();
            this.pMAConservacao.ResumeLayout(false);
            this.pMAConservacao.PerformLayout();
            this.pMACE1.ResumeLayout(false);
            this.pMACE1.PerformLayout();
            this.pMACE2.ResumeLayout(false);
            this.pMACE2.PerformLayout();
            this.pMATeclado.ResumeLayout(false);
            this.pMATeclado.PerformLayout();
            this.pMAMensagem.ResumeLayout(false);
            this.pMAMensagem.PerformLayout();
            this.pMATextoGenerico.ResumeLayout(false);
            this.pMATextoGenerico.PerformLayout();
            this.pMAOperadores.ResumeLayout(false);
            this.pMAOperadores.PerformLayout();
            this.pMACE3.ResumeLayout(false);
            this.pMACE3.PerformLayout();
            this.pMACE4.ResumeLayout(false);
            this.pMACE4.PerformLayout();
            this.pMAMidia.ResumeLayout(false);
            this.pMAMidia.PerformLayout();
            this.pnlHeaderMA2.ResumeLayout(false);
            this.pnlHeaderMA2.PerformLayout();
            this.gbPastasImportacao.ResumeLayout(false);
            this.gbPastasImportacao.PerformLayout();
            this.gbPadroesArquivo.ResumeLayout(false);
            this.gbPadroesArquivo.PerformLayout();
            this.gbCentralizaTexto.ResumeLayout(false);
            this.pCentraliza.ResumeLayout(false);
            this.pCentraliza.PerformLayout();
            this.pCargaAutomatica.ResumeLayout(false);
            this.groupBoxControleAgrupamentoCarga.ResumeLayout(false);
            this.groupBoxControleAgrupamentoCarga.PerformLayout();
            this.pEscolhaManual.ResumeLayout(false);
            this.pCAMMidias.ResumeLayout(false);
            this.pCAMMidias.PerformLayout();
            this.pCAMImagem.ResumeLayout(false);
            this.pCAMImagem.PerformLayout();
            this.pCAMLimparImagem.ResumeLayout(false);
            this.pCAMLimparImagem.PerformLayout();
            this.pCAMCampoExtra4.ResumeLayout(false);
            this.pCAMCampoExtra4.PerformLayout();
            this.pCAMCampoExtra3.ResumeLayout(false);
            this.pCAMCampoExtra3.PerformLayout();
            this.pCAMCampoExtra2.ResumeLayout(false);
            this.pCAMCampoExtra2.PerformLayout();
            this.pCAMCampoExtra1.ResumeLayout(false);
            this.pCAMCampoExtra1.PerformLayout();
            this.pCAMConservacao.ResumeLayout(false);
            this.pCAMConservacao.PerformLayout();
            this.pCAMInfoNutricional.ResumeLayout(false);
            this.pCAMInfoNutricional.PerformLayout();
            this.pCAMInfoExtra.ResumeLayout(false);
            this.pCAMInfoExtra.PerformLayout();
            this.pCAMTeclado.ResumeLayout(false);
            this.pCAMTeclado.PerformLayout();
            this.pCAMMensagem.ResumeLayout(false);
            this.pCAMMensagem.PerformLayout();
            this.pCAMTextoGenerico.ResumeLayout(false);
            this.pCAMTextoGenerico.PerformLayout();
            this.pCAMFracionador.ResumeLayout(false);
            this.pCAMFracionador.PerformLayout();
            this.pCAMTara.ResumeLayout(false);
            this.pCAMTara.PerformLayout();
            this.pCAMFornecedor.ResumeLayout(false);
            this.pCAMFornecedor.PerformLayout();
            this.pCAMItem.ResumeLayout(false);
            this.pCAMItem.PerformLayout();
            this.pCAMConfiguracao.ResumeLayout(false);
            this.pCAMConfiguracao.PerformLayout();
            this.pCAManual.ResumeLayout(false);
            this.pCAManual.PerformLayout();
            this.gbTipoTransCargaAutomatica.ResumeLayout(false);
            this.gbTipoTransCargaAutomatica.PerformLayout();
            this.pLoja.ResumeLayout(false);
            this.gbItensGlaciados.ResumeLayout(false);
            this.gbItensGlaciados.PerformLayout();
            this.grpPastaLogAlnolor.ResumeLayout(false);
            this.grpPastaLogAlnolor.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbLojaGeral.ResumeLayout(false);
            this.gbLojaGeral.PerformLayout();
            this.gbInformacaoCliente.ResumeLayout(false);
            this.gbInformacaoCliente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogotipo)).EndInit();
            this.pCargaRemota.ResumeLayout(false);
            this.pCargaRemota.PerformLayout();
            this.gbOpcoesComunicacao.ResumeLayout(false);
            this.gbOpcoesComunicacao.PerformLayout();
            this.gbOpcoesCargaRemota.ResumeLayout(false);
            this.gbOpcoesCargaRemota.PerformLayout();
            this.gbAgendamentoCR.ResumeLayout(false);
            this.gbAgendamentoCR.PerformLayout();
            this.pOpcoesCadastro.ResumeLayout(false);
            this.pOpcoesCadastro.PerformLayout();
            this.gbConfiguracoesInformacaoNutricional.ResumeLayout(false);
            this.gbConfiguracoesInformacaoNutricional.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenciaRDC429Sodio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenciaRDC429GorduraSaturadas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferenciaRDC429Acucar.Properties)).EndInit();
            this.gbCamposIgnorarImp.ResumeLayout(false);
            this.gbAtualizacaoInformacaoCadastrtal.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.flpAtualizacaoInformacaoCadastral.ResumeLayout(false);
            this.pICItem.ResumeLayout(false);
            this.pICItem.PerformLayout();
            this.pICDescricao.ResumeLayout(false);
            this.pICDescricao.PerformLayout();
            this.pICPReco.ResumeLayout(false);
            this.pICPReco.PerformLayout();
            this.pICPrecoPromo.ResumeLayout(false);
            this.pICPrecoPromo.PerformLayout();
            this.pICDiasValidade.ResumeLayout(false);
            this.pICDiasValidade.PerformLayout();
            this.pICTipoVenda.ResumeLayout(false);
            this.pICTipoVenda.PerformLayout();
            this.pICImpDadas.ResumeLayout(false);
            this.pICImpDadas.PerformLayout();
            this.pICFornecedor.ResumeLayout(false);
            this.pICFornecedor.PerformLayout();
            this.pICImagem.ResumeLayout(false);
            this.pICImagem.PerformLayout();
            this.pICSom.ResumeLayout(false);
            this.pICSom.PerformLayout();
            this.pICFracionador.ResumeLayout(false);
            this.pICFracionador.PerformLayout();
            this.pICCE1.ResumeLayout(false);
            this.pICCE1.PerformLayout();
            this.pICConservacao.ResumeLayout(false);
            this.pICConservacao.PerformLayout();
            this.pICCE2.ResumeLayout(false);
            this.pICCE2.PerformLayout();
            this.pICTara.ResumeLayout(false);
            this.pICTara.PerformLayout();
            this.pICCE3.ResumeLayout(false);
            this.pICCE3.PerformLayout();
            this.pICDepto.ResumeLayout(false);
            this.pICDepto.PerformLayout();
            this.pICCE4.ResumeLayout(false);
            this.pICCE4.PerformLayout();
            this.pICInfoNutricional.ResumeLayout(false);
            this.pICInfoNutricional.PerformLayout();
            this.pICGlaciamento.ResumeLayout(false);
            this.pICGlaciamento.PerformLayout();
            this.pICOperador.ResumeLayout(false);
            this.pICOperador.PerformLayout();
            this.pICLote.ResumeLayout(false);
            this.pICLote.PerformLayout();
            this.pICCMidias.ResumeLayout(false);
            this.pICCMidias.PerformLayout();
            this.pICInfExtra.ResumeLayout(false);
            this.pICInfExtra.PerformLayout();
            this.pPlanoFundo.ResumeLayout(false);
            this.pPlanoFundo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlanoFundo)).EndInit();
            this.gbApresentacaoPlanoFundo.ResumeLayout(false);
            this.gbApresentacaoPlanoFundo.PerformLayout();
            this.pControleOperadores.ResumeLayout(false);
            this.pControleOperadores.PerformLayout();
            this.grpOperadores.ResumeLayout(false);
            this.grpOperadores.PerformLayout();
            this.pControleValidade.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.grbCfg.ResumeLayout(false);
            this.grbCfg.PerformLayout();
            this.pnlLegendasEtq.ResumeLayout(false);
            this.pnlLegendasEtq.PerformLayout();
            this.grbDados.ResumeLayout(false);
            this.tabPageComponentCodigoBarras.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore 1591
