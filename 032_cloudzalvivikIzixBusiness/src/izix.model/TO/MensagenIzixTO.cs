using System;

namespace cloud.zalvivik.izix.model.TO
{
    public class MensagenIzixTO
    {
        public string GuidMensagem { get; set; }

        public string GuidConversa { get; set; }

        public string MensagemUsuario { get; set; }

        public string RespostaIzix { get; set; }

        public int InputTokens { get; set; }

        public int OutputTokens { get; set; }

        public DateTime DataHoraEnvioUTC { get; set; }

        public DateTime DataHoraRespostaUTC { get; set; }

        public bool? Avaliacao { get; set; }

        public int? MotivoAvaliacao { get; set; }

        public string FeedbackAvaliacao { get; set; }

        public bool FunctionCalling { get; set; }

        public bool UtilizouRag { get; set; }

        public string DocumentosUtilizados { get; set; }
    }
}
