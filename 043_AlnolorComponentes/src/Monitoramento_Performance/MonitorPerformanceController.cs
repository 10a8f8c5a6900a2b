/*
 * Writes periodic performance reports for the current process into the folder
 * DiretorioLogBase/NomeRecurso. IniciaMonitoramento creates that folder and runs LoopMonitoramento
 * on a task. The loop polls about once a second and writes a report when the newest file in the
 * folder is older than the interval, and it periodically deletes files older than the retention
 * time. Each report combines machine and process CPU counters, per-thread data from Process, and
 * managed stacks plus names read from CustomThreadPool objects in a ClrMD snapshot. The
 * MonitoramentoAtivo flag is shared between the public methods and the loop task.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Diagnostics.Runtime;

namespace Alnolor.Componentes.Monitoramento_Performance
{
    public class MonitorPerformanceController
    {
        #region --> Propriedades

        /// <summary>
        /// This flag is written by the calling thread and read by the loop task. The loop leaves at
        /// its next check after the flag becomes false.
        /// </summary>
        private bool MonitoramentoAtivo;

        private string nomeRecurso;
        private string NomeRecurso
        {
            get
            {
                return this.nomeRecurso;
            }
            set
            {
                this.nomeRecurso = value;
            }
        }

        private string diretorioLogBase;
        private string DiretorioLogBase
        {
            get
            {
                return this.diretorioLogBase;
            }
            set
            {
                this.diretorioLogBase = value;
            }
        }

        /// <summary>
        /// Reports, last-run detection and cleanup all use only this folder.
        /// </summary>
        private string DiretorioLogFinal
        {
            get
            {
                return Path.Combine(this.DiretorioLogBase, this.NomeRecurso);
            }
        }

        private int intervaloMonitoramentoMinutos;
        private int IntervaloMonitoramentoMinutos
        {
            get
            {
                return this.intervaloMonitoramentoMinutos;
            }
            set
            {
                this.intervaloMonitoramentoMinutos = value;
            }
        }

        private int tempoRetencaoLogMinutos;
        private int TempoRetencaoLogMinutos
        {
            get
            {
                return this.tempoRetencaoLogMinutos;
            }
            set
            {
                this.tempoRetencaoLogMinutos = value;
            }
        }

        /// <summary>
        /// Counts successful loop passes since the last cleanup. It reaches 101, triggers
        /// LimpaLogsAntigos, and is then reset to 0.
        /// </summary>
        private int interacoesChecagemPeriodica;

        private readonly object travaMonitoramento = new object();
        private Task tarefaMonitoramento;

        #endregion

        #region --> Construtores

        /// <summary>
        /// The default retention of 21600 minutes is 360 hours, which is 15 days. The constructor
        /// only stores values; it creates no folders and starts nothing.
        /// </summary>
        public MonitorPerformanceController(string nomeRecurso, string diretorioLogBase, int intervaloMonitoramentoMinutos, int tempoRetencaoLogMinutos = 21600)
        {
            this.MonitoramentoAtivo = false;

            this.NomeRecurso = nomeRecurso;
            this.DiretorioLogBase = diretorioLogBase;
            this.IntervaloMonitoramentoMinutos = intervaloMonitoramentoMinutos;
            this.TempoRetencaoLogMinutos = tempoRetencaoLogMinutos;
        }

        #endregion

        #region --> Metodos Publicos

        public void IniciaMonitoramento()
        {
            // The flag is set before the folders are created, so the failure path can clear it
            // again. If an earlier loop has not yet seen a false flag, it simply keeps running.
            this.MonitoramentoAtivo = true;

            try
            {
                this.CriaDiretorios();
            }
            catch (Exception e)
            {
                this.ParaMonitoramento();
                // The monitor is left stopped, and the directory error is passed on as the inner
                // exception.
                throw new AggregateException("Nao foi possivel iniciar o monitoramento: Falha ao criar diretorio de logs", e);
            }

            // The loop only checks the flag once per pass, so after ParaMonitoramento a report
            // already in progress still completes. A new loop only starts after the previous one
            // has ended.
            lock (this.travaMonitoramento)
            {
                // The lock makes concurrent calls replace the field one after the other. Each call
                // therefore appends exactly one loop to the chain instead of two calls both
                // starting from null.
                this.tarefaMonitoramento = this.tarefaMonitoramento == null
                    ? Task.Factory.StartNew(() => { this.LoopMonitoramento(); })
                    : this.tarefaMonitoramento.ContinueWith(t => { this.LoopMonitoramento(); });
            }
        }

        public void ParaMonitoramento()
        {
            this.MonitoramentoAtivo = false;
        }

        #endregion

        #region --> Metodos Privados

        private void LoopMonitoramento()
        {
            while (this.MonitoramentoAtivo)
            {
                try
                {
                    // The last run is taken from the newest file creation time, so it survives
                    // restarts, and any file placed in the folder counts as a report. An empty
                    // folder yields MinValue, so the first pass reports immediately.
                    var dataUltimaExecucao = this.PegaDataUltimaExecucao();

                    // Example: with an interval of 5 and a newest file created at 10:00, a report
                    // is written on the first pass after 10:05.
                    if(DateTime.Now > dataUltimaExecucao.AddMinutes(this.IntervaloMonitoramentoMinutos))
                    {
                        this.GeraRelatorioPerformance();
                    }

                    this.interacoesChecagemPeriodica++;
                    // Passes 1 to 100 do nothing here, and the 101st cleans up. With the
                    // one-second sleep, that is at least about 101 seconds between cleanups.
                    if(this.interacoesChecagemPeriodica > 100)
                    {
                        this.LimpaLogsAntigos();
                        this.interacoesChecagemPeriodica = 0;
                    }
                }
                catch (Exception e)
                {
                    // Errors are only traced and the loop goes on. If the report throws, this
                    // pass's counter increment is skipped.
                    Trace.TraceError($"Falha no monitoramento de performance: {e}");
                }

                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Creating the base folder first and then the resource folder means both exist before any
        /// report is written or read.
        /// </summary>
        private void CriaDiretorios()
        {
            // Cria o diretorio base e o diretorio final se nao existirem
            if (!Directory.Exists(this.DiretorioLogBase))
            {
                Directory.CreateDirectory(DiretorioLogBase);
            }

            if (!Directory.Exists(this.DiretorioLogFinal))
            {
                Directory.CreateDirectory(this.DiretorioLogFinal);
            }
        }

        private DateTime PegaDataUltimaExecucao()
        {
            var paths = Directory.GetFiles(this.DiretorioLogFinal);

            if (paths.Length == 0)
            {
                return DateTime.MinValue;
            }

            // The file with the latest creation time wins. Only its time is returned.
            return paths.Select(el => new FileInfo(el))
                        .OrderByDescending(el => el.CreationTime)
                        .First().CreationTime;
        }

        private void GeraRelatorioPerformance()
        {
            Process processoAtual = Process.GetCurrentProcess();
            Dictionary<uint, string> idThreadStackTrace, idThreadNomeClasse;

            // The managed data is keyed by OS thread id, which is why thread.Id is cast to uint
            // for the lookups below.
            this.GeraStackTraceThreadsGerenciadas(out idThreadStackTrace, out idThreadNomeClasse);

            ProcessThreadCollection threadsProcesso = processoAtual.Threads;
            StringBuilder log = new StringBuilder();

            // Each PegaUsoProcessador call blocks for about 500 ms, so these two lines hold the
            // report for about one second.
            log.AppendLine($"Uso processador: {this.PegaUsoProcessador()}");                                // Uso Processador
            log.AppendLine($"Uso Processador({processoAtual.ProcessName}): {this.PegaUsoProcessador(processoAtual.ProcessName)}");  // Uso Processador Processo Executado
            // WorkingSet64 is in bytes, and integer division truncates: 1,536,500 bytes gives 1500
            // KB.
            log.AppendLine($"Uso Ram Processo: {processoAtual.WorkingSet64 / 1024} KB");                    // Ram
            log.AppendLine($"Numero Threads em Execucao: {threadsProcesso.Count}");                         // Threads

            log.AppendLine();

            log.AppendLine($"Inicio do Processo: {processoAtual.StartTime}");                               // Inicio Processo
            log.AppendLine($"Tempo Total de CPU: {processoAtual.TotalProcessorTime}");                      // Tempo total Processador

            // Threads
            log.AppendLine();
            log.AppendLine("----------------------------------------------------------------------------");
            log.AppendLine("Monitoramento de Threads Processo");
            log.AppendLine("----------------------------------------------------------------------------");

            foreach (ProcessThread thread in threadsProcesso)
            {
                try
                {
                    // This is the time since the thread started, not since the process started.
                    TimeSpan diferencaInicioProcesso = DateTime.Now - thread.StartTime;

                    log.AppendLine();
                    log.AppendLine($"Id: {thread.Id}");
                    if (idThreadNomeClasse.TryGetValue((uint)thread.Id, out string nomeClasse))
                    {
                        log.AppendLine("      Nome Classe: " + nomeClasse);
                    }
                    log.AppendLine($"Inicio Thread: {thread.StartTime}");                                                           // Inicio Thread
                    log.AppendLine($"Tempo Total CPU: {thread.TotalProcessorTime}");                                                // Tempo total processador
                    log.AppendLine($"Tempo Total Desde Criacao: {diferencaInicioProcesso}");                                        // tempo desde inicio thread
                    // Share of the process's total CPU time: a thread with 2 s of CPU in a process
                    // with 8 s gives 25.
                    log.AppendLine($"Porcentagem Uso Processador Neste Processa: {(thread.TotalProcessorTime.TotalMilliseconds / processoAtual.TotalProcessorTime.TotalMilliseconds) * 100}");     // Porcentagem uso processador
                    // CPU time over the thread's lifetime: 3 s of CPU in 60 s of wall time gives
                    // 5.
                    log.AppendLine($"Porcentagem Uso Processador Desde Inicio: {((thread.TotalProcessorTime.TotalMilliseconds / diferencaInicioProcesso.TotalMilliseconds) * 100)}");              // Porcentagem uso processador
                    log.AppendLine($"Thread State: {thread.ThreadState}");
                    if (thread.ThreadState == System.Diagnostics.ThreadState.Wait)
                    {
                        log.AppendLine($"      Wait Reason: {thread.WaitReason}");
                    }
                    if (idThreadStackTrace.TryGetValue((uint)thread.Id, out string stackTrace))
                    {
                        log.AppendLine();
                        log.AppendLine("stackTrace: " + stackTrace);
                    }
                    log.AppendLine("----------------------------------------------------------------------------");
                }
                catch
                {

                }
            }

            // The file name has one-second resolution, for example Srv__yyyyMMdd_HHmmss.txt. The
            // new file's creation time becomes the next last-run time.
            File.WriteAllText(Path.Combine(this.DiretorioLogFinal, $"{this.NomeRecurso}__{DateTime.Now:yyyyMMdd_HHmmss}.txt"),
                      log.ToString());
        }

        /// <summary>
        /// Attaches ClrMD to a snapshot of this process. It fills two maps keyed by OS thread id:
        /// stack text for each managed thread, and the nomeClasse field of
        /// CustomThreadPool.CustomThreadPool objects whose SO_IdThread matches that thread.
        /// </summary>
        private void GeraStackTraceThreadsGerenciadas(out Dictionary<uint, string> idThreadStackTrace, out Dictionary<uint, string> idThreadNomeClasse)
        {
            idThreadStackTrace = new Dictionary<uint, string>();
            idThreadNomeClasse = new Dictionary<uint, string>();

            Dictionary<uint, string> nomeInstanciasClasse = new Dictionary<uint, string>();
            // Holds the id of the thread being processed, so an error is recorded under it. A
            // failure before the thread loop records it under id 0.
            uint osThreadClasseErro = 0;

            try
            {
                using (DataTarget target = DataTarget.CreateSnapshotAndAttach(Process.GetCurrentProcess().Id))
                {
                    // Only the first CLR found in the process is examined.
                    using (ClrRuntime runtime = target.ClrVersions.First().CreateRuntime())
                    {

                        // Pega todas as instancias da classe CustomThreadPool
                        foreach (ClrObject ManagedObject in runtime.Heap.EnumerateObjects())
                        {
                            if (ManagedObject.Type != null && ManagedObject.Type.Name == "CustomThreadPool.CustomThreadPool")
                            {
                                var osThreadId = ManagedObject.ReadField<int>("SO_IdThread");
                                // Reads at most 4096 characters of the field. Empty or missing
                                // names are not recorded.
                                var nomeClasse = ManagedObject.ReadStringField("nomeClasse", 4096);

                                if (!string.IsNullOrEmpty(nomeClasse))
                                {
                                    // If two instances report the same id, the last one read is kept.
                                    nomeInstanciasClasse[(uint)osThreadId] = nomeClasse;
                                }
                            }
                        }

                        // Pega o stack trace de cada thread gerenciada
                        foreach (var thread in runtime.Threads)
                        {
                            StringBuilder logThread = new StringBuilder();
                            osThreadClasseErro = thread.OSThreadId;

                            foreach (var method in thread.EnumerateStackTrace(false))
                            {
                                if (!string.IsNullOrEmpty(method.ToString()))
                                {
                                    logThread.AppendLine($"{method}");
                                }
                            }

                            if (logThread.Length > 0)
                            {
                                // Threads with no non-empty frames get no entry. A duplicate OS id
                                // would make Add throw and end collection through the catch below.
                                idThreadStackTrace.Add(thread.OSThreadId, logThread.ToString());
                            }

                            // The map is keyed by the SO_IdThread value and looked up with the
                            // thread's OS id.
                            if (nomeInstanciasClasse.TryGetValue(thread.OSThreadId, out string nomeInstanciaClasse))
                            {
                                idThreadNomeClasse.Add(thread.OSThreadId, nomeInstanciaClasse);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Entries collected before the failure are kept. The error text is added only if
                // that thread has no stack yet.
                if (!idThreadStackTrace.ContainsKey(osThreadClasseErro))
                {
                    idThreadStackTrace.Add(osThreadClasseErro, $"ERRO RECUPERANDO OS DADOS: {e.Message}");
                }
            }
        }

        private double PegaUsoProcessador()
        {
            // Pegando porcentagem de processamento
            using (PerformanceCounter cpu = new PerformanceCounter("Processor", "% Processor Time", "_Total"))
            {
                // The first NextValue only sets a baseline, and it returns 0 for this counter. The
                // second call returns the average over the 500 ms wait.
                cpu.NextValue();
                System.Threading.Thread.Sleep(500);
                return cpu.NextValue();
            }
        }

        // Pega a porcentagem de processamento do processo informado
        private double PegaUsoProcessador(string nomeProcesso)
        {
            // The counter instance is looked up by the process name, and it is read with the same
            // two-sample pattern as the machine-wide counter.
            using (PerformanceCounter process_cpu_counter = new PerformanceCounter("Process", "% Processor Time", nomeProcesso))
            {
                process_cpu_counter.NextValue();
                System.Threading.Thread.Sleep(500);
                return process_cpu_counter.NextValue();
            }
        }

        private void LimpaLogsAntigos()
        {
            // Limpa logs mais antigos do que TempoRetencaoLogMinutos
            foreach (var path in Directory.GetFiles(DiretorioLogFinal))
            {
                var fileInfo = new FileInfo(path);

                // With the default retention, a file created 15 days and 1 minute ago is deleted.
                if (DateTime.Now > fileInfo.CreationTime.AddMinutes(this.TempoRetencaoLogMinutos))
                {
                    File.Delete(path);
                }
            }
        }

        #endregion
    }
}
