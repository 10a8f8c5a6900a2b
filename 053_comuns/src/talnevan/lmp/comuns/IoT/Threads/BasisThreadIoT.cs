/*
 * Base for the IoT worker threads: it holds the license telemetry list and a shared static
 * dictionary of devices the IoT API did not recognise, plus the retry, delay and reload timings
 * that derived threads use. The static IotAtivo flag is read from ConfiguracaoLMP's LicencaCloud
 * and cached for a few seconds, using a shared stopwatch both as the timer and as the lock.
 * ConfiguraUrls points the IoTDevicesController singleton at the URL for the configured
 * environment and hooks its exception event to the LMP error log. The remaining helpers build a
 * process resource snapshot, write IoT logs only when configuration allows, and map a product enum
 * to a device type enum.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using priralix.iot.cloud.prix.core;
using priralix.iot.cloud.prix.core.Constantes;
using priralix.iot.cloud.prix.core.Enums;
using Alnolor.Componentes.Logger;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.TOs;

namespace talnevan.lmp.comuns.IoT.Threads
{
    /// <summary>
    /// Classe base que define constantes e propriedades comuns a outras threads IoT
    /// </summary>
    /// 

    class BasisThreadIoT
    {
        /// <summary>
        /// Dados de telemetria seguindo o padrão da IoT PRIX
        /// </summary>
        /// 
        public List<DadoLicencaLMP> DadosLicencaLMP { get; set; }

        /// <summary>
        /// Devices que a IoTApi não reconhece
        /// </summary>
        public static Dictionary<string, string> DevicesNotFound { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Constantes desta e das demais threads que herdam desta classe
        /// </summary>
        protected struct CONSTANTES
        {
            /// <summary>
            /// Tempo aguardado até a próxima iteração do foreach quando deu falha no envio
            /// </summary>
            public const int DelayTentativaEnvioEmFalha = 60;

            /// <summary>
            /// Tempo aguardado até a próxima iteração do foreach quando deu sucesso no envio
            /// </summary>
            public const int DelayTentativaEnvioEmSucesso = 1;

            /// <summary>
            /// Tempo padrão para gerar fila
            /// </summary>
            public const int TimeoutparaRecarregarFilaMsgEmMileSegundos = 100;

            /// <summary>
            /// Número máximo de tentativas de envio
            /// </summary>
            public const int MaxTentativaEnvio = 6;

            /// <summary>
            /// Tempo, em segundos, para recarregar se o IoT está ativo
            /// </summary>
            public const int TimeOutRecarregarIotAtivo = 5;
        }
        /// <summary>
        /// Define se iot ativo ou não (valor lido a partir da configuração do LMP)
        /// </summary>
        private static bool _IotAtivo;
        /// <summary>
        /// Cached read of the cloud license flag. The expiry test runs outside the lock and is not
        /// repeated inside it, so threads that pass it together each read the configuration in
        /// turn. Example: the first call reads because the stopwatch is stopped. A call 3 seconds
        /// later returns the cached value. A call at 5.2 seconds reads again, since 5.2 &gt;=
        /// TimeOutRecarregarIotAtivo (5).
        /// </summary>
        public static bool IotAtivo
        {
            get
            {
                // só faz leitura do valor de IotAtivo se estiver na hora de recarregar ou se ainda não tem nada lido
                if (!swTimeOutRecarregaIotAtivo.IsRunning || swTimeOutRecarregaIotAtivo.Elapsed.TotalSeconds >= CONSTANTES.TimeOutRecarregarIotAtivo)
                {
                    // The static stopwatch doubles as the lock object, so every instance and
                    // derived thread shares this one lock.
                    lock (swTimeOutRecarregaIotAtivo)
                    {
                        try
                        {
                            ConfiguracaoLMP config = new ConfiguracaoLMP();
                            config.Le();
                            _IotAtivo = config.LicencaCloud;
                        }
                        catch (Exception ex)
                        {
                            // If reading the configuration fails, IoT is reported as inactive
                            // until the next reload window rather than letting the getter throw.
                            _IotAtivo = false;
                            LoggerLMP.GeraLog("Não foi possível ler se o IoT está ativo Erro: " + ex.ToString(), CategoriaLogAplicacao.ERRO);
                        }
                        finally
                        {
                            // Restarting in finally resets the 5-second window after both success
                            // and failure, so a failing configuration is retried at most once per
                            // window instead of on every access.
                            swTimeOutRecarregaIotAtivo.Restart();
                        }
                    }
                }
                return _IotAtivo;
            }
        }
        /// <summary>
        /// A new Stopwatch is not running, so the very first IotAtivo access always takes the
        /// reload branch.
        /// </summary>
        private static Stopwatch swTimeOutRecarregaIotAtivo = new Stopwatch();

        /// <summary>
        /// Monta log monitoração de recursos (Handles e Threads)
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected string MontaLogProcesso(Process p)
        {
            // Any exception raised while reading the process properties is turned into the
            // returned text, so callers building a log line never have to handle a throw from
            // here.
            try
            {
                // A null argument falls back to the current process, so callers can pass null to
                // log their own resources.
                if (p == null)
                    p = Process.GetCurrentProcess();

                // Produces one pipe-separated line such as "Date: <now> | StartTime: <start> |
                // Threads: 12 | Handles: 340". Both dates use DateTime.ToString(), so their format
                // follows the current culture.
                string msg = string.Format("Date: {0} | StartTime: {1} | Threads: {2} | Handles: {3}"
                           , DateTime.Now.ToString()
                           , p.StartTime.ToString()
                           , p.Threads.Count
                           , p.HandleCount);

                return msg;
            }
            catch (Exception ex)
            {
                return "Erro ao colher informações sobre o processo. Erro: " + ex.Message;
            }

        }

        /// <summary>
        /// Gera o log específico do IoT
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="metodo"></param>
        /// <param name="classe"></param>
        public static void GeraLogIoT(string msg, string metodo, string classe)
        {
            // Unlike IotAtivo, the configuration is read afresh on every call with no caching. Any
            // exception from reading it is not caught here and reaches the caller.
            ConfiguracaoLMP config = new ConfiguracaoLMP();
            config.Le();
            // When GeraLogIoT is off in the configuration, the message is dropped silently.
            if (config.GeraLogIoT)
            {
                LoggerLMP.GeraLogIoT(metodo, classe, msg, CategoriaLogAplicacao.INFORMACAO);
            }
        }

        /// <summary>
        /// Maps a product value to a device type through grouped case labels, each group assigning
        /// one device type. Example: product 3010 falls in the 3009–3011 group and gives device
        /// type 8. Product 5 is not listed, so it reaches default and gives device type 1.
        /// </summary>
        protected EnumTipoDispositivo ObtemTipoDispositivoDeAcordoComProduto(EnumProdutoTALNEVAN tipoProduto)
        {
            // This starting value equals the default branch's value, so every unlisted product
            // yields the same device type 1.
            EnumTipoDispositivo tipo = (EnumTipoDispositivo)1;

            switch (tipoProduto)
            {
                case (EnumProdutoTALNEVAN)124:
                case (EnumProdutoTALNEVAN)125:
                case (EnumProdutoTALNEVAN)126:
                case (EnumProdutoTALNEVAN)127:
                case (EnumProdutoTALNEVAN)128:
                    tipo = (EnumTipoDispositivo)9;
                    break;

                case (EnumProdutoTALNEVAN)137:
                case (EnumProdutoTALNEVAN)138:
                    tipo = (EnumTipoDispositivo)10;
                    break;

                case (EnumProdutoTALNEVAN)139:
                case (EnumProdutoTALNEVAN)140:
                case (EnumProdutoTALNEVAN)141:
                case (EnumProdutoTALNEVAN)142:
                case (EnumProdutoTALNEVAN)146:
                case (EnumProdutoTALNEVAN)3002:
                case (EnumProdutoTALNEVAN)3003:
                case (EnumProdutoTALNEVAN)3004:
                case (EnumProdutoTALNEVAN)3005:
                case (EnumProdutoTALNEVAN)4005:
                    tipo = (EnumTipoDispositivo)6;
                    break;

                case (EnumProdutoTALNEVAN)3009:
                case (EnumProdutoTALNEVAN)3010:
                case (EnumProdutoTALNEVAN)3011:
                    tipo = (EnumTipoDispositivo)8;
                    break;

                case (EnumProdutoTALNEVAN)3012:
                case (EnumProdutoTALNEVAN)3013:
                case (EnumProdutoTALNEVAN)3014:
                case (EnumProdutoTALNEVAN)3015:
                case (EnumProdutoTALNEVAN)3016:
                case (EnumProdutoTALNEVAN)3017:
                    tipo = (EnumTipoDispositivo)7;
                    break;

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
                    tipo = (EnumTipoDispositivo)5;
                    break;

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
                    tipo = (EnumTipoDispositivo)2;
                    break;

                case (EnumProdutoTALNEVAN)4011:
                    tipo = (EnumTipoDispositivo)13;
                    break;

                case (EnumProdutoTALNEVAN)4012:
                    tipo = (EnumTipoDispositivo)11;
                    break;

                case (EnumProdutoTALNEVAN)4013:
                    tipo = (EnumTipoDispositivo)12;
                    break;

                // Explicit default that keeps the fallback of 1 even if the initial assignment is
                // changed.
                default:
                    tipo = (EnumTipoDispositivo)1;
                    break;
            }

            return tipo;
        }

        /// <summary>
        /// Reads the configuration on each call, so calling it again after AmbienteIoT changes
        /// repoints the singleton to the new environment's URL.
        /// </summary>
        public static void ConfiguraUrls()
        {
            ConfiguracaoLMP config = new ConfiguracaoLMP();
            config.Le();
            IoTDevicesController.Objeto.UrlIotAPI = Canais.CanalUrlIoTAPI(config.AmbienteIoT);
            // Unsubscribing before subscribing makes repeated calls leave exactly one handler
            // attached, so each IoT exception is logged once instead of once per call.
            IoTDevicesController.Objeto.OnIoTDeviceException -= Objeto_OnIoTDeviceException;
            IoTDevicesController.Objeto.OnIoTDeviceException += Objeto_OnIoTDeviceException;
        }

        /// <summary>
        /// The handler casts ExceptionObject to Exception without a type check. It logs the message
        /// and stack trace, plus only the first level of inner exception message, as an ERRO entry.
        /// </summary>
        private static void Objeto_OnIoTDeviceException(object sender, UnhandledExceptionEventArgs e)
        {
            // Environment.NewLine separates the message from the stack trace so the log entry
            // stays readable across lines.
            string msgErro = "Exceção IoT. " + ((Exception)e.ExceptionObject).Message + Environment.NewLine + ((Exception)e.ExceptionObject).StackTrace;
            if (((Exception)e.ExceptionObject).InnerException != null)
                msgErro += Environment.NewLine + "Inner exception: " + ((Exception)e.ExceptionObject).InnerException.Message;
            LoggerLMP.GeraLog(msgErro, CategoriaLogAplicacao.ERRO);
        }
    }
}
