/*
 * Application exception for an audio driver that cannot start; it carries no message.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ImpossivelInicializarDriverDeAudioException : System.ApplicationException
    {
        public ImpossivelInicializarDriverDeAudioException() : base() { }
    }
}
