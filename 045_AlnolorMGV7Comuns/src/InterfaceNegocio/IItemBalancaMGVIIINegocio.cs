/*
 * Declares item association for the MGVIII balanca family: an item code with Flag and Manual
 * settings, association and removal, queries by item or by the balancaEntradaSaida family flag,
 * and automatic disassociation.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IItemBalancaMGVIIINegocio : IAbstractNegocio
    {
        int CodigoItem { get; set; }
        bool Flag { get; set; }
        bool Manual { get; set; }

        void ValidaSalvar();
        List<AbstractTO> SelecionaTOs(string alias);
        void RealizaAssociacao(ItemBalancaMGVIIITO itemBalancaMGVIIITO);
        List<AbstractTO> ConsultaPorFamiliaBalanca(bool balancaEntradaSaida);
        /// <summary>
        /// Uses the same filter as ConsultaPorFamiliaBalanca but returns only item codes as ints.
        /// </summary>
        List<int> ConsultaCodItemPorFamiliaBalanca(bool balancaEntradaSaida);
        void ExcluiAssociacao(ItemBalancaMGVIIITO itemBalancaMGVIIITO);
        ItemBalancaMGVIIITO ConsultaPorCodItemBalancaEntradaSaida(int codItem, bool balancaEntradaSaida);
        void AtualizaTipoAssociacao(bool manual, int codigo);
        List<AbstractTO> ConsultaPorCodItem(int codigoItem);
        /// <summary>
        /// Returns nothing, unlike DesassociacaoAutomatica in IItemBalancaNegocio, which returns a
        /// List&lt;AbstractTO&gt;. It also takes the extra balancaEntradaSaida flag.
        /// </summary>
        void DesassociacaoAutomatica(bool manterAssociacaoManual, bool balancaEntradaSaida);
    }
}
