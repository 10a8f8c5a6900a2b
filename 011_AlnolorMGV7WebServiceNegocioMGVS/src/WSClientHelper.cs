using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.WebService.Negocio.MGVService;

namespace Alnolor.MGV7.WebService.Negocio
{
    /// <summary>
    /// Cria o cliente do MGVService de outra loja ou do MGV Global, nos enderecos em que a
    /// CargaRemota o publica (endpoint "tcp" em net.tcp, "rest" em http/https).
    /// </summary>
    public static class WSClientHelper
    {
        public const string ENDERECO_TCP = "net.tcp://{0}:{1}/tcp/tcp";
        public const string ENDERECO_HTTP = "http://{0}:{1}/MGV7_WCF/rest";
        public const string ENDERECO_HTTPS = "https://{0}:{1}/MGV7_WCF/rest";

        /// <summary>
        /// Cliente do web service configurado na loja (protocolo, endereco e porta).
        /// </summary>
        public static bool InicialServico(LojaTO loja, out MGVServiceClient cliente, out string erro)
        {
            cliente = null;
            if (!loja.ValidaConfiguracoesDoServico(out erro))
                return false;

            return InicialServico((EnumProtocolo)loja.Protocolo.Value, loja.UrlDoWebService, loja.Porta.Value, loja.Nome, out cliente, out erro);
        }

        /// <summary>
        /// Cliente aberto em endereco:porta; false com a mensagem em erro quando nao conecta.
        /// </summary>
        public static bool InicialServico(EnumProtocolo protocolo, string endereco, int porta, string nome, out MGVServiceClient cliente, out string erro)
        {
            cliente = null;
            erro = string.Empty;
            try
            {
                Binding binding;
                string formato;
                switch (protocolo)
                {
                    case EnumProtocolo.TCP:
                    case EnumProtocolo.tcp:
                        NetTcpBinding tcp = new NetTcpBinding();
                        tcp.MaxReceivedMessageSize = int.MaxValue;
                        tcp.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
                        binding = tcp;
                        formato = ENDERECO_TCP;
                        break;
                    default:
                        WebHttpBinding web = new WebHttpBinding();
                        web.MaxReceivedMessageSize = int.MaxValue;
                        web.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
                        formato = ENDERECO_HTTP;
                        if (protocolo == EnumProtocolo.Https || protocolo == EnumProtocolo.HTTPS)
                        {
                            web.Security.Mode = WebHttpSecurityMode.Transport;
                            formato = ENDERECO_HTTPS;
                        }
                        binding = web;
                        break;
                }

                cliente = new MGVServiceClient(binding, new EndpointAddress(string.Format(formato, endereco, porta)));
                if (binding is WebHttpBinding)
                    cliente.Endpoint.EndpointBehaviors.Add(new WebHttpBehavior());
                System.Transactions.Transaction ambiente = System.Transactions.Transaction.Current;
                // Under Mono the net.tcp transaction-flow channel opens a TransactionScope it never
                // disposes, which leaves its transaction ambient on this thread, even when Open fails.
                try { cliente.Open(); }
                finally { System.Transactions.Transaction.Current = ambiente; }
                return true;
            }
            catch (Exception ex)
            {
                erro = string.Format("{0}: {1}", nome, ex.Message);
                cliente = null;
                return false;
            }
        }
    }
}
