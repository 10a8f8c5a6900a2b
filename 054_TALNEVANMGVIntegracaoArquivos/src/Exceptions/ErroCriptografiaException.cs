/*
 * Encryption error that derives from ValidacaoException, so handlers catching ValidacaoException
 * also catch it; the code becomes the message, with optional extra text in InfoAuxiliar.
 */
using System;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exceptions
{
    public class ErroCriptografiaException : ValidacaoException
    {
        string FInfoAuxiliar;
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
        /// <summary>
        /// InfoAuxiliar stays null with this constructor and the next.
        /// </summary>
        public ErroCriptografiaException(string codigo)
            : base(codigo)
        {
        }
        public ErroCriptografiaException(string codigo, Exception innerException)
            : base(codigo, innerException)
        {
        }
    }
}
