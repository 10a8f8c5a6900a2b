namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Classe que representa o container que envia a lista de estados de comunicação das balanças través da rede de comunicação do MIT.
    /// </summary>
    public class AtualizarEstadoComunicacaoContainerTO
    {
        /// <summary>
        /// Both fields stay null until set; the constructor fills nothing, so readers must allow
        /// for a missing MAC address or list.
        /// </summary>
        string _listaEstadosComunicacaoZipado;
        string _macAddress;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public AtualizarEstadoComunicacaoContainerTO()
        {
        }

        /// <summary>
        /// Lista que representa os estados de comunicação das balanças.
        /// </summary>
        public string ListaEstadosComunicacaoZipado
        {
            // Carried as a string, so the zipped list must already be encoded as text by the
            // sender and decoded by the receiver.
            get { return _listaEstadosComunicacaoZipado; }
            set { _listaEstadosComunicacaoZipado = value; }
        }

        /// <summary>
        /// MacAddress da balança que está enviando a lista de estado de comunicação
        /// </summary>
        public string MacAddress
        {
            get { return _macAddress; }
            set { _macAddress = value; }
        }

        /// <summary>
        /// Assinatura para sabermos se a mensagem partiu do monitoramento. No monitoramento não envia e aqui dá nulo.
        /// No exclusivo do MIT enviamos 666000
        /// </summary>
        public int AssinaturaParaLog;
    }
}
