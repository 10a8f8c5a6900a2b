/*
 * Maps each search comparison to the SQL operator text held in its ComparadorSql attribute, for
 * example MaiorIgual to ">=".
 */
using Alnolor.MGV7.Formularios.Controles.Atributos;

namespace Alnolor.MGV7.Formularios.Controles.Enums
{
	public enum ComparadoresEnum
	{
		[ComparadorSql("=")]
		Igual,
		[ComparadorSql("LIKE")]
		Like,
		[ComparadorSql(">")]
		MaiorQue,
		[ComparadorSql("<")]
		MenorQue,
		[ComparadorSql(">=")]
		MaiorIgual,
		[ComparadorSql("<=")]
		MenorIgual,
		[ComparadorSql("BETWEEN")]
		Between
	}
}
