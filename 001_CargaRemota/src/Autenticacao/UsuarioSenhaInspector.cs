/*
 * WCF message inspector that checks every incoming request after user/password authentication. It
 * takes the caller's name from the security context, the last URI segment as the endpoint, and a
 * store code ("loja") from the query string or, failing that, the XML body. It then asks
 * AutenticacaoHelper first whether the user may reach the endpoint and then whether they may reach
 * that store, and rejects the call with HTTP 401 if either check fails. UsuarioMGVValidator
 * handles the credential step: it rejects empty values, passes the rest to AcessoSistemaNegocio,
 * and turns any failure into a 401.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Xml.Linq;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Importacao.Autenticacao;

namespace CargaRemota.Autenticacao
{
    public class UsuarioSenhaInspector : IDispatchMessageInspector
    {
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // Marks the message as user/password authenticated so later code can read "AuthType"
            // from the incoming message properties.
            OperationContext.Current.IncomingMessageProperties["AuthType"] = TipoAutenticacaoEnum.UsuarioSenha;

            OperationContext oContext = OperationContext.Current;
            string usuario = oContext?.ServiceSecurityContext?.PrimaryIdentity?.Name;
            string endPoint = null;

            WebOperationContext webContext = WebOperationContext.Current;
            HttpRequestMessageProperty httpRequest = request.Properties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;

            if (webContext?.IncomingRequest?.UriTemplateMatch?.RequestUri != null)
            {
                // For a request URI ending in "/svc/Importa/", the last segment is "Importa/",
                // which becomes "Importa"; with no URI template match, endPoint stays null.
                endPoint = webContext.IncomingRequest.UriTemplateMatch.RequestUri.Segments.Last().TrimEnd('/');
            }

            string loja = ObtemLoja(ref request, httpRequest, webContext);
            TipoValidacaoLojaEnum tipoValidacaoLoja;

            // The endpoint check must run first because it supplies tipoValidacaoLoja, which the
            // store check then uses.
            if (!AutenticacaoHelper.PossuiAcessoEndpoint(usuario, endPoint, out tipoValidacaoLoja))
            {
                LancaExcecacaoWebFault(HttpStatusCode.Unauthorized);
            }

            if (!AutenticacaoHelper.PossuiAcessoLoja(usuario, loja, tipoValidacaoLoja))
            {
                LancaExcecacaoWebFault(HttpStatusCode.Unauthorized);
            }

            return null;
        }

        private void LancaExcecacaoWebFault(HttpStatusCode httpStatusCode)
        {
            WebFaultException wex = new WebFaultException(httpStatusCode);
            // Copies the status code into the exception's Data dictionary so handlers further on
            // can read it without casting.
            wex.Data.Add("HttpStatusCode", wex.StatusCode);
            throw wex;
        }

        /// <summary>
        /// Nothing is done to replies; AfterReceiveRequest always returns null, so there is no
        /// correlation state.
        /// </summary>
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
        }

        private string ObtemLoja(ref Message request, HttpRequestMessageProperty httpRequest, WebOperationContext webContext)
        {
            // The query string wins: for "?loja=12" this returns "12" without reading the body.
            string loja = webContext?.IncomingRequest?.UriTemplateMatch?.QueryParameters?["loja"];

            if (!string.IsNullOrEmpty(loja))
            {
                return loja;
            }

            if (httpRequest != null && request != null && !request.IsEmpty)
            {
                string content = request.ToString();
                // The buffer limit is four times the message's text length, e.g. 100 characters
                // gives 400.
                int bufferSize = content.Length * 2 * 2;
                using (MessageBuffer messageBuffer = request.CreateBufferedCopy(bufferSize))
                {
                    using (Message msgMessage = messageBuffer.CreateMessage())
                    {
                        // After CreateBufferedCopy the original message cannot be read again, so
                        // request is replaced with a fresh copy and the service still gets an
                        // unread body.
                        request = messageBuffer.CreateMessage();
                        using (System.Xml.XmlDictionaryReader xr = msgMessage.GetReaderAtBodyContents())
                        {
                            string msgbodyxml = xr.ReadOuterXml();
                            // If the body is not valid XML, the error is swallowed and the method
                            // falls through to return null.
                            try
                            {
                                XDocument oBody = XDocument.Parse(msgbodyxml);
                                // Takes the first element named "loja" with no namespace, at any
                                // depth in the body.
                                XElement xlLoja = oBody.Descendants("loja").FirstOrDefault();
                                if (xlLoja != null)
                                {
                                    return xlLoja.Value;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            // A null store is still passed on to PossuiAcessoLoja.
            return null;
        }
    }

    public class UsuarioMGVValidator : System.IdentityModel.Selectors.UserNamePasswordValidator
    {
        public override void Validate(string userName, string password)
        {
            // Empty credentials are rejected before any database work.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                throw new ArgumentNullException("Usuário ou senha inválidos");
            }

            // Any exception from the login check becomes a plain 401, and the original exception
            // is dropped.
            try
            {
                using (Alnolor.MGV7.Negocio.Persistencia.AcessoSistemaNegocio oAcesso =
                       new Alnolor.MGV7.Negocio.Persistencia.AcessoSistemaNegocio(Alnolor.MGV7.Comuns.Utils
                           .InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    oAcesso.Login = userName;
                    oAcesso.Senha = password;
                    oAcesso.VerificaUtilizacaoWebService();
                }
            }
            catch
            {
                WebFaultException wex = new WebFaultException(HttpStatusCode.Unauthorized);
                wex.Data.Add("HttpStatusCode", wex.StatusCode);
                throw wex;
            }
        }
    }
}
