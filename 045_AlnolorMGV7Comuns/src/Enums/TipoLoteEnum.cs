using System;
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// DefaultValue names Fixo, which is also the zero member, so an unset field and the declared
    /// default agree.
    /// </summary>
    [DefaultValue(TipoLoteEnum.Fixo)]
    public enum TipoLoteEnum
    {
        [TraducaoTag((int)TraducaoGeralEnum.Fixo)]
        [Description("FixoXX")]
        Fixo,
        [TraducaoTag((int)TraducaoGeralEnum.Temporario)]
        [Description("TemporárioXX")]
        Temporario,
        [TraducaoTag((int)TraducaoGeralEnum.Solicitado)]
        [Description("SolicitadoXX")]
        Solicitado,
        /// <summary>
        /// Attribute order differs from the other members here, but members read attributes by
        /// type, not position.
        /// </summary>
        [Description("EstendidoXX")]
        [TraducaoTag((int)TraducaoGeralEnum.lblEstendido)]
        Estendido,
        IncrementarAuto,
        DataCompleta,
        NaoUtiliza,
        Continuo,
    }
}
