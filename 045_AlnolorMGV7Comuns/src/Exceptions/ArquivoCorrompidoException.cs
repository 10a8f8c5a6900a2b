/*
 * Application exception for a corrupted file; the code, when given, becomes the message.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ArquivoCorrompidoException : System.ApplicationException
    {
        public ArquivoCorrompidoException(string codigo) : base(codigo) { }

        public ArquivoCorrompidoException() : base() { }
    }
}
