using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
	/// <summary>
	/// Classe de informações do resultado do OCR.
	/// </summary>
    public class EInformacoesOCR
    {
        /// <summary>
        /// Pairs a plate-reading result with the kind of record it refers to. TipoCadastro says how
        /// to read the Entidade text.
        /// </summary>
        public EInformacoesOCR()
        {
        }

		/// <summary>
		/// Get e Set do tipo da entidade.
		/// </summary>
		public EnumTipoInformacaoOCR TipoCadastro { get; set; }

		/// <summary>
		/// Get e Set da entidade.
		/// </summary>
		public string Entidade { get; set; }
    }
}
