/*
 * Component exception for invalid XML. As in AtlanticoComponenteException, the inner-only
 * constructor copies the inner message and keeps the inner exception.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class XmlFormatoInvalidoException : AtlanticoComponenteException
    {
        public XmlFormatoInvalidoException() : base() { }

        public XmlFormatoInvalidoException(string mensagem) : base(mensagem) { }

        public XmlFormatoInvalidoException(Exception excecaoInterna)
            : base(excecaoInterna.Message, excecaoInterna)
        { }

        public XmlFormatoInvalidoException(string mensagem, Exception excecaoInterna)
            : base(mensagem, excecaoInterna)
        { }
    }
}
