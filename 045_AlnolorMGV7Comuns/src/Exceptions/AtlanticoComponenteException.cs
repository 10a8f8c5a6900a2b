/*
 * Base application exception for component errors. The constructor taking only an inner exception
 * reuses that exception's message and keeps it as InnerException.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class AtlanticoComponenteException : System.ApplicationException
    {
        public AtlanticoComponenteException() : base() { }

        public AtlanticoComponenteException(string mensagem) : base(mensagem) { }

        public AtlanticoComponenteException(Exception excecaoInterna)
            : base(excecaoInterna.Message, excecaoInterna)
        { }

        public AtlanticoComponenteException(string mensagem, Exception excecaoInterna)
            : base(mensagem, excecaoInterna)
        { }
    }
}
