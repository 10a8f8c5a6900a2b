/*
 * Validation exception for a denied directory access, using the code as its message and keeping
 * the path in a settable CaminhoDiretorio property.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class AcessoDiretorioNegadoException : ValidacaoException
    {
        private string FCaminhoDiretorio;

        public string CaminhoDiretorio
        {
            get { return FCaminhoDiretorio; }
            set { FCaminhoDiretorio = value; }
        }
        public AcessoDiretorioNegadoException(string codigo, string caminhoDiretorio) : base(codigo)
        {
            CaminhoDiretorio = caminhoDiretorio;
        }
    }
}
