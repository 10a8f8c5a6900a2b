/*
 * Runs one worker's loop for a list processed in parallel: it fetches context data once, then
 * repeatedly takes the next item, processes it with that context and logs timing. The loop stops
 * when no item is returned or cancellation is requested. Errors are logged, and the worker always
 * signals completion through DecWork.
 */
using cloud.zalvivik.comuns.Erros;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace cloud.zalvivik.comuns.ParallelProcessing
{
    public class ProcessaListaParalela<T> : ProcessaParaleloBase<T> where T : IWorkItem
    {
        public ProcessaListaParalela(byte totalWorkers, byte timeOutProcessamentoEmMinutos, int assinaturaId, int unidadeNegocioId)
                                    : base(totalWorkers, timeOutProcessamentoEmMinutos, assinaturaId, unidadeNegocioId)
        {
        }

        protected override async Task ProcessaUpdateBD_DoWork(int workerId, CancellationToken cancellationToken)
        {
            try
            {
                // Fetched once per worker and reused for every item it processes.
                IContextData contextData = await ObtemDadosContexto();

                T item;

                do
                {
                    item = ObtemProximoRegistroParaProcessar();

                    // A null item means nothing is left, so the loop ends without checking
                    // cancellation.
                    if (item == null)
                        break;

                    Stopwatch sw = Stopwatch.StartNew();

                    // The remaining timeout is rounded, e.g. 30 minutes minus 12.4 elapsed logs
                    // 18.
                    await GeraLog($"[ProcessaLista][Worker:{workerId}][TransferId:{item.Id}] Processando ...{Environment.NewLine}" +
                                         $"[TimeOut:{Math.Round(TimeOutProcessamentoEmMinutos - swProcessamento.Elapsed.TotalMinutes)} minutos]");

                    await ProcessaRegistro(item, contextData);

                    await GeraLog($"[ProcessaLista][Worker:{workerId}][TransferId:{item.Id}] Completed!{Environment.NewLine}" +
                                                   $"[Tempo de processamento:{sw.Elapsed.TotalSeconds} segundos]");

                    sw = null;

                } while (item != null && !cancellationToken.IsCancellationRequested);

                contextData = null;
                item = default;
            }
            catch (Exception ex)
            {
                // The exception is logged, not rethrown, so this worker's task still completes.
                await GeraLog(ex.Message, ex, true);
            }
            finally
            {
                // Runs on success, failure or cancellation, so each call decrements once.
                DecWork();

                await GeraLog($"[Worker:{workerId}] Processamento Completo! Faltam {totalWorkersInProgress} worker(s) ....");
            }
        }
    }
}
