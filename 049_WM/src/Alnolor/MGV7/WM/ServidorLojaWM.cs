/*
 * Buffers scale records that arrive over the store's TCP/IP protocol and hands them to the store's
 * controller queue in batches. Inicializa connects the protocol object's three events to handlers
 * here and starts a background loop. MensagemPronta files each AL, AN or DB message into one of
 * three buffers keyed by a six-character code, and FazEnvioCliente sends the ACK or NAK reply. The
 * loop flushes the buffers through Realizasolicitacao once DataUltimoRecebimentoDados is older
 * than the policy's wait time. NotificaDesconexao discards the buffered records and Encerra stops
 * the loop.
 */
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using PWM = Alnolor.MGV7.WM.ScaleProtocol;

namespace Alnolor.MGV7.WM
{
    class ServidorLojaTCPIPTOL
    {
        private Thread threadControleFila;

        //quando o processamento do cliente termina de tratar uma linha
        //antes de transmitir os dados, envia para cá para guardar o que foi armazenado na balança
        private readonly ConcurrentDictionary<string, DadosRecebidosWM> listaTextoExpandido = new ConcurrentDictionary<string, DadosRecebidosWM>();
        /// <summary>
        /// Buffer of AN item records, keyed by the code at content positions 6 to 11. A later
        /// record with the same code overwrites the earlier one until the next flush.
        /// </summary>
        private readonly ConcurrentDictionary<string, DadosRecebidosWM> listaItem = new ConcurrentDictionary<string, DadosRecebidosWM>();
        /// <summary>
        /// Buffer of DB deletion requests, keyed and overwritten the same way but using content
        /// positions 2 to 7.
        /// </summary>
        private readonly ConcurrentDictionary<string, DadosRecebidosWM> listaExclusao = new ConcurrentDictionary<string, DadosRecebidosWM>();
        /// <summary>
        /// A single array reused for every MensagemPronta reply, so FazEnvioCliente receives the
        /// same instance each time with its one byte rewritten.
        /// </summary>
        private readonly byte[] retornoRecepcao = new byte[]{ ConstantesWM.NAK };
        
        /// <summary>
        /// Loop condition for controleThreadControleFila. Encerra clears it, and the loop then
        /// exits after its current 100 ms sleep.
        /// </summary>
        private bool threadAtiva;
        private int codigoLoja;
        /// <summary>
        /// Reference time for the flush check. It defaults to DateTime.MinValue, so unless it is
        /// set beforehand, the first check that finds buffered data sees an elapsed time of
        /// centuries and flushes.
        /// </summary>
        public DateTime DataUltimoRecebimentoDados { get; set; }
        public string StringConexaoBD { get; private set; }

        internal PWM Protocolo { get; set; }

        /// <summary>
        /// Must run before any protocol event fires. It sets codigoLoja, which the logs and Encerra
        /// use, initializes the store's controller, subscribes the handlers and starts the loop.
        /// Each call starts another loop thread over the same buffers.
        /// </summary>
        internal void Inicializa(int loja, string stringConexao)
        {
            this.codigoLoja = loja;
            this.StringConexaoBD = stringConexao;

            TCPIPTOLController.Objeto(loja).Inicializa(loja);

            this.Protocolo = new PWM();
            this.Protocolo.ServerID = loja;

            // Removing a handler before adding it keeps each handler subscribed only once on this
            // protocol instance.
            this.Protocolo.MensagemErro -= ServidorLojaTCPIPTOL_MensagemErro;
            this.Protocolo.MensagemErro += ServidorLojaTCPIPTOL_MensagemErro;

            this.Protocolo.MensagemPronta -= ServidorLojaTCPIPTOL_MensagemPronta;
            this.Protocolo.MensagemPronta += ServidorLojaTCPIPTOL_MensagemPronta;

            this.Protocolo.SolicitacaoEstado -= ServidorLojaTCPIPTOL_SolicitacaoEstado;
            this.Protocolo.SolicitacaoEstado += ServidorLojaTCPIPTOL_SolicitacaoEstado;

            this.threadAtiva = true;
            // A background thread, so it does not keep the process alive if Encerra is never
            // called.
            this.threadControleFila = new Thread(new ThreadStart(this.controleThreadControleFila))
            {
                IsBackground = true,
                Name = "CargaRemotaTCP_controleThreadControleFila"
            };
            this.threadControleFila.Start();

        }

