/*
 * Sends a message to the cloud through the licensing object, then polls a local feedback queue
 * table on a background task until a reply with the expected operation code arrives. Callers
 * register the progress, success and failure callbacks before starting, because each result is
 * delivered only through them. IniciaVerificacaoFeedback stores the cutoff date and operation
 * code, turns the queue on and launches the polling loop. Each round turns the queue on again,
 * waits, and reads rows newer than the cutoff. The loop reports failure when tries run out or an
 * exception occurs, and turns the queue off in its finally block.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using priralix.iot.cloud.prix.core.Registration;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.portable.Implementation;

namespace Alnolor.MGV7.Negocio.Lmp
{
    public class FeedbackCloudHelper<T> where T : ConteudoFeedbackMGV
    {
        /// <summary>
        /// Static, so every instance shares it, and each constructor call overwrites it for all of
        /// them, including loops already running.
        /// </summary>
        public static int QuantidadesTentativasMaxima { get; set; } = 15;
        public int TempoEsperaEntreTentativa { get; set; } = 1000;

        private int CodigoLoja { get; set; }
        private int SegundosValidade { get; set; }
        private DateTime DataEnvio { get; set; }
        private string OpCodeEsperado { get; set; }
        private bool ProcessoIniciado { get; set; }

        private IProgress<int> OnTentativa;
        private IProgress<T> OnSucesso;
        private IProgress<MotivoFalhaFeedback> OnFalha;

        private int TentativaAtual { get; set; }

        public Func<T, bool> FiltroFeedback { get; set; }

        /// <summary>
        /// Example: timeoutSec 30 with the default 7000 ms interval gives 30000 / 7000 = 4 tries.
        /// timeoutSec 5 gives 0, which Math.Max raises to 1. A positive timeoutSec with a zero
        /// interval throws DivideByZeroException.
        /// </summary>
        public FeedbackCloudHelper(int codigoLoja = -1, int segundosValidade = 0, int quantidadeTentativas = 15, int tempoEntreTentativas = 7000, int timeoutSec = 0)
        {
            CodigoLoja = codigoLoja;
            SegundosValidade = segundosValidade;
            // A total wait in seconds, when given, sets how many tries fit in it.
            QuantidadesTentativasMaxima = timeoutSec > 0 ? Math.Max(1, timeoutSec * 1000 / tempoEntreTentativas) : quantidadeTentativas;

            TempoEsperaEntreTentativa = tempoEntreTentativas;
        }

        public void PreencheEventoOnTentativa(Action<int> funcao)
        {
            if (ProcessoIniciado)
                throw new ArgumentException("Não é possível preencher o evento OnTentativa após o início do processo.");
            // Progress<T> captures the SynchronizationContext current at this call, so callbacks
            // are posted to the registering thread's context, or to the thread pool if there is
            // none.
            OnTentativa = new Progress<int>(funcao);
        }

        public void PreencheEventoOnSucesso(Action<T> funcao)
        {
            if (ProcessoIniciado)
                throw new ArgumentException("Não é possível preencher o evento OnTentativa após o início do processo.");
            OnSucesso = new Progress<T>(funcao);
        }

        public void PreencheEventoOnFalha(Action<MotivoFalhaFeedback> funcao)
        {
            if (ProcessoIniciado)
                throw new ArgumentException("Não é possível preencher o evento OnTentativa após o início do processo.");
            OnFalha = new Progress<MotivoFalhaFeedback>(funcao);
        }


        public void EnviaMensagemEAguardaFeedback(MensagemIoT mensagem, string opCodeEsperadoParaResposta)
        {
            if (mensagem == null)
                throw new ArgumentException("Mensagem não pode ser nula.");

            if (String.IsNullOrEmpty(opCodeEsperadoParaResposta))
                throw new ArgumentException("É necessário preencher o OpCode.");

            var licenciamento = Licenciamento.GetLicenciamento();
            var iotMsg = MontaIoTMsg(mensagem);
            licenciamento.EnviaMsgCloud(iotMsg, CodigoLoja, SegundosValidade);
            // The cutoff is taken after the send, so only feedback rows dated later than this
            // moment can match.
            IniciaVerificacaoFeedback(opCodeEsperadoParaResposta, DateTime.Now);
        }

        public void IniciaVerificacaoFeedback(string opCodeEsperadoParaResposta, DateTime dataMinimaFeedback)
        {
            if (String.IsNullOrEmpty(opCodeEsperadoParaResposta))
                throw new Exception("É necessário preencher o OpCode.");

            DataEnvio = dataMinimaFeedback;
            OpCodeEsperado = opCodeEsperadoParaResposta;
            TentativaAtual = 0;

            // If activation fails, failure is reported at once and no polling starts.
            var sucessoAtivarFila = AtivaFilaFeedback();

            if (sucessoAtivarFila)
                Task.Run(AguardaChegadaFeedback);
            else
                OnFalha?.Report(new MotivoFalhaFeedback(MotivoFalhaFeedbackEnum.FeedbackNaoRecebido));
        }        

        #region Procesamento em thread
        private IoTMsg MontaIoTMsg(MensagemIoT mensagem)
        {
            var licenciamento = Licenciamento.GetLicenciamento();
            var disposivitoAssinado = licenciamento.ObtemDispositivoAssinatura();

            var result = new IoTMsg()
            {
                DeviceId = disposivitoAssinado.DeviceId,
                SharedKey = disposivitoAssinado.Chave,
                MensagemJson = JsonConvert.SerializeObject(mensagem)
            };
            return result;
        }


        /// <summary>
        /// Exceptions from reading, deserializing or the filter end the loop and are reported as
        /// ExcecaoAoTratarFeedback.
        /// </summary>
        private async Task AguardaChegadaFeedback()
        {
            try
            {
                using (var feedbackNegocio = new FilaFeedbackCloudNegocio(CodigoLoja))
                {
                    while (TentativaAtual < QuantidadesTentativasMaxima)
                    {
                        // The queue is turned on again before every wait, not only once at the
                        // start.
                        AtivaFilaFeedback();
                        await Task.Delay(TempoEsperaEntreTentativa);
                        var feedbackPendente = CarregaFeedbacksPendentes(feedbackNegocio);

                        if (feedbackPendente != null)
                        {
                            OnSucesso?.Report(feedbackPendente);
                            return;
                        }

                        // The count is reported before it is incremented, so the first
                        // unsuccessful round reports 0.
                        OnTentativa?.Report(TentativaAtual++);
                    }

                    OnFalha?.Report(new MotivoFalhaFeedback(MotivoFalhaFeedbackEnum.FeedbackNaoRecebido));
                }
            }
            catch (Exception ex)
            {
                OnFalha?.Report(new MotivoFalhaFeedback(MotivoFalhaFeedbackEnum.ExcecaoAoTratarFeedback, ex));
            }
            finally
            {
                DesativaFilaFeedback();
            }
        }

        private T CarregaFeedbacksPendentes(FilaFeedbackCloudNegocio feedbackNegocio)
        {

            var sqlOriginal = "select * from dbo.tbFilaFeedbackCloud where FBC_DATA > '{0}'";
            // The format drops fractional seconds. A cutoff of 10:00:05.700 becomes '10:00:05', so
            // a row stamped 10:00:05.200 also passes the > test.
            var sql = string.Format(sqlOriginal, DataEnvio.ToString("yyyy-MM-dd HH:mm:ss"));
            // dateformat ymd makes SQL Server read the literal as year-month-day, whatever the
            // session's language settings.
            sql = $"SET dateformat ymd; {sql}";


            var ds = feedbackNegocio.ListaRegistros(sql, false);
            // No table or no rows gives default, which is null when T is a class, and the loop
            // treats it as "not yet".
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return default;

            var query = ds.Tables[0].Rows;
            foreach (System.Data.DataRow dataRowFeeback in query)
            {               
                var feedbackCloud = feedbackNegocio.CarregaEntidade(dataRowFeeback, false) as FilaFeedbackCloud;

                var dadosFeedback = JsonConvert.DeserializeObject<DadosFeedback>(feedbackCloud.Msg.MensagemJson);
                // Only feedback of type 'C' is considered, and every other row is skipped.
                if (dadosFeedback.tipoFeedback != 'C')
                    continue;

                var retornoFeedback = JsonConvert.DeserializeObject<T>(dadosFeedback.conteudo);
                // The operation code must match exactly, because string == is an ordinal,
                // case-sensitive comparison.
                if (retornoFeedback == null || retornoFeedback.OpCode != OpCodeEsperado)
                    continue;

                // The optional filter can reject a reply even when the operation code matches.
                if (FiltroFeedback != null && !FiltroFeedback(retornoFeedback))
                    continue;

                // The first row in result order that passes every check wins, and later rows are
                // ignored.
                return retornoFeedback;
            }

            return default;
        }

        private void DesativaFilaFeedback()
        {
            try
            {
                using (var lmpNegocio = new CfgLmpNegocio(CodigoLoja))
                {
                    // CriaRegistroDefault runs before the flag is toggled, as it does in
                    // AtivaFilaFeedback.
                    lmpNegocio.CriaRegistroDefault();
                    lmpNegocio.DesativaFilaFeedBack();
                }
            }
            catch
            {
                // Errors here are logged and swallowed, so they never reach the callers of the
                // finally block.
                LoggerApp.GeraLog("Erro ao desativar fila de feedback.", Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, true, true);
            }
        }
        /// <summary>
        /// Returns false on any exception after logging it, and the caller then reports failure
        /// instead of polling.
        /// </summary>
        private bool AtivaFilaFeedback()
        {
            try
            {
                using (var lmpNegocio = new CfgLmpNegocio(CodigoLoja))
                {
                    lmpNegocio.CriaRegistroDefault();
                    lmpNegocio.AtivaFilaFeedBack();
                }
                return true;
            }
            catch (Exception ex)
            {
                Alnolor.Componentes.Logger.Logger.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return false;
            }

        }


        #endregion
    }
}
