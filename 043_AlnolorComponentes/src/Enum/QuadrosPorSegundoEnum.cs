/*
 * Frames-per-second choices where each member's value equals its frame count; DefaultValue selects
 * TresQuadros.
 */
namespace Alnolor.Componentes.Enum
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [DefaultValue(QuadrosPorSegundoEnum.TresQuadros)]
    public enum QuadrosPorSegundoEnum
    {
        UmQuadro = 1,
        DoisQuadros = 2,
        TresQuadros = 3
    }
}
