/*
 * Declares the link between a balanca and a CampoExtra2 entry on top of IAssociavelABalanca. It
 * holds both codes, an EstadoBalancaEnum state and a manual flag.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaCampoExtra2Negocio : IAbstractNegocio, IAssociavelABalanca
    {
        int CodBalanca { get; set; }
        int CodCampoExtra2 { get; set; }
        EstadoBalancaEnum Estado { get; set; }
        bool Manual { get; set; }
        void AtualizaDados(BalancaCampoExtra2TO balancaCampoExtra2TO);
        void ValidaSalvar();
        /// <summary>
        /// This overloads the inherited AtualizaTipoAssociacao(bool, int). The int? parameter makes
        /// a different signature, so both methods need implementing.
        /// </summary>
        void AtualizaTipoAssociacao(bool tipoManual, int? codigoCE2, int codigoBalanca);
        void ExcluiAssociacao(BalancaCampoExtra2TO balancaCampoExtra2TO);
        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);
        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
