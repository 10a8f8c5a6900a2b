using System;
using System.ComponentModel;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.PRIRALIX.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// gramas is 0 and the declared default, so unset and default agree.
    /// </summary>
    [DefaultValue(UnidadePorcaoEnum.gramas)]
    public enum UnidadePorcaoEnum
    {
        [TraducaoTag((UInt32)TraducaoGeralEnum.Medida_gramas)]
        [Description("g")]
        gramas = 0,
        [TraducaoTag((UInt32)TraducaoGeralEnum.Medida_mililitros)]
        [Description("ml")]
        militros = 1,
        [TraducaoTag((UInt32)TraducaoGeralEnum.Medida_unidade)]
        [Description("un")]
        unidade = 2,
    }
}
