/*
 * Attribute linking a target to an EventosLogEnumP10 value; RecuperaEventoLogAttribute returns it
 * for an enum member, or null when absent.
 */
using System;
using Alnolor.MGV6.Comuns.Enums;


namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.All)]
    public class EventoLogAttribute : Attribute
    {
        public EventosLogEnumP10 Evento { get; set; }

        public EventoLogAttribute(EventosLogEnumP10 evento)
        {
            Evento = evento;
        }
    }
}
