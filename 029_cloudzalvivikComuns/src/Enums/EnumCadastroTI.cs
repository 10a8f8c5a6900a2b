using System;

namespace cloud.zalvivik.comuns.Enums
{
    //não alterar a ordem da Enum. usado no telemetria da balança
    public enum EnumCadastroTI
    {
        /// <summary>
        /// No explicit values, so each model's number is its position; the note above forbids
        /// reordering because scale telemetry uses these numbers.
        /// </summary>
        TI400,
        TI500,
        TI310,
        TI510,
        P03,
        MAP
    }
}
