/*
 * Attribute holding a single boolean set in the constructor and exposed through a property with a
 * public setter.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;

    public class GradeComRodapeAttribute : Attribute
    {
        private bool _gradeComRodape;

        public GradeComRodapeAttribute(bool valor)
        {
            GradeComRodape = valor;
        }
        public bool GradeComRodape
        {
            get
            {
                return _gradeComRodape;
            }
            set
            {
                _gradeComRodape = value;
            }
        }
    }
}
