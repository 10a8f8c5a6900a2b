/*
 * Reads an integer height attached to an enum field. It returns 0 when the value has no named
 * field or lacks the attribute, so callers cannot tell an explicit 0 from a missing attribute.
 */
using System;
using System.Reflection;

namespace cloud.zalvivik.comuns.Attributes
{
    public class AlturaCampoEtiquetaAttribute : Attribute
    {
        public AlturaCampoEtiquetaAttribute(int Altura)
        {
            _Altura = Altura;
        }

        public int _Altura { get; set; }

        public static int RecuperaAtributo(Enum valor)
        {
            // Starting with an empty array lets the missing-field and missing-attribute cases
            // share the single Length check below.
            var atributos = new AlturaCampoEtiquetaAttribute[0];
            FieldInfo campo = valor.GetType().GetField(valor.ToString());
            if (campo != null)
            {
                atributos = (AlturaCampoEtiquetaAttribute[])campo.GetCustomAttributes(typeof(AlturaCampoEtiquetaAttribute), false);
            }
            if (atributos.Length == 0)
            {
                return 0;
            }
            return atributos[0]._Altura;
        }
    }
}
