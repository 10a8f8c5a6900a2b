/*
 * Validation error whose code string becomes the message; ErroCriptografiaException derives from
 * it.
 */
using System;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exceptions
{
    public class ValidacaoException : ApplicationException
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
