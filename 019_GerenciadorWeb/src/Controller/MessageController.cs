/*
 * Sends messages to one store's scale through a dedicated background thread. EnviaMsg queues each
 * message and starts the worker on first use. ControleEnvioMsg polls the queue and hands each item
 * to Envia, which encodes it with the connection's protocol and writes it through the TCP server.
 * Envia logs failures instead of throwing them. The flag threadAtiva and the threadLoja reference
 * are shared between callers and the worker, and calling NotificaEncerramento followed by Encerra
 * stops the worker.
 */
using cloud.zalvivik.comuns.Protocolo;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.GerenciadorWeb;

namespace GerenciadorWeb.Controller
{
    class MessageController
    {
        private Thread threadLoja;
        private bool threadAtiva;
        private int codigoLoja;
        private int codBalanca;
        ConcurrentQueue<DadosfilaMsg> FilaMsg = new ConcurrentQueue<DadosfilaMsg>();

        public MessageController(int codigoLoja, int codigoBalanca)
        {
            this.codigoLoja = codigoLoja;
            codBalanca = codigoBalanca;
        }

        private void ControleEnvioMsg()
        {
            DadosfilaMsg dados = null;
            // Stops when either the global main thread flag or this controller's own flag goes
            // false, or when this thread is no longer the controller's worker; items still queued
            // at that point are not sent.
            while (LojasController.Instancia.ThreadPrincipalAtiva && threadAtiva && threadLoja == Thread.CurrentThread)
            {
                // Sleeps 1 between items so a full queue drains quickly, and sleeps 250 when the
                // queue is empty so polling stays cheap.
                if (FilaMsg.Count > 0)
                {
                    if  (FilaMsg.TryDequeue(out dados))
                    {
                        // Count is checked after the dequeue, so the debug log fires only when at
                        // least three items remain behind the one being sent.
                        if (MgvIni.GW_GeraLogDebug && FilaMsg.Count > 2)
                        {
                            LoggerApp.GeraLogDebug(MethodBase.GetCurrentMethod().Name,
                                GetType().Name,
                                $@"Tamanho da fila de mensagens para enviar da balança: { dados.IP } : { FilaMsg.Count }", CategoriaLogAplicacao.Balanca);
                        }

                        Envia(dados.Msg, dados.IP, dados.HandleDestino, dados.opCode, dados.dadosLojaBalanca, dados.cx, dados.DadosParaLog);
                    }
                    Thread.Sleep(1);
                }
                else
                {
                    Thread.Sleep(250);
                }
            }
        }

        public void NotificaEncerramento()
        {
            threadAtiva = false;
            // Swaps in a new empty queue instead of draining the old one, so pending messages are
            // dropped; the worker sees the empty queue on its next check.
            FilaMsg = new ConcurrentQueue<DadosfilaMsg>();
        }

        public void Encerra(bool efetuaAbort = true, bool efetuaJoin = true)
        {
            threadAtiva = false;

            try
            {
                if (threadLoja != null)
                {
                    // Waits up to 50 for the worker, and Abort is attempted only when joining is
                    // enabled and that wait times out. With joining off nothing waits, but nulling
                    // threadLoja still ends the loop because its identity check fails. Exceptions
                    // from Join or Abort are ignored.
                    if ((efetuaJoin) && !threadLoja.Join(50))
                        if (efetuaAbort)
                            threadLoja.Abort();
                }
            }
            catch
            { }
            // With threadLoja null again, a later EnviaMsg starts a fresh worker thread.
            threadLoja = null;
        }

