/*
 * Attribute with one boolean fixed at construction by the private Set method; the property exposes
 * it without a setter.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;

    public class MultiplasSenhaAttribute : Attribute
    {
        private bool _multiplasSenhas;

        public MultiplasSenhaAttribute(bool valor)
        {
            Set(valor);
        }

        public bool MultiplasSenhas
        {
            get
            {
                return _multiplasSenhas;
            }
        }

        private void Set(Boolean b)
        {
            _multiplasSenhas = b;
        }
    }
}
