using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Configuracao;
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
