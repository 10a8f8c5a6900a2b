using System.Collections.Generic;

namespace cloud.zalvivik.izix.model.TO
{
    /// <summary>
    /// The portal's answer to a credentials request; the prompt, credential and agent texts come
    /// zipped, Base64 and encrypted.
    /// </summary>
    public class ResultadoCredenciaisIzixTO
    {
        public string PromptProduto { get; set; }

        public string CredenciaisIzix { get; set; }

        public Dictionary<int, string> InstrucoesAgentes { get; set; } = new Dictionary<int, string>();

        public Dictionary<int, string> DescricoesAgentes { get; set; } = new Dictionary<int, string>();

        public int FrequenciaPollingMinutos { get; set; }

        public Dictionary<string, Dictionary<long, string>> TagsDisponiveisComAssuntos { get; set; } = new Dictionary<string, Dictionary<long, string>>();

        /// <summary>
        /// Text shown to the user and the prompt sent for it.
        /// </summary>
        public Dictionary<string, string> IdeiasPrompt { get; set; } = new Dictionary<string, string>();

        public int LimiteMaximoCaracteresInputUsuario { get; set; }

        public int MaxmimoTokensPorRequest { get; set; }

        public string DadosCertificadosCriptografados { get; set; }
    }
}
