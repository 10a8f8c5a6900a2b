/*
 * Declares the balanca link for CampoExtra3. Its data sits in one FBalancaCampoExtra3TO instead of
 * separate code, state and manual properties.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaCampoExtra3Negocio : IAbstractNegocio, IAssociavelABalanca
    {
        BalancaCampoExtra3TO FBalancaCampoExtra3TO { get; set; }
        void AtualizaDados(BalancaCampoExtra3TO balancaCampoExtra3TO);
        void ValidaSalvar();
        /// <summary>
        /// Sits beside the inherited (bool, int) form as a separate overload.
        /// </summary>
        void AtualizaTipoAssociacao(bool tipoManual, int? codigoCE3, int codigoBalanca);
        void ExcluiAssociacao(BalancaCampoExtra2TO balancaCampoExtra2TO);
        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
