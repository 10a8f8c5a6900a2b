/*
 * Application exception for when nothing was exported; the message is optional.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class NenhumDadoExportadoException : System.ApplicationException
    {
        public NenhumDadoExportadoException(string message) : base(message) { }

        public NenhumDadoExportadoException() : base() { }
    }
}
