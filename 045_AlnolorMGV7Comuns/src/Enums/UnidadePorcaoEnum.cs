/*
 * Portion units. gramas, militros and unidade (0 to 2) carry a Description and a TraducaoTag, and
 * DefaultValue names gramas.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(gramas)]
    public enum UnidadePorcaoEnum
    {
        [Description("g")]
        [TraducaoTag(15053)]
        gramas = 0,

        [Description("ml")]
        [TraducaoTag(15054)]
        militros = 1,       

        [Description("un")]
        [TraducaoTag(15055)]
        unidade = 2,
        /// <summary>
        /// The later members run from 3 to 11. G, Ml and Un are 6, 7 and 8, not aliases of values 0
        /// to 2.
        /// </summary>
        Nenhum,
        _g,
        Porcao,
        G,
        Ml,
        Un,
        _ml,
        EmMililitros,
        Grama,
    }
}
