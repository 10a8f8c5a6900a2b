/*
 * Imports an application configuration from an XML stream that carries its own schema, and writes
 * it to the database for one business unit. Importa reads the stream into a DataSet and copies the
 * tbConfiguracao table and its related sub-tables onto the configuration business object's TO. It
 * then validates and saves everything inside one transaction opened through TransactionFacade, and
 * rolls back and logs on any failure. Whatever the outcome, progress state and the progress bar
 * are closed at the end. If the error log holds anything, LancaErro is then called.
 * ProcessaImportacao has an empty body, so all the work happens in Importa.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Data.SqlClient;

using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Enums;
using System.Data.Common;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class ImportacaoConfiguracao : ImportacaoTemplateAbstract
    {
        #region Construtor/Destrutor

        /// <summary>
        /// Points the inherited error log at its own file name and business unit, so failures of
        /// this import are logged apart from other entities.
        /// </summary>
        public ImportacaoConfiguracao(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoConfiguracao.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion Construtor/Destrutor

        #region Métodos

        internal override void Importa(StreamReader stream, int qtdeLinhas)
        {
            // Registers a single step, because the whole configuration is one unit of work. The
            // IncrementaProcesso in the outer finally completes that step on every path, early
            // returns included.
            this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), 1, "116601");
            
            try
            {
                // An empty stream logs tag 110533 and returns. The outer finally still runs, so
                // progress is closed and the logged error reaches LancaErro.
                if (stream.BaseStream.Length == 0)
                {
                    this.LogErro.GravaLogErro("110533");
                    return;
                }

                DataSet dsTemporario = new DataSet();
                try
                {
                    // ReadSchema uses the schema embedded in the XML. Any parse failure goes to
                    // the application logger and is then recorded with the same tag as an empty
                    // stream.
                    dsTemporario.ReadXml(stream, XmlReadMode.ReadSchema);
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.LogUnhandledExceptionApplication, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                    this.LogErro.GravaLogErro("110533");
                    return;
                }

                BarraProgresso.incrementoProgresso = 1;
                BarraProgresso.AtualizaTextoProgreso("0054", this.DescricaoEntidade(), false);

                // The using block disposes the business object only after the inner finally has
                // restored disconnected mode and closed its connection.
                using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio))
                {
                    configuracaoAplicacaoNegocio.Conexao = this.ConexaoBD;

                    DataTable tabelaTemporaria = dsTemporario.Tables["tbConfiguracao"];

                    // HorariosCargaRemotaNegocio is later created through this same facade's
                    // Fabrica, so it is tied to the transaction begun below.
                    TransactionFacade transacaoBD = TransactionFacade.ObtemInstancia(configuracaoAplicacaoNegocio);//assim faz através do TransactionFacade

                    // If the XML has no tbConfiguracao table, nothing is saved and no error is
                    // logged.
                    if (tabelaTemporaria != null)
                    {

                        try
                        {
                            configuracaoAplicacaoNegocio.AbreConexao();                          
                            // The connection is opened and disconnected mode is switched off
                            // before BeginTransaction. The inner finally reverses both, whether
                            // the transaction committed or rolled back.
                            configuracaoAplicacaoNegocio.TrabalharDesconectado = false;
                            transacaoBD.BeginTransaction();

                            configuracaoAplicacaoNegocio.ModoWizard = true;

                            // The flag is derived from the row count. An empty table gives 0, so
                            // NovoRegistro is true. Any existing row makes it false.
                            configuracaoAplicacaoNegocio.NovoRegistro = configuracaoAplicacaoNegocio.ContaRegistros() == 0;

                            configuracaoAplicacaoNegocio.AtualizaDados(dsTemporario.Tables["tbConfiguracao"]);
                            configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao = configuracaoAplicacaoNegocio.RecuperaListaCentralizacao(dsTemporario.Tables["tbCfgCentralizacao"]);
                            configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = configuracaoAplicacaoNegocio.RecuperaListaManutencaoArquivo(dsTemporario.Tables["tbCfgManutencaoArquivo"]);
                            configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = configuracaoAplicacaoNegocio.RecuperaListaCargaAutomaticaManual(dsTemporario.Tables["tbCfgEscolhaManualCargaAutomatica"]);
                            configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual = configuracaoAplicacaoNegocio.RecuperaListaCadManual(dsTemporario.Tables["tbCfgOpcoesCadastro"]);
                            // The same tbCfgOpcoesCadastro table feeds both ListaCadManual and
                            // ListaCadArquivoTexto.
                            configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = configuracaoAplicacaoNegocio.RecuperaListaCadArquivoTexto(dsTemporario.Tables["tbCfgOpcoesCadastro"]);
                            
                            HorariosCargaRemotaNegocio horariosCargaRemotaNegocio = transacaoBD.Fabrica<HorariosCargaRemotaNegocio>(this.NumeroUnidadeNegocio);
                            configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = horariosCargaRemotaNegocio.ConsultaPorCodConfiguracao(dsTemporario.Tables["tbHorariosCargaRemota"]);

                            // tbCfgOpcoesIgnorarArqTexto is optional in the file. When it is
                            // absent, null is passed so RecuperaListaOpcoesIgnorarArqTexto still
                            // produces the list.
                            if (dsTemporario.Tables.Contains("tbCfgOpcoesIgnorarArqTexto"))
                                configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = configuracaoAplicacaoNegocio.RecuperaListaOpcoesIgnorarArqTexto(dsTemporario.Tables["tbCfgOpcoesIgnorarArqTexto"]);
                            else
                                configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = configuracaoAplicacaoNegocio.RecuperaListaOpcoesIgnorarArqTexto(null);

                            // ValidaSalvar runs before Salva. An exception from either one lands
                            // in the catch below, so the commit is skipped and the transaction
                            // rolls back.
                            configuracaoAplicacaoNegocio.ValidaSalvar();

                            configuracaoAplicacaoNegocio.Salva();

                            transacaoBD.CommitTransaction();
                            
                        }
                        catch (Exception ex)
                        {
                            // The exception is handled here after the rollback, so the outer
                            // SqlException and ImportarException handlers only see failures raised
                            // outside this try, such as while creating the business object or the
                            // facade.
                            transacaoBD.RollBackTransaction();

                            InformacoesLog info = new InformacoesLog();
                            info.TagOuMensagem = ex.Message;
                            int tagInfoMensagem;
                            // The message is always kept as text. When it also parses as an
                            // integer, it is stored as TagInfoMensagem too.
                            if (int.TryParse(ex.Message, out tagInfoMensagem))
                                info.TagInfoMensagem = tagInfoMensagem;
                            LogErro.RegistraLog(info);

                        } 
                        finally
                        {
                            configuracaoAplicacaoNegocio.TrabalharDesconectado = true;
                            configuracaoAplicacaoNegocio.FinalizaConexao();
                        }

                    }
                }
               
            }
            catch (SqlException)
            {
                this.LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
            }
            catch (ImportarException ex)
            {
                this.LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
            }
            finally
            {
                this.EstadoImportNegocio.IncrementaProcesso();
                Comuns.Utils.BarraProgresso.FinalizaProgresso();

                // LancaErro is called only if something was logged, and only after progress has
                // been finalized.
                if (this.LogErro.ExisteErro)
                {
                    this.LogErro.LancaErro();
                }
            }
        }

        protected override string DescricaoEntidade()
        {
            return (TraducaoAlnolor.TraduzTagCache("110018"));
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
        }
        #endregion Métodos
    }
}
