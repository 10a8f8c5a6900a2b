/*
 * Runs the store controller's periodic work for scheduled communications, automatic loads and the
 * communication queue, and writes the MIT sync files. It reads and updates controller fields: the
 * last-check tick counts, the per-day list of schedules already run, the active communication
 * configuration (cfgComunicacao), the network manager and the store configuration.
 * VerificaAgendamentos turns due schedules into communication requests. Queued communications are
 * started with ExecutaComunicacaoPendente or cancelled with CancelaComunicacaoPorAtivacao.
 * TemPendenciasExecucao starts scale threads that are waiting, and when no scale has pending work
 * it runs the load-number, MIT and global sync steps in that order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comunicacao;
using Alnolor.Componentes;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using System.Collections;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Negocio.Lmp;
using System.IO;
using priralix.iot.cloud.prix.core.TOs;
using Newtonsoft.Json;
using cloud.zalvivik.comuns.portable.Static;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.TOs;
using System.Linq;
using System.ServiceProcess;

namespace Controle.Controller
{
    internal partial class LojaController
    {
        #region Métodos Privados

        /// <summary>
        /// Turns due schedules into communication requests. It runs at most once every 10 seconds,
        /// and a per-minute key stops a schedule from firing twice in the same minute. Any
        /// exception is logged and swallowed.
        /// </summary>
        private void VerificaAgendamentos()
        {
            TimeSpan span;
            try
            {
                // Elapsed time since the last completed check, built from the difference in ticks.
                // On an exception the stored tick count is not updated, so the next call checks
                // again at once.
                span = new TimeSpan(DateTime.Now.Ticks - TempoUltimaVerificacaoAgendamento);
                if (span.TotalSeconds > 10)
                {
                    // The table holds only today's date as a key. When the date changes it is
                    // cleared and a new empty list is added, so yesterday's run keys never block
                    // today's runs.
                    if (!listaAgendamentosExecutados.Contains(DateTime.Now.Date))
                    {
                        listaAgendamentosExecutados.Clear();
                        listaAgendamentosExecutados.Add(DateTime.Now.Date, new List<string>());
                    }

                    // The throttle timestamp below is still updated when the scheduling feature is
                    // off.
                    if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Agendamento))
                    {
                        using (AgendamentoNegocio objNegocio = new AgendamentoNegocio(CodigoLojaInt))
                        {
                            foreach (AgendamentoTO item_loopVariable in objNegocio.SelecionaTOs())
                            {
                                var item = item_loopVariable;
                                if (item.Ativado)
                                {
                                    // Key made of schedule code, hour and minute. For example,
                                    // schedule 7 at 14:05 gives "7_14_5". Checks repeat every ~10
                                    // seconds, so this key keeps the schedule from running again
                                    // within the same minute.
                                    string keyCodigoAgendamento = item.Codigo + "_" + DateTime.Now.TimeOfDay.Hours + "_" + DateTime.Now.TimeOfDay.Minutes;
                                    if (!(listaAgendamentosExecutados[DateTime.Now.Date] as List<string>).Contains(keyCodigoAgendamento))
                                    {
                                        // A schedule that is not period-based, or whose execution
                                        // date is today, qualifies on date. For example,
                                        // PeriodoExecucao false qualifies on any day.
                                        bool podeExecutar = !item.PeriodoExecucao;
                                        podeExecutar = podeExecutar || item.DataExecucao.Date == DateTime.Now.Date;
                                        // The date condition only counts when the current hour and
                                        // minute equal HoraExecucao. Seconds are ignored, which is
                                        // why the per-minute key above is needed.
                                        podeExecutar = podeExecutar && (DateTime.Now.TimeOfDay.Hours == item.HoraExecucao.TimeOfDay.Hours && DateTime.Now.TimeOfDay.Minutes == item.HoraExecucao.TimeOfDay.Minutes);
                                        // The date-range and weekday rules get the final say.
                                        // Outside the schedule's range, they either keep this
                                        // value or force false.
                                        podeExecutar = VerificaAgendamentoModoDiasEspecificos(item, podeExecutar);

                                        if (podeExecutar)
                                        {
                                            using (ConfiguracaoComunicacaoNegocio negocioConfiguracaoComunicacao = new ConfiguracaoComunicacaoNegocio(CodigoLojaInt))
                                            {
                                                // The configuration's code is blanked before the
                                                // request is processed, and the schedule code is
                                                // passed as the last argument.
                                                item.ConfiguracaoComunicao.Codigo = string.Empty;
                                                negocioConfiguracaoComunicacao.ProcessaPedidoComunicacao(item.ConfiguracaoComunicao, true, Convert.ToInt32(item.Codigo));
                                            }

                                            (listaAgendamentosExecutados[DateTime.Now.Date] as List<string>).Add(keyCodigoAgendamento);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Updated only after a full pass that raised no exception, whether or not any
                    // schedule ran.
                    TempoUltimaVerificacaoAgendamento = DateTime.Now.Ticks;
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Decides whether a schedule runs now based on its date range and its specific weekdays.
        /// Inside the range, the caller's podeExecutar is ignored. The result is true only when
        /// today's weekday is in DiasEspecificos and the hour and minute match HoraExecucao, so an
        /// empty weekday list gives false there. Outside the range, the caller's value is kept only
        /// when DataInicial equals DataFinal and no weekdays are set. Every other case returns
        /// false.
        /// </summary>
        private bool VerificaAgendamentoModoDiasEspecificos(AgendamentoTO agendamento, bool podeExecutar)
        {
            var podeExecutarAgendamento = false;

            // Both bounds are inclusive and compared with the full current date and time, not just
            // the date.
            if (agendamento.DataInicial <= DateTime.Now && agendamento.DataFinal >= DateTime.Now)
            {
                // DayOfWeek counts from Sunday = 0, so adding 1 maps Sunday to EnumDia value 1,
                // Monday to 2, and so on.
                if (agendamento.DiasEspecificos.Contains((EnumDia)((int)DateTime.Now.DayOfWeek + 1)))
                {
                    if (agendamento.HoraExecucao.TimeOfDay.Hours == DateTime.Now.TimeOfDay.Hours)
                    {
                        if (agendamento.HoraExecucao.TimeOfDay.Minutes == DateTime.Now.TimeOfDay.Minutes)
                        {
                            podeExecutarAgendamento = true;
                        }
                    }
                }

                // A non-empty weekday list that lacks today forces false. When the list is empty,
                // the block above has already left the value false.
                if (agendamento.DiasEspecificos.Count > 0)
                {
                    if (!agendamento.DiasEspecificos.Contains((EnumDia)((int)DateTime.Now.DayOfWeek + 1)))
                    {
                        podeExecutarAgendamento = false;
                    }
                }
            }
            else if (agendamento.DataInicial != agendamento.DataFinal && !podeExecutarAgendamento)
            {
                // Outside the range with distinct start and end dates, the result is always false.
                podeExecutarAgendamento = false;
            }
            else if (agendamento.DataInicial == agendamento.DataFinal && agendamento.DiasEspecificos.Count() > 0)
            {
                // Single-date schedules that also list weekdays are rejected when outside the
                // range.
                podeExecutarAgendamento = false;
            }
            else
            {
                // Only a single-date schedule with no weekdays keeps the date/time decision made
                // by VerificaAgendamentos.
                podeExecutarAgendamento = podeExecutar;
            }
            return podeExecutarAgendamento;
        }

        /// <summary>
        /// Asks the network manager which scales need updating and records an automatic load
        /// request for them. It does nothing without a manager and runs at most once per
        /// IntervaloVerificacaoCA seconds. It has no exception handling, so a failure propagates
        /// and leaves the timestamp unchanged.
        /// </summary>
        private void VerificaCargaAutomaticaGerenciadorRede()
        {
            if (gerenciadorRede != null)
            {
                List<int> listaBalancas;
                TimeSpan span;
                span = new TimeSpan(DateTime.Now.Ticks - TempoUltimaVerificacaoCA);
                if (span.TotalSeconds > IntervaloVerificacaoCA)
                {
                    listaBalancas = gerenciadorRede.ObtemBalancasParaAtualizar();
                    if (listaBalancas.Count > 0)
                    {
                        using (ConfiguracaoComunicacaoNegocio negocioConfiguracaoComunicacao = new ConfiguracaoComunicacaoNegocio(CodigoLojaInt))
                        {
                            // The scale list is saved as one automatic-load request, with 0 as the
                            // second argument.
                            negocioConfiguracaoComunicacao.SalvaPedidoCargaAutomatica(listaBalancas, 0);
                        }
                    }
                    // The timestamp is reset even when no scale needed updating, so the next query
                    // waits a full interval.
                    TempoUltimaVerificacaoCA = DateTime.Now.Ticks;
                }
            }
        }

        /// <summary>
        /// Writes a new state onto the queue record of the given communication. Nothing happens if
        /// the record is not found, and errors are logged rather than thrown.
        /// </summary>
        private void SalvaEstadoNaFilaComunicacao(FilaComunicacaoTO comunicacaoEmAndamento, EstadoComunicacaoEnum estado)
        {
            try
            {
                using (FilaComunicacaoNegocio filaComunicacao = new FilaComunicacaoNegocio(CodigoLojaInt))
                {
                    // Localiza loads the record into the business object, so the following
                    // property assignment and Salva act on that record.
                    if (filaComunicacao.Localiza(Convert.ToInt32(comunicacaoEmAndamento.Codigo)))
                    {
                        filaComunicacao.EstadoComunicacao = estado;
                        filaComunicacao.Salva();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Starts a queued communication. Failure records for the item's date are cleared, then its
        /// configuration is loaded by code. The communication runs only when the program is active
        /// for this connection string, and otherwise it is cancelled. Exceptions are logged and
        /// swallowed.
        /// </summary>
        private void ExecutaComunicacaoPendente(FilaComunicacaoNegocio filaComunicacao, FilaComunicacaoTO comunicacaoEmAndamento)
        {
            try
            {
                filaComunicacao.LimpaFalhasComunicacao(comunicacaoEmAndamento.Data);
                using (ConfiguracaoComunicacaoNegocio negocioConfiguracaoComunicacao = new ConfiguracaoComunicacaoNegocio(CodigoLojaInt))
                {
                    var configuracao = negocioConfiguracaoComunicacao.SelecionaPorCodigo(comunicacaoEmAndamento.CodigoConfComunicacao);
                    if (InformacoesMGV.ProgramaAtivo(_StringConexaoBase))
                    {
                        // The queue entry is marked Executando before the run starts, so its state
                        // already reflects the run while ExecutaComunicacao works.
                        SalvaEstadoNaFilaComunicacao(comunicacaoEmAndamento, EstadoComunicacaoEnum.Executando);
                        ExecutaComunicacao(configuracao, comunicacaoEmAndamento);
                    }
                    else
                    {
                        // When the program is not active, the queue entry and its scales are
                        // marked cancelled instead.
                        CancelaComunicacaoPorAtivacao(configuracao, comunicacaoEmAndamento);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Records a cancellation for the load request tied to the current communication
        /// configuration. The queue entry found by cfgComunicacao.Codigo supplies the request code.
        /// A cancel record is added only when none exists for that code, so repeated calls leave a
        /// single record. It uses the logged-in store's code, not CodigoLojaInt.
        /// </summary>
        private void CancelarCargaAttAutomatica()
        {
            using (FilaComunicacaoNegocio negocioFilaComunicacao = new FilaComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                // The queue entry's own code, not the configuration code, identifies the load
                // request to cancel.
                int codigoDoPedidoDeCarga = Convert.ToInt32(negocioFilaComunicacao.SelecionaPorCodigoComunicacao(Convert.ToInt32(cfgComunicacao.Codigo)).Codigo);
                using (CancelaCargaNegocio negocio = new CancelaCargaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    var fCancelaCargaCadastradaPraOPedidoDeCarga = negocio.SelecionaPorCodigo(codigoDoPedidoDeCarga);
                    if (fCancelaCargaCadastradaPraOPedidoDeCarga == null)
                    {
                        negocio.FCancelaCargaTO.Codigo = codigoDoPedidoDeCarga.ToString();
                        negocio.FCancelaCargaTO.DataCancelamento = DateTime.Now;
                        negocio.NovoRegistro = true;
                        negocio.Salva();
                    }
                }
            }
        }

        /// <summary>
        /// Checks the firmware for an automatic OTA update before a scale thread starts. It returns
        /// false without cancelling when no schedule matches cfgComunicacao.Codigo. It cancels the
        /// load and returns false when no validated monitoring request exists, the firmware file is
        /// missing, or its CRC differs from the cloud-verified one. The last two cases also mark
        /// the request IntegridadeInvalida. On success it points the scale's firmware folder at the
        /// versioned folder and returns true.
        /// </summary>
        private bool PreparaFirmwareAtualizacaoAutomatica(BalancaPrix balanca)
        {
            bool resultado = false;
            using (var agendamentoNegocio = new AgendamentoNegocio(Convert.ToInt32(_CodigoLoja)))
            {
                // The communication configuration code is used to look up the schedule that
                // produced this communication.
                var codigoDoPedidoDeCarga = agendamentoNegocio.SelecionaPorCodigo(Convert.ToInt32(cfgComunicacao.Codigo));
                if (codigoDoPedidoDeCarga != null && codigoDoPedidoDeCarga is AgendamentoTO)
                {
                    // Folder layout: software-version root, then the scale type code, then the
                    // schedule's target version.
                    var pasta = Path.Combine(Funcoes.GetVersaoSoftwarePath(), balanca.CodigoTipoBalanca.ToString(), (codigoDoPedidoDeCarga as AgendamentoTO).VersaoAtualizacaoAutomatica);
                    // Only requests already in IntegridadeValida status for this store and scale
                    // are returned. The shared integrity field on LojasController.Instancia is
                    // passed by reference and may be updated by the call.
                    var solicitacao = Licenciamento.GetLicenciamento().GetMonitoramentoPorAssinaturaLojaEndereco(Convert.ToInt32(_CodigoLoja), balanca.Codigo, EnumStatusMonitoramentoDonwloadSoftware.IntegridadeValida, ref LojasController.Instancia._integridadeMonitoramentoVersaoSoftware);
                    if (solicitacao == null)
                    {
                        this.CancelarCargaAttAutomatica();
                        LoggerApp.GeraLog("Atualização automática - PreparaFirmwareAtualizacaoAutomatica - Nenhuma solicitação foi encontrada no banco! carga será cancelada", CategoriaLogAplicacao.Informacao);
                        return false;
                    }

                    var fileInfo = Path.Combine(pasta, (balanca as BalancaPrixRedeFast).DadosFast.ArquivoFirmwareBalanca);
                    if (!File.Exists(fileInfo))
                    {
                        this.CancelarCargaAttAutomatica();
                        LoggerApp.GeraLog("Atualização automática - PreparaFirmwareAtualizacaoAutomatica - Arquivo não foi encontrado na pasta! carga será cancelada!", CategoriaLogAplicacao.Informacao);
                        Licenciamento.GetLicenciamento().AtualizaStatusSolicitacaoVerificacaoFirmware(solicitacao, EnumStatusMonitoramentoDonwloadSoftware.IntegridadeInvalida, ref LojasController.Instancia._integridadeMonitoramentoVersaoSoftware);
                        return false;
                    }

                    // VersaoVerificadaPelaCloud holds JSON for an InfoVersaoSoftwareTO, and its
                    // CRC_Software is the expected checksum of the firmware file.
                    var jsonDeserializado = JsonConvert.DeserializeObject<InfoVersaoSoftwareTO>(solicitacao.VersaoVerificadaPelaCloud);
                    if (MetodosShared.CalculaCRCArquivo(fileInfo) != jsonDeserializado.CRC_Software)
                    {
                        this.CancelarCargaAttAutomatica();
                        if (MgvIni.Controle_GeraLogDebug)
                            LoggerApp.GeraLog("Durante a preparação do firmware de atualização automática foi detectado que o CRC estava incorreto.. cancelando carga e retroagindo para BancoOk", CategoriaLogAplicacao.Informacao, false, false);
                        Licenciamento.GetLicenciamento().AtualizaStatusSolicitacaoVerificacaoFirmware(solicitacao, EnumStatusMonitoramentoDonwloadSoftware.IntegridadeInvalida, ref LojasController.Instancia._integridadeMonitoramentoVersaoSoftware);
                        return false;
                    }

                    // The assignment runs only after all three checks above have passed.
                    if (typeof(BalancaPrixRedeFast).IsAssignableFrom(balanca.GetType()))//POR QUE SÓ VAMOS MEXER NO DADOS FAST CASO SEJA UM SUBTIPO, CASO ISSO FALHE ATUALIZARA TODAS AS BALANÇAS SEMPRE O MESMO ARQUIVO
                        (balanca as BalancaPrixRedeFast).DadosFast.PastaFirmware = pasta;

                    return true;
                }
            }
            // Reached only when no matching schedule was found.
            return resultado;
        }

        /// <summary>
        /// Scans the scales of the current communication, starts those waiting when allowed, and
        /// reports whether any still have work. When none do, it runs the post-communication sync
        /// steps. Any exception, including a failed global sync request, is logged and returns
        /// false.
        /// </summary>
        private bool TemPendenciasExecucao()
        {
            bool temPendenciasExecucao = false;
            try
            {
                // Counts scales that are running or were started in this pass, in list order.
                // Without simultaneity, a waiting scale starts only while this count is zero.
                int comecouEx = 0;
                foreach (BalancaPrix balanca in balancasPrix)
                {
                    switch (balanca.EstadoBalanca)
                    {
                        // These states mean the scale is already in progress, so they count as
                        // started and as pending.
                        case EstadoComunicacaoBalancaEnum.Inicio:
                        case EstadoComunicacaoBalancaEnum.Comunicada:
                        case EstadoComunicacaoBalancaEnum.Preparando:
                        case EstadoComunicacaoBalancaEnum.ConfirmaManual:
                        case EstadoComunicacaoBalancaEnum.ErroConfirma:
                            comecouEx++;
                            temPendenciasExecucao = true;
                            break;
                        case EstadoComunicacaoBalancaEnum.AguardandoInicio:
                            // With Simultaneidade off, at most one scale is started per pass. For
                            // example, three waiting scales: the first starts and the count
                            // becomes 1, and the other two stay waiting but still report pending.
                            if (cfgComunicacao.Simultaneidade || comecouEx == 0)
                            {
                                //Esse trecho de código que só "iniciava a thread" - essa alteração foi para que a execução da atualizacão automatica seja feita antes do "sendo executada" propiamente dito
                                //Mudança feita só para automática e para todos os modelos.                                
                                if (cfgComunicacao.Agendamento && cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.AtualizacaoOTAAutomatica)
                                {
                                    // For scheduled automatic OTA updates, the firmware is checked
                                    // before the thread starts. A scale that fails is not counted,
                                    // so the next waiting scale can still be tried in the same
                                    // pass.
                                    if (PreparaFirmwareAtualizacaoAutomatica(balanca))
                                    {
                                        balanca.IniciaThread(CodigoLojaInt, false);
                                        comecouEx++;
                                    }
                                    else
                                    {
                                        // PreparaFirmwareAtualizacaoAutomatica may already have
                                        // recorded a cancellation. CancelarCargaAttAutomatica
                                        // skips existing records, so this second call adds no
                                        // duplicate.
                                        CancelarCargaAttAutomatica();
                                    }
                                }
                                else
                                {
                                    balanca.IniciaThread(CodigoLojaInt, false);
                                    comecouEx++;
                                }
                            }
                            // A waiting scale counts as pending whether or not it was started this
                            // pass.
                            temPendenciasExecucao = true;
                            break;
                        case EstadoComunicacaoBalancaEnum.BalancaAlternativa:
                            comecouEx++;
                            temPendenciasExecucao = true;
                            break;
                        default:
                            break;
                    }
                }
                // The sync steps run only once every scale has left the in-progress and waiting
                // states: load numbers first, then the MIT files, then the global sync request.
                if (temPendenciasExecucao == false)
                {
                    VerificaAtualizacaoNumeroDeCarga();
                    FazSincronizacaoMitManager();
                    FazPedidoDeSincronizacaoGlobal();
                }
            }
            catch (Exception ex)
            {
                // A failure is reported as "no pending work", so the caller treats the
                // communication as finished.
                temPendenciasExecucao = false;
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroLog, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return temPendenciasExecucao;
        }

        /// <summary>
        /// Asks for a global sync of scale loads for this store. It runs only with the SyncV3
        /// feature active, for EWE-type configurations, and in central mode. A refused request
        /// throws an exception carrying the returned error message, which TemPendenciasExecucao
        /// catches and logs.
        /// </summary>
        private void FazPedidoDeSincronizacaoGlobal()
        {
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.SyncV3 ))
            {
                //somente para os tipos EWEconectPrix ou Recorrente
                if (cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.RecorrenteEwe || cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.BalancaEWE)
                {
                    if (InformacoesMGV.ModoCentral)
                    {
                        var loja = LojaNegocio.SelecionaLojasNoBDPeloId(CodigoLojaInt, false);
                        using (var controller = new PedidoDeSincronizacaoController())
                        {
                            string erro;
                            if (!controller.FazPedidoDeSincronizacaoCargaBalanca(loja, TipoDeSincronizacaoEnum.Global, out erro))
                            {
                                throw new Exception(erro);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the MIT files for EWE-type configurations when a trigger file named ITENS.GERA
        /// exists in the monitored folder. Nothing happens without the store configuration. The
        /// folder gets a per-store subfolder when the database has more than one store.
        /// </summary>
        private void FazSincronizacaoMitManager()
        {
            //somente para os tipos EWEconectPrix ou Recorrente
            if (cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.RecorrenteEwe || cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.BalancaEWE)
            {
                if (configuracaoDaLoja != null)
                {
                    using (LojaNegocio negocio = new LojaNegocio())
                    {
                        List<AbstractTO> lista = negocio.SelecionaTOs();
                        string pastaSalvarArqMIT = PastaSalvarArqMIT;
                        // With several stores, a backslash and the store code padded to four
                        // digits are appended. For example, store 12 gives "\0012". The check
                        // skips the append when the path already ends with that suffix.
                        if (lista.Count > 1)
                        {
                            string lojaCodigo400 = string.Format("\\{0:0000}", CodigoLojaInt);//Série 5.2 - lojaCodigo num formato>= 5.2
                            if (!pastaSalvarArqMIT.EndsWith(lojaCodigo400))
                            {
                                pastaSalvarArqMIT += string.Format("\\{0:0000}", CodigoLojaInt);
                            }
                        }
                        // The folder is logged only when it differs from the last one seen, so
                        // repeated calls do not flood the log.
                        if (pastaSalvarArqMIT != ultimaPastaMonitoradaPeloMit)
                        {
                            ultimaPastaMonitoradaPeloMit = pastaSalvarArqMIT;
                            LoggerApp.GeraLog(string.Format(TraducaoAlnolor.TraduzTagCache(2002054, "Pasta MIT monitorada: {0}"), pastaSalvarArqMIT), CategoriaLogAplicacao.Informacao);
                        }

                        // The MIT files are generated only while ITENS.GERA is present in the
                        // folder.
                        if (System.IO.File.Exists(pastaSalvarArqMIT + @"\ITENS.GERA"))
                        {
                            GeraArquivoSincronizacaoMitManager(pastaSalvarArqMIT);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes items, scales and promotions, then creates ITENS.OK last. Nothing here catches
        /// exceptions, so if an earlier file fails, ITENS.OK is not created by this call.
        /// </summary>
        private void GeraArquivoSincronizacaoMitManager(string caminho)
        {
            GeraArquivoItensDepto(caminho);
            GeraArquivoBalanca(caminho);
            GeraArquivoPromocoesInteligentes(caminho);
            GeraArquivoItemOK(caminho);
        }

        /// <summary>
        /// Rewrites PROMOCOESINTELIGENTES.MIT with one pipe-separated line per promotion. The file
        /// is opened with append false, so earlier contents are replaced. The writer is closed in
        /// finally even when a write fails.
        /// </summary>
        private void GeraArquivoPromocoesInteligentes(string caminho)
        {
            StreamWriter arquivo = null;
            try
            {
                Encoding codificacao = Encoding.Default;

                codificacao = configuracaoDaLoja?.EncodingAlnolor;

                arquivo = new StreamWriter(caminho + @"\PROMOCOESINTELIGENTES.MIT", false, codificacao);
                using (PromocoesInteligentesNegocio negocio = new PromocoesInteligentesNegocio(CodigoLojaInt))
                {
                    foreach (PromocaoInteligenteTO item in negocio.SelecionaTOs())
                    {
                        // Field order: code, start and end dates as ddMMyyyyHHmmss, department,
                        // item, old and new prices and discount. The last three are multiplied by
                        // 100 and converted to integers; for example, 12.34 gives 1234 and 15.5%
                        // gives 1550. The future-price description comes last, written as a single
                        // space when it is blank.
                        string linha = string.Empty;
                        //Código
                        linha += item.Codigo + "|";
                        //DataInicio
                        linha += item.DataInicio.ToString("ddMMyyyyHHmmss") + "|";
                        //DataFim
                        linha += item.DataFim.ToString("ddMMyyyyHHmmss") + "|";
                        //CodigoDepartamento
                        linha += item.CodigoDepartamento.ToString() + "|";
                        //CodigoItem
                        linha += item.CodigoItem.ToString() + "|";
                        //PrecoAntigo
                        linha += Convert.ToInt32(item.PrecoAntigo * 100).ToString() + "|";
                        //PrecoNovo
                        linha += Convert.ToInt32(item.PrecoNovo * 100).ToString() + "|";
                        //SugestaoDesconto
                        linha += Convert.ToInt32(item.PercentualDesconto * 100).ToString() + "|";
                        //DescricaoPrecoFuturo
                        linha += string.IsNullOrEmpty(item.DescricaoPrecoFuturo.Trim()) ? " " : item.DescricaoPrecoFuturo;
                        arquivo.WriteLine(linha);
                    }
                }
            }
            finally
            {
                if (arquivo != null)
                {
                    arquivo.Close();
                }
            }
        }

        /// <summary>
        /// Makes sure ITENS.OK exists. OpenOrCreate creates an empty file or opens an existing one
        /// without changing it, and the stream is closed at once.
        /// </summary>
        private void GeraArquivoItemOK(string caminho)
        {
            FileStream arquivo = null;
            try
            {
                arquivo = new System.IO.FileStream(caminho + @"\ITENS.OK", System.IO.FileMode.OpenOrCreate);
            }
            finally
            {
                if (arquivo != null)
                {
                    arquivo.Close();
                }
            }
        }

        /// <summary>
        /// Rewrites BALANCAS.MIT from the supervision scale table, one line per scale:
        /// code|department|IP|observation.
        /// </summary>
        private void GeraArquivoBalanca(string caminho)
        {
            StreamWriter arquivo = null;
            try
            {
                Encoding codificacao = Encoding.Default;
                codificacao = configuracaoDaLoja?.EncodingAlnolor;

                arquivo = new StreamWriter(caminho + @"\BALANCAS.MIT", false, codificacao);
                using (BalancaNegocio negocio = new BalancaNegocio(CodigoLojaInt))
                {
                    // Scales are read from the supervision table rather than the default one.
                    negocio.Tabela = "tbSupervisaoBalanca";
                    foreach (BalancaTO item in negocio.SelecionaTOs(true))
                    {
                        string linha = string.Empty;

                        linha += item.Codigo + "|";
                        linha += item.CodDepartamento.ToString() + "|";
                        linha += item.EnderecoIP + "|";
                        // Line breaks are removed from the observation so each scale stays on one
                        // line. The last field has no trailing pipe.
                        linha += item.Observacao.Replace("\r\n", "").Trim();
                        arquivo.WriteLine(linha);
                    }
                }
            }
            finally
            {
                if (arquivo != null)
                {
                    arquivo.Close();
                }
            }
        }

        /// <summary>
        /// Rewrites ITENS.MIT from the supervision item table. Each line holds
        /// code|department|department description|coupon description|price×100|promo
        /// price×100|promo flag|industrialized flag|sale type. For example, a price of 9.90 is
        /// written as 990.
        /// </summary>
        private void GeraArquivoItensDepto(string caminho)
        {
            StreamWriter arquivo = null;
            try
            {
                Encoding codificacao = Encoding.Default;
                PrecoPromocionalEnum precoPromocional = PrecoPromocionalEnum.Ignora;

                // The store configuration is read without a null check. FazSincronizacaoMitManager
                // calls this only when configuracaoDaLoja is set.
                codificacao = configuracaoDaLoja.EncodingAlnolor;
                precoPromocional = configuracaoDaLoja.PrecoPromocional;
                // Promotional-price modes from PromocionalFinalComAdesivo upward are treated as
                // Ignora for this file.
                if (precoPromocional >= PrecoPromocionalEnum.PromocionalFinalComAdesivo)
                {
                    precoPromocional = PrecoPromocionalEnum.Ignora;
                }

                arquivo = new StreamWriter(caminho + @"\ITENS.MIT", false, codificacao);
                // Department descriptions are loaded once into a code lookup before the item loop.
                Hashtable tabelaDepartamentos = CriaTabelaDepartamentos();
                using (ItemNegocio negocio = new ItemNegocio(CodigoLojaInt))
                {
                    negocio.Tabela = "tbSupervisaoItens";
                    foreach (ItemTO item in negocio.SelecionaTOs())
                    {
                        string[] separatorIPT = new string[] { "$#$" };
                        // The description may hold several parts separated by "$#$". Only the
                        // first part goes to the file as the coupon description.
                        string[] descricaoItens = item.Descricao.Split(separatorIPT, StringSplitOptions.None);

                        string linha = string.Empty;

                        //Código
                        linha += item.Codigo + "|";
                        //CodigoDepartamento
                        linha += item.CodDepartamento + "|";
                        // An item whose department is not in the lookup gets an empty description
                        // field.
                        linha += (tabelaDepartamentos[item.CodDepartamento] ?? string.Empty).ToString().TrimEnd('\r', '\n') + "|";
                        if (descricaoItens.Length >= 1)
                        {
                            //CuponDescricao
                            linha += descricaoItens[0].TrimEnd('\r', '\n') + "|";

                        }
                        else
                        {
                            linha += "|";
                        }

                        //Preco
                        linha += Convert.ToInt32(item.Preco * 100) + "|";
                        //PrecoPromocional  
                        linha += Convert.ToInt32(item.PrecoPromocional * 100) + "|";

                        // The promo flag is 1 only for a positive promotional price, with the mode
                        // Utiliza, or with the mode Ignora when the store enables sending promo
                        // prices to MIT.
                        if (item.PrecoPromocional > 0 &&
                            (precoPromocional == PrecoPromocionalEnum.Utiliza ||
                            precoPromocional == PrecoPromocionalEnum.PromocionalFinalComAdesivo ||
                            (precoPromocional == PrecoPromocionalEnum.Ignora && configuracaoDaLoja.EnviaPrecoPromoMIT)))
                        {
                            //IndicaPrecoPromocional
                            linha += "1" + "|";
                        }
                        else
                        {
                            linha += "0" + "|";
                        }

                        //IndicaItemIndustrializado
                        if (item.ItemIndustrializado)
                        {
                            linha += "1" + "|";
                        }
                        else
                        {
                            linha += "0" + "|";
                        }

                        //TipoVenda
                        linha += ((int)item.TipoVenda).ToString("000");

                        // The sale type ends the line as three digits with no trailing pipe; for
                        // example, type 1 is written as "001".
                        arquivo.WriteLine(linha);
                    }
                }
            }
            finally
            {
                if (arquivo != null)
                {
                    arquivo.Close();
                }
            }
        }

        /// <summary>
        /// Maps integer department code to description. When codes repeat, the first one read is
        /// kept.
        /// </summary>
        private Hashtable CriaTabelaDepartamentos()
        {
            Hashtable tabela = new Hashtable();

            using (DepartamentoNegocio negocio = new DepartamentoNegocio(CodigoLojaInt))
            {
                foreach (DepartamentoTO item in negocio.SelecionaTOs())
                {

                    if (!tabela.ContainsKey(Convert.ToInt32(item.Codigo)))
                    {
                        tabela.Add(Convert.ToInt32(item.Codigo), item.Descricao);
                    }
                }
            }

            return tabela;
        }

        /// <summary>
        /// Passes each scale's program load number to the network manager, keyed by integer scale
        /// code. It applies only to BalancaEWE and ConexaoAutomaticaEthernet configurations and
        /// only when a manager exists. When scale codes repeat, the first one read is kept.
        /// </summary>
        private void VerificaAtualizacaoNumeroDeCarga()
        {
            if (gerenciadorRede != null)
            {
                switch (cfgComunicacao.Tipo)
                {
                    case TipoConfiguracaoComunicacaoEnum.BalancaEWE:
                    case TipoConfiguracaoComunicacaoEnum.ConexaoAutomaticaEthernet:
                        Hashtable tabelaBalancas = new Hashtable();

                        using (BalancaNegocio negocio = new BalancaNegocio(CodigoLojaInt))
                        {
                            foreach (BalancaTO item in negocio.SelecionaTOs("selecionarTodosSupervisao", true))
                            {
                                if (!tabelaBalancas.Contains(Convert.ToInt32(item.Codigo)))
                                {
                                    tabelaBalancas.Add(Convert.ToInt32(item.Codigo), item.NumeroCargaPrograma);
                                }
                            }
                        }

                        // The manager receives the whole table in one call.
                        gerenciadorRede.AtualizaNumeroCarga(tabelaBalancas);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Cancels a communication because the program is not active. The queue entry is marked
        /// Cancelada, and each linked scale gets a cancellation state. Exceptions are logged and
        /// swallowed.
        /// </summary>
        private void CancelaComunicacaoPorAtivacao(ConfiguracaoComunicacaoTO configuracao, FilaComunicacaoTO comunicacaoEmAndamento)
        {
            try
            {
                // The shared current-communication fields are set first, so the queries and state
                // reports below apply to this communication.
                itemFilaComunicacao = comunicacaoEmAndamento;
                cfgComunicacao = configuracao;
                SalvaEstadoNaFilaComunicacao(comunicacaoEmAndamento, EstadoComunicacaoEnum.Cancelada);
                using (ConfComunicacaoBalancaNegocio negocioConfBalanca = new ConfComunicacaoBalancaNegocio(CodigoLojaInt))
                {
                    foreach (ConfComunicacaoBalancaNegocio confComunicacaoBalanca in negocioConfBalanca.ConsultaConfComunicacaoBalanca(cfgComunicacao))
                    {
                        using (BalancaNegocio negocioBalanca = new BalancaNegocio(CodigoLojaInt))
                        {
                            if (negocioBalanca.Localiza(confComunicacaoBalanca.CodigoBalanca))
                            {
                                // Active scales get CanceladaPor3CT and inactive ones get
                                // CanceladaINA. Linked scales missing from the scale table are
                                // skipped.
                                if (negocioBalanca.Ativa)
                                {
                                    InformaEstadoBalanca(confComunicacaoBalanca.CodigoBalanca, confComunicacaoBalanca.Codigo,
                                        EstadoComunicacaoBalancaEnum.CanceladaPor3CT);
                                }
                                else
                                {
                                    InformaEstadoBalanca(confComunicacaoBalanca.CodigoBalanca, confComunicacaoBalanca.Codigo,
                                        EstadoComunicacaoBalancaEnum.CanceladaINA);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroLog, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion Métodos Privados
    }
}
