/*
 * Validation exception for decryption errors, with the code as message, an optional inner
 * exception, and an InfoAuxiliar text left null by constructors that do not take it.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ErroDescriptografiaException : ValidacaoException
    {
        private string FInfoAuxiliar;

        public string InfoAuxiliar
        {
            get { return FInfoAuxiliar; }
            set { FInfoAuxiliar = value; }
        }
        public ErroDescriptografiaException(string codigo, string infoAdicional)
            : base(codigo)
        {
            InfoAuxiliar = infoAdicional;
        }

        public ErroDescriptografiaException(string codigo)
            : base(codigo)
        { }

        public ErroDescriptografiaException(string codigo, Exception innerException)
            : base(codigo, innerException)
        { }
    }
}
