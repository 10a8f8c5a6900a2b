/*
 * Contract for records of items deactivated on a Balanca. It exposes a current TO, a default-value
 * factory and lookup by item, plus bulk delete, list save, deactivate and activate operations.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaItemDesativadoNegocio : IAbstractNegocio
    {
        BalancaItemDesativadoTO FBalancaItemDesativadoTO { get; set; }

        BalancaItemDesativadoTO ValorPadrao();
        
        void ApagaTodasBalancasDesativadasDoItem(int codigoItem);
        
        void ApagaTodasBalancasDesativadasDoItem(int itemId, int balancaId);
        
        void SalvaListaDeItensDesativados(List<BalancaItemDesativadoTO> lista, int codigoItem);

        /// <summary>
        /// params int[] lets callers pass any number of item ids for one Balanca, including none or
        /// an existing array.
        /// </summary>
        void DesativaItem(int balancaId, params int[] listItem);

        void AtivaItem(int balancaId, int itemId);

        List<BalancaItemDesativadoTO> SelecionaPorItem(int codigoItem);
    }
}
