/*
 * Contract for the Balanca–InformacaoExtra link. It has the same shape as the other Balanca link
 * contracts here: codes, an EstadoBalancaEnum state, a Manual flag, loading from a TO, validation,
 * manual-type update, removal, automatic unlinking and state update.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public interface IBalancaInformacaoExtraNegocio : IAbstractNegocio, IAssociavelABalanca
	{
		int CodBalanca { get; set; }

        int CodInformacaoExtra { get; set; }

        EstadoBalancaEnum Estado { get; set; }

        bool Manual { get; set; }

        void AtualizaDados(BalancaInfoExtraTO balancaInfoExtraTO);

		void ValidaSalvar();

        void AtualizaTipoAssociacao(bool tipoManual, int? codigoInfoExtra, int codigoBalanca);

        void ExcluiAssociacao(BalancaInfoExtraTO balancaInfoExtraTO);

        void DesassociacaoAutomatica(bool manterAssociacaoManual);

        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);
    }
}
