/*
 * Application exception for incompatible files; an optional code becomes the message.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ArquivosIncompativeisException : System.ApplicationException
    {
        public ArquivosIncompativeisException(string codigo) : base(codigo) { }

        public ArquivosIncompativeisException() : base() { }
    }
}
