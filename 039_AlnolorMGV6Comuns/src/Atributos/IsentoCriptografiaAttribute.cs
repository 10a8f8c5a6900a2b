/*
 * Field attribute carrying one boolean given to its constructor and left writable through the
 * property setter.
 */
using System;


namespace Alnolor.MGV6.Comuns.Atributos
{
    [AttributeUsage(System.AttributeTargets.Field)]
    public class IsentoCriptografiaAttribute : Attribute
    {
        public bool IsentoCriptografia { get; set; }

        public IsentoCriptografiaAttribute(bool valor)
        {
            IsentoCriptografia = valor;
        }
    }
}
