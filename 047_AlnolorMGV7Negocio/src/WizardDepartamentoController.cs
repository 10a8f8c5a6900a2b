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
    /// Imports department rows. An exception on any row propagates and ends the import, since there
    /// is no per-row catch.
    /// </summary>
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
                    negDepartamento.ImportaDataRow(dr);
                }
            }
        }
    }
}
