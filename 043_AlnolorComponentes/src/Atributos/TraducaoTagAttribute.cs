/*
 * Attribute for any target carrying a nullable integer tag; since only the int constructor is
 * public, every usage supplies a tag.
 */
using System;

namespace Alnolor.Componentes.Atributos
{
    [AttributeUsage(AttributeTargets.All)]
    public class TraducaoTagAttribute : Attribute
    {
        private int? _tag;

        private TraducaoTagAttribute()
        {
        }

        public TraducaoTagAttribute(int tag)
        {
            Tag = tag;
        }

        public int? Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
