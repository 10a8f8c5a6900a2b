/*
 * Imports the application configuration from a file and saves it to the database, in one of two
 * ways. Importa reads an XML DataSet with its own schema and fills a ConfiguracaoAplicacaoNegocio
 * from its tables, saving inside a transaction that is rolled back on any failure. ImportaJSON
 * reads one ConfiguracaoAplicacaoIntegracaoTO and hands it to ProcessaImportacao, which converts
 * it into the current application configuration and copies the mass and monetary units into the
 * system configuration. Both entry points report progress through EstadoImportNegocio and
 * BarraProgresso. They gather errors in LogErro and end by calling LogErro.LancaErro when any
 * error was recorded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text.Json;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class ImportacaoConfiguracao : ImportacaoTemplateAbstract
    {
        public ImportacaoConfiguracao(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            // Errors from this importer are written to the configuration error log of the given
            // business unit.
            LogErro.NomeArquivoLogImportacao = Constantes.APPFILE_CFGERR_IMPORTACAO;
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        internal override void Importa(StreamReader stream, int qtdeLinhas)
        {
            // The progress record counts a single unit, because the whole file is one
            // configuration.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), 1, Constantes.TAG_MENSAGEM_IMPORTACAO);
            try
            {
                // An early return still runs the outer finally, so the progress is closed and the
                // error just logged reaches LogErro.LancaErro.
                if (stream.BaseStream.Length == 0)
                {
                    LogErro.GravaLogErro(ConstantesTags.TAG_ARQ_VAZIO_EXCLAMACAO);
                    return;
                }
                DataSet dataSet = new DataSet();
                try
                {
                    // ReadSchema makes the DataSet take its tables from the schema inside the
                    // file. Input that cannot be read this way is logged technically and then
                    // reported with the same tag as an empty file.
                    dataSet.ReadXml(stream, XmlReadMode.ReadSchema);
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Error, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                    LogErro.GravaLogErro(ConstantesTags.TAG_ARQ_VAZIO_EXCLAMACAO);
                    return;
                }
                BarraProgresso.incrementoProgresso = 1;
                BarraProgresso.AtualizaTextoProgreso(Constantes.TAG_IMPORTANDO, DescricaoEntidade(), false);

                using (ConfiguracaoAplicacaoNegocio configuracaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                {
                    configuracaoNegocio.Conexao = ConexaoBD;
                    // The DataTableCollection indexer returns null for a missing name. Without
                    // tbConfiguracao the whole save block is skipped, so nothing is written and no
                    // error is logged.
                    DataTable dataTable = dataSet.Tables["tbConfiguracao"];
                    // The transaction is taken from the configuration business object, and the
                    // schedule business object below is made through transaction.Fabrica so that
                    // both work inside it.
                    TransactionFacade transaction = TransactionFacade.ObtemInstancia(configuracaoNegocio);
                    if (dataTable != null)
                    {
                        try
                        {
                            // The connection is opened and connected mode set before
                            // BeginTransaction, because the transaction needs a live connection.
                            configuracaoNegocio.AbreConexao();
                            configuracaoNegocio.TrabalharDesconectado = false;

                            transaction.BeginTransaction();
                            configuracaoNegocio.ModoWizard = true;
                            // NovoRegistro is decided before AtualizaDados: an empty configuration
                            // table means the save inserts, otherwise it updates.
                            configuracaoNegocio.NovoRegistro = configuracaoNegocio.ContaRegistros() == 0;

                            configuracaoNegocio.AtualizaDados(dataSet.Tables["tbConfiguracao"]);
                            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao = configuracaoNegocio.RecuperaListaCentralizacao(dataSet.Tables["tbCfgCentralizacao"]);
                            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = configuracaoNegocio.RecuperaListaManutencaoArquivo(dataSet.Tables["tbCfgManutencaoArquivo"]);
                            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = configuracaoNegocio.RecuperaListaCargaAutomaticaManual(dataSet.Tables["tbCfgEscolhaManualCargaAutomatica"]);
                            // The tbCfgOpcoesCadastro table feeds both this list and
                            // ListaCadArquivoTexto on the next line.
                            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual = configuracaoNegocio.RecuperaListaCadManual(dataSet.Tables["tbCfgOpcoesCadastro"]);
                            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = configuracaoNegocio.RecuperaListaCadArquivoTexto(dataSet.Tables["tbCfgOpcoesCadastro"]);
                            HorariosCargaRemotaNegocio horariosCargaRemotaNegocio = transaction.Fabrica<HorariosCargaRemotaNegocio>(NumeroUnidadeNegocio);
                            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = horariosCargaRemotaNegocio.ConsultaPorCodConfiguracao(dataSet.Tables["tbHorariosCargaRemota"]);
                            // This table is optional in the file. When it is absent, the recovery
                            // method is called with null instead.
                            if (dataSet.Tables.Contains("tbCfgOpcoesIgnorarArqTexto"))
                            {
                                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = configuracaoNegocio.RecuperaListaOpcoesIgnorarArqTexto(dataSet.Tables["tbCfgOpcoesIgnorarArqTexto"]);
                            }
                            else
                            {
                                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = configuracaoNegocio.RecuperaListaOpcoesIgnorarArqTexto(null);
                            }
                            // Validation runs before saving. An exception from either one skips
                            // the commit and goes to the rollback below.
                            configuracaoNegocio.ValidaSalvar();
                            configuracaoNegocio.Salva();
                            transaction.CommitTransaction();
                        }
                        catch (Exception ex)
                        {
                            transaction.RollBackTransaction();
                            InformacoesLog info = new InformacoesLog();
                            info.TagOuMensagem = ex.Message;
                            // A numeric exception message is treated as a message tag. Any other
                            // message is recorded as text, after the rollback.
                            int tagInfoMensagem;
                            if (int.TryParse(ex.Message, out tagInfoMensagem))
                                info.TagInfoMensagem = tagInfoMensagem;
                            // The failure is recorded but not rethrown, so the outer finally sees
                            // LogErro.ExisteErro and raises it from there.
                            LogErro.RegistraLog(info);
                        }
                        finally
                        {
                            // Disconnected mode is restored and the connection closed whether the
                            // transaction was committed or rolled back.
                            configuracaoNegocio.TrabalharDesconectado = true;
                            configuracaoNegocio.FinalizaConexao();
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                // Database errors raised outside the inner try, such as while building the
                // business object or the transaction, end here with a fixed message.
                LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
                return;
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return;
            }
            finally
            {
                // This finally runs on every path, including the early returns, so the process
                // counter and progress bar are always closed.
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.FinalizaProgresso();
                if (LogErro.ExisteErro)
                {
                    LogErro.LancaErro();
                }
            }
        }

        /// <summary>
        /// Reads the whole stream as one JSON configuration object. It uses the same progress and
        /// error-log handling as Importa, but no explicit transaction.
        /// </summary>
        internal void ImportaJSON(StreamReader stream)
        {
            try
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), 1, Constantes.TAG_MENSAGEM_IMPORTACAO);
                if (stream.BaseStream.Length == 0)
                {
                    LogErro.GravaLogErro(ConstantesTags.TAG_ARQ_VAZIO_EXCLAMACAO);
                    return;
                }
                BarraProgresso.incrementoProgresso = 1;
                BarraProgresso.AtualizaTextoProgreso(Constantes.TAG_IMPORTANDO, DescricaoEntidade(), false);

                try
                {
                    // Deserialize runs with default System.Text.Json options, so property names in
                    // the JSON must match the TO's property names exactly, including case.
                    ConfiguracaoAplicacaoIntegracaoTO configuracaoAplicacaoIntegracao = System.Text.Json.JsonSerializer.Deserialize<ConfiguracaoAplicacaoIntegracaoTO>(stream.ReadToEnd());

                    // The single object is wrapped in a list only to fit the template's
                    // ProcessaImportacao signature.
                    ProcessaImportacao(new List<AbstractTO> { configuracaoAplicacaoIntegracao });
                }
                catch (Exception ex)
                {
                    // This catch takes every exception, including database and import errors
                    // raised while processing. They are therefore logged here with their message
                    // rather than by the outer handlers.
                    LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Error, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                    LogErro.GravaLogErro(ex.Message);
                    return;
                }


            }
            catch (System.Data.SqlClient.SqlException)
            {
                LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
                return;
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return;
            }
            finally
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.FinalizaProgresso();
                if (LogErro.ExisteErro)
                {
                    LogErro.LancaErro();
                }
            }
        }
        /// <summary>
        /// The translated entity name is what appears in the progress text and the error log.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache(ConstantesTags.TAG_CONFIGURACAO);
        }

        /// <summary>
        /// Only the first TO of the list is used. The application configuration is saved first, and
        /// the system configuration is then loaded and saved with the two units that the conversion
        /// produced.
        /// </summary>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            List<ConfiguracaoAplicacaoIntegracaoTO> listaConfigApp = lista.ConvertAll(x => (ConfiguracaoAplicacaoIntegracaoTO)x);
            if (listaConfigApp == null || lista.Count == 0)
            {
                return;
            }

            ConfiguracaoAplicacaoIntegracaoTO configurcaoAplicacaoIntegracao = listaConfigApp[0];
            // The system configuration is opened with the normalized business-unit constant, while
            // the application configuration uses this importer's own unit.
            using (ConfiguracaoSistemaNegocio negocioCfgSis = new ConfiguracaoSistemaNegocio(Constantes.NORMALIZA_UNIDADENEGOCIO))
            using (ConfiguracaoAplicacaoNegocio negocioCfgApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                // The stored configuration is loaded first, so ConverteTOIntegracao writes into
                // the current TO rather than into a blank one.
                negocioCfgApp.CarregaConfiguracaoAtual();
                ConfiguracaoAplicacaoTO configAplicacaoTO = negocioCfgApp.FConfiguracaoAplicacaoTO;
                String unidadeMassa;
                String unidadeMonetaria;
                // Besides filling configAplicacaoTO, the conversion returns the mass and monetary
                // units through out parameters. They are needed for the system configuration
                // below.
                negocioCfgApp.ConverteTOIntegracao(configurcaoAplicacaoIntegracao, configAplicacaoTO, out unidadeMassa, out unidadeMonetaria);

                negocioCfgApp.Salva();

                // The system configuration is loaded only after the application save, so its other
                // stored values are kept and only the two units change.
                negocioCfgSis.CarregaConfiguracaoAtual();

                negocioCfgSis.UnidadeMassa = unidadeMassa;
                negocioCfgSis.UnidadeMonetaria = unidadeMonetaria;

                negocioCfgSis.Salva();
            }
        }
    }
}
