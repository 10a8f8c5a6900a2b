/*
 * Tests a scale's communication and, for the two MgvWm communication modes, also traces the
 * network route to an IP, showing each result in its own tab. Load sizes the form, covers it with
 * a waiting panel and starts a timer. The timer tick starts a BackgroundWorker whose DoWork runs
 * the communication poll, then the optional trace. Worker-thread code reaches controls only
 * through AtualizaTela and AtualizaStatus, which marshal to the UI thread. processoCancelado is
 * shared by the close button, the trace progress handler, DoWork and the completion handler, and
 * closing is refused while the worker is busy.
 */
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	using Alnolor.Componentes;
	using Alnolor.Componentes.Eventos;
	using Alnolor.MGV7.Comuns;
	using Alnolor.MGV7.Comuns.Enums;
	using Alnolor.MGV7.Comuns.TOs;
	using Alnolor.MGV7.Comuns.Utils;
	using Alnolor.MGV7.Formularios.Base;
	using Alnolor.MGV7.Formularios.Properties;
	using Alnolor.MGV7.Negocio.Persistencia;
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public class frTesteComunicacaoBalanca : frManutencaoEspecifico
	{
		/// <summary>
		/// Set by the close button while the worker runs. It is read by the trace progress handler
		/// to cancel, by DoWork to skip the network test, and by the completion handler to close
		/// the form.
		/// </summary>
		private bool processoCancelado = false;
		/// <summary>
		/// The trace target chosen in Load, also shown in the route and network-success texts.
		/// </summary>
		private string ip;
		private System.ComponentModel.BackgroundWorker bgworker = new System.ComponentModel.BackgroundWorker();

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label lblMsgTesteComunicacao;
		private System.Windows.Forms.PictureBox imgTesteComunicacao;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label lblMsgTesteRede;
		private System.Windows.Forms.PictureBox imgTesteRede;
		private System.Windows.Forms.Panel pnlAguardar;
		private System.Windows.Forms.Label lblAguardar;
		private System.Windows.Forms.Timer tmrInicia;
		private System.Windows.Forms.LinkLabel lblDetalhes;
		private System.Windows.Forms.TextBox txtDetalhes;
		private System.Windows.Forms.Label lblRota;
		private DevExpress.XtraEditors.ProgressBarControl pbProgresso;

		/// <summary>
		/// Must be set before the form loads, since Load reads its EnderecoIP and MeioComunicacao
		/// directly.
		/// </summary>
		public BalancaTO Balanca { get; set; }

		public frTesteComunicacaoBalanca()
		{
			this.InitializeComponent();
		}

		private void frTesteComunicacaoBalanca_Load(object sender, EventArgs e)
		{
			// Under NFSeAlnolor integration the store's IP replaces the scale's. TesteRede applies
			// the same rule, so the label and the trace target agree.
			if (PoliticaSegurancaNegocio.ObtemTipoIntegracao() == TipoCriptografiaEnum.NFSeAlnolor)
				this.ip = InformacoesMGV.LojaLogada.EnderecoIP;
			else
				this.ip = Balanca.EnderecoIP;

			// Only the MgvWm modes run the network test, so only they get the 815-wide form that
			// shows both tab groups. The 456 width leaves only the first group in view.
			if (Balanca.MeioComunicacao == (int)MeioComunicacaoEnum.MgvWm || Balanca.MeioComunicacao == (int)MeioComunicacaoEnum.TelaCaixaMgvWm)
				this.Width = 815;
			else
				this.Width = 456;

			// The panel spans the area left of the button column and hides the result tabs until
			// the worker completes.
			this.pnlAguardar.Width = this.Width - this.pBotoes.Width;
			this.pnlAguardar.Left = 3;
			this.pnlAguardar.Top = 6;
			this.pnlAguardar.Visible = true;
			this.txtDetalhes.Visible = false;

			if (!string.IsNullOrEmpty(this.ip))
				this.lblRota.Text = string.Format(TraducaoAlnolor.TraduzTagCache(18530), this.ip);
			else
				this.lblRota.Text = string.Format(TraducaoAlnolor.TraduzTagCache(2002830, "Não foi possível traçar uma rota para o IP da loja informada.XX"));

			//Posiciona o formulário no centro da tela
			this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
			this.pbProgresso.Left = (this.Width - this.pBotoes.Width - this.pbProgresso.Width) / 2;

			// The bar has 31 steps. DoWork performs one after the communication test, and each
			// trace progress event (trace called with 30) performs another. Completion forces the
			// bar to full whatever the count reached.
			this.pbProgresso.Properties.Maximum = 31;
			this.pbProgresso.Properties.Step = 1;
			this.pbProgresso.Position = 0;
			// The 300 ms timer defers the blocking work until after Load returns, so the form is
			// on screen before testing starts.
			this.tmrInicia.Start();
		}

		private void tmrInicia_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the tick run the work only once.
			this.tmrInicia.Stop();
			Cursor.Current = Cursors.WaitCursor;
			// Detaching before attaching keeps exactly one subscription per handler if the tick
			// ever runs again.
			this.bgworker.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.bgworker_DoWork);
			this.bgworker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgworker_DoWork);
			this.bgworker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgworker_RunWorkerCompleted);
			this.bgworker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgworker_RunWorkerCompleted);
			this.bgworker.RunWorkerAsync();
		}

		private void bgworker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			this.pbProgresso.Position = this.pbProgresso.Properties.Maximum;
			// DoEvents plus a 300 ms pause let the full bar paint before the panel disappears.
			Application.DoEvents();
			System.Threading.Thread.Sleep(300);

			// A close requested during the run was only flagged, because FormClosing refuses while
			// busy. Now that the worker is idle, Close succeeds.
			if (this.processoCancelado)
			{
				this.Close();
				return;
			}

			this.pnlAguardar.Visible = false;
		}

		private delegate void AtualizaTelaDelegate(int etapa, bool testeOK, List<System.Net.IPAddress> lista, Exception erro, TraceRoute tr, string msgErro = "");
		/// <summary>
		/// Stage codes: 1 is the communication result, 2 the network result, 3 the hop list, 4 a
		/// worker exception and 5 the model recheck. From the worker thread it re-invokes itself
		/// synchronously on the UI thread with the same arguments.
		/// </summary>
		private void AtualizaTela(int etapa, bool testeOK, List<System.Net.IPAddress> lista, Exception erro, TraceRoute tr, string msgErro = "")
		{
			if (this.InvokeRequired)
			{
				AtualizaTelaDelegate d = new AtualizaTelaDelegate(this.AtualizaTela);
				this.Invoke(d, new object[] { etapa, testeOK, lista, erro, tr, msgErro });
			}
			else
			{
				switch (etapa)
				{
					case 1:
						if (testeOK)
						{
							this.imgTesteComunicacao.Image = Resources.aplicado;
							this.lblMsgTesteComunicacao.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(118072);
						}
						else
						{
							this.imgTesteComunicacao.Image = Resources.stop;
							// An empty msgErro selects the generic failure text. TestaComunicacao
							// fills it only when the scale is not authorized.
							if (msgErro.Length == 0)
								this.lblMsgTesteComunicacao.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(18127);
							else
								this.lblMsgTesteComunicacao.Text = msgErro;
						}
						break;
					case 2:
						if (testeOK)
						{
							this.imgTesteRede.Image = Resources.aplicado;
							this.lblMsgTesteRede.Text = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(18531), this.ip);
						}
						else
						{
							this.imgTesteRede.Image = Resources.stop;
							this.lblMsgTesteRede.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(18532);
						}
						break;
					case 3:
						txtDetalhes.Clear();
						// Stage 3 needs a non-null tr, while lista may be null.
						if (tr.EnderecoIPInacessivel)
							txtDetalhes.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(18533);
						else if (lista != null)
						{
							foreach (System.Net.IPAddress i in lista)
							{
								string s = i == null ? TraducaoAlnolor.TraduzTagCache(18529) : i.ToString() + " - OK";
								txtDetalhes.Text += Environment.NewLine + s;
							}
							txtDetalhes.Text = txtDetalhes.Text.Trim();
						}
						break;
					case 4:
						this.imgTesteRede.Image = Resources.stop;
						this.lblMsgTesteRede.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(18532);
						// Stage 4 needs a non-null erro.
						this.txtDetalhes.Text = erro.Message;
						break;
					case 5:
						AtualizaVersaoBalanca();
						break;
				}
			}
		}

		/// <summary>
		/// Fetches the model matching the scale's code. If it differs from the stored type, it
		/// saves the new type, reloads Balanca and alerts with the type's name. Errors go to
		/// TrataException and do not change the test result.
		/// </summary>
		private void AtualizaVersaoBalanca()
		{
			using (BalancaNegocio bn = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
			{
				try
				{
					TipoBalancaEnum modelo = bn.ObtemModeloPelaVersao(Convert.ToInt32(this.Balanca.Codigo));
					if (this.Balanca.CodTipoBalanca != (int)modelo)
					{
						if (bn.Localiza(this.Balanca.Codigo))
						{
							bn.CodTipoBalanca = (int)modelo;
							bn.Salva();
							// Reloads so that Balanca carries the saved type used by the lookup
							// below.
							this.Balanca = bn.SelecionaPorCodigo(Convert.ToInt32(this.Balanca.Codigo), false);
							using (TipoBalancaNegocio tb = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
							{
								TipoBalancaTO tbto = tb.SelecionaPorCodigo(this.Balanca.CodTipoBalanca, false, false);
								string msg = TraducaoAlnolor.TraduzTagCache(18523);
								msg = string.Format(msg, tbto.Nome);
								Mensagem.Alerta(this, msg);
							}
						}
					}
				}
				catch (Exception ex)
				{
					TrataException(ex);
				}
			}
		}

		private void bgworker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Ensures that an exception thrown before stage 1 was shown still marks stage 1 as
			// failed before stage 4 runs.
			bool etapa1Exibida = false;
			try
			{
				bool testeOK;
				string msgErro;

				testeOK = TestaComunicacao(out msgErro);

				// Advances the bar by one step for the finished communication test.
				this.AtualizaStatus(null);
				this.AtualizaTela(1, testeOK, null, null, null, msgErro);
				etapa1Exibida = true;

				// A close requested during the communication poll skips the network test.
				if (!this.processoCancelado)
				{
					if (this.Balanca.MeioComunicacao == (int)MeioComunicacaoEnum.MgvWm || this.Balanca.MeioComunicacao == (int)MeioComunicacaoEnum.TelaCaixaMgvWm)
					{
						//Teste de rede com progresso
						testeOK = TesteRede();
						this.AtualizaTela(2, testeOK, null, null, null, "");
					}
				}

				Cursor.Current = Cursors.Default;
			}
			catch (Exception ex)
			{
				if (!etapa1Exibida)
					this.AtualizaTela(1, false, null, null, null, "");
				// Marks the network side as failed and puts the exception message in the details
				// box.
				this.AtualizaTela(4, false, null, ex, null);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns tr.CheckIP. If GetTraceRoute throws, the address is flagged unreachable and
		/// lista stays empty. Stage 3 runs in finally, so the details box is filled either way.
		/// </summary>
		private bool TesteRede()
		{
			TraceRoute tr = new TraceRoute();
			tr.onProgresso += new EventHandler<ProgressoEvento>(this.tr_onProgresso);
			List<System.Net.IPAddress> lista = new List<System.Net.IPAddress>();

			try
			{
				if (PoliticaSegurancaNegocio.ObtemTipoIntegracao() == TipoCriptografiaEnum.NFSeAlnolor)
					lista = tr.GetTraceRoute(InformacoesMGV.LojaLogada.EnderecoIP, 30);
				else
					lista = tr.GetTraceRoute(this.Balanca.EnderecoIP, 30);
			}
			catch (Exception)
			{
				tr.EnderecoIPInacessivel = true;
			}
			finally
			{
				this.AtualizaTela(3, true, lista, null, tr);
			}

			return tr.CheckIP;
		}

		private void tr_onProgresso(object sender, ProgressoEvento e)
		{
			// Copies the close request into the event so the trace can see it and stop.
			e.Cancelado = this.processoCancelado;
			this.AtualizaStatus(e);
		}

		private delegate void AtualizaStatusDelegate(ProgressoEvento e);
		/// <summary>
		/// Each call advances the bar by one Step, and the event argument is not read. It checks
		/// the bar's own thread before marshalling.
		/// </summary>
		private void AtualizaStatus(ProgressoEvento p)
		{
			if (this.pbProgresso.InvokeRequired)
			{
				AtualizaStatusDelegate d = new AtualizaStatusDelegate(this.AtualizaStatus);
				this.pbProgresso.Invoke(d, new object[] { p });
			}
			else
			{
				this.pbProgresso.PerformStep();
				this.pbProgresso.Refresh();
			}
		}

		/// <summary>
		/// Asks for a status record, then polls its state once per second. Returns true only for
		/// ComunicacaoOK on a scale that passes the authorization check, and logs the failure case.
		/// </summary>
		private bool TestaComunicacao(out string msgErro)
		{
			bool testeOk = false;
			msgErro = "";
			int tempoMaxParaVerificarOStatus = 10;

			Cursor.Current = Cursors.WaitCursor;
			using (ConsultaEstadoBalancaNegocio cebn = new ConsultaEstadoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
			{
				int idRegistro;
				cebn.ConsultaDetalhesBalanca(this.Balanca, out idRegistro);
				bool continuaConsultandoStatus = true;
				DateTime horaDoInicioDaConsulta = DateTime.Now;
				EstadoComunicacaoBalancaEnum estadoComunicacaoBalanca = EstadoComunicacaoBalancaEnum.EstadoInvalido;
				do
				{
					// Sleeping before each read gives the first poll one second after the request.
					System.Threading.Thread.Sleep(1000);
					estadoComunicacaoBalanca = cebn.RetornaEstadoDaComunicacaoComABalanca(idRegistro, Convert.ToInt32(this.Balanca.Codigo));
					// Polling continues while the state is a waiting one and at most 10 s have
					// elapsed. A scale that never answers ends after about 11 polls still waiting,
					// which counts as failure.
					continuaConsultandoStatus = (estadoComunicacaoBalanca == EstadoComunicacaoBalancaEnum.AguardandoResposta || estadoComunicacaoBalanca == EstadoComunicacaoBalancaEnum.AguardandoExecucao) && DateTime.Now.Subtract(horaDoInicioDaConsulta).TotalSeconds <= tempoMaxParaVerificarOStatus;
				} while (continuaConsultandoStatus);

				if (estadoComunicacaoBalanca == EstadoComunicacaoBalancaEnum.ComunicacaoOK)
				{
					using (BalancaNegocio bn = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
					{
						// Reloads the scale so the DMP fields checked next are current.
						this.Balanca = bn.SelecionaPorCodigo(Int16.Parse(this.Balanca.Codigo), false);
						if (!BalancaNegocio.VerificaSeBalancaEstaAutorizadaParaComunicar(this.Balanca.PossuiDadosDMP, this.Balanca.InformacoesDMP, InformacoesMGV.LojaLogada.CodigoInt))
						{
							msgErro = string.Format(TraducaoAlnolor.TraduzTagCache(115669), this.Balanca.Codigo);
							testeOk = false;
						}
						else
						{
							testeOk = true;
							// Runs the model recheck on the UI thread, and the worker blocks until
							// it and any alert finish.
							AtualizaTela(5, testeOk, null, null, null);
							LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso11(EventosLogEnumP11.EnderecoIpDaBalancaAlterado, RetornoMsgLogEnum.SemRetorno, LogAlnolorMessageSituacaoEnum.SucessoAoAlterar_IPBalanca, Convert.ToInt32(this.Balanca.Codigo));
						}
					}
				}
				else
					LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso11(EventosLogEnumP11.EnderecoIpDaBalancaAlterado, RetornoMsgLogEnum.SemRetorno, LogAlnolorMessageSituacaoEnum.FalhaAoAlterar_IPBalanca, Convert.ToInt32(this.Balanca.Codigo));
			}

			return testeOk;
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.txtDetalhes.Visible = !this.txtDetalhes.Visible;
		}

		private void btnFechar_Click(object sender, EventArgs e)
		{
			// While busy this only sets the flag, and the completion handler does the closing.
			if (this.bgworker.IsBusy)
				this.processoCancelado = true;
			else
				this.Close();
		}

		private void frTesteComunicacaoBalanca_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Refuses every close while the worker runs, including the title-bar button, which
			// does not set processoCancelado.
			if (this.bgworker.IsBusy)
				e.Cancel = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. pPrincipal, pBotoes, pTraducao, pSair and the buttons come from the
		/// base form. The numeric Tag values sit beside placeholder texts that runtime code
		/// overwrites for the labels it sets.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.lblMsgTesteComunicacao = new System.Windows.Forms.Label();
			this.imgTesteComunicacao = new System.Windows.Forms.PictureBox();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.lblRota = new System.Windows.Forms.Label();
			this.txtDetalhes = new System.Windows.Forms.TextBox();
			this.lblDetalhes = new System.Windows.Forms.LinkLabel();
			this.lblMsgTesteRede = new System.Windows.Forms.Label();
			this.imgTesteRede = new System.Windows.Forms.PictureBox();
			this.pnlAguardar = new System.Windows.Forms.Panel();
			this.pbProgresso = new DevExpress.XtraEditors.ProgressBarControl();
			this.lblAguardar = new System.Windows.Forms.Label();
			this.tmrInicia = new System.Windows.Forms.Timer(this.components);
			this.pPrincipal.SuspendLayout();
			this.pBotoes.SuspendLayout();
			this.pTraducao.SuspendLayout();
			this.pSair.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgTesteComunicacao)).BeginInit();
			this.tabControl2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgTesteRede)).BeginInit();
			this.pnlAguardar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pPrincipal
			// 
			this.pPrincipal.Size = new System.Drawing.Size(798, 250);
			// 
			// pBotoes
			// 
			this.pBotoes.Location = new System.Drawing.Point(712, 0);
			this.pBotoes.Size = new System.Drawing.Size(86, 250);
			// 
			// btnSalvar
			// 
			this.btnSalvar.Visible = false;
			// 
			// btnCancelar
			// 
			this.btnCancelar.Visible = false;
			// 
			// btnFechar
			// 
			this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
			// 
			// pTraducao
			// 
			this.pTraducao.Controls.Add(this.pnlAguardar);
			this.pTraducao.Controls.Add(this.tabControl2);
			this.pTraducao.Controls.Add(this.tabControl1);
			this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pTraducao.Size = new System.Drawing.Size(712, 250);
			// 
			// pSair
			// 
			this.pSair.Location = new System.Drawing.Point(0, 209);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(12, 21);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(337, 204);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.lblMsgTesteComunicacao);
			this.tabPage1.Controls.Add(this.imgTesteComunicacao);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(329, 178);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Tag = "18526";
			this.tabPage1.Text = "Teste de ComunicaçãoXX";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// lblMsgTesteComunicacao
			// 
			this.lblMsgTesteComunicacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMsgTesteComunicacao.ForeColor = System.Drawing.Color.Black;
			this.lblMsgTesteComunicacao.Location = new System.Drawing.Point(69, 30);
			this.lblMsgTesteComunicacao.Name = "lblMsgTesteComunicacao";
			this.lblMsgTesteComunicacao.Size = new System.Drawing.Size(250, 59);
			this.lblMsgTesteComunicacao.TabIndex = 2;
			this.lblMsgTesteComunicacao.Text = "Sucesso na comunicaçãoXX XX XXX X XXX";
			this.lblMsgTesteComunicacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imgTesteComunicacao
			// 
			this.imgTesteComunicacao.Image = Resources.aplicado;
			this.imgTesteComunicacao.Location = new System.Drawing.Point(11, 34);
			this.imgTesteComunicacao.Name = "imgTesteComunicacao";
			this.imgTesteComunicacao.Size = new System.Drawing.Size(52, 51);
			this.imgTesteComunicacao.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.imgTesteComunicacao.TabIndex = 0;
			this.imgTesteComunicacao.TabStop = false;
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage2);
			this.tabControl2.Location = new System.Drawing.Point(369, 21);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(337, 204);
			this.tabControl2.TabIndex = 2;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.lblRota);
			this.tabPage2.Controls.Add(this.txtDetalhes);
			this.tabPage2.Controls.Add(this.lblDetalhes);
			this.tabPage2.Controls.Add(this.lblMsgTesteRede);
			this.tabPage2.Controls.Add(this.imgTesteRede);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(329, 178);
			this.tabPage2.TabIndex = 0;
			this.tabPage2.Tag = "18527";
			this.tabPage2.Text = "Teste de rede (trace route)XX";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// lblRota
			// 
			this.lblRota.AutoSize = true;
			this.lblRota.Location = new System.Drawing.Point(8, 10);
			this.lblRota.Name = "lblRota";
			this.lblRota.Size = new System.Drawing.Size(152, 13);
			this.lblRota.TabIndex = 5;
			this.lblRota.Text = "Rota traçada para o IP: {0} XX";
			// 
			// txtDetalhes
			// 
			this.txtDetalhes.Location = new System.Drawing.Point(11, 93);
			this.txtDetalhes.Multiline = true;
			this.txtDetalhes.Name = "txtDetalhes";
			this.txtDetalhes.ReadOnly = true;
			this.txtDetalhes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDetalhes.Size = new System.Drawing.Size(312, 77);
			this.txtDetalhes.TabIndex = 4;
			// 
			// lblDetalhes
			// 
			this.lblDetalhes.AutoSize = true;
			this.lblDetalhes.Location = new System.Drawing.Point(69, 76);
			this.lblDetalhes.Name = "lblDetalhes";
			this.lblDetalhes.Size = new System.Drawing.Size(65, 13);
			this.lblDetalhes.TabIndex = 3;
			this.lblDetalhes.TabStop = true;
			this.lblDetalhes.Tag = "18528";
			this.lblDetalhes.Text = "Detalhes...X";
			this.lblDetalhes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// lblMsgTesteRede
			// 
			this.lblMsgTesteRede.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMsgTesteRede.ForeColor = System.Drawing.Color.Black;
			this.lblMsgTesteRede.Location = new System.Drawing.Point(69, 34);
			this.lblMsgTesteRede.Name = "lblMsgTesteRede";
			this.lblMsgTesteRede.Size = new System.Drawing.Size(253, 39);
			this.lblMsgTesteRede.TabIndex = 2;
			this.lblMsgTesteRede.Text = "Sucesso na comunicaçãoX\r\nLinha 2\r\nLinha 3";
			this.lblMsgTesteRede.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imgTesteRede
			// 
			this.imgTesteRede.Image = Resources.stop;
			this.imgTesteRede.Location = new System.Drawing.Point(11, 34);
			this.imgTesteRede.Name = "imgTesteRede";
			this.imgTesteRede.Size = new System.Drawing.Size(52, 51);
			this.imgTesteRede.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.imgTesteRede.TabIndex = 0;
			this.imgTesteRede.TabStop = false;
			// 
			// pnlAguardar
			// 
			this.pnlAguardar.Controls.Add(this.pbProgresso);
			this.pnlAguardar.Controls.Add(this.lblAguardar);
			this.pnlAguardar.Location = new System.Drawing.Point(3, 137);
			this.pnlAguardar.Name = "pnlAguardar";
			this.pnlAguardar.Size = new System.Drawing.Size(705, 230);
			this.pnlAguardar.TabIndex = 3;
			// 
			// pbProgresso
			// 
			this.pbProgresso.EditValue = 15;
			this.pbProgresso.Location = new System.Drawing.Point(210, 132);
			this.pbProgresso.Name = "pbProgresso";
			this.pbProgresso.Properties.Maximum = 31;
			this.pbProgresso.Size = new System.Drawing.Size(290, 18);
			this.pbProgresso.TabIndex = 1;
			// 
			// lblAguardar
			// 
			this.lblAguardar.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAguardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAguardar.Location = new System.Drawing.Point(0, 0);
			this.lblAguardar.Name = "lblAguardar";
			this.lblAguardar.Size = new System.Drawing.Size(705, 100);
			this.lblAguardar.TabIndex = 0;
			this.lblAguardar.Tag = "130512";
			this.lblAguardar.Text = "Aguarde...xX";
			this.lblAguardar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// tmrInicia
			// 
			this.tmrInicia.Interval = 300;
			this.tmrInicia.Tick += new System.EventHandler(this.tmrInicia_Tick);
			// 
			// frTesteComunicacaoBalanca
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(798, 250);
			this.Name = "frTesteComunicacaoBalanca";
			this.Tag = "18525";
			this.Text = "Teste de comunicação com a balançaXX";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frTesteComunicacaoBalanca_FormClosing);
			this.Load += new System.EventHandler(this.frTesteComunicacaoBalanca_Load);
			this.pPrincipal.ResumeLayout(false);
			this.pBotoes.ResumeLayout(false);
			this.pTraducao.ResumeLayout(false);
			this.pSair.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgTesteComunicacao)).EndInit();
			this.tabControl2.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgTesteRede)).EndInit();
			this.pnlAguardar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
