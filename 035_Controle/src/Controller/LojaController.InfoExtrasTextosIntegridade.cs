/*
 * Serves requests that arrive from the DadosRedeFast communication layer for a scale's extra
 * information and generic text, and decides whether a Prix scale may take an automatic firmware
 * update. Neither handler returns a value: each writes its result into properties of the sender.
 * The extra-information handler logs the request, sets a line limit, and then fills the sender
 * with either every associated record or only the changed ones plus a separate deletion list. It
 * can switch an incremental request to a full load when enough records changed. The firmware check
 * passes only if a chain of five conditions holds, and any exception inside it counts as a
 * refusal.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Comunicacao.RedeFast;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Utils;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes.Logger;

namespace Controle.Controller
{
    internal partial class LojaController
    {
        #region Balanca - Informações Extras
        /// <summary>
        /// Results reach the requester only through DadosRedeFast properties on the sender, so
        /// sender is expected to be that type.
        /// </summary>
        private void DadosFast_OnPedidoInformacoesExtras(object sender, PedidoMessage e)
        {
            try
            {
                using (InformacaoExtraNegocio infoExtraNegocio = new InformacaoExtraNegocio(CodigoLojaInt))
                {
                    // The log entry depends only on the requested option: Completo logs the
                    // network event, and any other option logs the file event. It is written as
                    // ACK/success before any data is queried.
                    LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.EnviadoPedidoInformacoesExtrasRede : EventosLogEnumP11.EnviadoPedidoInformacoesExtrasArquivo, RetornoMsgLogEnum.ACK, LogAlnolorMessageSituacaoEnum.Sucesso, e.Balanca);
                    using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(CodigoLojaInt))
                    {
                        using (new BalancaNegocio(CodigoLojaInt))
                        {
                            int codigoBalanca = e.ObjBalanca.CodigoTipoBalanca;
                            // Only the first matching limit record is used. When none exists,
                            // LimiteLinhasIE keeps whatever value the sender already had.
                            List<AbstractTO> listaLimite = limiteDadosNegocio.ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum.InformacaoExtra, codigoBalanca);
                            if (listaLimite != null && listaLimite.Count > 0)
                            {
                                LimiteDadoTO limiteTO = listaLimite[0] as LimiteDadoTO;
                                (sender as DadosRedeFast).LimiteLinhasIE = limiteTO.NumMaxLinhas;
                            }
                        }
                    }
                    if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo)
                    {
                        // For a full load, Aclas scales receive item records from ItemNegocio
                        // through their own query, while every other scale receives
                        // extra-information records.
                        if (e.ObjBalanca is BalancaAclas)
                        {
                            using (ItemNegocio itemNegocio = new ItemNegocio(CodigoLojaInt))
                            {
                                (sender as DadosRedeFast).InformacoesExtrasBalanca = itemNegocio.ConsultaItensBalanca(e.Balanca, "selecionarItemComInfoExtraAssociadasTX", false);
                            }
                        }
                        else
                        {
                            (sender as DadosRedeFast).InformacoesExtrasBalanca = infoExtraNegocio.ConsultaInformacoesExtrasBalanca(e.Balanca, "selecionarInfoExtraAssociadasTx");
                        }
                    }
                    else
                    {
                        // When mantemCargaDeAlterados is set, the counts below are never queried
                        // and the request stays incremental.
                        bool cargaCompleta = false;
                        bool comunicacaoViaArquivo = (sender as DadosRedeFast).ComunicacaoViaArquivo;
                        if (!this.mantemCargaDeAlterados)
                        {
                            int quantidadeTotalIE = infoExtraNegocio.ConsultaQtdInformacoesExtrasBalanca(e.Balanca, "selecionarQtdInfoExtraAssociadasTx");
                            // These three counts come from the same method with different query
                            // names: all associated records, associated changed records, and
                            // deleted records.
                            int quantidadeIEAlteradas = infoExtraNegocio.ConsultaQtdInformacoesExtrasBalanca(e.Balanca, "selecionarQtdInfoExtraAlteradasAssociadasTx");
                            int quantidadeIEExcluidas = infoExtraNegocio.ConsultaQtdInformacoesExtrasBalanca(e.Balanca, "selecionarQtdInfoExtraExcluidasTx");
                            int qtdAlteradosExcluidos = quantidadeIEAlteradas + quantidadeIEExcluidas;
                            if (qtdAlteradosExcluidos > 0)
                            {
                                // A full load replaces the incremental one when changed plus
                                // deleted records reach at least half the total, and never for
                                // file communication. Example: total 10 with 3 changed and 2
                                // deleted gives 5 >= 5.0, so a full load. Total 11 with the same 5
                                // gives 5 < 5.5, so it stays incremental. Dividing by 2d keeps the
                                // half exact; integer division would give 11/2 = 5 and let 5
                                // qualify.
                                if ((quantidadeTotalIE / 2d) <= qtdAlteradosExcluidos && comunicacaoViaArquivo == false)
                                {
                                    cargaCompleta = true;
                                    this.GeraLogMudancaAlterados(TipoDadoEnum.InformacaoExtra, qtdAlteradosExcluidos, e.Balanca);
                                }
                            }
                        }
                        // Only the incremental branch sets InformacoesExtrasExcluidasBalanca.
                        // After a switch to a full load, the deletion list is not assigned here.
                        if (cargaCompleta)
                        {
                            // Switching the scale's option for extra information to full, and
                            // the request's option as well, makes the rest of this exchange treat
                            // it as a full load.
                            e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.InformacaoExtra] = OpcoesComunicacaoEnum.Completo;
                            e.OpcaoComunicacao = OpcoesComunicacaoEnum.Completo;
                            (sender as DadosRedeFast).InformacoesExtrasBalanca = infoExtraNegocio.ConsultaInformacoesExtrasBalanca(e.Balanca, "selecionarInfoExtraAssociadasTx");
                        }
                        else
                        {
                            (sender as DadosRedeFast).InformacoesExtrasBalanca = infoExtraNegocio.ConsultaInformacoesExtrasBalanca(e.Balanca, "selecionarInfoExtraAlteradasAssociadasTx");
                            (sender as DadosRedeFast).InformacoesExtrasExcluidasBalanca = infoExtraNegocio.ConsultaInformacaoAExcluir(e.Balanca, "selecionarInfoExtraExcluidasTx", false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                (sender as DadosRedeFast).InformacoesExtrasBalanca = null;
                // Only InformacoesExtrasBalanca is cleared on failure. The deletion list and
                // LimiteLinhasIE keep any value already set before the exception.
                LoggerApp.GeraLog(CategoriaLogAplicacao.SistemaMGV, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region Balanca - Textos
        /// <summary>
        /// Text is sent only when the scale is found and has a CodTexto. The log entry is written
        /// once CodTexto exists, even if the text lookup then fails and nothing is assigned.
        /// </summary>
        private void DadosFast_OnPedidoTextoGenerico(object sender, PedidoMessage e)
        {
            try
            {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(CodigoLojaInt))
                    if (balancaNegocio.Localiza(e.Balanca))
                        if (balancaNegocio.CodTexto != null)
                            using (TextoGenericoNegocio textoNegocio = new TextoGenericoNegocio(CodigoLojaInt))
                            {
                                LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(EventosLogEnumP11.EnviadosTextosGenericos, RetornoMsgLogEnum.ACK, LogAlnolorMessageSituacaoEnum.Sucesso, e.Balanca);
                                // A new TextoGenericoTO is built from the fields loaded by
                                // Localiza: code, date and text. When the text is not found,
                                // TextoGenericoBalanca is left as it was.
                                if (textoNegocio.Localiza((int)balancaNegocio.CodTexto))
                                {
                                    (sender as DadosRedeFast).TextoGenericoBalanca = new TextoGenericoTO();
                                    (sender as DadosRedeFast).TextoGenericoBalanca.Codigo = textoNegocio.Codigo;
                                    (sender as DadosRedeFast).TextoGenericoBalanca.Data = textoNegocio.Data;
                                    (sender as DadosRedeFast).TextoGenericoBalanca.TextoGenerico = textoNegocio.TextoGenerico;
                                }
                            }
            }
            catch (Exception ex)
            {
                (sender as DadosRedeFast).TextoGenericoBalanca = null;
                // On an exception the sender's text is set to null before logging.
                LoggerApp.GeraLog(CategoriaLogAplicacao.SistemaMGV, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region Integridade Automática da Balança

        /// <summary>
        /// Método responsável por verificar se é permitido realizar integridade automática da balança.
        /// </summary>
        private bool PermiteAtualizacaoAutomatica(BalancaPrix balanca)
        {
            // The checks run in order and the first failing one returns false, so later lookups
            // are skipped: scale-type attribute, system feature, security policy, per-scale
            // parameter, then a pending scheduled version.
            try
            {
                // The scale's numeric type code is cast to TipoBalancaEnum so the attribute can be
                // read for that type.
                if (!AtualizacaoAutomaticaFirmwareAttribute.RecuperaAttribute((TipoBalancaEnum)balanca.CodigoTipoBalanca))
                    return false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.AtualizacaoAutomaticaFirmware))
                    return false;

                // The policy is loaded with the store code from
                // InformacoesMGV.CodigoLojaTabelasGerenciamento, not this controller's store. A
                // missing policy counts as a refusal.
                using (PoliticaSegurancaNegocio negPoliticaSeguranca = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                {
                    PoliticaSegurancaTO politicaTo = negPoliticaSeguranca.CarregaPoliticaSegurancaAtual();
                    if (politicaTo == null || !politicaTo.PermiteATTAutomaticaFirmware)
                    {
                        return false;
                    }
                }

                // The parameter record is keyed by the scale's Codigo. A missing record counts as
                // a refusal, the same as a disabled flag.
                using (ParametroBalancaNegocio parametroBalanca = new ParametroBalancaNegocio(Convert.ToInt32(this._CodigoLoja)))
                {
                    ParametroBalancaTO config = parametroBalanca.ConsultaPorCodBalanca(balanca.Codigo);
                    if (config == null || !config.ConfiguracaoPermiteAttAutomaticaFirmware)
                    {
                        return false;
                    }
                }

                using (AgendamentoNegocio agendamentoNegocio = new AgendamentoNegocio(Convert.ToInt32(this._CodigoLoja)))
                {
                    // The schedule is looked up by cfgComunicacao.Codigo rather than by the scale.
                    // A schedule with a non-empty VersaoAtualizacaoAutomatica blocks the automatic
                    // update.
                    AbstractTO abstractTO = agendamentoNegocio.SelecionaPorCodigo(Convert.ToInt32(cfgComunicacao.Codigo));
                    if (abstractTO != null && abstractTO is AgendamentoTO && !String.IsNullOrEmpty((abstractTO as AgendamentoTO).VersaoAtualizacaoAutomatica))
                    {
                        // The lookup searches for a monitoring entry in the Verificando state for
                        // this store and scale. It passes the shared
                        // _integridadeMonitoramentoVersaoSoftware field of the LojasController
                        // instance by reference.
                        MonitoramentoDownloadTO monitoramento = Alnolor.MGV7.Negocio.Lmp.Licenciamento.GetLicenciamento().GetMonitoramentoPorAssinaturaLojaEndereco(Convert.ToInt32(this._CodigoLoja), balanca.Codigo, EnumStatusMonitoramentoDonwloadSoftware.Verificando, ref LojasController.Instancia._integridadeMonitoramentoVersaoSoftware);
                        if (monitoramento != null)
                        {
                            // A found entry is marked Cancelado before the refusal is returned. If
                            // no entry is found, the method still returns false.
                            Alnolor.MGV7.Negocio.Lmp.Licenciamento.GetLicenciamento().AtualizaStatusSolicitacaoVerificacaoFirmware(monitoramento, EnumStatusMonitoramentoDonwloadSoftware.Cancelado, ref LojasController.Instancia._integridadeMonitoramentoVersaoSoftware);
                        }

                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.SistemaMGV, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
            }

            // Reached only after an exception has been logged.
            return false;
        }

        /// <summary>
        /// Returns the DMP data from BalancaNegocio.RetornaDadosDMP for the given store and scale,
        /// or null after logging when that call throws.
        /// </summary>
        private InformacoesDMPTO GetInformacoesDMP(int codigoLoja, int codigoBalanca)
        {
            InformacoesDMPTO retorno = null;

            try
            {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(codigoLoja))
                {
                    return balancaNegocio.RetornaDadosDMP(codigoBalanca);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.SistemaMGV, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
            }

            return retorno;
        }
        #endregion
    }
}
