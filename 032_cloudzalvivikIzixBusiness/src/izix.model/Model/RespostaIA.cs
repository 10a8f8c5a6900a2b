namespace cloud.zalvivik.izix.model.Model
{
    public class RespostaIA
    {
        public string Resposta { get; set; }

        public string SystemPrompt { get; set; }

        public string PromptUsuario { get; set; }

        public float[] EmbbedingsPromptUsuario { get; set; }

        public int TokensPromptUsuario { get; set; }

        public int TokensResposta { get; set; }

        public bool IsFunctionCalling { get; set; }
    }
}
