/*
 * DefaultValue names SegundaGeracao (1), which is not the type's zero default, PrimeiraGeracao.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(SegundaGeracao)]
    public enum EnumGeracaoReconhecimentoOperador
    {
        /// <summary>
        /// A leading zero in a C# integer literal is not octal, so this tag is 27541.
        /// </summary>
        [Alnolor.Componentes.Atributos.TraducaoTag(027541)]
        [Description("Primeira GeraçãoXX")]
        PrimeiraGeracao,

        [Alnolor.Componentes.Atributos.TraducaoTag(027542)]
        [Description("Segunda GeraçãoXX")]
        SegundaGeracao,
        somente_automatica
    }
}
