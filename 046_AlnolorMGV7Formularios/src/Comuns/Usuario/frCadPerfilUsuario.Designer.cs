using Alnolor.MGV7.Formularios.Controles;
namespace Alnolor.MGV7.Formularios.Comuns.Usuario
{
    partial class frCadPerfilUsuario
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            Alnolor.MGV7.Comuns.TOs.PerfilUsuarioTO perfilUsuarioTO1 = new Alnolor.MGV7.Comuns.TOs.PerfilUsuarioTO();
            this.lbData = new System.Windows.Forms.Label();
            this.lbNome = new System.Windows.Forms.Label();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigoPerfil = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtDataAlteracao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtNomePerfil = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FPerfilUsuarioNegocio = new Alnolor.MGV7.Negocio.Persistencia.PerfilUsuarioNegocio();
            this.tpAcessosLoja = new System.Windows.Forms.TabPage();
            this.ucMarcaDesmarcaTodos2 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.ckAcessosLojas = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.tpAcessos = new System.Windows.Forms.TabPage();
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.ckAcessos = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.tcPerfil = new System.Windows.Forms.TabControl();
            this.tpAcessosAPIs = new System.Windows.Forms.TabPage();
            this.dgvAPI = new System.Windows.Forms.DataGridView();
            this.colAtivas = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAPIs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipoAPI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucMarcaDesmarcaTodos3 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.panelDadosCadastrais = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.tpAcessosLoja.SuspendLayout();
            this.tpAcessos.SuspendLayout();
            this.tcPerfil.SuspendLayout();
            this.tpAcessosAPIs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAPI)).BeginInit();
            this.panelDadosCadastrais.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FPerfilUsuarioNegocio;
            this.navGeral.EditControlado = this.txtCodigoPerfil;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(637, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 454);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(727, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(373, 0);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.panelDadosCadastrais);
            this.pTraducao.Size = new System.Drawing.Size(637, 454);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(727, 484);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 454);
            this.pContador.Size = new System.Drawing.Size(727, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.MaxLength = 20;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(394, 6);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(79, 13);
            this.lbData.TabIndex = 51;
            this.lbData.Tag = "8005";
            this.lbData.Text = "Data/HoraXXX";
            // 
            // lbNome
            // 
            this.lbNome.AutoSize = true;
            this.lbNome.Location = new System.Drawing.Point(7, 48);
            this.lbNome.Name = "lbNome";
            this.lbNome.Size = new System.Drawing.Size(97, 13);
            this.lbNome.TabIndex = 50;
            this.lbNome.Tag = "115202";
            this.lbNome.Text = "Nome do PerfilXXX";
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(7, 6);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(102, 13);
            this.lbCodigo.TabIndex = 49;
            this.lbCodigo.Tag = "115201";
            this.lbCodigo.Text = "Código do PerfilXXX";
            // 
            // txtCodigoPerfil
            // 
            this.txtCodigoPerfil.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoPerfil.ControleNavegacao = this.navGeral;
            this.txtCodigoPerfil.ExpressaoRegular = "[^\\s]+|^$";
            this.txtCodigoPerfil.Location = new System.Drawing.Point(10, 22);
            this.txtCodigoPerfil.MaxLength = 20;
            this.txtCodigoPerfil.Name = "txtCodigoPerfil";
            this.txtCodigoPerfil.Obrigatorio = true;
            this.txtCodigoPerfil.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigoPerfil.ProvedorValidacao = null;
            this.txtCodigoPerfil.Size = new System.Drawing.Size(369, 20);
            this.txtCodigoPerfil.TabIndex = 0;
            this.txtCodigoPerfil.TagErro = ((short)(0));
            this.txtCodigoPerfil.ValidaEmTempoDeDigitacao = true;
            this.txtCodigoPerfil.TextChanged += new System.EventHandler(this.txtCodigoPerfil_TextChanged);
            this.txtCodigoPerfil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoPerfil_KeyPress);
            // 
            // txtDataAlteracao
            // 
            this.txtDataAlteracao.CausesValidation = false;
            this.txtDataAlteracao.ControleNavegacao = this.navGeral;
            this.txtDataAlteracao.Enabled = false;
            this.txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataAlteracao.Location = new System.Drawing.Point(397, 22);
            this.txtDataAlteracao.MaxLength = 0;
            this.txtDataAlteracao.Name = "txtDataAlteracao";
            this.txtDataAlteracao.Obrigatorio = false;
            this.txtDataAlteracao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            this.txtDataAlteracao.ProvedorValidacao = null;
            this.txtDataAlteracao.ReadOnly = true;
            this.txtDataAlteracao.Size = new System.Drawing.Size(223, 20);
            this.txtDataAlteracao.TabIndex = 10103;
            this.txtDataAlteracao.TabStop = false;
            this.txtDataAlteracao.TagErro = ((short)(0));
            this.txtDataAlteracao.Text = "27/03/2008 - 15:45";
            this.txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // txtNomePerfil
            // 
            this.txtNomePerfil.ControleNavegacao = this.navGeral;
            this.txtNomePerfil.ExpressaoRegular = "[^\\s]+|^$";
            this.txtNomePerfil.Location = new System.Drawing.Point(10, 64);
            this.txtNomePerfil.MaxLength = 255;
            this.txtNomePerfil.Name = "txtNomePerfil";
            this.txtNomePerfil.Obrigatorio = true;
            this.txtNomePerfil.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNomePerfil.ProvedorValidacao = null;
            this.txtNomePerfil.Size = new System.Drawing.Size(610, 20);
            this.txtNomePerfil.TabIndex = 1;
            this.txtNomePerfil.TagErro = ((short)(0));
            this.txtNomePerfil.ValidaEmTempoDeDigitacao = true;
            // 
            // FPerfilUsuarioNegocio
            // 
            this.FPerfilUsuarioNegocio.CamposCadastro = "*";
            this.FPerfilUsuarioNegocio.CamposListaRegistro = "*";
            this.FPerfilUsuarioNegocio.Chave = "PRF_SEQUENCIAL";
            this.FPerfilUsuarioNegocio.Codigo = "";
            this.FPerfilUsuarioNegocio.Conexao = null;
            this.FPerfilUsuarioNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FPerfilUsuarioNegocio.Filtro = null;
            this.FPerfilUsuarioNegocio.FListaAcessosPerfilAPITO = null;
            this.FPerfilUsuarioNegocio.FListaAcessosPerfilLojaTO = null;
            this.FPerfilUsuarioNegocio.FListaAcessosPerfilTO = null;
            perfilUsuarioTO1.AcessoCalculado = false;
            perfilUsuarioTO1.Codigo = "";
            perfilUsuarioTO1.CodigoPerfil = "";
            perfilUsuarioTO1.Data = new System.DateTime(2025, 9, 9, 9, 35, 6, 898);
            perfilUsuarioTO1.Descricao = "";
            perfilUsuarioTO1.Estado = 0;
            this.FPerfilUsuarioNegocio.FPerfilUsuarioTO = perfilUsuarioTO1;
            this.FPerfilUsuarioNegocio.GroupBy = null;
            this.FPerfilUsuarioNegocio.IndiceAtual = "";
            this.FPerfilUsuarioNegocio.Join = null;
            this.FPerfilUsuarioNegocio.LogErro = null;
            this.FPerfilUsuarioNegocio.MensagemErroCadastro = null;
            this.FPerfilUsuarioNegocio.NomeCampoSequencial = null;
            this.FPerfilUsuarioNegocio.NovoRegistro = false;
            this.FPerfilUsuarioNegocio.Ordem = "PRF_SEQUENCIAL";
            this.FPerfilUsuarioNegocio.RealizaAuditoria = false;
            this.FPerfilUsuarioNegocio.SalvarEmLote = false;
            this.FPerfilUsuarioNegocio.StringConexao = null;
            this.FPerfilUsuarioNegocio.Tabela = "tbPerfilUsuario";
            this.FPerfilUsuarioNegocio.TabelaModoSupervisao = "";
            this.FPerfilUsuarioNegocio.TabelaRegistrosEmLote = null;
            this.FPerfilUsuarioNegocio.TrabalharDesconectado = true;
            this.FPerfilUsuarioNegocio.Transaction = null;
            this.FPerfilUsuarioNegocio.UltimaExcecao = null;
            this.FPerfilUsuarioNegocio.UtilizaSP = false;
            this.FPerfilUsuarioNegocio.ValorCampoSequencial = 0;
            // 
            // tpAcessosLoja
            // 
            this.tpAcessosLoja.Controls.Add(this.ucMarcaDesmarcaTodos2);
            this.tpAcessosLoja.Controls.Add(this.ckAcessosLojas);
            this.tpAcessosLoja.Location = new System.Drawing.Point(4, 22);
            this.tpAcessosLoja.Name = "tpAcessosLoja";
            this.tpAcessosLoja.Padding = new System.Windows.Forms.Padding(3);
            this.tpAcessosLoja.Size = new System.Drawing.Size(602, 320);
            this.tpAcessosLoja.TabIndex = 1;
            this.tpAcessosLoja.Tag = "118050";
            this.tpAcessosLoja.Text = "Acesso a LojasXX";
            this.tpAcessosLoja.UseVisualStyleBackColor = true;
            // 
            // ucMarcaDesmarcaTodos2
            // 
            this.ucMarcaDesmarcaTodos2.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos2.CheckedListBoxParam = this.ckAcessosLojas;
            this.ucMarcaDesmarcaTodos2.ListViewParam = null;
            this.ucMarcaDesmarcaTodos2.Location = new System.Drawing.Point(2, 296);
            this.ucMarcaDesmarcaTodos2.Name = "ucMarcaDesmarcaTodos2";
            this.ucMarcaDesmarcaTodos2.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos2.TabIndex = 5;
            // 
            // ckAcessosLojas
            // 
            this.ckAcessosLojas.CheckOnClick = true;
            this.ckAcessosLojas.FormattingEnabled = true;
            this.ckAcessosLojas.Location = new System.Drawing.Point(3, 5);
            this.ckAcessosLojas.Name = "ckAcessosLojas";
            this.ckAcessosLojas.Size = new System.Drawing.Size(596, 289);
            this.ckAcessosLojas.TabIndex = 4;
            this.ckAcessosLojas.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckAcessosLojas_ItemCheck);
            // 
            // tpAcessos
            // 
            this.tpAcessos.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.tpAcessos.Controls.Add(this.ckAcessos);
            this.tpAcessos.Location = new System.Drawing.Point(4, 22);
            this.tpAcessos.Name = "tpAcessos";
            this.tpAcessos.Padding = new System.Windows.Forms.Padding(3);
            this.tpAcessos.Size = new System.Drawing.Size(602, 320);
            this.tpAcessos.TabIndex = 0;
            this.tpAcessos.Tag = "115203";
            this.tpAcessos.Text = "Acessos PermitidosXX";
            this.tpAcessos.UseVisualStyleBackColor = true;
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = this.ckAcessos;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(3, 296);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 3;
            // 
            // ckAcessos
            // 
            this.ckAcessos.BackColor = System.Drawing.SystemColors.Window;
            this.ckAcessos.CheckOnClick = true;
            this.ckAcessos.FormattingEnabled = true;
            this.ckAcessos.Location = new System.Drawing.Point(3, 6);
            this.ckAcessos.Name = "ckAcessos";
            this.ckAcessos.Size = new System.Drawing.Size(596, 289);
            this.ckAcessos.TabIndex = 2;
            this.ckAcessos.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckAcessos_ItemCheck);
            // 
            // tcPerfil
            // 
            this.tcPerfil.Controls.Add(this.tpAcessos);
            this.tcPerfil.Controls.Add(this.tpAcessosLoja);
            this.tcPerfil.Controls.Add(this.tpAcessosAPIs);
            this.tcPerfil.Location = new System.Drawing.Point(10, 90);
            this.tcPerfil.Name = "tcPerfil";
            this.tcPerfil.SelectedIndex = 0;
            this.tcPerfil.Size = new System.Drawing.Size(610, 346);
            this.tcPerfil.TabIndex = 10105;
            // 
            // tpAcessosAPIs
            // 
            this.tpAcessosAPIs.Controls.Add(this.dgvAPI);
            this.tpAcessosAPIs.Controls.Add(this.ucMarcaDesmarcaTodos3);
            this.tpAcessosAPIs.Location = new System.Drawing.Point(4, 22);
            this.tpAcessosAPIs.Name = "tpAcessosAPIs";
            this.tpAcessosAPIs.Padding = new System.Windows.Forms.Padding(3);
            this.tpAcessosAPIs.Size = new System.Drawing.Size(602, 320);
            this.tpAcessosAPIs.TabIndex = 2;
            this.tpAcessosAPIs.Tag = "2002637";
            this.tpAcessosAPIs.Text = "Acessos a APIsXX";
            this.tpAcessosAPIs.UseVisualStyleBackColor = true;
            // 
            // dgvAPI
            // 
            this.dgvAPI.AllowUserToAddRows = false;
            this.dgvAPI.AllowUserToDeleteRows = false;
            this.dgvAPI.AllowUserToResizeRows = false;
            this.dgvAPI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAPI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAtivas,
            this.colAPIs,
            this.colTipoAPI});
            this.dgvAPI.Location = new System.Drawing.Point(6, 6);
            this.dgvAPI.MultiSelect = false;
            this.dgvAPI.Name = "dgvAPI";
            this.dgvAPI.RowHeadersVisible = false;
            this.dgvAPI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAPI.Size = new System.Drawing.Size(590, 285);
            this.dgvAPI.TabIndex = 7;
            this.dgvAPI.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAPI_CellClick);
            // 
            // colAtivas
            // 
            this.colAtivas.DataPropertyName = "Acesso";
            this.colAtivas.FillWeight = 70F;
            this.colAtivas.HeaderText = "AtivasXX";
            this.colAtivas.Name = "colAtivas";
            this.colAtivas.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAtivas.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colAtivas.Width = 70;
            // 
            // colAPIs
            // 
            this.colAPIs.DataPropertyName = "Descricao";
            this.colAPIs.FillWeight = 250F;
            this.colAPIs.HeaderText = "APIsXX";
            this.colAPIs.Name = "colAPIs";
            this.colAPIs.ReadOnly = true;
            this.colAPIs.Width = 260;
            // 
            // colTipoAPI
            // 
            this.colTipoAPI.DataPropertyName = "DescTipoAPI";
            this.colTipoAPI.FillWeight = 243F;
            this.colTipoAPI.HeaderText = "Tipo de APIXX";
            this.colTipoAPI.Name = "colTipoAPI";
            this.colTipoAPI.ReadOnly = true;
            this.colTipoAPI.Width = 255;
            // 
            // ucMarcaDesmarcaTodos3
            // 
            this.ucMarcaDesmarcaTodos3.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos3.CheckedListBoxParam = this.ckAcessosLojas;
            this.ucMarcaDesmarcaTodos3.ListViewParam = null;
            this.ucMarcaDesmarcaTodos3.Location = new System.Drawing.Point(6, 295);
            this.ucMarcaDesmarcaTodos3.Name = "ucMarcaDesmarcaTodos3";
            this.ucMarcaDesmarcaTodos3.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos3.TabIndex = 6;
            this.ucMarcaDesmarcaTodos3.onMarcar += new System.EventHandler(this.dgvAPI_OnMarcar);
            this.ucMarcaDesmarcaTodos3.onDesmarcar += new System.EventHandler(this.dgvAPI_OnDesmarcar);
            // 
            // panelDadosCadastrais
            // 
            this.panelDadosCadastrais.Controls.Add(this.txtDataAlteracao);
            this.panelDadosCadastrais.Controls.Add(this.tcPerfil);
            this.panelDadosCadastrais.Controls.Add(this.lbData);
            this.panelDadosCadastrais.Controls.Add(this.txtNomePerfil);
            this.panelDadosCadastrais.Controls.Add(this.txtCodigoPerfil);
            this.panelDadosCadastrais.Controls.Add(this.lbCodigo);
            this.panelDadosCadastrais.Controls.Add(this.lbNome);
            this.panelDadosCadastrais.Location = new System.Drawing.Point(6, 6);
            this.panelDadosCadastrais.Name = "panelDadosCadastrais";
            this.panelDadosCadastrais.Size = new System.Drawing.Size(627, 442);
            this.panelDadosCadastrais.TabIndex = 10106;
            // 
            // frCadPerfilUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ChaveParaPesquisa = "PRF_CODIGO";
            this.ChavePesquisaAceitaAlfaNumerico = true;
            this.ClientSize = new System.Drawing.Size(727, 533);
            this.ContaRegistros = true;
            this.Name = "frCadPerfilUsuario";
            this.Tag = "115200";
            this.Text = "Cadastro de Perfis de UsuárioXXX";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frCadPerfilUsuario_OnPreencheDadosFormulario);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pPrincipal.ResumeLayout(false);
            this.tpAcessosLoja.ResumeLayout(false);
            this.tpAcessos.ResumeLayout(false);
            this.tcPerfil.ResumeLayout(false);
            this.tpAcessosAPIs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAPI)).EndInit();
            this.panelDadosCadastrais.ResumeLayout(false);
            this.panelDadosCadastrais.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lbData;
        private System.Windows.Forms.Label lbNome;
        private System.Windows.Forms.Label lbCodigo;
        private ValidacaoTextBox txtCodigoPerfil;
        private ValidacaoTextBox txtNomePerfil;
        private ValidacaoTextBox txtDataAlteracao;
        public Negocio.Persistencia.PerfilUsuarioNegocio FPerfilUsuarioNegocio;
        private System.Windows.Forms.TabControl tcPerfil;
        private System.Windows.Forms.TabPage tpAcessos;
        private CustomCheckedListBox ckAcessos;
        private System.Windows.Forms.TabPage tpAcessosLoja;
        private CustomCheckedListBox ckAcessosLojas;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos2;
        private System.Windows.Forms.Panel panelDadosCadastrais;
        private System.Windows.Forms.TabPage tpAcessosAPIs;
        private ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos3;
        private System.Windows.Forms.DataGridView dgvAPI;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAtivas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAPIs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipoAPI;
    }
}
