/*
 * Validation exception for failing to associate an image, taking a code and optionally an inner
 * exception.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ImpossivelAssociarImagemABalancaException : ValidacaoException
    {
        public ImpossivelAssociarImagemABalancaException(string codigo) : base(codigo) { }

        public ImpossivelAssociarImagemABalancaException(string codigo, Exception innerException) : base(codigo, innerException) { }
    }
}
