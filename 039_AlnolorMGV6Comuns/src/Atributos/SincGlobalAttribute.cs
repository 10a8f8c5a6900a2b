/*
 * Tags a field, its only allowed target, with whether it is a SincGlobal option, given at
 * construction.
 */
using System;


namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.Field)]
    public class SincGlobalAttribute : Attribute
    {
        
        public bool EhOpcaoSincGlobal { get; set; }

        public SincGlobalAttribute(bool valor)
        {
            EhOpcaoSincGlobal = valor;
        }
    }
}
