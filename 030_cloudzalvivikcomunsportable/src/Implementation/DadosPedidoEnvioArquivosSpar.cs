/*
 * Holds eight auto-properties and derives from the empty ConteudoFeedbackBase. ManterRegistro and
 * CaminhoManterRegistro are independent, so a path can stay set while the flag is false.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class DadosPedidoEnvioArquivosSpar : ConteudoFeedbackBase
    {
        public int Id { get; set; }

        public long IdPendencia { get; set; }

        public string Descricao { get; set; }

        public string NomeComputadorHost { get; set; }

        public string CaminhoPastaScanner { get; set; }

        public int TempoMaximoSincronia { get; set; }

        public bool ManterRegistro { get; set; }

        public string CaminhoManterRegistro { get; set; }
    }
}
