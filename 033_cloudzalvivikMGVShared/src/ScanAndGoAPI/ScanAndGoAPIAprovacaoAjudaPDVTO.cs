/*
 * Carries a DateTime, two strings and an int status as plain settable properties.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;
using System;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIAprovacaoAjudaPDVTO
    {
        private DateTime _dataUTC;
        private string _usuarioPDV;
        private string _observacao;
        private int _motivoSolicitacaoAjuda;

        /// <summary>
        /// Nothing here converts to UTC or checks the DateTime Kind. The caller supplies the value
        /// as is.
        /// </summary>
        public DateTime DataUTC
        {
            get { return _dataUTC; }
            set { _dataUTC = value; }
        }

        public string UsuarioPDV
        {
            get { return _usuarioPDV; }
            set { _usuarioPDV = value; }
        }

        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }

        /// <summary>
        /// Backed by _motivoSolicitacaoAjuda. Code that reflects over properties sees only the name
        /// StatusInformado.
        /// </summary>
        public int StatusInformado
        {
            get { return _motivoSolicitacaoAjuda; }
            set { _motivoSolicitacaoAjuda = value; }
        }
    }
}
