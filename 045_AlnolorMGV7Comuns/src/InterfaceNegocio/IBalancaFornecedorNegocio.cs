/*
 * Declares the link between a balanca and a supplier entry on top of IAssociavelABalanca. It holds
 * both codes, an EstadoBalancaEnum state and a manual flag.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaFornecedorNegocio : IAbstractNegocio, IAssociavelABalanca
    {
        int CodBalanca { get; set; }

        int CodFornecedor { get; set; }

        EstadoBalancaEnum Estado { get; set; }

        bool Manual { get; set; }

        void AtualizaDados(BalancaFornecedorTO balancaFornecedorTO);

        void ValidaSalvar();

        /// <summary>
        /// Adds a TO-based overload of the inherited ExcluiAssociacao(int, int). The only
        /// AtualizaTipoAssociacao here is the inherited (bool, int) form.
        /// </summary>
        void ExcluiAssociacao(BalancaFornecedorTO balancaFornecedorTO);

        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);
        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
