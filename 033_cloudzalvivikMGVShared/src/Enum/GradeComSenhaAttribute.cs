/*
 * Attribute holding one boolean, passed in through the constructor and readable or writable
 * through the property afterwards.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;

    public class GradeComSenhaAttribute : Attribute
    {
        private bool _gradeComSenha;

        public GradeComSenhaAttribute(bool gradeComSenha)
        {
            GradeComSenha = gradeComSenha;
        }
        public bool GradeComSenha
        {
            get
            {
                return _gradeComSenha;
            }
            set
            {
                _gradeComSenha = value;
            }
        }
    }
}
