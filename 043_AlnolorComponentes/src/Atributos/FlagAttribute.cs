/*
 * Field-only attribute holding one flag string, given as a char, which becomes a one-character
 * string, or as a string; it cannot change once built.
 */
using System;

namespace Alnolor.Componentes.Atributos
{
    [AttributeUsage(AttributeTargets.Field)]
    public class FlagAttribute : Attribute
    {
        private string _flag;

        public FlagAttribute(char flag)
        {
            Altera(flag.ToString());
        }

        public FlagAttribute(string flag)
        {
            Altera(flag);
        }

        public string Flag
        {
            get { return _flag; }
        }

        private void Altera(string d)
        {
            _flag = d;
        }
    }
}
