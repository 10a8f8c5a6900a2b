/*
 * Contract for one link between a Balanca and a Fracionador. It holds both codes, an
 * EstadoBalancaEnum state and a Manual flag, and offers loading from a BalancaFracionadorTO, save
 * validation, removal, state update and DesassociacaoAutomatica.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaFracionadorNegocio : IAbstractNegocio, IAssociavelABalanca
    {
        int CodBalanca { get; set; }

        int CodFracionador { get; set; }

        EstadoBalancaEnum Estado { get; set; }

        bool Manual { get; set; }

        void AtualizaDados(BalancaFracionadorTO balancaFracionadorTO);

        void ValidaSalvar();

        void ExcluiAssociacao(BalancaFracionadorTO balancaFracionadorTO);

        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);

        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
