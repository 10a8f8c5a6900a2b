namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frEmitirRelatorios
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
            this.gbOrdenacao = new System.Windows.Forms.GroupBox();
            this.rbOrdenacaoDescritivo = new System.Windows.Forms.RadioButton();
            this.rbOrdenacaoCodigo = new System.Windows.Forms.RadioButton();
            this.gbDepartamento = new System.Windows.Forms.GroupBox();
            this.btnDepartamento = new System.Windows.Forms.Button();
            this.lbxDepartamento = new System.Windows.Forms.ListBox();
            this.gbBalanca = new System.Windows.Forms.GroupBox();
            this.cbBalanca = new System.Windows.Forms.ComboBox();
            this.rbRelBalancaPorDepartamento = new System.Windows.Forms.RadioButton();
            this.rbRelMensagem = new System.Windows.Forms.RadioButton();
            this.rbRelTextoGenerico = new System.Windows.Forms.RadioButton();
            this.rbRelTeclado = new System.Windows.Forms.RadioButton();
            this.rbRelTara = new System.Windows.Forms.RadioButton();
            this.rbRelCampoExtra2 = new System.Windows.Forms.RadioButton();
            this.rbRelCampoExtra1 = new System.Windows.Forms.RadioButton();
            this.rbRelConservacao = new System.Windows.Forms.RadioButton();
            this.rbRelFracionador = new System.Windows.Forms.RadioButton();
            this.rbRelFornecedor = new System.Windows.Forms.RadioButton();
            this.rbRelInfoNutricional = new System.Windows.Forms.RadioButton();
            this.rbRelInfoExtraAssItens = new System.Windows.Forms.RadioButton();
            this.rbRelInfoExtra = new System.Windows.Forms.RadioButton();
            this.rbRelItem = new System.Windows.Forms.RadioButton();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.rbRelCampoExtra3 = new System.Windows.Forms.RadioButton();
            this.rbRelCampoExtra4 = new System.Windows.Forms.RadioButton();
            this.rbFornecedoresAssociadosItens = new System.Windows.Forms.RadioButton();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbOrdenacao.SuspendLayout();
            this.gbDepartamento.SuspendLayout();
            this.gbBalanca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(611, 400);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnImprimir);
            this.pBotoes.Location = new System.Drawing.Point(510, 0);
            this.pBotoes.Size = new System.Drawing.Size(101, 400);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnImprimir, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(14, 220);
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(14, 250);
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(13, 15);
            this.btnFechar.Size = new System.Drawing.Size(83, 24);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.rbFornecedoresAssociadosItens);
            this.pTraducao.Controls.Add(this.rbRelCampoExtra4);
            this.pTraducao.Controls.Add(this.rbRelCampoExtra3);
            this.pTraducao.Controls.Add(this.gbOrdenacao);
            this.pTraducao.Controls.Add(this.gbDepartamento);
            this.pTraducao.Controls.Add(this.gbBalanca);
            this.pTraducao.Controls.Add(this.rbRelBalancaPorDepartamento);
            this.pTraducao.Controls.Add(this.rbRelMensagem);
            this.pTraducao.Controls.Add(this.rbRelTextoGenerico);
            this.pTraducao.Controls.Add(this.rbRelTeclado);
            this.pTraducao.Controls.Add(this.rbRelTara);
            this.pTraducao.Controls.Add(this.rbRelCampoExtra2);
            this.pTraducao.Controls.Add(this.rbRelCampoExtra1);
            this.pTraducao.Controls.Add(this.rbRelConservacao);
            this.pTraducao.Controls.Add(this.rbRelFracionador);
            this.pTraducao.Controls.Add(this.rbRelFornecedor);
            this.pTraducao.Controls.Add(this.rbRelInfoNutricional);
            this.pTraducao.Controls.Add(this.rbRelInfoExtraAssItens);
            this.pTraducao.Controls.Add(this.rbRelInfoExtra);
            this.pTraducao.Controls.Add(this.rbRelItem);
            this.pTraducao.Size = new System.Drawing.Size(504, 400);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 359);
            this.pSair.Size = new System.Drawing.Size(101, 41);
            // 
            // gbOrdenacao
            // 
            this.gbOrdenacao.Controls.Add(this.rbOrdenacaoDescritivo);
            this.gbOrdenacao.Controls.Add(this.rbOrdenacaoCodigo);
            this.gbOrdenacao.Location = new System.Drawing.Point(293, 250);
            this.gbOrdenacao.Name = "gbOrdenacao";
            this.gbOrdenacao.Size = new System.Drawing.Size(203, 75);
            this.gbOrdenacao.TabIndex = 33;
            this.gbOrdenacao.TabStop = false;
            this.gbOrdenacao.Tag = "114337";
            this.gbOrdenacao.Text = "OrdenaçãoXX";
            // 
            // rbOrdenacaoDescritivo
            // 
            this.rbOrdenacaoDescritivo.AutoSize = true;
            this.rbOrdenacaoDescritivo.Location = new System.Drawing.Point(14, 50);
            this.rbOrdenacaoDescritivo.Name = "rbOrdenacaoDescritivo";
            this.rbOrdenacaoDescritivo.Size = new System.Drawing.Size(86, 17);
            this.rbOrdenacaoDescritivo.TabIndex = 1;
            this.rbOrdenacaoDescritivo.TabStop = true;
            this.rbOrdenacaoDescritivo.Tag = "114339";
            this.rbOrdenacaoDescritivo.Text = "DescritivoXX";
            this.rbOrdenacaoDescritivo.UseVisualStyleBackColor = true;
            // 
            // rbOrdenacaoCodigo
            // 
            this.rbOrdenacaoCodigo.AutoSize = true;
            this.rbOrdenacaoCodigo.Checked = true;
            this.rbOrdenacaoCodigo.Location = new System.Drawing.Point(15, 19);
            this.rbOrdenacaoCodigo.Name = "rbOrdenacaoCodigo";
            this.rbOrdenacaoCodigo.Size = new System.Drawing.Size(72, 17);
            this.rbOrdenacaoCodigo.TabIndex = 0;
            this.rbOrdenacaoCodigo.TabStop = true;
            this.rbOrdenacaoCodigo.Tag = "114338";
            this.rbOrdenacaoCodigo.Text = "CódigoXX";
            this.rbOrdenacaoCodigo.UseVisualStyleBackColor = true;
            // 
            // gbDepartamento
            // 
            this.gbDepartamento.Controls.Add(this.btnDepartamento);
            this.gbDepartamento.Controls.Add(this.lbxDepartamento);
            this.gbDepartamento.Location = new System.Drawing.Point(293, 9);
            this.gbDepartamento.Name = "gbDepartamento";
            this.gbDepartamento.Size = new System.Drawing.Size(203, 235);
            this.gbDepartamento.TabIndex = 32;
            this.gbDepartamento.TabStop = false;
            this.gbDepartamento.Tag = "114335";
            this.gbDepartamento.Text = "DepartamentosXX";
            // 
            // btnDepartamento
            // 
            this.btnDepartamento.Location = new System.Drawing.Point(14, 17);
            this.btnDepartamento.Name = "btnDepartamento";
            this.btnDepartamento.Size = new System.Drawing.Size(159, 23);
            this.btnDepartamento.TabIndex = 15;
            this.btnDepartamento.Tag = "114336";
            this.btnDepartamento.Text = "Selecionar DepartamentosXX";
            this.btnDepartamento.UseVisualStyleBackColor = true;
            this.btnDepartamento.Click += new System.EventHandler(this.btnDepartamento_Click);
            // 
            // lbxDepartamento
            // 
            this.lbxDepartamento.FormattingEnabled = true;
            this.lbxDepartamento.Location = new System.Drawing.Point(14, 45);
            this.lbxDepartamento.Name = "lbxDepartamento";
            this.lbxDepartamento.Size = new System.Drawing.Size(159, 173);
            this.lbxDepartamento.TabIndex = 0;
            // 
            // gbBalanca
            // 
            this.gbBalanca.Controls.Add(this.cbBalanca);
            this.gbBalanca.Location = new System.Drawing.Point(305, 9);
            this.gbBalanca.Name = "gbBalanca";
            this.gbBalanca.Size = new System.Drawing.Size(173, 50);
            this.gbBalanca.TabIndex = 30;
            this.gbBalanca.TabStop = false;
            this.gbBalanca.Text = "Balança";
            this.gbBalanca.Visible = false;
            // 
            // cbBalanca
            // 
            this.cbBalanca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBalanca.FormattingEnabled = true;
            this.cbBalanca.Location = new System.Drawing.Point(15, 19);
            this.cbBalanca.Name = "cbBalanca";
            this.cbBalanca.Size = new System.Drawing.Size(140, 21);
            this.cbBalanca.TabIndex = 16;
            this.cbBalanca.SelectedIndexChanged += new System.EventHandler(this.cbBalanca_SelectedIndexChanged);
            // 
            // rbRelBalancaPorDepartamento
            // 
            this.rbRelBalancaPorDepartamento.AutoSize = true;
            this.rbRelBalancaPorDepartamento.Location = new System.Drawing.Point(12, 308);
            this.rbRelBalancaPorDepartamento.Name = "rbRelBalancaPorDepartamento";
            this.rbRelBalancaPorDepartamento.Size = new System.Drawing.Size(231, 17);
            this.rbRelBalancaPorDepartamento.TabIndex = 29;
            this.rbRelBalancaPorDepartamento.Tag = "114332";
            this.rbRelBalancaPorDepartamento.Text = "Relatório de Balanças por DepartamentoXX";
            this.rbRelBalancaPorDepartamento.UseVisualStyleBackColor = true;
            // 
            // rbRelMensagem
            // 
            this.rbRelMensagem.AutoSize = true;
            this.rbRelMensagem.Location = new System.Drawing.Point(12, 285);
            this.rbRelMensagem.Name = "rbRelMensagem";
            this.rbRelMensagem.Size = new System.Drawing.Size(154, 17);
            this.rbRelMensagem.TabIndex = 28;
            this.rbRelMensagem.Tag = "114331";
            this.rbRelMensagem.Text = "Relatório de MensagensXX";
            this.rbRelMensagem.UseVisualStyleBackColor = true;
            // 
            // rbRelTextoGenerico
            // 
            this.rbRelTextoGenerico.AutoSize = true;
            this.rbRelTextoGenerico.Location = new System.Drawing.Point(12, 262);
            this.rbRelTextoGenerico.Name = "rbRelTextoGenerico";
            this.rbRelTextoGenerico.Size = new System.Drawing.Size(182, 17);
            this.rbRelTextoGenerico.TabIndex = 27;
            this.rbRelTextoGenerico.Tag = "114330";
            this.rbRelTextoGenerico.Text = "Relatório de Textos GenéricosXX";
            this.rbRelTextoGenerico.UseVisualStyleBackColor = true;
            // 
            // rbRelTeclado
            // 
            this.rbRelTeclado.AutoSize = true;
            this.rbRelTeclado.Location = new System.Drawing.Point(12, 354);
            this.rbRelTeclado.Name = "rbRelTeclado";
            this.rbRelTeclado.Size = new System.Drawing.Size(143, 17);
            this.rbRelTeclado.TabIndex = 26;
            this.rbRelTeclado.Tag = "114329";
            this.rbRelTeclado.Text = "Relatório de TecladosXX";
            this.rbRelTeclado.UseVisualStyleBackColor = true;
            this.rbRelTeclado.CheckedChanged += new System.EventHandler(this.rbRelTeclado_CheckedChanged);
            // 
            // rbRelTara
            // 
            this.rbRelTara.AutoSize = true;
            this.rbRelTara.Location = new System.Drawing.Point(12, 331);
            this.rbRelTara.Name = "rbRelTara";
            this.rbRelTara.Size = new System.Drawing.Size(126, 17);
            this.rbRelTara.TabIndex = 25;
            this.rbRelTara.Tag = "114328";
            this.rbRelTara.Text = "Relatório de TarasXX";
            this.rbRelTara.UseVisualStyleBackColor = true;
            // 
            // rbRelCampoExtra2
            // 
            this.rbRelCampoExtra2.AutoSize = true;
            this.rbRelCampoExtra2.Location = new System.Drawing.Point(12, 193);
            this.rbRelCampoExtra2.Name = "rbRelCampoExtra2";
            this.rbRelCampoExtra2.Size = new System.Drawing.Size(178, 17);
            this.rbRelCampoExtra2.TabIndex = 24;
            this.rbRelCampoExtra2.Tag = "114327";
            this.rbRelCampoExtra2.Text = "Relatório de Campos Extras 2XX";
            this.rbRelCampoExtra2.UseVisualStyleBackColor = true;
            // 
            // rbRelCampoExtra1
            // 
            this.rbRelCampoExtra1.AutoSize = true;
            this.rbRelCampoExtra1.Location = new System.Drawing.Point(12, 170);
            this.rbRelCampoExtra1.Name = "rbRelCampoExtra1";
            this.rbRelCampoExtra1.Size = new System.Drawing.Size(178, 17);
            this.rbRelCampoExtra1.TabIndex = 23;
            this.rbRelCampoExtra1.Tag = "114326";
            this.rbRelCampoExtra1.Text = "Relatório de Campos Extras 1XX";
            this.rbRelCampoExtra1.UseVisualStyleBackColor = true;
            // 
            // rbRelConservacao
            // 
            this.rbRelConservacao.AutoSize = true;
            this.rbRelConservacao.Location = new System.Drawing.Point(12, 147);
            this.rbRelConservacao.Name = "rbRelConservacao";
            this.rbRelConservacao.Size = new System.Drawing.Size(167, 17);
            this.rbRelConservacao.TabIndex = 22;
            this.rbRelConservacao.Tag = "114325";
            this.rbRelConservacao.Text = "Relatório de ConservaçõesXX";
            this.rbRelConservacao.UseVisualStyleBackColor = true;
            // 
            // rbRelFracionador
            // 
            this.rbRelFracionador.AutoSize = true;
            this.rbRelFracionador.Location = new System.Drawing.Point(12, 124);
            this.rbRelFracionador.Name = "rbRelFracionador";
            this.rbRelFracionador.Size = new System.Drawing.Size(166, 17);
            this.rbRelFracionador.TabIndex = 21;
            this.rbRelFracionador.Tag = "114324";
            this.rbRelFracionador.Text = "Relatório de FracionadoresXX";
            this.rbRelFracionador.UseVisualStyleBackColor = true;
            // 
            // rbRelFornecedor
            // 
            this.rbRelFornecedor.AutoSize = true;
            this.rbRelFornecedor.Location = new System.Drawing.Point(12, 101);
            this.rbRelFornecedor.Name = "rbRelFornecedor";
            this.rbRelFornecedor.Size = new System.Drawing.Size(164, 17);
            this.rbRelFornecedor.TabIndex = 20;
            this.rbRelFornecedor.Tag = "114323";
            this.rbRelFornecedor.Text = "Relatório de FornecedoresXX";
            this.rbRelFornecedor.UseVisualStyleBackColor = true;
            // 
            // rbRelInfoNutricional
            // 
            this.rbRelInfoNutricional.AutoSize = true;
            this.rbRelInfoNutricional.Location = new System.Drawing.Point(12, 78);
            this.rbRelInfoNutricional.Name = "rbRelInfoNutricional";
            this.rbRelInfoNutricional.Size = new System.Drawing.Size(215, 17);
            this.rbRelInfoNutricional.TabIndex = 19;
            this.rbRelInfoNutricional.Tag = "114322";
            this.rbRelInfoNutricional.Text = "Relatório de Informações NutricionaisXX";
            this.rbRelInfoNutricional.UseVisualStyleBackColor = true;
            // 
            // rbRelInfoExtraAssItens
            // 
            this.rbRelInfoExtraAssItens.AutoSize = true;
            this.rbRelInfoExtraAssItens.Location = new System.Drawing.Point(12, 55);
            this.rbRelInfoExtraAssItens.Name = "rbRelInfoExtraAssItens";
            this.rbRelInfoExtraAssItens.Size = new System.Drawing.Size(291, 17);
            this.rbRelInfoExtraAssItens.TabIndex = 18;
            this.rbRelInfoExtraAssItens.Tag = "114321";
            this.rbRelInfoExtraAssItens.Text = "Relatório de Informações Extras associadas aos ItensXX";
            this.rbRelInfoExtraAssItens.UseVisualStyleBackColor = true;
            this.rbRelInfoExtraAssItens.CheckedChanged += new System.EventHandler(this.rbRelItem_CheckedChanged);
            // 
            // rbRelInfoExtra
            // 
            this.rbRelInfoExtra.AutoSize = true;
            this.rbRelInfoExtra.Location = new System.Drawing.Point(12, 32);
            this.rbRelInfoExtra.Name = "rbRelInfoExtra";
            this.rbRelInfoExtra.Size = new System.Drawing.Size(189, 17);
            this.rbRelInfoExtra.TabIndex = 17;
            this.rbRelInfoExtra.Tag = "114320";
            this.rbRelInfoExtra.Text = "Relatório de Informações ExtrasXX";
            this.rbRelInfoExtra.UseVisualStyleBackColor = true;
            // 
            // rbRelItem
            // 
            this.rbRelItem.AutoSize = true;
            this.rbRelItem.Checked = true;
            this.rbRelItem.Location = new System.Drawing.Point(12, 9);
            this.rbRelItem.Name = "rbRelItem";
            this.rbRelItem.Size = new System.Drawing.Size(122, 17);
            this.rbRelItem.TabIndex = 16;
            this.rbRelItem.TabStop = true;
            this.rbRelItem.Tag = "114319";
            this.rbRelItem.Text = "Relatório de ItensXX";
            this.rbRelItem.UseVisualStyleBackColor = true;
            this.rbRelItem.CheckedChanged += new System.EventHandler(this.rbRelItem_CheckedChanged);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.printer_16;
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(10, 9);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(83, 24);
            this.btnImprimir.TabIndex = 10;
            this.btnImprimir.Tag = "114340";
            this.btnImprimir.Text = "ImprimirXX";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // rbRelCampoExtra3
            // 
            this.rbRelCampoExtra3.AutoSize = true;
            this.rbRelCampoExtra3.Location = new System.Drawing.Point(12, 216);
            this.rbRelCampoExtra3.Name = "rbRelCampoExtra3";
            this.rbRelCampoExtra3.Size = new System.Drawing.Size(178, 17);
            this.rbRelCampoExtra3.TabIndex = 30;
            this.rbRelCampoExtra3.Tag = "114333";
            this.rbRelCampoExtra3.Text = "Relatório de Campos Extras 3XX";
            this.rbRelCampoExtra3.UseVisualStyleBackColor = true;
            // 
            // rbRelCampoExtra4
            // 
            this.rbRelCampoExtra4.AutoSize = true;
            this.rbRelCampoExtra4.Location = new System.Drawing.Point(12, 239);
            this.rbRelCampoExtra4.Name = "rbRelCampoExtra4";
            this.rbRelCampoExtra4.Size = new System.Drawing.Size(178, 17);
            this.rbRelCampoExtra4.TabIndex = 31;
            this.rbRelCampoExtra4.Tag = "114334";
            this.rbRelCampoExtra4.Text = "Relatório de Campos Extras 4XX";
            this.rbRelCampoExtra4.UseVisualStyleBackColor = true;
            // 
            // rbFornecedoresAssociadosItens
            // 
            this.rbFornecedoresAssociadosItens.AutoSize = true;
            this.rbFornecedoresAssociadosItens.Location = new System.Drawing.Point(12, 377);
            this.rbFornecedoresAssociadosItens.Name = "rbFornecedoresAssociadosItens";
            this.rbFornecedoresAssociadosItens.Size = new System.Drawing.Size(262, 17);
            this.rbFornecedoresAssociadosItens.TabIndex = 34;
            this.rbFornecedoresAssociadosItens.Tag = "116725";
            this.rbFornecedoresAssociadosItens.Text = "Relatório de fornecedores associados aos itensXX";
            this.rbFornecedoresAssociadosItens.UseVisualStyleBackColor = true;
            this.rbFornecedoresAssociadosItens.CheckedChanged += new System.EventHandler(this.rbFornecedoresAssociadosItens_CheckedChanged);
            // 
            // frEmitirRelatorios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 400);
            this.Name = "frEmitirRelatorios";
            this.Tag = "114318";
            this.Text = "Impressão de RelatóriosXX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            this.gbOrdenacao.ResumeLayout(false);
            this.gbOrdenacao.PerformLayout();
            this.gbDepartamento.ResumeLayout(false);
            this.gbBalanca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbOrdenacao;
        private System.Windows.Forms.RadioButton rbOrdenacaoDescritivo;
        private System.Windows.Forms.RadioButton rbOrdenacaoCodigo;
        private System.Windows.Forms.GroupBox gbDepartamento;
        private System.Windows.Forms.GroupBox gbBalanca;
        private System.Windows.Forms.ComboBox cbBalanca;
        private System.Windows.Forms.Button btnDepartamento;
        private System.Windows.Forms.ListBox lbxDepartamento;
        private System.Windows.Forms.RadioButton rbRelBalancaPorDepartamento;
        private System.Windows.Forms.RadioButton rbRelMensagem;
        private System.Windows.Forms.RadioButton rbRelTextoGenerico;
        private System.Windows.Forms.RadioButton rbRelTeclado;
        private System.Windows.Forms.RadioButton rbRelTara;
        private System.Windows.Forms.RadioButton rbRelCampoExtra2;
        private System.Windows.Forms.RadioButton rbRelCampoExtra1;
        private System.Windows.Forms.RadioButton rbRelConservacao;
        private System.Windows.Forms.RadioButton rbRelFracionador;
        private System.Windows.Forms.RadioButton rbRelFornecedor;
        private System.Windows.Forms.RadioButton rbRelInfoNutricional;
        private System.Windows.Forms.RadioButton rbRelInfoExtraAssItens;
        private System.Windows.Forms.RadioButton rbRelInfoExtra;
        private System.Windows.Forms.RadioButton rbRelItem;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private System.Windows.Forms.RadioButton rbRelCampoExtra4;
        private System.Windows.Forms.RadioButton rbRelCampoExtra3;
        private System.Windows.Forms.RadioButton rbFornecedoresAssociadosItens;
    }
}
