/*
 * Maintains tare-to-item links: an item's tares are saved or cleared, queried by item or by tare,
 * a single pair is tested, and all links load as a map from an Int32 code to a set of Int32 codes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;


namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITaraItemNegocio : IAbstractNegocio
    {
        TaraItemTO FTaraItemTO { get; set; }
        TaraItemTO ValorPadrao();

        void ApagaTodasTarasItem(Int32 codigoItem);

        void SalvaListaTarasItem(List<TaraItemTO> lista, Int32 codigoItem);

        List<TaraItemTO> SelecionaPorItem(Int32 codigoItem);

        List<TaraItemTO> SelecionaPorTara(Int32 codigoTara);

        bool ExisteTaraAssociadoAoItem(int codigoTara, int codigoItem);

        List<AbstractTO> SelecionaTodos();

        Dictionary<Int32, HashSet<Int32>> CarregaAssociacoesTaraItem();
    }
}
