/*
 * Declares the network-contingency configuration business contract: the current record in Entidade
 * and a call that loads the current configuration.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IConfiguracaoContingenciaRedeNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        ConfiguracaoContingenciaRedeTO Entidade { get; set; }

        void CarregaConfiguracaoAtual();
    }
}
