/*
 * Implements a service contract whose operations load data into a store's scale-management
 * database and read it back out. Imports run as a session. IniciaImportacao checks the store and
 * keyword and creates an open import record, and the caller passes that record's code to each
 * Importa* call. Each Importa* call gives ServiceHelper.ValidaImportacao the number, its own
 * method name and a lambda that normalises the incoming transfer objects and feeds them to a
 * per-type business object through ServiceHelper.Importa. FinalizaImportacao or CancelaImportacao
 * then closes the record. Export and query operations check the keyword through
 * ServiceHelper.ValidaExportacao, run a lambda that fills a captured local, and copy that local to
 * an out parameter. Failures are mostly reported as result objects with a translated message and a
 * negative code string, and the class also acts as a WCF error handler that logs unhandled faults.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.GerenciadorWeb;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Linq;
using System.IO;
using System.Data;
using System.Text;
using Alnolor.MGV6.Negocio.Controller;

namespace Alnolor.MGV6.WCF
{
	/// <summary>
	/// The class declares no fields, and every operation creates and disposes its own business
	/// objects. Calls therefore share state only through the persisted import record and static
	/// helpers such as TraducaoAlnolor, InformacoesMGV and MgvIni.
	/// </summary>
	public class MGVService : IMGVService, IDisposable, IErrorHandler
	{
		public string ObtemVersao()
		{
			// A fixed literal; nothing is read from configuration or the database.
			return "1.6.222";
		}

		public String Help()
		{
			// Keys are the language values expected in TraducaoAlnolor's IdiomaPadrao. Key 1 is
			// the Portuguese page itself, and keys 2 and 3 wrap the same page in an online
			// translator set to Portuguese→English and Portuguese→Spanish.
			var help = new Dictionary<int, String>();
			help.Add(1, string.Format("http://www.help-mgv.example/help/mgv6/{0}", "Documentacao_WS_MGV6.htm"));
			help.Add(2, string.Format("http://translate.google.com/translate?sl=pt&tl=en&u=http://www.help-mgv.example/help/mgv6/{0}", "Documentacao_WS_MGV6.htm"));
			help.Add(3, string.Format("http://translate.google.com/translate?sl=pt&tl=es&u=http://www.help-mgv.example/help/mgv6/{0}", "Documentacao_WS_MGV6.htm"));

			// Any IdiomaPadrao other than 1, 2 or 3 is not in the dictionary, so the indexer
			// throws KeyNotFoundException instead of falling back to a default page.
			return help[TraducaoAlnolor.ObtemInstancia().IdiomaPadrao];
		}

		#region Métodos de negócio genérico

		/// <summary>
		/// Builds a failed ImportacaoImp-style result: Importado false, the caller's code string,
		/// and the message translated from the given tag number. AssociaItemBalanca uses it for its
		/// -6 failures.
		/// </summary>
		public ERetornoImp MontaErro(string codigo, int tagError)
		{
			return new ERetornoImp
			{
				Importado = false,
				Codigo = codigo,
				Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(tagError),
			};
		}

		/// <summary>
		/// Opens an import session and returns its code in Codigo on success. Failures set
		/// Importado false (the default) with Codigo "-5" for an unknown store, "-4" for a rejected
		/// keyword, "-6" for an invalid import type and "-3" for any exception, which is also
		/// logged. The store check runs before the keyword check, so a bad store reports -5 even
		/// when the keyword is also wrong.
		/// </summary>
		public ERetornoImp IniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao = (int)TipoDeImportacaoEnum.DadosGerenciadorWeb)
		{
			var result = new ERetornoImp();

			try
			{
				if (ServiceHelper.VerificaSeLojaExiste(loja))
				{
					if (ServiceHelper.VerificaPalavraChave(palavraChave))
					{
						// The import record's business object is built for the store code from
						// ServiceHelper, while the state object below uses the loja argument. Both
						// must refer to the same store for the record and its state to match.
						var codigoLoja = ServiceHelper.ObtemCodigoDaLoja();
						using (ImportaWsNegocio imp = new ImportaWsNegocio(codigoLoja))
						{
							// Novo prepares a new record, and Entidade is replaced a few lines
							// below before anything is saved.
							imp.Novo();
							using (EstadoImportacaoNegocio eSta = new EstadoImportacaoNegocio(loja))
							{
								// The count handed to MarcaInicioImportacao is one more than the
								// caller sent. For example, SolicitaCargaNaBalancaEx passes 1 and
								// the state is started with 2.
								quantidadeDeArquivos++;
								// The state row is started before the import type is validated, so
								// it is created even when the request later fails with -6. Its
								// Codigo is linked into the record below.
								eSta.MarcaInicioImportacao(quantidadeDeArquivos);
								imp.Entidade = new ImportacaoWsTO()
								{
									DataInicial = DateTime.Now,
									StatusDaImportacao = EnumStatusImportacao.Aberta,
									LojaId = loja,
									CodigoDoEstadoDaImportacao = eSta.Codigo,
									Chamados = MethodBase.GetCurrentMethod().Name
								};
								// The type is checked against the business layer before the cast,
								// because an int outside the enum would otherwise be cast
								// silently.
								var tipoImportacaoValida = imp.ValidaTipoDeImportacao(tipoDeImportacao);
								if (tipoImportacaoValida)
								{
									imp.Entidade.TipoDeImportacao = (TipoDeImportacaoEnum)tipoDeImportacao;
									// The record is persisted only on this path. Its generated
									// Codigo becomes the number that every later Importa* and
									// Finaliza/Cancela call must send.
									imp.Salva();

									result.Importado = true;
									result.Codigo = imp.Codigo;
								}
								else
								{
									result.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(119151);
									result.Codigo = "-6";
								}
							}
						}
					}
					else
					{
						result.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116736);
						result.Codigo = "-4";
					}
				}
				else
				{
					result.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116741);
					result.Codigo = "-5";
				}
			}
			catch (Exception e)
			{
				// Tag 116739 is used as a format pattern whose placeholder receives the exception
				// message.
				var msgPatter = TraducaoAlnolor.ObtemInstancia().TraduzTag(116739);
				result.Msg = string.Format(msgPatter, e.Message);
				result.Codigo = "-3";
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, "Importação", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			}

			return result;
		}

		/// <summary>
		/// Closes an open import. Steps in order: look up the record, mark it Fechada with the
		/// current time, save, run data association, possibly trigger a load, then compress the
		/// import's files. Returns the record code with Importado true. An unknown number yields
		/// only a message, with Codigo left unset.
		/// </summary>
		public ERetornoImp FinalizaImportacao(int numeroDaImportacao)
		{
			var result = new ERetornoImp();
			try
			{
				// Passes this method's name and the import number to ServiceHelper before any
				// lookup, so this happens even when the number turns out not to exist.
				ServiceHelper.MetodosChamados(MethodBase.GetCurrentMethod().Name, numeroDaImportacao);

				var codigoLoja = ServiceHelper.ObtemCodigoDaLoja();
				using (var importacaoWs = new ImportaWsNegocio(codigoLoja))
				{
					// The record is looked up by the number's decimal text, e.g. 42 → "42".
					var impFinalizada = importacaoWs.SelecionaPorCodigo(numeroDaImportacao.ToString());
					if (impFinalizada != null)
					{
						impFinalizada.StatusDaImportacao = EnumStatusImportacao.Fechada;
						impFinalizada.DataFinal = DateTime.Now;
						importacaoWs.Entidade = impFinalizada;
						// The closed status is saved before association and loading, so the record
						// is already Fechada even if the later steps throw into the catch below.
						importacaoWs.Salva();

						var associacao = ServiceHelper.AssociaDadosImportados(impFinalizada);
						// A load is triggered only when association succeeded and the import
						// carried DadosGerenciadorWeb data. It is skipped when Chamados contains
						// "SolicitaCargaNaBalanca", a substring that also matches
						// "SolicitaCargaNaBalancaEx", so sessions that already requested a load
						// explicitly do not load twice.
						if (associacao && impFinalizada.TipoDeImportacao == TipoDeImportacaoEnum.DadosGerenciadorWeb)
						{
							if (!impFinalizada.Chamados.Contains("SolicitaCargaNaBalanca"))
							{
								ServiceHelper.EfetuaCarga(impFinalizada.LojaId);
							}
						}

						result.Codigo = impFinalizada.Codigo;
						result.Importado = true;

						// Compression runs after the result fields are set. An exception here
						// still reaches the catch, which overwrites Msg and sets Codigo to "-3"
						// while Importado stays true.
						ServiceHelper.CompactArquivosImportacao(impFinalizada.Diretorio);
					}
					else
					{
						result.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116739);
					}
				}
			}
			catch (Exception e)
			{
				var msgPatter = TraducaoAlnolor.ObtemInstancia().TraduzTag(116739);
				result.Msg = string.Format(msgPatter, e.Message);
				result.Codigo = "-3";
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, "Importação", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			}

			return result;
		}

		/// <summary>
		/// Marks the record Cancelada with the current time and saves it. Unlike
		/// FinalizaImportacao, it runs no association, load or file compression. Result and error
		/// codes follow the same pattern.
		/// </summary>
		public ERetornoImp CancelaImportacao(int numeroDaImportacao)
		{
			var result = new ERetornoImp();
			try
			{
				ServiceHelper.MetodosChamados(MethodBase.GetCurrentMethod().Name, numeroDaImportacao);
				var codigoLoja = ServiceHelper.ObtemCodigoDaLoja();
				using (var importacaoWs = new ImportaWsNegocio(codigoLoja))
				{
					var impCancelada = importacaoWs.SelecionaPorCodigo(numeroDaImportacao.ToString());
					if (impCancelada != null)
					{
						impCancelada.StatusDaImportacao = EnumStatusImportacao.Cancelada;
						impCancelada.DataFinal = DateTime.Now;
						importacaoWs.Entidade = impCancelada;
						importacaoWs.Salva();
						result.Codigo = impCancelada.Codigo;
						result.Importado = true;
					}
					else
					{
						result.Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116739);
					}
				}
			}
			catch (Exception e)
			{
				var msgPatter = TraducaoAlnolor.ObtemInstancia().TraduzTag(116739);
				result.Msg = string.Format(msgPatter, e.Message);
				result.Codigo = "-3";
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, "Importação", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			}

			return result;
		}
		#endregion

		#region Métodos de importação de documentos

		/// <summary>
		/// Every Importa* method follows the same shape. ValidaImportacao receives the import
		/// number, the method name and a lambda, and the lambda uses the importacao that
		/// ValidaImportacao assigns through the out parameter. That value must therefore be set
		/// before the lambda runs. The lambda's list of results is returned as is.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaCampoExtra1(int numeroDaImportacao, IEnumerable<CampoExtra1TO> campoExtra1)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					// The business object is scoped to the import's store (LojaId), not to a store
					// sent by the caller.
					using (var tra = new CampoExtra1Negocio(importacao.LojaId))
					{
						var listaTO = new List<AbstractTO>();
						foreach (var campo in campoExtra1)
						{
							// The five text lines are stored as one fixed-width field: each line
							// goes through NullAsString and is padded on the right to at least 56
							// characters. For example, "SEM GLUTEN" becomes 10 characters plus 46
							// spaces, and five short lines give 280 characters. PadRight never
							// truncates, so a line longer than 56 characters shifts every
							// following line.
							campo.Dados = string.Concat(
								campo.Linha1.NullAsString().PadRight(56),
								campo.Linha2.NullAsString().PadRight(56),
								campo.Linha3.NullAsString().PadRight(56),
								campo.Linha4.NullAsString().PadRight(56),
								campo.Linha5.NullAsString().PadRight(56));

							listaTO.Add(campo);
						}
						// The transfer objects are passed as AbstractTO so that a single
						// ServiceHelper.Importa overload serves all record types.
						return ServiceHelper.Importa(importacao, tra, listaTO);
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaCampoExtra2(int numeroDaImportacao, IEnumerable<CampoExtra2TO> campoExtra2)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new CampoExtra2Negocio(importacao.LojaId))
					{
						var listaTO = new List<AbstractTO>();
						foreach (var campo in campoExtra2)
						{
							// Same 5×56 layout as ImportaCampoExtra1.
							campo.Dados = string.Concat(
								campo.Linha1.NullAsString().PadRight(56),
								campo.Linha2.NullAsString().PadRight(56),
								campo.Linha3.NullAsString().PadRight(56),
								campo.Linha4.NullAsString().PadRight(56),
								campo.Linha5.NullAsString().PadRight(56));

							listaTO.Add(campo);
						}
						return ServiceHelper.Importa(importacao, tra, listaTO);
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaCampoExtra3(int numeroDaImportacao, IEnumerable<CampoExtra3TO> campoExtra3)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new CampoExtra3Negocio(importacao.LojaId))
					{
						var listaTO = new List<AbstractTO>();
						foreach (var campo in campoExtra3)
						{
							// Same 5×56 layout as ImportaCampoExtra1.
							campo.Dados = string.Concat(
								campo.Linha1.NullAsString().PadRight(56),
								campo.Linha2.NullAsString().PadRight(56),
								campo.Linha3.NullAsString().PadRight(56),
								campo.Linha4.NullAsString().PadRight(56),
								campo.Linha5.NullAsString().PadRight(56));

							listaTO.Add(campo);
						}
						return ServiceHelper.Importa(importacao, tra, listaTO);
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaCampoExtra4(int numeroDaImportacao, IEnumerable<CampoExtra4TO> campoExtra4)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new CampoExtra4Negocio(importacao.LojaId))
					{
						var listaTO = new List<AbstractTO>();
						foreach (var campo in campoExtra4)
						{
							// Same 5×56 layout as ImportaCampoExtra1.
							campo.Dados = string.Concat(
								campo.Linha1.NullAsString().PadRight(56),
								campo.Linha2.NullAsString().PadRight(56),
								campo.Linha3.NullAsString().PadRight(56),
								campo.Linha4.NullAsString().PadRight(56),
								campo.Linha5.NullAsString().PadRight(56));

							listaTO.Add(campo);
						}
						return ServiceHelper.Importa(importacao, tra, listaTO);
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaInformacaoExtra(int numeroDaImportacao, IEnumerable<InformacaoExtraTO> iformacaoExtra)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new InformacaoExtraNegocio(importacao.LojaId))
					{
						var listaTO = new List<AbstractTO>();
						foreach (var informacao in iformacaoExtra)
						{
							// Twenty lines of 56 characters each, so short lines produce a
							// 1120-character InformacaoExtra field. A line over 56 characters
							// moves all the lines after it.
							informacao.InformacaoExtra = string.Concat(
								informacao.Linha1.NullAsString().PadRight(56),
								informacao.Linha2.NullAsString().PadRight(56),
								informacao.Linha3.NullAsString().PadRight(56),
								informacao.Linha4.NullAsString().PadRight(56),
								informacao.Linha5.NullAsString().PadRight(56),
								informacao.Linha6.NullAsString().PadRight(56),
								informacao.Linha7.NullAsString().PadRight(56),
								informacao.Linha8.NullAsString().PadRight(56),
								informacao.Linha9.NullAsString().PadRight(56),
								informacao.Linha10.NullAsString().PadRight(56),
								informacao.Linha11.NullAsString().PadRight(56),
								informacao.Linha12.NullAsString().PadRight(56),
								informacao.Linha13.NullAsString().PadRight(56),
								informacao.Linha14.NullAsString().PadRight(56),
								informacao.Linha15.NullAsString().PadRight(56),
								informacao.Linha16.NullAsString().PadRight(56),
								informacao.Linha17.NullAsString().PadRight(56),
								informacao.Linha18.NullAsString().PadRight(56),
								informacao.Linha19.NullAsString().PadRight(56),
								informacao.Linha20.NullAsString().PadRight(56));

							listaTO.Add(informacao);
						}
						return ServiceHelper.Importa(importacao, tra, listaTO);
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaConservacao(int numeroDaImportacao, IEnumerable<ConservacaoTO> conservacao)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new ConservacaoNegocio(importacao.LojaId))
					{
						var listaTO = new List<AbstractTO>();
						foreach (var cnsv in conservacao)
						{
							// Ten lines of 56 characters each, so short lines give a 560-character
							// Dados field.
							cnsv.Dados = string.Concat(
								cnsv.Linha1.NullAsString().PadRight(56),
								cnsv.Linha2.NullAsString().PadRight(56),
								cnsv.Linha3.NullAsString().PadRight(56),
								cnsv.Linha4.NullAsString().PadRight(56),
								cnsv.Linha5.NullAsString().PadRight(56),
								cnsv.Linha6.NullAsString().PadRight(56),
								cnsv.Linha7.NullAsString().PadRight(56),
								cnsv.Linha8.NullAsString().PadRight(56),
								cnsv.Linha9.NullAsString().PadRight(56),
								cnsv.Linha10.NullAsString().PadRight(56));

							listaTO.Add(cnsv);
						}
						return ServiceHelper.Importa(importacao, tra, listaTO);
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaFornecedor(int numeroDaImportacao, IEnumerable<FornecedorTO> forecedores)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new FornecedorNegocio(importacao.LojaId))
					{
						var listaTO = new List<AbstractTO>();
						foreach (var fornecedor in forecedores)
						{
							// The text code is also stored as a number in CodigoArqTxt.
							// int.TryParse sets num to 0 when parsing fails, so "0012" becomes 12
							// while "A12", empty or null text becomes 0. Several suppliers can
							// therefore share CodigoArqTxt 0.
							int num;
							int.TryParse(fornecedor.Codigo, out num);
							fornecedor.CodigoArqTxt = num;
							// Supplier text uses the same 5×56 layout as the extra fields.
							fornecedor.Dados = string.Concat(
								fornecedor.Linha1.NullAsString().PadRight(56),
								fornecedor.Linha2.NullAsString().PadRight(56),
								fornecedor.Linha3.NullAsString().PadRight(56),
								fornecedor.Linha4.NullAsString().PadRight(56),
								fornecedor.Linha5.NullAsString().PadRight(56));

							listaTO.Add(fornecedor);
						}
						return ServiceHelper.Importa(importacao, tra, listaTO);
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaFracionador(int numeroDaImportacao, IEnumerable<FracionadorTO> fracionadores)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new FracionadorNegocio(importacao.LojaId))
					{
						var listaTO = new List<AbstractTO>();
						foreach (var fracionador in fracionadores)
						{
							// Same 5×56 layout as the extra fields.
							fracionador.Dados = string.Concat(
								fracionador.Linha1.NullAsString().PadRight(56),
								fracionador.Linha2.NullAsString().PadRight(56),
								fracionador.Linha3.NullAsString().PadRight(56),
								fracionador.Linha4.NullAsString().PadRight(56),
								fracionador.Linha5.NullAsString().PadRight(56));

							listaTO.Add(fracionador);
						}
						return ServiceHelper.Importa(importacao, tra, listaTO);
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaTaraPre(int numeroDaImportacao, IEnumerable<TaraTO> taras)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new TaraNegocio(importacao.LojaId))
					{
						foreach (var t in taras)
						{
							// Leading zeros are removed so that "0012" and "12" identify the same
							// tare. A code made only of zeros, such as "000", becomes empty. A
							// null Codigo would throw here.
							t.Codigo = t.Codigo.TrimStart('0');
							// The description is padded to at least 20 characters and is not cut
							// when longer.
							t.Descricao = t.Descricao.NullAsString().PadRight(20);
						}

						// The loop above changed the objects in place, so the same sequence is
						// enumerated again and cast for import.
						return ServiceHelper.Importa(importacao, tra, taras.Cast<AbstractTO>().ToList());
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaInformacaoNutricional(int numeroDaImportacao, IEnumerable<InformacaoNutricionalTO> informacoesNutricionais)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new InformacaoNutricionalNegocio(importacao.LojaId))
					{
						foreach (var informacaoNutricional in informacoesNutricionais)
						{
							// Same leading-zero removal as the tare codes: "007" becomes "7".
							informacaoNutricional.Codigo = informacaoNutricional.Codigo.TrimStart('0');
						}

						return ServiceHelper.Importa(importacao, tra, informacoesNutricionais.Cast<AbstractTO>().ToList());
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaItem(int numeroDaImportacao, IEnumerable<ItemTO> itens)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new ItemNegocio(importacao.LojaId))
					{
						foreach (var it in itens)
						{
							//Tranforma os dados do produto...
							it.Descricao = it.Descritivo1aLinha.NullAsString().PadRight(25).Substring(0, 25).Trim() + "$#$" + it.Descritivo2aLinha.NullAsString().PadRight(25).Substring(0, 25).Trim();
							it.DescricaoExtra = it.Descritivo3aLinha.NullAsString().PadRight(35).Substring(0, 35).Trim() + "$#$" + it.Descritivo4aLinha.NullAsString().PadRight(35).Substring(0, 35).Trim();

							// Prices arrive in currency units and are stored multiplied by 100:
							// 12.5 becomes 1250. The promotional price is scaled the same way.
							it.Preco *= 100;
							it.PrecoPromocional *= 100;
						}

						return ServiceHelper.Importa(importacao, tra, itens.Cast<AbstractTO>().ToList());
					}
				});

			return listaRetornoImp;
		}

		/// <summary>
		/// Associates item codes with one scale. It runs only when the store's configuration has
		/// SalvarAssociacaoRealizacaManualmente set and the scale can be located. Otherwise it
		/// returns a single -6 error from tag 106030 or tag 106031. On success the list holds one
		/// -6 entry per association error reported afterwards, and an empty list means every item
		/// was associated.
		/// </summary>
		public IEnumerable<ERetornoImp> AssociaItemBalanca(int numeroDaImportacao, int balanca, IEnumerable<int> codItens)
		{
			ImportacaoWsTO importacao = null;
			var listaRetorno = new List<ERetornoImp>();

			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					var retorno = new List<ERetornoImp>();
					var erAssoc = new ErrosAssociacaoNegocio(importacao.LojaId);
					var asc = false;

					using (var car = new ConfiguracaoAplicacaoNegocio(importacao.LojaId))
					{
						car.CarregaConfiguracaoAtual();
						asc = car.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente;
					}
					if (asc)
					{
						using (var bal = new BalancaNegocio(importacao.LojaId))
						{
							if (bal.Localiza(balanca))
							{
								var listaItems = new List<AbstractTO>();
								List<int> listaGrupos = new List<int>();
								List<FamiliaBalancaMGV3Enum> listaFamilias = new List<FamiliaBalancaMGV3Enum>();
								// The scale is identified only by its code text, and the family
								// list stays empty, so only the scale given here and the listed
								// items are associated.
								List<BalancaTO> listaBalancas = new List<BalancaTO> { new BalancaTO { Codigo = balanca.ToString() } };

								// Each int code becomes a bare ItemTO that carries only Codigo.
								// For example, [10, 25] gives items "10" and "25".
								foreach (int cb in codItens)
									listaItems.Add(new ItemTO { Codigo = cb.ToString() });

								bal.AssociaDadosBalancas(listaItems, TipoDadoEnum.Item, listaBalancas, listaFamilias, AssociacaoAutomaticaEnum.Item);

								// Errors are read back after AssociaDadosBalancas, which reports
								// its problems through ErrosAssociacaoNegocio rather than a return
								// value.
								var erros = erAssoc.RecuperaErrosAssociacao();
								foreach (var erro in erros)
								{
									retorno.Add(new ERetornoImp
									{
										Importado = false,
										Codigo = "-6",
										Msg = erro
									});
								}
							}
							else
								retorno.Add(MontaErro("-6", 106031));
						}
					}
					else
						retorno.Add(MontaErro("-6", 106030));

					return retorno;
				});

			// The lambda's results are copied into a new list before returning.
			listaRetorno.AddRange(listaRetornoImp);
			return listaRetorno;
		}

		public IEnumerable<ERetornoImp> ImportaDepartamento(int numeroDaImportacao, IEnumerable<DepartamentoTO> departamentos)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var tra = new DepartamentoNegocio(importacao.LojaId))
					{
						// Every department is stamped with the current time before import.
						departamentos.ToList().ForEach(p => p.Data = DateTime.Now);
						return ServiceHelper.Importa(importacao, tra, departamentos.Cast<AbstractTO>().ToList());
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaBalanca(int numeroDaImportacao, IEnumerable<BalancaTO> balancas)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new BalancaNegocio(importacao.LojaId))
					{
						balancas.ToList().ForEach(b =>
						{
							// Each scale is given a single-space version and an empty Observacao
							// instead of null. Its store label code is resolved from the label
							// number sent by the caller, so a label unknown to the store affects
							// only that field.
							b.VersaoBalanca = " ";
							b.Observacao = b.Observacao ?? string.Empty;
							b.CodEtiquetLoja = negocio.LocalizaCodigoDaEtiqueta(b.NumeroEtiqueta);
						});
						{
							return ServiceHelper.Importa(importacao, negocio,
														 balancas.Cast<AbstractTO>().ToList());
						}
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaTextoGenerico(int numeroDaImportacao, IEnumerable<TextoGenericoTO> textos)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new TextoGenericoNegocio(importacao.LojaId))
					{
						return
							ServiceHelper.Importa(importacao, negocio,
												 textos.Cast<AbstractTO>().ToList());
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaParametrosBalanca(int numeroDaImportacao, IEnumerable<ParametroBalancaTO> paramentrosDaBalanca)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new ParametroBalancaNegocio(importacao.LojaId))
					{
						// A null description is replaced by an empty string before import.
						paramentrosDaBalanca.ToList().ForEach(p => p.Descricao = p.Descricao ?? string.Empty);
						return
							ServiceHelper.Importa(importacao, negocio,
												 paramentrosDaBalanca.Cast<AbstractTO>().ToList());
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaImagem(int numeroDaImportacao, IEnumerable<ImagemTO> imagens)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new ImagemNegocio(importacao.LojaId))
					{
						return
							ServiceHelper.Importa(importacao, negocio,
												 imagens.Cast<AbstractTO>().ToList());

					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaOperador(int numeroDaImportacao, IEnumerable<OperadorTO> operadores)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new OperadorNegocio(importacao.LojaId))
					{
						// All imported operators get the state AtivoInativado, whatever state the
						// caller sent.
						operadores.ToList().ForEach(o => o.Estado = EstadoOperador.AtivoInativado);
						var retorno = ServiceHelper.Importa(importacao, negocio, operadores.Cast<AbstractTO>().ToList());
						return retorno;
					}

				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaConfiguracaoMGV(int numeroDaImportacao, DataSet ds)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new ConfiguracaoAplicacaoNegocio(importacao.LojaId))
					{

						IEnumerable<ERetornoImp> result = null;

						// The DataSet is written with its schema to a uniquely named UTF-8,
						// indented XML file, and that file is then read back through a
						// StreamReader for the importer. The path is joined by plain
						// concatenation, so GetPreConfigPath must end with a directory separator.
						var fileName = Guid.NewGuid() + ".xml";
						var path = Funcoes.GetPreConfigPath();
						var file = path + fileName;

						using (var xml = new System.Xml.XmlTextWriter(file, System.Text.Encoding.UTF8))
						{
							xml.Indentation = 2;
							xml.Formatting = System.Xml.Formatting.Indented;
							ds.WriteXml(xml, XmlWriteMode.WriteSchema);
						}

						// The temporary file is deleted in the finally block, so it is removed
						// even when the import throws.
						try
						{
							using (var reader = new StreamReader(@file))
							{
								result = ServiceHelper.Importa(importacao, negocio, reader);
							}
						}
						finally
						{
							if (File.Exists(file))
								File.Delete(file);
						}

						return result;
					}

				});

			return listaRetornoImp;
		}

		/// <summary>
		/// Takes a configuration wizard package as a Base64 string, converts it into a DataSet in
		/// the temporary pre-configuration folder, and imports it through WizardController. Each
		/// failed command comes back as an entry with Importado false and only Msg set. An empty
		/// list means no command failed.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaWizardGlobal(int numeroDaImportacao, String base64String)
		{
			ImportacaoWsTO importacao = null;

			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					var wizard = new WizardController()
					{
						PastaTemp = Funcoes.GetPreConfigTempPath(),
						PastaArqImportados = Funcoes.GetPreConfigTempPath()
					};

					// Transforma a string em DataSet
					var dataSet = WizardController.ConverteBase64ParaWizardDeConfiguracao(base64String, Funcoes.GetPreConfigTempPath());

					// Caso estiver mudando os dados de alguma loja, passa como parâmetro mudar apenas estes dados
					if (!InformacoesMGV.ModoCentral)
					{
						// Outside central mode, the DataSet is reduced to the data for the
						// logged-in store before import.
						WizardController.ObtemDadosEspecificoDaLoja(InformacoesMGV.LojaLogada.Codigo, dataSet);
					}

					var comandosComErro = wizard.Importa(dataSet);

					var listaErros = new List<ERetornoImp>();

					// Monta o retorno dos erros funcional em WS
					if (comandosComErro != null && comandosComErro.Any())
					{
						foreach (var comando in comandosComErro)
						{
							var erroRetorno = new ERetornoImp { Importado = false, Msg = comando };
							listaErros.Add(erroRetorno);
						}
					}

					return listaErros;
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaPercentualGlaciamento(int numeroDaImportacao, IEnumerable<PercentualGlaciamentoTO> percentuaisDeGlaciamento)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new PercentualGlaciamentoNegocio(importacao.LojaId))
					{
						var retora = ServiceHelper.Importa(importacao, negocio, percentuaisDeGlaciamento.Cast<AbstractTO>().ToList());
						return retora;
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaExclusaoMidias(int numeroDaImportacao, IEnumerable<EOpcoesMidia> opcoesExclusaoMidia)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					// Media deletion does not go through ServiceHelper.Importa. Instead it locates
					// the import state itself and calls FimArquivo(false) after Exclui, which
					// keeps the session's file bookkeeping moving as the other importers do.
					using (var negocio = new MidiaNegocio(importacao.LojaId))
					{
						using (var eSt = new EstadoImportacaoNegocio(importacao.LojaId))
						{
							eSt.Localiza(importacao.CodigoDoEstadoDaImportacao);
							var retorno = negocio.Exclui(opcoesExclusaoMidia);

							eSt.FimArquivo(false);

							return retorno;
						}
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaPreco(int numeroDaImportacao, IEnumerable<PrecoItemTO> lista)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					// Only code and price are copied into new ItemTO objects, so the price
					// importer sees no other item fields. The price is stored times 100: 3.99
					// becomes 399.
					var listItem = new List<ItemTO>();

					using (var negocio = new PrecoItemNegocio(importacao.LojaId))
					{
						lista.ToList().ForEach(p =>
						{
							var item = new ItemTO();
							item.Codigo = p.Codigo;
							item.Preco = p.Preco * 100;

							listItem.Add(item);
						});

						var retorno = ServiceHelper.Importa(importacao, negocio, listItem.Cast<AbstractTO>().ToList());

						return retorno;
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaPrecoPromocional(int numeroDaImportacao, IEnumerable<EDadosPrecoPromocional> dadosPromocionais)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					// Same pattern for promotional prices: only code and PrecoPromocional,
					// multiplied by 100.
					var listItem = new List<ItemTO>();

					using (var negocio = new PrecoPromocionalNegocio(importacao.LojaId))
					{
						dadosPromocionais.ToList().ForEach(p =>
						{
							var item = new ItemTO();
							item.Codigo = p.Codigo;
							item.PrecoPromocional = p.PrecoPromocional * 100;

							listItem.Add(item);
						});

						var retorno = ServiceHelper.Importa(importacao, negocio, listItem.Cast<AbstractTO>().ToList());

						return retorno;
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaMensagensPromocionais(int numeroDaImportacao, IEnumerable<MensagemPublicitariaTO> mensagensPublicitaria)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new MensagemPublicitariaNegocio(importacao.LojaId))
					{
						mensagensPublicitaria.ToList().ForEach(p =>
						{
							// Messages without lines are passed on unchanged, including a null
							// Observacao.
							if ((p.ListaMensagemLinha != null) && p.ListaMensagemLinha.Any())
							{
								// Completa os demais dados não informados
								for (int i = 0; i < p.ListaMensagemLinha.Count; i++)
								{
									// Missing line data is filled in by position. NumeroDaLinha is
									// zero-based, the font colour defaults to "FFFFFF", the
									// background colour to "000000", and a blank Codigo becomes
									// the one-based position. For example, the third line gets
									// number 2 and code "3".
									p.ListaMensagemLinha[i].NumeroDaLinha = i;
									if (string.IsNullOrEmpty(p.ListaMensagemLinha[i].MsgCorFonte))
										p.ListaMensagemLinha[i].MsgCorFonte = "FFFFFF";
									if (string.IsNullOrEmpty(p.ListaMensagemLinha[i].MsgCorFundo))
										p.ListaMensagemLinha[i].MsgCorFundo = "000000";
									if (string.IsNullOrEmpty(p.ListaMensagemLinha[i].Codigo))
										p.ListaMensagemLinha[i].Codigo = (i + 1).ToString();

									// Observacao is normalised inside the line loop, so it is
									// touched only for messages that have at least one line.
									p.Observacao = p.Observacao ?? string.Empty;
								}
							}
						});

						return ServiceHelper.Importa(importacao, negocio, mensagensPublicitaria.Cast<AbstractTO>().ToList());
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaTransacoesComercializadas(int numeroDaImportacao, IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new TransacaoBalancaNegocio(importacao.LojaId))
					{
						var retornoImp = new List<ERetornoImp>();

						transacoesPendentes.ToList().ForEach(p =>
						{
							// The first character's numeric code must be a defined value of
							// SituacaoTransacaoBalancaEnum; for example, 'P' is checked as 80. A
							// missing or empty string fails this test, and the message is
							// formatted with an empty placeholder.
							if (!((p.SituacaoTransacaoString != null && p.SituacaoTransacaoString.Length > 0) &&
								Enum.IsDefined(typeof(SituacaoTransacaoBalancaEnum), (int)p.SituacaoTransacaoString[0])))
								retornoImp.Add(new ERetornoImp
								{
									Codigo = p.Codigo,
									Importado = false,
									Msg = string.Format(TraducaoAlnolor.TraduzTagCache(46035),
										(p.SituacaoTransacaoString != null && p.SituacaoTransacaoString.Length > 0) ? (object)p.SituacaoTransacaoString[0] : string.Empty)
								});

							string error = null;
							// A second, independent check runs through
							// TransacaoBalancaNegocio.ValidaSituacao, so one record can add two
							// errors. Convert.ToInt32 throws on a non-numeric Codigo.
							if (!TransacaoBalancaNegocio.ValidaSituacao(p.SituacaoTransacao, Convert.ToInt32(p.Codigo), ref error))
								retornoImp.Add(new ERetornoImp
								{
									Codigo = p.Codigo,
									Importado = false,
									Msg = error,
								});
						});

						// Verifica se houve algum problema na importação de alguma pendencia
						if (retornoImp.Any())
							return retornoImp;

						return ServiceHelper.Importa(importacao, negocio, transacoesPendentes.Cast<AbstractTO>().ToList());
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaTeclado(int numeroDaImportacao, IEnumerable<TecladoTO> teclados)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new TeclaTecladoNegocio(importacao.LojaId))
					{
						teclados.ToList().ForEach(p => p.Observacao = p.Observacao ?? string.Empty);

						// Keyboard validation runs before the import. Its messages are appended
						// after the import's own results, and a null import result becomes an
						// empty list so AddRange has a target.
						var retornoTela = negocio.ValidaSalvar(teclados);
						var retornoImp = ServiceHelper.Importa(importacao, negocio, teclados.Cast<AbstractTO>().ToList()) ?? new List<ERetornoImp>();

						if (retornoTela != null)
							retornoImp.AddRange(retornoTela);

						return retornoImp;
					}
				});

			return listaRetornoImp;
		}

		public IEnumerable<ERetornoImp> ImportaMidia(int numeroDaImportacao, MidiaTO midia)
		{
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new MidiaNegocio(importacao.LojaId))
					{
						// The media type number is checked against TipoMidiaEnum before anything
						// is saved. An undefined number throws DadosInvalidosException with tag
						// 117216 and the media code. What the caller then receives depends on how
						// ValidaImportacao treats exceptions from the lambda.
						if (!Enum.IsDefined(typeof(TipoMidiaEnum), midia.TipoInt))
							throw new DadosInvalidosException("117216", new object[] { midia.Codigo });

						negocio.ViaWebService = true;

						// ViaWebService is set before Importa so the media business object knows
						// the data came through this service. ToList forces the result to be
						// produced while the business object is still in scope.
						return ServiceHelper.Importa(importacao, negocio, midia).ToList();
					}
				});

			return listaRetornoImp;
		}

		/// <summary>
		/// Runs a whole load request in one call: it opens its own import, parses compact strings,
		/// asks for the load, and always finishes the import. Scales are fixed two-character
		/// numbers ("0103" → scales 1 and 3). Options are three-character groups: two digits of
		/// data type and one digit of communication option ("051" → type 5, option 1). Length
		/// errors return -1 before any import is opened.
		/// </summary>
		public IEnumerable<ERetornoImp> SolicitaCargaNaBalancaEx(string palavraChave, int loja, string balancas, string opcoes)
		{
			var listaRetornoImp = new List<ERetornoImp>();
			if (balancas.Length % 2 != 0)
				listaRetornoImp.Add(new ERetornoImp { Codigo = "-1", Importado = false, Msg = TraducaoAlnolor.TraduzTagCache("116949") });

			if (opcoes.Length % 3 != 0)
				listaRetornoImp.Add(new ERetornoImp { Codigo = "-1", Importado = false, Msg = TraducaoAlnolor.TraduzTagCache("116949") });

			if (listaRetornoImp.Count <= 0)
			{
				var importacao = IniciaImportacao(loja, palavraChave, 1, (int)TipoDeImportacaoEnum.DadosGerenciadorWeb);
				var impId = Convert.ToInt32(importacao.Codigo);
				// Failed starts carry negative codes such as "-4", which are not above zero. Their
				// result is returned as is and no finalisation is attempted.
				if (Convert.ToInt32(importacao.Codigo) > 0)
				{
					try
					{
						var solicitacaoCargaTo = new SolicitaCargaTO();
						var lstBalancas = new List<int>();

						try
						{
							// Substring(i, 2) depends on the even-length check above. A
							// non-numeric pair makes Convert throw into the catch below.
							for (var i = 0; i < balancas.Length; i = i + 2)
							{
								var numBalanca = Convert.ToInt32(balancas.Substring(i, 2).Trim());
								lstBalancas.Add(numBalanca);
							}

							var lstOpcoes = new List<OpcaoSolicitacaoCargaTO>();
							for (var i = 0; i < opcoes.Length; i = i + 3)
							{
								// Each three-character group is split by position, and every
								// option is marked simultaneous.
								var opcoesCarga = opcoes.Substring(i, 3);

								lstOpcoes.Add(new OpcaoSolicitacaoCargaTO()
								{
									TipoDeDadoInt = Convert.ToInt32(opcoesCarga.Substring(0, 2)),
									Simultaneidade = true,
									OpcoesComunicacaoInt = Convert.ToInt32(opcoesCarga.Substring(2, 1))

								});
							}

							// Both lists are assigned only after both loops succeed. A parse error
							// leaves the request with only what the constructor set, and the load
							// call below still runs with it.
							solicitacaoCargaTo.Balancas = lstBalancas;
							solicitacaoCargaTo.OpcoesDeComunicacao = lstOpcoes;

						}
						catch (Exception e)
						{
							var msgPatter = TraducaoAlnolor.ObtemInstancia().TraduzTag(116740);
							var msg = string.Format(msgPatter, e.Message);
							listaRetornoImp.Add(new ERetornoImp { Codigo = "-3", Msg = msg, Importado = false });
						}

						listaRetornoImp.AddRange(SolicitaCargaNaBalanca(impId, solicitacaoCargaTo).ToArray());
					}
					finally
					{
						// Finalisation in finally closes the session this method opened even if
						// the load request throws. FinalizaImportacao's own name check keeps it
						// from starting a second automatic load.
						FinalizaImportacao(impId);
					}
				}
				else
					listaRetornoImp.Add(importacao);
			}

			return listaRetornoImp;
		}

		/// <summary>
		/// Turns a load request into one communication configuration for the srvCargaRemota program
		/// and imports it. The returned list holds validation messages first, then whatever
		/// ValidaImportacao and ServiceHelper.Importa returned.
		/// </summary>
		public IEnumerable<ERetornoImp> SolicitaCargaNaBalanca(int numeroDaImportacao, SolicitaCargaTO solicitacaoCarga)
		{
			var lista = new List<ERetornoImp>();
			ImportacaoWsTO importacao = null;
			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					using (var negocio = new CargaBalancaNegocio(importacao.LojaId))
					{
						var listaConfiguracoes = new List<ConfiguracaoComunicacaoTO>();
						var cfg = new ConfiguracaoComunicacaoTO();

						IEnumerable<ERetornoImp> listaRetorno = new List<ERetornoImp>();

						if (solicitacaoCarga != null && solicitacaoCarga.OpcoesDeComunicacao != null && solicitacaoCarga.OpcoesDeComunicacao.Any())
						{
							var solicitacaoCargas = solicitacaoCarga.OpcoesDeComunicacao.ToList();
							// The loop counter starts at 1 so that Valida receives the option's
							// one-based position for its messages. It appends any errors to the
							// outer lista.
							for (int i = 1; i <= solicitacaoCargas.Count; i++)
							{
								var solicitacao = solicitacaoCargas[i - 1];
								if (solicitacao.Valida(i.ToString(), lista))
								{
									// All valid options are merged into the single cfg.
									// Simultaneidade ends up as the value of the last valid
									// option.
									cfg.ListaOpcoesComunicacao.Add((TipoDadoEnum)solicitacao.TipoDeDadoInt, (OpcoesComunicacaoEnum)solicitacao.OpcoesComunicacaoInt);
									cfg.Simultaneidade = solicitacao.Simultaneidade;
								}
							}

							// If no option passed validation, nothing is imported and tag 116949
							// is reported. A null or empty option list reports tag 116892 instead.
							if (cfg.ListaOpcoesComunicacao.Count > 0)
							{
								if (solicitacaoCarga.Balancas != null && solicitacaoCarga.Balancas.Any())
									cfg.ListaCodigosBalancas = solicitacaoCarga.Balancas;
								else
								{
									// With no scales listed, the configuration carries the single
									// code 0 instead of an empty list.
									cfg.ListaCodigosBalancas = new List<int>() { 0 };
								}

								cfg.Programa = "srvCargaRemota";
								listaConfiguracoes.Add(cfg);
								listaRetorno = ServiceHelper.Importa(importacao, negocio, listaConfiguracoes.ToArray()) ?? new List<ERetornoImp>();
							}
							else
							{
								lista.Add(new ERetornoImp
								{
									Importado = false,
									Msg = TraducaoAlnolor.TraduzTagCache("116949")
								});
							}

						}
						else
						{
							lista.Add(new ERetornoImp
							{
								Importado = false,
								Msg = TraducaoAlnolor.TraduzTagCache("116892")
							});
						}

						return listaRetorno;
					}
				});

			lista.AddRange(listaRetornoImp);
			return lista;
		}

		/// <summary>
		/// Saves the web service connection settings sent by the caller. In central mode they go
		/// onto the store record found by id, and an unknown id silently changes nothing. Otherwise
		/// they go into the local system configuration as contingency values. Success returns an
		/// empty list; an exception returns one "-3" entry and is logged.
		/// </summary>
		public IEnumerable<ERetornoImp> ImportaConfiguracaoServico(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host)
		{
			var lista = new List<ERetornoImp>();
			try
			{
				//Salva os dados da loja
				if (InformacoesMGV.ModoCentral)
				{
					using (var negocio = new LojaNegocio())
					{
						var loja = negocio.SelecionaLojasNoBDPeloId(codigoDaLoja);
						if (loja != null)
						{
							//loja BD
							loja.PalavraChave = palavraChave;
							loja.Porta = porta;
							loja.Protocolo = protocolo;
							loja.UrlDoWebService = host;

							negocio.FLojaTO = loja;
							negocio.Salva();
						}
					}
				}
				else
				{
					using (var negocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
					{
						negocio.Primeiro();
						negocio.PalavraChaveContingencia = palavraChave;
						negocio.PortaContingencia = porta;
						negocio.EnderecoWSGlobal = host;
						// The protocol int is cast straight to EnumProtocolo, so any number is
						// stored even if the enum does not define it.
						var prot = (EnumProtocolo)protocolo;
						negocio.TipoProtocoloContingencia = prot;
						negocio.Salva();
					}
				}

			}
			catch (Exception e)
			{
				var msgPatter = TraducaoAlnolor.ObtemInstancia().TraduzTag(116740);
				var msg = string.Format(msgPatter, e.Message);
				lista.Add(new ERetornoImp { Msg = msg, Codigo = "-3" });
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, "Importação", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			}

			return lista;
		}

		#endregion

		#region Métodos de Exportação Documento
		public IEnumerable<ERetornoImp> ImportaTransacoesLoja(int numeroDaImportacao, IEnumerable<byte[]> transacoes)
		{
			var lista = new List<ERetornoImp>();
			ImportacaoWsTO importacao = null;

			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					// Raw transaction byte arrays are converted into transfer objects by
					// GerenciadorWebNegocio for the import's store before being imported.
					var gwn = new GerenciadorWebNegocio(importacao.LojaId);
					var objTOimport = gwn.Trata_Transacao_WS(transacoes);
					using (var negocio = new TransacoesBalRawNegocio(importacao.LojaId))
					{
						return
							ServiceHelper.Importa(importacao, negocio, objTOimport);
					}
				});

			return listaRetornoImp;
		}

		/// <summary>
		/// Unlike the other confirmation methods, this one is gated by an open import session
		/// rather than by the keyword. It confirms transactions for that session's store.
		/// </summary>
		public IEnumerable<ERetornoImp> ConfirmaUsoTransacao(int numeroDaImportacao, IEnumerable<int> transacoes)
		{
			var lista = new List<ERetornoImp>();
			ImportacaoWsTO importacao = null;

			var listaRetornoImp = ServiceHelper.ValidaImportacao(
				numeroDaImportacao,
				out importacao,
				MethodBase.GetCurrentMethod().Name,
				() =>
				{
					lista.AddRange(ConfirmaUsoTransacaoLoja(importacao.LojaId, transacoes));
					return lista;
				});

			return listaRetornoImp;
		}

		/// <summary>
		/// A rejected keyword gives a single -4 entry. Otherwise only the failures from
		/// ConfirmaUsoTransacaoLoja are returned, so an empty list means every transaction was
		/// confirmed.
		/// </summary>
		public IEnumerable<ERetornoImp> ConfirmaUsoTransacaoPorLoja(string palavraChave, int loja, IEnumerable<int> transacoes)
		{
			var lista = new List<ERetornoImp>();

			if (ServiceHelper.VerificaPalavraChave(palavraChave))
			{
				lista.AddRange(ConfirmaUsoTransacaoLoja(loja, transacoes));

				return lista;
			}

			lista.Add(new ERetornoImp { Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116736), Codigo = "-4", Importado = false });
			return lista;
		}

		public IEnumerable<ERetornoImp> ConfirmaUsoTransacaoTodasLojas(string palavraChave, List<LojaTransacaoTO> transacoeslojas)
		{
			var lista = new List<ERetornoImp>();

			if (ServiceHelper.VerificaPalavraChave(palavraChave))
			{
				try
				{
					// Pairs are grouped by store, and sequence numbers are deduplicated within
					// each store. For example, (1,10), (1,10), (2,5) gives store 1 → [10] and
					// store 2 → [5]. An exception stops the loop, keeps the results gathered so
					// far, and adds one -3 entry.
					var codigolojas = transacoeslojas.Select(t => t.LojaCodigo).Distinct().ToList();
					foreach (var c in codigolojas)
					{
						var docs = transacoeslojas.Where(t => t.LojaCodigo == c).Select(t => t.SequencialTransacaoBalanca).Distinct().ToList();
						lista.AddRange(ConfirmaUsoTransacaoLoja(c, docs));
					}
				}
				catch (Exception e)
				{
					lista.Add(new ERetornoImp { Msg = e.Message, Codigo = "-3", Importado = false });
				}
			}
			else
				lista.Add(new ERetornoImp { Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(116736), Codigo = "-4", Importado = false });

			return lista;
		}

		/// <summary>
		/// Each transaction is marked separately inside its own try, so one failure does not stop
		/// the others. Only failures are returned, each with the document number, the exception
		/// message and the store code.
		/// </summary>
		private IEnumerable<ERetornoImp> ConfirmaUsoTransacaoLoja(int lojaCodigo, IEnumerable<int> transacoes)
		{
			var lista = new List<ERetornoImp>();
			using (var trans = new TransacaoBalancaNegocio(lojaCodigo))
			{
				foreach (var codigoDocumento in transacoes)
				{
					try
					{
						trans.MarcaParaExportacaoIncrementalPelaAPI(codigoDocumento);
					}
					catch (Exception e)
					{
						var ret = new ERetornoImp
						{
							Codigo = codigoDocumento.ToString(),
							Importado = false,
							Msg = e.Message,
							CodigoDaLoja = lojaCodigo
						};
						lista.Add(ret);
					}
				}
			}
			return lista;
		}

		#endregion

		#region Métodos de exportação

		/// <summary>
		/// The export methods share one shape: ValidaExportacao checks the keyword and runs the
		/// lambda, which writes a captured local. The local is copied to the out parameter after
		/// the call, so it stays at its initial value when the lambda does not run.
		/// </summary>
		public ERetornoExp ConsultaLojas(string palavraChave,
										 out IEnumerable<int> retorno)
		{
			IEnumerable<int> lojas = null;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
				   {
					   var ret = LojaNegocio.RetornaListaSomenteLojas();
					   lojas = ret.Select(p => p.CodigoInt);
				   });

			retorno = lojas;
			return exportacao;
		}

		public ERetornoExp ExportaLogsAlerta(string palavraChave, DateTime intervaloInicial, DateTime intervaloFinal, Int32 tipoLogExportacao, out IEnumerable<ERetornoLog> log)
		{
			// Only log types 1, 9 and 11 are handled. Any other type returns null for both the
			// result and the log without checking the keyword.
			if (tipoLogExportacao == 1 || tipoLogExportacao == 9 || tipoLogExportacao == 11)
			{
				IEnumerable<ERetornoLog> retornoLogs = null;
				var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
				{
					var codigoLoja = ServiceHelper.ObtemCodigoDaLoja();
					using (var logNegocio = new LogAplicacaoNegocio(codigoLoja))
					{
						retornoLogs = logNegocio.ObtemLogDeAlerta(intervaloInicial, intervaloFinal, tipoLogExportacao);
					}
				});

				log = retornoLogs;
				return exportacao;
			}

			log = null;
			return null;
		}

		public ERetornoExp ExportaComunicacoesPendentes(string palavraChave, int loja, out IEnumerable<ERetornoComunicacao> comunicacoes)
		{
			IEnumerable<ERetornoComunicacao> retornoComunicacoes = null;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var con = new ConsultaHistoricoBalancaNegocio(loja))
				{
					retornoComunicacoes = con.ObtemComunicacoes(EstadoComunicacaoEnum.EmEspera);
				}
			});

			comunicacoes = retornoComunicacoes;
			return exportacao;
		}

		public ERetornoExp ExportaComunicacoesEmExecucao(string palavraChave, int loja, out IEnumerable<ERetornoComunicacao> comunicacoes)
		{
			IEnumerable<ERetornoComunicacao> retornoComunicacoes = null;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var con = new ConsultaHistoricoBalancaNegocio(loja))
				{
					retornoComunicacoes = con.ObtemComunicacoes(EstadoComunicacaoEnum.EmExecucao);
				}
			});

			comunicacoes = retornoComunicacoes;
			return exportacao;
		}

		public ERetornoExp ExportaStatusServicos(string palavraChave, int loja, out IEnumerable<ERetornoServico> servicos)
		{
			IEnumerable<ERetornoServico> retornoServicos = null;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var monitor = new MonitorServicoNegocio(loja))
				{
                    // Status for every monitored service in the store.
                    retornoServicos = monitor.ObtemTodosServicos();
				}
			});

			servicos = retornoServicos;
			return exportacao;
		}

		public ERetornoExp ExportaDetalhesBalancas(string palavraChave, int loja, out IEnumerable<ERetornoDadosBalanca> detalhesDaBalanca)
		{
			IEnumerable<ERetornoDadosBalanca> retornoDetalheBalanca = null;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var balanca = new BalancaNegocio(loja))
				{
					retornoDetalheBalanca = balanca.ObtemDetalheDasBalancas();
				}
			});

			detalhesDaBalanca = retornoDetalheBalanca;
			return exportacao;
		}
		#endregion

		#region Métodos de exportação de documento
		public ERetornoExp ExportaConfiguracaoMGV(string palavraChave, int loja, out DataSet ds)
		{
			DataSet retornoBase64String = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var configuracaoAplicacao = new ConfiguracaoAplicacaoNegocio(loja))
				{
					retornoBase64String = configuracaoAplicacao.ObtemDadosExportacao();
				}
			});

			ds = retornoBase64String;
			return exportacao;
		}

		public ERetornoExp ExportaOperadores(string palavraChave, int loja, out IEnumerable<OperadorTO> Operadores)
		{
			IEnumerable<OperadorTO> retornoOperadores = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (OperadorNegocio op = new OperadorNegocio(loja))
				{
					var listaOperadores = op.SelecionaTOs();
					if ((listaOperadores != null) && listaOperadores.Any())
						retornoOperadores = listaOperadores.Cast<OperadorTO>();
				}
			});

			Operadores = retornoOperadores;
			return exportacao;
		}

		public ERetornoExp ExportaGestaoValidade(string palavraChave, int loja, out IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes)
		{
			IEnumerable<ExportaTransacoesPendentesTO> retornoTransacoesPendentes = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var negocio = new TransacaoBalancaNegocio(loja))
				{
					negocio.ObtemTransacoesPendentes(ref retornoTransacoesPendentes);
				}
			});

			transacoesPendentes = retornoTransacoesPendentes;
			return exportacao;
		}

		public ERetornoExp ExportaTransacoesOperador(string palavraChave, int loja, out IEnumerable<TransacaoBalancaTO> transacoesOperador)
		{
			IEnumerable<TransacaoBalancaTO> retornoTransacoesOperador = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var negocio = new TransacaoBalancaNegocio(loja))
				{
					negocio.ObtemTransacoesOperador(ref retornoTransacoesOperador);
				}
			});

			transacoesOperador = retornoTransacoesOperador;
			return exportacao;
		}

		public ERetornoExp ExportaTransacoesTotalizadas(string palavraChave, int loja, out IEnumerable<ExportaTransacoesTotaisTO> transacoesTotalizadas)
		{
			IEnumerable<ExportaTransacoesTotaisTO> retornoTransacoesTotais = null;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var negocio = new TransacaoBalancaNegocio(loja))
				{
					negocio.ObtemTransacoesTotais(ref retornoTransacoesTotais);
				}
			});

			transacoesTotalizadas = retornoTransacoesTotais;
			return exportacao;
		}

		public ERetornoExp ExportaTransacoes(string palavraChave, int loja, int tipo, out IEnumerable<TransacaoBalancaTO> transacoes, String lote)
		{
			IEnumerable<TransacaoBalancaTO> retornoTransacaoes = null;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var negocio = new TransacaoBalancaNegocio(loja))
				{
					var tipoDaTransacao = (EnumTipoDadoTransacao)tipo;
					negocio.ObtemTransacoes(tipoDaTransacao, ref retornoTransacaoes, lote);
				}
			});

			transacoes = retornoTransacaoes;
			return exportacao;
		}

		public ERetornoExp ExportaTransacoesTodasAsLojas(string palavraChave, int tipo, out IEnumerable<TransacaoBalancaTO> transacoes, string lote, int limiteRegistrosPorLoja)
		{
			MgvIni.VerificaSePrecisaRecarregar();
			// Limits above the MgvIni maximum are rejected with -6 and an empty list before the
			// keyword is checked. The value -1 means "use the maximum"; for example, with a
			// maximum of 500, -1 becomes 500 and 600 is rejected. VerificaSePrecisaRecarregar runs
			// first so the maximum is current.
			if (limiteRegistrosPorLoja > MgvIni.CR_Max_Transacoes_Exportar)
			{
				transacoes = new List<TransacaoBalancaTO>();

				return new ERetornoExp()
						   {
							   Codigo = "-6",
							   Msg = string.Format("Valor do parâmetro [limiteRegistrosPorLoja] superior ao permitido: [{0}]",
												   MgvIni.CR_Max_Transacoes_Exportar)
						   };
			}
			if (limiteRegistrosPorLoja == -1)
				limiteRegistrosPorLoja = MgvIni.CR_Max_Transacoes_Exportar;
			var todasTransacoes = new List<TransacaoBalancaTO>();
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				var lojas = LojaNegocio.RetornaListaSomenteLojas();

				// Results from all stores are appended to one list, with at most
				// limiteRegistrosPorLoja records taken per store.
				foreach (var loja in lojas)
				{
					using (var negocio = new TransacaoBalancaNegocio(loja.CodigoInt))
					{
						var tipoDaTransacao = (EnumTipoDadoTransacao)tipo;
						IEnumerable<TransacaoBalancaTO> retornoTransacaoes = null;
						negocio.ObtemTransacoes(tipoDaTransacao, ref retornoTransacaoes, lote, limiteRegistrosPorLoja);
						todasTransacoes.AddRange(retornoTransacaoes);
					}
				}
			});

			transacoes = todasTransacoes;
			return exportacao;
		}

		public ERetornoExp ExportaTransacoesTodasAsLojasEx(string palavraChave, int tipo, string lote, int limiteRegistrosPorLoja, int loja, DateTime dataInicial, DateTime dataFinal, out IEnumerable<TransacaoBalancaTO> transacoes)
		{
			MgvIni.VerificaSePrecisaRecarregar();
			if (limiteRegistrosPorLoja > MgvIni.CR_Max_Transacoes_Exportar)
			{
				transacoes = new List<TransacaoBalancaTO>();

				return new ERetornoExp()
				{
					Codigo = "-6",
					Msg = string.Format("Valor do parâmetro [limiteRegistrosPorLoja] superior ao permitido: [{0}]",
										MgvIni.CR_Max_Transacoes_Exportar)
				};
			}
			if (limiteRegistrosPorLoja == -1)
				limiteRegistrosPorLoja = MgvIni.CR_Max_Transacoes_Exportar;
			var todasTransacoes = new List<TransacaoBalancaTO>();
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				var lojas = LojaNegocio.RetornaListaSomenteLojas();
				// A positive loja narrows the store list to that store. Zero or a negative value
				// keeps every store.
				if (loja > 0)
					lojas.RemoveAll(l => l.CodigoInt != loja);
				DateTime? _dataInicial = null;
				// DateTime.MinValue, the value of an unset date, is turned into null so that side
				// of the period is left unbounded.
				if (dataInicial != DateTime.MinValue)
					_dataInicial = dataInicial;
				DateTime? _dataFinal = null;
				if (dataFinal != DateTime.MinValue)
					_dataFinal = dataFinal;
				foreach (var lj in lojas)
				{
					using (var negocio = new TransacaoBalancaNegocio(lj.CodigoInt))
					{
						EnumTipoDadoTransacao tipoDaTransacao = (EnumTipoDadoTransacao)tipo;
						IEnumerable<TransacaoBalancaTO> retornoTransacaoes = null;
						negocio.ObtemTransacoes(tipoDaTransacao, ref retornoTransacaoes, lote, limiteRegistrosPorLoja, _dataInicial, _dataFinal);
						todasTransacoes.AddRange(retornoTransacaoes);
					}
				}
			});

			transacoes = todasTransacoes;
			return exportacao;
		}

		public ERetornoExp ExportaComandasPorLoja(string palavraChave, int loja, int comanda, out IEnumerable<ComandaTO> listaComandas)
		{
			listaComandas = null;
			try
			{
				IEnumerable<ComandaTO> lista = null;
				ERetornoExp exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
				{ using (var negocio = new TransacaoBalancaNegocio(loja)) { negocio.ObtemTransacoesPorComanda(comanda, false, ref lista); } });

				// The comanda checks below run only when ValidaExportacao returned null, which
				// this method treats as success. Any returned result is passed back and
				// listaComandas stays null.
				if (exportacao == null)
				{
					// For a specific comanda number, no match gives the Invalida status code with
					// tag 110232. Exactly one match gives that comanda's own status as the code,
					// with its translated tag as the message. The comanda itself is returned only
					// when its status is Disponivel; otherwise the list is emptied. A comanda of
					// zero or less returns the list unfiltered.
					if (comanda > 0 && lista.Count() == 0)
						exportacao = new ERetornoExp() { Codigo = ((int)EnumStatusComanda.Invalida).ToString(), CodigoDaLoja = loja, Msg = TraducaoAlnolor.TraduzTagCache(110232) };

					if (comanda > 0 && lista.Count() == 1)
					{
						exportacao = new ERetornoExp() { Codigo = ((int)lista.FirstOrDefault().Status).ToString(), CodigoDaLoja = loja, Msg = TraducaoAlnolor.TraduzTagCache(lista.FirstOrDefault().Status.RecuperaTraducaoTagAttribute().ToString()) };
						if (lista.FirstOrDefault().Status != EnumStatusComanda.Disponivel)
							lista = new List<ComandaTO>();
					}

					listaComandas = lista;
				}

				return exportacao;
			}
			catch (Exception e)
			{
				return new ERetornoExp() { Codigo = "-3", CodigoDaLoja = loja, Msg = e.Message };
			}
		}

		/// <summary>
		/// Confirms exported comandas for one store after a keyword check. A rejected keyword gives
		/// one -4 entry, and an exception gives one -3 entry with the store code.
		/// </summary>
		public IEnumerable<ERetornoImp> ConfirmaExportacaoComandas(string palavraChave, int loja, IEnumerable<int> comandas)
		{
			var lista = new List<ERetornoImp>();
			try
			{
				if (ServiceHelper.VerificaPalavraChave(palavraChave))
				{
					using (var negocio = new TransacaoBalancaNegocio(loja)) { lista = negocio.ConfirmaExportacaoComandas(comandas.ToList()); }
				}
				else
				{
					var ret = new ERetornoImp();
					var msg = TraducaoAlnolor.TraduzTagCache(116736);
					ret.Msg = msg;
					ret.Codigo = "-4";
					ret.CodigoDaLoja = loja;
					lista.Add(ret);
				}
			}
			catch (Exception e)
			{
				var ret = new ERetornoImp();
				ret.Msg = e.Message;
				ret.Codigo = "-3";
				ret.CodigoDaLoja = loja;
				lista.Add(ret);
			}
			return lista.Cast<ERetornoImp>();
		}

		public ERetornoExp ExportaTransacoesAcumuladas(string palavraChave, int loja, out IEnumerable<AcumuladoTO> transacoesAcumuladas)
		{
			IEnumerable<AcumuladoTO> retornoTransacoesAcumulados = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var negocio = new TransacaoBalancaNegocio(loja))
				{
					negocio.ObtemTransacoesAcumuladas(ref retornoTransacoesAcumulados);
				}
			});

			transacoesAcumuladas = retornoTransacoesAcumulados;
			return exportacao;
		}

		public ERetornoExp ExportaCampoExtra1(string palavraChave, int loja, out IEnumerable<CampoExtra1TO> campoExtras1)
		{
			IEnumerable<CampoExtra1TO> listaCampoExtra = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (CampoExtra1Negocio car = new CampoExtra1Negocio(loja))
				{
					var lista = car.SelecionaTOs();
					if (lista != null)
						listaCampoExtra = lista.Cast<CampoExtra1TO>();
				}
			});

			campoExtras1 = listaCampoExtra;
			return exportacao;
		}

		public ERetornoExp ExportaCampoExtra2(string palavraChave, int loja, out IEnumerable<CampoExtra2TO> campoExtras2)
		{
			IEnumerable<CampoExtra2TO> listaCampoExtra = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (CampoExtra2Negocio car = new CampoExtra2Negocio(loja))
				{
					car.ObtemTodas(ref listaCampoExtra);
				}
			});

			campoExtras2 = listaCampoExtra;
			return exportacao;
		}

		public ERetornoExp ExportaCampoExtra3(string palavraChave, int loja, out IEnumerable<CampoExtra3TO> campoExtras3)
		{
			IEnumerable<CampoExtra3TO> listaCampoExtra = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (CampoExtra3Negocio car = new CampoExtra3Negocio(loja))
				{
					var lista = car.SelecionaTOs();
					if (lista != null)
						listaCampoExtra = lista.Cast<CampoExtra3TO>();
				}
			});

			campoExtras3 = listaCampoExtra;
			return exportacao;
		}

		public ERetornoExp ExportaCampoExtra4(string palavraChave, int loja, out IEnumerable<CampoExtra4TO> campoExtras4)
		{
			IEnumerable<CampoExtra4TO> listaCampoExtra = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (CampoExtra4Negocio car = new CampoExtra4Negocio(loja))
				{
					var lista = car.SelecionaTOs();
					if (lista != null)
						listaCampoExtra = lista.Cast<CampoExtra4TO>();
				}
			});

			campoExtras4 = listaCampoExtra;
			return exportacao;
		}

		public ERetornoExp ExportaInformacaoExtra(string palavraChave, int loja, out IEnumerable<InformacaoExtraTO> informacoesExtras)
		{
			IEnumerable<InformacaoExtraTO> listaInformacaoExtra = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (InformacaoExtraNegocio car = new InformacaoExtraNegocio(loja))
				{
					var lista = car.SelecionaTOs();
					if (lista != null)
						listaInformacaoExtra = lista.Cast<InformacaoExtraTO>();
				}
			});

			informacoesExtras = listaInformacaoExtra;
			return exportacao;
		}

		public ERetornoExp ExportaImagem(string palavraChave, int loja, out IEnumerable<ImagemTO> imagens)
		{
			IEnumerable<ImagemTO> listaRetorno = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (ImagemNegocio car = new ImagemNegocio(loja))
				{
					var lista = car.SelecionaTOsExportacao();
					if (lista != null)
						listaRetorno = lista.Cast<ImagemTO>();
				}
			});

			imagens = listaRetorno;
			return exportacao;
		}

		public ERetornoExp ExportaInformacaoNutricional(string palavraChave, int loja, out IEnumerable<InformacaoNutricionalTO> informacoesNutricionais)
		{
			IEnumerable<InformacaoNutricionalTO> listaInformacaoNutricional = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (InformacaoNutricionalNegocio car = new InformacaoNutricionalNegocio(loja))
				{
					var lista = car.SelecionaTOs();
					if (lista != null)
						listaInformacaoNutricional = lista.Cast<InformacaoNutricionalTO>();
				}
			});

			informacoesNutricionais = listaInformacaoNutricional;
			return exportacao;
		}

		public ERetornoExp ExportaDepartamento(string palavraChave, int loja, out IEnumerable<DepartamentoTO> departamentos)
		{
			IEnumerable<DepartamentoTO> listaDepartamento = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (DepartamentoNegocio car = new DepartamentoNegocio(loja))
				{
					var lista = car.SelecionaTOs();
					if (lista != null)
						listaDepartamento = lista.Cast<DepartamentoTO>();
				}
			});

			departamentos = listaDepartamento;
			return exportacao;
		}

		public ERetornoExp ExportaMensagensPromocionais(string palavraChave, int loja, out IEnumerable<MensagemPublicitariaTO> mensagensPromocionais)
		{
			IEnumerable<MensagemPublicitariaTO> listaMensagens = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (MensagemPublicitariaNegocio con = new MensagemPublicitariaNegocio(loja))
				{
					var lista = con.SelecionaComMensagensTOs();
					if (lista != null)
						listaMensagens = lista.Cast<MensagemPublicitariaTO>();
				}
			});

			mensagensPromocionais = listaMensagens;
			return exportacao;
		}

		public ERetornoExp ExportaFornecedor(string palavraChave, int loja, out IEnumerable<FornecedorTO> fornecedores)
		{
			IEnumerable<FornecedorTO> listaFornecedores = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (FornecedorNegocio con = new FornecedorNegocio(loja))
				{
					var lista = con.SelecionaTOs();
					if (lista != null)
						listaFornecedores = lista.Cast<FornecedorTO>();
				}
			});

			fornecedores = listaFornecedores;
			return exportacao;
		}

		public ERetornoExp ExportaItem(string palavraChave, int loja, out IEnumerable<ItemTO> itens)
		{
			// Items, media codes and keyboards start as empty lists, so these outputs are empty
			// rather than null when nothing is found. Most other exports leave null.
			IEnumerable<ItemTO> listaItens = new List<ItemTO>();

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var item = new ItemNegocio(loja))
				{
					var lista = item.SelecionaTOs();
					if (lista != null)
						listaItens = lista.Cast<ItemTO>();
				}
			});

			itens = listaItens;
			return exportacao;
		}

		public ERetornoExp ExportaConservacao(string palavraChave, int loja, out IEnumerable<ConservacaoTO> conservacoes)
		{
			IEnumerable<ConservacaoTO> listaConservacoes = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (ConservacaoNegocio cons = new ConservacaoNegocio(loja))
				{
					var retorno = cons.SelecionaTOs();
					if (retorno != null)
						listaConservacoes = retorno.Cast<ConservacaoTO>();
				}
			});

			conservacoes = listaConservacoes;
			return exportacao;
		}

		public ERetornoExp ExportaFracionador(string palavraChave, int loja, out IEnumerable<FracionadorTO> fracionadores)
		{
			IEnumerable<FracionadorTO> listaFracionadores = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (FracionadorNegocio frac = new FracionadorNegocio(loja))
				{
					var lista = frac.SelecionaTOs();
					if (lista != null)
						listaFracionadores = lista.Cast<FracionadorTO>();
				}
			});

			fracionadores = listaFracionadores;
			return exportacao;
		}

		public ERetornoExp ExportaTaraPre(string palavraChave, int loja, out IEnumerable<TaraTO> tarasPre)
		{
			IEnumerable<TaraTO> listaTaras = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (TaraNegocio tara = new TaraNegocio(loja))
				{
					var lista = tara.SelecionaTOs();
					if (lista != null)
						listaTaras = lista.Cast<TaraTO>();
				}
			});

			tarasPre = listaTaras;
			return exportacao;
		}

		public ERetornoExp ExportaTextoGenerico(string palavraChave, int loja, out IEnumerable<TextoGenericoTO> textos)
		{
			IEnumerable<TextoGenericoTO> listaRetorno = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (TextoGenericoNegocio txtGen = new TextoGenericoNegocio(loja))
				{
					var lista = txtGen.SelecionaTOs();
					if (lista != null)
						listaRetorno = lista.Cast<TextoGenericoTO>();
				}
			});

			textos = listaRetorno;
			return exportacao;
		}

		public ERetornoExp ExportaPercentualGlaciamento(string palavraChave, int loja, out IEnumerable<PercentualGlaciamentoTO> percentuaisDeGlaciamento)
		{
			IEnumerable<PercentualGlaciamentoTO> listaPercentuais = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (PercentualGlaciamentoNegocio percGlac = new PercentualGlaciamentoNegocio(loja))
				{
					var lista = percGlac.SelecionaTOs();
					if (lista != null)
						listaPercentuais = lista.Cast<PercentualGlaciamentoTO>();
				}
			});

			percentuaisDeGlaciamento = listaPercentuais;
			return exportacao;
		}

		public ERetornoExp ExportaPrecoPromocional(string palavraChave, int loja, out IEnumerable<EDadosPrecoPromocional> precosPromocionais)
		{
			IEnumerable<EDadosPrecoPromocional> listaPercentuais = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (PrecoPromocionalNegocio percGlac = new PrecoPromocionalNegocio(loja))
				{
					var lista = percGlac.SelecionaTOs();
					if (lista != null)
						listaPercentuais = lista.Cast<EDadosPrecoPromocional>();
				}
			});

			precosPromocionais = listaPercentuais;
			return exportacao;
		}

		public ERetornoExp ExportaParametrosBalanca(string palavraChave, int loja, out IEnumerable<ParametroBalancaTO> parametrosBalanca)
		{
			IEnumerable<ParametroBalancaTO> listaParametros = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (ParametroBalancaNegocio balconf = new ParametroBalancaNegocio(loja))
				{
					var lista = balconf.SelecionaTOs();
					if (lista != null)
						listaParametros = lista.Cast<ParametroBalancaTO>();
				}
			});

			parametrosBalanca = listaParametros;
			return exportacao;
		}

		public ERetornoExp ExportaBalanca(string palavraChave, int loja, out IEnumerable<BalancaTO> balancas)
		{
			IEnumerable<BalancaTO> listaBalancas = null;

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (BalancaNegocio balconf = new BalancaNegocio(loja))
				{
					// After the scales are read, each scale whose store-label code is above zero
					// gets its label number through two lookups: store label → label code → label
					// number. Null header and footer image codes are replaced by -1.
					var lista = balconf.SelecionaTOs(true);
					if (lista != null)
					{
						listaBalancas = lista.Cast<BalancaTO>();
						using (EtiquetaLojaNegocio codEtLoja = new EtiquetaLojaNegocio(loja))
						using (EtiquetaNegocio etiqueta = new EtiquetaNegocio(loja))
							foreach (var balanca in listaBalancas)
							{
								if (balanca.CodEtiquetLoja > 0)
								{
									var cod = codEtLoja.SelecionaEtiquetaLojaPorCodigo((int)balanca.CodEtiquetLoja).CodigoEtiqueta;

									var eti = etiqueta.SelecionaPorCodigo(cod, true);
									balanca.NumeroEtiqueta = eti.Numero;
								}

								balanca.CodImagemCabecalho = (balanca.CodImagemCabecalho != null)
															 ? balanca.CodImagemCabecalho
															 : -1;

								balanca.CodImagemRodape = (balanca.CodImagemRodape != null) ? balanca.CodImagemRodape : -1;
							}
					}
				}
			});

			balancas = listaBalancas;
			return exportacao;
		}

		public ERetornoExp ExportaMidias(string palavraChave, int loja, out IEnumerable<int> codigosDasMidias)
		{
			IEnumerable<int> listaCodigoMidias = new List<int>();

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var midia = new MidiaNegocio(loja))
				{
					var listaRetorno = midia.SelecionaTOs();
					if (listaRetorno != null)
						listaCodigoMidias = listaRetorno.Select(p => Convert.ToInt32(p.Codigo));
				}
			});

			codigosDasMidias = listaCodigoMidias;
			return exportacao;
		}

		public ERetornoExp ExportaMidia(string palavraChave, int loja, int codigo, out MidiaTO midia)
		{
			MidiaTO midiaResultado = new MidiaTO();
			ERetornoExp retornoAction = null;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var neg = new MidiaNegocio(loja))
				{
					var isPresent = neg.Localiza(codigo);
					if (isPresent)
					{
						midiaResultado = neg.Entidade;
						var nomeArquivo = midiaResultado.MidiaArquivo;
						// The file is read from the MIDIAS folder under the common data area,
						// unless the media record names its own directory. In that case the path
						// becomes that directory plus the file name.
						var pastaPrincipal = string.Format("{0}\\{1}", InfoProduto.AreaSalvacaoDadosComum(), "MIDIAS\\");
						var pasta = string.Format("{0}{1}", pastaPrincipal, nomeArquivo);

						var caminho = pasta;
						if (!string.IsNullOrEmpty(midiaResultado.MidiaDiretorio))
							caminho = string.Format("{0}\\{1}", midiaResultado.MidiaDiretorio, midiaResultado.MidiaArquivo);

						// A missing file is not an error: the media record is returned without
						// FileBase64. If the code is not found, the result is null and the -6
						// error from tag 75001 replaces the keyword check's result.
						if (File.Exists(caminho))
						{
							using (var f = new FileStream(caminho, FileMode.Open, FileAccess.Read))
							{
								using (var ms = new MemoryStream())
								{
									f.CopyTo(ms);
									var bytes = ms.ToArray();
									midiaResultado.FileBase64 = Convert.ToBase64String(bytes);
								}
							}
						}
					}
					else
					{
						midiaResultado = null;

						retornoAction = new ERetornoExp
						{
							Codigo = "-6",
							Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(75001),
						};
					}
				}
			});

			if (retornoAction != null)
				exportacao = retornoAction;

			midia = midiaResultado;
			return exportacao;
		}

		public ERetornoExp ExportaTeclado(string palavraChave, int loja, out IEnumerable<TecladoTO> teclados)
		{
			IEnumerable<TecladoTO> listaTeclados = new List<TecladoTO>();

			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var tecladoNegocio = new TecladoNegocio(loja))
				{
					var retorno = tecladoNegocio.SelecionaExportacaoTO();
					if (retorno != null)
						listaTeclados = retorno.Cast<TecladoTO>().ToList();
				}
			});

			teclados = listaTeclados;
			return exportacao;
		}

		#endregion

		public ERetornoExp ExportaConfiguracoesWizard(string palavraChave, int loja, out String stringBase64)
		{
			var retornoStr = string.Empty;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				var wizard = new WizardController()
				{
					// Seta a pasta padrao onde vai ser criado a base64
					PastaTemp = Funcoes.GetPreConfigTempPath(),
					ExportaParaSincronizacao = true,
					CodigoLoja = loja
				};

				// The wizard export is written under a unique "Wizard_" plus GUID name in the
				// temporary folder. Its Base64 text comes back through the ref argument.
				wizard.Exporta(string.Concat("Wizard_", Guid.NewGuid().ToString()), string.Empty, ref retornoStr);
			});

			stringBase64 = retornoStr;
			return exportacao;
		}

		public ERetornoExp ConsultaItem(string palavraChave, int loja, int codItem, out ItemTO item)
		{
			ItemTO objItem = null;
			ERetornoExp retornoAction = null;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				using (var neg = new ItemNegocio(loja))
				{
					var ret = neg.SelecionaPorCodigo(codItem, true, true);
					// An item counts as found only when it has a non-empty code. Otherwise item is
					// null and a -6 result from tag 75001 replaces the check's result.
					if ((ret != null) && !string.IsNullOrEmpty(ret.Codigo))
					{
						objItem = new ItemTO();
						objItem = ret;
					}
					else
					{
						retornoAction = new ERetornoExp
						{
							Codigo = "-6",
							Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(75001),
						};
					}
				}
			});

			if (retornoAction != null)
				exportacao = retornoAction;

			item = objItem;

			return exportacao;
		}

		public ERetornoExp VerificaCargaAutomatica(int loja, string palavraChave, string balanca, int numeroDeCarga, out int numeroCargaMGV6)
		{
			var numCarga = 0;
			ERetornoExp retornoAction = null;

			DadosLojaEBalanca dados = null;
			var exportacao = ServiceHelper.ValidaExportacao(palavraChave, () =>
			{
				// The scale is found by the address text the caller sent. When it is found, the
				// load number is processed for it, with numeroDeCarga passed as both number
				// arguments, and the program's own load number is returned. When it is not found,
				// the output is 0 and a -6 result from tag 75002 is returned.
				dados = GerenciadorWebNegocio.EncontraBalancaPorIP(balanca, true);
				if (dados != null)
				{
					GerenciadorWebNegocio gwn = new GerenciadorWebNegocio(loja);
					gwn.Trata_NumeroDeCarga(dados, numeroDeCarga, numeroDeCarga);
					numCarga = dados.numeroCargaPrograma;
				}
				else
				{
					retornoAction = new ERetornoExp
					{
						Codigo = "-6",
						Msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(75002),
					};
				}
			});

			if (retornoAction != null)
				exportacao = retornoAction;

			numeroCargaMGV6 = numCarga;

			return exportacao;
		}

		public void Dispose()
		{
			// The service owns no unmanaged resources, so Dispose only stops finalisation.
			GC.SuppressFinalize(this);
		}

		public bool HandleError(Exception error)
		{
			// Returning true tells WCF the error has been handled, so the session and instance
			// context are not aborted. The exception is only logged under AlertasServicoMGV.
			LoggerApp.GeraLog(CategoriaLogAplicacao.AlertasServicoMGV, error, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
			return true;
		}

		public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
		{
			// Only logs the error message. The fault reference is left unchanged, so WCF builds
			// the fault message itself.
			LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, GetType().Name, error.Message, CategoriaLogAplicacao.Alerta);
		}
	}
}
