/*
 * Plain exception for the single-instance case, using the code as its message.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class InstanciaUnicaSistemaException : System.Exception
    {
        public InstanciaUnicaSistemaException(string codigo) : base(codigo)
        { }
    }
}
