using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando um arquivo estiver corrompido.
    /// </summary>
    [Serializable()]
    public class ArquivoCorrompidoException : ApplicationException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="ArquivoCorrompidoException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public ArquivoCorrompidoException(string codigo)
            : base(codigo)
        { }

        /// <summary>
        /// Construtor para a exceção <see cref="ArquivoCorrompidoException"/>.
        /// </summary>
        public ArquivoCorrompidoException()
        {
        }
    }
}
