/*
 * Yes and no are stored as 1 and 2, so the type's zero value, default(SimNaoEnum), matches neither
 * member.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum SimNaoEnum
    { 
        [TraducaoTag(8071)]
        [Description("Sim")]
        Sim = 1,
        [TraducaoTag(8070)]
        [Description("Não")]
        Nao = 2,
    }
}
