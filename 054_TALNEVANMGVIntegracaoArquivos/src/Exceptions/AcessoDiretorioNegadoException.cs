using System;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exceptions
{
	/// <summary>
	/// Utilizada quando NÃO é possível realizar a criação do diretório para sua criação
	/// </summary>
	public class AcessoDiretorioNegadoException : ValidacaoException
	{
		private string FCaminhoDiretorio;

		/// <summary>
		/// Caminho do diretório que será criado
		/// </summary>
		public string CaminhoDiretorio
		{
			get { return FCaminhoDiretorio; }
			set { FCaminhoDiretorio = value; }
		}

		/// <summary>
		/// Construtor padrão para uma Acesso Diretorio Negado Exception
		/// </summary>
		/// <param name="codigo"></param>
		/// <param name="caminhoDiretorio"></param>
		public AcessoDiretorioNegadoException(string codigo, string caminhoDiretorio)
			: base(codigo)
		{
			this.CaminhoDiretorio = caminhoDiretorio;
		}
	}
}
