namespace TALNEVAN.MGV.Integracao.Arquivos.Exceptions
{
	/// <summary>
	/// Indicado que o usuario execução não tem permissão para acessar o arquivo passado por parametro
	/// </summary>
	public class AcessoArquivoNegadoException : ValidacaoException
	{
		private string FCaminhoArquivo;
		/// <summary>
		/// Caminho do arquivo em uso
		/// </summary>
		public string CaminhoArquivo
		{
			get { return FCaminhoArquivo; }
			set { FCaminhoArquivo = value; }
		}

		/// <summary>
		/// Construtor padão para AcessoArquivoNegadoException
		/// </summary>
		/// <param name="codigo">The codigo.</param>
		/// <param name="caminhoArquivo">The caminho arquivo.</param>
		public AcessoArquivoNegadoException(string codigo, string caminhoArquivo)
			: base(codigo)
		{
			this.CaminhoArquivo = caminhoArquivo;
		}
	}
}
