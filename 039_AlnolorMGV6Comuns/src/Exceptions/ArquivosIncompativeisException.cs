using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando os arquivos forem incompatíveis.
    /// </summary>
    [Serializable()]
    public class ArquivosIncompativeisException : ApplicationException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="ArquivosIncompativeisException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public ArquivosIncompativeisException(string codigo)
            : base(codigo)
        { }

        /// <summary>
        /// Construtor para a exceção <see cref="ArquivosIncompativeisException"/>.
        /// </summary>
        public ArquivosIncompativeisException()
        {
        }
    }
}
