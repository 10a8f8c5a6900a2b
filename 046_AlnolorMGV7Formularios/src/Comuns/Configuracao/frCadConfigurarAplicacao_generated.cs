/*
 * Continues designer layout: each field row has a label, a default-checked Completo radio at x=158
 * and a Parcial radio at x=218.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Comuns;
using System.Management;
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Only assigns properties, so every control field must already be constructed before this
        /// runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            lbMATItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATItem.Location = new System.Drawing.Point(2, 3);
            lbMATItem.Name = "lbMATItem";
            lbMATItem.Size = new System.Drawing.Size(41, 13);
            lbMATItem.TabIndex = 2;
            lbMATItem.Tag = "1028";
            lbMATItem.Text = "ItemXX";
            lbMATItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATItemCompleto
            // 
            rbMATItemCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATItemCompleto.AutoSize = true;
            rbMATItemCompleto.Checked = true;
            rbMATItemCompleto.ControleNavegacao = null;
            rbMATItemCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATItemCompleto.Name = "rbMATItemCompleto";
            rbMATItemCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATItemCompleto.TabIndex = 31;
            rbMATItemCompleto.TabStop = true;
            rbMATItemCompleto.UseVisualStyleBackColor = true;
            // 
            // pMAInfExtra
            // 
            pMAInfExtra.Controls.Add(rbMATInfoExtraParcial);
            pMAInfExtra.Controls.Add(lbMATInfoExtra);
            pMAInfExtra.Controls.Add(rbMATInfoExtraCompleto);
            pMAInfExtra.Location = new System.Drawing.Point(272, 20);
            pMAInfExtra.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMAInfExtra.Name = "pMAInfExtra";
            pMAInfExtra.Size = new System.Drawing.Size(262, 20);
            pMAInfExtra.TabIndex = 4;
            // 
            // rbMATInfoExtraParcial
            // 
            rbMATInfoExtraParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATInfoExtraParcial.AutoSize = true;
            rbMATInfoExtraParcial.ControleNavegacao = null;
            rbMATInfoExtraParcial.Location = new System.Drawing.Point(218, 3);
            rbMATInfoExtraParcial.Name = "rbMATInfoExtraParcial";
            rbMATInfoExtraParcial.Size = new System.Drawing.Size(14, 13);
            rbMATInfoExtraParcial.TabIndex = 34;
            rbMATInfoExtraParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATInfoExtra
            // 
            lbMATInfoExtra.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATInfoExtra.AutoSize = true;
            lbMATInfoExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATInfoExtra.Location = new System.Drawing.Point(2, 3);
            lbMATInfoExtra.Name = "lbMATInfoExtra";
            lbMATInfoExtra.Size = new System.Drawing.Size(60, 13);
            lbMATInfoExtra.TabIndex = 2;
            lbMATInfoExtra.Tag = "1029";
            lbMATInfoExtra.Text = "Inf ExtraXX";
            lbMATInfoExtra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATInfoExtraCompleto
            // 
            rbMATInfoExtraCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATInfoExtraCompleto.AutoSize = true;
            rbMATInfoExtraCompleto.Checked = true;
            rbMATInfoExtraCompleto.ControleNavegacao = null;
            rbMATInfoExtraCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATInfoExtraCompleto.Name = "rbMATInfoExtraCompleto";
            rbMATInfoExtraCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATInfoExtraCompleto.TabIndex = 33;
            rbMATInfoExtraCompleto.TabStop = true;
            rbMATInfoExtraCompleto.UseVisualStyleBackColor = true;
            // 
            // pMAInfNutri
            // 
            pMAInfNutri.Controls.Add(rbMATInfoNutricionalParcial);
            pMAInfNutri.Controls.Add(lbMATInfoNutricional);
            pMAInfNutri.Controls.Add(rbMATInfoNutricionalCompleto);
            pMAInfNutri.Location = new System.Drawing.Point(5, 40);
            pMAInfNutri.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMAInfNutri.Name = "pMAInfNutri";
            pMAInfNutri.Size = new System.Drawing.Size(262, 20);
            pMAInfNutri.TabIndex = 5;
            // 
            // rbMATInfoNutricionalParcial
            // 
            rbMATInfoNutricionalParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATInfoNutricionalParcial.AutoSize = true;
            rbMATInfoNutricionalParcial.ControleNavegacao = null;
            rbMATInfoNutricionalParcial.Location = new System.Drawing.Point(218, 3);
            rbMATInfoNutricionalParcial.Name = "rbMATInfoNutricionalParcial";
            rbMATInfoNutricionalParcial.Size = new System.Drawing.Size(14, 13);
            rbMATInfoNutricionalParcial.TabIndex = 36;
            rbMATInfoNutricionalParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATInfoNutricional
            // 
            lbMATInfoNutricional.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATInfoNutricional.AutoSize = true;
            lbMATInfoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATInfoNutricional.Location = new System.Drawing.Point(2, 3);
            lbMATInfoNutricional.Name = "lbMATInfoNutricional";
            lbMATInfoNutricional.Size = new System.Drawing.Size(89, 13);
            lbMATInfoNutricional.TabIndex = 2;
            lbMATInfoNutricional.Tag = "1030";
            lbMATInfoNutricional.Text = "Inf. NutricionalXX";
            lbMATInfoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATInfoNutricionalCompleto
            // 
            rbMATInfoNutricionalCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATInfoNutricionalCompleto.AutoSize = true;
            rbMATInfoNutricionalCompleto.Checked = true;
            rbMATInfoNutricionalCompleto.ControleNavegacao = null;
            rbMATInfoNutricionalCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATInfoNutricionalCompleto.Name = "rbMATInfoNutricionalCompleto";
            rbMATInfoNutricionalCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATInfoNutricionalCompleto.TabIndex = 35;
            rbMATInfoNutricionalCompleto.TabStop = true;
            rbMATInfoNutricionalCompleto.UseVisualStyleBackColor = true;
            // 
            // pMAFornecedor
            // 
            pMAFornecedor.Controls.Add(rbMATFornecedorParcial);
            pMAFornecedor.Controls.Add(lbMATFornecedor);
            pMAFornecedor.Controls.Add(rbMATFornecedorCompleto);
            pMAFornecedor.Location = new System.Drawing.Point(272, 40);
            pMAFornecedor.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMAFornecedor.Name = "pMAFornecedor";
            pMAFornecedor.Size = new System.Drawing.Size(262, 20);
            pMAFornecedor.TabIndex = 6;
            // 
            // rbMATFornecedorParcial
            // 
            rbMATFornecedorParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATFornecedorParcial.AutoSize = true;
            rbMATFornecedorParcial.ControleNavegacao = null;
            rbMATFornecedorParcial.Location = new System.Drawing.Point(218, 3);
            rbMATFornecedorParcial.Name = "rbMATFornecedorParcial";
            rbMATFornecedorParcial.Size = new System.Drawing.Size(14, 13);
            rbMATFornecedorParcial.TabIndex = 38;
            rbMATFornecedorParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATFornecedor
            // 
            lbMATFornecedor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATFornecedor.AutoSize = true;
            lbMATFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATFornecedor.Location = new System.Drawing.Point(2, 3);
            lbMATFornecedor.Name = "lbMATFornecedor";
            lbMATFornecedor.Size = new System.Drawing.Size(75, 13);
            lbMATFornecedor.TabIndex = 2;
            lbMATFornecedor.Tag = "1031";
            lbMATFornecedor.Text = "FornecedorXX";
            lbMATFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATFornecedorCompleto
            // 
            rbMATFornecedorCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATFornecedorCompleto.AutoSize = true;
            rbMATFornecedorCompleto.Checked = true;
            rbMATFornecedorCompleto.ControleNavegacao = null;
            rbMATFornecedorCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATFornecedorCompleto.Name = "rbMATFornecedorCompleto";
            rbMATFornecedorCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATFornecedorCompleto.TabIndex = 37;
            rbMATFornecedorCompleto.TabStop = true;
            rbMATFornecedorCompleto.UseVisualStyleBackColor = true;
            // 
            // pMATara
            // 
            pMATara.Controls.Add(rbMATTaraParcial);
            pMATara.Controls.Add(lbMATTara);
            pMATara.Controls.Add(rbMATTaraCompleto);
            pMATara.Location = new System.Drawing.Point(5, 60);
            pMATara.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMATara.Name = "pMATara";
            pMATara.Size = new System.Drawing.Size(262, 20);
            pMATara.TabIndex = 7;
            // 
            // rbMATTaraParcial
            // 
            rbMATTaraParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATTaraParcial.AutoSize = true;
            rbMATTaraParcial.ControleNavegacao = null;
            rbMATTaraParcial.Location = new System.Drawing.Point(218, 3);
            rbMATTaraParcial.Name = "rbMATTaraParcial";
            rbMATTaraParcial.Size = new System.Drawing.Size(14, 13);
            rbMATTaraParcial.TabIndex = 40;
            rbMATTaraParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATTara
            // 
            lbMATTara.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATTara.AutoSize = true;
            lbMATTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATTara.Location = new System.Drawing.Point(2, 3);
            lbMATTara.Name = "lbMATTara";
            lbMATTara.Size = new System.Drawing.Size(43, 13);
            lbMATTara.TabIndex = 2;
            lbMATTara.Tag = "1032";
            lbMATTara.Text = "TaraXX";
            lbMATTara.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATTaraCompleto
            // 
            rbMATTaraCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATTaraCompleto.AutoSize = true;
            rbMATTaraCompleto.Checked = true;
            rbMATTaraCompleto.ControleNavegacao = null;
            rbMATTaraCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATTaraCompleto.Name = "rbMATTaraCompleto";
            rbMATTaraCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATTaraCompleto.TabIndex = 39;
            rbMATTaraCompleto.TabStop = true;
            rbMATTaraCompleto.UseVisualStyleBackColor = true;
            // 
            // pMAGlaciamento
            // 
            pMAGlaciamento.Controls.Add(rbMATPercGlaciamentoParcial);
            pMAGlaciamento.Controls.Add(label3);
            pMAGlaciamento.Controls.Add(rbMATPercGlaciamentoCompleto);
            pMAGlaciamento.Location = new System.Drawing.Point(272, 60);
            pMAGlaciamento.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMAGlaciamento.Name = "pMAGlaciamento";
            pMAGlaciamento.Size = new System.Drawing.Size(262, 20);
            pMAGlaciamento.TabIndex = 8;
            // 
            // rbMATPercGlaciamentoParcial
            // 
            rbMATPercGlaciamentoParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATPercGlaciamentoParcial.AutoSize = true;
            rbMATPercGlaciamentoParcial.ControleNavegacao = null;
            rbMATPercGlaciamentoParcial.Location = new System.Drawing.Point(218, 3);
            rbMATPercGlaciamentoParcial.Name = "rbMATPercGlaciamentoParcial";
            rbMATPercGlaciamentoParcial.Size = new System.Drawing.Size(14, 13);
            rbMATPercGlaciamentoParcial.TabIndex = 40;
            rbMATPercGlaciamentoParcial.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(2, 3);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(80, 13);
            label3.TabIndex = 2;
            label3.Tag = "117104";
            label3.Text = "GlaciamentoXX";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATPercGlaciamentoCompleto
            // 
            rbMATPercGlaciamentoCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATPercGlaciamentoCompleto.AutoSize = true;
            rbMATPercGlaciamentoCompleto.Checked = true;
            rbMATPercGlaciamentoCompleto.ControleNavegacao = null;
            rbMATPercGlaciamentoCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATPercGlaciamentoCompleto.Name = "rbMATPercGlaciamentoCompleto";
            rbMATPercGlaciamentoCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATPercGlaciamentoCompleto.TabIndex = 39;
            rbMATPercGlaciamentoCompleto.TabStop = true;
            rbMATPercGlaciamentoCompleto.UseVisualStyleBackColor = true;
            // 
            // pMAFracionador
            // 
            pMAFracionador.Controls.Add(rbMATFracionadorParcial);
            pMAFracionador.Controls.Add(lbMATFracionador);
            pMAFracionador.Controls.Add(rbMATFracionadorCompleto);
            pMAFracionador.Location = new System.Drawing.Point(5, 80);
            pMAFracionador.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMAFracionador.Name = "pMAFracionador";
            pMAFracionador.Size = new System.Drawing.Size(262, 20);
            pMAFracionador.TabIndex = 11;
            // 
            // rbMATFracionadorParcial
            // 
            rbMATFracionadorParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATFracionadorParcial.AutoSize = true;
            rbMATFracionadorParcial.ControleNavegacao = null;
            rbMATFracionadorParcial.Location = new System.Drawing.Point(218, 3);
            rbMATFracionadorParcial.Name = "rbMATFracionadorParcial";
            rbMATFracionadorParcial.Size = new System.Drawing.Size(14, 13);
            rbMATFracionadorParcial.TabIndex = 42;
            rbMATFracionadorParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATFracionador
            // 
            lbMATFracionador.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATFracionador.AutoSize = true;
            lbMATFracionador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATFracionador.Location = new System.Drawing.Point(2, 3);
            lbMATFracionador.Name = "lbMATFracionador";
            lbMATFracionador.Size = new System.Drawing.Size(77, 13);
            lbMATFracionador.TabIndex = 2;
            lbMATFracionador.Tag = "1035";
            lbMATFracionador.Text = "FracionadorXX";
            lbMATFracionador.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATFracionadorCompleto
            // 
            rbMATFracionadorCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATFracionadorCompleto.AutoSize = true;
            rbMATFracionadorCompleto.Checked = true;
            rbMATFracionadorCompleto.ControleNavegacao = null;
            rbMATFracionadorCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATFracionadorCompleto.Name = "rbMATFracionadorCompleto";
            rbMATFracionadorCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATFracionadorCompleto.TabIndex = 41;
            rbMATFracionadorCompleto.TabStop = true;
            rbMATFracionadorCompleto.UseVisualStyleBackColor = true;
            // 
            // pMAConservacao
            // 
            pMAConservacao.Controls.Add(rbMATConservacaoParcial);
            pMAConservacao.Controls.Add(lbMATConservacao);
            pMAConservacao.Controls.Add(rbMATConservacaoCompleto);
            pMAConservacao.Location = new System.Drawing.Point(272, 80);
            pMAConservacao.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMAConservacao.Name = "pMAConservacao";
            pMAConservacao.Size = new System.Drawing.Size(262, 20);
            pMAConservacao.TabIndex = 12;
            // 
            // rbMATConservacaoParcial
            // 
            rbMATConservacaoParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATConservacaoParcial.AutoSize = true;
            rbMATConservacaoParcial.ControleNavegacao = null;
            rbMATConservacaoParcial.Location = new System.Drawing.Point(218, 3);
            rbMATConservacaoParcial.Name = "rbMATConservacaoParcial";
            rbMATConservacaoParcial.Size = new System.Drawing.Size(14, 13);
            rbMATConservacaoParcial.TabIndex = 44;
            rbMATConservacaoParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATConservacao
            // 
            lbMATConservacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATConservacao.AutoSize = true;
            lbMATConservacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATConservacao.Location = new System.Drawing.Point(2, 3);
            lbMATConservacao.Name = "lbMATConservacao";
            lbMATConservacao.Size = new System.Drawing.Size(84, 13);
            lbMATConservacao.TabIndex = 2;
            lbMATConservacao.Tag = "1036";
            lbMATConservacao.Text = "ConservaçãoXX";
            lbMATConservacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATConservacaoCompleto
            // 
            rbMATConservacaoCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATConservacaoCompleto.AutoSize = true;
            rbMATConservacaoCompleto.Checked = true;
            rbMATConservacaoCompleto.ControleNavegacao = null;
            rbMATConservacaoCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATConservacaoCompleto.Name = "rbMATConservacaoCompleto";
            rbMATConservacaoCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATConservacaoCompleto.TabIndex = 43;
            rbMATConservacaoCompleto.TabStop = true;
            rbMATConservacaoCompleto.UseVisualStyleBackColor = true;
            // 
            // pMACE1
            // 
            pMACE1.Controls.Add(rbMATCampoExtra1Parcial);
            pMACE1.Controls.Add(lbMATCampoExtra1);
            pMACE1.Controls.Add(rbMATCampoExtra1Completo);
            pMACE1.Location = new System.Drawing.Point(5, 100);
            pMACE1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMACE1.Name = "pMACE1";
            pMACE1.Size = new System.Drawing.Size(262, 20);
            pMACE1.TabIndex = 13;
            // 
            // rbMATCampoExtra1Parcial
            // 
            rbMATCampoExtra1Parcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATCampoExtra1Parcial.AutoSize = true;
            rbMATCampoExtra1Parcial.ControleNavegacao = null;
            rbMATCampoExtra1Parcial.Location = new System.Drawing.Point(218, 3);
            rbMATCampoExtra1Parcial.Name = "rbMATCampoExtra1Parcial";
            rbMATCampoExtra1Parcial.Size = new System.Drawing.Size(14, 13);
            rbMATCampoExtra1Parcial.TabIndex = 5;
            rbMATCampoExtra1Parcial.UseVisualStyleBackColor = true;
            // 
            // lbMATCampoExtra1
            // 
            lbMATCampoExtra1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATCampoExtra1.AutoSize = true;
            lbMATCampoExtra1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATCampoExtra1.Location = new System.Drawing.Point(2, 3);
            lbMATCampoExtra1.Name = "lbMATCampoExtra1";
            lbMATCampoExtra1.Size = new System.Drawing.Size(90, 13);
            lbMATCampoExtra1.TabIndex = 2;
            lbMATCampoExtra1.Tag = "1037";
            lbMATCampoExtra1.Text = "Campo Extra 1XX";
            lbMATCampoExtra1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATCampoExtra1Completo
            // 
            rbMATCampoExtra1Completo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATCampoExtra1Completo.AutoSize = true;
            rbMATCampoExtra1Completo.Checked = true;
            rbMATCampoExtra1Completo.ControleNavegacao = null;
            rbMATCampoExtra1Completo.Location = new System.Drawing.Point(158, 3);
            rbMATCampoExtra1Completo.Name = "rbMATCampoExtra1Completo";
            rbMATCampoExtra1Completo.Size = new System.Drawing.Size(14, 13);
            rbMATCampoExtra1Completo.TabIndex = 45;
            rbMATCampoExtra1Completo.TabStop = true;
            rbMATCampoExtra1Completo.UseVisualStyleBackColor = true;
            // 
            // pMACE2
            // 
            pMACE2.Controls.Add(rbMATCampoExtra2Parcial);
            pMACE2.Controls.Add(lbMATCampoExtra2);
            pMACE2.Controls.Add(rbMATCampoExtra2Completo);
            pMACE2.Location = new System.Drawing.Point(272, 100);
            pMACE2.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMACE2.Name = "pMACE2";
            pMACE2.Size = new System.Drawing.Size(262, 20);
            pMACE2.TabIndex = 14;
            // 
            // rbMATCampoExtra2Parcial
            // 
            rbMATCampoExtra2Parcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATCampoExtra2Parcial.AutoSize = true;
            rbMATCampoExtra2Parcial.ControleNavegacao = null;
            rbMATCampoExtra2Parcial.Location = new System.Drawing.Point(218, 3);
            rbMATCampoExtra2Parcial.Name = "rbMATCampoExtra2Parcial";
            rbMATCampoExtra2Parcial.Size = new System.Drawing.Size(14, 13);
            rbMATCampoExtra2Parcial.TabIndex = 5;
            rbMATCampoExtra2Parcial.UseVisualStyleBackColor = true;
            // 
            // lbMATCampoExtra2
            // 
            lbMATCampoExtra2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATCampoExtra2.AutoSize = true;
            lbMATCampoExtra2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATCampoExtra2.Location = new System.Drawing.Point(2, 3);
            lbMATCampoExtra2.Name = "lbMATCampoExtra2";
            lbMATCampoExtra2.Size = new System.Drawing.Size(90, 13);
            lbMATCampoExtra2.TabIndex = 2;
            lbMATCampoExtra2.Tag = "1038";
            lbMATCampoExtra2.Text = "Campo Extra 2XX";
            lbMATCampoExtra2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATCampoExtra2Completo
            // 
            rbMATCampoExtra2Completo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATCampoExtra2Completo.AutoSize = true;
            rbMATCampoExtra2Completo.Checked = true;
            rbMATCampoExtra2Completo.ControleNavegacao = null;
            rbMATCampoExtra2Completo.Location = new System.Drawing.Point(158, 3);
            rbMATCampoExtra2Completo.Name = "rbMATCampoExtra2Completo";
            rbMATCampoExtra2Completo.Size = new System.Drawing.Size(14, 13);
            rbMATCampoExtra2Completo.TabIndex = 4;
            rbMATCampoExtra2Completo.TabStop = true;
            rbMATCampoExtra2Completo.UseVisualStyleBackColor = true;
            // 
            // pMATeclado
            // 
            pMATeclado.Controls.Add(rbMATTecladoParcial);
            pMATeclado.Controls.Add(lbMATTeclado);
            pMATeclado.Controls.Add(rbMATTecladoCompleto);
            pMATeclado.Location = new System.Drawing.Point(5, 120);
            pMATeclado.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMATeclado.Name = "pMATeclado";
            pMATeclado.Size = new System.Drawing.Size(262, 20);
            pMATeclado.TabIndex = 15;
            // 
            // rbMATTecladoParcial
            // 
            rbMATTecladoParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATTecladoParcial.AutoSize = true;
            rbMATTecladoParcial.ControleNavegacao = null;
            rbMATTecladoParcial.Location = new System.Drawing.Point(218, 3);
            rbMATTecladoParcial.Name = "rbMATTecladoParcial";
            rbMATTecladoParcial.Size = new System.Drawing.Size(14, 13);
            rbMATTecladoParcial.TabIndex = 5;
            rbMATTecladoParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATTeclado
            // 
            lbMATTeclado.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATTeclado.AutoSize = true;
            lbMATTeclado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATTeclado.Location = new System.Drawing.Point(2, 3);
            lbMATTeclado.Name = "lbMATTeclado";
            lbMATTeclado.Size = new System.Drawing.Size(60, 13);
            lbMATTeclado.TabIndex = 2;
            lbMATTeclado.Tag = "1039";
            lbMATTeclado.Text = "TecladoXX";
            lbMATTeclado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATTecladoCompleto
            // 
            rbMATTecladoCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATTecladoCompleto.AutoSize = true;
            rbMATTecladoCompleto.Checked = true;
            rbMATTecladoCompleto.ControleNavegacao = null;
            rbMATTecladoCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATTecladoCompleto.Name = "rbMATTecladoCompleto";
            rbMATTecladoCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATTecladoCompleto.TabIndex = 4;
            rbMATTecladoCompleto.TabStop = true;
            rbMATTecladoCompleto.UseVisualStyleBackColor = true;
            // 
            // pMAMensagem
            // 
            pMAMensagem.Controls.Add(rbMATMensagemParcial);
            pMAMensagem.Controls.Add(lbMATMensagem);
            pMAMensagem.Controls.Add(rbMATMensagemCompleto);
            pMAMensagem.Location = new System.Drawing.Point(272, 120);
            pMAMensagem.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMAMensagem.Name = "pMAMensagem";
            pMAMensagem.Size = new System.Drawing.Size(262, 20);
            pMAMensagem.TabIndex = 16;
            // 
            // rbMATMensagemParcial
            // 
            rbMATMensagemParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATMensagemParcial.AutoSize = true;
            rbMATMensagemParcial.ControleNavegacao = null;
            rbMATMensagemParcial.Location = new System.Drawing.Point(218, 3);
            rbMATMensagemParcial.Name = "rbMATMensagemParcial";
            rbMATMensagemParcial.Size = new System.Drawing.Size(14, 13);
            rbMATMensagemParcial.TabIndex = 5;
            rbMATMensagemParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATMensagem
            // 
            lbMATMensagem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATMensagem.AutoSize = true;
            lbMATMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATMensagem.Location = new System.Drawing.Point(2, 3);
            lbMATMensagem.Name = "lbMATMensagem";
            lbMATMensagem.Size = new System.Drawing.Size(73, 13);
            lbMATMensagem.TabIndex = 2;
            lbMATMensagem.Tag = "1040";
            lbMATMensagem.Text = "MensagemXX";
            lbMATMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATMensagemCompleto
            // 
            rbMATMensagemCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATMensagemCompleto.AutoSize = true;
            rbMATMensagemCompleto.Checked = true;
            rbMATMensagemCompleto.ControleNavegacao = null;
            rbMATMensagemCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATMensagemCompleto.Name = "rbMATMensagemCompleto";
            rbMATMensagemCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATMensagemCompleto.TabIndex = 4;
            rbMATMensagemCompleto.TabStop = true;
            rbMATMensagemCompleto.UseVisualStyleBackColor = true;
            // 
            // pMATextoGenerico
            // 
            pMATextoGenerico.Controls.Add(rbMATTextoGenericoParcial);
            pMATextoGenerico.Controls.Add(lbMATTextoGenerico);
            pMATextoGenerico.Controls.Add(rbMATTextoGenericoCompleto);
            pMATextoGenerico.Location = new System.Drawing.Point(5, 140);
            pMATextoGenerico.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMATextoGenerico.Name = "pMATextoGenerico";
            pMATextoGenerico.Size = new System.Drawing.Size(262, 20);
            pMATextoGenerico.TabIndex = 17;
            // 
            // rbMATTextoGenericoParcial
            // 
            rbMATTextoGenericoParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATTextoGenericoParcial.AutoSize = true;
            rbMATTextoGenericoParcial.ControleNavegacao = null;
            rbMATTextoGenericoParcial.Location = new System.Drawing.Point(218, 3);
            rbMATTextoGenericoParcial.Name = "rbMATTextoGenericoParcial";
            rbMATTextoGenericoParcial.Size = new System.Drawing.Size(14, 13);
            rbMATTextoGenericoParcial.TabIndex = 5;
            rbMATTextoGenericoParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATTextoGenerico
            // 
            lbMATTextoGenerico.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATTextoGenerico.AutoSize = true;
            lbMATTextoGenerico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATTextoGenerico.Location = new System.Drawing.Point(2, 3);
            lbMATTextoGenerico.Name = "lbMATTextoGenerico";
            lbMATTextoGenerico.Size = new System.Drawing.Size(94, 13);
            lbMATTextoGenerico.TabIndex = 2;
            lbMATTextoGenerico.Tag = "1041";
            lbMATTextoGenerico.Text = "Texto GenéricoXX";
            lbMATTextoGenerico.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATTextoGenericoCompleto
            // 
            rbMATTextoGenericoCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATTextoGenericoCompleto.AutoSize = true;
            rbMATTextoGenericoCompleto.Checked = true;
            rbMATTextoGenericoCompleto.ControleNavegacao = null;
            rbMATTextoGenericoCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATTextoGenericoCompleto.Name = "rbMATTextoGenericoCompleto";
            rbMATTextoGenericoCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATTextoGenericoCompleto.TabIndex = 4;
            rbMATTextoGenericoCompleto.TabStop = true;
            rbMATTextoGenericoCompleto.UseVisualStyleBackColor = true;
            // 
            // pMAOperadores
            // 
            pMAOperadores.Controls.Add(rbMATOperadoresParcial);
            pMAOperadores.Controls.Add(label2);
            pMAOperadores.Controls.Add(rbMATOperadoresCompleto);
            pMAOperadores.Location = new System.Drawing.Point(272, 140);
            pMAOperadores.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMAOperadores.Name = "pMAOperadores";
            pMAOperadores.Size = new System.Drawing.Size(262, 20);
            pMAOperadores.TabIndex = 18;
            // 
            // rbMATOperadoresParcial
            // 
            rbMATOperadoresParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATOperadoresParcial.AutoSize = true;
            rbMATOperadoresParcial.ControleNavegacao = null;
            rbMATOperadoresParcial.Location = new System.Drawing.Point(218, 3);
            rbMATOperadoresParcial.Name = "rbMATOperadoresParcial";
            rbMATOperadoresParcial.Size = new System.Drawing.Size(14, 13);
            rbMATOperadoresParcial.TabIndex = 5;
            rbMATOperadoresParcial.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(2, 3);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(76, 13);
            label2.TabIndex = 2;
            label2.Tag = "117000";
            label2.Text = "OperadoresXX";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATOperadoresCompleto
            // 
            rbMATOperadoresCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATOperadoresCompleto.AutoSize = true;
            rbMATOperadoresCompleto.Checked = true;
            rbMATOperadoresCompleto.ControleNavegacao = null;
            rbMATOperadoresCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATOperadoresCompleto.Name = "rbMATOperadoresCompleto";
            rbMATOperadoresCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATOperadoresCompleto.TabIndex = 4;
            rbMATOperadoresCompleto.TabStop = true;
            rbMATOperadoresCompleto.UseVisualStyleBackColor = true;
            // 
            // pMACE3
            // 
            pMACE3.Controls.Add(rbMATCampoExtra3Parcial);
            pMACE3.Controls.Add(lbMATCampoExtra3);
            pMACE3.Controls.Add(rbMATCampoExtra3Completo);
            pMACE3.Location = new System.Drawing.Point(5, 160);
            pMACE3.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMACE3.Name = "pMACE3";
            pMACE3.Size = new System.Drawing.Size(262, 20);
            pMACE3.TabIndex = 19;
            // 
            // rbMATCampoExtra3Parcial
            // 
            rbMATCampoExtra3Parcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATCampoExtra3Parcial.AutoSize = true;
            rbMATCampoExtra3Parcial.ControleNavegacao = null;
            rbMATCampoExtra3Parcial.Location = new System.Drawing.Point(218, 3);
            rbMATCampoExtra3Parcial.Name = "rbMATCampoExtra3Parcial";
            rbMATCampoExtra3Parcial.Size = new System.Drawing.Size(14, 13);
            rbMATCampoExtra3Parcial.TabIndex = 5;
            rbMATCampoExtra3Parcial.UseVisualStyleBackColor = true;
            // 
            // lbMATCampoExtra3
            // 
            lbMATCampoExtra3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATCampoExtra3.AutoSize = true;
            lbMATCampoExtra3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATCampoExtra3.Location = new System.Drawing.Point(2, 3);
            lbMATCampoExtra3.Name = "lbMATCampoExtra3";
            lbMATCampoExtra3.Size = new System.Drawing.Size(90, 13);
            lbMATCampoExtra3.TabIndex = 2;
            lbMATCampoExtra3.Tag = "1223";
            lbMATCampoExtra3.Text = "Campo Extra 3XX";
            lbMATCampoExtra3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATCampoExtra3Completo
            // 
            rbMATCampoExtra3Completo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATCampoExtra3Completo.AutoSize = true;
            rbMATCampoExtra3Completo.Checked = true;
            rbMATCampoExtra3Completo.ControleNavegacao = null;
            rbMATCampoExtra3Completo.Location = new System.Drawing.Point(158, 3);
            rbMATCampoExtra3Completo.Name = "rbMATCampoExtra3Completo";
            rbMATCampoExtra3Completo.Size = new System.Drawing.Size(14, 13);
            rbMATCampoExtra3Completo.TabIndex = 45;
            rbMATCampoExtra3Completo.TabStop = true;
            rbMATCampoExtra3Completo.UseVisualStyleBackColor = true;
            // 
            // pMACE4
            // 
            pMACE4.Controls.Add(rbMATCampoExtra4Parcial);
            pMACE4.Controls.Add(lbMATCampoExtra4);
            pMACE4.Controls.Add(rbMATCampoExtra4Completo);
            pMACE4.Location = new System.Drawing.Point(272, 160);
            pMACE4.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMACE4.Name = "pMACE4";
            pMACE4.Size = new System.Drawing.Size(262, 20);
            pMACE4.TabIndex = 20;
            // 
            // rbMATCampoExtra4Parcial
            // 
            rbMATCampoExtra4Parcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATCampoExtra4Parcial.AutoSize = true;
            rbMATCampoExtra4Parcial.ControleNavegacao = null;
            rbMATCampoExtra4Parcial.Location = new System.Drawing.Point(218, 3);
            rbMATCampoExtra4Parcial.Name = "rbMATCampoExtra4Parcial";
            rbMATCampoExtra4Parcial.Size = new System.Drawing.Size(14, 13);
            rbMATCampoExtra4Parcial.TabIndex = 5;
            rbMATCampoExtra4Parcial.UseVisualStyleBackColor = true;
            // 
            // lbMATCampoExtra4
            // 
            lbMATCampoExtra4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATCampoExtra4.AutoSize = true;
            lbMATCampoExtra4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATCampoExtra4.Location = new System.Drawing.Point(2, 3);
            lbMATCampoExtra4.Name = "lbMATCampoExtra4";
            lbMATCampoExtra4.Size = new System.Drawing.Size(90, 13);
            lbMATCampoExtra4.TabIndex = 2;
            lbMATCampoExtra4.Tag = "1224";
            lbMATCampoExtra4.Text = "Campo Extra 4XX";
            lbMATCampoExtra4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATCampoExtra4Completo
            // 
            rbMATCampoExtra4Completo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATCampoExtra4Completo.AutoSize = true;
            rbMATCampoExtra4Completo.Checked = true;
            rbMATCampoExtra4Completo.ControleNavegacao = null;
            rbMATCampoExtra4Completo.Location = new System.Drawing.Point(158, 3);
            rbMATCampoExtra4Completo.Name = "rbMATCampoExtra4Completo";
            rbMATCampoExtra4Completo.Size = new System.Drawing.Size(14, 13);
            rbMATCampoExtra4Completo.TabIndex = 45;
            rbMATCampoExtra4Completo.TabStop = true;
            rbMATCampoExtra4Completo.UseVisualStyleBackColor = true;
            // 
            // pMAMidia
            // 
            pMAMidia.Controls.Add(rbMATMidiaParcial);
            pMAMidia.Controls.Add(lbMATMidia);
            pMAMidia.Controls.Add(rbMATMidiaCompleto);
            pMAMidia.Location = new System.Drawing.Point(5, 180);
            pMAMidia.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pMAMidia.Name = "pMAMidia";
            pMAMidia.Size = new System.Drawing.Size(262, 20);
            pMAMidia.TabIndex = 21;
            // 
            // rbMATMidiaParcial
            // 
            rbMATMidiaParcial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATMidiaParcial.AutoSize = true;
            rbMATMidiaParcial.ControleNavegacao = null;
            rbMATMidiaParcial.Location = new System.Drawing.Point(218, 3);
            rbMATMidiaParcial.Name = "rbMATMidiaParcial";
            rbMATMidiaParcial.Size = new System.Drawing.Size(14, 13);
            rbMATMidiaParcial.TabIndex = 5;
            rbMATMidiaParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATMidia
            // 
            lbMATMidia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATMidia.AutoSize = true;
            lbMATMidia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATMidia.Location = new System.Drawing.Point(2, 3);
            lbMATMidia.Name = "lbMATMidia";
            lbMATMidia.Size = new System.Drawing.Size(48, 13);
            lbMATMidia.TabIndex = 2;
            lbMATMidia.Tag = "117062";
            lbMATMidia.Text = "MídiaXX";
            lbMATMidia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATMidiaCompleto
            // 
            rbMATMidiaCompleto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            rbMATMidiaCompleto.AutoSize = true;
            rbMATMidiaCompleto.Checked = true;
            rbMATMidiaCompleto.ControleNavegacao = null;
            rbMATMidiaCompleto.Location = new System.Drawing.Point(158, 3);
            rbMATMidiaCompleto.Name = "rbMATMidiaCompleto";
            rbMATMidiaCompleto.Size = new System.Drawing.Size(14, 13);
            rbMATMidiaCompleto.TabIndex = 45;
            rbMATMidiaCompleto.TabStop = true;
            rbMATMidiaCompleto.UseVisualStyleBackColor = true;
            // 
            // pnlHeaderMA2
            // 
            pnlHeaderMA2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlHeaderMA2.Controls.Add(lbMATCompletoColuna2);
            pnlHeaderMA2.Controls.Add(lbMATParcialColuna2);
            pnlHeaderMA2.Location = new System.Drawing.Point(272, 19);
            pnlHeaderMA2.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            pnlHeaderMA2.Name = "pnlHeaderMA2";
            pnlHeaderMA2.Size = new System.Drawing.Size(272, 20);
            pnlHeaderMA2.TabIndex = 10;
            pnlHeaderMA2.Tag = "0";
            // 
            // lbMATCompletoColuna2
            // 
            lbMATCompletoColuna2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATCompletoColuna2.AutoSize = true;
            lbMATCompletoColuna2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATCompletoColuna2.Location = new System.Drawing.Point(139, 3);
            lbMATCompletoColuna2.Name = "lbMATCompletoColuna2";
            lbMATCompletoColuna2.Size = new System.Drawing.Size(54, 13);
            lbMATCompletoColuna2.TabIndex = 2;
            lbMATCompletoColuna2.Tag = "1042";
            lbMATCompletoColuna2.Text = "CompXX";
            lbMATCompletoColuna2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMATParcialColuna2
            // 
            lbMATParcialColuna2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMATParcialColuna2.AutoSize = true;
            lbMATParcialColuna2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMATParcialColuna2.Location = new System.Drawing.Point(202, 3);
            lbMATParcialColuna2.Name = "lbMATParcialColuna2";
            lbMATParcialColuna2.Size = new System.Drawing.Size(62, 13);
            lbMATParcialColuna2.TabIndex = 2;
            lbMATParcialColuna2.Tag = "1043";
            lbMATParcialColuna2.Text = "ParcialXX";
            lbMATParcialColuna2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbPastasImportacao
            // 
            gbPastasImportacao.Controls.Add(cbEncoding);
            gbPastasImportacao.Controls.Add(label17);
            gbPastasImportacao.Controls.Add(btnPastaImportacaoImagem);
            gbPastasImportacao.Controls.Add(txtPastaImportacaoImagem);
            gbPastasImportacao.Controls.Add(ckInibeLocalizacaoArquivo);
            gbPastasImportacao.Controls.Add(lbPastaImportacaoImagem);
            gbPastasImportacao.Controls.Add(btnPastaImportacaoArquivo);
            gbPastasImportacao.Controls.Add(txtPastaImportacaoArquivo);
            gbPastasImportacao.Controls.Add(lbPastaImportacaoArquivo);
            gbPastasImportacao.Location = new System.Drawing.Point(12, 132);
            gbPastasImportacao.Name = "gbPastasImportacao";
            gbPastasImportacao.Size = new System.Drawing.Size(398, 188);
            gbPastasImportacao.TabIndex = 7;
            gbPastasImportacao.TabStop = false;
            gbPastasImportacao.Tag = "1011";
            gbPastasImportacao.Text = "Pastas para importaçãoXX";
            // 
            // cbEncoding
            // 
            cbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbEncoding.FormattingEnabled = true;
            cbEncoding.Items.AddRange(new object[] { "ASCII", "Default", "Unicode", "UTF7", "UTF8" });
            cbEncoding.Location = new System.Drawing.Point(10, 154);
            cbEncoding.Name = "cbEncoding";
            cbEncoding.Size = new System.Drawing.Size(138, 21);
            cbEncoding.TabIndex = 22;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(9, 138);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(314, 13);
            label17.TabIndex = 21;
            label17.Tag = "115777";
            label17.Text = "Codificação de caracteres utilizada na importação/exportaçãoXX";
            // 
            // btnPastaImportacaoImagem
            // 
            btnPastaImportacaoImagem.Location = new System.Drawing.Point(358, 81);
            btnPastaImportacaoImagem.Name = "btnPastaImportacaoImagem";
            btnPastaImportacaoImagem.Size = new System.Drawing.Size(26, 20);
            btnPastaImportacaoImagem.TabIndex = 13;
            btnPastaImportacaoImagem.Text = "...";
            btnPastaImportacaoImagem.UseVisualStyleBackColor = true;
            btnPastaImportacaoImagem.Click += new System.EventHandler(btnPastaImportacaoImagem_Click);
            // 
            // txtPastaImportacaoImagem
            // 
            txtPastaImportacaoImagem.ControleNavegacao = null;
            txtPastaImportacaoImagem.ExpressaoRegular = "";
            txtPastaImportacaoImagem.Location = new System.Drawing.Point(10, 82);
            txtPastaImportacaoImagem.MaxLength = 1024;
            txtPastaImportacaoImagem.Name = "txtPastaImportacaoImagem";
            txtPastaImportacaoImagem.Obrigatorio = false;
            txtPastaImportacaoImagem.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            txtPastaImportacaoImagem.ProvedorValidacao = null;
            txtPastaImportacaoImagem.Size = new System.Drawing.Size(320, 20);
            txtPastaImportacaoImagem.TabIndex = 12;
            txtPastaImportacaoImagem.TagErro = 0;
            txtPastaImportacaoImagem.ValidaEmTempoDeDigitacao = true;
            txtPastaImportacaoImagem.TextChanged += new System.EventHandler(txtPastaImportacao_TextChanged);
            // 
            // ckInibeLocalizacaoArquivo
            // 
            ckInibeLocalizacaoArquivo.AutoSize = true;
            ckInibeLocalizacaoArquivo.ControleNavegacao = null;
            ckInibeLocalizacaoArquivo.Location = new System.Drawing.Point(10, 119);
            ckInibeLocalizacaoArquivo.Name = "ckInibeLocalizacaoArquivo";
            ckInibeLocalizacaoArquivo.Size = new System.Drawing.Size(358, 17);
            ckInibeLocalizacaoArquivo.TabIndex = 16;
            ckInibeLocalizacaoArquivo.Tag = "1015";
            ckInibeLocalizacaoArquivo.Text = "Inibe localização dos arquivos na Importação Manual e Macro MT1XX";
            ckInibeLocalizacaoArquivo.UseVisualStyleBackColor = true;
            // 
            // lbPastaImportacaoImagem
            // 
            lbPastaImportacaoImagem.AutoSize = true;
            lbPastaImportacaoImagem.Location = new System.Drawing.Point(7, 67);
            lbPastaImportacaoImagem.Name = "lbPastaImportacaoImagem";
            lbPastaImportacaoImagem.Size = new System.Drawing.Size(189, 13);
            lbPastaImportacaoImagem.TabIndex = 11;
            lbPastaImportacaoImagem.Tag = "1013";
            lbPastaImportacaoImagem.Text = "Pasta para importação das imagensXX";
            // 
            // btnPastaImportacaoArquivo
            // 
            btnPastaImportacaoArquivo.Location = new System.Drawing.Point(358, 36);
            btnPastaImportacaoArquivo.Name = "btnPastaImportacaoArquivo";
            btnPastaImportacaoArquivo.Size = new System.Drawing.Size(26, 20);
            btnPastaImportacaoArquivo.TabIndex = 10;
            btnPastaImportacaoArquivo.Text = "...";
            btnPastaImportacaoArquivo.UseVisualStyleBackColor = true;
            btnPastaImportacaoArquivo.Click += new System.EventHandler(btnPastaImportacaoArquivo_Click);
            // 
            // txtPastaImportacaoArquivo
            // 
            txtPastaImportacaoArquivo.ControleNavegacao = null;
            txtPastaImportacaoArquivo.ExpressaoRegular = "";
            txtPastaImportacaoArquivo.Location = new System.Drawing.Point(10, 36);
            txtPastaImportacaoArquivo.MaxLength = 1024;
            txtPastaImportacaoArquivo.Name = "txtPastaImportacaoArquivo";
            txtPastaImportacaoArquivo.Obrigatorio = false;
            txtPastaImportacaoArquivo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            txtPastaImportacaoArquivo.ProvedorValidacao = null;
            txtPastaImportacaoArquivo.Size = new System.Drawing.Size(320, 20);
            txtPastaImportacaoArquivo.TabIndex = 9;
            txtPastaImportacaoArquivo.TagErro = 0;
            txtPastaImportacaoArquivo.ValidaEmTempoDeDigitacao = true;
            txtPastaImportacaoArquivo.TextChanged += new System.EventHandler(txtPastaImportacao_TextChanged);
            // 
            // lbPastaImportacaoArquivo
            // 
            lbPastaImportacaoArquivo.AutoSize = true;
            lbPastaImportacaoArquivo.Location = new System.Drawing.Point(7, 20);
            lbPastaImportacaoArquivo.Name = "lbPastaImportacaoArquivo";
            lbPastaImportacaoArquivo.Size = new System.Drawing.Size(190, 13);
            lbPastaImportacaoArquivo.TabIndex = 8;
            lbPastaImportacaoArquivo.Tag = "1012";
            lbPastaImportacaoArquivo.Text = "Pasta para importação dos arquivosXX";
            // 
            // gbPadroesArquivo
            // 
            gbPadroesArquivo.Controls.Add(ckHabilitaNovPlus);
            gbPadroesArquivo.Controls.Add(lbPadraoArquivoItens);
            gbPadroesArquivo.Controls.Add(cbPadraoArquivoItens);
            gbPadroesArquivo.Controls.Add(lbPadraoArquivoFornecedores);
            gbPadroesArquivo.Controls.Add(cbPadraoArquivoFornecedores);
            gbPadroesArquivo.Controls.Add(ckImportaArquivoNomeVariavel);
            gbPadroesArquivo.Location = new System.Drawing.Point(10, 4);
            gbPadroesArquivo.Name = "gbPadroesArquivo";
            gbPadroesArquivo.Size = new System.Drawing.Size(399, 106);
            gbPadroesArquivo.TabIndex = 1;
            gbPadroesArquivo.TabStop = false;
            gbPadroesArquivo.Tag = "1140";
            gbPadroesArquivo.Text = "Padrões de arquivosXX";
            // 
            // ckHabilitaNovPlus
            // 
            ckHabilitaNovPlus.AutoSize = true;
            ckHabilitaNovPlus.ControleNavegacao = null;
            ckHabilitaNovPlus.Location = new System.Drawing.Point(9, 85);
            ckHabilitaNovPlus.Name = "ckHabilitaNovPlus";
            ckHabilitaNovPlus.Size = new System.Drawing.Size(318, 17);
            ckHabilitaNovPlus.TabIndex = 6;
            ckHabilitaNovPlus.Tag = "1247";
            ckHabilitaNovPlus.Text = "Habilita leitura novo padrão de arquivo Varejista Exemplo (NOVPLUS) XXX";
            ckHabilitaNovPlus.UseVisualStyleBackColor = true;
            // 
            // lbPadraoArquivoItens
            // 
            lbPadraoArquivoItens.AutoSize = true;
            lbPadraoArquivoItens.Location = new System.Drawing.Point(7, 20);
            lbPadraoArquivoItens.Name = "lbPadraoArquivoItens";
            lbPadraoArquivoItens.Size = new System.Drawing.Size(148, 13);
            lbPadraoArquivoItens.TabIndex = 0;
            lbPadraoArquivoItens.Tag = "1008";
            lbPadraoArquivoItens.Text = "Padrão de arquivo de itensXX";
            // 
            // cbPadraoArquivoItens
            // 
            cbPadraoArquivoItens.ControleNavegacao = null;
            cbPadraoArquivoItens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbPadraoArquivoItens.FormattingEnabled = true;
            cbPadraoArquivoItens.Location = new System.Drawing.Point(10, 36);
            cbPadraoArquivoItens.MaxLength = 30;
            cbPadraoArquivoItens.Name = "cbPadraoArquivoItens";
            cbPadraoArquivoItens.Obrigatorio = false;
            cbPadraoArquivoItens.Size = new System.Drawing.Size(180, 21);
            cbPadraoArquivoItens.TabIndex = 2;
            cbPadraoArquivoItens.ValidaMesmoInvisivelOuDisable = false;
            // 
            // lbPadraoArquivoFornecedores
            // 
            lbPadraoArquivoFornecedores.AutoSize = true;
            lbPadraoArquivoFornecedores.Location = new System.Drawing.Point(202, 20);
            lbPadraoArquivoFornecedores.Name = "lbPadraoArquivoFornecedores";
            lbPadraoArquivoFornecedores.Size = new System.Drawing.Size(188, 13);
            lbPadraoArquivoFornecedores.TabIndex = 3;
            lbPadraoArquivoFornecedores.Tag = "1009";
            lbPadraoArquivoFornecedores.Text = "Padrão de arquivo de fornecedoresXX";
            // 
            // cbPadraoArquivoFornecedores
            // 
            cbPadraoArquivoFornecedores.ControleNavegacao = null;
            cbPadraoArquivoFornecedores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbPadraoArquivoFornecedores.FormattingEnabled = true;
            cbPadraoArquivoFornecedores.Location = new System.Drawing.Point(206, 36);
            cbPadraoArquivoFornecedores.MaxLength = 30;
            cbPadraoArquivoFornecedores.Name = "cbPadraoArquivoFornecedores";
            cbPadraoArquivoFornecedores.Obrigatorio = false;
            cbPadraoArquivoFornecedores.Size = new System.Drawing.Size(180, 21);
            cbPadraoArquivoFornecedores.TabIndex = 4;
            cbPadraoArquivoFornecedores.ValidaMesmoInvisivelOuDisable = false;
            // 
            // ckImportaArquivoNomeVariavel
            // 
            ckImportaArquivoNomeVariavel.AutoSize = true;
            ckImportaArquivoNomeVariavel.ControleNavegacao = null;
            ckImportaArquivoNomeVariavel.Location = new System.Drawing.Point(10, 60);
            ckImportaArquivoNomeVariavel.Name = "ckImportaArquivoNomeVariavel";
            ckImportaArquivoNomeVariavel.Size = new System.Drawing.Size(210, 17);
            ckImportaArquivoNomeVariavel.TabIndex = 5;
            ckImportaArquivoNomeVariavel.Tag = "1010";
            ckImportaArquivoNomeVariavel.Text = "Importa arquivos com nome variávelXX";
            ckImportaArquivoNomeVariavel.UseVisualStyleBackColor = true;
            // 
            // gbCentralizaTexto
            // 
            gbCentralizaTexto.Controls.Add(pCentraliza);
            gbCentralizaTexto.Location = new System.Drawing.Point(417, 3);
            gbCentralizaTexto.Name = "gbCentralizaTexto";
            gbCentralizaTexto.Size = new System.Drawing.Size(144, 316);
            gbCentralizaTexto.TabIndex = 17;
            gbCentralizaTexto.TabStop = false;
            gbCentralizaTexto.Tag = "1016";
            gbCentralizaTexto.Text = "Centraliza textos na importaçãoXX";
            // 
            // pCentraliza
            // 
            pCentraliza.Controls.Add(ckCentralizaItemDescricao);
            pCentraliza.Controls.Add(ckCentralizaInformacaoExtra);
            pCentraliza.Controls.Add(ckCentralizaFornecedor);
            pCentraliza.Controls.Add(ckCentralizaFracionador);
            pCentraliza.Controls.Add(ckCentralizaConservacao);
            pCentraliza.Controls.Add(ckCentralizaCampoExtra1);
            pCentraliza.Controls.Add(ckCentralizaCampoExtra2);
            pCentraliza.Controls.Add(ckCentralizaTextoGenerico);
            pCentraliza.Controls.Add(ckCentralizaCampoExtra3);
            pCentraliza.Controls.Add(ckCentralizaCampoExtra4);
            pCentraliza.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            pCentraliza.Location = new System.Drawing.Point(6, 36);
            pCentraliza.Name = "pCentraliza";
            pCentraliza.Size = new System.Drawing.Size(130, 280);
            pCentraliza.TabIndex = 21;
            // 
            // ckCentralizaItemDescricao
            // 
            ckCentralizaItemDescricao.AutoSize = true;
            ckCentralizaItemDescricao.ControleNavegacao = null;
            ckCentralizaItemDescricao.Location = new System.Drawing.Point(3, 3);
            ckCentralizaItemDescricao.Name = "ckCentralizaItemDescricao";
            ckCentralizaItemDescricao.Size = new System.Drawing.Size(126, 17);
            ckCentralizaItemDescricao.TabIndex = 18;
            ckCentralizaItemDescricao.Tag = "1017";
            ckCentralizaItemDescricao.Text = "Descrição do ItemXX";
            ckCentralizaItemDescricao.UseVisualStyleBackColor = true;
            // 
            // ckCentralizaInformacaoExtra
            // 
            ckCentralizaInformacaoExtra.AutoSize = true;
            ckCentralizaInformacaoExtra.ControleNavegacao = null;
            ckCentralizaInformacaoExtra.Location = new System.Drawing.Point(3, 26);
            ckCentralizaInformacaoExtra.Name = "ckCentralizaInformacaoExtra";
            ckCentralizaInformacaoExtra.Size = new System.Drawing.Size(120, 17);
            ckCentralizaInformacaoExtra.TabIndex = 19;
            ckCentralizaInformacaoExtra.Tag = "1018";
            ckCentralizaInformacaoExtra.Text = "Informação ExtraXX";
            ckCentralizaInformacaoExtra.UseVisualStyleBackColor = true;
        }
    }
}
