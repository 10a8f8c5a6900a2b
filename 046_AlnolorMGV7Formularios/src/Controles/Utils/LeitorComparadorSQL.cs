/*
 * Reads the SQL comparator text attached through ComparadorSqlAttribute to an enum value,
 * returning an empty string when the value lacks that attribute or any reflection step throws.
 */
using System;
using Alnolor.MGV7.Formularios.Controles.Atributos;

namespace Alnolor.MGV7.Formularios.Controles.Utils
{
	public class LeitorComparadorSQL
	{
		private LeitorComparadorSQL()
		{
		}

		internal static string ObtemComparador(Enum enumerador)
		{
			try
			{
				var comparadorSql = (ComparadorSqlAttribute)
					enumerador.GetType().
						GetField(enumerador.ToString()).
						GetCustomAttributes(typeof(ComparadorSqlAttribute),
						false)[0];

				if (comparadorSql != null && comparadorSql.ComparadorSql != default(string))
				{
					return comparadorSql.ComparadorSql;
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
