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
    /// Passes the whole wizard feature table to the component in a single call.
    /// </summary>
    public class WizardFuncionalidadeMGVController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            if (dados.Tables["tbFuncionalidadesMGV"] != null)
            {
                FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = transactionFacade.Fabrica<FuncionalidadesSistemaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                DataTable ListaFuncionalidadesMGV = dados.Tables["tbFuncionalidadesMGV"];
                funcionalidadesSistemaNegocio.AtualizaListaFuncionalidades(ListaFuncionalidadesMGV);
            }
        }
    }
}
