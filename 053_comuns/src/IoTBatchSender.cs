/*
 * Drains a per-license queue of pending IoT messages and posts them in batches to the cloud API.
 * ProcessQueue is the entry point and is called repeatedly. It only works while the license's
 * integration JSON is enabled with at least one option on. On each refresh interval it rebuilds
 * the in-memory queue from the database table and registers pending devices. It then dequeues
 * eligible messages, trims them to a size limit and sends them in one call, and each per-message
 * result from the API decides whether the table row is deleted or rewritten for a later retry.
 */
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.LMP.Shared.API;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using priralix.iot.cloud.prix.core.Registration;
using priralix.iot.cloud.prix.core.TOs;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;

/// <summary>
/// Holds per-license state that persists between ProcessQueue calls: the parsed-configuration
/// cache, two stopwatches and the inactivity counter.
/// </summary>
internal sealed class IoTBatchSender
{
  /// <summary>
  /// Set after the first pass of AtualizaTabela, so the table update runs at most once per
  /// instance. An exception or an empty connection string leaves it false, and it is tried again at
  /// the next refresh.
  /// </summary>
  private bool tabelaAtualizada;
  private string idLicenca;
  /// <summary>
  /// True only during the first ProcessQueue call, which is the only call that writes the startup
  /// and missing-configuration log lines.
  /// </summary>
  private bool primeiraExecucao = true;
  private DadoLicencaLMP dadosLicenca;
  /// <summary>
  /// The reference comes from the constructor's caller, so devices added here on HTTP request
  /// failures are visible to anyone else holding this dictionary.
  /// </summary>
  private Dictionary<string, string> dictMsgsDevicesInactive;
  /// <summary>
  /// Replaced by a new queue filled from the database on each refresh in CarregaFilaMsgs, so the
  /// table is what keeps messages between refreshes.
  /// </summary>
  private ConcurrentQueue<FilaMsgIoT> filaEnvio;
  private Stopwatch cronometroAtualizacao;
  /// <summary>
  /// Counts consecutive ProcessQueue calls with the integration inactive; any active call resets it
  /// to 0, and so does clearing the queue table.
  /// </summary>
  private long contadorInativo;
  private string stringConexaoGeral;
  /// <summary>
  /// Throttles the queue-size debug log in TrataRetornoEnvio to at most once per ten minutes.
  /// </summary>
  private Stopwatch cronometroLog;
  /// <summary>
  /// Paired with configuracaoCache so ObtemConfiguracao re-parses only when the configuration text
  /// changes.
  /// </summary>
  private string ultimoJsonConfig = string.Empty;
  private IntegrationDevice configuracaoCache;

  public IoTBatchSender(
    DadoLicencaLMP dadosLicencaLMP,
    Dictionary<string, string> dictMsgsDevicesInactive,
    string stringConexaoGeral)
  {
    // The id is captured once here; UpdateLicense replaces the license data but not this id, so
    // GetLicenseId keeps returning this value.
    this.idLicenca = dadosLicencaLMP.Id;
    this.dadosLicenca = dadosLicencaLMP;
    // Both stopwatches start at construction, so the first refresh in ProcessQueue happens only
    // after one interval has passed.
    this.cronometroAtualizacao = Stopwatch.StartNew();
    this.cronometroLog = Stopwatch.StartNew();
    this.filaEnvio = new ConcurrentQueue<FilaMsgIoT>();
    this.dictMsgsDevicesInactive = dictMsgsDevicesInactive;
    this.stringConexaoGeral = stringConexaoGeral;
  }

  /// <summary>
  /// Compares by exact string equality: an identical string returns the same cached object, while
  /// any change, even whitespace, triggers a new deserialize.
  /// </summary>
  private IntegrationDevice ObtemConfiguracao(string jsonConfig)
  {
    if (jsonConfig != this.ultimoJsonConfig)
    {
      this.configuracaoCache = JsonConvert.DeserializeObject<IntegrationDevice>(jsonConfig);
      this.ultimoJsonConfig = jsonConfig;
    }
    return this.configuracaoCache;
  }

  public string GetLicenseId() => this.idLicenca;

  /// <summary>
  /// Takes effect on the next ProcessQueue call, which reads dadosLicenca afresh; a changed
  /// ConfiguracaoIntegracao is then re-parsed by ObtemConfiguracao.
  /// </summary>
  public void UpdateLicense(DadoLicencaLMP dadosLicencaLMP, string stringConexao)
  {
    this.dadosLicenca = dadosLicencaLMP;
    this.stringConexaoGeral = stringConexao;
  }

