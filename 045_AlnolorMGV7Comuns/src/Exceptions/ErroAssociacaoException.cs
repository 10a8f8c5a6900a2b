/*
 * Validation exception for association errors, taking a code and optionally an inner exception.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ErroAssociacaoException : ValidacaoException
    {
        public ErroAssociacaoException(string codigo)
            : base(codigo) { }

        public ErroAssociacaoException(string codigo, Exception innerException)
            : base(codigo, innerException) { }
    }
}
