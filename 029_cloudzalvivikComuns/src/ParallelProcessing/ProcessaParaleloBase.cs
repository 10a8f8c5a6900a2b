/*
 * Runs a list of work items across a limited number of concurrent worker tasks, all under one time
 * limit. Callers add items, then InicializaWorkers starts the workers through the abstract worker
 * method. AguardaWorkers then waits until the workers finish, the caller cancels, or the timeout
 * passes. Through the interface methods, a worker pulls items one at a time, gets context data,
 * and hands each item to OnProcessWorkItem subscribers. The stopwatch started in InicializaWorkers
 * limits both the wait and how long items are handed out.
 */
using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.portable.EventArgsShared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace cloud.zalvivik.comuns.ParallelProcessing
{
	/// <summary>
	/// Classse base do processador paralelo, apenas a implementação de processamento tem de ser herdada
	/// </summary>
	public abstract class ProcessaParaleloBase<T> : IParallelProcessing<T>, IDisposable where T : IWorkItem
	{
		protected const Int32 MAX_TIMEOUT_FUNCTION_MINUTOS = 28;


		#region I_ParallelProcessing System

		/// <summary>
		/// Upper bound on workers. InicializaWorkers starts the smaller of this and the item count,
		/// so 8 workers with 3 items start 3 tasks.
		/// </summary>
		public Int32 TotalWorkers { get; set; }

		public Int32 TimeOutProcessamentoEmMinutos { get; set; }
		public Int32 AssinaturaId { get; set; }
		public Int32 UnidadeNegocioId { get; set; }
		/// <summary>
		/// Set true only by InicializaWorkers when there are items. While false, no item is handed
		/// out and ProcessaRegistro does nothing.
		/// </summary>
		public Boolean Ativo { get; set; }

		public event DelegatesParallelProcessing.LogEventDelegate OnGeraLog;

		public event DelegatesParallelProcessing.ContextDataDelegate OnRequestContextData;

		public event DelegatesParallelProcessing.ProcessWorkItemDelegate OnProcessWorkItem;

		public event DelegatesParallelProcessing.FreeResourcesDelegate OnLiberaRecursos;

		/// <summary>
		/// Tasks started by InicializaWorkers, kept so AguardaWorkers can wait on them.
		/// </summary>
		List<Task> listaWorkers = new List<Task>();

		Int32 _pid = 0;
		Int32 PID
		{
			get
			{
				// Zero marks the process id as not yet read, so it is read once and then cached.
				if (this._pid == 0)
				{
					//instancia o identificador do processo, apenas instancia 1 vez para otimizar
					this._pid = Process.GetCurrentProcess().Id;
				}

				return this._pid;
			}
		}

		#endregion

		/// <summary>
		/// Byte parameters cap both the worker count and the timeout at 255.
		/// </summary>
		public ProcessaParaleloBase(Byte totalWorkers, Byte timeOutProcessamentoEmMinutos, Int32 assinaturaId,
			Int32 unidadeNegocioId)
		{
			TotalWorkers = totalWorkers;
			TimeOutProcessamentoEmMinutos = timeOutProcessamentoEmMinutos;
			AssinaturaId = assinaturaId;
			UnidadeNegocioId = unidadeNegocioId;
		}

		/// <summary>
		/// Shared by all workers. Items are never removed, only flagged Processado, and handing out
		/// an item locks on this list.
		/// </summary>
		protected List<T> _ListaParaProcessar = new List<T>();
		protected List<IContextData> _contextDatasolicitados = new List<IContextData>();

		protected Stopwatch swProcessamento = new Stopwatch();

		/// <summary>
		/// Call before InicializaWorkers, since the worker count is taken from the list size at
		/// that moment.
		/// </summary>
		public void AdicionaRegistroParaProcessar(T workItem)
		{
			_ListaParaProcessar.Add(workItem);
		}

		/// <summary>
		/// Fixed when the instance is created, so every log line of one instance carries the same
		/// id.
		/// </summary>
		protected String _ExecutionId = DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss");

		protected Int32 totalWorkersInProgress = 0;
		/// <summary>
		/// Interlocked keeps the count right when workers on other threads change it at the same
		/// time.
		/// </summary>
		protected void IncWork() { Interlocked.Increment(ref totalWorkersInProgress); }
		protected void DecWork() { Interlocked.Decrement(ref totalWorkersInProgress); }

		/// <summary>
		/// Called once per worker with ids 0 to maxWorkers-1. The returned task is stored, not
		/// awaited here.
		/// </summary>
		protected abstract Task ProcessaUpdateBD_DoWork(int workerId, CancellationToken cancellationToken);

		public async Task InicializaWorkers(CancellationToken cancellationToken)
		{
			Int32 totalJobs = this._ListaParaProcessar.Count;

			if (totalJobs > 0)
			{
				this.Ativo = true;

				//quantidade maxima de workers roda deve ser limitada pelo parametrio
				Int32 maxWorkers = Math.Min(totalJobs, this.TotalWorkers);

				await GeraLog(string.Format("Processamento Paralelo  -- Iniciando {0} workers para processar {1} registros. - TimeOutProcessamentoEmMinutos={2} ", maxWorkers, totalJobs,
					this.TimeOutProcessamentoEmMinutos), null, false);

				this.totalWorkersInProgress = 0;
				this.swProcessamento.Start();

				for (int workerNumber = 0; workerNumber < maxWorkers; workerNumber++)
				{
					this.IncWork();

					Task t = this.ProcessaUpdateBD_DoWork(workerNumber, cancellationToken);
					listaWorkers.Add(t);
				}
			}
		}



		/// <summary>
		/// Metodo que aguarda término dos workers ou acionamento do cancel
		/// </summary>
		/// <param name="cts"></param>
		/// <returns></returns>
		public async Task AguardaWorkers(CancellationTokenSource cts)
		{
			if (this.listaWorkers.Count != 0)
			{
				Task[] taskk = this.listaWorkers.ToArray();

				var ts = TimeSpan.FromMinutes(this.TimeOutProcessamentoEmMinutos);
				using (var timeoutCts = new CancellationTokenSource(ts))
				{
					try
					{
						using (var cancellerCts = CancellationTokenSource.CreateLinkedTokenSource(cts.Token, timeoutCts.Token))
						{
							try
							{
								Task todosWorkers = Task.WhenAll(taskk);
								Task primeiro = await Task.WhenAny(
									todosWorkers,
									Task.Delay(Timeout.Infinite, cancellerCts.Token)
								);
								if (primeiro != todosWorkers)
									cancellerCts.Token.ThrowIfCancellationRequested();
							}
							finally
							{
								// Cancelling here also ends the pending delay when the workers
								// finished first.
								cancellerCts.Cancel();
							}
						}
					}
					catch (OperationCanceledException)
					{
						//em caso de termino por timeotu
						if (timeoutCts.IsCancellationRequested)
						{
							// Only a timeout cancels the caller's source, passing the stop on to
							// the workers' token and logging an error. A cancel from the caller is
							// swallowed without a log.
							cts.Cancel();
							await this.GeraLog(string.Format("Processamento Paralelo - TIMEOUT APÓS {0} segundos", this.swProcessamento.Elapsed.TotalSeconds), null, true);
						}
					}
				}
			}
		}



		protected virtual async Task<IContextData> ObtemDadosContexto()
		{
			var context = new ContextDataEventArgs();
			// Subscribers fill DadosContexto on the arguments. The lock below is needed because
			// workers call this concurrently.
			this.OnRequestContextData?.Invoke(this, context);
			lock (this._contextDatasolicitados)
				this._contextDatasolicitados.Add(context.DadosContexto);

			return context.DadosContexto;
		}

		T IParallelProcessing<T>.ObtemProximoRegistroParaProcessar()
		{
			T retorno = default(T);
			if (this.Ativo)
			{
				lock (this._ListaParaProcessar)
				{ 
					// Once elapsed time passes the limit, default is returned and workers get no
					// more items. For example, with a limit of 5 and 5.2 minutes elapsed, default
					// is returned.
					if( this.swProcessamento.Elapsed.TotalMinutes <= this.TimeOutProcessamentoEmMinutos)
					{ 
						//procura a pesquisa nao  processada
						foreach (T p in this._ListaParaProcessar)
						{
							// Flagging inside the lock hands each item to exactly one worker. When
							// all are flagged, default is returned.
							if (!p.Processado)
							{
								retorno = p;
								retorno.Processado = true; //Marca Processado
								break;
							}
						}

						if (retorno != null)
							retorno.Processado = true;
					}
				}
			}

			return retorno;
		}

		async Task IParallelProcessing<T>.ProcessaRegistro(T registro, IContextData contextData)
		{
			//processa chamando o metodo que sera definido em outras classes
			if (this.Ativo && this.OnProcessWorkItem != null)
				await this.OnProcessWorkItem(this, new ProcessWorkItemEventArgs(registro, contextData));
			
		}


		async Task IParallelProcessing<T>.GeraLog(String msg, Exception erro, Boolean logErro)
		{
			if (this.OnGeraLog != null)
				await this.OnGeraLog(this, new LogEventArgs(erro, 0, 0)
				{
					AssinaturaId = this.AssinaturaId,
					UnidadeNegocio = this.UnidadeNegocioId,
					Erro = erro,
					Message = msg,
					LogdeErro = logErro
				});
		}

		protected async Task GeraLog(String msg, Exception erro, Boolean logErro)
		{
			// Prefixes the process and execution ids, giving text like "Pid=4120 ExecutionId=…
			// Idx:msg".
			await ((IParallelProcessing<T>)this).GeraLog(string.Format("Pid={0} ExecutionId={1}  Idx:{2}", PID, this._ExecutionId, msg),
					erro, logErro);
		}

		public void Dispose()
		{
		}
	}
}
