/*
 * Declares the business contract for the CfgINTO configuration, with one extra call named
 * ModificaImagensItem.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICfgINNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        CfgINTO FCfgINTO { get; set; }

        void ModificaImagensItem();
    }
}
