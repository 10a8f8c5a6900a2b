/*
 * Numbers service kinds from 1; the first four carry a Description string and a TraducaoTag.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
	public enum EnumServicosWindows
	{
        [Description("srvControle")]
        [TraducaoTag(120029)]
		Controle = 1,
        [Description("srvCargaRemota")]
        [TraducaoTag(120031)]
        CargaRemota = 2,
        [Description("srvGerenciadorWeb")]
        [TraducaoTag(120030)]
        GerenciadorWeb = 3,
        [Description("MGVOperationService")]
        [TraducaoTag(120032)]
        Contingencia = 4,
        /// <summary>
        /// Implicit values continue from Contingencia's 4, giving AutoManager 5 through
        /// ContingenciaRede 8, with no attributes.
        /// </summary>
        AutoManager,
        TarefasMonitor,
        GerenciadorBO,
        ContingenciaRede,
    }
}
