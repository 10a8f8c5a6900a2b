using System;
using System.ComponentModel;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.PRIRALIX.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// DefaultValue names Fixo, which is also the zero member, so an unset field and the declared
    /// default agree.
    /// </summary>
    [DefaultValue(TipoLoteEnum.Fixo)]
    public enum TipoLoteEnum
    {
        [TraducaoTag((UInt32)TraducaoGeralEnum.Fixo)]
        [Description("FixoXX")]
        Fixo,
        [TraducaoTag((UInt32)TraducaoGeralEnum.Temporario)]
        [Description("TemporárioXX")]
        Temporario,
        [TraducaoTag((UInt32)TraducaoGeralEnum.Solicitado)]
        [Description("SolicitadoXX")]
        Solicitado,
        /// <summary>
        /// Attribute order differs from the other members here, but members read attributes by
        /// type, not position.
        /// </summary>
        [Description("EstendidoXX")]
        [TraducaoTag((UInt32)TraducaoGeralEnum.lblEstendido)]
        Estendido
    }
}
