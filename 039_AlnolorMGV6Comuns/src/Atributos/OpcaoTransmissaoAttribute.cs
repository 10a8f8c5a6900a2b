/*
 * Flags a field, its only allowed target, with whether it is a transmission option, set once
 * through the constructor.
 */
using System;


namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.Field)]
    public class OpcaoTransmissaoAttribute : Attribute
    {
        public bool EhOpcaoTransmissao { get; set; }

        public OpcaoTransmissaoAttribute(bool valor)
        {
            EhOpcaoTransmissao = valor;
        }
    }
}
