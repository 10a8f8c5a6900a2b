/*
 * Extends BaseTO with a message sequence number, a file key, a file name and a file content
 * string.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosAnexoTO : BaseTO
    {
        public int MensagemSequencial { get; set; }

        public int ArquivoChave { get; set; }

        public string ArquivoNome { get; set; }

        public string ArquivoBase64 { get; set; }
    }
}
