/*
 * Per-user record that carries its own identifiers and email alongside restriction data in two
 * forms: plain strings (Fluxos, CodigoTransportadora, Transportadoras, CodigoEmissor) and typed
 * lists of TransportadoraTO and EmissorTO. Nothing here links the two forms, so setting a string
 * does not fill a list and filling a list does not set a string. Whoever builds the object must
 * keep the two forms consistent.
 */
using System.Collections.Generic;
using cloud.zalvivik.Guardian.Shared.TO;

namespace cloud.zalvivik.Guardian.Shared
{
    public class RestricoesUsuarioTO
    {
        private int mId;
        private int mAssinaturaUsuarioId;
        private string mEmail;
        private string mFluxos;

        private string mCodigoTransportadora;
        private string mTransportadoras;

        private string mCodigoEmissor;


        /// <summary>
        /// Both lists start null, since neither the field nor the constructor creates them. Callers
        /// must assign a list before adding to it, or check for null before iterating.
        /// </summary>
        private List<TransportadoraTO> mListaTransportadoraRestrita;
        private List<EmissorTO> mListaEmissorRestrita;

        public RestricoesUsuarioTO()
        {
        }

        public int Id
        {
            get
            {
                return mId;
            }
            set
            {
                mId = value;
            }
        }

        public int AssinaturaUsuarioId
        {
            get
            {
                return mAssinaturaUsuarioId;
            }
            set
            {
                mAssinaturaUsuarioId = value;
            }
        }

        public string Email
        {
            get
            {
                return mEmail;
            }
            set
            {
                mEmail = value;
            }
        }

        public string Fluxos
        {
            get
            {
                return mFluxos;
            }
            set
            {
                mFluxos = value;
            }
        }

        public string CodigoTransportadora
        {
            get
            {
                return mCodigoTransportadora;
            }
            set
            {
                mCodigoTransportadora = value;
            }
        }

        public string Transportadoras
        {
            get
            {
                return mTransportadoras;
            }
            set
            {
                mTransportadoras = value;
            }
        }

        public string CodigoEmissor
        {
            get
            {
                return mCodigoEmissor;
            }
            set
            {
                mCodigoEmissor = value;
            }
        }

        /// <summary>
        /// The getter hands out the stored List itself, so Add or Remove on the returned list
        /// changes this object's restrictions directly. The same holds for ListaEmissorRestrita.
        /// </summary>
        public List<TransportadoraTO> ListaTransportadoraRestrita
        {
            get
            {
                return mListaTransportadoraRestrita;
            }
            set
            {
                mListaTransportadoraRestrita = value;
            }
        }

        public List<EmissorTO> ListaEmissorRestrita
        {
            get
            {
                return mListaEmissorRestrita;
            }
            set
            {
                mListaEmissorRestrita = value;
            }
        }
    }
}
