/*
 * Groups enum fields under a description and a translation tag. Two lookups each return the first
 * attached attribute's value, or null when the field or attribute is missing. Only fields can
 * carry it, and each field holds at most one.
 */
using System;
using System.Reflection;

namespace cloud.zalvivik.Comuns.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SelectGroupAttribute : Attribute
    {
        /// <summary>
        /// Because this constructor is private, the attribute can only be applied with both a
        /// description and a tag.
        /// </summary>
        private SelectGroupAttribute()
        {
        }

        public SelectGroupAttribute(string descricao, int tag)
        {
            Descricao = descricao;
            TAGTraducao = tag;
        }

        /// <summary>
        /// Nullable so the lookup can return null for a missing attribute, even though the public
        /// constructor always sets a value.
        /// </summary>
        public int? TAGTraducao { get; set; }

        public string Descricao { get; set; }

        public static int? RecuperaSelectGroupAttributeTagTraducao(Enum valor)
        {
            FieldInfo campo = valor.GetType().GetField(valor.ToString());
            if (campo != null)
            {
                var atributos = (SelectGroupAttribute[])campo.GetCustomAttributes(typeof(SelectGroupAttribute), false);
                if (atributos.Length != 0)
                {
                    return atributos[0].TAGTraducao;
                }
            }
            return null;
        }

        /// <summary>
        /// Repeats the reflection lookup done for the tag, so reading both values costs two
        /// reflection passes.
        /// </summary>
        public static string RecuperaSelectGroupAttributeDescricao(Enum valor)
        {
            FieldInfo campo = valor.GetType().GetField(valor.ToString());
            if (campo != null)
            {
                var atributos = (SelectGroupAttribute[])campo.GetCustomAttributes(typeof(SelectGroupAttribute), false);
                if (atributos.Length != 0)
                {
                    return atributos[0].Descricao;
                }
            }
            return null;
        }
    }
}
