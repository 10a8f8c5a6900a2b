using LMPService.Controllers;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using PRIRALIX.Componentes.Firewall;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Backup;
using static talnevan.lmp.comuns.Constantes;
using talnevan.lmp.comuns.Erros;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using cloud.zalvivik.LMP.Shared.API;
using cloud.zalvivik.LMP.Shared.TO;
using cloud.zalvivik.comuns.portable.Enums;
using cloud.zalvivik.comuns.portable.EventArgsShared;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using priralix.iot.cloud.prix.core.API;
using priralix.iot.cloud.prix.core.Constantes;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.IoT;

public sealed partial class LmpService : ServiceBase
{
  /// <summary>
  /// Backup schedule cache keyed by backup config id (ContainerConfigBackup.Id, which is also
  /// ContainerEnvioBackup.Id). The value records when that config's backup last ran, so it is not
  /// run twice on one day. A successful upload removes the entry, and any exception in the upload
  /// loop clears the whole cache.
  /// </summary>
  private static ConcurrentDictionary<int, ControleBackup> _dicAgendamento = new ConcurrentDictionary<int, ControleBackup>();
  #region "Variaveis"

  /// <summary>
  /// MAC address of this machine, sent with every V2 cloud license request in GetFromCloud.
  /// </summary>
  private string _macAddress;
  /// <summary>
  /// Machine name stamped into each license container as ServidorReferencia. A cached container
  /// carrying another name is thrown away, so stored licenses are only reused on the machine that
  /// fetched them.
  /// </summary>
  private string _machine;

  /// <summary>
  /// Only RemoveLicencasAusentes sets this, and nothing sets it back to false, so the "no license"
  /// message is written at most once for each service instance.
  /// </summary>
  private bool _avisouSemLicenca; //Informa se já registrou o log indicando que estão faltando licenças

  //Lista que mantém as licenças da empresa conforme o arquivo ini e os dongles.
  private List<InfoHK> _ListaInfoHK;

  //contem as informações das licenças sendo utilizadas
  private List<InfoLicenca> _infolicencas;

  /// <summary>
  /// TCP server that feeds Handle_TCPServer_To_PTOL and Handle_DesconexaoCliente and sends every
  /// reply. It is null until InitializeService builds it, which is why StopServices checks for
  /// null.
  /// </summary>
  private TCPServerAlnolor _dt;
  /// <summary>
  /// True once InitializeService has finished. The license loop does no work while it is false, and
  /// StopServices or a failed start sets it back to false.
  /// </summary>
  private Boolean _iniciou;
  /// <summary>
  /// One protocol object per client connection, keyed "address.handle". FornecePTOLCliente adds
  /// entries on the first data from a client, and Handle_DesconexaoCliente removes and disposes
  /// them.
  /// </summary>
  private ConcurrentDictionary<string, PTOL> _dicProtocoloConnection;
  /// <summary>
  /// Maps an InfoLicenca to the number of checks in a row in which RemoveLicencasAusentes did not
  /// find it among the current licenses.
  /// </summary>
  private Hashtable _licensasPendentes = new Hashtable();

  //thread que irá ler as chaves do harkey
  private Thread _tLeHK;
  /// <summary>
  /// Loop flag of the license thread. It is passed by ref to MetodosShared.Wait so a stop request
  /// can end the wait early, and GetFromCloud also reads it to give up midway.
  /// </summary>
  private Boolean _threadRodando;

  //indica se deve verificar a liberacao de ociosos
  private Boolean _verificaOcioso;

  //tempo que o acesso libera caso ocioso
  private int _tempoDeAcessoOciso = 60;

  /// <summary>
  /// Worker threads started in InitializeService. They are background threads and end their loops
  /// when _threadsBackupRodando becomes false.
  /// </summary>
  private System.Threading.Thread _backupCriaContainer;
  private System.Threading.Thread _backupUpload;
  private System.Threading.Thread _resetAmbiente;
  private System.Threading.Thread _backupSaveMetaData;

  //indica se as threads de backup e reset devem continuar executando
  private Boolean _threadsBackupRodando;

  /// <summary>
  /// Written only by CreateContainerSchedule: set to false when a config has no backup recorded for
  /// today, and to true when one has.
  /// </summary>
  private bool _realizouBackupHoje;

  //indica que as licenças devem ser consultadas novamente, sem aguardar o intervalo
  private bool _resetProxy;

  private System.ComponentModel.IContainer components;

  /// <summary>
  /// Data da última consulta de licenças.
  /// </summary>
  private DateTime _dataUltimaLeituraLicencas = DateTime.MinValue;

  /// <summary>
  /// Licenses waiting for a backup file to be made. CreateContainerSchedule and
  /// Handle_PedidoBackupManual fill it, and ProcessBackupsToSend empties it.
  /// </summary>
  private ConcurrentQueue<DadoLicencaLMP> _dadosLicencaParaBackup = new ConcurrentQueue<DadoLicencaLMP>();
  /// <summary>
  /// Backup containers waiting for upload. ThreadSendContainerBackup puts a container back here
  /// after a failed or too-recent attempt, until it is six hours old.
  /// </summary>
  private ConcurrentQueue<ContainerEnvioBackup> _containersParaFazerUploadBackup = new ConcurrentQueue<ContainerEnvioBackup>();
  /// <summary>
  /// Uploaded containers that stay queued until MetodosBackup.ConsultaBackupSalvo reports the
  /// backup as saved in the cloud.
  /// </summary>
  private ConcurrentQueue<ContainerEnvioBackup> _containersParaSalvarMetaDeBackup = new ConcurrentQueue<ContainerEnvioBackup>();
  /// <summary>
  /// Reset requests from the update controller, removed by the ProcessBackupsPendentes thread. Each
  /// one is queued at most once per cloud id.
  /// </summary>
  private ConcurrentQueue<DadoLicencaLMP> _licencasComResetSolicitado = new ConcurrentQueue<DadoLicencaLMP>();
  /// <summary>
  /// Last cloud connection state per license Id, written by GetFromCloud and reported to clients by
  /// RetornaLicencasHK.
  /// </summary>
  private ConcurrentDictionary<string, EnumEstadoConexaoCloud> _infoLicencasEstadoConexao = new ConcurrentDictionary<string, EnumEstadoConexaoCloud>();
  #endregion

  #region "inicialização e encerramento"
  /// <summary>
  /// Construtor da classe
  /// </summary>
  public LmpService()
  {
    // Sets ServiceName and pause support before any field below is used.
    InitializeComponent();
    _dicProtocoloConnection = new ConcurrentDictionary<string, PTOL>();
    _ListaInfoHK = new List<InfoHK>();
    _infolicencas = new List<InfoLicenca>();
  }

  /// <summary>
  /// Starta o serviço
  /// </summary>
  /// <param name="args"></param>
  protected override void OnStart(string[] args)
  {
    // Passing true lets the license thread run as a background thread and is also handed to
    // ConectorFenleLor.Inicializa.
    InitializeService(true);
  }
  /// <summary>
  /// Encerra o serviço
  /// </summary>
  protected override void OnStop()
  {
    // True also shuts down the update controller, unlike the stop made for a self-update, which
    // keeps it running.
    StopServices(true);
  }

  /// <summary>
  /// Metodo qu inicia o serviço
  /// </summary>
  /// <returns></returns>
  public bool InitializeService(bool canRunWithoutHardkey)
  {
    _iniciou = false;
    ConfiguracaoLMP configINI;
    INI ini;
    int porta;
    bool iniciouVerificacaoLicencas = false;
    bool iniciouServidorTCP = false;
    bool iniciouCloud = false;
    try
    {
      // The body always ends by setting _iniciou, and any exception leaves for the outer catch, so
      // the body runs at most once per call. The iniciou* flags keep each part from being started
      // twice.
      while (!_iniciou)
      {
        _macAddress = HelperLMP.GetMacAddress();
        _machine = Environment.MachineName;
        configINI = new ConfiguracaoLMP();
        configINI.Le();
        // The API base addresses depend on the configured IoT environment and have to be set
        // before any thread below calls the cloud.
        LMPApiCall.PortalAdministrativo = Canais.CanalAdministrativo(configINI.AmbienteIoT);
        LMPApiCall.PortalFenleLor = Canais.CanalFenleLor(configINI.AmbienteIoT);
        LMPApiCall.PortalFenleLorFunctions = CanaisAPI.PortalFunctionsBackup(configINI.AmbienteIoT);
        ApiCallAdministrativo.PortalAdministrativo = LMPApiCall.PortalAdministrativo;
        // Set before the threads start, because each backup loop tests this flag first; if it were
        // false they would exit at once.
        _threadsBackupRodando = true;
        if (_threadsBackupRodando)
        {
          _backupCriaContainer = new Thread(new ThreadStart(ThreadBackupCriaContainer));
          _backupCriaContainer.Name = "ThreadBackupCriaContainer";
          _backupCriaContainer.IsBackground = true;
          _backupCriaContainer.Start();

          _backupUpload = new Thread(new ThreadStart(ThreadSendContainerBackup));
          _backupUpload.Name = "ThreadSendContainerBackup";
          _backupUpload.IsBackground = true;
          _backupUpload.Start();

          _backupSaveMetaData = new Thread(new ThreadStart(ThreadSaveBackupMetadata));
          _backupSaveMetaData.Name = "ThreadSaveBackupMetadata";
          _backupSaveMetaData.IsBackground = true;
          _backupSaveMetaData.Start();

          _resetAmbiente = new Thread(new ThreadStart(ProcessaBackupsPendentes));
          _resetAmbiente.Name = "ProcessaBackupsPendentes";
          _resetAmbiente.IsBackground = true;
          _resetAmbiente.Start();

          if (!iniciouVerificacaoLicencas)
          {
            _threadRodando = true;
            _tLeHK = new Thread(new ThreadStart(VerificaLicenças));
            _tLeHK.Name = "VerificaLicencas";
            // When canRunWithoutHardkey is false this is a foreground thread and keeps the process
            // alive until _threadRodando is cleared.
            _tLeHK.IsBackground = canRunWithoutHardkey;
            _tLeHK.Start();
            iniciouVerificacaoLicencas = true;
          }

          string mensagem;
          if (!iniciouServidorTCP)
          {
            _dt = TCPServerAlnolorBuilder.BuildTCPServer(5000, true, true);
            // Removing before adding leaves exactly one subscription even if this block runs
            // again.
            _dt.OnChegadaDadosTCP -= new DadosProtocoloEventHandler(Handle_TCPServer_To_PTOL);
            _dt.OnChegadaDadosTCP += new DadosProtocoloEventHandler(Handle_TCPServer_To_PTOL);
            _dt.OnDesconexaoClient -= new DadosConexaoEventHandler(Handle_DesconexaoCliente);
            _dt.OnDesconexaoClient += new DadosConexaoEventHandler(Handle_DesconexaoCliente);

            string diretorio = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            ini = new INI(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComum(), "LMP.ini"));
            // LMP.ini lives in the shared data folder. The port defaults to 6000, and
            // VerificaOcioso is read as an int and then turned into a bool (any non-zero value
            // means true).
            porta = int.Parse(ini.LeINI("LMP", "Porta", "6000"));
            _verificaOcioso = Convert.ToBoolean(int.Parse(ini.LeINI("LMP", "VerificaOcioso", "0")));
            // TempoOcioso is in minutes, and any value below 45 becomes 60. For example the
            // default 10 becomes 60, while 50 is kept as 50.
            _tempoDeAcessoOciso = int.Parse(ini.LeINI("LMP", "TempoOcioso", "10"));
            if (_tempoDeAcessoOciso < 45)
            {
              _tempoDeAcessoOciso = 60;
            }

            // Opens the configured port and the service executable in the firewall before the
            // server starts listening.
            FirewallSetup.AdicionaPortaFirewall("LMPService", porta, Metodos.TipoPortaComunicacaoEnum.TCP);
            FirewallSetup.AdicionaProgramaFirewall("LMPService", string.Format("{0}{1}LMPService.exe", diretorio, Path.DirectorySeparatorChar));
            try
            {
              // If the configured port cannot be used, the failure is logged and the server is
              // started with the overload that takes no port.
              _dt.Inicializa(porta);
            }
            catch (Exception err)
            {
              LogHK.Objeto.GravaLog(string.Format("Falha ao iniciar o servidor na porta {0}: {1}", porta, err.Message), EventLogEntryType.Error);
              _dt.Inicializa();
            }
            iniciouServidorTCP = true;
          }

          // Only cloud licensing starts the connector and subscribes to the update controller's
          // update, backup, log and reset events.
          if (!iniciouCloud && configINI.LicencaCloud)
          {
            ConectorFenleLor.Objeto.DadosLicencaLMP = configINI.DadosLicencaLMP;
            ConectorFenleLor.Objeto.ResponsavelPorEnviarMensagensIoT = true;
            ConectorFenleLor.Objeto.Inicializa(canRunWithoutHardkey);
            UpdateServiceController.Instancia.Inicializa(EnumTipoServicoUpdt.LMP, LMPApiCall.PortalAdministrativo);
            UpdateServiceController.Instancia.OnInicioUpdate -= new EventHandler(Handle_InicioUpdate);
            UpdateServiceController.Instancia.OnInicioUpdate += new EventHandler(Handle_InicioUpdate);
            UpdateServiceController.Instancia.OnPedidoBackupManual -= new EventHandler(Handle_PedidoBackupManual);
            UpdateServiceController.Instancia.OnPedidoBackupManual += new EventHandler(Handle_PedidoBackupManual);
            UpdateServiceController.Instancia.OnGeraLog -= new EventHandler<ErroEventArgs>(Handle_GeraLog);
            UpdateServiceController.Instancia.OnGeraLog += new EventHandler<ErroEventArgs>(Handle_GeraLog);
            UpdateServiceController.Instancia.OnExecutarResetAmbiente -= new EventHandler(Handle_ExecutarResetAmbiente);
            UpdateServiceController.Instancia.OnExecutarResetAmbiente += new EventHandler(Handle_ExecutarResetAmbiente);
            iniciouCloud = true;
          }

          mensagem = "Serviço LMP iniciado com sucesso";
          LogHK.Objeto.GravaLog(mensagem, EventLogEntryType.Information);
          GeraLogLocal(CategoriaLogAplicacao.Information, mensagem, nameof(InitializeService), GetType().Name, null);
          _iniciou = true;
        }
      }
    }
    catch (Exception err)
    {
      // Any failure stops whatever had already started, including the update controller, and the
      // method returns false.
      _iniciou = false;
      LogHK.Objeto.GravaLog("Falha ao iniciar o serviço LMP: " + err.Message, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, "Falha ao iniciar o serviço LMP: " + err.Message, nameof(InitializeService), GetType().Name, err);
      StopServices(true);
    }

