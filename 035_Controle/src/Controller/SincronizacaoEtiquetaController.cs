/*
 * Runs a background loop that reads the label sync state from the system configuration, asks the
 * cloud over IoT messages for its latest label modification date at most once every 48 hours, and
 * sends a "CE" query once the state becomes AtualizaBancoEtiquetasMGV. The query reply is filtered
 * down to the labels that are missing locally, older than the cloud copy, or carry a different
 * image hash. Each of those is requested with a "DF" message, with the number in flight capped and
 * tracked by a lock-guarded counter, and each reply is written into every registered store as an
 * update or a new label, along with its fields and scale compatibilities. When all downloads have
 * drained, the code bumps each store's label bank version if anything changed, appends a per-store
 * history to the configuration, and saves a final state. Inicializa must run first: it waits for
 * the database, resets a leftover request to Pedido and starts the thread, and Encerra clears the
 * loop flag.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using System.Linq;
using System.Threading;
using Alnolor.MGV7.Comuns.Utils;
using cloud.zalvivik.comuns.portable.Static;
using Newtonsoft.Json;
using priralix.iot.cloud.prix.core.Registration;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;
using cloud.zalvivik.MGV.Shared.TO;
using EtiquetaTO = Alnolor.MGV7.Comuns.TOs.EtiquetaTO;
using AbstractTO = Alnolor.MGV7.Comuns.TOs.AbstractTO;
using Alnolor.Componentes.Logger;
using ConfCampoEtiquetaTO = Alnolor.MGV7.Comuns.TOs.ConfCampoEtiquetaTO;
using DadosSolicitacaoSincronizacaoEtiquetasTO = cloud.zalvivik.MGV.Shared.TO.DadosSolicitacaoSincronizacaoEtiquetasTO;
using System.Reflection;
using System.Net.Http;
using System.Text;
using TimeZone = System.TimeZone;
using System.Diagnostics;

namespace Controle.Controller
{
    /// <summary>
    /// Singleton whose fields are shared between the polling thread and the success and failure
    /// callbacks registered with FeedbackCloudHelper, so the counter, the updated-label list and
    /// the history merge are changed only under travaSincronizacao.
    /// </summary>
    public class SincronizacaoEtiquetaController
    {
        /// <summary>
        /// Set and started by Inicializa and dropped by Encerra, which does not join it.
        /// </summary>
        private Thread threadSincronizacaoEtiquetas;
        /// <summary>
        /// Number of "DF" downloads sent but not yet answered. FazSolicitacaoDowloadEtiqueta raises
        /// it before sending, either the success or the failure callback lowers it, and
        /// GerenciaSolicitacoesDowloadEtiqueta polls it for throttling and for the final drain.
        /// </summary>
        private int QuantidadeEtiquetasSendoBaixadas { get; set; }
        /// <summary>
        /// Loop condition for ProcessaMensagemIoT and for the database wait in Inicializa; it is
        /// also passed by ref to Funcoes.Wait.
        /// </summary>
        private bool threadsAtivas;
        /// <summary>
        /// True from the moment a "CE" query is sent until its reply or failure has been handled,
        /// so the loop does not send a second query while the state is still
        /// AtualizaBancoEtiquetasMGV.
        /// </summary>
        private bool RealizandoSincronizacao { get; set; }
        /// <summary>
        /// Cleared when a query is sent and set by any label or store that throws while being
        /// applied; it decides between Default and FinalizcaoComFalha at the end of the sync.
        /// </summary>
        private bool UltimaSincronizacaoTeveFalha { get; set; }
        /// <summary>
        /// Human-readable entries for each label created or updated in the current sync; appended
        /// under the lock and replaced with a fresh list once the sync ends.
        /// </summary>
        private List<string> etiquetasAtualizadas = new List<string>();
        /// <summary>
        /// Guards QuantidadeEtiquetasSendoBaixadas, etiquetasAtualizadas and the read-merge-write
        /// of historicoDictionary entries.
        /// </summary>
        private readonly object travaSincronizacao = new object();

        /// <summary>
        /// Cap on concurrent downloads. With 8 logical processors it is (8 * 2 + 4) * 3 = 60, so
        /// the 61st request waits until one of the first 60 is answered.
        /// </summary>
        private int NUMERO_ETIQUETAS_PROCESSADAS_SIMULTANEA = (Environment.ProcessorCount * 2 + 4) * 3;
        /// <summary>
        /// Store code mapped to that store's sorted history lines for the current sync; replaced at
        /// the start of each sync and read by SalvaHistoricoDeAtualizacao.
        /// </summary>
        private ConcurrentDictionary<int, List<string>> historicoDictionary = new ConcurrentDictionary<int, List<string>>();
        /// <summary>
        /// Set when at least one store got an updated or newly created label; it gates the label
        /// bank version bump.
        /// </summary>
        private bool atualizouUmaEtiqueta;

        /// <summary>
        /// Windows time zone id passed to TimeZoneInfo.FindSystemTimeZoneById to turn the cloud's
        /// UTC modification date into local time.
        /// </summary>
        private const string ID_TIMEZONE = "E. South America Standard Time";
        /// <summary>
        /// A new verification request goes to the cloud only when the last one is older than this
        /// many hours.
        /// </summary>
        private const int TEMPO_HORAS_PARA_VERIFICAR_ETIQUETAS = 48;

        /// <summary>
        /// Private so that instances come only from Instancia.
        /// </summary>
        private SincronizacaoEtiquetaController()
        {

        }
        /// <summary>
        /// Backing field for the lazily created instance.
        /// </summary>
        private static SincronizacaoEtiquetaController _Instancia;

        /// <summary>
        /// Creates the instance on first access and returns the same object afterwards.
        /// </summary>
        public static SincronizacaoEtiquetaController Instancia
        {
            get
            {
                if (_Instancia == null)
                {
                    _Instancia = new SincronizacaoEtiquetaController();
                }

                return _Instancia;
            }
        }

        // Utilizado para guardar as etiquetas do MGV7
        private ConcurrentDictionary<int, ConcurrentBag<EtiquetaTO>> cacheEtiquetasMGV7 = new ConcurrentDictionary<int, ConcurrentBag<EtiquetaTO>>();

        #region Métodos Privados

        /// <summary>
        /// Thread body: on each pass it reloads the configuration snapshot, runs the periodic cloud
        /// verification, starts a sync if one is requested and none is running, ages out old
        /// requests, then waits.
        /// </summary>
        private void ProcessaMensagemIoT()
        {
            while (threadsAtivas)
            {
                try
                {

                    // Null when the configuration could not be read; that pass skips straight to
                    // the wait.
                    var config = CarregaInformacoesTabelaConfig();

                    if (config != null)
                    {
                        // Runs before the sync check, so the 48-hour verification is sent even on
                        // passes where a sync is requested.
                        VerificaNecessidadeAtualizacaoEtiquetas(config);

                        // A sync starts only from this exact state and only when no query is
                        // outstanding; the callbacks later move the state to Default,
                        // FinalizcaoComFalha or Pedido.
                        if (config.PedidoAtualizacao == EnumPedidoAtualizarBcoEtq.AtualizaBancoEtiquetasMGV && !RealizandoSincronizacao)
                        {
                            ConsultaEtiquetasNaCloud();
                        }

                        // Any state other than Default, including one currently being processed,
                        // is set back to Pedido once the request date is more than 30 minutes old.
                        // A request made at 10:00 is reset on the first pass after 10:30. A
                        // missing date counts as DateTime.MinValue, so it is reset at once.
                        if (config.PedidoAtualizacao != EnumPedidoAtualizarBcoEtq.Default)
                        {
                            if (DateTime.Now > config.DataPedidoAtualizacao.GetValueOrDefault().AddMinutes(30))
                            {
                                SalvaAlteracoesTabelaConfig(EnumPedidoAtualizarBcoEtq.Pedido);
                            }
                        }
                    }

                    // The wait sits inside the try, so a pass that throws skips it and the next
                    // pass begins immediately.
                    Funcoes.Wait((int)TimeSpan.FromSeconds(5).TotalMilliseconds, ref threadsAtivas);
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the loop keeps running while threadsAtivas is true.
                    LoggerApp.GeraLog(
                        CategoriaLogAplicacao.Erro,
                        ex,
                        GetType().ToString(),
                        MethodBase.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// Builds a "Loja: 0007" heading for each store, followed by its history lines, and a
        /// separator line. It prefixes a header with the request date and the requesting store,
        /// appends the result to the stored sync history and saves it. The "0000" format pads the
        /// store code to four digits.
        /// </summary>
        private void SalvaHistoricoDeAtualizacao()
        {
            StringBuilder texto = new StringBuilder();

            foreach (int itemChave in historicoDictionary.Keys)
            {
                texto.AppendLine("Loja: " + itemChave.ToString("0000"));
                foreach (string dadosLoja in historicoDictionary[itemChave])
                {
                    texto.AppendLine(dadosLoja);
                }
            }

            texto.AppendLine("----------------------------------------------------------------------------------------------------");

            using (ConfiguracaoSistemaNegocio configNegocio = new ConfiguracaoSistemaNegocio())
            {
                configNegocio.CarregaConfiguracaoAtual();
                StringBuilder novoTextoDeHistorico = new StringBuilder();
                // A missing requesting store prints as 0000 through GetValueOrDefault.
                novoTextoDeHistorico.AppendLine("Atualização " + configNegocio.DataHoraPedidoSincronizacaoEtiqueta.ToString() + " Loja Solicitante: " + configNegocio.LojaSolicitanteSincroniaEtiquetas.GetValueOrDefault().ToString("0000"));
                novoTextoDeHistorico.Append(texto);
                // The block is appended, so the stored history keeps growing across syncs.
                configNegocio.HistoricoSincroniaEtiquetas += novoTextoDeHistorico?.ToString();
                configNegocio.Salva();
            }
        }

        /// <summary>
        /// Sends a verification request when none has ever been recorded, or when the last one is
        /// more than 48 hours old. A request made 49 hours ago gives TotalHours 49 &gt; 48, so a
        /// new one goes out; one made 47 hours ago does not.
        /// </summary>
        private void VerificaNecessidadeAtualizacaoEtiquetas(ConfiguracaoSistemaPedidoSincronia config)
        {
            if (!config.DataUltimoPedidoFeedback.HasValue)
            {
                // The request time is saved before sending, and the message goes out only if that
                // save succeeded; a failed save leaves the date unset, so the next pass tries
                // again.
                if (SalvaAlteracoesTabelaConfig(default(DateTime?), DateTime.Now, true))
                {
                    EnviaPedidoDeVerificacaoParaCloud();
                }
            }
            else if (config.DataUltimoPedidoFeedback.HasValue)
            {
                // Compared in fractional hours, so 48.01 hours already passes the test.
                if ((DateTime.Now.Subtract(config.DataUltimoPedidoFeedback.GetValueOrDefault()).TotalHours > TEMPO_HORAS_PARA_VERIFICAR_ETIQUETAS))
                {
                    if (SalvaAlteracoesTabelaConfig(default(DateTime?), DateTime.Now, true))
                    {
                        EnviaPedidoDeVerificacaoParaCloud();
                    }
                }
            }
        }

        /// <summary>
        /// Sends a "VE" message with empty data for this device and registers only a success
        /// handler. Because the request date was saved beforehand, the next verification waits
        /// another 48 hours whether or not a reply arrives.
        /// </summary>
        private void EnviaPedidoDeVerificacaoParaCloud()
        {
            var licenca = Licenciamento.GetLicenciamento().ObtemDispositivoAssinatura();

            MensagemIoT mensagemCloud = new MensagemIoT
            {
                aplicacao = 1024.ToString(),
                opcode = "VE",
                dados = "",
                tipo = "O",
                versao = "0",
                deviceid = licenca.DeviceId
            };

            // Constructor arguments are passed through as they stand, and the same values are used
            // for every request in this class.
            var feedback = new FeedbackCloudHelper<FeedbackDataUltimaModificacaoEtiquetasTO>(-1, 0, 15, 7000);

            feedback.PreencheEventoOnSucesso(AtualizaDataUltimaModificacaoEtiquetaCloud);

            feedback.EnviaMensagemEAguardaFeedback(mensagemCloud, "VE");
        }

        /// <summary>
        /// Converts the cloud's UTC modification date to the configured zone and stores it only
        /// when nothing is stored yet or the stored date is earlier. If 10:00 is stored and the
        /// converted reply is 11:30, the 11:30 value is saved; an 09:00 reply is ignored.
        /// </summary>
        private void AtualizaDataUltimaModificacaoEtiquetaCloud(FeedbackDataUltimaModificacaoEtiquetasTO feedback)
        {
            TimeZoneInfo brazilZone = TimeZoneInfo.FindSystemTimeZoneById(ID_TIMEZONE);
            // ConvertTimeFromUtc throws ArgumentException when the value's Kind is Local; any
            // exception here propagates to the feedback helper instead of being caught in this
            // method.
            DateTime localizacaoBrasil = TimeZoneInfo.ConvertTimeFromUtc(feedback.DataUltimaModificacao, brazilZone);
            var config = CarregaInformacoesTabelaConfig();
            // CarregaInformacoesTabelaConfig returns null when loading fails, and this line
            // dereferences the result directly.
            if (config.DataUltimaModificacaoCloud.HasValue)
            {
                // Compares the stored local-time value with the feedback date converted to the
                // same zone.
                if (config.DataUltimaModificacaoCloud.GetValueOrDefault() < localizacaoBrasil)
                {
                    // Saves only the modification date: the request date argument is null,
                    // salvaDataPedido is false and salvaDataUltimaModificacao is true.
                    SalvaAlteracoesTabelaConfig(localizacaoBrasil, default(DateTime?), false, true);

                }
            }
            else
            {
                SalvaAlteracoesTabelaConfig(localizacaoBrasil, default(DateTime?), false, true);
            }
        }

        /// <summary>
        /// Sends the "CE" query for the labels available in the cloud and registers the callbacks
        /// that carry out the sync or report its failure.
        /// </summary>
        private void ConsultaEtiquetasNaCloud()
        {
            var licenca = Licenciamento.GetLicenciamento().ObtemDispositivoAssinatura();

            MensagemIoT mensagemCloud = new MensagemIoT
            {
                aplicacao = 1024.ToString(),
                opcode = "CE",
                dados = "",
                tipo = "O",
                versao = "0",
                deviceid = licenca.DeviceId
            };
            var feedback = new FeedbackCloudHelper<FeedbackSincronizacaoEtiquetasTO>(-1, 0, 15, 7000);

            // The log uses the flag overload that every call in this class passes as true.
            LoggerApp.GeraLog("Uma sincronização de etiquetas foi solicitada", CategoriaLogAplicacao.Informacao, true);
            // Set before sending so that the loop, which runs concurrently with the reply, does
            // not send the query again.
            RealizandoSincronizacao = true;
            // Each sync starts without a failure; only the per-label and per-store catches set the
            // flag again.
            UltimaSincronizacaoTeveFalha = false;
            feedback.PreencheEventoOnSucesso(ProcessaFeedbackConsultaEtiqueta);
            feedback.PreencheEventoOnFalha(SinalizaFalhaConsultaEtiquetas);
            feedback.EnviaMensagemEAguardaFeedback(mensagemCloud, "CE");
        }

        /// <summary>
        /// Reply handler for the query. It reloads the requesting store's labels, keeps the cloud
        /// entries that need work, downloads them in two waves, bumps versions, writes history and
        /// sets the final state. It always ends with RealizandoSincronizacao false.
        /// </summary>
        private void ProcessaFeedbackConsultaEtiqueta(FeedbackSincronizacaoEtiquetasTO feedbackSincronizacaoTO)
        {
            try
            {
                var config = CarregaInformacoesTabelaConfig();
                // Passing false bypasses the cache and replaces the requesting store's cache entry
                // with a fresh read from the database. A missing requesting store becomes store 0.
                var listaEtiquetasTO = PegaEtiquetasMGV(config.LojaSolicitante.GetValueOrDefault(), false);

                List<DadosSolicitacaoSincronizacaoEtiquetasTO> listaDadosSincronizacao = new List<DadosSolicitacaoSincronizacaoEtiquetasTO>();

                // Entries are judged only against the requesting store's labels, even though the
                // downloads are later written to every registered store.
                foreach (DadosSolicitacaoSincronizacaoEtiquetasTO etiqueta in feedbackSincronizacaoTO.EtiquetasParaAtualizar)
                {
                    if (VerificaSeEtiquetaDeveSerAtualizada(etiqueta, listaEtiquetasTO))
                    {
                        listaDadosSincronizacao.Add(etiqueta);
                    }
                }
                // With nothing to do, the state goes straight to Default and the flag is cleared
                // here, because this return skips the resets after the try.
                if (!listaDadosSincronizacao.Any())
                {
                    LoggerApp.GeraLog("Não havia etiquetas para ser sincronizadas.", CategoriaLogAplicacao.Informacao, true);
                    SalvaAlteracoesTabelaConfig(EnumPedidoAtualizarBcoEtq.Default);
                    RealizandoSincronizacao = false;
                    return;
                }

                // Saves the total to process and zeroes the done counter. Each downloaded label
                // then raises the done counter through
                // AlteraQuantidadeEtiquetasAtualizadasSincronia.
                PreencheQuantidadeEtiquetasParaAtualizar(listaDadosSincronizacao.Count);
                // History, the changed flag and the store caches are reset only after the early
                // return, so they describe this sync alone.
                historicoDictionary = new ConcurrentDictionary<int, List<string>>();
                atualizouUmaEtiqueta = false;
                cacheEtiquetasMGV7.Clear();

                // Non-derived labels are downloaded and fully drained before any derived one is
                // requested. A derived label's CodigoPrimaria is resolved by number against the
                // store's labels, and a primary created in the first wave has already been added
                // to the cache by CriaNovaEtiquetaMGV7.
                List<int> etiquetasSemDerivacao = listaDadosSincronizacao.Where(e => !e.EtiquetaDerivada).Select(e => e.CodigoEtiqueta).ToList();

                string etiquetasSincronizar = string.Join(",", etiquetasSemDerivacao);
                LoggerApp.GeraLog("Foram detectadas que as seguintes etiquetas sem derivação devem ser atualizadas: " + etiquetasSincronizar, CategoriaLogAplicacao.Informacao, true);

                List<int> etiquetasComDerivacao = listaDadosSincronizacao.Where(e => e.EtiquetaDerivada).Select(e => e.CodigoEtiqueta).ToList();

                string etiqetasDerivadas = string.Join(",", etiquetasComDerivacao);
                LoggerApp.GeraLog("Foram detectadas que as seguintes etiquetas com derivação devem ser atualizadas: " + etiqetasDerivadas, CategoriaLogAplicacao.Informacao, true);

                // Blocks this callback until every download in the wave has been answered or has
                // failed.
                GerenciaSolicitacoesDowloadEtiqueta(etiquetasSemDerivacao);

                GerenciaSolicitacoesDowloadEtiqueta(etiquetasComDerivacao);

                // The count test is always true at this point, since the empty case returned
                // earlier; the bump depends on whether any store actually changed.
                if (listaDadosSincronizacao.Count != 0 && atualizouUmaEtiqueta)
                {
                    AtualizaNumeroBancoEtiqueta();
                }

                // Joins the entries with a trailing ';', for example "Loja 1 - Etiqueta 12;Loja 2
                // - Etiqueta 12;".
                string etiquetasAlteradas = string.Empty;
                foreach(string etiqueta in etiquetasAtualizadas)
                {
                    etiquetasAlteradas += etiqueta + ";";
                }

                // History is written only when at least one label changed; otherwise the log
                // carries a fixed message instead.
                if (etiquetasAtualizadas.Count == 0)
                {
                    etiquetasAlteradas = "Nenhuma etiqueta foi alterada no mgv7";
                }
                else
                {
                    SalvaHistoricoDeAtualizacao();
                }

                LoggerApp.GeraLog("Número das etiquetas sincronizadas: " + etiquetasAlteradas, CategoriaLogAplicacao.Aviso, true);

                LoggerApp.GeraLog($"Sincronia de etiquetas com solicitação pela loja {config.LojaSolicitante} finalizada! Quantidade de etiquetas atualizadas: {etiquetasAtualizadas.Count()} ", CategoriaLogAplicacao.Aviso, true);
                // A failure recorded by any label or store marks the whole sync as
                // FinalizcaoComFalha, even though other labels were applied.
                if (UltimaSincronizacaoTeveFalha)
                {
                    SalvaAlteracoesTabelaConfig(EnumPedidoAtualizarBcoEtq.FinalizcaoComFalha);
                }
                else
                {
                    SalvaAlteracoesTabelaConfig(EnumPedidoAtualizarBcoEtq.Default);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.Erro,
                    ex,
                    GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name);
                // An unexpected error also ends in FinalizcaoComFalha instead of a retry.
                SalvaAlteracoesTabelaConfig(EnumPedidoAtualizarBcoEtq.FinalizcaoComFalha);
            }
            // Runs after both the normal path and the catch, so the next sync starts with an empty
            // list and the loop may query again.
            etiquetasAtualizadas = new List<string>();
            RealizandoSincronizacao = false;
        }

        /// <summary>
        /// Failure handler for the query. It moves the state to Pedido, which the loop does not act
        /// on, logs according to the reason and clears the running flag.
        /// </summary>
        private void SinalizaFalhaConsultaEtiquetas(MotivoFalhaFeedback motivo)
        {
            SalvaAlteracoesTabelaConfig(EnumPedidoAtualizarBcoEtq.Pedido);
            if (motivo.Motivo == MotivoFalhaFeedbackEnum.FeedbackNãoEncontradoTabela)
            {
                LoggerApp.GeraLog("Falha na sincronização - O feedback da cloud não foi encontrado na tabela de feedback do MGV7", CategoriaLogAplicacao.ErroCritico, true);
            }
            else
            {
                LoggerApp.GeraLog("Ocorreu um erro ao consultar as etiquetas disponíveis para sincronização. Detalhes: " + motivo.Excecao?.ToString(), CategoriaLogAplicacao.Erro, true);
            }
            RealizandoSincronizacao = false;
        }

        /// <summary>
        /// Returns true when the label is missing from the requesting store or older than the cloud
        /// copy; otherwise the image hash decides.
        /// </summary>
        private bool VerificaSeEtiquetaDeveSerAtualizada(DadosSolicitacaoSincronizacaoEtiquetasTO etiqueta, IEnumerable<EtiquetaTO> etiquetasMGV7)
        {
            var etiquetaMGV7 = etiquetasMGV7.FirstOrDefault(etq => etq.Numero == etiqueta.CodigoEtiqueta);
            // TimeZone.CurrentTimeZone.ToUniversalTime treats the stored date as machine-local
            // time before comparing it with the cloud's UTC date. At UTC-3, a local 10:00 becomes
            // 13:00 UTC, so a cloud date of 13:05 UTC makes the label outdated.
            var fireFoxTimeZone = TimeZone.CurrentTimeZone;
            if (etiquetaMGV7 == null)
            {
                //Etiqueta não foi encontrada na base de dados do MGV 7, ela deve ser atualizada mesmo que a verificação de data falhe
                if (MgvIni.Controle_GeraLogDebug)
                {
                    LoggerApp.GeraLog($"A etiqueta {etiqueta.CodigoEtiqueta} não foi encontrada no MGV 7 e por isso será atualizada", CategoriaLogAplicacao.Informacao, true);
                }
                return true;
            }
            if (fireFoxTimeZone.ToUniversalTime(etiquetaMGV7.Data) < etiqueta.DataAtualizacao)
            {
                //A etiqueta está mais desatualizada que a versão da Cloud, então vai ser atualizada
                if (MgvIni.Controle_GeraLogDebug)
                {
                    LoggerApp.GeraLog($"A etiqueta {etiqueta.CodigoEtiqueta} está desatualizada no MGV 7 e por isso será atualizada", CategoriaLogAplicacao.Informacao, true);
                }
                return true;
            }
            else //As datas estão iguais, mas verifica se a imagem é diferente
            {
                // This branch is also reached when the local copy is newer, not only when the
                // dates are equal.
                return VerificaSeHouveMudancaNaImagemDaEtiqueta(etiqueta);
            }

        }

        /// <summary>
        /// Returns false when the cloud sends no image hash, true when the cloud has a hash and no
        /// local one is stored, and otherwise true only if the two hash strings differ.
        /// </summary>
        private bool VerificaSeHouveMudancaNaImagemDaEtiqueta(DadosSolicitacaoSincronizacaoEtiquetasTO etiqueta)
        {
            if (etiqueta.ImagemEtiqueta == null)
            {
                //Etiqueta não possui imagem na nuvem
                return false;
            }

            using (ImagemPreviewEtiquetaNegocio imageNegocio = new ImagemPreviewEtiquetaNegocio())
            {
                string hashImagem = imageNegocio.RecuperaHashImagemEtiqueta(etiqueta.CodigoEtiqueta);

                if (hashImagem == null)
                {
                    //Não tem a imagem, mas a cloud tem
                    if (MgvIni.Controle_GeraLogDebug)
                    {
                        LoggerApp.GeraLog($"A etiqueta {etiqueta.CodigoEtiqueta} não possui imagem, enquanto a etiqueta vindo da Cloud possui", CategoriaLogAplicacao.Informacao, true);
                    }
                    return true;
                }
                //temos uma imagem, e verifica se o hash mudou
                if (MgvIni.Controle_GeraLogDebug)
                {
                    LoggerApp.GeraLog($"A etiqueta {etiqueta.CodigoEtiqueta} possui o hash de imagem {hashImagem} enquanto que a vinda da cloud possui {etiqueta.ImagemEtiqueta}", CategoriaLogAplicacao.Informacao, true);
                }
                // A plain string comparison, so the hashes must match exactly, including letter
                // case.
                return hashImagem != etiqueta.ImagemEtiqueta; // so vai falso se for igual

            }

        }

        /// <summary>
        /// Stores the total number of labels in this sync and zeroes the done counter used for
        /// progress.
        /// </summary>
        private void PreencheQuantidadeEtiquetasParaAtualizar(int quantidadeParaAtualizar)
        {
            using (ConfiguracaoSistemaNegocio config = new ConfiguracaoSistemaNegocio())
            {
                config.CarregaConfiguracaoAtual();
                config.QntdeEtiquetasParaAtualizar = quantidadeParaAtualizar;
                config.QntdeEtiquetasAtualizadas = 0;
                config.Salva();
            }
        }

        /// <summary>
        /// Sends one download per label while keeping at most
        /// NUMERO_ETIQUETAS_PROCESSADAS_SIMULTANEA in flight. It polls every 500 ms when the cap is
        /// reached, and after the last send it polls until the counter returns to zero. With a cap
        /// of 60 and 100 labels, the 61st send waits for the first reply.
        /// </summary>
        private void GerenciaSolicitacoesDowloadEtiqueta(List<int> etiquetasParaBaixar)
        {
            foreach (int codigoEtiqueta in etiquetasParaBaixar)
            {

                // If a callback never arrives and neither handler runs, the counter stays raised
                // and these waits do not end.
                while (QuantidadeEtiquetasSendoBaixadas >= NUMERO_ETIQUETAS_PROCESSADAS_SIMULTANEA)
                {
                    Thread.Sleep(500);
                }

                FazSolicitacaoDowloadEtiqueta(codigoEtiqueta);
            }

            while (QuantidadeEtiquetasSendoBaixadas > 0)
            {
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Sends a "DF" message whose data is the label number serialized as JSON (12 becomes
        /// "12"), and registers the reply and failure handlers.
        /// </summary>
        private void FazSolicitacaoDowloadEtiqueta(int codigoEtiqueta)
        {
            var licenca = Licenciamento.GetLicenciamento().ObtemDispositivoAssinatura();

            MensagemIoT mensagemCloud = new MensagemIoT
            {
                aplicacao = 1024.ToString(),
                opcode = "DF",
                dados = JsonConvert.SerializeObject(codigoEtiqueta),
                tipo = "O",
                versao = "0",
                deviceid = licenca.DeviceId
            };

            lock (travaSincronizacao)
            {
                // Raised before sending so that a fast reply can never lower the counter first.
                QuantidadeEtiquetasSendoBaixadas++;
            }
            // The filter matches replies by label number, so concurrent downloads do not take each
            // other's replies.
            var feedback = new FeedbackCloudHelper<FeedbackDownloadEtiquetaCloudV2TO>(-1, 0, 15, 7000) { FiltroFeedback = (f) => f.EtiquetaCloud?.Numero == codigoEtiqueta };
            feedback.PreencheEventoOnSucesso(ProcessaRecebimentoDowloadEtiqueta);
            feedback.PreencheEventoOnFalha(SinalizaFalhaDowloadEtiqueta);
            feedback.EnviaMensagemEAguardaFeedback(mensagemCloud, "DF");
        }

        /// <summary>
        /// Turns the cloud reply into local objects, writes them into every store, stores the
        /// preview image and advances the progress counter. The in-flight counter is lowered
        /// whatever the outcome.
        /// </summary>
        private void ProcessaRecebimentoDowloadEtiqueta(FeedbackDownloadEtiquetaCloudV2TO feedback)
        {
            try
            {
                var numeroEtiqueta = feedback.EtiquetaCloud.Numero;
                LoggerApp.GeraLog($"Processando a sincronização da etiqueta {numeroEtiqueta}", CategoriaLogAplicacao.Informacao, true);

                List<ConfCampoEtiquetaTO> listaCampos = new List<ConfCampoEtiquetaTO>();
                var novaEtiqueta = new EtiquetaTO();
                // Only the label and scale type ids are carried over into the local compatibility
                // objects.
                List<EtiquetaTipoBalTO> listaCompat = CopiaPropriedadesCompatibilidade(feedback.CompatBalancas);

                foreach (var campoCloud in feedback.Campos)
                {
                    ConfCampoEtiquetaTO campoMGV = new ConfCampoEtiquetaTO();
                    campoCloud.CopiaPropriedades(campoMGV);
                    listaCampos.Add(campoMGV);
                }

                // Copies the cloud label's properties, then builds a new IdiomaTO whose code is
                // the cloud language value as text.
                feedback.EtiquetaCloud.CopiaPropriedades(novaEtiqueta);
                novaEtiqueta.Idioma = new IdiomaTO();
                novaEtiqueta.Idioma.Codigo = feedback.EtiquetaCloud.Idioma.ToString();

                Stopwatch cronometro = new Stopwatch();
                cronometro.Restart();
                LoggerApp.GeraLog($"Atualizando dados da etiqueta {numeroEtiqueta}", CategoriaLogAplicacao.Informacao, true);
                AtualizaEtiquetaMGV7(numeroEtiqueta, novaEtiqueta, listaCampos, listaCompat);
                // The elapsed time of the store updates goes to the console only, not to the log.
                Console.WriteLine(cronometro.ElapsedMilliseconds);

                // A failed download returns null, and SalvaImagemEtiqueta ignores null, so an
                // image problem does not mark the sync as failed.
                if (!string.IsNullOrEmpty(feedback.UrlImagem))
                {
                    var imagemBaixada = BaixaImagemEtiqueta(feedback.UrlImagem);
                    SalvaImagemEtiqueta(imagemBaixada, numeroEtiqueta);
                }

                using (var configNegocio = new ConfiguracaoSistemaNegocio())
                {
                    // Raised once per label, whether or not any store actually changed.
                    configNegocio.AlteraQuantidadeEtiquetasAtualizadasSincronia();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
                this.UltimaSincronizacaoTeveFalha = true;
            }

            // Placed after the try/catch so that both success and failure free a slot for the
            // throttle.
            lock (travaSincronizacao)
            {
                this.QuantidadeEtiquetasSendoBaixadas--;
            }
        }
        /// <summary>
        /// Failure handler for a single download. It frees the slot first so the waiting loops can
        /// continue, then logs according to the reason.
        /// </summary>
        private void SinalizaFalhaDowloadEtiqueta(MotivoFalhaFeedback motivo)
        {
            lock (travaSincronizacao)
            {
                this.QuantidadeEtiquetasSendoBaixadas--;
            }
            if (motivo.Motivo == MotivoFalhaFeedbackEnum.FeedbackNãoEncontradoTabela)
            {
                LoggerApp.GeraLog("Falha na sincronização - Não foi possivel fazer o download de uma das etiquetas.", CategoriaLogAplicacao.ErroCritico, true);
            }
            else
            {
                LoggerApp.GeraLog("Ocorreu um erro ao realizar o download de uma das etiquetas da sincronização. Detalhes: " + motivo.Excecao?.ToString(), CategoriaLogAplicacao.Erro, true);
            }
        }

        /// <summary>
        /// Copies the sync-related configuration fields into a snapshot object; it returns null
        /// when loading fails so that callers can skip that pass.
        /// </summary>
        private ConfiguracaoSistemaPedidoSincronia CarregaInformacoesTabelaConfig()
        {
            try
            {
                ConfiguracaoSistemaPedidoSincronia configPedido = new ConfiguracaoSistemaPedidoSincronia();
                using (ConfiguracaoSistemaNegocio config = new ConfiguracaoSistemaNegocio())
                {
                    config.CarregaConfiguracaoAtual();
                    configPedido.PedidoAtualizacao = config.EstadoSincronizacaoBancoEtiqueta;
                    configPedido.DataPedidoAtualizacao = config.DataHoraPedidoSincronizacaoEtiqueta;
                    configPedido.LojaSolicitante = config.LojaSolicitanteSincroniaEtiquetas;
                    configPedido.DataUltimaModificacaoCloud = config.DataUltimaModificacaoEtiquetasCloud;
                    configPedido.DataUltimoPedidoFeedback = config.DataUltimoPedidoVerificacaoEtiquetasCloud;
                    configPedido.HistoricoSincronia = config.HistoricoSincroniaEtiquetas;
                    configPedido.QuantidadeEtiquetasParaAtualizar = config.QntdeEtiquetasParaAtualizar;
                    configPedido.QuantidadeEtiquetasAtualizadas = config.QntdeEtiquetasAtualizadas;
                }
                return configPedido;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                          CategoriaLogAplicacao.Erro,
                          ex,
                          GetType().ToString(),
                          MethodBase.GetCurrentMethod().Name);
                return null;
            }
        }

        /// <summary>
        /// Saves a new sync state. Default and Pedido also zero both progress counters, so the
        /// counters only hold values during an active or failed sync. Returns the save result, or
        /// false after logging an exception.
        /// </summary>
        private bool SalvaAlteracoesTabelaConfig(EnumPedidoAtualizarBcoEtq estadoSincronizacao)
        {
            try
            {
                using (ConfiguracaoSistemaNegocio configNegocio = new ConfiguracaoSistemaNegocio())
                {
                    configNegocio.CarregaConfiguracaoAtual();
                    configNegocio.EstadoSincronizacaoBancoEtiqueta = estadoSincronizacao;
                    if (estadoSincronizacao == EnumPedidoAtualizarBcoEtq.Default ||
                        estadoSincronizacao == EnumPedidoAtualizarBcoEtq.Pedido)
                    {
                        configNegocio.QntdeEtiquetasParaAtualizar = 0;
                        configNegocio.QntdeEtiquetasAtualizadas = 0;
                    }
                    return configNegocio.Salva();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.Erro,
                    ex,
                    GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name);

                return false;
            }
        }

        /// <summary>
        /// Saves the cloud modification date and/or the verification request date, each only when
        /// its flag is true. With both flags false it reloads and saves the configuration
        /// unchanged. Returns false on an exception.
        /// </summary>
        private bool SalvaAlteracoesTabelaConfig(DateTime? dataUltimaModificacaoEtiquetaCloud, DateTime? data, bool salvaDataPedido = false, bool salvaDataUltimaModificacao = false)
        {
            try
            {
                using (ConfiguracaoSistemaNegocio configNegocio = new ConfiguracaoSistemaNegocio())
                {
                    configNegocio.CarregaConfiguracaoAtual();

                    if (salvaDataUltimaModificacao)
                    {
                        configNegocio.DataUltimaModificacaoEtiquetasCloud = dataUltimaModificacaoEtiquetaCloud;
                    }
                    if (salvaDataPedido)
                    {
                        configNegocio.DataUltimoPedidoVerificacaoEtiquetasCloud = data;
                    }

                    return configNegocio.Salva();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.Erro,
                    ex,
                    GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name);

                return false;
            }
        }

        /// <summary>
        /// With utilizaCache and a cached entry, it returns the cached bag, which includes labels
        /// added by CriaNovaEtiquetaMGV7. Otherwise it queries the store, first dropping the cached
        /// entry when utilizaCache is false, caches the result if the store has no entry and
        /// returns the queried list. It returns null on error.
        /// </summary>
        private IEnumerable<EtiquetaTO> PegaEtiquetasMGV(int codLoja, bool utilizaCache = true)
        {
            try
            {
                if (utilizaCache && cacheEtiquetasMGV7.TryGetValue(codLoja, out var etiquetas))
                {
                    return etiquetas;
                }

                using (EtiquetaNegocio negocioMGV = new EtiquetaNegocio(codLoja))
                {
                    var listaTOs = negocioMGV.SelecionaEtiquetaTOs(true, false, false);

                    if (!utilizaCache)
                    {
                        // Dropping the entry first lets the fresh query replace stale data; the
                        // ContainsKey test below would otherwise keep the old bag.
                        cacheEtiquetasMGV7.TryRemove(codLoja, out var etiquetasCache);
                    }

                    // Faz o cache das etiquetas, para apenas uma atualizar de cada vez as etiquetas
                    if (!cacheEtiquetasMGV7.ContainsKey(codLoja))
                    {
                        cacheEtiquetasMGV7.TryAdd(codLoja, new ConcurrentBag<EtiquetaTO>(listaTOs));
                    }

                    return listaTOs;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                CategoriaLogAplicacao.Erro,
                ex,
                GetType().ToString(),
                MethodBase.GetCurrentMethod().Name);
                return null;
            }
        }

        /// <summary>
        /// Returns the registered stores, or null after logging when the query fails.
        /// </summary>
        private List<LojaTO> RetornaLojasCadastradas()
        {
            try
            {
                using (LojaNegocio lojaNegocio = new LojaNegocio())
                {
                    return lojaNegocio.SelecionaLojasNoBD(false, false, true);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                CategoriaLogAplicacao.Erro,
                ex,
                GetType().ToString(),
                MethodBase.GetCurrentMethod().Name);
                return null;
            }
        }

        /// <summary>
        /// For each registered store, reads the current label bank version, raises it by one,
        /// stamps the current time and writes it with that store's connection string. The try wraps
        /// the whole loop, so an exception in one store stops the remaining ones.
        /// </summary>
        private void AtualizaNumeroBancoEtiqueta()
        {
            try
            {
                List<LojaTO> lojasCadastradas = RetornaLojasCadastradas();

                foreach (var loja in lojasCadastradas)
                {

                    using (NumeroBcoEtqNegocio bancoNegocio = new NumeroBcoEtqNegocio(loja.CodigoInt))
                    {
                        NumeroBcoEtqTO numeroBanco = bancoNegocio.ObtemVersaoAtualBanco();
                        numeroBanco.DataAtualizacao = (DateTime?)DateTime.Now;
                        numeroBanco.Versao += 1;
                        NumeroBcoEtqNegocio.AtualizaVersaoPorLoja(numeroBanco, loja.StringConexaoSenhaDesmascarada);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                CategoriaLogAplicacao.Erro,
                ex,
                GetType().ToString(),
                MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Saves a store's compatibility list as the union of the cloud scale types known in that
        /// store and the types the label already had. For example, with cloud {1, 2}, where type 2
        /// is unknown in the store, and existing {1, 5}, it saves {1, 5}; existing types are never
        /// dropped.
        /// </summary>
        private void AtualizaCompatibilidadeBalanca(int codigoLoja, List<EtiquetaTipoBalTO> listCompat, int codigoEtq)
        {
            try
            {

                List<TipoBalancaTO> listCompatTipoBalanca = new List<TipoBalancaTO>();
                using (TipoBalancaNegocio negocioTipoBalanca = new TipoBalancaNegocio(codigoLoja))
                {
                    foreach (EtiquetaTipoBalTO eq in listCompat)
                    {
                        // Cloud types that the store does not know are skipped.
                        if (negocioTipoBalanca.SelecionaPorCodigo(eq.TipoBalCodigo, true) != null)
                            listCompatTipoBalanca.Add(negocioTipoBalanca.SelecionaPorCodigo(eq.TipoBalCodigo, true));

                    }
                }

                using (EtiquetaTipoBalNegocio negocioEtqTipoBal = new EtiquetaTipoBalNegocio(codigoLoja))
                {
                    List<EtiquetaTipoBalTO> listaCompatibilidadeAtual = negocioEtqTipoBal.SelecionaPorEtiqueta(codigoEtq);
                    List<TipoBalancaTO> listaCompatibilidadesParaSalvar = new List<TipoBalancaTO>();

                    foreach (var compatBal in listCompatTipoBalanca)
                    {
                        listaCompatibilidadesParaSalvar.Add(compatBal);
                    }

                    // Existing types are matched against the list to save by numeric code, so a
                    // type already present from the cloud is not added twice.
                    foreach (var compat in listaCompatibilidadeAtual.Where(b => !listaCompatibilidadesParaSalvar.Any(c => Convert.ToInt32(c.Codigo) == b.TipoBalCodigo)))
                    {
                        listaCompatibilidadesParaSalvar.Add(new TipoBalancaTO() { Codigo = compat.TipoBalCodigo.ToString() });
                    }

                    if (!negocioEtqTipoBal.SalvaLista(listaCompatibilidadesParaSalvar, codigoEtq))
                    {
                        LoggerApp.GeraLog($"Não foi possível salvar a compatibilidade da etiqueta Código: {codigoEtq}", CategoriaLogAplicacao.Erro, true);
                    }

                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                CategoriaLogAplicacao.Erro,
                ex,
                GetType().ToString(),
                $"{MethodBase.GetCurrentMethod().Name} Código da etiqueta: {codigoEtq} Loja:{codigoLoja}");
            }
        }

        /// <summary>
        /// Applies the label to each registered store separately. A store that throws is logged and
        /// marks the sync as failed, without stopping the others. If the store list is null, the
        /// outer catch logs the error and no store is touched.
        /// </summary>
        private void AtualizaEtiquetaMGV7(int numero, EtiquetaTO novaEtiqueta, List<ConfCampoEtiquetaTO> campos, List<EtiquetaTipoBalTO> listaCompat)
        {
            try
            {
                List<LojaTO> lojasCadastradas = RetornaLojasCadastradas();

                foreach (var loja in lojasCadastradas)
                {
                    try
                    {
                        AtualizaEtiquetaNaLoja(numero, novaEtiqueta, campos, listaCompat, loja);
                    }
                    catch (Exception exInterno)
                    {
                        LoggerApp.GeraLog($"Falha ao sincronizar a etiqueta {numero} na loja {loja.Codigo}. Exception: {exInterno.ToString()}", CategoriaLogAplicacao.Alerta, true);
                        this.UltimaSincronizacaoTeveFalha = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                CategoriaLogAplicacao.Erro,
                ex,
                GetType().ToString(),
                MethodBase.GetCurrentMethod().Name);
            }
        }



        /// <summary>
        /// Writes one label into one store: it updates it when the local copy is older, creates it
        /// when it is missing, and does nothing to the label otherwise. It then merges this store's
        /// history lines into historicoDictionary.
        /// </summary>
        private void AtualizaEtiquetaNaLoja(int numero, EtiquetaTO novaEtiqueta, List<ConfCampoEtiquetaTO> campos, List<EtiquetaTipoBalTO> listaCompat, LojaTO loja)
        {

            LoggerApp.GeraLog($"Inicio da sincronização da etiqueta {numero} na loja {loja.Codigo}", CategoriaLogAplicacao.Informacao, true);

            // Each store gets its own copy because AtualizaEtiqueta rewrites CodigoPrimaria with
            // store-specific codes and CriaNovaEtiquetaMGV7 writes the new Codigo back into the
            // object.
            var novaEtiqueteInterna = new EtiquetaTO();
            novaEtiqueta.CopiaPropriedades(novaEtiqueteInterna);
            // The IdiomaTO instance is assigned directly, so every store's copy shares the same
            // language object.
            novaEtiqueteInterna.Idioma = novaEtiqueta.Idioma;
            List<string> historicoDaLoja = new List<string>();

            // Atualiza a etiqueta
            EtiquetaMGV7 etiquetaAtualizada = AtualizaEtiqueta(loja.CodigoInt, novaEtiqueteInterna, numero);
            // -1 marks a failed lookup, where AtualizaEtiqueta returned null.
            int codEtiqueta = (etiquetaAtualizada != null) ? etiquetaAtualizada.CodigoEtiquetaMGV7 : -1;

            //verifica se a etiqueta foi atualizada
            if (codEtiqueta != -1 && etiquetaAtualizada.AcaoAtualizacao == AcaoAtualizacaoEtiquetaEnum.Atualizou)
            {
                // Atualiza os campos vindo da Cloud da etiqueta
                if (campos != null)
                {
                    // Fields are replaced only when the label row itself was rewritten; a label
                    // left as NÃoAtualizou keeps its old fields.
                    AtualizaCamposEtiqueta(codEtiqueta, loja.CodigoInt, campos);
                }

                if (listaCompat != null)
                {
                    AtualizaCompatibilidadeBalanca(loja.CodigoInt, listaCompat, codEtiqueta);
                }
                historicoDaLoja.Add(string.Format("Atualização Etiqueta {0}", numero));
                atualizouUmaEtiqueta = true;
                lock (travaSincronizacao)
                {
                    // Updates are listed as "Loja X - Etiqueta N", while creations below add only
                    // the number.
                    etiquetasAtualizadas.Add($"Loja {loja.Codigo} - Etiqueta {numero}");
                }
            }
            else if (etiquetaAtualizada != null && etiquetaAtualizada.AcaoAtualizacao == AcaoAtualizacaoEtiquetaEnum.Nova)
            {
                bool sucessoCriandoEtiqueta = CriaNovaEtiquetaMGV7(loja.CodigoInt, novaEtiqueteInterna);
                var etiquetaCriada = PegaEtiquetasMGV(loja.CodigoInt, true).FirstOrDefault(e => e.Numero == numero);
                if (etiquetaCriada != null)
                {
                    codEtiqueta = Convert.ToInt32(etiquetaCriada.Codigo);
                    // Caso uma etiqueta tenha campos, também faz a atualização da mesma
                    if (campos != null)
                    {
                        CriaCamposEtiquetaMGV7(campos, codEtiqueta, loja.CodigoInt);
                    }

                    if (listaCompat != null)
                    {
                        AtualizaCompatibilidadeBalanca(loja.CodigoInt, listaCompat, codEtiqueta);
                    }
                }


                // Counts as a change only if the insert succeeded, even though fields and
                // compatibilities were attempted whenever the read-back found the label.
                if (sucessoCriandoEtiqueta)
                {
                    atualizouUmaEtiqueta = true;
                    lock (travaSincronizacao)
                    {
                        etiquetasAtualizadas.Add(numero.ToString());
                    }
                    historicoDaLoja.Add(string.Format("Adição Etiqueta {0}", numero));
                }
            }


            LoggerApp.GeraLog($"Fim da sincronização da etiqueta {numero} na loja {loja.Codigo}", CategoriaLogAplicacao.Informacao, true);

            // Several download callbacks can merge into the same store at once, so the read,
            // concatenate, sort and write-back run under the lock.
            lock (travaSincronizacao)
            {
                if (!historicoDictionary.ContainsKey(loja.CodigoInt))
                {
                    historicoDaLoja.Sort();
                    historicoDictionary.TryAdd(loja.CodigoInt, historicoDaLoja);
                }
                else
                {
                    List<string> valores = historicoDictionary[loja.CodigoInt];
                    valores = valores.Concat(historicoDaLoja).ToList();
                    valores.Sort();
                    historicoDictionary[loja.CodigoInt] = valores;
                }
            }
        }

        /// <summary>
        /// Replaces all of a label's fields in one store: it deletes the existing fields, then
        /// inserts each cloud field with this store's label code. An exception part-way is logged
        /// and leaves whatever had been saved by then.
        /// </summary>
        private void AtualizaCamposEtiqueta(int codigoEtiquetaMGV, int codigoLoja, List<ConfCampoEtiquetaTO> camposNovos)
        {
            try
            {
                using (ConfCampoEtiquetaNegocio confCampoNegocio = new ConfCampoEtiquetaNegocio(codigoLoja))
                {
                    confCampoNegocio.confCampoEtiquetaTO.EtqCodigo = codigoEtiquetaMGV;

                    List<AbstractTO> camposExistentes = confCampoNegocio.SelecionaTOs();

                    List<ConfCampoEtiquetaTO> sqlTO = new List<ConfCampoEtiquetaTO>();

                    foreach (AbstractTO configCampo in camposExistentes)
                    {
                        sqlTO.Add(configCampo as ConfCampoEtiquetaTO);
                    }

                    // apaga e insere os campos novos
                    confCampoNegocio.ApagaCamposDaEtiqueta(codigoEtiquetaMGV);

                    foreach (ConfCampoEtiquetaTO novoCampo in camposNovos)
                    {
                        // The same ConfCampoEtiquetaTO instances are reused for every store, with
                        // EtqCodigo overwritten before each save.
                        confCampoNegocio.NovoRegistro = true;
                        confCampoNegocio.confCampoEtiquetaTO = novoCampo;
                        confCampoNegocio.confCampoEtiquetaTO.EtqCodigo = codigoEtiquetaMGV;
                        confCampoNegocio.Salva();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                CategoriaLogAplicacao.Erro,
                ex,
                GetType().ToString(),
                $"{MethodBase.GetCurrentMethod().Name} Código da etiqueta: {codigoEtiquetaMGV} Loja:{codigoLoja}");
            }
        }

        /// <summary>
        /// Decides the action for one store. If the number exists and the local date is strictly
        /// earlier, it saves the new data over the existing code (Atualizou). If the number exists
        /// with an equal or later date, the result is NÃoAtualizou. If it is missing, the result is
        /// Nova. An image-only change therefore leaves the label row untouched but still saves the
        /// image.
        /// </summary>
        private EtiquetaMGV7 AtualizaEtiqueta(int codigoLoja, EtiquetaTO novaEtiqueta, int numero)
        {
            EtiquetaMGV7 objetoRetorno = new EtiquetaMGV7();

            try
            {
                var etiquetasAtualizar = PegaEtiquetasMGV(codigoLoja);

                int codigoEtiquetaMGV = -1;

                using (EtiquetaNegocio negocio = new EtiquetaNegocio(codigoLoja))
                {
                    EtiquetaTO value = etiquetasAtualizar.FirstOrDefault<EtiquetaTO>((Func<EtiquetaTO, bool>)(e => e.Numero == numero));
                    // The cloud sends the primary as a label number; it is translated to this
                    // store's code before any save, or set to null when that number is not found.
                    novaEtiqueta.CodigoPrimaria = this.ConverteCodigoPrimariaCloudParaCodigoPrimariaMGV7(novaEtiqueta.CodigoPrimaria, etiquetasAtualizar);
                    if (value != null)
                    {
                        if (value.OrdemFlexibilizacaoTotal == string.Empty)
                            value.OrdemFlexibilizacaoTotal = (string)null;
                        // A local date of 10:00 against a cloud date of 10:05 updates the label;
                        // equal dates leave it as it is.
                        if (value.Data < novaEtiqueta.Data)
                        {
                            negocio.NovoRegistro = false;
                            codigoEtiquetaMGV = Convert.ToInt32(value.Codigo);
                            negocio.Codigo = codigoEtiquetaMGV.ToString();
                            negocio.etiquetaTO = novaEtiqueta;
                            negocio.Salva();
                            objetoRetorno.CodigoEtiquetaMGV7 = codigoEtiquetaMGV;
                            objetoRetorno.AcaoAtualizacao = AcaoAtualizacaoEtiquetaEnum.Atualizou;
                        }
                        else
                        {
                            objetoRetorno.CodigoEtiquetaMGV7 = Convert.ToInt32(value.Codigo);
                            objetoRetorno.AcaoAtualizacao = AcaoAtualizacaoEtiquetaEnum.NÃoAtualizou;
                        }
                    }
                    else
                    {
                        objetoRetorno.CodigoEtiquetaMGV7 = -1;
                        objetoRetorno.AcaoAtualizacao = AcaoAtualizacaoEtiquetaEnum.Nova;
                    }
                    return objetoRetorno;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                CategoriaLogAplicacao.Erro,
                ex,
                GetType().ToString(),
                $" {MethodBase.GetCurrentMethod().Name} Numero da etiqueta: {numero} Loja:{codigoLoja}");
                return null;
            }
        }

        /// <summary>
        /// Returns the store-side code of the label whose number equals the given primary, null
        /// when no primary is given, and null plus an informational log when it is not found.
        /// </summary>
        private int? ConverteCodigoPrimariaCloudParaCodigoPrimariaMGV7(int? codigoPrimaria, IEnumerable<EtiquetaTO> etiquetasMGV)
        {
            if (!codigoPrimaria.HasValue) return null;

            var etiquetaEncontrada = etiquetasMGV.FirstOrDefault(e => e.Numero == codigoPrimaria.Value);
            if (etiquetaEncontrada != null)
            {
                return Convert.ToInt32(etiquetaEncontrada.Codigo);
            }
            LoggerApp.GeraLog($"Não foi possível encontrar uma etiqueta com o número {codigoPrimaria.Value} para associar como etiqueta primária.", CategoriaLogAplicacao.Informacao, true);

            return null;
        }

        /// <summary>
        /// Downloads the image synchronously by blocking on GetByteArrayAsync; any HTTP or network
        /// error is logged and yields null.
        /// </summary>
        private byte[] BaixaImagemEtiqueta(string caminhoImagem)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    if (!string.IsNullOrEmpty(caminhoImagem))
                    {
                        return client.GetByteArrayAsync(caminhoImagem).Result;
                    }
                    else return null;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name + ". Falha ao baixar a imagem: " + caminhoImagem);
                return null;
            }
        }

        /// <summary>
        /// Saves the preview by label number through a business object built without a store code;
        /// null input is ignored.
        /// </summary>
        private void SalvaImagemEtiqueta(byte[] imagem, int numeroEtiqueta)
        {
            try
            {
                if (imagem == null) return;

                using (ImagemPreviewEtiquetaNegocio negocioImagem = new ImagemPreviewEtiquetaNegocio())
                {
                    negocioImagem.SalvaImagemPreviewEtiqueta(numeroEtiqueta, imagem);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                CategoriaLogAplicacao.Erro,
                ex,
                GetType().ToString(),
                $"{MethodBase.GetCurrentMethod().Name} Código da etiqueta: {numeroEtiqueta}");
            }
        }

        /// <summary>
        /// Inserts the label in the store, copies the generated Codigo back into the object and
        /// appends it to that store's cached bag, so later lookups in the same sync, including
        /// primary resolution, can see it.
        /// </summary>
        private bool CriaNovaEtiquetaMGV7(int codigoLoja, EtiquetaTO novaEtiqueta)
        {
            try
            {
                using (EtiquetaNegocio negocio = new EtiquetaNegocio(codigoLoja))
                {
                    negocio.NovoRegistro = true;
                    negocio.etiquetaTO = novaEtiqueta;
                    negocio.Salva();
                    novaEtiqueta.Codigo = negocio.Codigo;
                    if (cacheEtiquetasMGV7 != null && cacheEtiquetasMGV7.ContainsKey(codigoLoja))
                    {
                        cacheEtiquetasMGV7[codigoLoja].Add(novaEtiqueta);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                CategoriaLogAplicacao.Erro,
                ex,
                GetType().ToString(),
                $"{MethodBase.GetCurrentMethod().Name} Numero da etiqueta: {novaEtiqueta.Numero} Loja:{codigoLoja}");
                return false;
            }
        }

        /// <summary>
        /// Inserts every cloud field for a newly created label; returns false after logging if any
        /// insert throws, with the earlier fields already saved.
        /// </summary>
        private bool CriaCamposEtiquetaMGV7(List<ConfCampoEtiquetaTO> campos, int codigoEtq, int codigoLoja)
        {
            try
            {
                using (ConfCampoEtiquetaNegocio confCampoNegocio = new ConfCampoEtiquetaNegocio(codigoLoja))
                {
                    foreach (ConfCampoEtiquetaTO novoCampo in campos)
                    {
                        confCampoNegocio.NovoRegistro = true;
                        confCampoNegocio.confCampoEtiquetaTO = novoCampo;
                        confCampoNegocio.confCampoEtiquetaTO.EtqCodigo = codigoEtq;
                        confCampoNegocio.Salva();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                   CategoriaLogAplicacao.Erro,
                   ex,
                   GetType().ToString(),
                   $"{MethodBase.GetCurrentMethod().Name} Código da etiqueta: {codigoEtq} Loja:{codigoLoja}");
                return false;
            }
        }

        /// <summary>
        /// Maps cloud compatibility entries to local ones by copying only the label id and the
        /// scale type id.
        /// </summary>
        private List<EtiquetaTipoBalTO> CopiaPropriedadesCompatibilidade(List<CompatEtiqMGVTipoBalTO> listaCompatibilidade)
        {
            List<EtiquetaTipoBalTO> copia = new List<EtiquetaTipoBalTO>();
            foreach (var compat in listaCompatibilidade)
            {
                EtiquetaTipoBalTO compatClone = new EtiquetaTipoBalTO();
                compatClone.EtiquetaCodigo = compat.EtiquetaId;
                compatClone.TipoBalCodigo = compat.TipoBalancaId;
                copia.Add(compatClone);
            }

            return copia;
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Does nothing when the INI switch disables sync. Otherwise it waits until the central
        /// database answers, resets a leftover active request to Pedido and starts the background
        /// thread.
        /// </summary>
        public void Inicializa()
        {
            if (MgvIni.Controle_DesativaSincronizacaoEtiquetas)
            {
                LoggerApp.GeraLog("Thread responsável por sincronização de etiquetas não foi iniciada porque bloqueio esta ativado no arquivo INI.", CategoriaLogAplicacao.ErroCritico, true);
                return;
            }

            try
            {
                threadsAtivas = true;
                int countWait = 0;
                // Retries every second while the connection check fails and every two seconds
                // after an exception, logging once on the fifth exception. If Encerra clears the
                // flag meanwhile, the loop ends and the thread still starts, then exits at its
                // first check.
                while (threadsAtivas)
                {
                    try
                    {
                        LojaTO loja = LojaNegocio.RetornaDadosCentral();
                        if (Validador.ValidaConexao(false, loja.StringConexaoSenhaDesmascarada))
                        {
                            // Loads the configured stores before any sync work, then leaves the
                            // wait.
                            LojaNegocio.ObtemLojasConfiguradas();
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    catch
                    {
                        countWait++;
                        Thread.Sleep(2000);
                        if (countWait == 5)
                        {
                            LoggerApp.GeraLog($"Aguardando disponibilidade do banco de dados", CategoriaLogAplicacao.Informacao, true, false);
                        }
                    }
                }

                var config = CarregaInformacoesTabelaConfig();

                // A request left in AtualizaBancoEtiquetasMGV from before this start is moved to
                // Pedido, so the new thread does not begin a sync on its own from that leftover
                // state.
                if (config != null && config.PedidoAtualizacao == EnumPedidoAtualizarBcoEtq.AtualizaBancoEtiquetasMGV)
                {
                    SalvaAlteracoesTabelaConfig(EnumPedidoAtualizarBcoEtq.Pedido);
                }

                threadSincronizacaoEtiquetas = new Thread(ProcessaMensagemIoT);

                threadSincronizacaoEtiquetas.Name = string.Format("threadSincronizacaoEtiquetas");

                // A background thread does not keep the process alive at shutdown.
                threadSincronizacaoEtiquetas.IsBackground = true;

                threadSincronizacaoEtiquetas.Start();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                   CategoriaLogAplicacao.Erro,
                   ex,
                   GetType().ToString(),
                   MethodBase.GetCurrentMethod().Name,
                   false,
                   false);
            }
        }

        /// <summary>
        /// Stops the loop by clearing threadsAtivas and waits 200 ms before dropping the thread
        /// reference. The thread is not joined, so a pass or sync already in progress may still be
        /// running when this returns.
        /// </summary>
        public void Encerra()
        {
            try
            {

                threadsAtivas = false;

                Thread.Sleep(200);

                threadSincronizacaoEtiquetas = null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.Erro,
                    ex,
                    GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    false,
                    false);
            }
        }

        #endregion
    }

}
