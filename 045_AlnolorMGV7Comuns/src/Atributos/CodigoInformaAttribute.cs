using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Atributos
{
	/// <summary>
	/// Atributo para informar os códigos informativos de um item da informativa no Lista de códigos informativos das balanças.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class CodigoInformaAttribute : Attribute
	{
		// Private fields.
		private String codigoInformativa = String.Empty;

		/// <summary>
		/// Construtor que obriga a passar o nome do atributo em sua inicialização.
		/// </summary>
		public CodigoInformaAttribute(String codigoInformativa)
		{
			// The code is stored exactly as given, null included, and cannot be changed
			// afterwards.
			this.codigoInformativa = codigoInformativa;
		}

		/// <summary>
		/// Propriedade que retorna o descritivo do códito informativo.
		/// </summary>
		public String CodigoInformativa
		{
			get { return this.codigoInformativa; }
		}
	}
}
