/*
 * Contract for the Balanca–InformacaoNutricional link. It holds both codes, an EstadoBalancaEnum
 * state and a Manual flag, and offers TO loading, validation, removal, manual-type update, state
 * update and automatic unlinking.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public interface IBalancaInformacaoNutricionalNegocio : IAbstractNegocio, IAssociavelABalanca
	{
        int CodBalanca { get; set; }

        int CodInformacaoNutricional { get; set; }

        EstadoBalancaEnum Estado { get; set; }

        bool Manual { get; set; }

        void AtualizaDados(BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO);

        void ValidaSalvar();

        void ExcluiAssociacao(BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO);

        /// <summary>
        /// codigoInfoNutri is nullable, so a call may leave the nutrition code unspecified while
        /// still naming the Balanca.
        /// </summary>
        void AtualizaTipoAssociacao(bool tipoManual, int? codigoInfoNutri, int codigoBalanca);

        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);

        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
