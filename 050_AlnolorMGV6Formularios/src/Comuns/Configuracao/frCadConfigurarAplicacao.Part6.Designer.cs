using System;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    using System;
    using System.Windows.Forms;
    using Alnolor.MGV6.Formularios.Base;

    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Schedule time boxes use an HH:MM mask; the regex caps hours at 23.
        /// </summary>
        private void InitializeComponentPart6() {
            txtAgendamento2CRInicio.InsertKeyMode = InsertKeyMode.Overwrite;
            txtAgendamento2CRInicio.Location = new System.Drawing.Point(124, 85);
            txtAgendamento2CRInicio.Margin = new Padding(4, 4, 4, 4);
            txtAgendamento2CRInicio.Mask = "00:00";
            txtAgendamento2CRInicio.Name = "txtAgendamento2CRInicio";
            txtAgendamento2CRInicio.Obrigatorio = true;
            txtAgendamento2CRInicio.Preset = Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            txtAgendamento2CRInicio.ProvedorValidacao = null;
            txtAgendamento2CRInicio.Size = new System.Drawing.Size(52, 22);
            txtAgendamento2CRInicio.TabIndex = 42;
            txtAgendamento2CRInicio.TagErro = 0;
            txtAgendamento2CRInicio.TextAlign = HorizontalAlignment.Right;
            txtAgendamento2CRInicio.ValidaEmTempoDeDigitacao = true;

            // 
            // txtAgendamento1CRTermino
            // 
            txtAgendamento1CRTermino.ControleNavegacao = null;
            txtAgendamento1CRTermino.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            txtAgendamento1CRTermino.InsertKeyMode = InsertKeyMode.Overwrite;
            txtAgendamento1CRTermino.Location = new System.Drawing.Point(224, 52);
            txtAgendamento1CRTermino.Margin = new Padding(4, 4, 4, 4);
            txtAgendamento1CRTermino.Mask = "00:00";
            txtAgendamento1CRTermino.Name = "txtAgendamento1CRTermino";
            txtAgendamento1CRTermino.Obrigatorio = true;
            txtAgendamento1CRTermino.Preset = Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            txtAgendamento1CRTermino.ProvedorValidacao = null;
            txtAgendamento1CRTermino.Size = new System.Drawing.Size(52, 22);
            txtAgendamento1CRTermino.TabIndex = 41;
            txtAgendamento1CRTermino.TagErro = 0;
            txtAgendamento1CRTermino.TextAlign = HorizontalAlignment.Right;
            txtAgendamento1CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento1CRInicio
            // 
            txtAgendamento1CRInicio.ControleNavegacao = null;
            txtAgendamento1CRInicio.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            txtAgendamento1CRInicio.InsertKeyMode = InsertKeyMode.Overwrite;
            txtAgendamento1CRInicio.Location = new System.Drawing.Point(124, 52);
            txtAgendamento1CRInicio.Margin = new Padding(4, 4, 4, 4);
            txtAgendamento1CRInicio.Mask = "00:00";
            txtAgendamento1CRInicio.Name = "txtAgendamento1CRInicio";
            txtAgendamento1CRInicio.Obrigatorio = true;
            txtAgendamento1CRInicio.Preset = Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            txtAgendamento1CRInicio.ProvedorValidacao = null;
            txtAgendamento1CRInicio.Size = new System.Drawing.Size(52, 22);
            txtAgendamento1CRInicio.TabIndex = 40;
            txtAgendamento1CRInicio.TagErro = 0;
            txtAgendamento1CRInicio.TextAlign = HorizontalAlignment.Right;
            txtAgendamento1CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // ckAgendamento8CR
            // 
            ckAgendamento8CR.AutoSize = true;
            ckAgendamento8CR.ControleNavegacao = null;
            ckAgendamento8CR.Location = new System.Drawing.Point(344, 118);
            ckAgendamento8CR.Margin = new Padding(4, 4, 4, 4);
            ckAgendamento8CR.Name = "ckAgendamento8CR";
            ckAgendamento8CR.Size = new System.Drawing.Size(103, 21);
            ckAgendamento8CR.TabIndex = 32;
            ckAgendamento8CR.Tag = "1098";
            ckAgendamento8CR.Text = "8ª CargaXX";
            ckAgendamento8CR.UseVisualStyleBackColor = true;
            ckAgendamento8CR.CheckedChanged += new EventHandler(ckAgendamento8CR_CheckedChanged);
            // 
            // ckAgendamento7CR
            // 
            ckAgendamento7CR.AutoSize = true;
            ckAgendamento7CR.ControleNavegacao = null;
            ckAgendamento7CR.Location = new System.Drawing.Point(344, 86);
            ckAgendamento7CR.Margin = new Padding(4, 4, 4, 4);
            ckAgendamento7CR.Name = "ckAgendamento7CR";
            ckAgendamento7CR.Size = new System.Drawing.Size(103, 21);
            ckAgendamento7CR.TabIndex = 29;
            ckAgendamento7CR.Tag = "1097";
            ckAgendamento7CR.Text = "7ª CargaXX";
            ckAgendamento7CR.UseVisualStyleBackColor = true;
            ckAgendamento7CR.CheckedChanged += new EventHandler(ckAgendamento7CR_CheckedChanged);
            // 
            // ckAgendamento6CR
            // 
            ckAgendamento6CR.AutoSize = true;
            ckAgendamento6CR.ControleNavegacao = null;
            ckAgendamento6CR.Location = new System.Drawing.Point(344, 54);
            ckAgendamento6CR.Margin = new Padding(4, 4, 4, 4);
            ckAgendamento6CR.Name = "ckAgendamento6CR";
            ckAgendamento6CR.Size = new System.Drawing.Size(103, 21);
            ckAgendamento6CR.TabIndex = 26;
            ckAgendamento6CR.Tag = "1096";
            ckAgendamento6CR.Text = "6ª CargaXX";
            ckAgendamento6CR.UseVisualStyleBackColor = true;
            ckAgendamento6CR.CheckedChanged += new EventHandler(ckAgendamento6CR_CheckedChanged);
            // 
            // ckAgendamento5CR
            // 
            ckAgendamento5CR.AutoSize = true;
            ckAgendamento5CR.ControleNavegacao = null;
            ckAgendamento5CR.Location = new System.Drawing.Point(16, 182);
            ckAgendamento5CR.Margin = new Padding(4, 4, 4, 4);
            ckAgendamento5CR.Name = "ckAgendamento5CR";
            ckAgendamento5CR.Size = new System.Drawing.Size(103, 21);
            ckAgendamento5CR.TabIndex = 23;
            ckAgendamento5CR.Tag = "1093";
            ckAgendamento5CR.Text = "5ª CargaXX";
            ckAgendamento5CR.UseVisualStyleBackColor = true;
            ckAgendamento5CR.CheckedChanged += new EventHandler(ckAgendamento5CR_CheckedChanged);
            // 
            // ckAgendamento4CR
            // 
            ckAgendamento4CR.AutoSize = true;
            ckAgendamento4CR.ControleNavegacao = null;
            ckAgendamento4CR.Location = new System.Drawing.Point(16, 150);
            ckAgendamento4CR.Margin = new Padding(4, 4, 4, 4);
            ckAgendamento4CR.Name = "ckAgendamento4CR";
            ckAgendamento4CR.Size = new System.Drawing.Size(103, 21);
            ckAgendamento4CR.TabIndex = 20;
            ckAgendamento4CR.Tag = "1092";
            ckAgendamento4CR.Text = "4ª CargaXX";
            ckAgendamento4CR.UseVisualStyleBackColor = true;
            ckAgendamento4CR.CheckedChanged += new EventHandler(ckAgendamento4CR_CheckedChanged);
            // 
            // ckAgendamento3CR
            // 
            ckAgendamento3CR.AutoSize = true;
            ckAgendamento3CR.ControleNavegacao = null;
            ckAgendamento3CR.Location = new System.Drawing.Point(16, 118);
            ckAgendamento3CR.Margin = new Padding(4, 4, 4, 4);
            ckAgendamento3CR.Name = "ckAgendamento3CR";
            ckAgendamento3CR.Size = new System.Drawing.Size(103, 21);
            ckAgendamento3CR.TabIndex = 17;
            ckAgendamento3CR.Tag = "1091";
            ckAgendamento3CR.Text = "3ª CargaXX";
            ckAgendamento3CR.UseVisualStyleBackColor = true;
            ckAgendamento3CR.CheckedChanged += new EventHandler(ckAgendamento3CR_CheckedChanged);
            // 
            // ckAgendamento2CR
            // 
            ckAgendamento2CR.AutoSize = true;
            ckAgendamento2CR.ControleNavegacao = null;
            ckAgendamento2CR.Location = new System.Drawing.Point(16, 86);
            ckAgendamento2CR.Margin = new Padding(4, 4, 4, 4);
            ckAgendamento2CR.Name = "ckAgendamento2CR";
            ckAgendamento2CR.Size = new System.Drawing.Size(103, 21);
            ckAgendamento2CR.TabIndex = 14;
            ckAgendamento2CR.Tag = "1090";
            ckAgendamento2CR.Text = "2ª CargaXX";
            ckAgendamento2CR.UseVisualStyleBackColor = true;
            ckAgendamento2CR.CheckedChanged += new EventHandler(ckAgendamento2CR_CheckedChanged);
            // 
            // ckAgendamento1CR
            // 
            ckAgendamento1CR.AutoSize = true;
            ckAgendamento1CR.ControleNavegacao = null;
            ckAgendamento1CR.Location = new System.Drawing.Point(16, 54);
            ckAgendamento1CR.Margin = new Padding(4, 4, 4, 4);
            ckAgendamento1CR.Name = "ckAgendamento1CR";
            ckAgendamento1CR.Size = new System.Drawing.Size(103, 21);
            ckAgendamento1CR.TabIndex = 11;
            ckAgendamento1CR.Tag = "1089";
            ckAgendamento1CR.Text = "1ª CargaXX";
            ckAgendamento1CR.UseVisualStyleBackColor = true;
            ckAgendamento1CR.CheckedChanged += new EventHandler(ckAgendamento1CR_CheckedChanged);
            // 
            // pOpcoesCadastro
            // 
            pOpcoesCadastro.Controls.Add(cbInfoNutri);
            pOpcoesCadastro.Controls.Add(lblPadraoInfoNutri);
            pOpcoesCadastro.Controls.Add(ckDesativaItem);
            pOpcoesCadastro.Controls.Add(gbCamposIgnorarImp);
            pOpcoesCadastro.Controls.Add(pDivisoriaInfoCadastrais);
            pOpcoesCadastro.Controls.Add(gbAtualizacaoInformacaoCadastrtal);
            pOpcoesCadastro.Controls.Add(ckPermiteItemDuplicado);
            pOpcoesCadastro.Controls.Add(ckSalvarAssociacaoManual);
            pOpcoesCadastro.Location = new System.Drawing.Point(4, 46);
            pOpcoesCadastro.Margin = new Padding(4, 4, 4, 4);
            pOpcoesCadastro.Name = "pOpcoesCadastro";
            pOpcoesCadastro.Size = new System.Drawing.Size(760, 740);
            pOpcoesCadastro.TabIndex = 4;
            pOpcoesCadastro.Tag = "1005";
            pOpcoesCadastro.Text = "Opções de CadastroXX";
            pOpcoesCadastro.UseVisualStyleBackColor = true;
            // 
            // cbInfoNutri
            // 
            cbInfoNutri.ControleNavegacao = null;
            cbInfoNutri.DropDownStyle = ComboBoxStyle.DropDownList;
            cbInfoNutri.FormattingEnabled = true;
            cbInfoNutri.Location = new System.Drawing.Point(13, 492);
            cbInfoNutri.Margin = new Padding(4, 4, 4, 4);
            cbInfoNutri.Name = "cbInfoNutri";
            cbInfoNutri.Obrigatorio = true;
            cbInfoNutri.Size = new System.Drawing.Size(461, 24);
            cbInfoNutri.TabIndex = 10115;
            cbInfoNutri.ValidaMesmoInvisivelOuDisable = false;
            // 
            // lblPadraoInfoNutri
            // 
            lblPadraoInfoNutri.AutoSize = true;
            lblPadraoInfoNutri.Location = new System.Drawing.Point(13, 471);
            lblPadraoInfoNutri.Margin = new Padding(4, 0, 4, 0);
            lblPadraoInfoNutri.Name = "lblPadraoInfoNutri";
            lblPadraoInfoNutri.Size = new System.Drawing.Size(235, 17);
            lblPadraoInfoNutri.TabIndex = 10116;
            lblPadraoInfoNutri.Tag = "5030";
            lblPadraoInfoNutri.Text = "Padrão de informação nutricionalXX";
            // 
            // ckDesativaItem
            // 
            ckDesativaItem.AutoSize = true;
            ckDesativaItem.ControleNavegacao = null;
            ckDesativaItem.Location = new System.Drawing.Point(9, 441);
            ckDesativaItem.Margin = new Padding(4, 4, 4, 4);
            ckDesativaItem.Name = "ckDesativaItem";
            ckDesativaItem.Size = new System.Drawing.Size(266, 21);
            ckDesativaItem.TabIndex = 5;
            ckDesativaItem.Tag = "115580";
            ckDesativaItem.Text = "Desativa o item ao invés de excluirXX";
            ckDesativaItem.UseVisualStyleBackColor = true;
            // 
            // gbCamposIgnorarImp
            // 
            gbCamposIgnorarImp.Controls.Add(lstChkIgnorarImportItensMGV);
            gbCamposIgnorarImp.Location = new System.Drawing.Point(16, 526);
            gbCamposIgnorarImp.Margin = new Padding(4, 4, 4, 4);
            gbCamposIgnorarImp.Name = "gbCamposIgnorarImp";
            gbCamposIgnorarImp.Padding = new Padding(4, 4, 4, 4);
            gbCamposIgnorarImp.Size = new System.Drawing.Size(731, 181);
            gbCamposIgnorarImp.TabIndex = 33;
            gbCamposIgnorarImp.TabStop = false;
            gbCamposIgnorarImp.Tag = "117066";
            gbCamposIgnorarImp.Text = "Campos para ignorar na importação dos Itens MGVXX";
            // 
            // lstChkIgnorarImportItensMGV
            // 
            lstChkIgnorarImportItensMGV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstChkIgnorarImportItensMGV.CheckOnClick = true;
            lstChkIgnorarImportItensMGV.ColumnWidth = 160;
            lstChkIgnorarImportItensMGV.FormattingEnabled = true;
            lstChkIgnorarImportItensMGV.Location = new System.Drawing.Point(13, 23);
            lstChkIgnorarImportItensMGV.Margin = new Padding(4, 4, 4, 4);
            lstChkIgnorarImportItensMGV.MultiColumn = true;
            lstChkIgnorarImportItensMGV.Name = "lstChkIgnorarImportItensMGV";
            lstChkIgnorarImportItensMGV.Size = new System.Drawing.Size(707, 140);
            lstChkIgnorarImportItensMGV.TabIndex = 30;
            // 
            // pDivisoriaInfoCadastrais
            // 
            pDivisoriaInfoCadastrais.BorderStyle = BorderStyle.FixedSingle;
            pDivisoriaInfoCadastrais.Location = new System.Drawing.Point(373, 79);
            pDivisoriaInfoCadastrais.Margin = new Padding(4, 4, 4, 4);
            pDivisoriaInfoCadastrais.Name = "pDivisoriaInfoCadastrais";
            pDivisoriaInfoCadastrais.Size = new System.Drawing.Size(1, 297);
            pDivisoriaInfoCadastrais.TabIndex = 29;
            // 
            // gbAtualizacaoInformacaoCadastrtal
            // 
            gbAtualizacaoInformacaoCadastrtal.Controls.Add(panel24);
            gbAtualizacaoInformacaoCadastrtal.Controls.Add(panel23);
            gbAtualizacaoInformacaoCadastrtal.Controls.Add(flpAtualizacaoInformacaoCadastral);
            gbAtualizacaoInformacaoCadastrtal.Location = new System.Drawing.Point(9, 12);
            gbAtualizacaoInformacaoCadastrtal.Margin = new Padding(4, 4, 4, 4);
            gbAtualizacaoInformacaoCadastrtal.Name = "gbAtualizacaoInformacaoCadastrtal";
            gbAtualizacaoInformacaoCadastrtal.Padding = new Padding(4, 4, 4, 4);
            gbAtualizacaoInformacaoCadastrtal.Size = new System.Drawing.Size(731, 378);
            gbAtualizacaoInformacaoCadastrtal.TabIndex = 0;
            gbAtualizacaoInformacaoCadastrtal.TabStop = false;
            gbAtualizacaoInformacaoCadastrtal.Tag = "1104";
            gbAtualizacaoInformacaoCadastrtal.Text = "Atualização das informações cadastraisXX";
            // 
            // panel24
            // 
            panel24.BorderStyle = BorderStyle.FixedSingle;
            panel24.Controls.Add(label7);
            panel24.Controls.Add(label8);
            panel24.Controls.Add(label10);
            panel24.Location = new System.Drawing.Point(364, 26);
            panel24.Margin = new Padding(7, 0, 0, 0);
            panel24.Name = "panel24";
            panel24.Size = new System.Drawing.Size(359, 41);
            panel24.TabIndex = 72;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label7.Location = new System.Drawing.Point(5, 12);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(108, 17);
            label7.TabIndex = 9;
            label7.Tag = "1105";
            label7.Text = "InformaçãoXX";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(271, 12);
            label8.Margin = new Padding(4, 0, 4, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(80, 17);
            label8.TabIndex = 8;
            label8.Tag = "1121";
            label8.Text = "ManualXX";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label10.Location = new System.Drawing.Point(167, 4);
            label10.Margin = new Padding(4, 0, 4, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(105, 33);
            label10.TabIndex = 10;
            label10.Tag = "1120";
            label10.Text = "Arquivo TextoXX";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel23
            // 
            panel23.BorderStyle = BorderStyle.FixedSingle;
            panel23.Controls.Add(lbAICInformacaoColuna1);
            panel23.Controls.Add(lbAICManualColuna1);
            panel23.Controls.Add(lbAICArquivoTextoColuna1);
            panel23.Location = new System.Drawing.Point(7, 26);
            panel23.Margin = new Padding(7, 0, 0, 0);
            panel23.Name = "panel23";
            panel23.Size = new System.Drawing.Size(358, 41);
            panel23.TabIndex = 13;
            // 
            // lbAICInformacaoColuna1
            // 
            lbAICInformacaoColuna1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICInformacaoColuna1.AutoSize = true;
            lbAICInformacaoColuna1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbAICInformacaoColuna1.Location = new System.Drawing.Point(4, 12);
            lbAICInformacaoColuna1.Margin = new Padding(4, 0, 4, 0);
            lbAICInformacaoColuna1.Name = "lbAICInformacaoColuna1";
            lbAICInformacaoColuna1.Size = new System.Drawing.Size(108, 17);
            lbAICInformacaoColuna1.TabIndex = 6;
            lbAICInformacaoColuna1.Tag = "1105";
            lbAICInformacaoColuna1.Text = "InformaçãoXX";
            lbAICInformacaoColuna1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAICManualColuna1
            // 
            lbAICManualColuna1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICManualColuna1.AutoSize = true;
            lbAICManualColuna1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbAICManualColuna1.Location = new System.Drawing.Point(269, 12);
            lbAICManualColuna1.Margin = new Padding(4, 0, 4, 0);
            lbAICManualColuna1.Name = "lbAICManualColuna1";
            lbAICManualColuna1.Size = new System.Drawing.Size(80, 17);
            lbAICManualColuna1.TabIndex = 5;
            lbAICManualColuna1.Tag = "1121";
            lbAICManualColuna1.Text = "ManualXX";
            lbAICManualColuna1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAICArquivoTextoColuna1
            // 
            lbAICArquivoTextoColuna1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICArquivoTextoColuna1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbAICArquivoTextoColuna1.Location = new System.Drawing.Point(165, 4);
            lbAICArquivoTextoColuna1.Margin = new Padding(4, 0, 4, 0);
            lbAICArquivoTextoColuna1.Name = "lbAICArquivoTextoColuna1";
            lbAICArquivoTextoColuna1.Size = new System.Drawing.Size(105, 33);
            lbAICArquivoTextoColuna1.TabIndex = 7;
            lbAICArquivoTextoColuna1.Tag = "1120";
            lbAICArquivoTextoColuna1.Text = "Arquivo TextoXX";
            lbAICArquivoTextoColuna1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flpAtualizacaoInformacaoCadastral
            // 
            flpAtualizacaoInformacaoCadastral.BorderStyle = BorderStyle.FixedSingle;
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICItem);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICDescricao);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICPReco);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICPrecoPromo);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICDiasValidade);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICTipoVenda);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICImpDadas);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICFornecedor);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICImagem);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICSom);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICFracionador);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICCE1);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICConservacao);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICCE2);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICTara);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICCE3);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICDepto);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICCE4);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICInfoNutricional);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICGlaciamento);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICOperador);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICLote);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICCMidias);
            flpAtualizacaoInformacaoCadastral.Controls.Add(pICInfExtra);
            flpAtualizacaoInformacaoCadastral.Location = new System.Drawing.Point(7, 66);
            flpAtualizacaoInformacaoCadastral.Margin = new Padding(4, 4, 4, 4);
            flpAtualizacaoInformacaoCadastral.MaximumSize = new System.Drawing.Size(2, 332);
            flpAtualizacaoInformacaoCadastral.MinimumSize = new System.Drawing.Size(717, 283);
            flpAtualizacaoInformacaoCadastral.Name = "flpAtualizacaoInformacaoCadastral";
            flpAtualizacaoInformacaoCadastral.Size = new System.Drawing.Size(717, 299);
            flpAtualizacaoInformacaoCadastral.TabIndex = 71;
            // 
            // pICItem
            // 
            pICItem.Controls.Add(lbAICItem);
            pICItem.Controls.Add(ckAICItemArquivo);
            pICItem.Controls.Add(ckAICItemManual);
            pICItem.Location = new System.Drawing.Point(7, 0);
            pICItem.Margin = new Padding(7, 0, 0, 0);
            pICItem.Name = "pICItem";
            pICItem.Size = new System.Drawing.Size(351, 25);
            pICItem.TabIndex = 2;
            pICItem.Tag = "True";
            // 
            // lbAICItem
            // 
            lbAICItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICItem.AutoSize = true;
            lbAICItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICItem.Location = new System.Drawing.Point(3, 4);
            lbAICItem.Margin = new Padding(4, 0, 4, 0);
            lbAICItem.Name = "lbAICItem";
            lbAICItem.Size = new System.Drawing.Size(52, 17);
            lbAICItem.TabIndex = 8;
            lbAICItem.Tag = "1106";
            lbAICItem.Text = "ItemXX";
            lbAICItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICItemArquivo
            // 
            ckAICItemArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemArquivo.AutoSize = true;
            ckAICItemArquivo.Checked = true;
            ckAICItemArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemArquivo.ControleNavegacao = null;
            ckAICItemArquivo.Location = new System.Drawing.Point(204, 2);
            ckAICItemArquivo.Margin = new Padding(4, 4, 4, 4);
            ckAICItemArquivo.Name = "ckAICItemArquivo";
            ckAICItemArquivo.Size = new System.Drawing.Size(18, 17);
            ckAICItemArquivo.TabIndex = 1;
            ckAICItemArquivo.UseVisualStyleBackColor = true;
            ckAICItemArquivo.CheckedChanged += new EventHandler(ckAICItem_CheckedChanged);
            // 
            // ckAICItemManual
            // 
            ckAICItemManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemManual.AutoSize = true;
            ckAICItemManual.Checked = true;
            ckAICItemManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemManual.ControleNavegacao = null;
            ckAICItemManual.Location = new System.Drawing.Point(295, 2);
            ckAICItemManual.Margin = new Padding(4, 4, 4, 4);
            ckAICItemManual.Name = "ckAICItemManual";
            ckAICItemManual.Size = new System.Drawing.Size(18, 17);
            ckAICItemManual.TabIndex = 2;
            ckAICItemManual.UseVisualStyleBackColor = true;
            ckAICItemManual.CheckedChanged += new EventHandler(ckAICItem_CheckedChanged);
            // 
            // pICDescricao
            // 
            pICDescricao.Controls.Add(lbAICItemDescricao);
            pICDescricao.Controls.Add(ckAICItemDescricaoManual);
            pICDescricao.Controls.Add(ckAICItemDescricaoArquivo);
            pICDescricao.Location = new System.Drawing.Point(7, 25);
            pICDescricao.Margin = new Padding(7, 0, 0, 0);
            pICDescricao.Name = "pICDescricao";
            pICDescricao.Size = new System.Drawing.Size(351, 25);
            pICDescricao.TabIndex = 3;
            pICDescricao.Tag = "True";
            // 
            // lbAICItemDescricao
            // 
            lbAICItemDescricao.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICItemDescricao.AutoSize = true;
            lbAICItemDescricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICItemDescricao.Location = new System.Drawing.Point(3, 4);
            lbAICItemDescricao.Margin = new Padding(4, 0, 4, 0);
            lbAICItemDescricao.Name = "lbAICItemDescricao";
            lbAICItemDescricao.Size = new System.Drawing.Size(89, 17);
            lbAICItemDescricao.TabIndex = 9;
            lbAICItemDescricao.Tag = "1107";
            lbAICItemDescricao.Text = "DescriçãoXX";
            lbAICItemDescricao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICItemDescricaoManual
            // 
            ckAICItemDescricaoManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemDescricaoManual.AutoSize = true;
            ckAICItemDescricaoManual.Checked = true;
            ckAICItemDescricaoManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemDescricaoManual.ControleNavegacao = null;
            ckAICItemDescricaoManual.Location = new System.Drawing.Point(295, 2);
            ckAICItemDescricaoManual.Margin = new Padding(4, 4, 4, 4);
            ckAICItemDescricaoManual.Name = "ckAICItemDescricaoManual";
            ckAICItemDescricaoManual.Size = new System.Drawing.Size(18, 17);
            ckAICItemDescricaoManual.TabIndex = 4;
            ckAICItemDescricaoManual.UseVisualStyleBackColor = true;
            ckAICItemDescricaoManual.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // ckAICItemDescricaoArquivo
            // 
            ckAICItemDescricaoArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemDescricaoArquivo.AutoSize = true;
            ckAICItemDescricaoArquivo.Checked = true;
            ckAICItemDescricaoArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemDescricaoArquivo.ControleNavegacao = null;
            ckAICItemDescricaoArquivo.Location = new System.Drawing.Point(204, 2);
            ckAICItemDescricaoArquivo.Margin = new Padding(4, 4, 4, 4);
            ckAICItemDescricaoArquivo.Name = "ckAICItemDescricaoArquivo";
            ckAICItemDescricaoArquivo.Size = new System.Drawing.Size(18, 17);
            ckAICItemDescricaoArquivo.TabIndex = 3;
            ckAICItemDescricaoArquivo.UseVisualStyleBackColor = true;
            ckAICItemDescricaoArquivo.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // pICPReco
            // 
            pICPReco.Controls.Add(ckAICItemPrecoArquivo);
            pICPReco.Controls.Add(lbAICItemPreco);
            pICPReco.Controls.Add(ckAICItemPrecoManual);
            pICPReco.Location = new System.Drawing.Point(7, 50);
            pICPReco.Margin = new Padding(7, 0, 0, 0);
            pICPReco.Name = "pICPReco";
            pICPReco.Size = new System.Drawing.Size(351, 25);
            pICPReco.TabIndex = 4;
            pICPReco.Tag = "True";
            // 
            // ckAICItemPrecoArquivo
            // 
            ckAICItemPrecoArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemPrecoArquivo.AutoSize = true;
            ckAICItemPrecoArquivo.Checked = true;
            ckAICItemPrecoArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemPrecoArquivo.ControleNavegacao = null;
            ckAICItemPrecoArquivo.Location = new System.Drawing.Point(204, 2);
            ckAICItemPrecoArquivo.Margin = new Padding(4, 4, 4, 4);
            ckAICItemPrecoArquivo.Name = "ckAICItemPrecoArquivo";
            ckAICItemPrecoArquivo.Size = new System.Drawing.Size(18, 17);
            ckAICItemPrecoArquivo.TabIndex = 5;
            ckAICItemPrecoArquivo.UseVisualStyleBackColor = true;
            ckAICItemPrecoArquivo.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // lbAICItemPreco
            // 
            lbAICItemPreco.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICItemPreco.AutoSize = true;
            lbAICItemPreco.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICItemPreco.Location = new System.Drawing.Point(3, 4);
            lbAICItemPreco.Margin = new Padding(4, 0, 4, 0);
            lbAICItemPreco.Name = "lbAICItemPreco";
            lbAICItemPreco.Size = new System.Drawing.Size(63, 17);
            lbAICItemPreco.TabIndex = 0;
            lbAICItemPreco.Tag = "1108";
            lbAICItemPreco.Text = "PreçoXX";
            lbAICItemPreco.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICItemPrecoManual
            // 
            ckAICItemPrecoManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemPrecoManual.AutoSize = true;
            ckAICItemPrecoManual.Checked = true;
            ckAICItemPrecoManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemPrecoManual.ControleNavegacao = null;
            ckAICItemPrecoManual.Location = new System.Drawing.Point(295, 2);
            ckAICItemPrecoManual.Margin = new Padding(4, 4, 4, 4);
            ckAICItemPrecoManual.Name = "ckAICItemPrecoManual";
            ckAICItemPrecoManual.Size = new System.Drawing.Size(18, 17);
            ckAICItemPrecoManual.TabIndex = 6;
            ckAICItemPrecoManual.UseVisualStyleBackColor = true;
            ckAICItemPrecoManual.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // pICPrecoPromo
            // 
            pICPrecoPromo.Controls.Add(ckAICItemPromocionalArquivo);
            pICPrecoPromo.Controls.Add(lbAICItemPromocional);
            pICPrecoPromo.Controls.Add(ckAICItemPromocionalManual);
            pICPrecoPromo.Location = new System.Drawing.Point(7, 75);
            pICPrecoPromo.Margin = new Padding(7, 0, 0, 0);
            pICPrecoPromo.Name = "pICPrecoPromo";
            pICPrecoPromo.Size = new System.Drawing.Size(351, 25);
            pICPrecoPromo.TabIndex = 5;
            pICPrecoPromo.Tag = "True";
            // 
            // ckAICItemPromocionalArquivo
            // 
            ckAICItemPromocionalArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemPromocionalArquivo.AutoSize = true;
            ckAICItemPromocionalArquivo.Checked = true;
            ckAICItemPromocionalArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemPromocionalArquivo.ControleNavegacao = null;
            ckAICItemPromocionalArquivo.Location = new System.Drawing.Point(204, 2);
            ckAICItemPromocionalArquivo.Margin = new Padding(4, 4, 4, 4);
            ckAICItemPromocionalArquivo.Name = "ckAICItemPromocionalArquivo";
            ckAICItemPromocionalArquivo.Size = new System.Drawing.Size(18, 17);
            ckAICItemPromocionalArquivo.TabIndex = 7;
            ckAICItemPromocionalArquivo.UseVisualStyleBackColor = true;
            ckAICItemPromocionalArquivo.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // lbAICItemPromocional
            // 
            lbAICItemPromocional.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICItemPromocional.AutoSize = true;
            lbAICItemPromocional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICItemPromocional.Location = new System.Drawing.Point(3, 4);
            lbAICItemPromocional.Margin = new Padding(4, 0, 4, 0);
            lbAICItemPromocional.Name = "lbAICItemPromocional";
            lbAICItemPromocional.Size = new System.Drawing.Size(107, 17);
            lbAICItemPromocional.TabIndex = 0;
            lbAICItemPromocional.Tag = "1109";
            lbAICItemPromocional.Text = "Preço promoXX";
            lbAICItemPromocional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICItemPromocionalManual
            // 
            ckAICItemPromocionalManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemPromocionalManual.AutoSize = true;
            ckAICItemPromocionalManual.Checked = true;
            ckAICItemPromocionalManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemPromocionalManual.ControleNavegacao = null;
            ckAICItemPromocionalManual.Location = new System.Drawing.Point(295, 2);
            ckAICItemPromocionalManual.Margin = new Padding(4, 4, 4, 4);
            ckAICItemPromocionalManual.Name = "ckAICItemPromocionalManual";
            ckAICItemPromocionalManual.Size = new System.Drawing.Size(18, 17);
            ckAICItemPromocionalManual.TabIndex = 8;
            ckAICItemPromocionalManual.UseVisualStyleBackColor = true;
            ckAICItemPromocionalManual.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // pICDiasValidade
            // 
            pICDiasValidade.Controls.Add(lbAICItemValidade);
            pICDiasValidade.Controls.Add(ckAICItemValidadeManual);
            pICDiasValidade.Controls.Add(ckAICItemValidadeArquivo);
            pICDiasValidade.Location = new System.Drawing.Point(7, 100);
            pICDiasValidade.Margin = new Padding(7, 0, 0, 0);
            pICDiasValidade.Name = "pICDiasValidade";
            pICDiasValidade.Size = new System.Drawing.Size(351, 25);
            pICDiasValidade.TabIndex = 6;
            pICDiasValidade.Tag = "True";
            // 
            // lbAICItemValidade
            // 
            lbAICItemValidade.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICItemValidade.AutoSize = true;
            lbAICItemValidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICItemValidade.Location = new System.Drawing.Point(3, 4);
            lbAICItemValidade.Margin = new Padding(4, 0, 4, 0);
            lbAICItemValidade.Name = "lbAICItemValidade";
            lbAICItemValidade.Size = new System.Drawing.Size(131, 17);
            lbAICItemValidade.TabIndex = 12;
            lbAICItemValidade.Tag = "1110";
            lbAICItemValidade.Text = "Dias de validadeXX";
            lbAICItemValidade.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICItemValidadeManual
            // 
            ckAICItemValidadeManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemValidadeManual.AutoSize = true;
            ckAICItemValidadeManual.Checked = true;
            ckAICItemValidadeManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemValidadeManual.ControleNavegacao = null;
            ckAICItemValidadeManual.Location = new System.Drawing.Point(295, 2);
            ckAICItemValidadeManual.Margin = new Padding(4, 4, 4, 4);
            ckAICItemValidadeManual.Name = "ckAICItemValidadeManual";
            ckAICItemValidadeManual.Size = new System.Drawing.Size(18, 17);
            ckAICItemValidadeManual.TabIndex = 10;
            ckAICItemValidadeManual.UseVisualStyleBackColor = true;
            ckAICItemValidadeManual.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // ckAICItemValidadeArquivo
            // 
            ckAICItemValidadeArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemValidadeArquivo.AutoSize = true;
            ckAICItemValidadeArquivo.Checked = true;
            ckAICItemValidadeArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemValidadeArquivo.ControleNavegacao = null;
            ckAICItemValidadeArquivo.Location = new System.Drawing.Point(204, 2);
            ckAICItemValidadeArquivo.Margin = new Padding(4, 4, 4, 4);
            ckAICItemValidadeArquivo.Name = "ckAICItemValidadeArquivo";
            ckAICItemValidadeArquivo.Size = new System.Drawing.Size(18, 17);
            ckAICItemValidadeArquivo.TabIndex = 9;
            ckAICItemValidadeArquivo.UseVisualStyleBackColor = true;
            ckAICItemValidadeArquivo.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // pICTipoVenda
            // 
            pICTipoVenda.Controls.Add(lbAICItemTipoVenda);
            pICTipoVenda.Controls.Add(ckAICItemTipoVendaManual);
            pICTipoVenda.Controls.Add(ckAICItemTipoVendaArquivo);
            pICTipoVenda.Location = new System.Drawing.Point(7, 125);
            pICTipoVenda.Margin = new Padding(7, 0, 0, 0);
            pICTipoVenda.Name = "pICTipoVenda";
            pICTipoVenda.Size = new System.Drawing.Size(351, 25);
            pICTipoVenda.TabIndex = 7;
            pICTipoVenda.Tag = "True";
            // 
            // lbAICItemTipoVenda
            // 
            lbAICItemTipoVenda.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICItemTipoVenda.AutoSize = true;
            lbAICItemTipoVenda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICItemTipoVenda.Location = new System.Drawing.Point(3, 4);
            lbAICItemTipoVenda.Margin = new Padding(4, 0, 4, 0);
            lbAICItemTipoVenda.Name = "lbAICItemTipoVenda";
            lbAICItemTipoVenda.Size = new System.Drawing.Size(117, 17);
            lbAICItemTipoVenda.TabIndex = 13;
            lbAICItemTipoVenda.Tag = "1111";
            lbAICItemTipoVenda.Text = "Tipo de vendaXX";
            lbAICItemTipoVenda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICItemTipoVendaManual
            // 
            ckAICItemTipoVendaManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemTipoVendaManual.AutoSize = true;
            ckAICItemTipoVendaManual.Checked = true;
            ckAICItemTipoVendaManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemTipoVendaManual.ControleNavegacao = null;
            ckAICItemTipoVendaManual.Location = new System.Drawing.Point(295, 2);
            ckAICItemTipoVendaManual.Margin = new Padding(4, 4, 4, 4);
            ckAICItemTipoVendaManual.Name = "ckAICItemTipoVendaManual";
            ckAICItemTipoVendaManual.Size = new System.Drawing.Size(18, 17);
            ckAICItemTipoVendaManual.TabIndex = 12;
            ckAICItemTipoVendaManual.UseVisualStyleBackColor = true;
            ckAICItemTipoVendaManual.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // ckAICItemTipoVendaArquivo
            // 
            ckAICItemTipoVendaArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemTipoVendaArquivo.AutoSize = true;
            ckAICItemTipoVendaArquivo.Checked = true;
            ckAICItemTipoVendaArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemTipoVendaArquivo.ControleNavegacao = null;
            ckAICItemTipoVendaArquivo.Location = new System.Drawing.Point(204, 2);
            ckAICItemTipoVendaArquivo.Margin = new Padding(4, 4, 4, 4);
            ckAICItemTipoVendaArquivo.Name = "ckAICItemTipoVendaArquivo";
            ckAICItemTipoVendaArquivo.Size = new System.Drawing.Size(18, 17);
            ckAICItemTipoVendaArquivo.TabIndex = 11;
            ckAICItemTipoVendaArquivo.UseVisualStyleBackColor = true;
            ckAICItemTipoVendaArquivo.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // pICImpDadas
            // 
            pICImpDadas.Controls.Add(lbAICItemImpData);
            pICImpDadas.Controls.Add(ckAICItemImpDataManual);
            pICImpDadas.Controls.Add(ckAICItemImpDataArquivo);
            pICImpDadas.Location = new System.Drawing.Point(7, 150);
            pICImpDadas.Margin = new Padding(7, 0, 0, 0);
            pICImpDadas.Name = "pICImpDadas";
            pICImpDadas.Size = new System.Drawing.Size(351, 25);
            pICImpDadas.TabIndex = 8;
            pICImpDadas.Tag = "True";
            // 
            // lbAICItemImpData
            // 
            lbAICItemImpData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICItemImpData.AutoSize = true;
            lbAICItemImpData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICItemImpData.Location = new System.Drawing.Point(3, 4);
            lbAICItemImpData.Margin = new Padding(4, 0, 4, 0);
            lbAICItemImpData.Name = "lbAICItemImpData";
            lbAICItemImpData.Size = new System.Drawing.Size(107, 17);
            lbAICItemImpData.TabIndex = 14;
            lbAICItemImpData.Tag = "1112";
            lbAICItemImpData.Text = "Imp de datasXX";
            lbAICItemImpData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICItemImpDataManual
            // 
            ckAICItemImpDataManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemImpDataManual.AutoSize = true;
            ckAICItemImpDataManual.Checked = true;
            ckAICItemImpDataManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemImpDataManual.ControleNavegacao = null;
            ckAICItemImpDataManual.Location = new System.Drawing.Point(295, 2);
            ckAICItemImpDataManual.Margin = new Padding(4, 4, 4, 4);
            ckAICItemImpDataManual.Name = "ckAICItemImpDataManual";
            ckAICItemImpDataManual.Size = new System.Drawing.Size(18, 17);
            ckAICItemImpDataManual.TabIndex = 14;
            ckAICItemImpDataManual.UseVisualStyleBackColor = true;
            ckAICItemImpDataManual.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // ckAICItemImpDataArquivo
            // 
            ckAICItemImpDataArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICItemImpDataArquivo.AutoSize = true;
            ckAICItemImpDataArquivo.Checked = true;
            ckAICItemImpDataArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICItemImpDataArquivo.ControleNavegacao = null;
            ckAICItemImpDataArquivo.Location = new System.Drawing.Point(204, 2);
            ckAICItemImpDataArquivo.Margin = new Padding(4, 4, 4, 4);
            ckAICItemImpDataArquivo.Name = "ckAICItemImpDataArquivo";
            ckAICItemImpDataArquivo.Size = new System.Drawing.Size(18, 17);
            ckAICItemImpDataArquivo.TabIndex = 13;
            ckAICItemImpDataArquivo.UseVisualStyleBackColor = true;
            ckAICItemImpDataArquivo.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // pICFornecedor
            // 
            pICFornecedor.Controls.Add(lbAICFornecedor);
            pICFornecedor.Controls.Add(ckAICFornecedorManual);
            pICFornecedor.Controls.Add(ckAICFornecedorArquivo);
            pICFornecedor.Location = new System.Drawing.Point(7, 175);
            pICFornecedor.Margin = new Padding(7, 0, 0, 0);
            pICFornecedor.Name = "pICFornecedor";
            pICFornecedor.Size = new System.Drawing.Size(351, 25);
            pICFornecedor.TabIndex = 10;
            pICFornecedor.Tag = "True";
            // 
            // lbAICFornecedor
            // 
            lbAICFornecedor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICFornecedor.AutoSize = true;
            lbAICFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICFornecedor.Location = new System.Drawing.Point(3, 4);
            lbAICFornecedor.Margin = new Padding(4, 0, 4, 0);
            lbAICFornecedor.Name = "lbAICFornecedor";
            lbAICFornecedor.Size = new System.Drawing.Size(99, 17);
            lbAICFornecedor.TabIndex = 20;
            lbAICFornecedor.Tag = "1118";
            lbAICFornecedor.Text = "FornecedorXX";
            lbAICFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICFornecedorManual
            // 
            ckAICFornecedorManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICFornecedorManual.AutoSize = true;
            ckAICFornecedorManual.Checked = true;
            ckAICFornecedorManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICFornecedorManual.ControleNavegacao = null;
            ckAICFornecedorManual.Location = new System.Drawing.Point(295, 2);
            ckAICFornecedorManual.Margin = new Padding(4, 4, 4, 4);
            ckAICFornecedorManual.Name = "ckAICFornecedorManual";
            ckAICFornecedorManual.Size = new System.Drawing.Size(18, 17);
            ckAICFornecedorManual.TabIndex = 26;
            ckAICFornecedorManual.UseVisualStyleBackColor = true;
            ckAICFornecedorManual.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // ckAICFornecedorArquivo
            // 
            ckAICFornecedorArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICFornecedorArquivo.AutoSize = true;
            ckAICFornecedorArquivo.Checked = true;
            ckAICFornecedorArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICFornecedorArquivo.ControleNavegacao = null;
            ckAICFornecedorArquivo.Location = new System.Drawing.Point(204, 2);
            ckAICFornecedorArquivo.Margin = new Padding(4, 4, 4, 4);
            ckAICFornecedorArquivo.Name = "ckAICFornecedorArquivo";
            ckAICFornecedorArquivo.Size = new System.Drawing.Size(18, 17);
            ckAICFornecedorArquivo.TabIndex = 25;
            ckAICFornecedorArquivo.UseVisualStyleBackColor = true;
            ckAICFornecedorArquivo.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // pICImagem
            // 
            pICImagem.Controls.Add(lbAICImagem);
            pICImagem.Controls.Add(ckAICImagemArquivo);
            pICImagem.Controls.Add(ckAICImagemManual);
            pICImagem.Location = new System.Drawing.Point(7, 200);
            pICImagem.Margin = new Padding(7, 0, 0, 0);
            pICImagem.Name = "pICImagem";
            pICImagem.Size = new System.Drawing.Size(351, 25);
            pICImagem.TabIndex = 11;
            pICImagem.Tag = "True";
            // 
            // lbAICImagem
            // 
            lbAICImagem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICImagem.AutoSize = true;
            lbAICImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICImagem.Location = new System.Drawing.Point(3, 4);
            lbAICImagem.Margin = new Padding(4, 0, 4, 0);
            lbAICImagem.Name = "lbAICImagem";
            lbAICImagem.Size = new System.Drawing.Size(75, 17);
            lbAICImagem.TabIndex = 21;
            lbAICImagem.Tag = "1119";
            lbAICImagem.Text = "ImagemXX";
            lbAICImagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICImagemArquivo
            // 
            ckAICImagemArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICImagemArquivo.AutoSize = true;
            ckAICImagemArquivo.Checked = true;
            ckAICImagemArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICImagemArquivo.ControleNavegacao = null;
            ckAICImagemArquivo.Location = new System.Drawing.Point(204, 2);
            ckAICImagemArquivo.Margin = new Padding(4, 4, 4, 4);
            ckAICImagemArquivo.Name = "ckAICImagemArquivo";
            ckAICImagemArquivo.Size = new System.Drawing.Size(18, 17);
            ckAICImagemArquivo.TabIndex = 27;
            ckAICImagemArquivo.UseVisualStyleBackColor = true;
            ckAICImagemArquivo.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // ckAICImagemManual
            // 
            ckAICImagemManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICImagemManual.AutoSize = true;
            ckAICImagemManual.Checked = true;
            ckAICImagemManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICImagemManual.ControleNavegacao = null;
            ckAICImagemManual.Location = new System.Drawing.Point(295, 2);
            ckAICImagemManual.Margin = new Padding(4, 4, 4, 4);
            ckAICImagemManual.Name = "ckAICImagemManual";
            ckAICImagemManual.Size = new System.Drawing.Size(18, 17);
            ckAICImagemManual.TabIndex = 28;
            ckAICImagemManual.UseVisualStyleBackColor = true;
            ckAICImagemManual.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // pICSom
            // 
            pICSom.Controls.Add(lbAICSom);
            pICSom.Controls.Add(ckAICSomManual);
            pICSom.Controls.Add(ckAICSomArquivo);
            pICSom.Location = new System.Drawing.Point(7, 225);
            pICSom.Margin = new Padding(7, 0, 0, 0);
            pICSom.Name = "pICSom";
            pICSom.Size = new System.Drawing.Size(351, 25);
            pICSom.TabIndex = 12;
            pICSom.Tag = "True";
            // 
            // lbAICSom
            // 
            lbAICSom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICSom.AutoSize = true;
            lbAICSom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICSom.Location = new System.Drawing.Point(3, 4);
            lbAICSom.Margin = new Padding(4, 0, 4, 0);
            lbAICSom.Name = "lbAICSom";
            lbAICSom.Size = new System.Drawing.Size(54, 17);
            lbAICSom.TabIndex = 22;
            lbAICSom.Tag = "1123";
            lbAICSom.Text = "SomXX";
            lbAICSom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICSomManual
            // 
            ckAICSomManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICSomManual.AutoSize = true;
            ckAICSomManual.Checked = true;
            ckAICSomManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICSomManual.ControleNavegacao = null;
            ckAICSomManual.Location = new System.Drawing.Point(295, 2);
            ckAICSomManual.Margin = new Padding(4, 4, 4, 4);
            ckAICSomManual.Name = "ckAICSomManual";
            ckAICSomManual.Size = new System.Drawing.Size(18, 17);
            ckAICSomManual.TabIndex = 30;
            ckAICSomManual.UseVisualStyleBackColor = true;
            ckAICSomManual.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // ckAICSomArquivo
            // 
            ckAICSomArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICSomArquivo.AutoSize = true;
            ckAICSomArquivo.Checked = true;
            ckAICSomArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICSomArquivo.ControleNavegacao = null;
            ckAICSomArquivo.Location = new System.Drawing.Point(204, 2);
            ckAICSomArquivo.Margin = new Padding(4, 4, 4, 4);
            ckAICSomArquivo.Name = "ckAICSomArquivo";
            ckAICSomArquivo.Size = new System.Drawing.Size(18, 17);
            ckAICSomArquivo.TabIndex = 29;
            ckAICSomArquivo.UseVisualStyleBackColor = true;
            ckAICSomArquivo.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // pICFracionador
            // 
            pICFracionador.Controls.Add(lbAICFracionador);
            pICFracionador.Controls.Add(ckAICFracionadorManual);
            pICFracionador.Controls.Add(ckAICFracionadorArquivo);
            pICFracionador.Location = new System.Drawing.Point(7, 250);
            pICFracionador.Margin = new Padding(7, 0, 0, 0);
            pICFracionador.Name = "pICFracionador";
            pICFracionador.Size = new System.Drawing.Size(351, 25);
            pICFracionador.TabIndex = 13;
            pICFracionador.Tag = "True";
            // 
            // lbAICFracionador
            // 
            lbAICFracionador.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lbAICFracionador.AutoSize = true;
            lbAICFracionador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbAICFracionador.Location = new System.Drawing.Point(3, 4);
            lbAICFracionador.Margin = new Padding(4, 0, 4, 0);
            lbAICFracionador.Name = "lbAICFracionador";
            lbAICFracionador.Size = new System.Drawing.Size(102, 17);
            lbAICFracionador.TabIndex = 23;
            lbAICFracionador.Tag = "1124";
            lbAICFracionador.Text = "FracionadorXX";
            lbAICFracionador.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckAICFracionadorManual
            // 
            ckAICFracionadorManual.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICFracionadorManual.AutoSize = true;
            ckAICFracionadorManual.Checked = true;
            ckAICFracionadorManual.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICFracionadorManual.ControleNavegacao = null;
            ckAICFracionadorManual.Location = new System.Drawing.Point(295, 2);
            ckAICFracionadorManual.Margin = new Padding(4, 4, 4, 4);
            ckAICFracionadorManual.Name = "ckAICFracionadorManual";
            ckAICFracionadorManual.Size = new System.Drawing.Size(18, 17);
            ckAICFracionadorManual.TabIndex = 32;
            ckAICFracionadorManual.UseVisualStyleBackColor = true;
            ckAICFracionadorManual.CheckedChanged += new EventHandler(ckAIC_CheckedChanged);
            // 
            // ckAICFracionadorArquivo
            // 
            ckAICFracionadorArquivo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            ckAICFracionadorArquivo.AutoSize = true;
            ckAICFracionadorArquivo.Checked = true;
            ckAICFracionadorArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAICFracionadorArquivo.ControleNavegacao = null;
        }
    }
}
