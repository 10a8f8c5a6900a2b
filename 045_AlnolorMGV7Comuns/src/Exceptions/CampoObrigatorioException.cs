/*
 * Validation exception for a required field; the code serves as the message and as the privately
 * set Codigo, with an optional inner exception.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class CampoObrigatorioException : ValidacaoException
    {
        public string Codigo { get; private set; }

        public CampoObrigatorioException(string codigo) : base(codigo) { Codigo = codigo; }

        public CampoObrigatorioException(string codigo, Exception innerException) : base(codigo, innerException) { Codigo = codigo; }
    }
}
