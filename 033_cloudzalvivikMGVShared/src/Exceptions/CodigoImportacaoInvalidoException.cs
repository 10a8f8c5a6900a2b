/*
 * Exception whose only constructor forwards its text to Exception's message.
 */
namespace cloud.zalvivik.MGV.Shared.Exceptions
{
    using System;

    public class CodigoImportacaoInvalidoException : Exception
    {
        public CodigoImportacaoInvalidoException(string msg) : base(msg)
        {
        }
    }
}
