/*
 * Moves the wizard configuration, carried as a single string, from the origin store to the target.
 * CarregaDados exports the string from the global service into base64String and counts it as one
 * item. Sincroniza then passes the same string to the store service, or to the global service when
 * no store service is set.
 */
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace CargaRemota
{
    public class SincronizacaoWizard : SincronizacaoDados
    {
        private string base64String;

        private SincronizacaoWizard() : base(null)
        {
        }

        public SincronizacaoWizard(ParametroDaSincronizacao parametro) : base(parametro)
        {
            Ordem = 240;
        }

        public override bool Sincroniza()
        {
            // Stays true when nothing is imported or the import returns no entries. Any returned
            // entry sets it to false and fills Mensagem through ObtemErro.
            bool erro = true;

            // A null or empty string skips the import. Both services receive the string unchanged.
            if (base64String != null && base64String.Length > 0 && Parametro.VerificaTipo(TipoDadoEnum.Wizard))
            {
                IEnumerable<ERetornoImp> retorno = null;
                if (Parametro.MGVServiceLoja == null)
                {
                    retorno = Parametro.MGVServiceGlobal.ImportaWizardGlobal(Parametro.NumeroDaImportacao, base64String);
                }
                else
                {
                    retorno = Parametro.MGVServiceLoja.ImportaWizardGlobal(Parametro.NumeroDaImportacao, base64String);
                }

                if (retorno.Any())
                {
                    erro = false;
                    Mensagem = ObtemErro(retorno);
                }
            }
            return erro;
        }

        public override void CarregaDados()
        {
            if (Parametro.VerificaTipo(TipoDadoEnum.Wizard))
            {
                Parametro.MGVServiceGlobal.ExportaConfiguracoesWizard(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out base64String);

                Total = 0;
                if (base64String != null && base64String.Length > 0)
                {
                    // The configuration counts as one item whenever the string is not empty.
                    Total = 1;
                }
            }
        }
    }
}
