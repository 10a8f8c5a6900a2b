using System;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exceptions
{
	/// <summary>
	/// Ocorre quando não possível gravar no arquivo de log
	/// </summary>
	public class LogArquivoException : ApplicationException
	{
		private string FCaminhoArquivoLog;

		/// <summary>
		/// Caminho do arquivo de log.
		/// </summary>
		public string CaminhoArquivoLog
		{
			get { return FCaminhoArquivoLog; }
			set { FCaminhoArquivoLog = value; }
		}

		/// <summary>
		/// Construtor padão para LogArquivoException
		/// </summary>
		/// <param name="codigo">The codigo.</param>
		/// <param name="caminho">The caminho.</param>
		public LogArquivoException(string codigo, string caminho)
			: base(codigo)
		{
			this.CaminhoArquivoLog = caminho;
		}

		/// <summary>
		/// Construtor padão para LogArquivoException
		/// </summary>
		/// <param name="codigo">The codigo.</param>
		/// <param name="caminho">The caminho.</param>
		/// <param name="innerException">The Application inner exception.</param>
		public LogArquivoException(string codigo, string caminho, Exception innerException)
			: base(codigo, innerException)
		{
			this.CaminhoArquivoLog = caminho;
		}
	}
}
