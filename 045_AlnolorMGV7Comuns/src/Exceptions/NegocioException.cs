/*
 * Root business exception under ApplicationException. The validation and security exceptions
 * derive from it and pass the code up as the message.
 */
using System.Data.SqlClient;
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class NegocioException : System.ApplicationException
    {
        public NegocioException(string codigo) : base(codigo) { }

        public NegocioException(string codigo, Exception innerException)
            : base(codigo, innerException)
        { }
    }
}