  /// <summary>
  /// Each call does at most one refresh and one send batch. For example, with
  /// TempoEmMsParaAguardarAgrupamentoMsgIoT at 2000 the table refresh runs at most once every 2
  /// seconds, while dequeue and send run on every call.
  /// </summary>
  internal void ProcessQueue()
  {
    if (this.primeiraExecucao)
    {
      string strMsgTiming = "[ExecutaProcessaFilaEnvioIot TAG:" + this.idLicenca + "] iniciando ExecutaProcessaFilaEnvioIot. ConfigIntegracao:" + this.dadosLicenca.ConfiguracaoIntegracao;
      LoggerLMP.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, strMsgTiming, CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
    }
    int tempoAgrupamento = 5000;
    if (!string.IsNullOrEmpty(this.dadosLicenca.ConfiguracaoIntegracao))
    {
      IntegrationDevice configuracoesIot = this.ObtemConfiguracao(this.dadosLicenca.ConfiguracaoIntegracao);
      // Estado must be true and at least one of the five options must be on; otherwise the
      // inactive path counts toward clearing the table.
      if (configuracoesIot.Estado && this.PossuiOpcaoAtiva(configuracoesIot.GetIntegrationOptions()))
      {
        this.contadorInativo = 0L;
        tempoAgrupamento = configuracoesIot.GetExtendedConfig().OpcoesIntegracaoExtendedObj.TempoEmMsParaAguardarAgrupamentoMsgIoT;
        // Floors the refresh interval at 100 ms, so a configured 0 or 50 still waits 100 ms
        // between refreshes.
        int intervaloAtualizacao = Math.Max(tempoAgrupamento, 100);
        if (this.cronometroAtualizacao.ElapsedMilliseconds >= intervaloAtualizacao)
        {
          // The schema update runs before the queue is reloaded from the table. CarregaFilaMsgs
          // then replaces filaEnvio wholesale, so after this step the queue mirrors the table's
          // unsent rows.
          this.AtualizaTabela();
          this.CarregaFilaMsgs(configuracoesIot);
          this.CadastraDispositivos(configuracoesIot);
          this.cronometroAtualizacao.Restart();
        }
        // Takes at most 100 eligible messages; see RetiraMsgsDaFila for the retry delay.
        List<FilaMsgIoT> source = this.RetiraMsgsDaFila(this.idLicenca);
        if (source.Count > 0)
        {
          List<FilaMsgIoT> msgsConfigurados = this.SelecionaMsgsPorTamanho(source, configuracoesIot.GetExtendedConfig().OpcoesIntegracaoExtendedObj.MaxEmMbParaAgruparMsgsIoT);
          // Uses the license's current connection string for every row delete or rewrite triggered
          // by the results.
          this.EnviaMensagens(msgsConfigurados, this.dadosLicenca.StringConexao);
        }
      }
      else
        this.VerificaIntegracaoInativa(configuracoesIot, configuracoesIot.GetIntegrationOptions());
    }
    else if (this.primeiraExecucao)
    {
      string strMsg = "[ExecutaProcessaFilaEnvioIot TAG:" + this.idLicenca + "] Licenca sem Configuração de Integração";
      LoggerLMP.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, strMsg, CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
    }
    this.primeiraExecucao = false;
  }

  /// <summary>
  /// Returns a prefix of the input. Messages are added in order until the running UTF-8 byte total,
  /// counted in whole megabytes by integer division, reaches the limit, and the message that
  /// crosses it is included. Limits of 10 or less become 10. Example: with a limit of 10, a total
  /// of 10,485,759 bytes gives 9 and continues, while 10,485,760 gives 10 and stops after that
  /// message.
  /// </summary>
  private List<FilaMsgIoT> SelecionaMsgsPorTamanho(List<FilaMsgIoT> msgsNaoEnviadas, int qtdeMaxMbsParaEnvio)
  {
    if (qtdeMaxMbsParaEnvio <= 10)
      qtdeMaxMbsParaEnvio = 10;
    List<FilaMsgIoT> filaMsgIoTList = new List<FilaMsgIoT>();
    int totalBytes = 0;
    foreach (FilaMsgIoT msgsNaoEnviada in msgsNaoEnviadas)
    {
      totalBytes += Encoding.UTF8.GetByteCount(msgsNaoEnviada.Msg.MensagemJson);
      filaMsgIoTList.Add(msgsNaoEnviada);
      if (totalBytes / 1024 / 1024 >= qtdeMaxMbsParaEnvio)
        break;
    }
    if (LMPIni.GeraLogDebug)
    {
      string strMsg = string.Format("[gr] encontrou {0} msgs. Qtde Bytes:{1}", filaMsgIoTList.Count, (double) totalBytes / 1024.0 / 1024.0);
      LoggerLMP.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, strMsg, CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
    }
    return filaMsgIoTList;
  }

