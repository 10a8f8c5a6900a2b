/*
 * Loads auxiliary scale data (extra fields 4, tares, fractioners, conservations, suppliers and
 * nutritional info) in answer to DadosRedeFast requests, writing each result onto properties of
 * the sender. Each handler writes a process-11 log entry, reads an optional per-scale-type line
 * limit, then loads either every record associated with the scale or only its changed and deleted
 * records. An incremental request becomes a full load when changed plus deleted records reach half
 * of the associated ones, unless mantemCargaDeAlterados is set or the sender communicates by file;
 * the switch is written both to the request and to the scale's stored communication options. On
 * any exception the handler sets the sender's lists to null and logs the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comunicacao.RedeFast;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Controle.Controller
{
	internal partial class LojaController
	{
		/// <summary>
		/// Handles a request for extra fields 4. The sender is used as a DadosRedeFast throughout,
		/// and every result is handed back by setting its properties rather than by a return value.
		/// </summary>
		private void DadosFast_OnPedidoCamposExtra4(object sender, PedidoMessage e)
  {
			// Every database call below sits inside this try, so a failed query leaves the sender
			// with null lists instead of partial data.
			try
			{
				// The business object is disposed when the block ends, after all three queries in
				// the incremental path have run.
				using (CampoExtra4Negocio campoExtra4Negocio = new CampoExtra4Negocio(CodigoLojaInt))
				{
					// The log entry is written before any data is read, so it is recorded even
					// when a later query throws. A full request logs the file variant of the
					// event.
					LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(((e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo) ? EventosLogEnumP11.ResgataCamposExtraArquivo4 : EventosLogEnumP11.ResgataCamposExtra4), RetornoMsgLogEnum.Finalizado, LogAlnolorMessageSituacaoEnum.SucessoAoEnviar, e.Balanca);
					using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(CodigoLojaInt))
					{
						int codigoTipoBalanca = e.ObjBalanca.CodigoTipoBalanca;
						// Only the first returned limit is used. When the query returns null or an
						// empty list, LimiteLinhasCampoExtra4 keeps whatever value the sender
						// already held.
						List<AbstractTO> limites = limiteDadosNegocio.ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum.CamposExtras4, codigoTipoBalanca);
						if (limites != null && limites.Count() > 0)
						{
							LimiteDadoTO limiteDadoTO = limites[0] as LimiteDadoTO;
							(sender as DadosRedeFast).LimiteLinhasCampoExtra4 = limiteDadoTO.NumMaxLinhas;
						}
					}
					// A full request reads every associated record and does not touch
					// CamposExtra4ExcluidosBalanca.
					if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo)
					{
						(sender as DadosRedeFast).CamposExtra4Balanca = campoExtra4Negocio.ConsultaCamposExtras4AssociadosBalanca(e.Balanca, true, false);
					}
					else
					{
						// The full list is read first, even in the incremental path, so it can
						// replace the changed list if the threshold below is met without another
						// query.
						List<AbstractTO> dadosCompletosBalanca = campoExtra4Negocio.ConsultaCamposExtras4AssociadosBalanca(e.Balanca, true, false);
						(sender as DadosRedeFast).CamposExtra4Balanca = campoExtra4Negocio.ConsultaCamposExtras4AssociadosBalanca(e.Balanca, true, true);
						(sender as DadosRedeFast).CamposExtra4ExcluidosBalanca = campoExtra4Negocio.ConsultaInformacaoAExcluir(e.Balanca);
						// The count uses the changed and deleted lists just assigned to the
						// sender, so both queries must return non-null lists.
						int qtdeDadosAlterados = (sender as DadosRedeFast).CamposExtra4Balanca.Count + (sender as DadosRedeFast).CamposExtra4ExcluidosBalanca.Count;
						// Switches to a full reload when changed plus deleted records reach half
						// the scale's associated records. Example: 10 associated, 3 changed, 2
						// deleted gives 10 / 2 = 5 <= 5, so the full list is sent. Dividing as
						// double keeps odd totals exact, so 7 associated needs 4 changes, not 3.
						// Nothing switches when qtdeDadosAlterados is 0, when mantemCargaDeAlterados is set, or
						// when the sender already communicates by file.
						if (!mantemCargaDeAlterados && qtdeDadosAlterados > 0 && dadosCompletosBalanca.Count / 2d <= qtdeDadosAlterados && !(sender as DadosRedeFast).ComunicacaoViaArquivo)
						{
							// The switch is logged with the changed-plus-deleted count that
							// triggered it, before any state is changed.
							GeraLogMudancaAlterados(TipoDadoEnum.CamposExtras4, qtdeDadosAlterados, e.Balanca);
							// After the switch, the full list replaces the changed list and the
							// deleted list is emptied, since a full load carries every associated
							// record.
							e.OpcaoComunicacao = OpcoesComunicacaoEnum.Completo;
							// The scale's stored option is changed as well as the request's, so
							// the rest of this exchange treats this data type as a full load for
							// this scale.
							e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CamposExtras4] = OpcoesComunicacaoEnum.Completo;
							(sender as DadosRedeFast).CamposExtra4Balanca = dadosCompletosBalanca;
							(sender as DadosRedeFast).CamposExtra4ExcluidosBalanca.Clear();
						}
					}
				}
			}
			catch (Exception ex)
			{
				(sender as DadosRedeFast).CamposExtra4Balanca = null;
				(sender as DadosRedeFast).CamposExtra4ExcluidosBalanca = null;
				// Both lists are nulled above so the sender cannot use a half-filled result, then
				// the exception is logged with this class and method name.
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, true, true);
			}
		}

		/// <summary>
		/// Handles a request for tares. Unlike the other handlers here, it reads no line limit and
		/// has no incremental path.
		/// </summary>
		private void DadosFast_OnPedidoTaras(object sender, PedidoMessage e)
  {
			try
			{
				using (TaraNegocio taraNegocio = new TaraNegocio(CodigoLojaInt))
				{
					// The same event is logged whatever the communication option is.
					LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(EventosLogEnumP11.ResgataTaras, RetornoMsgLogEnum.Finalizado, LogAlnolorMessageSituacaoEnum.SucessoAoEnviar, e.Balanca);
					// Tares are loaded only for full requests. Any other option leaves
					// TarasBalanca unchanged.
					if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo)
					{
						(sender as DadosRedeFast).TarasBalanca = taraNegocio.ConsultaTarasAssociadasBalanca(e.Balanca);
					}
				}
			}
			catch (Exception ex)
			{
				(sender as DadosRedeFast).TarasBalanca = null;
				// On failure TarasBalanca is set to null, in place of any earlier value.
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, true, true);
			}
		}

		/// <summary>
		/// Handles a request for fractioners. The business object picks its query by the string key
		/// passed in, so each of the three reads differs only in that key.
		/// </summary>
		private void DadosFast_OnPedidoFracionadores(object sender, PedidoMessage e)
  {
			try
			{
				using (FracionadorNegocio fracionadorNegocio = new FracionadorNegocio(CodigoLojaInt))
				{
					// A full request logs the file variant of the event, as for extra fields 4.
					LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11((e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo) ? EventosLogEnumP11.ResgataFracionadoresArquivo : EventosLogEnumP11.ResgataFracionadores, RetornoMsgLogEnum.Finalizado, LogAlnolorMessageSituacaoEnum.SucessoAoEnviar, e.Balanca);
					using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(CodigoLojaInt))
					{
						int codigoTipoBalanca = e.ObjBalanca.CodigoTipoBalanca;
						// As with the other handlers, only the first limit record sets
						// LimiteLinhasFracionador; no result leaves it unchanged.
						List<AbstractTO> limites = limiteDadosNegocio.ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum.Fracionadores, codigoTipoBalanca);
						if (limites != null && limites.Count() > 0)
						{
							LimiteDadoTO limiteDadoTO = limites[0] as LimiteDadoTO;
							(sender as DadosRedeFast).LimiteLinhasFracionador = limiteDadoTO.NumMaxLinhas;
						}
					}
					if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo)
					{
						(sender as DadosRedeFast).FracionadoresBalanca = fracionadorNegocio.ConsultaFracionadoresAssociadasBalanca(e.Balanca, "selecionarFracionadoresAssociadosTX");
					}
					else
					{
						// The full list is read up front so it can be swapped in if the
						// incremental load is promoted below.
						List<AbstractTO> dadosCompletosBalanca = fracionadorNegocio.ConsultaFracionadoresAssociadasBalanca(e.Balanca, "selecionarFracionadoresAssociadosTX");
						(sender as DadosRedeFast).FracionadoresBalanca = fracionadorNegocio.ConsultaFracionadoresAssociadasBalanca(e.Balanca, "selecionarFracionadoresAlteradosAssociadosTX");
						(sender as DadosRedeFast).FracionadoresExcluidosBalanca = fracionadorNegocio.ConsultaInformacaoAExcluir(e.Balanca, "selecionarFracionadoresExcluidosTX");
						// Changed plus deleted fractioners, taken from the two lists just
						// assigned.
						int qtdeDadosAlterados = (sender as DadosRedeFast).FracionadoresBalanca.Count + (sender as DadosRedeFast).FracionadoresExcluidosBalanca.Count;
						// Same half-rule as extra fields 4. Example: 9 associated, 4 changed, 1
						// deleted gives 9 / 2 = 4.5 <= 5, so the full list is sent.
						if (!mantemCargaDeAlterados && qtdeDadosAlterados > 0 && dadosCompletosBalanca.Count / 2d <= qtdeDadosAlterados && !(sender as DadosRedeFast).ComunicacaoViaArquivo)
						{
							GeraLogMudancaAlterados(TipoDadoEnum.Fracionadores, qtdeDadosAlterados, e.Balanca);
							e.OpcaoComunicacao = OpcoesComunicacaoEnum.Completo;
							// Storing Completo in the scale's option list keeps the scale's
							// configuration consistent with the request for the rest of this
							// exchange.
							e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Fracionadores] = OpcoesComunicacaoEnum.Completo;
							(sender as DadosRedeFast).FracionadoresBalanca = dadosCompletosBalanca;
							(sender as DadosRedeFast).FracionadoresExcluidosBalanca.Clear();
						}
					}
				}
			}
			catch (Exception ex)
			{
				(sender as DadosRedeFast).FracionadoresBalanca = null;
				(sender as DadosRedeFast).FracionadoresExcluidosBalanca = null;
				// Both fractioner lists are nulled before logging, so the sender cannot mix old
				// and new data.
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, true, true);
			}
		}

		/// <summary>
		/// Handles a request for conservations, following the same steps as the fractioner handler
		/// with its own query keys.
		/// </summary>
		private void DadosFast_OnPedidoConservacoes(object sender, PedidoMessage e)
  {
			try
			{
				using (ConservacaoNegocio conservacaoNegocio = new ConservacaoNegocio(CodigoLojaInt))
				{
					// The log event depends on the option as received, before any promotion to a
					// full load below.
					LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11((e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo) ? EventosLogEnumP11.ResgataConservacacoesArquivo : EventosLogEnumP11.ResgataConservacacoes, RetornoMsgLogEnum.Finalizado, LogAlnolorMessageSituacaoEnum.SucessoAoEnviar, e.Balanca);
					using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(CodigoLojaInt))
					{
						int codigoTipoBalanca = e.ObjBalanca.CodigoTipoBalanca;
						// A line limit is looked up for the conservation data type and the scale's
						// type code.
						List<AbstractTO> limites = limiteDadosNegocio.ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum.Conservacao, codigoTipoBalanca);
						if (limites != null && limites.Count() > 0)
						{
							LimiteDadoTO limiteDadoTO = limites[0] as LimiteDadoTO;
							(sender as DadosRedeFast).LimiteLinhasConservacao = limiteDadoTO.NumMaxLinhas;
						}
					}
					if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo)
					{
						(sender as DadosRedeFast).ConservacoesBalanca = conservacaoNegocio.ConsultaConservacoesAssociadasBalanca(e.Balanca, "selecionarConservacoesAssociadasTX");
					}
					else
					{
						// The full associated list is read first so a promotion needs no extra
						// query.
						List<AbstractTO> dadosCompletosBalanca = conservacaoNegocio.ConsultaConservacoesAssociadasBalanca(e.Balanca, "selecionarConservacoesAssociadasTX");
						(sender as DadosRedeFast).ConservacoesBalanca = conservacaoNegocio.ConsultaConservacoesAssociadasBalanca(e.Balanca, "selecionarConservacoesAlteradasAssociadasTX");
						(sender as DadosRedeFast).ConservacoesExcluidasBalanca = conservacaoNegocio.ConsultaInformacaoAExcluir(e.Balanca, "selecionarConservacoesExcluidasTX");
						// Changed plus deleted conservations, taken from the two lists assigned
						// just above.
						int qtdeDadosAlterados = (sender as DadosRedeFast).ConservacoesBalanca.Count + (sender as DadosRedeFast).ConservacoesExcluidasBalanca.Count;
						// Example: 6 associated, 2 changed, 1 deleted gives 6 / 2 = 3 <= 3, so the
						// load becomes full. With 0 changes nothing switches, even when nothing is
						// associated.
						if (!mantemCargaDeAlterados && qtdeDadosAlterados > 0 && dadosCompletosBalanca.Count / 2d <= qtdeDadosAlterados && !(sender as DadosRedeFast).ComunicacaoViaArquivo)
						{
							GeraLogMudancaAlterados(TipoDadoEnum.Conservacao, qtdeDadosAlterados, e.Balanca);
							e.OpcaoComunicacao = OpcoesComunicacaoEnum.Completo;
							// The scale's option for this data type is also set to Completo, as in
							// the other handlers.
							e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Conservacao] = OpcoesComunicacaoEnum.Completo;
							(sender as DadosRedeFast).ConservacoesBalanca = dadosCompletosBalanca;
							(sender as DadosRedeFast).ConservacoesExcluidasBalanca.Clear();
						}
					}
				}
			}
			catch (Exception ex)
			{
				(sender as DadosRedeFast).ConservacoesBalanca = null;
				(sender as DadosRedeFast).ConservacoesExcluidasBalanca = null;
				// Logged with the class and method name after both conservation lists are nulled.
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, true, true);
			}
		}

		/// <summary>
		/// Handles a request for suppliers. Unlike the list-based handlers, it decides the switch
		/// from three count queries and reads a list only once the choice is made.
		/// </summary>
		private void DadosFast_OnPedidoFornecedores(object sender, PedidoMessage e)
  {
			try
			{
				using (FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(CodigoLojaInt))
				{
					LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11((e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo) ? EventosLogEnumP11.ResgataFornecedoresArquivo : EventosLogEnumP11.ResgataFornecedores, RetornoMsgLogEnum.Finalizado, LogAlnolorMessageSituacaoEnum.SucessoAoEnviar, e.Balanca);
					using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(CodigoLojaInt))
					{
						int codigoTipoBalanca = e.ObjBalanca.CodigoTipoBalanca;
						List<AbstractTO> limites = limiteDadosNegocio.ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum.Fornecedor, codigoTipoBalanca);
						if (limites != null && limites.Count() > 0)
						{
							LimiteDadoTO limiteDadoTO = limites[0] as LimiteDadoTO;
							(sender as DadosRedeFast).LimiteLinhasFornecedor = limiteDadoTO.NumMaxLinhas;
						}
					}
					if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo)
					{
						(sender as DadosRedeFast).FornecedoresBalanca = fornecedorNegocio.ConsultaFornecedoresAssociadosBalanca(e.Balanca, "selecionarFornecedoresAssociadosTX");
					}
					else
					{
						// Stays false unless the count check below promotes the load, so
						// incremental loading is the default.
						bool mudaParaCompleto = false;
						bool comunicacaoViaArquivo = (sender as DadosRedeFast).ComunicacaoViaArquivo;
						// When mantemCargaDeAlterados is set, no count queries run and the changed
						// and deleted lists are always loaded.
						if (!mantemCargaDeAlterados)
						{
							// The three counts use separate query keys for associated, changed and
							// deleted suppliers.
							int qtdeAssociados = fornecedorNegocio.ConsultaQtdInformacoesAssociadasBalanca(e.Balanca, "selecionarQtdFornecedoresAssociadosTX");
							int qtdeAlterados = fornecedorNegocio.ConsultaQtdInformacoesAssociadasBalanca(e.Balanca, "selecionarQtdFornecedoresAlteradosAssociadosTX");
							int qtdeExcluidos = fornecedorNegocio.ConsultaQtdInformacoesAssociadasBalanca(e.Balanca, "selecionarQtdFornecedoresExcluidosTX");
							int qtdeDadosAlterados = qtdeAlterados + qtdeExcluidos;
							// Example: 3 associated, 0 changed, 2 deleted gives 3 / 2 = 1.5 <= 2,
							// so the load switches. With 0 associated and 0 changed, the first
							// test stops it.
							if (qtdeDadosAlterados > 0 && qtdeAssociados / 2d <= qtdeDadosAlterados && !comunicacaoViaArquivo)
							{
								mudaParaCompleto = true;
								GeraLogMudancaAlterados(TipoDadoEnum.Fornecedor, qtdeDadosAlterados, e.Balanca);
							}
						}
						// On a switch only FornecedoresBalanca is assigned;
						// FornecedoresExcluidosBalanca keeps whatever value the sender held.
						if (mudaParaCompleto)
						{
							e.OpcaoComunicacao = OpcoesComunicacaoEnum.Completo;
							e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Fornecedor] = OpcoesComunicacaoEnum.Completo;
							(sender as DadosRedeFast).FornecedoresBalanca = fornecedorNegocio.ConsultaFornecedoresAssociadosBalanca(e.Balanca, "selecionarFornecedoresAssociadosTX");
						}
						else
						{
							(sender as DadosRedeFast).FornecedoresBalanca = fornecedorNegocio.ConsultaFornecedoresAssociadosBalanca(e.Balanca, "selecionarFornecedoresAlteradosAssociadosTX");
							(sender as DadosRedeFast).FornecedoresExcluidosBalanca = fornecedorNegocio.ConsultaInformacaoAExcluir(e.Balanca, "selecionarFornecedoresExcluidosTX");
						}
					}
				}
			}
			catch (Exception ex)
			{
				(sender as DadosRedeFast).FornecedoresBalanca = null;
				(sender as DadosRedeFast).FornecedoresExcluidosBalanca = null;
				// On failure both supplier lists are nulled and the error is logged.
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, true, true);
			}
		}

		/// <summary>
		/// Handles a request for nutritional info. The sender's PadraoInformacaoNutricional picks
		/// the loader: Colombia_RES_333_2011 gets its own loader, and any other value uses the
		/// ANVISA one.
		/// </summary>
		private void DadosFast_OnPedidoInformacoesNutricionais(object sender, PedidoMessage e)
  {
			try
			{
				// Neither loader catches exceptions, so this try covers both.
				if ((sender as DadosRedeFast).PadraoInformacaoNutricional == EnumPadraoInfoNutricional.Colombia_RES_333_2011)
				{
					CarregaInformacoesNutricionaisColombia_RES_333_2011(sender, e);
				}
				else
				{
					CarregaInformacoesNutricionaisANVISA_RDC_359_360(sender, e);
				}
			}
			catch (Exception ex)
			{
				(sender as DadosRedeFast).InformacoesNutricionaisBalanca = null;
				(sender as DadosRedeFast).InformacoesNutricionaisExcluidasBalanca = null;
				// The error is logged under this handler's name, even when it came from one of the
				// loaders.
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, true, true);
			}
		}

		private void CarregaInformacoesNutricionaisColombia_RES_333_2011(object sender, PedidoMessage e)
		{
			using (InformacaoNutricional_333_2011Negocio informacaoNutricional_333_2011Negocio = new InformacaoNutricional_333_2011Negocio(CodigoLojaInt))
			{
				LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11((e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo) ? EventosLogEnumP11.ResgataInformacoesNutricionaisArquivo : EventosLogEnumP11.ResgataInformacoesNutricionais, RetornoMsgLogEnum.Finalizado, LogAlnolorMessageSituacaoEnum.SucessoAoEnviar, e.Balanca);
				// Starts as null. It is assigned on every path below, and each path sets the
				// sender's property from it once loading ends.
				List<AbstractTO> informacoesNutricionais = null;
				if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo)
				{
					// Every info row joined to this scale's associations, ordered by code.
					informacoesNutricionais = informacaoNutricional_333_2011Negocio.ConsultaInformacoesAssociadasBalanca(e.Balanca, "SELECT * FROM TBSUPERVISAOINFONUTRI INF JOIN TBSUPERVISAOBALIN BALIN ON INF.IN_CODIGO = BALIN.IN_CODIGO WHERE BALIN.BAL_CODIGO = @BAL_CODIGO ORDER BY BALIN.IN_CODIGO");
				}
				else
				{
					bool mudaParaCompleto = false;
					bool comunicacaoViaArquivo = (sender as DadosRedeFast).ComunicacaoViaArquivo;
					if (!mantemCargaDeAlterados)
					{
						// The changed count differs from the associated count only by the
						// BIN_ESTADO filter, which is the same one the incremental list query
						// uses, so count and list agree.
						int qtdeAssociados = informacaoNutricional_333_2011Negocio.ConsultaQtdInformacoesAssociadasBalanca(e.Balanca, "SELECT COUNT(BALIN.IN_CODIGO) FROM TBSUPERVISAOBALIN BALIN WHERE BALIN.BAL_CODIGO = @BAL_CODIGO");
						int qtdeAlterados = informacaoNutricional_333_2011Negocio.ConsultaQtdInformacoesAssociadasBalanca(e.Balanca, "SELECT COUNT(BALIN.IN_CODIGO) FROM TBSUPERVISAOBALIN BALIN WHERE BALIN.BAL_CODIGO = @BAL_CODIGO AND BALIN.BIN_ESTADO = 2");
						// Deletions are counted from a separate exclusion table, not from the
						// association table.
						int qtdeExcluidos = informacaoNutricional_333_2011Negocio.ConsultaQtdInformacoesAssociadasBalanca(e.Balanca, "SELECT COUNT(IN_CODIGO)  FROM tbExclusaoBalIN WHERE (BAL_CODIGO = @BAL_CODIGO)");
						int qtdeDadosAlterados = qtdeAlterados + qtdeExcluidos;
						// Same half-rule as the other handlers: 4 associated and 2 changed gives 4
						// / 2 = 2 <= 2, so the load switches.
						if (qtdeDadosAlterados > 0 && qtdeAssociados / 2d <= qtdeDadosAlterados && !comunicacaoViaArquivo)
						{
							mudaParaCompleto = true;
							GeraLogMudancaAlterados(TipoDadoEnum.InformacoesNutricionais, qtdeDadosAlterados, e.Balanca);
						}
					}
					if (mudaParaCompleto)
					{
						e.OpcaoComunicacao = OpcoesComunicacaoEnum.Completo;
						// Promotion is also stored in the scale's options for the nutritional info
						// type.
						e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.InformacoesNutricionais] = OpcoesComunicacaoEnum.Completo;
						informacoesNutricionais = informacaoNutricional_333_2011Negocio.ConsultaInformacoesAssociadasBalanca(e.Balanca, "SELECT * FROM TBSUPERVISAOINFONUTRI INF JOIN TBSUPERVISAOBALIN BALIN ON INF.IN_CODIGO = BALIN.IN_CODIGO WHERE BALIN.BAL_CODIGO = @BAL_CODIGO ORDER BY BALIN.IN_CODIGO");
					}
					else
					{
						// The changed rows use the same join as the full load with the BIN_ESTADO
						// filter added, and the deleted codes are read from the exclusion table.
						informacoesNutricionais = informacaoNutricional_333_2011Negocio.ConsultaInformacoesAssociadasBalanca(e.Balanca, "SELECT * FROM TBSUPERVISAOINFONUTRI INF JOIN TBSUPERVISAOBALIN BALIN ON INF.IN_CODIGO = BALIN.IN_CODIGO WHERE BALIN.BAL_CODIGO = @BAL_CODIGO AND BALIN.BIN_ESTADO = 2 ORDER BY BALIN.IN_CODIGO");
						(sender as DadosRedeFast).InformacoesNutricionaisExcluidasBalanca = informacaoNutricional_333_2011Negocio.ConsultaInformacaoAExcluir(e.Balanca, "SELECT IN_CODIGO FROM tbExclusaoBalIN WHERE(BAL_CODIGO = @BAL_CODIGO) ORDER BY IN_CODIGO");
					}
				}
				// The null check only matters if a query returns null. AtualizaValoresDiarios
				// takes the list by ref, so the sender receives whatever list it leaves behind.
				if (informacoesNutricionais != null)
				{
					informacaoNutricional_333_2011Negocio.AtualizaValoresDiarios(ref informacoesNutricionais);
				}
				(sender as DadosRedeFast).InformacoesNutricionaisBalanca = informacoesNutricionais;
			}
		}

		/// <summary>
		/// Loads nutritional info for the ANVISA standard, with the same steps as the Colombian
		/// loader but using named query keys instead of SQL text.
		/// </summary>
		private void CarregaInformacoesNutricionaisANVISA_RDC_359_360(object sender, PedidoMessage e)
		{
			using (InformacaoNutricionalNegocio informacaoNutricionalNegocio = new InformacaoNutricionalNegocio(CodigoLojaInt))
			{
				LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11((e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo) ? EventosLogEnumP11.ResgataInformacoesNutricionaisArquivo : EventosLogEnumP11.ResgataInformacoesNutricionais, RetornoMsgLogEnum.Finalizado, LogAlnolorMessageSituacaoEnum.SucessoAoEnviar, e.Balanca);
				List<AbstractTO> informacoesNutricionais = null;
				// The same full, counted and incremental branches as the Colombian loader, using
				// this business object.
				if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo)
				{
					informacoesNutricionais = informacaoNutricionalNegocio.ConsultaInformacoesAssociadasBalanca(e.Balanca, "selecionarInfoNutriAssociadasTX");
				}
				else
				{
					bool mudaParaCompleto = false;
					bool comunicacaoViaArquivo = (sender as DadosRedeFast).ComunicacaoViaArquivo;
					// As in the supplier handler, counts are queried only when
					// mantemCargaDeAlterados is off.
					if (!mantemCargaDeAlterados)
					{
						int qtdeAssociados = informacaoNutricionalNegocio.ConsultaQtdInformacoesAssociadasBalanca(e.Balanca, "selecionarQtdInfoNutriAssociadasTX");
						int qtdeAlterados = informacaoNutricionalNegocio.ConsultaQtdInformacoesAssociadasBalanca(e.Balanca, "selecionarQtdInfoNutriAlteradasAssociadasTX");
						int qtdeExcluidos = informacaoNutricionalNegocio.ConsultaQtdInformacoesAssociadasBalanca(e.Balanca, "selecionarQtdInfoNutriExcluidasTX");
						int qtdeDadosAlterados = qtdeAlterados + qtdeExcluidos;
						// Example: 10 associated, 3 changed, 1 deleted gives 10 / 2 = 5 > 4, so
						// the changes stay incremental.
						if (qtdeDadosAlterados > 0 && qtdeAssociados / 2d <= qtdeDadosAlterados && !comunicacaoViaArquivo)
						{
							mudaParaCompleto = true;
							GeraLogMudancaAlterados(TipoDadoEnum.InformacoesNutricionais, qtdeDadosAlterados, e.Balanca);
						}
					}
					if (mudaParaCompleto)
					{
						e.OpcaoComunicacao = OpcoesComunicacaoEnum.Completo;
						e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.InformacoesNutricionais] = OpcoesComunicacaoEnum.Completo;
						// After promotion the full associated list is loaded, and the deleted list
						// on the sender is not assigned.
						informacoesNutricionais = informacaoNutricionalNegocio.ConsultaInformacoesAssociadasBalanca(e.Balanca, "selecionarInfoNutriAssociadasTX");
					}
					else
					{
						// In the incremental path both the changed list and the deleted list are
						// loaded.
						informacoesNutricionais = informacaoNutricionalNegocio.ConsultaInformacoesAssociadasBalanca(e.Balanca, "selecionarInfoNutriAlteradasAssociadasTX");
						(sender as DadosRedeFast).InformacoesNutricionaisExcluidasBalanca = informacaoNutricionalNegocio.ConsultaInformacaoAExcluir(e.Balanca, "selecionarInfoNutriExcluidasTX");
					}
				}
				// Daily values are adjusted in place through the ref argument before the list is
				// handed to the sender.
				if (informacoesNutricionais != null)
				{
					informacaoNutricionalNegocio.AtualizaValoresDiarios(ref informacoesNutricionais);
				}
				(sender as DadosRedeFast).InformacoesNutricionaisBalanca = informacoesNutricionais;
			}
		}
	}
}
