/*
 * Field-only attribute holding one string: the constructor stores it and the property can later
 * replace it, null included.
 */
using System;

namespace Alnolor.Componentes.Atributos
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ComparadorSqlAttribute : Attribute
    {
        private string _comparadorSql;

        public ComparadorSqlAttribute(string comparadorSql)
        {
            ComparadorSql = comparadorSql;
        }

        public string ComparadorSql
        {
            get { return _comparadorSql; }
            set { _comparadorSql = value; }
        }
    }
}
