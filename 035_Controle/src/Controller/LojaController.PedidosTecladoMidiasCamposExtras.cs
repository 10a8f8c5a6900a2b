/*
 * Answers a scale-communication driver's requests for data for one scale: keyboard keys, media and
 * the three extra-field sets. Each request handler gets a PedidoMessage, queries business objects
 * scoped to CodigoLojaInt, logs the send event and writes its result lists onto the sender, cast
 * to DadosRedeFast. For the extra fields, a request for changed data can be turned into a full
 * load when changes are large, and that change is written to both the message and the scale's
 * communication options. The request handlers set their lists to null on failure. The two
 * BalancaPrix event handlers log an error for each data type due to be sent, save the scale's
 * state and transmission rate, then refresh the communication state.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Reflection;

using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comunicacao.RedeFast;
using Alnolor.MGV7.Comunicacao.Handlers;

namespace Controle.Controller
{
    partial class LojaController
    {
        #region Comunicação com as Balanças

        #region DadosFast

        /// <summary>
        /// Fills the sender's TeclasBalanca with the keyboard keys for the requesting scale. Keys
        /// are only gathered on the driver's keyboard request (COM_MGV_TECLAS, always a full one)
        /// and only when the scale has a keyboard. On any
        /// exception the list is set to null, so the sender can tell a failure apart from an empty
        /// key set.
        /// </summary>
        private void DadosFast_OnPedidoTeclado(object sender, PedidoMessage e) {
            // Any exception from the lookups, the casts of sender or the queries falls to the
            // catch below, which nulls TeclasBalanca.
            try {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(CodigoLojaInt)) {
                    // The reception is logged before the scale lookup, so it is recorded even when
                    // the scale is not found or has no keyboard.
                    LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(EventosLogEnumP11.SendDadosTeclasTeclado, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.RecebeBalanca, e.Balanca);
                    // If the scale is not found, has no keyboard or the option is not
                    // COM_MGV_TECLAS, TeclasBalanca is left as the sender already had it.
                    if (balancaNegocio.Localiza(e.Balanca)) {
                        if (balancaNegocio.CodTeclado != null) {
                            using (TeclaTecladoNegocio teclaTecladoNegocio = new TeclaTecladoNegocio(CodigoLojaInt)) {
                                // Only this option builds a new list; it replaces any earlier list
                                // on the sender.
                                if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.COM_MGV_TECLAS) {
                                    ((DadosRedeFast)sender).TeclasBalanca = new List<AbstractTO>();
                                    // Modes 1 through 20 are queried one at a time, so keys come
                                    // out grouped by mode in ascending order, with 20 queries per
                                    // request.
                                    for (int modo = 1; modo <= 20; modo++) {
                                        // The cast to int is reached only after the null check on
                                        // CodTeclado above.
                                        foreach (TeclaTO tecla in teclaTecladoNegocio.SelecionaTeclasAssociadas((int)balancaNegocio.CodTeclado, modo)) {
                                            ((DadosRedeFast)sender).TeclasBalanca.Add(tecla);
                                        }
                                    }
                                    // The best-seller layers go after all keys, so the list holds
                                    // both TeclaTO and InfLayerTecladoTO items, which is why it is
                                    // typed as AbstractTO.
                                    if (((DadosRedeFast)sender).TrabalhaComTecladoMaisVendido) {
                                        using (Alnolor.MGV7.Negocio.InfLayerTecladoNegocio infLayerTecladoNegocio = new Alnolor.MGV7.Negocio.InfLayerTecladoNegocio(CodigoLojaInt)) {
                                            List<InfLayerTecladoTO> layers = infLayerTecladoNegocio.SelecionaLayersMaisVendidos((int)balancaNegocio.CodTeclado);
                                            ((DadosRedeFast)sender).TeclasBalanca.AddRange(layers);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception) {
                ((DadosRedeFast)sender).TeclasBalanca = null;
            }
        }

        /// <summary>
        /// Fills MidiasBalanca and, for changed-data requests, MidiasExcluidasBalanca; unlike the
        /// extra-field handlers, it never turns a changed-data request into a full one.
        /// </summary>
        private void DadosFast_OnPedidoMidias(object sender, PedidoMessage e) {
            try {
                using (MidiaNegocio midiaNegocio = new MidiaNegocio(CodigoLojaInt)) {
                    // Completo picks the full-load event; every other option is logged as a
                    // changed-data send.
                    LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosMidiasCompleto : EventosLogEnumP11.SendDadosMidiasAlterados, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.RecebeBalanca, e.Balanca);
                    // Any option other than Completo takes the else branch, which asks only for
                    // changed media (the true flag) and reads deleted media codes for this scale
                    // from tbExclusaoBalMidia, ordered by MID_CODIGO.
                    if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo) {
                        // BalancaAclas scales get the item list linked to the scale in place of
                        // the media list, through ItemNegocio with its own query name.
                        if (e.ObjBalanca is BalancaAclas) {
                            using (ItemNegocio itemNegocio = new ItemNegocio(CodigoLojaInt)) {
                                ((DadosRedeFast)sender).MidiasBalanca = itemNegocio.ConsultaItensBalanca(e.Balanca, "itensAssociadosBalancaTx");
                            }
                        } else {
                            ((DadosRedeFast)sender).MidiasBalanca = midiaNegocio.SelecionaMidiasAssociadasBalancaEItem(e.Balanca);
                        }
                    } else {
                        ((DadosRedeFast)sender).MidiasBalanca = midiaNegocio.SelecionaMidiasAssociadasBalancaEItem(e.Balanca, true);
                        ((DadosRedeFast)sender).MidiasExcluidasBalanca = midiaNegocio.ConsultaInformacaoAExcluir(e.Balanca, "SELECT MID_CODIGO FROM tbExclusaoBalMidia WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY MID_CODIGO", true);
                    }
                }
            } catch (Exception) {
                ((DadosRedeFast)sender).MidiasBalanca = null;
                ((DadosRedeFast)sender).MidiasExcluidasBalanca = null;
            }
        }

        /// <summary>
        /// Fills the extra-field-1 lists and the line limit; a changed-data request may be turned
        /// into a full load when changes reach half of the full set.
        /// </summary>
        private void DadosFast_OnPedidoCamposExtra1(object sender, PedidoMessage e) {
            try {
                using (CampoExtra1Negocio campoExtraNegocio = new CampoExtra1Negocio(CodigoLojaInt)) {
                    LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosCamposExtra1Completo : EventosLogEnumP11.SendDadosCamposExtra1Alterados, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.RecebeBalanca, e.Balanca);
                    // The line limit depends on the scale type, not on the single scale.
                    using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(CodigoLojaInt)) {
                        int tipoBalanca = e.ObjBalanca.CodigoTipoBalanca;
                        List<AbstractTO> limites = limiteDadosNegocio.ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum.CAMPO_EXTRA1, tipoBalanca);
                        // Only the first limit record is used; with none found,
                        // LimiteLinhasCampoExtra1 keeps its previous value.
                        if (limites != null && limites.Count > 0) {
                            LimiteDadoTO limite = limites[0] as LimiteDadoTO;
                            ((DadosRedeFast)sender).LimiteLinhasCampoExtra1 = limite.NumMaxLinhas;
                        }
                    }

                    // The full load needs a single query; the changed-data branch below makes
                    // three.
                    if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo) {
                        ((DadosRedeFast)sender).CamposExtra1Balanca = campoExtraNegocio.ConsultaCamposExtras1AssociadosBalanca(e.Balanca, "selecionarCamposExtra1AssociadosTX");
                    } else {
                        // The full set is fetched in the changed-data branch too, so it is ready
                        // to replace the changed list if the threshold below is reached.
                        List<AbstractTO> dadosCompletosBalanca = campoExtraNegocio.ConsultaCamposExtras1AssociadosBalanca(e.Balanca, "selecionarCamposExtra1AssociadosTX");
                        ((DadosRedeFast)sender).CamposExtra1Balanca = campoExtraNegocio.ConsultaCamposExtras1AssociadosBalanca(e.Balanca, "selecionarCamposExtra1AlteradosAssociadosTX");
                        ((DadosRedeFast)sender).CamposExtra1ExcluidosBalanca = campoExtraNegocio.ConsultaInformacaoAExcluir(e.Balanca, "selecionarCamposExtra1ExcluidosTX");

                        // Deleted records count as changes, together with changed and new ones.
                        int qtdeDadosAlterados = ((DadosRedeFast)sender).CamposExtra1Balanca.Count + ((DadosRedeFast)sender).CamposExtra1ExcluidosBalanca.Count;
                        // Example: with 10 records in the full set, 10 / 2.0 = 5.0, so 5 or more
                        // changed plus deleted records switch to a full load and 4 do not; with 7
                        // records the threshold is 3.5, so 4 are needed. Dividing by 2.0 keeps the
                        // half. The qtde > 0 test stops an empty full set (0 <= 0) from switching.
                        // The switch is skipped when mantemCargaDeAlterados is set or the sender
                        // communicates via file.
                        if (!mantemCargaDeAlterados && qtdeDadosAlterados > 0 &&
                            (dadosCompletosBalanca.Count / 2.0) <= qtdeDadosAlterados && !((DadosRedeFast)sender).ComunicacaoViaArquivo) {
                            // The switch is logged before the message and the lists are changed.
                            GeraLogMudancaAlterados(TipoDadoEnum.CAMPO_EXTRA1, qtdeDadosAlterados, e.Balanca);
                            // The option is changed on both the message and the scale's
                            // communication options. The deleted list is then emptied, not nulled,
                            // since null on these lists marks a failure.
                            e.OpcaoComunicacao = OpcoesComunicacaoEnum.Completo;
                            e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CAMPO_EXTRA1] = OpcoesComunicacaoEnum.Completo;
                            ((DadosRedeFast)sender).CamposExtra1Balanca = dadosCompletosBalanca;
                            ((DadosRedeFast)sender).CamposExtra1ExcluidosBalanca.Clear();
                        }
                    }
                }
            } catch (Exception) {
                ((DadosRedeFast)sender).CamposExtra1Balanca = null;
                ((DadosRedeFast)sender).CamposExtra1ExcluidosBalanca = null;
            }
        }

        /// <summary>
        /// Writes an information log line for an automatic switch from changed-data to full load,
        /// with store, scale, the translated data-type name and the number of changes.
        /// </summary>
        private void GeraLogMudancaAlterados(TipoDadoEnum tipoDado, int qtdeAlterada, int balanca) {
            // The display name comes from the translation tag attribute on the enum value, looked
            // up through the translation cache.
            string nomeDado = TraducaoAlnolor.TraduzTagCache((int)LeitorAtributo.RecuperaTraducaoTagAttribute(tipoDado), "");
            LoggerApp.GeraLog($"Loja: {CodigoLojaInt} - Balança: {balanca} - mundança automática na opção de carga:  De alterados para completa. Dado: {nomeDado} - Qtde Alterados: {qtdeAlterada}", CategoriaLogAplicacao.INFORMACOES, true, true);
        }

        /// <summary>
        /// Same flow as the extra-field-1 handler, using the extra-field-2 queries, limit and
        /// sender properties.
        /// </summary>
        private void DadosFast_OnPedidoCamposExtra2(object sender, PedidoMessage e) {
            try {
                using (CampoExtra2Negocio campoExtraNegocio = new CampoExtra2Negocio(CodigoLojaInt)) {
                    LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosCamposExtra2Completo : EventosLogEnumP11.SendDadosCamposExtra2Alterados, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.RecebeBalanca, e.Balanca);
                    using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(CodigoLojaInt)) {
                        int tipoBalanca = e.ObjBalanca.CodigoTipoBalanca;
                        // Limit rows are looked up for CAMPO_EXTRA2 and this scale type; only the
                        // first is used.
                        List<AbstractTO> limites = limiteDadosNegocio.ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum.CAMPO_EXTRA2, tipoBalanca);
                        if (limites != null && limites.Count > 0) {
                            LimiteDadoTO limite = limites[0] as LimiteDadoTO;
                            ((DadosRedeFast)sender).LimiteLinhasCampoExtra2 = limite.NumMaxLinhas;
                        }
                    }

                    // The full load needs a single query; the changed-data branch fetches the full
                    // set as well, for a possible switch.
                    if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo) {
                        ((DadosRedeFast)sender).CamposExtra2Balanca = campoExtraNegocio.ConsultaCamposExtras2AssociadosBalanca(e.Balanca, "selecionarCamposExtra2AssociadosTX");
                    } else {
                        List<AbstractTO> dadosCompletosBalanca = campoExtraNegocio.ConsultaCamposExtras2AssociadosBalanca(e.Balanca, "selecionarCamposExtra2AssociadosTX");
                        ((DadosRedeFast)sender).CamposExtra2Balanca = campoExtraNegocio.ConsultaCamposExtras2AssociadosBalanca(e.Balanca, "selecionarCamposExtra2AlteradosAssociadosTX");
                        ((DadosRedeFast)sender).CamposExtra2ExcluidosBalanca = campoExtraNegocio.ConsultaInformacaoAExcluir(e.Balanca, "selecionarCamposExtra2ExcluidosTX");

                        // Example: full set of 20, 12 changed and 0 deleted gives 12 >= 10.0, so
                        // the load switches to full and the full set is sent.
                        int qtdeDadosAlterados = ((DadosRedeFast)sender).CamposExtra2Balanca.Count + ((DadosRedeFast)sender).CamposExtra2ExcluidosBalanca.Count;
                        if (!mantemCargaDeAlterados && qtdeDadosAlterados > 0 &&
                            (dadosCompletosBalanca.Count / 2.0) <= qtdeDadosAlterados && !((DadosRedeFast)sender).ComunicacaoViaArquivo) {
                            GeraLogMudancaAlterados(TipoDadoEnum.CAMPO_EXTRA2, qtdeDadosAlterados, e.Balanca);
                            e.OpcaoComunicacao = OpcoesComunicacaoEnum.Completo;
                            e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CAMPO_EXTRA2] = OpcoesComunicacaoEnum.Completo;
                            ((DadosRedeFast)sender).CamposExtra2Balanca = dadosCompletosBalanca;
                            ((DadosRedeFast)sender).CamposExtra2ExcluidosBalanca.Clear();
                        }
                    }
                }
            } catch (Exception) {
                ((DadosRedeFast)sender).CamposExtra2Balanca = null;
                ((DadosRedeFast)sender).CamposExtra2ExcluidosBalanca = null;
            }
        }

        /// <summary>
        /// Same flow as the other extra-field handlers, except that the extra-field-3 queries are
        /// chosen by boolean flags instead of query names, and the deleted query takes only the
        /// scale.
        /// </summary>
        private void DadosFast_OnPedidoCamposExtra3(object sender, PedidoMessage e) {
            try {
                using (CampoExtra3Negocio campoExtraNegocio = new CampoExtra3Negocio(CodigoLojaInt)) {
                    LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosCamposExtra3Completo : EventosLogEnumP11.SendDadosCamposExtra3Alterados, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.RecebeBalanca, e.Balanca);
                    using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(CodigoLojaInt)) {
                        int tipoBalanca = e.ObjBalanca.CodigoTipoBalanca;
                        List<AbstractTO> limites = limiteDadosNegocio.ConsultaPorTipoDadoECodTipoBalanca(TipoDadoEnum.CAMPO_EXTRA3, tipoBalanca);
                        if (limites != null && limites.Count > 0) {
                            LimiteDadoTO limite = limites[0] as LimiteDadoTO;
                            ((DadosRedeFast)sender).LimiteLinhasCampoExtra3 = limite.NumMaxLinhas;
                        }
                    }

                    // The flags (true, false) give the full set; the changed-data branch below
                    // uses (true, true) for changed records only.
                    if (e.OpcaoComunicacao == OpcoesComunicacaoEnum.Completo) {
                        ((DadosRedeFast)sender).CamposExtra3Balanca = campoExtraNegocio.ConsultaCamposExtras3AssociadosBalanca(e.Balanca, true, false);
                    } else {
                        // The full set is kept here so it can replace the changed list if the
                        // threshold is reached.
                        List<AbstractTO> dadosCompletosBalanca = campoExtraNegocio.ConsultaCamposExtras3AssociadosBalanca(e.Balanca, true, false);
                        ((DadosRedeFast)sender).CamposExtra3Balanca = campoExtraNegocio.ConsultaCamposExtras3AssociadosBalanca(e.Balanca, true, true);
                        ((DadosRedeFast)sender).CamposExtra3ExcluidosBalanca = campoExtraNegocio.ConsultaInformacaoAExcluir(e.Balanca);

                        // Changed plus deleted, compared below against half the full set.
                        int qtdeDadosAlterados = ((DadosRedeFast)sender).CamposExtra3Balanca.Count + ((DadosRedeFast)sender).CamposExtra3ExcluidosBalanca.Count;
                        if (!mantemCargaDeAlterados && qtdeDadosAlterados > 0 &&
                            (dadosCompletosBalanca.Count / 2.0) <= qtdeDadosAlterados && !((DadosRedeFast)sender).ComunicacaoViaArquivo) {
                            GeraLogMudancaAlterados(TipoDadoEnum.CAMPO_EXTRA3, qtdeDadosAlterados, e.Balanca);
                            e.OpcaoComunicacao = OpcoesComunicacaoEnum.Completo;
                            e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CAMPO_EXTRA3] = OpcoesComunicacaoEnum.Completo;
                            ((DadosRedeFast)sender).CamposExtra3Balanca = dadosCompletosBalanca;
                            ((DadosRedeFast)sender).CamposExtra3ExcluidosBalanca.Clear();
                        }
                    }
                }
            } catch (Exception) {
                ((DadosRedeFast)sender).CamposExtra3Balanca = null;
                ((DadosRedeFast)sender).CamposExtra3ExcluidosBalanca = null;
            }
        }

        /// <summary>
        /// Maps a data type and communication option to its log event and returns true. For
        /// unlisted types it returns false, and the event it returns must then be ignored.
        /// </summary>
        private bool getEvento(OpcoesComunicacaoEnum opcoesComunicacao, TipoDadoEnum tipoDado, out EventosLogEnumP11 evento) {
            // Types with load options choose between a full and a changed event by whether the
            // option is Completo; departments, sectors, keyboard, sounds and tares each have a
            // single event.
            switch (tipoDado) {
                case TipoDadoEnum.ITENS:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosItensCompleto : EventosLogEnumP11.SendDadosItensAlterados;
                    return true;
                case TipoDadoEnum.DEPARTAMENTOS:
                    evento = EventosLogEnumP11.SendDadosDepartamentos;
                    return true;
                case TipoDadoEnum.SETORES:
                    evento = EventosLogEnumP11.SendDadosSetores;
                    return true;
                case TipoDadoEnum.TECLADO:
                    evento = EventosLogEnumP11.SendDadosTeclasTeclado;
                    return true;
                case TipoDadoEnum.SONS:
                    evento = EventosLogEnumP11.SendDadosSons;
                    return true;
                case TipoDadoEnum.INFO_NUTRICIONAL:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosInfoNutricionalCompleto : EventosLogEnumP11.SendDadosInfoNutricionalAlterados;
                    return true;
                case TipoDadoEnum.INFO_EXTRA:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosInfoExtraCompleto : EventosLogEnumP11.SendDadosInfoExtraAlterados;
                    return true;
                case TipoDadoEnum.FORNECEDORES:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosFornecedoresCompleto : EventosLogEnumP11.SendDadosFornecedoresAlterados;
                    return true;
                case TipoDadoEnum.TARAS:
                    evento = EventosLogEnumP11.SendDadosTaras;
                    return true;
                case TipoDadoEnum.FRACIONADORES:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosFracionadoresCompleto : EventosLogEnumP11.SendDadosFracionadoresAlterados;
                    return true;
                case TipoDadoEnum.CONSERVACAO:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosConservacaoCompleto : EventosLogEnumP11.SendDadosConservacaoAlterados;
                    return true;
                case TipoDadoEnum.CAMPO_EXTRA1:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosCamposExtra1Completo : EventosLogEnumP11.SendDadosCamposExtra1Alterados;
                    return true;
                case TipoDadoEnum.CAMPO_EXTRA2:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosCamposExtra2Completo : EventosLogEnumP11.SendDadosCamposExtra2Alterados;
                    return true;
                case TipoDadoEnum.CAMPO_EXTRA3:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosCamposExtra3Completo : EventosLogEnumP11.SendDadosCamposExtra3Alterados;
                    return true;
                case TipoDadoEnum.ALERGICOS:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosAlergicosCompleto : EventosLogEnumP11.SendDadosAlergicosAlterados;
                    return true;
                case TipoDadoEnum.MIDIAS:
                    evento = opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.SendDadosMidiasCompleto : EventosLogEnumP11.SendDadosMidiasAlterados;
                    return true;
                default:
                    // An out parameter must be assigned on every path, so the default case sets an
                    // event even though it returns false.
                    evento = EventosLogEnumP11.SendDadosItensCompleto;
                    return false;
            }
        }

        #endregion

        /// <summary>
        /// Handles a communication failure of a BalancaPrix scale: logs an error for each data type
        /// due to be sent, then updates the scale record and communication state.
        /// </summary>
        private void balanca_OnFalhaComunicacao(object sender, AtualizacaoComunicacao e) {
            try {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(CodigoLojaInt)) {
                    // The cast throws if the sender is not a BalancaPrix; the catch below then
                    // logs it, and no state is saved.
                    int numBalanca = ((BalancaPrix)sender).Codigo;
                    Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> opcoes = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao;
                    // Types with option NaoEnviar were never due to be sent, so no error is logged
                    // for them.
                    foreach (TipoDadoEnum tipoDado in opcoes.Keys) {
                        if (opcoes[tipoDado] != OpcoesComunicacaoEnum.NaoEnviar) {
                            GeraLogProcesso11(opcoes[tipoDado], tipoDado, RetornoMsgLogEnum.Erro, LogAlnolorMessageSituacaoEnum.EnviaBalancaSemComunicacao, numBalanca);
                        }
                    }
                    // The state and transmission rate are saved only when the scale exists in this
                    // store; AtualizaEstadoComunicacao below still runs either way.
                    if (balancaNegocio.Localiza(numBalanca)) {
                        // This handler records COMUNICANDO, while the cancellation handler below
                        // records ERRO_COMUNICACAO.
                        balancaNegocio.EstadoUltimaCom = EstadoBalancaControleEnum.COMUNICANDO;
                        balancaNegocio.Salva();
                        SalvaTaxaTransmissao(e);
                    }
                }

                // Called after the using block, so the BalancaNegocio instance has already been
                // disposed.
                AtualizaEstadoComunicacao(sender as BalancaPrix, e);
            } catch (Exception ex) {
                // Exceptions are logged with the class and method name and not rethrown, so the
                // event source goes on.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROS, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Handles a cancelled scale with the same steps as the failure handler, but saves
        /// ERRO_COMUNICACAO as the last communication state.
        /// </summary>
        private void balanca_OnBalancaCancelada(object sender, AtualizacaoComunicacao e) {
            try {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(CodigoLojaInt)) {
                    int numBalanca = ((BalancaPrix)sender).Codigo;
                    Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> opcoes = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao;
                    foreach (TipoDadoEnum tipoDado in opcoes.Keys) {
                        // Only data types whose option is not NaoEnviar get an error entry.
                        if (opcoes[tipoDado] != OpcoesComunicacaoEnum.NaoEnviar) {
                            GeraLogProcesso11(opcoes[tipoDado], tipoDado, RetornoMsgLogEnum.Erro, LogAlnolorMessageSituacaoEnum.EnviaBalancaSemComunicacao, numBalanca);
                        }
                    }
                    // The code is read from the sender again; it equals numBalanca.
                    if (balancaNegocio.Localiza(((BalancaPrix)sender).Codigo)) {
                        balancaNegocio.EstadoUltimaCom = EstadoBalancaControleEnum.ERRO_COMUNICACAO;
                        balancaNegocio.Salva();
                        SalvaTaxaTransmissao(e);
                    }
                }

                // The communication state is refreshed even when the scale was not found above.
                AtualizaEstadoComunicacao(sender as BalancaPrix, e);
            } catch (Exception ex) {
                // Errors are logged and not rethrown, as in the failure handler.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROS, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion
    }
}
