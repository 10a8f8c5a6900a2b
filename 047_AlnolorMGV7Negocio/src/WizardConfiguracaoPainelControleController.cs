/*
 * Copies the control panel configuration table, when present, into the business object and saves
 * it. The save inserts when the stored table is empty and updates otherwise.
 */
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardConfiguracaoPainelControleController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            // The data set indexer gives null for a missing table, which skips the whole import.
            if (dados.Tables["tbCfgPainelControle"] != null)
            {
                CfgPainelControleNegocio cfgPainelControleNegocio = transactionFacade.Fabrica<CfgPainelControleNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                cfgPainelControleNegocio.AtualizaDados(dados.Tables["tbCfgPainelControle"]);
                cfgPainelControleNegocio.NovoRegistro = cfgPainelControleNegocio.ContaRegistros() == 0;
                cfgPainelControleNegocio.Salva();
            }
        }
    }
}
