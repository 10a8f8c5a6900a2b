/*
 * Declares the link between a balanca and a CampoExtra1 entry on top of IAssociavelABalanca. It
 * holds both codes, an EstadoBalancaEnum state and a manual flag.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaCampoExtra1Negocio : IAbstractNegocio, IAssociavelABalanca
    {
        int CodBalanca { get; set; }

        int CodCampoExtra1 { get; set; }

        EstadoBalancaEnum Estado { get; set; }

        bool Manual { get; set; }

        void AtualizaDados(BalancaCampoExtra1TO balancaCampoExtra1TO);

        void ValidaSalvar();
        /// <summary>
        /// This overloads the inherited AtualizaTipoAssociacao(bool, int). The int? parameter makes
        /// a different signature, so both methods need implementing.
        /// </summary>
        void AtualizaTipoAssociacao(bool tipoManual, int? codigoCE1, int codigoBalanca);
        void ExcluiAssociacao(BalancaCampoExtra1TO balancaCampoExtra1TO);
        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);
        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
