/*
 * Imports each department row of the wizard data set through a single DepartamentoNegocio, and
 * does nothing if the data set has no department table.
 */
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardDepartamentoController : ImportacaoWizardController
    {
        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            DataTable tabelaDepto = dados.Tables["tbDepartamento"];
            if (tabelaDepto != null)
            {
                DepartamentoNegocio negDepartamento = transactionFacade.Fabrica<DepartamentoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                foreach (DataRow dr in tabelaDepto.Rows)
                {
                    // There is no catch here, so an exception from one row ends the import and
                    // reaches the caller.
                    negDepartamento.ImportaDataRow(dr);
                }
            }
        }
    }
}
