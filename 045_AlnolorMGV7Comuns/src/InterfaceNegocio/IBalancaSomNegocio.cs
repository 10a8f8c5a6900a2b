/*
 * Contract for the Balanca–Som link. It holds both codes, a state, a slot range, an order and a
 * Manual flag, and offers association, order lookup for a SomTO, a type-B check, manual-type and
 * state updates, removal and automatic unlinking.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaSomNegocio : IAbstractNegocio, IAssociavelABalanca
    {
        int CodBalanca { get; set; }

        int CodSom { get; set; }

        EstadoBalancaEnum Estado { get; set; }

        /// <summary>
        /// SlotInicio and SlotFinal are independent ints; the contract does not tie them together,
        /// so any ordering between them is left to implementations.
        /// </summary>
        int SlotInicio { get; set; }

        int SlotFinal { get; set; }

        int OrdemSom { get; set; }

        bool Manual { get; set; }

        void AtualizaDados(BalancaSomTO balancaSomTO);

        void ValidaSalvar();

        void RealizaAssociacao(BalancaSomTO balancaSomTO);

        int RecuperaOrdem(SomTO somTO, int codBalanca);

        bool VerificaAssociacaoTipoB(int codigoBalanca);
                
        void AtualizaTipoAssociacao(bool tipoManual, int? codigoSom, int codigoBalanca);

        void ExcluiAssociacao(BalancaSomTO balancaSomTO);

        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);

        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
