using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Atributos
{
	/// <summary>
	/// Atributo para informar se a cor do led é configurável
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class CorLedConfiguravelAttribute : Attribute
	{
		public bool Configuravel { get; set; }

		/// <summary>
		/// Construtor que obriga a passar o nome do atributo em sua inicialização.
		/// </summary>
		/// <param name="configuravel">Indica se a cor é configurável</param>
		public CorLedConfiguravelAttribute(bool configuravel)
			: base()
		{
			this.Configuravel = configuravel;
		}

		/// <summary>
		/// Recupera o valor do atributo.
		/// </summary>
		public static bool? RecuperaAttribute(Enum valor)
		{
			var v = (CorLedConfiguravelAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(CorLedConfiguravelAttribute), false);
			if (v.Length > 0)
			{
				return v[0].Configuravel;
			}

			return null;
		}
	}
}
