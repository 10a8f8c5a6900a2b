/*
 * Import error derived straight from ApplicationException, so catching ValidacaoException does not
 * catch it; the code string becomes the exception message.
 */
using System;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exceptions
{
    public class ImportarException : ApplicationException
    {
        string FInfoAuxiliar;
        public string InfoAuxiliar
        {
            get { return FInfoAuxiliar; }
            set { FInfoAuxiliar = value; }
        }

        public ImportarException(string codigo, string infoAuxiliar)
            : base(codigo)
        {
            InfoAuxiliar = infoAuxiliar;
        }
        /// <summary>
        /// InfoAuxiliar stays null here; only the two-string constructor sets it.
        /// </summary>
        public ImportarException(string codigo, Exception innerException)
            : base(codigo, innerException)
        {
        }
    }
}
