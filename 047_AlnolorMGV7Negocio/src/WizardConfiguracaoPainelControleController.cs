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
    /// Loads the single control panel configuration record from the wizard table and saves it.
    /// </summary>
    public class WizardConfiguracaoPainelControleController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            if (dados.Tables["tbCfgPainelControle"] != null)
            {
                CfgPainelControleNegocio cfgPainelControleNegocio = transactionFacade.Fabrica<CfgPainelControleNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                cfgPainelControleNegocio.AtualizaDados(dados.Tables["tbCfgPainelControle"]);
                // An insert happens only when the table is empty; otherwise the existing record is
                // updated.
                cfgPainelControleNegocio.NovoRegistro = cfgPainelControleNegocio.ContaRegistros() == 0;
                cfgPainelControleNegocio.Salva();
            }
        }
    }
}
