/*
 * Validation exception for lack of space in an association, with an optional inner exception.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class SemEspacoAssociacaoException : ValidacaoException
    {
        public SemEspacoAssociacaoException(string codigo)
            : base(codigo) { }

        public SemEspacoAssociacaoException(string codigo, Exception innerException)
            : base(codigo, innerException) { }
    }
}
