/*
 * Declares the business contract for load-cancellation records: a current record, a lookup by
 * request number and a Limpa call.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICancelaCargaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        CancelaCargaTO FCancelaCargaTO { get; set; }

        CancelaCargaTO SelecionaPorCodigo(int numeroSolicitacao);

        void Limpa();
    }
}
