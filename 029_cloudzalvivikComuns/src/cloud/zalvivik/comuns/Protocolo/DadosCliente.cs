namespace cloud.zalvivik.comuns.Protocolo
{
    /// <summary>
    /// Classe que armazena dados do cliente que estabeleceu a conexão
    /// </summary>
    class DadosCliente
    {
        /// <summary>
        /// Endereço IPv4 do remetente do pacote
        /// </summary>
        public string IpRemetente { get; set; }
        /// <summary>
        /// Número do socket do remetente do pacote
        /// </summary>
        public int HandleRemetente { get; set; }
    }
}
