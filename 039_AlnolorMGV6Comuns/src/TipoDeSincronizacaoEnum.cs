/*
 * Local or global synchronization mode numbered from 1; DefaultValue marks LojaPrincipal, while
 * the zero default names no member.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns
{
    [DefaultValue(TipoDeSincronizacaoEnum.LojaPrincipal)]
    public enum TipoDeSincronizacaoEnum
    {
        [TraducaoTag(119154)] //Local
        LojaPrincipal = 1,

        [TraducaoTag(119155)] //Global
        SincronizacaoGlobal = 2
    }
}
