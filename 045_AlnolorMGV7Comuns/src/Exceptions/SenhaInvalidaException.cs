namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class SenhaInvalidaException : SegurancaException
    {
        /// <summary>
        /// Construtor que cria um objeto de exceção passando o seu código como parâmetro.
        /// </summary>
        /// <param name="codigo">Código do erro.</param>
        public SenhaInvalidaException(string codigo)
            : base(codigo)
        { }

        public SenhaInvalidaException(string codigo, NegocioException innerException)
            : base(codigo, innerException)
        {}
    }
}
