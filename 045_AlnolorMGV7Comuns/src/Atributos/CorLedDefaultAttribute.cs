using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Atributo para informar a cor padrão do led
    /// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class CorLedDefaultAttribute : Attribute
	{
		public string Default { get; set; }

		/// <summary>
		/// Construtor que obriga a passar o nome do atributo em sua inicialização.
		/// </summary>
        /// <param name="_default">Cor padrão do led</param>
		public CorLedDefaultAttribute(string _default)
			: base()
		{
			this.Default = _default;
		}

		/// <summary>
		/// Recupera o valor do atributo.
		/// </summary>
		public static string RecuperaAttribute(Enum valor)
		{
			var v = (CorLedDefaultAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(CorLedDefaultAttribute), false);
			if (v.Length > 0)
			{
				return v[0].Default;
			}

			return null;
		}
	}
}
