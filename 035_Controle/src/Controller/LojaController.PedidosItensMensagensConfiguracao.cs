/*
 * Answers data requests coming from the scale network layer: each DadosFast_OnPedido handler
 * receives a DadosRedeFast sender and a PedidoMessage naming a scale, opens business objects for
 * the store code, and writes its results onto properties of the sender. The item handler chooses
 * between a full and an incremental item load, the message handler fills static or
 * promotion-driven advertising text, and the configuration handler gathers parameters, labels,
 * operators, network endpoints and licence data through the helper methods below it. Each handler
 * catches every exception, clears the sender properties it fills and logs the failure.
 * Transmission-rate records are stored separately, and a string helper switches off an
 * online-operations flag inside stored integration JSON.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using Alnolor.Componentes;
using System.Data;
using System.Data.SqlClient;
using System.Timers;
using Alnolor.MGV7.Comunicacao;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comunicacao.RedeFast;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using System.Web.Security;

namespace Controle.Controller
{
    internal partial class LojaController 
    {
#region Eventos Comunicação

        /// <summary>
        /// Guarda dados da taxa de transmissão das balanças
        /// </summary>
        /// <param name="e"></param>
        private void SalvaTaxaTransmissao(AtualizacaoComunicacao e)
        {
            // Any failure while saving is only logged, under the temporary-files category, so a
            // transmission-rate update never interrupts the communication that reported it.
            try
            {
                using (var tBNegocio = new TaxaTransmissaoBalancaNegocio(this.CodigoLojaInt))
                {
                    // Updates with a zero or negative byte count are not stored; only real
                    // transfers become a rate record of bytes over milliseconds for the scale.
                    if (e.QuantidadeBytes > 0)
                    {
                        tBNegocio.FTaxaTransmissaoBalancaTO.CodBalanca = e.Balanca;
                        tBNegocio.FTaxaTransmissaoBalancaTO.Milissegundos = e.QuantidadeMilissegundos;
                        tBNegocio.FTaxaTransmissaoBalancaTO.Bytes = e.QuantidadeBytes;
                        // The TO fields are filled right before Salva, which persists the values
                        // currently held in FTaxaTransmissaoBalancaTO for this store.
                        tBNegocio.Salva();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ArquivosTemporarios, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Fills ItensBalanca, and for incremental loads also PrecosItensBalanca and
        /// ItensExcluidosBalanca, then GlaciadosBalanca, for the scale in e.Balanca. An incremental
        /// request can be promoted to a full load here, and the promotion is written back both into
        /// e and into the scale's communication options.
        /// </summary>
        private void DadosFast_OnPedidoItens(object sender, PedidoMessage e)
        {
            try
            {
                using (ItemNegocio itemNegocio = new ItemNegocio(CodigoLojaInt))
                {

                    // The log entry uses the option as requested, so a request later promoted to a
                    // full load is still logged here as incremental; the promotion gets its own
                    // entry through GeraLogMudancaAlterados.
                    LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(e.OpcaoComunicacao == OpcoesComunicacaoEnum.apenasCompletos ?
                                        EventosLogEnumP11.BaixaCompleta : EventosLogEnumP11.BaixaIncremental,
                                    RetornoMsgLogEnum.Geracao, LogAlnolorMessageSituacaoEnum.Aguardando, e.Balanca);

                    switch (e.OpcaoComunicacao)
                    {
                        // A full load always sends every item associated with the scale, without
                        // looking at pending changes.
                        case OpcoesComunicacaoEnum.apenasCompletos:
                            {
                                (sender as DadosRedeFast).ItensBalanca = itemNegocio.ConsultaItensBalanca(e.Balanca, "itensAssociadosBalancaTx", true);
                            }
                            break;
                        default:
                            {
                                // alterouOpcao and temItensAlterados start false, so when
                                // mantemCargaDeAlterados is set the counting block is skipped and
                                // the incremental branch is always taken.
                                bool alterouOpcao = false;
                                bool viaArquivo = (sender as DadosRedeFast).ComunicacaoViaArquivo;
                                bool temItensAlterados = false;
                                if (!mantemCargaDeAlterados)
                                {
                                    // Total items linked to the scale, leaving out items
                                    // deactivated for that scale; this is the base for the
                                    // half-of-the-base rule below.
                                    int numeroItens = itemNegocio.ConsultaQtdItensBalanca(e.Balanca, "SELECT COUNT(IB.ITN_CODIGO) FROM tbSupervisaoItemBalanca AS IB WHERE (IB.BAL_CODIGO = @BAL_CODIGO)  AND not exists(select bid.BID_CODIGO from tbBalItemDesativado BID where bid.BAL_CODIGO = ib.BAL_CODIGO and bid.ITN_CODIGO = ib.ITN_CODIGO)");

                                    // Items in state 2 or 3 that are not deactivated for the
                                    // scale.
                                    int itensAlterados = itemNegocio.ConsultaQtdItensBalanca(e.Balanca, "SELECT COUNT(IB.ITN_CODIGO) FROM tbSupervisaoItemBalanca AS IB WHERE (IB.BAL_CODIGO = @BAL_CODIGO) AND (ITB_ESTADO = 2 OR ITB_ESTADO = 3) AND not exists(select bid.BID_CODIGO from tbBalItemDesativado BID where bid.BAL_CODIGO = ib.BAL_CODIGO and bid.ITN_CODIGO = ib.ITN_CODIGO)");
                                    // Items queued for deletion from this scale; these are not
                                    // filtered by the deactivation table.
                                    int itensExcluidos = itemNegocio.ConsultaQtdItensBalanca(e.Balanca, "SELECT COUNT(ITN_CODIGO) FROM tbExclusaoItemBalanca WHERE (BAL_CODIGO = @BAL_CODIGO)");
                                    // State-3 items that also join to tbSupervisaoItens; such rows
                                    // are counted here and again in itensAlterados, so each of
                                    // them adds two to the total.
                                    int itensAlteradosEfetivamente = itemNegocio.ConsultaQtdItensBalanca(e.Balanca, $@"SELECT COUNT(IB.ITN_CODIGO) FROM tbSupervisaoItemBalanca AS IB INNER JOIN
                         tbSupervisaoItens AS I ON IB.ITN_CODIGO = I.ITN_CODIGO
                        WHERE(IB.BAL_CODIGO = @BAL_CODIGO) AND (IB.ITB_ESTADO = 3) and
                        not exists(select bid.BID_CODIGO from tbBalItemDesativado BID where bid.BAL_CODIGO = ib.BAL_CODIGO and bid.ITN_CODIGO = ib.ITN_CODIGO)");

                                    // Example: 100 items, 30 in state 2 or 3 of which 10 are in
                                    // state 3, and 5 deletions give 30 + 5 + 10 = 45.
                                    int totalAlterado = itensAlterados + itensExcluidos + itensAlteradosEfetivamente;

                                    // The division uses a double so odd counts are not truncated.
                                    // With 100 items, a total of 50 switches to a full load (50.0
                                    // <= 50) and 49 does not; with 0 items any positive total
                                    // qualifies. File-based communication never takes this path.
                                    if (totalAlterado > 0 && (numeroItens / 2.0D <= totalAlterado) && !viaArquivo) //Pelo menos 50% da base de itens
                                    {
                                        alterouOpcao = true;
                                        GeraLogMudancaAlterados(TipoDadoEnum.Item, totalAlterado, e.Balanca);
                                    }


                                    // Recorded for the file-based case, where any change at all,
                                    // not only half of the base, forces a full load.
                                    temItensAlterados = totalAlterado > 0;
                                }
                                // Either the network rule fired or the scale is fed by file and
                                // has pending changes; in both cases the full item list replaces
                                // the three incremental lists.
                                if (alterouOpcao || (viaArquivo && temItensAlterados))
                                {
                                    // Writing apenasCompletos into the scale's own option list as
                                    // well as into e keeps both views of this request consistent
                                    // after the promotion.
                                    e.ObjBalanca.ConfiguracaoComunicacao.ListaOpcoesComunicacao[TipoDadoEnum.Item] = OpcoesComunicacaoEnum.apenasCompletos;
                                    e.OpcaoComunicacao = OpcoesComunicacaoEnum.apenasCompletos;
                                    (sender as DadosRedeFast).ItensBalanca = itemNegocio.ConsultaItensBalanca(e.Balanca, "itensAssociadosBalancaTx", true);
                                }
                                else
                                {
                                    (sender as DadosRedeFast).ItensBalanca = itemNegocio.ConsultaItensBalanca(e.Balanca, "itensAlteradosBalancaTx", true);
                                    (sender as DadosRedeFast).PrecosItensBalanca = itemNegocio.ConsultaItensBalanca(e.Balanca, "precosAlteradosBalancaTx", false);
                                    (sender as DadosRedeFast).ItensExcluidosBalanca = itemNegocio.ConsultaInformacaoAExcluir(e.Balanca, "itensExcluidosBalancaTx", false);

                                }
                            }
                            // The incremental branch sends changed items, changed prices and
                            // deletions as three separate lists, and only there are prices and
                            // deletions filled.
                            break;
                    }

                    // Glazing percentages are sent whatever item mode was chosen, and they are not
                    // filtered by scale.
                    using (PercentualGlaciamentoNegocio percentualGlaciamentoNegocio = new PercentualGlaciamentoNegocio(CodigoLojaInt))
                    {
                        (sender as DadosRedeFast).GlaciadosBalanca = percentualGlaciamentoNegocio.SelecionaTOs();
                    }
                }
            }
            catch (Exception ex)
            {
                (sender as DadosRedeFast).ItensBalanca = null;
                (sender as DadosRedeFast).PrecosItensBalanca = null;
                (sender as DadosRedeFast).ItensExcluidosBalanca = null;
                (sender as DadosRedeFast).GlaciadosBalanca = null;
                // The four item outputs were cleared just above, so after a failure the sender
                // holds no partially filled item data for this request.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Falha, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }

        /// <summary>
        /// Processa os dados da mensagem dinamica
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="msgNegocio"></param>
        private void ProcessarDadosMensagemPublicitariaDinamica(object sender, PedidoMessage e, MensagemPublicitariaNegocio msgNegocio)
        {
            // With the promotions feature off nothing is written, and MensagemBalanca keeps
            // whatever value the sender already held.
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PROMOCOES_INTELIGENTES))
            {
                using (DeptosBalancaNegocio deptosNegocio = new DeptosBalancaNegocio(this.CodigoLojaInt))
                {
                    // Promotions are matched through the departments linked to the scale, so a
                    // scale with no departments gets an empty list passed on.
                    List<int> listaDepartamento = (deptosNegocio.SelecionaPorBalanca(e.Balanca)).Select(x => x.CodigoDepto).ToList();
                    using (PromocoesInteligentesNegocio promocoesNegocio = new PromocoesInteligentesNegocio(this.CodigoLojaInt))
                    {
                        using (ItemNegocio itemNegocio = new ItemNegocio(CodigoLojaInt))
                        {
                            // At most ten promotions are fetched, ordered by the largest discount;
                            // each one can feed at most one message line.
                            IList<AbstractTO> listaPromocoes = promocoesNegocio.SelecionaPromocoesMaiorDescontoPorDeptos(listaDepartamento, 10);
                            // With no promotions found MensagemBalanca is not assigned, so the
                            // dynamic message produces no output for this scale.
                            if (listaPromocoes != null && listaPromocoes.Count > 0)
                            {
                                (sender as DadosRedeFast).MensagemBalanca = new MensagemPublicitariaTO();
                                (sender as DadosRedeFast).MensagemBalanca.Codigo = msgNegocio.Codigo;
                                (sender as DadosRedeFast).MensagemBalanca.Data = msgNegocio.MensagemPublicitaria.Data;

                                // Index of the next unused promotion; it only advances when a line
                                // holding a template marker is processed.
                                int indicePromocao = 0;

                                // Lines are edited in place inside msgNegocio.ListaLinha and then
                                // handed to the sender, so these changes apply only to this loaded
                                // copy of the message.
                                for (int indiceLinha = 0; indiceLinha < msgNegocio.ListaLinha.Count(); indiceLinha++)
                                {
                                    if (indicePromocao < listaPromocoes.Count)
                                    {
                                        if (!String.IsNullOrEmpty(msgNegocio.ListaLinha[indiceLinha].DadosMensagemDinamica))
                                        {
                                            // A '{' marks the line as a template to be compiled
                                            // with promotion data; a line without one is copied as
                                            // plain text and uses no promotion.
                                            if (msgNegocio.ListaLinha[indiceLinha].DadosMensagemDinamica.IndexOf('{') >= 0)
                                            {
                                                PromocaoInteligenteTO promocao = (PromocaoInteligenteTO)(listaPromocoes[indicePromocao]);

                                                // The item of the promotion is looked up by code and
                                                // then used together with the promotion to fill the
                                                // template.
                                                ItemTO itemTO = itemNegocio.SelecionaPorCodigo(promocao.CodigoItem,true,false);

                                                if (itemTO != null)
                                                {
                                                        // CompilarMensagem replaces the template text with
                                                        // data from the item and the promotion, and the
                                                        // result becomes the text shown on the scale.
                                                        msgNegocio.ListaLinha[indiceLinha].Descricao = ParserMensagemDinamica.CompilarMensagem(msgNegocio.ListaLinha[indiceLinha].DadosMensagemDinamica, itemTO, promocao);
                                                }
                                                else
                                                {
                                                    // If the promoted item is not found, the line is
                                                    // blanked and disabled, and the promotion is still
                                                    // used up, so the next template line moves on to the
                                                    // next promotion.
                                                    msgNegocio.ListaLinha[indiceLinha].Ativado = false;
                                                    msgNegocio.ListaLinha[indiceLinha].Descricao = "";
                                                }
                                                // Advancing here, after either outcome, pairs
                                                // template lines with promotions in order: the first
                                                // template line gets the largest discount.
                                                indicePromocao++;
                                            }                                            
                                            else
                                                msgNegocio.ListaLinha[indiceLinha].Descricao = msgNegocio.ListaLinha[indiceLinha].DadosMensagemDinamica;
                                        }
                                        else
                                        {
                                            // A line with no dynamic content is disabled and
                                            // blanked rather than sent empty.
                                            msgNegocio.ListaLinha[indiceLinha].Ativado = false;
                                            msgNegocio.ListaLinha[indiceLinha].Descricao = "";
                                        }
                                    }
                                    else
                                    {
                                        // Reached once every fetched promotion has been used,
                                        // whatever the line holds.
                                        msgNegocio.ListaLinha[indiceLinha].Ativado = false;
                                        msgNegocio.ListaLinha[indiceLinha].Descricao = "";
                                    }
                                }
                                (sender as DadosRedeFast).MensagemBalanca.ListaMensagemLinha = new List<MensagemLinhaTO>(msgNegocio.ListaLinha);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills MensagemBalanca with the advertising message linked to the scale. If the scale is
        /// not found, has no message code or the message cannot be loaded, the property is left
        /// untouched; on failure it is set to null.
        /// </summary>
        private void DadosFast_OnPedidoMensagem(object sender, PedidoMessage e)
        {
            try
            {
                using (BalancaNegocio balancaRedeFastNegocio = new BalancaNegocio(CodigoLojaInt))
                {

                    // Localiza loads the scale's record into balancaRedeFastNegocio;
                    // CodMsgPublicitaria is read from that loaded record.
                    if (balancaRedeFastNegocio.Localiza(e.Balanca))
                    {

                        if ((balancaRedeFastNegocio.CodMsgPublicitaria.HasValue))
                        {//verifica se tem Mensagem Publicitaria associada a balanca
                            // The execution-download event is logged only when the scale actually
                            // has a linked message.
                            LogAlnolorMessageNegocio.ObtemInstancia(CodigoLojaInt).GeraLogProcesso11(EventosLogEnumP11.BaixaExecucao,
                                RetornoMsgLogEnum.Geracao, LogAlnolorMessageSituacaoEnum.Aguardando, e.Balanca);

                            using (MensagemPublicitariaNegocio msgNegocio = new MensagemPublicitariaNegocio(CodigoLojaInt))
                            {
                                //pega a mensagem pelo codigo da mesma

                                if (msgNegocio.Localiza(balancaRedeFastNegocio.CodMsgPublicitaria.Value))
                                {

                                    // Static messages are copied as they are. Dynamic ones go
                                    // through promotion processing, which can disable or rewrite
                                    // lines and which does nothing when the promotions feature is
                                    // off.
                                    if (msgNegocio.MensagemPublicitaria.MensagemDinamica == false)
                                    {
                                        (sender as DadosRedeFast).MensagemBalanca = new MensagemPublicitariaTO();

                                        (sender as DadosRedeFast).MensagemBalanca.Codigo = msgNegocio.Codigo;
                                        (sender as DadosRedeFast).MensagemBalanca.Data = msgNegocio.MensagemPublicitaria.Data;
                                        (sender as DadosRedeFast).MensagemBalanca.ListaMensagemLinha = new List<MensagemLinhaTO>(msgNegocio.ListaLinha);

                                    }
                                    else
                                    {
                                        //verifica se a funcionalidade das promicoes inteligentes está ativa
                                        //para processar a mensagem publicitaria dinamica
                                        ProcessarDadosMensagemPublicitariaDinamica(sender, e, msgNegocio);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                (sender as DadosRedeFast).MensagemBalanca = null;
                // MensagemBalanca is cleared before logging, so a failed request does not keep a
                // message from an earlier request.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Falha, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Fills the sender with everything a scale needs for its configuration. The label-field
        /// and Code128 helpers read configuracaoDaLoja and append to the sender, and
        /// DadosParaRedeFast is assigned only after all of its fields have been set. Nothing is
        /// filled when the scale code is unknown.
        /// </summary>
        private void DadosFast_OnPedidoConfiguracao(object sender, PedidoMessage e)
        {
            try
            {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(CodigoLojaInt))
                {

                    // Only the load number, the first element of the returned tuple, is used.
                    int nCarga = balancaNegocio.SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(e.Balanca, true).Item1;
                    BalancaTO balancaTO = balancaNegocio.SelecionaPorCodigo(e.Balanca);

                    if (balancaTO != null)
                    {
                        // Collected locally and assigned to the sender once complete.
                        DadosParaRedeFastTO dadosParaRedeFast = new DadosParaRedeFastTO();
                        (sender as DadosRedeFast).Loja = CodigoLojaInt;
                        (sender as DadosRedeFast).Departamento = balancaTO.CodDepartamento;
                        (sender as DadosRedeFast).NCargaBalanca = nCarga;
                        //como estava antes seleciona o parametro (Configuração da balança).
                        using (ParametroBalancaNegocio parNegocio = new ParametroBalancaNegocio(CodigoLojaInt))
                        {
                            (sender as DadosRedeFast).ParametrosBalanca = parNegocio.SelecionaPorCodigo(balancaTO.CodParametro);
                        }
                        // The alphanumeric Code128 sequence is looked up by the scale's MAC
                        // address with store code -1. A scale with no MAC, or with no sequence
                        // record, leaves both sequence properties unchanged.
                        using (SequencialPesagemAlphaNegocio sequencialAlphaNumericoNegocio = new SequencialPesagemAlphaNegocio(-1))
                        {
                            if (!string.IsNullOrEmpty(balancaTO.MacAddress))
                            {
                                SequencialPesagemAlphaTO sequencial = sequencialAlphaNumericoNegocio.ConsultaPorMac(balancaTO.MacAddress);

                                if (sequencial != null)
                                {
                                    (sender as DadosRedeFast).SequencialCode128AlphaNumeric = sequencial.SequencialPesagemAlpha;
                                    (sender as DadosRedeFast).BalancaDeveSobreescreverSequencial128AlphaNumeric = sequencial.AtualizaSequencial;
                                }
                            }
                        }
                        (sender as DadosRedeFast).ConfiguracaoAplicacao = configuracaoDaLoja;

                        // Both helpers read configuracaoDaLoja, which is assigned to the sender
                        // just above.
                        ConfiguraOrdemCamposEtiqueta(sender, e);

                        // Receives the scale's parameter code, so the per-parameter Code128 layout
                        // can take precedence over the store layout.
                        ConfiguraCamposCode128(sender, e, balancaTO.CodParametro);

                        // The system configuration is loaded for the management-table store code
                        // from InformacoesMGV rather than for this store.
                        using (ConfiguracaoSistemaNegocio cfgSistema = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                        {
                            // CarregaConfiguracaoAtual must run before the unit and legend
                            // properties below are read.
                            cfgSistema.CarregaConfiguracaoAtual();
                            (sender as DadosRedeFast).UnidadeDeMassa = cfgSistema.UnidadeMassa;
                            (sender as DadosRedeFast).UnidadeMonetaria = cfgSistema.UnidadeMonetaria;

                            (sender as DadosRedeFast).PadraoInformacaoNutricional = ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional(CodigoLojaInt);
                            
                            // Defaults: no custom net-weight legend.
                            dadosParaRedeFast.UtilizaLegendaPersonalisadaPesoLiquido = false;
                            dadosParaRedeFast.TextoLegendaPersonalizadaPesoLiquido = string.Empty;

                            // The custom legend from the configuration is used only when the
                            // default language index is not 1; otherwise the defaults set above
                            // remain.
                            if (TraducaoAlnolor.ObtemInstancia().IdiomaPadrao != 1)
                            {
                                dadosParaRedeFast.UtilizaLegendaPersonalisadaPesoLiquido = cfgSistema.UtilizaLegendaPersonalisadaPesoLiquido;
                                dadosParaRedeFast.TextoLegendaPersonalizadaPesoLiquido = cfgSistema.TextoLegendaPersonalizadaPesoLiquido;
                            }
                        }

                        (sender as DadosRedeFast).EtiquetasBalanca = SelecionaEtiquetas(balancaTO, configuracaoDaLoja.OpcaoSelecaoEtiqueta != OpcaoSelecaoEtiquetaEnum.Todas);

                        // Every operator row returned by SelecionaTOs is sent, with no filter by
                        // scale.
                        using (OperadorNegocio operadorNegocio = new OperadorNegocio(CodigoLojaInt))
                        {
                            (sender as DadosRedeFast).OperadoresBalanca = operadorNegocio.SelecionaTOs();
                        }

                        // Left null when there is no centralized control, which is why the Dispose
                        // at the end checks for null.
                        ConfiguracaoSistemaNegocio objConfiguracaoSistemaNegocio;
                        // With centralized control, endpoints and keys come from the system
                        // configuration; otherwise they come from the control-panel settings,
                        // where the web manager port is taken from PortaComBalEth instead.
                        if (ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out objConfiguracaoSistemaNegocio))
                        {

                            // Must run before EnderecoIpGw_Balancas is read on the next lines,
                            // because it may overwrite that address with one resolved through DNS.
                            VerificaIPGerenciadorWeb(objConfiguracaoSistemaNegocio);

                            dadosParaRedeFast.EnviaDadosGerWeb = objConfiguracaoSistemaNegocio.AtualizaIgPorta;
                            dadosParaRedeFast.IPGerWeb = objConfiguracaoSistemaNegocio.EnderecoIpGw_Balancas;
                            dadosParaRedeFast.PortaGerWeb = objConfiguracaoSistemaNegocio.PortaGerenciadorWeb;

                            dadosParaRedeFast.EnviadadosMIT = objConfiguracaoSistemaNegocio.AtualizaCfgMitManager;
                            dadosParaRedeFast.IpMITManager = objConfiguracaoSistemaNegocio.EnderecoIpMitManager;
                            dadosParaRedeFast.PortaMitManager = Metodos.NullAsInt(objConfiguracaoSistemaNegocio.PortaMitManager, 0); //retorna 0 se ta nulo

                            dadosParaRedeFast.ChaveCriptografia = objConfiguracaoSistemaNegocio.ChaveCriptoControle;

                            dadosParaRedeFast.EnviaDadoTCPPrix5 = objConfiguracaoSistemaNegocio.AtualizaPortaTCPServer;
                            dadosParaRedeFast.PortaTCPPrix5 = Metodos.NullAsInt(objConfiguracaoSistemaNegocio.PortaTCPServerBalanca, 0); //retorna 0 se ta nulo

                        }
                        else
                        { // quando atualiza via arquivo quando o GW esta desligado - Retirado Modificação Controle Alnolor e necessario para o funcionamento da balança
                            // Read from the same kinds of values as the centralized branch,
                            // including the encryption key, which here comes from
                            // ChaveObrigBalEth.
                            var PainelControleNegocio = ObtemConfiguracaoPainelControle();
                            dadosParaRedeFast.EnviaDadosGerWeb = PainelControleNegocio.AtualizaIgPorta;
                            dadosParaRedeFast.IPGerWeb = PainelControleNegocio.EnderecoIpGw_Balancas;
                            dadosParaRedeFast.PortaGerWeb = PainelControleNegocio.PortaComBalEth;

                            dadosParaRedeFast.EnviadadosMIT = PainelControleNegocio.AtualizaCfgMitManager;
                            dadosParaRedeFast.IpMITManager = PainelControleNegocio.EnderecoIpMitManager;
                            dadosParaRedeFast.PortaMitManager = Metodos.NullAsInt(PainelControleNegocio.PortaMitManager, 0); //retorna 0 se ta nulo

                            dadosParaRedeFast.ChaveCriptografia = PainelControleNegocio.ChaveObrigBalEth;

                            dadosParaRedeFast.EnviaDadoTCPPrix5 = PainelControleNegocio.AtualizaPortaTCPServer;
                            dadosParaRedeFast.PortaTCPPrix5 = Metodos.NullAsInt(PainelControleNegocio.PortaTCPServerBalanca, 0); //retorna 0 se ta nulo
                        }
                        // The monitor configuration is loaded with store code -1, and its Entidade
                        // is copied after loading.
                        using (ConfiguracaoMonitorNegocio monitorFoAtendido = new ConfiguracaoMonitorNegocio(-1))
                        {
                            monitorFoAtendido.CarregaConfiguracaoAtualMonitor(true);
                            dadosParaRedeFast.ConfiguracaoMonitor = monitorFoAtendido.Entidade;
                        }

                        // IoT identity and the manufacturing data are copied straight from the
                        // scale record.
                        dadosParaRedeFast.IdDispositivoIOT = balancaTO.DeviceId;
                        dadosParaRedeFast.ChaveDispositivoIOT = balancaTO.SharedKey;

                        dadosParaRedeFast.NumeroSerie = balancaTO.NumeroSerie;
                        dadosParaRedeFast.LoteFabricacao = balancaTO.LoteFabricacao;

                        (sender as DadosRedeFast).DadosParaRedeFast = dadosParaRedeFast;

                        // Called after DadosParaRedeFast is set on the sender, so the licence
                        // policy sees the completed object; it receives the scale's department.
                        AplicaPoliticaDeLicenca((sender as DadosRedeFast),CodigoLojaInt,balancaTO.CodDepartamento);

                        if (objConfiguracaoSistemaNegocio != null)
                        {
                            // Disposed only after all of its values have been copied into
                            // dadosParaRedeFast.
                            objConfiguracaoSistemaNegocio.Dispose();
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                (sender as DadosRedeFast).ParametrosBalanca = null;
                (sender as DadosRedeFast).ConfiguracaoAplicacao = null;
                (sender as DadosRedeFast).EtiquetasBalanca = null;
                (sender as DadosRedeFast).OperadoresBalanca = null;
                (sender as DadosRedeFast).PoliticaSeguranca = null;
                (sender as DadosRedeFast).DadosParaRedeFast = null;
                // Every configuration output, including PoliticaSeguranca, is nulled before
                // logging, so a failed request sends no partial configuration.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Falha, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Verifica se tem configuracao de IP do GW cadastrada no mgv, se sim, estamos no controle centralizado
        /// passando os valores de ip e porta do GW ou retornando os valores que já estão lá.
        /// Caso o cliente resolva desativar o GW, esses dados do ip e porta serao pegos do m7 em DadosFAst_onPedidoConfirguracao
        /// </summary>
        /// <param name="cfgSistema"></param>
        private void VerificaIPGerenciadorWeb(ConfiguracaoSistemaNegocio cfgSistema)
        {

            // A value that already matches the IPv4 pattern is kept as is. Otherwise it is treated
            // as a host name and its first IPv4 address is written into EnderecoIpGw_Balancas.
            if (!IPValido(cfgSistema.IPGerenciadorWeb))
            {
                // Only InterNetwork (IPv4) addresses are taken; First throws when the host has
                // none, which leads to the catch.
                IPAddress ipAdress;
                try
                {
                    //verifica se o endereco Ipv4     
                    ipAdress = Dns.GetHostEntry(cfgSistema.IPGerenciadorWeb).AddressList
                                                .Where(i => i.AddressFamily == AddressFamily.InterNetwork).First();
                    cfgSistema.EnderecoIpGw_Balancas = ipAdress.ToString();
                }
                catch
                { //erro no DNS 
                    // When lookup of the configured name fails, the first IPv4 address of this
                    // machine is used. If that also throws, the exception reaches the caller's
                    // catch.
                    ipAdress = Dns.GetHostEntry(Dns.GetHostName()).AddressList
                                            .Where(i => i.AddressFamily == AddressFamily.InterNetwork).First();
                    cfgSistema.EnderecoIpGw_Balancas = ipAdress.ToString();
                }
            }
        }

        /// <summary>
        /// Avalida se a string fornecida como ip atende as expressoes regulares de um endereco de ip
        /// </summary>
        /// <param name="ipValor"></param>
        /// <returns></returns>
        private bool IPValido(string ipValor)
        {
            //expressao regular feita propositalmente para validar um endereco de IP
            string validaIP = @"^(\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b)?$";           
            // Each octet allows 0 to 255 with optional leading zeros. The whole group is optional,
            // so an empty string also counts as valid and skips DNS resolution.
            return System.Text.RegularExpressions.Regex.Match(ipValor, validaIP).Success;
        }

        /// <summary>
        /// Fills CamposCode128 with the numeric Code128 field order. The scale parameter's layout
        /// is used when both the security policy and the parameter allow barcode configuration;
        /// otherwise the store layout is used.
        /// </summary>
        private void ConfiguraCamposCode128(object sender, PedidoMessage e, int codigoBal)
        {
            using (PoliticaSegurancaNegocio polit = new PoliticaSegurancaNegocio(CodigoLojaInt))
            {
                // The current security policy must be loaded before its flag is read.
                polit.CarregaPoliticaSegurancaAtual();

                using (ParametroBalancaNegocio parametroBalNegocio = new ParametroBalancaNegocio(CodigoLojaInt))
                {
                    ParametroBalancaTO parametroBal = parametroBalNegocio.SelecionaPorCodigo(codigoBal);

                    // When both flags are on but the parameter's type is not Personalizado,
                    // nothing is added, and the store layout is not used as a fallback.
                    if ((polit.FPoliticaSegurancaTO.HabilitaConfiguracaoCodigoBarrasEmParamBal) && (parametroBal.PermiteConfiguracaoCodigoBarras))
                    {
                        if (parametroBal.TipoCODE128 == TipoCode128Enum.Personalizado)
                        {
                            IList<CamposCode128TO> lst = ParametroBalancaNegocio.ObtemOrdemCamposCode128(parametroBal.CamposCode128);
                            foreach (var item in lst)
                            {
                                (sender as DadosRedeFast).CamposCode128.Add((int)item.CampoCode128);
                            }
                        }
                    }
                    else
                    {
                        // Only a Personalizado store type adds fields; any other type leaves the
                        // list as it was.
                        if (configuracaoDaLoja.TipoCode128 == TipoCode128Enum.Personalizado)
                        {
                            IList<CamposCode128TO> lst = ConfiguracaoAplicacaoNegocio.ObtemOrdemCamposCode128(configuracaoDaLoja.CamposCode128);
                            foreach (var item in lst)
                            {
                                (sender as DadosRedeFast).CamposCode128.Add((int)item.CampoCode128);
                            }
                        }
                    }
                    // Debug output lists the fields separated by ';', for example "1;4;2".
                    if (MgvIni.Controle_GeraLogDebug)
                    {
                        LoggerApp.GeraLog("Ordem do code 128: Balança: " + e.Balanca + " - Campos: " + string.Join(";", (sender as DadosRedeFast).CamposCode128), CategoriaLogAplicacao.Debug);
                    }
                }
            }
        }

        /// <summary>
        /// Builds OrdemCamposEtiqueta by joining, in configured order, the identifier of each
        /// field's IdentificacaoParaEtiqueta attribute. There is no separator, so identifiers 3, 1
        /// and 2 produce "312".
        /// </summary>
        private void ConfiguraOrdemCamposEtiqueta(object sender, PedidoMessage e)
        {
            // The order comes from the store configuration only; unlike Code128, there is no
            // per-parameter override.
            IList<OrdemCamposEtiquetaTO> lstOrdem = ConfiguracaoAplicacaoNegocio.ObtemOrdemCamposEtiqueta(configuracaoDaLoja.OrdemCamposEtiqueta);

            StringBuilder offsetsEtiqueta = new StringBuilder();
            foreach (var item in lstOrdem)
            {
                offsetsEtiqueta.Append(Alnolor.MGV7.Comuns.Atributos.LeitorAtributoMGV.ObtemAtributoPeloTipo<Alnolor.MGV7.Comuns.Atributos.IdentificacaoParaEtiqueta>(item.TipoDado).Identificacao.ToString());
            }

            (sender as DadosRedeFast).OrdemCamposEtiqueta = offsetsEtiqueta.ToString();

            // Logged only when debug logging is enabled in MgvIni.
            if (MgvIni.Controle_GeraLogDebug)
            {
                LoggerApp.GeraLog("Ordem da Etiqueta para balança  " + e.Balanca + " - " + offsetsEtiqueta, CategoriaLogAplicacao.Debug);
            }
        }

        /// <summary>
        /// Verifica se em amostragens deve desligar as operacoes onLine, pre-requisito da funcionalidade de amostragem auditada/checada
        /// caso estejam ativas,as opções são as seguintes: Gerenciador OnLine, Mhalbel Online e Sonda Online, se a opcao
        /// OprecaoesOnLINE esta ativada do objtTO de integração, o campo "ParJsonOpcoesIntegracao" vem com a chave
        /// setada para True, então é preciso desativar a chave que fica dentro do json para "false"
        /// </summary>
        /// <param name="opcoesIntegracaoOriginal"></param>
        /// <returns></returns>     
        private static string DesligaOperacoesOnline(string opcoesIntegracaoOriginal)
        {     
            // When no "OperacoesOnLine":true key is present, or the input is null, the string is
            // returned unchanged.
            string opcoesIntegracaoModificado = opcoesIntegracaoOriginal;
            var textoOriginal = "\"OperacoesOnLine\":true";
            var textoModificado = "\"OperacoesOnLine\":false";
            
            //problemas de com a string do json sendo guardada no banco de dados sem caracter de escape, dessa forma nao acha a substring , estamos usando por possibilidade caso resolvam a issue
            var textoOriginalComEscape = "\\\"OperacoesOnLine\\\":true";
            var textoModificadoComEscape = "\\\"OperacoesOnLine\\\":false";
        
            // Only the unescaped form triggers the change; the escaped form is replaced only when
            // the unescaped one was also found in the same string.
            if (opcoesIntegracaoOriginal != null && opcoesIntegracaoOriginal.Contains(textoOriginal)) //caso chave esteja ativada no objTO
            {
                opcoesIntegracaoModificado = opcoesIntegracaoOriginal.Replace(textoOriginal, textoModificado);
                // Replace changes every occurrence, so an escaped key inside nested JSON text is
                // also switched to false.
                opcoesIntegracaoModificado = opcoesIntegracaoModificado.Replace(textoOriginalComEscape, textoModificadoComEscape);
                
            }
            // Example: {"OperacoesOnLine":true,"X":1} returns {"OperacoesOnLine":false,"X":1}.
            return opcoesIntegracaoModificado;
        }
#endregion
    }
}
