/*
 * Attribute carrying one boolean flag, stored by the constructor and still changeable later
 * through the public setter.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;

    public class GradeComDataHoraAttribute : Attribute
    {
        private bool _gradeComDataHora;

        public GradeComDataHoraAttribute(bool gradeComDataHora)
        {
            GradeComDataHora = gradeComDataHora;
        }
        public bool GradeComDataHora
        {
            get
            {
                return _gradeComDataHora;
            }
            set
            {
                _gradeComDataHora = value;
            }
        }
    }
}
