/*
 * Tags a field with whether it accepts an operation done with an operator.
 */
using System;

namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.Field)]
    public class OperadorAttribute : Attribute
    {
        public bool AceitaOperacaoComOperador { get; set; }

        public OperadorAttribute(bool aceitaOperacaoComOperador)
        {
            AceitaOperacaoComOperador = aceitaOperacaoComOperador;
        }

        /// <summary>
        /// Private, so the attribute cannot be applied without its flag argument.
        /// </summary>
        private OperadorAttribute()
        {
        }
    }
}
