namespace cloud.zalvivik.comuns.Protocolo
{
    /// <summary>
    /// Classe que armazena os pacotes recebidos
    /// </summary>
    class DadosRecebidos
    {
        /// <summary>
        /// Endereço IPv4 do remetente do pacote
        /// </summary>
        public string IpRemetente { get; set; }
        /// <summary>
        /// Número do socket do remetente do pacote
        /// </summary>
        public int HandleRemetente { get; set; }
        /// <summary>
        /// Carga de bytes do pacote
        /// </summary>
        public byte[] Dados { get; set; }
    }
}
