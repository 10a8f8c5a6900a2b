using System;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exceptions
{
	/// <summary>
	/// Utilizado quando não existe nenhuma informação a ser exportada
	/// Exemplo: 
	/// na exportacao com o filtro por clientes com X ou mais prazo de devolução
	/// caso existam lojas com Y ou menos prazo de devolução serão exportados
	/// entretanto caso Y for zero, nenhuma loja satisfará essa condição,
	/// logo o arquivo será gerado em branco...
	/// </summary>
	public class NenhumDadoExportadoException : ApplicationException
	{
		/// <summary>
		/// Construtor padrão para NenhumDadoExportadoException
		/// </summary>
		/// <param name="message">The message.</param>
		public NenhumDadoExportadoException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Construtor padrão para NenhumDadoExportadoException
		/// </summary>
		public NenhumDadoExportadoException()
		{
		}
	}
}
