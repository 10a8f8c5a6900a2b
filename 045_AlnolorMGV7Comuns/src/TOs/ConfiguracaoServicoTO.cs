/*
 * Connection settings for a service: server, port, protocol and a keyword.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class ConfiguracaoServicoTO
    {
        public string Servidor { get; set; }

        public int Porta { get; set; }

        public Enums.EnumProtocolo Protocolo { get; set; }

        public string PalavraChave { get; set; }
    }
}
