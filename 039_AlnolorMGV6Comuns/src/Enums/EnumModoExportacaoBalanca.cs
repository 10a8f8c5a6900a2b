/*
 * Enumerates scale export modes with explicit codes 0 to 2, where NaoExporta is 0.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
	public enum EnumModoExportacaoBalanca
	{
		NaoExporta = 0,
		Exportacao = 1,
		ModoUruguai = 2,	
	}
}
