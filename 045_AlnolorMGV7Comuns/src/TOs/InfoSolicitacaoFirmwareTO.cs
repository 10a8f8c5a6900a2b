using cloud.zalvivik.comuns;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Details of a firmware request from a scale.
    /// </summary>
    public class InfoSolicitacaoFirmwareTO
    {
        public string DipId { get; set; }

        public string Vetor { get; set; }

        public string Versao { get; set; }

        public string Crc { get; set; }

        public int ProdutoTALNEVAN { get; set; }

        /// <summary>
        /// Endereço da balança que realizou a mensagem de solicitação de firmware do updater.
        /// </summary>
        public int EnderecoBalanca { get; set; }
    }
}
