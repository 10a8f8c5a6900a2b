/*
 * Base exception carrying a message and an optional inner exception;
 * ExpressaoRegularInvalidaException and XmlFormatoInvalidoException derive from it.
 */
using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    public class AtlanticoComponenteException : ApplicationException
    {
        public AtlanticoComponenteException()
            : base()
        {

        }

        public AtlanticoComponenteException(string mensagem)
            : base(mensagem)
        {

        }

        /// <summary>
        /// Reads excecaoInterna.Message before calling the base constructor, so a null argument
        /// throws NullReferenceException.
        /// </summary>
        public AtlanticoComponenteException(Exception excecaoInterna)
            : base(excecaoInterna.Message, excecaoInterna)
        {

        }

        public AtlanticoComponenteException(string mensagem, Exception excecaoInterna)
            : base(mensagem, excecaoInterna)
        {

        }
    }
}
