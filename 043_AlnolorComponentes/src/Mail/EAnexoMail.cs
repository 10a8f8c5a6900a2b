/*
 * Attachment entity holding the file bytes, the file name and Tipo. FilaMailNegocio writes Arquivo
 * and NomeArquivo under the parent's Sequencial and reads Sequencial, Arquivo and NomeArquivo
 * back. Tipo is not read or written there.
 */
namespace Alnolor.Componentes.Mail
{
	#region Usings
	using System;
	#endregion

	[Serializable]
	public partial class EAnexoMail : EBase
	{
		#region Construtores
		public EAnexoMail() : base() { }
		#endregion

		#region Propriedades

		private byte[] arquivo;
		public byte[] Arquivo
		{
			get { return this.arquivo; }
			set { this.arquivo = value; }
		}

		private string nomeArquivo;
		public string NomeArquivo
		{
			get { return this.nomeArquivo; }
			set { this.nomeArquivo = value; }
		}

		private string tipo;
		public string Tipo
		{
			get { return this.tipo; }
			set { this.tipo = value; }
		}

		#endregion
	}
}
