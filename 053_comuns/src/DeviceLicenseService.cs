/*
 * Holds static helpers for licence and IoT device work, plus a per-instance licence list that a
 * subclass walks. IsLicenseCloudEnabled reads the cloud-licence flag from ConfiguracaoLMP and
 * caches it for about five seconds in static fields that every caller shares. RegisterDevice first
 * calls ConfigureIoTApi, which points the shared IoTDevicesController at the environment's API URL
 * and attaches the exception logger. It then builds registration parameters, converting the
 * product code through MapDeviceType, and returns what the controller's API call gives back.
 * DescribeProcess and LogIoT are small diagnostic and logging helpers that read none of the shared
 * state.
 */
using cloud.zalvivik.comuns.portable.TO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using priralix.iot.cloud.prix.core;
using priralix.iot.cloud.prix.core.Enums;
using priralix.iot.cloud.prix.core.Registration;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.TOs;

/// <summary>
/// Base of MonitoringWorker, which uses the inherited Licenses list, DescribeProcess and
/// IsLicenseCloudEnabled.
/// </summary>
internal class DeviceLicenseService
{
    /// <summary>
    /// Licences walked by MonitoringWorker.Run on every check. Nothing here fills it, so a caller
    /// has to set it before the worker runs; if it is null the foreach in Run throws and the error
    /// is only logged.
    /// </summary>
    public List<DadoLicencaLMP> Licenses { get; set; }
    private static Dictionary<string, string> _dictionaryLogReinicializado = new Dictionary<string, string>();
    /// <summary>
    /// Cached result of the last configuration read; it stays false until the first call to
    /// IsLicenseCloudEnabled.
    /// </summary>
    private static bool _licencaCloud;
    /// <summary>
    /// Measures the time since the last configuration read, and while it is not running the next
    /// call always reads. It is also the lock object that serializes those reads.
    /// </summary>
    private static Stopwatch _controleTempoVerificaLicencaCloud = new Stopwatch();

    /// <summary>
    /// Static, so one dictionary is shared by the whole process, and the setter replaces it
    /// outright for every user.
    /// </summary>
    public static Dictionary<string, string> StringCache { get => _dictionaryLogReinicializado; set => _dictionaryLogReinicializado = value; }

