/*
 * Attribute carrying one boolean flag; the constructor assigns it through the property, whose
 * public setter also allows later changes.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;

    public class GradeComPrevisaoTempoAttribute : Attribute
    {
        private bool _gradeComPrevisaoTempo;

        public GradeComPrevisaoTempoAttribute(bool valor)
        {
            GradeComPrevisaoTempo = valor;
        }
        public bool GradeComPrevisaoTempo
        {
            get
            {
                return _gradeComPrevisaoTempo;
            }
            set
            {
                _gradeComPrevisaoTempo = value;
            }
        }
    }
}
