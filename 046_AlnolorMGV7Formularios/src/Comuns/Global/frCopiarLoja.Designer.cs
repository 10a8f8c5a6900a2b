namespace Alnolor.MGV7.Formularios.Comuns.Global
{
    partial class frCopiarLoja
    {
        /// <summary>
        /// Variável necessária do designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpando os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">Verdadeiro se for necessário descartar os recursos gerenciados; caso contrário, falso.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckbCopiarTodosDadosLoja = new System.Windows.Forms.CheckBox();
            this.gbOpcoes = new System.Windows.Forms.GroupBox();
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.pOpcoes = new System.Windows.Forms.FlowLayoutPanel();
            this.ckConfiguracaoLoja = new System.Windows.Forms.CheckBox();
            this.ckDepartamentos = new System.Windows.Forms.CheckBox();
            this.ckBalancas = new System.Windows.Forms.CheckBox();
            this.ckConfiguracaoBalanca = new System.Windows.Forms.CheckBox();
            this.ckItens = new System.Windows.Forms.CheckBox();
            this.ckTextoGenerico = new System.Windows.Forms.CheckBox();
            this.ckMensagens = new System.Windows.Forms.CheckBox();
            this.ckTeclas = new System.Windows.Forms.CheckBox();
            this.ckInformacoesExtras = new System.Windows.Forms.CheckBox();
            this.ckInformacoesNutricionais = new System.Windows.Forms.CheckBox();
            this.ckTaras = new System.Windows.Forms.CheckBox();
            this.ckImagens = new System.Windows.Forms.CheckBox();
            this.ckFornecedores = new System.Windows.Forms.CheckBox();
            this.ckFracionadores = new System.Windows.Forms.CheckBox();
            this.ckConservacoes = new System.Windows.Forms.CheckBox();
            this.ckCamposExtras1 = new System.Windows.Forms.CheckBox();
            this.ckCamposExtras2 = new System.Windows.Forms.CheckBox();
            this.ckCamposExtras3 = new System.Windows.Forms.CheckBox();
            this.ckCamposExtras4 = new System.Windows.Forms.CheckBox();
            this.ckMidias = new System.Windows.Forms.CheckBox();
            this.ckEmails = new System.Windows.Forms.CheckBox();
            this.ckAgendamentos = new System.Windows.Forms.CheckBox();
            this.ckSons = new System.Windows.Forms.CheckBox();
            this.ckGlaciamento = new System.Windows.Forms.CheckBox();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbOpcoes.SuspendLayout();
            this.pOpcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(664, 353);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(578, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 353);
            this.pBotoes.TabIndex = 1;
            // 
            // btnSalvar
            // 
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Tag = "118020";
            this.btnSalvar.Text = "CopiarXX";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Tag = "118021";
            this.btnCancelar.Text = "LimparXX";
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.TabIndex = 0;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.ckbCopiarTodosDadosLoja);
            this.pTraducao.Controls.Add(this.gbOpcoes);
            this.pTraducao.Size = new System.Drawing.Size(572, 353);
            this.pTraducao.TabIndex = 0;
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 312);
            this.pSair.TabIndex = 2;
            // 
            // ckbCopiarTodosDadosLoja
            // 
            this.ckbCopiarTodosDadosLoja.AutoSize = true;
            this.ckbCopiarTodosDadosLoja.Location = new System.Drawing.Point(22, 25);
            this.ckbCopiarTodosDadosLoja.Name = "ckbCopiarTodosDadosLoja";
            this.ckbCopiarTodosDadosLoja.Size = new System.Drawing.Size(182, 17);
            this.ckbCopiarTodosDadosLoja.TabIndex = 0;
            this.ckbCopiarTodosDadosLoja.Tag = "118001";
            this.ckbCopiarTodosDadosLoja.Text = "Copiar todos os dados da loja XX";
            this.ckbCopiarTodosDadosLoja.UseVisualStyleBackColor = true;
            this.ckbCopiarTodosDadosLoja.CheckedChanged += new System.EventHandler(this.ckbCopiarTodosDadosLoja_CheckedChanged);
            // 
            // gbOpcoes
            // 
            this.gbOpcoes.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.gbOpcoes.Controls.Add(this.pOpcoes);
            this.gbOpcoes.Location = new System.Drawing.Point(10, 64);
            this.gbOpcoes.Name = "gbOpcoes";
            this.gbOpcoes.Size = new System.Drawing.Size(559, 277);
            this.gbOpcoes.TabIndex = 1;
            this.gbOpcoes.TabStop = false;
            this.gbOpcoes.Tag = "110001";
            this.gbOpcoes.Text = "OpçõesXX";
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = null;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(12, 248);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 2;
            this.ucMarcaDesmarcaTodos1.onDesmarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onDesmarcar);
            this.ucMarcaDesmarcaTodos1.onMarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onMarcar);
            // 
            // pOpcoes
            // 
            this.pOpcoes.Controls.Add(this.ckConfiguracaoLoja);
            this.pOpcoes.Controls.Add(this.ckDepartamentos);
            this.pOpcoes.Controls.Add(this.ckBalancas);
            this.pOpcoes.Controls.Add(this.ckConfiguracaoBalanca);
            this.pOpcoes.Controls.Add(this.ckItens);
            this.pOpcoes.Controls.Add(this.ckTextoGenerico);
            this.pOpcoes.Controls.Add(this.ckMensagens);
            this.pOpcoes.Controls.Add(this.ckTeclas);
            this.pOpcoes.Controls.Add(this.ckInformacoesExtras);
            this.pOpcoes.Controls.Add(this.ckInformacoesNutricionais);
            this.pOpcoes.Controls.Add(this.ckTaras);
            this.pOpcoes.Controls.Add(this.ckImagens);
            this.pOpcoes.Controls.Add(this.ckFornecedores);
            this.pOpcoes.Controls.Add(this.ckFracionadores);
            this.pOpcoes.Controls.Add(this.ckConservacoes);
            this.pOpcoes.Controls.Add(this.ckCamposExtras1);
            this.pOpcoes.Controls.Add(this.ckCamposExtras2);
            this.pOpcoes.Controls.Add(this.ckCamposExtras3);
            this.pOpcoes.Controls.Add(this.ckCamposExtras4);
            this.pOpcoes.Controls.Add(this.ckMidias);
            this.pOpcoes.Controls.Add(this.ckEmails);
            this.pOpcoes.Controls.Add(this.ckAgendamentos);
            this.pOpcoes.Controls.Add(this.ckSons);
            this.pOpcoes.Controls.Add(this.ckGlaciamento);
            this.pOpcoes.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pOpcoes.Location = new System.Drawing.Point(12, 19);
            this.pOpcoes.Name = "pOpcoes";
            this.pOpcoes.Size = new System.Drawing.Size(541, 221);
            this.pOpcoes.TabIndex = 0;
            // 
            // ckConfiguracaoLoja
            // 
            this.ckConfiguracaoLoja.AutoSize = true;
            this.ckConfiguracaoLoja.Location = new System.Drawing.Point(3, 3);
            this.ckConfiguracaoLoja.Name = "ckConfiguracaoLoja";
            this.ckConfiguracaoLoja.Size = new System.Drawing.Size(137, 17);
            this.ckConfiguracaoLoja.TabIndex = 0;
            this.ckConfiguracaoLoja.Tag = "118002";
            this.ckConfiguracaoLoja.Text = "Configuração da lojaXX";
            this.ckConfiguracaoLoja.UseVisualStyleBackColor = true;
            this.ckConfiguracaoLoja.CheckedChanged += new System.EventHandler(this.ckConfiguracaoLoja_CheckedChanged);
            // 
            // ckDepartamentos
            // 
            this.ckDepartamentos.AutoSize = true;
            this.ckDepartamentos.Location = new System.Drawing.Point(3, 26);
            this.ckDepartamentos.Name = "ckDepartamentos";
            this.ckDepartamentos.Size = new System.Drawing.Size(112, 17);
            this.ckDepartamentos.TabIndex = 1;
            this.ckDepartamentos.Tag = "118003";
            this.ckDepartamentos.Text = "DepartamentosXX";
            this.ckDepartamentos.UseVisualStyleBackColor = true;
            // 
            // ckBalancas
            // 
            this.ckBalancas.AutoSize = true;
            this.ckBalancas.Location = new System.Drawing.Point(3, 49);
            this.ckBalancas.Name = "ckBalancas";
            this.ckBalancas.Size = new System.Drawing.Size(84, 17);
            this.ckBalancas.TabIndex = 2;
            this.ckBalancas.Tag = "118004";
            this.ckBalancas.Text = "BalançasXX";
            this.ckBalancas.UseVisualStyleBackColor = true;
            this.ckBalancas.CheckedChanged += new System.EventHandler(this.ckBalancas_CheckedChanged);
            // 
            // ckConfiguracaoBalanca
            // 
            this.ckConfiguracaoBalanca.AutoSize = true;
            this.ckConfiguracaoBalanca.Location = new System.Drawing.Point(3, 72);
            this.ckConfiguracaoBalanca.Name = "ckConfiguracaoBalanca";
            this.ckConfiguracaoBalanca.Size = new System.Drawing.Size(169, 17);
            this.ckConfiguracaoBalanca.TabIndex = 3;
            this.ckConfiguracaoBalanca.Tag = "118005";
            this.ckConfiguracaoBalanca.Text = "Configuração das balançasXX";
            this.ckConfiguracaoBalanca.UseVisualStyleBackColor = true;
            // 
            // ckItens
            // 
            this.ckItens.AutoSize = true;
            this.ckItens.Location = new System.Drawing.Point(3, 95);
            this.ckItens.Name = "ckItens";
            this.ckItens.Size = new System.Drawing.Size(63, 17);
            this.ckItens.TabIndex = 4;
            this.ckItens.Tag = "118006";
            this.ckItens.Text = "ItensXX";
            this.ckItens.UseVisualStyleBackColor = true;
            this.ckItens.CheckedChanged += new System.EventHandler(this.ckItens_CheckedChanged);
            // 
            // ckTextoGenerico
            // 
            this.ckTextoGenerico.AutoSize = true;
            this.ckTextoGenerico.Location = new System.Drawing.Point(3, 118);
            this.ckTextoGenerico.Name = "ckTextoGenerico";
            this.ckTextoGenerico.Size = new System.Drawing.Size(113, 17);
            this.ckTextoGenerico.TabIndex = 5;
            this.ckTextoGenerico.Tag = "118007";
            this.ckTextoGenerico.Text = "Texto GenéricoXX";
            this.ckTextoGenerico.UseVisualStyleBackColor = true;
            // 
            // ckMensagens
            // 
            this.ckMensagens.AutoSize = true;
            this.ckMensagens.Location = new System.Drawing.Point(3, 141);
            this.ckMensagens.Name = "ckMensagens";
            this.ckMensagens.Size = new System.Drawing.Size(95, 17);
            this.ckMensagens.TabIndex = 6;
            this.ckMensagens.Tag = "118008";
            this.ckMensagens.Text = "MensagensXX";
            this.ckMensagens.UseVisualStyleBackColor = true;
            // 
            // ckTeclas
            // 
            this.ckTeclas.AutoSize = true;
            this.ckTeclas.Location = new System.Drawing.Point(3, 164);
            this.ckTeclas.Name = "ckTeclas";
            this.ckTeclas.Size = new System.Drawing.Size(79, 17);
            this.ckTeclas.TabIndex = 7;
            this.ckTeclas.Tag = "118009";
            this.ckTeclas.Text = "TecladoXX";
            this.ckTeclas.UseVisualStyleBackColor = true;
            // 
            // ckInformacoesExtras
            // 
            this.ckInformacoesExtras.AutoSize = true;
            this.ckInformacoesExtras.Location = new System.Drawing.Point(3, 187);
            this.ckInformacoesExtras.Name = "ckInformacoesExtras";
            this.ckInformacoesExtras.Size = new System.Drawing.Size(130, 17);
            this.ckInformacoesExtras.TabIndex = 8;
            this.ckInformacoesExtras.Tag = "118010";
            this.ckInformacoesExtras.Text = "Informações ExtrasXX";
            this.ckInformacoesExtras.UseVisualStyleBackColor = true;
            // 
            // ckInformacoesNutricionais
            // 
            this.ckInformacoesNutricionais.AutoSize = true;
            this.ckInformacoesNutricionais.Location = new System.Drawing.Point(178, 3);
            this.ckInformacoesNutricionais.Name = "ckInformacoesNutricionais";
            this.ckInformacoesNutricionais.Size = new System.Drawing.Size(156, 17);
            this.ckInformacoesNutricionais.TabIndex = 9;
            this.ckInformacoesNutricionais.Tag = "118011";
            this.ckInformacoesNutricionais.Text = "Informações NutricionaisXX";
            this.ckInformacoesNutricionais.UseVisualStyleBackColor = true;
            // 
            // ckTaras
            // 
            this.ckTaras.AutoSize = true;
            this.ckTaras.Location = new System.Drawing.Point(178, 26);
            this.ckTaras.Name = "ckTaras";
            this.ckTaras.Size = new System.Drawing.Size(67, 17);
            this.ckTaras.TabIndex = 10;
            this.ckTaras.Tag = "118012";
            this.ckTaras.Text = "TarasXX";
            this.ckTaras.UseVisualStyleBackColor = true;
            // 
            // ckImagens
            // 
            this.ckImagens.AutoSize = true;
            this.ckImagens.Location = new System.Drawing.Point(178, 49);
            this.ckImagens.Name = "ckImagens";
            this.ckImagens.Size = new System.Drawing.Size(80, 17);
            this.ckImagens.TabIndex = 11;
            this.ckImagens.Tag = "118013";
            this.ckImagens.Text = "ImagensXX";
            this.ckImagens.UseVisualStyleBackColor = true;
            // 
            // ckFornecedores
            // 
            this.ckFornecedores.AutoSize = true;
            this.ckFornecedores.Location = new System.Drawing.Point(178, 72);
            this.ckFornecedores.Name = "ckFornecedores";
            this.ckFornecedores.Size = new System.Drawing.Size(105, 17);
            this.ckFornecedores.TabIndex = 12;
            this.ckFornecedores.Tag = "118014";
            this.ckFornecedores.Text = "FornecedoresXX";
            this.ckFornecedores.UseVisualStyleBackColor = true;
            // 
            // ckFracionadores
            // 
            this.ckFracionadores.AutoSize = true;
            this.ckFracionadores.Location = new System.Drawing.Point(178, 95);
            this.ckFracionadores.Name = "ckFracionadores";
            this.ckFracionadores.Size = new System.Drawing.Size(107, 17);
            this.ckFracionadores.TabIndex = 13;
            this.ckFracionadores.Tag = "118015";
            this.ckFracionadores.Text = "FracionadoresXX";
            this.ckFracionadores.UseVisualStyleBackColor = true;
            // 
            // ckConservacoes
            // 
            this.ckConservacoes.AutoSize = true;
            this.ckConservacoes.Location = new System.Drawing.Point(178, 118);
            this.ckConservacoes.Name = "ckConservacoes";
            this.ckConservacoes.Size = new System.Drawing.Size(108, 17);
            this.ckConservacoes.TabIndex = 14;
            this.ckConservacoes.Tag = "118016";
            this.ckConservacoes.Text = "ConservaçõesXX";
            this.ckConservacoes.UseVisualStyleBackColor = true;
            // 
            // ckCamposExtras1
            // 
            this.ckCamposExtras1.AutoSize = true;
            this.ckCamposExtras1.Location = new System.Drawing.Point(178, 141);
            this.ckCamposExtras1.Name = "ckCamposExtras1";
            this.ckCamposExtras1.Size = new System.Drawing.Size(119, 17);
            this.ckCamposExtras1.TabIndex = 15;
            this.ckCamposExtras1.Tag = "118017";
            this.ckCamposExtras1.Text = "Campos Extras 1XX";
            this.ckCamposExtras1.UseVisualStyleBackColor = true;
            // 
            // ckCamposExtras2
            // 
            this.ckCamposExtras2.AutoSize = true;
            this.ckCamposExtras2.Location = new System.Drawing.Point(178, 164);
            this.ckCamposExtras2.Name = "ckCamposExtras2";
            this.ckCamposExtras2.Size = new System.Drawing.Size(119, 17);
            this.ckCamposExtras2.TabIndex = 16;
            this.ckCamposExtras2.Tag = "118018";
            this.ckCamposExtras2.Text = "Campos Extras 2XX";
            this.ckCamposExtras2.UseVisualStyleBackColor = true;
            // 
            // ckCamposExtras3
            // 
            this.ckCamposExtras3.AutoSize = true;
            this.ckCamposExtras3.Location = new System.Drawing.Point(178, 187);
            this.ckCamposExtras3.Name = "ckCamposExtras3";
            this.ckCamposExtras3.Size = new System.Drawing.Size(119, 17);
            this.ckCamposExtras3.TabIndex = 17;
            this.ckCamposExtras3.Tag = "118067";
            this.ckCamposExtras3.Text = "Campos Extras 3XX";
            this.ckCamposExtras3.UseVisualStyleBackColor = true;
            // 
            // ckCamposExtras4
            // 
            this.ckCamposExtras4.AutoSize = true;
            this.ckCamposExtras4.Location = new System.Drawing.Point(340, 3);
            this.ckCamposExtras4.Name = "ckCamposExtras4";
            this.ckCamposExtras4.Size = new System.Drawing.Size(119, 17);
            this.ckCamposExtras4.TabIndex = 18;
            this.ckCamposExtras4.Tag = "118068";
            this.ckCamposExtras4.Text = "Campos Extras 4XX";
            this.ckCamposExtras4.UseVisualStyleBackColor = true;
            // 
            // ckMidias
            // 
            this.ckMidias.AutoSize = true;
            this.ckMidias.Location = new System.Drawing.Point(340, 26);
            this.ckMidias.Name = "ckMidias";
            this.ckMidias.Size = new System.Drawing.Size(72, 17);
            this.ckMidias.TabIndex = 19;
            this.ckMidias.Tag = "118069";
            this.ckMidias.Text = "MídiasXX";
            this.ckMidias.UseVisualStyleBackColor = true;
            // 
            // ckEmails
            // 
            this.ckEmails.AutoSize = true;
            this.ckEmails.Location = new System.Drawing.Point(340, 49);
            this.ckEmails.Name = "ckEmails";
            this.ckEmails.Size = new System.Drawing.Size(116, 17);
            this.ckEmails.TabIndex = 21;
            this.ckEmails.Tag = "117059";
            this.ckEmails.Text = "Contas de EmailXX";
            this.ckEmails.UseVisualStyleBackColor = true;
            // 
            // ckAgendamentos
            // 
            this.ckAgendamentos.AutoSize = true;
            this.ckAgendamentos.Location = new System.Drawing.Point(340, 72);
            this.ckAgendamentos.Name = "ckAgendamentos";
            this.ckAgendamentos.Size = new System.Drawing.Size(155, 17);
            this.ckAgendamentos.TabIndex = 22;
            this.ckAgendamentos.Tag = "117060";
            this.ckAgendamentos.Text = "Agendamentos e AlertasXX";
            this.ckAgendamentos.UseVisualStyleBackColor = true;
            this.ckAgendamentos.CheckedChanged += new System.EventHandler(this.ckAgendamentos_CheckedChanged);
            // 
            // ckSons
            // 
            this.ckSons.AutoSize = true;
            this.ckSons.Location = new System.Drawing.Point(340, 95);
            this.ckSons.Name = "ckSons";
            this.ckSons.Size = new System.Drawing.Size(64, 17);
            this.ckSons.TabIndex = 20;
            this.ckSons.Tag = "118019";
            this.ckSons.Text = "SonsXX";
            this.ckSons.UseVisualStyleBackColor = true;
            this.ckSons.Visible = false;
            // 
            // ckGlaciamento
            // 
            this.ckGlaciamento.AutoSize = true;
            this.ckGlaciamento.Location = new System.Drawing.Point(340, 118);
            this.ckGlaciamento.Name = "ckGlaciamento";
            this.ckGlaciamento.Size = new System.Drawing.Size(99, 17);
            this.ckGlaciamento.TabIndex = 23;
            this.ckGlaciamento.Tag = "117104";
            this.ckGlaciamento.Text = "GlaciamentoXX";
            this.ckGlaciamento.UseVisualStyleBackColor = true;
            // 
            // frCopiarLoja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 353);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frCopiarLoja";
            this.Tag = "118000";
            this.Text = "Copiar dados da loja XX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            this.gbOpcoes.ResumeLayout(false);
            this.pOpcoes.ResumeLayout(false);
            this.pOpcoes.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.CheckBox ckbCopiarTodosDadosLoja;
        private System.Windows.Forms.GroupBox gbOpcoes;
        private System.Windows.Forms.FlowLayoutPanel pOpcoes;
        private System.Windows.Forms.CheckBox ckCamposExtras1;
        private System.Windows.Forms.CheckBox ckCamposExtras2;
        private System.Windows.Forms.CheckBox ckConservacoes;
        private System.Windows.Forms.CheckBox ckFracionadores;
        private System.Windows.Forms.CheckBox ckTaras;
        private System.Windows.Forms.CheckBox ckFornecedores;
        private System.Windows.Forms.CheckBox ckInformacoesNutricionais;
        private System.Windows.Forms.CheckBox ckInformacoesExtras;
        private System.Windows.Forms.CheckBox ckMensagens;
        private System.Windows.Forms.CheckBox ckDepartamentos;
        private System.Windows.Forms.CheckBox ckBalancas;
        private System.Windows.Forms.CheckBox ckItens;
        private System.Windows.Forms.CheckBox ckTeclas;
        private System.Windows.Forms.CheckBox ckConfiguracaoBalanca;
        private System.Windows.Forms.CheckBox ckConfiguracaoLoja;
        private System.Windows.Forms.CheckBox ckTextoGenerico;
        private System.Windows.Forms.CheckBox ckImagens;
        private System.Windows.Forms.CheckBox ckSons;
        private System.Windows.Forms.CheckBox ckCamposExtras3;
        private System.Windows.Forms.CheckBox ckCamposExtras4;
        private System.Windows.Forms.CheckBox ckMidias;
        private System.Windows.Forms.CheckBox ckEmails;
        private System.Windows.Forms.CheckBox ckAgendamentos;
        private Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private System.Windows.Forms.CheckBox ckGlaciamento;
    }
}
