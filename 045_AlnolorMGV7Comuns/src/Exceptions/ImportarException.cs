/*
 * Application exception for import failures. One constructor pairs the code with an auxiliary
 * text; the other pairs it with an inner exception and leaves InfoAuxiliar null.
 */
using System;


namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ImportarException : System.ApplicationException
    {
        private string FInfoAuxiliar;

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

        public ImportarException(string codigo, Exception innerException)
            : base(codigo, innerException)
        { }
    }
}
