/*
 * Groups MIT Senha history entries under an Assinatura and a Loja number. The Senhas list is null
 * until assigned, and the two integers default to zero.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class HistoricoSenhasAssinaturaTO
    {
        private int fAssinatura;
        private int fLoja;
        private List<HistoricoSenhaMITTO> fSenhas;
        public HistoricoSenhasAssinaturaTO() { }
        public int Assinatura
        {
            get => fAssinatura;
            set => fAssinatura = value;
        }
        public int Loja
        {
            get => fLoja;
            set => fLoja = value;
        }
        public List<HistoricoSenhaMITTO> Senhas
        {
            get => fSenhas;
            set => fSenhas = value;
        }
    }
}