        public void EnviaMsg(string msg, string IP, int handleDestino, OpcodeRespostaGerenciadorWebEnum opCode, DadosLojaEBalanca dadosLojaBalanca, ConexoesTCP cx, string dadosParaLog)
        {
            // The worker is created on the first message. Its name pads the store code to four
            // digits; for example, store 7 and scale 2 give
            // threadEnvioMsgGerWeb_Loja_0007_Balanca_2.
            if (threadLoja == null)
            {
                threadAtiva = true;
                threadLoja = new Thread(ControleEnvioMsg);
                threadLoja.Name = $@"threadEnvioMsgGerWeb_Loja_{codigoLoja:0000}_Balanca_{codBalanca}";
                threadLoja.IsBackground = true;
                threadLoja.Start();
            }

            DadosfilaMsg dados = new DadosfilaMsg();
            dados.cx = cx;
            dados.dadosLojaBalanca = dadosLojaBalanca;
            dados.IP = IP;
            dados.Msg = msg;
            dados.opCode = opCode;
            dados.DadosParaLog = dadosParaLog;
            dados.HandleDestino = handleDestino;

            FilaMsg.Enqueue(dados);
        }

        private void Envia(string msg, string IP, int handleDestino, OpcodeRespostaGerenciadorWebEnum opCode, DadosLojaEBalanca dadosLojaBalanca, ConexoesTCP cx, string dadosParaLog)
        {
            // Repeats the loop's checks so an item dequeued just before shutdown, or by a
            // superseded worker, is discarded unsent.
            if (!threadAtiva || threadLoja != Thread.CurrentThread)
                return;
            
            IP = Metodos.NullAsString(IP).Trim();
            string op = LojaController.Formata((int)opCode, CONSTANTES.TAM_OPCODE);

            // Each char is cast to one byte, keeping only its low 8 bits. For example, 'A' (65)
            // becomes 65, while a char of 256 or above loses its high byte.
            byte[] arrayMsg = new byte[msg.Length];
            int i = 0;
            foreach (char c in msg.ToCharArray())
            {
                arrayMsg[i] = (byte)c;
                i++;
            }

            try
            {
                if (cx == null)
                {
                    LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, GetType().Name, $@"Não foi possível enviar a mensagem. Conexao não encontrada para o Ip: {IP}. Msg: { msg } OpCode: { (int)opCode }  -  IP: { IP }",
                    CategoriaLogAplicacao.GerenciadorWeb, dadosLojaBalanca.loja.CodigoInt);
                    return;
                }

                PTOLController protocolo = cx.Protocolo;
                if (protocolo == null)
                {
                    LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, GetType().Name, $@"Não foi possível enviar a mensagem. Protocolo nao encontrado para o Ip: {IP}. Msg: { msg } OpCode: { (int)opCode }  -  IP: { IP }",
                        CategoriaLogAplicacao.GerenciadorWeb, dadosLojaBalanca.loja.CodigoInt);
                    return;
                }

                // The protocol wraps the payload together with the opcode, and the result goes to
                // the client identified by handleDestino. Any return other than SucessoNoEnvio is
                // only logged, with no retry.
                var msgEnvio = protocolo.GeraMensagem(op, arrayMsg);
                var ret = cx.TcpServer.EnviaCliente(msgEnvio, msgEnvio.Length, handleDestino);

                if (ret != RetornoTCPServer.SucessoNoEnvio)
                {
                    LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, GetType().Name, $@"Não foi possível enviar a mensagem. Cliente estava desconectado. IP: { IP }.  Msg: { msg } OpCode: { (int)opCode }  -  IP: { IP } - Handle: { handleDestino }",
                        CategoriaLogAplicacao.GerenciadorWeb, dadosLojaBalanca.loja.CodigoInt);
                }
            }
            catch (Exception ex)
            {
                // A send error thrown inside the try is logged with the store code, and the worker
                // moves on to the next queued item.
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, GetType().Name, "Erro ao enviar a mensagem. Msg: " + msg + " OpCode: " + (int)opCode + "  -  IP: " + IP+ " - Erro: " + ex.Message,
                     CategoriaLogAplicacao.GerenciadorWeb, dadosLojaBalanca.loja.CodigoInt);
            }
        }
    }
}
