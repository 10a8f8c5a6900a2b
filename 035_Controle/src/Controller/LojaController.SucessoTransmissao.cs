/*
 * Handles a scale's successful-transmission event by marking the sent data as updated and logging
 * one success event per data kind. For each data kind the scale's communication options send (any
 * value but NaoEnvia), it marks the store's records of that kind for the scale using
 * dataPreparacao, then writes a log event. The event is the full-send one when the option is
 * Completo and the increment one otherwise. Items are processed for every configuration type in
 * cfgComunicacao, and the remaining kinds only for the four load job types. For a
 * BalancaPrixRedeFast sender it also stores the scale's load number and derives the
 * last-communication state from the program and scale load counters. It may then queue a firmware
 * check, and finally saves the transmission rate and communication state; everything runs in one
 * try, so any exception logs and skips the remaining steps.
 */
using System;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Controle.Controller
{
    internal partial class LojaController
    {
        /// <summary>
        /// Expects sender to be a BalancaPrix, since nearly every step casts it directly. e is only
        /// passed on, at the end, to SalvaTaxaTransmissao and AtualizaEstadoComunicacao.
        /// </summary>
        private void balanca_OnSucessoTransmissao(object sender, AtualizacaoComunicacao e)
        {
            // Reassigned inside each data-kind block before any read of it, so a value never
            // carries over from one kind's block to the next.
            OpcoesComunicacaoEnum opcoesComunicacao;
            try
            {
                // Items are handled for every configuration type. The other data kinds below are
                // handled only for the load jobs. A missing key is treated the same as NaoEnvia.
                if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Item))
                {
                    // An Item option of NaoEnvia skips both the item marking and the load-number
                    // bookkeeping below, because the BalancaPrixRedeFast block is nested inside
                    // this branch.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Item] != OpcoesComunicacaoEnum.NaoEnvia)
                    {
                        // Only Completo selects the full-send item event further down; every other
                        // sending option selects the increment event.
                        opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Item];

                        // The item business object is disposed when this block ends, before the
                        // BalancaNegocio below is created, so the two are never open together.
                        using (ItemNegocio itemNegocio = new ItemNegocio(CodigoLojaInt))
                        {
                            // Items are marked as updated only for the load jobs (the full load is
                            // the job the Carga screen and the schedule write). For other types the
                            // item event is still logged, but no records are marked.
                            if (cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA || cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA_AUTO ||
                                cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL || cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL_AUTO)
                            {
                                // Records are marked against this scale's code with the same
                                // dataPreparacao value that every other data kind below also uses.
                                itemNegocio.MarcaItensParaAtualizados(((BalancaPrix)sender).Codigo, dataPreparacao);
                            }

                            // Any value other than Completo is logged as the increment event, so a
                            // new option value would fall into the increment branch. This cast
                            // needs sender to be BalancaPrixRedeFast, unlike the BalancaPrix casts
                            // around it. Any other sender throws here and falls to the catch,
                            // before the load counter, firmware, rate and state steps run.
                            LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaItemEnviado : EventosLogEnumP11.BalancaItemAcrescimoEnviado, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                        }

                        // Runs only inside the item branch, so a transmission whose Item option is
                        // missing or NaoEnvia leaves the stored load numbers and
                        // last-communication state unchanged.
                        if (sender is BalancaPrixRedeFast)
                        {
                            using (BalancaNegocio balancaNegocio = new BalancaNegocio(CodigoLojaInt))
                            {
                                // The load number the scale reported in its DadosFast is written
                                // before Localiza loads the record, so the comparison below can
                                // see the newly stored number.
                                balancaNegocio.MarcaNumeroCargaBalanca(((BalancaPrixRedeFast)(sender)).Codigo, ((BalancaPrixRedeFast)(sender)).DadosFast.NCargaBalanca);

                                // If no record is found for this code, Localiza returns false and
                                // the state is neither computed nor saved.
                                if (balancaNegocio.Localiza(((BalancaPrixRedeFast)(sender)).Codigo, null))
                                {
                                    // Equal counters mean the scale holds the load the program
                                    // produced. For example, program 12 and scale 12 give CargaOk,
                                    // while program 12 and scale 11 give
                                    // IntegridadeCargaComPendencia.
                                    if (balancaNegocio.NumeroCargaPrograma == balancaNegocio.NumeroCargaBalanca)
                                    {
                                        balancaNegocio.EstadoUltimaCom = EstadoBalancaControleEnum.CargaOk;
                                    }
                                    else
                                    {
                                        balancaNegocio.EstadoUltimaCom = EstadoBalancaControleEnum.IntegridadeCargaComPendencia;
                                    }

                                    // Persists the state just set on the located record; the
                                    // counters themselves are not changed by this block.
                                    balancaNegocio.Salva();
                                }

                            }
                        }
                    }
                }

                // The same four load job types that gate item marking above. Any other
                // configuration type skips every block from here through DadosDeSaude and goes
                // straight to the firmware step.
                if (cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA || cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA_AUTO ||
                    cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL || cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_PARCIAL_AUTO)
                {
                    // Each kind below follows the item pattern: a missing key or NaoEnvia skips
                    // it. Otherwise the kind's records are marked and then its Completo or
                    // increment event is logged.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InformacaoExtra))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.InformacaoExtra] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.InformacaoExtra];

                            using (InformacaoExtraNegocio informacaoExtraNegocio = new InformacaoExtraNegocio(CodigoLojaInt))
                            {
                                // Marking comes before logging, so if marking throws, no success
                                // event is written for this kind and the handler ends in the
                                // catch.
                                informacaoExtraNegocio.MarcaIEsParaAtualizadas(((BalancaPrix)sender).Codigo, dataPreparacao);
                                // As with the item log, this cast throws for a sender that isn't
                                // BalancaPrixRedeFast. That happens after the records were already
                                // marked, and every kind after this one is then left unprocessed.
                                LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaInformacaoExtraEnviada : EventosLogEnumP11.BalancaInformacaoExtraAcrescimoEnviada, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                            }
                        }
                    }

                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InformacaoNutricional))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.InformacaoNutricional] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.InformacaoNutricional];
                            // Nutritional information uses the same mark-then-log order with its
                            // own business class and events.
                            using (InformacaoNutricionalNegocio informacaoNutricionalNegocio = new InformacaoNutricionalNegocio(CodigoLojaInt))
                            {
                                // Uses the same scale code and dataPreparacao as the item and
                                // extra-information marking, so all kinds sent in one transmission
                                // share one mark.
                                informacaoNutricionalNegocio.MarcaINsParaAtualizadas(((BalancaPrix)sender).Codigo, dataPreparacao);
                                LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaInformacaoNutricionalEnviada : EventosLogEnumP11.BalancaInformacaoNutricionalAcrescimoEnviada, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                            }
                        }
                    }

                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Fornecedor))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Fornecedor] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Fornecedor];
                            // Suppliers are handled exactly like nutritional information: the
                            // records are marked, then the event is chosen by Completo versus
                            // increment.
                            using (FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(CodigoLojaInt))
                            {
                                fornecedorNegocio.MarcaFornsParaAtualizados(((BalancaPrix)sender).Codigo, dataPreparacao);
                                LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaFornecedorEnviado : EventosLogEnumP11.BalancaFornecedorAcrescimoEnviado, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                            }
                        }
                    }

                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Conservacao))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Conservacao] != OpcoesComunicacaoEnum.NaoEnvia)
                        {

                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Conservacao];
                            // Conservation data repeats the pattern. Its log line still picks
                            // between full and increment events from the option read just above.
                            using (ConservacaoNegocio conservacaoNegocio = new ConservacaoNegocio(CodigoLojaInt))
                            {
                                conservacaoNegocio.MarcaConservacoesParaAtualizadas(((BalancaPrix)sender).Codigo, dataPreparacao);
                                LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaConservacaoEnviada : EventosLogEnumP11.BalancaConservacaoAcrescimoEnviada, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                            }
                        }
                    }

                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Fracionador))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Fracionador] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Fracionador];
                            // The fracionador kind repeats the same steps with its own business
                            // class, marking method and pair of events.
                            using (FracionadorNegocio fracionadorNegocio = new FracionadorNegocio(CodigoLojaInt))
                            {
                                fracionadorNegocio.MarcaFracionadoresParaAtualizados(((BalancaPrix)sender).Codigo, dataPreparacao);
                                LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaFracionadorEnviado : EventosLogEnumP11.BalancaFracionadorAcrescimoEnviado, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                            }
                        }
                    }

                    // The four extra-field kinds (CampoExtra1 to CampoExtra4) each have their own
                    // business class and events but are handled identically, in numeric order.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra1))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CampoExtra1] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CampoExtra1];
                            using (CampoExtra1Negocio campoExtra1Negocio = new CampoExtra1Negocio(CodigoLojaInt))
                            {
                                campoExtra1Negocio.MarcaCamposExtra1ParaAtualizados(((BalancaPrix)sender).Codigo, dataPreparacao);
                                LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaCampoExtra1Enviado : EventosLogEnumP11.BalancaCampoExtra1AcrescimoEnviado, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                            }
                        }
                    }

                    // The second extra field is marked and logged the same way; a failure in the
                    // first extra field's block means this one never runs.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra2))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CampoExtra2] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CampoExtra2];
                            using (CampoExtra2Negocio campoExtra2Negocio = new CampoExtra2Negocio(CodigoLojaInt))
                            {
                                campoExtra2Negocio.MarcaCamposExtra2ParaAtualizados(((BalancaPrix)sender).Codigo, dataPreparacao);
                                LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaCampoExtra2Enviado : EventosLogEnumP11.BalancaCampoExtra2AcrescimoEnviado, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                            }
                        }
                    }

                    // The third extra field is processed only after the first two blocks complete
                    // without throwing.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra3))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CampoExtra3] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CampoExtra3];
                            using (CampoExtra3Negocio campoExtra3Negocio = new CampoExtra3Negocio(CodigoLojaInt))
                            {
                                campoExtra3Negocio.MarcaCamposExtra3ParaAtualizados(((BalancaPrix)sender).Codigo, dataPreparacao);
                                LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaCampoExtra3Enviado : EventosLogEnumP11.BalancaCampoExtra3AcrescimoEnviado, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                            }
                        }
                    }

                    // The fourth extra field is the last kind here that has its own marking method
                    // before logging. PLU, Loja, TituloPlu and InformacaoConsumidor that follow
                    // only log.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.CampoExtra4))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CampoExtra4] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.CampoExtra4];
                            using (CampoExtra4Negocio campoExtra4Negocio = new CampoExtra4Negocio(CodigoLojaInt))
                            {
                                campoExtra4Negocio.MarcaCamposExtra4ParaAtualizados(((BalancaPrix)sender).Codigo, dataPreparacao);
                                LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaCampoExtra4Enviado : EventosLogEnumP11.BalancaCampoExtra4AcrescimoEnviado, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                            }
                        }
                    }

                    // PLU marks no records. It logs one fixed event whenever its option is
                    // anything but NaoEnvia, whether Completo or increment.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.PLU))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.PLU] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            // The option value is stored, but the event below does not depend on
                            // it.
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.PLU];
                            // The PLU option is reported through the barcode-type event.
                            LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(EventosLogEnumP11.BalancaTipoCodigoBarrasEnviado, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                        }
                    }

                    // The store kind, like PLU, only logs a single fixed event and marks nothing.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Loja))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Loja] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Loja];
                            LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(EventosLogEnumP11.BalancaLojaEnviada, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                        }
                    }

                    // The PLU title kind is also log-only, with one event regardless of Completo.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.TituloPlu))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.TituloPlu] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.TituloPlu];
                            LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(EventosLogEnumP11.BalancaTituloPluEnviado, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                        }
                    }

                    // Consumer information is log-only as well, with a fixed event for any sending
                    // option.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.InformacaoConsumidor))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.InformacaoConsumidor] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.InformacaoConsumidor];
                            LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(EventosLogEnumP11.BalancaInformacaoConsumidorEnviada, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                        }
                    }

                    // Media is marked like the earlier kinds.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.Midia))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Midia] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Midia];
                            // Unlike the earlier kinds, the media business object is disposed
                            // before the log call, because the log line sits outside its using
                            // block.
                            using (MidiaNegocio midiaNegocio = new MidiaNegocio(CodigoLojaInt))
                            {
                                midiaNegocio.MarcaMidiasParaAtualizados(((BalancaPrix)sender).Codigo, dataPreparacao);
                            }

                            // Chooses between the full and increment media events the same way the
                            // item and other marked kinds do.
                            LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(opcoesComunicacao == OpcoesComunicacaoEnum.Completo ? EventosLogEnumP11.BalancaMidiaEnviada : EventosLogEnumP11.BalancaMidiaAcrescimoEnviada, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                        }
                    }

                    // Health data is the last kind in the load-job block. It only logs a fixed
                    // event and marks no records.
                    if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(TipoDadoEnum.DadosDeSaude))
                    {
                        if (((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.DadosDeSaude] != OpcoesComunicacaoEnum.NaoEnvia)
                        {
                            opcoesComunicacao = ((BalancaPrix)sender).ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.DadosDeSaude];
                            LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(EventosLogEnumP11.BalancaDadosSaudeEnviado, RetornoMsgLogEnum.Normal, LogAlnolorMessageSituacaoEnum.OperacaoEfetuadaComSucesso, ((BalancaPrixRedeFast)(sender)).Codigo);
                        }
                    }
                }

                // Runs for every configuration type, not only the load jobs. The is check skips
                // non-BalancaPrix senders here, though the earlier casts to BalancaPrix would
                // already have sent such a sender to the catch.
                if (sender is BalancaPrix && PermiteAtualizacaoAutomatica((BalancaPrix)sender))
                {
                    // Looked up by the scale's own store code and scale code, not by
                    // CodigoLojaInt.
                    InformacoesDMPTO infoDMP = GetInformacoesDMP(((BalancaPrix)sender).CodigoDaLoja, ((BalancaPrix)sender).Codigo);

                    // A null result or an empty VersaoBalanca means no scale firmware version is
                    // known, so no verification request is built.
                    if (infoDMP != null && !string.IsNullOrEmpty(infoDMP.VersaoBalanca))
                    {
                        // The request combines the scale type from the DMP data with the scale's
                        // own codes and the full DMP record.
                        RequisicaoVerificarAttFirmware requisicao = new RequisicaoVerificarAttFirmware();
                        requisicao.TipoBalanca = infoDMP.TipoBalanca;
                        requisicao.CodigoBalanca = ((BalancaPrix)sender).Codigo;
                        requisicao.CodigoLoja = ((BalancaPrix)sender).CodigoDaLoja;
                        requisicao.Dmp = infoDMP;

                        // The shared field on LojasController.Instancia is passed by ref, so the
                        // licensing call can assign it directly rather than only reading it.
                        Licenciamento.GetLicenciamento().RegistraPedidoSolicitacaoVerificacaoFirmware(requisicao, ref LojasController.Instancia._integridadeMonitoramentoVersaoSoftware);
                    }
                }

                // The rate and state updates run for every configuration type, but only after all
                // earlier steps succeed; any exception above skips both.
                SalvaTaxaTransmissao(e);
                // The as cast yields null for a non-BalancaPrix sender instead of throwing, unlike
                // the direct casts used everywhere else in this handler.
                AtualizaEstadoComunicacao(sender as BalancaPrix, e);
            }
            catch (Exception ex)
            {
                // Logs with the runtime type name and this method's name. The exception is not
                // rethrown, so whatever raised the event gets no sign of the failure.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, true, true);
            }
        }
    }
}
