/*
 * Writes log messages to text files through the shared static Logger, setting Logger.ArquivoLog
 * and its flags just before each write. The static methods and GravaLogCategoria do this under a
 * single static lock, so one thread's settings and write are not mixed with another's.
 * GravaLogCategoria also queues each entry. A background thread, started by the singleton's
 * constructor, moves the queued entries into a batch and uploads them through APICallLMP, using
 * the proxy settings and configuration read at construction. The IoT, debug feedback and download
 * logs go to their own files in the "log" folder of the common data area.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using talnevan.lmp.comuns.API;
using priralix.iot.cloud.prix.core.Constantes;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.LMP.Shared.TO;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace talnevan.lmp.comuns.Log
{
	public class LoggerLMP : AlnolorLogAssincrono
	{
		public const string PastaLog = "log";
		/// <summary>
		/// GravaLogCategoria adds to this queue from any thread while the sender thread drains it,
		/// so it is a ConcurrentQueue.
		/// </summary>
		private readonly ConcurrentQueue<LogLMP> mFilaLogsLmp = new ConcurrentQueue<LogLMP>();
		private readonly Thread mThreadEnviaLogLMP;
		private readonly ProxySettingsTO mProxySettingsAPI;
		/// <summary>
		/// The batch for the next upload; only the sender thread touches it.
		/// </summary>
		private readonly HashSet<LogLMP> mLogs = new HashSet<LogLMP>();
		private readonly ConfiguracaoLMP mConfiguracaoLMP;
		/// <summary>
		/// Cleared by the finalizer; the sender loop checks it and passes it by reference to its
		/// wait.
		/// </summary>
		private bool mContinua = true;


		private LoggerLMP()
		{
			mProxySettingsAPI = HelperLMP.MontaProxySettingsLMP();
			mConfiguracaoLMP = new ConfiguracaoLMP();

			// Read before the thread starts, because ThreadEnviaLogLmp reads AmbienteIoT as its
			// first step.
			mConfiguracaoLMP.LeRegistro();
			
			mThreadEnviaLogLMP = new Thread(ThreadEnviaLogLmp)
			{
				Name = "Thread de envio de log para LMP-Console",
				IsBackground = true
			};
			mThreadEnviaLogLMP.Start();
		}

		private static LoggerLMP mInstancia = null;
		private static readonly object lockLogRefatorado = new object();

		~LoggerLMP()
		{
			mContinua = false;
		}

		public static LoggerLMP Instancia
		{
			get
			{
				// Locked so concurrent first calls build a single instance and sender thread.
				lock (lockLogRefatorado)
				{
					mInstancia = mInstancia ?? new LoggerLMP();
					return mInstancia;
				}
			}
		}

		public void GeraLogAssincrono(Action<LogAplicacaoEntidade> logAction)
		{
			var log = new LogAplicacaoEntidade();
			logAction(log);
			// Goes to the singleton's AdicionaNaFila, whatever instance this method is called on.
			Instancia.AdicionaNaFila(log);
		}

		public void GeraLogAssincrono(string mensagem, CategoriaLogAplicacao categoria, int? periferico = null, string referencia = null, int? usuario = null, bool tentaSalvarNoBD = true)
		{
			lock (lockLogRefatorado)
			{
				ConfigLoggerB();
			}

			GeraLogAssincrono(log =>
			{
				log.InfoLog = mensagem;
				log.Categoria = (int)categoria;
				log.Usuario = usuario;
				log.Referencia = referencia;
				log.Periferico = periferico;
			});
		}

		private static void ConfigLoggerB()
		{
			// Sends these overloads to a fixed file in a subfolder of the common data area; unlike
			// the IoT and debug methods, this method does not create the folder.
			Logger.ArquivoLog = InfoProduto.AreaSalvacaoDadosComum() + @"\Log Prix 4 Lojas\LogRampa2.txt";
			Logger.GravaNoBD = false;
			Logger.GravaApenasNoArqTxt = true;
			Logger.RealizaLimpezaLogsAoLogar = true;			
		}

		/// <summary>
		/// The file settings are applied again on each call, because other methods here point
		/// Logger.ArquivoLog at other files.
		/// </summary>
		public static void GeraLog(string mensagem, CategoriaLogAplicacao categoria)
		{
			lock (lockLogRefatorado)
			{
				ConfigLoggerB();
				Logger.GeraLog(mensagem, categoria);
			}
		}


		public static void GeraLog(CategoriaLogAplicacao categoria, Exception err, string classe, string metodo)
		{
			lock (lockLogRefatorado)
			{
				ConfigLoggerB();
				Logger.GeraLog(categoria, err, classe, metodo);
			}
		}

		public static void GeraLog(int TagErro, CategoriaLogAplicacao categoria, int? periferico, string referencia, int? usuario)
		{
			lock (lockLogRefatorado)
			{
				ConfigLoggerB();
				Logger.GeraLog(TagErro, categoria, periferico, referencia, usuario);
			}
		}

		public static void GeraLog(string mensagem, CategoriaLogAplicacao categoria, int? periferico, string referencia, int? usuario)
		{
			lock (lockLogRefatorado)
			{
				ConfigLoggerB();
				// The lock is re-entrant for the same thread, so Instancia and GeraLogAssincrono
				// can take it again here without a deadlock.
				Instancia.GeraLogAssincrono(mensagem, categoria, periferico, referencia, usuario, true);
			}
		}

		public static void GeraLog(CategoriaLogAplicacao categoria, Exception err, string classe, string metodo, int? usuario, string referencia)
		{
			lock (lockLogRefatorado)
			{
				ConfigLoggerB();
				Logger.GeraLog(categoria, err, classe, metodo, usuario, referencia);
			}
		}

		// Metodos utilizados para gravar o log de IoT
		/// <param name="metodo">Nome do metodo chamado</param>
		/// <param name="classe">Nome da classe chamada</param>
		/// <param name="msg">Mensagem para associar com respectivo codigo</param>
		public static void GeraLogIoT(string metodo, string classe, string msg, CategoriaLogAplicacao categoria)
		{
			lock (lockLogRefatorado)
			{
				// The folder is created if it is missing before Logger is pointed at LogIoT.txt
				// inside it.
				var nomeDiretorioLog = InfoProduto.AreaSalvacaoDadosComum() + @"\" + PastaLog;

				if (!Directory.Exists(nomeDiretorioLog))
				{
					Directory.CreateDirectory(nomeDiretorioLog);
				}

				Logger.ArquivoLog = nomeDiretorioLog + @"\LogIoT.txt";
				Logger.GravaNoBD = false;
				Logger.GravaApenasNoArqTxt = true;
				Logger.GeraLog("CLASSE: " + classe + "|METODO: " + metodo + "|LOG: " + msg, categoria);
			}
		}

        public static void GeraLogDebugFeedback(string msg, CategoriaLogAplicacao categoria)
        {
            lock (lockLogRefatorado)
            {
                var nomeDiretorioLog = InfoProduto.AreaSalvacaoDadosComum() + @"\" + PastaLog;
                if (!Directory.Exists(nomeDiretorioLog))
                {
                    Directory.CreateDirectory(nomeDiretorioLog);
                }

                Logger.ArquivoLog = nomeDiretorioLog + @"\LogDebugFeedback.txt";
                Logger.GravaNoBD = false;
                Logger.GravaApenasNoArqTxt = true;
                Logger.GeraLog("DEBUG: " + msg, categoria);
            }
        }

        public static void GeraMonitoramentoDownload(string msg, CategoriaLogAplicacao categoria)
        {
            lock (lockLogRefatorado)
            {
                var nomeDiretorioLog = InfoProduto.AreaSalvacaoDadosComum() + @"\" + PastaLog;
                if (!Directory.Exists(nomeDiretorioLog))
                {
                    Directory.CreateDirectory(nomeDiretorioLog);
                }

                Logger.ArquivoLog = nomeDiretorioLog + @"\LogDownload.txt";
                Logger.GravaNoBD = false;
                Logger.GravaApenasNoArqTxt = true;
                Logger.GeraLog(msg, categoria);
            }
        }

		#region Loggers Locais LMP
		
		public void GeraLogLocal(CategoriaLogAplicacao categoria, string msg, string metodo, string classe, int assinatura, int loja, Exception exception)
        {
            this.GravaLogCategoria(categoria, msg, metodo, classe, assinatura, loja, exception, @"Log\LogLMP.txt");
        }

        public void GeraLogLocalLMP32(CategoriaLogAplicacao categoria, string msg, string metodo, string classe, int assinatura, int loja, Exception exception)
        {
            this.GravaLogCategoria(categoria, msg, metodo, classe, assinatura, loja, exception, @"Log\LogLMP32.txt");
        }
				
		private void GravaLogCategoria(CategoriaLogAplicacao categoria, string msg, string metodo, string classe, int assinatura, int loja, Exception exception, string caminhoArquivoLogCompleto)
		{
			string resultado;
            string diretorioAplicação = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            diretorioAplicação = Path.Combine(diretorioAplicação, @"Log");
            string exceptionStr, diretorioArquivolog;

            DirectoryInfo mDirLog = new DirectoryInfo(diretorioAplicação);
            if (!mDirLog.Exists) mDirLog.Create();

            // The relative name passed in is combined with the assembly folder to make the full
            // file path.
            caminhoArquivoLogCompleto = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), caminhoArquivoLogCompleto);
            diretorioArquivolog = Path.GetDirectoryName(caminhoArquivoLogCompleto);
            // A relative path with a folder, such as Log\LogLMP.txt, resolves against the
            // assembly folder, not the working directory.
            lock (lockLogRefatorado)
            {
            // With a folder part, that folder is created if missing and the path is used as is;
            // otherwise the name is placed in the assembly's Log folder.
            if (diretorioArquivolog.Length > 0)
			{
                if (!Directory.Exists(diretorioArquivolog))
                {
                    Directory.CreateDirectory(diretorioArquivolog);
                }

                Logger.ArquivoLog = caminhoArquivoLogCompleto;
			}
			else
			{
                Logger.ArquivoLog = System.IO.Path.Combine(diretorioAplicação, caminhoArquivoLogCompleto);
			}

			Logger.GravaNoBD = false;
			Logger.GravaApenasNoArqTxt = true;
			Logger.TentaSalvarNoEventViewer = false;
            Logger.VersaoApp = "LMP 3.4 17052022";     

			exceptionStr = (exception == null) ? string.Empty : exception.ToString();

			resultado = string.Empty;

			// Example: assinatura 12 with class X, method Y and message m gives "BALANCA: 12
			// CLASSE: X|METODO: Y|LOG: m"; an assinatura of 0 or less leaves out the prefix.
			if (assinatura > 0)
			{
				resultado += "BALANCA: " + assinatura + " ";
			}

			resultado += "CLASSE: " + classe + "|METODO: " + metodo + "|LOG: " + MetodosShared.NullAsString(msg) + (string.IsNullOrEmpty(exceptionStr)?string.Empty:" ERRO:" + exceptionStr);

			Console.WriteLine(resultado);
			Logger.GeraLog(resultado, categoria, null, null, null, null);
            }

			// Enqueued outside the lock. The queued entry holds the message and exception text
			// without the BALANCA prefix, carries the scale number in its own field and is stamped
			// in UTC.
			this.mFilaLogsLmp.Enqueue(new LogLMP
			{
				Mensagem = MetodosShared.NullAsString(msg) + (string.IsNullOrEmpty(exceptionStr) ? string.Empty : " ERRO:" + exceptionStr),
				Tipo = (int)categoria,
				Assinatura = assinatura,
				Classe = classe,
				Metodo = metodo,
				InfoLMP = HelperLMP.ObtemInformacosServico(),
				Data = DateTime.UtcNow
			});						
		}

		private void ThreadEnviaLogLmp()
		{
			// The portal channel is set once, from the environment read at construction.
			APICallLMP.PortalFenleLor = Canais.CanalFenleLor(this.mConfiguracaoLMP.AmbienteIoT);

			while (this.mContinua)
			{
				try
				{
					// Each cycle starts with MetodosShared.Wait(60000, ...), so entries queued in
					// the meantime are uploaded together.
					MetodosShared.Wait(60000, ref this.mContinua);

					while (!this.mFilaLogsLmp.IsEmpty && this.mFilaLogsLmp.TryDequeue(out LogLMP log))
					{
						this.mLogs.Add(log);
					}

					// The loop waits for the upload, so its errors reach this catch and the next
					// cycle does not touch mLogs while a send is still running.
					this.EnviaLogsLMP();
				}
				catch (Exception ex)
				{
					// If the upload throws, the batch is not cleared, so its entries are sent
					// again next cycle along with new ones; the error goes to the fixed text log.
					GeraLog("Erro ao enviar Logs LMP: " + ex, CategoriaLogAplicacao.Error);
				}
			}
		}

		private void EnviaLogsLMP()
		{
			// With an empty batch, no call is made to the API.
			if (this.mLogs.Count == 0)
				return;

			APICallLMP.ExecutaApiEnviaLogLMP(this.mLogs, this.mProxySettingsAPI).GetAwaiter().GetResult();
			// The send completes before clearing, so no entry is added to mLogs during it.
			this.mLogs.Clear();
		}
				
		#endregion
	}
}