  /// <summary>
  /// Called only when ProcessQueue found the integration inactive, so the first condition is false
  /// there and the counter decides alone. It climbs from 0 to 10 over ten calls, and the eleventh
  /// consecutive call clears the whole message table and restarts the count.
  /// </summary>
  private void VerificaIntegracaoInativa(IntegrationDevice configuracao, OpcoesIntegracaoTO opcoes)
  {
    if (configuracao.Estado && !this.NenhumaOpcaoAtiva(opcoes) || this.contadorInativo < 10L)
    {
      ++this.contadorInativo;
    }
    else
    {
      this.LimpaFilaMsgIoTAntigas(this.dadosLicenca.StringConexao);
      this.contadorInativo = 0L;
    }
  }

  /// <summary>
  /// Deletes every message row, but only if the table exists. Errors are logged and swallowed, so
  /// the caller's loop keeps running.
  /// </summary>
  private void LimpaFilaMsgIoTAntigas(string stringConexao)
  {
    try
    {
      LoggerLMP.GeraLog("limpaFilaMsgIoTAntigas.", CategoriaLogAplicacao.ExceptionLogger);
      using (FilaMsgIoTNegocio filaMsgIoTnegocio = new FilaMsgIoTNegocio())
      {
        filaMsgIoTnegocio.StringConexao = stringConexao;
        if (!filaMsgIoTnegocio.TabelaExiste())
          return;
        filaMsgIoTnegocio.ApagaTodasMensagens();
      }
    }
    catch (Exception ex)
    {
      LoggerLMP.GeraLog(ex.Message, CategoriaLogAplicacao.ExceptionLogger);
    }
  }

  private bool PossuiOpcaoAtiva(OpcoesIntegracaoTO opcoes) => opcoes.Manutencao || opcoes.Alertas || opcoes.OperacoesOnLine || opcoes.TempoReal || opcoes.OperacoesSintetizadas;

  /// <summary>
  /// Exact negation of PossuiOpcaoAtiva.
  /// </summary>
  private bool NenhumaOpcaoAtiva(OpcoesIntegracaoTO opcoes) => !opcoes.Manutencao && !opcoes.Alertas && !opcoes.OperacoesOnLine && !opcoes.TempoReal && !opcoes.OperacoesSintetizadas;

