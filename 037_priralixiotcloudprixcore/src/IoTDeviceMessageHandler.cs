using cloud.zalvivik.comuns.portable.Implementation;
using System;

namespace priralix.iot.cloud.prix.core {
    /// <summary>
    /// Holds the device credentials given at construction, which are not checked for null or empty,
    /// and sends each message with them.
    /// </summary>
    internal class IoTDeviceMessageHandler {
        /// <summary>
        /// Identifica o dispositivo.
        /// </summary>
        public string DeviceId { get; private set; }

        /// <summary>
        /// Chave do device
        /// </summary>
        public string DeviceKey { get; private set; }

        /// <summary>
        /// Local os da api.
        /// </summary>
        public string UrlIotAPI { get; private set; }

        /// <summary>
        /// Identificador do tenant.
        /// </summary>
        public string AuthorizationKey { get; private set; }



        /// <summary>
        /// Evento para captura da execpionEvento.
        /// </summary>
        public event UnhandledExceptionEventHandler OnIoTDeviceMessageException;

        /// <summary>
        /// Cria uma instância da classe IoTDeviceMessageHandler
        /// Classe auxiliar para envio de mensagens pelo Iot Client.
        /// </summary>
        /// <param name="urlIotAPI">Url da API</param>
        /// <param name="deviceId">Identificador do dispositivo</param>
        /// <param name="deviceKey">Chave do dispositivo.</param>
        /// <param name="authorizationKey">Identificador do tenant.</param>
        public IoTDeviceMessageHandler(string urlIotAPI, string deviceId, string deviceKey, string authorizationKey) {
            this.UrlIotAPI = urlIotAPI;
            this.DeviceId = deviceId;
            this.DeviceKey = deviceKey;
            this.AuthorizationKey = authorizationKey;
        }


        /// <summary>
        /// Função para envio de mensagem para o Iot Client.
        /// </summary>
        public bool SendMessageToDevice(string mensagemSerializada, ref Exception erro) {
            // A call that returns without throwing but fails leaves erro untouched, so callers
            // must check the return value, not just erro.
            bool retorno = false;
            try {
                ResultCallApi result = IoTApiCall.ExecutaApiInformaIotData(this.UrlIotAPI, this.AuthorizationKey, this.DeviceId, this.DeviceKey, mensagemSerializada);
                // Success needs both the HTTP status and the API's own Sucesso flag, so a 2xx
                // response whose body reports failure still returns false.
                retorno = (result.IsSuccessStatusCode && result.Sucesso);
            }
            catch (Exception err) {
                // erro is assigned only when an exception is caught, so the caller sees the
                // exception both here and through the event.
                erro = err;
                this.GeraExcecao(err);
                retorno = false;
            }
            return retorno;
        }

        private void GeraExcecao(Exception err) {
            // The event is raised with isTerminating false, and nothing happens when no handler is
            // attached.
            OnIoTDeviceMessageException?.Invoke(this, new UnhandledExceptionEventArgs(err, false));
        }
    }
}