    return _iniciou; // inicializou com sucesso ! "true", "false" em caso de erro.
  }

  /// <summary>
  /// Adiciona as licenças com pedido de backup manual na fila de backups
  /// </summary>
  private void Handle_PedidoBackupManual(object sender, EventArgs e)
  {
    // Each license in the manual backup request is queued once: LicenseRequestContext compares
    // full Ids, so asking twice before ProcessBackupsToSend takes the first request adds nothing.
    foreach (DadoLicencaLMP licenca in UpdateServiceController.Instancia.LicencasComPedidoBackupManualSolicitado)
    {
      LicenseRequestContext contexto = new LicenseRequestContext();
      contexto.Licence = licenca;
      lock (_dadosLicencaParaBackup)
      {
        if (!_dadosLicencaParaBackup.Any(contexto.IsSameLicence))
        {
          _dadosLicencaParaBackup.Enqueue(contexto.Licence);
        }
      }
    }
  }

  /// <summary>
  /// Adiciona as licenças com pedido de reset de ambiente na fila de resets
  /// </summary>
  private void Handle_ExecutarResetAmbiente(object sender, EventArgs e)
  {
    // Duplicates are detected by the cloud id taken from characters 4 to 11 of the Id, not by the
    // full Id as in the backup handler.
    foreach (DadoLicencaLMP licenca in UpdateServiceController.Instancia.LicencasParaRealizarReset)
    {
      ResetContext contexto = new ResetContext();
      contexto.Owner = this;
      contexto.Licence = licenca;
      if (!_licencasComResetSolicitado.Any(contexto.IsSameLicence))
      {
        _licencasComResetSolicitado.Enqueue(contexto.Licence);
      }
    }
  }

  private void Handle_GeraLog(object sender, ErroEventArgs e)
  {
    // Logged in the Information category even when the event carries an exception.
    GeraLogLocal(CategoriaLogAplicacao.Information, e.ErroStr, nameof(Handle_GeraLog), nameof(UpdateServiceController), e.Erro);
  }

  /// <summary>
  /// Encerra o serviço e executa o programa de atualização
  /// </summary>
  private void Handle_InicioUpdate(object sender, EventArgs e)
  {
    try
    {
      // Unsubscribing first keeps a second update signal from re-entering this handler while
      // shutdown runs.
      UpdateServiceController.Instancia.OnInicioUpdate -= new EventHandler(Handle_InicioUpdate);
      UpdateServiceController.Instancia.OnGeraLog -= new EventHandler<ErroEventArgs>(Handle_GeraLog);
      try
      {
        // false keeps the update controller alive so that it can still be shut down further on.
        StopServices(false);
        EncerraProcessosDependentes();
      }
      catch (Exception err)
      {
        GeraLogLocal(CategoriaLogAplicacao.Error, "Falha ao encerrar o serviço para atualização", nameof(Handle_InicioUpdate), GetType().Name, err);
      }
      try
      {
        // Starts the updater from the shared data area's Update folder with "/update" and a hidden
        // window; failures are only logged.
        Metodos.ExecutaPrograma(Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "Update", "LMPUpdate.exe"), "/update", false, true, false, ProcessWindowStyle.Hidden, string.Empty);
      }
      catch (Exception err)
      {
        GeraLogLocal(CategoriaLogAplicacao.Information, err.Message, nameof(Handle_InicioUpdate), GetType().Name, err);
      }
      try
      {
        GeraLogLocal(CategoriaLogAplicacao.Information, "Encerrando o controlador de atualização", nameof(Handle_InicioUpdate), GetType().Name, null);
        UpdateServiceController.Instancia.Encerra();
      }
      catch
      {
      }
    }
    finally
    {
      // Runs whether or not the steps above failed, so the process always ends with exit code 0
      // after an update signal.
      Environment.Exit(0);
    }
  }

  /// <summary>
  /// Encerra os processos que impedem a atualização
  /// </summary>
  private void EncerraProcessosDependentes()
  {
    // The predicate is stored in a static field on first use and matches processes named
    // LmpService32 or LMPStatus. Each match is killed and awaited, and a failure is logged without
    // stopping the loop.
    foreach (Process processo in Process.GetProcesses().Where(ProcessMatchCache.MatchPredicate ?? (ProcessMatchCache.MatchPredicate = ProcessMatchCache.Instance.IsTargetProcess)))
    {
      try
      {
        processo.Kill();
        processo.WaitForExit();
        LogHK.Objeto.GravaLog("Processo " + processo.ProcessName + " encerrado", EventLogEntryType.Information);
      }
      catch (Exception err)
      {
        LogHK.Objeto.GravaLog("Falha ao encerrar o processo " + processo.ProcessName + ": " + err.Message, EventLogEntryType.Error);
      }
    }
  }

  /// <summary>
  /// Remove o protocolo do cliente desconectado
  /// </summary>
  private void Handle_DesconexaoCliente(object o, DadosConexaoEventArgs e)
  {
    try
    {
      string end = e.EnderecoRemetente;
      string chave;
      int idHandlerIP = e.HandleRemetente;
      if (INIReader.GetInstancia().PermitirHostname())
      {
        // In hostname mode the key uses the reverse-DNS name, the same as in
        // Handle_TCPServer_To_PTOL; otherwise the PTOL created for this client would not be found.
        end = ObtemHostDeEndereco(e.EnderecoRemetente);
      }
      chave = $"{end}.{idHandlerIP}";
      if (_dicProtocoloConnection.ContainsKey(chave))
      {
        PTOL os;
        _dicProtocoloConnection.TryRemove(chave, out os);
        // The PTOL is disposed only after it has been taken out of the dictionary, so later data
        // from the same key builds a new one.
        os.Dispose();
      }
    }
    catch (Exception err)
    {
      LogHK.Objeto.GravaLog("Falha ao remover o cliente desconectado " + err.Message, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, "Falha ao remover o cliente desconectado " + err.Message, nameof(Handle_DesconexaoCliente), GetType().Name, err);
    }
  }

  /// <summary>
  /// Encerra o serviço do LMP
  /// </summary>
  /// <param name="encerraAtualizacao"></param>
  /// <returns></returns>
  public bool StopServices(Boolean encerraAtualizacao)
  {
    // Order matters: the backup flag is cleared first so the four backup threads leave at their
    // next check. Then the server stops raising data events and stops, the license loop flag is
    // cleared, and the cloud connector is closed. If a step throws, the later steps are skipped
    // and false is returned.
    bool encerrou;
    try
    {
      _threadsBackupRodando = false;
      if (_dt != null)
      {
        _dt.OnChegadaDadosTCP -= new DadosProtocoloEventHandler(Handle_TCPServer_To_PTOL);
        _dt.Para();
      }
      _threadRodando = false;

      ConectorFenleLor.Objeto.ResponsavelPorEnviarMensagensIoT = false;
      ConectorFenleLor.Objeto.Encerra();

      _iniciou = false;
      encerrou = true;
      LogHK.Objeto.GravaLog("Serviço LMP encerrado", EventLogEntryType.Information);
      GeraLogLocal(CategoriaLogAplicacao.Information, "Serviço LMP encerrado", nameof(StopServices), GetType().Name, null);
      if (encerraAtualizacao)
      {
        UpdateServiceController.Instancia.Encerra();
      }
    }
    catch (Exception err)
    {
      encerrou = false;
      GeraLogLocal(CategoriaLogAplicacao.Error, "Falha ao encerrar o serviço LMP", nameof(StopServices), GetType().Name, err);
    }
    return encerrou;
  }

  /// <summary>
  /// One hour: 60 × 60 × 1000 = 3,600,000 ms between routine license reads.
  /// </summary>
  public double CloudSyncIntervalMs()
  {
    return 3_600_000;
  }

  /// <summary>
  /// Set by opcode 33 in RespondeResetProxy. The license loop reads it to query right away and
  /// clears it before querying.
  /// </summary>
  public bool IsProxyReset()
  {
    return _resetProxy;
  }

  private void DefineResetProxy(bool valor)
  {
    _resetProxy = valor;
  }
  #endregion

  #region "Verifica Licenças"
  /// <summary>
  /// Metodo que  fica verificando se alguma licenca mudou.
  /// </summary>
  private void VerificaLicenças()
  {
    // Runs once before the loop, so cached licenses and device tables are loaded before the first
    // cloud or hard key read.
    VerificaLicencasEstendidasNoBanco();
    while (_threadRodando)
    {
      try
      {
        if (_iniciou)
        {
          ConfiguracaoLMP configINI;
          // _dataUltimaLeituraLicencas starts at DateTime.MinValue, so the first pass always
          // reads. For example, 61 minutes after the last read gives 3,660,000 ms, which is more
          // than 3,600,000, so a new read is due.
          TimeSpan tsHora = DateTime.Now.Subtract(_dataUltimaLeituraLicencas);
          if (tsHora.TotalMilliseconds > CloudSyncIntervalMs() || IsProxyReset())
          {
            // Cleared before querying, so a reset request that arrives during this query starts
            // another pass; it also means GetFromCloud normally sends false for the reset
            // argument.
            DefineResetProxy(false);

            configINI = new ConfiguracaoLMP();
            configINI.Le();
            // The configuration is read again on every pass, so a change of IoT environment is
            // applied without restarting.
            LMPApiCall.PortalFenleLor = Canais.CanalFenleLor(configINI.AmbienteIoT);

            if (configINI.LicencaCloud)
            {
              // The connector's license data and the removal of missing licenses are updated only
              // when at least one license came back from the cloud.
              if (GetFromCloud(configINI))
              {
                ConectorFenleLor.Objeto.DadosLicencaLMP = configINI.DadosLicencaLMP;
                AtualizaLicencaParaNuvem();
              }
              // The time is recorded even after a failed cloud read, so the next try waits another
              // hour unless a proxy reset is requested.
              _dataUltimaLeituraLicencas = DateTime.Now;
            }
            else
            {
              // In hard key mode every license on every key is merged into _infolicencas, and then
              // licenses missing from all keys are aged out.
              _ListaInfoHK = ObtemHardKeyLocal();
              foreach (var hardkeys in _ListaInfoHK)
              {
                AtualizaInfoLicencas(hardkeys.Licencas);
              }
              AtualizaLicenca();

              // With no hard key found the time is not recorded, so the read is repeated on every
              // pass, about once a second.
              if (_ListaInfoHK.Count > 0) _dataUltimaLeituraLicencas = DateTime.Now;
            }
          }

          // Runs on every pass of about a second, whether or not licenses were read.
          LimpaConexoesOciosas();

          MetodosShared.Wait(1000, ref _threadRodando);
        }
        else MetodosShared.Wait(10000, ref _threadRodando);
      }
      catch (Exception err)
      {
        string sMsgErro = $"Falha ao ler licenças = {err.Message}";
        LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
        GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(VerificaLicenças), GetType().Name, err);

        // Pause after an error so that a failure that keeps happening does not spin the thread.
        Thread.Sleep(1000);
      }
    }
  }

  /// <summary>
  /// Obtem as licenças atuais de cada ID
  /// </summary>
  private void VerificaLicencasEstendidasNoBanco()
  {
    ConfiguracaoLMP config = new ConfiguracaoLMP();
    config.Le();

    if (config.LicencaCloud)
    {
      foreach (var d in config.DadosLicencaLMP)
      {
        // A stored container is reused only if it names this machine and its Vigencia (compared in
        // UTC) has not passed. Otherwise null is passed on, which adds no licenses.
        ContainerLicencasLMP licDescompactadas = MetodosShared.UnzipObjFromBase64<ContainerLicencasLMP>(d.LicencasAtuais);
        if (licDescompactadas.ServidorReferencia != _machine || DateTime.UtcNow > licDescompactadas.Vigencia)
        {
          licDescompactadas = null;
        }
        AtualizarLicencasLocal(licDescompactadas);
        // Runs the device table update on this license's database, but only if that table exists
        // there.
        VerificarLicencasEstendidasDaBalancaEsteBanco(d.StringConexao);
      }
    }
  }

  private void VerificarLicencasEstendidasDaBalancaEsteBanco(string strConexao)
  {
    using (DispositivoIoTNegocio negocio = new DispositivoIoTNegocio())
    {
      negocio.StringConexao = strConexao;
      if (negocio.TabelaExiste())
      {
        negocio.ExecutaUpdateTabela();
      }
    }
  }

  /// <summary>
  /// Obtem as novas licenças e verifica se há licenças extendidas na cloud.
  /// </summary>
  /// <param name="config"></param>
  private bool GetFromCloud(ConfiguracaoLMP config)
  {
    bool encontradoNaCloud = false;
    try
    {
      // Every entry loses its Utilizada flag first. Licenses returned below set it again through
      // AtualizaInfoLicencas, and AtualizaLicencaParaNuvem then counts only flagged entries as
      // current.
      LimpaFlagLicencaUsada();
      foreach (var d in config.DadosLicencaLMP)
      {
        AtualizaEstadoConexao(d.Id, EnumEstadoConexaoCloud.EstabelecendoConexaoCloud);
        // A stop request ends the scan early and returns true, so the caller still runs its
        // after-success steps.
        if (!_threadRodando) return true;
        bool achouLicenca = false;
        ContainerLicencasLMP licDescompactadas = null;

        //Utiliza o Rest para pegar a licença
        ProxySettingsTO proxySettings = HelperLMP.MontaProxySettingsLMP();
        // Tries the V2 endpoint first. achouLicenca is true only when V2 succeeds; otherwise the
        // older endpoint is called with the same id and key.
        ResultCallApi rest = LMPApiCall.ExecutaApiGetLMPDataV2(d.Id, d.Chave, IsProxyReset(), _machine, _macAddress, proxySettings, false, null, false);
        if (!rest.IsSuccessStatusCode && LMPIni.GeraLogDebug) GeraLogLocal(CategoriaLogAplicacao.Error, string.Format("Rest.IsSucessStatusCode({0})", rest.StatusCode), nameof(GetFromCloud), GetType().Name, null);
        if (rest.IsSuccessStatusCode)
        {
          achouLicenca = true;
        }
        else
        {
          rest = LMPApiCall.ExecutaApiGetLMPData(d.Id, d.Chave, proxySettings, null);
        }

        if (rest.IsSuccessStatusCode && rest.Erro == null)
        {
          licDescompactadas = (ContainerLicencasLMP)rest.RetornoObj;
          // V2 containers bring the integration options and are stamped with this service's
          // version. Containers from the older endpoint get their options from the cloud connector
          // instead.
          if (achouLicenca)
          {
            // fazemos isso visando o fato de que a partir de determinada versão o ambiente v2 está pegando as opções de itens integração
            d.ConfiguracaoIntegracao = licDescompactadas.DadosEstendidos.OpcoesIntegracao;
            licDescompactadas.DadosEstendidos.VersaoLMP = VersaoLMP.VERSAO_LMP;
          }
          else
          {
            d.ConfiguracaoIntegracao = ConectorFenleLor.Objeto.ObtemOpcoesIntegracao(d.Id, d.Chave);
          }
          // The container is stamped with this machine, zipped back to base64 into the
          // configuration and saved, so the cached copy passes the machine check at the next
          // start.
          licDescompactadas.ServidorReferencia = _machine;
          d.LicencasAtuais = MetodosShared.ZipObjToBase64(licDescompactadas);
          config.Salva(false);
          if (achouLicenca)
          {
            config.RegistraDadosEstendidos(d, licDescompactadas, d.LicencasAtuais);
          }
          AtualizaEstadoConexao(d.Id, EnumEstadoConexaoCloud.SucessoConexaoCloud);
          encontradoNaCloud = true;
        }
        else
        {
          // On failure the failure is recorded and the connection state set. Then the stored copy
          // is used under the same machine and validity rule as at startup.
          config.RegistraFalhaConexaoCloud(d);
          LogHK.Objeto.GravaLog("Falha ao consultar as licenças na Cloud" + rest.Erro.ToString(), EventLogEntryType.Error);
          LoggerLMP.Instancia.GeraLogLocal(CategoriaLogAplicacao.License, "Falha ao consultar as licenças na Cloud" + rest.Erro.ToString(), nameof(GetFromCloud), GetType().Name, ObtemIdCloud(d), 0, null);
          AtualizaEstadoConexao(d.Id, EnumEstadoConexaoCloud.FalhaConexaoCloud);
          //carrega as licenças do banco para o local caso não consiga comunicação com a prix-iot.
          licDescompactadas = MetodosShared.UnzipObjFromBase64<ContainerLicencasLMP>(d.LicencasAtuais);
          if (licDescompactadas.ServidorReferencia != _machine || DateTime.UtcNow > licDescompactadas.Vigencia)
          {
            licDescompactadas = null;
          }
        }
        AtualizarLicencasLocal(licDescompactadas);
      }
    }
    catch (Exception err)
    {
      LogHK.Objeto.GravaLog("Falha ao consultar as licenças na Cloud" + err.ToString(), EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, "Falha ao consultar as licenças na Cloud" + err.ToString(), nameof(GetFromCloud), GetType().Name, err);
      // An exception anywhere makes the result false, even if licenses earlier in the list were
      // read successfully.
      encontradoNaCloud = false;
    }
    return encontradoNaCloud;
  }

  private void AtualizaEstadoConexao(string id, EnumEstadoConexaoCloud estado)
  {
    // Adds a state for a new Id or overwrites the current one.
    if (_infoLicencasEstadoConexao.ContainsKey(id))
    {
      _infoLicencasEstadoConexao[id] = estado;
      return;
    }
    _infoLicencasEstadoConexao.TryAdd(id, estado);
  }

  private void LimpaFlagLicencaUsada()
  {
    foreach (InfoLicenca info in _infolicencas)
    {
      info.Utilizada = false;
    }
  }

  /// <summary>
  /// Atualiza lcenças via Prix-Cloud
  /// </summary>
  /// <param name="licencasCloud"></param>
  private void AtualizarLicencasLocal(ContainerLicencasLMP licencasCloud)
  {
    // Turns cloud licenses into the char-array form used by the hard key code. A null container
    // gives an empty list, which changes nothing.
    List<LicencaAlnolor> lstLicencasCloud = new List<LicencaAlnolor>();
    if (licencasCloud != null)
    {
      foreach (LicencaLMP licenca in licencasCloud.Licencas)
      {
        LicencaAlnolor licencaAlnolor = new LicencaAlnolor();
        licencaAlnolor.Software = licenca.Software.ToCharArray();
        licencaAlnolor.Codigo = licenca.Versao.ToCharArray();
        licencaAlnolor.Funcionalidades = licenca.Funcionalidades.ToCharArray();
        licencaAlnolor.NSerie = new NSerie();
        licencaAlnolor.NSerie.Serie = licenca.NumeroSerie.ToCharArray();
        licencaAlnolor.NSerie.Planta = licenca.Planta.ToCharArray();
        // The station count is stored as the character whose code equals the count, not as a
        // digit: 5 stations becomes char 5, not '5'.
        licencaAlnolor.NumLicencas = new char[1] { (char)licenca.Estacoes };
        if (licencasCloud.DadosEstendidos == null)
        {
          licencaAlnolor.IdLicencaCloud = String.Empty;
        }
        else
        {
          // All licenses in one container get the same cloud id from DadosEstendidos, or an empty
          // string when there is none.
          licencaAlnolor.IdLicencaCloud = licencasCloud.DadosEstendidos.Id;
        }
        lstLicencasCloud.Add(licencaAlnolor);
      }
    }

    AtualizaInfoLicencas(lstLicencasCloud);
  }

  /// <summary>
  /// Obtem as licenças locais HardKey conectadas
  /// </summary>
  /// <returns>List of HardKeys</returns>
  private static List<InfoHK> ObtemHardKeyLocal()
  {
    ControleHK hk = new ControleHK();
    // Hard keys are read from scratch on every call; nothing is cached here.
    return hk.InicializaHardKey();
  }

  /// <summary>
  /// Libera os acessos dos terminais que estão ociosos
  /// </summary>
  private void LimpaConexoesOciosas()
  {
    try
    {
      // Works on a copy of the list so the license thread can replace entries while terminals are
      // checked.
      if (_verificaOcioso)
      {
        List<InfoLicenca> infolicencasAux = new List<InfoLicenca>(_infolicencas);
        foreach (InfoLicenca infoAux in infolicencasAux)
        {
          string software = new String(infoAux.LicencaAlnolor.Software);
          foreach (Cliente cliAux in infoAux.Clientes.Values)
          {
            // A client is released once its last access plus the idle minutes is in the past. For
            // example, last access at 10:00 with 60 minutes means it is released on the first pass
            // after 11:00.
            DateTime dtDeLimiteParaOCioso = cliAux.DataUltimoAcesso.AddMinutes(_tempoDeAcessoOciso);
            if (dtDeLimiteParaOCioso < DateTime.Now)
            {
              PedidoAcessoTerminal pedidoAcesso = new PedidoAcessoTerminal();
              pedidoAcesso.Terminal = cliAux.Terminal;
              pedidoAcesso.Software = software;
              // Codigo is left empty, so the request names only the terminal, software and client
              // IP.
              pedidoAcesso.Codigo = String.Empty;
              pedidoAcesso.IpCliente = cliAux.IPDoCliente;
              LicencasHK.Singleton().LiberaAcessoTerminalOcioso(pedidoAcesso, infoAux);
              String logStr = string.Format("Terminal: {0}, Software:{1}, IP: {2} LIBERADO POR FICAR OCIOSO DESDE: {3}", cliAux.Terminal.ToString(), software, cliAux.IPDoCliente, dtDeLimiteParaOCioso.ToString("dd/MM HH:mm:ss"));

              LogHK.Objeto.GravaLog(logStr, EventLogEntryType.Information);
              LoggerLMP.Instancia.GeraLogLocal(CategoriaLogAplicacao.Information, logStr, nameof(LimpaConexoesOciosas), GetType().Name, ObtemIdCloud(infoAux), 0, null);
            }
          }
        }
      }
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao limpar conexões = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(LimpaConexoesOciosas), GetType().Name, err);
    }
  }

  /// <summary>
  /// Atualiza as informações de uso com as licenças lidas
  /// </summary>
  /// <param name="licencas"></param>
  private void AtualizaInfoLicencas(IList<LicencaAlnolor> licencas)
  {
    try
    {
      foreach (LicencaAlnolor licenca in licencas)
      {
        LicenseMatchContext contexto = new LicenseMatchContext();
        contexto.Licence = licenca;
        // Entries are matched with LicencaAlnolor.Equals through LicenseMatchContext. A new entry
        // is stored with IdLicencaCloud emptied; a matched entry takes the incoming license
        // unchanged. Both are flagged Utilizada.
        InfoLicenca info = _infolicencas.FirstOrDefault(contexto.Matches);
        if (info == null)
        {
          InfoLicenca novaInfo = new InfoLicenca();
          novaInfo.LicencaAlnolor = contexto.Licence;
          novaInfo.Utilizada = true;
          novaInfo.LicencaAlnolor.IdLicencaCloud = String.Empty;
          _infolicencas.Add(novaInfo);
        }
        else
        {
          info.LicencaAlnolor = contexto.Licence;
          info.Utilizada = true;
        }
      }
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao atualizar as licenças = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(AtualizaInfoLicencas), GetType().Name, err);
    }
  }

  /// <summary>
  /// Remove as licenças que não estão mais presentes nas HardKeys
  /// </summary>
  private void AtualizaLicenca()
  {
    List<LicencaAlnolor> licencasAtuais = new List<LicencaAlnolor>();
    try
    {
      foreach (InfoHK infoHK in _ListaInfoHK)
      {
        // The current licenses are the union of the licenses on every hard key read in this pass.
        licencasAtuais.AddRange(infoHK.Licencas);
      }
      RemoveLicencasAusentes(licencasAtuais, nameof(AtualizaLicenca));
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao atualizar as licenças em uso = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(AtualizaLicenca), GetType().Name, err);
    }
  }

  /// <summary>
  /// Remove as licenças que não foram mais retornadas pela nuvem
  /// </summary>
  private void AtualizaLicencaParaNuvem()
  {
    List<LicencaAlnolor> licencasAtuais = new List<LicencaAlnolor>();
    try
    {
      foreach (InfoLicenca info in _infolicencas)
      {
        // In cloud mode, only entries flagged again during this read count as current.
        if (info.Utilizada)
        {
          licencasAtuais.Add(info.LicencaAlnolor);
        }
      }
      RemoveLicencasAusentes(licencasAtuais, nameof(AtualizaLicencaParaNuvem));
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao atualizar as licenças em uso = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(AtualizaLicencaParaNuvem), GetType().Name, err);
    }
  }

  /// <summary>
  /// Após três verificações sem a licença, ela é removida da lista de licenças em uso
  /// </summary>
  private void RemoveLicencasAusentes(List<LicencaAlnolor> licencasAtuais, string metodo)
  {
    // The "no license" message is written only once, the first time the current list is empty.
    if (licencasAtuais.Count == 0 && !_avisouSemLicenca)
    {
      string logStr = "Nenhuma licença encontrada";
      LogHK.Objeto.GravaLog(logStr, EventLogEntryType.Information);
      GeraLogLocal(CategoriaLogAplicacao.Information, logStr, metodo, GetType().Name, null);
      _avisouSemLicenca = true;
    }

    // When the counts are equal the contents are not compared: all missing counts are reset and
    // nothing is removed.
    if (_infolicencas.Count == licencasAtuais.Count)
    {
      _licensasPendentes.Clear();
      return;
    }

    // Goes backwards so that removing an entry does not shift entries still to be checked.
    for (int i = _infolicencas.Count - 1; i >= 0; i--)
    {
      InfoLicenca info = _infolicencas[i];
      if (licencasAtuais.Contains(info.LicencaAlnolor))
      {
        continue;
      }
      // A missing entry counts 1, 2 and 3 on its first three misses and is removed on the fourth,
      // when its count of 3 is above 2. Counts are not reset for an entry that shows up again
      // unless the list sizes match.
      if (!_licensasPendentes.ContainsKey(info))
      {
        _licensasPendentes.Add(info, 1);
      }
      else if ((int)_licensasPendentes[info] > 2)
      {
        _licensasPendentes.Remove(info);
        _infolicencas.Remove(info);
      }
      else
      {
        _licensasPendentes[info] = (int)_licensasPendentes[info] + 1;
      }
    }
  }

  /// <summary>
  /// Envia ao cliente as licenças em uso
  /// </summary>
  private void EnviaLicencasHK(byte status, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    int posicao;
    // Writes each license's fields one after another in this order: NumLicencas, Software, Codigo,
    // Funcionalidades, Serie, Planta, in the system default encoding.
    byte[] dados = new byte[4098];
    posicao = 0;
    try
    {
      List<InfoLicenca> infolicencasAux = new List<InfoLicenca>(_infolicencas);
      Encoding codificacao = Encoding.Default;
      foreach (InfoLicenca infoAux in infolicencasAux)
      {
        LicencaAlnolor licenca = infoAux.LicencaAlnolor;
        foreach (char[] campo in new[] { licenca.NumLicencas, licenca.Software, licenca.Codigo, licenca.Funcionalidades, licenca.NSerie.Serie, licenca.NSerie.Planta })
        {
          byte[] bytesCampo = codificacao.GetBytes(campo);
          System.Buffer.BlockCopy(bytesCampo, 0, dados, posicao, bytesCampo.Length);
          posicao += bytesCampo.Length;
        }
      }
      // The trailer always starts at byte 780, however many license bytes came before it. The
      // bytes in between stay zero, and the payload is 783 bytes: the '1','1' marker and the
      // status byte that came from byte 49 of the request.
      posicao = 780;
      dados[posicao++] = (byte)'1';
      dados[posicao++] = (byte)'1';
      dados[posicao++] = status;
      Array.Resize(ref dados, posicao);
      ConstroiPacoteRespostaOpcode("10", dados, end, idHandlerIP, horaRequisicao, string.Empty, string.Empty);
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao enviar as licenças = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(EnviaLicencasHK), GetType().Name, err);
    }
  }

  /// <summary>
  /// Envia ao cliente as licenças em uso, com o id da licença na cloud
  /// </summary>
  private void EnviaLicencasHKComIdCloud(byte status, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    int posicao;
    byte[] dados = new byte[4098];
    posicao = 0;
    try
    {
      List<InfoLicenca> infolicencasAux = new List<InfoLicenca>(_infolicencas);
      Encoding codificacao = Encoding.Default;
      foreach (InfoLicenca infoAux in infolicencasAux)
      {
        LicencaAlnolor licenca = infoAux.LicencaAlnolor;
        foreach (char[] campo in new[] { licenca.NumLicencas, licenca.Software, licenca.Codigo, licenca.Funcionalidades, licenca.NSerie.Serie, licenca.NSerie.Planta })
        {
          byte[] bytesCampo = codificacao.GetBytes(campo);
          System.Buffer.BlockCopy(bytesCampo, 0, dados, posicao, bytesCampo.Length);
          posicao += bytesCampo.Length;
        }
        // After the six fields, each license carries its cloud id, and the position moves 33 bytes
        // from where the id begins, whatever the id's length.
        byte[] idCloud = Metodos.ConvertStringToByteList(licenca.IdLicencaCloud);
        System.Buffer.BlockCopy(idCloud, 0, dados, posicao, idCloud.Length);
        posicao += 33;
      }
      // The trailer here sits at byte 1440, which makes a 1443-byte payload sent with opcode 14.
      posicao = 1440;
      dados[posicao++] = (byte)'1';
      dados[posicao++] = (byte)'1';
      dados[posicao++] = status;
      Array.Resize(ref dados, posicao);
      ConstroiPacoteRespostaOpcode("14", dados, end, idHandlerIP, horaRequisicao, string.Empty, string.Empty);
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao enviar as licenças = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(EnviaLicencasHKComIdCloud), GetType().Name, err);
    }
  }

  /// <summary>
  /// Envia ao cliente a lista das conexões ativas
  /// </summary>
  private void EnviaConexoesAtivas(byte[] pacote, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    IList<string> linhas;
    try
    {
      if (!PacoteTamanhoValido(pacote, nameof(EnviaConexoesAtivas)))
      {
        return;
      }
      linhas = new List<string>();
      foreach (InfoLicenca infoAux in new List<InfoLicenca>(_infolicencas))
      {
        foreach (DadosConexao conexao in infoAux.Conexoes.DadosConexao)
        {
          string software = new String(infoAux.LicencaAlnolor.Software);
          // One line per active connection: "software|IP|client address". These are sent in pages
          // with opcode 11.
          linhas.Add(string.Format("{0}|{1}|{2}", software, conexao.IP, conexao.EnderecoCliente));
        }
      }
      byte status = pacote[49];
      EnviaListaPaginada(linhas, status, "11", end, idHandlerIP, horaRequisicao);
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao enviar as conexões ativas = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(EnviaConexoesAtivas), GetType().Name, err);
    }
  }

  /// <summary>
  /// Envia ao cliente a lista dos terminais conectados
  /// </summary>
  private void EnviaClientesConectados(byte[] pacote, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    IList<string> linhas;
    try
    {
      if (!PacoteTamanhoValido(pacote, nameof(EnviaClientesConectados)))
      {
        return;
      }
      linhas = new List<string>();
      foreach (InfoLicenca infoAux in new List<InfoLicenca>(_infolicencas))
      {
        foreach (Cliente cliAux in infoAux.Clientes.Values)
        {
          string software = new String(infoAux.LicencaAlnolor.Software);
          string ultimoAcesso = cliAux.DataUltimoAcesso.ToString("dd/MM HH:mm:ss");
          string ip = cliAux.IPDoCliente;
          if (!string.IsNullOrEmpty(ip) && ip.Length > 15)
          {
            ip = ip.Substring(0, 15);
          }
          // Terminal numbers are padded to three digits (7 becomes "007") and IPs are cut to 15
          // characters, the length of the longest dotted IPv4 address. The access time is shown as
          // "dd/MM HH:mm:ss".
          linhas.Add(string.Format("{0}|{1}|{2}|{3}", software, string.Format("{0:D3}", cliAux.Terminal), ip, ultimoAcesso));
        }
      }
      byte status = pacote[49];
      EnviaListaPaginada(linhas, status, "12", end, idHandlerIP, horaRequisicao);
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao enviar os clientes conectados = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.NetworkProtocol, sMsgErro, nameof(EnviaClientesConectados), GetType().Name, err);
    }
  }

  /// <summary>
  /// Trata as requisições de acesso das balanças
  /// </summary>
  private void InsereAcessoBalanca(byte[] pacote, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    MemoryStream msCodigoResposta = new MemoryStream();
    try
    {
      if (!PacoteTamanhoValido(pacote, nameof(InsereAcessoBalanca)))
      {
        return;
      }
      // The scale's serial number is taken from bytes 8 to 22. Null bytes become spaces and are
      // then trimmed away.
      string sNSerieAux = Encoding.Default.GetString(pacote, 8, 15).Replace('\0', ' ').Trim();
      string logStr = "Pedido de acesso da balança: " + sNSerieAux;
      LogHK.Objeto.GravaLog(logStr, EventLogEntryType.Information);
      GeraLogLocal(CategoriaLogAplicacao.Information, logStr, nameof(InsereAcessoBalanca), GetType().Name, null);

      char status;
      char[] contador;
      List<InfoLicenca> infolicencasAux = new List<InfoLicenca>(_infolicencas);
      if (LicencasHK.Singleton().InsereBalanca(sNSerieAux, end, infolicencasAux))
      {
        contador = new char[] { '0', '1' };
        status = RespostaRetorno.Sucesso;
      }
      else
      {
        contador = new char[] { '-', '1' };
        status = RespostaRetorno.FalhaVerificarIP;
      }
      // Reply of 23 bytes: counter "01" on success or "-1" on failure, bytes 2 and 3 of the
      // request echoed, the status, '0', the request's byte 49, and 16 zero bytes, sent with
      // opcode 00.
      msCodigoResposta.Write(Encoding.Default.GetBytes(contador), 0, 2);
      msCodigoResposta.Write(pacote, 2, 2);
      msCodigoResposta.WriteByte((byte)status);
      msCodigoResposta.WriteByte((byte)'0');
      msCodigoResposta.Write(pacote, 49, 1);
      msCodigoResposta.Write(new byte[16], 0, 16);
      ConstroiPacoteRespostaOpcode("00", msCodigoResposta.ToArray(), end, idHandlerIP, horaRequisicao, string.Empty, string.Empty);
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao inserir o acesso da balança = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(InsereAcessoBalanca), GetType().Name, err);
    }
    finally
    {
      msCodigoResposta.Close();
    }
  }

  /// <summary>
  /// Trata as requisições do IP do cliente para verificar se possui licença para usar o produto indicado
  /// </summary>
  /// <param name="pacote"></param>
  /// <param name="end"></param>
  /// <param name="idHandlerIP"></param>
  /// <param name="horaRequisicao"></param>
  private void VerificaLicenca(byte[] pacote, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    try
    {
      // At least 50 bytes are needed because the request is read up to index 49.
      if (pacote.Length < 50)
      {
        string str = "Erro na Verificação do Terminal - Pacote de Acesso Fora do Padrão de tamanho";
        LogHK.Objeto.GravaLog(str, EventLogEntryType.Error);
        GeraLogLocal(CategoriaLogAplicacao.Information, str, nameof(VerificaLicenca), GetType().Name, null);
        return;
      }

      PedidoAcessoTerminal pedidoAcesso = new PedidoAcessoTerminal();
      // The terminal number is bytes 39 to 42 read by BitConverter in the machine's byte order.
      // Software is bytes 43 to 46 and Codigo bytes 47 and 48.
      int terminal = BitConverter.ToInt32(new byte[] { pacote[39], pacote[40], pacote[41], pacote[42] }, 0);
      pedidoAcesso.Terminal = terminal;
      pedidoAcesso.Software = Encoding.Default.GetString(pacote, 43, 4).Trim();
      pedidoAcesso.Codigo = Encoding.Default.GetString(pacote, 47, 2).Trim();
      pedidoAcesso.IpCliente = end;
      if (_infolicencas != null)
      {
        // The license logic receives a copy, so the license thread can change _infolicencas while
        // this request is handled.
        pedidoAcesso.InfoLicencas = new List<InfoLicenca>(_infolicencas);
      }
      else
      {
        pedidoAcesso.InfoLicencas = new List<InfoLicenca>();
      }
      Char status = LicencasHK.Singleton().ValidaPedidoAcessoTerminal(pedidoAcesso);
      //usado na montagem dos bytes que serão enviados como resposta
      byte[] dados = new byte[1024];
      // Layout: bytes 0 and 1 stay zero, bytes 2 and 3 echo the request, byte 4 is the status,
      // byte 5 is '0', and byte 6 is the request's byte 49. Jumping 16 from index 6 gives a
      // 22-byte reply.
      int dadosNum = 2;
      System.Buffer.BlockCopy(pacote, 2, dados, dadosNum, 2);
      dadosNum += 2;
      dados[dadosNum++] = (byte)status;
      dados[dadosNum++] = (byte)'0';
      System.Buffer.BlockCopy(pacote, 49, dados, dadosNum, 1);
      dadosNum += 16;
      Array.Resize(ref dados, dadosNum);
      ConstroiPacoteRespostaOpcode("01", dados, end, idHandlerIP, horaRequisicao, pedidoAcesso.Software, pedidoAcesso.Codigo);
    }
    catch (Exception err)
    {
      string errorStr = $"Falha na verificação de acessos de terminal {err.Message}";
      LogHK.Objeto.GravaLog(errorStr, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, errorStr, nameof(VerificaLicenca), GetType().Name, err);
    }
  }

  /// <summary>
  /// Trata as requisições do IP do cliente para liberar o uso das licenças.
  /// </summary>
  /// <param name="pacote"></param>
  /// <param name="end"></param>
  /// <param name="idHandlerIP"></param>
  /// <param name="horaRequisicao"></param>
  private void LiberaAcessoTerminal(byte[] pacote, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    try
    {
      if (pacote.Length < 50)
      {
        string str = "Erro na Liberação do Terminal - Pacote de Acesso Fora do Padrão de tamanho";
        LogHK.Objeto.GravaLog(str, EventLogEntryType.Error);
        GeraLogLocal(CategoriaLogAplicacao.Information, str, nameof(LiberaAcessoTerminal), GetType().Name, null);
        return;
      }

      PedidoAcessoTerminal pedidoAcesso = new PedidoAcessoTerminal();
      int terminal = BitConverter.ToInt32(new byte[] { pacote[39], pacote[40], pacote[41], pacote[42] }, 0);
      pedidoAcesso.Terminal = terminal;
      pedidoAcesso.Software = Encoding.Default.GetString(pacote, 43, 4).Trim();
      pedidoAcesso.Codigo = Encoding.Default.GetString(pacote, 47, 2).Trim();
      pedidoAcesso.IpCliente = end;
      if (_infolicencas != null)
      {
        pedidoAcesso.InfoLicencas = new List<InfoLicenca>(_infolicencas);
      }
      else
      {
        pedidoAcesso.InfoLicencas = new List<InfoLicenca>();
      }
      Char status = LicencasHK.Singleton().LiberaAcessoTerminal(pedidoAcesso);
      //usado na montagem dos bytes que serão enviados como resposta
      byte[] dados = new byte[1024];
      int dadosNum = 2;
      System.Buffer.BlockCopy(pacote, 2, dados, dadosNum, 2);
      dadosNum += 2;
      dados[dadosNum++] = (byte)status;
      // Same layout as VerificaLicenca, but byte 5 is '1', which marks a release; this reply also
      // uses opcode 01.
      dados[dadosNum++] = (byte)'1';
      System.Buffer.BlockCopy(pacote, 49, dados, dadosNum, 1);
      dadosNum += 16;
      Array.Resize(ref dados, dadosNum);
      ConstroiPacoteRespostaOpcode("01", dados, end, idHandlerIP, horaRequisicao, pedidoAcesso.Software, pedidoAcesso.Codigo);
    }
    catch (Exception err)
    {
      string errorStr = $"Falha na liberação de acesso de terminal {err.Message}";
      LogHK.Objeto.GravaLog(errorStr, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, errorStr, nameof(LiberaAcessoTerminal), GetType().Name, err);
    }
  }

  /// <summary>
  /// Responde ao teste de conexão do cliente
  /// </summary>
  private void RespondeTesteConexao(byte[] pacote, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    MemoryStream msCodigoResposta = new MemoryStream();
    try
    {
      if (!PacoteTamanhoValido(pacote, nameof(RespondeTesteConexao)))
      {
        return;
      }
      msCodigoResposta.Write(new byte[2], 0, 2);
      msCodigoResposta.Write(pacote, 2, 2);
      // 49 is the ASCII code of '1', so this writes "11". The reply is 23 bytes: two zero counter
      // bytes, the echo, "11", byte 49 and 16 zeros.
      msCodigoResposta.WriteByte(49);
      msCodigoResposta.WriteByte(49);
      msCodigoResposta.Write(pacote, 49, 1);
      msCodigoResposta.Write(new byte[16], 0, 16);
      ConstroiPacoteRespostaOpcode("19", msCodigoResposta.ToArray(), end, idHandlerIP, horaRequisicao, string.Empty, string.Empty);
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao retornar o Licencas  HK {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(RespondeTesteConexao), GetType().Name, err);
    }
    finally
    {
      msCodigoResposta.Close();
    }
  }

  /// <summary>
  /// Trata as requisições do IP do cliente para habilitar o uso de alguma funcionalidade das licenças do produto.
  /// </summary>
  /// <param name="dado"></param>
  /// <param name="end"></param>
  /// <param name="idHandlerIP"></param>
  /// <param name="horaRequisicao"></param>
  private void ObtemFuncionalidades(byte[] dado, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    System.IO.MemoryStream msCodigoResposta = new System.IO.MemoryStream();
    try
    {
      if (!PacoteTamanhoValido(dado, nameof(ObtemFuncionalidades)))
      {
        return;
      }
      PedidoAcessoTerminal pedidoAcesso = new PedidoAcessoTerminal();
      int terminal = BitConverter.ToInt32(new byte[] { dado[39], dado[40], dado[41], dado[42] }, 0);
      pedidoAcesso.Terminal = terminal;
      pedidoAcesso.Software = Encoding.Default.GetString(dado, 43, 4).Trim();
      pedidoAcesso.Codigo = Encoding.Default.GetString(dado, 47, 2).Trim();
      pedidoAcesso.IpCliente = end;
      // Unlike the other handlers, this one passes the live list rather than a copy.
      pedidoAcesso.InfoLicencas = _infolicencas;
      // Filled through ref by the license logic with 16 feature characters, which then follow the
      // type byte in the 23-byte reply.
      char[] funcionalidades = new char[16];
      Char status = LicencasHK.Singleton().ObtemFuncionalidadesTerminal(pedidoAcesso, ref funcionalidades);

      //usado na montagem dos bytes que serão enviados como resposta
      msCodigoResposta.Write(new byte[2], 0, 2); //mensagens bytes do contador
      msCodigoResposta.Write(dado, 2, 2); //os dois bytes do microterminal
      msCodigoResposta.WriteByte((byte)status);
      msCodigoResposta.WriteByte((byte)'0');
      msCodigoResposta.Write(dado, 49, 1); //1 byte - Tipo de Coprocessador
      msCodigoResposta.Write(Encoding.Default.GetBytes(funcionalidades), 0, funcionalidades.Length); //16 bytes de Funcionalidades
      ConstroiPacoteRespostaOpcode("07", msCodigoResposta.ToArray(), end, idHandlerIP, horaRequisicao, pedidoAcesso.Software, pedidoAcesso.Codigo);
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao retornar o Licencas  HK {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(ObtemFuncionalidades), GetType().Name, err);
    }
    finally
    {
      msCodigoResposta.Close();
    }
  }

  /// <summary>
  /// Trata as requisições do IP do cliente para remover o acesso pelas balanças.
  /// </summary>
  /// <param name="pacote"></param>
  /// <param name="end"></param>
  private void RemoveAcessoBalanca(byte[] pacote, string end)
  {
    try
    {
      // No size check here. The serial number is read from bytes 8 to 22, as in
      // InsereAcessoBalanca, and no reply is sent.
      string sNSerieAux = Encoding.Default.GetString(pacote, 8, 15).Replace('\0', ' ').Trim();

      List<InfoLicenca> infolicencasAux = new List<InfoLicenca>(_infolicencas);
      foreach (InfoLicenca ilAux in infolicencasAux)
      {
        string codigo = new String(ilAux.LicencaAlnolor.Codigo);
        // Only the first license with Software "BALA" and Codigo "09" has the scale removed.
        if ((new String(ilAux.LicencaAlnolor.Software) == "BALA") && (codigo == "09"))
        {
          LicencasHK.Singleton().RemoveBalanca(ilAux, sNSerieAux, end);
          break;
        }
      }
    }
    catch (Exception err)
    {
      string errorStr = $"Falha remover o acesso pelas balanças {err.Message}";
      LogHK.Objeto.GravaLog(errorStr, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, errorStr, nameof(RemoveAcessoBalanca), GetType().Name, err);
    }
  }

  /// <summary>
  /// Prepara a resposta e envia ao cliente
  /// </summary>
  /// <param name="opcode"></param>
  /// <param name="resposta"></param>
  /// <param name="end"></param>
  /// <param name="idHandlerIP"></param>
  /// <param name="horaRequisicao"></param>
  /// <param name="software"></param>
  /// <param name="codigo"></param>
  private void ConstroiPacoteRespostaOpcode(string opcode, byte[] resposta, string end, int idHandlerIP, DateTime horaRequisicao, string software, string codigo)
  {
    try
    {
      RetornoTCPServer ret = RetornoTCPServer.SucessoNoEnvio;
      Stopwatch tmr = new System.Diagnostics.Stopwatch();
      tmr.Start();
      //especifica um protocolo
      PTOL ptol = FornecePTOLCliente(end, idHandlerIP);
      ptol.OpCode = opcode;

      byte[] dadosMontados;
      int nenvio = ptol.GeraMensagem(resposta, out dadosMontados);

      //Envia a mensagem montada para o equipamento
      if (INIReader.GetInstancia().PermitirHostname())
        ret = _dt.EnviaCliente(dadosMontados, nenvio, idHandlerIP);
      else
        ret = _dt.EnviaCliente(dadosMontados, nenvio, end, idHandlerIP);

      tmr.Stop();
      if (ret != RetornoTCPServer.SucessoNoEnvio)
      {
        // The warning shows both the time spent sending and the time since the request was
        // dispatched.
        TimeSpan pingTime = DateTime.Now.Subtract(horaRequisicao);
        double pingTimeSec = pingTime.TotalSeconds;
        string str = $"{end} - {ret} - Enviando  indevido do IP: {tmr.Elapsed.TotalSeconds} - {pingTimeSec} - {opcode} - {software.Replace('\0', ' ')} - {codigo.Replace('\0', ' ')}";
        LogHK.Objeto.GravaLog(str, EventLogEntryType.Warning);
        GeraLogLocal(CategoriaLogAplicacao.NetworkProtocol, str, nameof(ConstroiPacoteRespostaOpcode), GetType().Name, null);
      }
    }
    catch (Exception err)
    {
      string str = $"Falha ao enviar resposta ao ip {end}";
      LogHK.Objeto.GravaLog(str, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.NetworkProtocol, str, nameof(ConstroiPacoteRespostaOpcode), GetType().Name, err);
    }
  }

  /// <summary>
  /// Envia uma lista ao cliente, uma mensagem por linha
  /// </summary>
  private void EnviaListaPaginada(IList<string> linhas, byte status, string opcode, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    byte[] dados = null;
    try
    {
      if (linhas.Count > 0)
      {
        for (int i = 0; i < linhas.Count; i++)
        {
          // Each line is padded with '0' to 48 characters and longer lines are not cut. Three
          // trailer bytes follow: '1', a flag, and the status. For three lines the flags are '6',
          // '6', '1'; '1' marks the last line.
          dados = Encoding.Default.GetBytes(linhas[i].PadRight(48, '0'));
          Array.Resize(ref dados, dados.Length + 3);
          dados[dados.Length - 3] = (byte)'1';
          //indica se é a última linha
          dados[dados.Length - 2] = (byte)(i == linhas.Count - 1 ? '1' : '6');
          dados[dados.Length - 1] = status;
          ConstroiPacoteRespostaOpcode(opcode, dados, end, idHandlerIP, horaRequisicao, string.Empty, string.Empty);
        }
      }
      else
      {
        // With no lines, a single message of 48 spaces flagged as the last one still answers the
        // client.
        dados = Encoding.Default.GetBytes(string.Empty.PadRight(48, ' '));
        Array.Resize(ref dados, dados.Length + 3);
        dados[dados.Length - 3] = (byte)'1';
        dados[dados.Length - 2] = (byte)'1';
        dados[dados.Length - 1] = status;
        ConstroiPacoteRespostaOpcode(opcode, dados, end, idHandlerIP, horaRequisicao, string.Empty, string.Empty);
      }
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao enviar a lista ao cliente = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.NetworkProtocol, sMsgErro, nameof(EnviaListaPaginada), GetType().Name, err);
    }
  }

  /// <summary>
  /// Obtem ou cria um novo protocolo para uso no equipamento
  /// </summary>
  /// <param name="end"></param>
  /// <param name="idHandlerIP"></param>
  /// <returns></returns>
  private PTOL FornecePTOLCliente(string end, int idHandlerIP)
  {
    PTOL os = null;
    try
    {
      string chave = $"{end}.{idHandlerIP}"; //com acesso bind id é um numero maior, que nao pode ser usado no chave pois sera diferente ao receber e ao enviar a resposta
      if (_dicProtocoloConnection.ContainsKey(chave))
      {
        os = _dicProtocoloConnection[chave];
      }
      else
      {
        // A new PTOL uses two-byte opcodes, encryption and binary data, and sends every complete
        // message to Handle_UART_To_PTOL.
        os = new PTOL();
        os.OnMensagemPTOLValida -= new DadosProntosPTOLEventHandler(Handle_UART_To_PTOL);
        os.OnMensagemPTOLValida += new DadosProntosPTOLEventHandler(Handle_UART_To_PTOL);
        os.NumBytesOpCode = 2;
        os.ComCriptografia = true;
        os.PossuiDadosBinarios = true;
        os.Remetente = end;
        os.HandleRemetente = idHandlerIP;
        os.Chave = "PTOL_CHAVE_PLACEHOLDER";

        // If adding fails, the error is logged and the new PTOL is still returned, so this
        // exchange uses an instance the dictionary does not hold.
        if (_dicProtocoloConnection.TryAdd(chave, os) == false && _dicProtocoloConnection.TryAdd(chave, os) == false)
        {
          var erroStr = "Falha ao inserir novo PTOl";
          LogHK.Objeto.GravaLog(erroStr, EventLogEntryType.Error);
          GeraLogLocal(CategoriaLogAplicacao.ErrorProtocol, erroStr, nameof(FornecePTOLCliente), GetType().Name, null);
        }
      }
    }
    catch (Exception err)
    {
      string erroStr = $"Falha ao ler licenças = {err.Message}";
      LogHK.Objeto.GravaLog(erroStr, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, erroStr, nameof(FornecePTOLCliente), GetType().Name, err);
    }
    // Null is returned only when an exception was caught above.
    return os;
  }

  /// <summary>
  /// Adiciona os dados de leitura dos terminais para serem processados
  /// </summary>
  /// <param name="o"></param>
  /// <param name="e"></param>
  private void Handle_TCPServer_To_PTOL(object o, DadosProtocoloEventArgs e)
  {
    try
    {
      string end = e.EnderecoRemetente;
      int idHandlerIP = e.HandleRemetente;
      if (INIReader.GetInstancia().PermitirHostname())
      {
        end = ObtemHostDeEndereco(e.EnderecoRemetente);
      }

      PTOL os = FornecePTOLCliente(end, idHandlerIP);
      // The raw bytes go to this connection's PTOL, which raises OnMensagemPTOLValida for each
      // complete valid message.
      os.TrataDados(e.Dado);
    }
    catch (Exception err)
    {
      string logErroStr = $"Falha ao inserir na fila de espera das mensagens do cliente {err.Message}";
      LogHK.Objeto.GravaLog(logErroStr, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.NetworkProtocol, logErroStr, nameof(Handle_TCPServer_To_PTOL), GetType().Name, err);
    }
  }

  /// <summary>
  /// Obtem o nome do dispositivo a partir de seu IP
  /// </summary>
  /// <param name="end"></param>
  /// <returns></returns>
  private string ObtemHostDeEndereco(string end)
  {
    //adquire DNS reverso
    IPHostEntry GetIPHost = Dns.GetHostEntry(IPAddress.Parse(end));
    // Dns.GetHostEntry does a reverse lookup; it throws if end is not an IP address, and the
    // callers catch and log that.
    return HandleDevice(GetIPHost.HostName);
  }

  /// <summary>
  /// Converte o nome do dispositivo para hostname
  /// </summary>
  /// <param name="hostName"></param>
  /// <returns></returns>
  private string HandleDevice(string hostName)
  {
    string out_hostName = hostName;
    if (hostName.Contains("\\"))
    {
      // Names containing a backslash are cut at the first '.', so "ab\cd.local" becomes "ab\cd".
      // Other names are returned unchanged.
      out_hostName = hostName.Substring(0, hostName.IndexOf('.'));
    }
    return out_hostName;
  }

  /// <summary>
  /// Verifica se o pacote recebido possui o tamanho mínimo do protocolo
  /// </summary>
  private bool PacoteTamanhoValido(byte[] pacote, string metodo)
  {
    // 50 bytes is the smallest request the handlers accept, since they read index 49. A null
    // packet also fails the check.
    if (pacote != null && pacote.Length >= 50)
    {
      return true;
    }
    string str = $"Pacote fora do padrão de tamanho recebido em {metodo}";
    LogHK.Objeto.GravaLog(str, EventLogEntryType.Error);
    GeraLogLocal(CategoriaLogAplicacao.Information, str, metodo, GetType().Name, null);
    return false;
  }

  /// <summary>
  /// Vincula o protocolo ao evento de processamento de dados
  /// </summary>
  /// <param name="o"></param>
  /// <param name="e"></param>
  private void Handle_UART_To_PTOL(object o, DadosProntosPTOLEventArgs e)
  {
    try
    {
      // The time is taken at dispatch and used by ConstroiPacoteRespostaOpcode to measure how long
      // a failed reply took.
      DateTime horaRequisicao = DateTime.Now;
      string opc = e.Opcode;
      switch (opc)
      {
        case "10":
          // Opcodes 10 and 14 are checked here because their handlers get only the status byte,
          // not the whole packet.
          if (PacoteTamanhoValido(e.DadoPronto, nameof(EnviaLicencasHK)))
          {
            EnviaLicencasHK(e.DadoPronto[49], e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          }
          break;
        case "00":
          InsereAcessoBalanca(e.DadoPronto, e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          break;
        case "14":
          if (PacoteTamanhoValido(e.DadoPronto, nameof(EnviaLicencasHKComIdCloud)))
          {
            EnviaLicencasHKComIdCloud(e.DadoPronto[49], e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          }
          break;
        case "04":
          RemoveAcessoBalanca(e.DadoPronto, e.EnderecoRemetente);
          break;
        case "11":
          EnviaConexoesAtivas(e.DadoPronto, e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          break;
        case "12":
          EnviaClientesConectados(e.DadoPronto, e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          break;
        case "06":
          VerificaLicenca(e.DadoPronto, e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          break;
        case "17":
          LiberaAcessoTerminal(e.DadoPronto, e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          break;
        case "07":
          ObtemFuncionalidades(e.DadoPronto, e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          break;
        case "19":
          RespondeTesteConexao(e.DadoPronto, e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          break;
        case "18":
          DepurarLicencas(e.DadoPronto, e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          break;
        case "33":
          RespondeResetProxy(e.DadoPronto, e.EnderecoRemetente, e.HandleRemetente, horaRequisicao);
          break;
        default:
          string logStr = "Opcode inválido para o protocolo PRIRALIX =" + e.Opcode;
          LogHK.Objeto.GravaLog(logStr, EventLogEntryType.Error);
          GeraLogLocal(CategoriaLogAplicacao.ErrorProtocol, logStr, nameof(Handle_UART_To_PTOL), GetType().Name, null);
          break;
      }
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao tratar a mensagem do cliente = {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.NetworkProtocol, sMsgErro, nameof(Handle_UART_To_PTOL), GetType().Name, err);
    }
  }

  /// <summary>
  /// Restaura as configurações de proxy e força uma nova consulta das licenças
  /// </summary>
  private void RespondeResetProxy(byte[] pacote, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    MemoryStream msCodigoResposta = new MemoryStream();
    try
    {
      if (!PacoteTamanhoValido(pacote, nameof(RespondeResetProxy)))
      {
        return;
      }
      // Resets the proxy settings and raises the flag, so the license loop queries the cloud on
      // its next pass, about a second later, instead of waiting out the hour.
      HelperLMP.ResetProxySettings();
      DefineResetProxy(true);
      // A 3-byte reply: "11" followed by the request's byte 49, sent with opcode 33.
      msCodigoResposta.WriteByte(49);
      msCodigoResposta.WriteByte(49);
      msCodigoResposta.Write(pacote, 49, 1);
      ConstroiPacoteRespostaOpcode("33", msCodigoResposta.ToArray(), end, idHandlerIP, horaRequisicao, string.Empty, string.Empty);
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao retornar o Licencas  HK {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(RespondeResetProxy), GetType().Name, err);
    }
    finally
    {
      msCodigoResposta.Close();
    }
  }

  /// <summary>
  /// Informations about HardKeys and licence consumptions.
  /// </summary>
  /// <param name="pacote"></param>
  /// <param name="end"></param>
  /// <param name="idHandlerIP"></param>
  /// <param name="horaRequisicao"></param>
  private void DepurarLicencas(byte[] pacote, string end, int idHandlerIP, DateTime horaRequisicao)
  {
    System.IO.MemoryStream msCodigoResposta = new System.IO.MemoryStream();
    try
    {
      if (!PacoteTamanhoValido(pacote, nameof(DepurarLicencas)))
      {
        return;
      }
      // The reply is "11", the request's byte 49, and the 256-byte text from RetornaLicencasHK,
      // 259 bytes in all.
      byte[] licencastxt = RetornaLicencasHK();

      msCodigoResposta.WriteByte(49);
      msCodigoResposta.WriteByte(49);
      msCodigoResposta.Write(pacote, 49, 1);
      msCodigoResposta.Write(licencastxt, 0, licencastxt.Length);
      ConstroiPacoteRespostaOpcode("18", msCodigoResposta.ToArray(), end, idHandlerIP, horaRequisicao, string.Empty, string.Empty);
    }
    catch (Exception err)
    {
      string sMsgErro = $"Falha ao retornar o Licencas  HK {err.Message}";
      LogHK.Objeto.GravaLog(sMsgErro, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, sMsgErro, nameof(DepurarLicencas), GetType().Name, err);
    }
    finally
    {
      msCodigoResposta.Close();
    }
  }

  /// <summary>
  /// retorna as informações de licenças da cloud, com o estado da conexão e a vigência de cada uma
  /// </summary>
  /// <returns></returns>
  private byte[] RetornaLicencasHK()
  {
    ConfiguracaoLMP config;
    StringBuilder strHK = new StringBuilder();

    config = new ConfiguracaoLMP();
    config.Le();

    if (config.LicencaCloud && config.DadosLicencaLMP.Count > 0)
    {
      foreach (var d in config.DadosLicencaLMP)
      {
        if (!String.IsNullOrEmpty(d.LicencasAtuais))
        {
          // Licenses with no recorded state are reported as still connecting.
          EnumEstadoConexaoCloud stateConnect = EnumEstadoConexaoCloud.EstabelecendoConexaoCloud;
          if (_infoLicencasEstadoConexao.ContainsKey(d.Id))
          {
            stateConnect = _infoLicencasEstadoConexao[d.Id];
          }

          ContainerLicencasLMP licDescompactadas = MetodosShared.UnzipObjFromBase64<ContainerLicencasLMP>(d.LicencasAtuais);

          // One entry for each license with stored data: "ER|LMP|" and the numeric state, the
          // local date and time of Vigencia, the IoT environment, ';' and the Id, then another
          // ';'.
          strHK.Append(string.Format("ER|LMP|{0} Última vigência: {1} {2} {3};{4}", (int)stateConnect, licDescompactadas.Vigencia.ToLocalTime().ToLongDateString(),
            licDescompactadas.Vigencia.ToLocalTime().ToLongTimeString(),
            config.AmbienteIoT, d.Id));
          strHK.Append(';');
        }
      }
    }
    else
    {
      // Without cloud licenses, or with none configured, the text is "NL:!LMP" plus a line break.
      strHK.AppendLine("NL:!LMP");
    }

    byte[] hk = Metodos.ConvertStringToByteList(strHK.ToString());
    // Always 256 bytes: shorter text is padded with zeros and longer text is cut off.
    Array.Resize(ref hk, 256);
    return hk;
  }

  /// <summary>
  /// Thread que processa os pedidos de reset de ambiente
  /// </summary>
  private void ProcessaBackupsPendentes()
  {
    try
    {
      // Works through the reset queue, not backups: each queued license gets the database
      // procedure run, and the cloud ids that succeed are collected.
      while (_threadsBackupRodando)
      {
        try
        {
          if (!_licencasComResetSolicitado.IsEmpty)
          {
            List<int> idLicencasTratadasComSucesso = new List<int>();

            while (!_licencasComResetSolicitado.IsEmpty)
            {
              if (!_licencasComResetSolicitado.TryDequeue(out DadoLicencaLMP dadoLicencaLMP))
              {
                GeraLogLocal(CategoriaLogAplicacao.Information, $"Não foi possível pegar o item na fila de {nameof(_licencasComResetSolicitado)}", nameof(ProcessaBackupsPendentes), GetType().Name, null);
                break;
              }

              if (PodeConverterBackup(dadoLicencaLMP))
              {
                int idCliente = ObtemIdCloud(dadoLicencaLMP);
                idLicencasTratadasComSucesso.Add(idCliente);
                string logInformation = $"Banco de dados: Solicitada geração do arquivo de backup no id: {idCliente}, com traitement da a fila de execução";
                LogHK.Objeto.GravaLog(logInformation, EventLogEntryType.Information);
                LoggerLMP.Instancia.GeraLogLocal(CategoriaLogAplicacao.Information, logInformation, nameof(ProcessaBackupsPendentes), GetType().Name, idCliente, 0, null);
              }
            }

            ProxySettingsTO proxySettings = HelperLMP.MontaProxySettingsLMP();
            // The cloud is told which resets finished, even when the list is empty. If an
            // exception stops the batch, this call is skipped and the remaining requests stay
            // queued for the next pass.
            LMPApiCall.ExecutaApiEncerraResetAmbienteLMP(idLicencasTratadasComSucesso, proxySettings, null);
          }
        }
        catch (Exception err)
        {
          LogHK.Objeto.GravaLog(err.Message, EventLogEntryType.Error);
          GeraLogLocal(CategoriaLogAplicacao.Error, "Erro na execução do processamento de backups pendentes", nameof(ProcessaBackupsPendentes), GetType().Name, err);
        }
        Thread.Sleep(1000);
      }
    }
    catch (Exception ex)
    {
      LogHK.Objeto.GravaLog(ex.Message, EventLogEntryType.Error);
      GeraLogLocal(CategoriaLogAplicacao.Error, "Erro na execução do processamento de backups pendentes", nameof(ProcessaBackupsPendentes), GetType().Name, ex);
    }
  }

  /// <summary>
  /// Executa o procedimento no banco de dados da licença
  /// </summary>
  /// <param name="dadoLicencaLMP"></param>
  /// <returns></returns>
  private bool PodeConverterBackup(DadoLicencaLMP dadoLicencaLMP)
  {
    try
    {
      using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(dadoLicencaLMP.StringConexao))
      {
        cn.Open();
        // The procedure may run for up to 30 minutes. Completion is polled every 10 ms and then
        // ended with EndExecuteNonQuery, which raises any error from the command.
        using (System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("EXEC spdb029", cn))
        {
          cm.CommandTimeout = 1800; // 30 min
          IAsyncResult arFinalizaComando = cm.BeginExecuteNonQuery();
          while (arFinalizaComando.IsCompleted == false)
          {
            Thread.Sleep(10);
          }
          cm.EndExecuteNonQuery(arFinalizaComando);
        }
        cn.Close();
      }
    }
    catch (SqlException sqlexception)
    {
      LogHK.Objeto.GravaLog(sqlexception.Message, EventLogEntryType.Error);
      LoggerLMP.Instancia.GeraLogLocal(CategoriaLogAplicacao.Error, "Erro ao tentar conectar no banco para realizar backup:", nameof(PodeConverterBackup), GetType().Name, ObtemIdCloud(dadoLicencaLMP), 0, sqlexception);
      return false;
    }

    return true;
  }

  /// <summary>
  /// Obtém o id do cliente na cloud a partir do id da licença
  /// </summary>
  /// <returns></returns>
  private int ObtemIdCloud(DadoLicencaLMP licencasCloud)
  {
    // The cloud id is characters 4 to 11 of the license Id read as an integer. For example
    // "ABCD00001234XYZ" gives "00001234", which is 1234. A shorter or non-numeric Id throws.
    return Convert.ToInt32(licencasCloud.Id.Substring(4, 8));
  }

  /// <summary>
  /// Obtém o id do cliente na cloud a partir do id da licença
  /// </summary>
  /// <returns></returns>
  private int ObtemIdCloud(InfoLicenca infoAux)
  {
    return Convert.ToInt32(infoAux.LicencaAlnolor.IdLicencaCloud.Substring(4, 8));
  }

  private void GeraLogLocal(CategoriaLogAplicacao tipoLog, string logStr, string metodoInicio, string getType, Exception err)
  {
    // With cloud licenses configured, the same message is logged once for each license under its
    // cloud id, so three licenses give three entries. Otherwise it is logged once with id 0.
    if (ConectorFenleLor.Objeto != null && ConectorFenleLor.Objeto.DadosLicencaLMP != null && ConectorFenleLor.Objeto.DadosLicencaLMP.Count > 0)
    {
      foreach (var licenca in ConectorFenleLor.Objeto.DadosLicencaLMP)
      {
        LoggerLMP.Instancia.GeraLogLocal(tipoLog, logStr, metodoInicio, getType, ObtemIdCloud(licenca), 0, err);
      }
    }
    else
    {
      LoggerLMP.Instancia.GeraLogLocal(tipoLog, logStr, metodoInicio, getType, 0, 0, err);
    }
  }

  private void GeraEventoBackup(string strMsg, string metodoInicio, string getType, CategoriaLogAplicacao tipoLog)
  {
    // Same fan-out as GeraLogLocal, but for backup events.
    if (ConectorFenleLor.Objeto != null && ConectorFenleLor.Objeto.DadosLicencaLMP != null && ConectorFenleLor.Objeto.DadosLicencaLMP.Count > 0)
    {
      foreach (var licenca in ConectorFenleLor.Objeto.DadosLicencaLMP)
      {
        LoggerEventoBackup.GeraEvento(strMsg, metodoInicio, getType, ObtemIdCloud(licenca), tipoLog);
      }
    }
    else
    {
      LoggerEventoBackup.GeraEvento(strMsg, metodoInicio, getType, 0, tipoLog);
    }
  }

  /// <summary>
  /// Thread that searches backupconfig on the database
  /// </summary>
  private void ThreadBackupCriaContainer()
  {
    try
    {
      // Waits up to 60 s first, then runs only after more than 60 s more have passed, so the first
      // schedule check happens about two minutes after start.
      WaitAllPendent();

      Stopwatch tmr = new Stopwatch();
      tmr.Restart();
      while (_threadsBackupRodando)
      {
        try
        {
          if (tmr.ElapsedMilliseconds > 60000)
          {
            CreateContainerSchedule();

            // Runs right after scheduling in the same tick, so newly queued licenses are backed up
            // in this same tick.
            ProcessBackupsToSend();

            tmr.Restart();
          }
        }
        catch (Exception err)
        {
          GeraEventoBackup(err.Message, nameof(ThreadBackupCriaContainer), GetType().Name, CategoriaLogAplicacao.Error);
        }
        Thread.Sleep(1000);
      }

      tmr.Stop();
    }
    catch (Exception err)
    {
      GeraEventoBackup(err.Message, nameof(ThreadBackupCriaContainer), GetType().Name, CategoriaLogAplicacao.Error);
    }
  }

  private void ProcessBackupsToSend()
  {
    try
    {
      while (_dadosLicencaParaBackup.Count > 0 && _threadsBackupRodando)
      {
        if (_dadosLicencaParaBackup.TryDequeue(out DadoLicencaLMP dadoLicencaLMP))
        {
          ContainerLicencasLMP licencas = MetodosShared.UnzipObjFromBase64<ContainerLicencasLMP>(dadoLicencaLMP.LicencasAtuais);

          ContainerConfigBackup configBackup = licencas.ConfigBackups;

          lock (_dicAgendamento)
          {
            // A config that already ran today according to the cache is skipped, and its queued
            // request is dropped.
            if (_dicAgendamento.ContainsKey(configBackup.Id))
            {
              if (_dicAgendamento[configBackup.Id].DataHoraExecucaoBackup.Date == DateTime.Now.Date)
              {
                LoggerEventoBackup.GeraEvento($"Backup Nao agendado. Informações para este configbackup={configBackup.Id} já foram processadas anteriormente. Utilizando cache..", nameof(ProcessBackupsToSend), GetType().Name, 0, CategoriaLogAplicacao.Information);
                continue;
              }
            }
          }

          // MetodosBackup.ExecutaBackup makes the backup file. A null result queues nothing and
          // leaves the cache as it was.
          ContainerEnvioBackup container = MetodosBackup.ExecutaBackup(dadoLicencaLMP);

          if (container != null)
          {
            ControleBackup controle = new ControleBackup();
            controle.DataHoraExecucaoBackup = DateTime.Now;
            lock (_dicAgendamento)
            {
              if (_dicAgendamento.TryAdd(container.Id, controle))
              {
                LoggerEventoBackup.GeraEvento($"Arquivo de backup gerado e agendado para ser salvo\r\n bancodedados={container.ArquivoFinalBackup} ConfigBackup.ID={container.Id}", nameof(ProcessBackupsToSend), GetType().Name, container.IdAssinatura, CategoriaLogAplicacao.Information);
              }
              else
              {
                // When the config was already cached from an earlier day, its time is moved to
                // now.
                _dicAgendamento[container.Id].DataHoraExecucaoBackup = DateTime.Now;
                LoggerEventoBackup.GeraEvento($"Arquivo de backup gerado, mas ja está agendado \r\n bancodedados={container.ArquivoFinalBackup} ConfigBackup.ID={container.Id}", nameof(ProcessBackupsToSend), GetType().Name, container.IdAssinatura, CategoriaLogAplicacao.Information);
              }
            }
            //add to queue to send to the cloud in another thread
            _containersParaFazerUploadBackup.Enqueue(container);

            LoggerEventoBackup.GeraEvento($"Adicionado a fila de ENVIO o backup do banco {container.ArquivoFinalBackup}", nameof(ProcessBackupsToSend), GetType().Name, container.IdAssinatura, CategoriaLogAplicacao.Information);
          }
        }
      }
    }
    catch (Exception err)
    {
      GeraEventoBackup(err.Message, nameof(ProcessBackupsToSend), GetType().Name, CategoriaLogAplicacao.Error);
    }
  }

  private void CreateContainerSchedule()
  {
    try
    {
      ConfiguracaoLMP config = new ConfiguracaoLMP();
      config.Le();

      ContainerConfigBackup littleConfig;
      DateTime ultimo;
      bool foiRealizado;
      foreach (var d in config.DadosLicencaLMP)
      {
        ContainerLicencasLMP licencas = MetodosShared.UnzipObjFromBase64<ContainerLicencasLMP>(d.LicencasAtuais);
        littleConfig = licencas.ConfigBackups;

        if (littleConfig != null)
        {
          InfoBackupRealizado infoUltimoBackup = MetodosBackup.VerificaUltimoBackupRealizado(littleConfig.Id);

          foiRealizado = false;
          // The last backup date comes from MetodosBackup.VerificaUltimoBackupRealizado; a backup
          // already recorded for today means nothing is queued.
          ultimo = infoUltimoBackup.DataHoraUltimoBackup.Date;
          if (ultimo == DateTime.Now.Date)
          {
            foiRealizado = true;
          }

          if (!foiRealizado)
          {
            _realizouBackupHoje = false;

            // Queued only after the configured time of day. For example, with HoraExecucao 02:00,
            // a last backup yesterday and the time now 02:01, the license is queued, unless the
            // cache shows a run earlier today.
            if (DateTime.Now.TimeOfDay > littleConfig.HoraExecucao)
            {
              lock (_dicAgendamento)
              {
                if (_dicAgendamento.ContainsKey(littleConfig.Id))
                {
                  ultimo = _dicAgendamento[littleConfig.Id].DataHoraExecucaoBackup;
                  if (ultimo.Date == DateTime.Now.Date)
                  {
                    continue;
                  }
                }
              }

              LoggerEventoBackup.GeraEvento($"Adicionando a lista de backups a ser realizado o banco configbackup={littleConfig.Id}", nameof(CreateContainerSchedule), GetType().Name, littleConfig.IdAssinatura, CategoriaLogAplicacao.Information);
              _dadosLicencaParaBackup.Enqueue(d);
            }
          }
          else if (_realizouBackupHoje == false)
          {
            _realizouBackupHoje = true;
          }
        }
      }
    }
    catch (Exception err)
    {
      GeraEventoBackup(err.Message, nameof(CreateContainerSchedule), GetType().Name, CategoriaLogAplicacao.Error);
    }
  }

  /// <summary>
  /// Thread that Send containers to Cloud
  /// </summary>
  private void ThreadSendContainerBackup()
  {
    try
    {
      // Waits up to 60 s, then empties the upload queue whenever more than 10 s have passed.
      WaitAllPendent();

      Stopwatch tmr = new Stopwatch();
      tmr.Restart();
      while (_threadsBackupRodando)
      {
        try
        {
          if (tmr.ElapsedMilliseconds > 10000)
          {
            while (_containersParaFazerUploadBackup.Count > 0 && _threadsBackupRodando)
            {
              //read
              new ConfiguracaoLMP().Le();

              if (_containersParaFazerUploadBackup.TryDequeue(out ContainerEnvioBackup container))
              {
                // Puts back a cache entry lost to a Clear further below, so the schedule stays
                // marked while the upload continues.
                if (_dicAgendamento.ContainsKey(container.Id) == false)
                {
                  //restaura o agendamento do container para que o envio prossiga
                  _dicAgendamento.TryAdd(container.Id, new ControleBackup { DataHoraExecucaoBackup = DateTime.Now });
                }

                // A container tried less than a minute ago goes back to the end of the queue
                // without being uploaded.
                if (container.ControleUltimaTentativaEnvio.IsRunning && container.ControleUltimaTentativaEnvio.Elapsed.TotalMinutes <= 1)
                {
                  _containersParaFazerUploadBackup.Enqueue(container);
                  continue;
                }

                //controle para evitar que seja feito a tentativa de envio em um curto espaço de tempo
                container.ControleUltimaTentativaEnvio.Restart();

                // The flag is passed by ref so a stop request can cut the upload short.
                ResultCallApi retorno = MetodosBackup.EnviaArquivoBackupParaCloud(container, ref _threadsBackupRodando);

                container.EnviadoComSucesso = retorno.Sucesso;

                if (container.EnviadoComSucesso)
                {
                  // The cloud's reply is taken as a task id, and ThreadSaveBackupMetadata later
                  // uses the container to confirm that task.
                  container.IdSolicitacaoTarefa = Convert.ToInt64(retorno.Retorno);

                  _containersParaSalvarMetaDeBackup.Enqueue(container);

                  _dicAgendamento.TryRemove(container.Id, out ControleBackup controleAux);

                  // The successful date is recorded so CreateContainerSchedule will not queue this
                  // config again today.
                  MetodosBackup.SalvaUltimoBackupRealizado(container.Id);

                  LoggerEventoBackup.GeraEvento($"Arquivo de backup enviado ao portal {container.Id} Aguardando processar na nuvem. Depois adicionamos ao portal", nameof(ThreadSendContainerBackup), GetType().Name, container.IdAssinatura, CategoriaLogAplicacao.Information);
                  continue;
                }

                //após 6 horas sem sucesso no envio o backup é descartado
                if (container.ControleCriacaoObjeto.Elapsed.TotalHours >= 6)
                {
                  continue;
                }

                _containersParaFazerUploadBackup.Enqueue(container);
              }
            }

            tmr.Restart();
          }
        }
        catch (Exception er)
        {
          // Any error clears the whole schedule cache, so CreateContainerSchedule may queue those
          // configs again.
          _dicAgendamento.Clear();
          GeraEventoBackup(er.ToString(), nameof(ThreadSendContainerBackup), GetType().Name, CategoriaLogAplicacao.Error);
        }
        Thread.Sleep(1000);
      }

      tmr.Stop();
    }
    catch (Exception er)
    {
      GeraEventoBackup(er.Message, nameof(ThreadSendContainerBackup), GetType().Name, CategoriaLogAplicacao.Error);
    }
  }


  private void ThreadSaveBackupMetadata()
  {
    try
    {
      WaitAllPendent();

      Stopwatch tmr = new Stopwatch();
      tmr.Restart();
      while (_threadsBackupRodando)
      {
        try
        {
          // Runs about once a second, after the same initial wait as the other backup threads.
          if (tmr.ElapsedMilliseconds > 1000)
          {
            while (_containersParaSalvarMetaDeBackup.Count > 0 && _threadsBackupRodando)
            {
              //read
              new ConfiguracaoLMP().Le();

              if (_containersParaSalvarMetaDeBackup.TryDequeue(out ContainerEnvioBackup container))
              {
                if (!_threadsBackupRodando)
                {
                  break;
                }
                // Containers not yet confirmed go back to the end of the queue and are checked
                // again on the next pass.
                if (MetodosBackup.ConsultaBackupSalvo(container) == false)
                {
                  _containersParaSalvarMetaDeBackup.Enqueue(container);
                }
              }
            }
            tmr.Restart();
          }
        }
        catch (Exception er)
        {
          GeraEventoBackup(er.ToString(), nameof(ThreadSaveBackupMetadata), GetType().Name, CategoriaLogAplicacao.Error);
        }
        Thread.Sleep(1000);
      }

      tmr.Stop();
    }
    catch (Exception er)
    {
      GeraEventoBackup(er.Message, nameof(ThreadSaveBackupMetadata), GetType().Name, CategoriaLogAplicacao.Error);
    }
  }

  private void WaitAllPendent()
  {
    // Waits up to 60 s in 200 ms steps, returning early if the backup threads are told to stop.
    int segundos = 60;
    Stopwatch tm = new Stopwatch();
    tm.Start();

    do
    {
      Thread.Sleep(200);
    } while ((tm.Elapsed.TotalSeconds <= segundos) && _threadsBackupRodando);
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    //o serviço aceita ser pausado e continuado
    CanPauseAndContinue = true;
    ServiceName = "LMPService";
  }

  private sealed partial class LicenseMatchContext
  {
    /// <summary>
    /// Holds the license being looked up so Matches can be passed to FirstOrDefault as a method
    /// group.
    /// </summary>
    public LicencaAlnolor Licence;

    internal bool Matches(InfoLicenca info)
    {
      // Relies on LicencaAlnolor.Equals to decide whether an entry is the same license.
      return Licence.Equals(info.LicencaAlnolor);
    }
  }

  private sealed partial class LicenseRequestContext
  {
    public DadoLicencaLMP Licence;

    internal bool IsSameLicence(DadoLicencaLMP licenca)
    {
      // Compares full Ids, so two licenses with the same cloud id but different Ids are both
      // queued.
      return licenca.Id == Licence.Id;
    }
  }

  private sealed partial class ResetContext
  {
    public DadoLicencaLMP Licence;
    public LmpService Owner;

    internal bool IsSameLicence(DadoLicencaLMP licenca)
    {
      // Compares the cloud ids taken from characters 4 to 11 of each Id, through the owning
      // service.
      return Owner.ObtemIdCloud(licenca) == Owner.ObtemIdCloud(Licence);
    }
  }

  [Serializable]
  private sealed partial class ProcessMatchCache
  {
    /// <summary>
    /// Filled on first use in EncerraProcessosDependentes and then reused for every later search.
    /// </summary>
    public static Func<Process, bool> MatchPredicate;
    public static readonly ProcessMatchCache Instance = new ProcessMatchCache();

    //programas do LMP que mantêm os arquivos do serviço em uso
    internal bool IsTargetProcess(Process processo)
    {
      return processo.ProcessName == "LmpService32" || processo.ProcessName == "LMPStatus";
    }
  }

  #endregion
}
