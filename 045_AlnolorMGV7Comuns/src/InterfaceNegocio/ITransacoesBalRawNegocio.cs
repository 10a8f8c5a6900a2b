/*
 * Handles raw scale transactions: selecting those pending send, marking a given list as sent, and
 * clearing them.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITransacoesBalRawNegocio : IAbstractNegocio
    {
        TransacaoBalancaRawTO Entidade { get; set; }
        List<TransacaoBalancaRawTO> SelecionaTransacaosPendentesDeEnvio();
        void LimpaTransacaoesBalancaRaw();
        void MarcaTransacoesComoEnviadas(List<TransacaoBalancaRawTO> lstTransacao);
    }
}
