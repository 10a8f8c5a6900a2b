/*
 * Imports application settings from a wizard DataSet inside the caller's transaction, and does
 * nothing if the configuration table is absent. It moves the background and logo image paths into
 * the imported-files folder and loads the first configuration row. It then fills the related lists
 * from their own tables, including remote load schedules from a second business object, and saves
 * everything at the end.
 */
using System.Data;
using System;
using System.IO;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio
{
    public class WizardConfiguracaoAplicacaoController : ImportacaoWizardController
    {
        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            DataTable tbConfiguracao = dados.Tables[Constantes.BD_TB_CONFIGURACAO];
            if (tbConfiguracao != null)
            {
                ConfiguracaoAplicacaoNegocio confApp = transactionFacade.Fabrica<ConfiguracaoAplicacaoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                confApp.ModoWizard = true;
                // Evaluated once, before any data is loaded, so it reflects whether the table was
                // empty before this import.
                confApp.NovoRegistro = confApp.ContaRegistros() == 0;

                //Foi retirado o copiar caso exita para o caso do cliente ter colocado a imagem manualmente na pasta correta
                string nomeArq = Path.GetFileName(tbConfiguracao.Rows[0][Constantes.CFG_CAMINHO_PLANO_FUNDO].ToString());
                // Only row 0 is read, so the table must hold at least one row. An empty path gives
                // an empty name and leaves the column as it is.
                if (nomeArq.Length > 0)
                {
                    // A file already in the imported folder is kept and not overwritten. Example:
                    // "C:\x\fundo.png" gives "fundo.png", which is copied from PastaTemp only if
                    // absent. The folder strings are joined directly to the name, so they must end
                    // with a separator.
                    if (!File.Exists(PastaArqImportados + nomeArq))
                        File.Copy(PastaTemp + nomeArq, PastaArqImportados + nomeArq);

                    tbConfiguracao.Rows[0][Constantes.CFG_CAMINHO_PLANO_FUNDO] = PastaArqImportados + nomeArq;
                }

                //Foi retirado o copiar caso exita para o caso do cliente ter colocado a imagem manualmente na pasta correta
                nomeArq = Path.GetFileName(tbConfiguracao.Rows[0][Constantes.CFG_CAMINHO_LOGOTIPO_CLIENTE].ToString());
                if (nomeArq.Length > 0)
                {
                    if (!File.Exists(PastaArqImportados + nomeArq))
                        File.Copy(PastaTemp + nomeArq, PastaArqImportados + nomeArq);

                    tbConfiguracao.Rows[0][Constantes.CFG_CAMINHO_LOGOTIPO_CLIENTE] = PastaArqImportados + nomeArq;
                }

                // Must follow both path rewrites so the saved row points to the imported-folder
                // copies.
                confApp.AtualizaDados(dados.Tables[Constantes.BD_TB_CONFIGURACAO]);
                confApp.FConfiguracaoAplicacaoTO.ListaCentralizacao = confApp.RecuperaListaCentralizacao(dados.Tables[ConfiguracaoAplicacaoNegocio.BD_TB_CFG_CENTRALIZACAO]);
                confApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = confApp.RecuperaListaManutencaoArquivo(dados.Tables[Constantes.BD_TB_CFG_MANUTENCAO_ARQUIVO]);
                confApp.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = confApp.RecuperaListaCargaAutomaticaManual(dados.Tables[Constantes.BD_TB_CFG_ESCOLHA_MANUAL_CARGA_AUTOMATICA]);
                confApp.FConfiguracaoAplicacaoTO.ListaCadManual = confApp.RecuperaListaCadManual(dados.Tables[Constantes.BD_TB_OPCOES_CADASTRO]);
                confApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = confApp.RecuperaListaCadArquivoTexto(dados.Tables[Constantes.BD_TB_OPCOES_CADASTRO]);

                HorariosCargaRemotaNegocio horariosCargaRemotaNegocio;
                horariosCargaRemotaNegocio = (HorariosCargaRemotaNegocio)transactionFacade.Fabrica<HorariosCargaRemotaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                confApp.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = horariosCargaRemotaNegocio.ConsultaPorCodConfiguracao(dados.Tables[Constantes.BD_TB_HORARIOS_CARGA_REMOTA]);

                // This table is optional in the dataset; when it is missing, null is passed
                // instead.
                if (dados.Tables.Contains(Constantes.BD_TB_CFG_OPCOES_IGNORAR_ARQ_TEXTO))
                    confApp.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = confApp.RecuperaListaOpcoesIgnorarArqTexto(dados.Tables[Constantes.BD_TB_CFG_OPCOES_IGNORAR_ARQ_TEXTO]);
                else
                    confApp.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = confApp.RecuperaListaOpcoesIgnorarArqTexto(null);

                // Runs last, after every list has been assigned to FConfiguracaoAplicacaoTO.
                confApp.Salva();
            }
        }
    }
}
