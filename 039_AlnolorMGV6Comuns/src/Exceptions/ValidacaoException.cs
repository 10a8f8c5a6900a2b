/*
 * Validation exceptions derive from here; the code becomes Message, optionally with the original
 * exception kept.
 */
using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    public class ValidacaoException : NegocioException
    {
        public ValidacaoException(string codigo)
            : base(codigo)
        {

        }

        public ValidacaoException(string codigo, Exception innerException)
            : base(codigo, innerException)
        {

        }
    }
}
