/*
 * Builds a WCF ServiceHost for a service type and contract, configured from the protocol,
 * authentication type, address, timeout, port and certificate thumbprint given to the constructor.
 * CreateServiceHost adds a net.tcp endpoint at the relative address tcp for TCP. For HTTP and
 * HTTPS it adds a REST WebHttp endpoint at rest plus a metadata endpoint at mex. The REST paths
 * share helpers for timeouts, unlimited message and reader quotas, security and credentials, and
 * HTTPS also binds the certificate to the port. Every host gets LoggingBehavior, and the returned
 * host is not yet opened.
 */
using CargaRemota.Autenticacao;
using System;
using System.IdentityModel.Selectors;
using System.Net.Security;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.ServiceModel.Web;
using System.Text;
using System.Xml;
using Alnolor.MGV7.Comuns.Enums;

namespace CargaRemota.ServiceHostHelper
{
    public class ServiceHostFactory
    {
        public const string TCP = "tcp";
        public const string MEX = "mex";
        public const string REST = "rest";

        private EnumProtocolo Protocolo { get; set; }
        private Uri Endereco { get; set; }
        private TimeSpan TimeOut { get; set; }
        private TipoAutenticacaoEnum Autenticacao { get; set; }
        private int Porta { get; set; }
        /// <summary>
        /// This thumbprint is used both to find the certificate in the LocalMachine personal store
        /// and to bind that certificate to Porta.
        /// </summary>
        private string CertificadoDigital { get; set; }

        public ServiceHostFactory(EnumProtocolo protocolo,
            TipoAutenticacaoEnum tipoAutenticacaoEnum,
            Uri endereco, TimeSpan timeOut, int porta, string certificadoDigital)
        {
            Protocolo = protocolo;
            Endereco = endereco;
            TimeOut = timeOut;
            Autenticacao = tipoAutenticacaoEnum;
            Porta = porta;
            CertificadoDigital = certificadoDigital;
        }

        public ServiceHost CreateServiceHost<TService, TInterface>() where TService : TInterface
        {
            var serviceHost = new ServiceHost(typeof(TService), Endereco);

            // A protocol outside these three cases adds no endpoint.
            switch (Protocolo)
            {
                case EnumProtocolo.TCP:
                    ConfiguraProtolocoTCP<TInterface>(serviceHost);
                    break;
                case EnumProtocolo.HTTP:
                    ConfiguraProtolocoHTTP<TInterface>(serviceHost);
                    break;
                case EnumProtocolo.HTTPS:
                    ConfiguraProtolocoHTTPS<TInterface>(serviceHost);
                    break;
            }

            // Added after the protocol setup, so it covers whichever endpoints were created.
            serviceHost.Description.Behaviors.Add(new LoggingBehavior());

            return serviceHost;
        }

        private void ConfiguraProtolocoTCP<TInterface>(ServiceHost serviceHost)
        {
            var binding = CriaBindingComValoresPadraoDeTimeout<NetTcpBinding>();
            // Accepts messages up to int.MaxValue bytes, and the reader quotas are lifted in the
            // same way.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas = CriaReaderQuotasPadrao();
            serviceHost.AddServiceEndpoint(typeof(TInterface), binding, TCP);
        }
        private void ConfiguraProtolocoHTTP<TInterface>(ServiceHost serviceHost)
        {
            // Publishes metadata through HTTP GET and through the mex endpoint, both relative to
            // the base address.
            serviceHost.Description.Behaviors.Add(new ServiceMetadataBehavior() { HttpGetEnabled = true });
            serviceHost.AddServiceEndpoint(typeof(IMetadataExchange), MetadataExchangeBindings.CreateMexHttpBinding(), MEX);

            var binding = CriaBindingComValoresPadraoDeTimeout<WebHttpBinding>();
            binding.AllowCookies = false;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.Security = CriaConfiguracaoSeguranca();
            binding.ReaderQuotas = CriaReaderQuotasPadrao();

            serviceHost.AddServiceEndpoint(typeof(TInterface), binding, REST);

            // The last endpoint in the description is the REST one just added; WebHttpBehavior
            // makes it answer plain HTTP requests instead of SOAP.
            serviceHost.Description.Endpoints[serviceHost.Description.Endpoints.Count - 1].Behaviors.Add(new WebHttpBehavior());
            var ct = serviceHost.Description.Endpoints[serviceHost.Description.Endpoints.Count - 1].Contract;
            // Each operation's serializer gets an unlimited object graph, with a serializer
            // behavior created when the operation lacks one, so large responses do not exceed the
            // default item limit.
            foreach (var op in ct.Operations)
            {
                var dc = op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dc == null)
                {
                    dc = new DataContractSerializerOperationBehavior(op);
                    op.Behaviors.Add(dc);
                }
                dc.MaxItemsInObjectGraph = int.MaxValue;
            }

            AdicionaServicosAutenticacao(serviceHost);
        }

