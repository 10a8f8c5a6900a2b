/*
 * Loads the monitor configuration table, when present, into the business object and saves it. The
 * save inserts when no record is stored yet and updates an existing one otherwise.
 */
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardConfiguracaoMonitorController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            // Without this table the method does nothing, and no business object is created.
            if (dados.Tables["tbCfgMonitor"] != null)
            {
                ConfiguracaoMonitorNegocio configuracaoMonitorNegocio = transactionFacade.Fabrica<ConfiguracaoMonitorNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                configuracaoMonitorNegocio.AtualizaDados(dados.Tables["tbCfgMonitor"]);
                configuracaoMonitorNegocio.NovoRegistro = configuracaoMonitorNegocio.ContaRegistros() == 0;
                configuracaoMonitorNegocio.Salva();
            }
        }
    }
}
