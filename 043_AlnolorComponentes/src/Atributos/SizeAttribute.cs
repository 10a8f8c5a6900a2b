/*
 * Attribute holding one integer size, read from enum members by
 * LeitorAtributo.RecuperaSizeAttribute with a caller default.
 */
using System;

namespace Alnolor.Componentes.Atributos
{
    [AttributeUsage(AttributeTargets.All)]
    public class SizeAttribute: Attribute
    {
        private int _size;

        public SizeAttribute(int size)
        {
            Size = size;
        }

        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }
    }
}
