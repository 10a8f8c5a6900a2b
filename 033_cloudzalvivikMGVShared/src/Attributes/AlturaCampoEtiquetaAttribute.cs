using System;
using System.Reflection;

namespace cloud.zalvivik.MGV.Shared.Attributes
{
    /// <summary>
    /// Descreve a altura máxima (em pixels) que o campo pode ocupar em uma etiqueta.
    /// </summary>
    public class AlturaCampoEtiquetaAttribute : Attribute
    {
        /// <summary>
        /// Altura do campo em pixels.
        /// </summary>
        public int _Altura { get; set; }

        /// <summary>
        /// Construtor do atributo.
        /// </summary>
        /// <param name="Altura">Altura máxima que o campo ocupará.</param>
        public AlturaCampoEtiquetaAttribute(int Altura)
        {
            _Altura = Altura;
        }

        public static int RecuperaAtributo(Enum valor)
        {
            AlturaCampoEtiquetaAttribute[] attributes = new AlturaCampoEtiquetaAttribute[0];

            // A combined or undefined enum value has no field matching its ToString(), so fi is
            // null and the method returns 0 without throwing.
            FieldInfo fi = valor.GetType().GetField(valor.ToString());
            if (fi != null)
            {
                attributes = (AlturaCampoEtiquetaAttribute[])fi.GetCustomAttributes(typeof(AlturaCampoEtiquetaAttribute), false);
            }

            if (attributes.Length == 0)
                return 0;

            // Only the first match is read; with one instance per field that is the sole value.
            // Fields or values that are not named enum members yield 0, so 0 means "no declared
            // height".
            return attributes[0]._Altura;
        }
    }
}
