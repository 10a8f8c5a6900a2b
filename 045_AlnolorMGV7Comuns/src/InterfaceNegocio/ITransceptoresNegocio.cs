/*
 * Manages transceivers: a default value, import from a DataRow, lookup by string code, a
 * dictionary, adjusting the count to a maximum, and a wizard configuration check.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITransceptoresNegocio : IAbstractNegocio
    {
        TransceptoresTO transceptoresTO { get; set; }

        TransceptoresTO ValorPadrao();

        void ImportaDataRow(DataRow dados);

        TransceptoresTO ConsultaPorCodigo(string codigo);

        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        void AjustaQuantidadeTransceptores(int qtdeMax);

        bool ConfiguradoParaWizard();
    }
}
