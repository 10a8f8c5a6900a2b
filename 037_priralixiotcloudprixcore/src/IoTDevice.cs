using System;
using System.Net.Http;
using System.Text;
using cloud.zalvivik.comuns.portable.Helper;

namespace priralix.iot.cloud.prix.core
{
    /// <summary>
    /// Um dispositivo IoT: envia as mensagens dele à API IoT (UrlIotAPI), identificado pelo deviceId e pela chave.
    /// </summary>
    public class IoTDevice
    {
        private readonly string _urlIotAPI;
        private readonly string _deviceId;
        private readonly string _deviceKey;
        private readonly string _authorizationKey;

        public IoTDevice(string urlIotAPI, string deviceId, string deviceKey, string authorizationKey)
        {
            _urlIotAPI = urlIotAPI;
            _deviceId = deviceId;
            _deviceKey = deviceKey;
            _authorizationKey = authorizationKey;
        }

        /// <summary>
        /// Falha de comunicação com a API.
        /// </summary>
        public event UnhandledExceptionEventHandler OnIoTDeviceException;

        /// <summary>
        /// A API recusou a mensagem.
        /// </summary>
        public event UnhandledExceptionEventHandler OnIoTDeviceSendGUIException;

        /// <summary>
        /// POST da mensagem (JSON) em UrlIotAPI. Devolve false, com o erro, quando não houve resposta de sucesso.
        /// </summary>
        public bool EnviaMensagemIoT(string mensagem, ref Exception erro)
        {
            try
            {
                using (var client = HttpClientHelper.FabricaHttpClient(null, 100))
                using (var request = new HttpRequestMessage(HttpMethod.Post, _urlIotAPI))
                {
                    request.Headers.Add("deviceid", _deviceId);
                    request.Headers.Add("devicekey", _deviceKey);
                    if (!string.IsNullOrEmpty(_authorizationKey))
                        request.Headers.TryAddWithoutValidation("Authorization", _authorizationKey);
                    request.Content = new StringContent(mensagem ?? string.Empty, Encoding.UTF8, "application/json");

                    using (HttpResponseMessage resposta = client.SendAsync(request).Result)
                    {
                        if (resposta.IsSuccessStatusCode)
                            return true;

                        erro = new Exception($"{(int)resposta.StatusCode} {resposta.ReasonPhrase}");
                        OnIoTDeviceSendGUIException?.Invoke(this, new UnhandledExceptionEventArgs(erro, false));
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                erro = ex;
                OnIoTDeviceException?.Invoke(this, new UnhandledExceptionEventArgs(ex, false));
                return false;
            }
        }
    }
}
