/*
 * Base application exception for the Izix types, taking a message and optionally an inner
 * exception.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class IzixException : System.ApplicationException
    {
        public IzixException(string msgErro) : base(msgErro) { }

        public IzixException(string msgErro, Exception innerException) : base(msgErro, innerException) { }
    }
}
