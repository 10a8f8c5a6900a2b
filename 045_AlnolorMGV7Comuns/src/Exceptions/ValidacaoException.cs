/*
 * Validation layer under NegocioException, parent of the access, required-field, invalid-data and
 * crypto exceptions.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ValidacaoException : NegocioException
    {
        public ValidacaoException(string codigo)
            : base(codigo) { }

        public ValidacaoException(string codigo, Exception innerException)
            : base(codigo, innerException) { }
    }
}
