/*
 * Attribute with one boolean, set only through the private Set call in the constructor and
 * read-only afterwards, since the property has no setter.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;

    public class ModeloDoMITLightAttribute : Attribute
    {
        private bool _modeloDoMITLight;

        public ModeloDoMITLightAttribute(bool valor)
        {
            Set(valor);
        }

        public bool ModeloMITLight
        {
            get
            {
                return _modeloDoMITLight;
            }
        }

        private void Set(Boolean b)
        {
            _modeloDoMITLight = b;
        }
    }
}