    /// <summary>
    /// Returns the cached flag and re-reads the configuration only when the stopwatch has never run
    /// or at least 5 s have passed. Example: after a read at t=0 s, a call at t=3 s returns the
    /// cached value and a call at t=5.2 s reads again. The time check happens before the lock, so
    /// threads that pass it together each read the configuration in turn.
    /// </summary>
    public static bool IsLicenseCloudEnabled()
    {
        // Caso o servidor fique mais do que 5 segundos sem pegar a configuração do banco de dados atualiza a propriedade _licencaCloud com o valor face ao banco de dados.
        if (!_controleTempoVerificaLicencaCloud.IsRunning || _controleTempoVerificaLicencaCloud.Elapsed.TotalSeconds >= 5)
        {
            lock (_controleTempoVerificaLicencaCloud)
            {
                try
                {
                    ConfiguracaoLMP config = new ConfiguracaoLMP();
                    config.Le();
                    _licencaCloud = config.LicencaCloud;
                }
                catch (Exception ex)
                {
                    // Any read failure turns cloud licensing off. Because the finally still
                    // restarts the stopwatch, that false is held for the next five seconds.
                    _licencaCloud = false;
                    LoggerLMP.GeraLog("Falha ao determinar a licença da ConfiguracaoLMP. LMP habilitado para escevrita local: " + ex.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
                }
                finally
                {
                    // Restarting in finally means success and failure both open a new five-second
                    // window.
                    _controleTempoVerificaLicencaCloud.Restart();
                }
            }
        }
        return _licencaCloud;
    }

    /// <summary>
    /// Método que gera info do processo
    /// </summary>
    /// <param name="g"></param>
    /// <returns></returns>
    protected string DescribeProcess(Process g)
    {
        try
        {
            // A null argument falls back to the current process.
            if (g == null)
                g = Process.GetCurrentProcess();

            // Produces "now;start;NThreads;NHandles", for example ending in "12Threads;340Handles"
            // for a process with 12 threads and 340 handles. Reading StartTime or the counts can
            // throw, and the catch turns that into an error string, so callers get text instead of
            // an exception.
            return String.Format(@"{0};{1};{2}Threads;{3}Handles", DateTime.Now.ToString(), g.StartTime.ToString(), g.Threads.Count, g.HandleCount);
        }
        catch (Exception erro)
        {
            return "Erro ao gerar Info GC:" + erro.Message;
        }
    }

    /// <summary>
    /// Zona de log do conector IOT somente
    /// </summary>
    /// <param name="sMensagem"></param>
    /// <param name="sMetodo"></param>
    /// <param name="nomeMetodo"></param>
    public static void LogIoT(string sMensagem, string sMetodo, string nomeMetodo)
    {
        // Unlike IsLicenseCloudEnabled, each call builds and reads a fresh configuration, so a
        // change to GeraLogIoT applies from the next message.
        ConfiguracaoLMP config = new ConfiguracaoLMP();
        config.Le();

        // The arguments reach GeraLogIoT in method, name, message order, not in this method's
        // parameter order.
        if (config.GeraLogIoT)
            LoggerLMP.GeraLogIoT(sMetodo, nomeMetodo, sMensagem, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Normal);
    }

    /// <summary>
    /// Faz o mpaemaneto do produto decode para o produto IoT EnumProdutoIoT
    /// </summary>
    /// <param name="produto">Produto Decode</param>
    /// <returns></returns>
    protected static EnumTipoDispositivo MapDeviceType(EnumProdutoTALNEVAN produto)
    {
        // Several product codes collapse onto one device type. Named and numeric cases alike match
        // by value, and any value not listed returns Desconhecido. Example: LinceZonas gives Lince
        // while Lince2 gives PrixLince, and product 4011 gives device type 13.
        switch (produto)
        {
            case EnumProdutoTALNEVAN._9090:
            case EnumProdutoTALNEVAN.X9090:
            case EnumProdutoTALNEVAN._9071:
            case EnumProdutoTALNEVAN._9070:
            case EnumProdutoTALNEVAN._97013:

                return EnumTipoDispositivo.PrixEmbalagemPadrao208i;

            case EnumProdutoTALNEVAN.Lince:
            case EnumProdutoTALNEVAN.LinceZonas:

                return EnumTipoDispositivo.Lince;

            case EnumProdutoTALNEVAN.LinceDisplay:
            case EnumProdutoTALNEVAN.LinceDisplay2:
            case EnumProdutoTALNEVAN.Lince2:
            case EnumProdutoTALNEVAN.Lince3:
            case EnumProdutoTALNEVAN.LinceDisplayFull:
            case EnumProdutoTALNEVAN.PrixLinceDisplay:
            case EnumProdutoTALNEVAN.PrixLince:
            case EnumProdutoTALNEVAN.PrixLince2:
            case EnumProdutoTALNEVAN.PrixLince3:
            case EnumProdutoTALNEVAN.PrixLinceWiFi:
                return EnumTipoDispositivo.PrixLince;

            case EnumProdutoTALNEVAN.PrixEmbalagemPadrao414:
            case EnumProdutoTALNEVAN.PrixEmbalagemPadrao414i:
            case EnumProdutoTALNEVAN.PrixEmbalagemPadrao414iV3:
                return EnumTipoDispositivo.PrixEmbalagemPadrao414i;

            case EnumProdutoTALNEVAN.PrixEmbalagemPadraoAvant:
            case EnumProdutoTALNEVAN.PrixEmbalagemPadraoAvantEth:
            case EnumProdutoTALNEVAN.PrixEmbalagemPadraoAvantLin:
            // Integer cases match product values that are written here only as numbers and are
            // grouped with the named members that share their device type.
            case (EnumProdutoTALNEVAN)3015:
            case (EnumProdutoTALNEVAN)3016:
            case (EnumProdutoTALNEVAN)3017:
                return EnumTipoDispositivo.PrixEmbalagemPadraoAvant;

            // Each group of integer cases returns the device type with the integer value shown in
            // its return statement.
            case (EnumProdutoTALNEVAN)129:
            case (EnumProdutoTALNEVAN)130:
            case (EnumProdutoTALNEVAN)131:
            case (EnumProdutoTALNEVAN)132:
            case (EnumProdutoTALNEVAN)143:
            case (EnumProdutoTALNEVAN)144:
            case (EnumProdutoTALNEVAN)145:
            case (EnumProdutoTALNEVAN)3000:
            case (EnumProdutoTALNEVAN)3001:
            case (EnumProdutoTALNEVAN)3018:
            case (EnumProdutoTALNEVAN)4004:
                return (EnumTipoDispositivo)5;

            case (EnumProdutoTALNEVAN)4:
            case (EnumProdutoTALNEVAN)6:
            case (EnumProdutoTALNEVAN)7:
            case (EnumProdutoTALNEVAN)8:
            case (EnumProdutoTALNEVAN)9:
            case (EnumProdutoTALNEVAN)15:
            case (EnumProdutoTALNEVAN)16:
            case (EnumProdutoTALNEVAN)17:
            case (EnumProdutoTALNEVAN)18:
            case (EnumProdutoTALNEVAN)19:
            case (EnumProdutoTALNEVAN)20:
            case (EnumProdutoTALNEVAN)21:
            case (EnumProdutoTALNEVAN)22:
            case (EnumProdutoTALNEVAN)23:
            case (EnumProdutoTALNEVAN)24:
            case (EnumProdutoTALNEVAN)25:
            case (EnumProdutoTALNEVAN)26:
            case (EnumProdutoTALNEVAN)27:
            case (EnumProdutoTALNEVAN)28:
            case (EnumProdutoTALNEVAN)29:
            case (EnumProdutoTALNEVAN)30:
            case (EnumProdutoTALNEVAN)66:
            case (EnumProdutoTALNEVAN)67:
            case (EnumProdutoTALNEVAN)68:
            case (EnumProdutoTALNEVAN)69:
            case (EnumProdutoTALNEVAN)70:
            case (EnumProdutoTALNEVAN)71:
            case (EnumProdutoTALNEVAN)80:
            case (EnumProdutoTALNEVAN)81:
            case (EnumProdutoTALNEVAN)82:
            case (EnumProdutoTALNEVAN)83:
            case (EnumProdutoTALNEVAN)84:
            case (EnumProdutoTALNEVAN)100:
            case (EnumProdutoTALNEVAN)101:
            case (EnumProdutoTALNEVAN)102:
            case (EnumProdutoTALNEVAN)103:
            case (EnumProdutoTALNEVAN)112:
            case (EnumProdutoTALNEVAN)118:
            case (EnumProdutoTALNEVAN)119:
            case (EnumProdutoTALNEVAN)120:
            case (EnumProdutoTALNEVAN)121:
            case (EnumProdutoTALNEVAN)122:
            case (EnumProdutoTALNEVAN)123:
            case (EnumProdutoTALNEVAN)133:
            case (EnumProdutoTALNEVAN)134:
            case (EnumProdutoTALNEVAN)135:
            case (EnumProdutoTALNEVAN)3006:
            case (EnumProdutoTALNEVAN)3007:
            case (EnumProdutoTALNEVAN)3008:
            case (EnumProdutoTALNEVAN)4006:
            case (EnumProdutoTALNEVAN)4009:
            case (EnumProdutoTALNEVAN)4010:
                return (EnumTipoDispositivo)2;

            case (EnumProdutoTALNEVAN)4011:
                return (EnumTipoDispositivo)13;

            case (EnumProdutoTALNEVAN)4012:
                return (EnumTipoDispositivo)11;

            case (EnumProdutoTALNEVAN)4013:
                return (EnumTipoDispositivo)12;

            default:
                return EnumTipoDispositivo.Desconhecido;
        }
    }

    /// <summary>
    /// Método para inicializar o controle dos IOTs com os dados de servidor e porta para API do IoT Device Controller
    /// </summary>
    public static void ConfigureIoTApi()
    {
        // Reads the configuration on every call, so the URL follows the current AmbienteIoT
        // setting.
        ConfiguracaoLMP _cfgLmp = new ConfiguracaoLMP();
        _cfgLmp.Le();
        // IoTDevicesController.Objeto is shared, so this URL applies to every later call made
        // through it.
        IoTDevicesController.Objeto.UrlIotAPI = Constantes.Canais.CanalUrlIoTAPI(_cfgLmp.AmbienteIoT);
        // Removing before adding stops repeated calls, one per RegisterDevice, from attaching the
        // handler more than once.
        IoTDevicesController.Objeto.OnIoTDeviceException -= IoTDevicesController_OnIoTDeviceException;
        IoTDevicesController.Objeto.OnIoTDeviceException += IoTDevicesController_OnIoTDeviceException;
    }

    private static void IoTDevicesController_OnIoTDeviceException(object sender, UnhandledExceptionEventArgs e)
    {
        // Logs the exception message and stack trace, plus only the message of the inner
        // exception, at error level; nothing is rethrown.
        string msgError = "OnIoTDeviceException: Error generating identifier: " + ((Exception)e.ExceptionObject).Message + Environment.NewLine + ((Exception)e.ExceptionObject).StackTrace;    
        if (((Exception)e.ExceptionObject).InnerException != null)
        {
            msgError = msgError + Environment.NewLine + "Error generating identifier, INNEREXCEPTION: " + ((Exception)e.ExceptionObject).InnerException.Message;
        }
        LoggerLMP.GeraLog(msgError, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
    }

    /// <summary>
    /// Método que obtém o DEVICEID através de consulta à API
    /// </summary>
    /// <param name="parametros"></param>
    /// <returns></returns>
    public static DeviceRegistryData RegisterDevice(DispositivoIoT parametros, string deviceIdAssinatura, int idAssinatura)
    {

        // Refreshes the controller URL and handler before each registration, so a changed
        // environment setting is picked up.
        ConfigureIoTApi();
        ConfiguracaoLMP _cfgLmp = new ConfiguracaoLMP();
        _cfgLmp.Le();
        ProxySettingsTO proxySettings = HelperLMP.MontaProxySettingsLMP();
        // TipoDispositivo and ProdutoTALNEVAN both come from parametros.TipoDispositivo, one
        // mapped through MapDeviceType and one as the raw integer, so an unmapped product still
        // sends its code alongside Desconhecido. The description is the device's Codigo and the
        // serial number is left empty.
        GeracaoDispositivoParams gerarDispParametros = new GeracaoDispositivoParams
        {
            Ambiente = _cfgLmp.AmbienteIoT,
            Descricao = parametros.Codigo,
            Monitorado = false,
            NumeroSerie = string.Empty,
            DeviceIdAssinatura = deviceIdAssinatura,
            TipoDispositivo = MapDeviceType(parametros.TipoDispositivo),
            IdAssinatura = idAssinatura,
            ProdutoTALNEVAN = (int)parametros.TipoDispositivo,
            proxySettings = proxySettings
        };

        // The controller's result is returned as is, with no null or error check here.
        return IoTDevicesController.Objeto.ObtemNovoDeviceViaAPI(gerarDispParametros);
    }
}
