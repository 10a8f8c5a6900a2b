/*
 * Edits and saves one setting, whether operation states are refreshed constantly, along with a
 * refresh interval and a reconnect interval. On load the form asks the business object in
 * FConfiguracaoSistemaNegocio to load the current configuration. The controls are filled only by
 * its OnDadoAtualizado handler. Saving reads the two HH:mm:ss pickers as seconds, rejects zero
 * intervals, writes the values back to the same object and calls Salva. Exceptions are logged and
 * passed to TrataException.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using static Alnolor.MGV7.Comuns.Utils.InformacoesMGV;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Global
{
	public class frCadConfigurarSistema : frManutencaoEspecifico
	{
		private System.ComponentModel.IContainer components;
		private GroupBox gbOpcoes;
		/// <summary>
		/// Created and given its events in InitializeComponent; load, display and save all share
		/// this one instance.
		/// </summary>
		ConfiguracaoSistemaNegocio FConfiguracaoSistemaNegocio;

		public frCadConfigurarSistema()
		{
			InitializeComponent();
		}

		private void frCadConfigurarSistema_Load(object sender, EventArgs e)
		{
			try
			{
				// Nothing is read back here; the checkbox and pickers change only in
				// FConfiguracaoSistemaNegocio_OnDadoAtualizado.
				FConfiguracaoSistemaNegocio.CarregaConfiguracaoAtual();
			}
			catch (Exception ex)
			{
				Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
				System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

				TrataException(ex);
			}
		}

		private void FConfiguracaoSistemaNegocio_OnDadoAtualizado(object sender, EventArgs e)
		{
			try
			{
				if (FConfiguracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante == SimNaoEnum.Sim)
				{
					chkAtualizacaoConstante.Checked = true;

					// Adding the stored seconds to the picker's date turns them into a time of
					// day, e.g. 90 gives 00:01:30. Only hour, minute and second are read back on
					// save, so a whole day or more would be lost.
					dtpTempoAtualizacaoAuto.Value = dtpTempoAtualizacaoAuto.Value.Date.AddSeconds(FConfiguracaoSistemaNegocio.TempoAtualizacaoConstante);
					dtpTempoTentarReconectar.Value = dtpTempoTentarReconectar.Value.Date.AddSeconds(FConfiguracaoSistemaNegocio.TempoTentarReconectar);
				}
				else
				{
					chkAtualizacaoConstante.Checked = false;
				}

				// When the stored mode is Nao, the pickers keep their previous values and are
				// disabled.
				dtpTempoAtualizacaoAuto.Enabled = chkAtualizacaoConstante.Checked;
				dtpTempoTentarReconectar.Enabled = chkAtualizacaoConstante.Checked;
			}
			catch (Exception ex)
			{
				Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
				System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

				TrataException(ex);
			}
		}

		private void FConfiguracaoSistemaNegocio_OnErroCadastro(object sender, EventArgs e)
		{
			// Error display is delegated to the base form.
			MostraErroCadastro();
		}

		private void FConfiguracaoSistemaNegocio_OnErroConexao(object sender, EventArgs e)
		{
			ErroConexao();
		}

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
		/// Raised by the base form's close control.
		/// </summary>
		private void frCadConfigurarSistema_OnFechar(object sender, EventArgs e)
		{
			this.Close();
		}

		private void MontaConfigurarSistema()
		{
			string frase = string.Empty;
			string titulo = string.Empty;
			try
			{
				FErrorProvider.Clear();
				// Every save sets the price update mode to Tipo_1, whatever was loaded.
				FConfiguracaoSistemaNegocio.ModoAtualizacaoPreco = ModoAtualizacaoPrecoEnum.Tipo_1;

				if (chkAtualizacaoConstante.Checked)
				{
					// A picker showing 00:02:30 gives 2*3600... no, 0*3600 + 2*60 + 30 = 150
					// seconds.
					var tempoAtualizacaoAutoSegundos = dtpTempoAtualizacaoAuto.Value.Hour * 3600 + dtpTempoAtualizacaoAuto.Value.Minute * 60 + dtpTempoAtualizacaoAuto.Value.Second;
					var tempoTentarReconectarSegundos = dtpTempoTentarReconectar.Value.Hour * 3600 + dtpTempoTentarReconectar.Value.Minute * 60 + dtpTempoTentarReconectar.Value.Second;

					bool cancela = false;
					// Both checks run before returning, so both pickers can be flagged in one
					// pass.
					if (tempoAtualizacaoAutoSegundos <= 0)
					{
						FErrorProvider.SetError(dtpTempoAtualizacaoAuto, TraducaoAlnolor.ObtemInstancia().TraduzTag("122018"));
						cancela = true;
					}

					// The designer hides this picker, so its check is skipped unless it is made
					// visible.
					if (dtpTempoTentarReconectar.Visible && tempoTentarReconectarSegundos <= 0)
					{
						FErrorProvider.SetError(dtpTempoTentarReconectar, TraducaoAlnolor.ObtemInstancia().TraduzTag("122018"));
						cancela = true;
					}

					if (cancela)
						return;

					FConfiguracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante = SimNaoEnum.Sim;
					// The same seconds computed above are stored again as double.
					FConfiguracaoSistemaNegocio.TempoAtualizacaoConstante = Convert.ToDouble((dtpTempoAtualizacaoAuto.Value.Hour * 3600) + (dtpTempoAtualizacaoAuto.Value.Minute * 60) + dtpTempoAtualizacaoAuto.Value.Second);
					FConfiguracaoSistemaNegocio.TempoTentarReconectar = Convert.ToDouble((dtpTempoTentarReconectar.Value.Hour * 3600) + (dtpTempoTentarReconectar.Value.Minute * 60) + dtpTempoTentarReconectar.Value.Second);
				}
				else
				{
					// With constant refresh off, both intervals are stored as 0.
					FConfiguracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante = SimNaoEnum.Nao;
					FConfiguracaoSistemaNegocio.TempoAtualizacaoConstante = 0;
					FConfiguracaoSistemaNegocio.TempoTentarReconectar = 0;
				}

				// The confirmation message appears only when Salva returns true.
				if (FConfiguracaoSistemaNegocio.Salva())
				{
                    frase = TraducaoAlnolor.ObtemInstancia().TraduzTag("1183");
                    titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag("1051");

                    Alnolor.MGV7.Formularios.Controles.CustomMessageBox.Custom(this, frase, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

		private void btnSalvar_Click(object sender, EventArgs e)
		{
			MontaConfigurarSistema();
		}

		/// <summary>
		/// Keeps the interval pickers editable only while constant refresh is checked.
		/// </summary>
		private void chkAtualizacaoConstante_CheckedChanged(object sender, EventArgs e)
		{
			this.dtpTempoAtualizacaoAuto.Enabled = this.chkAtualizacaoConstante.Checked;
			this.dtpTempoTentarReconectar.Enabled = this.chkAtualizacaoConstante.Checked;
		}

		/// <summary>
		/// Also wires Load, OnFechar, the save button, the checkbox and the business object's three
		/// events. It sets both pickers to an HH:mm:ss up-down display at midnight, which is 0
		/// seconds.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbOpcoes = new System.Windows.Forms.GroupBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tbpEstadoOperacao = new System.Windows.Forms.TabPage();
			this.grbEstadoOperacao = new System.Windows.Forms.GroupBox();
			this.lblTempoTentarReconectar = new System.Windows.Forms.Label();
			this.lblTempoAtualizacaoAuto = new System.Windows.Forms.Label();
			this.chkAtualizacaoConstante = new System.Windows.Forms.CheckBox();
			this.dtpTempoTentarReconectar = new System.Windows.Forms.DateTimePicker();
			this.dtpTempoAtualizacaoAuto = new System.Windows.Forms.DateTimePicker();
			this.FConfiguracaoSistemaNegocio = new Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoSistemaNegocio();
			this.FErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.pPrincipal.SuspendLayout();
			this.pBotoes.SuspendLayout();
			this.pTraducao.SuspendLayout();
			this.pSair.SuspendLayout();
			this.gbOpcoes.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tbpEstadoOperacao.SuspendLayout();
			this.grbEstadoOperacao.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// pPrincipal
			// 
			this.pPrincipal.Size = new System.Drawing.Size(634, 189);
			// 
			// pBotoes
			// 
			this.pBotoes.Location = new System.Drawing.Point(548, 0);
			this.pBotoes.Size = new System.Drawing.Size(86, 189);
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
			this.pTraducao.Size = new System.Drawing.Size(549, 189);
			// 
			// pSair
			// 
			this.pSair.Location = new System.Drawing.Point(0, 148);
			// 
			// gbOpcoes
			// 
			this.gbOpcoes.Controls.Add(this.tabControl1);
			this.gbOpcoes.Location = new System.Drawing.Point(8, 9);
			this.gbOpcoes.Name = "gbOpcoes";
			this.gbOpcoes.Size = new System.Drawing.Size(534, 175);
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
			this.tabControl1.Size = new System.Drawing.Size(500, 140);
			this.tabControl1.TabIndex = 5;
			// 
			// tbpEstadoOperacao
			// 
			this.tbpEstadoOperacao.Controls.Add(this.grbEstadoOperacao);
			this.tbpEstadoOperacao.Location = new System.Drawing.Point(4, 22);
			this.tbpEstadoOperacao.Name = "tbpEstadoOperacao";
			this.tbpEstadoOperacao.Padding = new System.Windows.Forms.Padding(3);
			this.tbpEstadoOperacao.Size = new System.Drawing.Size(492, 114);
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
			this.grbEstadoOperacao.Location = new System.Drawing.Point(73, 21);
			this.grbEstadoOperacao.Name = "grbEstadoOperacao";
			this.grbEstadoOperacao.Size = new System.Drawing.Size(351, 86);
			this.grbEstadoOperacao.TabIndex = 3;
			this.grbEstadoOperacao.TabStop = false;
			// 
			// lblTempoTentarReconectar
			// 
			this.lblTempoTentarReconectar.AutoSize = true;
			this.lblTempoTentarReconectar.Location = new System.Drawing.Point(151, 43);
			this.lblTempoTentarReconectar.Name = "lblTempoTentarReconectar";
			this.lblTempoTentarReconectar.Size = new System.Drawing.Size(231, 13);
			this.lblTempoTentarReconectar.TabIndex = 4;
			this.lblTempoTentarReconectar.Tag = "118041";
			this.lblTempoTentarReconectar.Text = "Quantidade de tempo para tentar reconectarXX";
			this.lblTempoTentarReconectar.Visible = false;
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
			this.chkAtualizacaoConstante.Location = new System.Drawing.Point(11, 0);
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
			this.dtpTempoTentarReconectar.Location = new System.Drawing.Point(151, 62);
			this.dtpTempoTentarReconectar.Name = "dtpTempoTentarReconectar";
			this.dtpTempoTentarReconectar.ShowUpDown = true;
			this.dtpTempoTentarReconectar.Size = new System.Drawing.Size(67, 20);
			this.dtpTempoTentarReconectar.TabIndex = 2;
			this.dtpTempoTentarReconectar.Value = new System.DateTime(2010, 11, 9, 0, 0, 0, 0);
			this.dtpTempoTentarReconectar.Visible = false;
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
			this.FConfiguracaoSistemaNegocio.DataAquivoLojas = new System.DateTime(0L);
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
			this.FConfiguracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante = Alnolor.MGV7.Comuns.Enums.SimNaoEnum.Nao;
			this.FConfiguracaoSistemaNegocio.ModoAtualizacaoPreco = Alnolor.MGV7.Comuns.Enums.ModoAtualizacaoPrecoEnum.Tipo_1;
			this.FConfiguracaoSistemaNegocio.NomeCampoSequencial = null;
			this.FConfiguracaoSistemaNegocio.NovoRegistro = false;
			this.FConfiguracaoSistemaNegocio.OpcoesDeComunicacaoDefault = null;
			this.FConfiguracaoSistemaNegocio.Ordem = "CSI_CODIGO";
			this.FConfiguracaoSistemaNegocio.PadraoDeInformacaoNutricional = Alnolor.MGV7.Comuns.Enums.EnumPadraoInfoNutricional.RDC_360_2003;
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
			this.FConfiguracaoSistemaNegocio.TempoAtualizacaoConstante = 0;
			this.FConfiguracaoSistemaNegocio.TempoTentarReconectar = 0;
			this.FConfiguracaoSistemaNegocio.TextoLegendaPersonalizadaPesoLiquido = null;
			this.FConfiguracaoSistemaNegocio.TimeOutWS = 0;
			this.FConfiguracaoSistemaNegocio.TipoProtocoloContingencia = Alnolor.MGV7.Comuns.Enums.EnumProtocolo.HTTP;
			this.FConfiguracaoSistemaNegocio.TipoProtocoloWS = Alnolor.MGV7.Comuns.Enums.EnumProtocolo.HTTP;
			this.FConfiguracaoSistemaNegocio.TrabalharDesconectado = true;
			this.FConfiguracaoSistemaNegocio.Transaction = null;
			this.FConfiguracaoSistemaNegocio.UltimaExcecao = null;
			this.FConfiguracaoSistemaNegocio.UnidadeMassa = "kg";
			this.FConfiguracaoSistemaNegocio.UnidadeMonetaria = "R$";
			this.FConfiguracaoSistemaNegocio.UtilizaCfgServidoresCentralizada = false;
			this.FConfiguracaoSistemaNegocio.UtilizaLegendaPersonalisadaPesoLiquido = false;
			this.FConfiguracaoSistemaNegocio.UtilizaSP = false;
			this.FConfiguracaoSistemaNegocio.ValorCampoSequencial = 0;
			this.FConfiguracaoSistemaNegocio.OnDadoAtualizado += new System.EventHandler(this.FConfiguracaoSistemaNegocio_OnDadoAtualizado);
			this.FConfiguracaoSistemaNegocio.OnErroCadastro += new System.EventHandler(this.FConfiguracaoSistemaNegocio_OnErroCadastro);
			this.FConfiguracaoSistemaNegocio.OnErroConexao += new System.EventHandler(this.FConfiguracaoSistemaNegocio_OnErroConexao);
			// 
			// FErrorProvider
			// 
			this.FErrorProvider.ContainerControl = this;
			// 
			// frCadConfigurarSistema
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(634, 189);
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
			((System.ComponentModel.ISupportInitialize)(this.FErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private TabControl tabControl1;
		private TabPage tbpEstadoOperacao;
		private CheckBox chkAtualizacaoConstante;
        private GroupBox grbEstadoOperacao;
        private DateTimePicker dtpTempoTentarReconectar;
        private Label lblTempoAtualizacaoAuto;
        private Label lblTempoTentarReconectar;
        private DateTimePicker dtpTempoAtualizacaoAuto;
		/// <summary>
		/// Marks pickers with invalid intervals; it is cleared at the start of each save.
		/// </summary>
		private ErrorProvider FErrorProvider;
	}
}
