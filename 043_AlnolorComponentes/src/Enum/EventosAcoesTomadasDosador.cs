/*
 * Dosing action outcomes with explicit, non-consecutive values; no member is zero, so an unset
 * field matches none.
 */
namespace Alnolor.Componentes.Enum
{
	public enum EventosAcoesTomadasDosador
	{
		SemRetornoDosador = 304553,
		SucessoAoCancelarDosagem = 303569,
		SucessoAoTerminarDosagem = 303568,
		SucessoAoPararDosagem = 303551,
		SucessoAoIniciarDosagem = 303550,
		SucessoAoEnviarFormula = 303561,
		SucessoAoEnviarPesoCarregado = 303562
	}
}
