/*
 * Reads the SQL comparison text attached to an enum value through ComparadorSqlAttribute.
 */
using System;

namespace Alnolor.Componentes.Utils
{
    public class LeitorComparadorSQL
    {
        #region Construtores.

        /// <summary>
        /// Private constructor; the class is used only through its static method.
        /// </summary>
        private LeitorComparadorSQL()
        {
        }
        #endregion              

        public static string ObtemComparador(System.Enum enumerador)
        {
            try
            {
                // Takes the first ComparadorSqlAttribute on the enum field named by the value; a
                // missing field or attribute throws and the catch returns an empty string.
                Atributos.ComparadorSqlAttribute atributo = (Atributos.ComparadorSqlAttribute)enumerador
                                            .GetType().GetField(enumerador.ToString())
                                                .GetCustomAttributes(typeof(Atributos.ComparadorSqlAttribute), false)[0];

                if ((atributo != null) && (atributo.ComparadorSql != null))
                {
                    return atributo.ComparadorSql;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
