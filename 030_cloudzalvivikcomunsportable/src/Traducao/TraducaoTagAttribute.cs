/*
 * Attribute that attaches a numeric translation tag to any code element. It also offers static
 * helpers that read the tag from a property or a type.
 */
using System;

namespace cloud.zalvivik.comuns.portable.Traducao
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class TraducaoTagAttribute : System.Attribute
    {
        private int? tag;
        /// <summary>
        /// The private parameterless constructor means the attribute can only be applied with a tag
        /// argument.
        /// </summary>
        private TraducaoTagAttribute() { }
        public TraducaoTagAttribute(int tag) => this.Tag = tag;
        /// <summary>
        /// Obtém a traducao tag.
        /// </summary>
        /// <param name="field">O field.</param>
        /// <returns></returns>
        public static int? GetTraducaoTag(System.Reflection.PropertyInfo field)
        {
            TraducaoTagAttribute[] attributes = (TraducaoTagAttribute[])field.GetCustomAttributes(typeof(TraducaoTagAttribute), false);
            // Reads only attributes declared directly on the property. It returns null when there
            // is none; otherwise it returns the first attribute's tag.
            return attributes.Length == 0 ?new int?() : attributes[0].Tag;
        }

        /// <summary>
        /// Obtém a traducao tag.
        /// </summary>
        /// <param name="type">O type.</param>
        /// <returns></returns>
        public static int? GetTraducaoTag(System.Type type)
        {
            TraducaoTagAttribute[] attributes = (TraducaoTagAttribute[])type.GetCustomAttributes(typeof(TraducaoTagAttribute), false);
            // Same rule for a type: inherited attributes are ignored, so a subclass of a tagged
            // class returns null.
            return attributes.Length == 0 ? new int?() : attributes[0].Tag;
        }
        public int? Tag { get => tag; set => tag = value; }
    }
}