        /// <summary>
        /// Wakes every 100 ms but does real work only when the stopwatch passes 20 seconds, so the
        /// policy lookup runs at most three times a minute. Any exception is logged under this
        /// store and the loop carries on.
        /// </summary>
        private void controleThreadControleFila()
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            while (this.threadAtiva)
            {
                try
                {
                    if (sw.ElapsedMilliseconds >= (20 * 1000))
                    {
                        sw.Restart();

                        int tempoEspera = 0;
                        using (var politicaSeguraca = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                        {
                            PoliticaSegurancaTO filtroPoliticaSegurancaTO = politicaSeguraca.CarregaPoliticaSegurancaAtual();
                            // The wait time, in minutes, is read fresh at each 20-second check, so
                            // a policy change takes effect at the next check.
                            tempoEspera = filtroPoliticaSegurancaTO.TempoEsperaItensIndividuais;
                        }
                        if (this.listaItem.Count > 0 || this.listaTextoExpandido.Count > 0 || this.listaExclusao.Count > 0)
                        {
                            // The cast truncates the elapsed minutes. With a wait of 5 and 4 min
                            // 59 s elapsed, 4 < 5 and nothing is sent; the check 20 s later sees 5
                            // and flushes. A wait of 0 flushes at every check that finds data.
                            if ((int)DateTime.Now.Subtract(this.DataUltimoRecebimentoDados).TotalMinutes >= tempoEspera)
                            {
                                Realizasolicitacao(codigoLoja, "Controle de conexão do Smart");
                                // Resetting the time here restarts the wait, so records buffered
                                // afterwards wait a full interval.
                                this.DataUltimoRecebimentoDados = DateTime.Now;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string msgLog = string.Format("Ocorreu um erro no método controleThreadControleFila. Erro: " + ex.Message);
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(this.codigoLoja, string.Empty, 0, msgLog.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.String);
                }
                
                Thread.Sleep(100);
            }
            sw.Stop();

        }
        /// <summary>
        /// Drops every buffered record that has not yet been queued. Batches already handed to the
        /// controller are unaffected.
        /// </summary>
        internal void NotificaDesconexao()
        {
            this.listaItem.Clear();
            this.listaTextoExpandido.Clear();
            this.listaExclusao.Clear();
        }
        /// <summary>
        /// Queues copies of the three buffers and then removes the queued records from them, so
        /// the same records are not sent again in later batches.
        /// </summary>
        internal void Realizasolicitacao(int loja, string origem)
        {
            try
            {
                using (var confA = new ConfiguracaoAplicacaoNegocio(loja))
                {
                    confA.CarregaConfiguracaoAtual();

                    SolicitacaoTCPIPTOL solicitacao = new SolicitacaoTCPIPTOL();
                    solicitacao.Configuracao = confA.FConfiguracaoAplicacaoTO;
                    solicitacao.Loja = loja;
                    // These copies hold the same DadosRecebidosWM instances as the buffers.
                    // Records added after the copies are taken stay buffered for the next flush.
                    solicitacao.ListaItemLocal = new Dictionary<string, DadosRecebidosWM>(this.listaItem);
                    solicitacao.ListaTextoExpandidoLocal = new Dictionary<string, DadosRecebidosWM>(this.listaTextoExpandido);
                    solicitacao.ListaExclusaoLocal = new Dictionary<string, DadosRecebidosWM>(this.listaExclusao);

                    // Queueing happens before removal, so if loading the configuration or queueing
                    // throws, the catch leaves the buffers intact and the next check retries them.
                    TCPIPTOLController.Objeto(loja).AdicionaNaFila(solicitacao);

                    // Removal uses only the copied keys, so codes first buffered after the copy
                    // survive. An existing code updated in place between copy and removal is
                    // removed, because its record is the instance already in the batch.
                    RemoveEnfileirados(this.listaItem, solicitacao.ListaItemLocal);
                    RemoveEnfileirados(this.listaTextoExpandido, solicitacao.ListaTextoExpandidoLocal);
                    RemoveEnfileirados(this.listaExclusao, solicitacao.ListaExclusaoLocal);


                    string msgLog = string.Format("Recebido {0} linhas de item - após {1}", solicitacao.ListaItemLocal.Count, origem);
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, string.Empty, 0, msgLog.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.ImpacoItem);

                    msgLog = string.Format("Recebido {0} linhas de texto expandido - após {1}", solicitacao.ListaTextoExpandidoLocal.Count, origem);
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, string.Empty, 0, msgLog.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.ImpacoItem);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// TryRemove ignores keys that are already gone, for example after NotificaDesconexao has
        /// cleared the buffer partway through a flush.
        /// </summary>
        private void RemoveEnfileirados(ConcurrentDictionary<string, DadosRecebidosWM> lista, Dictionary<string, DadosRecebidosWM> enfileirados)
        {
            DadosRecebidosWM removido;
            foreach (string chave in enfileirados.Keys)
                lista.TryRemove(chave, out removido);
        }
        /// <summary>
        /// Answers a scale's state query. The reply is NAK by default and becomes ACK once
        /// BalancaNegocio finds a department for the requested scale number. The department number
        /// is passed only to the send log. A non-numeric BalancaSolicitada makes Convert.ToInt32
        /// throw, which is logged, and then no reply is sent.
        /// </summary>
        private void ServidorLojaTCPIPTOL_SolicitacaoEstado(object sender, EventArgs e)
        {
            try
            {
                byte[] retorno = new byte[1];
                retorno[0] = ConstantesWM.NAK;
                int? depto = null;
                int loja = (sender as PWM).ServerID;
                using (var balanc = new BalancaNegocio(loja))
                {
                    string descricaoCurta;
                    int numeroDepartamento;
                    if (balanc.SelecionaDadosDeptoBalanca(Convert.ToInt32((sender as PWM).BalancaSolicitada), out numeroDepartamento, out descricaoCurta))
                    {
                        depto = numeroDepartamento;
                        retorno[0] = ConstantesWM.ACK;
                    }
                }

                FazEnvioCliente((sender as PWM).BalancaSolicitada, (sender as PWM).HandleID, retorno, (sender as PWM).Remetente, depto);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Parses each complete message: the first two characters choose the buffer and the rest is
        /// the content that gets stored. The reply is ACK for AL, AN and DB, and NAK for any other
        /// prefix or any exception. It is sent after the try/catch, so failed messages are answered
        /// too.
        /// </summary>
        private void ServidorLojaTCPIPTOL_MensagemPronta(object sender, EventArgs e)
        {
            retornoRecepcao[0] = ConstantesWM.NAK;
            int loja = (sender as PWM).ServerID;
            try
            {
                retornoRecepcao[0] = ConstantesWM.ACK;

                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, (sender as PWM).BalancaSolicitada, (sender as PWM).HandleID, ((sender as PWM).NovaMensagem).ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.Recebimento);

                string codigo = string.Empty;
                // A message shorter than two characters throws here and is answered with NAK.
                string id = (sender as PWM).NovaMensagem.Substring(0, 2);
                string conteudo = ((sender as PWM).NovaMensagem).Substring(2, ((sender as PWM).NovaMensagem).Length - 2);

                switch (id)
                {
                    case "AL":
                        // The code is the six characters at content positions 2 to 7; for content
                        // "01123456" it is "123456". Content shorter than eight characters throws
                        // and gets NAK.
                        codigo = conteudo.Substring(2, 6);
                        GeraLogChegadaTextoExpandido(codigo, loja, (sender as PWM).BalancaSolicitada, (sender as PWM).HandleID);

                        // An existing code keeps its object and takes the latest scale number and
                        // content, so the last message for each code wins until the flush.
                        if (listaTextoExpandido.ContainsKey(codigo))
                        {
                            if (listaTextoExpandido.ContainsKey(codigo))
                                listaTextoExpandido[codigo].Balanca = Convert.ToInt32((sender as PWM).BalancaSolicitada);
                            listaTextoExpandido[codigo].Mensagem = conteudo;
                        }
                        else
                            listaTextoExpandido.TryAdd(codigo, new DadosRecebidosWM(Convert.ToInt32((sender as PWM).BalancaSolicitada), conteudo));
                          
                        break;
                    case "AN":
                        // The code comes from positions 6 to 11. GeraLogChegadaItem runs before
                        // buffering, so a failure there, such as a non-numeric price, leaves the
                        // item unbuffered and answers NAK.
                        codigo = conteudo.Substring(6, 6);
                        GeraLogChegadaItem(conteudo, loja, (sender as PWM).BalancaSolicitada, (sender as PWM).HandleID);

                        if (listaItem.ContainsKey(codigo))
                        {
                            if (listaItem.ContainsKey(codigo))
                                listaItem[codigo].Balanca = Convert.ToInt32((sender as PWM).BalancaSolicitada);
                            listaItem[codigo].Mensagem = conteudo;
                        }
                        else
                            listaItem.TryAdd(codigo, new DadosRecebidosWM(Convert.ToInt32((sender as PWM).BalancaSolicitada), conteudo));

                        break;
                    case "DB":
                        // Deletions take their code from the same positions as expanded text.
                        codigo = conteudo.Substring(2, 6);
                        GeraLogChegadaExclusaoItem(codigo, loja, (sender as PWM).BalancaSolicitada, (sender as PWM).HandleID);

                        if (listaExclusao.ContainsKey(codigo))
                        {
                            if (listaExclusao.ContainsKey(codigo))
                                listaExclusao[codigo].Balanca = Convert.ToInt32((sender as PWM).BalancaSolicitada);
                            listaExclusao[codigo].Mensagem = conteudo;
                        }
                        else
                            listaExclusao.TryAdd(codigo, new DadosRecebidosWM(Convert.ToInt32((sender as PWM).BalancaSolicitada), conteudo));

                        break;
                    default:
                        // Unknown prefixes buffer nothing.
                        retornoRecepcao[0] = ConstantesWM.NAK;
                        break;
                }
            }
            catch (Exception ex)
            {
                string msgLog = string.Format("Erro no método {0}.{1}: {2}; StackTrace: {3}", this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message, ex.StackTrace);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, string.Empty, 0, msgLog.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.String);
                retornoRecepcao[0] = ConstantesWM.NAK;
            }
            FazEnvioCliente((sender as PWM).BalancaSolicitada, (sender as PWM).HandleID, retornoRecepcao, (sender as PWM).Remetente);
        }

        private void GeraLogChegadaExclusaoItem(string codigo, int loja, string balanca, int handle)
        {
            string le = string.Format("Foi solicitada a exclusão do PLU {0}", codigo);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, balanca, handle, le.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.GerenciaEsperaDados);
        }
        private void GeraLogChegadaTextoExpandido(string codigo, int loja, string balanca, int handle)
        {
            string le = string.Format("O Texto Expandido {0} foi recebido", codigo);
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, balanca, handle, le.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.GerenciaEsperaDados);
        }
        /// <summary>
        /// Maps the item content onto a PLURecord. The bytes are copied into a buffer of the
        /// struct's marshalled size, which truncates longer content and leaves the tail zero for
        /// shorter content. ByteArrayToStructure then fills the boxed struct.
        /// </summary>
        private void GeraLogChegadaItem(string conteudoItem, int loja, string balanca, int handle)
        {
            TCPIPTOLController.PLURecord plu = new TCPIPTOLController.PLURecord();
            byte[] pluByte = new byte[System.Runtime.InteropServices.Marshal.SizeOf(plu)];
            if (conteudoItem.Length > System.Runtime.InteropServices.Marshal.SizeOf(plu))
                Buffer.BlockCopy(conteudoItem.ConvertStringToByteList(), 0, pluByte, 0, System.Runtime.InteropServices.Marshal.SizeOf(plu));
            else
                Buffer.BlockCopy(conteudoItem.ConvertStringToByteList(), 0, pluByte, 0, conteudoItem.Length);
            // Boxing lets ByteArrayToStructure write into the struct through the object reference,
            // and the unboxing below reads back the filled copy.
            object p = plu;
            Metodos.ByteArrayToStructure(pluByte, ref p);
            plu = (TCPIPTOLController.PLURecord)p;

            // The price field holds cents: the text "001299" converts to 1299 and prints as 12.99.
            // Price text that is not numeric makes Convert.ToDecimal throw.
            string le = string.Format("O PLU {0}, descrição '{1}' foi recebido com preço {2} e texto expandido {3}", (plu.PLU_no.ConvertByteListToString()).Trim(), (plu.description01.ConvertByteListToString()).Trim(), (Convert.ToDecimal((plu.Current_price).ConvertByteListToString()) / 100).ToString("0.00"), (plu.link_rec_1.ConvertByteListToString()).Trim());
            LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, balanca, handle, le.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.GerenciaEsperaDados);
        }
        /// <summary>
        /// Logs the error the protocol reported, under the MensagemPronta log type, and answers
        /// NAK.
        /// </summary>
        private void ServidorLojaTCPIPTOL_MensagemErro(object sender, EventArgs e)
        {
            try
            {
                byte[] erro = new byte[1];
                erro[0] = ConstantesWM.NAK;

                int loja = (sender as PWM).ServerID;

                string msgLog = string.Format("Erro na loja {0}: {1}", loja, (sender as PWM).ErroDetectado);
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, (sender as PWM).BalancaSolicitada, (sender as PWM).HandleID, msgLog.ConvertStringToByteList(), TipoInformacaoCargaRemotaTCP.MensagemPronta);

                FazEnvioCliente((sender as PWM).BalancaSolicitada, (sender as PWM).HandleID, erro, (sender as PWM).Remetente);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Carries every reply to the client. With no subscriber, FazEnvioCliente neither sends nor
        /// logs.
        /// </summary>
        internal event EventHandler<EnvioDadosEvento> OnEnvioDados;
        /// <summary>
        /// Raises OnEnvioDados with remetente and the reply bytes, then logs them as Envio; depto
        /// goes only to that log. If a subscriber throws, the exception is logged and the send log
        /// is skipped.
        /// </summary>
        public void FazEnvioCliente(string balanca, int handle, byte[] retorno, string remetente, int? depto = null)
        {
            try
            {
                if (this.OnEnvioDados != null)
                {
                    this.OnEnvioDados(this, new EnvioDadosEvento(remetente, retorno));
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(this.codigoLoja, balanca, handle, retorno, TipoInformacaoCargaRemotaTCP.Envio, depto);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Stops the flush loop and ends the store's controller. Records still buffered are neither
        /// flushed nor cleared.
        /// </summary>
        public void Encerra()
        {
            try
            {
                this.threadAtiva = false;
                TCPIPTOLController.Objeto(this.codigoLoja).Encerra();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }
    }

    /// <summary>
    /// One batch handed to the controller queue: the store code, the configuration loaded at flush
    /// time, and copies of the three buffers keyed by code.
    /// </summary>
    class SolicitacaoTCPIPTOL
    {
        public int Loja { get; set; }
        public ConfiguracaoAplicacaoTO Configuracao { get; set; }
        
        public Dictionary<string, DadosRecebidosWM> ListaItemLocal { get; set; }
        public Dictionary<string, DadosRecebidosWM> ListaTextoExpandidoLocal { get; set; }
        public Dictionary<string, DadosRecebidosWM> ListaExclusaoLocal { get; set; }
    }
}
