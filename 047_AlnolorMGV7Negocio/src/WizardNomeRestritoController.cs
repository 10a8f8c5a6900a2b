/*
 * Imports each restricted-name row through one NomeRestritoNegocio and collects the message of any
 * row that fails, while the remaining rows still import.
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
    public class WizardNomeRestritoController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            // This instance is created only to supply the table name used as the data set key.
            tbNomeRestrito tbNomeRestrito = new tbNomeRestrito();
            if (dados.Tables[tbNomeRestrito.Nome] != null)
            {
                NomeRestritoNegocio nomeRestritoNegocio = transactionFacade.Fabrica<NomeRestritoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                foreach (DataRow dr in dados.Tables[tbNomeRestrito.Nome].Rows)
                {
                    try
                    {
                        nomeRestritoNegocio.Importa(dr);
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
