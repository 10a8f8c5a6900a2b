using System.Data;
using Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Utils.Vendas;
using Alnolor.MGV7.Comuns.Utils.Vendas.Enums;
using Alnolor.MGV7.Comuns.Utils.Vendas.Models;
using Alnolor.MGV7.Comuns.Utils.Vendas.Models.Etiqueta;
using Alnolor.MGV7.Comuns.Utils.Vendas.Models.Formatacao;
using Alnolor.MGV7.Comuns.Utils.Vendas.Models.Preco.Produto;
using Alnolor.MGV7.Comuns.Utils.Vendas.TO;
using Alnolor.MGV7.Comuns.Utils.Vendas.TO.Recalculo;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio.Validacoes;
using Alnolor.MGV7.Negocio.Configurador.WizardComunicacao;

namespace Alnolor.MGV7.Negocio
{
    /// <summary>
    /// Loads the monitor configuration from the wizard table and saves it as a single record.
    /// </summary>
    public class WizardConfiguracaoMonitorController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            if (dados.Tables["tbCfgMonitor"] != null)
            {
                ConfiguracaoMonitorNegocio configuracaoMonitorNegocio = transactionFacade.Fabrica<ConfiguracaoMonitorNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                configuracaoMonitorNegocio.AtualizaDados(dados.Tables["tbCfgMonitor"]);
                // An insert happens only when the table is empty; otherwise the existing record is
                // updated.
                configuracaoMonitorNegocio.NovoRegistro = configuracaoMonitorNegocio.ContaRegistros() == 0;
                configuracaoMonitorNegocio.Salva();
            }
        }
    }
}
