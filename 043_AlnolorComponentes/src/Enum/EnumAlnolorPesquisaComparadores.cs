/*
 * Search comparison operators, each tagged with a ComparadorSql attribute that holds the SQL
 * operator text padded with spaces, such as " LIKE ".
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.Enum
{
	public enum EnumAlnolorPesquisaComparadores
	{
		[ComparadorSql(" = ")]
		Igual,
		[ComparadorSql(" LIKE ")]
		Like,
		[ComparadorSql(" > ")]
		MaiorQue,
		[ComparadorSql(" < ")]
		MenorQue,
		[ComparadorSql(" >= ")]
		MaiorIgual,
		[ComparadorSql(" <= ")]
		MenorIgual,
		[ComparadorSql(" BETWEEN ")]
		Between
	}
}
