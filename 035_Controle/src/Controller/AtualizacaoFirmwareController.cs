/*
 * Runs cloud-requested firmware updates for scales in three background loops that share the
 * threadsAtivas flag and a table of update orders. ProcessaMensagemIoT polls the cloud at most
 * once every two minutes and turns each feedback payload into a PedidoPendente order with one
 * record per scale. VerificaDownloadFirmware moves each scale of an order through check, download
 * and writing of the file into the ARQBIN folder, then marks the order Ativo once every scale has
 * reached AguardandoDownloadFirmware. ExecutaUpdate requests a physical load for Ativo orders,
 * reports the result to the cloud, marks the scales Finalizado and then concludes the order. The
 * loops pass state only through the database: each pass re-reads the orders, changes them in
 * memory and writes them back.
 */
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.Collections.Generic;
using priralix.iot.cloud.prix.core.Enums;
using priralix.iot.cloud.prix.core.Registration;
using talnevan.lmp.comuns.TOs;
using Newtonsoft.Json;
using System.IO;
using System.Linq;
using System.Threading;
using Alnolor.MGV7.Comuns.Enums;

namespace Controle.Controller
{
    public class AtualizacaoFirmwareController
    {
        /// <summary>
        /// The three thread fields hold the loops started by Inicializa; all are background
        /// threads, so they do not keep the process alive on exit.
        /// </summary>
        private Thread threadExecutaUpdateFirmware;

        private Thread threadVerificaDownloadFirmware;

        // Thread que envia o pedido de feedback da solicitação de atualização de firmware
        private Thread threadAtualizacaoFirmware;

        /// <summary>
        /// Shared stop flag read by all three loops at the top of each iteration, and passed by ref
        /// to Funcoes.Wait in two of them; Inicializa sets it and Encerra clears it.
        /// </summary>
        private bool threadsAtivas;
        
        /// <summary>
        /// Passed by ref to every VerificaSoftwareNoBanco call, so FirmwareExiste and ObterSoftware
        /// share the one field.
        /// </summary>
        private bool _integridadeVersoesSoftware;
      
        /// <summary>
        /// Minimum gap between cloud polls; the check uses a strict greater-than, so exactly 2.0
        /// minutes is not enough.
        /// </summary>
        private const int TEMPO_MINUTOS_PARA_VERIFICAR_ATUALIZACAO = 2;

        /// <summary>
        /// Used both as the sleep of the download loop (15 s × 1000 = 15000 ms) and as an argument
        /// to both FeedbackCloudHelper constructors.
        /// </summary>
        private const int TEMPO_SEGUNDOS_PARA_VERIFICAR_DOWNLOAD = 15;

        /// <summary>
        /// Rebuilt for each load request in EnviarFirmwareParaBalancas; its Codigo is read right
        /// after a successful SolicitarCargaBalancas.
        /// </summary>
        private ConfiguracaoComunicacaoNegocio configuracaoComunicacaoNegocio;

        private static AtualizacaoFirmwareController _Instancia;

        private BalancaNegocio balancaNegocio;

        /// <summary>
        /// Created on first access; the constructor is private, so this property is the only way to
        /// get an instance.
        /// </summary>
        public static AtualizacaoFirmwareController Instancia
        {
            get
            {
                if (_Instancia == null)
                {
                    _Instancia = new AtualizacaoFirmwareController();
                }

                return _Instancia;
            }
        }

        private AtualizacaoFirmwareController()
        {
            this.balancaNegocio = new BalancaNegocio();
        }

