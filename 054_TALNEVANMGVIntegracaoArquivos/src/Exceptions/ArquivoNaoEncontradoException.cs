namespace TALNEVAN.MGV.Integracao.Arquivos.Exceptions
{
	/// <summary>
	/// Utilizada quando o sistema não consegue encontrar o arquivo especificado no caminho indicado
	/// </summary>
	public class ArquivoNaoEncontradoException : ValidacaoException
	{
		private string FCaminhoArquivo;

		/// <summary>
		/// Caminho correto onde o arquivo deveria estar.
		/// </summary>
		public string CaminhoArquivo
		{
			get { return FCaminhoArquivo; }
		}

		/// <summary>
		/// Construtor padão para exceptions de arquivo não encontrado
		/// </summary>
		/// <param name="codigo">The codigo.</param>
		/// <param name="caminhoArquivo">The caminho arquivo.</param>
		public ArquivoNaoEncontradoException(string codigo, string caminhoArquivo)
			: base(codigo)
		{
			this.FCaminhoArquivo = caminhoArquivo;
		}
	}
}
