/*
 * Declares the main-store configuration business contract: the current record in Entidade and a
 * call that loads the current configuration.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IConfiguracaoLojaPrincipalNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        ConfiguracaoLojaPrincipalTO Entidade { get; set; }

        void CarregaConfiguracaoAtual();
    }
}
