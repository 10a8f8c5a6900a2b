/*
 * Sim/Nao switch whose zero value, and so default, is Sim.
 */
namespace Alnolor.MGV6.Formularios.Controles.Enums
{
	public enum PermiteCampoObrigatorioEnum
	{
		Sim,
		Nao
	}
}
