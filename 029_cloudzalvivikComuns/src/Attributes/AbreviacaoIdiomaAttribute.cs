/*
 * Attaches a string abbreviation to enum fields and reads it back by reflection. It returns null
 * when the value has no matching field or the field lacks the attribute.
 */
using System;
using System.Reflection;

namespace cloud.zalvivik.comuns.Attributes
{
    public class AbreviacaoIdiomaAttribute : Attribute
    {
        public AbreviacaoIdiomaAttribute(string abreviacao)
        {
            Abreviacao = abreviacao;
        }

        public string Abreviacao { get; set; }

        public static string RecuperaAttribute(Enum valor)
        {
            FieldInfo campo = valor.GetType().GetField(valor.ToString());
            // A value with no named member, such as a cast integer or combined flags, produces a
            // ToString with no matching field.
            if (campo == null)
            {
                return null;
            }
            var atributos = (AbreviacaoIdiomaAttribute[])campo.GetCustomAttributes(typeof(AbreviacaoIdiomaAttribute), false);
            if (atributos.Length == 0)
            {
                return null;
            }
            return atributos[0].Abreviacao;
        }
    }
}
