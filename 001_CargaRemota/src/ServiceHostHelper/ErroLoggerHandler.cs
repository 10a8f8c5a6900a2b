/*
 * Acts as a WCF error handler that writes each fault to the API request log, along with the
 * endpoint name, the URL and an HTTP status code taken from the exception. ProvideFault does the
 * logging but never assigns the fault message, so WCF builds its usual fault response.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Net;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes.Logger;
using System.Linq;

namespace CargaRemota.ServiceHostHelper
{
    public class ErroLoggerHandler : IErrorHandler
    {
        public bool HandleError(Exception error)
        {
            // Returning false tells WCF the error was not handled here, so WCF's normal error
            // processing continues.
            return false; 
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            var operationContext = OperationContext.Current;
            string endpoint = null;
            string url = null;
            int statusCode = 0;

            // The status comes from a WebFaultException; otherwise from an HttpStatusCode or int
            // stored under Data["HttpStatusCode"]; otherwise it stays 0.
            var webEx = error as WebFaultException;
            if (webEx != null)
            {
                statusCode = (int)webEx.StatusCode;
            }
            else if (error.Data.Contains("HttpStatusCode"))
            {
                var raw = error.Data["HttpStatusCode"];
                if (raw is HttpStatusCode hsc1)
                    statusCode = (int)hsc1;
                else if (raw is int)
                    statusCode = (int)raw;
            }

            var webContext = WebOperationContext.Current;
            url = webContext?.IncomingRequest?.UriTemplateMatch?.RequestUri?.ToString();

            if (!string.IsNullOrEmpty(url))
            {
                var uri = new Uri(url);
                var segments = uri.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (segments.Length > 0)
                {
                    // The endpoint is the last path segment of the request URI, so /rest/GetToken
                    // gives GetToken.
                    endpoint = segments[segments.Length - 1];
                }
            }

            using (var logNegocio = new LogRequisicaoAPINegocio())
            {
                string logMessage = $"Exceção: {error.Message} Endpoint: {endpoint}, URL: {url}";
                logNegocio.GeraLogRequisicaoAPI(logMessage, CategoriaLogAplicacao.RequisicaoAPI, null, "7.5.21", endpoint, statusCode);
            }
        }
    }
}
