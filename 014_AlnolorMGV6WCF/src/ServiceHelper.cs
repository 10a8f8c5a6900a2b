/*
 * Provides the helper steps that the WCF service methods share. It resolves the store code, checks
 * the web-service keyword, and validates an import by its number and status before running a
 * delegate supplied by the caller. It also runs imports under an import-state record, copies
 * configuration streams to disk, compresses import folders and triggers a load. The two validation
 * wrappers turn exceptions into result entries with error code "-3", log them, and do not rethrow.
 * ValidaImportacao always records the method call first, then looks up the import, then checks its
 * status, and invokes the delegate only after both checks pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.WCF
{
    /// <summary>
    /// Classe responsável por disponibilizar alguns auxiliadores para os serviços.
    /// </summary>
    internal static class ServiceHelper
    {
        /// <summary>
        /// Obtém o código da loja.
        /// </summary>
        internal static int ObtemCodigoDaLoja()
        {
            // In central mode the result is -1, whatever stores exist. Otherwise it is the first
            // listed store's CodigoInt, or 0 (default int) when the list is null or empty.
            var lojaCodigo = default(int);
            LojaNegocio.ObtemLojasConfiguradas();
            var lojasCadastradas = LojaNegocio.RetornaListaLojas();
            if (InformacoesMGV.ModoCentral) lojaCodigo = -1;
            else if (lojasCadastradas != null && lojasCadastradas.Any()) lojaCodigo = lojasCadastradas.First().CodigoInt;
            return lojaCodigo;
        }

        /// <summary>
        /// Records the method name against the import number, using a business object opened for
        /// the resolved store and disposed right after.
        /// </summary>
        internal static void MetodosChamados(string nome, int numeroDaImportacao)
        {
            var codigoDaLoja = ObtemCodigoDaLoja();
            using (var importaWsNegocio = new ImportaWsNegocio(codigoDaLoja))
            {
                importaWsNegocio.SalvaMetodoChamado(numeroDaImportacao, nome);
            }
        }

        /// <summary>
        /// Verifica se a loja existe.
        /// </summary>
        internal static bool VerificaSeLojaExiste(int codigoDaLoja)
        {
            // Unlike ObtemCodigoDaLoja, this does not call ObtemLojasConfiguradas first, so it
            // reads the list as it currently stands. A null or empty list gives false; for stores
            // 3 and 7, asking for 5 gives false.
            var lojaExiste = false;
            var lojasCadastradas = LojaNegocio.RetornaListaLojas();
            if (lojasCadastradas != null && lojasCadastradas.Any())
            {
                var loja = lojasCadastradas.Find(p => p.CodigoInt == codigoDaLoja);
                lojaExiste = (loja != null);
            }
            return lojaExiste;
        }

        /// <summary>
        /// Importa dos dados.
        /// </summary>
        internal static List<ERetornoImp> Importa(ImportacaoWsTO importacao, AbstractNegocio negocio, List<AbstractTO> listaParaImportar)
        {
            // Locates the state record by CodigoDoEstadoDaImportacao, runs the business import
            // with the list and import type, then closes the state with FimArquivo(false).
            var listRetornoImp = new List<ERetornoImp>();
            try
            {
                using (var estadoImportacao = new EstadoImportacaoNegocio(importacao.LojaId))
                {
                    estadoImportacao.Localiza(importacao.CodigoDoEstadoDaImportacao);
                    listRetornoImp = negocio.Importa(listaParaImportar, estadoImportacao, importacao.TipoDeImportacao);
                    estadoImportacao.FimArquivo(false);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // This runs in finally, so the file history for the list is saved whether the
                // import succeeded or threw.
                SerealizaImportacao.SalvaHistoricoDeArquivo(listaParaImportar, importacao.LojaId, Convert.ToInt32(importacao.Codigo));
            }
            return listRetornoImp;
        }

        /// <summary>
        /// Importa dos dados.
        /// </summary>
        internal static List<ERetornoImp> Importa(ImportacaoWsTO importacao, AbstractNegocio negocio
            , params AbstractTO[] listaParaImportar)
        {
            // Wraps the params array into a list, so Importa(imp, neg, a, b) passes a two-item
            // list to the overload above.
            return Importa(importacao, negocio, listaParaImportar.ToList());
        }

        #region [ ConfigApp - Import ]

        /// <summary>
        /// Imports from the reader, passing 0 as the second argument. It then stores a copy of the
        /// raw stream as ConfiguracaoAplicacao.bin in the import's directory.
        /// </summary>
        internal static List<ERetornoImp> Importa(ImportacaoWsTO importacao, AbstractNegocio negocio, StreamReader stream)
        {
            var listRetornoImp = new List<ERetornoImp>();
            using (var estadoImportacao = new EstadoImportacaoNegocio(importacao.LojaId))
            {
                estadoImportacao.Localiza(importacao.CodigoDoEstadoDaImportacao);
                listRetornoImp = negocio.Importa(stream, default(int), estadoImportacao);
                estadoImportacao.FimArquivo(false);
                using (var importaWs = new ImportaWsNegocio(importacao.LojaId))
                {
                    importaWs.Localiza(importacao.Codigo);
                    var dirImportacao = string.Empty;
                    // On first use the directory is built from the application path, ARQHIST and
                    // GetArqHistDir for the current date and store. It is then saved, so later
                    // calls for the same import reuse it.
                    if (string.IsNullOrEmpty(importaWs.Entidade.Diretorio))
                    {
                        var dirArqHist = Funcoes.GetArqHistDir(DateTime.Now, importacao.LojaId);
                        dirImportacao = (Funcoes.GetAppPath() + "ARQHIST\\" + dirArqHist);
                        importaWs.Entidade.Diretorio = dirImportacao;
                        importaWs.SalvaDiretorioDeImportacao();
                    }
                    // For a Diretorio D, this gives D\ConfiguracaoAplicacao.bin.
                    var nomeDoArquivo = string.Format(@"{0}\{1}{2}", importaWs.Entidade.Diretorio
                        , "ConfiguracaoAplicacao"
                        , ".bin");
                    if (!Directory.Exists(importaWs.Entidade.Diretorio)) Directory.CreateDirectory(importaWs.Entidade.Diretorio);

                    // Any earlier copy is deleted, so the file holds only the latest stream.
                    if (File.Exists(nomeDoArquivo)) File.Delete(nomeDoArquivo);
                    using (var fileStream = File.Create(nomeDoArquivo))
                    {
                        // The base stream is rewound because the import has already read it;
                        // without the rewind, the copy would contain only the unread remainder.
                        // This requires a seekable base stream.
                        stream.BaseStream.Seek(0, SeekOrigin.Begin);
                        stream.BaseStream.CopyTo(fileStream);
                    }
                }
            }
            return listRetornoImp;
        }

        #endregion
        #region [ ConfigApp - Pos Import ]

        /// <summary>
        /// Zips the folder into a sibling file named after it, removing a trailing backslash first,
        /// so X\ becomes X.zip. It then deletes the folder recursively and removes old ARQHIST
        /// folders. A null or empty path does nothing, and the empty catch means the caller never
        /// sees a failure; if zipping throws, the folder is kept.
        /// </summary>
        internal static void CompactArquivosImportacao(string diretorioImportacao)
        {
            try
            {
                if (!string.IsNullOrEmpty(diretorioImportacao))
                {
                    var arquivoZip = diretorioImportacao;
                    if (arquivoZip.EndsWith("\\")) arquivoZip = arquivoZip.Remove(arquivoZip.Length - 1, 1);
                    arquivoZip += ".zip";
                    ZipUtil.ZipFiles(diretorioImportacao, arquivoZip
                        , string.Empty
                        , true, CompactacaoEnum.Maxima, false);
                    Directory.Delete(diretorioImportacao, true);
                    var importarArquivo = new ImportarArquivo();
                    importarArquivo.ApagaPastasAntigasArqHist();
                }
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Looks up the import by its number as a string, for the store from ObtemCodigoDaLoja. If
        /// none is found, it returns false and one not-imported entry with the invalid-code
        /// message. Otherwise it returns true with an empty list and the import set.
        /// </summary>
        internal static bool VerificaSeExisteImportacaoParaEsteCodigo(int numeroDaImportacao,
            out List<ERetornoImp> listImportacao,
            out ImportacaoWsTO importacao)
        {
            var validoEtapa = true;
            listImportacao = new List<ERetornoImp>();
            var codigoDaLoja = ObtemCodigoDaLoja();
            using (var importaWsNegocio = new ImportaWsNegocio(codigoDaLoja))
            {
                importacao = importaWsNegocio.SelecionaPorCodigo(numeroDaImportacao.ToString());
                if (importacao == null)
                {
                    validoEtapa = false;
                    var retornoImp = new ERetornoImp();
                    retornoImp.Importado = false;
                    retornoImp.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.CODIGO_DA_IMPORTACAO_INFOMADO_INVALIDO);
                    listImportacao.Add(retornoImp);
                }
            }
            return validoEtapa;
        }

        /// <summary>
        /// Only status Aguardando passes. Any other status returns false and one entry carrying the
        /// same invalid-code message as the lookup.
        /// </summary>
        internal static bool VerificaSeImportacaoJaEstaIniciada(ImportacaoWsTO importacao, out List<ERetornoImp> listImportacao)
        {
            var validoEtapa = true;
            listImportacao = new List<ERetornoImp>();
            if (importacao.StatusDaImportacao != EnumStatusImportacao.Aguardando)
            {
                var retornoImp = new ERetornoImp();
                retornoImp.Importado = false;
                retornoImp.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.CODIGO_DA_IMPORTACAO_INFOMADO_INVALIDO);
                listImportacao.Add(retornoImp);
                validoEtapa = false;
            }
            return validoEtapa;
        }

        /// <summary>
        /// Verifica se a palavra chave é válida
        /// </summary>
        internal static bool VerificaPalavraChave(string palavraChave)
        {
            // Compares the argument with PalavraChaveWS of the first configuration record for the
            // resolved store, using ordinal, case-sensitive string equality.
            var palavraChaveCorreta = false;
            var codigoDaLoja = ObtemCodigoDaLoja();
            using (var configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio(codigoDaLoja))
            {
                configuracaoSistemaNegocio.Primeiro();
                palavraChaveCorreta = configuracaoSistemaNegocio.PalavraChaveWS == palavraChave;
            }
            return palavraChaveCorreta;
        }

        /// <summary>
        /// Valida a importação informada e, se válida, executa a ação de importação.
        /// </summary>
        /// <param name="numeroDaImportacao">Número da importação</param>
        internal static IEnumerable<ERetornoImp> ValidaImportacao(int numeroDaImportacao, out ImportacaoWsTO importacao, string nomeDoMetodo, Func<IEnumerable<ERetornoImp>> importacaoAction)
        {
            // Both checks assign the same out list. If the lookup fails, && skips the status check
            // and the lookup's entry is returned. If the status check fails, its entry is
            // returned. A null result from the delegate leaves the empty list from the status
            // check in place.
            var listImportacao = new List<ERetornoImp>();
            importacao = null;
            try
            {
                MetodosChamados(nomeDoMetodo, numeroDaImportacao);
                var validacaoTipoDaImportacao = VerificaSeExisteImportacaoParaEsteCodigo(numeroDaImportacao, out listImportacao, out importacao);
                if (validacaoTipoDaImportacao && VerificaSeImportacaoJaEstaIniciada(importacao, out listImportacao))
                {
                    var retornoImport = importacaoAction.Invoke();
                    if (retornoImport != null) listImportacao = retornoImport.ToList();
                }
            }
            catch (Exception erro)
            {
                // The entry is appended to whatever list is current, and importacao stays null if
                // the exception came before the lookup. The log uses the nomeDoMetodo given by the
                // caller.
                var erroComunicacao = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.UM_ERRO_NAO_ESPERADO_IMPOSSIBILITOU_A_REALIZACAO_DA_IMPORTACAO), erro.Message);
                listImportacao.Add(new ERetornoImp() { Msg = erroComunicacao, Codigo = CONSTANTES_WCF.ErrorCode.ERRO_NAO_ESPERADO });
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, erro, CONSTANTES_WCF.Logger.IMPORTACAO, nomeDoMetodo, InformacoesMGV.CodigoUsuarioCorrente);
            }
            return listImportacao;
        }

        /// <summary>
        /// Valida a exportação a partir de uma palavra chave e efetua ou não a ação de importação.
        /// </summary>
        internal static ERetornoExp ValidaExportacao(string palavraChave, Action importacaoAction)
        {
            // Stays null on success, so callers get null when the keyword matches and the action
            // completes. Otherwise they get code "-4" for a wrong keyword or "-3" for an
            // exception.
            ERetornoExp retornoExp = null;
            try
            {
                var palavraCorreta = VerificaPalavraChave(palavraChave);
                if (palavraCorreta)
                {
                    importacaoAction.Invoke();
                }
                else
                {
                    retornoExp = new ERetornoExp();
                    var erroComunicacao = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.VOCE_NAO_ESTA_AUTORIZADO_A_FAZER_COMUNICAÇAO);
                    retornoExp.Msg = erroComunicacao;
                    retornoExp.Codigo = CONSTANTES_WCF.ErrorCode.VOCE_NAO_ESTA_AUTORIZADO_A_FAZER_COMUNICAÇAO;
                }
            }
            catch (Exception erro)
            {
                // Like ValidaImportacao, only the exception message goes to the caller, while the
                // full exception goes to the log.
                var erroComunicacao = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES_WCF.Traducao.UM_ERRO_NAO_ESPERADO_IMPOSSIBILITOU_A_REALIZACAO_DA_IMPORTACAO), erro.Message);
                retornoExp = new ERetornoExp { Codigo = CONSTANTES_WCF.ErrorCode.ERRO_NAO_ESPERADO, Msg = erroComunicacao };
                // Reflection here yields the helper's own name, ValidaExportacao, rather than the
                // calling service method.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, erro, CONSTANTES_WCF.Logger.IMPORTACAO, MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
            return retornoExp;
        }

        /// <summary>
        /// Loads the store's application configuration records and passes the first one, with
        /// false, to the communication load. When there are no records, nothing happens. Exceptions
        /// are logged at AVISO level with the message, inner exception and stack trace, and are not
        /// rethrown.
        /// </summary>
        internal static void EfetuaCarga(int lojaId)
        {
            try
            {
                using (var configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(lojaId))
                {
                    var listaConfiguracaoAplicacao = configuracaoAplicacaoNegocio.SelecionaTOs();
                    if (listaConfiguracaoAplicacao != null && listaConfiguracaoAplicacao.Any())
                    {
                        // default(int) is index 0. The cast assumes that element is a
                        // ConfiguracaoAplicacaoTO; otherwise the InvalidCastException lands in the
                        // catch below.
                        var configuracaoApp = (ConfiguracaoAplicacaoTO)listaConfiguracaoAplicacao[default(int)];
                        using (var comunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(lojaId))
                        {
                            comunicacaoNegocio.EfetuaCarga(false, configuracaoApp);
                        }
                    }
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(lojaId, MethodBase.GetCurrentMethod().Name, typeof(ServiceHelper).ToString(), (erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString())
                                                                                          , CategoriaLogAplicacao.AVISO);
            }
        }

        /// <summary>
        /// Selects the state record, associates the imported data for the store, then closes the
        /// state with FimArquivo(true), where the Importa overloads pass false. It returns true
        /// once association completes; exceptions propagate, so false is never returned.
        /// </summary>
        internal static bool AssociaDadosImportados(ImportacaoWsTO importacao)
        {
            var retorno = false;
            using (var estadoImportacao = new EstadoImportacaoNegocio(importacao.LojaId))
            {
                estadoImportacao.SelecionaPorCodigo(importacao.CodigoDoEstadoDaImportacao);
                MetodosBD.AssociaDadosImportados(estadoImportacao, importacao.LojaId);
                retorno = true;
                estadoImportacao.FimArquivo(true);
            }
            return retorno;
        }
    }
}
