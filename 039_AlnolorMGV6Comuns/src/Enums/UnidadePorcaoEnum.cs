/*
 * Portion units with gramas as the DefaultValue and also value 0; each member carries a numeric
 * translation tag and a short unit symbol in its Description.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    #region UnidadePorcaoEnum

    [DefaultValue(UnidadePorcaoEnum.gramas)]
    public enum UnidadePorcaoEnum
    {
        [TraducaoTagAttribute(15053)]
        [Description("g")]
        gramas,

        [TraducaoTagAttribute(15054)]
        [Description("ml")]
        militros,

        [TraducaoTagAttribute(15055)]
        [Description("un")]
        unidade
    }
    #endregion
}
