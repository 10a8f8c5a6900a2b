using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando o sistema já estiver em execução.
    /// </summary>
    [Serializable()]
    public class InstanciaUnicaSistemaException : Exception
    {
        /// <summary>
        /// Construtor para a exceção <see cref="InstanciaUnicaSistemaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public InstanciaUnicaSistemaException(string codigo) : base(codigo) { }
    }
}
