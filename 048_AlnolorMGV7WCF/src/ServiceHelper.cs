/*
 * Static helpers behind the web service's import and export endpoints. ValidaImportacao records
 * the endpoint call, checks that the import number exists and is in the started state, then runs
 * the supplied import delegate, turning any exception into an error entry and always logging the
 * elapsed time. The Importa overloads open the store's import state, locate it, hand the data
 * (objects or a stream) to the business object and close the state with FimArquivo(false); the
 * stream overload also writes the raw stream to a .bin file in the import's directory.
 * ValidaExportacao runs an export action only after the keyword check and, for non-negative store
 * codes, the store existence check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.WCF
{
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using System.Diagnostics;
    using Alnolor.Componentes;
    using System.Data.SqlClient;

    internal static class ServiceHelper
    {
        /// <summary>
        /// Returns -1 in central mode, otherwise the first configured store's code, or 0 when no
        /// store is configured. Example: stores 12 and 7 configured, not central, gives 12. The
        /// store list is loaded before the mode is checked, so that call happens in both modes.
        /// </summary>
        internal static int ObtemCodigoDaLoja()
        {
            var codigoLoja = 0;
            LojaNegocio.ObtemLojasConfiguradas();
            var lojasConfiguradas = LojaNegocio.RetornaListaLojas(true);
            if (InformacoesMGV.ModoCentral)
            {
                codigoLoja = -1;
            }
            else if (lojasConfiguradas != null && lojasConfiguradas.Any())
            {
                codigoLoja = lojasConfiguradas.First().CodigoInt;
            }
            return codigoLoja;
        }

        /// <summary>
        /// Saves the endpoint name against the import number, using the store code from
        /// ObtemCodigoDaLoja. ValidaImportacao calls it before any validation, so the call is
        /// recorded even when the import number is invalid.
        /// </summary>
        internal static void MetodosChamados(string nome, int numeroDaImportacao)
        {
            using (var importaWsNegocio = new ImportaWsNegocio(ObtemCodigoDaLoja()))
            {
                importaWsNegocio.SalvaMetodoChamado(numeroDaImportacao, nome);
            }
        }

        /// <summary>
        /// True only when a configured store has CodigoInt equal to the given code; a null or empty
        /// list gives false. Unlike ObtemCodigoDaLoja, it reads the list without calling
        /// ObtemLojasConfiguradas first.
        /// </summary>
        internal static bool VerificaSeLojaExiste(int codigoDaLoja)
        {
            var retorno = false;
            var lojasConfiguradas = LojaNegocio.RetornaListaLojas(true);
            if (lojasConfiguradas != null && lojasConfiguradas.Any())
            {
                retorno = lojasConfiguradas.Find(p => p.CodigoInt == codigoDaLoja) != null;
            }
            return retorno;
        }

        /// <summary>
        /// Wraps the params array in a list; calling with no items imports an empty list.
        /// </summary>
        internal static List<ERetornoImp> Importa(ImportacaoWsTO importacao, AbstractNegocio negocio, params AbstractTO[] listaParaImportar)
        {
            return Importa(importacao, negocio, listaParaImportar.ToList());
        }

        /// <summary>
        /// Locates the import state by its code, lets the business object import the list under the
        /// import's type, then closes the state. The finally block saves the list to file history
        /// under the import code whether the import succeeds or throws. Codigo must hold an integer
        /// string, or Convert.ToInt32 throws from the finally block.
        /// </summary>
        internal static List<ERetornoImp> Importa(ImportacaoWsTO importacao, AbstractNegocio negocio, List<AbstractTO> listaParaImportar)
        {
            var listaRetorno = new List<ERetornoImp>();

            try
            {

                using (EstadoImportacaoNegocio estadoImportacaoNegocio = new EstadoImportacaoNegocio(importacao.LojaId))
                {
                    estadoImportacaoNegocio.Localiza(importacao.CodigoDoEstadoDaImportacao);
                    listaRetorno = negocio.Importa(listaParaImportar, estadoImportacaoNegocio, importacao.TipoDeImportacao);

                    estadoImportacaoNegocio.FimArquivo(false);
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                SerealizaImportacao.SalvaHistoricoDeArquivo(listaParaImportar, importacao.LojaId, Convert.ToInt32(importacao.Codigo));
            }

            return listaRetorno;
        }

        /// <summary>
        /// After the business import (from position 0), copies the whole stream to
        /// ConfiguracaoAplicacao.bin in the import's directory. When the import record has no
        /// directory yet, a history path built from the current time and store is saved on it, so
        /// later calls for the same import reuse that directory.
        /// </summary>
        internal static List<ERetornoImp> Importa(ImportacaoWsTO importacao, AbstractNegocio negocio, StreamReader stream)
        {
            var listaRetorno = new List<ERetornoImp>();
            using (EstadoImportacaoNegocio estadoImportacaoNegocio = new EstadoImportacaoNegocio(importacao.LojaId))
            {
                estadoImportacaoNegocio.Localiza(importacao.CodigoDoEstadoDaImportacao);
                listaRetorno = negocio.Importa(stream, 0, estadoImportacaoNegocio);
                estadoImportacaoNegocio.FimArquivo(false);

                using (var importaWsNegocio = new ImportaWsNegocio(importacao.LojaId))
                {
                    importaWsNegocio.Localiza(importacao.Codigo);

                    var path = string.Empty;
                    if (string.IsNullOrEmpty(importaWsNegocio.Entidade.Diretorio))
                    {
                        path = Funcoes.GetArqHistFullPath(DateTime.Now, importacao.LojaId);
                        importaWsNegocio.Entidade.Diretorio = path;
                        importaWsNegocio.SalvaDiretorioDeImportacao();
                    }

                    var dirFolder = importaWsNegocio.Entidade.Diretorio;
                    // The separator is a hard-coded backslash: directory "dir" gives
                    // "dir\ConfiguracaoAplicacao.bin".
                    var arqBIN = string.Format("{0}\\{1}{2}", dirFolder, "ConfiguracaoAplicacao", ".bin");
                    if (!Directory.Exists(dirFolder))
                    {
                        Directory.CreateDirectory(dirFolder);
                    }

                    // A file left by an earlier call for this import is deleted, so each call
                    // leaves only the latest stream.
                    if (File.Exists(arqBIN))
                        File.Delete(arqBIN);

                    using (var fileStream = File.Create(arqBIN))
                    {
                        // The import has already read the stream, so the base stream is rewound
                        // before copying; this needs a seekable stream.
                        stream.BaseStream.Seek(0, SeekOrigin.Begin);
                        stream.BaseStream.CopyTo(fileStream);
                        // Returning inside the using blocks disposes the file, the import record
                        // and the import state on the way out.
                        return listaRetorno;
                    }
                }
            }
        }

        /// <summary>
        /// Zips the directory into a sibling file named after it plus .zip (a trailing backslash is
        /// stripped first, so "dir\" gives "dir.zip"), deletes the directory recursively, then asks
        /// ImportarArquivo to remove old history folders. Null or empty input does nothing. Any
        /// exception is swallowed, so a failing step silently skips the steps after it.
        /// </summary>
        internal static void CompactArquivosImportacao(string diretorioImportacao)
        {
            try
            {
                if (!string.IsNullOrEmpty(diretorioImportacao))
                {
                    string arquivoZip = diretorioImportacao;
                    if (arquivoZip.EndsWith(@"\"))
                    {
                        arquivoZip = arquivoZip.Remove(arquivoZip.Length - 1, 1);
                    }
                    arquivoZip += ".zip";
                    ZipUtil.ZipFiles(diretorioImportacao, arquivoZip, string.Empty, true, Alnolor.Componentes.Enum.CompactacaoEnum.Comp9, false, false);
                    Directory.Delete(diretorioImportacao, true);
                    new ImportarArquivo().ApagaPastasAntigasArqHist();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks up the import by its number as a string. With no record, returns false and a list
        /// holding one entry with the invalid-code message; otherwise returns true, an empty list
        /// and the record in importacao.
        /// </summary>
        internal static bool VerificaSeExisteImportacaoParaEsteCodigo(int numeroDaImportacao, out List<ERetornoImp> listImportacao, out ImportacaoWsTO importacao)
        {
            var retorno = true;
            listImportacao = new List<ERetornoImp>();
            using (ImportaWsNegocio wsNegocio = new ImportaWsNegocio(ObtemCodigoDaLoja()))
            {
                importacao = wsNegocio.SelecionaPorCodigo(numeroDaImportacao.ToString());
                if (importacao == null)
                {
                    retorno = false;
                    var importado = new ERetornoImp();
                    importado.Importado = false;
                    importado.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.CODIGO_DA_IMPORTACAO_INFOMADO_INVALIDO);
                    listImportacao.Add(importado);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Only imports in Iniciado status pass; any other status yields false with the same
        /// invalid-code message used for a missing import, so the two cases share one text.
        /// </summary>
        internal static bool VerificaSeImportacaoJaEstaIniciada(ImportacaoWsTO importacao, out List<ERetornoImp> listImportacao)
        {
            var retorno = true;
            listImportacao = new List<ERetornoImp>();
            if (importacao.StatusDaImportacao != EnumStatusImportacao.Iniciado)
            {
                var importado = new ERetornoImp();
                importado.Importado = false;
                importado.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.CODIGO_DA_IMPORTACAO_INFOMADO_INVALIDO);
                listImportacao.Add(importado);
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Loads the first system configuration row without a transaction and compares its web
        /// service keyword with ordinal string equality, so case matters and a null keyword matches
        /// only a null argument.
        /// </summary>
        internal static bool VerificaPalavraChave(string palavraChave)
        {
            bool retorno = false;
            using (ConfiguracaoSistemaNegocio negocio = new ConfiguracaoSistemaNegocio(ObtemCodigoDaLoja()))
            {
                negocio.Primeiro((SqlTransaction)null);
                retorno = negocio.PalavraChaveWS == palavraChave;
            }
            return retorno;
        }

        /// <summary>
        /// Each check replaces returnList through its out parameter, so the list returned comes
        /// from the last check that ran or from the delegate. A null delegate result keeps the
        /// empty list from the started check. An exception from any step, the delegate included,
        /// appends one ERRO_NAO_ESPERADO entry to the current list. The performance log runs in
        /// every case.
        /// </summary>
        internal static IEnumerable<ERetornoImp> ValidaImportacao(int numeroDaImportacao, out ImportacaoWsTO importacao,
            string nomeDoMetodo,
            Func<IEnumerable<ERetornoImp>> importacaoAction)
        {
            var returnList = new List<ERetornoImp>();
            var tempoInicialProcessamento = DateTime.Now;
            importacao = null;
            try
            {
                MetodosChamados(nomeDoMetodo, numeroDaImportacao);
                if (VerificaSeExisteImportacaoParaEsteCodigo(numeroDaImportacao, out returnList, out importacao))
                {
                    if (VerificaSeImportacaoJaEstaIniciada(importacao, out returnList))
                    {
                        var result = importacaoAction();

                        if (result != null)
                        {
                            returnList = result.ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The translated text is a format string whose {0} receives the exception message.
                var msg = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.UM_ERRO_NAO_ESPERADO_IMPOSSIBILITOU_A_REALIZACAO_DA_IMPORTACAO), ex.Message);
                returnList.Add(new ERetornoImp()
                {
                    Msg = msg,
                    Codigo = CONSTANTES_WCF.ErrorCode.ERRO_NAO_ESPERADO
                });
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ErroControlado, ex, CONSTANTES_WCF.Logger.IMPORTACAO, nomeDoMetodo, InformacoesMGV.CodigoUsuarioCorrente, null);
            }

            GeraLogDesempenho(tempoInicialProcessamento, nomeDoMetodo, numeroDaImportacao);

            return returnList;
        }

        /// <summary>
        /// Returns null on success and an ERetornoExp only on failure: keyword mismatch gives code
        /// -4, an unknown store gives -5 with the store code, and an exception gives -3. A negative
        /// numeroLoja skips the store check and runs the action directly; the default 0 goes
        /// through the check, so store 0 must be configured.
        /// </summary>
        internal static ERetornoExp ValidaExportacao(string palavraChave, Action importacaoAction, int numeroLoja = 0)
        {
            ERetornoExp retorno = null;
            try
            {
                if (VerificaPalavraChave(palavraChave))
                {
                    if (numeroLoja >= 0)
                    {
                        if (VerificaSeLojaExiste(numeroLoja))
                        {
                            importacaoAction();

                            // Written only when the CR_GeraLogDebug setting is on; the text
                            // carries the store code and the delegate's method name.
                            if (MgvIni.CR_GeraLogDebug)
                                LoggerApp.GeraLogCRTXT(
                                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                "LOG_API",
                                $"Loja: {numeroLoja} - {importacaoAction.Method.Name}",
                                categoria: Componentes.Logger.CategoriaLogAplicacao.DebugCrediario);
                        }
                        else
                        {
                            retorno = new ERetornoExp();
                            retorno.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.LOJA_NAO_EXISTE);
                            retorno.Codigo = CONSTANTES_WCF.ErrorCode.LOJA_NAO_EXISTE;
                            retorno.CodigoDaLoja = numeroLoja;
                        }
                    }
                    else
                    {
                        importacaoAction();

                        if (MgvIni.CR_GeraLogDebug)
                            LoggerApp.GeraLogCRTXT(
                                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                "LOG_API",
                                $"Loja: {numeroLoja} - {importacaoAction.Method.Name}",
                                categoria: Componentes.Logger.CategoriaLogAplicacao.DebugCrediario);
                    }
                }
                else
                {
                    retorno = new ERetornoExp();
                    var msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.VOCE_NAO_ESTA_AUTORIZADO_A_FAZER_COMUNICAÇAO);
                    retorno.Msg = msg;
                    retorno.Codigo = CONSTANTES_WCF.ErrorCode.VOCE_NAO_ESTA_AUTORIZADO_A_FAZER_COMUNICAÇAO;
                }
            }
            catch (Exception ex)
            {
                // Like the import wrapper, only ex.Message is returned to the caller, while the
                // full exception goes to the log.
                var msg = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.UM_ERRO_NAO_ESPERADO_IMPOSSIBILITOU_A_REALIZACAO_DA_IMPORTACAO), ex.Message);
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ErroControlado, ex, CONSTANTES_WCF.Logger.IMPORTACAO, MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                retorno = new ERetornoExp();
                retorno.Codigo = CONSTANTES_WCF.ErrorCode.ERRO_NAO_ESPERADO;
                retorno.Msg = msg;
            }
            return retorno;
        }

        /// <summary>
        /// Runs the communication load with the store's first application configuration row; no
        /// rows means nothing is loaded. Errors are written to the store's database log with the
        /// inner exception and stack trace and are not rethrown.
        /// </summary>
        internal static void EfetuaCarga(int lojaId)
        {
            try
            {
                using (var configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(lojaId))
                {
                    var lista = configuracaoAplicacaoNegocio.SelecionaTOs();
                    if (lista != null && lista.Any())
                    {
                        // The cast expects SelecionaTOs to return ConfiguracaoAplicacaoTO items;
                        // any other type throws InvalidCastException, which lands in the catch
                        // below.
                        var to = (ConfiguracaoAplicacaoTO)lista[0];
                        using (var configuracaoComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(lojaId))
                        {
                            configuracaoComunicacaoNegocio.EfetuaCarga(false, to);
                        }

                    }
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(lojaId, MethodBase.GetCurrentMethod().Name, typeof(ServiceHelper).ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + Componentes.Metodos.NullAsString(erro.InnerException) + Environment.NewLine + Componentes.Metodos.NullAsString(erro.StackTrace), Componentes.Logger.CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Selects the import state, associates the imported data for the store, then closes the
        /// state with FimArquivo(true), where the Importa overloads pass false. Returns true
        /// whenever no exception occurs; nothing here catches, so failures reach the caller.
        /// </summary>
        internal static bool AssociaDadosImportados(ImportacaoWsTO importacao)
        {
            var retorno = false;
            using (var estadoImportacaoNegocio = new EstadoImportacaoNegocio(importacao.LojaId))
            {
                estadoImportacaoNegocio.SelecionaPorCodigo(importacao.CodigoDoEstadoDaImportacao);
                MetodosBD.AssociaDadosImportados(estadoImportacaoNegocio, importacao.LojaId);
                retorno = true;
                estadoImportacaoNegocio.FimArquivo(true);
            }
            return retorno;
        }

        internal static void GeraLogDesempenho(DateTime dataInicioProcessamento, string nomeMetodo, int numeroImportacao)
        {
            try
            {
                // Elapsed seconds, later shown with two decimals: a start 1500 ms ago gives 1.5,
                // logged as "1.50" (the decimal mark follows the current culture). Errors while
                // logging are ignored, so timing never changes the endpoint's result.
                var diferenca = (DateTime.Now.Subtract(dataInicioProcessamento).TotalMilliseconds / 1000);
                LoggerApp.GeraLog(
                    string.Format(TraducaoAlnolor.TraduzTagCache(2002299, "Importação {0} - Tempo processando o endpoint {1}: {2}sXX"), numeroImportacao, nomeMetodo, diferenca.ToString("0.00")),
                    Componentes.Logger.CategoriaLogAplicacao.DebugCrediario, true, true);
            }
            catch { }
        }
    }
}
