namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;

    /// <summary>
    /// Marks enum layout types that show the date and time in the header. The setter lets a named
    /// argument override the constructor value.
    /// </summary>
    public class GradeComDataHoraCabecalhoAttribute : Attribute
    {
        private bool _gradeComDataHoraCabecalho;

        public GradeComDataHoraCabecalhoAttribute(bool gradeComDataHoraCabecalho)
        {
            GradeComDataHoraCabecalho = gradeComDataHoraCabecalho;
        }

        /// <summary>
        /// Indica os tipos de grades MIT que tem data e hora no cabeçalho
        /// </summary>
        public bool GradeComDataHoraCabecalho
        {
            get
            {
                return _gradeComDataHoraCabecalho;
            }
            set
            {
                _gradeComDataHoraCabecalho = value;
            }
        }
    }
}
