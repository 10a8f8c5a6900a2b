using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.Atributos
{
	/// <summary>
	/// Atributo para informar os eventos de log na P10.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class EventoLogAttribute : Attribute
	{
		/// <summary>
		/// Propriedade que retorna o evento de log associado.
		/// </summary>
		public EventosLogEnumP10 Evento { get; set; }

		/// <summary>
		/// Construtor padrão.
		/// </summary>
		public EventoLogAttribute(EventosLogEnumP10 evento)
		{
			// Stores the log event that the tagged member maps to;
			// LeitorAtributoMGV.RecuperaEventoLogAttribute reads it back.
			Evento = evento;
		}
	}
}
