/*
 * Imports each scale parameter row through one ParametroBalancaNegocio, and does nothing when the
 * table is missing or has no rows.
 */
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardParametrosBalancaController : ImportacaoWizardController
    {
        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            using (DataTable tabelaTerminalBalanca = dados.Tables["tbParametrosBalanca"])
            {
                // A missing table gives null from the indexer; both null and an empty table skip
                // the import.
                if (tabelaTerminalBalanca != null && tabelaTerminalBalanca.Rows.Count > 0)
                {
                    ParametroBalancaNegocio parametroBalancaNegocio = transactionFacade.Fabrica<ParametroBalancaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                    foreach (DataRow dr in tabelaTerminalBalanca.Rows)
                    {
                        parametroBalancaNegocio.ImportaDataRow(dr);
                    }
                }
            }
        }
    }
}
