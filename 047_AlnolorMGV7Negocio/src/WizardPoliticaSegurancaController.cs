/*
 * Copies the security policy table, when present, into the business object and saves it. The save
 * inserts if no policy record exists yet and updates otherwise.
 */
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardPoliticaSegurancaController : ImportacaoWizardController
    {

        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            // Without this table the method returns having done nothing.
            if (dados.Tables["tbPoliticaSeguranca"] != null)
            {
                PoliticaSegurancaNegocio politicaSegurancaNegocio = transactionFacade.Fabrica<PoliticaSegurancaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                politicaSegurancaNegocio.AtualizaDados(dados.Tables["tbPoliticaSeguranca"]);
                politicaSegurancaNegocio.NovoRegistro = politicaSegurancaNegocio.ContaRegistros() == 0;
                politicaSegurancaNegocio.Salva();
            }
        }
    }
}
