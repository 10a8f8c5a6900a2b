/*
 * Numbers six members 1 to 6; Medio (2) and MEDIO (5) differ, and 0 is unnamed.
 */
using System.ComponentModel;

#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

public enum ConfiguracaoLegendaEnum
{
    [Description("Pequeno")]
    Pequeno = 1,
    [Description("Médio")]
    Medio = 2,
    [Description("Grande")]
    Grande = 3,
        Normal,
        MEDIO,
        Double,
    }
