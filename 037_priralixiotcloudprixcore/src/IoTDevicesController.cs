using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using priralix.iot.cloud.prix.core.Constantes;
using priralix.iot.cloud.prix.core.Messages;
using priralix.iot.cloud.prix.core.Registration;
using Newtonsoft.Json;
using cloud.zalvivik.comuns.portable.Helper;
using cloud.zalvivik.comuns.portable.TO;
using Raiz = cloud.zalvivik.comuns.portable.Static.MetodosShared;
using System.Dynamic;

namespace priralix.iot.cloud.prix.core
{
    /// <summary>
    /// Marked NonController so MVC does not expose it as an endpoint even though its name ends in
    /// Controller.
    /// </summary>
    [NonController]
    public class IoTDevicesController : IDisposable
    {
        #region Variáveis

        /// <summary>
        /// Objeto singleton para controle de dispositivos IoT
        /// </summary>
        private static IoTDevicesController objeto;

        /// <summary>
        /// O manipulador do evento <see cref="E:OnIoTDeviceException"/>.
        /// </summary>
        private UnhandledExceptionEventHandler _handler;

        /// <summary>
        /// Verificador de disposição de memória
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// One IoTDevice per deviceId, created on first send and reused after that; the key passed
        /// on later sends is ignored.
        /// </summary>
        private ConcurrentDictionary<string, IoTDevice> iotDevices = new ConcurrentDictionary<string, IoTDevice>();

        #endregion

        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="IoTDevicesController"/>.
        /// </summary>
        public IoTDevicesController() { }

        /// <summary>
        /// Finaliza a instância da classe 
        /// <see cref="IoTDevicesController"/>.
        /// </summary>
        ~IoTDevicesController()
        {
            // The finalizer disposes the shared singleton only when that singleton itself is
            // being finalized.
            if (ReferenceEquals(objeto, this))
            {
                objeto.Dispose();
            }
            Dispose(false);
        }

        #endregion

        #region Propriedades

        public string AuthorizationKey { get; set; }

        /// <summary>
        /// URL da API do IoT no cloud a receber origem no appsettings,
        /// ou parametro de configuração para definir ambiente de
        /// homologação de desenvolvimento nas aplicações
        /// </summary>
        public string UrlIotAPI { get; set; }

