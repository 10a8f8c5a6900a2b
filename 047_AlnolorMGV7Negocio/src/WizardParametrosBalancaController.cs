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
    /// Imports scale parameter rows. A missing or empty table skips the import, and no component is
    /// created.
    /// </summary>
    public class WizardParametrosBalancaController : ImportacaoWizardController
    {
        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            // The using block disposes the table when the import ends, even though the table still
            // belongs to the data set.
            using (DataTable tabelaTerminalBalanca = dados.Tables["tbParametrosBalanca"])
            {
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
