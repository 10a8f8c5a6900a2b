/*
 * Application exception for when no scale is registered, with an optional code as the message.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class NenhumaBalancaCadastradaException : System.ApplicationException
    {
        public NenhumaBalancaCadastradaException(string codigo) : base(codigo) { }

        public NenhumaBalancaCadastradaException() : base() { }
    }
}
