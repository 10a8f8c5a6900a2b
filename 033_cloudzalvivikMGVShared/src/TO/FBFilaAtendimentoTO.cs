/*
 * Carries a service-queue action for one entry identified by Hash: whether to delay it (Atrasar)
 * or give up on it (Desistir).
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FBFilaAtendimentoTO
    {
        public FBFilaAtendimentoTO()
        {
            
        }

        /// <summary>
        /// Atrasar and Desistir are separate booleans, both false by default, and this class does
        /// not stop both from being true.
        /// </summary>
        public Boolean Atrasar
        {
            get
            {
                return _atrasar;
            }
            set
            {
                _atrasar = value;
            }
        }

        public Boolean Desistir
        {
            get
            {
                return _desistir;
            }
            set
            {
                _desistir = value;
            }
        }

        public String Hash
        {
            get
            {
                return _hash;
            }
            set
            {
                _hash = value;
            }
        }

        private Boolean _atrasar;
        private Boolean _desistir;
        private String _hash;
    }
}
