using System;
using System.Linq;

namespace Alnolor.MGV7.Comuns.Atributos
{
	/// <summary>
	/// Atributo para informar os descritivos das tabelas de preço e descrição dos eventos na P5 e P4.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class IdentificacaoParaEtiqueta : Attribute
	{
		/// <summary>
		/// Letra referencia na identificação escolhida pelo cliente para identificar cada tabela.
		/// </summary>
		public Char Identificacao { get; set; }

		/// <summary>
		/// Construtor padrão.
		/// </summary>
		public IdentificacaoParaEtiqueta(Char identificacao)
		{
			// Stores one character that identifies a table on the label.
			Identificacao = identificacao;
		}
	}
}