        private void ConfiguraProtolocoHTTPS<TInterface>(ServiceHost serviceHost)
        {
            serviceHost.Description.Behaviors.Add(new ServiceMetadataBehavior() { HttpGetEnabled = false, HttpsGetEnabled = true });
            serviceHost.AddServiceEndpoint(typeof(IMetadataExchange), MetadataExchangeBindings.CreateMexHttpsBinding(), MEX);

            var binding = CriaBindingComValoresPadraoDeTimeout<WebHttpBinding>();
            binding.AllowCookies = false;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.WriteEncoding = System.Text.Encoding.UTF8;
            binding.TransferMode = TransferMode.Buffered;
            binding.Security = CriaConfiguracaoSeguranca();
            // Forces Transport mode after the shared security setup, so Basic authentication runs
            // over TLS here instead of TransportCredentialOnly; the credential type chosen there
            // is kept.
            binding.Security.Mode = WebHttpSecurityMode.Transport;
            binding.ReaderQuotas = CriaReaderQuotasPadrao();

            serviceHost.AddServiceEndpoint(typeof(TInterface), binding, REST);

            serviceHost.Description.Endpoints[serviceHost.Description.Endpoints.Count - 1].Behaviors.Add(new WebHttpBehavior());

            var ct = serviceHost.Description.Endpoints[serviceHost.Description.Endpoints.Count - 1].Contract;
            foreach (var op in ct.Operations)
            {
                var dc = op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dc == null)
                {
                    dc = new DataContractSerializerOperationBehavior(op);
                    op.Behaviors.Add(dc);
                }
                dc.MaxItemsInObjectGraph = int.MaxValue;
            }

            AdicionaServicosAutenticacao(serviceHost);

            // Runs after the endpoints and credentials are configured, and binds the certificate
            // to Porta under the application's GUID.
            VinculaCertificadoDigitaNoServico();
        }

        private T CriaBindingComValoresPadraoDeTimeout<T>() where T : Binding, new()
        {
            var binding = new T();
            // All three timeouts share the one value, while CloseTimeout keeps the binding's
            // default.
            binding.SendTimeout = TimeOut;
            binding.ReceiveTimeout = TimeOut;
            binding.OpenTimeout = TimeOut;
            return binding;
        }

        private WebHttpSecurity CriaConfiguracaoSeguranca()
        {
            var security = new WebHttpSecurity();

            // Bearer and no authentication keep the defaults of a new WebHttpSecurity; for Bearer,
            // AdicionaServicosAutenticacao adds JwtTokenBehavior instead.
            switch (Autenticacao)
            {
                case TipoAutenticacaoEnum.UsuarioSenha:
                    security.Mode = WebHttpSecurityMode.TransportCredentialOnly;
                    security.Transport = new HttpTransportSecurity
                    {
                        ClientCredentialType = HttpClientCredentialType.Basic
                    };
                    break;

                case TipoAutenticacaoEnum.CertificadoDigital:
                    security.Mode = WebHttpSecurityMode.Transport;
                    security.Transport = new HttpTransportSecurity
                    {
                        ClientCredentialType = HttpClientCredentialType.Certificate
                    };
                    break;
            }

            return security;
        }
        private void AdicionaServicosAutenticacao(ServiceHost serviceHost)
        {
            ServiceCredentials serviceCredentials = new ServiceCredentials();

            switch (Autenticacao)
            {
                case TipoAutenticacaoEnum.UsuarioSenha:
                    // Basic credentials are checked by UsuarioMGVValidator instead of by Windows
                    // accounts.
                    serviceCredentials.UserNameAuthentication.UserNamePasswordValidationMode = System.ServiceModel.Security.UserNamePasswordValidationMode.Custom;
                    serviceCredentials.UserNameAuthentication.CustomUserNamePasswordValidator = new UsuarioMGVValidator();

                    serviceHost.Description.Behaviors.Add(serviceCredentials);
                    serviceHost.Description.Behaviors.Add(new UsuarioSenhaBehavior());
                    break;

                case TipoAutenticacaoEnum.CertificadoDigital:
                    // Looks up the certificate by thumbprint in LocalMachine\My; a thumbprint with
                    // no match makes this call throw.
                    serviceCredentials.ServiceCertificate.SetCertificate(
                        StoreLocation.LocalMachine,
                        StoreName.My,
                        X509FindType.FindByThumbprint,
                        CertificadoDigital);

                    serviceHost.Description.Behaviors.Add(serviceCredentials);
                    break;

                case TipoAutenticacaoEnum.Bearer:
                    // Inserted at index 0 so it comes before the behaviors already on the host,
                    // such as the metadata behavior.
                    serviceHost.Description.Behaviors.Insert(0, new JwtTokenBehavior());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Raises every XML reader limit to int.MaxValue so large payloads are not rejected while
        /// they are read.
        /// </summary>
        private XmlDictionaryReaderQuotas CriaReaderQuotasPadrao()
        {
            return new XmlDictionaryReaderQuotas
            {
                MaxStringContentLength = int.MaxValue,
                MaxArrayLength = int.MaxValue,
                MaxBytesPerRead = int.MaxValue,
                MaxDepth = int.MaxValue,
                MaxNameTableCharCount = int.MaxValue
            };
        }

        private string RecuperaGuidAplicacao()
        {
            Assembly assembly = typeof(Program).Assembly;
            // Takes the first GuidAttribute on the assembly that contains Program; if the assembly
            // has none, the index throws.
            GuidAttribute aGuid = (GuidAttribute)assembly.GetCustomAttributes(typeof(GuidAttribute), true)[0];
            return aGuid.Value;
        }

        private void VinculaCertificadoDigitaNoServico()
        {
            var guid = RecuperaGuidAplicacao();
            CertificateHelper.VinculaCertificadoDigitaNoServico(Porta, CertificadoDigital, guid);
        }
    }
}
