using System;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exceptions
{
	/// <summary>
	/// Utilizado quando as regras de integração necessitam que determinado
	/// campo esteja preenchido.
	/// Exemplo: Campo descrição da Loja
	/// </summary>
	public class CampoObrigatorioException : ValidacaoException
	{
		/// <summary>
		/// recupera o codigo da mensagem
		/// </summary>
		public string Codigo { get; private set; }

		/// <summary>
		/// construtor padrão para a exception de ampo obrigatório
		/// </summary>
		/// <param name="codigo">The codigo.</param>
		public CampoObrigatorioException(string codigo)
			: base(codigo)
		{
			this.Codigo = codigo;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CampoObrigatorioException"/> class.
		/// </summary>
		/// <param name="codigo">The codigo.</param>
		/// <param name="innerException">The inner exception.</param>
		public CampoObrigatorioException(string codigo, Exception innerException)
			: base(codigo, innerException)
		{
			this.Codigo = codigo;
		}
	}
}
