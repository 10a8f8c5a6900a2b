using cloud.zalvivik.comuns;
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.LMP.Shared;
using DevExpress.Printing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.WebService.Negocio;
using System;
using System.Windows.Forms;
using Alnolor.Componentes.Enum;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfParametroBalanca : frManutencao
    {
        /// <summary>
        /// Lays out the recognition, nutrition label, minimum print weight, firmware, LED strip,
        /// integration and price range panels, and sets default values on
        /// FParametrosBalancaNegocio. The voice, photo collection and operator recognition
        /// checkboxes all share ckFalaBalanca_CheckedChanged, so that handler runs for any of the
        /// three. txtFaixa2 starts disabled. FParametrosBalancaNegocio and navGeral must already be
        /// created before this runs.
        /// </summary>
        private void InitializeComponentPart3() 
        {
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(285, 115);
            this.tableLayoutPanel3.TabIndex = 10022;
            this.tableLayoutPanel3.TabStop = true;

            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label9.Location = new System.Drawing.Point(3, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(142, 13);
            this.label9.TabIndex = 10024;
            this.label9.Tag = "3092"; //Metodo de reconhecimento
            this.label9.Text = "Método de Reconhecimento";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label10.Location = new System.Drawing.Point(3, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 13);
            this.label10.TabIndex = 10021;
            this.label10.Tag = "3091"; //reconhecimento de item
            this.label10.Text = "Reconhecimento de ItemXX";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.cbMetodoReconhecimento.ControleNavegacao = null;
            this.cbMetodoReconhecimento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMetodoReconhecimento.FormattingEnabled = true;
            this.cbMetodoReconhecimento.Location = new System.Drawing.Point(166, 26);
            this.cbMetodoReconhecimento.Name = "cbMetodoReconhecimento";
            this.cbMetodoReconhecimento.Obrigatorio = false;
            this.cbMetodoReconhecimento.Size = new System.Drawing.Size(76, 21);
            this.cbMetodoReconhecimento.TabIndex = 51;
            this.cbMetodoReconhecimento.ValidaMesmoInvisivelOuDisable = false;
            this.cbMetodoReconhecimento.SelectedIndexChanged += new System.EventHandler(this.cbMetodoReconhecimento_SelectedIndexChanged);

            this.cbTipoReconhecimento.ControleNavegacao = null;
            this.cbTipoReconhecimento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoReconhecimento.FormattingEnabled = true;
            this.cbTipoReconhecimento.Location = new System.Drawing.Point(166, 3);
            this.cbTipoReconhecimento.Name = "cbTipoReconhecimento";
            this.cbTipoReconhecimento.Obrigatorio = false;
            this.cbTipoReconhecimento.Size = new System.Drawing.Size(76, 21);
            this.cbTipoReconhecimento.TabIndex = 50;
            this.cbTipoReconhecimento.ValidaMesmoInvisivelOuDisable = false;
            this.cbTipoReconhecimento.SelectedIndexChanged += new System.EventHandler(this.cbTipoReconhecimento_SelectedIndexChanged);

            this.ckFalaBalanca.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.ckFalaBalanca, 2);
            this.ckFalaBalanca.ControleNavegacao = null;
            this.ckFalaBalanca.Location = new System.Drawing.Point(3, 49);
            this.ckFalaBalanca.Name = "ckFalaBalanca";
            this.ckFalaBalanca.Size = new System.Drawing.Size(151, 17);
            this.ckFalaBalanca.TabIndex = 10025;
            this.ckFalaBalanca.Tag = "3093"; //habilita fala da balanca
            this.ckFalaBalanca.Text = "Habilita fala da balançaXX";
            this.ckFalaBalanca.UseVisualStyleBackColor = true;
            this.ckFalaBalanca.CheckedChanged += new System.EventHandler(this.ckFalaBalanca_CheckedChanged);

            this.tableLayoutPanel3.SetColumnSpan(this.ckColetaAutomaticaFotosTreinamento, 2);
            this.ckColetaAutomaticaFotosTreinamento.ControleNavegacao = null;
            this.ckColetaAutomaticaFotosTreinamento.Location = new System.Drawing.Point(3, 95);
            this.ckColetaAutomaticaFotosTreinamento.Name = "ckColetaAutomaticaFotosTreinamento";
            this.ckColetaAutomaticaFotosTreinamento.Size = new System.Drawing.Size(279, 17);
            this.ckColetaAutomaticaFotosTreinamento.TabIndex = 10026;
            this.ckColetaAutomaticaFotosTreinamento.Tag = "123250"; //Coleta automatica de fotos dos itens para treinamento
            this.ckColetaAutomaticaFotosTreinamento.Text = "Coleta automática de fotos dos itens para treinamentoXX";
            this.ckColetaAutomaticaFotosTreinamento.UseVisualStyleBackColor = true;
            this.ckColetaAutomaticaFotosTreinamento.CheckedChanged += new System.EventHandler(this.ckFalaBalanca_CheckedChanged);

            this.ckReconhecimentoOperador.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.ckReconhecimentoOperador, 2);
            this.ckReconhecimentoOperador.ControleNavegacao = null;
            this.ckReconhecimentoOperador.Location = new System.Drawing.Point(3, 72);
            this.ckReconhecimentoOperador.Name = "ckReconhecimentoOperador";
            this.ckReconhecimentoOperador.Size = new System.Drawing.Size(214, 17);
            this.ckReconhecimentoOperador.TabIndex = 10027;
            this.ckReconhecimentoOperador.Tag = "3095"; //habilita reconhecimento de operador
            this.ckReconhecimentoOperador.Text = "Habilita reconhecimento de operadorXX";
            this.ckReconhecimentoOperador.UseVisualStyleBackColor = true;
            this.ckReconhecimentoOperador.CheckedChanged += new System.EventHandler(this.ckFalaBalanca_CheckedChanged);

            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(292, 23);
            this.label8.TabIndex = 10021;
            this.label8.Tag = "3090"; //configuracao da IA
            this.label8.Text = "Configuração da IAXX";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(142, 835);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 19);
            this.label11.TabIndex = 10042;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ckImprimeInfoNutriComoQRCode, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.ckDeclaracaoSimplificada, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.ckSuprimirAltoEm, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.ckSuprimirColuna100gDuplicada, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckSuprimirPorcoes, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ckSuprimirValoresDiarios, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ckSuprimirPorcoesEmbalagem, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(298, 717);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(280, 190);
            this.tableLayoutPanel1.TabIndex = 10022;
            this.tableLayoutPanel1.TabStop = true;
            // 
            // ckImprimeInfoNutriComoQRCode
            // 
            this.ckImprimeInfoNutriComoQRCode.AutoSize = true;
            this.ckImprimeInfoNutriComoQRCode.ControleNavegacao = this.navGeral;
            this.ckImprimeInfoNutriComoQRCode.Location = new System.Drawing.Point(3, 164);
            this.ckImprimeInfoNutriComoQRCode.Name = "ckImprimeInfoNutriComoQRCode";
            this.ckImprimeInfoNutriComoQRCode.Size = new System.Drawing.Size(258, 17);
            this.ckImprimeInfoNutriComoQRCode.TabIndex = 10026;
            this.ckImprimeInfoNutriComoQRCode.Tag = "2002462";
            this.ckImprimeInfoNutriComoQRCode.Text = "Imprime informação nutricional como QR CodeXX";
            this.ckImprimeInfoNutriComoQRCode.UseVisualStyleBackColor = true;
            // 
            // ckDeclaracaoSimplificada
            // 
            this.ckDeclaracaoSimplificada.AutoSize = true;
            this.ckDeclaracaoSimplificada.ControleNavegacao = navGeral;
            this.ckDeclaracaoSimplificada.Location = new System.Drawing.Point(3, 141);
            this.ckDeclaracaoSimplificada.Name = "ckDeclaracaoSimplificada";
            this.ckDeclaracaoSimplificada.Size = new System.Drawing.Size(271, 17);
            this.ckDeclaracaoSimplificada.TabIndex = 10025;
            this.ckDeclaracaoSimplificada.Tag = "2002234";
            this.ckDeclaracaoSimplificada.Text = "Declaração Simplificada de Qtds. Não Significativas";
            this.ckDeclaracaoSimplificada.UseVisualStyleBackColor = true;
            // 
            // ckSuprimirAltoEm
            // 
            this.ckSuprimirAltoEm.AutoSize = true;
            this.ckSuprimirAltoEm.ControleNavegacao = navGeral;
            this.ckSuprimirAltoEm.Location = new System.Drawing.Point(3, 118);
            this.ckSuprimirAltoEm.Name = "ckSuprimirAltoEm";
            this.ckSuprimirAltoEm.Size = new System.Drawing.Size(191, 17);
            this.ckSuprimirAltoEm.TabIndex = 10024;
            this.ckSuprimirAltoEm.Tag = "27577";
            this.ckSuprimirAltoEm.Text = "Suprimir a Impressão de Alto EmXX";
            this.ckSuprimirAltoEm.UseVisualStyleBackColor = true;
            // 
            // ckSuprimirColuna100gDuplicada
            // 
            this.ckSuprimirColuna100gDuplicada.AutoSize = true;
            this.ckSuprimirColuna100gDuplicada.ControleNavegacao = navGeral;
            this.ckSuprimirColuna100gDuplicada.Location = new System.Drawing.Point(3, 95);
            this.ckSuprimirColuna100gDuplicada.Name = "ckSuprimirColuna100gDuplicada";
            this.ckSuprimirColuna100gDuplicada.Size = new System.Drawing.Size(272, 17);
            this.ckSuprimirColuna100gDuplicada.TabIndex = 10022;
            this.ckSuprimirColuna100gDuplicada.Tag = "27505";
            this.ckSuprimirColuna100gDuplicada.Text = "Suprimir Impressão de Coluna de 100g DuplicadaXX";
            this.ckSuprimirColuna100gDuplicada.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(280, 23);
            this.label12.TabIndex = 10021;
            this.label12.Tag = "27501";
            this.label12.Text = "Configurações RDC429XX";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckSuprimirPorcoes
            // 
            this.ckSuprimirPorcoes.AutoSize = true;
            this.ckSuprimirPorcoes.ControleNavegacao = navGeral;
            this.ckSuprimirPorcoes.Location = new System.Drawing.Point(3, 49);
            this.ckSuprimirPorcoes.Name = "ckSuprimirPorcoes";
            this.ckSuprimirPorcoes.Size = new System.Drawing.Size(185, 17);
            this.ckSuprimirPorcoes.TabIndex = 19;
            this.ckSuprimirPorcoes.Tag = "27503";
            this.ckSuprimirPorcoes.Text = "Suprimir Impressão de PorçõesXX";
            this.ckSuprimirPorcoes.UseVisualStyleBackColor = true;
            // 
            // ckSuprimirValoresDiarios
            // 
            this.ckSuprimirValoresDiarios.AutoSize = true;
            this.ckSuprimirValoresDiarios.ControleNavegacao = navGeral;
            this.ckSuprimirValoresDiarios.Location = new System.Drawing.Point(3, 72);
            this.ckSuprimirValoresDiarios.Name = "ckSuprimirValoresDiarios";
            this.ckSuprimirValoresDiarios.Size = new System.Drawing.Size(216, 17);
            this.ckSuprimirValoresDiarios.TabIndex = 20;
            this.ckSuprimirValoresDiarios.Tag = "27504";
            this.ckSuprimirValoresDiarios.Text = "Suprimir Impressão de Valores DiáriosXX";
            this.ckSuprimirValoresDiarios.UseVisualStyleBackColor = true;
            // 
            // ckSuprimirPorcoesEmbalagem
            // 
            this.ckSuprimirPorcoesEmbalagem.AutoSize = true;
            this.ckSuprimirPorcoesEmbalagem.ControleNavegacao = navGeral;
            this.ckSuprimirPorcoesEmbalagem.Location = new System.Drawing.Point(3, 26);
            this.ckSuprimirPorcoesEmbalagem.Name = "ckSuprimirPorcoesEmbalagem";
            this.ckSuprimirPorcoesEmbalagem.Size = new System.Drawing.Size(262, 17);
            this.ckSuprimirPorcoesEmbalagem.TabIndex = 18;
            this.ckSuprimirPorcoesEmbalagem.Tag = "27502";
            this.ckSuprimirPorcoesEmbalagem.Text = "Suprimir Impressão de Porções Por EmbalagemXX";
            this.ckSuprimirPorcoesEmbalagem.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.ckBloqueiaImpressaoAbaixoPesoMinimo, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(8, 769);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(281, 78);
            this.tableLayoutPanel4.TabIndex = 10022;
            this.tableLayoutPanel4.TabStop = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(281, 23);
            this.label13.TabIndex = 10021;
            this.label13.Tag = "27535";
            this.label13.Text = "Peso Minimo Para ImpressãoXX";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckBloqueiaImpressaoAbaixoPesoMinimo
            // 
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.AutoSize = true;
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.ControleNavegacao = navGeral;
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.Location = new System.Drawing.Point(3, 26);
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.Name = "ckBloqueiaImpressaoAbaixoPesoMinimo";
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.Size = new System.Drawing.Size(246, 17);
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.TabIndex = 43;
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.Tag = "27536";
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.Text = "Bloqueia impressões abaixo do peso minimoXX";
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.UseVisualStyleBackColor = true;
            this.ckBloqueiaImpressaoAbaixoPesoMinimo.CheckedChanged += new System.EventHandler(this.ckBloqueiaImpressaoAbaixoPesoMinimo_CheckedChanged);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel5.Controls.Add(this.txtPesoMinimoParaImpressao, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 49);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(274, 26);
            this.tableLayoutPanel5.TabIndex = 10040;
            this.tableLayoutPanel5.TabStop = true;
            // 
            // txtPesoMinimoParaImpressao
            // 
            this.txtPesoMinimoParaImpressao.ControleNavegacao = this.navGeral;
            this.txtPesoMinimoParaImpressao.ExpressaoRegular = "[^\\s]+|^$";
            this.txtPesoMinimoParaImpressao.Location = new System.Drawing.Point(167, 3);
            this.txtPesoMinimoParaImpressao.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtPesoMinimoParaImpressao.MaxLength = 50;
            this.txtPesoMinimoParaImpressao.Name = "txtPesoMinimoParaImpressao";
            this.txtPesoMinimoParaImpressao.Obrigatorio = true;
            this.txtPesoMinimoParaImpressao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtPesoMinimoParaImpressao.ProvedorValidacao = null;
            this.txtPesoMinimoParaImpressao.Size = new System.Drawing.Size(94, 20);
            this.txtPesoMinimoParaImpressao.TabIndex = 10022;
            this.txtPesoMinimoParaImpressao.Tag = "";
            this.txtPesoMinimoParaImpressao.TagErro = 0;
            this.txtPesoMinimoParaImpressao.ValidaEmTempoDeDigitacao = true;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.Location = new System.Drawing.Point(3, 4);
            this.label14.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(154, 13);
            this.label14.TabIndex = 10021;
            this.label14.Tag = "27537";
            this.label14.Text = "Peso minimo para impressãoXX";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FParametrosBalancaNegocio
            // 
            this.FParametrosBalancaNegocio.AdiantaDataEmbalagem = false;
            this.FParametrosBalancaNegocio.ApresentacaoEAN13 = 0;
            this.FParametrosBalancaNegocio.AtivaAcumulados = false;
            this.FParametrosBalancaNegocio.AtivaAcumuladosAtual = false;
            this.FParametrosBalancaNegocio.AtivaApresentacaoRelogio = false;
            this.FParametrosBalancaNegocio.AtivaBeeper = false;
            this.FParametrosBalancaNegocio.AtivaComandoImpr = false;
            this.FParametrosBalancaNegocio.AtivaDataRetroativa = false;
            this.FParametrosBalancaNegocio.AtivaDataSacrificio = false;
            this.FParametrosBalancaNegocio.AtivaGerenciamentoOperadores = false;
            this.FParametrosBalancaNegocio.AtivaImprDataEmbalagem = false;
            this.FParametrosBalancaNegocio.AtivaImprDataValidade = false;
            this.FParametrosBalancaNegocio.AtivaImprHora = false;
            this.FParametrosBalancaNegocio.AtivaImprImagemCabecalho = false;
            this.FParametrosBalancaNegocio.AtivaImprImagemRodape = false;
            this.FParametrosBalancaNegocio.AtivaImprInformacaoExtra = false;
            this.FParametrosBalancaNegocio.AtivaImprInformacaoNutricional = false;
            this.FParametrosBalancaNegocio.AtivaImprLote = false;
            this.FParametrosBalancaNegocio.AtivaImprPLU = false;
            this.FParametrosBalancaNegocio.AtivaImprTara = false;
            this.FParametrosBalancaNegocio.AtivaImprTextoGenerico = false;
            this.FParametrosBalancaNegocio.AtivaModoCodigo = false;
            this.FParametrosBalancaNegocio.AtivaModoComunicaOpera = false;
            this.FParametrosBalancaNegocio.AtivaModoQuebra = false;
            this.FParametrosBalancaNegocio.AtivaModuloSom = false;
            this.FParametrosBalancaNegocio.AtivaReimpressao = false;
            this.FParametrosBalancaNegocio.AtivaSupressao = false;
            this.FParametrosBalancaNegocio.AtivaTaraProgramada = false;
            this.FParametrosBalancaNegocio.AtivaTecla123 = false;
            this.FParametrosBalancaNegocio.AtivaTeclado = false;
            this.FParametrosBalancaNegocio.AtivaTeclaFixaPreco = false;
            this.FParametrosBalancaNegocio.AtivaTeclaImprimir = false;
            this.FParametrosBalancaNegocio.AtivaTeclaLiga = false;
            this.FParametrosBalancaNegocio.AtivaTeclaTara = false;
            this.FParametrosBalancaNegocio.AvancaEtiqueta = true;
            this.FParametrosBalancaNegocio.BloqueiaAtivaTaraPredeterminada = false;
            this.FParametrosBalancaNegocio.BloqueiaImpressaoAtePesoRetornarZero = false;
            this.FParametrosBalancaNegocio.BloqueiaTecladoParaLogin = false;
            this.FParametrosBalancaNegocio.BloqueioImpressaoAbaixoPesoMinimo = false;
            this.FParametrosBalancaNegocio.CamposCadastro = "*";
            this.FParametrosBalancaNegocio.CamposCode128 = null;
            this.FParametrosBalancaNegocio.CamposListaRegistro = "*";
            this.FParametrosBalancaNegocio.CamposQRCode = null;
            this.FParametrosBalancaNegocio.CamposQRCodeLegenda = null;
            this.FParametrosBalancaNegocio.Chave = "PBL_CODIGO";
            this.FParametrosBalancaNegocio.Codigo = "";
            this.FParametrosBalancaNegocio.ColetaAutomaticaFotosTreinamento = false;
            this.FParametrosBalancaNegocio.ComportamentoArmazenamentoTransacoesCheio = Alnolor.MGV7.Comuns.Enums.ComportamentoArmazenamentoTransacoesCheioEnum.SALVAR_NOVA_E_APAGAR_MAIS_ANTIGA;
            this.FParametrosBalancaNegocio.Conexao = null;
            this.FParametrosBalancaNegocio.ConfiguracaoFormatoData = 0;
            this.FParametrosBalancaNegocio.ConfiguracaoFormatoDataSacrificio = 0;
            this.FParametrosBalancaNegocio.ConfiguracaoFormatoDataValidade = 0;
            this.FParametrosBalancaNegocio.ConfiguracaoGS1 = Alnolor.MGV7.Comuns.Enums.TipoGS1Enum.NaoGS1;
            this.FParametrosBalancaNegocio.ConfiguracaoPermiteAttAutomaticaFirmware = false;
            this.FParametrosBalancaNegocio.ConsideraImgItemParte2aEtq = false;
            this.FParametrosBalancaNegocio.ContarDia = false;
            this.FParametrosBalancaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FParametrosBalancaNegocio.CorFrisoLED = null;
            this.FParametrosBalancaNegocio.DataHora = new System.DateTime(2008, 6, 12, 14, 53, 29, 207);
            this.FParametrosBalancaNegocio.DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 = false;
            this.FParametrosBalancaNegocio.DesativarImpressao = false;
            this.FParametrosBalancaNegocio.Descricao = "";
            this.FParametrosBalancaNegocio.DigitacaoLote = false;
            this.FParametrosBalancaNegocio.DigitoDestaque = 0;
            this.FParametrosBalancaNegocio.EspacamentoLegenda = Alnolor.MGV7.Comuns.Enums.ConfiguracaoLegendaEnum.MEDIO;
            this.FParametrosBalancaNegocio.ExibeCodigoItemTecladoAcessoRapido = false;
            this.FParametrosBalancaNegocio.ExibePrecoTecladoAcessoRapido = false;
            this.FParametrosBalancaNegocio.Faixa1 = 0D;
            this.FParametrosBalancaNegocio.Faixa2 = 0D;
            this.FParametrosBalancaNegocio.Filtro = null;
            this.FParametrosBalancaNegocio.FlexibilizacaoGeralDados = false;
            this.FParametrosBalancaNegocio.FParametrosBalancaTO = null;
            this.FParametrosBalancaNegocio.GroupBy = null;
            this.FParametrosBalancaNegocio.HabilitaFalaBalanca = false;
            this.FParametrosBalancaNegocio.HabilitaFrisoLED = false;
            this.FParametrosBalancaNegocio.HabilitaIntegracaoMIT = false;
            this.FParametrosBalancaNegocio.HabilitaPrecoPorFaixa = false;
            this.FParametrosBalancaNegocio.HabilitaReconhecimentoOperador = false;
            this.FParametrosBalancaNegocio.Imprime13Digitos = false;
            this.FParametrosBalancaNegocio.ImprimeApenasPrimeiraParteEtq = false;
            this.FParametrosBalancaNegocio.ImprimeDadosFlexiveis = false;
            this.FParametrosBalancaNegocio.ImprimeEmPapelContinuo = false;
            this.FParametrosBalancaNegocio.ImprimeFundoReverso = false;
            this.FParametrosBalancaNegocio.ImprimeIdentificacaoAIQRCode = true;
            this.FParametrosBalancaNegocio.ImprimeInformacaoNutricionalComoQRCode = false;
            this.FParametrosBalancaNegocio.ImprimeLegendaQRCode = false;
            this.FParametrosBalancaNegocio.ImprimeUltimoDigitoEAN13 = true;
            this.FParametrosBalancaNegocio.IndiceAtual = "";
            this.FParametrosBalancaNegocio.InverteImprEtiqueta = false;
            this.FParametrosBalancaNegocio.Join = null;
            this.FParametrosBalancaNegocio.LegendaPreco1 = "Preço1";
            this.FParametrosBalancaNegocio.LegendaPreco2 = "Preço2";
            this.FParametrosBalancaNegocio.LegendaPreco3 = "Preço3";
            this.FParametrosBalancaNegocio.LogErro = null;
            this.FParametrosBalancaNegocio.MensagemErroCadastro = null;
            this.FParametrosBalancaNegocio.MetodoReconhecimentoItem = Alnolor.MGV7.Comuns.Enums.MetodoReconhecimentoItemEnum.Treinamento;
            this.FParametrosBalancaNegocio.ModoAutoServico = false;
            this.FParametrosBalancaNegocio.MontaDigitalLinkQRCode = false;
            this.FParametrosBalancaNegocio.NomeCampoSequencial = null;
            this.FParametrosBalancaNegocio.NovoRegistro = false;
            this.FParametrosBalancaNegocio.NumeroDigitosCodigoEAN13 = 0;
            this.FParametrosBalancaNegocio.Ordem = "PBL_CODIGO";
            this.FParametrosBalancaNegocio.OtimizaImpr = false;
            this.FParametrosBalancaNegocio.ParametrosEspeciaisIA = null;
            this.FParametrosBalancaNegocio.ParametrosEspeciaisIAData = null;
            this.FParametrosBalancaNegocio.ParametrosFitaLed = null;
            this.FParametrosBalancaNegocio.ParametrosFitaLedData = null;
            this.FParametrosBalancaNegocio.PermiteConfiguracaoCodigoBarras = false;
            this.FParametrosBalancaNegocio.PermiteImpressaoPrecoUnitarioZerado = true;
            this.FParametrosBalancaNegocio.PesoMinimoParaImpressao = 0;
            this.FParametrosBalancaNegocio.PrecoPromocional = Alnolor.MGV7.Comuns.Enums.PrecoPromocionalEnum.PrecoPromocional;
            this.FParametrosBalancaNegocio.PrecoSolicitado = false;
            this.FParametrosBalancaNegocio.RealizaAuditoria = false;
            this.FParametrosBalancaNegocio.SalvarEmLote = false;
            this.FParametrosBalancaNegocio.Senha = "";
            this.FParametrosBalancaNegocio.SolicitaDataValidadeInvesDias = false;
            this.FParametrosBalancaNegocio.SolicitaNumeroEtiquetasAoImprimirItemEan13 = false;
            this.FParametrosBalancaNegocio.StringConexao = null;
            this.FParametrosBalancaNegocio.SuprimirRDC429_AltoEm = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_ColPorcao100g = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_ColVD = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_LinhaPorcao = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_PorcaoEmbalagem = false;
            this.FParametrosBalancaNegocio.Tabela = "tbParametrosBalanca";
            this.FParametrosBalancaNegocio.TabelaModoSupervisao = "";
            this.FParametrosBalancaNegocio.TabelaRegistrosEmLote = null;
            this.FParametrosBalancaNegocio.TamanhoLegenda = Alnolor.MGV7.Comuns.Enums.ConfiguracaoLegendaEnum.MEDIO;
            this.FParametrosBalancaNegocio.TempoEmSegundosParaRetornarTelaPrincipal = 0;
            this.FParametrosBalancaNegocio.TipoQRCode = cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode.NaoUtilizar;
            this.FParametrosBalancaNegocio.TipoReconhecimentoItem = Alnolor.MGV7.Comuns.Enums.ReconhecimentoItemEnum.Desativado;
            this.FParametrosBalancaNegocio.TiposDeSolicitacaoTara = cloud.zalvivik.MGV.Shared.Enum.EnumTiposSolicitacoesTara.TaraNormal;
            this.FParametrosBalancaNegocio.ToleranciaMinutosFalhaConexaoMGV = 10;
            this.FParametrosBalancaNegocio.TrabalharDesconectado = true;
            this.FParametrosBalancaNegocio.Transaction = null;
            this.FParametrosBalancaNegocio.UltimaExcecao = null;
            this.FParametrosBalancaNegocio.UrlDigitalLink = "https://digitallink.example/dl/gs1/";
            this.FParametrosBalancaNegocio.UtilizaIndicadorUso = false;
            this.FParametrosBalancaNegocio.UtilizaSP = false;
            this.FParametrosBalancaNegocio.ValorCampoSequencial = 0;
            this.FParametrosBalancaNegocio.ValorDigito128Personalizavel = 0;
            this.FParametrosBalancaNegocio.onAposAlterar += new System.EventHandler(this.FParametrosBalancaNegocio_onAposAlterar);
            this.FParametrosBalancaNegocio.OnCadastroVazio += new System.EventHandler(this.parametrosBalancaNegocio_OnCadastroVazio);
            this.FParametrosBalancaNegocio.OnDadoAtualizado += new System.EventHandler(this.parametrosBalancaNegocio_OnDadoAtualizado);
            this.FParametrosBalancaNegocio.OnErroCadastro += new System.EventHandler(this.parametrosBalancaNegocio_OnErroCadastro);
            this.FParametrosBalancaNegocio.OnErroConexao += new System.EventHandler(this.parametrosBalancaNegocio_OnErroConexao);

            this.tableAttAutomaticaFirmware.BackColor = System.Drawing.Color.White;
            this.tableAttAutomaticaFirmware.ColumnCount = 1;
            this.tableAttAutomaticaFirmware.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAttAutomaticaFirmware.Controls.Add(this.label15, 0, 0);
            this.tableAttAutomaticaFirmware.Controls.Add(this.ckHabilitaAttFirmware, 0, 1);
            this.tableAttAutomaticaFirmware.Location = new System.Drawing.Point(8, 853);
            this.tableAttAutomaticaFirmware.Name = "tableAttAutomaticaFirmware";
            this.tableAttAutomaticaFirmware.RowCount = 7;
            this.tableAttAutomaticaFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableAttAutomaticaFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableAttAutomaticaFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAttAutomaticaFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableAttAutomaticaFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableAttAutomaticaFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableAttAutomaticaFirmware.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableAttAutomaticaFirmware.Size = new System.Drawing.Size(280, 63);
            this.tableAttAutomaticaFirmware.TabIndex = 10043;
            this.tableAttAutomaticaFirmware.TabStop = true;

            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(280, 37);
            this.label15.TabIndex = 2002242;
            this.label15.Tag = "2002242";
            this.label15.Text = "Balanças com suporte a atualização automática de firmwareXX";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.ckHabilitaAttFirmware.AutoSize = true;
            this.ckHabilitaAttFirmware.ControleNavegacao = navGeral;
            this.ckHabilitaAttFirmware.Location = new System.Drawing.Point(3, 40);
            this.ckHabilitaAttFirmware.Name = "ckHabilitaAttFirmware";
            this.ckHabilitaAttFirmware.Size = new System.Drawing.Size(244, 17);
            this.ckHabilitaAttFirmware.TabIndex = 18;
            this.ckHabilitaAttFirmware.Tag = "2002246";
            this.ckHabilitaAttFirmware.Text = "Habilita atualização automática de firmwareXX";
            this.ckHabilitaAttFirmware.UseVisualStyleBackColor = true;
            this.toolTip2.AutomaticDelay = 200;
            this.toolTip2.AutoPopDelay = 5000;
            this.toolTip2.InitialDelay = 200;
            this.toolTip2.IsBalloon = true;
            this.toolTip2.ReshowDelay = 40;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(600, 633);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(291, 115);
            this.tableLayoutPanel7.TabIndex = 10045;
            this.tableLayoutPanel7.TabStop = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel7.SetColumnSpan(this.tableLayoutPanel8, 2);
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.82456F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.17544F));
            this.tableLayoutPanel8.Controls.Add(this.ckHabilitaFrisoLED, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label17, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.lblLedApagado, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.btnSelecaoCorLed, 1, 1);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 26);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 3;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(285, 86);
            this.tableLayoutPanel8.TabIndex = 10022;
            this.tableLayoutPanel8.TabStop = true;
            // 
            // ckHabilitaFrisoLED
            // 
            this.ckHabilitaFrisoLED.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ckHabilitaFrisoLED.AutoSize = true;
            this.ckHabilitaFrisoLED.ControleNavegacao = null;
            this.ckHabilitaFrisoLED.Location = new System.Drawing.Point(3, 3);
            this.ckHabilitaFrisoLED.Name = "ckHabilitaFrisoLED";
            this.ckHabilitaFrisoLED.Size = new System.Drawing.Size(124, 15);
            this.ckHabilitaFrisoLED.TabIndex = 10027;
            this.ckHabilitaFrisoLED.Tag = "27581";
            this.ckHabilitaFrisoLED.Text = "Habilita Friso LEDXX";
            this.ckHabilitaFrisoLED.UseVisualStyleBackColor = true;
            this.ckHabilitaFrisoLED.CheckedChanged += new System.EventHandler(this.ckHabilitaFrisoLED_CheckedChanged);
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label17.Location = new System.Drawing.Point(3, 30);
            this.label17.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(86, 13);
            this.label17.TabIndex = 10028;
            this.label17.Tag = "27582";
            this.label17.Text = "Cor Friso LEDXX";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblLedApagado
            //
            this.lblLedApagado.Anchor = (System.Windows.Forms.AnchorStyles.None);
            this.tableLayoutPanel8.SetColumnSpan(this.lblLedApagado, 2);
            this.lblLedApagado.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLedApagado.Location = new System.Drawing.Point(3, 52);
            this.lblLedApagado.Name = "lblLedApagado";
            this.lblLedApagado.Size = new System.Drawing.Size(279, 36);
            this.lblLedApagado.TabIndex = 10049;
            this.lblLedApagado.Tag = "123272"; //Observação: Selecione a cor preta para manter o led apagado quando não estiver reproduzindo uma animação.
            this.lblLedApagado.Text = "Observação: Selecione a cor preta para manter o led apagado quando não estiver reproduzindo uma animação.XX";
            this.lblLedApagado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelecaoCorLed
            // 
            this.btnSelecaoCorLed.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.btnSelecaoCorLed.Location = new System.Drawing.Point(151, 26);
            this.btnSelecaoCorLed.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.btnSelecaoCorLed.Name = "btnSelecaoCorLed";
            this.btnSelecaoCorLed.Size = new System.Drawing.Size(124, 18);
            this.btnSelecaoCorLed.TabIndex = 10050;
            this.btnSelecaoCorLed.UseVisualStyleBackColor = true;
            this.btnSelecaoCorLed.Click += new System.EventHandler(this.btnSelecaoCorLed_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(291, 23);
            this.label19.TabIndex = 10021;
            this.label19.Tag = "123256"; //configuracao da Fita de Led
            this.label19.Text = "Configurações da Fita de LedXX";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.lbIntegracaoMIT, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.ckHabilitaIntegracaoMIT, 0, 1);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(600, 756);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(291, 46);
            this.tableLayoutPanel6.TabIndex = 10046;
            this.tableLayoutPanel6.TabStop = true;
            // 
            // lbIntegracaoMIT
            // 
            this.lbIntegracaoMIT.AutoSize = true;
            this.lbIntegracaoMIT.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbIntegracaoMIT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIntegracaoMIT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbIntegracaoMIT.Location = new System.Drawing.Point(0, 0);
            this.lbIntegracaoMIT.Margin = new System.Windows.Forms.Padding(0);
            this.lbIntegracaoMIT.Name = "lbIntegracaoMIT";
            this.lbIntegracaoMIT.Size = new System.Drawing.Size(291, 23);
            this.lbIntegracaoMIT.TabIndex = 10021;
            this.lbIntegracaoMIT.Tag = "2002441";
            this.lbIntegracaoMIT.Text = "Integração MITXX";
            this.lbIntegracaoMIT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckHabilitaIntegracaoMIT
            // 
            this.ckHabilitaIntegracaoMIT.AutoSize = true;
            this.ckHabilitaIntegracaoMIT.Checked = true;
            this.ckHabilitaIntegracaoMIT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckHabilitaIntegracaoMIT.ControleNavegacao = navGeral;
            this.ckHabilitaIntegracaoMIT.Location = new System.Drawing.Point(3, 26);
            this.ckHabilitaIntegracaoMIT.Name = "ckHabilitaIntegracaoMIT";
            this.ckHabilitaIntegracaoMIT.Size = new System.Drawing.Size(183, 17);
            this.ckHabilitaIntegracaoMIT.TabIndex = 22;
            this.ckHabilitaIntegracaoMIT.Tag = "2002442";
            this.ckHabilitaIntegracaoMIT.Text = "Habilita Integracão com o MITXX";
            this.ckHabilitaIntegracaoMIT.UseVisualStyleBackColor = true;
            // 
            // painelFaixaPreco
            // 
            this.painelFaixaPreco.BackColor = System.Drawing.Color.White;
            this.painelFaixaPreco.ColumnCount = 1;
            this.painelFaixaPreco.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.painelFaixaPreco.Controls.Add(this.ckAtivaFaixaPrecos, 0, 1);
            this.painelFaixaPreco.Controls.Add(this.label5, 0, 0);
            this.painelFaixaPreco.Controls.Add(this.tableLayoutPanel12, 0, 4);
            this.painelFaixaPreco.Controls.Add(this.tableLayoutPanel11, 0, 3);
            this.painelFaixaPreco.Controls.Add(this.tableLayoutPanel10, 0, 2);
            this.painelFaixaPreco.Location = new System.Drawing.Point(298, 916);
            this.painelFaixaPreco.Name = "painelFaixaPreco";
            this.painelFaixaPreco.RowCount = 5;
            this.painelFaixaPreco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.painelFaixaPreco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.painelFaixaPreco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.painelFaixaPreco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.painelFaixaPreco.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.painelFaixaPreco.Size = new System.Drawing.Size(280, 133);
            this.painelFaixaPreco.TabIndex = 10043;
            this.painelFaixaPreco.TabStop = true;

            // 
            // ckAtivaFaixaPrecos
            // 
            this.ckAtivaFaixaPrecos.AutoSize = true;
            this.ckAtivaFaixaPrecos.ControleNavegacao = navGeral;
            this.ckAtivaFaixaPrecos.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaFaixaPrecos.Name = "ckAtivaFaixaPrecos";
            this.ckAtivaFaixaPrecos.Size = new System.Drawing.Size(139, 17);
            this.ckAtivaFaixaPrecos.TabIndex = 10045;
            this.ckAtivaFaixaPrecos.Tag = "17517";
            this.ckAtivaFaixaPrecos.Text = "Ativa faixa de preçosXX";
            this.ckAtivaFaixaPrecos.UseVisualStyleBackColor = true;
            this.ckAtivaFaixaPrecos.CheckedChanged += new System.EventHandler(this.ckAtivaFaixaPrecos_CheckedChanged);
            
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(280, 23);
            this.label5.TabIndex = 10021;
            this.label5.Tag = "17506";
            this.label5.Text = "Faixa de PreçoXX";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel12
            //
            this.tableLayoutPanel12.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 178F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel12.Controls.Add(this.label18, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.label28, 0, 0);
            this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 111);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 2;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(272, 19);
            this.tableLayoutPanel12.TabIndex = 10044;
            this.tableLayoutPanel12.TabStop = true;
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label18.Location = new System.Drawing.Point(97, 4);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 13);
            this.label18.TabIndex = 10022;
            this.label18.Tag = "17512";
            this.label18.Text = "Até o limiteXX";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label28.Location = new System.Drawing.Point(3, 4);
            this.label28.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(85, 13);
            this.label28.TabIndex = 10021;
            this.label28.Tag = "17509";
            this.label28.Text = "Terceira faixaXX";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel11.ColumnCount = 4;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel11.Controls.Add(this.label20, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.label23, 3, 0);
            this.tableLayoutPanel11.Controls.Add(this.label25, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.txtFaixa2, 2, 0);
            this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 81);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(272, 23);
            this.tableLayoutPanel11.TabIndex = 10043;
            this.tableLayoutPanel11.TabStop = true;
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label20.Location = new System.Drawing.Point(97, 4);
            this.label20.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(37, 13);
            this.label20.TabIndex = 10026;
            this.label20.Tag = "17511";
            this.label20.Text = "AtéXX";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label23.Location = new System.Drawing.Point(237, 4);
            this.label23.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(33, 13);
            this.label23.TabIndex = 10025;
            this.label23.Tag = "17513";
            this.label23.Text = "kgXX";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label25.Location = new System.Drawing.Point(3, 0);
            this.label25.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 21);
            this.label25.TabIndex = 10021;
            this.label25.Tag = "17508";
            this.label25.Text = "Segunda faixaXX";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFaixa2
            // 
            this.txtFaixa2.ControleNavegacao = this.navGeral;
            this.txtFaixa2.Enabled = false;
            this.txtFaixa2.ExpressaoRegular = "[^\\s]+|^$";
            this.txtFaixa2.Location = new System.Drawing.Point(187, 3);
            this.txtFaixa2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.txtFaixa2.MaxLength = 50;
            this.txtFaixa2.Name = "txtFaixa2";
            this.txtFaixa2.Obrigatorio = true;
            this.txtFaixa2.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtFaixa2.ProvedorValidacao = null;
            this.txtFaixa2.Size = new System.Drawing.Size(44, 20);
            this.txtFaixa2.TabIndex = 10024;
            this.txtFaixa2.Tag = "";
            this.txtFaixa2.TagErro = 0;
            this.txtFaixa2.ValidaEmTempoDeDigitacao = true;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel10.ColumnCount = 4;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel10.Controls.Add(this.label21, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.label16, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.txtFaixa1, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.label22, 0, 0);
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 50);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 2;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(272, 24);
            this.tableLayoutPanel10.TabIndex = 10042;
            this.tableLayoutPanel10.TabStop = true;
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label21.Location = new System.Drawing.Point(97, 4);
            this.label21.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(74, 13);
            this.label21.TabIndex = 10026;
            this.label21.Tag = "17510";
            this.label21.Text = "De 0kg atéXX";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label16.Location = new System.Drawing.Point(237, 4);
            this.label16.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            this.label16.Name = "label16";
        }
    }
}
