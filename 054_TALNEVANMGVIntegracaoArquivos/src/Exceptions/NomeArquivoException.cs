
namespace TALNEVAN.MGV.Integracao.Arquivos.Exceptions
{
	/// <summary>
	/// Classe criada para ser utilizada quando ocorrer algum problema com a atribuição
	/// do nome do arquivo
	/// </summary>
	public class NomeArquivoException : ValidacaoException
	{
		/// <summary>
		/// Construtor padrão para exception de nome do arquivo
		/// </summary>
		/// <param name="codigo">The codigo.</param>
		public NomeArquivoException(string codigo) : base(codigo)
		{
		}
	}
}
