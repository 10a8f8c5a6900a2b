namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// A file to be transferred, with its content held in memory.
    /// </summary>
    public class ArquivosTO
    {
        public int Id { get; set; }

        /// <summary>
        /// Lugar onde o arquivo esta localizado
        /// </summary>
        public string Destino { get; set; }

        /// <summary>
        /// Lugar onde o arquivo será salvo
        /// </summary>
        public string ArquivoOrigem { get; set; } = string.Empty;

        /// <summary>
        /// tamanho do arquivo
        /// </summary>
        public long Tamanho { get; set; }

        /// <summary>
        /// Tipo do arquivo 'N' = Normal ou 'C' = Certificado para SSL
        /// </summary>
        public char Tipo { get; set; } = 'N';

        /// <summary>
        /// Conteudo do arquivo
        /// </summary>
        public byte[] Conteudo { get; set; }

        /// <summary>
        /// Se for um instalador setar o nome real do serviço, para que possa verificar se o serviço está instalado e em execução na máquina, assim escolhendo o fluxo correto de atualização do serviço.
        /// </summary>
        public string NomeServico { get; set; } = string.Empty;
    }

}
