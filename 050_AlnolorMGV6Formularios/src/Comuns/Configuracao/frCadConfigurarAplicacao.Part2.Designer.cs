using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Resources;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using Alnolor.MGV6.Formularios.PDV;
using Alnolor.MGV6.Comuns.Comum;
using Alnolor.MGV6.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns.Configuracao.Relatorios;
using Alnolor.MGV6.Formularios.Controles.Leituras;
using Alnolor.MGV6.Formularios.Controles.Enums;
using Alnolor.MGV6.Formularios.Especificos;
using Alnolor.MGV6.Negocio;
using Alnolor.MGV6.WebService.Negocio;
using System.Collections.Generic;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;
using Alnolor.MGV6.Formularios.Especificos.Configuracao;
using System.Drawing;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Each transfer row gets its own panel so its Completo and Parcial radios exclude only
        /// each other; Completo starts checked. Rows step 25 pixels, columns at x 7 and 365.
        /// </summary>
        private void InitializeComponentPart2()
        {
            //
            // pMAItem
            //
            this.pMAItem.Size = new System.Drawing.Size(351, 25);
            this.pMAItem.TabIndex = 3;
            // 
            // rbMATItemParcial
            // 
            this.rbMATItemParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATItemParcial.AutoSize = true;
            this.rbMATItemParcial.ControleNavegacao = null;
            this.rbMATItemParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATItemParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATItemParcial.Name = "rbMATItemParcial";
            this.rbMATItemParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATItemParcial.TabIndex = 32;
            this.rbMATItemParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATItem
            // 
            this.lbMATItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATItem.AutoSize = true;
            this.lbMATItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATItem.Location = new System.Drawing.Point(3, 4);
            this.lbMATItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATItem.Name = "lbMATItem";
            this.lbMATItem.Size = new System.Drawing.Size(52, 17);
            this.lbMATItem.TabIndex = 2;
            this.lbMATItem.Tag = "1028";
            this.lbMATItem.Text = "ItemXX";
            this.lbMATItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATItemCompleto
            // 
            this.rbMATItemCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATItemCompleto.AutoSize = true;
            this.rbMATItemCompleto.Checked = true;
            this.rbMATItemCompleto.ControleNavegacao = null;
            this.rbMATItemCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATItemCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATItemCompleto.Name = "rbMATItemCompleto";
            this.rbMATItemCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATItemCompleto.TabIndex = 31;
            this.rbMATItemCompleto.TabStop = true;
            this.rbMATItemCompleto.UseVisualStyleBackColor = true;
            //
            // pMAInfExtra
            //
            this.pMAInfExtra.Controls.Add(this.rbMATInfoExtraParcial);
            this.pMAInfExtra.Controls.Add(this.lbMATInfoExtra);
            this.pMAInfExtra.Controls.Add(this.rbMATInfoExtraCompleto);
            this.pMAInfExtra.Location = new System.Drawing.Point(365, 25);
            this.pMAInfExtra.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMAInfExtra.Name = "pMAInfExtra";
            this.pMAInfExtra.Size = new System.Drawing.Size(351, 25);
            this.pMAInfExtra.TabIndex = 4;
            // 
            // rbMATInfoExtraParcial
            // 
            this.rbMATInfoExtraParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATInfoExtraParcial.AutoSize = true;
            this.rbMATInfoExtraParcial.ControleNavegacao = null;
            this.rbMATInfoExtraParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATInfoExtraParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATInfoExtraParcial.Name = "rbMATInfoExtraParcial";
            this.rbMATInfoExtraParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATInfoExtraParcial.TabIndex = 34;
            this.rbMATInfoExtraParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATInfoExtra
            // 
            this.lbMATInfoExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATInfoExtra.AutoSize = true;
            this.lbMATInfoExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATInfoExtra.Location = new System.Drawing.Point(3, 4);
            this.lbMATInfoExtra.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATInfoExtra.Name = "lbMATInfoExtra";
            this.lbMATInfoExtra.Size = new System.Drawing.Size(77, 17);
            this.lbMATInfoExtra.TabIndex = 2;
            this.lbMATInfoExtra.Tag = "1029";
            this.lbMATInfoExtra.Text = "Inf ExtraXX";
            this.lbMATInfoExtra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATInfoExtraCompleto
            // 
            this.rbMATInfoExtraCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATInfoExtraCompleto.AutoSize = true;
            this.rbMATInfoExtraCompleto.Checked = true;
            this.rbMATInfoExtraCompleto.ControleNavegacao = null;
            this.rbMATInfoExtraCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATInfoExtraCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATInfoExtraCompleto.Name = "rbMATInfoExtraCompleto";
            this.rbMATInfoExtraCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATInfoExtraCompleto.TabIndex = 33;
            this.rbMATInfoExtraCompleto.TabStop = true;
            this.rbMATInfoExtraCompleto.UseVisualStyleBackColor = true;
            //
            // pMAInfNutri
            //
            this.pMAInfNutri.Controls.Add(this.rbMATInfoNutricionalParcial);
            this.pMAInfNutri.Controls.Add(this.lbMATInfoNutricional);
            this.pMAInfNutri.Controls.Add(this.rbMATInfoNutricionalCompleto);
            this.pMAInfNutri.Location = new System.Drawing.Point(7, 50);
            this.pMAInfNutri.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMAInfNutri.Name = "pMAInfNutri";
            this.pMAInfNutri.Size = new System.Drawing.Size(351, 25);
            this.pMAInfNutri.TabIndex = 5;
            // 
            // rbMATInfoNutricionalParcial
            // 
            this.rbMATInfoNutricionalParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATInfoNutricionalParcial.AutoSize = true;
            this.rbMATInfoNutricionalParcial.ControleNavegacao = null;
            this.rbMATInfoNutricionalParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATInfoNutricionalParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATInfoNutricionalParcial.Name = "rbMATInfoNutricionalParcial";
            this.rbMATInfoNutricionalParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATInfoNutricionalParcial.TabIndex = 36;
            this.rbMATInfoNutricionalParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATInfoNutricional
            // 
            this.lbMATInfoNutricional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATInfoNutricional.AutoSize = true;
            this.lbMATInfoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATInfoNutricional.Location = new System.Drawing.Point(3, 4);
            this.lbMATInfoNutricional.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATInfoNutricional.Name = "lbMATInfoNutricional";
            this.lbMATInfoNutricional.Size = new System.Drawing.Size(116, 17);
            this.lbMATInfoNutricional.TabIndex = 2;
            this.lbMATInfoNutricional.Tag = "1030";
            this.lbMATInfoNutricional.Text = "Inf. NutricionalXX";
            this.lbMATInfoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATInfoNutricionalCompleto
            // 
            this.rbMATInfoNutricionalCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATInfoNutricionalCompleto.AutoSize = true;
            this.rbMATInfoNutricionalCompleto.Checked = true;
            this.rbMATInfoNutricionalCompleto.ControleNavegacao = null;
            this.rbMATInfoNutricionalCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATInfoNutricionalCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATInfoNutricionalCompleto.Name = "rbMATInfoNutricionalCompleto";
            this.rbMATInfoNutricionalCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATInfoNutricionalCompleto.TabIndex = 35;
            this.rbMATInfoNutricionalCompleto.TabStop = true;
            this.rbMATInfoNutricionalCompleto.UseVisualStyleBackColor = true;
            //
            // pMAFornecedor
            //
            this.pMAFornecedor.Controls.Add(this.rbMATFornecedorParcial);
            this.pMAFornecedor.Controls.Add(this.lbMATFornecedor);
            this.pMAFornecedor.Controls.Add(this.rbMATFornecedorCompleto);
            this.pMAFornecedor.Location = new System.Drawing.Point(365, 50);
            this.pMAFornecedor.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMAFornecedor.Name = "pMAFornecedor";
            this.pMAFornecedor.Size = new System.Drawing.Size(351, 25);
            this.pMAFornecedor.TabIndex = 6;
            // 
            // rbMATFornecedorParcial
            // 
            this.rbMATFornecedorParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATFornecedorParcial.AutoSize = true;
            this.rbMATFornecedorParcial.ControleNavegacao = null;
            this.rbMATFornecedorParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATFornecedorParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATFornecedorParcial.Name = "rbMATFornecedorParcial";
            this.rbMATFornecedorParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATFornecedorParcial.TabIndex = 38;
            this.rbMATFornecedorParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATFornecedor
            // 
            this.lbMATFornecedor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATFornecedor.AutoSize = true;
            this.lbMATFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATFornecedor.Location = new System.Drawing.Point(3, 4);
            this.lbMATFornecedor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATFornecedor.Name = "lbMATFornecedor";
            this.lbMATFornecedor.Size = new System.Drawing.Size(99, 17);
            this.lbMATFornecedor.TabIndex = 2;
            this.lbMATFornecedor.Tag = "1031";
            this.lbMATFornecedor.Text = "FornecedorXX";
            this.lbMATFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATFornecedorCompleto
            // 
            this.rbMATFornecedorCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATFornecedorCompleto.AutoSize = true;
            this.rbMATFornecedorCompleto.Checked = true;
            this.rbMATFornecedorCompleto.ControleNavegacao = null;
            this.rbMATFornecedorCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATFornecedorCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATFornecedorCompleto.Name = "rbMATFornecedorCompleto";
            this.rbMATFornecedorCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATFornecedorCompleto.TabIndex = 37;
            this.rbMATFornecedorCompleto.TabStop = true;
            this.rbMATFornecedorCompleto.UseVisualStyleBackColor = true;
            //
            // pMATara
            //
            this.pMATara.Controls.Add(this.rbMATTaraParcial);
            this.pMATara.Controls.Add(this.lbMATTara);
            this.pMATara.Controls.Add(this.rbMATTaraCompleto);
            this.pMATara.Location = new System.Drawing.Point(7, 75);
            this.pMATara.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMATara.Name = "pMATara";
            this.pMATara.Size = new System.Drawing.Size(351, 25);
            this.pMATara.TabIndex = 7;
            // 
            // rbMATTaraParcial
            // 
            this.rbMATTaraParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATTaraParcial.AutoSize = true;
            this.rbMATTaraParcial.ControleNavegacao = null;
            this.rbMATTaraParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATTaraParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATTaraParcial.Name = "rbMATTaraParcial";
            this.rbMATTaraParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATTaraParcial.TabIndex = 40;
            this.rbMATTaraParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATTara
            // 
            this.lbMATTara.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATTara.AutoSize = true;
            this.lbMATTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATTara.Location = new System.Drawing.Point(3, 4);
            this.lbMATTara.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATTara.Name = "lbMATTara";
            this.lbMATTara.Size = new System.Drawing.Size(56, 17);
            this.lbMATTara.TabIndex = 2;
            this.lbMATTara.Tag = "1032";
            this.lbMATTara.Text = "TaraXX";
            this.lbMATTara.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATTaraCompleto
            // 
            this.rbMATTaraCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATTaraCompleto.AutoSize = true;
            this.rbMATTaraCompleto.Checked = true;
            this.rbMATTaraCompleto.ControleNavegacao = null;
            this.rbMATTaraCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATTaraCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATTaraCompleto.Name = "rbMATTaraCompleto";
            this.rbMATTaraCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATTaraCompleto.TabIndex = 39;
            this.rbMATTaraCompleto.TabStop = true;
            this.rbMATTaraCompleto.UseVisualStyleBackColor = true;
            //
            // pMAGlaciamento
            //
            this.pMAGlaciamento.Controls.Add(this.rbMATPercGlaciamentoParcial);
            this.pMAGlaciamento.Controls.Add(this.label3);
            this.pMAGlaciamento.Controls.Add(this.rbMATPercGlaciamentoCompleto);
            this.pMAGlaciamento.Location = new System.Drawing.Point(365, 75);
            this.pMAGlaciamento.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMAGlaciamento.Name = "pMAGlaciamento";
            this.pMAGlaciamento.Size = new System.Drawing.Size(351, 25);
            this.pMAGlaciamento.TabIndex = 8;
            // 
            // rbMATPercGlaciamentoParcial
            // 
            this.rbMATPercGlaciamentoParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATPercGlaciamentoParcial.AutoSize = true;
            this.rbMATPercGlaciamentoParcial.ControleNavegacao = null;
            this.rbMATPercGlaciamentoParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATPercGlaciamentoParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATPercGlaciamentoParcial.Name = "rbMATPercGlaciamentoParcial";
            this.rbMATPercGlaciamentoParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATPercGlaciamentoParcial.TabIndex = 40;
            this.rbMATPercGlaciamentoParcial.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 4);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 17);
            this.label3.TabIndex = 2;
            this.label3.Tag = "117104";
            this.label3.Text = "GlaciamentoXX";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATPercGlaciamentoCompleto
            // 
            this.rbMATPercGlaciamentoCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATPercGlaciamentoCompleto.AutoSize = true;
            this.rbMATPercGlaciamentoCompleto.Checked = true;
            this.rbMATPercGlaciamentoCompleto.ControleNavegacao = null;
            this.rbMATPercGlaciamentoCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATPercGlaciamentoCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATPercGlaciamentoCompleto.Name = "rbMATPercGlaciamentoCompleto";
            this.rbMATPercGlaciamentoCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATPercGlaciamentoCompleto.TabIndex = 39;
            this.rbMATPercGlaciamentoCompleto.TabStop = true;
            this.rbMATPercGlaciamentoCompleto.UseVisualStyleBackColor = true;
            //
            // pMAFracionador
            //
            this.pMAFracionador.Controls.Add(this.rbMATFracionadorParcial);
            this.pMAFracionador.Controls.Add(this.lbMATFracionador);
            this.pMAFracionador.Controls.Add(this.rbMATFracionadorCompleto);
            this.pMAFracionador.Location = new System.Drawing.Point(7, 100);
            this.pMAFracionador.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMAFracionador.Name = "pMAFracionador";
            this.pMAFracionador.Size = new System.Drawing.Size(351, 25);
            this.pMAFracionador.TabIndex = 11;
            // 
            // rbMATFracionadorParcial
            // 
            this.rbMATFracionadorParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATFracionadorParcial.AutoSize = true;
            this.rbMATFracionadorParcial.ControleNavegacao = null;
            this.rbMATFracionadorParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATFracionadorParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATFracionadorParcial.Name = "rbMATFracionadorParcial";
            this.rbMATFracionadorParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATFracionadorParcial.TabIndex = 42;
            this.rbMATFracionadorParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATFracionador
            // 
            this.lbMATFracionador.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATFracionador.AutoSize = true;
            this.lbMATFracionador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATFracionador.Location = new System.Drawing.Point(3, 4);
            this.lbMATFracionador.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATFracionador.Name = "lbMATFracionador";
            this.lbMATFracionador.Size = new System.Drawing.Size(102, 17);
            this.lbMATFracionador.TabIndex = 2;
            this.lbMATFracionador.Tag = "1035";
            this.lbMATFracionador.Text = "FracionadorXX";
            this.lbMATFracionador.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATFracionadorCompleto
            // 
            this.rbMATFracionadorCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATFracionadorCompleto.AutoSize = true;
            this.rbMATFracionadorCompleto.Checked = true;
            this.rbMATFracionadorCompleto.ControleNavegacao = null;
            this.rbMATFracionadorCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATFracionadorCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATFracionadorCompleto.Name = "rbMATFracionadorCompleto";
            this.rbMATFracionadorCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATFracionadorCompleto.TabIndex = 41;
            this.rbMATFracionadorCompleto.TabStop = true;
            this.rbMATFracionadorCompleto.UseVisualStyleBackColor = true;
            //
            // pMAConservacao
            //
            this.pMAConservacao.Controls.Add(this.rbMATConservacaoParcial);
            this.pMAConservacao.Controls.Add(this.lbMATConservacao);
            this.pMAConservacao.Controls.Add(this.rbMATConservacaoCompleto);
            this.pMAConservacao.Location = new System.Drawing.Point(365, 100);
            this.pMAConservacao.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMAConservacao.Name = "pMAConservacao";
            this.pMAConservacao.Size = new System.Drawing.Size(351, 25);
            this.pMAConservacao.TabIndex = 12;
            // 
            // rbMATConservacaoParcial
            // 
            this.rbMATConservacaoParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATConservacaoParcial.AutoSize = true;
            this.rbMATConservacaoParcial.ControleNavegacao = null;
            this.rbMATConservacaoParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATConservacaoParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATConservacaoParcial.Name = "rbMATConservacaoParcial";
            this.rbMATConservacaoParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATConservacaoParcial.TabIndex = 44;
            this.rbMATConservacaoParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATConservacao
            // 
            this.lbMATConservacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATConservacao.AutoSize = true;
            this.lbMATConservacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATConservacao.Location = new System.Drawing.Point(3, 4);
            this.lbMATConservacao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATConservacao.Name = "lbMATConservacao";
            this.lbMATConservacao.Size = new System.Drawing.Size(109, 17);
            this.lbMATConservacao.TabIndex = 2;
            this.lbMATConservacao.Tag = "1036";
            this.lbMATConservacao.Text = "ConservaçãoXX";
            this.lbMATConservacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATConservacaoCompleto
            // 
            this.rbMATConservacaoCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATConservacaoCompleto.AutoSize = true;
            this.rbMATConservacaoCompleto.Checked = true;
            this.rbMATConservacaoCompleto.ControleNavegacao = null;
            this.rbMATConservacaoCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATConservacaoCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATConservacaoCompleto.Name = "rbMATConservacaoCompleto";
            this.rbMATConservacaoCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATConservacaoCompleto.TabIndex = 43;
            this.rbMATConservacaoCompleto.TabStop = true;
            this.rbMATConservacaoCompleto.UseVisualStyleBackColor = true;
            //
            // pMACE1
            //
            this.pMACE1.Controls.Add(this.rbMATCampoExtra1Parcial);
            this.pMACE1.Controls.Add(this.lbMATCampoExtra1);
            this.pMACE1.Controls.Add(this.rbMATCampoExtra1Completo);
            this.pMACE1.Location = new System.Drawing.Point(7, 125);
            this.pMACE1.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMACE1.Name = "pMACE1";
            this.pMACE1.Size = new System.Drawing.Size(351, 25);
            this.pMACE1.TabIndex = 13;
            // 
            // rbMATCampoExtra1Parcial
            // 
            this.rbMATCampoExtra1Parcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATCampoExtra1Parcial.AutoSize = true;
            this.rbMATCampoExtra1Parcial.ControleNavegacao = null;
            this.rbMATCampoExtra1Parcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATCampoExtra1Parcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATCampoExtra1Parcial.Name = "rbMATCampoExtra1Parcial";
            this.rbMATCampoExtra1Parcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATCampoExtra1Parcial.TabIndex = 5;
            this.rbMATCampoExtra1Parcial.UseVisualStyleBackColor = true;
            // 
            // lbMATCampoExtra1
            // 
            this.lbMATCampoExtra1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATCampoExtra1.AutoSize = true;
            this.lbMATCampoExtra1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATCampoExtra1.Location = new System.Drawing.Point(3, 4);
            this.lbMATCampoExtra1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATCampoExtra1.Name = "lbMATCampoExtra1";
            this.lbMATCampoExtra1.Size = new System.Drawing.Size(118, 17);
            this.lbMATCampoExtra1.TabIndex = 2;
            this.lbMATCampoExtra1.Tag = "1037";
            this.lbMATCampoExtra1.Text = "Campo Extra 1XX";
            this.lbMATCampoExtra1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATCampoExtra1Completo
            // 
            this.rbMATCampoExtra1Completo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATCampoExtra1Completo.AutoSize = true;
            this.rbMATCampoExtra1Completo.Checked = true;
            this.rbMATCampoExtra1Completo.ControleNavegacao = null;
            this.rbMATCampoExtra1Completo.Location = new System.Drawing.Point(209, 4);
            this.rbMATCampoExtra1Completo.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATCampoExtra1Completo.Name = "rbMATCampoExtra1Completo";
            this.rbMATCampoExtra1Completo.Size = new System.Drawing.Size(17, 16);
            this.rbMATCampoExtra1Completo.TabIndex = 45;
            this.rbMATCampoExtra1Completo.TabStop = true;
            this.rbMATCampoExtra1Completo.UseVisualStyleBackColor = true;
            //
            // pMACE2
            //
            this.pMACE2.Controls.Add(this.rbMATCampoExtra2Parcial);
            this.pMACE2.Controls.Add(this.lbMATCampoExtra2);
            this.pMACE2.Controls.Add(this.rbMATCampoExtra2Completo);
            this.pMACE2.Location = new System.Drawing.Point(365, 125);
            this.pMACE2.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMACE2.Name = "pMACE2";
            this.pMACE2.Size = new System.Drawing.Size(351, 25);
            this.pMACE2.TabIndex = 14;
            // 
            // rbMATCampoExtra2Parcial
            // 
            this.rbMATCampoExtra2Parcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATCampoExtra2Parcial.AutoSize = true;
            this.rbMATCampoExtra2Parcial.ControleNavegacao = null;
            this.rbMATCampoExtra2Parcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATCampoExtra2Parcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATCampoExtra2Parcial.Name = "rbMATCampoExtra2Parcial";
            this.rbMATCampoExtra2Parcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATCampoExtra2Parcial.TabIndex = 5;
            this.rbMATCampoExtra2Parcial.UseVisualStyleBackColor = true;
            // 
            // lbMATCampoExtra2
            // 
            this.lbMATCampoExtra2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATCampoExtra2.AutoSize = true;
            this.lbMATCampoExtra2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATCampoExtra2.Location = new System.Drawing.Point(3, 4);
            this.lbMATCampoExtra2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATCampoExtra2.Name = "lbMATCampoExtra2";
            this.lbMATCampoExtra2.Size = new System.Drawing.Size(118, 17);
            this.lbMATCampoExtra2.TabIndex = 2;
            this.lbMATCampoExtra2.Tag = "1038";
            this.lbMATCampoExtra2.Text = "Campo Extra 2XX";
            this.lbMATCampoExtra2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATCampoExtra2Completo
            // 
            this.rbMATCampoExtra2Completo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATCampoExtra2Completo.AutoSize = true;
            this.rbMATCampoExtra2Completo.Checked = true;
            this.rbMATCampoExtra2Completo.ControleNavegacao = null;
            this.rbMATCampoExtra2Completo.Location = new System.Drawing.Point(209, 4);
            this.rbMATCampoExtra2Completo.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATCampoExtra2Completo.Name = "rbMATCampoExtra2Completo";
            this.rbMATCampoExtra2Completo.Size = new System.Drawing.Size(17, 16);
            this.rbMATCampoExtra2Completo.TabIndex = 4;
            this.rbMATCampoExtra2Completo.TabStop = true;
            this.rbMATCampoExtra2Completo.UseVisualStyleBackColor = true;
            //
            // pMATeclado
            //
            this.pMATeclado.Controls.Add(this.rbMATTecladoParcial);
            this.pMATeclado.Controls.Add(this.lbMATTeclado);
            this.pMATeclado.Controls.Add(this.rbMATTecladoCompleto);
            this.pMATeclado.Location = new System.Drawing.Point(7, 150);
            this.pMATeclado.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMATeclado.Name = "pMATeclado";
            this.pMATeclado.Size = new System.Drawing.Size(351, 25);
            this.pMATeclado.TabIndex = 15;
            // 
            // rbMATTecladoParcial
            // 
            this.rbMATTecladoParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATTecladoParcial.AutoSize = true;
            this.rbMATTecladoParcial.ControleNavegacao = null;
            this.rbMATTecladoParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATTecladoParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATTecladoParcial.Name = "rbMATTecladoParcial";
            this.rbMATTecladoParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATTecladoParcial.TabIndex = 5;
            this.rbMATTecladoParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATTeclado
            // 
            this.lbMATTeclado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATTeclado.AutoSize = true;
            this.lbMATTeclado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATTeclado.Location = new System.Drawing.Point(3, 4);
            this.lbMATTeclado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATTeclado.Name = "lbMATTeclado";
            this.lbMATTeclado.Size = new System.Drawing.Size(77, 17);
            this.lbMATTeclado.TabIndex = 2;
            this.lbMATTeclado.Tag = "1039";
            this.lbMATTeclado.Text = "TecladoXX";
            this.lbMATTeclado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATTecladoCompleto
            // 
            this.rbMATTecladoCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATTecladoCompleto.AutoSize = true;
            this.rbMATTecladoCompleto.Checked = true;
            this.rbMATTecladoCompleto.ControleNavegacao = null;
            this.rbMATTecladoCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATTecladoCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATTecladoCompleto.Name = "rbMATTecladoCompleto";
            this.rbMATTecladoCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATTecladoCompleto.TabIndex = 4;
            this.rbMATTecladoCompleto.TabStop = true;
            this.rbMATTecladoCompleto.UseVisualStyleBackColor = true;
            //
            // pMAMensagem
            //
            this.pMAMensagem.Controls.Add(this.rbMATMensagemParcial);
            this.pMAMensagem.Controls.Add(this.lbMATMensagem);
            this.pMAMensagem.Controls.Add(this.rbMATMensagemCompleto);
            this.pMAMensagem.Location = new System.Drawing.Point(365, 150);
            this.pMAMensagem.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMAMensagem.Name = "pMAMensagem";
            this.pMAMensagem.Size = new System.Drawing.Size(351, 25);
            this.pMAMensagem.TabIndex = 16;
            // 
            // rbMATMensagemParcial
            // 
            this.rbMATMensagemParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATMensagemParcial.AutoSize = true;
            this.rbMATMensagemParcial.ControleNavegacao = null;
            this.rbMATMensagemParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATMensagemParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATMensagemParcial.Name = "rbMATMensagemParcial";
            this.rbMATMensagemParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATMensagemParcial.TabIndex = 5;
            this.rbMATMensagemParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATMensagem
            // 
            this.lbMATMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATMensagem.AutoSize = true;
            this.lbMATMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATMensagem.Location = new System.Drawing.Point(3, 4);
            this.lbMATMensagem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATMensagem.Name = "lbMATMensagem";
            this.lbMATMensagem.Size = new System.Drawing.Size(95, 17);
            this.lbMATMensagem.TabIndex = 2;
            this.lbMATMensagem.Tag = "1040";
            this.lbMATMensagem.Text = "MensagemXX";
            this.lbMATMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATMensagemCompleto
            // 
            this.rbMATMensagemCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATMensagemCompleto.AutoSize = true;
            this.rbMATMensagemCompleto.Checked = true;
            this.rbMATMensagemCompleto.ControleNavegacao = null;
            this.rbMATMensagemCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATMensagemCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATMensagemCompleto.Name = "rbMATMensagemCompleto";
            this.rbMATMensagemCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATMensagemCompleto.TabIndex = 4;
            this.rbMATMensagemCompleto.TabStop = true;
            this.rbMATMensagemCompleto.UseVisualStyleBackColor = true;
            //
            // pMATextoGenerico
            //
            this.pMATextoGenerico.Controls.Add(this.rbMATTextoGenericoParcial);
            this.pMATextoGenerico.Controls.Add(this.lbMATTextoGenerico);
            this.pMATextoGenerico.Controls.Add(this.rbMATTextoGenericoCompleto);
            this.pMATextoGenerico.Location = new System.Drawing.Point(7, 175);
            this.pMATextoGenerico.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMATextoGenerico.Name = "pMATextoGenerico";
            this.pMATextoGenerico.Size = new System.Drawing.Size(351, 25);
            this.pMATextoGenerico.TabIndex = 17;
            // 
            // rbMATTextoGenericoParcial
            // 
            this.rbMATTextoGenericoParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATTextoGenericoParcial.AutoSize = true;
            this.rbMATTextoGenericoParcial.ControleNavegacao = null;
            this.rbMATTextoGenericoParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATTextoGenericoParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATTextoGenericoParcial.Name = "rbMATTextoGenericoParcial";
            this.rbMATTextoGenericoParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATTextoGenericoParcial.TabIndex = 5;
            this.rbMATTextoGenericoParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATTextoGenerico
            // 
            this.lbMATTextoGenerico.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATTextoGenerico.AutoSize = true;
            this.lbMATTextoGenerico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATTextoGenerico.Location = new System.Drawing.Point(3, 4);
            this.lbMATTextoGenerico.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATTextoGenerico.Name = "lbMATTextoGenerico";
            this.lbMATTextoGenerico.Size = new System.Drawing.Size(123, 17);
            this.lbMATTextoGenerico.TabIndex = 2;
            this.lbMATTextoGenerico.Tag = "1041";
            this.lbMATTextoGenerico.Text = "Texto GenéricoXX";
            this.lbMATTextoGenerico.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATTextoGenericoCompleto
            // 
            this.rbMATTextoGenericoCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATTextoGenericoCompleto.AutoSize = true;
            this.rbMATTextoGenericoCompleto.Checked = true;
            this.rbMATTextoGenericoCompleto.ControleNavegacao = null;
            this.rbMATTextoGenericoCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATTextoGenericoCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATTextoGenericoCompleto.Name = "rbMATTextoGenericoCompleto";
            this.rbMATTextoGenericoCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATTextoGenericoCompleto.TabIndex = 4;
            this.rbMATTextoGenericoCompleto.TabStop = true;
            this.rbMATTextoGenericoCompleto.UseVisualStyleBackColor = true;
            //
            // pMAOperadores
            //
            this.pMAOperadores.Controls.Add(this.rbMATOperadoresParcial);
            this.pMAOperadores.Controls.Add(this.label2);
            this.pMAOperadores.Controls.Add(this.rbMATOperadoresCompleto);
            this.pMAOperadores.Location = new System.Drawing.Point(365, 175);
            this.pMAOperadores.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMAOperadores.Name = "pMAOperadores";
            this.pMAOperadores.Size = new System.Drawing.Size(351, 25);
            this.pMAOperadores.TabIndex = 18;
            // 
            // rbMATOperadoresParcial
            // 
            this.rbMATOperadoresParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATOperadoresParcial.AutoSize = true;
            this.rbMATOperadoresParcial.ControleNavegacao = null;
            this.rbMATOperadoresParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATOperadoresParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATOperadoresParcial.Name = "rbMATOperadoresParcial";
            this.rbMATOperadoresParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATOperadoresParcial.TabIndex = 5;
            this.rbMATOperadoresParcial.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 17);
            this.label2.TabIndex = 2;
            this.label2.Tag = "117000";
            this.label2.Text = "OperadoresXX";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATOperadoresCompleto
            // 
            this.rbMATOperadoresCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATOperadoresCompleto.AutoSize = true;
            this.rbMATOperadoresCompleto.Checked = true;
            this.rbMATOperadoresCompleto.ControleNavegacao = null;
            this.rbMATOperadoresCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATOperadoresCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATOperadoresCompleto.Name = "rbMATOperadoresCompleto";
            this.rbMATOperadoresCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATOperadoresCompleto.TabIndex = 4;
            this.rbMATOperadoresCompleto.TabStop = true;
            this.rbMATOperadoresCompleto.UseVisualStyleBackColor = true;
            //
            // pMACE3
            //
            this.pMACE3.Controls.Add(this.rbMATCampoExtra3Parcial);
            this.pMACE3.Controls.Add(this.lbMATCampoExtra3);
            this.pMACE3.Controls.Add(this.rbMATCampoExtra3Completo);
            this.pMACE3.Location = new System.Drawing.Point(7, 200);
            this.pMACE3.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMACE3.Name = "pMACE3";
            this.pMACE3.Size = new System.Drawing.Size(351, 25);
            this.pMACE3.TabIndex = 19;
            // 
            // rbMATCampoExtra3Parcial
            // 
            this.rbMATCampoExtra3Parcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATCampoExtra3Parcial.AutoSize = true;
            this.rbMATCampoExtra3Parcial.ControleNavegacao = null;
            this.rbMATCampoExtra3Parcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATCampoExtra3Parcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATCampoExtra3Parcial.Name = "rbMATCampoExtra3Parcial";
            this.rbMATCampoExtra3Parcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATCampoExtra3Parcial.TabIndex = 5;
            this.rbMATCampoExtra3Parcial.UseVisualStyleBackColor = true;
            // 
            // lbMATCampoExtra3
            // 
            this.lbMATCampoExtra3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATCampoExtra3.AutoSize = true;
            this.lbMATCampoExtra3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATCampoExtra3.Location = new System.Drawing.Point(3, 4);
            this.lbMATCampoExtra3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATCampoExtra3.Name = "lbMATCampoExtra3";
            this.lbMATCampoExtra3.Size = new System.Drawing.Size(118, 17);
            this.lbMATCampoExtra3.TabIndex = 2;
            this.lbMATCampoExtra3.Tag = "1223";
            this.lbMATCampoExtra3.Text = "Campo Extra 3XX";
            this.lbMATCampoExtra3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATCampoExtra3Completo
            // 
            this.rbMATCampoExtra3Completo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATCampoExtra3Completo.AutoSize = true;
            this.rbMATCampoExtra3Completo.Checked = true;
            this.rbMATCampoExtra3Completo.ControleNavegacao = null;
            this.rbMATCampoExtra3Completo.Location = new System.Drawing.Point(209, 4);
            this.rbMATCampoExtra3Completo.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATCampoExtra3Completo.Name = "rbMATCampoExtra3Completo";
            this.rbMATCampoExtra3Completo.Size = new System.Drawing.Size(17, 16);
            this.rbMATCampoExtra3Completo.TabIndex = 45;
            this.rbMATCampoExtra3Completo.TabStop = true;
            this.rbMATCampoExtra3Completo.UseVisualStyleBackColor = true;
            //
            // pMACE4
            //
            this.pMACE4.Controls.Add(this.rbMATCampoExtra4Parcial);
            this.pMACE4.Controls.Add(this.lbMATCampoExtra4);
            this.pMACE4.Controls.Add(this.rbMATCampoExtra4Completo);
            this.pMACE4.Location = new System.Drawing.Point(365, 200);
            this.pMACE4.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMACE4.Name = "pMACE4";
            this.pMACE4.Size = new System.Drawing.Size(351, 25);
            this.pMACE4.TabIndex = 20;
            // 
            // rbMATCampoExtra4Parcial
            // 
            this.rbMATCampoExtra4Parcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATCampoExtra4Parcial.AutoSize = true;
            this.rbMATCampoExtra4Parcial.ControleNavegacao = null;
            this.rbMATCampoExtra4Parcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATCampoExtra4Parcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATCampoExtra4Parcial.Name = "rbMATCampoExtra4Parcial";
            this.rbMATCampoExtra4Parcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATCampoExtra4Parcial.TabIndex = 5;
            this.rbMATCampoExtra4Parcial.UseVisualStyleBackColor = true;
            // 
            // lbMATCampoExtra4
            // 
            this.lbMATCampoExtra4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATCampoExtra4.AutoSize = true;
            this.lbMATCampoExtra4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATCampoExtra4.Location = new System.Drawing.Point(3, 4);
            this.lbMATCampoExtra4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATCampoExtra4.Name = "lbMATCampoExtra4";
            this.lbMATCampoExtra4.Size = new System.Drawing.Size(118, 17);
            this.lbMATCampoExtra4.TabIndex = 2;
            this.lbMATCampoExtra4.Tag = "1224";
            this.lbMATCampoExtra4.Text = "Campo Extra 4XX";
            this.lbMATCampoExtra4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATCampoExtra4Completo
            // 
            this.rbMATCampoExtra4Completo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATCampoExtra4Completo.AutoSize = true;
            this.rbMATCampoExtra4Completo.Checked = true;
            this.rbMATCampoExtra4Completo.ControleNavegacao = null;
            this.rbMATCampoExtra4Completo.Location = new System.Drawing.Point(209, 4);
            this.rbMATCampoExtra4Completo.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATCampoExtra4Completo.Name = "rbMATCampoExtra4Completo";
            this.rbMATCampoExtra4Completo.Size = new System.Drawing.Size(17, 16);
            this.rbMATCampoExtra4Completo.TabIndex = 45;
            this.rbMATCampoExtra4Completo.TabStop = true;
            this.rbMATCampoExtra4Completo.UseVisualStyleBackColor = true;
            //
            // pMAMidia
            //
            this.pMAMidia.Controls.Add(this.rbMATMidiaParcial);
            this.pMAMidia.Controls.Add(this.lbMATMidia);
            this.pMAMidia.Controls.Add(this.rbMATMidiaCompleto);
            this.pMAMidia.Location = new System.Drawing.Point(7, 225);
            this.pMAMidia.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pMAMidia.Name = "pMAMidia";
            this.pMAMidia.Size = new System.Drawing.Size(351, 25);
            this.pMAMidia.TabIndex = 21;
            // 
            // rbMATMidiaParcial
            // 
            this.rbMATMidiaParcial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATMidiaParcial.AutoSize = true;
            this.rbMATMidiaParcial.ControleNavegacao = null;
            this.rbMATMidiaParcial.Location = new System.Drawing.Point(291, 4);
            this.rbMATMidiaParcial.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATMidiaParcial.Name = "rbMATMidiaParcial";
            this.rbMATMidiaParcial.Size = new System.Drawing.Size(17, 16);
            this.rbMATMidiaParcial.TabIndex = 5;
            this.rbMATMidiaParcial.UseVisualStyleBackColor = true;
            // 
            // lbMATMidia
            // 
            this.lbMATMidia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATMidia.AutoSize = true;
            this.lbMATMidia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATMidia.Location = new System.Drawing.Point(3, 4);
            this.lbMATMidia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATMidia.Name = "lbMATMidia";
            this.lbMATMidia.Size = new System.Drawing.Size(59, 17);
            this.lbMATMidia.TabIndex = 2;
            this.lbMATMidia.Tag = "117062";
            this.lbMATMidia.Text = "MídiaXX";
            this.lbMATMidia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMATMidiaCompleto
            // 
            this.rbMATMidiaCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.rbMATMidiaCompleto.AutoSize = true;
            this.rbMATMidiaCompleto.Checked = true;
            this.rbMATMidiaCompleto.ControleNavegacao = null;
            this.rbMATMidiaCompleto.Location = new System.Drawing.Point(209, 4);
            this.rbMATMidiaCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.rbMATMidiaCompleto.Name = "rbMATMidiaCompleto";
            this.rbMATMidiaCompleto.Size = new System.Drawing.Size(17, 16);
            this.rbMATMidiaCompleto.TabIndex = 45;
            this.rbMATMidiaCompleto.TabStop = true;
            this.rbMATMidiaCompleto.UseVisualStyleBackColor = true;
            //
            // pnlHeaderMA2
            //
            this.pnlHeaderMA2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeaderMA2.Controls.Add(this.lbMATCompletoColuna2);
            this.pnlHeaderMA2.Controls.Add(this.lbMATParcialColuna2);
            this.pnlHeaderMA2.Location = new System.Drawing.Point(363, 23);
            this.pnlHeaderMA2.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pnlHeaderMA2.Name = "pnlHeaderMA2";
            this.pnlHeaderMA2.Size = new System.Drawing.Size(362, 24);
            this.pnlHeaderMA2.TabIndex = 10;
            this.pnlHeaderMA2.Tag = "0";
            // 
            // lbMATCompletoColuna2
            // 
            this.lbMATCompletoColuna2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATCompletoColuna2.AutoSize = true;
            this.lbMATCompletoColuna2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATCompletoColuna2.Location = new System.Drawing.Point(185, 4);
            this.lbMATCompletoColuna2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATCompletoColuna2.Name = "lbMATCompletoColuna2";
            this.lbMATCompletoColuna2.Size = new System.Drawing.Size(68, 17);
            this.lbMATCompletoColuna2.TabIndex = 2;
            this.lbMATCompletoColuna2.Tag = "1042";
            this.lbMATCompletoColuna2.Text = "CompXX";
            this.lbMATCompletoColuna2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMATParcialColuna2
            // 
            this.lbMATParcialColuna2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMATParcialColuna2.AutoSize = true;
            this.lbMATParcialColuna2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMATParcialColuna2.Location = new System.Drawing.Point(271, 4);
            this.lbMATParcialColuna2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbMATParcialColuna2.Name = "lbMATParcialColuna2";
            this.lbMATParcialColuna2.Size = new System.Drawing.Size(78, 17);
            this.lbMATParcialColuna2.TabIndex = 2;
            this.lbMATParcialColuna2.Tag = "1043";
            this.lbMATParcialColuna2.Text = "ParcialXX";
            this.lbMATParcialColuna2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // gbPastasImportacao
            //
            this.gbPastasImportacao.Controls.Add(this.cbEncoding);
            this.gbPastasImportacao.Controls.Add(this.label17);
            this.gbPastasImportacao.Controls.Add(this.btnPastaImportacaoImagem);
            this.gbPastasImportacao.Controls.Add(this.txtPastaImportacaoImagem);
            this.gbPastasImportacao.Controls.Add(this.lbPastaImportacaoSom);
            this.gbPastasImportacao.Controls.Add(this.ckInibeLocalizacaoArquivo);
            this.gbPastasImportacao.Controls.Add(this.btnPastaImportacaoSom);
            this.gbPastasImportacao.Controls.Add(this.txtPastaImportacaoSom);
            this.gbPastasImportacao.Controls.Add(this.lbPastaImportacaoImagem);
            this.gbPastasImportacao.Controls.Add(this.btnPastaImportacaoArquivo);
            this.gbPastasImportacao.Controls.Add(this.txtPastaImportacaoArquivo);
            this.gbPastasImportacao.Controls.Add(this.lbPastaImportacaoArquivo);
            this.gbPastasImportacao.Location = new System.Drawing.Point(16, 161);
            this.gbPastasImportacao.Margin = new System.Windows.Forms.Padding(4);
            this.gbPastasImportacao.Name = "gbPastasImportacao";
            this.gbPastasImportacao.Padding = new System.Windows.Forms.Padding(4);
            this.gbPastasImportacao.Size = new System.Drawing.Size(529, 240);
            this.gbPastasImportacao.TabIndex = 7;
            this.gbPastasImportacao.TabStop = false;
            this.gbPastasImportacao.Tag = "1011";
            this.gbPastasImportacao.Text = "Pastas para importaçãoXX";
            // 
            // cbEncoding
            // 
            this.cbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEncoding.FormattingEnabled = true;
            this.cbEncoding.Items.AddRange(new object[] {
            "ASCII",
            "Default",
            "Unicode",
            "UTF7",
            "UTF8"});
            this.cbEncoding.Location = new System.Drawing.Point(15, 209);
            this.cbEncoding.Margin = new System.Windows.Forms.Padding(4);
            this.cbEncoding.Name = "cbEncoding";
            this.cbEncoding.Size = new System.Drawing.Size(183, 24);
            this.cbEncoding.TabIndex = 22;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 190);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(414, 17);
            this.label17.TabIndex = 21;
            this.label17.Tag = "115777";
            this.label17.Text = "Codificação de caracteres utilizada na importação/exportaçãoXX";
            // 
            // btnPastaImportacaoImagem
            // 
            this.btnPastaImportacaoImagem.Location = new System.Drawing.Point(479, 87);
            this.btnPastaImportacaoImagem.Margin = new System.Windows.Forms.Padding(4);
            this.btnPastaImportacaoImagem.Name = "btnPastaImportacaoImagem";
            this.btnPastaImportacaoImagem.Size = new System.Drawing.Size(35, 25);
            this.btnPastaImportacaoImagem.TabIndex = 13;
            this.btnPastaImportacaoImagem.Text = "...";
            this.btnPastaImportacaoImagem.UseVisualStyleBackColor = true;
            this.btnPastaImportacaoImagem.Click += new System.EventHandler(this.btnPastaImportacaoImagem_Click);
            // 
            // txtPastaImportacaoImagem
            // 
            this.txtPastaImportacaoImagem.ControleNavegacao = null;
            this.txtPastaImportacaoImagem.ExpressaoRegular = "";
            this.txtPastaImportacaoImagem.Location = new System.Drawing.Point(13, 88);
            this.txtPastaImportacaoImagem.Margin = new System.Windows.Forms.Padding(4);
            this.txtPastaImportacaoImagem.MaxLength = 1024;
            this.txtPastaImportacaoImagem.Name = "txtPastaImportacaoImagem";
            this.txtPastaImportacaoImagem.Obrigatorio = false;
            this.txtPastaImportacaoImagem.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtPastaImportacaoImagem.ProvedorValidacao = null;
            this.txtPastaImportacaoImagem.Size = new System.Drawing.Size(425, 22);
            this.txtPastaImportacaoImagem.TabIndex = 12;
            this.txtPastaImportacaoImagem.TagErro = 0;
            this.txtPastaImportacaoImagem.ValidaEmTempoDeDigitacao = true;
            this.txtPastaImportacaoImagem.TextChanged += new System.EventHandler(this.txtPastaImportacao_TextChanged);
            // 
            // lbPastaImportacaoSom
            // 
            this.lbPastaImportacaoSom.AutoSize = true;
            this.lbPastaImportacaoSom.Location = new System.Drawing.Point(9, 113);
            this.lbPastaImportacaoSom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbPastaImportacaoSom.Name = "lbPastaImportacaoSom";
            this.lbPastaImportacaoSom.Size = new System.Drawing.Size(230, 17);
            this.lbPastaImportacaoSom.TabIndex = 0;
            this.lbPastaImportacaoSom.Tag = "1014";
            this.lbPastaImportacaoSom.Text = "Pasta para importação dos sonsXX";
            // 
            // ckInibeLocalizacaoArquivo
            // 
            this.ckInibeLocalizacaoArquivo.AutoSize = true;
            this.ckInibeLocalizacaoArquivo.ControleNavegacao = null;
            this.ckInibeLocalizacaoArquivo.Location = new System.Drawing.Point(15, 165);
            this.ckInibeLocalizacaoArquivo.Margin = new System.Windows.Forms.Padding(4);
            this.ckInibeLocalizacaoArquivo.Name = "ckInibeLocalizacaoArquivo";
            this.ckInibeLocalizacaoArquivo.Size = new System.Drawing.Size(468, 21);
            this.ckInibeLocalizacaoArquivo.TabIndex = 16;
            this.ckInibeLocalizacaoArquivo.Tag = "1015";
            this.ckInibeLocalizacaoArquivo.Text = "Inibe localização dos arquivos na Importação Manual e Macro MT1XX";
            this.ckInibeLocalizacaoArquivo.UseVisualStyleBackColor = true;
            // 
            // btnPastaImportacaoSom
            // 
            this.btnPastaImportacaoSom.Location = new System.Drawing.Point(479, 134);
            this.btnPastaImportacaoSom.Margin = new System.Windows.Forms.Padding(4);
            this.btnPastaImportacaoSom.Name = "btnPastaImportacaoSom";
            this.btnPastaImportacaoSom.Size = new System.Drawing.Size(35, 25);
            this.btnPastaImportacaoSom.TabIndex = 15;
            this.btnPastaImportacaoSom.Text = "...";
            this.btnPastaImportacaoSom.UseVisualStyleBackColor = true;
            this.btnPastaImportacaoSom.Click += new System.EventHandler(this.btnPastaImportacaoSom_Click);
            // 
            // txtPastaImportacaoSom
            // 
            this.txtPastaImportacaoSom.ControleNavegacao = null;
            this.txtPastaImportacaoSom.ExpressaoRegular = "";
            this.txtPastaImportacaoSom.Location = new System.Drawing.Point(13, 134);
            this.txtPastaImportacaoSom.Margin = new System.Windows.Forms.Padding(4);
            this.txtPastaImportacaoSom.MaxLength = 1024;
            this.txtPastaImportacaoSom.Name = "txtPastaImportacaoSom";
            this.txtPastaImportacaoSom.Obrigatorio = false;
            this.txtPastaImportacaoSom.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtPastaImportacaoSom.ProvedorValidacao = null;
            this.txtPastaImportacaoSom.Size = new System.Drawing.Size(425, 22);
            this.txtPastaImportacaoSom.TabIndex = 14;
            this.txtPastaImportacaoSom.TagErro = 0;
            this.txtPastaImportacaoSom.ValidaEmTempoDeDigitacao = true;
            this.txtPastaImportacaoSom.TextChanged += new System.EventHandler(this.txtPastaImportacao_TextChanged);
            // 
            // lbPastaImportacaoImagem
            // 
            this.lbPastaImportacaoImagem.AutoSize = true;
            this.lbPastaImportacaoImagem.Location = new System.Drawing.Point(9, 69);
            this.lbPastaImportacaoImagem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbPastaImportacaoImagem.Name = "lbPastaImportacaoImagem";
            this.lbPastaImportacaoImagem.Size = new System.Drawing.Size(253, 17);
            this.lbPastaImportacaoImagem.TabIndex = 11;
            this.lbPastaImportacaoImagem.Tag = "1013";
            this.lbPastaImportacaoImagem.Text = "Pasta para importação das imagensXX";
            // 
            // btnPastaImportacaoArquivo
            // 
            this.btnPastaImportacaoArquivo.Location = new System.Drawing.Point(479, 44);
            this.btnPastaImportacaoArquivo.Margin = new System.Windows.Forms.Padding(4);
            this.btnPastaImportacaoArquivo.Name = "btnPastaImportacaoArquivo";
            this.btnPastaImportacaoArquivo.Size = new System.Drawing.Size(35, 25);
            this.btnPastaImportacaoArquivo.TabIndex = 10;
            this.btnPastaImportacaoArquivo.Text = "...";
            this.btnPastaImportacaoArquivo.UseVisualStyleBackColor = true;
            this.btnPastaImportacaoArquivo.Click += new System.EventHandler(this.btnPastaImportacaoArquivo_Click);
            // 
            // txtPastaImportacaoArquivo
            // 
            this.txtPastaImportacaoArquivo.ControleNavegacao = null;
            this.txtPastaImportacaoArquivo.ExpressaoRegular = "";
            this.txtPastaImportacaoArquivo.Location = new System.Drawing.Point(13, 44);
            this.txtPastaImportacaoArquivo.Margin = new System.Windows.Forms.Padding(4);
            this.txtPastaImportacaoArquivo.MaxLength = 1024;
            this.txtPastaImportacaoArquivo.Name = "txtPastaImportacaoArquivo";
            this.txtPastaImportacaoArquivo.Obrigatorio = false;
            this.txtPastaImportacaoArquivo.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtPastaImportacaoArquivo.ProvedorValidacao = null;
            this.txtPastaImportacaoArquivo.Size = new System.Drawing.Size(425, 22);
            this.txtPastaImportacaoArquivo.TabIndex = 9;
            this.txtPastaImportacaoArquivo.TagErro = 0;
        }
    }
}
