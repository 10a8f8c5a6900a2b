namespace cloud.zalvivik.Guardian.Shared.VO
{
    /// <summary>
    /// Feedback carrying the Azure AD application and directory ids. Only the identifiers travel,
    /// with no credentials.
    /// </summary>
    public class ConteudoFeedbackConfiguracoesNuvem : ConteudoFeedbackGuardian
    {
        private string _idAplicativoAzureAd; // Id do aplicativo do Azure AD
        private string _idDiretorioAzureAd;  // Id do diretorio do Azure AD

        /// <summary>
        /// Id do aplicativo do Azure AD
        /// </summary>
        public string IdAplicativoAzureAd { get => _idAplicativoAzureAd; set => _idAplicativoAzureAd = value; }

        /// <summary>
        /// Id do diretorio do Azure AD
        /// </summary>
        public string IdDiretorioAzureAd { get => _idDiretorioAzureAd; set => _idDiretorioAzureAd = value; }
    }
}
