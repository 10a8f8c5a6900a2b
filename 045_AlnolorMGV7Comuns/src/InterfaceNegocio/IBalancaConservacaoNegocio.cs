/*
 * Declares the link between a balanca and a Conservacao entry on top of IAssociavelABalanca. It
 * holds both codes, an EstadoBalancaEnum state, a manual flag, and updates to state and
 * association type.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaConservacaoNegocio : IAbstractNegocio, IAssociavelABalanca
    {
        int CodBalanca { get; set; }

        int CodConservacao { get; set; }

        EstadoBalancaEnum Estado { get; set; }

        bool Manual { get; set; }

        void AtualizaDados(BalancaConservacaoTO balancaConservacaoTO);

        void ValidaSalvar();

        void AtualizaTipoAssociacao(bool tipoManual, int? codigoConservacao, int codigoBalanca);

        /// <summary>
        /// Under this name it is a separate member from the inherited ExcluiAssociacao(int, int),
        /// not an overload of it.
        /// </summary>
        void ExluiAssociacao(BalancaConservacaoTO balancaConservacaoTO);

        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);
        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
