using System;
using System.Data;
using System.IO;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio
{
    public class WizardConfiguracaoAplicacaoController : ImportacaoWizardController
    {
        /// <summary>
        /// Nothing is imported when the set has no tbConfiguracao table. Only row 0 is read, so
        /// that table must hold at least one row.
        /// </summary>
        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            DataTable dtConfiguracao = dados.Tables["tbConfiguracao"];
            if (null != dtConfiguracao)
            {
                ConfiguracaoAplicacaoNegocio cfgApp = transactionFacade.Fabrica<ConfiguracaoAplicacaoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                cfgApp.ModoWizard = true;
                // The save counts as a new record only when no configuration rows exist yet.
                cfgApp.NovoRegistro = (cfgApp.ContaRegistros() == 0);

                // Only the file name is kept. The file itself is taken from PastaTemp. An empty
                // path skips the copy and leaves the column unchanged.
                String nomeArqPlanoFundo = Path.GetFileName(dtConfiguracao.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"].ToString());
                if (nomeArqPlanoFundo.Length > 0)
                {
                    // A file with the same name already in PastaArqImportados is kept and the
                    // temporary one is ignored. File.Copy without overwrite would throw here.
                    if (!File.Exists(PastaArqImportados + nomeArqPlanoFundo))
                        File.Copy(PastaTemp + nomeArqPlanoFundo, PastaArqImportados + nomeArqPlanoFundo);
                    // The column must point at the imported copy before AtualizaDados reads this
                    // table.
                    dtConfiguracao.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"] = PastaArqImportados + nomeArqPlanoFundo;
                }
                String nomeArqLogotipoCliente = Path.GetFileName(dtConfiguracao.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"].ToString());
                if (nomeArqLogotipoCliente.Length > 0)
                {
                    if (!File.Exists(PastaArqImportados + nomeArqLogotipoCliente))
                        File.Copy(PastaTemp + nomeArqLogotipoCliente, PastaArqImportados + nomeArqLogotipoCliente);
                    dtConfiguracao.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"] = PastaArqImportados + nomeArqLogotipoCliente;
                }

                cfgApp.AtualizaDados(dados.Tables["tbConfiguracao"]);

                cfgApp.FConfiguracaoAplicacaoTO.ListaCentralizacao = cfgApp.RecuperaListaCentralizacao(dados.Tables["tbCfgCentralizacao"]);
                cfgApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = cfgApp.RecuperaListaManutencaoArquivo(dados.Tables["tbCfgManutencaoArquivo"]);
                cfgApp.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = cfgApp.RecuperaListaCargaAutomaticaManual(dados.Tables["tbCfgEscolhaManualCargaAutomatica"]);
                cfgApp.FConfiguracaoAplicacaoTO.ListaCadManual = cfgApp.RecuperaListaCadManual(dados.Tables["tbCfgOpcoesCadastro"]);
                cfgApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = cfgApp.RecuperaListaCadArquivoTexto(dados.Tables["tbCfgOpcoesCadastro"]);

                HorariosCargaRemotaNegocio horarioCargaRemota = transactionFacade.Fabrica<HorariosCargaRemotaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                cfgApp.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = horarioCargaRemota.ConsultaPorCodConfiguracao(dados.Tables["tbHorariosCargaRemota"]);
                // This table is optional. When it is absent, null is passed instead.
                if (dados.Tables.Contains("tbCfgOpcoesIgnorarArqTexto"))
                    cfgApp.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = cfgApp.RecuperaListaOpcoesIgnorarArqTexto(dados.Tables["tbCfgOpcoesIgnorarArqTexto"]);
                else
                    cfgApp.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = cfgApp.RecuperaListaOpcoesIgnorarArqTexto(null);

                cfgApp.Salva();
            }
        }
    }
}