        /// <summary>
        /// Blocks the calling thread until the central database answers, and only then starts the
        /// worker threads, because each of them reads orders from that database.
        /// </summary>
        public void Inicializa()
        {
            try
            {
                this.threadsAtivas = true;

                // Counts only failures that throw; a connection check that returns false just
                // waits one second and is not counted.
                int tentativa = 0;

                while (this.threadsAtivas)
                {
                    try
                    {
                        var central = LojaNegocio.RetornaDadosCentral();
                        
                        // On success the configured stores are loaded before leaving the wait
                        // loop; if Encerra clears the flag first, the loop ends without this and
                        // the code below still runs.
                        if (Validador.ValidaConexao(false, central.StringConexaoSenhaDesmascarada))
                        {
                            LojaNegocio.ObtemLojasConfiguradas();
                            break;
                        }
                        
                        Thread.Sleep(1000);
                    }
                    catch
                    {
                        tentativa++;
                        Thread.Sleep(2000);

                        // Equality, not greater-or-equal, so the waiting message is logged once,
                        // on the fifth exception (about ten seconds of two-second sleeps), and
                        // never again.
                        if (tentativa == 5)
                        {
                            LoggerApp.GeraLog("Aguardando disponibilidade do banco de dados", CategoriaLogAplicacao.Informativo);
                        }
                    }
                }

                // With the feature off no thread is started, so no order is ever polled,
                // downloaded or sent.
                if (this.VerificaFuncionalidadeAtualizacaoFirmwareCloud())
                {
                    // Start order only affects which loop runs first; the three loops never call
                    // each other and meet only through the stored order and scale statuses.
                    this.threadAtualizacaoFirmware = new Thread(ProcessaMensagemIoT)
                    {
                        Name = $"threadAtualizacaoFirmware",
                        IsBackground = true
                    };

                    this.threadAtualizacaoFirmware.Start();

                    this.threadVerificaDownloadFirmware = new Thread(VerificaDownloadFirmware)
                    {
                        Name = $"threadVerificaDownloadFirmware",
                        IsBackground = true
                    };

                    this.threadVerificaDownloadFirmware.Start();

                    this.threadExecutaUpdateFirmware = new Thread(ExecutaUpdate)
                    {
                        Name = $"threadExecutaUpdateFirmware",
                        IsBackground = true
                    };

                    this.threadExecutaUpdateFirmware.Start();   
                }
                else
                {
                    LoggerApp.GeraLog("Atualização de firmware via cloud desabilitada", CategoriaLogAplicacao.Informativo);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        #region Thread Atualização Firmware

        /// <summary>
        /// Send loop, paced by Funcoes.Wait(5000, ...); an exception in one pass is logged and the
        /// next pass starts over from the database.
        /// </summary>
        private void ExecutaUpdate()
        {
            while (this.threadsAtivas)
            {
                try
                {
                    ProcessaPedidosAguardandoEnvio();
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }
                finally
                {
                    Funcoes.Wait(5000, ref this.threadsAtivas);
                }
            }
        }

        /// <summary>
        /// Ativo orders are sent; any order not Concluido is also checked for completion, so an
        /// order whose scales are all Finalizado is closed whatever its situation.
        /// </summary>
        private void ProcessaPedidosAguardandoEnvio()
        {
            var pedidos = ObterPedidosAguardandoEnvio();

            foreach (var pedido in pedidos)
            {
                if (pedido.Situacao != EnumSituacaoUpdateFirmware.Concluido)
                {
                    if (pedido.Situacao == EnumSituacaoUpdateFirmware.Ativo)
                    {
                        EnviarFirmwareParaBalancas(pedido);
                    }

                    // All() is true for an order with no scales, so such an order is finished here
                    // as soon as it is read.
                    if (TodasBalancasFinalizadas(pedido))
                    {
                        FinalizarPedido(pedido);
                    }
                }
            }
        }

        /// <summary>
        /// Same query as ObterPedidosPendentes; each loop filters by Situacao itself.
        /// </summary>
        private List<SolicitacaoUpdateTO> ObterPedidosAguardandoEnvio()
        {
            using (var negocio = new AtualizacaoFirmwareNegocio(InformacoesMGV.LojaCentral.CodigoInt))
            {
                return negocio.ConsultaPedidosAtualizacao();
            }
        }

        /// <summary>
        /// Sends one load request covering every scale waiting for the send; on failure nothing is
        /// changed and the same scales are tried again on the next five-second pass.
        /// </summary>
        private void EnviarFirmwareParaBalancas(SolicitacaoUpdateTO pedido)
        {
            var balancas = pedido.Balancas
                .Where(x => x.Status == EnumProcessoAtualizacaoFirmware.AguardandoDownloadFirmware)
                .ToList();

            // Also reached on the pass after a successful send, because the scales are Finalizado
            // by then.
            if (balancas.Count == 0)
                return;

            // The first waiting scale supplies the store, communication option, simultaneity,
            // attempt count and signature for the whole request; only the addresses are taken from
            // every scale.
            var balanca = balancas.First();

            // Faz solicitação de carga para as balanças
            configuracaoComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(balanca.NumeroLoja)
            {
                NovoRegistro = true
            };

            var opcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>
            {
                { balanca.Opcao_Comunicacao, OpcoesComunicacaoEnum.Fisica }
            };

            // Tipo and TipoEnvio are fixed here; the per-scale TipoComunicacao and TipoEnvio
            // stored by OnSucessoFeedbackAtualizaFirmware are not used for the request.
            var configuracaoComunicacao = new ConfiguracaoComunicacaoTO
            {
                Agendamento = false,
                Data = DateTime.Now,
                Programa = "FenleLor",
                Simultaneidade = balanca.Simultaneidade,
                Tipo = TipoConfiguracaoComunicacaoEnum.AtualizacaoFirmware,
                TipoEnvio = TipoEnvioEnum.BalancaRetear,
                ListaCodigosBalancas = balancas.Select(x => x.EnderecoBalanca).ToList(),
                NumeroTentativas = balanca.NumeroTentativas,
                ListaOpcoesComunicacao = opcoesComunicacao,
                UpdateFirmwareMGV7ViaCloud = true,
                AssinaturaUsuarioSolicitanteUpdtFirmwareCloud = balanca.Assinatura.ToString(),
            };

            if (configuracaoComunicacaoNegocio.SolicitarCargaBalancas(configuracaoComunicacao))
            {
                // Codigo is converted after the request succeeds; a non-numeric code throws, and
                // nothing below this line runs for the order.
                pedido.NumeroPedidoEnvioMGV = Convert.ToInt32(configuracaoComunicacaoNegocio.Codigo);
                // Sent before the status change below, so the cloud receives the new MGV order
                // number with the scales still at AguardandoDownloadFirmware; errors are logged
                // inside the call and do not stop the next steps.
                EnviaRetornoUpdateFirmwareCloud(pedido);
                // Only the in-memory scale objects change here; AtualizarPedido on the next line
                // stores them with the order.
                AtualizarStatusBalancas(balancas, EnumProcessoAtualizacaoFirmware.Finalizado);
                AtualizarPedido(pedido);
                LoggerApp.GeraLog("Enviando firmware para balanças", CategoriaLogAplicacao.Informativo);
            }
        }

        /// <summary>
        /// Empty Balancas counts as all finished, because All() of an empty sequence is true.
        /// </summary>
        private bool TodasBalancasFinalizadas(SolicitacaoUpdateTO pedido)
        {
            return pedido.Balancas.All(x => x.Status == EnumProcessoAtualizacaoFirmware.Finalizado);
        }

        /// <summary>
        /// Altera a situação do pedido para Concluido (2) e atualiza no banco de dados local
        /// </summary>
        /// <param name="pedido">Parâmetro do pedido de atualização ativo</param>
        private void FinalizarPedido(SolicitacaoUpdateTO pedido)
        {
            // Must be read before Situacao is overwritten below; an order reaching here in any
            // state other than Ativo is closed without a cloud report.
            bool pedidoCancelado = pedido.Situacao != EnumSituacaoUpdateFirmware.Ativo;
            pedido.Situacao = EnumSituacaoUpdateFirmware.Concluido;

            AtualizarPedido(pedido);

            if (!pedidoCancelado)
            {
                EnviaRetornoUpdateFirmwareCloud(pedido);                                    
            }

            LoggerApp.GeraLog("Firmware enviado para balanças", CategoriaLogAplicacao.Informativo);
        }

        private void AtualizarStatusBalancas(List<BalancaUpdateTO> balancas, EnumProcessoAtualizacaoFirmware status)
        {
            foreach (var balanca in balancas)
            {
                balanca.Status = status;
            }
        }

        /// <summary>
        /// Every change to an order or its scales reaches the database only through this call; both
        /// loops store the whole order object.
        /// </summary>
        private void AtualizarPedido(SolicitacaoUpdateTO pedido)
        {
            using (var negocio = new AtualizacaoFirmwareNegocio(InformacoesMGV.LojaCentral.CodigoInt))
            {
                negocio.AtualizaPedidoUpdateFirmware(pedido);
            }
        }

        /// <summary>
        /// Método para enviar informações (status) da atualização do firmware para o servidor da PRIRALIX
        /// </summary>
        public void EnviaRetornoUpdateFirmwareCloud(SolicitacaoUpdateTO pedido)
        {
            // Called twice for each sent order: after the load request (Situacao Ativo) and at
            // conclusion (Situacao Concluido, scales Finalizado).
            try
            {
                var dispositivoiot = Licenciamento.GetLicenciamento().ObtemDispositivoAssinatura();

                List<RetornoBalancasTO> retornoBalancasTO = new List<RetornoBalancasTO>();

                // Envia para o Cloud o número do pedido do MGV e a situação atual de cada balança da atualização
                foreach (BalancaUpdateTO balanca in pedido.Balancas)
                {
                    // Statuses and Situacao go out as the numeric values of their enums, so the
                    // cloud sees the integers behind these values.
                    RetornoBalancasTO retornoBalanca = new RetornoBalancasTO
                    {
                        EnderecoBalanca = balanca.EnderecoBalanca,
                        Situacao = (int)balanca.Status,
                    };

                    retornoBalancasTO.Add(retornoBalanca);
                }

                string dados = JsonConvert.SerializeObject(new RetornoUpdateFirmwareTO
                {
                    Codigo = pedido.Codigo,
                    NumeroPedido = pedido.NumeroPedidoEnvioMGV,
                    Situacao = (int)pedido.Situacao,
                    OpCode = "AF",
                    NumeroLoja = pedido.Balancas.FirstOrDefault().LojaId,
                    Balancas = retornoBalancasTO
                });

                MensagemIoT mensagem = new MensagemIoT()
                {
                    aplicacao = ((int)EnumPortaAplicacao.MGV).ToString(),
                    opcode = "AF",
                    dados = dados,
                    tipo = "O",
                    versao = "0",
                    deviceid = dispositivoiot.DeviceId,
                };

                // The third argument reuses the download-loop constant; the first two are fixed
                // values.
                FeedbackCloudHelper<RetornoUpdateFirmwareTO> registraFeedback = new FeedbackCloudHelper<RetornoUpdateFirmwareTO>(-1, 0, TEMPO_SEGUNDOS_PARA_VERIFICAR_DOWNLOAD);

                registraFeedback.EnviaMensagemEAguardaFeedback(mensagem, "AF");
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Reads the UpdateFirmwareEquipamentoViaCloud feature once at start-up; turning it on
        /// later has no effect until Inicializa runs again.
        /// </summary>
        private bool VerificaFuncionalidadeAtualizacaoFirmwareCloud()
        {
            bool funcionalidadeAtiva = false;

            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.UpdateFirmwareEquipamentoViaCloud))
            {
                funcionalidadeAtiva = true;
            }

            return funcionalidadeAtiva;
        }
        #endregion

        #region Métodos da Thread

        /// <summary>
        /// Clearing the flag is what stops the loops; nothing is joined, so a loop in the middle of
        /// a pass, or inside the 15-second sleep of VerificaDownloadFirmware, can still run after
        /// this returns.
        /// </summary>
        public void Encerra()
        {
            try
            {
                this.threadsAtivas = false;

                // A fixed 200 ms pause; a worker that takes longer to see the flag is not waited
                // for.
                Thread.Sleep(200);

                this.threadAtualizacaoFirmware = null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Polling loop, paced by Funcoes.Wait(10000, ...); the two-minute gap between cloud
        /// requests is enforced by the stored date, not by this wait.
        /// </summary>
        private void ProcessaMensagemIoT()
        {
            while (this.threadsAtivas)
            {
                try
                {
                    // Null means reading the configuration failed and was logged, so this pass
                    // does nothing.
                    var config = CarregaInformacoesConfig();

                    if (config != null)
                        VerificaFeedbackAtualizacaoFirmware(config);
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }
                finally
                {
                    Funcoes.Wait(10000, ref this.threadsAtivas);
                }
            }
        }

        /// <summary>
        /// The stored date decides when to poll; it is written before the poll, so a failed or
        /// empty poll still waits another two minutes, and a failed save skips the poll.
        /// </summary>
        private void VerificaFeedbackAtualizacaoFirmware(ConfiguracaoSistemaPedidoAtualizacao config)
        {
            //verifica se é a primeira vez que vai verificar - retorno NULL da base nesta propriedade
            if (!config.DataUltimoPedidoFeedback.HasValue)
            {
                //salva inicialmente a data atual porque é primeira verificacao, dai não precisa dizer se houve alteracao ou nao...
                if (SalvaAlteracoesTabelaConfig(DateTime.Now, salvaDataPedido: true))
                {
                    VerificaFeedbackAtualizacao();
                }
            }
            else if (config.DataUltimoPedidoFeedback.HasValue)
            {
                // Example: last poll stored at 10:00:00; at 10:01:50 TotalMinutes is about 1.83
                // and nothing happens, at 10:02:10 it is about 2.17 and a new poll starts.
                TimeSpan tempo = DateTime.Now.Subtract(config.DataUltimoPedidoFeedback.GetValueOrDefault());

                if (tempo.TotalMinutes > TEMPO_MINUTOS_PARA_VERIFICAR_ATUALIZACAO) //Verifica se deu mais do que 2 minutos
                {
                    if (SalvaAlteracoesTabelaConfig(DateTime.Now, salvaDataPedido: true))
                    {
                        VerificaFeedbackAtualizacao();
                    }
                }
            }
        }

        /// <summary>
        /// A new helper is built for each poll; the incoming data is handled by
        /// OnSucessoFeedbackAtualizaFirmware.
        /// </summary>
        private void VerificaFeedbackAtualizacao()
        {
            FeedbackCloudHelper<FeedbackAtualizacaoFirmware> feedback = new FeedbackCloudHelper<FeedbackAtualizacaoFirmware>(timeoutSec: TEMPO_SEGUNDOS_PARA_VERIFICAR_DOWNLOAD);

            // The success handler must be registered before IniciaVerificacaoFeedback starts the
            // check.
            feedback.PreencheEventoOnSucesso(OnSucessoFeedbackAtualizaFirmware);

            feedback.IniciaVerificacaoFeedback("AF", DateTime.Now);
        }

        /// <summary>
        /// Only salvaDataPedido changes anything; with it false the configuration is saved exactly
        /// as loaded.
        /// </summary>
        private bool SalvaAlteracoesTabelaConfig(DateTime? data, bool salvaDataPedido = false, bool salvaDataUltimaModificacao = false)
        {
            try
            {
                using (ConfiguracaoSistemaNegocio sistemaNegocio = new ConfiguracaoSistemaNegocio())
                {
                    // The current configuration is loaded first, so Salva writes back the values
                    // just read with only the date replaced.
                    sistemaNegocio.CarregaConfiguracaoAtual();

                    if (salvaDataPedido)
                        sistemaNegocio.DataUltimoPedidoFeedbackUpdateFirmwareCloud = data;

                    return sistemaNegocio.Salva();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, true, true);
                // False tells VerificaFeedbackAtualizacaoFirmware not to poll.
                return false;
            }
        }

        /// <summary>
        /// Turns one cloud feedback into a new PedidoPendente order; any exception (bad JSON,
        /// unknown software type, non-numeric version, address or product) is logged and no order
        /// is inserted.
        /// </summary>
        private void OnSucessoFeedbackAtualizaFirmware(FeedbackAtualizacaoFirmware feedback)
        {
            try
            {
                if (feedback.Dados != null)
                {
                    // Parseia o dado para JsSolicitacaoCargaViewModel

                    JsSolicitacaoCargaViewModel solicitacaoCarga = JsonConvert.DeserializeObject<JsSolicitacaoCargaViewModel>(feedback.Dados);


                    // Throws for any code other than 1, 2 or 3, which drops the whole feedback
                    // through the catch below.
                    TipoDadoEnum tipoSoftware = DefineTipoSoftware(solicitacaoCarga.TipoSoftware);

                    // Translated once for the whole payload; every scale of the order gets the
                    // same local store number.
                    int lojaId = DefineLojaId(solicitacaoCarga.LojaId);

                    // Separa os pedidos
                    List<InfoSolicitacaoFirmwareTO> solicitacoes = SeparaPedidos(solicitacaoCarga.BalancasEFw);

                    bool realizaUpdateRemoto = solicitacaoCarga.RealizaAtualizacaoSemJumper;

                    // Chama o método para inseir os pedidos no banco local

                    List<BalancaUpdateTO> balancasUpdate = new List<BalancaUpdateTO>();

                    foreach (InfoSolicitacaoFirmwareTO solicitacao in solicitacoes)
                    {
                        BalancaUpdateTO model = new BalancaUpdateTO();

                        // Example: a version field "1234" becomes 1234; a non-numeric text throws
                        // and aborts the feedback.
                        int versaoSoftware = Convert.ToInt32(solicitacao.Versao);

                        // This is the entry status handled by ProcessarBalancasPedido in the
                        // download loop.
                        model.Status = EnumProcessoAtualizacaoFirmware.BalancaEnviaoPedidoUpdateFirmware;

                        model.VersaoSoftware = versaoSoftware;

                        model.EnderecoBalanca = solicitacao.EnderecoBalanca;

                        model.CRC = solicitacao.Crc;

                        model.Assinatura = feedback.AssinaturaId;

                        // Two store values are kept: NumeroLoja is the local number used for the
                        // load request and the download, and LojaId is the raw cloud value sent
                        // back in the cloud report.
                        model.NumeroLoja = lojaId;

                        model.LojaId = solicitacaoCarga.LojaId;

                        model.Produto = (EnumProdutoTALNEVAN)solicitacao.ProdutoTALNEVAN;

                        model.Simultaneidade = solicitacaoCarga.Transmissao_Simultanea;

                        model.TipoComunicacao = (TipoConfiguracaoComunicacaoEnum)solicitacaoCarga.Tipo_Comunicacao;

                        model.TipoEnvio = (TipoEnvioEnum)solicitacaoCarga.Tipo_Transmissao;

                        model.NumeroTentativas = solicitacaoCarga.Numero_Tentativa;

                        model.Opcao_Comunicacao = tipoSoftware;

                        balancasUpdate.Add(model);
                    }

                    // Inserted with PedidoPendente and no MGV order number, so the send loop skips
                    // it until the download loop marks it Ativo.
                    SolicitacaoUpdateTO pedido = new SolicitacaoUpdateTO
                    {
                        Balancas = balancasUpdate,
                        Situacao = EnumSituacaoUpdateFirmware.PedidoPendente
                    };

                    using (AtualizacaoFirmwareNegocio negocio = new AtualizacaoFirmwareNegocio(InformacoesMGV.LojaCentral.CodigoInt))
                        negocio.InserePedidoAtualizacao(pedido);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, true, true);
            }

            // Runs on every call, including after an exception or when Dados is null.
            Thread.Sleep(2000); // Aguarda 2 segundos antes de fazer uma nova instancia do feedback
        }

        /// <summary>
        /// Two chained lookups: the cloud value as text gives an id from the device table, and that
        /// id as text gives the store number that is returned.
        /// </summary>
        private int DefineLojaId(int lojaId)
        {
            int id = 0;

            using (DispositivoNegocio negocio = new DispositivoNegocio(InformacoesMGV.LojaCentral.CodigoInt))
            {
                // Example: a cloud value of 15 is looked up as "15"; whatever id comes back is
                // looked up again as text on the next step.
                id = negocio.ObtemLojaPorDispositivo(lojaId.ToString());
            }

            using (LojaNegocio negocioLoja = new LojaNegocio())
            {
                id = negocioLoja.SelecionaLojaPorDipSequencial(id.ToString());
            }

            return id;
        }

        /// <summary>
        /// Maps the cloud software type to the communication data type: 1 gives SoftwareDisplay, 2
        /// and 3 give SoftwareBalanca, and any other value throws.
        /// </summary>
        private TipoDadoEnum DefineTipoSoftware(int tipoSoftware)
        {
            switch (tipoSoftware)
            {
                case 1:
                    return TipoDadoEnum.SoftwareDisplay;
                case 2:
                    return TipoDadoEnum.SoftwareBalanca;
                case 3:
                    return TipoDadoEnum.SoftwareBalanca; // detecta automático e assume o software da balança
                default:
                    throw new ArgumentOutOfRangeException(nameof(tipoSoftware), "Tipo de software desconhecido");
            }
        }
        #endregion

        #region Métodos da Thread Verifica Se é Para Buscar Firmware Disponível

        /// <summary>
        /// Download loop; uses a plain Thread.Sleep, so once started the 15-second wait runs in
        /// full even after Encerra clears the flag.
        /// </summary>
        private void VerificaDownloadFirmware()
        {
            while (this.threadsAtivas)
            {
                try
                {
                    ProcessarPedidosPendentes();
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }
                finally
                {
                    Thread.Sleep(TEMPO_SEGUNDOS_PARA_VERIFICAR_DOWNLOAD * 1000);
                }
            }
        }

        /// <summary>
        /// Handles only orders that are neither Concluido nor Ativo, and promotes them to Ativo
        /// once every scale has its file written.
        /// </summary>
        private void ProcessarPedidosPendentes()
        {
            var pedidos = ObterPedidosPendentes();

            foreach (var pedido in pedidos)
            {
                // Concluido and Ativo requests are skipped here. Ativo ones belong to ExecutaUpdate
                // from this point on.
                if (pedido.Situacao != EnumSituacaoUpdateFirmware.Concluido && pedido.Situacao != EnumSituacaoUpdateFirmware.Ativo)
                {
                    // Stores the order on every pass, even when no scale changed status.
                    ProcessarBalancasPedido(pedido);

                    // Verifica se todas as balanças do pedido possuem o firmware e atualiza o status do pedido para Ativo (1)
                    if (TodasBalancasFirmwareExistente(pedido))
                    {
                        pedido.Situacao = EnumSituacaoUpdateFirmware.Ativo;
                        AtualizarPedido(pedido);
                        LoggerApp.GeraLog("Download de firmwares concluído, aguardando o envio do firmware", CategoriaLogAplicacao.Informativo);
                    }
                }
            }
        }

        private List<SolicitacaoUpdateTO> ObterPedidosPendentes()
        {
            using (var negocio = new AtualizacaoFirmwareNegocio(InformacoesMGV.LojaCentral.CodigoInt))
            {
                return negocio.ConsultaPedidosAtualizacao();
            }
        }

        /// <summary>
        /// Advances each scale by at most one stage per pass (a scale whose firmware is already
        /// stored goes straight through to the file write); scales in any other status, such as
        /// Finalizado, are left alone.
        /// </summary>
        private void ProcessarBalancasPedido(SolicitacaoUpdateTO pedido)
        {
            foreach (var balanca in pedido.Balancas)
            {
                switch (balanca.Status)
                {
                    case EnumProcessoAtualizacaoFirmware.BalancaEnviaoPedidoUpdateFirmware:
                        VerificarFirmwareExistenteOuIniciarDownload(balanca);
                        break;

                    case EnumProcessoAtualizacaoFirmware.BalanaguardandoDownloadFirmware:
                        VerificarDownloadConcluido(balanca);
                        break;

                    case EnumProcessoAtualizacaoFirmware.AguardandoDownloadFirmware:
                        // Writes the file again on each pass while other scales of the same order
                        // are still downloading, because the order stays non-Ativo until all of
                        // them reach this status.
                        CopiarFirmwareParaPasta(balanca);
                        break;
                }
            }

            this.AtualizarPedido(pedido);
        }

        /// <summary>
        /// If the version is already stored, this skips the download and goes straight to
        /// AguardandoDownloadFirmware. In that case the file is written in the same pass.
        /// </summary>
        private void VerificarFirmwareExistenteOuIniciarDownload(BalancaUpdateTO balanca)
        {
            //// Verifica se a versão do software existe no Licenciamento
            if (this.FirmwareExiste(balanca.VersaoSoftware))
            {
                balanca.Status = EnumProcessoAtualizacaoFirmware.AguardandoDownloadFirmware;
                CopiarFirmwareParaPasta(balanca);
            }
            else
            {            
                // The download is requested before the status changes; if the request throws, the
                // scale keeps its status and the request is made again on the next pass.
                this.IniciarDownloadFirmware(balanca);
                balanca.Status = EnumProcessoAtualizacaoFirmware.BalanaguardandoDownloadFirmware;
                LoggerApp.GeraLog("Iniciando download de firmware", CategoriaLogAplicacao.Informativo);
            }
        }

        /// <summary>
        /// No time limit: a scale whose firmware never appears stays in the download-wait status
        /// and is checked again every 15 seconds.
        /// </summary>
        private void VerificarDownloadConcluido(BalancaUpdateTO balanca)
        {
            if (FirmwareExiste(balanca.VersaoSoftware))
            {
                // Status is set before the copy; if the file cannot be found, the
                // AguardandoDownloadFirmware case repeats the copy on later passes.
                balanca.Status = EnumProcessoAtualizacaoFirmware.AguardandoDownloadFirmware;
                LoggerApp.GeraLog("Download de firmware concluído. Copiando arquivo para pasta.", CategoriaLogAplicacao.Informativo);
                CopiarFirmwareParaPasta(balanca);
            }
        }

        /// <summary>
        /// A null software means the file is not written; the status set by the caller is kept and
        /// the copy is tried again on a later pass.
        /// </summary>
        private void CopiarFirmwareParaPasta(BalancaUpdateTO balanca)
        {
            var software = ObterSoftware(balanca.VersaoSoftware);
            if (software != null)
            {
                SalvarArquivoFirmware(software);
                LoggerApp.GeraLog($"Arquivo {software.NomeArquivo} copiado para pasta", CategoriaLogAplicacao.Informativo);
            }
        }

        /// <summary>
        /// Existence means only a non-null answer from the licensing store for this version.
        /// </summary>
        private bool FirmwareExiste(int versaoSoftware)
        {
            var retorno = Licenciamento.GetLicenciamento().VerificaSoftwareNoBanco(versaoSoftware, false, ref _integridadeVersoesSoftware) != null;
            return retorno;
        }

        private void IniciarDownloadFirmware(BalancaUpdateTO balanca)
        {
            Licenciamento.GetLicenciamento().FazPedidoDownloadFirmware(balanca.VersaoSoftware, balanca.CRC, balanca.NumeroLoja, balanca.Produto,  balanca.Assinatura, balanca.EnderecoBalanca);
        }

        /// <summary>
        /// Two-step lookup: the licensing record for the version supplies a CRC, and that CRC, not
        /// the one received from the cloud, selects the stored file contents.
        /// </summary>
        private VersaoSoftwareTO ObterSoftware(int versaoSoftware)
        {
            // Obtém informações do software no banco de dados do Licenciamento
            var software = Licenciamento.GetLicenciamento().VerificaSoftwareNoBanco(versaoSoftware, false, ref _integridadeVersoesSoftware);

            if (software != null)
            {
                using (AtualizacaoFirmwareNegocio firmwareNegocio = new AtualizacaoFirmwareNegocio(InformacoesMGV.LojaCentral.CodigoInt))
                {
                    return firmwareNegocio.ObtemSoftwareDoBanco(software.CRC);
                }
            }          
            else
            {
                return null; // Vai sair do método
            }
        }

        /// <summary>
        /// Any write failure is logged and rethrown, so the pass is not saved and the scale does
        /// not advance.
        /// </summary>
        private void SalvarArquivoFirmware(VersaoSoftwareTO versaoSoftware)
        {
            try
            {
                // The file keeps the name stored with the software, so two versions with the same
                // NomeArquivo share a single path.
                string caminhoCompleto = Path.Combine(ProgramDataHelper.GetPastaPath("ARQBIN", false, true), versaoSoftware.NomeArquivo);
                // WriteAllBytes replaces an existing file of the same name, which is why repeated
                // copies on later passes are harmless.
                File.WriteAllBytes(caminhoCompleto, versaoSoftware.Arquivo);
            }
            catch
            {
                LoggerApp.GeraLog("Erro ao criar pasta.", CategoriaLogAplicacao.Informativo);
                // Falha ao criar pasta do MGV, envia log...
                throw;
            }
        }

        /// <summary>
        /// A scale still downloading, or still in its first status, keeps the order from becoming
        /// Ativo.
        /// </summary>
        private bool TodasBalancasFirmwareExistente(SolicitacaoUpdateTO pedido)
        {
            return pedido.Balancas.All(x => x.Status == EnumProcessoAtualizacaoFirmware.AguardandoDownloadFirmware);
        }
   
        /// <summary>
        /// Splits the cloud payload into one request per scale. Entries are separated by "|$|" and
        /// fields by "|". Example: "7|V1_1234|ABCD|3|2" gives DipId "7", Vetor "V1", Versao "1234",
        /// Crc "ABCD", EnderecoBalanca 3, ProdutoTALNEVAN 2. Note that field 3 is the address and
        /// field 4 is the product. Entries with fewer than 5 fields, or with no "_" in field 1, are
        /// dropped without any log. A non-numeric address or product throws, and that aborts the
        /// whole feedback.
        /// </summary>
        private static List<InfoSolicitacaoFirmwareTO> SeparaPedidos(string dados)
        {
            List<InfoSolicitacaoFirmwareTO> listaSolicitacoes = new List<InfoSolicitacaoFirmwareTO>();

            // RemoveEmptyEntries drops empty pieces, so a trailing or doubled "|$|" adds no entry.
            var pedidosFW = dados.Split(new string[] { "|$|" }, System.StringSplitOptions.RemoveEmptyEntries);

            foreach (string entrada in pedidosFW)
            {
                // Fields after the fifth are ignored.
                string[] partes = entrada.Split('|');

                if (partes.Length >= 5)
                {
                    string id = partes[0];
                    // Only the first two pieces are used: "V1_1234_X" gives Vetor "V1" and Versao
                    // "1234".
                    string[] vetorTensaoFrequencia = partes[1].Split('_');
                    string crc = partes[2];
                    string produtoTalnevan = partes[4];
                    string enderecoBalanca = partes[3];

                    if (vetorTensaoFrequencia.Length >= 2)
                    {
                        string vetor = vetorTensaoFrequencia[0];
                        string versao = vetorTensaoFrequencia[1];

                        listaSolicitacoes.Add(new InfoSolicitacaoFirmwareTO
                        {
                            DipId = id,
                            Vetor = vetor,
                            Versao = versao,
                            Crc = crc,
                            ProdutoTALNEVAN = Convert.ToInt32(produtoTalnevan),
                            EnderecoBalanca = Convert.ToInt32(enderecoBalanca)
                        });
                    }
                }
            }

            return listaSolicitacoes;
        }

        /// <summary>
        /// Copies only the last-poll date out of the system configuration; null on failure makes
        /// the polling loop skip this pass.
        /// </summary>
        private ConfiguracaoSistemaPedidoAtualizacao CarregaInformacoesConfig()
        {
            try
            {
                ConfiguracaoSistemaPedidoAtualizacao config = new ConfiguracaoSistemaPedidoAtualizacao();

                using (ConfiguracaoSistemaNegocio sistemaNegocio = new ConfiguracaoSistemaNegocio())
                {
                    sistemaNegocio.CarregaConfiguracaoAtual();

                    config.DataUltimoPedidoFeedback = sistemaNegocio.DataUltimoPedidoFeedbackUpdateFirmwareCloud;
                }

                return config;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, true, true);
                return null;
            }
        }
        #endregion
    }
}
