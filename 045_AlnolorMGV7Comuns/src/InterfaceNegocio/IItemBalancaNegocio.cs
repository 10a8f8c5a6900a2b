/*
 * Declares the link between balancas and items: the two codes, an EstadoItemBalancaEnum state and
 * a manual-association flag. It covers association, removal, state updates, association-type
 * updates, and lookups by item, by balanca or by both.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IItemBalancaNegocio : IAbstractNegocio
    {
        int CodBalanca { get; set; }
        int CodItem { get; set; }
        EstadoItemBalancaEnum Estado { get; set; }
        bool AssociacaoManual { get; set; }

        void AtualizaDados(ItemBalancaTO itemBalancaTO);
        void RealizaAssociacao(ItemBalancaTO itemBalancaTO);
        void AtualizaTipoAssociacao(bool manual, int codigo);
        void ExcluiAssociacao(ItemBalancaTO itemBalancaTO);
        List<AbstractTO> ConsultaPorCodItem(int codigoItem);
        AbstractTO SelecionaEntidadePorCodigo(int codigo);
        void AtualizaEstado(EstadoItemBalancaEnum estadoItemBalanca, int itemBalancaCodigo);
        /// <summary>
        /// This overload has no itemBalancaCodigo, so the record it updates has to come from the
        /// object itself rather than from an argument.
        /// </summary>
        void AtualizaEstado(EstadoItemBalancaEnum estadoItemBalanca);
        List<ItemBalancaTO> ConsultaPorCodBalanca(int codigoBalanca);
        ItemBalancaTO ConsultaPorCodItemCodBalanca(int codigoItem, int codigoBalanca);
        void AtualizaTipoAssociacaoEntidadesItem(bool manual, ItemBalancaTO itemBalanca);
        /// <summary>
        /// manterAssociacaoManual is the only input, and the result is a List&lt;AbstractTO&gt;,
        /// unlike the void version in IItemBalancaMGVIIINegocio.
        /// </summary>
        List<AbstractTO> DesassociacaoAutomatica(bool manterAssociacaoManual);
        /// <summary>
        /// Both this method and ConsultaPorCodItem take an item code, but this one returns typed
        /// ItemBalancaTO while the other returns AbstractTO.
        /// </summary>
        List<ItemBalancaTO> SelecionaPorItem(int codigoItem);
    }
}
