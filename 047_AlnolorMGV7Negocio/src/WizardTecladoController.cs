/*
 * Imports keyboard rows one at a time through a single TecladoNegocio, and collects the message of
 * any row that fails without stopping the rest.
 */
using System;
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardTecladoController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            if (dados.Tables.Contains("tbTeclado"))
            {
                TecladoNegocio tecladoNegocio = transactionFacade.Fabrica<TecladoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                foreach (DataRow dr in dados.Tables["tbTeclado"].Rows)
                {
                    try
                    {
                        // The whole data set is passed with each row, so the import can reach
                        // related tables; an exception here only skips the current row.
                        tecladoNegocio.ImportaDataRow(dr, dados);
                    }
                    catch (Exception exc)
                    {
                        AdicionaMensagem(exc.Message);
                    }
                }
            }
        }
    }
}
