namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Feedback envelope; how conteudo is read depends on tipoFeedback.
    /// </summary>
    public class DadosFeedback
    {
        /// <summary>
        /// Plugin = P; Config = C ; Explorer = E
        /// </summary>
        private char _tipoFeedback;

        /// <summary>
        /// tipoFeedback: P
        /// JSON: { "IdPendencia": 0, "Descricao": "string", "NomeComputadorHost": "string", "CaminhoPastaScanner": "string", "TempoMaximoSincronia": 0 }
        /// 
        /// tipoFeedback: C
        /// JSON: { "status": "string", "guid": "string" }
        /// ZALVIVIK MENSAGEM STATUS=4 GUID=222
        /// 
        /// tipoFeedback: E - Mensagem para o explorer (ZALVIVIK EXPLORER MENSAGEM GETGUID=1)
        /// </summary>
        private string _conteudo;

        /// <summary>
        /// Default char is '\0', which matches none of P, C or E.
        /// </summary>
        public char tipoFeedback { get => _tipoFeedback; set => _tipoFeedback = value; }
        public string conteudo { get => _conteudo; set => _conteudo = value; }
    }
}
