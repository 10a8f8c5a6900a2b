namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frImportarArquivo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container ();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof (frImportarArquivo));
            this.gbArquivosCadastro = new System.Windows.Forms.GroupBox ();
            this.pOpcoesCadastro = new System.Windows.Forms.FlowLayoutPanel ();
            this.ckItens = new System.Windows.Forms.CheckBox ();
            this.ckInformacoesExtras = new System.Windows.Forms.CheckBox ();
            this.ckInformacoesNutricionais = new System.Windows.Forms.CheckBox ();
            this.ckFornecedores = new System.Windows.Forms.CheckBox ();
            this.ckConservacoes = new System.Windows.Forms.CheckBox ();
            this.ckFracionadores = new System.Windows.Forms.CheckBox ();
            this.ckCamposExtras1 = new System.Windows.Forms.CheckBox ();
            this.ckCamposExtras2 = new System.Windows.Forms.CheckBox ();
            this.ckCamposExtras3 = new System.Windows.Forms.CheckBox ();
            this.ckCamposExtras4 = new System.Windows.Forms.CheckBox ();
            this.ckTaras = new System.Windows.Forms.CheckBox ();
            this.ckArquivoGlaciamento = new System.Windows.Forms.CheckBox ();
            this.ckPrecosPromocionais = new System.Windows.Forms.CheckBox ();
            this.ckMensagens = new System.Windows.Forms.CheckBox ();
            this.ckTeclas = new System.Windows.Forms.CheckBox ();
            this.ckMidias = new System.Windows.Forms.CheckBox ();
            this.ckExclusaoItem = new System.Windows.Forms.CheckBox ();
            this.pOpcoesConfiguracao = new System.Windows.Forms.FlowLayoutPanel ();
            this.ckDepartamentos = new System.Windows.Forms.CheckBox ();
            this.ckBalancas = new System.Windows.Forms.CheckBox ();
            this.ckDeptosBal = new System.Windows.Forms.CheckBox ();
            this.ckParametrosBalanca = new System.Windows.Forms.CheckBox ();
            this.ckArquivoOperadores = new System.Windows.Forms.CheckBox ();
            this.ckConfiguracaoMGV5 = new System.Windows.Forms.CheckBox ();
            this.ckConfiguracao = new System.Windows.Forms.CheckBox ();
            this.ckItensPadraoMGVIII = new System.Windows.Forms.CheckBox ();
            this.lbDepartamento = new System.Windows.Forms.Label ();
            this.cbDepartamento = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox (this.components);
            this.FdArquivoImportacao = new System.Windows.Forms.OpenFileDialog ();
            this.FdPastaImportacao = new System.Windows.Forms.FolderBrowserDialog ();
            this.gbArquivosConfiguracao = new System.Windows.Forms.GroupBox ();
            this.gbArquivosMGVIII = new System.Windows.Forms.GroupBox ();
            this.pOpcoesMGVIII = new System.Windows.Forms.FlowLayoutPanel ();
            this.grpLojas = new System.Windows.Forms.GroupBox ();
            this.txtRelacaodeLojas = new System.Windows.Forms.TextBox ();
            this.btnDefinirComoPadrao = new System.Windows.Forms.Button ();
            this.pPrincipal.SuspendLayout ();
            this.pBotoes.SuspendLayout ();
            this.pTraducao.SuspendLayout ();
            this.pSair.SuspendLayout ();
            this.gbArquivosCadastro.SuspendLayout ();
            this.pOpcoesCadastro.SuspendLayout ();
            this.pOpcoesConfiguracao.SuspendLayout ();
            this.gbArquivosConfiguracao.SuspendLayout ();
            this.gbArquivosMGVIII.SuspendLayout ();
            this.pOpcoesMGVIII.SuspendLayout ();
            this.grpLojas.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size (689, 461);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add (this.btnDefinirComoPadrao);
            this.pBotoes.Location = new System.Drawing.Point (588, 0);
            this.pBotoes.Size = new System.Drawing.Size (101, 461);
            this.pBotoes.TabIndex = 1;
            this.pBotoes.Controls.SetChildIndex (this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex (this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex (this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex (this.btnDefinirComoPadrao, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image) (resources.GetObject ("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point (6, 9);
            this.btnSalvar.Size = new System.Drawing.Size (90, 25);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Tag = "110020";
            this.btnSalvar.Text = "ImportarXX";
            this.btnSalvar.Click += new System.EventHandler (this.btnImportar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point (6, 38);
            this.btnCancelar.Size = new System.Drawing.Size (90, 25);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Location = new System.Drawing.Point (22, 4);
            this.btnFechar.Size = new System.Drawing.Size (75, 25);
            this.btnFechar.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add (this.grpLojas);
            this.pTraducao.Controls.Add (this.gbArquivosMGVIII);
            this.pTraducao.Controls.Add (this.gbArquivosConfiguracao);
            this.pTraducao.Controls.Add (this.gbArquivosCadastro);
            this.pTraducao.Size = new System.Drawing.Size (582, 461);
            this.pTraducao.TabIndex = 0;
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point (0, 420);
            this.pSair.Size = new System.Drawing.Size (101, 41);
            this.pSair.TabIndex = 2;
            // 
            // gbArquivosCadastro
            // 
            this.gbArquivosCadastro.Controls.Add (this.pOpcoesCadastro);
            this.gbArquivosCadastro.Location = new System.Drawing.Point (12, 9);
            this.gbArquivosCadastro.Name = "gbArquivosCadastro";
            this.gbArquivosCadastro.Size = new System.Drawing.Size (563, 145);
            this.gbArquivosCadastro.TabIndex = 0;
            this.gbArquivosCadastro.TabStop = false;
            this.gbArquivosCadastro.Tag = "110536";
            this.gbArquivosCadastro.Text = "Arquivos de CadastroXX";
            // 
            // pOpcoesCadastro
            // 
            this.pOpcoesCadastro.Controls.Add (this.ckItens);
            this.pOpcoesCadastro.Controls.Add (this.ckInformacoesExtras);
            this.pOpcoesCadastro.Controls.Add (this.ckInformacoesNutricionais);
            this.pOpcoesCadastro.Controls.Add (this.ckFornecedores);
            this.pOpcoesCadastro.Controls.Add (this.ckConservacoes);
            this.pOpcoesCadastro.Controls.Add (this.ckFracionadores);
            this.pOpcoesCadastro.Controls.Add (this.ckCamposExtras1);
            this.pOpcoesCadastro.Controls.Add (this.ckCamposExtras2);
            this.pOpcoesCadastro.Controls.Add (this.ckCamposExtras3);
            this.pOpcoesCadastro.Controls.Add (this.ckCamposExtras4);
            this.pOpcoesCadastro.Controls.Add (this.ckTaras);
            this.pOpcoesCadastro.Controls.Add (this.ckArquivoGlaciamento);
            this.pOpcoesCadastro.Controls.Add (this.ckPrecosPromocionais);
            this.pOpcoesCadastro.Controls.Add (this.ckMensagens);
            this.pOpcoesCadastro.Controls.Add (this.ckTeclas);
            this.pOpcoesCadastro.Controls.Add (this.ckMidias);
            this.pOpcoesCadastro.Controls.Add (this.ckExclusaoItem);
            this.pOpcoesCadastro.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pOpcoesCadastro.Location = new System.Drawing.Point (6, 19);
            this.pOpcoesCadastro.Name = "pOpcoesCadastro";
            this.pOpcoesCadastro.Size = new System.Drawing.Size (551, 119);
            this.pOpcoesCadastro.TabIndex = 0;
            // 
            // ckItens
            // 
            this.ckItens.AutoSize = true;
            this.ckItens.Location = new System.Drawing.Point (3, 3);
            this.ckItens.Name = "ckItens";
            this.ckItens.Size = new System.Drawing.Size (63, 17);
            this.ckItens.TabIndex = 0;
            this.ckItens.Tag = "110015";
            this.ckItens.Text = "ItensXX";
            this.ckItens.UseVisualStyleBackColor = true;
            // 
            // ckInformacoesExtras
            // 
            this.ckInformacoesExtras.AutoSize = true;
            this.ckInformacoesExtras.Location = new System.Drawing.Point (3, 26);
            this.ckInformacoesExtras.Name = "ckInformacoesExtras";
            this.ckInformacoesExtras.Size = new System.Drawing.Size (130, 17);
            this.ckInformacoesExtras.TabIndex = 1;
            this.ckInformacoesExtras.Tag = "110009";
            this.ckInformacoesExtras.Text = "Informações ExtrasXX";
            this.ckInformacoesExtras.UseVisualStyleBackColor = true;
            // 
            // ckInformacoesNutricionais
            // 
            this.ckInformacoesNutricionais.AutoSize = true;
            this.ckInformacoesNutricionais.Location = new System.Drawing.Point (3, 49);
            this.ckInformacoesNutricionais.Name = "ckInformacoesNutricionais";
            this.ckInformacoesNutricionais.Size = new System.Drawing.Size (156, 17);
            this.ckInformacoesNutricionais.TabIndex = 2;
            this.ckInformacoesNutricionais.Tag = "110008";
            this.ckInformacoesNutricionais.Text = "Informações NutricionaisXX";
            this.ckInformacoesNutricionais.UseVisualStyleBackColor = true;
            // 
            // ckFornecedores
            // 
            this.ckFornecedores.AutoSize = true;
            this.ckFornecedores.Location = new System.Drawing.Point (3, 72);
            this.ckFornecedores.Name = "ckFornecedores";
            this.ckFornecedores.Size = new System.Drawing.Size (105, 17);
            this.ckFornecedores.TabIndex = 3;
            this.ckFornecedores.Tag = "110007";
            this.ckFornecedores.Text = "FornecedoresXX";
            this.ckFornecedores.UseVisualStyleBackColor = true;
            // 
            // ckConservacoes
            // 
            this.ckConservacoes.AutoSize = true;
            this.ckConservacoes.Location = new System.Drawing.Point (3, 95);
            this.ckConservacoes.Name = "ckConservacoes";
            this.ckConservacoes.Size = new System.Drawing.Size (108, 17);
            this.ckConservacoes.TabIndex = 4;
            this.ckConservacoes.Tag = "110004";
            this.ckConservacoes.Text = "ConservaçõesXX";
            this.ckConservacoes.UseVisualStyleBackColor = true;
            // 
            // ckFracionadores
            // 
            this.ckFracionadores.AutoSize = true;
            this.ckFracionadores.Location = new System.Drawing.Point (165, 3);
            this.ckFracionadores.Name = "ckFracionadores";
            this.ckFracionadores.Size = new System.Drawing.Size (107, 17);
            this.ckFracionadores.TabIndex = 5;
            this.ckFracionadores.Tag = "110005";
            this.ckFracionadores.Text = "FracionadoresXX";
            this.ckFracionadores.UseVisualStyleBackColor = true;
            // 
            // ckCamposExtras1
            // 
            this.ckCamposExtras1.AutoSize = true;
            this.ckCamposExtras1.Location = new System.Drawing.Point (165, 26);
            this.ckCamposExtras1.Name = "ckCamposExtras1";
            this.ckCamposExtras1.Size = new System.Drawing.Size (119, 17);
            this.ckCamposExtras1.TabIndex = 6;
            this.ckCamposExtras1.Tag = "110002";
            this.ckCamposExtras1.Text = "Campos Extras 1XX";
            this.ckCamposExtras1.UseVisualStyleBackColor = true;
            // 
            // ckCamposExtras2
            // 
            this.ckCamposExtras2.AutoSize = true;
            this.ckCamposExtras2.Location = new System.Drawing.Point (165, 49);
            this.ckCamposExtras2.Name = "ckCamposExtras2";
            this.ckCamposExtras2.Size = new System.Drawing.Size (119, 17);
            this.ckCamposExtras2.TabIndex = 7;
            this.ckCamposExtras2.Tag = "110003";
            this.ckCamposExtras2.Text = "Campos Extras 2XX";
            this.ckCamposExtras2.UseVisualStyleBackColor = true;
            // 
            // ckCamposExtras3
            // 
            this.ckCamposExtras3.AutoSize = true;
            this.ckCamposExtras3.Location = new System.Drawing.Point (165, 72);
            this.ckCamposExtras3.Name = "ckCamposExtras3";
            this.ckCamposExtras3.Size = new System.Drawing.Size (119, 17);
            this.ckCamposExtras3.TabIndex = 8;
            this.ckCamposExtras3.Tag = "110032";
            this.ckCamposExtras3.Text = "Campos Extras 3XX";
            this.ckCamposExtras3.UseVisualStyleBackColor = true;
            // 
            // ckCamposExtras4
            // 
            this.ckCamposExtras4.AutoSize = true;
            this.ckCamposExtras4.Location = new System.Drawing.Point (165, 95);
            this.ckCamposExtras4.Name = "ckCamposExtras4";
            this.ckCamposExtras4.Size = new System.Drawing.Size (119, 17);
            this.ckCamposExtras4.TabIndex = 9;
            this.ckCamposExtras4.Tag = "110033";
            this.ckCamposExtras4.Text = "Campos Extras 4XX";
            this.ckCamposExtras4.UseVisualStyleBackColor = true;
            // 
            // ckTaras
            // 
            this.ckTaras.AutoSize = true;
            this.ckTaras.Location = new System.Drawing.Point (290, 3);
            this.ckTaras.Name = "ckTaras";
            this.ckTaras.Size = new System.Drawing.Size (67, 17);
            this.ckTaras.TabIndex = 10;
            this.ckTaras.Tag = "110006";
            this.ckTaras.Text = "TarasXX";
            this.ckTaras.UseVisualStyleBackColor = true;
            // 
            // ckArquivoGlaciamento
            // 
            this.ckArquivoGlaciamento.AutoSize = true;
            this.ckArquivoGlaciamento.Location = new System.Drawing.Point (290, 26);
            this.ckArquivoGlaciamento.Name = "ckArquivoGlaciamento";
            this.ckArquivoGlaciamento.Size = new System.Drawing.Size (146, 17);
            this.ckArquivoGlaciamento.TabIndex = 11;
            this.ckArquivoGlaciamento.Tag = "110227";
            this.ckArquivoGlaciamento.Text = "Percentual GlaciamentoX";
            this.ckArquivoGlaciamento.UseVisualStyleBackColor = true;
            // 
            // ckPrecosPromocionais
            // 
            this.ckPrecosPromocionais.AutoSize = true;
            this.ckPrecosPromocionais.Location = new System.Drawing.Point (290, 49);
            this.ckPrecosPromocionais.Name = "ckPrecosPromocionais";
            this.ckPrecosPromocionais.Size = new System.Drawing.Size (139, 17);
            this.ckPrecosPromocionais.TabIndex = 12;
            this.ckPrecosPromocionais.Tag = "110017";
            this.ckPrecosPromocionais.Text = "Preços PromocionaisXX";
            this.ckPrecosPromocionais.UseVisualStyleBackColor = true;
            // 
            // ckMensagens
            // 
            this.ckMensagens.AutoSize = true;
            this.ckMensagens.Location = new System.Drawing.Point (290, 72);
            this.ckMensagens.Name = "ckMensagens";
            this.ckMensagens.Size = new System.Drawing.Size (95, 17);
            this.ckMensagens.TabIndex = 13;
            this.ckMensagens.Tag = "110010";
            this.ckMensagens.Text = "MensagensXX";
            this.ckMensagens.UseVisualStyleBackColor = true;
            // 
            // ckTeclas
            // 
            this.ckTeclas.AutoSize = true;
            this.ckTeclas.Location = new System.Drawing.Point (290, 95);
            this.ckTeclas.Name = "ckTeclas";
            this.ckTeclas.Size = new System.Drawing.Size (72, 17);
            this.ckTeclas.TabIndex = 14;
            this.ckTeclas.Tag = "110016";
            this.ckTeclas.Text = "TeclasXX";
            this.ckTeclas.UseVisualStyleBackColor = true;
            // 
            // ckMidias
            // 
            this.ckMidias.AutoSize = true;
            this.ckMidias.Location = new System.Drawing.Point (442, 3);
            this.ckMidias.Name = "ckMidias";
            this.ckMidias.Size = new System.Drawing.Size (72, 17);
            this.ckMidias.TabIndex = 15;
            this.ckMidias.Tag = "117062";
            this.ckMidias.Text = "MídiasXX";
            this.ckMidias.UseVisualStyleBackColor = true;
            // 
            // ckExclusaoItem
            // 
            this.ckExclusaoItem.AutoSize = true;
            this.ckExclusaoItem.Location = new System.Drawing.Point (442, 26);
            this.ckExclusaoItem.Name = "ckExclusaoItem";
            this.ckExclusaoItem.Size = new System.Drawing.Size (103, 17);
            this.ckExclusaoItem.TabIndex = 15;
            this.ckExclusaoItem.Tag = "117065";
            this.ckExclusaoItem.Text = "ExclusãoItemXX";
            this.ckExclusaoItem.UseVisualStyleBackColor = true;
            // 
            // pOpcoesConfiguracao
            // 
            this.pOpcoesConfiguracao.Controls.Add (this.ckDepartamentos);
            this.pOpcoesConfiguracao.Controls.Add (this.ckBalancas);
            this.pOpcoesConfiguracao.Controls.Add (this.ckDeptosBal);
            this.pOpcoesConfiguracao.Controls.Add (this.ckParametrosBalanca);
            this.pOpcoesConfiguracao.Controls.Add (this.ckArquivoOperadores);
            this.pOpcoesConfiguracao.Controls.Add (this.ckConfiguracaoMGV5);
            this.pOpcoesConfiguracao.Controls.Add (this.ckConfiguracao);
            this.pOpcoesConfiguracao.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pOpcoesConfiguracao.Location = new System.Drawing.Point (6, 19);
            this.pOpcoesConfiguracao.Name = "pOpcoesConfiguracao";
            this.pOpcoesConfiguracao.Size = new System.Drawing.Size (551, 93);
            this.pOpcoesConfiguracao.TabIndex = 0;
            // 
            // ckDepartamentos
            // 
            this.ckDepartamentos.AutoSize = true;
            this.ckDepartamentos.Location = new System.Drawing.Point (3, 3);
            this.ckDepartamentos.Name = "ckDepartamentos";
            this.ckDepartamentos.Size = new System.Drawing.Size (112, 17);
            this.ckDepartamentos.TabIndex = 0;
            this.ckDepartamentos.Tag = "110011";
            this.ckDepartamentos.Text = "DepartamentosXX";
            this.ckDepartamentos.UseVisualStyleBackColor = true;
            // 
            // ckBalancas
            // 
            this.ckBalancas.AutoSize = true;
            this.ckBalancas.Location = new System.Drawing.Point (3, 26);
            this.ckBalancas.Name = "ckBalancas";
            this.ckBalancas.Size = new System.Drawing.Size (84, 17);
            this.ckBalancas.TabIndex = 1;
            this.ckBalancas.Tag = "110013";
            this.ckBalancas.Text = "BalançasXX";
            this.ckBalancas.UseVisualStyleBackColor = true;
            // 
            // ckDeptosBal
            // 
            this.ckDeptosBal.AutoSize = true;
            this.ckDeptosBal.Location = new System.Drawing.Point (3, 49);
            this.ckDeptosBal.Name = "ckDeptosBal";
            this.ckDeptosBal.Size = new System.Drawing.Size (222, 17);
            this.ckDeptosBal.TabIndex = 2;
            this.ckDeptosBal.Tag = "110022";
            this.ckDeptosBal.Text = "Balanças - Departamentos AssociadosXX";
            this.ckDeptosBal.UseVisualStyleBackColor = true;
            // 
            // ckParametrosBalanca
            // 
            this.ckParametrosBalanca.AutoSize = true;
            this.ckParametrosBalanca.Location = new System.Drawing.Point (3, 72);
            this.ckParametrosBalanca.Name = "ckParametrosBalanca";
            this.ckParametrosBalanca.Size = new System.Drawing.Size (139, 17);
            this.ckParametrosBalanca.TabIndex = 3;
            this.ckParametrosBalanca.Tag = "110012";
            this.ckParametrosBalanca.Text = "Balanças - ParâmetrosX";
            this.ckParametrosBalanca.UseVisualStyleBackColor = true;
            // 
            // ckArquivoOperadores
            // 
            this.ckArquivoOperadores.AutoSize = true;
            this.ckArquivoOperadores.Location = new System.Drawing.Point (231, 3);
            this.ckArquivoOperadores.Name = "ckArquivoOperadores";
            this.ckArquivoOperadores.Size = new System.Drawing.Size (95, 17);
            this.ckArquivoOperadores.TabIndex = 4;
            this.ckArquivoOperadores.Tag = "110228";
            this.ckArquivoOperadores.Text = "OperadoresXX";
            this.ckArquivoOperadores.UseVisualStyleBackColor = true;
            // 
            // ckConfiguracaoMGV5
            // 
            this.ckConfiguracaoMGV5.AutoSize = true;
            this.ckConfiguracaoMGV5.Location = new System.Drawing.Point (231, 26);
            this.ckConfiguracaoMGV5.Name = "ckConfiguracaoMGV5";
            this.ckConfiguracaoMGV5.Size = new System.Drawing.Size (145, 17);
            this.ckConfiguracaoMGV5.TabIndex = 5;
            this.ckConfiguracaoMGV5.Tag = "110535";
            this.ckConfiguracaoMGV5.Text = "Configuração - MGV 5XX";
            this.ckConfiguracaoMGV5.UseVisualStyleBackColor = true;
            // 
            // ckConfiguracao
            // 
            this.ckConfiguracao.AutoSize = true;
            this.ckConfiguracao.Location = new System.Drawing.Point (231, 49);
            this.ckConfiguracao.Name = "ckConfiguracao";
            this.ckConfiguracao.Size = new System.Drawing.Size (145, 17);
            this.ckConfiguracao.TabIndex = 6;
            this.ckConfiguracao.Tag = "110018";
            this.ckConfiguracao.Text = "Configuração - MGV 6XX";
            this.ckConfiguracao.UseVisualStyleBackColor = true;
            // 
            // ckItensPadraoMGVIII
            // 
            this.ckItensPadraoMGVIII.AutoSize = true;
            this.ckItensPadraoMGVIII.Location = new System.Drawing.Point (3, 3);
            this.ckItensPadraoMGVIII.Name = "ckItensPadraoMGVIII";
            this.ckItensPadraoMGVIII.Size = new System.Drawing.Size (63, 17);
            this.ckItensPadraoMGVIII.TabIndex = 0;
            this.ckItensPadraoMGVIII.Tag = "110014";
            this.ckItensPadraoMGVIII.Text = "ItensXX";
            this.ckItensPadraoMGVIII.UseVisualStyleBackColor = true;
            this.ckItensPadraoMGVIII.CheckedChanged += new System.EventHandler (this.ckItensPadraoMGVIII_CheckedChanged);
            // 
            // lbDepartamento
            // 
            this.lbDepartamento.AutoSize = true;
            this.lbDepartamento.Location = new System.Drawing.Point (6, 57);
            this.lbDepartamento.Name = "lbDepartamento";
            this.lbDepartamento.Size = new System.Drawing.Size (183, 13);
            this.lbDepartamento.TabIndex = 1;
            this.lbDepartamento.Tag = "110019";
            this.lbDepartamento.Text = "Departamento a importar os dadosXX";
            // 
            // cbDepartamento
            // 
            this.cbDepartamento.ControleNavegacao = null;
            this.cbDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepartamento.Enabled = false;
            this.cbDepartamento.FormattingEnabled = true;
            this.cbDepartamento.Location = new System.Drawing.Point (195, 54);
            this.cbDepartamento.Name = "cbDepartamento";
            this.cbDepartamento.Obrigatorio = false;
            this.cbDepartamento.Size = new System.Drawing.Size (362, 21);
            this.cbDepartamento.TabIndex = 2;
            this.cbDepartamento.ValidaMesmoInvisivelOuDisable = false;
            // 
            // gbArquivosConfiguracao
            // 
            this.gbArquivosConfiguracao.Controls.Add (this.pOpcoesConfiguracao);
            this.gbArquivosConfiguracao.Location = new System.Drawing.Point (12, 160);
            this.gbArquivosConfiguracao.Name = "gbArquivosConfiguracao";
            this.gbArquivosConfiguracao.Size = new System.Drawing.Size (563, 121);
            this.gbArquivosConfiguracao.TabIndex = 1;
            this.gbArquivosConfiguracao.TabStop = false;
            this.gbArquivosConfiguracao.Tag = "110537";
            this.gbArquivosConfiguracao.Text = "Arquivos de ConfiguraçãoXX";
            // 
            // gbArquivosMGVIII
            // 
            this.gbArquivosMGVIII.Controls.Add (this.pOpcoesMGVIII);
            this.gbArquivosMGVIII.Controls.Add (this.lbDepartamento);
            this.gbArquivosMGVIII.Controls.Add (this.cbDepartamento);
            this.gbArquivosMGVIII.Location = new System.Drawing.Point (12, 287);
            this.gbArquivosMGVIII.Name = "gbArquivosMGVIII";
            this.gbArquivosMGVIII.Size = new System.Drawing.Size (563, 91);
            this.gbArquivosMGVIII.TabIndex = 2;
            this.gbArquivosMGVIII.TabStop = false;
            this.gbArquivosMGVIII.Tag = "110538";
            this.gbArquivosMGVIII.Text = "Arquivo Padrão MGV IIIXX";
            // 
            // pOpcoesMGVIII
            // 
            this.pOpcoesMGVIII.Controls.Add (this.ckItensPadraoMGVIII);
            this.pOpcoesMGVIII.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pOpcoesMGVIII.Location = new System.Drawing.Point (6, 19);
            this.pOpcoesMGVIII.Name = "pOpcoesMGVIII";
            this.pOpcoesMGVIII.Size = new System.Drawing.Size (551, 25);
            this.pOpcoesMGVIII.TabIndex = 0;
            // 
            // grpLojas
            // 
            this.grpLojas.Controls.Add (this.txtRelacaodeLojas);
            this.grpLojas.Location = new System.Drawing.Point (12, 384);
            this.grpLojas.Name = "grpLojas";
            this.grpLojas.Size = new System.Drawing.Size (563, 66);
            this.grpLojas.TabIndex = 3;
            this.grpLojas.TabStop = false;
            this.grpLojas.Tag = "110035";
            this.grpLojas.Text = "Importar para as lojasXX";
            // 
            // txtRelacaodeLojas
            // 
            this.txtRelacaodeLojas.Location = new System.Drawing.Point (8, 19);
            this.txtRelacaodeLojas.Multiline = true;
            this.txtRelacaodeLojas.Name = "txtRelacaodeLojas";
            this.txtRelacaodeLojas.ReadOnly = true;
            this.txtRelacaodeLojas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRelacaodeLojas.Size = new System.Drawing.Size (549, 34);
            this.txtRelacaodeLojas.TabIndex = 0;
            this.txtRelacaodeLojas.TabStop = false;
            this.txtRelacaodeLojas.Text = "1,2,3,\r\n7,9,12";
            // 
            // btnDefinirComoPadrao
            // 
            this.btnDefinirComoPadrao.Location = new System.Drawing.Point (6, 68);
            this.btnDefinirComoPadrao.Name = "btnDefinirComoPadrao";
            this.btnDefinirComoPadrao.Size = new System.Drawing.Size (90, 25);
            this.btnDefinirComoPadrao.TabIndex = 10;
            this.btnDefinirComoPadrao.Tag = "116710";
            this.btnDefinirComoPadrao.Text = "Definir PadrãoX";
            this.btnDefinirComoPadrao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDefinirComoPadrao.UseVisualStyleBackColor = true;
            this.btnDefinirComoPadrao.Click += new System.EventHandler (this.btnDefinirComoPadrão_Click);
            // 
            // frImportarArquivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size (689, 461);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frImportarArquivo";
            this.Tag = "110000";
            this.Text = "Importar ArquivosXX";
            this.OnFechar += new System.EventHandler (this.frImportarArquivo_OnFechar);
            this.Load += new System.EventHandler (this.frImportarArquivo_Load);
            this.pPrincipal.ResumeLayout (false);
            this.pBotoes.ResumeLayout (false);
            this.pTraducao.ResumeLayout (false);
            this.pSair.ResumeLayout (false);
            this.gbArquivosCadastro.ResumeLayout (false);
            this.pOpcoesCadastro.ResumeLayout (false);
            this.pOpcoesCadastro.PerformLayout ();
            this.pOpcoesConfiguracao.ResumeLayout (false);
            this.pOpcoesConfiguracao.PerformLayout ();
            this.gbArquivosConfiguracao.ResumeLayout (false);
            this.gbArquivosMGVIII.ResumeLayout (false);
            this.gbArquivosMGVIII.PerformLayout ();
            this.pOpcoesMGVIII.ResumeLayout (false);
            this.pOpcoesMGVIII.PerformLayout ();
            this.grpLojas.ResumeLayout (false);
            this.grpLojas.PerformLayout ();
            this.ResumeLayout (false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbArquivosCadastro;
        private System.Windows.Forms.Label lbDepartamento;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbDepartamento;
        private System.Windows.Forms.FlowLayoutPanel pOpcoesConfiguracao;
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
        private System.Windows.Forms.CheckBox ckParametrosBalanca;
        private System.Windows.Forms.CheckBox ckBalancas;
        private System.Windows.Forms.CheckBox ckItensPadraoMGVIII;
        private System.Windows.Forms.CheckBox ckItens;
        private System.Windows.Forms.CheckBox ckTeclas;
        private System.Windows.Forms.CheckBox ckPrecosPromocionais;
        private System.Windows.Forms.CheckBox ckConfiguracao;
        private System.Windows.Forms.OpenFileDialog FdArquivoImportacao;
        private System.Windows.Forms.FolderBrowserDialog FdPastaImportacao;
        private System.Windows.Forms.CheckBox ckArquivoGlaciamento;
        private System.Windows.Forms.CheckBox ckArquivoOperadores;
        private System.Windows.Forms.CheckBox ckConfiguracaoMGV5;
        private System.Windows.Forms.CheckBox ckDeptosBal;
        private System.Windows.Forms.FlowLayoutPanel pOpcoesCadastro;
        private System.Windows.Forms.GroupBox gbArquivosMGVIII;
        private System.Windows.Forms.GroupBox gbArquivosConfiguracao;
        private System.Windows.Forms.FlowLayoutPanel pOpcoesMGVIII;
        private System.Windows.Forms.CheckBox ckCamposExtras3;
        private System.Windows.Forms.CheckBox ckCamposExtras4;
        private System.Windows.Forms.CheckBox ckMidias;
        private System.Windows.Forms.CheckBox ckExclusaoItem;
        private System.Windows.Forms.GroupBox grpLojas;
        private System.Windows.Forms.TextBox txtRelacaodeLojas;
        private System.Windows.Forms.Button btnDefinirComoPadrao;
    }
}
