namespace Alnolor.MGV6.Formularios.Comuns.Global
{
	partial class frCadConfigurarSistema
	{
		/// <summary>
		/// Variável de designer necessária.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Limpar os recursos que estão sendo usados.
		/// </summary>
		/// <param name="disposing">verdadeiro se for necessário descartar os recursos gerenciados; caso contrário, falso.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código gerado pelo Designer de Componentes

		/// <summary>
		/// Método necessário para suporte ao Designer - não modifique 
		/// o conteúdo deste método com o editor de códigos.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbOpcoes = new System.Windows.Forms.GroupBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tbpEstadoOperacao = new System.Windows.Forms.TabPage();
			this.grbEstadoOperacao = new System.Windows.Forms.GroupBox();
			this.lblTempoTentarReconectar = new System.Windows.Forms.Label();
			this.lblTempoAtualizacaoAuto = new System.Windows.Forms.Label();
			this.chkAtualizacaoConstante = new System.Windows.Forms.CheckBox();
			this.dtpTempoTentarReconectar = new System.Windows.Forms.DateTimePicker();
			this.dtpTempoAtualizacaoAuto = new System.Windows.Forms.DateTimePicker();
			this.FConfiguracaoSistemaNegocio = new Alnolor.MGV6.Negocio.Persistencia.ConfiguracaoSistemaNegocio();
			this.pPrincipal.SuspendLayout();
			this.pBotoes.SuspendLayout();
			this.pTraducao.SuspendLayout();
			this.pSair.SuspendLayout();
			this.gbOpcoes.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tbpEstadoOperacao.SuspendLayout();
			this.grbEstadoOperacao.SuspendLayout();
			this.SuspendLayout();
			// 
			// pPrincipal
			// 
			this.pPrincipal.Size = new System.Drawing.Size(634, 242);
			// 
			// pBotoes
			// 
			this.pBotoes.Location = new System.Drawing.Point(548, 0);
			this.pBotoes.Size = new System.Drawing.Size(86, 242);
			// 
			// btnSalvar
			// 
			this.btnSalvar.Tag = "117046";
			this.btnSalvar.Text = "SalvarXX";
			this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
			// 
			// btnCancelar
			// 
			this.btnCancelar.Tag = "117047";
			this.btnCancelar.Text = "LimparXX";
			this.btnCancelar.Visible = false;
			// 
			// btnFechar
			// 
			this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnFechar.Location = new System.Drawing.Point(8, 5);
			this.btnFechar.TabIndex = 1002;
			// 
			// pTraducao
			// 
			this.pTraducao.Controls.Add(this.gbOpcoes);
			this.pTraducao.Size = new System.Drawing.Size(549, 242);
			// 
			// pSair
			// 
			this.pSair.Location = new System.Drawing.Point(0, 201);
			// 
			// gbOpcoes
			// 
			this.gbOpcoes.Controls.Add(this.tabControl1);
			this.gbOpcoes.Location = new System.Drawing.Point(8, 9);
			this.gbOpcoes.Name = "gbOpcoes";
			this.gbOpcoes.Size = new System.Drawing.Size(534, 221);
			this.gbOpcoes.TabIndex = 3;
			this.gbOpcoes.TabStop = false;
			this.gbOpcoes.Tag = "117041";
			this.gbOpcoes.Text = "OpçõesXX";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tbpEstadoOperacao);
			this.tabControl1.Location = new System.Drawing.Point(17, 22);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(500, 185);
			this.tabControl1.TabIndex = 5;
			// 
			// tbpEstadoOperacao
			// 
			this.tbpEstadoOperacao.Controls.Add(this.grbEstadoOperacao);
			this.tbpEstadoOperacao.Location = new System.Drawing.Point(4, 22);
			this.tbpEstadoOperacao.Name = "tbpEstadoOperacao";
			this.tbpEstadoOperacao.Padding = new System.Windows.Forms.Padding(3);
			this.tbpEstadoOperacao.Size = new System.Drawing.Size(492, 159);
			this.tbpEstadoOperacao.TabIndex = 1;
			this.tbpEstadoOperacao.Tag = "118038";
			this.tbpEstadoOperacao.Text = "Modo de atualização dos estados de operaçõesXX";
			this.tbpEstadoOperacao.UseVisualStyleBackColor = true;
			// 
			// grbEstadoOperacao
			// 
			this.grbEstadoOperacao.Controls.Add(this.lblTempoTentarReconectar);
			this.grbEstadoOperacao.Controls.Add(this.lblTempoAtualizacaoAuto);
			this.grbEstadoOperacao.Controls.Add(this.chkAtualizacaoConstante);
			this.grbEstadoOperacao.Controls.Add(this.dtpTempoTentarReconectar);
			this.grbEstadoOperacao.Controls.Add(this.dtpTempoAtualizacaoAuto);
			this.grbEstadoOperacao.Location = new System.Drawing.Point(80, 16);
			this.grbEstadoOperacao.Name = "grbEstadoOperacao";
			this.grbEstadoOperacao.Size = new System.Drawing.Size(351, 126);
			this.grbEstadoOperacao.TabIndex = 3;
			this.grbEstadoOperacao.TabStop = false;
			// 
			// lblTempoTentarReconectar
			// 
			this.lblTempoTentarReconectar.AutoSize = true;
			this.lblTempoTentarReconectar.Location = new System.Drawing.Point(46, 73);
			this.lblTempoTentarReconectar.Name = "lblTempoTentarReconectar";
			this.lblTempoTentarReconectar.Size = new System.Drawing.Size(231, 13);
			this.lblTempoTentarReconectar.TabIndex = 4;
			this.lblTempoTentarReconectar.Tag = "118041";
			this.lblTempoTentarReconectar.Text = "Quantidade de tempo para tentar reconectarXX";
			// 
			// lblTempoAtualizacaoAuto
			// 
			this.lblTempoAtualizacaoAuto.AutoSize = true;
			this.lblTempoAtualizacaoAuto.Location = new System.Drawing.Point(46, 24);
			this.lblTempoAtualizacaoAuto.Name = "lblTempoAtualizacaoAuto";
			this.lblTempoAtualizacaoAuto.Size = new System.Drawing.Size(259, 13);
			this.lblTempoAtualizacaoAuto.TabIndex = 3;
			this.lblTempoAtualizacaoAuto.Tag = "118040";
			this.lblTempoAtualizacaoAuto.Text = "Quantidade de tempo para atualização automáticaXX";
			// 
			// chkAtualizacaoConstante
			// 
			this.chkAtualizacaoConstante.AutoSize = true;
			this.chkAtualizacaoConstante.BackColor = System.Drawing.Color.White;
			this.chkAtualizacaoConstante.Location = new System.Drawing.Point(11, -1);
			this.chkAtualizacaoConstante.Name = "chkAtualizacaoConstante";
			this.chkAtualizacaoConstante.Size = new System.Drawing.Size(145, 17);
			this.chkAtualizacaoConstante.TabIndex = 0;
			this.chkAtualizacaoConstante.Tag = "118039";
			this.chkAtualizacaoConstante.Text = "Atualização constanteXX";
			this.chkAtualizacaoConstante.UseVisualStyleBackColor = false;
			this.chkAtualizacaoConstante.CheckedChanged += new System.EventHandler(this.chkAtualizacaoConstante_CheckedChanged);
			// 
			// dtpTempoTentarReconectar
			// 
			this.dtpTempoTentarReconectar.CustomFormat = "HH:mm:ss";
			this.dtpTempoTentarReconectar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTempoTentarReconectar.Location = new System.Drawing.Point(46, 92);
			this.dtpTempoTentarReconectar.Name = "dtpTempoTentarReconectar";
			this.dtpTempoTentarReconectar.ShowUpDown = true;
			this.dtpTempoTentarReconectar.Size = new System.Drawing.Size(67, 20);
			this.dtpTempoTentarReconectar.TabIndex = 2;
			this.dtpTempoTentarReconectar.Value = new System.DateTime(2010, 11, 9, 0, 0, 0, 0);
			// 
			// dtpTempoAtualizacaoAuto
			// 
			this.dtpTempoAtualizacaoAuto.CustomFormat = "HH:mm:ss";
			this.dtpTempoAtualizacaoAuto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTempoAtualizacaoAuto.Location = new System.Drawing.Point(46, 43);
			this.dtpTempoAtualizacaoAuto.Name = "dtpTempoAtualizacaoAuto";
			this.dtpTempoAtualizacaoAuto.ShowUpDown = true;
			this.dtpTempoAtualizacaoAuto.Size = new System.Drawing.Size(67, 20);
			this.dtpTempoAtualizacaoAuto.TabIndex = 1;
			this.dtpTempoAtualizacaoAuto.Value = new System.DateTime(2010, 11, 9, 0, 0, 0, 0);
			// 
			// FConfiguracaoSistemaNegocio
			// 
			this.FConfiguracaoSistemaNegocio.AtualizaCfgMitManager = false;
			this.FConfiguracaoSistemaNegocio.AtualizaIgPorta = false;
			this.FConfiguracaoSistemaNegocio.AtualizaPortaTCPServer = false;
			this.FConfiguracaoSistemaNegocio.CamposCadastro = "*";
			this.FConfiguracaoSistemaNegocio.CamposListaRegistro = "*";
			this.FConfiguracaoSistemaNegocio.Chave = "CSI_CODIGO";
			this.FConfiguracaoSistemaNegocio.ChaveCriptoControle = null;
			this.FConfiguracaoSistemaNegocio.Codigo = "";
			this.FConfiguracaoSistemaNegocio.Conexao = null;
			this.FConfiguracaoSistemaNegocio.ControleTransacionalViaSQLTransaction = true;
			this.FConfiguracaoSistemaNegocio.DataAquivoLojas = new System.DateTime(((long)(0)));
			this.FConfiguracaoSistemaNegocio.DataUltimaVerificaoWSGlobal = null;
			this.FConfiguracaoSistemaNegocio.EnderecoIpGw_Balancas = null;
			this.FConfiguracaoSistemaNegocio.EnderecoIpMitManager = null;
			this.FConfiguracaoSistemaNegocio.EnderecoWS = null;
			this.FConfiguracaoSistemaNegocio.EnderecoWSGlobal = null;
			this.FConfiguracaoSistemaNegocio.Filtro = null;
			this.FConfiguracaoSistemaNegocio.GroupBy = null;
			this.FConfiguracaoSistemaNegocio.IdiomaWindows = null;
			this.FConfiguracaoSistemaNegocio.IndiceAtual = "";
			this.FConfiguracaoSistemaNegocio.IPCargaRemota = null;
			this.FConfiguracaoSistemaNegocio.IPControle = null;
			this.FConfiguracaoSistemaNegocio.IPGerenciadorWeb = null;
			this.FConfiguracaoSistemaNegocio.Join = null;
			this.FConfiguracaoSistemaNegocio.LogErro = null;
			this.FConfiguracaoSistemaNegocio.MensagemErroCadastro = null;
			this.FConfiguracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante = Alnolor.MGV6.Comuns.Enums.SimNaoEnum.Nao;
			this.FConfiguracaoSistemaNegocio.ModoAtualizacaoPreco = Alnolor.MGV6.Comuns.Enums.ModoAtualizacaoPrecoEnum.Todos;
			this.FConfiguracaoSistemaNegocio.NomeCampoSequencial = null;
			this.FConfiguracaoSistemaNegocio.NovoRegistro = false;
			this.FConfiguracaoSistemaNegocio.OpcoesDeComunicacaoDefault = null;
			this.FConfiguracaoSistemaNegocio.Ordem = "CSI_CODIGO";
			this.FConfiguracaoSistemaNegocio.PalavraChaveContingencia = null;
			this.FConfiguracaoSistemaNegocio.PalavraChaveWS = null;
			this.FConfiguracaoSistemaNegocio.PortaContingencia = 0;
			this.FConfiguracaoSistemaNegocio.PortaGerenciadorWeb = 0;
			this.FConfiguracaoSistemaNegocio.PortaMitManager = null;
			this.FConfiguracaoSistemaNegocio.PortaTCPServerBalanca = null;
			this.FConfiguracaoSistemaNegocio.PortaWS = 0;
			this.FConfiguracaoSistemaNegocio.RealizaAuditoria = false;
			this.FConfiguracaoSistemaNegocio.SalvarEmLote = false;
			this.FConfiguracaoSistemaNegocio.SincronizacaoGlobalHabilitada = false;
			this.FConfiguracaoSistemaNegocio.StringConexao = null;
			this.FConfiguracaoSistemaNegocio.Tabela = "tbConfiguracaoSistema";
			this.FConfiguracaoSistemaNegocio.TabelaModoSupervisao = "";
			this.FConfiguracaoSistemaNegocio.TabelaRegistrosEmLote = null;
			this.FConfiguracaoSistemaNegocio.TempoAtualizacaoConstante = ((double)(0));
			this.FConfiguracaoSistemaNegocio.TempoTentarReconectar = ((double)(0));
			this.FConfiguracaoSistemaNegocio.TimeOutWS = 0;
			this.FConfiguracaoSistemaNegocio.TipoProtocoloContingencia = Alnolor.MGV6.Comuns.Enums.EnumProtocolo.Sckt;
			this.FConfiguracaoSistemaNegocio.TipoProtocoloWS = Alnolor.MGV6.Comuns.Enums.EnumProtocolo.Sckt;
			this.FConfiguracaoSistemaNegocio.TrabalharDesconectado = true;
			this.FConfiguracaoSistemaNegocio.Transaction = null;
			this.FConfiguracaoSistemaNegocio.UltimaExcecao = null;
			this.FConfiguracaoSistemaNegocio.UnidadeMassa = "kg";
			this.FConfiguracaoSistemaNegocio.UnidadeMonetaria = "R$";
			this.FConfiguracaoSistemaNegocio.UtilizaCfgServidoresCentralizada = false;
			this.FConfiguracaoSistemaNegocio.UtilizaSP = false;
			this.FConfiguracaoSistemaNegocio.ValorCampoSequencial = 0;
			this.FConfiguracaoSistemaNegocio.OnDadoAtualizado += new System.EventHandler(this.FConfiguracaoSistemaNegocio_OnDadoAtualizado);
			this.FConfiguracaoSistemaNegocio.OnErroCadastro += new System.EventHandler(this.FConfiguracaoSistemaNegocio_OnErroCadastro);
			this.FConfiguracaoSistemaNegocio.OnErroConexao += new System.EventHandler(this.FConfiguracaoSistemaNegocio_OnErroConexao);
			// 
			// frCadConfigurarSistema
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(634, 242);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frCadConfigurarSistema";
			this.Tag = "117040";
			this.Text = "Configurar o SistemaXX";
			this.OnFechar += new System.EventHandler(this.frCadConfigurarSistema_OnFechar);
			this.Load += new System.EventHandler(this.frCadConfigurarSistema_Load);
			this.pPrincipal.ResumeLayout(false);
			this.pBotoes.ResumeLayout(false);
			this.pTraducao.ResumeLayout(false);
			this.pSair.ResumeLayout(false);
			this.gbOpcoes.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tbpEstadoOperacao.ResumeLayout(false);
			this.grbEstadoOperacao.ResumeLayout(false);
			this.grbEstadoOperacao.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.GroupBox gbOpcoes;

		private Alnolor.MGV6.Negocio.Persistencia.ConfiguracaoSistemaNegocio FConfiguracaoSistemaNegocio;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tbpEstadoOperacao;
		private System.Windows.Forms.CheckBox chkAtualizacaoConstante;
		private System.Windows.Forms.GroupBox grbEstadoOperacao;
		private System.Windows.Forms.DateTimePicker dtpTempoTentarReconectar;
		private System.Windows.Forms.Label lblTempoAtualizacaoAuto;
		private System.Windows.Forms.Label lblTempoTentarReconectar;
		private System.Windows.Forms.DateTimePicker dtpTempoAtualizacaoAuto;
	}
}
