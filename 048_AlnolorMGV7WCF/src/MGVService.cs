/*
 * Exposes the store and scale back office as a WCF service (IMGVService). Imports use a session:
 * IniciaImportacao checks the store and keyword and saves an ImportacaoWsTO whose code is the
 * import number, each Importa* call passes that number to ServiceHelper.ValidaImportacao with a
 * delegate that normalises incoming TOs and hands them to ServiceHelper.Importa through a
 * per-store business object, and FinalizaImportacao or CancelaImportacao closes it. Exports pass
 * the keyword to ServiceHelper.ValidaExportacao with a delegate that fills a captured local, which
 * is copied to the out parameter afterwards. Failures come back as ERetornoImp or ERetornoExp
 * entries with negative string codes, and IErrorHandler logs what escapes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Negocio.GerenciadorWeb;
using Alnolor.MGV7.Negocio.Importacao.JwtToken;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.WCF
{
	public class MGVService : IMGVService, IDisposable, IErrorHandler
	{
		/// <summary>
		/// The version is a literal in the code; it is not read from the assembly or from
		/// configuration.
		/// </summary>
		public string ObtemVersao()
		{
			return "7.5.21";
		}

		/// <summary>
		/// Asks JwtHelper for a token for the given credentials and reports it with its expiry. Any
		/// exception is caught and becomes Sucesso false with a null Token, so callers never see
		/// the cause; only the optional debug log records that it failed.
		/// </summary>
		public ERetornoToken GetToken(string usuario, string senha)
		{
			ERetornoToken result;
			try
			{
				// MgvIni.CR_GeraLogDebug gates both log messages in this method, so with the flag
				// off neither a request nor a failure is logged.
				bool creGeraLogDebug = MgvIni.CR_GeraLogDebug;
				if (creGeraLogDebug)
				{
					LoggerApp.GeraLog("O usuário " + usuario + " solicitou a criação de um token", CategoriaLogAplicacao.cat1, true, true);
				}
				TokenModel tokenModel;
				// GeraToken also returns the TokenModel through its out parameter, and the expiry
				// below is read from that model rather than from the token string.
				string token = JwtHelper.GeraToken(usuario, senha, out tokenModel);
				// new DateTime(long) treats tokenModel.Exp as a tick count, and format "o" writes
				// the round-trip ISO 8601 form; the result has Kind Unspecified, so no offset is
				// appended.
				result = new ERetornoToken
				{
					Sucesso = true,
					Token = token,
					ExpireAt = new DateTime(tokenModel.Exp).ToString("o")
				};
			}
			catch
			{
				// The bare catch takes every exception type; ExpireAt is left unset in the failure
				// result.
				bool creGeraLogDebug = MgvIni.CR_GeraLogDebug;
				if (creGeraLogDebug)
				{
					LoggerApp.GeraLog("O usuário " + usuario + " não conseguiu realizar a criação de um token", CategoriaLogAplicacao.cat1, true, true);
				}
				result = new ERetornoToken
				{
					Sucesso = false,
					Token = null
				};
			}
			return result;
		}

		/// <summary>
		/// Returns the documentation link for the current language. Key 1 is the page itself; keys
		/// 2 and 3 wrap the same address in a public web translation service from Portuguese into
		/// English and Spanish. The dictionary is indexed by TraducaoAlnolor's IdiomaPadrao, so any
		/// language id other than 1, 2 or 3 raises KeyNotFoundException.
		/// </summary>
		public string Help()
		{
			string paginaDocumentacao = "Documentacao_WS_MGV7.html";
			// The format takes the help site base as {0} and the page name as {1}, placing the
			// page under an HTML_PAGES folder of that base.
			string traducao = "{0}HTML_PAGES/{1}";
			return new Dictionary<int, string> { 
			{
				1,
				string.Format(traducao, "https://help.scalevendor.example/mgv7/v7_0_/", paginaDocumentacao)
			}, 
			{
				2,
				string.Format("http://translate.google.com/translate?sl=pt&tl=en&u={0}", string.Format(traducao, "https://help.scalevendor.example/mgv7/v7_0_/", paginaDocumentacao))
			}, 
			{
				3,
				string.Format("http://translate.google.com/translate?sl=pt&tl=es&u={0}", string.Format(traducao, "https://help.scalevendor.example/mgv7/v7_0_/", paginaDocumentacao))
			} }[TraducaoAlnolor.ObtemInstancia().IdiomaPadrao];
		}

		/// <summary>
		/// Builds a failed import result: Importado false, the caller's code, and the text of the
		/// given translation tag. AssociaItemBalanca uses it for its -6 errors.
		/// </summary>
		public ERetornoImp MontaErro(string codigo, int tagError)
		{
			return new ERetornoImp
			{
				Importado = false,
				Codigo = codigo,
				Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(tagError)
			};
		}

		/// <summary>
		/// Opens an import session and returns its number in Codigo on success. Failures use string
		/// codes: -5 unknown store, -4 wrong keyword, -6 invalid import type, -3 any exception
		/// (logged). Callers such as SolicitaCargaNaBalancaEx treat a positive numeric Codigo as
		/// success, so the saved record's Codigo must stay numeric.
		/// </summary>
		public ERetornoImp IniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao = 1)
		{
			ERetornoImp retorno = new ERetornoImp();
			DateTime now = DateTime.Now;
			try
			{
				// The store is checked before the keyword, so a request with both wrong reports
				// only -5.
				if (ServiceHelper.VerificaSeLojaExiste(loja))
				{
					if (ServiceHelper.VerificaPalavraChave(palavraChave))
					{
						// The import record's business object is built for
						// ServiceHelper.ObtemCodigoDaLoja(), not for the loja argument; the loja
						// argument is stored in LojaId and drives the state object below.
						using (ImportaWsNegocio importaWsNegocio = new ImportaWsNegocio(ServiceHelper.ObtemCodigoDaLoja()))
						{
							importaWsNegocio.Novo();
							using (EstadoImportacaoNegocio estadoImportacaoNegocio = new EstadoImportacaoNegocio(loja))
							{
								// The state is marked with one more file than the caller declared:
								// a request for 3 files records 4, and SolicitaCargaNaBalancaEx,
								// which passes 1, records 2.
								quantidadeDeArquivos++;
								estadoImportacaoNegocio.MarcaInicioImportacao(quantidadeDeArquivos);
								importaWsNegocio.Entidade = new ImportacaoWsTO();
								importaWsNegocio.Entidade.DataInicial = DateTime.Now;
								importaWsNegocio.Entidade.StatusDaImportacao = EnumStatusImportacao.IMPORTACAO_INICIADA;
								importaWsNegocio.Entidade.LojaId = loja;
								importaWsNegocio.Entidade.CodigoDoEstadoDaImportacao = estadoImportacaoNegocio.Codigo;
								// Chamados starts with this method's name; FinalizaImportacao
								// later searches Chamados for SolicitaCargaNaBalanca to decide
								// whether to start an automatic load.
								importaWsNegocio.Entidade.Chamados = MethodBase.GetCurrentMethod().Name;
								// MarcaInicioImportacao has already run when the type is checked,
								// so a rejected type returns -6 after the import state has been
								// marked as started, without saving an ImportacaoWsTO.
								if (importaWsNegocio.ValidaTipoDeImportacao(tipoDeImportacao))
								{
									importaWsNegocio.Entidade.TipoDeImportacao = (TipoDeImportacaoEnum)tipoDeImportacao;
									importaWsNegocio.Salva();
									retorno.Importado = true;
									retorno.Codigo = importaWsNegocio.Codigo;
								}
								else
								{
									// Codes are strings so that the same field carries either an
									// import number or one of these negative error codes.
									retorno.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(119151);
									retorno.Codigo = "-6";
								}
							}
						}
					}
					else
					{
						retorno.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116736);
						retorno.Codigo = "-4";
					}
				}
				else
				{
					retorno.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116741);
					retorno.Codigo = "-5";
				}
			}
			catch (Exception ex)
			{
				// The translated text is used as a format string with the exception message as
				// {0}.
				string traducaoTag = TraducaoAlnolor.ObtemInstancia().TraduzTag(116739);
				retorno.Msg = string.Format(traducaoTag, ex.Message);
				retorno.Codigo = "-3";
				LoggerApp.GeraLog(CategoriaLogAplicacao.cat3, ex, "Importação", MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
			}
			// This call sits outside the try, so Codigo must convert: Convert.ToInt32 gives 0 for
			// a null string and throws for a non-numeric one, which would escape the method.
			ServiceHelper.GeraLogDesempenho(now, "IniciaImportacao", Convert.ToInt32(retorno.Codigo));
			return retorno;
		}

		/// <summary>
		/// Closes an import session: marks it finished, saves it, associates the imported data and,
		/// for MGV7 sessions not opened by a load request, starts a load on the store's scales. An
		/// unknown number returns Importado false with no Codigo; exceptions give -3.
		/// </summary>
		public ERetornoImp FinalizaImportacao(int numeroDaImportacao)
		{
			ERetornoImp retorno = new ERetornoImp();
			DateTime now = DateTime.Now;
			try
			{
				// The number is passed to ServiceHelper.MetodosChamados before the lookup, so the
				// call is recorded even when the import does not exist.
				ServiceHelper.MetodosChamados(MethodBase.GetCurrentMethod().Name, numeroDaImportacao);
				using (ImportaWsNegocio importaWsNegocio = new ImportaWsNegocio(ServiceHelper.ObtemCodigoDaLoja()))
				{
					// Imports are keyed by their number as a string, the same value
					// IniciaImportacao returned in Codigo.
					ImportacaoWsTO importacaoWsTO = importaWsNegocio.SelecionaPorCodigo(numeroDaImportacao.ToString());
					if (importacaoWsTO != null)
					{
						importacaoWsTO.StatusDaImportacao = EnumStatusImportacao.IMPORTACAO_FINALIZADA;
						importacaoWsTO.DataFinal = new DateTime?(DateTime.Now);
						importaWsNegocio.Entidade = importacaoWsTO;
						importaWsNegocio.Salva();
						// Association runs only after the finished status is saved; its boolean
						// result gates the automatic load below.
						bool dadosAssociados = ServiceHelper.AssociaDadosImportados(importacaoWsTO);
						// The load is skipped when Chamados contains SolicitaCargaNaBalanca, since
						// that call already queued a load inside the session; it is also skipped
						// for non-MGV7 types or when association returned false.
						if (dadosAssociados && importacaoWsTO.TipoDeImportacao == TipoDeImportacaoEnum.MGV7 && !importacaoWsTO.Chamados.Contains("SolicitaCargaNaBalanca"))
						{
							ServiceHelper.EfetuaCarga(importacaoWsTO.LojaId);
						}
						retorno.Codigo = importacaoWsTO.Codigo;
						retorno.Importado = true;
						// Compaction comes after Codigo and Importado are set, so if it throws,
						// the catch overwrites Codigo with -3 although the session was already
						// saved as finished.
						ServiceHelper.CompactArquivosImportacao(importacaoWsTO.Diretorio);
					}
					else
					{
						// The not-found message uses the same tag as the exception path, but
						// without a value for its format argument.
						retorno.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116739);
					}
				}
			}
			catch (Exception ex)
			{
				string traducaoTag = TraducaoAlnolor.ObtemInstancia().TraduzTag(116739);
				retorno.Msg = string.Format(traducaoTag, ex.Message);
				retorno.Codigo = "-3";
				LoggerApp.GeraLog(CategoriaLogAplicacao.cat3, ex, "Importação", MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
			}
			ServiceHelper.GeraLogDesempenho(now, "FinalizaImportacao", numeroDaImportacao);
			return retorno;
		}

		/// <summary>
		/// Marks a session cancelled and saves it, with DataFinal set to now. Unlike
		/// FinalizaImportacao it does not associate data, start a load, compact files or write a
		/// performance log; an unknown number yields Importado false and no Codigo.
		/// </summary>
		public ERetornoImp CancelaImportacao(int numeroDaImportacao)
		{
			ERetornoImp retorno = new ERetornoImp();
			try
			{
				ServiceHelper.MetodosChamados(MethodBase.GetCurrentMethod().Name, numeroDaImportacao);
				using (ImportaWsNegocio importaWsNegocio = new ImportaWsNegocio(ServiceHelper.ObtemCodigoDaLoja()))
				{
					ImportacaoWsTO importacaoWsTO = importaWsNegocio.SelecionaPorCodigo(numeroDaImportacao.ToString());
					if (importacaoWsTO != null)
					{
						importacaoWsTO.StatusDaImportacao = EnumStatusImportacao.IMPORTACAO_CANCELADA;
						importacaoWsTO.DataFinal = new DateTime?(DateTime.Now);
						importaWsNegocio.Entidade = importacaoWsTO;
						importaWsNegocio.Salva();
						retorno.Codigo = importacaoWsTO.Codigo;
						retorno.Importado = true;
					}
					else
					{
						retorno.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116739);
					}
				}
			}
			catch (Exception ex)
			{
				string traducaoTag = TraducaoAlnolor.ObtemInstancia().TraduzTag(116739);
				retorno.Msg = string.Format(traducaoTag, ex.Message);
				retorno.Codigo = "-3";
				LoggerApp.GeraLog(CategoriaLogAplicacao.cat3, ex, "Importação", MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
			}
			return retorno;
		}

		/// <summary>
		/// Each extra-field record is stored as five fixed 56-character lines joined into Dados.
		/// importacaoWsTO is filled by ValidaImportacao through its out parameter, and the delegate
		/// reads it for the store, so the delegate depends on being run after that assignment. The
		/// method name is taken outside the delegate so it yields this operation's own name.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaCampoExtra1(int numeroDaImportacao, IEnumerable<CampoExtra1TO> campoExtra1)
		{
			ImportacaoWsTO importacaoWsTO = null;
			// Whatever ValidaImportacao returns, validation errors or the delegate's results, is
			// returned to the client unchanged.
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (CampoExtra1Negocio campoExtra1Negocio = new CampoExtra1Negocio(importacaoWsTO.LojaId))
				{
					List<AbstractTO> list = new List<AbstractTO>();
					foreach (CampoExtra1TO campoExtra1TO in campoExtra1)
					{
						// Lines go through Metodos.NullAsString before PadRight(56), so a line
						// "ABC" becomes ABC plus 53 spaces and five lines make 280 characters.
						// PadRight never truncates, so a line longer than 56 characters shifts
						// every later line out of its slot.
						campoExtra1TO.Dados = Metodos.NullAsString(campoExtra1TO.Linha1).PadRight(56) + Metodos.NullAsString(campoExtra1TO.Linha2).PadRight(56) + Metodos.NullAsString(campoExtra1TO.Linha3).PadRight(56) + Metodos.NullAsString(campoExtra1TO.Linha4).PadRight(56) + Metodos.NullAsString(campoExtra1TO.Linha5).PadRight(56);
						list.Add(campoExtra1TO);
					}
					result = ServiceHelper.Importa(importacaoWsTO, campoExtra1Negocio, list);
				}
				return result;
			});
		}

		/// <summary>
		/// Same five-line, 56-character layout as ImportaCampoExtra1, stored in Dados and imported
		/// through CampoExtra2Negocio for the session's store.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaCampoExtra2(int numeroDaImportacao, IEnumerable<CampoExtra2TO> campoExtra2)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (CampoExtra2Negocio campoExtra2Negocio = new CampoExtra2Negocio(importacaoWsTO.LojaId))
				{
					List<AbstractTO> list = new List<AbstractTO>();
					foreach (CampoExtra2TO campoExtra2TO in campoExtra2)
					{
						campoExtra2TO.Dados = Metodos.NullAsString(campoExtra2TO.Linha1).PadRight(56) + Metodos.NullAsString(campoExtra2TO.Linha2).PadRight(56) + Metodos.NullAsString(campoExtra2TO.Linha3).PadRight(56) + Metodos.NullAsString(campoExtra2TO.Linha4).PadRight(56) + Metodos.NullAsString(campoExtra2TO.Linha5).PadRight(56);
						list.Add(campoExtra2TO);
					}
					result = ServiceHelper.Importa(importacaoWsTO, campoExtra2Negocio, list);
				}
				return result;
			});
		}

		/// <summary>
		/// Same five-line, 56-character layout as ImportaCampoExtra1, imported through
		/// CampoExtra3Negocio.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaCampoExtra3(int numeroDaImportacao, IEnumerable<CampoExtra3TO> campoExtra3)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (CampoExtra3Negocio campoExtra3Negocio = new CampoExtra3Negocio(importacaoWsTO.LojaId))
				{
					List<AbstractTO> list = new List<AbstractTO>();
					foreach (CampoExtra3TO campoExtra3TO in campoExtra3)
					{
						campoExtra3TO.Dados = Metodos.NullAsString(campoExtra3TO.Linha1).PadRight(56) + Metodos.NullAsString(campoExtra3TO.Linha2).PadRight(56) + Metodos.NullAsString(campoExtra3TO.Linha3).PadRight(56) + Metodos.NullAsString(campoExtra3TO.Linha4).PadRight(56) + Metodos.NullAsString(campoExtra3TO.Linha5).PadRight(56);
						list.Add(campoExtra3TO);
					}
					result = ServiceHelper.Importa(importacaoWsTO, campoExtra3Negocio, list);
				}
				return result;
			});
		}

		/// <summary>
		/// Same five-line, 56-character layout as ImportaCampoExtra1, imported through
		/// CampoExtra4Negocio.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaCampoExtra4(int numeroDaImportacao, IEnumerable<CampoExtra4TO> campoExtra4)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (CampoExtra4Negocio campoExtra4Negocio = new CampoExtra4Negocio(importacaoWsTO.LojaId))
				{
					List<AbstractTO> list = new List<AbstractTO>();
					foreach (CampoExtra4TO campoExtra4TO in campoExtra4)
					{
						campoExtra4TO.Dados = Metodos.NullAsString(campoExtra4TO.Linha1).PadRight(56) + Metodos.NullAsString(campoExtra4TO.Linha2).PadRight(56) + Metodos.NullAsString(campoExtra4TO.Linha3).PadRight(56) + Metodos.NullAsString(campoExtra4TO.Linha4).PadRight(56) + Metodos.NullAsString(campoExtra4TO.Linha5).PadRight(56);
						list.Add(campoExtra4TO);
					}
					result = ServiceHelper.Importa(importacaoWsTO, campoExtra4Negocio, list);
				}
				return result;
			});
		}

		/// <summary>
		/// Extra information uses twenty 56-character lines instead of five, and the joined text
		/// goes into InformacaoExtra rather than Dados.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaInformacaoExtra(int numeroDaImportacao, IEnumerable<InformacaoExtraTO> iformacaoExtra)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (InformacaoExtraNegocio informacaoExtraNegocio = new InformacaoExtraNegocio(importacaoWsTO.LojaId))
				{
					List<AbstractTO> list = new List<AbstractTO>();
					foreach (InformacaoExtraTO informacaoExtraTO in iformacaoExtra)
					{
						// Twenty padded lines give 1120 characters when none exceeds 56; as
						// elsewhere, longer lines are not cut and push later lines along.
						informacaoExtraTO.InformacaoExtra = Metodos.NullAsString(informacaoExtraTO.Linha1).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha2).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha3).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha4).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha5).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha6).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha7).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha8).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha9).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha10).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha11).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha12).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha13).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha14).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha15).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha16).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha17).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha18).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha19).PadRight(56) + Metodos.NullAsString(informacaoExtraTO.Linha20).PadRight(56);
						list.Add(informacaoExtraTO);
					}
					result = ServiceHelper.Importa(importacaoWsTO, informacaoExtraNegocio, list);
				}
				return result;
			});
		}

		/// <summary>
		/// Preservation texts use ten 56-character lines, 560 characters in all, stored in Dados.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaConservacao(int numeroDaImportacao, IEnumerable<ConservacaoTO> conservacao)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (ConservacaoNegocio conservacaoNegocio = new ConservacaoNegocio(importacaoWsTO.LojaId))
				{
					List<AbstractTO> list = new List<AbstractTO>();
					foreach (ConservacaoTO conservacaoTO in conservacao)
					{
						conservacaoTO.Dados = Metodos.NullAsString(conservacaoTO.Linha1).PadRight(56) + Metodos.NullAsString(conservacaoTO.Linha2).PadRight(56) + Metodos.NullAsString(conservacaoTO.Linha3).PadRight(56) + Metodos.NullAsString(conservacaoTO.Linha4).PadRight(56) + Metodos.NullAsString(conservacaoTO.Linha5).PadRight(56) + Metodos.NullAsString(conservacaoTO.Linha6).PadRight(56) + Metodos.NullAsString(conservacaoTO.Linha7).PadRight(56) + Metodos.NullAsString(conservacaoTO.Linha8).PadRight(56) + Metodos.NullAsString(conservacaoTO.Linha9).PadRight(56) + Metodos.NullAsString(conservacaoTO.Linha10).PadRight(56);
						list.Add(conservacaoTO);
					}
					result = ServiceHelper.Importa(importacaoWsTO, conservacaoNegocio, list);
				}
				return result;
			});
		}

		/// <summary>
		/// Suppliers get a numeric CodigoArqTxt parsed from their string code, and their five
		/// 56-character lines joined into Dados.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaFornecedor(int numeroDaImportacao, IEnumerable<FornecedorTO> forecedores)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(importacaoWsTO.LojaId))
				{
					List<AbstractTO> list = new List<AbstractTO>();
					foreach (FornecedorTO fornecedorTO in forecedores)
					{
						int codigoArqTxt;
						// The TryParse result is ignored: a null or non-numeric code such as "A12"
						// leaves codigoArqTxt at 0, while "0012" gives 12.
						int.TryParse(fornecedorTO.Codigo, out codigoArqTxt);
						fornecedorTO.CodigoArqTxt = codigoArqTxt;
						fornecedorTO.Dados = Metodos.NullAsString(fornecedorTO.Linha1).PadRight(56) + Metodos.NullAsString(fornecedorTO.Linha2).PadRight(56) + Metodos.NullAsString(fornecedorTO.Linha3).PadRight(56) + Metodos.NullAsString(fornecedorTO.Linha4).PadRight(56) + Metodos.NullAsString(fornecedorTO.Linha5).PadRight(56);
						list.Add(fornecedorTO);
					}
					result = ServiceHelper.Importa(importacaoWsTO, fornecedorNegocio, list);
				}
				return result;
			});
		}

		/// <summary>
		/// Same five-line, 56-character layout as ImportaCampoExtra1, imported through
		/// FracionadorNegocio.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaFracionador(int numeroDaImportacao, IEnumerable<FracionadorTO> fracionadores)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (FracionadorNegocio fracionadorNegocio = new FracionadorNegocio(importacaoWsTO.LojaId))
				{
					List<AbstractTO> list = new List<AbstractTO>();
					foreach (FracionadorTO fracionadorTO in fracionadores)
					{
						fracionadorTO.Dados = Metodos.NullAsString(fracionadorTO.Linha1).PadRight(56) + Metodos.NullAsString(fracionadorTO.Linha2).PadRight(56) + Metodos.NullAsString(fracionadorTO.Linha3).PadRight(56) + Metodos.NullAsString(fracionadorTO.Linha4).PadRight(56) + Metodos.NullAsString(fracionadorTO.Linha5).PadRight(56);
						list.Add(fracionadorTO);
					}
					result = ServiceHelper.Importa(importacaoWsTO, fracionadorNegocio, list);
				}
				return result;
			});
		}

		/// <summary>
		/// The tare TOs are changed in place and then enumerated again for the import, so the edits
		/// reach Importa only because the second pass yields the same objects, as a deserialized
		/// array or list does.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaTaraPre(int numeroDaImportacao, IEnumerable<TaraTO> taras)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (TaraNegocio taraNegocio = new TaraNegocio(importacaoWsTO.LojaId))
				{
					foreach (TaraTO taraTO in taras)
					{
						// Leading zeros are stripped from the code: "0042" becomes "42", and "000"
						// becomes an empty string. A null Codigo throws here, inside the delegate.
						taraTO.Codigo = taraTO.Codigo.TrimStart(new char[]
						{
							'0'
						});
						// The description is padded to at least 20 characters; longer descriptions
						// are kept whole.
						taraTO.Descricao = Metodos.NullAsString(taraTO.Descricao).PadRight(20);
					}
					// Cast and ToList convert the typed sequence to the AbstractTO list that
					// ServiceHelper.Importa takes, the same pattern used by the other importers.
					result = ServiceHelper.Importa(importacaoWsTO, taraNegocio, taras.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Nutrition codes have leading zeros stripped in place, like tare codes, before the whole
		/// list is imported.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaInformacaoNutricional(int numeroDaImportacao, IEnumerable<InformacaoNutricionalTO> informacoesNutricionais)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (InformacaoNutricionalNegocio informacaoNutricionalNegocio = new InformacaoNutricionalNegocio(importacaoWsTO.LojaId))
				{
					foreach (InformacaoNutricionalTO informacaoNutricionalTO in informacoesNutricionais)
					{
						informacaoNutricionalTO.Codigo = informacaoNutricionalTO.Codigo.TrimStart(new char[]
						{
							'0'
						});
					}
					result = ServiceHelper.Importa(importacaoWsTO, informacaoNutricionalNegocio, informacoesNutricionais.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Items are normalised before import: the four description lines become two "$#$"-joined
		/// fields, and prices are scaled to cents when the store's configuration says so.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaItem(int numeroDaImportacao, IEnumerable<ItemTO> itens)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				// InformacoesMGV.CodigoLojaLogada is set to the session's store before anything
				// else, and the value stays set after this call returns.
				InformacoesMGV.CodigoLojaLogada = importacaoWsTO.LojaId;
				// The initial true is only a default; it is replaced by the store's
				// TrabalharCentavos setting before any item is read.
				bool qtdMovItemCONST = true;
				using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(importacaoWsTO.LojaId))
				{
					configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
					qtdMovItemCONST = configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos;
				}
				IEnumerable<ERetornoImp> result;
				using (ItemNegocio itemNegocio = new ItemNegocio(importacaoWsTO.LojaId))
				{
					foreach (ItemTO itemTO in itens)
					{
						// Each line is padded to 25, cut to 25 and trimmed, then joined with
						// "$#$": "Queijo" and "Minas" give "Queijo$#$Minas", and a 30-character
						// first line keeps only its first 25 characters. Lines three and four use
						// 35 characters the same way.
						itemTO.Descricao = Metodos.NullAsString(itemTO.Descritivo1aLinha).PadRight(25).Substring(0, 25).Trim() + "$#$" + Metodos.NullAsString(itemTO.Descritivo2aLinha).PadRight(25).Substring(0, 25).Trim();
						itemTO.DescricaoExtra = Metodos.NullAsString(itemTO.Descritivo3aLinha).PadRight(35).Substring(0, 35).Trim() + "$#$" + Metodos.NullAsString(itemTO.Descritivo4aLinha).PadRight(35).Substring(0, 35).Trim();
						// With TrabalharCentavos on, the three prices are multiplied by 100, so
						// 12.34 is stored as 1234; with it off they pass through unchanged.
						if (qtdMovItemCONST)
						{
							itemTO.Preco *= 100m;
							itemTO.PrecoPromocional *= 100m;
							itemTO.Preco3 *= 100m;
						}
					}
					result = ServiceHelper.Importa(importacaoWsTO, itemNegocio, itens.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Associates a list of item codes with one scale. It returns -6 entries when manual
		/// association saving is disabled in the store configuration, when the scale is not found,
		/// or for each error recorded during association; a clean association yields no entries
		/// from the delegate.
		/// </summary>
		public IEnumerable<ERetornoImp> AssociaItemBalanca(int numeroDaImportacao, int balanca, IEnumerable<int> codItens)
		{
			ImportacaoWsTO importacaoWsTO = null;
			List<ERetornoImp> list = new List<ERetornoImp>();
			list.AddRange(ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				List<ERetornoImp> retornos = new List<ERetornoImp>();
				ErrosAssociacaoNegocio errosAssociacaoNegocio = new ErrosAssociacaoNegocio(importacaoWsTO.LojaId);
				// The store flag SalvarAssociacaoRealizacaManualmente decides whether any
				// association is attempted; when it is off the call returns a single -6 error.
				bool salvaAssociacaoManual = false;
				using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(importacaoWsTO.LojaId))
				{
					configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
					salvaAssociacaoManual = configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente;
				}
				if (salvaAssociacaoManual)
				{
					using (BalancaNegocio balancaNegocio = new BalancaNegocio(importacaoWsTO.LojaId))
					{
						// Localiza looks the scale up by its numeric code before any TOs are
						// built.
						if (balancaNegocio.Localiza(balanca, null))
						{
							List<AbstractTO> itens = new List<AbstractTO>();
							List<BalancaTO> balancas = new List<BalancaTO>();
							List<FamiliaBalancaMGV3Enum> balancasMGV3 = new List<FamiliaBalancaMGV3Enum>();
							BalancaTO balancaTO = new BalancaTO();
							balancaTO.Codigo = balanca.ToString();
							balancas.Add(balancaTO);
							// Only Codigo is filled on each ItemTO; the code list is all that
							// AssociaDadosBalancas receives from the caller.
							foreach (int codItem in codItens)
							{
								ItemTO itemTO = new ItemTO();
								itemTO.Codigo = codItem.ToString();
								itens.Add(itemTO);
							}
							// The association is limited to item data for the one scale, with
							// automatic association set to NENHUMA; the MGV3 family list is passed
							// empty.
							balancaNegocio.AssociaDadosBalancas(itens, new TipoDadoEnum?(TipoDadoEnum.Item), balancas, balancasMGV3, AssociacaoAutomaticaEnum.NENHUMA);
							// Errors are read back from ErrosAssociacaoNegocio after the
							// association, each becoming a -6 entry with the recorded text.
							foreach (string erro in errosAssociacaoNegocio.RecuperaErrosAssociacao())
							{
								retornos.Add(new ERetornoImp
								{
									Importado = false,
									Codigo = "-6",
									Msg = erro
								});
							}
						}
						else
						{
							retornos.Add(MontaErro("-6", 106031));
						}
					}
				}
				else
				{
					// Returned when the manual-association flag is off.
					retornos.Add(MontaErro("-6", 106030));
				}
				return retornos;
			}));
			return list;
		}

		/// <summary>
		/// Every department gets the current time in Data before import, overwriting any value the
		/// client sent.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaDepartamento(int numeroDaImportacao, IEnumerable<DepartamentoTO> departamentos)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(importacaoWsTO.LojaId))
				{
					// ToList copies the references, so ForEach changes the caller's department
					// objects, which the Cast below enumerates again.
					departamentos.ToList<DepartamentoTO>().ForEach(delegate(DepartamentoTO d)
					{
						d.Data = DateTime.Now;
					});
					result = ServiceHelper.Importa(importacaoWsTO, departamentoNegocio, departamentos.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Scales arrive with label numbers that are turned into stored label codes; VersaoBalanca
		/// is forced to a single space and a null Observacao becomes empty.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaBalanca(int numeroDaImportacao, IEnumerable<BalancaTO> balancas)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (BalancaNegocio negocio = new BalancaNegocio(importacaoWsTO.LojaId))
				{
					balancas.ToList<BalancaTO>().ForEach(delegate(BalancaTO b)
					{
						b.VersaoBalanca = " ";
						b.Observacao = (b.Observacao ?? string.Empty);
						// Each of the three label numbers is translated by
						// LocalizaCodigoDaEtiqueta on the same business object later used for the
						// import; ExportaBalanca performs the opposite mapping from code to
						// number.
						b.CodEtiquetLoja = negocio.LocalizaCodigoDaEtiqueta(b.NumeroEtiqueta);
						b.CodEtiqueta2 = negocio.LocalizaCodigoDaEtiqueta(b.NumeroEtiqueta2);
						b.CodEtiqueta3 = negocio.LocalizaCodigoDaEtiqueta(b.NumeroEtiqueta3);
					});
					result = ServiceHelper.Importa(importacaoWsTO, negocio, balancas.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Generic texts are imported exactly as received, with no normalisation.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaTextoGenerico(int numeroDaImportacao, IEnumerable<TextoGenericoTO> textos)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (TextoGenericoNegocio textoGenericoNegocio = new TextoGenericoNegocio(importacaoWsTO.LojaId))
				{
					result = ServiceHelper.Importa(importacaoWsTO, textoGenericoNegocio, textos.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Scale parameters only have a null Descricao replaced with an empty string before import.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaParametrosBalanca(int numeroDaImportacao, IEnumerable<ParametroBalancaTO> parametrosDaBalanca)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (ParametroBalancaNegocio parametroBalancaNegocio = new ParametroBalancaNegocio(importacaoWsTO.LojaId))
				{
					parametrosDaBalanca.ToList<ParametroBalancaTO>().ForEach(delegate(ParametroBalancaTO p)
					{
						p.Descricao = (p.Descricao ?? string.Empty);
					});
					result = ServiceHelper.Importa(importacaoWsTO, parametroBalancaNegocio, parametrosDaBalanca.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Images are imported exactly as received, with no normalisation.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaImagem(int numeroDaImportacao, IEnumerable<ImagemTO> imagens)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (ImagemNegocio imagemNegocio = new ImagemNegocio(importacaoWsTO.LojaId))
				{
					result = ServiceHelper.Importa(importacaoWsTO, imagemNegocio, imagens.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Operators are imported enabled whatever state the client sent.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaOperador(int numeroDaImportacao, IEnumerable<OperadorTO> operadores)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (OperadorNegocio operadorNegocio = new OperadorNegocio(importacaoWsTO.LojaId))
				{
					operadores.ToList<OperadorTO>().ForEach(delegate(OperadorTO o)
					{
						// EstadoOperador.HABILITADO overwrites the incoming Estado on every
						// operator.
						o.Estado = EstadoOperador.HABILITADO;
					});
					result = ServiceHelper.Importa(importacaoWsTO, operadorNegocio, operadores.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// The received DataSet is written to a temporary XML file with its schema, and that file
		/// is read back as the stream ServiceHelper.Importa takes for configuration imports.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaConfiguracaoMGV(int numeroDaImportacao, DataSet ds)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(importacaoWsTO.LojaId))
				{
					// A GUID file name keeps concurrent calls from sharing a file;
					// Funcoes.GetPreConfigPath() is joined to it by plain concatenation.
					string caminhoArqXML = Guid.NewGuid().ToString() + ".xml";
					string caminhoArquivoXML = Funcoes.GetPreConfigPath() + caminhoArqXML;
					// The writer's using block closes and flushes the file before the StreamReader
					// below opens it.
					using (XmlTextWriter xmlTextWriter = new XmlTextWriter(caminhoArquivoXML, Encoding.UTF8))
					{
						xmlTextWriter.Indentation = 2;
						xmlTextWriter.Formatting = Formatting.Indented;
						ds.WriteXml(xmlTextWriter, XmlWriteMode.WriteSchema);
					}
					// The try/finally removes the temporary file whether the import succeeds or
					// throws.
					try
					{
						using (StreamReader streamReader = new StreamReader(caminhoArquivoXML))
						{
							result = ServiceHelper.Importa(importacaoWsTO, configuracaoAplicacaoNegocio, streamReader);
						}
					}
					finally
					{
						// The reader is disposed before this runs, so the file is no longer open
						// when it is deleted.
						if (File.Exists(caminhoArquivoXML))
						{
							File.Delete(caminhoArquivoXML);
						}
					}
				}
				return result;
			});
		}

		/// <summary>
		/// The JSON variant receives the configuration as one TO and passes it to Importa as a
		/// one-element array.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaConfiguracaoMGVJSON(int numeroDaImportacao, ConfiguracaoAplicacaoIntegracaoTO configuracao)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(importacaoWsTO.LojaId))
				{
					// Unlike ImportaConfiguracaoMGV, no temporary file is involved.
					result = ServiceHelper.Importa(importacaoWsTO, configuracaoAplicacaoNegocio, new AbstractTO[]
					{
						configuracao
					});
				}
				return result;
			});
		}

		/// <summary>
		/// Imports a wizard configuration package sent as a base64 string; each message returned by
		/// the wizard import becomes a failed ERetornoImp, so an empty list means no messages.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaWizardGlobal(int numeroDaImportacao, string base64String)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				WizardController wizardController = new WizardController();
				wizardController.PastaTemp = Funcoes.GetPreConfigTempPath();
				wizardController.PastaArqImportados = Funcoes.GetPreConfigTempPath();
				// The base64 text is decoded into a DataSet by WizardController, working in the
				// pre-configuration temp path also used for both folders above.
				DataSet dataSetGlobal = WizardController.ConverteBase64ParaWizardDeConfiguracao(base64String, Funcoes.GetPreConfigTempPath());
				// Outside central mode, the DataSet is passed to ObtemDadosEspecificoDaLoja with
				// the logged-in store's code from InformacoesMGV, not the session's LojaId.
				bool modoCentral = InformacoesMGV.ModoCentral;
				if (!modoCentral)
				{
					WizardController.ObtemDadosEspecificoDaLoja(InformacoesMGV.LojaLogada.Codigo, dataSetGlobal);
				}
				// Importa returns messages rather than ERetornoImp results, which is why they are
				// wrapped below.
				IEnumerable<string> msgRetorno = wizardController.Importa(dataSetGlobal);
				List<ERetornoImp> list = new List<ERetornoImp>();
				// A null or empty message set leaves the list empty.
				if (msgRetorno != null && msgRetorno.Any<string>())
				{
					foreach (string mensagem in msgRetorno)
					{
						ERetornoImp item = new ERetornoImp
						{
							Importado = false,
							Msg = mensagem
						};
						list.Add(item);
					}
				}
				return list;
			});
		}

		/// <summary>
		/// Glazing percentages are imported exactly as received.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaPercentualGlaciamento(int numeroDaImportacao, IEnumerable<PercentualGlaciamentoTO> percentuaisDeGlaciamento)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (PercentualGlaciamentoNegocio percentualGlaciamentoNegocio = new PercentualGlaciamentoNegocio(importacaoWsTO.LojaId))
				{
					result = ServiceHelper.Importa(importacaoWsTO, percentualGlaciamentoNegocio, percentuaisDeGlaciamento.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Deletes media according to the given options instead of importing records; this path
		/// does not call ServiceHelper.Importa and keeps the import state itself.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaExclusaoMidias(int numeroDaImportacao, IEnumerable<EOpcoesMidia> opcoesExclusaoMidia)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (MidiaNegocio midiaNegocio = new MidiaNegocio(importacaoWsTO.LojaId))
				{
					using (EstadoImportacaoNegocio estadoImportacaoNegocio = new EstadoImportacaoNegocio(importacaoWsTO.LojaId))
					{
						// The session's import state is located by CodigoDoEstadoDaImportacao so
						// FimArquivo below updates that state.
						estadoImportacaoNegocio.Localiza(importacaoWsTO.CodigoDoEstadoDaImportacao);
						IEnumerable<ERetornoImp> retornosExclusao = midiaNegocio.Exclui(opcoesExclusaoMidia);
						// FimArquivo(false) runs only after Exclui returns; if the deletion
						// throws, it is not called.
						estadoImportacaoNegocio.FimArquivo(false);
						result = retornosExclusao;
					}
				}
				return result;
			});
		}

		/// <summary>
		/// Builds a bare ItemTO per price entry, holding only the code and the price, and imports
		/// them through PrecoItemNegocio.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaPreco(int numeroDaImportacao, IEnumerable<PrecoItemTO> lista)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				List<ItemTO> itensImportados = new List<ItemTO>();
				IEnumerable<ERetornoImp> result;
				using (PrecoItemNegocio precoItemNegocio = new PrecoItemNegocio(importacaoWsTO.LojaId))
				{
					lista.ToList<PrecoItemTO>().ForEach(delegate(PrecoItemTO p)
					{
						ItemTO itemTO = new ItemTO();
						itemTO.Codigo = p.Codigo;
						// Prices are always multiplied by 100 here, so 9.99 becomes 999, unlike
						// ImportaItem, which scales only when TrabalharCentavos is on.
						itemTO.Preco = p.Preco * 100m;
						itensImportados.Add(itemTO);
					});
					result = ServiceHelper.Importa(importacaoWsTO, precoItemNegocio, itensImportados.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Same pattern as ImportaPreco for promotional prices: a bare ItemTO with code and
		/// PrecoPromocional times 100, so 4.50 becomes 450.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaPrecoPromocional(int numeroDaImportacao, IEnumerable<EDadosPrecoPromocional> dadosPromocionais)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				List<ItemTO> itensImportados = new List<ItemTO>();
				IEnumerable<ERetornoImp> result;
				using (PrecoPromocionalNegocio precoPromocionalNegocio = new PrecoPromocionalNegocio(importacaoWsTO.LojaId))
				{
					dadosPromocionais.ToList<EDadosPrecoPromocional>().ForEach(delegate(EDadosPrecoPromocional p)
					{
						ItemTO itemTO = new ItemTO();
						itemTO.Codigo = p.Codigo;
						itemTO.PrecoPromocional = p.PrecoPromocional * 100m;
						itensImportados.Add(itemTO);
					});
					result = ServiceHelper.Importa(importacaoWsTO, precoPromocionalNegocio, itensImportados.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Message lines are numbered and given defaults before import; messages with a null or
		/// empty line list are imported unchanged, including a null Observacao.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaMensagensPromocionais(int numeroDaImportacao, IEnumerable<MensagemPublicitariaTO> mensagensPublicitaria)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (MensagemPublicitariaNegocio mensagemPublicitariaNegocio = new MensagemPublicitariaNegocio(importacaoWsTO.LojaId))
				{
					mensagensPublicitaria.ToList<MensagemPublicitariaTO>().ForEach(delegate(MensagemPublicitariaTO p)
					{
						if (p.ListaMensagemLinha != null && p.ListaMensagemLinha.Any<MensagemLinhaTO>())
						{
							for (int j = 0; j < p.ListaMensagemLinha.Count; j++)
							{
								// NumeroDaLinha is the zero-based position, overwriting whatever
								// the client sent.
								p.ListaMensagemLinha[j].NumeroDaLinha = j;
								if (string.IsNullOrEmpty(p.ListaMensagemLinha[j].MsgCorFonte))
								{
									p.ListaMensagemLinha[j].MsgCorFonte = "FFFFFF";
								}
								if (string.IsNullOrEmpty(p.ListaMensagemLinha[j].MsgCorFundo))
								{
									p.ListaMensagemLinha[j].MsgCorFundo = "000000";
								}
								if (string.IsNullOrEmpty(p.ListaMensagemLinha[j].Codigo))
								{
									// A missing line code becomes the one-based position: the
									// first line (index 0) gets "1", the third gets "3".
									p.ListaMensagemLinha[j].Codigo = (j + 1).ToString();
								}
							}
							// Observacao is defaulted only inside the branch that has lines.
							p.Observacao = (p.Observacao ?? string.Empty);
						}
					});
					result = ServiceHelper.Importa(importacaoWsTO, mensagemPublicitariaNegocio, mensagensPublicitaria.Cast<AbstractTO>().ToList<AbstractTO>());
				}
				return result;
			});
		}

		/// <summary>
		/// Validates every pending transaction first and imports none of them if any check fails;
		/// the errors are returned in place of import results.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaTransacoesComercializadas(int numeroDaImportacao, IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(importacaoWsTO.LojaId))
				{
					List<ERetornoImp> transacoesImp = new List<ERetornoImp>();
					transacoesPendentes.ToList<ExportaTransacoesPendentesTO>().ForEach(delegate(ExportaTransacoesPendentesTO p)
					{
						// The first character's code must be a defined
						// SituacaoTransacaoBalancaEnum value, so "A" is checked as 65; a null or
						// empty string fails and its error shows an empty character.
						if (p.SituacaoTransacaoString == null || p.SituacaoTransacaoString.Length == 0 || !Enum.IsDefined(typeof(SituacaoTransacaoBalancaEnum), (int)p.SituacaoTransacaoString[0]))
						{
							transacoesImp.Add(new ERetornoImp
							{
								Codigo = p.Codigo,
								Importado = false,
								Msg = string.Format(TraducaoAlnolor.TraduzTagCache(46035, ""), string.IsNullOrEmpty(p.SituacaoTransacaoString) ? string.Empty : p.SituacaoTransacaoString[0].ToString())
							});
						}
						string msg;
						// Convert.ToInt32 on the code throws for a non-numeric Codigo. This check
						// runs even when the first one failed, so a single transaction can add two
						// errors.
						if (!TransacaoBalancaNegocio.ValidaSituacao(p.SituacaoTransacao, Convert.ToInt32(p.Codigo), out msg))
						{
							transacoesImp.Add(new ERetornoImp
							{
								Codigo = p.Codigo,
								Importado = false,
								Msg = msg
							});
						}
					});
					// Any error at all suppresses the whole import.
					if (transacoesImp.Any<ERetornoImp>())
					{
						result = transacoesImp;
					}
					else
					{
						result = ServiceHelper.Importa(importacaoWsTO, transacaoBalancaNegocio, transacoesPendentes.Cast<AbstractTO>().ToList<AbstractTO>());
					}
				}
				return result;
			});
		}

		/// <summary>
		/// Keyboards are validated with ValidaSalvar and then imported regardless of the outcome;
		/// validation errors are appended after the import results.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaTeclado(int numeroDaImportacao, IEnumerable<TecladoTO> teclados)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (TeclaTecladoNegocio teclaTecladoNegocio = new TeclaTecladoNegocio(importacaoWsTO.LojaId))
				{
					teclados.ToList<TecladoTO>().ForEach(delegate(TecladoTO p)
					{
						p.Observacao = (p.Observacao ?? string.Empty);
					});
					// The validation result is kept and only added to the list after Importa has
					// run.
					IEnumerable<ERetornoImp> errosValidacao = teclaTecladoNegocio.ValidaSalvar(teclados);
					// A null import result is replaced with an empty list so the validation errors
					// can still be appended.
					List<ERetornoImp> list = ServiceHelper.Importa(importacaoWsTO, teclaTecladoNegocio, teclados.Cast<AbstractTO>().ToList<AbstractTO>()) ?? new List<ERetornoImp>();
					if (errosValidacao != null)
					{
						list.AddRange(errosValidacao);
					}
					result = list;
				}
				return result;
			});
		}

		/// <summary>
		/// Imports one media item; its numeric type must be defined in TipoMidiaEnum.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaMidia(int numeroDaImportacao, MidiaTO midia)
		{
			ImportacaoWsTO importacaoWsTO = null;
			return ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (MidiaNegocio midiaNegocio = new MidiaNegocio(importacaoWsTO.LojaId))
				{
					// An undefined TipoInt throws DadosInvalidosException inside the delegate
					// instead of returning an ERetornoImp.
					if (Enum.IsDefined(typeof(TipoMidiaEnum), midia.TipoInt))
					{
						// ViaWebService is set on the business object before the import.
						midiaNegocio.ViaWebService = true;
						// ToList enumerates the results before the using block disposes
						// midiaNegocio.
						result = ServiceHelper.Importa(importacaoWsTO, midiaNegocio, new AbstractTO[]
						{
							midia
						}).ToList<ERetornoImp>();
					}
					else
					{
						throw new DadosInvalidosException("117216", new object[]
						{
							midia.Codigo
						});
					}
				}
				return result;
			});
		}

		/// <summary>
		/// Opens a session, sends a load request, then closes it, all in one call. balancas is a
		/// string of 2-character scale codes and opcoes a string of 3-character options. Length
		/// errors return -1 without opening a session.
		/// </summary>
		public IEnumerable<ERetornoImp> SolicitaCargaNaBalancaEx(string palavraChave, int loja, string balancas, string opcoes)
		{
			List<ERetornoImp> list = new List<ERetornoImp>();
			// A balancas length that is not a multiple of 2, such as "015", is rejected; the
			// option check below still runs, so both errors can be returned.
			if (balancas.Length % 2 != 0)
			{
				list.Add(new ERetornoImp
				{
					Codigo = "-1",
					Importado = false,
					Msg = TraducaoAlnolor.TraduzTagCache("116949")
				});
			}
			// opcoes must be a multiple of 3 characters long.
			if (opcoes.Length % 3 != 0)
			{
				list.Add(new ERetornoImp
				{
					Codigo = "-1",
					Importado = false,
					Msg = TraducaoAlnolor.TraduzTagCache("116949")
				});
			}
			// Only when neither length check failed is a session opened.
			if (list.Count <= 0)
			{
				// Opens an MGV7-type session (type 1) declaring one file.
				ERetornoImp eretornoImp = IniciaImportacao(loja, palavraChave, 1, 1);
				// A positive Codigo is an import number; a failure code such as -4 is returned to
				// the caller as-is.
				if (Convert.ToInt32(eretornoImp.Codigo) > 0)
				{
					int numeroImportacao = Convert.ToInt32(eretornoImp.Codigo);
					// The try/finally guarantees that an opened session is always finalised, even
					// when the load request throws.
					try
					{
						SolicitaCargaTO solicitaCargaTO = new SolicitaCargaTO();
						try
						{
							List<int> codigosBalancas = new List<int>();
							// Each 2-character slice is trimmed and converted: "0105" gives scales
							// 1 and 5, and " 3" gives 3.
							for (int i = 0; i < balancas.Length; i += 2)
							{
								int codigoBalanca = Convert.ToInt32(balancas.Substring(i, 2).Trim());
								codigosBalancas.Add(codigoBalanca);
							}
							List<OpcaoSolicitacaoCargaTO> opcoesComunicacao = new List<OpcaoSolicitacaoCargaTO>();
							// Each 3-character option is split into a 2-digit data type and a
							// 1-digit communication option: "021" gives type 2 and option 1.
							// Simultaneidade is set to true for every option.
							for (int i = 0; i < opcoes.Length; i += 3)
							{
								string opcao = opcoes.Substring(i, 3);
								opcoesComunicacao.Add(new OpcaoSolicitacaoCargaTO
								{
									TipoDeDadoInt = Convert.ToInt32(opcao.Substring(0, 2)),
									Simultaneidade = true,
									OpcoesComunicacaoInt = Convert.ToInt32(opcao.Substring(2, 1))
								});
							}
							solicitaCargaTO.Balancas = codigosBalancas;
							solicitaCargaTO.OpcoesDeComunicacao = opcoesComunicacao;
						}
						catch (Exception ex)
						{
							// A parse error adds a -3 entry, but the request below still runs with
							// whatever was filled; if the error came before assignment, Balancas
							// and OpcoesDeComunicacao remain unset.
							string msg = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(116740), ex.Message);
							list.Add(new ERetornoImp
							{
								Codigo = "-3",
								Msg = msg,
								Importado = false
							});
						}
						// ValidaImportacao in SolicitaCargaNaBalanca receives that method's name,
						// which FinalizaImportacao looks for in Chamados to skip its automatic
						// load.
						list.AddRange(SolicitaCargaNaBalanca(numeroImportacao, solicitaCargaTO).ToArray<ERetornoImp>());
					}
					finally
					{
						// FinalizaImportacao's own result is discarded; only the entries gathered
						// above are returned.
						FinalizaImportacao(numeroImportacao);
					}
				}
				else
				{
					list.Add(eretornoImp);
				}
			}
			return list;
		}

		/// <summary>
		/// Turns a SolicitaCargaTO into one ConfiguracaoComunicacaoTO for the program
		/// "srvCargaRemota" and imports it through CargaBalancaNegocio within the session.
		/// </summary>
		public IEnumerable<ERetornoImp> SolicitaCargaNaBalanca(int numeroDaImportacao, SolicitaCargaTO solicitacaoCarga)
		{
			List<ERetornoImp> list = new List<ERetornoImp>();
			ImportacaoWsTO importacaoWsTO = null;
			// The delegate adds option and request errors straight to list while AddRange's
			// argument is still being evaluated, so those errors come before the entries the
			// delegate returns.
			list.AddRange(ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				IEnumerable<ERetornoImp> result;
				using (CargaBalancaNegocio cargaBalancaNegocio = new CargaBalancaNegocio(importacaoWsTO.LojaId))
				{
					List<ConfiguracaoComunicacaoTO> configuracoes = new List<ConfiguracaoComunicacaoTO>();
					ConfiguracaoComunicacaoTO configuracaoComunicacaoTO = new ConfiguracaoComunicacaoTO();
					List<ERetornoImp> retornos = new List<ERetornoImp>();
					// A null request or a missing or empty option list gives the 116892 error and
					// sends nothing.
					if (solicitacaoCarga != null && solicitacaoCarga.OpcoesDeComunicacao != null && solicitacaoCarga.OpcoesDeComunicacao.Any<OpcaoSolicitacaoCargaTO>())
					{
						List<OpcaoSolicitacaoCargaTO> opcoes = solicitacaoCarga.OpcoesDeComunicacao.ToList<OpcaoSolicitacaoCargaTO>();
						// Options are numbered from 1 so that Valida can name the failing
						// position; errors from Valida are written into list.
						for (int i = 1; i <= opcoes.Count; i++)
						{
							OpcaoSolicitacaoCargaTO opcaoSolicitacaoCargaTO = opcoes[i - 1];
							// Only valid options are added; invalid ones are skipped and the
							// others still go through.
							if (opcaoSolicitacaoCargaTO.Valida(i.ToString(), list))
							{
								configuracaoComunicacaoTO.ListaOpcoesComunicacao.Add((TipoDadoEnum)opcaoSolicitacaoCargaTO.TipoDeDadoInt, (OpcoesComunicacaoEnum)opcaoSolicitacaoCargaTO.OpcoesComunicacaoInt);
								// Simultaneidade is overwritten by each valid option, so the last
								// valid one decides it.
								configuracaoComunicacaoTO.Simultaneidade = opcaoSolicitacaoCargaTO.Simultaneidade;
							}
						}
						if (configuracaoComunicacaoTO.ListaOpcoesComunicacao.Count > 0)
						{
							// The request's scale codes are used when present.
							if (solicitacaoCarga.Balancas != null && solicitacaoCarga.Balancas.Any<int>())
							{
								configuracaoComunicacaoTO.ListaCodigosBalancas = solicitacaoCarga.Balancas.ToList<int>();
							}
							else
							{
								// With no scale codes, a single code 0 is sent.
								configuracaoComunicacaoTO.ListaCodigosBalancas = new List<int>
								{
									0
								};
							}
							configuracaoComunicacaoTO.Programa = "srvCargaRemota";
							configuracoes.Add(configuracaoComunicacaoTO);
							retornos = (ServiceHelper.Importa(importacaoWsTO, cargaBalancaNegocio, configuracoes.ToArray()) ?? new List<ERetornoImp>());
						}
						else
						{
							// Options were given but none passed validation.
							list.Add(new ERetornoImp
							{
								Importado = false,
								Msg = TraducaoAlnolor.TraduzTagCache("116949")
							});
						}
					}
					else
					{
						// Returned when there is no request or it has no options.
						list.Add(new ERetornoImp
						{
							Importado = false,
							Msg = TraducaoAlnolor.TraduzTagCache("116892")
						});
					}
					result = retornos;
				}
				return result;
			}));
			return list;
		}

		/// <summary>
		/// Stores the web service connection settings: in central mode on the store's record,
		/// otherwise as the contingency settings of the local system configuration. No keyword
		/// check or session is involved; the keyword is saved, not verified. Returns an empty list
		/// on success and a single -3 entry on exception.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaConfiguracaoServico(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host)
		{
			List<ERetornoImp> list = new List<ERetornoImp>();
			try
			{
				// InformacoesMGV.ModoCentral decides which record is written.
				bool modoCentral = InformacoesMGV.ModoCentral;
				if (modoCentral)
				{
					using (LojaNegocio lojaNegocio = new LojaNegocio())
					{
						// An unknown store id returns null and the call ends with no change and no
						// error entry.
						LojaTO lojaTO = LojaNegocio.SelecionaLojasNoBDPeloId(codigoDaLoja, false);
						if (lojaTO != null)
						{
							lojaTO.PalavraChave = palavraChave;
							lojaTO.Porta = new int?(porta);
							lojaTO.Protocolo = new int?(protocolo);
							lojaTO.UrlDoWebService = host;
							lojaNegocio.FLojaTO = lojaTO;
							lojaNegocio.Salva();
						}
					}
				}
				else
				{
					// Outside central mode the configuration belongs to
					// InformacoesMGV.CodigoLojaOuMatriz(), not to codigoDaLoja, which is unused on
					// this path.
					using (ConfiguracaoSistemaNegocio configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
					{
						configuracaoSistemaNegocio.Primeiro(null);
						configuracaoSistemaNegocio.PalavraChaveContingencia = palavraChave;
						configuracaoSistemaNegocio.PortaContingencia = porta;
						configuracaoSistemaNegocio.EnderecoWSGlobal = host;
						// The protocol integer is cast to EnumProtocolo without any range check.
						EnumProtocolo tipoProtocoloContingencia = (EnumProtocolo)protocolo;
						configuracaoSistemaNegocio.TipoProtocoloContingencia = tipoProtocoloContingencia;
						configuracaoSistemaNegocio.Salva();
					}
				}
			}
			catch (Exception ex)
			{
				// Uses the same translated format as the other exception messages, with ex.Message
				// as its argument.
				string msg = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(116740), ex.Message);
				list.Add(new ERetornoImp
				{
					Msg = msg,
					Codigo = "-3"
				});
				LoggerApp.GeraLog(CategoriaLogAplicacao.cat3, ex, "Importação", MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
			}
			return list;
		}

		/// <summary>
		/// Raw transaction records arrive as byte arrays and are converted to TOs by
		/// GerenciadorWebNegocio before being imported through TransacoesBalRawNegocio.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaTransacoesLoja(int numeroDaImportacao, IEnumerable<byte[]> transacoes)
		{
			ImportacaoWsTO importacaoWsTO = null;
			IEnumerable<ERetornoImp> listaRetornoImp = ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				// The conversion uses a GerenciadorWebNegocio built for the session's store.
				List<AbstractTO> transacoesImp = new GerenciadorWebNegocio(importacaoWsTO.LojaId).Trata_Transacao_WS(transacoes);
				IEnumerable<ERetornoImp> result;
				using (TransacoesBalRawNegocio transacoesBalRawNegocio = new TransacoesBalRawNegocio(importacaoWsTO.LojaId))
				{
					result = ServiceHelper.Importa(importacaoWsTO, transacoesBalRawNegocio, transacoesImp);
				}
				return result;
			});
			return listaRetornoImp;
		}

		/// <summary>
		/// Confirms transactions for the session's store; the delegate fills lista and returns it,
		/// and ValidaImportacao's result is what the caller receives.
		/// </summary>
		public IEnumerable<ERetornoImp> ConfirmaUsoTransacao(int numeroDaImportacao, IEnumerable<int> transacoes)
		{
			List<ERetornoImp> lista = new List<ERetornoImp>();
			ImportacaoWsTO importacaoWsTO = null;
			IEnumerable<ERetornoImp> listaRetornoImp = ServiceHelper.ValidaImportacao(numeroDaImportacao, out importacaoWsTO, MethodBase.GetCurrentMethod().Name, delegate()
			{
				// The list holds only the confirmations that failed.
				lista.AddRange(this.ConfirmaUsoTransacaoLoja(importacaoWsTO.LojaId, transacoes));
				return lista;
			});
			return listaRetornoImp;
		}

		/// <summary>
		/// Confirms transactions for one store with only a keyword check, no import session; a
		/// wrong keyword gives a single -4 entry.
		/// </summary>
		public IEnumerable<ERetornoImp> ConfirmaUsoTransacaoPorLoja(string palavraChave, int loja, IEnumerable<int> transacoes)
		{
			List<ERetornoImp> list = new List<ERetornoImp>();
			IEnumerable<ERetornoImp> result;
			if (ServiceHelper.VerificaPalavraChave(palavraChave))
			{
				list.AddRange(this.ConfirmaUsoTransacaoLoja(loja, transacoes));
				result = list;
			}
			else
			{
				list.Add(new ERetornoImp
				{
					Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116736),
					Codigo = "-4",
					Importado = false
				});
				result = list;
			}
			return result;
		}

		/// <summary>
		/// Confirms transactions for several stores after one keyword check, grouping the pairs by
		/// store first.
		/// </summary>
		public IEnumerable<ERetornoImp> ConfirmaUsoTransacaoTodasLojas(string palavraChave, List<LojaTransacaoTO> transacoeslojas)
		{
			List<ERetornoImp> list = new List<ERetornoImp>();
			if (ServiceHelper.VerificaPalavraChave(palavraChave))
			{
				try
				{
					// Stores are visited once each in order of first appearance.
					foreach (int loja in (from t in transacoeslojas
					select t.LojaCodigo).Distinct<int>().ToList<int>())
					{
						// Duplicate sequence numbers within a store are removed: pairs (1,10),
						// (1,10), (2,7) confirm 10 for store 1 and 7 for store 2.
						List<int> transacoes = (from t in transacoeslojas
						where t.LojaCodigo == loja
						select t.SequencialTransacaoBalanca).Distinct<int>().ToList<int>();
						list.AddRange(this.ConfirmaUsoTransacaoLoja(loja, transacoes));
					}
				}
				catch (Exception ex)
				{
					// An exception stops the remaining stores; entries already collected are kept
					// and one -3 entry with the raw exception message is added.
					list.Add(new ERetornoImp
					{
						Msg = ex.Message,
						Codigo = "-3",
						Importado = false
					});
				}
			}
			else
			{
				list.Add(new ERetornoImp
				{
					Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116736),
					Codigo = "-4",
					Importado = false
				});
			}
			return list;
		}

		/// <summary>
		/// Marks each transaction sequence for incremental export through the API; returns only
		/// failures, so an empty list means every sequence was marked.
		/// </summary>
		private IEnumerable<ERetornoImp> ConfirmaUsoTransacaoLoja(int lojaCodigo, IEnumerable<int> transacoes)
		{
			List<ERetornoImp> list = new List<ERetornoImp>();
			using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(lojaCodigo))
			{
				foreach (int seqTransacao in transacoes)
				{
					// Each sequence has its own try, so one failure does not stop the rest.
					try
					{
						// The int sequence is widened to long for the business call.
						transacaoBalancaNegocio.MarcaParaExportacaoIncrementalPelaAPI((long)seqTransacao);
					}
					catch (Exception ex)
					{
						list.Add(new ERetornoImp
						{
							Codigo = seqTransacao.ToString(),
							Importado = false,
							Msg = ex.Message,
							CodigoDaLoja = lojaCodigo
						});
					}
				}
			}
			// Failed entries carry the sequence number as Codigo and the store in CodigoDaLoja.
			return list;
		}

		/// <summary>
		/// Lists the numeric codes of all registered stores after the keyword check; -1 is passed
		/// to ValidaExportacao as the store.
		/// </summary>
		public ERetornoExp ConsultaLojas(string palavraChave, out IEnumerable<int> retorno)
		{
			IEnumerable<int> lojas = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				IEnumerable<LojaTO> lojasCadastradas = LojaNegocio.RetornaListaSomenteLojas(true);
				// The projection is deferred: CodigoInt is read only when the caller or serializer
				// enumerates the result. If the delegate does not run, the out value is null.
				lojas = from p in lojasCadastradas
				select p.CodigoInt;
			}, -1);
			retorno = lojas;
			return eretornoExp;
		}

		/// <summary>
		/// Exports alert logs for a date range. Only log types 1, 9 and 11 are handled; any other
		/// type returns null for both the result and the log without checking the keyword.
		/// </summary>
		public ERetornoExp ExportaLogsAlerta(string palavraChave, DateTime intervaloInicial, DateTime intervaloFinal, int tipoLogExportacao, out IEnumerable<ERetornoLog> log)
		{
			IEnumerable<ERetornoLog> retornoLogs;
			// The log is read for ServiceHelper.ObtemCodigoDaLoja(), and 0 is passed to
			// ValidaExportacao as the store.
			if (tipoLogExportacao == 1 || tipoLogExportacao == 9 || tipoLogExportacao == 11)
			{
				retornoLogs = null;
				ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
				{
					using (LogAplicacaoNegocio logAplicacaoNegocio = new LogAplicacaoNegocio(ServiceHelper.ObtemCodigoDaLoja()))
					{
						retornoLogs = logAplicacaoNegocio.ObtemLogDeAlerta(intervaloInicial, intervaloFinal, tipoLogExportacao);
					}
				}, 0);
				log = retornoLogs;
				return eretornoExp;
			}
			// For unsupported types the caller gets a null ERetornoExp, not an error object.
			log = null;
			return null;
		}

		/// <summary>
		/// Returns the store's communications in state ENTRE_NA_FILA.
		/// </summary>
		public ERetornoExp ExportaComunicacoesPendentes(string palavraChave, int loja, out IEnumerable<ERetornoComunicacao> comunicacoes)
		{
			IEnumerable<ERetornoComunicacao> retornoComunicacoes = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (ConsultaHistoricoBalancaNegocio consultaHistoricoBalancaNegocio = new ConsultaHistoricoBalancaNegocio(loja))
				{
					retornoComunicacoes = consultaHistoricoBalancaNegocio.ObtemComunicacoes(new EstadoComunicacaoEnum[]
					{
						EstadoComunicacaoEnum.ENTRE_NA_FILA
					});
				}
			}, loja);
			comunicacoes = retornoComunicacoes;
			return eretornoExp;
		}

		/// <summary>
		/// Returns the store's communications in state PROCESSANDO.
		/// </summary>
		public ERetornoExp ExportaComunicacoesEmExecucao(string palavraChave, int loja, out IEnumerable<ERetornoComunicacao> comunicacoes)
		{
			IEnumerable<ERetornoComunicacao> retornoComunicacoes = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (ConsultaHistoricoBalancaNegocio consultaHistoricoBalancaNegocio = new ConsultaHistoricoBalancaNegocio(loja))
				{
					retornoComunicacoes = consultaHistoricoBalancaNegocio.ObtemComunicacoes(new EstadoComunicacaoEnum[]
					{
						EstadoComunicacaoEnum.PROCESSANDO
					});
				}
			}, loja);
			comunicacoes = retornoComunicacoes;
			return eretornoExp;
		}

		/// <summary>
		/// Returns every monitored service of the store as reported by MonitorServicoNegocio.
		/// </summary>
		public ERetornoExp ExportaStatusServicos(string palavraChave, int loja, out IEnumerable<ERetornoServico> servicos)
		{
			IEnumerable<ERetornoServico> retornoServicos = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (MonitorServicoNegocio monitorServicoNegocio = new MonitorServicoNegocio(loja))
				{
					retornoServicos = monitorServicoNegocio.ObtemTodosServicos();
				}
			}, loja);
			servicos = retornoServicos;
			return eretornoExp;
		}

		/// <summary>
		/// Returns the details of the store's scales from BalancaNegocio.
		/// </summary>
		public ERetornoExp ExportaDetalhesBalancas(string palavraChave, int loja, out IEnumerable<ERetornoDadosBalanca> detalhesDaBalanca)
		{
			IEnumerable<ERetornoDadosBalanca> retornoDetalheBalanca = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (BalancaNegocio balancaNegocio = new BalancaNegocio(loja))
				{
					retornoDetalheBalanca = balancaNegocio.ObtemDetalheDasBalancas();
				}
			}, loja);
			detalhesDaBalanca = retornoDetalheBalanca;
			return eretornoExp;
		}

		/// <summary>
		/// Exports the store's configuration as a DataSet; the local named retornoBase64String
		/// holds that DataSet, not a string.
		/// </summary>
		public ERetornoExp ExportaConfiguracaoMGV(string palavraChave, int loja, out DataSet ds)
		{
			DataSet retornoBase64String = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(Convert.ToInt32(loja)))
				{
					retornoBase64String = configuracaoAplicacaoNegocio.ObtemDadosExportacao();
				}
			}, loja);
			ds = retornoBase64String;
			return eretornoExp;
		}

		/// <summary>
		/// Exports the store's configuration as the integration TO used by
		/// ImportaConfiguracaoMGVJSON.
		/// </summary>
		public ERetornoExp ExportaConfiguracaoMGVJson(string palavraChave, int loja, out ConfiguracaoAplicacaoIntegracaoTO configuracao)
		{
			ConfiguracaoAplicacaoIntegracaoTO resultadoDaExportacao = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(Convert.ToInt32(loja)))
				{
					resultadoDaExportacao = configuracaoAplicacaoNegocio.ObtemTODeIntegracao();
				}
			}, loja);
			configuracao = resultadoDaExportacao;
			return eretornoExp;
		}

		/// <summary>
		/// Exports operators; a null or empty selection leaves the out value null rather than an
		/// empty sequence.
		/// </summary>
		public ERetornoExp ExportaOperadores(string palavraChave, int loja, out IEnumerable<OperadorTO> Operadores)
		{
			IEnumerable<OperadorTO> retornoOperadores = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (OperadorNegocio operadorNegocio = new OperadorNegocio(loja))
				{
					List<AbstractTO> list = operadorNegocio.SelecionaTOs();
					// Cast is deferred, so elements are converted when enumerated, after
					// operadorNegocio has been disposed.
					if (list != null && list.Any<AbstractTO>())
					{
						retornoOperadores = list.Cast<OperadorTO>();
					}
				}
			}, loja);
			Operadores = retornoOperadores;
			return eretornoExp;
		}

		/// <summary>
		/// Exports the store's pending transactions as ExportaTransacoesPendentesTO, the type
		/// ImportaTransacoesComercializadas accepts back.
		/// </summary>
		public ERetornoExp ExportaGestaoValidade(string palavraChave, int loja, out IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes)
		{
			IEnumerable<ExportaTransacoesPendentesTO> retornoTransacoesPendentes = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(loja))
				{
					transacaoBalancaNegocio.ObtemTransacoesPendentes(out retornoTransacoesPendentes);
				}
			}, loja);
			transacoesPendentes = retornoTransacoesPendentes;
			return eretornoExp;
		}

		/// <summary>
		/// Exports the store's operator transactions through ObtemTransacoesOperador.
		/// </summary>
		public ERetornoExp ExportaTransacoesOperador(string palavraChave, int loja, out IEnumerable<TransacaoBalancaTO> transacoesOperador)
		{
			IEnumerable<TransacaoBalancaTO> retornoTransacoesOperador = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(loja))
				{
					transacaoBalancaNegocio.ObtemTransacoesOperador(out retornoTransacoesOperador);
				}
			}, loja);
			transacoesOperador = retornoTransacoesOperador;
			return eretornoExp;
		}

		public ERetornoExp ExportaTransacoesTotalizadas(string palavraChave, int loja, out IEnumerable<ExportaTransacoesTotaisTO> transacoesTotalizadas)
		{
			IEnumerable<ExportaTransacoesTotaisTO> retornoTransacoesTotais = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(loja))
				{
					transacaoBalancaNegocio.ObtemTransacoesTotais(out retornoTransacoesTotais);
				}
			}, loja);
			transacoesTotalizadas = retornoTransacoesTotais;
			return eretornoExp;
		}

		/// <summary>
		/// Exports one store's transactions of the given type and lot.
		/// </summary>
		public ERetornoExp ExportaTransacoes(string palavraChave, int loja, int tipo, out IEnumerable<TransacaoBalancaTO> transacoes, string lote)
		{
			IEnumerable<TransacaoBalancaTO> retornoTransacaoes = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(loja))
				{
					EnumTipoDadoTransacao tipoTransacao = (EnumTipoDadoTransacao)tipo;
					DateTime? dtInicial = null;
					DateTime? dtFinal = null;
					// The limit -1 and null dates are passed, so only type and lot restrict the
					// query.
					transacaoBalancaNegocio.ObtemTransacoes(tipoTransacao, out retornoTransacaoes, lote, -1, dtInicial, dtFinal);
				}
			}, loja);
			transacoes = retornoTransacaoes;
			return eretornoExp;
		}

		/// <summary>
		/// Exports transactions of one type and lot from every store, at most
		/// limiteRegistrosPorLoja per store, gathered into one list.
		/// </summary>
		public ERetornoExp ExportaTransacoesTodasAsLojas(string palavraChave, int tipo, out IEnumerable<TransacaoBalancaTO> transacoes, string lote, int limiteRegistrosPorLoja)
		{
			// The INI settings are reloaded if needed first, so the limit is compared with the
			// current maximum.
			MgvIni.VerificaSePrecisaRecarregar();
			// A limit above CR_Max_Transacoes_Exportar returns -6 with a fixed Portuguese message
			// and an empty list, before the keyword is checked.
			if (limiteRegistrosPorLoja > MgvIni.CR_Max_Transacoes_Exportar)
			{
				transacoes = new List<TransacaoBalancaTO>();
				return new ERetornoExp
				{
					Codigo = "-6",
					Msg = string.Format("Valor do parâmetro [limiteRegistrosPorLoja] superior ao permitido: [{0}]", MgvIni.CR_Max_Transacoes_Exportar)
				};
			}
			// -1 means "use the maximum": with a maximum of 5000, three stores return up to 15000
			// transactions. Other values at or below the maximum, including 0, are passed through
			// unchanged.
			if (limiteRegistrosPorLoja == -1)
			{
				limiteRegistrosPorLoja = MgvIni.CR_Max_Transacoes_Exportar;
			}
			List<TransacaoBalancaTO> todasTransacoes = new List<TransacaoBalancaTO>();
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				foreach (LojaTO lojaTO in LojaNegocio.RetornaListaSomenteLojas(true))
				{
					using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(lojaTO.CodigoInt))
					{
						EnumTipoDadoTransacao tipoTransacao = (EnumTipoDadoTransacao)tipo;
						IEnumerable<TransacaoBalancaTO> transacoesDaLoja = null;
						DateTime? dtInicial = null;
						DateTime? dtFinal = null;
						// Dates are null, so no date range applies in this variant.
						transacaoBalancaNegocio.ObtemTransacoes(tipoTransacao, out transacoesDaLoja, lote, limiteRegistrosPorLoja, dtInicial, dtFinal);
						todasTransacoes.AddRange(transacoesDaLoja);
					}
				}
			}, -1);
			transacoes = todasTransacoes;
			return eretornoExp;
		}

		/// <summary>
		/// Extended form of ExportaTransacoesTodasAsLojas that can restrict the export to one store
		/// and to a date range; the limit rules are the same.
		/// </summary>
		public ERetornoExp ExportaTransacoesTodasAsLojasEx(string palavraChave, int tipo, string lote, int limiteRegistrosPorLoja, int loja, DateTime dataInicial, DateTime dataFinal, out IEnumerable<TransacaoBalancaTO> transacoes)
		{
			MgvIni.VerificaSePrecisaRecarregar();
			if (limiteRegistrosPorLoja > MgvIni.CR_Max_Transacoes_Exportar)
			{
				transacoes = new List<TransacaoBalancaTO>();
				return new ERetornoExp
				{
					Codigo = "-6",
					Msg = string.Format("Valor do parâmetro [limiteRegistrosPorLoja] superior ao permitido: [{0}]", MgvIni.CR_Max_Transacoes_Exportar)
				};
			}
			if (limiteRegistrosPorLoja == -1)
			{
				limiteRegistrosPorLoja = MgvIni.CR_Max_Transacoes_Exportar;
			}
			// Store 0 is turned into -1, which both selects all stores below and is what
			// ValidaExportacao receives.
			if (loja == 0)
			{
				loja = -1;
			}
			List<TransacaoBalancaTO> todasTransacoes = new List<TransacaoBalancaTO>();
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				List<LojaTO> list = LojaNegocio.RetornaListaSomenteLojas(true);
				// A positive store code removes every other store from the list; an unknown code
				// leaves it empty and the result is empty.
				if (loja > 0)
				{
					list.RemoveAll((LojaTO l) => l.CodigoInt != loja);
				}
				DateTime? dtInicial = default(DateTime?);
				// DateTime.MinValue, the value of an unset DateTime, means no bound; any other
				// value becomes that bound.
				if (dataInicial != DateTime.MinValue)
				{
					dtInicial = new DateTime?(dataInicial);
				}
				DateTime? dtFinal = default(DateTime?);
				if (dataFinal != DateTime.MinValue)
				{
					dtFinal = new DateTime?(dataFinal);
				}
				foreach (LojaTO lojaTO in list)
				{
					using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(lojaTO.CodigoInt))
					{
						EnumTipoDadoTransacao tipoTransacao = (EnumTipoDadoTransacao)tipo;
						IEnumerable<TransacaoBalancaTO> transacoesDaLoja = null;
						transacaoBalancaNegocio.ObtemTransacoes(tipoTransacao, out transacoesDaLoja, lote, limiteRegistrosPorLoja, dtInicial, dtFinal);
						todasTransacoes.AddRange(transacoesDaLoja);
					}
				}
			}, loja);
			transacoes = todasTransacoes;
			return eretornoExp;
		}

		/// <summary>
		/// Exports transactions grouped by comanda. For a specific comanda (comanda &gt; 0) the
		/// ERetornoExp reports its status: code 4 when none is found, otherwise the status number,
		/// and the list is returned only when that comanda is open.
		/// </summary>
		public ERetornoExp ExportaComandasPorLoja(string palavraChave, int loja, int comanda, out IEnumerable<ComandaTO> listaComandas)
		{
			listaComandas = null;
			ERetornoExp result;
			try
			{
				IEnumerable<ComandaTO> lista = null;
				ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
				{
					using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(loja))
					{
						transacaoBalancaNegocio.ObtemTransacoesPorComanda(comanda, false, out lista);
					}
				}, loja);
				// A null ERetornoExp is treated here as a successful validation; any other value
				// is returned as it is, with listaComandas left null.
				if (eretornoExp == null)
				{
					// With comanda 0 or below, no status result is built and the whole list is
					// returned with a null ERetornoExp.
					if (comanda > 0 && lista.Count<ComandaTO>() == 0)
					{
						eretornoExp = new ERetornoExp
						{
							Codigo = 4.ToString(),
							CodigoDaLoja = loja,
							Msg = TraducaoAlnolor.TraduzTagCache(110232, "")
						};
					}
					// With exactly one match, Codigo is the numeric status and the message comes
					// from the translation tag attribute on that status value.
					if (comanda > 0 && lista.Count<ComandaTO>() == 1)
					{
						eretornoExp = new ERetornoExp
						{
							Codigo = ((int)lista.FirstOrDefault<ComandaTO>().Status).ToString(),
							CodigoDaLoja = loja,
							Msg = TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute(lista.FirstOrDefault<ComandaTO>().Status).ToString())
						};
						// A comanda that is not ABERTA is reported by status only; its
						// transactions are replaced with an empty list.
						if (lista.FirstOrDefault<ComandaTO>().Status != EnumStatusComanda.ABERTA)
						{
							lista = new List<ComandaTO>();
						}
					}
					listaComandas = lista;
				}
				result = eretornoExp;
			}
			catch (Exception ex)
			{
				// Any exception becomes -3 carrying the raw exception message and the store.
				result = new ERetornoExp
				{
					Codigo = "-3",
					CodigoDaLoja = loja,
					Msg = ex.Message
				};
			}
			return result;
		}

		/// <summary>
		/// Confirms the export of the given comandas after a keyword check; a wrong keyword gives
		/// -4 and an exception gives -3, both with the store code.
		/// </summary>
		public IEnumerable<ERetornoImp> ConfirmaExportacaoComandas(string palavraChave, int loja, IEnumerable<int> comandas)
		{
			List<ERetornoImp> list = new List<ERetornoImp>();
			try
			{
				if (ServiceHelper.VerificaPalavraChave(palavraChave))
				{
					using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(loja))
					{
						list = transacaoBalancaNegocio.ConfirmaExportacaoComandas(comandas.ToList<int>());
					}
				}
				else
				{
					ERetornoImp item = new ERetornoImp();
					string msg = TraducaoAlnolor.TraduzTagCache(116736, "");
					item.Msg = msg;
					item.Codigo = "-4";
					item.CodigoDaLoja = loja;
					list.Add(item);
				}
			}
			catch (Exception ex)
			{
				list.Add(new ERetornoImp
				{
					Msg = ex.Message,
					Codigo = "-3",
					CodigoDaLoja = loja
				});
			}
			return list.Cast<ERetornoImp>();
		}

		/// <summary>
		/// Exports the store's accumulated transactions.
		/// </summary>
		public ERetornoExp ExportaTransacoesAcumuladas(string palavraChave, int loja, out IEnumerable<AcumuladoTO> transacoesAcumuladas)
		{
			IEnumerable<AcumuladoTO> retornoTransacoesAcumulados = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(loja))
				{
					transacaoBalancaNegocio.ObtemTransacoesAcumuladas(out retornoTransacoesAcumulados);
				}
			}, loja);
			transacoesAcumuladas = retornoTransacoesAcumulados;
			return eretornoExp;
		}

		/// <summary>
		/// Exports the store's first extra-field table; a null selection leaves the out value null.
		/// The same pattern, with a different business object and TO type, is used by the next
		/// exporters up to ExportaParametrosBalanca.
		/// </summary>
		public ERetornoExp ExportaCampoExtra1(string palavraChave, int loja, out IEnumerable<CampoExtra1TO> campoExtras1)
		{
			IEnumerable<CampoExtra1TO> listaCampoExtra = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (CampoExtra1Negocio campoExtra1Negocio = new CampoExtra1Negocio(loja))
				{
					List<AbstractTO> list = campoExtra1Negocio.SelecionaTOs();
					if (list != null)
					{
						// Cast is deferred, so the elements are converted only when the caller or
						// serializer enumerates them, after campoExtra1Negocio has been disposed.
						listaCampoExtra = list.Cast<CampoExtra1TO>();
					}
				}
			}, loja);
			campoExtras1 = listaCampoExtra;
			return eretornoExp;
		}

		public ERetornoExp ExportaCampoExtra2(string palavraChave, int loja, out IEnumerable<CampoExtra2TO> campoExtras2)
		{
			IEnumerable<CampoExtra2TO> listaCampoExtra = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (CampoExtra2Negocio campoExtra2Negocio = new CampoExtra2Negocio(loja))
				{
					List<AbstractTO> list = campoExtra2Negocio.SelecionaTOs();
					if (list != null)
					{
						listaCampoExtra = list.Cast<CampoExtra2TO>();
					}
				}
			}, loja);
			campoExtras2 = listaCampoExtra;
			return eretornoExp;
		}

		public ERetornoExp ExportaCampoExtra3(string palavraChave, int loja, out IEnumerable<CampoExtra3TO> campoExtras3)
		{
			IEnumerable<CampoExtra3TO> listaCampoExtra = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (CampoExtra3Negocio campoExtra3Negocio = new CampoExtra3Negocio(loja))
				{
					List<AbstractTO> list = campoExtra3Negocio.SelecionaTOs();
					if (list != null)
					{
						listaCampoExtra = list.Cast<CampoExtra3TO>();
					}
				}
			}, loja);
			campoExtras3 = listaCampoExtra;
			return eretornoExp;
		}

		public ERetornoExp ExportaCampoExtra4(string palavraChave, int loja, out IEnumerable<CampoExtra4TO> campoExtras4)
		{
			IEnumerable<CampoExtra4TO> listaCampoExtra = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (CampoExtra4Negocio campoExtra4Negocio = new CampoExtra4Negocio(loja))
				{
					List<AbstractTO> list = campoExtra4Negocio.SelecionaTOs();
					if (list != null)
					{
						listaCampoExtra = list.Cast<CampoExtra4TO>();
					}
				}
			}, loja);
			campoExtras4 = listaCampoExtra;
			return eretornoExp;
		}

		/// <summary>
		/// Exports extra information records; unlike import, the TOs are sent as selected and not
		/// split back into lines here.
		/// </summary>
		public ERetornoExp ExportaInformacaoExtra(string palavraChave, int loja, out IEnumerable<InformacaoExtraTO> informacoesExtras)
		{
			IEnumerable<InformacaoExtraTO> listaInformacaoExtra = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (InformacaoExtraNegocio informacaoExtraNegocio = new InformacaoExtraNegocio(loja))
				{
					List<AbstractTO> list = informacaoExtraNegocio.SelecionaTOs();
					if (list != null)
					{
						listaInformacaoExtra = list.Cast<InformacaoExtraTO>();
					}
				}
			}, loja);
			informacoesExtras = listaInformacaoExtra;
			return eretornoExp;
		}

		/// <summary>
		/// Exports images through SelecionaTOsExportacao rather than SelecionaTOs.
		/// </summary>
		public ERetornoExp ExportaImagem(string palavraChave, int loja, out IEnumerable<ImagemTO> imagens)
		{
			IEnumerable<ImagemTO> listaRetorno = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (ImagemNegocio imagemNegocio = new ImagemNegocio(loja))
				{
					// A null selection leaves the out value null.
					List<AbstractTO> list = imagemNegocio.SelecionaTOsExportacao();
					if (list != null)
					{
						listaRetorno = list.Cast<ImagemTO>();
					}
				}
			}, loja);
			imagens = listaRetorno;
			return eretornoExp;
		}

		public ERetornoExp ExportaInformacaoNutricional(string palavraChave, int loja, out IEnumerable<InformacaoNutricionalTO> informacoesNutricionais)
		{
			IEnumerable<InformacaoNutricionalTO> listaInformacaoNutricional = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (InformacaoNutricionalNegocio informacaoNutricionalNegocio = new InformacaoNutricionalNegocio(loja))
				{
					List<AbstractTO> list = informacaoNutricionalNegocio.SelecionaTOs();
					if (list != null)
					{
						listaInformacaoNutricional = list.Cast<InformacaoNutricionalTO>();
					}
				}
			}, loja);
			informacoesNutricionais = listaInformacaoNutricional;
			return eretornoExp;
		}

		public ERetornoExp ExportaDepartamento(string palavraChave, int loja, out IEnumerable<DepartamentoTO> departamentos)
		{
			IEnumerable<DepartamentoTO> listaDepartamento = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(loja))
				{
					List<AbstractTO> list = departamentoNegocio.SelecionaTOs();
					if (list != null)
					{
						listaDepartamento = list.Cast<DepartamentoTO>();
					}
				}
			}, loja);
			departamentos = listaDepartamento;
			return eretornoExp;
		}

		/// <summary>
		/// Exports promotional messages through SelecionaComMensagensTOs rather than SelecionaTOs.
		/// </summary>
		public ERetornoExp ExportaMensagensPromocionais(string palavraChave, int loja, out IEnumerable<MensagemPublicitariaTO> mensagensPromocionais)
		{
			IEnumerable<MensagemPublicitariaTO> listaMensagens = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (MensagemPublicitariaNegocio mensagemPublicitariaNegocio = new MensagemPublicitariaNegocio(loja))
				{
					List<AbstractTO> list = mensagemPublicitariaNegocio.SelecionaComMensagensTOs();
					if (list != null)
					{
						listaMensagens = list.Cast<MensagemPublicitariaTO>();
					}
				}
			}, loja);
			mensagensPromocionais = listaMensagens;
			return eretornoExp;
		}

		public ERetornoExp ExportaFornecedor(string palavraChave, int loja, out IEnumerable<FornecedorTO> fornecedores)
		{
			IEnumerable<FornecedorTO> listaFornecedores = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(loja))
				{
					List<AbstractTO> list = fornecedorNegocio.SelecionaTOs();
					if (list != null)
					{
						listaFornecedores = list.Cast<FornecedorTO>();
					}
				}
			}, loja);
			fornecedores = listaFornecedores;
			return eretornoExp;
		}

		/// <summary>
		/// Exports items; unlike most exporters, the out value starts as an empty list, so it is
		/// never null even when the selection is null or the delegate does not run.
		/// </summary>
		public ERetornoExp ExportaItem(string palavraChave, int loja, out IEnumerable<ItemTO> itens)
		{
			// The initial empty list is what the caller receives whenever the delegate does not
			// replace it.
			IEnumerable<ItemTO> listaItens = new List<ItemTO>();
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (ItemNegocio itemNegocio = new ItemNegocio(loja))
				{
					List<AbstractTO> list = itemNegocio.SelecionaTOs();
					if (list != null)
					{
						listaItens = list.Cast<ItemTO>();
					}
				}
			}, loja);
			itens = listaItens;
			return eretornoExp;
		}

		public ERetornoExp ExportaConservacao(string palavraChave, int loja, out IEnumerable<ConservacaoTO> conservacoes)
		{
			IEnumerable<ConservacaoTO> listaConservacoes = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (ConservacaoNegocio conservacaoNegocio = new ConservacaoNegocio(loja))
				{
					List<AbstractTO> list = conservacaoNegocio.SelecionaTOs();
					if (list != null)
					{
						listaConservacoes = list.Cast<ConservacaoTO>();
					}
				}
			}, loja);
			conservacoes = listaConservacoes;
			return eretornoExp;
		}

		public ERetornoExp ExportaFracionador(string palavraChave, int loja, out IEnumerable<FracionadorTO> fracionadores)
		{
			IEnumerable<FracionadorTO> listaFracionadores = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (FracionadorNegocio fracionadorNegocio = new FracionadorNegocio(loja))
				{
					List<AbstractTO> list = fracionadorNegocio.SelecionaTOs();
					if (list != null)
					{
						listaFracionadores = list.Cast<FracionadorTO>();
					}
				}
			}, loja);
			fracionadores = listaFracionadores;
			return eretornoExp;
		}

		public ERetornoExp ExportaTaraPre(string palavraChave, int loja, out IEnumerable<TaraTO> tarasPre)
		{
			IEnumerable<TaraTO> listaTaras = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (TaraNegocio taraNegocio = new TaraNegocio(loja))
				{
					List<AbstractTO> list = taraNegocio.SelecionaTOs();
					if (list != null)
					{
						listaTaras = list.Cast<TaraTO>();
					}
				}
			}, loja);
			tarasPre = listaTaras;
			return eretornoExp;
		}

		public ERetornoExp ExportaTextoGenerico(string palavraChave, int loja, out IEnumerable<TextoGenericoTO> textos)
		{
			IEnumerable<TextoGenericoTO> listaRetorno = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (TextoGenericoNegocio textoGenericoNegocio = new TextoGenericoNegocio(loja))
				{
					List<AbstractTO> list = textoGenericoNegocio.SelecionaTOs();
					if (list != null)
					{
						listaRetorno = list.Cast<TextoGenericoTO>();
					}
				}
			}, loja);
			textos = listaRetorno;
			return eretornoExp;
		}

		public ERetornoExp ExportaPercentualGlaciamento(string palavraChave, int loja, out IEnumerable<PercentualGlaciamentoTO> percentuaisDeGlaciamento)
		{
			IEnumerable<PercentualGlaciamentoTO> listaPercentuais = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (PercentualGlaciamentoNegocio percentualGlaciamentoNegocio = new PercentualGlaciamentoNegocio(loja))
				{
					List<AbstractTO> list = percentualGlaciamentoNegocio.SelecionaTOs();
					if (list != null)
					{
						listaPercentuais = list.Cast<PercentualGlaciamentoTO>();
					}
				}
			}, loja);
			percentuaisDeGlaciamento = listaPercentuais;
			return eretornoExp;
		}

		/// <summary>
		/// Exports promotional prices, leaving out items whose promotional price is zero.
		/// </summary>
		public ERetornoExp ExportaPrecoPromocional(string palavraChave, int loja, out IEnumerable<EDadosPrecoPromocional> precosPromocionais)
		{
			IEnumerable<EDadosPrecoPromocional> listaPercentuais = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (PrecoPromocionalNegocio precoPromocionalNegocio = new PrecoPromocionalNegocio(loja))
				{
					List<AbstractTO> list = precoPromocionalNegocio.SelecionaTOs();
					if (list != null)
					{
						listaPercentuais = list.Cast<EDadosPrecoPromocional>();
						// The filter is deferred with the cast: an item with PrecoPromocional 0 is
						// skipped and one with 3.99 is kept when the result is enumerated.
						listaPercentuais = listaPercentuais.Where((EDadosPrecoPromocional p) => p.PrecoPromocional != decimal.Zero);
					}
				}
			}, loja);
			precosPromocionais = listaPercentuais;
			return eretornoExp;
		}

		public ERetornoExp ExportaParametrosBalanca(string palavraChave, int loja, out IEnumerable<ParametroBalancaTO> parametrosBalanca)
		{
			IEnumerable<ParametroBalancaTO> listaParametros = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (ParametroBalancaNegocio parametroBalancaNegocio = new ParametroBalancaNegocio(loja))
				{
					List<AbstractTO> list = parametroBalancaNegocio.SelecionaTOs();
					if (list != null)
					{
						listaParametros = list.Cast<ParametroBalancaTO>();
					}
				}
			}, loja);
			parametrosBalanca = listaParametros;
			return eretornoExp;
		}

		/// <summary>
		/// Exports scales with their label codes translated back into label numbers, the reverse of
		/// ImportaBalanca, and with missing header and footer images reported as -1.
		/// </summary>
		public ERetornoExp ExportaBalanca(string palavraChave, int loja, out IEnumerable<BalancaTO> balancas)
		{
			IEnumerable<BalancaTO> listaBalancas = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (BalancaNegocio balancaNegocio = new BalancaNegocio(loja))
				{
					List<AbstractTO> list = balancaNegocio.SelecionaTOs(true);
					if (list != null)
					{
						listaBalancas = list.Cast<BalancaTO>();
						using (EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(loja))
						{
							using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(loja))
							{
								// The loop changes the objects behind the deferred Cast, and the
								// returned sequence yields those same objects when enumerated
								// again, so the changes are kept.
								foreach (BalancaTO balancaTO in listaBalancas)
								{
									// Only codes above 0 are translated; a null or 0 code leaves
									// NumeroEtiqueta as selected. Each code goes store label, then
									// label, then its Numero.
									if (balancaTO.CodEtiquetLoja != null && balancaTO.CodEtiquetLoja > 0)
									{
										int codigoEtiqueta = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorCodigo(balancaTO.CodEtiquetLoja.Value).CodigoEtiqueta;
										EtiquetaTO etiquetaTO = etiquetaNegocio.SelecionaPorCodigo(codigoEtiqueta, true);
										balancaTO.NumeroEtiqueta = etiquetaTO.Numero;
									}
									if (balancaTO.CodEtiqueta2 != null)
									{
										if (balancaTO.CodEtiqueta2 != null && balancaTO.CodEtiqueta2 > 0)
										{
											int codigoEtiqueta2 = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorCodigo(balancaTO.CodEtiqueta2.Value).CodigoEtiqueta;
											EtiquetaTO etiquetaTO2 = etiquetaNegocio.SelecionaPorCodigo(codigoEtiqueta2, true);
											balancaTO.NumeroEtiqueta2 = etiquetaTO2.Numero;
										}
									}
									if (balancaTO.CodEtiqueta3 != null)
									{
										if (balancaTO.CodEtiqueta3 != null && balancaTO.CodEtiqueta3 > 0)
										{
											int codigoEtiqueta3 = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorCodigo(balancaTO.CodEtiqueta3.Value).CodigoEtiqueta;
											EtiquetaTO etiquetaTO3 = etiquetaNegocio.SelecionaPorCodigo(codigoEtiqueta3, true);
											balancaTO.NumeroEtiqueta3 = etiquetaTO3.Numero;
										}
									}
									// A null header or footer image code is reported as -1.
									balancaTO.CodImagemCabecalho = ((balancaTO.CodImagemCabecalho != null) ? balancaTO.CodImagemCabecalho : new int?(-1));
									balancaTO.CodImagemRodape = ((balancaTO.CodImagemRodape != null) ? balancaTO.CodImagemRodape : new int?(-1));
								}
							}
						}
					}
				}
			}, loja);
			balancas = listaBalancas;
			return eretornoExp;
		}

		/// <summary>
		/// Exports only the codes of the store's media; the list starts empty, so the out value is
		/// never null.
		/// </summary>
		public ERetornoExp ExportaMidias(string palavraChave, int loja, out IEnumerable<int> codigosDasMidias)
		{
			IEnumerable<int> listaCodigoMidias = new List<int>();
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (MidiaNegocio midiaNegocio = new MidiaNegocio(loja))
				{
					List<AbstractTO> list = midiaNegocio.SelecionaTOs();
					if (list != null)
					{
						// The projection is deferred, so each Codigo is converted with
						// Convert.ToInt32 when the caller enumerates the result.
						listaCodigoMidias = from p in list
						select Convert.ToInt32(p.Codigo);
					}
				}
			}, loja);
			codigosDasMidias = listaCodigoMidias;
			return eretornoExp;
		}

		/// <summary>
		/// Exports one media item with its file content in base64. An unknown code returns -6 and a
		/// null MidiaTO; if the delegate does not run, an empty MidiaTO is returned.
		/// </summary>
		public ERetornoExp ExportaMidia(string palavraChave, int loja, int codigo, out MidiaTO midia)
		{
			MidiaTO midiaResultado = new MidiaTO();
			ERetornoExp retornoAction = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (MidiaNegocio midiaNegocio = new MidiaNegocio(loja))
				{
					if (midiaNegocio.Localiza(codigo, null))
					{
						midiaResultado = midiaNegocio.Entidade;
						string midiaArquivo = midiaResultado.MidiaArquivo;
						// The default location is the MIDIAS folder under the common data area,
						// followed by the stored file name.
						string diretorioMidias = string.Format("{0}\\{1}", InfoProduto.AreaSalvacaoDadosComumInterop(), "MIDIAS\\");
						string caminhoMidia = string.Format("{0}{1}", diretorioMidias, midiaArquivo);
						if (!string.IsNullOrEmpty(midiaResultado.MidiaDiretorio))
						{
							// A stored directory overrides the default: directory "D:\m" with file
							// "a.png" gives "D:\m\a.png".
							caminhoMidia = string.Format("{0}\\{1}", midiaResultado.MidiaDiretorio, midiaResultado.MidiaArquivo);
						}
						// A missing file is not an error: the MidiaTO is returned without
						// FileBase64.
						if (File.Exists(caminhoMidia))
						{
							using (FileStream fileStream = new FileStream(caminhoMidia, FileMode.Open, FileAccess.Read))
							{
								using (MemoryStream memoryStream = new MemoryStream())
								{
									fileStream.CopyTo(memoryStream);
									byte[] inArray = memoryStream.ToArray();
									midiaResultado.FileBase64 = Convert.ToBase64String(inArray);
								}
							}
						}
					}
					else
					{
						// Not found: null media and a -6 result, which replaces ValidaExportacao's
						// result below.
						midiaResultado = null;
						retornoAction = new ERetornoExp
						{
							Codigo = "-6",
							Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(75001)
						};
					}
				}
			}, loja);
			// retornoAction is set only inside the delegate, so it overrides the validation result
			// only when the delegate ran and found nothing.
			if (retornoAction != null)
			{
				eretornoExp = retornoAction;
			}
			midia = midiaResultado;
			return eretornoExp;
		}

		/// <summary>
		/// Exports keyboards through SelecionaExportacaoTO; ToList fills the list before
		/// tecladoNegocio is disposed, and the out value starts as an empty list.
		/// </summary>
		public ERetornoExp ExportaTeclado(string palavraChave, int loja, out IEnumerable<TecladoTO> teclados)
		{
			IEnumerable<TecladoTO> listaTeclados = new List<TecladoTO>();
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (TecladoNegocio tecladoNegocio = new TecladoNegocio(loja))
				{
					List<AbstractTO> list = tecladoNegocio.SelecionaExportacaoTO();
					if (list != null)
					{
						listaTeclados = list.Cast<TecladoTO>().ToList<TecladoTO>();
					}
				}
			}, loja);
			teclados = listaTeclados;
			return eretornoExp;
		}

		/// <summary>
		/// Exports the store's wizard configuration for synchronisation and returns the string
		/// WizardController produces; if the delegate does not run, the out value is an empty
		/// string.
		/// </summary>
		public ERetornoExp ExportaConfiguracoesWizard(string palavraChave, int loja, out string stringBase64)
		{
			string retornoStr = string.Empty;
			stringBase64 = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				WizardController wizardController = new WizardController();
				wizardController.PastaTemp = Funcoes.GetPreConfigTempPath();
				wizardController.ExportaParaSincronizacao = true;
				wizardController.CodigoLoja = loja;
				// A GUID in the export name keeps concurrent exports apart in the shared temp
				// folder.
				wizardController.Exporta("Wizard_" + Guid.NewGuid().ToString(), string.Empty, out retornoStr);
			}, loja);
			stringBase64 = retornoStr;
			return eretornoExp;
		}

		/// <summary>
		/// Returns one item by code; an item that is null or has an empty Codigo gives -6 and a
		/// null item.
		/// </summary>
		public ERetornoExp ConsultaItem(string palavraChave, int loja, int codItem, out ItemTO item)
		{
			ItemTO objItem = null;
			ERetornoExp retornoAction = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				using (ItemNegocio itemNegocio = new ItemNegocio(loja))
				{
					ItemTO itemTO = itemNegocio.SelecionaPorCodigo(codItem, true, true);
					// An empty Codigo is treated like a missing item.
					if (itemTO != null && !string.IsNullOrEmpty(itemTO.Codigo))
					{
						objItem = new ItemTO();
						objItem = itemTO;
					}
					else
					{
						retornoAction = new ERetornoExp
						{
							Codigo = "-6",
							Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(75001)
						};
					}
				}
			}, loja);
			if (retornoAction != null)
			{
				eretornoExp = retornoAction;
			}
			item = objItem;
			return eretornoExp;
		}

		/// <summary>
		/// Finds a scale by its IP string, passes the caller's load number to the business layer,
		/// and returns the load number the program holds for that scale. An unknown IP gives -6 and
		/// 0.
		/// </summary>
		public ERetornoExp VerificaCargaAutomatica(int loja, string palavraChave, string balanca, int numeroDeCarga, out int numeroCargaMGV7)
		{
			int numCarga = 0;
			ERetornoExp retornoAction = null;
			DadosLojaEBalanca dados = null;
			ERetornoExp eretornoExp = ServiceHelper.ValidaExportacao(palavraChave, delegate()
			{
				// The scale lookup is by IP and is not limited to loja; 0 is passed to
				// ValidaExportacao as the store.
				dados = GerenciadorWebNegocio.EncontraBalancaPorIP(balanca, true);
				if (dados != null)
				{
					// The same numeroDeCarga is passed for both load-number arguments, and the
					// result is read back from dados.
					new GerenciadorWebNegocio(loja).Trata_NumeroDeCarga(dados, numeroDeCarga, numeroDeCarga);
					numCarga = dados.numeroCargaPrograma;
				}
				else
				{
					retornoAction = new ERetornoExp
					{
						Codigo = "-6",
						Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(75002)
					};
				}
			}, 0);
			if (retornoAction != null)
			{
				eretornoExp = retornoAction;
			}
			numeroCargaMGV7 = numCarga;
			return eretornoExp;
		}

		/// <summary>
		/// The class holds no fields or unmanaged resources, so Dispose only calls
		/// GC.SuppressFinalize.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Logs any error reaching the WCF error handler. Returning true tells WCF the error was
		/// handled, so the session and instance context are not aborted.
		/// </summary>
		public bool HandleError(Exception error)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.cat5, error, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, false, false);
			// The return value is the same for every error.
			return true;
		}

		/// <summary>
		/// Writes the error message to the text log and leaves fault as it was passed in, so WCF
		/// builds the reply fault as it normally would.
		/// </summary>
		public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
		{
			LoggerApp.GeraLogCRTXT(MethodInfo.GetCurrentMethod().Name, GetType().Name, error.Message, CategoriaLogAplicacao.cat2);
		}

		/// <summary>
		/// WCF creates service instances through this public parameterless constructor; no state is
		/// set up.
		/// </summary>
		public MGVService()
		{
		}
	}
}
