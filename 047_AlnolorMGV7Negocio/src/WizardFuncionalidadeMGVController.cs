/*
 * Hands the MGV features table, when present, to the business object, which updates the stored
 * list of features from it.
 */
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardFuncionalidadeMGVController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            if (dados.Tables["tbFuncionalidadesMGV"] != null)
            {
                FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = transactionFacade.Fabrica<FuncionalidadesSistemaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                DataTable ListaFuncionalidadesMGV = dados.Tables["tbFuncionalidadesMGV"];
                // The whole table is passed at once; this method does no work per row.
                funcionalidadesSistemaNegocio.AtualizaListaFuncionalidades(ListaFuncionalidadesMGV);
            }
        }
    }
}
