using System;
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    /// <summary>
    /// Imports scheduling rows from the wizard data set into the database, one row at a time.
    /// </summary>
    public class WizardBalancaController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            // The import runs only when the wizard supplied the named table.
            if (dados.Tables.Contains("tbBalanca"))
            {
                AgendamentoNegocio agendamentoNegocio = transactionFacade.Fabrica<AgendamentoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                foreach (DataRow dr in dados.Tables["tbAgendamento"].Rows)
                {
                    try
                    {

                        // The key is looked up before the row is loaded, so the insert-or-update
                        // decision reflects the database and not the incoming values.
                        bool registroNovo = !agendamentoNegocio.Localiza((Convert.ToInt32(dr[agendamentoNegocio.Chave])), agendamentoNegocio.Transaction);

                        agendamentoNegocio.CarregaValoresDataRow(dr, dados, true);
                        // This flag is set after CarregaValoresDataRow, so the loaded values
                        // cannot overwrite it.
                        agendamentoNegocio.NovoRegistro = registroNovo;

                        // The communication configuration code is emptied before saving.
                        agendamentoNegocio.ConfComunicacaoTO.Codigo = string.Empty;

                        if (!agendamentoNegocio.Salva())
                        {
                            // A failed save becomes an exception so that the catch below records
                            // its message. One bad row does not stop the rest from importing.
                            throw new Exception(agendamentoNegocio.MensagemErroCadastro);
                        }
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
