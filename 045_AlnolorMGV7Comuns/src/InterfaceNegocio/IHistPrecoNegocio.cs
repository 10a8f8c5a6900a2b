/*
 * Declares price-history operations over HistPrecoTO: deleting entries before a date, renaming
 * item and department descriptions, several queries returning AbstractTO lists, a default value
 * and a save. Each mutator reports its outcome as bool.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IHistPrecoNegocio : IAbstractNegocio
    {
        HistPrecoTO FHistPrecoTO { get; set; }
        bool ApagarHistoricoAnteriorAData(DateTime data);
        bool AlterarDescricaoItem(int codItem, string novaDescricao);
        bool AlterarDescricaoDepto(int codDepto, string novaDescricao);
        /// <summary>
        /// data2 is optional and defaults to null, so callers may pass only data1.
        /// </summary>
        List<AbstractTO> SelecionaTOsPorDescricaoItemEPeriodo(string descricao, DateTime data1, DateTime? data2 = null);
        List<AbstractTO> SelecionaTOsPorDescricaoItem(string descricao);
        List<AbstractTO> SelecionaTOsPorCodigoItem(int codigoItem);
        /// <summary>
        /// Takes a list of item codes, a department code and a limit date, and returns a single
        /// HistPrecoTO rather than a list.
        /// </summary>
        HistPrecoTO SelecionaCandidatoPromocao(List<int> itensJaEmPromocao, int codDepartamento, DateTime dataLimite);
        List<AbstractTO> SelecionaTOs(string queryAlias);
        HistPrecoTO ValorPadrao();
        bool SalvarAlteracaoPreco(HistPrecoTO histPrecoTO);
    }
}