        /// <summary>
        /// Propriedade única para controle da única instância de mensagens da IoT.
        /// </summary>
        public static IoTDevicesController Objeto
        {
            // Lazy creation without a lock; concurrent first access may build extra instances,
            // but only the first one stored is ever returned.
            get
            {
                if (objeto == null)
                {
                    System.Threading.Interlocked.CompareExchange(ref objeto, new IoTDevicesController(), null);
                }
                return objeto;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Ocorre quando uma exceção é capturada na comunicação com os dispositivos IoT ou com a API.
        /// </summary>
        public event UnhandledExceptionEventHandler OnIoTDeviceException
        {
            // Lock-free add: retries the combine until no other thread has changed _handler
            // between the read and the swap.
            add
            {
                UnhandledExceptionEventHandler handler2;
                var handler = _handler;

                do
                {
                    handler2 = handler;
                    var handler3 = (UnhandledExceptionEventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _handler, handler3, handler2);
                } while (handler != handler2);
            }
            remove
            {
                UnhandledExceptionEventHandler handler2;
                var handler = _handler;

                do
                {
                    handler2 = handler;
                    var handler3 = (UnhandledExceptionEventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _handler, handler3, handler2);
                } while (handler != handler2);
            }
        }

        #endregion

        #region Métodos

        #region Métodos Privados
        /// <summary>
        /// Returns an empty string on any failure, after raising OnIoTDeviceException, so callers
        /// cannot tell an empty reply from an error. An empty baseAddress falls back to UrlIotAPI.
        /// </summary>
        private async Task<string> ObtemRespostaHttpPost(string urlAPI, string jsonConteudo, string baseAddress, ProxySettingsTO proxySetings, int timeOutSecondsHttpRequest)
        {
            string result = String.Empty;

            try
            {

                using (var client = HttpClientHelper.FabricaHttpClient(proxySetings, timeOutSecondsHttpRequest))
                {
                    if (baseAddress == String.Empty)
                    {
                        client.BaseAddress = new Uri(this.UrlIotAPI);
                    }
                    else
                    {
                        client.BaseAddress = new Uri(baseAddress);

                    }
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    StringContent stringContent = new StringContent(jsonConteudo, Encoding.UTF8, "application/json");
                    var content = await client.PostAsync(urlAPI, stringContent).ConfigureAwait(false);                    

                    {
                        // Throws on a non-success status, so the IsSuccessStatusCode check below
                        // always passes.
                        content.EnsureSuccessStatusCode();

                        if (content.IsSuccessStatusCode)
                        {
                            var resultContent = await content.Content.ReadAsStringAsync().ConfigureAwait(false);
                            result = resultContent;
                            // The raw body goes through TrataRespostaApi before it is returned.
                            result = Raiz.TrataRespostaApi(result);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                HandleIoTDeviceExceptions(e);
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Without subscribers the exception is silently dropped.
        /// </summary>
        private void HandleIoTDeviceExceptions(Exception e)
        {
            _handler?.Invoke(this, new UnhandledExceptionEventArgs(e, false));
        }
        #endregion

        #region Métodos públicos

        /// <summary>
        /// A null deviceId returns false without setting erro. The handlers are wired up only by
        /// the thread whose TryAdd wins the race.
        /// </summary>
        public bool EnviaMensagemIoT(string deviceId, string deviceKey, string mensagem, ref Exception erro)
        {
            bool ret = false;
            bool devicePreparado = true;

            if (deviceId != null)
            {
                if (!iotDevices.ContainsKey(deviceId))
                {
                    if (!iotDevices.TryAdd(deviceId,
                            new IoTDevice(this.UrlIotAPI, deviceId, deviceKey, this.AuthorizationKey)))
                    {
                        devicePreparado = iotDevices.ContainsKey(deviceId);
                    }
                    else
                    {
                        iotDevices[deviceId].OnIoTDeviceException += HandleIoTDeviceExceptions;
                        iotDevices[deviceId].OnIoTDeviceSendGUIException += HandleIoTDeviceExceptions;
                    }
                }

                if (devicePreparado)
                {
                    ret = iotDevices[deviceId].EnviaMensagemIoT(mensagem, ref erro);
                }
            }

            return ret;
        }

        void HandleIoTDeviceExceptions(object sender, UnhandledExceptionEventArgs e)
        {
            HandleIoTDeviceExceptions((Exception)e.ExceptionObject);
        }

        /// <summary>
        /// Blocks on .Result with a 100-second timeout. An empty reply deserializes to null, and
        /// the failure is already reported.
        /// </summary>
        public DeviceRegistryData ObtemNovoDeviceViaAPI(GeracaoDispositivoParams parametros)
        {
            try
            {
                string inputJson = JsonConvert.SerializeObject(parametros);
                return JsonConvert.DeserializeObject<DeviceRegistryData>(ObtemRespostaHttpPost(String.Empty, inputJson, Constantes.Canais.CanalFenleLor(parametros.Ambiente), parametros.proxySettings, 100).Result);
            }
            catch (Exception e)
            {
                HandleIoTDeviceExceptions(e);
                return null;
            }

        }

        public bool EnviaMensagemIoT(string deviceId, string deviceKey, AbstractMessageIoT mensagem, ref Exception erro)
        {
            string inputJson = JsonConvert.SerializeObject(mensagem);
            return EnviaMensagemIoT(deviceId, deviceKey, inputJson, ref erro);
        }



        /// <summary>
        /// Returns an empty string when the HTTP call fails and null when serialization fails.
        /// </summary>
        public string ObtemOpcoesIntegracao(InfoCfgIntegracaoParam parametros, string ambiente)
        {
            try
            {
                string inputJson = JsonConvert.SerializeObject(parametros);
                return ObtemRespostaHttpPost(String.Empty, inputJson, Constantes.Canais.CanalMonitor(ambiente), parametros.proxySettings, 100).Result;
            }
            catch (Exception e)
            {
                HandleIoTDeviceExceptions(e);
                return null;
            }
        }

        /// <summary>
        /// Converte string json em dynamic
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public object JsonToDynamic(string json)
        {
            // Nested objects become nested ExpandoObject instances. Null or invalid JSON throws
            // here, since nothing catches it.
            return JsonConvert.DeserializeObject<ExpandoObject>(json);
        }

        #endregion

        #endregion
        
        #region Dispose        

        /// <summary>
        /// Método que de fato libera a memória ocupada pelos componentes que foram abertos
        /// </summary>
        /// <param name="disposing">Indica se os recursos gerenciados também devem ser liberados.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    iotDevices.Clear();
                }

                // Set to null on both paths, so using the instance after Dispose throws
                // NullReferenceException.
                iotDevices = null;
                disposed = true;
            }
        }

        /// <summary>
        /// Finaliza a utilização de recursos de memória por parte desta instância
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        
    }
}