  /// <summary>
  /// Sends the whole list in one API call, addressed by the first message's DeviceId, while each
  /// entry carries its own device id and key. Returns the API's error object after a successful
  /// status, the caught exception on a throw, and null for a non-success status or an empty list.
  /// </summary>
  private Exception EnviaMensagens(
    List<FilaMsgIoT> qtdDispositivosPorEnviar,
    string stringConexaoMsgIoT)
  {
    Exception exception = (Exception) null;
    try
    {
      if (qtdDispositivosPorEnviar.Count > 0)
      {
        List<MensagemIoTTO> mensagemIoTtoList = new List<MensagemIoTTO>();
        foreach (FilaMsgIoT filaMsgIoT in qtdDispositivosPorEnviar)
        {
          MensagemIoTTO mensagemIoTto = new MensagemIoTTO();
          mensagemIoTto.deviceId = filaMsgIoT.Msg.DeviceId;
          mensagemIoTto.chave = filaMsgIoT.Msg.SharedKey;
          mensagemIoTto.mensagem = filaMsgIoT.Msg.MensagemJson;
          mensagemIoTtoList.Add(mensagemIoTto);
        }
        ProxySettingsTO settingsTo = HelperLMP.MontaProxySettingsLMP();
        ResultCallApi resultCallApi = LMPApiCall.ExecutaApiInformaPackIotData(qtdDispositivosPorEnviar[0].Msg.DeviceId, mensagemIoTtoList, true, settingsTo);
        if (resultCallApi.IsSuccessStatusCode)
        {
          LoggerLMP.GeraLog(string.Format("[ExecutaProcessaFilaEnvioIot TAG:{0}]Msg Enviada ao Iot:{1} qtde:{2} hora:{3}", Thread.CurrentThread.ManagedThreadId, qtdDispositivosPorEnviar[0].Msg.DeviceId, qtdDispositivosPorEnviar.Count, DateTime.Now.ToLongTimeString()), CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
          // The response is a list of per-message results, matched to the messages by position.
          using (List<DadosRetornoAPI>.Enumerator enumerator = JsonConvert.DeserializeObject<List<DadosRetornoAPI>>(resultCallApi.Retorno).GetEnumerator())
          {
            while (enumerator.MoveNext())
            {
              DadosRetornoAPI current = enumerator.Current;
              // Each result applies to the current first message, which is then removed from the
              // caller's list. The next result therefore meets the next message, and results
              // beyond the list's length are ignored.
              if (qtdDispositivosPorEnviar.Count > 0)
              {
                this.TrataRetornoEnvio(current.Sucesso, qtdDispositivosPorEnviar[0], resultCallApi.Erro, stringConexaoMsgIoT);
                qtdDispositivosPorEnviar.RemoveAt(0);
              }
            }
          }
          exception = resultCallApi.Erro;
        }
        else
        {
          // A non-success status is only logged; no row is deleted or rewritten here.
          string str = string.Format("[ExecutaProcessaFilaEnvioIot TAG:{0}][gr]", Thread.CurrentThread.ManagedThreadId) + string.Format("Erro:StatusCode {0} Erro:{1} Mensagem:{2}", resultCallApi.StatusCode, resultCallApi.Erro, resultCallApi.MsgErro);
          LoggerLMP.GeraLog(str, CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
        }
      }
    }
    catch (Exception ex)
    {
      LoggerLMP.GeraLog(CategoriaLogAplicacao.ExceptionLogger, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
      exception = ex;
    }
    return exception;
  }

  /// <summary>
  /// Scans the queue at most once per call: the loop bound is the count taken at entry, so messages
  /// put back at the tail are not examined again in the same call. A message is taken when it was
  /// never tried or its last try is more than 5 minutes old, and its attempt counter is raised; the
  /// others go back to the tail. Stops at 100 taken messages or an empty queue.
  /// </summary>
  private List<FilaMsgIoT> RetiraMsgsDaFila(string str)
  {
    List<FilaMsgIoT> filaMsgIoTList = new List<FilaMsgIoT>();
    try
    {
      for (int count = this.filaEnvio.Count, tentativa = 0; this.filaEnvio != null && this.filaEnvio.Count != 0 && filaMsgIoTList.Count < 100 && tentativa < count; ++tentativa)
      {
        FilaMsgIoT msg;
        if (this.filaEnvio.TryDequeue(out msg))
        {
          if (DateTime.Now.Subtract(msg.DataUltimaTentativa).TotalMinutes > 5.0 || msg.QtdeTentativasEnvio == 0)
          {
            ++msg.QtdeTentativasEnvio;
            filaMsgIoTList.Add(msg);
          }
          else
            this.filaEnvio.Enqueue(msg);
        }
      }
    }
    catch (Exception ex)
    {
      LoggerLMP.GeraLog(CategoriaLogAplicacao.ExceptionLogger, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
    }
    return filaMsgIoTList;
  }

  /// <summary>
  /// Returns false only when an exception is caught. A missing connection string or table still
  /// returns true and leaves filaEnvio as it was.
  /// </summary>
  private bool CarregaFilaMsgs(IntegrationDevice dadosIotGrupo)
  {
    bool carregou;
    try
    {
      string stringConexao = this.dadosLicenca.StringConexao;
      if (!string.IsNullOrEmpty(stringConexao))
      {
        using (FilaMsgIoTNegocio filaMsgIoTnegocio = new FilaMsgIoTNegocio())
        {
          filaMsgIoTnegocio.StringConexao = stringConexao;
          if (filaMsgIoTnegocio.TabelaExiste())
          {
            // Runs before SelecionaMsgsNaoEnviadas, so rows it removes are not loaded into the new
            // queue.
            filaMsgIoTnegocio.LimpaMensagensVelhas();
            List<FilaMsgIoT> msgsNaoEnviadas = filaMsgIoTnegocio.SelecionaMsgsNaoEnviadas();
            bool descartar = false;
            // The queue is replaced rather than appended to, so after each reload it holds only
            // the table's unsent rows that passed the filter.
            this.filaEnvio = new ConcurrentQueue<FilaMsgIoT>();
            List<FilaMsgIoT> msgsDescartadas = new List<FilaMsgIoT>();
            foreach (FilaMsgIoT msg in msgsNaoEnviadas)
            {
              descartar = false;
              // Filtering is opt-in through FiltraMsgsIot; with it off, every unsent row is
              // queued.
              if (dadosIotGrupo.GetExtendedConfig().OpcoesIntegracaoExtendedObj.FiltraMsgsIot)
                descartar = this.DeveDescartarMsg(msg, dadosIotGrupo);
              if (!descartar)
                this.filaEnvio.Enqueue(msg);
              else
                msgsDescartadas.Add(msg);
            }
            StringBuilder stringBuilder = new StringBuilder();
            foreach (FilaMsgIoT filaMsgIoT in msgsDescartadas)
            {
              if (LMPIni.GeraLogDebug)
                stringBuilder.Append(filaMsgIoT.Codigo + ",");
              // Discarded messages are deleted from the table, not just skipped, so later reloads
              // do not bring them back.
              filaMsgIoTnegocio.ExcluiRegistro(Convert.ToInt64(filaMsgIoT.Codigo));
            }
            if (LMPIni.GeraLogDebug && ArrayHelpers.ev<FilaMsgIoT>(msgsDescartadas))
            {
              string strMsg = this.idLicenca + "descartadas por configuracao:" + stringBuilder.ToString();
              LoggerLMP.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, strMsg, CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
            }
          }
        }
      }
      carregou = true;
    }
    catch (Exception ex)
    {
      LoggerLMP.GeraLog(CategoriaLogAplicacao.ExceptionLogger, ex, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
      carregou = false;
    }
    return carregou;
  }

  /// <summary>
  /// The ignore list is checked first against the raw Tipo string, so that match is sensitive to
  /// case and whitespace; the five option checks use NormalizeType instead. Example: Tipo " alertas
  /// " with Alertas off normalizes to ALERTAS and is discarded, while with Alertas on it is kept
  /// unless an ignore-list entry matches it exactly.
  /// </summary>
  private bool DeveDescartarMsg(FilaMsgIoT filaMsgIot, IntegrationDevice dadosIotGrupo)
  {
    // manter means "keep", so the method returns its negation.
    bool manter = true;
    List<OpcodesIotParaIgnorarTO> ignorarTos = dadosIotGrupo.GetExtendedConfig()?.ListaOpcodesIotParaIgnorar;
    OpcoesIntegracaoTO opcoesIntegracaoTo = dadosIotGrupo.GetIntegrationOptions();
    // Only the Tipo field of the message JSON is read here.
    DeviceDescriptor oMsg = JsonConvert.DeserializeObject<DeviceDescriptor>(filaMsgIot.Msg.MensagemJson);
    if (ignorarTos != null && ignorarTos.Any<OpcodesIotParaIgnorarTO>(args => args.OpCodeIotParaIgnorar.ToString() == oMsg.Tipo))
      manter = false;
    else if (!opcoesIntegracaoTo.Manutencao && IoTBatchSender.NormalizeType(oMsg.Tipo) == "MANUTENCAO")
      manter = false;
    else if (!opcoesIntegracaoTo.OperacoesOnLine && IoTBatchSender.NormalizeType(oMsg.Tipo) == "OP_ON_LINE")
      manter = false;
    else if (!opcoesIntegracaoTo.Alertas && IoTBatchSender.NormalizeType(oMsg.Tipo) == "ALERTAS")
      manter = false;
    else if (!opcoesIntegracaoTo.TempoReal && IoTBatchSender.NormalizeType(oMsg.Tipo) == "TEMPO_REAL")
      manter = false;
    else if (!opcoesIntegracaoTo.OperacoesSintetizadas && IoTBatchSender.NormalizeType(oMsg.Tipo) == "OP_SINTETIZADA")
      manter = false;
    return !manter;
  }

  /// <summary>
  /// tabelaAtualizada is set even when the table does not exist, so a table created later is not
  /// updated by this instance.
  /// </summary>
  private void AtualizaTabela()
  {
    try
    {
      if (this.tabelaAtualizada || string.IsNullOrEmpty(this.dadosLicenca.StringConexao))
        return;
      using (FilaMsgIoTNegocio filaMsgIoTnegocio = new FilaMsgIoTNegocio())
      {
        filaMsgIoTnegocio.StringConexao = this.dadosLicenca.StringConexao;
        if (filaMsgIoTnegocio.TabelaExiste())
          filaMsgIoTnegocio.ExecutaUpdateTabela();
        this.tabelaAtualizada = true;
      }
    }
    catch (Exception ex)
    {
      LoggerLMP.GeraLog(CategoriaLogAplicacao.ExceptionLogger, ex, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
    }
  }

  /// <summary>
  /// Lists the devices the data layer marks as pending. Localiza by SEQUENCIAL loads each one into
  /// Entidade, which is registered under this license and AssinaturaId. Only a non-null
  /// registration stores the new DeviceId and PrimaryKey, marks the device Cadastrado and saves it.
  /// An exception stops the remaining devices for this refresh.
  /// </summary>
  private void CadastraDispositivos(IntegrationDevice dadosIotGrupo)
  {
    try
    {
      string stringConexao = this.dadosLicenca.StringConexao;
      if (string.IsNullOrEmpty(stringConexao))
        return;
      List<DispositivoIoT> dispositivoIotList = new List<DispositivoIoT>();
      using (DispositivoIoTNegocio dispositivoIoTnegocio = new DispositivoIoTNegocio())
      {
        dispositivoIoTnegocio.StringConexao = stringConexao;
        if (!dispositivoIoTnegocio.TabelaExiste())
          return;
        dispositivoIotList.AddRange((IEnumerable<DispositivoIoT>) dispositivoIoTnegocio.SelecionaDispositivosACriar());
        foreach (DispositivoIoT dispositivoIot in dispositivoIotList)
        {
          if (((Cadastro) dispositivoIoTnegocio).Localiza("SEQUENCIAL", dispositivoIot.Sequencial.ToString(), false))
          {
            DeviceRegistryData deviceRegistryData = DeviceLicenseService.RegisterDevice(dispositivoIoTnegocio.Entidade, this.dadosLicenca.Id, dadosIotGrupo.AssinaturaId);
            if (deviceRegistryData != null)
            {
              dispositivoIoTnegocio.Entidade.DeviceId = deviceRegistryData.DeviceId;
              dispositivoIoTnegocio.Entidade.Chave = deviceRegistryData.PrimaryKey;
              dispositivoIoTnegocio.Entidade.SituacaoCadastro = EnumSituacaoCadastroDispositivo.Cadastrado;
              ((Cadastro) dispositivoIoTnegocio).Salva();
            }
          }
        }
      }
    }
    catch (Exception ex)
    {
      LoggerLMP.GeraLog(CategoriaLogAplicacao.ExceptionLogger, ex, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
    }
  }

  /// <summary>
  /// Decides what happens to one sent message's table row. A failure whose inner exception type
  /// name contains HttpRequestException records the device in the shared inactive dictionary,
  /// keeping its first timestamp, and deletes the row. Any other failure deletes the row once the
  /// last try is a day or more after it was added, e.g. added at 09:00 and last tried at 09:30 the
  /// next day gives 1.02 days. Otherwise the row is rewritten for a retry. Success deletes the row.
  /// </summary>
  private void TrataRetornoEnvio(
    bool isSucesso,
    FilaMsgIoT filaMsgIot,
    Exception exception,
    string connectionString)
  {
    if (!isSucesso)
    {
      if (exception != null && exception.InnerException != null && exception.InnerException.GetType().FullName.Contains("HttpRequestException"))
      {
        if (!this.dictMsgsDevicesInactive.ContainsKey(filaMsgIot.Msg.DeviceId))
          this.dictMsgsDevicesInactive.Add(filaMsgIot.Msg.DeviceId, DateTime.Now.ToString());
        string strMsg = "[ExecutaProcessaFilaEnvioIot] Msg será reenviada:" + filaMsgIot.Msg.DeviceId + " Erro:";
        LoggerLMP.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, strMsg, CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
        this.ExcluiMsg(filaMsgIot, connectionString);
      }
      else if (filaMsgIot.DataUltimaTentativa.Subtract(filaMsgIot.DataAdd).TotalDays >= 1.0)
      {
        string strMsg = string.Format("[ExecutaProcessaFilaEnvioIot] Msg será reenviada por mais de {1} dias:{0}", filaMsgIot.Msg.DeviceId, 1);
        LoggerLMP.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, strMsg, CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
        this.ExcluiMsg(filaMsgIot, connectionString);
      }
      else
      {
        this.RegravaMsgNaoEnviada(filaMsgIot, connectionString);
        string strMsg = string.Format("[ExecutaProcessaFilaEnvioIot] Msg será reenviada:{0} Tentativa:{1}", filaMsgIot.Msg.DeviceId, filaMsgIot.QtdeTentativasEnvio);
        LoggerLMP.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, strMsg, CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
      }
    }
    else
    {
      this.ExcluiMsg(filaMsgIot, connectionString);
      string strMsg = string.Format("DeviceId:{0} Msg Enviada Sucesso:{1}", filaMsgIot.Msg.DeviceId, isSucesso);
      LoggerLMP.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, strMsg, CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
    }
    // With debug logging on and more than ten minutes since the last such entry, logs the
    // in-memory queue length and restarts the timer.
    if (this.cronometroLog.Elapsed.TotalMinutes <= 10.0 || !LMPIni.GeraLogDebug)
      return;
    this.cronometroLog.Restart();
    string strMsgFila = string.Format("Log Y:{0}", this.filaEnvio.Count);
    LoggerLMP.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, strMsgFila, CategoriaLogAplicacao.ComunicacaoLicencaEspecifica);
  }

  /// <summary>
  /// Deletes the row by Codigo, then saves the same message as a new record with
  /// DataUltimaTentativa set to now. That timestamp is what the 5-minute wait in RetiraMsgsDaFila
  /// and the one-day check in TrataRetornoEnvio compare against. If Salva fails, the row stays
  /// deleted and the failure is only logged.
  /// </summary>
  private void RegravaMsgNaoEnviada(FilaMsgIoT filaMsgIot, string connectionString)
  {
    try
    {
      if (string.IsNullOrEmpty(connectionString))
        return;
      using (FilaMsgIoTNegocio filaMsgIoTnegocio = new FilaMsgIoTNegocio())
      {
        filaMsgIoTnegocio.StringConexao = connectionString;
        filaMsgIoTnegocio.ExcluiRegistro(Convert.ToInt64(filaMsgIot.Codigo));
        filaMsgIoTnegocio.Entidade = filaMsgIot;
        filaMsgIot.DataUltimaTentativa = DateTime.Now;
        filaMsgIoTnegocio.NovoRegistro = true;
        if (filaMsgIoTnegocio.Salva())
          return;
        Exception ex = new Exception("[MantainerIoTPing => SalvaMsgNaoEnviaIoTTable] error:" + filaMsgIoTnegocio.MensagemErroCadastro);
        LoggerLMP.GeraLog(CategoriaLogAplicacao.ExceptionLogger, ex, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
      }
    }
    catch (Exception ex)
    {
      LoggerLMP.GeraLog(CategoriaLogAplicacao.ExceptionLogger, ex, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
    }
  }

  /// <summary>
  /// Deletes by Codigo. An empty connection string makes it return without doing anything, and
  /// exceptions are logged, so callers never see a failure.
  /// </summary>
  private void ExcluiMsg(FilaMsgIoT filaMsgIot, string connectionString)
  {
    try
    {
      if (string.IsNullOrEmpty(connectionString))
        return;
      using (FilaMsgIoTNegocio filaMsgIoTnegocio = new FilaMsgIoTNegocio())
      {
        filaMsgIoTnegocio.StringConexao = connectionString;
        filaMsgIoTnegocio.ExcluiRegistro(Convert.ToInt64(filaMsgIot.Codigo));
      }
    }
    catch (Exception ex)
    {
      LoggerLMP.GeraLog(CategoriaLogAplicacao.ExceptionLogger, ex, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
    }
  }

  /// <summary>
  /// Upper-cases and trims, and maps null to an empty string so the comparisons against type
  /// constants never throw.
  /// </summary>
  internal static string NormalizeType(string valor) => valor == null ? string.Empty : valor.ToUpper().Trim();
}
