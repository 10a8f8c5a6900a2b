using System.ServiceModel;
using Alnolor.MIT.Comuns.ClienteWCFMit;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Client of the MIT WCF service (IMitWcf) on the computer responsible for the communication.
    /// </summary>
    public static class WSMitClientHelper
    {
        /// <summary>
        /// Client over net.tcp at computador:porta, with the object-graph limit lifted as
        /// ReaderQuotaExtension does.
        /// </summary>
        public static MitWcfClient InicializaServicoTCP(string computador, int porta)
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            MitWcfClient cliente = new MitWcfClient(binding, new EndpointAddress(string.Format("net.tcp://{0}:{1}/MitWcf", computador, porta)));
            cliente.Endpoint.EndpointBehaviors.Add(new ReaderQuotaExtension());
            return cliente;
        }
    }
}
