using System;
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    /// <summary>
    /// Imports scale rows from the wizard data set into the database, one row at a time.
    /// </summary>
    public class WizardBalancaController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            // The import runs only when the wizard supplied the named table.
            if (dados.Tables.Contains("tbBalanca"))
            {
                BalancaNegocio balancaNegocio = transactionFacade.Fabrica<BalancaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                foreach (DataRow dr in dados.Tables["tbBalanca"].Rows)
                {
                    try
                    {
                        // A failed save throws, so that the catch below records its message. One
                        // bad row does not stop the rest from importing.
                        balancaNegocio.ImportaDataRow(dr, dados.Tables["tbDeptosBalanca"]);
                    }
                    catch (Exception exc)
                    {
                        AdicionaMensagem(exc.Message);
                    }

                }
            }
        }
    }
}
