using System;
 
namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando nenhuma balança estiver cadastrada.
    /// </summary>
    [Serializable()]
    public class NenhumaBalancaCadastradaException : ApplicationException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="NenhumaBalancaCadastradaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public NenhumaBalancaCadastradaException(string codigo)
            : base(codigo)
        { }

        /// <summary>
        /// Construtor para a exceção <see cref="NenhumaBalancaCadastradaException"/>.
        /// </summary>
        public NenhumaBalancaCadastradaException()
        {
        }
    }
}
