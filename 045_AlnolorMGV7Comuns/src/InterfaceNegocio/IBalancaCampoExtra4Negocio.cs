/*
 * Declares the balanca link for CampoExtra4. Its data sits in one FBalancaCampoExtra4TO instead of
 * separate code, state and manual properties.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaCampoExtra4Negocio : IAbstractNegocio, IAssociavelABalanca
    {
        BalancaCampoExtra4TO FBalancaCampoExtra4TO { get; set; }
        void AtualizaDados(BalancaCampoExtra4TO balancaCampoExtra4TO);
        void ValidaSalvar();
        /// <summary>
        /// Sits beside the inherited (bool, int) form as a separate overload.
        /// </summary>
        void AtualizaTipoAssociacao(bool tipoManual, int? codigoCE4, int codigoBalanca);
        void ExcluiAssociacao(BalancaCampoExtra2TO balancaCampoExtra2TO);
        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
