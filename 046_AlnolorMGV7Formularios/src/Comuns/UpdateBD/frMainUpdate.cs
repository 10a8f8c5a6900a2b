/*
 * Shows a progress window that applies SQL update scripts to each configured store database, and
 * to the central database when running in central mode, with several stores running at once. On
 * load it picks the stores, reads the script lines and builds one DadosLoja per store, holding
 * that store's BackgroundWorker, script and the UI SynchronizationContext; the grid is bound to
 * that list. A timer tick then may launch InsereBinToBD and runs a polling loop that starts
 * workers up to a cap while pumping UI messages. Each worker skips or runs its script and sends
 * progress back to the UI thread, and each completion lowers the counters that end the loop. If
 * any store failed, a message points to the log folder, and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes;
using Logger = Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.UpdateBD
{
	public class frMainUpdate : Form
	{
		#region Variáveis privadas

		LojaNegocio lojaNegocio = new LojaNegocio();
		private string MainDir = String.Empty;
		/// <summary>
		/// Default texts, replaced by translated ones only when Traducao.XML exists.
		/// </summary>
		private string bancoCentral = "Banco Global";
		private string msgErroUpdt = "Nem todas as lojas foram processadas com êxito. O log com o(s) problema(s) encontrado(s) foi gerado em {0}.";
		/// <summary>
		/// One entry per store in load order; the grid shows it, the dispatch loop starts entries
		/// by index through LastAdded, and progress updates find entries by CodigoInt.
		/// </summary>
		private List<DadosLoja> ListaLojasParaAtualiacao = new List<DadosLoja>();
        /// <summary>
        /// Version found in the store script; when null or empty, no store is skipped for being up
        /// to date.
        /// </summary>
        private string _VersaoScript;
		#endregion
		#region Propriedades públicas

		public Boolean InsereBinarios { get; set; }
		/// <summary>
		/// When true, the version comparison in Processa is bypassed and every script runs.
		/// </summary>
		public Boolean ForcaAtualizacaoMesmoEmLojasAtualizadas { get; set; }
		/// <summary>
		/// When true, LojaParaAtualizar must be set before the form loads, because Load reads its
		/// CodigoInt.
		/// </summary>
		public Boolean AtualizarApenas1Loja { get; set; }

		public LojaTO LojaParaAtualizar { get; set; }
		
		#endregion

		/// <summary>
		/// Construtor.
		/// </summary>
		public frMainUpdate()
		{
			InitializeComponent();
			this.Top = 0;
			// Pins the window to the top and centres it across; a 1920-pixel work area and a
			// 442-pixel form give Left = 739.
			this.Left = (Screen.PrimaryScreen.WorkingArea.Width - Width) / 2;
		}
        #region Eventos 
        private void frMainUpdate_Load(object sender, EventArgs e)
        {
            // Upper-cased once here. The log folder, the store list and the INI file written
            // before InsereBinToBD all build on it. Where names keep their case (Mono on Unix),
            // the upper-cased path is another folder, so it is kept as it is.
            MainDir = Path.DirectorySeparatorChar == '\\' ? Environment.CurrentDirectory.ToUpper() : Environment.CurrentDirectory;

            string arqTraducao = Metodos.CompositeFullPath(MainDir, "Traducao.XML");
            if (File.Exists(arqTraducao))
            {
                Traducao traducao = new Traducao();
                traducao.DataSetTextoIdioma = new DataSet();
                traducao.DataSetTextoIdioma.ReadXml(arqTraducao);

                traducao.Idioma = Funcoes.GetCodigoIdiomaInstalacao(Funcoes.GetLanguageMGV7());
                traducao.RealizaTraducao(this);
                traducao.TraduzDataGridView(dgvProgresso);

                bancoCentral = traducao.PegaTexto("116518", bancoCentral);
                msgErroUpdt = traducao.PegaTexto("116517", msgErroUpdt);
            }
            // The log folder is put into the text, so a translation must keep the {0} placeholder.
            msgErroUpdt = String.Format(msgErroUpdt, ObtemPastaLog());

            // Runs before ModoCentral is read below, in Processa and in tmUpdate_Tick.
            InformacoesMGV.VerificaSeEModoCentral();
            LojaNegocio.ObtemLojasConfiguradas(MainDir);

            List<AbstractTO> listaLojas;
            if (AtualizarApenas1Loja)
            {
                listaLojas = new List<AbstractTO>();
                listaLojas.Add(LojaParaAtualizar);
            }
            else
            {
                listaLojas = lojaNegocio.SelecionaTOs(MainDir);
            }

            string pathScriptBancoCentral = Environment.CurrentDirectory + Path.DirectorySeparatorChar + "Scripts" + Path.DirectorySeparatorChar + "ATUALIZAR_CENTRAL.SQL";
            string pathScriptBancoLoja = Environment.CurrentDirectory + Path.DirectorySeparatorChar + "Scripts" + Path.DirectorySeparatorChar + "ATUALIZAR_LOJA.SQL";

            string[] sqlBancoLoja = null, sqlBancoCentral = null;
            // The store script is read unless the single store to update is the central database
            // (CodigoInt -1).
            if (!AtualizarApenas1Loja || (AtualizarApenas1Loja && LojaParaAtualizar.CodigoInt != -1))
                sqlBancoLoja = File.ReadAllLines(pathScriptBancoLoja);
            
            // Outside central mode the central script stays null.
            if (InformacoesMGV.ModoCentral)
            {
                sqlBancoCentral = File.ReadAllLines(pathScriptBancoCentral);
            }

            _VersaoScript = Funcoes.EncontraVersaoNoScript(pathScriptBancoLoja);
            if (listaLojas != null)
			{
				foreach (LojaTO loja in listaLojas)
				{
					BackgroundWorker worker = new BackgroundWorker();
					worker.DoWork += new DoWorkEventHandler(worker_DoWork);
					worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

					DadosLoja dadosLoja = new DadosLoja();
					// Captured here on the UI thread, so workers can Send progress back to this
					// thread.
					dadosLoja.Contexto = SynchronizationContext.Current;
					dadosLoja.Loja = loja;
					dadosLoja.Worker = worker;
					dadosLoja.PercentualProgresso = 0;
					// CodigoInt -1 marks the central database: it gets no code, the translated
					// central label and the central script.
					if(loja.CodigoInt == -1)
					{
						dadosLoja.LojaCodigo = String.Empty;
						dadosLoja.LojaDescricao = bancoCentral;
						dadosLoja.Sql = sqlBancoCentral;
					}
					else
					{
						dadosLoja.LojaCodigo = loja.Codigo;
						dadosLoja.LojaDescricao = loja.DescricaoTO;
						dadosLoja.Sql = sqlBancoLoja;
					}
					ListaLojasParaAtualiacao.Add(dadosLoja);
				}
			}

			dgvProgresso.AutoGenerateColumns = false;
			dgvProgresso.DataSource = ListaLojasParaAtualiacao;

			// One step for the increment made at the start of tmUpdate_Tick plus one per store
			// that reaches 100; three stores give a maximum of 4.
			progressBarTotal.Maximum = listaLojas.Count + 1;

            int listaLojasLength = listaLojas.Count;
            int progressHeight = progressBarTotal.Height;
			int barSeparator = 3;
            // If the rows and the bar exceed the work area, the form takes its full height;
            // otherwise the client height fits n+1 rows (one for the header) plus the bar plus 3.
            // With 5 stores, 22-pixel rows and a 23-pixel bar: 6*22+23+3 = 158.
            if (((listaLojasLength) * dgvProgresso.RowTemplate.Height) + progressHeight > Screen.PrimaryScreen.WorkingArea.Height)
			{
				this.Height = Screen.PrimaryScreen.WorkingArea.Height;

			}
			else
			{
				int itemsHeight = (listaLojasLength + 1) * dgvProgresso.RowTemplate.Height;
				this.ClientSize = new Size(this.ClientSize.Width, itemsHeight + progressHeight + barSeparator);
			}
            // The work starts from the timer, after Load returns, so the window is already
            // visible.
            tmUpdate.Enabled = true;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			WorkComplete();
		}

		/// <summary>
		/// Runs on the UI thread through RunWorkerCompleted; it frees a parallel slot and counts
		/// down the loop in tmUpdate_Tick.
		/// </summary>
		private void WorkComplete()
		{
			this.ParallelRunning--;
			this.TotalRunning--;
		}

		/// <summary>
		/// Runs on a pool thread; the argument is the DadosLoja given to RunWorkerAsync.
		/// </summary>
		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			DadosLoja param = (DadosLoja)e.Argument;
			Processa(param, param.Sql, param.Contexto);
		}

		/// <summary>
		/// Called on the UI thread through Send. At 100 it also advances the total bar, capped at
		/// its Maximum.
		/// </summary>
		private void AtualizaProgressBar(LojaTO loja, int progresso)
		{
			DadosLoja dadosLoja = this.ListaLojasParaAtualiacao.Find(obj => obj.Loja.CodigoInt == loja.CodigoInt);
			if (dadosLoja!=null)
			{
				dadosLoja.PercentualProgresso = progresso;
				this.dgvProgresso.Refresh();
				if (progresso == 100)
				{
					if (this.progressBarTotal.Value < this.progressBarTotal.Maximum) this.progressBarTotal.Value++;
					this.progressBarTotal.Refresh();
				}
			}
		}

		private string ObtemPastaLog()
		{
			return Path.Combine(this.MainDir, "LOG");
		}

		/// <summary>
		/// Runs on a worker thread and sets dadosLoja.Resultado, which tmUpdate_Tick reads after
		/// all workers finish.
		/// </summary>
		private void Processa(DadosLoja dadosLoja, string[] sql, SynchronizationContext contexto)
		{
			LojaTO loja = dadosLoja.Loja;
			string strConexao = loja.StringConexaoSenhaDesmascarada;
			Boolean atualiza = true;
			// A store whose database version equals the script version is skipped and still
			// counted as a success at 100%.
			if (!ForcaAtualizacaoMesmoEmLojasAtualizadas)
			{
				if (!string.IsNullOrEmpty(_VersaoScript))
				{
					string versaoBanco = Funcoes.VersaoBanco(loja.StringConexaoSenhaDesmascarada);
					if (versaoBanco == _VersaoScript)
						atualiza = false;
				}
			}

			if (atualiza)
			{
				ScriptExec scriptExec = new ScriptExec();
				scriptExec.ConteudoScript = sql;
				scriptExec.ShowProgress = false;
				scriptExec.UtilizaEncodingUTF8 = true;
				scriptExec.onProgresso += new ScriptExec.ProgressoEventHandler(scriptExec_onProgresso);
				scriptExec.StrConexao = strConexao;
				scriptExec.Tag = loja;
				scriptExec.Passo = 50;
				scriptExec.ContextoUI = contexto;
				// The code is padded to four digits: store 7 logs to LOG_ERRO_MAT_LOJA_0007.TXT,
				// and the central database (-1) to LOG_ERRO_MAT_LOJA_-0001.TXT.
				scriptExec.ArquivoLog = Metodos.CompositeFullPath(ObtemPastaLog(), "LOG_ERRO_MAT_LOJA_" + loja.CodigoInt.ToString("0000") + ".TXT");
				dadosLoja.Resultado = scriptExec.Run();
				// In central mode this runs for each store database after its script, whatever the
				// result.
				if (InformacoesMGV.ModoCentral && loja.CodigoInt != -1)
				{
					MetodosBD.ApagaArquivosBinarios(loja.StringConexaoSenhaDesmascarada);
				}
				// On failure the row stays at its last percentage and the total bar does not
				// advance.
				if (dadosLoja.Resultado)
					contexto.Send(delegate { AtualizaProgressBar(loja, 100); }, null);
			}
			else
			{
				dadosLoja.Resultado = true;
				contexto.Send(delegate { AtualizaProgressBar(loja, 100); }, null);
			}
		}
        private static object locker = new object();

		/// <summary>
		/// Throttles updates: only even percentages, and at most one about every second across all
		/// workers, because dataUltimaAtualizacaoPBar is one shared field. The value is copied to a
		/// local because a ref parameter cannot be used inside an anonymous method.
		/// </summary>
		private void scriptExec_onProgresso(object sender, ref int porcentagemAtual)
		{
			if (porcentagemAtual % 2 == 0)
			{
				if (DateTime.Now.Subtract(this.dataUltimaAtualizacaoPBar).TotalSeconds > 1.0)
				{
					this.dataUltimaAtualizacaoPBar = DateTime.Now;
					ScriptExec exec = ((ScriptExec)sender);
					LojaTO loja = exec.Tag as LojaTO;
					int percentual = porcentagemAtual;
					exec.ContextoUI.Send(delegate { AtualizaProgressBar(loja, percentual); }, null);
				}
			}
		}

		private DateTime dataUltimaAtualizacaoPBar = DateTime.MinValue;

		#region Propriedades
		public int TotalRunning
		{
			get
			{
				return this.totalRunning;
			}
			set
			{
				lock (locker)
				{
					this.totalRunning = value;
				}
			}
		}

		public int ParallelRunning
		{
			get
			{
				return this.parallelRunning;
			}
			set
			{
				lock (locker)
				{
					this.parallelRunning = value;
				}
			}
		}

		/// <summary>
		/// Index of the last started entry; -1 means none started yet.
		/// </summary>
		public int LastAdded
		{
			get
			{
				return this.lastAdded;
			}
			set
			{
				lock (locker)
				{
					this.lastAdded = value;
				}
			}
		}

		private int totalRunning;
		private int parallelRunning;
		private int lastAdded;
		#endregion

		private void tmUpdate_Tick(object sender, EventArgs e)
		{
			// Turned off at once so the whole update runs a single time.
			tmUpdate.Enabled = false;

			if (ListaLojasParaAtualiacao.Count > 0)
			{
				// InsereBinToBD is skipped only in central mode when a single store, not the
				// central database, is updated.
				Boolean executarFormularioInsBin = true;
				if (InformacoesMGV.ModoCentral)
				{
					if (AtualizarApenas1Loja)
					{
						if (LojaParaAtualizar.CodigoInt != -1)
						{
							executarFormularioInsBin = false;
						}
					}
				}

				if (executarFormularioInsBin)
				{
					LojaTO central;
					// In central mode the central entry (-1) supplies the connection; otherwise
					// the first entry does.
					if (InformacoesMGV.ModoCentral)
						central = ListaLojasParaAtualiacao.Find(obj => obj.Loja.CodigoInt == -1).Loja;
					else
						central = ListaLojasParaAtualiacao[0].Loja;
					int topFormBinarios = 150;
					// The INI file is written before the external program starts.
					FuncoesFormularios.SalvaCFGBD_INI(central.StringConexaoSenhaDesmascarada, this.MainDir, central.TipoConexao);
					IniciaInsereBinToBD(this.MainDir, central, topFormBinarios);
				}

				this.progressBarTotal.Value++;
				this.progressBarTotal.Refresh();

				this.TotalRunning = this.ListaLojasParaAtualiacao.Count;
				this.LastAdded = -1;
				this.ParallelRunning = 0;
				// Parallel cap: 4 processors give 10; 16 processors give 34, cut to 20.
				int maxParallelRunning = (Environment.ProcessorCount * 2) + 2;
				if (maxParallelRunning > 20) maxParallelRunning = 20;
				// Each pass starts at most one worker. DoEvents lets this UI thread process the
				// RunWorkerCompleted events and the Send calls from workers, which wait until they
				// are handled. The loop ends when every completion has brought TotalRunning to 0.
				while (this.TotalRunning > 0)
				{
					if (ParallelRunning < maxParallelRunning)
					{
						if (this.lastAdded < this.ListaLojasParaAtualiacao.Count - 1)
						{
							this.LastAdded++;
							this.ParallelRunning++;
							DadosLoja dadosLoja = this.ListaLojasParaAtualiacao[this.LastAdded];
							dadosLoja.Worker.RunWorkerAsync(dadosLoja);
						}
					}


					Application.DoEvents();
					Thread.Sleep(500);
				}

				// Any entry with Resultado false shows the message that names the log folder.
				List<DadosLoja> listaErros = this.ListaLojasParaAtualiacao.FindAll(obj => !obj.Resultado);
				if (listaErros.Count > 0)
				{
					MessageBox.Show(msgErroUpdt, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			this.Close();
		}
		
		/// <summary>
		/// Failures to launch are logged and not rethrown, so the database update still goes on.
		/// </summary>
		private static void IniciaInsereBinToBD(string mainDir, LojaTO loja, int topForm)
		{
			try
			{
				Metodos.ExecutaPrograma(mainDir + "\\InsereBinToBD.EXE", "FORMTOP=" + topForm.ToString(), true, true, true, ProcessWindowStyle.Normal, "");

			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, "IniciaInsereBinToBD", MethodBase.GetCurrentMethod().Name);
			}
		}
		#endregion

		#region Designer

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar progressBarTotal;
		private System.Windows.Forms.Timer tmUpdate;
		public System.Windows.Forms.DataGridView dgvProgresso;
		private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn dataGridViewProgressColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn clBalanca;
		private System.Windows.Forms.DataGridViewTextBoxColumn clTentativas;
		/// <summary>
		/// Bound to DadosLoja.PercentualProgresso; the two text columns are bound to LojaCodigo and
		/// LojaDescricao.
		/// </summary>
		private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn clProgresso;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frMainUpdate));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.progressBarTotal = new System.Windows.Forms.ProgressBar();
            this.tmUpdate = new System.Windows.Forms.Timer(this.components);
            this.dgvProgresso = new System.Windows.Forms.DataGridView();
            this.clBalanca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTentativas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clProgresso = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.dataGridViewProgressColumn1 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgresso)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBarTotal
            // 
            this.progressBarTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBarTotal.Location = new System.Drawing.Point(0, 0);
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Size = new System.Drawing.Size(442, 23);
            this.progressBarTotal.TabIndex = 0;
            // 
            // tmUpdate
            // 
            this.tmUpdate.Interval = 500;
            this.tmUpdate.Tick += new System.EventHandler(this.tmUpdate_Tick);
            // 
            // dgvProgresso
            // 
            this.dgvProgresso.AllowUserToAddRows = false;
            this.dgvProgresso.AllowUserToDeleteRows = false;
            this.dgvProgresso.AllowUserToResizeRows = false;
            this.dgvProgresso.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvProgresso.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvProgresso.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvProgresso.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProgresso.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clBalanca,
            this.clTentativas,
            this.clProgresso});
            this.dgvProgresso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProgresso.Location = new System.Drawing.Point(0, 23);
            this.dgvProgresso.MinimumSize = new System.Drawing.Size(200, 22);
            this.dgvProgresso.MultiSelect = false;
            this.dgvProgresso.Name = "dgvProgresso";
            this.dgvProgresso.ReadOnly = true;
            this.dgvProgresso.RowHeadersVisible = false;
            this.dgvProgresso.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvProgresso.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProgresso.Size = new System.Drawing.Size(442, 217);
            this.dgvProgresso.TabIndex = 3;
            // 
            // clBalanca
            // 
            this.clBalanca.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clBalanca.DataPropertyName = "LojaCodigo";
            this.clBalanca.HeaderText = "832";
            this.clBalanca.MinimumWidth = 70;
            this.clBalanca.Name = "clBalanca";
            this.clBalanca.ReadOnly = true;
            this.clBalanca.Width = 70;
            // 
            // clTentativas
            // 
            this.clTentativas.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clTentativas.DataPropertyName = "LojaDescricao";
            this.clTentativas.HeaderText = "115712";
            this.clTentativas.MinimumWidth = 150;
            this.clTentativas.Name = "clTentativas";
            this.clTentativas.ReadOnly = true;
            this.clTentativas.Width = 150;
            // 
            // clProgresso
            // 
            this.clProgresso.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clProgresso.DataPropertyName = "PercentualProgresso";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.clProgresso.DefaultCellStyle = dataGridViewCellStyle1;
            this.clProgresso.HeaderText = "116705";
            this.clProgresso.MinimumWidth = 80;
            this.clProgresso.Name = "clProgresso";
            this.clProgresso.ReadOnly = true;
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewProgressColumn1.DataPropertyName = "perc_progresso";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewProgressColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewProgressColumn1.HeaderText = "ProgressoXX";
            this.dataGridViewProgressColumn1.MinimumWidth = 80;
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            // 
            // frMainUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 240);
            this.ControlBox = false;
            this.Controls.Add(this.dgvProgresso);
            this.Controls.Add(this.progressBarTotal);
            this.Name = "frMainUpdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "118034";
            this.Text = "Aguarde atualização do(s) banco(s) de dados...XX";
            this.Load += new System.EventHandler(this.frMainUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgresso)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }

	/// <summary>
	/// Per-store state shared by the UI thread and one worker: the worker sets Resultado, and the
	/// UI thread sets PercentualProgresso.
	/// </summary>
	internal class DadosLoja
	{
		public LojaTO Loja { get; set; }
		public string LojaDescricao { get; set; }
		public string LojaCodigo { get; set; }
		public SynchronizationContext Contexto { get; set; }
		public string[] Sql { get; set; }
		public BackgroundWorker Worker { get; set; }
		public int PercentualProgresso { get; set; }
		public Boolean Resultado { get; set; }
	}
}
