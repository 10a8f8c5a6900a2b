/*
 * Validation exception for encryption errors, with the code as message, an optional inner
 * exception and an optional settable InfoAuxiliar text; TrataChaveSYVITIX throws it with code 50.
 */
using System;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ErroCriptografiaException : ValidacaoException
    {
        private string FInfoAuxiliar;

        public string InfoAuxiliar
        {
            get { return FInfoAuxiliar; }
            set { FInfoAuxiliar = value; }
        }
        public ErroCriptografiaException(string codigo, string infoAdicional)
            : base(codigo)
        {
            InfoAuxiliar = infoAdicional;
        }

        public ErroCriptografiaException(string codigo)
            : base(codigo)
        { }

        public ErroCriptografiaException(string codigo, Exception innerException)
            : base(codigo, innerException)
        { }
    }
}
