/*
 * Attribute holding one boolean, set through the property in the constructor and changeable later
 * through its public setter.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;

    public class GradeRotacionadaAttribute : Attribute
    {
        private bool _rotacionado;

        public GradeRotacionadaAttribute(bool rotacionado)
        {
            Rotacionado = rotacionado;
        }
        public bool Rotacionado
        {
            get
            {
                return _rotacionado;
            }
            set
            {
                _rotacionado = value;
            }
        }
    }
}
