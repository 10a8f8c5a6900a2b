/*
 * Loads the control panel configuration table, when present, into the business object and saves
 * it, inserting if nothing is stored yet and updating otherwise.
 */
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardPainelDeControleController : ImportacaoWizardController
    {
        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {

            // Created before the table check, so the object exists even when there is nothing to
            // import.
            CfgPainelControleNegocio cfgPainelControleNegocio = transactionFacade.Fabrica<CfgPainelControleNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            if (dados.Tables["tbCfgPainelControle"] != null)
            {
                cfgPainelControleNegocio.AtualizaDados(dados.Tables["tbCfgPainelControle"]);
                cfgPainelControleNegocio.NovoRegistro = cfgPainelControleNegocio.ContaRegistros() == 0;
                cfgPainelControleNegocio.Salva();
            }

        }
    }
}
