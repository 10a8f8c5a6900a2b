/*
 * Imports the application configuration from a wizard DataSet. It reads the first row of
 * tbConfiguracao, copies the background and logo files named there from PastaTemp into
 * PastaArqImportados, and rewrites those row paths to the new location. It then loads the row and
 * the related tables into a configuration business object from the transaction facade, and saves
 * it. If tbConfiguracao is missing, nothing is imported.
 */
using System;
using System.Data;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using System.IO;

namespace Alnolor.MGV7.Negocio
{
    public class WizardConfiguracaoAplicacaoController : ImportacaoWizardController
    {
        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            DataTable dtConfiguracao = dados.Tables["tbConfiguracao"];

            if (dtConfiguracao != null)
            {
                ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = transactionFacade.Fabrica<ConfiguracaoAplicacaoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                configuracaoAplicacaoNegocio.ModoWizard = true;
                // The object is flagged as a new record only when ContaRegistros reports zero
                // existing records.
                configuracaoAplicacaoNegocio.NovoRegistro = configuracaoAplicacaoNegocio.ContaRegistros() == 0;

                // GetFileName drops any directory, so a stored "C:\img\fundo.png" becomes
                // "fundo.png". Only the first row is read, so the table must have at least one
                // row. An empty value skips the copy and leaves the column unchanged.
                string strArquivoConfiguracao = Path.GetFileName(dtConfiguracao.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"].ToString());

                if (strArquivoConfiguracao.Length > 0)
                {
                    // A file of the same name already in PastaArqImportados is kept, not
                    // overwritten, and the row is still pointed at it.
                    if (!File.Exists(PastaArqImportados + strArquivoConfiguracao))
                    {
                        File.Copy(PastaTemp + strArquivoConfiguracao, PastaArqImportados + strArquivoConfiguracao);
                    }

                    // The row must be rewritten before AtualizaDados reads the table; otherwise
                    // the imported configuration would keep the original path.
                    dtConfiguracao.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"] = PastaArqImportados + strArquivoConfiguracao;
                }

                // The logo column goes through the same steps as the background image.
                strArquivoConfiguracao = Path.GetFileName(dtConfiguracao.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"].ToString());

                if (strArquivoConfiguracao.Length > 0)
                {
                    if (!File.Exists(PastaArqImportados + strArquivoConfiguracao))
                    {
                        File.Copy(PastaTemp + strArquivoConfiguracao, PastaArqImportados + strArquivoConfiguracao);
                    }

                    dtConfiguracao.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"] = PastaArqImportados + strArquivoConfiguracao;
                }

                configuracaoAplicacaoNegocio.AtualizaDados(dados.Tables["tbConfiguracao"]);

                // These lists are set after AtualizaDados has loaded the main row.
                // tbCfgOpcoesCadastro feeds both ListaCadManual and ListaCadArquivoTexto.
                configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao = configuracaoAplicacaoNegocio.RecuperaListaCentralizacao(dados.Tables["tbCfgCentralizacao"]);
                configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = configuracaoAplicacaoNegocio.RecuperaListaManutencaoArquivo(dados.Tables["tbCfgManutencaoArquivo"]);
                configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = configuracaoAplicacaoNegocio.RecuperaListaCargaAutomaticaManual(dados.Tables["tbCfgEscolhaManualCargaAutomatica"]);
                configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual = configuracaoAplicacaoNegocio.RecuperaListaCadManual(dados.Tables["tbCfgOpcoesCadastro"]);
                configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = configuracaoAplicacaoNegocio.RecuperaListaCadArquivoTexto(dados.Tables["tbCfgOpcoesCadastro"]);
                HorariosCargaRemotaNegocio horariosCargaRemotaNegocio = transactionFacade.Fabrica<HorariosCargaRemotaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = horariosCargaRemotaNegocio.ConsultaPorCodConfiguracao(dados.Tables["tbHorariosCargaRemota"]);

                // Older exports may lack this table. In that case null is passed, and
                // RecuperaListaOpcoesIgnorarArqTexto decides the result.
                if (dados.Tables.Contains("tbCfgOpcoesIgnorarArqTexto"))
                {
                    configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = configuracaoAplicacaoNegocio.RecuperaListaOpcoesIgnorarArqTexto(dados.Tables["tbCfgOpcoesIgnorarArqTexto"]);
                }
                else
                {
                    configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = configuracaoAplicacaoNegocio.RecuperaListaOpcoesIgnorarArqTexto(null);
                }

                // Saved only after every list has been assigned. A failed save is reported among
                // the import's messages.
                if (!configuracaoAplicacaoNegocio.Salva())
                    AdicionaMensagem(configuracaoAplicacaoNegocio.MensagemErroCadastro);
            }
        }
    }
}
