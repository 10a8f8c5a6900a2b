using System;
using System.Windows.Forms;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles.Enums;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        private void InitializeComponentPart7()
        {
			ckAICFracionadorArquivo.Location = new System.Drawing.Point(204, 2);
			ckAICFracionadorArquivo.Margin = new System.Windows.Forms.Padding(4);
			ckAICFracionadorArquivo.Name = "ckAICFracionadorArquivo";
			ckAICFracionadorArquivo.Size = new System.Drawing.Size(18, 17);
			ckAICFracionadorArquivo.TabIndex = 31;
			ckAICFracionadorArquivo.UseVisualStyleBackColor = true;
			this.ckAICFracionadorArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// pICCE1
			// 
			this.pICCE1.Controls.Add(this.lbAICCampoExtra1);
			this.pICCE1.Controls.Add(this.ckAICCampoExtra1Manual);
			this.pICCE1.Controls.Add(this.ckAICCampoExtra1Arquivo);
			this.pICCE1.Location = new System.Drawing.Point(7, 275);
			this.pICCE1.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICCE1.Name = "pICCE1";
			this.pICCE1.Size = new System.Drawing.Size(351, 25);
			this.pICCE1.TabIndex = 14;
			this.pICCE1.Tag = "True";
			// 
			// lbAICCampoExtra1
			// 
			this.lbAICCampoExtra1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICCampoExtra1.AutoSize = true;
			this.lbAICCampoExtra1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAICCampoExtra1.Location = new System.Drawing.Point(1, 4);
			this.lbAICCampoExtra1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICCampoExtra1.Name = "lbAICCampoExtra1";
			this.lbAICCampoExtra1.Size = new System.Drawing.Size(118, 17);
			this.lbAICCampoExtra1.TabIndex = 25;
			this.lbAICCampoExtra1.Tag = "1126";
			this.lbAICCampoExtra1.Text = "Campo Extra 1XX";
			this.lbAICCampoExtra1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICCampoExtra1Manual
			// 
			this.ckAICCampoExtra1Manual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICCampoExtra1Manual.AutoSize = true;
			this.ckAICCampoExtra1Manual.Checked = true;
			this.ckAICCampoExtra1Manual.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICCampoExtra1Manual.ControleNavegacao = null;
			this.ckAICCampoExtra1Manual.Location = new System.Drawing.Point(293, 2);
			this.ckAICCampoExtra1Manual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICCampoExtra1Manual.Name = "ckAICCampoExtra1Manual";
			this.ckAICCampoExtra1Manual.Size = new System.Drawing.Size(18, 17);
			this.ckAICCampoExtra1Manual.TabIndex = 36;
			this.ckAICCampoExtra1Manual.UseVisualStyleBackColor = true;
			this.ckAICCampoExtra1Manual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckAICCampoExtra1Arquivo
			// 
			this.ckAICCampoExtra1Arquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICCampoExtra1Arquivo.AutoSize = true;
			this.ckAICCampoExtra1Arquivo.Checked = true;
			this.ckAICCampoExtra1Arquivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICCampoExtra1Arquivo.ControleNavegacao = null;
			this.ckAICCampoExtra1Arquivo.Location = new System.Drawing.Point(203, 2);
			this.ckAICCampoExtra1Arquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICCampoExtra1Arquivo.Name = "ckAICCampoExtra1Arquivo";
			this.ckAICCampoExtra1Arquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICCampoExtra1Arquivo.TabIndex = 35;
			this.ckAICCampoExtra1Arquivo.UseVisualStyleBackColor = true;
			this.ckAICCampoExtra1Arquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// pICConservacao
			// 
			this.pICConservacao.Controls.Add(this.lbAICConservacao);
			this.pICConservacao.Controls.Add(this.ckAICConservacaoManual);
			this.pICConservacao.Controls.Add(this.ckAICConservacaoArquivo);
			this.pICConservacao.Location = new System.Drawing.Point(7, 300);
			this.pICConservacao.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICConservacao.Name = "pICConservacao";
			this.pICConservacao.Size = new System.Drawing.Size(351, 25);
			this.pICConservacao.TabIndex = 15;
			this.pICConservacao.Tag = "True";
			// 
			// lbAICConservacao
			// 
			this.lbAICConservacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICConservacao.AutoSize = true;
			this.lbAICConservacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAICConservacao.Location = new System.Drawing.Point(3, 4);
			this.lbAICConservacao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICConservacao.Name = "lbAICConservacao";
			this.lbAICConservacao.Size = new System.Drawing.Size(109, 17);
			this.lbAICConservacao.TabIndex = 24;
			this.lbAICConservacao.Tag = "1125";
			this.lbAICConservacao.Text = "ConservaçãoXX";
			this.lbAICConservacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICConservacaoManual
			// 
			this.ckAICConservacaoManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICConservacaoManual.AutoSize = true;
			this.ckAICConservacaoManual.Checked = true;
			this.ckAICConservacaoManual.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICConservacaoManual.ControleNavegacao = null;
			this.ckAICConservacaoManual.Location = new System.Drawing.Point(295, 2);
			this.ckAICConservacaoManual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICConservacaoManual.Name = "ckAICConservacaoManual";
			this.ckAICConservacaoManual.Size = new System.Drawing.Size(18, 17);
			this.ckAICConservacaoManual.TabIndex = 34;
			this.ckAICConservacaoManual.UseVisualStyleBackColor = true;
			this.ckAICConservacaoManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckAICConservacaoArquivo
			// 
			this.ckAICConservacaoArquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICConservacaoArquivo.AutoSize = true;
			this.ckAICConservacaoArquivo.Checked = true;
			this.ckAICConservacaoArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICConservacaoArquivo.ControleNavegacao = null;
			this.ckAICConservacaoArquivo.Location = new System.Drawing.Point(204, 2);
			this.ckAICConservacaoArquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICConservacaoArquivo.Name = "ckAICConservacaoArquivo";
			this.ckAICConservacaoArquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICConservacaoArquivo.TabIndex = 33;
			this.ckAICConservacaoArquivo.UseVisualStyleBackColor = true;
			this.ckAICConservacaoArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// pICCE2
			// 
			this.pICCE2.Controls.Add(this.lbAICCampoExtra2);
			this.pICCE2.Controls.Add(this.ckAICCampoExtra2Manual);
			this.pICCE2.Controls.Add(this.ckAICCampoExtra2Arquivo);
			this.pICCE2.Location = new System.Drawing.Point(7, 325);
			this.pICCE2.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICCE2.Name = "pICCE2";
			this.pICCE2.Size = new System.Drawing.Size(351, 25);
			this.pICCE2.TabIndex = 16;
			this.pICCE2.Tag = "True";
			// 
			// lbAICCampoExtra2
			// 
			this.lbAICCampoExtra2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICCampoExtra2.AutoSize = true;
			this.lbAICCampoExtra2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAICCampoExtra2.Location = new System.Drawing.Point(3, 4);
			this.lbAICCampoExtra2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICCampoExtra2.Name = "lbAICCampoExtra2";
			this.lbAICCampoExtra2.Size = new System.Drawing.Size(118, 17);
			this.lbAICCampoExtra2.TabIndex = 26;
			this.lbAICCampoExtra2.Tag = "1127";
			this.lbAICCampoExtra2.Text = "Campo Extra 2XX";
			this.lbAICCampoExtra2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICCampoExtra2Manual
			// 
			this.ckAICCampoExtra2Manual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICCampoExtra2Manual.AutoSize = true;
			this.ckAICCampoExtra2Manual.Checked = true;
			this.ckAICCampoExtra2Manual.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICCampoExtra2Manual.ControleNavegacao = null;
			this.ckAICCampoExtra2Manual.Location = new System.Drawing.Point(295, 2);
			this.ckAICCampoExtra2Manual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICCampoExtra2Manual.Name = "ckAICCampoExtra2Manual";
			this.ckAICCampoExtra2Manual.Size = new System.Drawing.Size(18, 17);
			this.ckAICCampoExtra2Manual.TabIndex = 38;
			this.ckAICCampoExtra2Manual.UseVisualStyleBackColor = true;
			this.ckAICCampoExtra2Manual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckAICCampoExtra2Arquivo
			// 
			this.ckAICCampoExtra2Arquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICCampoExtra2Arquivo.AutoSize = true;
			this.ckAICCampoExtra2Arquivo.Checked = true;
			this.ckAICCampoExtra2Arquivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICCampoExtra2Arquivo.ControleNavegacao = null;
			this.ckAICCampoExtra2Arquivo.Location = new System.Drawing.Point(204, 2);
			this.ckAICCampoExtra2Arquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICCampoExtra2Arquivo.Name = "ckAICCampoExtra2Arquivo";
			this.ckAICCampoExtra2Arquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICCampoExtra2Arquivo.TabIndex = 37;
			this.ckAICCampoExtra2Arquivo.UseVisualStyleBackColor = true;
			this.ckAICCampoExtra2Arquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// pICTara
			// 
			this.pICTara.Controls.Add(this.lbAICTara);
			this.pICTara.Controls.Add(this.ckAICTaraManual);
			this.pICTara.Controls.Add(this.ckAICTaraArquivo);
			this.pICTara.Location = new System.Drawing.Point(7, 350);
			this.pICTara.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICTara.Name = "pICTara";
			this.pICTara.Size = new System.Drawing.Size(351, 25);
			this.pICTara.TabIndex = 17;
			this.pICTara.Tag = "True";
			// 
			// lbAICTara
			// 
			this.lbAICTara.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICTara.AutoSize = true;
			this.lbAICTara.Location = new System.Drawing.Point(3, 4);
			this.lbAICTara.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICTara.Name = "lbAICTara";
			this.lbAICTara.Size = new System.Drawing.Size(47, 17);
			this.lbAICTara.TabIndex = 39;
			this.lbAICTara.Tag = "1032";
			this.lbAICTara.Text = "TaraX";
			this.lbAICTara.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICTaraManual
			// 
			this.ckAICTaraManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICTaraManual.AutoSize = true;
			this.ckAICTaraManual.Location = new System.Drawing.Point(295, 2);
			this.ckAICTaraManual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICTaraManual.Name = "ckAICTaraManual";
			this.ckAICTaraManual.Size = new System.Drawing.Size(18, 17);
			this.ckAICTaraManual.TabIndex = 43;
			this.ckAICTaraManual.UseVisualStyleBackColor = true;
			// 
			// ckAICTaraArquivo
			// 
			this.ckAICTaraArquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICTaraArquivo.AutoSize = true;
			this.ckAICTaraArquivo.Location = new System.Drawing.Point(204, 2);
			this.ckAICTaraArquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICTaraArquivo.Name = "ckAICTaraArquivo";
			this.ckAICTaraArquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICTaraArquivo.TabIndex = 42;
			this.ckAICTaraArquivo.UseVisualStyleBackColor = true;
			// 
			// pICCE3
			// 
			this.pICCE3.Controls.Add(this.lbAICCampoExtra3);
			this.pICCE3.Controls.Add(this.ckAICCampoExtra3Manual);
			this.pICCE3.Controls.Add(this.ckAICCampoExtra3Arquivo);
			this.pICCE3.Location = new System.Drawing.Point(7, 375);
			this.pICCE3.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICCE3.Name = "pICCE3";
			this.pICCE3.Size = new System.Drawing.Size(351, 25);
			this.pICCE3.TabIndex = 24;
			this.pICCE3.Tag = "True";
			// 
			// lbAICCampoExtra3
			// 
			this.lbAICCampoExtra3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICCampoExtra3.AutoSize = true;
			this.lbAICCampoExtra3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAICCampoExtra3.Location = new System.Drawing.Point(1, 4);
			this.lbAICCampoExtra3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICCampoExtra3.Name = "lbAICCampoExtra3";
			this.lbAICCampoExtra3.Size = new System.Drawing.Size(118, 17);
			this.lbAICCampoExtra3.TabIndex = 25;
			this.lbAICCampoExtra3.Tag = "1223";
			this.lbAICCampoExtra3.Text = "Campo Extra 3XX";
			this.lbAICCampoExtra3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICCampoExtra3Manual
			// 
			this.ckAICCampoExtra3Manual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICCampoExtra3Manual.AutoSize = true;
			this.ckAICCampoExtra3Manual.Checked = true;
			this.ckAICCampoExtra3Manual.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICCampoExtra3Manual.ControleNavegacao = null;
			this.ckAICCampoExtra3Manual.Location = new System.Drawing.Point(293, 2);
			this.ckAICCampoExtra3Manual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICCampoExtra3Manual.Name = "ckAICCampoExtra3Manual";
			this.ckAICCampoExtra3Manual.Size = new System.Drawing.Size(18, 17);
			this.ckAICCampoExtra3Manual.TabIndex = 36;
			this.ckAICCampoExtra3Manual.UseVisualStyleBackColor = true;
			this.ckAICCampoExtra3Manual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckAICCampoExtra3Arquivo
			// 
			this.ckAICCampoExtra3Arquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICCampoExtra3Arquivo.AutoSize = true;
			this.ckAICCampoExtra3Arquivo.Checked = true;
			this.ckAICCampoExtra3Arquivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICCampoExtra3Arquivo.ControleNavegacao = null;
			this.ckAICCampoExtra3Arquivo.Location = new System.Drawing.Point(203, 2);
			this.ckAICCampoExtra3Arquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICCampoExtra3Arquivo.Name = "ckAICCampoExtra3Arquivo";
			this.ckAICCampoExtra3Arquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICCampoExtra3Arquivo.TabIndex = 35;
			this.ckAICCampoExtra3Arquivo.UseVisualStyleBackColor = true;
			this.ckAICCampoExtra3Arquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// pICDepto
			// 
			this.pICDepto.Controls.Add(this.lbAICDepartamento);
			this.pICDepto.Controls.Add(this.ckAICDepartamentoManual);
			this.pICDepto.Controls.Add(this.ckAICDepartamentoArquivo);
			this.pICDepto.Location = new System.Drawing.Point(7, 400);
			this.pICDepto.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICDepto.Name = "pICDepto";
			this.pICDepto.Size = new System.Drawing.Size(351, 25);
			this.pICDepto.TabIndex = 19;
			this.pICDepto.Tag = "True";
			// 
			// lbAICDepartamento
			// 
			this.lbAICDepartamento.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICDepartamento.AutoSize = true;
			this.lbAICDepartamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAICDepartamento.Location = new System.Drawing.Point(3, 4);
			this.lbAICDepartamento.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICDepartamento.Name = "lbAICDepartamento";
			this.lbAICDepartamento.Size = new System.Drawing.Size(116, 17);
			this.lbAICDepartamento.TabIndex = 17;
			this.lbAICDepartamento.Tag = "1115";
			this.lbAICDepartamento.Text = "DepartamentoXX";
			this.lbAICDepartamento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICDepartamentoManual
			// 
			this.ckAICDepartamentoManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICDepartamentoManual.AutoSize = true;
			this.ckAICDepartamentoManual.Checked = true;
			this.ckAICDepartamentoManual.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICDepartamentoManual.ControleNavegacao = null;
			this.ckAICDepartamentoManual.Location = new System.Drawing.Point(295, 2);
			this.ckAICDepartamentoManual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICDepartamentoManual.Name = "ckAICDepartamentoManual";
			this.ckAICDepartamentoManual.Size = new System.Drawing.Size(18, 17);
			this.ckAICDepartamentoManual.TabIndex = 20;
			this.ckAICDepartamentoManual.UseVisualStyleBackColor = true;
			this.ckAICDepartamentoManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckAICDepartamentoArquivo
			// 
			this.ckAICDepartamentoArquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICDepartamentoArquivo.AutoSize = true;
			this.ckAICDepartamentoArquivo.Checked = true;
			this.ckAICDepartamentoArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICDepartamentoArquivo.ControleNavegacao = null;
			this.ckAICDepartamentoArquivo.Location = new System.Drawing.Point(204, 2);
			this.ckAICDepartamentoArquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICDepartamentoArquivo.Name = "ckAICDepartamentoArquivo";
			this.ckAICDepartamentoArquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICDepartamentoArquivo.TabIndex = 19;
			this.ckAICDepartamentoArquivo.UseVisualStyleBackColor = true;
			this.ckAICDepartamentoArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// pICCE4
			// 
			this.pICCE4.Controls.Add(this.lbAICCampoExtra4);
			this.pICCE4.Controls.Add(this.ckAICCampoExtra4Manual);
			this.pICCE4.Controls.Add(this.ckAICCampoExtra4Arquivo);
			this.pICCE4.Location = new System.Drawing.Point(7, 425);
			this.pICCE4.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICCE4.Name = "pICCE4";
			this.pICCE4.Size = new System.Drawing.Size(351, 25);
			this.pICCE4.TabIndex = 26;
			this.pICCE4.Tag = "True";
			// 
			// lbAICCampoExtra4
			// 
			this.lbAICCampoExtra4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICCampoExtra4.AutoSize = true;
			this.lbAICCampoExtra4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAICCampoExtra4.Location = new System.Drawing.Point(1, 4);
			this.lbAICCampoExtra4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICCampoExtra4.Name = "lbAICCampoExtra4";
			this.lbAICCampoExtra4.Size = new System.Drawing.Size(118, 17);
			this.lbAICCampoExtra4.TabIndex = 25;
			this.lbAICCampoExtra4.Tag = "1224";
			this.lbAICCampoExtra4.Text = "Campo Extra 4XX";
			this.lbAICCampoExtra4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICCampoExtra4Manual
			// 
			this.ckAICCampoExtra4Manual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICCampoExtra4Manual.AutoSize = true;
			this.ckAICCampoExtra4Manual.Checked = true;
			this.ckAICCampoExtra4Manual.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICCampoExtra4Manual.ControleNavegacao = null;
			this.ckAICCampoExtra4Manual.Location = new System.Drawing.Point(293, 2);
			this.ckAICCampoExtra4Manual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICCampoExtra4Manual.Name = "ckAICCampoExtra4Manual";
			this.ckAICCampoExtra4Manual.Size = new System.Drawing.Size(18, 17);
			this.ckAICCampoExtra4Manual.TabIndex = 36;
			this.ckAICCampoExtra4Manual.UseVisualStyleBackColor = true;
			this.ckAICCampoExtra4Manual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckAICCampoExtra4Arquivo
			// 
			this.ckAICCampoExtra4Arquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICCampoExtra4Arquivo.AutoSize = true;
			this.ckAICCampoExtra4Arquivo.Checked = true;
			this.ckAICCampoExtra4Arquivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICCampoExtra4Arquivo.ControleNavegacao = null;
			this.ckAICCampoExtra4Arquivo.Location = new System.Drawing.Point(203, 2);
			this.ckAICCampoExtra4Arquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICCampoExtra4Arquivo.Name = "ckAICCampoExtra4Arquivo";
			this.ckAICCampoExtra4Arquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICCampoExtra4Arquivo.TabIndex = 35;
			this.ckAICCampoExtra4Arquivo.UseVisualStyleBackColor = true;
			this.ckAICCampoExtra4Arquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// pICInfoNutricional
			// 
			this.pICInfoNutricional.Controls.Add(this.lbAICInfoNutricional);
			this.pICInfoNutricional.Controls.Add(this.ckAICInfoNutricionalArquivo);
			this.pICInfoNutricional.Controls.Add(this.ckAICInfoNutricionalManual);
			this.pICInfoNutricional.Location = new System.Drawing.Point(7, 450);
			this.pICInfoNutricional.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICInfoNutricional.Name = "pICInfoNutricional";
			this.pICInfoNutricional.Size = new System.Drawing.Size(351, 25);
			this.pICInfoNutricional.TabIndex = 21;
			this.pICInfoNutricional.Tag = "True";
			// 
			// lbAICInfoNutricional
			// 
			this.lbAICInfoNutricional.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICInfoNutricional.AutoSize = true;
			this.lbAICInfoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAICInfoNutricional.Location = new System.Drawing.Point(3, 4);
			this.lbAICInfoNutricional.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICInfoNutricional.Name = "lbAICInfoNutricional";
			this.lbAICInfoNutricional.Size = new System.Drawing.Size(116, 17);
			this.lbAICInfoNutricional.TabIndex = 19;
			this.lbAICInfoNutricional.Tag = "1117";
			this.lbAICInfoNutricional.Text = "Inf. NutricionalXX";
			this.lbAICInfoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICInfoNutricionalArquivo
			// 
			this.ckAICInfoNutricionalArquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICInfoNutricionalArquivo.AutoSize = true;
			this.ckAICInfoNutricionalArquivo.Checked = true;
			this.ckAICInfoNutricionalArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICInfoNutricionalArquivo.ControleNavegacao = null;
			this.ckAICInfoNutricionalArquivo.Location = new System.Drawing.Point(204, 2);
			this.ckAICInfoNutricionalArquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICInfoNutricionalArquivo.Name = "ckAICInfoNutricionalArquivo";
			this.ckAICInfoNutricionalArquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICInfoNutricionalArquivo.TabIndex = 23;
			this.ckAICInfoNutricionalArquivo.UseVisualStyleBackColor = true;
			this.ckAICInfoNutricionalArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckAICInfoNutricionalManual
			// 
			this.ckAICInfoNutricionalManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICInfoNutricionalManual.AutoSize = true;
			this.ckAICInfoNutricionalManual.Checked = true;
			this.ckAICInfoNutricionalManual.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICInfoNutricionalManual.ControleNavegacao = null;
			this.ckAICInfoNutricionalManual.Location = new System.Drawing.Point(295, 2);
			this.ckAICInfoNutricionalManual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICInfoNutricionalManual.Name = "ckAICInfoNutricionalManual";
			this.ckAICInfoNutricionalManual.Size = new System.Drawing.Size(18, 17);
			this.ckAICInfoNutricionalManual.TabIndex = 24;
			this.ckAICInfoNutricionalManual.UseVisualStyleBackColor = true;
			this.ckAICInfoNutricionalManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// pICGlaciamento
			// 
			this.pICGlaciamento.Controls.Add(this.lbAICGlaciamento);
			this.pICGlaciamento.Controls.Add(this.ckAICGlaciamentoManual);
			this.pICGlaciamento.Controls.Add(this.ckAICGlaciamentoArquivo);
			this.pICGlaciamento.Location = new System.Drawing.Point(7, 475);
			this.pICGlaciamento.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICGlaciamento.Name = "pICGlaciamento";
			this.pICGlaciamento.Size = new System.Drawing.Size(351, 25);
			this.pICGlaciamento.TabIndex = 22;
			this.pICGlaciamento.Tag = "True";
			// 
			// lbAICGlaciamento
			// 
			this.lbAICGlaciamento.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICGlaciamento.AutoSize = true;
			this.lbAICGlaciamento.Location = new System.Drawing.Point(3, 4);
			this.lbAICGlaciamento.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICGlaciamento.Name = "lbAICGlaciamento";
			this.lbAICGlaciamento.Size = new System.Drawing.Size(96, 17);
			this.lbAICGlaciamento.TabIndex = 40;
			this.lbAICGlaciamento.Tag = "117104";
			this.lbAICGlaciamento.Text = "GlaciamentoX";
			this.lbAICGlaciamento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICGlaciamentoManual
			// 
			this.ckAICGlaciamentoManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICGlaciamentoManual.AutoSize = true;
			this.ckAICGlaciamentoManual.Location = new System.Drawing.Point(295, 2);
			this.ckAICGlaciamentoManual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICGlaciamentoManual.Name = "ckAICGlaciamentoManual";
			this.ckAICGlaciamentoManual.Size = new System.Drawing.Size(18, 17);
			this.ckAICGlaciamentoManual.TabIndex = 46;
			this.ckAICGlaciamentoManual.UseVisualStyleBackColor = true;
			// 
			// ckAICGlaciamentoArquivo
			// 
			this.ckAICGlaciamentoArquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICGlaciamentoArquivo.AutoSize = true;
			this.ckAICGlaciamentoArquivo.Location = new System.Drawing.Point(204, 2);
			this.ckAICGlaciamentoArquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICGlaciamentoArquivo.Name = "ckAICGlaciamentoArquivo";
			this.ckAICGlaciamentoArquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICGlaciamentoArquivo.TabIndex = 44;
			this.ckAICGlaciamentoArquivo.UseVisualStyleBackColor = true;
			// 
			// pICOperador
			// 
			this.pICOperador.Controls.Add(this.lbAICOperador);
			this.pICOperador.Controls.Add(this.ckAICOperadorManual);
			this.pICOperador.Controls.Add(this.ckAICOperadorArquivo);
			this.pICOperador.Location = new System.Drawing.Point(7, 500);
			this.pICOperador.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICOperador.Name = "pICOperador";
			this.pICOperador.Size = new System.Drawing.Size(351, 25);
			this.pICOperador.TabIndex = 23;
			this.pICOperador.Tag = "True";
			// 
			// lbAICOperador
			// 
			this.lbAICOperador.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICOperador.AutoSize = true;
			this.lbAICOperador.Location = new System.Drawing.Point(3, 4);
			this.lbAICOperador.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICOperador.Name = "lbAICOperador";
			this.lbAICOperador.Size = new System.Drawing.Size(78, 17);
			this.lbAICOperador.TabIndex = 41;
			this.lbAICOperador.Tag = "117002";
			this.lbAICOperador.Text = "OperadorX";
			this.lbAICOperador.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICOperadorManual
			// 
			this.ckAICOperadorManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICOperadorManual.AutoSize = true;
			this.ckAICOperadorManual.Location = new System.Drawing.Point(295, 2);
			this.ckAICOperadorManual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICOperadorManual.Name = "ckAICOperadorManual";
			this.ckAICOperadorManual.Size = new System.Drawing.Size(18, 17);
			this.ckAICOperadorManual.TabIndex = 47;
			this.ckAICOperadorManual.UseVisualStyleBackColor = true;
			// 
			// ckAICOperadorArquivo
			// 
			this.ckAICOperadorArquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICOperadorArquivo.AutoSize = true;
			this.ckAICOperadorArquivo.Location = new System.Drawing.Point(204, 2);
			this.ckAICOperadorArquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICOperadorArquivo.Name = "ckAICOperadorArquivo";
			this.ckAICOperadorArquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICOperadorArquivo.TabIndex = 45;
			this.ckAICOperadorArquivo.UseVisualStyleBackColor = true;
			// 
			// pICLote
			// 
			this.pICLote.Controls.Add(this.lbAICItemLote);
			this.pICLote.Controls.Add(this.ckAICItemLoteManual);
			this.pICLote.Controls.Add(this.ckAICItemLoteArquivo);
			this.pICLote.Location = new System.Drawing.Point(7, 525);
			this.pICLote.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICLote.Name = "pICLote";
			this.pICLote.Size = new System.Drawing.Size(351, 25);
			this.pICLote.TabIndex = 18;
			this.pICLote.Tag = "True";
			// 
			// lbAICItemLote
			// 
			this.lbAICItemLote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICItemLote.AutoSize = true;
			this.lbAICItemLote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAICItemLote.Location = new System.Drawing.Point(3, 4);
			this.lbAICItemLote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICItemLote.Name = "lbAICItemLote";
			this.lbAICItemLote.Size = new System.Drawing.Size(54, 17);
			this.lbAICItemLote.TabIndex = 16;
			this.lbAICItemLote.Tag = "1114";
			this.lbAICItemLote.Text = "LoteXX";
			this.lbAICItemLote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICItemLoteManual
			// 
			this.ckAICItemLoteManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICItemLoteManual.AutoSize = true;
			this.ckAICItemLoteManual.Checked = true;
			this.ckAICItemLoteManual.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICItemLoteManual.ControleNavegacao = null;
			this.ckAICItemLoteManual.Location = new System.Drawing.Point(295, 2);
			this.ckAICItemLoteManual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICItemLoteManual.Name = "ckAICItemLoteManual";
			this.ckAICItemLoteManual.Size = new System.Drawing.Size(18, 17);
			this.ckAICItemLoteManual.TabIndex = 18;
			this.ckAICItemLoteManual.UseVisualStyleBackColor = true;
			this.ckAICItemLoteManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckAICItemLoteArquivo
			// 
			this.ckAICItemLoteArquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICItemLoteArquivo.AutoSize = true;
			this.ckAICItemLoteArquivo.Checked = true;
			this.ckAICItemLoteArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICItemLoteArquivo.ControleNavegacao = null;
			this.ckAICItemLoteArquivo.Location = new System.Drawing.Point(204, 2);
			this.ckAICItemLoteArquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICItemLoteArquivo.Name = "ckAICItemLoteArquivo";
			this.ckAICItemLoteArquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICItemLoteArquivo.TabIndex = 17;
			this.ckAICItemLoteArquivo.UseVisualStyleBackColor = true;
			this.ckAICItemLoteArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// pICCMidias
			// 
			this.pICCMidias.Controls.Add(this.lbAICMidias);
			this.pICCMidias.Controls.Add(this.ckAICMidiasManual);
			this.pICCMidias.Controls.Add(this.ckAICMidiasArquivo);
			this.pICCMidias.Location = new System.Drawing.Point(7, 550);
			this.pICCMidias.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICCMidias.Name = "pICCMidias";
			this.pICCMidias.Size = new System.Drawing.Size(351, 25);
			this.pICCMidias.TabIndex = 25;
			this.pICCMidias.Tag = "True";
			// 
			// lbAICMidias
			// 
			this.lbAICMidias.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICMidias.AutoSize = true;
			this.lbAICMidias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAICMidias.Location = new System.Drawing.Point(1, 4);
			this.lbAICMidias.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICMidias.Name = "lbAICMidias";
			this.lbAICMidias.Size = new System.Drawing.Size(66, 17);
			this.lbAICMidias.TabIndex = 25;
			this.lbAICMidias.Tag = "1225";
			this.lbAICMidias.Text = "MídiasXX";
			this.lbAICMidias.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICMidiasManual
			// 
			this.ckAICMidiasManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICMidiasManual.AutoSize = true;
			this.ckAICMidiasManual.Checked = true;
			this.ckAICMidiasManual.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICMidiasManual.ControleNavegacao = null;
			this.ckAICMidiasManual.Location = new System.Drawing.Point(293, 2);
			this.ckAICMidiasManual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICMidiasManual.Name = "ckAICMidiasManual";
			this.ckAICMidiasManual.Size = new System.Drawing.Size(18, 17);
			this.ckAICMidiasManual.TabIndex = 36;
			this.ckAICMidiasManual.UseVisualStyleBackColor = true;
			this.ckAICMidiasManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckAICMidiasArquivo
			// 
			this.ckAICMidiasArquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICMidiasArquivo.AutoSize = true;
			this.ckAICMidiasArquivo.Checked = true;
			this.ckAICMidiasArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICMidiasArquivo.ControleNavegacao = null;
			this.ckAICMidiasArquivo.Location = new System.Drawing.Point(203, 2);
			this.ckAICMidiasArquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICMidiasArquivo.Name = "ckAICMidiasArquivo";
			this.ckAICMidiasArquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICMidiasArquivo.TabIndex = 35;
			this.ckAICMidiasArquivo.UseVisualStyleBackColor = true;
			this.ckAICMidiasArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// pICInfExtra
			// 
			this.pICInfExtra.Controls.Add(this.lbAICInfoExtra);
			this.pICInfExtra.Controls.Add(this.ckAICInfoExtraManual);
			this.pICInfExtra.Controls.Add(this.ckAICInfoExtraArquivo);
			this.pICInfExtra.Location = new System.Drawing.Point(7, 575);
			this.pICInfExtra.Margin = new System.Windows.Forms.Padding(7, 0, 0, 0);
			this.pICInfExtra.Name = "pICInfExtra";
			this.pICInfExtra.Size = new System.Drawing.Size(351, 25);
			this.pICInfExtra.TabIndex = 20;
			this.pICInfExtra.Tag = "True";
			// 
			// lbAICInfoExtra
			// 
			this.lbAICInfoExtra.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.lbAICInfoExtra.AutoSize = true;
			this.lbAICInfoExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAICInfoExtra.Location = new System.Drawing.Point(3, 4);
			this.lbAICInfoExtra.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbAICInfoExtra.Name = "lbAICInfoExtra";
			this.lbAICInfoExtra.Size = new System.Drawing.Size(132, 17);
			this.lbAICInfoExtra.TabIndex = 18;
			this.lbAICInfoExtra.Tag = "1116";
			this.lbAICInfoExtra.Text = "Informação ExtraXX";
			this.lbAICInfoExtra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ckAICInfoExtraManual
			// 
			this.ckAICInfoExtraManual.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICInfoExtraManual.AutoSize = true;
			this.ckAICInfoExtraManual.Checked = true;
			this.ckAICInfoExtraManual.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICInfoExtraManual.ControleNavegacao = null;
			this.ckAICInfoExtraManual.Location = new System.Drawing.Point(295, 2);
			this.ckAICInfoExtraManual.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICInfoExtraManual.Name = "ckAICInfoExtraManual";
			this.ckAICInfoExtraManual.Size = new System.Drawing.Size(18, 17);
			this.ckAICInfoExtraManual.TabIndex = 22;
			this.ckAICInfoExtraManual.UseVisualStyleBackColor = true;
			this.ckAICInfoExtraManual.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckAICInfoExtraArquivo
			// 
			this.ckAICInfoExtraArquivo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.ckAICInfoExtraArquivo.AutoSize = true;
			this.ckAICInfoExtraArquivo.Checked = true;
			this.ckAICInfoExtraArquivo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckAICInfoExtraArquivo.ControleNavegacao = null;
			this.ckAICInfoExtraArquivo.Location = new System.Drawing.Point(204, 2);
			this.ckAICInfoExtraArquivo.Margin = new System.Windows.Forms.Padding(4);
			this.ckAICInfoExtraArquivo.Name = "ckAICInfoExtraArquivo";
			this.ckAICInfoExtraArquivo.Size = new System.Drawing.Size(18, 17);
			this.ckAICInfoExtraArquivo.TabIndex = 21;
			this.ckAICInfoExtraArquivo.UseVisualStyleBackColor = true;
			this.ckAICInfoExtraArquivo.CheckedChanged += new System.EventHandler(this.ckAIC_CheckedChanged);
			// 
			// ckPermiteItemDuplicado
			// 
			this.ckPermiteItemDuplicado.AutoSize = true;
			this.ckPermiteItemDuplicado.ControleNavegacao = null;
			this.ckPermiteItemDuplicado.Location = new System.Drawing.Point(9, 399);
			this.ckPermiteItemDuplicado.Margin = new System.Windows.Forms.Padding(4);
			this.ckPermiteItemDuplicado.Name = "ckPermiteItemDuplicado";
			this.ckPermiteItemDuplicado.Size = new System.Drawing.Size(472, 21);
			this.ckPermiteItemDuplicado.TabIndex = 2;
			this.ckPermiteItemDuplicado.Tag = "1130";
			this.ckPermiteItemDuplicado.Text = "Permite a importação de itens duplicados em vários departamentosXX";
			this.ckPermiteItemDuplicado.UseVisualStyleBackColor = true;
			// 
			// ckSalvarAssociacaoManual
			// 
			this.ckSalvarAssociacaoManual.AutoSize = true;
			this.ckSalvarAssociacaoManual.ControleNavegacao = null;
			this.ckSalvarAssociacaoManual.Location = new System.Drawing.Point(9, 420);
			this.ckSalvarAssociacaoManual.Margin = new System.Windows.Forms.Padding(4);
			this.ckSalvarAssociacaoManual.Name = "ckSalvarAssociacaoManual";
			this.ckSalvarAssociacaoManual.Size = new System.Drawing.Size(332, 21);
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
			this.pPlanoFundo.Location = new System.Drawing.Point(4, 46);
			this.pPlanoFundo.Margin = new System.Windows.Forms.Padding(4);
			this.pPlanoFundo.Name = "pPlanoFundo";
			this.pPlanoFundo.Size = new System.Drawing.Size(760, 740);
			this.pPlanoFundo.TabIndex = 5;
			this.pPlanoFundo.Tag = "1006";
			this.pPlanoFundo.Text = "Plano de FundoXX";
			this.pPlanoFundo.UseVisualStyleBackColor = true;
			// 
			// pbPlanoFundo
			// 
			this.pbPlanoFundo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPlanoFundo.Location = new System.Drawing.Point(13, 155);
			this.pbPlanoFundo.Margin = new System.Windows.Forms.Padding(4);
			this.pbPlanoFundo.Name = "pbPlanoFundo";
			this.pbPlanoFundo.Size = new System.Drawing.Size(723, 400);
			this.pbPlanoFundo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbPlanoFundo.TabIndex = 5;
			this.pbPlanoFundo.TabStop = false;
			// 
			// gbApresentacaoPlanoFundo
			// 
			this.gbApresentacaoPlanoFundo.Controls.Add(this.rbPlanoFundoAmpliado);
			this.gbApresentacaoPlanoFundo.Controls.Add(this.rbPlanoFundoCentralizado);
			this.gbApresentacaoPlanoFundo.Enabled = false;
			this.gbApresentacaoPlanoFundo.Location = new System.Drawing.Point(13, 102);
			this.gbApresentacaoPlanoFundo.Margin = new System.Windows.Forms.Padding(4);
			this.gbApresentacaoPlanoFundo.Name = "gbApresentacaoPlanoFundo";
			this.gbApresentacaoPlanoFundo.Padding = new System.Windows.Forms.Padding(4);
			this.gbApresentacaoPlanoFundo.Size = new System.Drawing.Size(724, 46);
			this.gbApresentacaoPlanoFundo.TabIndex = 4;
			this.gbApresentacaoPlanoFundo.TabStop = false;
			this.gbApresentacaoPlanoFundo.Tag = "1136";
			this.gbApresentacaoPlanoFundo.Text = "ApresentaçãoXX";
			// 
			// rbPlanoFundoAmpliado
			// 
			this.rbPlanoFundoAmpliado.AutoSize = true;
			this.rbPlanoFundoAmpliado.ControleNavegacao = null;
			this.rbPlanoFundoAmpliado.Location = new System.Drawing.Point(445, 18);
			this.rbPlanoFundoAmpliado.Margin = new System.Windows.Forms.Padding(4);
			this.rbPlanoFundoAmpliado.Name = "rbPlanoFundoAmpliado";
			this.rbPlanoFundoAmpliado.Size = new System.Drawing.Size(105, 21);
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
			this.rbPlanoFundoCentralizado.Location = new System.Drawing.Point(188, 18);
			this.rbPlanoFundoCentralizado.Margin = new System.Windows.Forms.Padding(4);
			this.rbPlanoFundoCentralizado.Name = "rbPlanoFundoCentralizado";
			this.rbPlanoFundoCentralizado.Size = new System.Drawing.Size(126, 21);
			this.rbPlanoFundoCentralizado.TabIndex = 5;
			this.rbPlanoFundoCentralizado.TabStop = true;
			this.rbPlanoFundoCentralizado.Tag = "1137";
			this.rbPlanoFundoCentralizado.Text = "CentralizadoXX";
			this.rbPlanoFundoCentralizado.UseVisualStyleBackColor = true;
			// 
			// btnPlanoFundo
			// 
			this.btnPlanoFundo.Enabled = false;
			this.btnPlanoFundo.Location = new System.Drawing.Point(703, 70);
			this.btnPlanoFundo.Margin = new System.Windows.Forms.Padding(4);
			this.btnPlanoFundo.Name = "btnPlanoFundo";
			this.btnPlanoFundo.Size = new System.Drawing.Size(35, 25);
			this.btnPlanoFundo.TabIndex = 3;
			this.btnPlanoFundo.Text = "...";
			this.btnPlanoFundo.UseVisualStyleBackColor = true;
			this.btnPlanoFundo.Click += new System.EventHandler(this.btnPlanoFundo_Click);
			// 
			// lbPlanoFundo
			// 
			this.lbPlanoFundo.AutoSize = true;
			this.lbPlanoFundo.Location = new System.Drawing.Point(9, 49);
			this.lbPlanoFundo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbPlanoFundo.Name = "lbPlanoFundo";
			this.lbPlanoFundo.Size = new System.Drawing.Size(122, 17);
			this.lbPlanoFundo.TabIndex = 1;
			this.lbPlanoFundo.Tag = "1135";
			this.lbPlanoFundo.Text = "Plano de fundoXX";
			// 
			// txtCaminhoPlanoFundo
			// 
			this.txtCaminhoPlanoFundo.ControleNavegacao = null;
			this.txtCaminhoPlanoFundo.Enabled = false;
			this.txtCaminhoPlanoFundo.ExpressaoRegular = "";
			this.txtCaminhoPlanoFundo.Location = new System.Drawing.Point(13, 70);
			this.txtCaminhoPlanoFundo.Margin = new System.Windows.Forms.Padding(4);
			this.txtCaminhoPlanoFundo.MaxLength = 0;
			this.txtCaminhoPlanoFundo.Name = "txtCaminhoPlanoFundo";
			this.txtCaminhoPlanoFundo.Obrigatorio = false;
			this.txtCaminhoPlanoFundo.Preset = PresetProvedorValidacaoEnum.Nenhum;
			this.txtCaminhoPlanoFundo.ProvedorValidacao = null;
			this.txtCaminhoPlanoFundo.ReadOnly = true;
			this.txtCaminhoPlanoFundo.Size = new System.Drawing.Size(645, 22);
			this.txtCaminhoPlanoFundo.TabIndex = 2;
			this.txtCaminhoPlanoFundo.TagErro = 0;
			this.txtCaminhoPlanoFundo.ValidaEmTempoDeDigitacao = true;
			this.txtCaminhoPlanoFundo.TextChanged += new System.EventHandler(this.txtCaminhoPlanoFundo_TextChanged);
			// 
			// ckUtilizaPlanoFundo
			// 
			this.ckUtilizaPlanoFundo.AutoSize = true;
			this.ckUtilizaPlanoFundo.ControleNavegacao = null;
			this.ckUtilizaPlanoFundo.Location = new System.Drawing.Point(13, 18);
			this.ckUtilizaPlanoFundo.Margin = new System.Windows.Forms.Padding(4);
			this.ckUtilizaPlanoFundo.Name = "ckUtilizaPlanoFundo";
			this.ckUtilizaPlanoFundo.Size = new System.Drawing.Size(185, 21);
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
			this.pControleOperadores.Location = new System.Drawing.Point(4, 46);
			this.pControleOperadores.Margin = new System.Windows.Forms.Padding(4);
			this.pControleOperadores.Name = "pControleOperadores";
			this.pControleOperadores.Padding = new System.Windows.Forms.Padding(4);
			this.pControleOperadores.Size = new System.Drawing.Size(760, 740);
			this.pControleOperadores.TabIndex = 6;
			this.pControleOperadores.Tag = "1531";
			this.pControleOperadores.Text = "Gerenciamento de OperadoresXX";
			this.pControleOperadores.UseVisualStyleBackColor = true;
			// 
			// ckLoginViaLeitor
			// 
			this.ckLoginViaLeitor.AutoSize = true;
			this.ckLoginViaLeitor.ControleNavegacao = null;
			this.ckLoginViaLeitor.Location = new System.Drawing.Point(31, 379);
			this.ckLoginViaLeitor.Margin = new System.Windows.Forms.Padding(4);
			this.ckLoginViaLeitor.Name = "ckLoginViaLeitor";
			this.ckLoginViaLeitor.Size = new System.Drawing.Size(463, 21);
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
			this.grpOperadores.Controls.Add(label1);
			this.grpOperadores.Controls.Add(this.ckSenhaContingencia);
			this.grpOperadores.Controls.Add(this.rb_NCO_ModoAuditoria);
			this.grpOperadores.Controls.Add(this.rb_NCO_GerencOP);
			this.grpOperadores.Location = new System.Drawing.Point(11, 15);
			this.grpOperadores.Margin = new System.Windows.Forms.Padding(4);
			this.grpOperadores.Name = "grpOperadores";
			this.grpOperadores.Padding = new System.Windows.Forms.Padding(4);
			this.grpOperadores.Size = new System.Drawing.Size(737, 337);
			this.grpOperadores.TabIndex = 5;
			this.grpOperadores.TabStop = false;
			this.grpOperadores.Tag = "1532";
			this.grpOperadores.Text = "Nível de controle de operadores:XX";
			// 
			// rb_NCO_GerencOP_OFFLine
			// 
			this.rb_NCO_GerencOP_OFFLine.AutoSize = true;
			this.rb_NCO_GerencOP_OFFLine.ControleNavegacao = null;
			this.rb_NCO_GerencOP_OFFLine.Location = new System.Drawing.Point(20, 297);
			this.rb_NCO_GerencOP_OFFLine.Margin = new System.Windows.Forms.Padding(4);
			this.rb_NCO_GerencOP_OFFLine.Name = "rb_NCO_GerencOP_OFFLine";
			this.rb_NCO_GerencOP_OFFLine.Size = new System.Drawing.Size(290, 21);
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
			this.rb_NCO_ModoAuditoriaBalOffLine.Location = new System.Drawing.Point(20, 252);
			this.rb_NCO_ModoAuditoriaBalOffLine.Margin = new System.Windows.Forms.Padding(4);
			this.rb_NCO_ModoAuditoriaBalOffLine.Name = "rb_NCO_ModoAuditoriaBalOffLine";
			this.rb_NCO_ModoAuditoriaBalOffLine.Size = new System.Drawing.Size(252, 21);
			this.rb_NCO_ModoAuditoriaBalOffLine.TabIndex = 6;
			this.rb_NCO_ModoAuditoriaBalOffLine.TabStop = true;
			this.rb_NCO_ModoAuditoriaBalOffLine.Tag = "1553";
			this.rb_NCO_ModoAuditoriaBalOffLine.Text = "Modo Auditoria Balança Off-LineXX";
			this.rb_NCO_ModoAuditoriaBalOffLine.UseVisualStyleBackColor = true;
			this.rb_NCO_ModoAuditoriaBalOffLine.CheckedChanged += new System.EventHandler(this.rb_NCO_Desligado_CheckedChanged);
			// 
			// lbSenhaContingencia
			// 
			this.lbSenhaContingencia.Location = new System.Drawing.Point(69, 199);
			this.lbSenhaContingencia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbSenhaContingencia.Name = "lbSenhaContingencia";
			this.lbSenhaContingencia.Size = new System.Drawing.Size(557, 49);
			this.lbSenhaContingencia.TabIndex = 5;
			this.lbSenhaContingencia.Tag = "1538";
			this.lbSenhaContingencia.Text = "Se ativada, permite liberar para operação a Prix 5 Plus até que haja o restabele" +
    "cimento da conexão de rede.XX";
			// 
			// rb_NCO_Desligado
			// 
			this.rb_NCO_Desligado.AutoSize = true;
			this.rb_NCO_Desligado.ControleNavegacao = null;
			this.rb_NCO_Desligado.Location = new System.Drawing.Point(20, 23);
			this.rb_NCO_Desligado.Margin = new System.Windows.Forms.Padding(4);
			this.rb_NCO_Desligado.Name = "rb_NCO_Desligado";
			this.rb_NCO_Desligado.Size = new System.Drawing.Size(110, 21);
			this.rb_NCO_Desligado.TabIndex = 0;
			this.rb_NCO_Desligado.TabStop = true;
			this.rb_NCO_Desligado.Tag = "1533";
			this.rb_NCO_Desligado.Text = "DesligadoXX";
			this.rb_NCO_Desligado.UseVisualStyleBackColor = true;
			this.rb_NCO_Desligado.CheckedChanged += new System.EventHandler(this.rb_NCO_Desligado_CheckedChanged);
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(43, 134);
			label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label1.MaximumSize = new System.Drawing.Size(640, 62);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(580, 34);
			label1.TabIndex = 4;
			label1.Tag = "1536";
			label1.Text = "Se ativado, serão solicitados Login e Senha de operação individual para acesso a balança\r\n" +
    "Prix5 Plus e os registros de transações por operadores serão armazenados no MGV6.XX\r\n";
			// 
			// ckSenhaContingencia
			// 
			this.ckSenhaContingencia.AutoSize = true;
			this.ckSenhaContingencia.ControleNavegacao = null;
			this.ckSenhaContingencia.Location = new System.Drawing.Point(47, 178);
			this.ckSenhaContingencia.Margin = new System.Windows.Forms.Padding(4);
			this.ckSenhaContingencia.Name = "ckSenhaContingencia";
			this.ckSenhaContingencia.Size = new System.Drawing.Size(195, 21);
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
			this.rb_NCO_ModoAuditoria.Location = new System.Drawing.Point(20, 110);
			this.rb_NCO_ModoAuditoria.Margin = new System.Windows.Forms.Padding(4);
			this.rb_NCO_ModoAuditoria.Name = "rb_NCO_ModoAuditoria";
			this.rb_NCO_ModoAuditoria.Size = new System.Drawing.Size(142, 21);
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
			this.rb_NCO_GerencOP.Location = new System.Drawing.Point(20, 66);
			this.rb_NCO_GerencOP.Margin = new System.Windows.Forms.Padding(4);
			this.rb_NCO_GerencOP.Name = "rb_NCO_GerencOP";
			this.rb_NCO_GerencOP.Size = new System.Drawing.Size(244, 21);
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
			this.pControleValidade.Location = new System.Drawing.Point(4, 46);
			this.pControleValidade.Margin = new System.Windows.Forms.Padding(4);
			this.pControleValidade.Name = "pControleValidade";
			this.pControleValidade.Padding = new System.Windows.Forms.Padding(4);
			this.pControleValidade.Size = new System.Drawing.Size(760, 740);
			this.pControleValidade.TabIndex = 7;
			this.pControleValidade.Tag = "1190";
			this.pControleValidade.Text = "Controle de ValidadeXX";
			this.pControleValidade.UseVisualStyleBackColor = true;
			// 
			// ucCfgControleValidade1
			// 
			this.ucCfgControleValidade1.configuracaoTO = null;
			this.ucCfgControleValidade1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucCfgControleValidade1.Location = new System.Drawing.Point(4, 4);
			this.ucCfgControleValidade1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.ucCfgControleValidade1.Name = "ucCfgControleValidade1";
			this.ucCfgControleValidade1.Size = new System.Drawing.Size(752, 732);
			this.ucCfgControleValidade1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Location = new System.Drawing.Point(4, 46);
			this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
			this.tabPage1.Size = new System.Drawing.Size(760, 740);
			this.tabPage1.TabIndex = 8;
			this.tabPage1.Tag = "1248";
			this.tabPage1.Text = "Configuração de Etiquetas ContínuasXX";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnPadraoOrdemCamposETQ);
			this.groupBox1.Controls.Add(this.btnMoverAbaixo);
			this.groupBox1.Controls.Add(this.btnMoverAcima);
			this.groupBox1.Controls.Add(this.lbOrdemCamposEtq);
			this.groupBox1.Location = new System.Drawing.Point(11, 15);
		}
	}
}
