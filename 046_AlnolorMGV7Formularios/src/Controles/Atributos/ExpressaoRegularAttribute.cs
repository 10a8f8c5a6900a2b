/*
 * Attribute for fields that carries a regular expression pattern. The setter accepts a new pattern
 * only when it compiles as a .NET Regex and throws otherwise, while the constructor stores its
 * argument without that check.
 */
using System;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;

namespace Alnolor.MGV7.Formularios.Controles.Atributos
{
	[AttributeUsage(AttributeTargets.Field)]
	internal class ExpressaoRegularAttribute : Attribute
	{
		private string FExpressaoRegular;
		
		internal string ExpressaoRegular {
			get { return FExpressaoRegular; }
			set {
				if (ValidaPadraoExpressaoRegular(value)) 
				{					
					FExpressaoRegular = value;
				}else {
					throw new ExpressaoRegularInvalidaException("validationProviderType");
				}
			}
		}
		
		internal ExpressaoRegularAttribute(string regex)
		{
			FExpressaoRegular = regex;
		}
		
		/// <summary>
		/// Any exception from the Regex constructor, such as a malformed pattern or a null
		/// argument, becomes false.
		/// </summary>
		internal static bool ValidaPadraoExpressaoRegular (string expressaoRegular)
		{
			try 
			{
				System.Text.RegularExpressions.Regex e = new System.Text.RegularExpressions.Regex(expressaoRegular);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}
	}
}
