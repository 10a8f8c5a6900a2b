/*
 * Runs one communication job from a queue entry against the store's scales and records how it
 * ended. ExecutaComunicacao stores the queue item and configuration in fields, then calls
 * ExecutaConfiguracao. ExecutaConfiguracao calls PreparaBalancas to build and wire a driver per
 * active scale, polls until no work is pending, and turns the per-scale states into one overall
 * state. It then moves the drivers into resultadoBalancasPrix, which the result file, e-mail and
 * IoT steps read before the finally block stops, disposes and clears them. The tolerance and
 * overload helpers send alert e-mails for single scale events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using priralix.iot.cloud.prix.core.TOs;
using Alnolor.MGV7.Comuns.Utils;
using LoggerApp = Alnolor.MGV7.Comuns.LoggerApp;

namespace Controle.Controller
{
    internal partial class LojaController
    {
        /// <summary>
        /// Returns false only when the percentage, the attempt count and the scale state all match
        /// the stored values. For example, stored 40 percent, 2 attempts and the same state against
        /// an update with 40, 2 and that state gives false; a change in any one of the three gives
        /// true.
        /// </summary>
        private Boolean DeveSalvarNovoEstado(Alnolor.MGV7.Negocio.Persistencia.ConfComunicacaoBalancaNegocio estadoAtual, Alnolor.MGV7.Comunicacao.Handlers.AtualizacaoComunicacao estadoNovo)
        {
            return estadoNovo.Porcentagem != estadoAtual.PercentualProgresso ||
                estadoAtual.NumeroTentativas != estadoNovo.Tentativa || (estadoAtual.CodigoEstadoBalanca != estadoNovo.Estado);
        }

        /// <summary>
        /// The sender is cast with "as", so a sender that is not a BalancaPrix reaches
        /// AtualizaEstadoComunicacao as null together with the update.
        /// </summary>
        private void balanca_OnComunicacaoUpdate(object sender, Alnolor.MGV7.Comunicacao.Handlers.AtualizacaoComunicacao e)
        {
            AtualizaEstadoComunicacao(sender as BalancaPrix, e);
        }

        /// <summary>
        /// Builds, through FabricaBalanca, the driver of each active scale of the job and connects
        /// the handlers of this controller; inactive scales are marked CanceladaINA. Returns true
        /// when at least one scale is ready. The job reads the store's data as of its start: the
        /// supervision base is copied first and its moment kept in dataPreparacao.
        /// </summary>
        private bool PreparaBalancas()
        {
            // Both lists are emptied together because they are filled together further down and
            // must describe the same set of drivers; leftovers from an earlier job would otherwise
            // be driven again.
            balancasPrix.Clear();
            codigoBalancasPrix.Clear();
            using (ComunicacaoNegocio comunicacao = new ComunicacaoNegocio(CodigoLojaInt))
            {
                // The returned moment is kept in dataPreparacao and is read by code outside this
                // method.
                dataPreparacao = comunicacao.AtualizaBaseSupervisao();
            }
            string chaveCripto = ObtemConfiguracaoPainelControle().ChaveObrigBalEth;
            using (ConfComunicacaoBalancaNegocio negocioConfBalanca = new ConfComunicacaoBalancaNegocio(CodigoLojaInt))
            using (BalancaNegocio negocioBalanca = new BalancaNegocio(CodigoLojaInt))
            {
                foreach (ConfComunicacaoBalancaNegocio confBalanca in negocioConfBalanca.ConsultaConfComunicacaoBalanca(cfgComunicacao))
                {
                    // A scale that no longer exists or is switched off is recorded as CanceladaINA
                    // with its configuration code and is not given a driver.
                    BalancaTO balancaTO = negocioBalanca.SelecionaPorCodigo(confBalanca.CodigoBalanca, false);
                    if (balancaTO == null || !balancaTO.Ativa)
                    {
                        InformaEstadoBalanca(confBalanca.CodigoBalanca, confBalanca.Codigo, EstadoComunicacaoBalancaEnum.CanceladaINA);
                        continue;
                    }
                    ParametroBalancaTO parametro = ObtemParametrosBalanca(confBalanca.CodigoBalanca);
                    // A port of zero or less falls back to Periferico.PORTA_ETHERNET_PADRAO. The
                    // operating mode flag is passed as true only when parameters exist for the
                    // scale and AtivaModoComunicaOpera is set, so a scale without parameters gets
                    // false.
                    BalancaPrix balanca = FabricaBalanca.Instancia.CriaBalanca(confBalanca.CodigoBalanca, (MeioComunicacaoEnum)balancaTO.MeioComunicacao, balancaTO.EnderecoIP,
                        balancaTO.PortaComunicacao > 0 ? balancaTO.PortaComunicacao : Periferico.PORTA_ETHERNET_PADRAO, chaveCripto, gerenciadorRede,
                        (TipoBalancaEnum)balancaTO.CodTipoBalanca, parametro != null && parametro.AtivaModoComunicaOpera, new LogComunicacaoHandler(OnLogComunicacao), CodigoLojaInt);
                    // When the factory returns no driver the scale is skipped without recording a
                    // state, unlike the inactive case above, so it simply does not take part in
                    // this job.
                    if (balanca == null)
                    {
                        continue;
                    }
                    // Every driver gets the same configuration object, which is why the options
                    // saved later per scale all come from one configuration code.
                    balanca.ConfiguracaoComunicacao = cfgComunicacao;
                    balanca.CodigoConfiguracaoBalanca = confBalanca.Codigo;
                    // These handlers are attached before the driver enters balancasPrix, so by the
                    // time the polling loop in ExecutaConfiguracao starts, every progress, state,
                    // failure and authorization event is already routed to this controller.
                    balanca.OnDebugMsg += new DebugHandler(OnDebugMsg);
                    balanca.OnComunicacaoUpdate += new AtualizacaoComunicacaoHandler(balanca_OnComunicacaoUpdate);
                    balanca.OnVerificaComunicacaoCancelada += new EventHandler(Balanca_OnVerificaComunicacaoCancelada);
                    balanca.OnEstadoBalanca += new EstadoBalancaHandler(balanca_OnEstadoBalanca);
                    balanca.OnEstadoDetalhadoBalanca += new EstadoBalancaHandler(balanca_OnEstadoDetalhadoBalanca);
                    balanca.OnSucessoTransmissao += new AtualizacaoComunicacaoHandler(balanca_OnSucessoTransmissao);
                    balanca.OnBalancaCancelada += new AtualizacaoComunicacaoHandler(balanca_OnBalancaCancelada);
                    balanca.OnFalhaComunicacao += new AtualizacaoComunicacaoHandler(balanca_OnFalhaComunicacao);
                    balanca.onAutorizaComunicacao += balanca_onAutorizaComunicacao;
                    balanca.onLimpaDadosDMP += balanca_onLimpaDadosDMP;
                    balanca.onNecessarioAtualizarFirmwware += Balanca_onNecessarioAtualizarFirmwware;
                    // Only drivers of the file transfer type expose the reception event, so the
                    // cast is guarded by the type test.
                    if (balanca is BalancaPrixTransferenciaArquivo)
                    {
                        (balanca as BalancaPrixTransferenciaArquivo).OnTrataRecepcaoBalancaTransferencia += LojaController_OnTrataRecepcaoBalancaTransferencia;
                    }
                    // Only drivers of the fast network type get the item, zero capture,
                    // transaction, label and overload events and the DadosFast request handlers;
                    // every other driver keeps only the common events wired above.
                    BalancaPrixRedeFast balancaFast = balanca as BalancaPrixRedeFast;
                    if (balancaFast != null)
                    {
                        balancaFast.OnItemAcumuladoBalanca += new ItemAcumuladoBalancaHandler(LojaController_OnItemAcumuladoBalanca);
                        balancaFast.OnCapturaZeroBalanca += new CapturaZeroBalancaHandler(LojaController_OnCapturaZeroBalanca);
                        balancaFast.OnTransacaoBalanca += new TransacaoBalancaHandler(LojaController_OnTransacaoBalanca);
                        balancaFast.OnEtiquetasBalanca += new EtiquetaBalancaHandler(LojaController_OnEtiquetasBalanca);
                        balancaFast.OnSobrecargaBalanca += new SobrecargaBalancaHandler(LojaController_OnSobrecargaBalanca);
                        Alnolor.MGV7.Comunicacao.RedeFast.DadosRedeFast dados = balancaFast.DadosFast;
                        dados.OnLogComunicacao += new LogComunicacaoHandler(OnLogComunicacao);
                        dados.OnDebugMsg += new DebugHandler(OnDebugMsg);
                        dados.OnPedidoConfiguracao += DadosFast_OnPedidoConfiguracao;
                        dados.OnPedidoItens += DadosFast_OnPedidoItens;
                        dados.OnPedidoMensagem += DadosFast_OnPedidoMensagem;
                        dados.OnPedidoTextoGenerico += DadosFast_OnPedidoTextoGenerico;
                        dados.OnPedidoInformacoesExtras += DadosFast_OnPedidoInformacoesExtras;
                        dados.OnPedidoInformacoesNutricionais += DadosFast_OnPedidoInformacoesNutricionais;
                        dados.OnPedidoFornecedores += DadosFast_OnPedidoFornecedores;
                        dados.OnPedidoTaras += DadosFast_OnPedidoTaras;
                        dados.OnPedidoConservacoes += DadosFast_OnPedidoConservacoes;
                        dados.OnPedidoFracionadores += DadosFast_OnPedidoFracionadores;
                        dados.OnPedidoCamposExtra1 += DadosFast_OnPedidoCamposExtra1;
                        dados.OnPedidoCamposExtra2 += DadosFast_OnPedidoCamposExtra2;
                        dados.OnPedidoCamposExtra3 += DadosFast_OnPedidoCamposExtra3;
                        dados.OnPedidoCamposExtra4 += DadosFast_OnPedidoCamposExtra4;
                        dados.OnPedidoTeclado += DadosFast_OnPedidoTeclado;
                        dados.OnPedidoImagem += DadosFast_OnPedidoImagem;
                        dados.OnPedidoMidias += DadosFast_OnPedidoMidias;
                        dados.OnSolicitaModeloTreinamento += LojaController_OnSolicitaModeloTreinamento;
                        dados.OnPedidoExportacao += DadosFast_onPedidoExportacao;
                        dados.OnPedidoExportacaoNCarga += DadosFast_OnPedidoExportacaoNCarga;
                        dados.onSelecionaEtiquetaParaBalancaFTP += DadosFast_onSelecionaEtiquetaParaBalancaFTP;
                    }
                    // A driver is added to both lists at the same moment, keeping the code list
                    // aligned with the driver list.
                    balancasPrix.Add(balanca);
                    codigoBalancasPrix.Add(balanca.Codigo);
                }
            }
            // True if at least one driver was created; an empty store or only inactive scales
            // gives false.
            return balancasPrix.Count > 0;
        }

        private Alnolor.MGV7.Comuns.Enums.EstadoComunicacaoEnum ExecutaConfiguracao()
        {
            // Starts at ERRO so that any path that never assigns a better state ends as an error.
            EstadoComunicacaoEnum estadoRetorno = EstadoComunicacaoEnum.ERRO;

            // A job cancelled before it starts is marked INCOMPLETO here; PreparaBalancas still
            // runs in the condition below because it is evaluated first, but the polling loop is
            // skipped.
            if (TestaComunicacaoCancelada())
            {
                estadoRetorno = EstadoComunicacaoEnum.INCOMPLETO;
            }

            try
            {
                Boolean timeout = false;
                // The ini settings are reloaded when needed before the timeout is read. The
                // timeout is a static value on BalancaPrix, so it applies to every driver created
                // afterwards, including drivers of other stores.
                MgvIni.VerificaSePrecisaRecarregar();
                BalancaPrix.CONSTANTES.TIMEOUT_COMUNICACAO = MgvIni.Controle_TimeOutVerificacaoEstadoEmMs;
                // With no ready scale the loop is skipped, timeout stays false and, if the thread
                // is still active, the type is still mapped to its success state below.
                if (PreparaBalancas() && estadoRetorno != EstadoComunicacaoEnum.INCOMPLETO)
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    // Polls every 250 ms while work is pending and the thread is active. After 90
                    // minutes, about 21,600 polls, it logs a timeout and leaves, which sends the
                    // result to the failure mapping below.
                    while (TemPendenciasExecucao() && threadAtiva)
                    {
                        Thread.Sleep(250);
                        if (sw.Elapsed.TotalMinutes >= 90)
                        {
                            timeout = true;
                            Alnolor.MGV7.Comuns.LoggerApp.GeraLog("Carga para as balanças: Timeout de comunicação", CategoriaLogAplicacao.GeraLog, null,
                                "Loja: " + this.CodigoLojaInt + " Cfg com.: " + cfgComunicacao.Codigo, null);
                            break;
                        }
                    }
                    sw.Stop();
                }

                // The first mapping applies only when the thread stayed active and no timeout
                // happened; a stop or a timeout uses the second mapping. A configuration type not
                // listed in either switch keeps ERRO.
                if (estadoRetorno != EstadoComunicacaoEnum.INCOMPLETO)
                {
                    if (threadAtiva && !timeout)
                    {
                        switch (cfgComunicacao.Tipo)
                        {
                            case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL_AUTO:
                            case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA:
                            case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA_AUTO:
                            case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL:
                                {
                                    estadoRetorno = EstadoComunicacaoEnum.EFETIVADO;
                                    break;
                                }
                            case TipoConfiguracaoComunicacaoEnum.SOLICITA_INFORMACAO:
                            case TipoConfiguracaoComunicacaoEnum.EFETIVA_CARGA:
                                {
                                    estadoRetorno = EstadoComunicacaoEnum.VERIFICADO;
                                    break;
                                }
                            case TipoConfiguracaoComunicacaoEnum.DESBLOQUEIA_MAIOR_VALOR:
                            case TipoConfiguracaoComunicacaoEnum.DESBLOQUEIA_SENHA_COMERCIAL:
                                {
                                    estadoRetorno = EstadoComunicacaoEnum.DESBLOQUEIO_EFETUADO;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        switch (cfgComunicacao.Tipo)
                        {
                            case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL_AUTO:
                            case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA:
                            case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA_AUTO:
                            case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL:
                                {
                                    estadoRetorno = EstadoComunicacaoEnum.ERRO;
                                    break;
                                }
                            case TipoConfiguracaoComunicacaoEnum.SOLICITA_INFORMACAO:
                            case TipoConfiguracaoComunicacaoEnum.EFETIVA_CARGA:
                                {
                                    estadoRetorno = EstadoComunicacaoEnum.VERIFICADO_PARCIAL;
                                    break;
                                }
                            case TipoConfiguracaoComunicacaoEnum.DESBLOQUEIA_MAIOR_VALOR:
                            case TipoConfiguracaoComunicacaoEnum.DESBLOQUEIA_SENHA_COMERCIAL:
                                {
                                    estadoRetorno = EstadoComunicacaoEnum.DESBLOQUEIO_NAO_EFETUADO;
                                    break;
                                }
                        }
                    }
                }
                else
                {
                    // For a cancelled job, scales still CONECTADA or in FALHA_COMUNICACAO_TCP are
                    // recorded as INTERROMPIDA in the stored scale state.
                    foreach (Alnolor.MGV7.Comunicacao.Balancas.BalancaPrix bal in balancasPrix)
                    {
                        if (bal.EstadoBalanca == EstadoComunicacaoBalancaEnum.CONECTADA ||
                            bal.EstadoBalanca == EstadoComunicacaoBalancaEnum.FALHA_COMUNICACAO_TCP)
                        {
                            SalvaEstadoBalanca(Convert.ToInt32(bal.CodigoConfiguracaoBalanca), bal.Codigo, 1, 0, EstadoComunicacaoBalancaEnum.INTERROMPIDA);
                        }
                    }
                }
                // Both flags gather over all scales and are never reset inside the loop. Once any
                // scale sets one of them, the sequential update below is skipped for that scale
                // and every scale after it.
                Boolean balImpedida = false;
                Boolean balOk = false;
                using (Alnolor.MGV7.Negocio.Persistencia.ConfComunicacaoBalancaNegocio confCom = new Alnolor.MGV7.Negocio.Persistencia.ConfComunicacaoBalancaNegocio(this.CodigoLojaInt))
                {
                    // The configuration records are read once before the loop and matched to each
                    // driver by scale code, so each completed scale updates only the first
                    // matching record.
                    List<Alnolor.MGV7.Negocio.Persistencia.ConfComunicacaoBalancaNegocio> lst = confCom.ConsultaConfComunicacaoBalanca(cfgComunicacao);
                    foreach (Alnolor.MGV7.Comunicacao.Balancas.BalancaPrix bal in balancasPrix)
                    {
                        // Passo 1: Se a comunicação com balança foi com SUCESSO grava o tempo de transmissão.
                        if (bal.EstadoBalanca == EstadoComunicacaoBalancaEnum.CONCLUIDA)
                        {
                            // The transmission time is divided by 1000 before being logged and
                            // stored; for example, 12500 becomes 12.
                            int diferenca = (int)Math.Truncate(Convert.ToDecimal(bal.TempoTranmissao / 1000));
                            Alnolor.MGV7.Comuns.LoggerApp.GeraLog(string.Format(TraducaoAlnolor.TraduzTagCache(110041, ""), CodigoLojaInt, bal.Codigo, diferenca), CategoriaLogAplicacao.GeraLog, null,
                                "Cfg: " + bal.ConfiguracaoComunicacao.Codigo, null);
                            Alnolor.MGV7.Negocio.Persistencia.ConfComunicacaoBalancaNegocio confComBal = lst.Where(b => b.CodigoBalanca == bal.Codigo).FirstOrDefault();
                            if (confComBal != null)
                            {
                                confComBal.TempoTransmissao = Convert.ToInt32((bal.TempoTranmissao / 1000));
                                // The record is flagged as not new before Salva, so an existing
                                // row is written rather than a fresh one.
                                confComBal.NovoRegistro = false;
                                confComBal.Salva();
                            }
                        }

                        if (bal.EstadoBalanca == EstadoComunicacaoBalancaEnum.INTERROMPIDA)
                        {
                            balImpedida = true;
                        }
                        if (bal.EstadoBalanca == EstadoComunicacaoBalancaEnum.DESCONECTADA)
                        {
                            balOk = true;
                        }
                        if (bal.EstadoBalanca == EstadoComunicacaoBalancaEnum.CONECTADA)
                        {
                            balOk = true;
                        }
                        // A TCP failure counts toward balOk only when the polling loop ended by
                        // timeout.
                        if (bal.EstadoBalanca == EstadoComunicacaoBalancaEnum.FALHA_COMUNICACAO_TCP && timeout)
                        {
                            balOk = true;
                        }
                        // The sequential weighing update runs only when the feature is enabled
                        // and, given the accumulated flags, no scale so far was interrupted or
                        // left disconnected, connected or in a timed-out TCP failure.
                        if (!balOk && !balImpedida && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.SequencialPesagemAlpha))
                        {
                            AtualizaEstadoSequencialPesagem(bal);
                        }

                        // Options are saved once for every scale in the list. A failure here, such
                        // as a configuration code that int.Parse cannot read, is logged and the
                        // loop moves on to the next scale.
                        try
                        {
                            using (Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoComunicacaoNegocio confCom2 = new Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoComunicacaoNegocio(this.CodigoLojaInt))
                            {
                                if (confCom2.Localiza(bal.ConfiguracaoComunicacao.Codigo))
                                {
                                    using (Alnolor.MGV7.Negocio.Persistencia.OpcoesComunicacaoNegocio opcoes = new OpcoesComunicacaoNegocio(this.CodigoLojaInt))
                                    {
                                        opcoes.SalvaOpcoes(bal.ConfiguracaoComunicacao.ListaOpcoesComunicacao, int.Parse(bal.ConfiguracaoComunicacao.Codigo));
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Alnolor.MGV7.Comuns.LoggerApp.GeraLog(CategoriaLogAplicacao.Excecoes, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
                        }

                    }
                    // An interrupted scale takes priority: INCOMPLETO wins over ERRO. When neither
                    // flag is set, the state chosen above is kept.
                    if (balImpedida)
                    {
                        estadoRetorno = EstadoComunicacaoEnum.INCOMPLETO;
                    }
                    else if (balOk)
                    {
                        estadoRetorno = EstadoComunicacaoEnum.ERRO;
                    }
                    ConfiguracoesAutoManager();
                    // The drivers move to resultadoBalancasPrix and the working lists are emptied.
                    // The result file, the IoT message and the cleanup in ExecutaComunicacao all
                    // read that list. An exception earlier in this try skips the move and leaves
                    // it unfilled.
                    resultadoBalancasPrix.Clear();
                    resultadoBalancasPrix.AddRange(balancasPrix);
                    balancasPrix.Clear();
                    codigoBalancasPrix.Clear();
                }
            }
            catch (Exception ex)
            {
                // Any unhandled failure in the steps above turns the whole job into ERRO, even if
                // an earlier step had already chosen another state.
                estadoRetorno = EstadoComunicacaoEnum.ERRO;
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(CategoriaLogAplicacao.Excecoes, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
            }
            return estadoRetorno;
        }

        /// <summary>
        /// Marks the weighing sequence record of the scale as no longer needing an update, looked
        /// up by the Wi-Fi MAC reported in the scale's DMP data.
        /// </summary>
        private void AtualizaEstadoSequencialPesagem(BalancaPrix bal)
        {
            try
            {
                // All three checks are needed: without the information object, the DMP content
                // flag and the DMP details there is no MAC to search by, and the method only
                // writes a debug log.
                if (bal.InformacoesBalanca != null && bal.InformacoesBalanca.ConteudoDMP && bal.InformacoesBalanca.InformacoesDMP != null)
                {
                    using (Alnolor.MGV7.Negocio.Persistencia.SequencialPesagemAlphaNegocio sequencialPesagemAlfaNegocio = new SequencialPesagemAlphaNegocio(-1))
                    {
                        SequencialPesagemAlphaTO sequencialPesagemAlfaTO = sequencialPesagemAlfaNegocio.ConsultaPorMac(bal.InformacoesBalanca.InformacoesDMP.MacAddressWifi);

                        // No record for that MAC means nothing is written.
                        if (sequencialPesagemAlfaTO != null)
                        {
                            sequencialPesagemAlfaTO.AtualizaSequencial = false;
                            sequencialPesagemAlfaNegocio.FSequencialPesagemAlpha = sequencialPesagemAlfaTO;
                            sequencialPesagemAlfaNegocio.Salva();

                            if (MgvIni.GW_GeraLogDebug)
                            {
                                LoggerApp.GeraLog("Atualizado sequencial de pesagem alpha para balança " + bal.Codigo.ToString() + " com MAC " + bal.InformacoesBalanca.InformacoesDMP.MacAddressWifi + " para " + sequencialPesagemAlfaTO.SequencialPesagemAlpha, CategoriaLogAplicacao.GeraLog);
                            }
                        }
                    }
                }
                else
                {
                    if (MgvIni.GW_GeraLogDebug)
                    {
                        LoggerApp.GeraLog("Não foi possivel atualizar o sequencial de pesagem alpha para balança, pois a Informações da Balança estão nulas.  Balança:" +
                            bal.Codigo.ToString(),
                            CategoriaLogAplicacao.GeraLog);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecoes, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// The four steps run in order inside one try; if one throws, the later ones are skipped
        /// and the exception is only logged.
        /// </summary>
        private void ConfiguracoesAutoManager()
        {
            try
            {
                using (Alnolor.MGV7.Negocio.Persistencia.AutoManagerMessageNegocio auto = new Alnolor.MGV7.Negocio.Persistencia.AutoManagerMessageNegocio(this.CodigoLojaInt))
                {
                    auto.RegistraAberturaTerminal(this.CodigoLojaInt);
                    auto.FazAberturaTodasAsBalancas();
                    using (Alnolor.MGV7.Negocio.Persistencia.BalancaNegocio b = new Alnolor.MGV7.Negocio.Persistencia.BalancaNegocio(this.CodigoLojaInt))
                    {
                        b.AtualizaDadosAutoManager();
                    }
                    auto.RegistraInventario(this.CodigoLojaInt);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecoes, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Entry point for one queued job. The fields set first are read by ExecutaConfiguracao and
        /// the helpers, so they must be assigned before it runs.
        /// </summary>
        private void ExecutaComunicacao(ConfiguracaoComunicacaoTO configuracao, FilaComunicacaoTO comunicacaoEmAndamento) 
        {
            try
            {
                this.itemFilaComunicacao = comunicacaoEmAndamento;

                this.cfgComunicacao = configuracao;

                // This default code is kept for any state the switch below does not list, such as
                // ERRO.
                Int32 codigoComunicacao = 2002014;

                Alnolor.MGV7.Comuns.Enums.EstadoComunicacaoEnum estadoComunicacao = Alnolor.MGV7.Comuns.Enums.EstadoComunicacaoEnum.NAO_EFETIVADO;

                estadoComunicacao = ExecutaConfiguracao();

                switch (estadoComunicacao)
                {
                    case EstadoComunicacaoEnum.EFETIVADO:
                        codigoComunicacao = 2002013;
                        break;
                    case EstadoComunicacaoEnum.VERIFICADO:
                        codigoComunicacao = 2002034;
                        break;
                    case EstadoComunicacaoEnum.DESBLOQUEIO_EFETUADO:
                        codigoComunicacao = 2002036;
                        break;
                    case EstadoComunicacaoEnum.VERIFICADO_PARCIAL:
                        codigoComunicacao = 2002035;
                        break;
                    case EstadoComunicacaoEnum.DESBLOQUEIO_NAO_EFETUADO:
                        codigoComunicacao = 2002037;
                        break;
                    case EstadoComunicacaoEnum.INCOMPLETO:
                        codigoComunicacao = 2002022;
                        break;
                }

                // The final state is written to the queue entry before logging and notification,
                // so a later failure in those steps does not change the stored result.
                SalvaEstadoNaFilaComunicacao(comunicacaoEmAndamento, estadoComunicacao);

                // The unlock results are saved to the queue but are not written to the application
                // log.
                if (estadoComunicacao != EstadoComunicacaoEnum.DESBLOQUEIO_NAO_EFETUADO &&
                    estadoComunicacao != EstadoComunicacaoEnum.DESBLOQUEIO_EFETUADO)
                {
                    LoggerApp.GeraLog(codigoComunicacao, CategoriaLogAplicacao.GeraLog, null,
                        string.Format("Loja: {0} Cfg: {1}", this.CodigoLojaInt, comunicacaoEmAndamento.CodigoConfComunicacao), null, false);
                }

                // Only EFETIVADO and VERIFICADO count as success for the e-mail decision.
                VerificaSeEnviaEMail(estadoComunicacao == EstadoComunicacaoEnum.EFETIVADO || estadoComunicacao == EstadoComunicacaoEnum.VERIFICADO, configuracao);

                // The result file is produced for partial, automatic partial and full loads. The
                // automatic full load is not in this list.
                if (this.cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL_AUTO ||
                    this.cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL ||
                    this.cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA)
                {
                    GeraArquivoTXRES();
                }

                // This runs before the finally block, while resultadoBalancasPrix still holds this
                // job's drivers.
                VerificaSeEnviaMensagemIoT();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erros, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
            }
            finally
            {
                Debug.Print("****************** relizando limpeza dos objetos de comunicação na loja {0}************", this.CodigoLojaInt);
                try
                {
                    // Every driver is told to interrupt first, then given 500 ms before Dispose,
                    // so drivers can notice the flag before their resources are released. Any
                    // error during cleanup is ignored and the list is still expected to end empty.
                    this.resultadoBalancasPrix.ForEach(
                            delegate (Alnolor.MGV7.Comunicacao.Balancas.BalancaPrix balanca)
                            {
                                balanca.InterrompeComunicacao = true;
                            });
                    Thread.Sleep(500);
                    this.resultadoBalancasPrix.ForEach(
                            delegate (Alnolor.MGV7.Comunicacao.Balancas.BalancaPrix balanca)
                            {
                                balanca.Dispose();
                            });
                    this.resultadoBalancasPrix.Clear();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Builds one state entry per driver that has a DeviceId, plus one INATIVA entry for every
        /// inactive scale with a DeviceId, and hands the list to the licensing component.
        /// </summary>
        private void VerificaSeEnviaMensagemIoT()
        {
            List<EstadoBalancaTO> estadoBalancas = new List<EstadoBalancaTO>();
            foreach (var balanca in this.resultadoBalancasPrix)
            {
                // A new business object is opened for each driver, so every lookup reads the
                // current stored carga numbers for that scale.
                using (var balancaNegocio = new BalancaNegocio(this.CodigoLojaInt))
                {
                    var balancaTO = balancaNegocio.SelecionaPorCodigo(balanca.Codigo, false);
                    if(string.IsNullOrEmpty(balancaTO.DeviceId))
                    {
                        continue;
                    }

                    estadoBalancas.Add(new EstadoBalancaTO
                    {
                        DeviceId = balancaTO.DeviceId,
                        EstadoComunicacao = (int)balanca.EstadoBalanca,
                        NCargaBal = balancaTO.NumeroCargaBalanca,
                        NCargaProg = balancaTO.NumeroCargaPrograma
                    });

                }
            }

            using (var balancaNegocio = new BalancaNegocio(this.CodigoLojaInt))
            {
                // Inactive scales have no driver, so they are read from the store and added with
                // the fixed INATIVA state.
                foreach (var balanca in balancaNegocio.SelecionaTOs(false)
                    .ConvertAll<BalancaTO>(b => (BalancaTO)b)
                    .FindAll(b => ! b.Ativa && !string.IsNullOrEmpty(b.DeviceId)))
                {
                    estadoBalancas.Add(new EstadoBalancaTO
                    {
                        DeviceId = balanca.DeviceId,
                        EstadoComunicacao = (int)EstadoComunicacaoBalancaEnum.INATIVA,
                        NCargaBal = balanca.NumeroCargaBalanca,
                        NCargaProg = balanca.NumeroCargaPrograma
                    });
                }
                
            }

            // Only the licensing call is guarded here; a failure while reading scales above
            // reaches the catch in ExecutaComunicacao.
            try
            {
                Licenciamento.GetLicenciamento().AtualizaMsgIoTEstadoComunicacaoBalancas(this.CodigoLojaInt, estadoBalancas);
            }
            catch(Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erros, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void GeraArquivoTXRES()
        {
            try
            {
                // With one store the file is TXTRES.TXT in the program data folder. With more than
                // one it is named per store in a LOG subfolder, for example store 7 gives
                // TXTRES_0007.TXT, and the folder is created when missing.
                string arquivoLog = "TXTRES.TXT";
                string pastaExe = ProgramDataHelper.GetMGV7ProgramDataPath();

                if (this.QuantidadeLojas > 1)
                {
                    arquivoLog = string.Format("TXTRES_{0:0000}.TXT", CodigoLojaInt);

                    pastaExe = pastaExe + "\\LOG";

                    if (!Directory.Exists(pastaExe))
                        Directory.CreateDirectory(pastaExe);
                }

                // The writer replaces any earlier file of the same name, so the file holds only
                // the latest job.
                using (StreamWriter sw = new StreamWriter(pastaExe.CompositeFullPath(arquivoLog)))
                {
                    // When a network manager exists, its reply is written as an S line, or an F
                    // line if the reply is empty, followed by a lone F line.
                    if (this.gerenciadorRede != null)
                    {
                        string strVersaoGerente = this.gerenciadorRede.SolicitaVersao();
                        if (strVersaoGerente != string.Empty)
                        {
                            sw.WriteLine("S; Gerenciador de Rede - {0}", strVersaoGerente);
                        }
                        else
                        {
                            sw.WriteLine("F; Gerenciador de Rede");
                        }
                        sw.WriteLine("F");
                    }

                    // Scale states map to one letter: INTERROMPIDA to C, INATIVA to D, CONCLUIDA
                    // to S. Any other state is written as F.
                    Dictionary<EstadoComunicacaoBalancaEnum, string> dicRetornosTxres = new Dictionary<EstadoComunicacaoBalancaEnum, string>();
                    dicRetornosTxres.Add(EstadoComunicacaoBalancaEnum.INTERROMPIDA, "C");
                    dicRetornosTxres.Add(EstadoComunicacaoBalancaEnum.INATIVA, "D");
                    dicRetornosTxres.Add(EstadoComunicacaoBalancaEnum.CONCLUIDA, "S");

                    foreach (Alnolor.MGV7.Comunicacao.Balancas.BalancaPrix balanca in this.resultadoBalancasPrix)
                    {
                        if (dicRetornosTxres.ContainsKey(balanca.EstadoBalanca))
                        {
                            // Each line holds the letter, the scale code padded to two digits (5
                            // becomes 05, 123 stays 123), then the time and the date as HH:mm:ss
                            // and dd/MM/yyyy. The clock is read separately for each part.
                            sw.WriteLine("{0};{1:00};{2};{3}", dicRetornosTxres[balanca.EstadoBalanca], balanca.Codigo, DateTime.Now.ToString("HH:mm:ss"), DateTime.Now.ToString("dd/MM/yyyy"));
                        }
                        else
                        {
                            sw.WriteLine("F;{0:00};{1};{2}", balanca.Codigo, DateTime.Now.ToString("HH:mm:ss"), DateTime.Now.ToString("dd/MM/yyyy"));
                        }
                    }

                    // A fixed line closes the file after all scale lines.
                    sw.WriteLine("7.5.21");
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erros, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
            }
        }

        private void VerificaSeEnviaEMailTolerancia(int balanca, decimal tolerancia)
        {
            try
            {
                using (ConfiguracaoEmailAlertaNegocio confEmail = new ConfiguracaoEmailAlertaNegocio(CodigoLojaInt))
                {
                    confEmail.AtualizaDados(confEmail.SelecionaPorTipoDeComunicacao(EnumTipoEmailComunicao.MANUAL));

                    if (confEmail.Entidade.TipoEmailAlerta == (int)TipoEmailEnum.TOLERANCIA || confEmail.Entidade.TipoEmailAlerta == (int)TipoEmailEnum.TODOS)
                    {
                        if (confEmail.Entidade.ZonaCriticaCapturaZero != null)
                        {
                            // The sign is dropped before comparing, so -0.015 and 0.015 both
                            // exceed a zone of 0.010, while a value equal to the zone sends
                            // nothing.
                            decimal toleraciaAopositivo = tolerancia;
                            if (toleraciaAopositivo < 0)
                                toleraciaAopositivo *= -1;

                            if (toleraciaAopositivo > confEmail.Entidade.ZonaCriticaCapturaZero.GetValueOrDefault() && confEmail.Entidade.ZonaCriticaCapturaZero.HasValue)
                            {
                                FazEnvioEmail(confEmail.Entidade,
                                    MontaCorpoEmail(confEmail.Entidade, balanca, tolerancia, confEmail.Entidade.ZonaCriticaCapturaZero));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erros, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
            }


        }
        private void VerificaSeEnviaEMailSobrecarga(int balanca, decimal sobrecarga)
        {
            try
            {
                using (ConfiguracaoEmailAlertaNegocio confEmail = new ConfiguracaoEmailAlertaNegocio(CodigoLojaInt))
                {
                    confEmail.AtualizaDados(confEmail.SelecionaPorTipoDeComunicacao(EnumTipoEmailComunicao.MANUAL));

                    if (confEmail.Entidade.TipoEmailAlerta == (int)TipoEmailEnum.SOBRECARGA || confEmail.Entidade.TipoEmailAlerta == (int)TipoEmailEnum.TODOS)
                    {
                        FazEnvioEmail(confEmail.Entidade,
                            MontaCorpoEmail(confEmail.Entidade, balanca, sobrecarga));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erros, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
            }

        }
        /// <summary>
        /// Only the four load sending types can send an e-mail. The type is read from the
        /// cfgComunicacao field, which ExecutaComunicacao sets to the same object as the
        /// configuracao argument.
        /// </summary>
        private void VerificaSeEnviaEMail(bool retornoExecucao, ConfiguracaoComunicacaoTO configuracao)
        {
            try
            {
                Boolean ehComunicacao = false;
                switch (cfgComunicacao.Tipo)
                {
                    case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA:
                    case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA_AUTO:
                    case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL_AUTO:
                    case TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL:
                        {
                            ehComunicacao = true;
                            break;
                        }
                }

                if (ehComunicacao)
                {
                    using (ConfiguracaoEmailAlertaNegocio confEmail = new ConfiguracaoEmailAlertaNegocio(CodigoLojaInt))
                    {
                        confEmail.AtualizaDados(confEmail.SelecionaPorTipoDeComunicacao(EnumTipoEmailComunicao.COMUNICACAO));

                        bool enviaEmailBalanca = true;
                        // Each known program name is checked against its own switch on the alert
                        // record: MGV7 and MACRO MT1 use CargaManual, CARGA REMOTA uses
                        // CargaRemota and CARGA AUTOMATICA uses CargaAutomatica. Any other program
                        // name leaves sending allowed.
                        if (configuracao.Programa == "MGV7")
                        {
                            if (!confEmail.Entidade.CargaManual)
                            {
                                enviaEmailBalanca = false;
                            }
                        }

                        if (configuracao.Programa == "CARGA REMOTA")
                        {
                            if (!confEmail.Entidade.CargaRemota)
                            {
                                enviaEmailBalanca = false;
                            }
                        }
                        if (configuracao.Programa == "CARGA AUTOMATICA")
                        {
                            if (!confEmail.Entidade.CargaAutomatica)
                            {
                                enviaEmailBalanca = false;
                            }
                        }
                        if (configuracao.Programa == "MACRO MT1")
                        {
                            if (!confEmail.Entidade.CargaManual)
                            {
                                enviaEmailBalanca = false;
                            }
                        }

                        if (enviaEmailBalanca)
                        {
                            // ERRO sends only on failure, SUCESSO only on success and ERRO_SUCESSO
                            // always; any other alert type sends nothing.
                            switch ((TipoEmailEnum)confEmail.Entidade.TipoEmailAlerta)
                            {
                                case TipoEmailEnum.ERRO:
                                    {
                                        if (!retornoExecucao)
                                        {
                                            FazEnvioEmail(confEmail.Entidade,
                                                MontaCorpoEmail(confEmail, configuracao));
                                        }
                                        break;
                                    }
                                case TipoEmailEnum.SUCESSO:
                                    {
                                        if (retornoExecucao)
                                        {
                                            FazEnvioEmail(confEmail.Entidade,
                                                MontaCorpoEmail(confEmail, configuracao));
                                        }
                                        break;
                                    }
                                case TipoEmailEnum.ERRO_SUCESSO:
                                    {
                                        FazEnvioEmail(confEmail.Entidade,
                                            MontaCorpoEmail(confEmail, configuracao));
                                        break;
                                    }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erros, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// The alert text is joined with the translated message and then used as a format string,
        /// so scale code and overload fill {0} and {1}. Braces in the alert text are also read as
        /// placeholders.
        /// </summary>
        private string MontaCorpoEmail(EmailAlertaTO emailAlerta, int balanca, decimal sobrecarga)
        {
            return string.Format(
                     string.Format("{0}<br>{1}",
                                   emailAlerta.Mensagem,
                                   TraducaoAlnolor.ObtemInstancia().PegaMensagem(2002019)),
                                   balanca, sobrecarga);
        }
        /// <summary>
        /// Here the scale code fills {0}, the critical zone {1} and the signed tolerance {2}, not
        /// the absolute value used in the comparison.
        /// </summary>
        private string MontaCorpoEmail(EmailAlertaTO emailAlerta, int balanca, decimal tolerancia, decimal? zona)
        {
            return string.Format(
                     string.Format("{0}<br>{1}",
                                   emailAlerta.Mensagem,
                                   TraducaoAlnolor.ObtemInstancia().PegaMensagem(2002016)),
                          balanca, zona, tolerancia);
        }
    }
}
