using System;
using System.Reflection;
using Alnolor.MGV6.Formularios.Controles.Atributos;

namespace Alnolor.MGV6.Formularios.Controles.Utils
{
    /// <summary>
    /// Classe responsável por ler e translacionar o acomparador em forma de enum para o tipo sql.
    /// </summary>
    public class LeitorComparadorSQL
    {
        private LeitorComparadorSQL()
        {
        }

        /// <summary>
        /// Método que lê o atributo do enum e translaciona para string.
        /// </summary>
        /// <param name="enumerador">Enum a ser translacionado para string</param>
        /// <returns>string do sql.</returns>
        internal static string ObtemComparador(Enum enumerador)
        {
            try
            {
                // GetField finds nothing for combined or undefined enum values, because ToString
                // then does not match a member name.
                FieldInfo fi = enumerador.GetType().GetField(enumerador.ToString());
                ComparadorSqlAttribute attribute = (ComparadorSqlAttribute)fi.GetCustomAttributes(typeof(ComparadorSqlAttribute), false)[0];
                if (attribute != null && attribute.ComparadorSql != null)
                {
                    return attribute.ComparadorSql;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

    }
}
