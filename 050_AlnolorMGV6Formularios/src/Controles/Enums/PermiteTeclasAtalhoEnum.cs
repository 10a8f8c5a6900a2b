/*
 * Sim/Nao switch; Sim is zero, so unset fields hold it.
 */
namespace Alnolor.MGV6.Formularios.Controles.Enums
{
	public enum PermiteTeclasAtalhoEnum
	{
		Sim,
		Nao
	}
}
