/*
 * Contract for the Balanca–Midia link, held as a single BalancaMidiaTO. It offers association,
 * removal of one or all links, reordering of two entries, manual-type and state updates, automatic
 * unlinking and a changed-media marker.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaMidiaNegocio : IAbstractNegocio, IAssociavelABalanca
    {
        BalancaMidiaTO FBalancaMidiaTO { get; set; }

        void AtualizaDados(BalancaMidiaTO balancaMidiaTO);

        void ValidaSalvar();

        void AssociaBalanca(BalancaMidiaTO balancaMidiaTO);

        /// <summary>
        /// codMidia is a string here, whereas the other media-code parameters in this contract are
        /// int.
        /// </summary>
        void ExcluiTodasAssociacoes(string codMidia);

        void TrocarOrdem(int BalMidiaA, int BalMidiaB);

        void ExcluiAssociacao(BalancaMidiaTO balancaMidiaTO);
        
        void AtualizaTipoAssociacao(bool tipoManual, int? codigoMidia, int codigoBalanca);
        
        void DesassociacaoAutomatica(bool manterAssociacaoManual);
        
        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);

        void AtualizaInformaMidiaAlterada(int codigoMidia, bool marcarComoAlterado);
    }
}
