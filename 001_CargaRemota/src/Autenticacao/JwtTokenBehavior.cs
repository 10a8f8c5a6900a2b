using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Importacao.JwtToken;

namespace CargaRemota.Autenticacao
{
    /// <summary>
    /// Bearer authentication: every request but GetToken must carry "Authorization: Bearer token"
    /// that JwtHelper accepts for the endpoint and the store ("loja" in the query string).
    /// </summary>
    public class JwtTokenBehavior : IServiceBehavior
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                {
                    endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new JwtTokenInspector());
                }
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }

    public class JwtTokenInspector : IDispatchMessageInspector
    {
        private const string ENDPOINT_TOKEN = "GetToken";

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            OperationContext.Current.IncomingMessageProperties["AuthType"] = TipoAutenticacaoEnum.Bearer;

            string endPoint = request.Properties.Via.Segments.Last().TrimEnd('/');
            if (endPoint == ENDPOINT_TOKEN)
            {
                return null;
            }

            HttpRequestMessageProperty httpRequest = request.Properties.ContainsKey(HttpRequestMessageProperty.Name) ? request.Properties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty : null;
            string autorizacao = httpRequest?.Headers[HttpRequestHeader.Authorization];
            string loja = WebOperationContext.Current?.IncomingRequest?.UriTemplateMatch?.QueryParameters?["loja"];

            if (string.IsNullOrEmpty(autorizacao) || !autorizacao.StartsWith("Bearer ") ||
                !JwtHelper.ValidaToken(autorizacao.Substring("Bearer ".Length), endPoint, loja))
            {
                WebFaultException wex = new WebFaultException(HttpStatusCode.Unauthorized);
                wex.Data.Add("HttpStatusCode", wex.StatusCode);
                throw wex;
            }
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
        }
    }
}
