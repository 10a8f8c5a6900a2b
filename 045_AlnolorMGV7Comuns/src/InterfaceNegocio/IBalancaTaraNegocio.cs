/*
 * Contract for the Balanca–Tara link. It holds both codes, an EstadoBalancaEnum state and a Manual
 * flag, and offers TO loading, validation, manual-type update, removal, state update and automatic
 * unlinking.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaTaraNegocio : IAbstractNegocio, IAssociavelABalanca
    {
        int CodBalanca { get; set; }

        int CodTara { get; set; }

        EstadoBalancaEnum Estado { get; set; }

        bool Manual { get; set; }

        void AtualizaDados(BalancaTaraTO balancaTaraTO);

        void ValidaSalvar();

        void AtualizaTipoAssociacao(bool tipoManual, int? codigoTara, int codigoBalanca);

        void ExcluiAssociacao(BalancaTaraTO balancaTaraTO);

        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);

        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
