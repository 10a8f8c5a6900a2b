/*
 * Loads the backup configuration table, when the data set has one, into the business object and
 * saves it. The save inserts when no configuration record exists yet and updates otherwise.
 */
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardConfiguracaoBackupController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            // The indexer returns null when the data set has no table of that name, and then
            // nothing is imported.
            if (dados.Tables["tbCfgBackup"] != null)
            {
                CfgBackupNegocio cfgBackupNegocio = transactionFacade.Fabrica<CfgBackupNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                cfgBackupNegocio.AtualizaDados(dados.Tables["tbCfgBackup"]);

                cfgBackupNegocio.NovoRegistro = cfgBackupNegocio.ContaRegistros() == 0;

                cfgBackupNegocio.Salva();
            }
        }
    }
}
