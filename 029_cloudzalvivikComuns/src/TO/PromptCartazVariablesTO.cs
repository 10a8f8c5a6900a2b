namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto com as variáveis necesssárias para consturção do prompt de comandos da IA que gera o cartaz
    /// </summary>
    public class PromptCartazVariablesTO
    {
        /// <summary>
        /// Together the fields make up the prompt, from PromptPrefix through PromtpSufix.
        /// </summary>
        public string PromptPrefix { get; set; }    

        public string ItemEspecification { get; set; }

        public string FonteEspecification { get; set; }

        public string CorEspecification { get; set; }

        public string CorFundoEspecification { get; set; }

        public string DescricaoCartaz { get; set; }

        /// <summary>
        /// The misspelled name is the serialized key; correcting it would break existing payloads.
        /// </summary>
        public string PromtpSufix { get; set; }
    }
}
