using System;
 
namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando não for possivel exportar algum dado.
    /// </summary>
    [Serializable()]
    public class NenhumDadoExportadoException : ApplicationException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="NenhumDadoExportadoException"/>.
        /// </summary>
        /// <param name="message">Mensagem da exceção.</param>
        public NenhumDadoExportadoException(string message)
            : base(message)
        { }

        /// <summary>
        /// Construtor simplificado para a exceção <see cref="NenhumDadoExportadoException"/>.
        /// </summary>
        public NenhumDadoExportadoException()
        {
        }
    }
}
