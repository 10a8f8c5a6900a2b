/*
 * Collects diagnostic data for technical support through a wizard form and packs it into one
 * archive. The Previous and Next handlers move through the tab pages. Leaving the message page
 * validates the destination folder. Reaching the processing page checks the database connection
 * and then calls IniciaProcesso. IniciaProcesso fills a temporary folder inside the destination
 * with a system report, the user's message, a database backup, zipped logs and copied
 * configuration files, then zips that folder into SUPORTE.ZIP and deletes it. Every folder helper
 * builds its path from txtLocal when it is called, so txtLocal must be validated and end with a
 * backslash before processing starts.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.ServiceProcess;

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Data.SqlClient;
using DevExpress.XtraEditors;

namespace Alnolor.MGV7.Formularios.Comuns.AssistenteSupTec
{
	/// <summary>
	/// Four-step support wizard: welcome, message and destination folder, processing, thanks. Tab
	/// order is tabPage1, tabPage2, tabPage4, tabPage3, so the processing page is index 2 and the
	/// thanks page is index 3.
	/// </summary>
	public class frAssistenteSupTec : frBase
	{
		#region Constants Members

		/// <summary>
		/// Tag numbers passed to TraduzTag or Mensagem for the finish caption, the Next caption,
		/// the cancel confirmation and the manufacturer link. The shown text is whatever the
		/// translation returns for them.
		/// </summary>
		private const int C_Terminar = 115407;
		private const int C_Proximo = 115392;
		private const int C_MensagemTerminar = 115406;
		private const int C_Link_Alnolor = 115402;
		#endregion

		#region Private Members

		/// <summary>
		/// SelectedIndex of this control is the wizard's only position state, and both navigation
		/// handlers read and change it.
		/// </summary>
		private System.Windows.Forms.TabControl tcMain;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Panel panelHideTabs;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnAnterior;
		private System.Windows.Forms.Button btnProximo;
		private System.Windows.Forms.Button btnCancelar;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Its trimmed text becomes MENSAGEM.TXT in the support archive.
		/// </summary>
		private System.Windows.Forms.TextBox txtMensagem;
		private System.Windows.Forms.Label lblAvisomensagem;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.LinkLabel linkEmail;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TabPage tabPage4;
		private Label label10;
		private Label label9;
		private LinkLabel lblPasta;
		private Label label11;
		/// <summary>
		/// IniciaProcesso sets Maximum and resets Position before the first step. StepProgressBar
		/// and BackupDelegate advance it.
		/// </summary>
		private ProgressBarControl progressBar1;
		private GroupBox grpLocal;
		private Button btnSelecionaPasta;
		private FolderBrowserDialog folderBrowserDialog1;
		/// <summary>
		/// Starts with the default support path. GetDiretorioZipFinal reads it live, so any edit
		/// here changes every derived path.
		/// </summary>
		private TextBox txtLocal;
		/// <summary>
		/// Checked by default in the designer. When it is checked, the import history folder is
		/// zipped into ARQ_HIST.ZIP.
		/// </summary>
		private CheckBox ckAnexarArquivos;
		/// <summary>
		/// Its Checked value is passed as the last argument of the backup call in FazBackupBD.
		/// </summary>
		private CheckBox ckExportaApenasGlobal;

		/// <summary>
		/// InitializeComponent never assigns this container, so Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors

		public frAssistenteSupTec()
		{
			// The controls must exist before the panel is positioned and txtLocal is filled.
			InitializeComponent();
			// The panel covers the tab headers so the pages can only be changed through the
			// Previous and Next buttons.
			panelHideTabs.Top = tcMain.Top - 2;
			panelHideTabs.Width = tcMain.Width + 4;
			panelHideTabs.Left = tcMain.Left - 2;
			txtLocal.Text = CaminhoDefaultSuporte();
			// Runs once after construction. Captions that code sets later, such as
			// btnProximo.Text, are translated separately through TraduzTag.
			TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

            // The option only applies in central mode. Elsewhere it stays hidden and unchecked, so
            // the backup always gets false.
            ckExportaApenasGlobal.Checked = false;
            if (InformacoesMGV.ModoCentral)
                ckExportaApenasGlobal.Visible = true;
            else
                ckExportaApenasGlobal.Visible = false; 
		}
		#endregion

		#region Private Members

		/// <summary>
		/// btnProximo_Click compares txtLocal against this value to decide whether a missing folder
		/// may be created.
		/// </summary>
		private string CaminhoDefaultSuporte()
		{
			// Uses only the drive root of the common data area. For example, "C:\Data\MGV" gives
			// "C:\SUPORTE_MGV6\".
			return Path.GetPathRoot(InfoProduto.AreaSalvacaoDadosComum()) + "SUPORTE_MGV6\\";
		}
		/// <summary>
		/// Moves back one page without any validation. On the first page the guard makes the click
		/// do nothing.
		/// </summary>
		private void btnAnterior_Click(object sender, EventArgs e)
		{
			if (tcMain.SelectedIndex > 0)
			{
				tcMain.SelectedIndex = tcMain.SelectedIndex - 1;
				// Previous stays disabled on the first page.
				btnAnterior.Enabled = tcMain.SelectedIndex > 0;
				btnProximo.Enabled = true;
				// Restores the Next caption through TraduzTag each time the wizard steps back.
				btnProximo.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(C_Proximo);
			}
		}

		/// <summary>
		/// The Next button is the only way forward through the pages. It validates the folder on
		/// the message page, advances one page, and on the processing page runs the whole
		/// collection.
		/// </summary>
		private void btnProximo_Click(object sender, EventArgs e)
		{
			TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
			if (tcMain.SelectedIndex < tcMain.TabCount)
			{
				// The folder is only validated when leaving the message page. An existing folder
				// is rewritten as its UNC path. A missing folder is created only when it matches
				// the default path (trimmed, case-insensitive); any other missing path is
				// rejected.
				if(tcMain.SelectedTab == tabPage2)
				{
					if (Directory.Exists(txtLocal.Text))
					{
						txtLocal.Text = Metodos.GetUNCPath(txtLocal.Text);
					}
					else
					{
						// With the default "C:\SUPORTE_MGV6\", the typed text " c:\suporte_mgv6\ "
						// matches after Trim and ToUpper. "C:\SUPORTE_MGV6" without the final
						// backslash does not match and is rejected.
						if (txtLocal.Text.Trim().ToUpper().Equals(CaminhoDefaultSuporte().ToUpper()))
						{
							try
							{
								// Creates the default path itself rather than the typed text, so
								// surrounding spaces in txtLocal never reach the file system.
								Directory.CreateDirectory(CaminhoDefaultSuporte());
							}
							catch
							{
								// The page index is unchanged, so the wizard stays on the message
								// page with Cancel available.
								Mensagem.Erro(this, TraducaoAlnolor.ObtemInstancia().TraduzTag(115668));
								btnCancelar.Enabled = true;
								return;
							}
						}
						else
						{
							// The index is left as it is so the user can correct txtLocal and
							// press Next again.
							Mensagem.Erro(this, 1516);
							return;
						}
					}
				}

				// Later paths are built by plain concatenation (for example zip folder +
				// "SUPORTE.ZIP"), so the folder must end with a backslash.
				if (!txtLocal.Text.EndsWith("\\"))
					txtLocal.Text += "\\";

				tcMain.SelectedIndex = tcMain.SelectedIndex + 1;

				// Reaching the processing page runs the whole collection synchronously on the UI
				// thread.
				if (tcMain.SelectedIndex == tcMain.TabCount - 1)
				{
					// Stepping onto the last page through this branch closes the form instead of
					// showing that page.
					Close();
				}
				else if (tcMain.SelectedIndex == tcMain.TabCount - 2)
				{
					// All three buttons are disabled so the long run cannot be started again or
					// cancelled halfway through while DoEvents pumps messages.
					btnProximo.Enabled = false;
					btnAnterior.Enabled = false;
					btnCancelar.Enabled = false;
					// Lets the disabled buttons and the processing page repaint before the long
					// blocking work starts.
					Application.DoEvents();

					string stringConexao;
					if (InformacoesMGV.ModoCentral)
						stringConexao = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
					else
						stringConexao = InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada;
					// The connection is checked before any file is touched. On failure the wizard
					// closes.
					if (!Validador.ValidaConexao(true, stringConexao))
					{
						ErroConexao();
						Close();
						return;
					}


					try
					{
						// On failure IniciaProcesso has already reported the error, and the wizard
						// stays on the processing page with only Cancel enabled.
						if(IniciaProcesso())
						{
							// Setting the index here shows the thanks page directly, without going
							// through the branch above that closes the form.
							tcMain.SelectedIndex = tcMain.SelectedIndex+1;
							// The Next button now serves as the finish button on the thanks page.
							btnProximo.Text = traducao.TraduzTag(C_Terminar);
							btnProximo.Enabled = true;
						}
					}
					catch (Exception ex)
					{
						// IniciaProcesso catches exceptions from its own body, so only errors
						// thrown from its catch or finally blocks reach this handler. The user
						// still gets Cancel back.
						LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
						Mensagem.Erro(this, ex.Message);
						btnCancelar.Enabled = true;
						return;
					}
				}
				else
				{
					// On ordinary pages Previous becomes available and the caption returns to
					// Next.
					btnAnterior.Enabled = true;
					btnProximo.Text = traducao.TraduzTag(C_Proximo);
				}
			}
		}

		private string GetDiretorioSuporteTemp()
		{
			// The temporary folder sits inside the chosen folder, for example
			// "D:\SUPORTE_MGV6\\TEMP_FILES\". The doubled separator is accepted by Windows. The
			// final zip goes in the parent folder, so it is never inside the folder being zipped.
			string diretorio =  GetDiretorioZipFinal() + "\\TEMP_FILES\\";
			return diretorio;
		}

		/// <summary>
		/// The folder is created on demand on each call. It lies inside the temporary folder, so
		/// the recursive Directory.Delete at the end of IniciaProcesso removes it too.
		/// </summary>
		private string GetDiretorioBackupBD()
		{
			string diretorio = GetDiretorioSuporteTemp() + "\\BackupBD\\";
			if (!Directory.Exists(diretorio)) Directory.CreateDirectory(diretorio);

			return GetDiretorioSuporteTemp() + "\\BackupBD\\";
		}

		/// <summary>
		/// Returns the raw textbox text. Callers concatenate file names to it and rely on
		/// btnProximo_Click having appended the final backslash.
		/// </summary>
		private string GetDiretorioZipFinal()
		{
			return txtLocal.Text;
		}

		/// <summary>
		/// Unlike GetDiretorioArqHist there is no trailing separator. This path is only checked,
		/// listed and handed to ZipFiles whole, never concatenated.
		/// </summary>
		private string GetDiretorioLog()
		{
			return Funcoes.GetAppPath() + "Log";
		}

		private string GetDiretorioArqHist()
		{
			return Funcoes.GetAppPath() + "ARQHIST\\";
		}


		/// <summary>
		/// Steps are recorded in sbLog. If any step throws, the log is shown to the user and false
		/// is returned.
		/// </summary>
		private bool IniciaProcesso()
		{
			StringBuilder sbLog = new StringBuilder();
			try
			{
				// The wait cursor is set inside the try, so the finally block always restores it.
				Cursor = Cursors.WaitCursor;
				// Six fixed steps plus one per store. For example, 3 stores give Maximum 9. Backup
				// callbacks also advance the bar.
				progressBar1.Properties.Maximum = 6 + (LojaNegocio.RetornaListaLojas("").Count);
				progressBar1.Properties.Step = 1;
				progressBar1.Position = 0;

				try
				{
					// Failures reaching the service are only logged and do not stop the
					// collection.
					using (ServiceController controller = new ServiceController("srvControle"))
					{
						// ServiceController.ExecuteCommand only sends custom control codes from
						// 128 to 256, and 201 falls in that range. The call is made before any
						// file is collected.
						controller.ExecuteCommand(201);
					}
				}
				catch (Exception e)
				{
					LoggerApp.GeraLog("Erro ao acessar serviço do controle: Erro: " + e.Message,
									   CategoriaLogAplicacao.Erro, false, true);
				}

				// Removes the archive left by a previous run before building a new one.
				var caminhoZipFinal = Metodos.CompositeFullPath(GetDiretorioZipFinal(), "SUPORTE.ZIP");
				if(File.Exists(caminhoZipFinal))
				{
                    sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115646) + " " + caminhoZipFinal);
					File.Delete(caminhoZipFinal);
				}

				//Apaga e cria de-novo a pasta Suporte
				if (!Directory.Exists(GetDiretorioSuporteTemp()))
				{
                    sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115647) + " " + GetDiretorioSuporteTemp());
					Directory.CreateDirectory(GetDiretorioSuporteTemp());
				}
				else
				{
                    sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115648) + " " + GetDiretorioSuporteTemp());
					// Only files directly in the temporary folder are removed; subfolders such as
					// BackupBD are kept. Clearing these files is what lets the File.Copy calls
					// below run without overwrite.
					foreach (var file in Directory.GetFiles(GetDiretorioSuporteTemp()))
					{
						File.Delete(file);
					}
				}
                sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115649));
				// SysInfo and GuardaMensagem write SYS.DAT and MENSAGEM.TXT straight into the
				// temporary folder, which exists by this point.
				SysInfo();
				GuardaMensagem();

				StepProgressBar();

                sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115650));
                // The backup lands in TEMP_FILES\BackupBD, so it is included when the temporary
                // folder is zipped.
                FazBackupBD();

				// Logs are zipped only when the folder has files at its top level. Import history,
				// below, is zipped only when it has subfolders.
				if (Directory.Exists(GetDiretorioLog()) && (Directory.GetFiles(GetDiretorioLog()).Length > 0))
				{
                    sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115651));
                    // LOG.ZIP is built inside the temporary folder with an empty password string
                    // and ends up nested in SUPORTE.ZIP.
                    ZipUtil.ZipFiles(GetDiretorioLog(), GetDiretorioSuporteTemp() + "LOG.ZIP", string.Empty, true, Alnolor.Componentes.Enum.CompactacaoEnum.ZipNormal, false);
				}

				StepProgressBar();

				if (ckAnexarArquivos.Checked)
				{
					if (Directory.Exists(GetDiretorioArqHist()) && (Directory.GetDirectories(GetDiretorioArqHist()).Length > 0))
					{
                        sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115652));
						ZipUtil.ZipFiles(GetDiretorioArqHist(), GetDiretorioSuporteTemp() + "ARQ_HIST.ZIP", string.Empty, true, Alnolor.Componentes.Enum.CompactacaoEnum.ZipNormal, false);
					}
				}

				StepProgressBar();

				if (File.Exists(Funcoes.GetAppPath() + Logger.ArquivoLog))
				{
                    sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115653));
					File.Copy(Funcoes.GetAppPath() + Logger.ArquivoLog, GetDiretorioSuporteTemp() + Logger.ArquivoLog);
				}

				StepProgressBar();

				if (File.Exists(Metodos.CompositeFullPath(Funcoes.GetAppPath(), "ConfiguracaoContingencia.xml")))
				{
                    sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115654));
					// CompositeFullPath joins the folder and file name here, unlike the plain
					// concatenation used for the log file copy above.
					File.Copy(Metodos.CompositeFullPath(Funcoes.GetAppPath(), "ConfiguracaoContingencia.xml"),
									Metodos.CompositeFullPath(GetDiretorioSuporteTemp(), "ConfiguracaoContingencia.xml"));
				}

				if (File.Exists(Metodos.CompositeFullPath(Funcoes.GetAppPath(), "Mgv6Def.ini")))
				{
                    sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115654));
					File.Copy(Metodos.CompositeFullPath(Funcoes.GetAppPath(), "Mgv6Def.ini"),
									Metodos.CompositeFullPath(GetDiretorioSuporteTemp(), "Mgv6Def.ini"));
				}

				StepProgressBar();

				if (File.Exists(Metodos.CompositeFullPath(Funcoes.GetAppPath(), "CFGTELA.CFG")))
				{
                    sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115655));
					File.Copy(Metodos.CompositeFullPath(Funcoes.GetAppPath(), "CFGTELA.CFG"),
									Metodos.CompositeFullPath(GetDiretorioSuporteTemp(), "CFGTELA.CFG"));
				}

				StepProgressBar();

				sbLog.AppendLine(string.Format(TraducaoAlnolor.TraduzTagCache(115656), GetDiretorioSuporteTemp(), GetDiretorioZipFinal()));
				// The archive is password-protected. Any file that could not be added aborts the
				// run through the catch below, which leaves the temporary folder in place.
				var errorzip = ZipUtil.ZipFiles(GetDiretorioSuporteTemp(), GetDiretorioZipFinal() + "SUPORTE.ZIP", "ZIP_PASSWORD_PLACEHOLDER", true, Alnolor.Componentes.Enum.CompactacaoEnum.ZipNormal, false);
				// ZipFiles returns the files it could not add, so an empty list means the archive
				// is complete.
				if (errorzip.Count > 0)
				{
					LoggerApp.GeraLog("Arquivos com problema no suporte: " + String.Join(Environment.NewLine, errorzip), CategoriaLogAplicacao.Depuracao, InformacoesMGV.ModoCentral, true);
					throw new Exception("O arquivo de suporte pode ter sido gerado incorretamente. Alguns arquivos não foram adicionados ao suporte: " + String.Join(Environment.NewLine, errorzip));
				}

				// The archive is already complete, so a failure to clean up is ignored.
				try
				{
					Directory.Delete(GetDiretorioSuporteTemp(), true);
				}
				catch { }

				StepProgressBar();


				sbLog.AppendLine(TraducaoAlnolor.TraduzTagCache(115372));
				// Abre o diretório onde é gerado os arquivos
				Process.Start("Explorer", GetDiretorioZipFinal());
				// The thanks page shows the folder the archive was written to, and
				// lblPasta_LinkClicked opens this same text.
				lblPasta.Text = GetDiretorioZipFinal();

				return true;
			}
			catch (Exception ex)
			{
				// Failure path: the exception is logged and appended to the trace, and the trace
				// is shown modally. Afterwards Cancel is the only enabled button, because
				// btnProximo_Click disabled the others.
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				sbLog.AppendLine("Erro: " + ex.Message);
				btnCancelar.Enabled = true;
				Mensagem.Erro(this, 115543);
				frDetalhesArquivoLog arquivoLog = new frDetalhesArquivoLog(sbLog);
				arquivoLog.ShowDialog(this);
				return false;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void FazBackupBD()
		{
			// When the global-only option is checked, the backup is restricted accordingly. Each
			// database reported calls BackupDelegate, which advances the progress bar.
			using (var negocio = new CfgBackupNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
			{
				negocio.EfetuaBackupLojasParaSuporte(GetDiretorioBackupBD(), BackupDelegate, ckExportaApenasGlobal.Checked);
			}
		}

		/// <summary>
		/// The parameters follow the backup callback's shape. The database name and counters are
		/// ignored, and each call takes exactly one progress step.
		/// </summary>
		private void BackupDelegate(string banco, int bancoAtual, int totalBancos)
		{
			StepProgressBar();
		}

		private void StepProgressBar()
		{
			progressBar1.PerformStep();
			// Explicit refreshes are needed because the UI thread stays busy and would not repaint
			// between steps on its own.
			progressBar1.Refresh();
			Refresh();
			// Each step blocks the UI thread for 100 ms so the progress is visible. The seven
			// fixed calls alone add about 0.7 s.
			Thread.Sleep(100);
		}

        /// <summary>
        /// Writes SYS.DAT, a plain-text report of program, machine and per-store database details,
        /// into the temporary folder. File.WriteAllText replaces any SYS.DAT left from before.
        /// </summary>
        private void SysInfo()
        {
            string caminho = GetDiretorioSuporteTemp();

            FileInfo mgvFinfo = new FileInfo(Metodos.CompositeFullPath(Funcoes.GetAppPath(), ConstantesComuns.STR_NOME_ARQUIVO));
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("Gerado em " + DateTime.Now);
            builder.AppendLine("Versão do Programa: " + Application.ProductVersion);
            if (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja)
                builder.AppendLine("Versão: Global");
            else
                builder.AppendLine("Versão: Loja");
            builder.AppendLine("Data da versão: " + "04/04/2022");
            builder.AppendLine("Processador: " + Funcoes.GetProcessorID());
            builder.AppendLine("Sistema Operacional: " + Funcoes.GetWindowsVersion());
            builder.AppendLine("Tipo de sistema operacional:  " + Metodos.ObtemVersaoSO().ToString());
            builder.AppendLine("Informações sobre a memória: ");
            builder.AppendLine(Funcoes.GetMemoryInfo());
            builder.AppendLine("Computador: " + Environment.MachineName);
            builder.AppendLine("Ip´s: " + String.Join(" , ", Metodos.RetornaIPv4()));
            builder.AppendLine("\nBancos de dados: ");

            // num is shared across the loop. It is replaced only for stores that pass the
            // CodigoInt check, and it is printed only when the lookup returns non-null.
            NumeroBcoEtqNegocio numEtqNeg = new NumeroBcoEtqNegocio();
            NumeroBcoEtqTO num = new NumeroBcoEtqTO();

            foreach (LojaTO loja in LojaNegocio.RetornaListaLojas(""))
            {
                // Only the database name, server and integrated-security flag are written to
                // SYS.DAT. The rest of the connection string is not written.
                SqlConnectionStringBuilder sqlconn = new SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);
                builder.AppendLine("\t Loja: " + loja.Codigo + "  -  " + loja.Nome);
                builder.AppendLine("\t Banco: " + sqlconn.InitialCatalog);
                builder.AppendLine("\t Servidor de Banco: " + sqlconn.DataSource);
                builder.AppendLine("\t Integrated security " + sqlconn.IntegratedSecurity);
                // The label database version is read only for stores with CodigoInt above -1. A
                // null result leaves those two lines out.
                if (loja.CodigoInt > -1)
                {
                    num = numEtqNeg.ObtemVersaoAtualBanco(loja.StringConexaoSenhaDesmascarada);
                    if (num != null)
                    {
                        // The version is zero-padded to four digits, so 27 prints as "0027".
                        // PadLeft never truncates, so a five-digit value prints unchanged.
                        builder.AppendLine(string.Format("\t Versão Banco de Etiquetas: {0}", num.Versao.ToString().PadLeft(4, '0')));
                        builder.AppendLine(string.Format("\t Data Atualização Banco de Etiquetas: {0}", num.DataAtualizacao.ToString()));
                    }
                }
                builder.AppendLine("\t ----------------------------------------------------------");
            }
            File.WriteAllText(Metodos.CompositeFullPath(caminho, "SYS.DAT"), builder.ToString());
        }

        private void GuardaMensagem()
        {
            string caminho = GetDiretorioSuporteTemp();

            // The trimmed message is always written, so an empty message still produces an empty
            // MENSAGEM.TXT.
            File.WriteAllText(Metodos.CompositeFullPath(caminho, "MENSAGEM.TXT"), this.txtMensagem.Text.Trim());
        }

        /// <summary>
        /// Opens whatever TraduzTag returns for C_Link_Alnolor through the shell. Any launch error
        /// is silently ignored.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            string site = traducao.TraduzTag(C_Link_Alnolor);
            try
            {
                Process.Start(site);
            }
            catch { }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            // The address comes from translating the link's Tag, not from its displayed text.
            string email = traducao.TraduzTag(linkEmail.Tag.ToString());
            try
            {
                // The mailto prefix hands the address to the default mail handler. Launch errors
                // are swallowed, as with the site link.
                Process.Start("Mailto:" + email);
            }
            catch { }
        }

        /// <summary>
        /// The form closes only when the user answers Yes to the confirmation. Any other answer
        /// leaves the wizard where it was.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (Mensagem.Confirmacao(this, C_MensagemTerminar) == DialogResult.Yes)
                Close();
        }

        private void lblPasta_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process p = new Process();
            // Opens the folder path through the shell.
            p.StartInfo.FileName = lblPasta.Text;
            p.Start();
        }

        private void btnSelecionaPasta_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current text. On cancel txtLocal is left as it is, and a
            // chosen path gets its trailing backslash only when Next is clicked.
            folderBrowserDialog1.SelectedPath = txtLocal.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtLocal.Text = folderBrowserDialog1.SelectedPath;
            }
        }
        #endregion



        #region Componentes
        /// <summary>
        /// Standard designer disposal: base.Dispose always runs, whether or not components is set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of pages added to tcMain sets their indexes. Each control's
        /// Tag holds a tag number, which linkLabel2_LinkClicked reads back from linkEmail.Tag.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frAssistenteSupTec));
            tcMain = new TabControl();
            tabPage1 = new TabPage();
            label2 = new Label();
            label1 = new Label();
            tabPage2 = new TabPage();
            ckExportaApenasGlobal = new CheckBox();
            ckAnexarArquivos = new CheckBox();
            grpLocal = new GroupBox();
            txtLocal = new TextBox();
            btnSelecionaPasta = new Button();
            lblAvisomensagem = new Label();
            txtMensagem = new TextBox();
            label5 = new Label();
            tabPage4 = new TabPage();
            progressBar1 = new ProgressBarControl();
            label10 = new Label();
            label9 = new Label();
            tabPage3 = new TabPage();
            lblPasta = new LinkLabel();
            label11 = new Label();
            linkEmail = new LinkLabel();
            label8 = new Label();
            label7 = new Label();
            linkLabel1 = new LinkLabel();
            label6 = new Label();
            label3 = new Label();
            label4 = new Label();
            panelHideTabs = new Panel();
            btnAnterior = new Button();
            btnProximo = new Button();
            btnCancelar = new Button();
            groupBox1 = new GroupBox();
            folderBrowserDialog1 = new FolderBrowserDialog();
            tcMain.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            grpLocal.SuspendLayout();
            tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(progressBar1.Properties)).BeginInit();
            tabPage3.SuspendLayout();
            SuspendLayout();
            // 
            // tcMain
            // 
            tcMain.Appearance = TabAppearance.FlatButtons;
            tcMain.Controls.Add(tabPage1);
            tcMain.Controls.Add(tabPage2);
            tcMain.Controls.Add(tabPage4);
            tcMain.Controls.Add(tabPage3);
            tcMain.HotTrack = true;
            tcMain.Location = new Point(12, 12);
            tcMain.Name = "tcMain";
            tcMain.SelectedIndex = 0;
            tcMain.Size = new Size(475, 292);
            tcMain.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(label2);
            tabPage1.Controls.Add(label1);
            tabPage1.Location = new Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(467, 263);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Bem vindo";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new Point(9, 77);
            label2.Name = "label2";
            label2.Size = new Size(452, 153);
            label2.TabIndex = 1;
            label2.Tag = "115395";
            label2.Text = resources.GetString("label2.Text");
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(6, 6);
            label1.Name = "label1";
            label1.Size = new Size(221, 31);
            label1.TabIndex = 0;
            label1.Tag = "115394";
            label1.Text = "Bem-Vindo!!!XX";
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(ckExportaApenasGlobal);
            tabPage2.Controls.Add(ckAnexarArquivos);
            tabPage2.Controls.Add(grpLocal);
            tabPage2.Controls.Add(lblAvisomensagem);
            tabPage2.Controls.Add(txtMensagem);
            tabPage2.Controls.Add(label5);
            tabPage2.Location = new Point(4, 25);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(467, 263);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Mensagem";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // ckExportaApenasGlobal
            // 
            ckExportaApenasGlobal.AutoSize = true;
            ckExportaApenasGlobal.Location = new System.Drawing.Point(15, 177);
            ckExportaApenasGlobal.Name = "ckExportaApenasGlobal";
            ckExportaApenasGlobal.Size = new System.Drawing.Size(248, 17);
            ckExportaApenasGlobal.TabIndex = 7;
            ckExportaApenasGlobal.Tag = "115748";
            ckExportaApenasGlobal.Text = "Exportar apenas banco de dados do Global XX";
            ckExportaApenasGlobal.UseVisualStyleBackColor = true;
            // 
            // ckAnexarArquivos
            // 
            ckAnexarArquivos.AutoSize = true;
            ckAnexarArquivos.Checked = true;
            ckAnexarArquivos.CheckState = System.Windows.Forms.CheckState.Checked;
            ckAnexarArquivos.Location = new System.Drawing.Point(15, 159);
            ckAnexarArquivos.Name = "ckAnexarArquivos";
            ckAnexarArquivos.Size = new System.Drawing.Size(242, 17);
            ckAnexarArquivos.TabIndex = 6;
            ckAnexarArquivos.Tag = "115657";
            ckAnexarArquivos.Text = "Anexar histórico de importações de arquivo xx";
            ckAnexarArquivos.UseVisualStyleBackColor = true;
            // 
            // grpLocal
            // 
            grpLocal.Controls.Add(txtLocal);
            grpLocal.Controls.Add(btnSelecionaPasta);
            grpLocal.Location = new Point(12, 200);
            grpLocal.Name = "grpLocal";
            grpLocal.Size = new Size(441, 57);
            grpLocal.TabIndex = 5;
            grpLocal.TabStop = false;
            grpLocal.Tag = "115645";
            grpLocal.Text = "Local onde o arquivo de suporte será salvo:XX";
            // 
            // txtLocal
            // 
            txtLocal.Location = new Point(151, 29);
            txtLocal.Name = "txtLocal";
            txtLocal.Size = new Size(284, 20);
            txtLocal.TabIndex = 1;
            // 
            // btnSelecionaPasta
            // 
            btnSelecionaPasta.Image = Properties.Resources.folder;
            btnSelecionaPasta.Location = new Point(8, 26);
            btnSelecionaPasta.Name = "btnSelecionaPasta";
            btnSelecionaPasta.Size = new Size(137, 25);
            btnSelecionaPasta.TabIndex = 0;
            btnSelecionaPasta.Tag = "115228";
            btnSelecionaPasta.Text = "Selecionar PastaXX";
            btnSelecionaPasta.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSelecionaPasta.UseVisualStyleBackColor = true;
            btnSelecionaPasta.Click += btnSelecionaPasta_Click;
            // 
            // lblAvisomensagem
            // 
            lblAvisomensagem.AutoSize = true;
            lblAvisomensagem.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblAvisomensagem.Location = new Point(12, 43);
            lblAvisomensagem.Name = "lblAvisomensagem";
            lblAvisomensagem.Size = new Size(377, 18);
            lblAvisomensagem.TabIndex = 3;
            lblAvisomensagem.Tag = "115397";
            lblAvisomensagem.Text = "Deixe aqui a sua mensagem para o Suporte Técnico:XX";
            // 
            // txtMensagem
            // 
            txtMensagem.Location = new Point(12, 65);
            txtMensagem.Multiline = true;
            txtMensagem.Name = "txtMensagem";
            txtMensagem.ScrollBars = ScrollBars.Vertical;
            txtMensagem.Size = new Size(444, 90);
            txtMensagem.TabIndex = 2;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new Point(6, 6);
            label5.Name = "label5";
            label5.Size = new Size(193, 31);
            label5.TabIndex = 1;
            label5.Tag = "115396";
            label5.Text = "MensagemXX";
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(progressBar1);
            tabPage4.Controls.Add(label10);
            tabPage4.Controls.Add(label9);
            tabPage4.Location = new Point(4, 25);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new Padding(3);
            tabPage4.Size = new Size(467, 263);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Processando";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            progressBar1.EditValue = 50;
            progressBar1.Location = new Point(19, 173);
            progressBar1.Name = "progressBar1";
            progressBar1.Properties.EndColor = Color.Navy;
            progressBar1.Properties.LookAndFeel.SkinName = "Black";
            progressBar1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            progressBar1.Properties.StartColor = Color.Cyan;
            progressBar1.Properties.Step = 1;
            progressBar1.Size = new Size(429, 18);
            progressBar1.TabIndex = 7;
            // 
            // label10
            // 
            label10.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new Point(7, 55);
            label10.Name = "label10";
            label10.Size = new Size(452, 94);
            label10.TabIndex = 4;
            label10.Tag = "115409";
            label10.Text = "O programa está verificando os dados contidos no diretório informado e armazenando as informações necessárias para o report...XX";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new Point(6, 6);
            label9.Name = "label9";
            label9.Size = new Size(161, 31);
            label9.TabIndex = 3;
            label9.Tag = "115408";
            label9.Text = "AguardeXX";
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(lblPasta);
            tabPage3.Controls.Add(label11);
            tabPage3.Controls.Add(linkEmail);
            tabPage3.Controls.Add(label8);
            tabPage3.Controls.Add(label7);
            tabPage3.Controls.Add(linkLabel1);
            tabPage3.Controls.Add(label6);
            tabPage3.Controls.Add(label3);
            tabPage3.Controls.Add(label4);
            tabPage3.Location = new Point(4, 25);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(467, 263);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Obrigado";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblPasta
            // 
            lblPasta.AutoSize = true;
            lblPasta.Location = new Point(52, 145);
            lblPasta.Name = "lblPasta";
            lblPasta.Size = new Size(308, 13);
            lblPasta.TabIndex = 10;
            lblPasta.TabStop = true;
            lblPasta.Tag = "115401";
            lblPasta.Text = "C:\\Arquivos de programas\\Fabricante Exemplo\\MGV6\\SUPORTE\\";
            lblPasta.LinkClicked += lblPasta_LinkClicked;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(9, 145);
            label11.Name = "label11";
            label11.Size = new Size(37, 13);
            label11.TabIndex = 9;
            label11.Tag = "115410";
            label11.Text = "Pasta:";
            // 
            // linkEmail
            // 
            linkEmail.AutoSize = true;
            linkEmail.Location = new Point(41, 213);
            linkEmail.Name = "linkEmail";
            linkEmail.Size = new Size(118, 13);
            linkEmail.TabIndex = 8;
            linkEmail.TabStop = true;
            linkEmail.Tag = "115405";
            linkEmail.Text = "suporte@fabricante.example";
            linkEmail.LinkClicked += linkLabel2_LinkClicked;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(9, 213);
            label8.Name = "label8";
            label8.Size = new Size(35, 13);
            label8.TabIndex = 7;
            label8.Tag = "115404";
            label8.Text = "Email:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(9, 191);
            label7.Name = "label7";
            label7.Size = new Size(100, 13);
            label7.TabIndex = 6;
            label7.Tag = "115403";
            label7.Text = "Fone: 0800-000000";
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new Point(142, 169);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(229, 13);
            linkLabel1.TabIndex = 5;
            linkLabel1.TabStop = true;
            linkLabel1.Tag = "115401";
            linkLabel1.Text = "Fabricante Exemplo Ltda.XX";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(9, 169);
            label6.Name = "label6";
            label6.Size = new Size(133, 13);
            label6.TabIndex = 4;
            label6.Tag = "115400";
            label6.Text = "Produto desenvolvido pela";
            // 
            // label3
            // 
            label3.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new Point(6, 64);
            label3.Name = "label3";
            label3.Size = new Size(452, 81);
            label3.TabIndex = 3;
            label3.Tag = "115399";
            label3.Text = "A Fabricante Exemplo agradeçe desde já o seu Report. Os dados necessários para avaliação do Suporte Técnico se encontram na pasta indicada abaixo. Envie o arquivo para a Fabricante Exemplo no e-mail abaixo.XX";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new Point(6, 6);
            label4.Name = "label4";
            label4.Size = new Size(171, 31);
            label4.TabIndex = 2;
            label4.Tag = "115398";
            label4.Text = "ObrigadoXX";
            // 
            // panelHideTabs
            // 
            panelHideTabs.Location = new Point(457, 1);
            panelHideTabs.Name = "panelHideTabs";
            panelHideTabs.Size = new Size(42, 27);
            panelHideTabs.TabIndex = 1;
            // 
            // btnAnterior
            // 
            btnAnterior.Enabled = false;
            btnAnterior.Image = Properties.Resources.arrow_left;
            btnAnterior.Location = new Point(167, 321);
            btnAnterior.Name = "btnAnterior";
            btnAnterior.Size = new Size(75, 24);
            btnAnterior.TabIndex = 2;
            btnAnterior.Tag = "115391";
            btnAnterior.Text = "AnteriorX";
            btnAnterior.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAnterior.UseVisualStyleBackColor = true;
            btnAnterior.Click += btnAnterior_Click;
            // 
            // btnProximo
            // 
            btnProximo.Image = Properties.Resources.arrow_right;
            btnProximo.Location = new Point(248, 321);
            btnProximo.Name = "btnProximo";
            btnProximo.Size = new Size(75, 24);
            btnProximo.TabIndex = 3;
            btnProximo.Tag = "115392";
            btnProximo.Text = "PróximoX";
            btnProximo.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnProximo.UseVisualStyleBackColor = true;
            btnProximo.Click += btnProximo_Click;
            // 
            // btnCancelar
            // 
            btnCancelar.Image = Properties.Resources.stop_16_h;
            btnCancelar.Location = new Point(407, 321);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(75, 24);
            btnCancelar.TabIndex = 4;
            btnCancelar.Tag = "115393";
            btnCancelar.Text = "CancelarX";
            btnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCancelar.UseVisualStyleBackColor = true;
            btnCancelar.Click += btnCancelar_Click;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Location = new Point(13, 313);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(473, 2);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            // 
            // folderBrowserDialog1
            // 
            folderBrowserDialog1.Tag = "";
            // 
            // frAssistenteSupTec
            // 
            ClientSize = new Size(499, 354);
            Controls.Add(groupBox1);
            Controls.Add(btnCancelar);
            Controls.Add(btnProximo);
            Controls.Add(btnAnterior);
            Controls.Add(panelHideTabs);
            Controls.Add(tcMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frAssistenteSupTec";
            StartPosition = FormStartPosition.CenterScreen;
            Tag = "115390";
            Text = "Assistente de Suporte TécnicoXX";
            tcMain.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            grpLocal.ResumeLayout(false);
            grpLocal.PerformLayout();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(progressBar1.Properties)).EndInit();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
