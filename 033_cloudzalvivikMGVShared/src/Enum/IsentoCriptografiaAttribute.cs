using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Atributo para identificar método de criptgrafia punch que não precisam ser permitidos checagem na valiudação da criptea
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class IsentoCriptografiaAttribute : System.Attribute
    {
        /// <summary>
        /// The public setter lets a named argument override the constructor value when the
        /// attribute is applied.
        /// </summary>
        public bool IsentoCriptografia { get; set; }
        public IsentoCriptografiaAttribute(bool valor)
        {
            // Members without this attribute carry no exemption at all, so readers must treat a
            // missing attribute like false.
            IsentoCriptografia = valor;
        }
    }
}
