/*
 * Logs each request the service answers, recording the operation name, the caller's user and the
 * reply's HTTP status. AfterReceiveRequest works out the endpoint and the user from the AuthType
 * message property and returns them as an anonymous object. WCF passes that object back to
 * BeforeSendReply as correlation state. BeforeSendReply reads the object dynamically, takes the
 * status from the reply and chooses the logging method that matches the same authentication type.
 * Bearer requests usually take their user from the JWT in the Authorization header, but the
 * GetToken endpoint reads the user from the request body.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Xml.Linq;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Importacao.JwtToken;
using Alnolor.MGV7.Negocio.Persistencia;

namespace CargaRemota.ServiceHostHelper
{
    public class RequisicaoLoggerInspector : IDispatchMessageInspector
    {
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // Mono's net.tcp transport sets no Via; the message's To header names the same endpoint there.
            string endpoint = (request.Properties.Via ?? request.Headers.To).Segments.Last();
            string usuario = string.Empty;

            var operationContext = OperationContext.Current;

            // Without an AuthType property, the request counts as unauthenticated; if the property
            // holds something other than this enum, the as-cast gives null, and the request falls
            // through with an empty user.
            TipoAutenticacaoEnum? type = TipoAutenticacaoEnum.SemAutenticacao;

            if (operationContext != null && operationContext.IncomingMessageProperties.ContainsKey("AuthType"))
            {
                type = operationContext.IncomingMessageProperties["AuthType"] as TipoAutenticacaoEnum?;
            }

            if (type.HasValue)
            {
                switch (type.Value)
                {
                    case TipoAutenticacaoEnum.UsuarioSenha:
                        // For Basic authentication, the user is the identity name WCF
                        // authenticated, or null when there is no security context.
                        usuario = operationContext?.ServiceSecurityContext?.PrimaryIdentity?.Name;
                        return new { endpoint, usuario };
                    case TipoAutenticacaoEnum.Bearer:
                        usuario = ObtemUsuarioJWT(ref request, endpoint);
                        return new { endpoint, usuario };
                }
            }

            // Any other authentication type returns the endpoint with an empty user.
            return new { endpoint, usuario };
        }

        private string ObtemUsuarioJWT(ref Message request, string endpoint)
        {
            string usuario = string.Empty;

            var httpRequest = request.Properties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;

            // For endpoints in ENDPOINTS_IGNORADOS, the user is read from a usuario element in the
            // message body instead of from the Authorization header.
            if (endpoint != null && ENDPOINTS_IGNORADOS.Contains(endpoint.ToString()) && request != null)
            {
                var requestAsStr = request.ToString();
                // The buffer is sized at four times the message's text length, so a 500-character
                // message allows 2000 bytes.
                var bufferSize = requestAsStr.Length * 2 * 2;

                using (var buffer = request.CreateBufferedCopy(bufferSize))
                using (var requestCopy = buffer.CreateMessage())
                {
                    try
                    {
                        // A WCF message body can be read only once, so the caller's request is
                        // replaced with a fresh copy before requestCopy's body is consumed;
                        // without this, the operation would receive a message that has already
                        // been read.
                        request = buffer.CreateMessage();

                        var requestReader = requestCopy.GetReaderAtBodyContents();
                        string requestXmlBody = requestReader.ReadOuterXml();
                        var xdoc = XDocument.Parse(requestXmlBody);
                        // Takes the first usuario element at any depth; if there is none, the user
                        // stays empty.
                        var element = xdoc.Descendants("usuario").FirstOrDefault();

                        if (element != null)
                        {
                            usuario = element.Value;
                        }
                    }
                    catch
                    {
                        // Any failure while reading or parsing the body gives an empty user
                        // instead of failing the request.
                        usuario = string.Empty;
                    }
                }
            }
            else
            {
                var authHeader = httpRequest.Headers[HttpRequestHeader.Authorization];
                // Strips the "Bearer " prefix so JwtHelper receives the bare token.
                usuario = JwtHelper.ObtemUsuario(authHeader.Replace("Bearer ", ""));
            }

            return usuario;
        }

        private void LogUsuarioSenha(WebOperationContext webContext, string usuario, string endpoint, int statusCode)
        {
            string url = webContext?.IncomingRequest?.UriTemplateMatch?.RequestUri?.ToString() ?? "";
            string logMessage = $"Requisição recebida: Endpoint: {endpoint}, Usuário: {usuario}, URL: {url}";

            using (var logNegocio = new LogRequisicaoAPINegocio())
            {
                // A null user is passed on as an empty string; logMessage was built beforehand, so
                // its text is not affected.
                if (string.IsNullOrEmpty(usuario))
                {
                    usuario = "";
                }

                logNegocio.GeraLogRequisicaoAPI(logMessage, CategoriaLogAplicacao.RequisicaoAPI, usuario, "7.5.21", endpoint, statusCode);
            }
        }

        private void LogBearerToken(WebOperationContext webContext, ref Message reply, string endpoint, int statusCode, string usuario)
        {
            // For ignored endpoints, the log line leaves out the URL.
            if (endpoint != null && ENDPOINTS_IGNORADOS.Contains(endpoint.ToString()))
            {
                using (var logNegocio = new LogRequisicaoAPINegocio())
                {

                    string logMessage = $"Requisição recebida: Endpoint: {endpoint}, Usuário: {usuario}";
                    logNegocio.GeraLogRequisicaoAPI(logMessage, CategoriaLogAplicacao.RequisicaoAPI, usuario, "7.5.21", endpoint, statusCode);
                }
            }
            else
            {
                string url = webContext?.IncomingRequest?.UriTemplateMatch?.RequestUri?.ToString() ?? "";

                using (var logNegocio = new LogRequisicaoAPINegocio())
                {
                    string logMessage = $"Requisição recebida: Endpoint: {endpoint}, Usuário: {usuario}, URL: {url}";
                    logNegocio.GeraLogRequisicaoAPI(logMessage, CategoriaLogAplicacao.RequisicaoAPI, usuario, "7.5.21", endpoint, statusCode);
                }
            }
        }

        /// <summary>
        /// Endpoints whose Bearer requests take the user from the body and whose log line omits the
        /// URL.
        /// </summary>
        private readonly string[] ENDPOINTS_IGNORADOS = { "GetToken" };

        private void LogSemAutenticacao(WebOperationContext webContext, string endpoint, int statusCode)
        {
            string url = webContext?.IncomingRequest?.UriTemplateMatch?.RequestUri?.ToString() ?? "";

            using (var logNegocio = new LogRequisicaoAPINegocio())
            {
                string logMessage = $"Requisição recebida: Endpoint: {endpoint}, URL: {url}";
                logNegocio.GeraLogRequisicaoAPI(logMessage, CategoriaLogAplicacao.RequisicaoAPI, null, "7.5.21", endpoint, statusCode);
            }
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            var operationContext = OperationContext.Current;
            TipoAutenticacaoEnum? type = TipoAutenticacaoEnum.SemAutenticacao;
            // correlationState is the anonymous object returned by AfterReceiveRequest; dynamic
            // access reads its endpoint and usuario members, and both become null when the state
            // is null.
            dynamic state = correlationState;
            var endpoint = state?.endpoint as string;
            var usuario = state?.usuario as string;

            if (operationContext != null && operationContext.IncomingMessageProperties.ContainsKey("AuthType"))
            {
                type = operationContext.IncomingMessageProperties["AuthType"] as TipoAutenticacaoEnum?;
            }

            // Nothing is logged when there is no endpoint.
            if (!string.IsNullOrEmpty(endpoint))
            {
                var webContext = WebOperationContext.Current;
                int statusCode = 0;
                // The status stays 0 when the reply carries no HTTP response property.
                if (reply.Properties.ContainsKey(HttpResponseMessageProperty.Name))
                {
                    var httpResponse = reply.Properties[HttpResponseMessageProperty.Name] as HttpResponseMessageProperty;
                    if (httpResponse != null)
                    {
                        statusCode = (int)httpResponse.StatusCode;
                    }
                }

                if (type.HasValue)
                {
                    switch (type.Value)
                    {
                        case TipoAutenticacaoEnum.UsuarioSenha:
                            LogUsuarioSenha(webContext, usuario, endpoint, statusCode);
                            break;
                        case TipoAutenticacaoEnum.Bearer:
                            LogBearerToken(webContext, ref reply, endpoint, statusCode, usuario);
                            break;
                        default:
                            LogSemAutenticacao(webContext, endpoint, statusCode);
                            break;
                    }
                }
                else
                {
                    // An AuthType value that is not this enum falls back to the unauthenticated
                    // log line.
                    LogSemAutenticacao(webContext, endpoint, statusCode);
                }
            }
        }
    }
}
