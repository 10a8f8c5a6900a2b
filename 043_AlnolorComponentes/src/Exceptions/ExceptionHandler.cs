using System;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace Alnolor.Componentes.Exceptions
{
    /// <summary>
    /// Reconhece os erros de banco que têm mensagem própria (chave duplicada, registro em uso por
    /// outra tabela) e guarda em TagErro o número do erro, usado como tag de tradução.
    /// </summary>
    public static class ExceptionHandler
    {
        [ThreadStatic]
        private static int tagErro;

        public static int TagErro
        {
            get { return tagErro; }
        }

        public static bool TrataTiposErros(Exception erro)
        {
            SqlException sql = erro as SqlException;
            if (sql != null && (sql.Number == 2627 || sql.Number == 2601 || sql.Number == 547))
            {
                tagErro = sql.Number;
                return true;
            }
            SQLiteException sqlite = erro as SQLiteException;
            if (sqlite != null && sqlite.ResultCode == SQLiteErrorCode.Constraint)
            {
                tagErro = (int)sqlite.ResultCode;
                return true;
            }
            return false;
        }
    }
}
