using System.Data.SqlClient;

namespace talnevan.lmp.comuns
{
    /// <summary>
    /// SQL parameter helper of the LMP business classes.
    /// </summary>
    internal static class Funcoes
    {
        public static SqlParameter CriaParametro(string nome, object valor)
        {
            return new SqlParameter { ParameterName = nome, Value = valor };
        }
    }
}
