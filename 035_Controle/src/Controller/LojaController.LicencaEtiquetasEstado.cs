/*
 * Applies licence checks to the configuration sent to the scales, picks the label records a scale
 * receives, and turns scale state and communication events into saved records and log entries.
 * AplicaPoliticaDeLicenca clears settings in the DadosRedeFast bundle for each feature that
 * PossuiLicenca reports as unlicensed. It also loads the security policy and works out the
 * department audit flag and the IoT device and integration settings. SelecionaEtiquetas resolves
 * up to three label codes stored on the scale through SelecionaEtiquetasPrimairaEDerivadas. The
 * event handlers update the scale record, its communication configuration and, for firmware
 * requests, the update order. The handlers share CodigoLojaInt, cfgComunicacao, a stopwatch and a
 * per-scale timestamp table; the stopwatch and the table are taken under locks before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comunicacao.RedeFast;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio.Lmp;
using cloud.zalvivik.comuns.portable.Static;
using Newtonsoft.Json;
using cloud.zalvivik.comuns.portable.TO;
using Alnolor.Componentes.Logger;

namespace Controle.Controller
{
    partial class LojaController
    {
        /// <summary>
        /// Returns nothing and changes the objects held by dadosFast. Configuration flags are
        /// cleared first. The security policy is then loaded and stored in dadosFast, and only
        /// after that are its flags cleared, so those changes land on the policy that dadosFast
        /// carries.
        /// </summary>
        private static void AplicaPoliticaDeLicenca(DadosRedeFast dadosFast, int CodigoLojaInt, int CodDepartamento)
        {
            var parametros_balanca = dadosFast.ParametrosBalanca;
            var conf = dadosFast.ConfiguracaoAplicacao;
            var dadosrede = dadosFast.DadosParaRedeFast;
            var monitorTO = dadosrede.ConfiguracaoMonitor;

            // Without the operator registration licence, only the CADASTRO level is dropped here;
            // the SELECAO_OPERADOR_QTDDIGITOS level may still be dropped by the check at 58.
            if (!PossuiLicenca(FuncionalidadesSistemaEnum.CADASTRA_OPERADOR))
            {
                //Perde Cadastro de operador
                if (conf.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.CADASTRO)
                {
                    conf.NivelGerenciamentoOperadores = NivelGerencOperadoresEnum.DESLIGADO;
                }
            }

            if (!PossuiLicenca(FuncionalidadesSistemaEnum.ETIQ_PROPAGA_RANGE))
            {
                conf.OpcaoSelecaoEtiqueta = OpcaoSelecaoEtiquetaEnum.NAO_HABILITADO;
            }

            // Both the promotional price mode and the requested-price flag are cleared together.
            if (!PossuiLicenca(FuncionalidadesSistemaEnum.VENDA_PROM))
            {
                //Perde venda promocional
                conf.PrecoPromocional = PrecoPromocionalEnum.DESATIVADO;
                conf.PrecoSolicitado = false;
            }

            //Perde data retroativa
            if (!PossuiLicenca(FuncionalidadesSistemaEnum.DATA_RETROATIVA))
            {
                // The policy's own retroactive date flag is cleared separately at 120, so both
                // places must stay in step when this rule changes.
                parametros_balanca.AtivaDataRetroativa = false;
            }

            // This one licence controls two things: the scale's operator management switch and the
            // digit-count operator selection level.
            if (!PossuiLicenca(FuncionalidadesSistemaEnum.TELA_OPCOES_NUM_OP))
            {
                parametros_balanca.AtivaGerenciamentoOperadores = false;
                if (conf.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.SELECAO_OPERADOR_QTDDIGITOS)
                {
                    conf.NivelGerenciamentoOperadores = NivelGerencOperadoresEnum.DESLIGADO;
                }
            }

            if (!PossuiLicenca(FuncionalidadesSistemaEnum.MODO_QUEBRA))
            {
                parametros_balanca.AtivaModoQuebra = false;
            }

            if (!PossuiLicenca(FuncionalidadesSistemaEnum.TREINAMENTO_CONFIRMADO))
            {
                parametros_balanca.ColetaAutomaticaFotosTreinamento = false;
            }

            // The using blocks dispose the business objects, but the policy TO stays referenced
            // from dadosFast afterwards.
            using (var politicaNegocio = new PoliticaSegurancaNegocio(CodigoLojaInt))
            {
                politicaNegocio.CarregaPoliticaSegurancaAtual();
                dadosFast.PoliticaSeguranca = politicaNegocio.FPoliticaSegurancaTO;
                bool licencaPermiteUsarModoAuditoria = PossuiLicenca(FuncionalidadesSistemaEnum.MODO_AUDITORIA);

                using (var deptoNegocio = new DepartamentoNegocio(CodigoLojaInt))
                {
                    var departamento = deptoNegocio.SelecionaPorCodigo(CodDepartamento);

                    // When per-department audit is enabled, the main department flag needs both
                    // the audit licence and the department's own switch. For example, with the
                    // licence present and the department switch off, the flag is false.
                    if (politicaNegocio.FPoliticaSegurancaTO.AtivaModoAuditoriaPorDepartamento)
                    {
                        //departamento atual, se está ligado modo de auditoria
                        dadosFast.ModoAuditoriaLigadoDeptPrincipal =
                            licencaPermiteUsarModoAuditoria
                            && departamento.AtivaModoAuditoria
                            && politicaNegocio.FPoliticaSegurancaTO.AtivaModoAuditoriaPorDepartamento;
                    }
                    else
                    {
                        dadosFast.ModoAuditoriaLigadoDeptPrincipal = true;// sempre liga o modo auditoria quando não está habilitado por departamento
                    }
                }
            }

            // Reads back the policy loaded above, so every change below edits the same object
            // stored in dadosFast.
            PoliticaSegurancaTO politica = dadosFast.PoliticaSeguranca;

            if (!PossuiLicenca(FuncionalidadesSistemaEnum.SOLIC_FORN_BALANCA))
            {
                politica.PermiteSolicitacaoFornecedorBalanca = false;
            }

            if (!PossuiLicenca(FuncionalidadesSistemaEnum.SOLICITACAO_TARA))
            {
                politica.PermiteSolicitacaoTara = false;
            }

            // This runs after ModoAuditoriaLigadoDeptPrincipal has been computed, so clearing the
            // policy flag here does not alter that result.
            if (!PossuiLicenca(FuncionalidadesSistemaEnum.MODO_AUDITORIA))
            {
                politica.AtivaModoAuditoriaPorDepartamento = false;
            }

            //Perde data retroativa
            if(!PossuiLicenca(FuncionalidadesSistemaEnum.DATA_RETROATIVA))
            {
                politica.UtilizaDataRetroativa = false;
            }

            Licenciamento lic = Licenciamento.GetLicenciamento();
            var loja = LojaNegocio.SelecionaLojasNoBDPeloId(CodigoLojaInt, false);
            // A positive DipSequencial links the store to a device. Only a device that is found
            // and whose registration is Ativo sets IdDispositivoPaiIOT; otherwise the field is
            // left untouched.
            if (loja.DipSequencial > 0)
            {
                var dispositivo = lic.ConsultaDadosDispositivo(loja.DipSequencial);
                if (dispositivo != null && dispositivo.SituacaoCadastro == talnevan.lmp.comuns.Enums.EnumSituacaoCadastroDispositivo.Ativo)
                    dadosrede.IdDispositivoPaiIOT = dispositivo.DeviceId;
            }
            // The validation result supplies OpcoesIntegracao, which is used twice below: once to
            // read the IoT state and once as the integration settings.
            var validacao = lic.ValidaLicenca();

            // OpcoesIntegracao is JSON. Its Estado field, converted to bool, decides whether IoT
            // is active in the monitor configuration, independent of the online operations
            // licence; an empty answer (no integration options) leaves it off.
            ConfiguracaoIntegracaoTO jsonOperacoesOnLine =(JsonConvert.DeserializeObject<ConfiguracaoIntegracaoTO>(validacao.OpcoesIntegracao)) ?? new ConfiguracaoIntegracaoTO();
            monitorTO.CfgIoTAtiva = Convert.ToBoolean(jsonOperacoesOnLine.Estado);

            // CfgIoTAtiva has already been set from the unaltered JSON. This branch only chooses
            // between the raw integration string and the string returned by
            // DesligaOperacoesOnline.
            if (PossuiLicenca(FuncionalidadesSistemaEnum.OPERACOES_ONLINE))
            {
                monitorTO.CfgIntegracaoIoT = validacao.OpcoesIntegracao;
            }
            else
            {
                monitorTO.CfgIntegracaoIoT = DesligaOperacoesOnline(validacao.OpcoesIntegracao);
            }
        }

        /// <summary>
        /// Thin wrapper over FuncionalidadesSistemaNegocio.FuncionalidadeAtiva. Features checked
        /// twice above, DATA_RETROATIVA and MODO_AUDITORIA, are queried again on each call.
        /// </summary>
        private static bool PossuiLicenca(FuncionalidadesSistemaEnum funcionalidade)
        {
            return FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(funcionalidade);
        }

        /// <summary>
        /// Looks up each number of the fixed array with one business object and keeps the array
        /// order. The list always ends with 27 entries, one per number, holding whatever
        /// SelecionaEtqPorNumero returns.
        /// </summary>
        private List<AbstractTO> SelecionaEtiquetasPrix6Touch()
        {

            int[] tipEtq = new int[] { 404, 405, 365, 248, 247, 370, 360, 373, 411, 401, 402, 357, 372, 366, 339, 407, 409, 100, 367, 284, 343, 262, 786, 442, 734, 199, 468 };

            List<AbstractTO> etiquetasDerivadas = new List<AbstractTO>();
            using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(CodigoLojaInt))
            {
                foreach (var tip in tipEtq)
                {
                    etiquetasDerivadas.Add(etiquetaNegocio.SelecionaEtqPorNumero(tip, true));
                }
            }

            return etiquetasDerivadas;
        }

        /// <summary>
        /// In scale selection mode, the first code yields only its primary label, and the second
        /// and third codes are appended and numbered 1 and 2. For example, if all three are found
        /// the result is [A, B(1), C(2)]. Otherwise only the first code is used, together with its
        /// derived labels.
        /// </summary>
        private List<AbstractTO> SelecionaEtiquetas(BalancaTO balanca, bool modoSelecaoEtqBalanca)
        {
            var etq1 = balanca.CodEtiquetLoja;
            var etq2 = balanca.CodEtiqueta2;
            var etq3 = balanca.CodEtiqueta3;

            List<AbstractTO> etiquetasDerivadas = new List<AbstractTO>();

            using (EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(CodigoLojaInt))
            {
                bool selecionaEtqDerivadas = !modoSelecaoEtqBalanca;
                // Localiza loads FEtiquetaLojaTO, which is read right after each call, so each
                // lookup and the read that follows it must stay paired.
                if (etq1 != null && etiquetaLojaNegocio.Localiza(etq1.Value))
                {
                    // This assigns the list rather than appending to it. If the first code is
                    // absent or not found, the list stays empty and the AddRange calls below still
                    // work.
                    etiquetasDerivadas = SelecionaEtiquetasPrimairaEDerivadas(etiquetaLojaNegocio.FEtiquetaLojaTO.CodigoEtiqueta, selecionaEtqDerivadas);
                }

                if (modoSelecaoEtqBalanca)
                {
                    if (etq2 != null && etiquetaLojaNegocio.Localiza(etq2.Value))
                    {
                        // Called with false, so at most the primary label is added; the element at
                        // Count - 1 is then given slot number 1.
                        etiquetasDerivadas.AddRange(SelecionaEtiquetasPrimairaEDerivadas(etiquetaLojaNegocio.FEtiquetaLojaTO.CodigoEtiqueta, false));
                        (etiquetasDerivadas[etiquetasDerivadas.Count - 1] as EtiquetaTO).NumeroEtiqueta = 1;
                    }

                    if (etq3 != null && etiquetaLojaNegocio.Localiza(etq3.Value))
                    {
                        // Same pattern as the second code, but the appended label is given slot
                        // number 2.
                        etiquetasDerivadas.AddRange(SelecionaEtiquetasPrimairaEDerivadas(etiquetaLojaNegocio.FEtiquetaLojaTO.CodigoEtiqueta, false));
                        (etiquetasDerivadas[etiquetasDerivadas.Count - 1] as EtiquetaTO).NumeroEtiqueta = 2;
                    }
                }
            }

            return etiquetasDerivadas;
        }

        /// <summary>
        /// Returns an empty list when the code is not found. Otherwise the primary label comes
        /// first. Secondary labels follow only when selecionaEtqDerivadas is true and the primary's
        /// Tipo is not zero; they are fetched by the primary's Codigo converted to int.
        /// </summary>
        private List<AbstractTO> SelecionaEtiquetasPrimairaEDerivadas(int codigoEtiqueta, bool selecionaEtqDerivadas = true)
        {
            List<AbstractTO> etiquetasDerivadas = new List<AbstractTO>();

            using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(CodigoLojaInt))
            {

                if (etiquetaNegocio.Localiza(codigoEtiqueta))
                {
                    etiquetasDerivadas.Add(etiquetaNegocio.etiquetaTO);
                    if (selecionaEtqDerivadas && etiquetaNegocio.etiquetaTO.Tipo != 0)

                        etiquetasDerivadas.AddRange(etiquetaNegocio.SelecionaEtiquetasSecundarias(Convert.ToInt32(etiquetaNegocio.etiquetaTO.Codigo), true));
                }

                return etiquetasDerivadas;
            }
        }

        /// <summary>
        /// Updates the stored scale from a detailed state event and saves it once at the end. After
        /// the record is disposed, the DMP data is copied to the communication configuration and
        /// the load origin is checked; this happens even when the scale was not found. Any
        /// exception is logged as ERRO and does not reach the event source.
        /// </summary>
        private void balanca_OnEstadoDetalhadoBalanca(object sender, EstadoBalanca e)
        {
            try
            {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(CodigoLojaInt))
                {
                    
                    if (balancaNegocio.Localiza(e.Balanca))
                    {
                        // The ?. makes a missing identifier null, which the IsNullOrEmpty test
                        // below treats like blank text.
                        string idUnicoAtual = balancaNegocio.IdentificadorUnico?.Trim();

                        if (e.InformacoesDMP != null)
                        {
                            // The unique identifier is only filled when it is blank, so an
                            // identifier already stored is never overwritten by the event.
                            if (string.IsNullOrEmpty(idUnicoAtual))
                            {
                                balancaNegocio.IdentificadorUnico = e.InformacoesDMP.IdentificadorUnico;
                            }

                            balancaNegocio.UtilizaDHCP = e.InformacoesDMP.UtilizandoDHCP;
                        }

                        balancaNegocio.VersaoBalanca = e.Versao;
                        // Convert.ToInt32 throws on non-numeric values; the catch then logs the
                        // error and Salva is skipped, leaving the record unchanged.
                        balancaNegocio.NumeroCargaBalanca = Convert.ToInt32(e.NumeroCargaBalanca);
                        balancaNegocio.NumeroEtiquetaImpressa = Convert.ToInt32(e.NumeroEtiquetasImpressas);

                        // Sync state compares the load numbers. For example, program 12 and scale
                        // 12 give SINCRONIZADA, while 12 and 11 give NAO_SINCRONIZADA.
                        if (balancaNegocio.NumeroCargaPrograma == balancaNegocio.NumeroCargaBalanca)
                        {
                            balancaNegocio.EstadoUltimaCom = EstadoBalancaControleEnum.SINCRONIZADA;
                        }
                        else
                        {
                            balancaNegocio.EstadoUltimaCom = EstadoBalancaControleEnum.NAO_SINCRONIZADA;
                        }

                        balancaNegocio.PossuiDadosDMP = e.ConteudoDMP;
                        // Storing an empty TO when the event has none lets the MacAddressWifi read
                        // below run without a null check.
                        balancaNegocio.InformacoesDMP = e.InformacoesDMP ?? new InformacoesDMPTO();

                        if ( !string.IsNullOrEmpty(balancaNegocio.InformacoesDMP.MacAddressWifi ))
                        {
                            balancaNegocio.MacAddress = balancaNegocio.InformacoesDMP.MacAddressWifi;
                            // The sequence record is saved through its own business object before
                            // this scale record is saved.
                            CriaSequencialPesagemAlpha(balancaNegocio);
                        }

                        balancaNegocio.Salva();
                    }
                }

                // The DMP data is only propagated when the event carried it; the empty TO created
                // above is not used here.
                if (e.InformacoesDMP != null)
                {
                    PreencheDadosDMPNaConfiguracaoComunicacao(e.InformacoesDMP, e.Balanca);

                    VerificaSeOrigemDaCargaDivergente(e.InformacoesDMP, e.Balanca);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Creates at most one sequence record per MAC address: the lookup key is the MAC alone,
        /// and any existing record ends the method. A new record starts with a ten-character zero
        /// string, both dates set to now and AtualizaSequencial set to false. It is flagged as
        /// NovoRegistro before Salva.
        /// </summary>
        private void CriaSequencialPesagemAlpha(BalancaNegocio bal)
        {
            using (SequencialPesagemAlphaNegocio spa = new SequencialPesagemAlphaNegocio(-1))
            {
                var existente = spa.ConsultaPorMac(bal.MacAddress);
                if (existente != null) { return; }


                SequencialPesagemAlphaTO sequencialPesagemAlpha = new SequencialPesagemAlphaTO();
                sequencialPesagemAlpha.MacAddress = bal.MacAddress;
                sequencialPesagemAlpha.SequencialPesagemAlpha = "0000000000";
                sequencialPesagemAlpha.DataCriacao = DateTime.Now;
                sequencialPesagemAlpha.DataAlteracao = DateTime.Now;
                sequencialPesagemAlpha.CodigoLoja = CodigoLojaInt;
                sequencialPesagemAlpha.CodigoBalanca = Convert.ToInt32(bal.Codigo);
                sequencialPesagemAlpha.AtualizaSequencial = false;
                spa.FSequencialPesagemAlpha = sequencialPesagemAlpha;

                spa.NovoRegistro = true;
                spa.Salva();
                LoggerApp.GeraLog("Criado sequencial de pesagem alpha para balança " + bal.Codigo + " com MAC " + bal.MacAddress,
                    CategoriaLogAplicacao.INFO);
            }
        }

        /// <summary>
        /// Looks up the configurations of the current cfgComunicacao and uses the first one whose
        /// CodigoBalanca matches. It returns without saving when there are no configurations or no
        /// match.
        /// </summary>
        private void PreencheDadosDMPNaConfiguracaoComunicacao(InformacoesDMPTO informacoesDMP, int balanca)
        {
            using (ConfComunicacaoBalancaNegocio balancaConfig = new ConfComunicacaoBalancaNegocio(CodigoLojaInt))
            {
                var retorno = balancaConfig.ConsultaConfComunicacaoBalanca(cfgComunicacao);

                if (retorno == null || retorno.Count == 0)
                {
                    return;
                }

                var confComunicacaoBalanca = retorno.FirstOrDefault(c => c.CodigoBalanca == balanca);
                if (confComunicacaoBalanca == null)
                {
                    return;
                }

                // The whole DMP object is stored as JSON, and a missing ncarga is saved as 0.
                confComunicacaoBalanca.DadosDMP = JsonConvert.SerializeObject(informacoesDMP);
                confComunicacaoBalanca.NumeroCargaBalanca = informacoesDMP.ncarga ?? 0;
                // Salva acts on balancaConfig's own state, so the values must be copied into it
                // first.
                confComunicacaoBalanca.CopiaPropriedades(balancaConfig);
                balancaConfig.Salva();
            }
        }

        /// <summary>
        /// Only writes an INFO log and changes nothing. It returns early when the scale reports
        /// neither a last load date nor a load origin. An empty origin that comes with a date still
        /// reaches the comparison.
        /// </summary>
        private void VerificaSeOrigemDaCargaDivergente(InformacoesDMPTO informacoesDMP, int balanca)
        {
            var identificadorDeOrigemDeCarga = informacoesDMP.IdentificadorDeOrigemDeCarga;
            if (string.IsNullOrEmpty(informacoesDMP.DataHoraUltimaCarga)
                && string.IsNullOrEmpty(identificadorDeOrigemDeCarga))
            {
                return;
            }

            var identificadorMGV = configuracaoDaLoja.IdentificadorMGV;
            // For example, an origin of "A" against a local identifier of "B", with a load date
            // present, produces the log entry.
            if (identificadorDeOrigemDeCarga != identificadorMGV)
            {
                if (identificadorDeOrigemDeCarga == $"MGV DESCONHECID"
                    && string.IsNullOrEmpty(informacoesDMP.DataHoraUltimaCarga))
                { // se o identificador do MGV está "MGV DESCONHECID" e não acontece nenhuma carga, não tem como saber se
                  // o identificador de origem de carga da balança corresponde ao identificador do MGV que está com esse
                  // identificador "MGV DESCONHECID"
                    return;
                }

                LoggerApp.GeraLog($"Foi detectado que a balança {balanca} da loja {CodigoLoja} estava com o "
                    + $"identificador de origem de carga {identificadorDeOrigemDeCarga} "
                    + $"enquanto o MGV 7 atual tem identificador {identificadorMGV}.",
                    CategoriaLogAplicacao.INFO);
            }
        }

        /// <summary>
        /// Lighter form of the detailed handler. It updates only the scale's load number and sync
        /// state, with the same comparison, and logs exceptions as ERRO.
        /// </summary>
        private void balanca_OnEstadoBalanca(object sender, EstadoBalanca e)
        {
            try
            {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(CodigoLojaInt))
                {
                    if (balancaNegocio.Localiza(e.Balanca))
                    {
                        balancaNegocio.NumeroCargaBalanca = Convert.ToInt32(e.NumeroCargaBalanca);
                        if (balancaNegocio.NumeroCargaPrograma == balancaNegocio.NumeroCargaBalanca)
                        {
                            balancaNegocio.EstadoUltimaCom = EstadoBalancaControleEnum.SINCRONIZADA;
                        }
                        else
                        {
                            balancaNegocio.EstadoUltimaCom = EstadoBalancaControleEnum.NAO_SINCRONIZADA;
                        }

                        balancaNegocio.Salva();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Entries marked LOG_DEBUG are dropped unless MgvIni.Controle_GeraLogDebug is set.
        /// Otherwise one message is chosen: an exception first, then a translated tag, then the
        /// plain message. Each one carries the store code.
        /// </summary>
        private void OnLogComunicacao(object sender, LogComunicacao e)
        {
            if (e.InformacoesAdicionaisErro == "LOG_DEBUG" && !MgvIni.Controle_GeraLogDebug)
            {
                return;
            }
            if (e.Erro != null)
            {
                LoggerApp.GeraLog(Metodos.NullAsString(e.InformacoesAdicionaisErro) + " Loja: " + this.CodigoLoja + " erro: " + e.Erro.Message + " callStack: " + e.Erro.StackTrace, e.Categoria, true);
            }
            else if (e.TagMsg != 0)
            {
                // The translated text is formatted with ParametrosMsgTraduzida, so its
                // placeholders must fit that array; string.Format throws FormatException when they
                // do not.
                string str = TraducaoAlnolor.TraduzTagCache(e.TagMsg, "");
                object[] arg = e.ParametrosMsgTraduzida;
                LoggerApp.GeraLog(string.Format(str, arg), e.Categoria, null, "Loja: " + this.CodigoLoja, null, true, true);
            }
            else
            {
                LoggerApp.GeraLog(e.MensagemErro, e.Categoria, null, "Loja: " + this.CodigoLoja, null, true, true);
            }
        }

        /// <summary>
        /// Atualiza o estado de comunicação da balança na configuração de comunicação
        /// </summary>
        private void AtualizaEstadoComunicacao(BalancaPrix balanca, AtualizacaoComunicacao e)
        {
            // Uses two throttles. The cancellation test runs at most once every 2000 ms, on one
            // stopwatch shared by all scales. Progress above 1 and up to 90 is saved at most once
            // per 500 ms per scale. Values outside that range, such as 100, always reach the save
            // step, as does a cancelled run.
            try
            {
                bool atualizaBanco = true;

                lock (swUltimoTesteCargaCancelada)
                {
                    // A stopwatch that is not running means no test has run yet, so the first call
                    // always tests. Restart runs whether or not a cancellation was found.
                    if (!swUltimoTesteCargaCancelada.IsRunning || swUltimoTesteCargaCancelada.ElapsedMilliseconds >= 2000)
                    {
                        if (TestaComunicacaoCancelada())
                        {
                            // When a cancellation is found, both the scale flag and the event
                            // state are changed, so CANCELADO is what gets saved below.
                            balanca.ComunicacaoCancelada = true;
                            e.Estado = EstadoComunicacaoBalancaEnum.CANCELADO;
                        }

                        swUltimoTesteCargaCancelada.Restart();
                    }
                }

                if (e.Porcentagem > 1 && e.Porcentagem <= 90)
                {
                    lock (htAtualizaPbBalanca)
                    {
                        // Example for scale 3: 10% at t=0 saves and records the time; 30% at t=300
                        // ms is skipped; 40% at t=600 ms saves and resets the timestamp. Skipped
                        // updates do not move the timestamp.
                        if (!htAtualizaPbBalanca.ContainsKey(e.Balanca))
                        {
                            htAtualizaPbBalanca.Add(e.Balanca, DateTime.Now);
                        }
                        else if (DateTime.Now.Subtract(htAtualizaPbBalanca[e.Balanca]).TotalMilliseconds < 500)
                        {
                            atualizaBanco = false;
                        }
                        else
                        {
                            htAtualizaPbBalanca[e.Balanca] = DateTime.Now;
                        }
                    }
                }

                if (atualizaBanco || balanca.ComunicacaoCancelada)
                {
                    using (ConfComunicacaoBalancaNegocio conf = new ConfComunicacaoBalancaNegocio(CodigoLojaInt))
                    {
                        conf.Filtro = $"CCB_CODIGO={e.ConfiguracaoBalanca}";

                        // The record is found by BAL_CODIGO under a CCB_CODIGO filter. Its Codigo
                        // must also equal the event's configuration, and DeveSalvarNovoEstado must
                        // agree, before anything is written.
                        if (conf.Localiza("BAL_CODIGO", e.Balanca.ToString())
                            && conf.Codigo == e.ConfiguracaoBalanca
                            && DeveSalvarNovoEstado(conf, e)
                        )
                        {
                            conf.NumeroTentativas = e.Tentativa;
                            conf.PercentualProgresso = e.Porcentagem;
                            conf.CodigoEstadoBalanca = e.Estado;
                            conf.DataFinal = DateTime.Now;

                            conf.Salva();

                            // At 100 percent under a FenleLor cloud configuration, the final
                            // state is also reported to the firmware update request.
                            if (e.Porcentagem == 100)
                            {
                                if (cfgComunicacao.Tipo == TipoConfiguracaoComunicacaoEnum.FENLELOR && cfgComunicacao.Programa == "FenleLor")
                                {
                                    AtualizaEstadoPedidoUpdtFirmware(e.Estado, balanca.Codigo);
                                }
                                // The calling thread pauses 500 ms after each final save,
                                // whichever configuration type is in use.
                                System.Threading.Thread.Sleep(500);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged as ATENCAO, unlike the ERRO used by the state handlers.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ATENCAO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// The order code comes from cfgComunicacao.Codigo, and the lookup uses the central store's
        /// code. The first matching request gets the status of the entry whose address equals the
        /// scale code passed in. The request is saved locally and only then sent to the cloud; when
        /// no request matches, nothing happens.
        /// </summary>
        private void AtualizaEstadoPedidoUpdtFirmware(EstadoComunicacaoBalancaEnum estado, int enderecoBal)
        {
            int codigoPedido = Convert.ToInt32(cfgComunicacao.Codigo);
            //codigo do update veio de quando enviou o pedido para alterar o firmware
            using (AtualizacaoFirmwareNegocio updateControl = new AtualizacaoFirmwareNegocio(InformacoesMGV.LojaCentral.CodigoInt))
            {
                //Busca o pedido de update pelo codigo do pedido que iniciou este processo
                var updtFware = updateControl.ConsultaPedidosAtualizacao().FirstOrDefault(p => p.NumeroPedidoEnvioMGV == codigoPedido);
                if (updtFware != null)
                {
                    updtFware.Balancas.FirstOrDefault(b => b.EnderecoBalanca == enderecoBal).Status = ObtemSituacaoPedido(estado);
                    //Atualiza o pedido do Update com as informações dos Status das balanças (balanca.Status)
                    updateControl.AtualizaPedidoUpdateFirmware(updtFware);
                    AtualizacaoFirmwareController.Instancia.EnviaRetornoUpdateFirmwareCloud(updtFware);
                }
            }
        }

        /// <summary>
        /// Reduces the communication state to three outcomes. CONCLUIDO covers SINCRONIZADO and
        /// AGUARDANDO_ATUALIZACAO. CANCELADO covers INCONSISTENTE, CANCELADO,
        /// AGUARDANDO_RSP_BALANCA, both plain timeouts and PROCESSO_PARALELO. All other states
        /// become ERRO.
        /// </summary>
        private EnumProcessoAtualizacaoFirmware ObtemSituacaoPedido(EstadoComunicacaoBalancaEnum estado)
        {
            #region switch case
            switch (estado)
            {
                case EstadoComunicacaoBalancaEnum.DESCONHECIDO: return EnumProcessoAtualizacaoFirmware.ERRO;
                case EstadoComunicacaoBalancaEnum.CARREGANDO: return EnumProcessoAtualizacaoFirmware.ERRO;
                case EstadoComunicacaoBalancaEnum.SINCRONIZADO: return EnumProcessoAtualizacaoFirmware.CONCLUIDO;
                case EstadoComunicacaoBalancaEnum.INCONSISTENTE: return EnumProcessoAtualizacaoFirmware.CANCELADO;
                case EstadoComunicacaoBalancaEnum.INTERROMPIDO: return EnumProcessoAtualizacaoFirmware.ERRO;
                case EstadoComunicacaoBalancaEnum.ERRO_DADOS: return EnumProcessoAtualizacaoFirmware.ERRO;
                case EstadoComunicacaoBalancaEnum.CANCELADO: return EnumProcessoAtualizacaoFirmware.CANCELADO;
                case EstadoComunicacaoBalancaEnum.CONECTANDO: return EnumProcessoAtualizacaoFirmware.ERRO;
                case EstadoComunicacaoBalancaEnum.AGUARDANDO_RSP_BALANCA: return EnumProcessoAtualizacaoFirmware.CANCELADO;
                case EstadoComunicacaoBalancaEnum.AGUARDANDO_ATUALIZACAO: return EnumProcessoAtualizacaoFirmware.CONCLUIDO;
                case EstadoComunicacaoBalancaEnum.TIMEOUT_CARGA: return EnumProcessoAtualizacaoFirmware.CANCELADO;
                case EstadoComunicacaoBalancaEnum.TIMEOUT: return EnumProcessoAtualizacaoFirmware.CANCELADO;
                case EstadoComunicacaoBalancaEnum.TIMEOUT_REINICIAR: return EnumProcessoAtualizacaoFirmware.ERRO;
                case EstadoComunicacaoBalancaEnum.BALANCA_SEM_RETORNO: return EnumProcessoAtualizacaoFirmware.ERRO;
                case EstadoComunicacaoBalancaEnum.PROCESSO_PARALELO: return EnumProcessoAtualizacaoFirmware.CANCELADO;
            }
            #endregion

            // States not listed above, including any values added to the enum later, fall back to
            // ERRO.
            return EnumProcessoAtualizacaoFirmware.ERRO;
        }

        /// <summary>
        /// Obtem NumeroTentativas, PercentualProgresso, CodigoEstadoBalanca
        /// </summary>
        private ConfComunicacaoBalancaNegocio ObtemConfigBalanca(int codigoConfig, int codigoBalanca)
        {
            // The filter combines the configuration and scale codes. The method returns the
            // business object with the located record loaded, or null when nothing matches.
            using (ConfComunicacaoBalancaNegocio conf = new ConfComunicacaoBalancaNegocio(CodigoLojaInt))
            {
                //valida se existe a config para essa balança
                conf.Filtro = $"CCB_CODIGO={codigoConfig} and BAL_CODIGO={codigoBalanca}";

                if (conf.Localiza("BAL_CODIGO", codigoBalanca.ToString()))
                {
                    return conf;
                }
            }

            return null;
        }

        /// <summary>
        /// Writes the same four fields as AtualizaEstadoComunicacao, but without throttling or the
        /// DeveSalvarNovoEstado check. A missing configuration makes it a silent no-op.
        /// </summary>
        private void SalvaEstadoBalanca(int codigoConfig, int codigoBalanca, int tentativa, int percentual, EstadoComunicacaoBalancaEnum estado)
        {
            using (ConfComunicacaoBalancaNegocio conf = ObtemConfigBalanca(codigoConfig, codigoBalanca))
            {
                if (conf == null)
                {
                    return;
                }

                conf.NumeroTentativas = tentativa;
                conf.PercentualProgresso = percentual;
                conf.CodigoEstadoBalanca = estado;
                conf.DataFinal = DateTime.Now;

                conf.Salva();
            }
        }
    }
}
