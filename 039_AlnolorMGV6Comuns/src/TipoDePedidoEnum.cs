/*
 * Manual or automatic request type numbered from 1; DefaultValue marks Manual, while
 * default(TipoDePedidoEnum) is still 0.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns
{
    [DefaultValue(TipoDePedidoEnum.Manual)]
    public enum TipoDePedidoEnum
    {
        [TraducaoTag(119153)] //Manual
        Manual = 1,

        [TraducaoTag(119152)]  //Automática
        Automatica = 2
    }
}
