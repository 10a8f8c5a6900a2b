/*
 * States of a vibration test, numbered 0 to 4 from AguardandoInicio to Analisado.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoTesteDeVibracaoStatus
    {
        [TraducaoTag(5020)]
        AguardandoInicio = 0,
        /// <summary>
        /// EmExecução uses a non-ASCII identifier, which C# allows.
        /// </summary>
        [TraducaoTag(5021)]
        EmExecução = 1,
        [TraducaoTag(5022)]
        Pausado = 2,
        [TraducaoTag(5023)]
        Encerrado = 3,
        [TraducaoTag(5024)]
        Analisado = 4

    }
}
