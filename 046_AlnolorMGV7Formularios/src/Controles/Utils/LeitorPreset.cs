/*
 * Reads attributes placed on preset enum values: the validation provider from
 * ProvedorValidacaoAttribute and the regular expression from ExpressaoRegularAttribute.
 */
using System;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Atributos;

namespace Alnolor.MGV7.Formularios.Controles.Utils
{
	internal class LeitorPreset
	{
		private LeitorPreset()
		{
		}

		internal static AbstractProvedorValidacao ObtemProvedorValidacao(Enum presetEnum)
		{
			try
			{
				// A value without the attribute makes indexing [0] throw, so a missing attribute
				// falls to the catch; providers then yield null and expressions an empty string.
				var provedor = (ProvedorValidacaoAttribute)
					presetEnum.GetType().
						GetField(presetEnum.ToString()).
						GetCustomAttributes(typeof(ProvedorValidacaoAttribute),
						false)[0];

				if (provedor != null && provedor.ProvedorValidacao != null)
				{
					return provedor.ProvedorValidacao;
				}

				return null;
			}
			catch (Exception)
			{
				return null;
			}
		}

		internal static string ObtemExpressaoRegular(Enum presetEnum)
		{
			try
			{
				var expressaoRegular = (ExpressaoRegularAttribute)
					presetEnum.GetType().
						GetField(presetEnum.ToString()).
						GetCustomAttributes(typeof(ExpressaoRegularAttribute),
						false)[0];

				if (expressaoRegular != null && expressaoRegular.ExpressaoRegular != null)
				{
					return expressaoRegular.ExpressaoRegular;
				}

				return string.Empty;
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}
	}
}
