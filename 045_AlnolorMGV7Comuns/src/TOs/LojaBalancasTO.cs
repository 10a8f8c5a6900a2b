/*
 * Groups one LojaTO with its BalancaTO entries keyed by string. Both stay null until they are
 * assigned.
 */
using System.Collections.Generic;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class LojaBalancasTO
    {
        private LojaTO FLoja;
        private Dictionary<string, BalancaTO> FListaBalancas;

        public LojaTO Loja
        {
            get { return FLoja; }
            set { FLoja = value; }
        }

        public Dictionary<string, BalancaTO> ListaBalancas
        {
            get { return FListaBalancas; }
            set { FListaBalancas = value; }
        }
    }
}
