/*
 * Exception for malformed XML, passing each constructor's arguments unchanged to
 * AtlanticoComponenteException.
 */
using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    public class XmlFormatoInvalidoException : AtlanticoComponenteException
    {
        public XmlFormatoInvalidoException()
            : base()
        {

        }

        public XmlFormatoInvalidoException(string mensagem)
            : base(mensagem)
        {

        }

        /// <summary>
        /// Uses the inner exception's Message as its own; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public XmlFormatoInvalidoException(Exception excecaoInterna)
            : base(excecaoInterna.Message, excecaoInterna)
        {

        }

        public XmlFormatoInvalidoException(string mensagem, Exception excecaoInterna)
            : base(mensagem, excecaoInterna)
        {

        }
    }
}
