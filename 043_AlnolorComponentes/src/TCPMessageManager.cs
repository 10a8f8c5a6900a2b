/*
 * Queues outgoing TCP messages under a 14-digit time-based key and resends them on a background
 * thread until a reply acknowledges them or their attempts run out. NovaMensagem builds a
 * DadosMensagemTCP and appends the key to its text. It then either sends the message once at once
 * or stores it in the in-transit table. The worker started by Inicia does three things on each
 * pass: it drops entries whose attempts are used up (raising onMensagemNaoEnviada), sends the rest
 * through EnviaTCP, then sleeps. VerificaRetorno reads the key from the end of a reply and removes
 * the matching entry. Every touch of the table happens under _lockOperacao.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes
{
    public class TCPMessageManager
    {
        private bool _executa;
        /// <summary>
        /// In-transit messages keyed by their 14-digit hash string, holding DadosMensagemTCP
        /// values; only messages sent with delivery control are stored here.
        /// </summary>
        private Hashtable _mensagens_transito;
        private Thread _t;
        /// <summary>
        /// Milliseconds the worker sleeps between passes, so it is also the spacing between resends
        /// of the same message.
        /// </summary>
        private int _tempoEntreTentativas = 500;
        /// <summary>
        /// Set and cleared by the worker inside the same locked block; VerificaRetorno polls it
        /// before removing an entry.
        /// </summary>
        private bool _inserindoMensagem;

        /// <summary>
        /// One per instance, set by the constructor. EnviaTCP takes it again while the worker
        /// already holds it, which works because Monitor locks are re-entrant on the same thread.
        /// </summary>
        private readonly Object _lockOperacao;
        /// <summary>
        /// The table starts empty; nothing is sent or resent until Inicia starts the worker.
        /// </summary>
        public TCPMessageManager(int tempoEntreTentativas)
        {
            _lockOperacao = new Object();
            _mensagens_transito = new Hashtable();
            _tempoEntreTentativas = tempoEntreTentativas;
        }

        /// <summary>
        /// Raised on the worker thread, while the lock is held, with the DadosMensagemTCP whose
        /// attempts ran out.
        /// </summary>
        public event EventHandler<EventoPadrao> onMensagemNaoEnviada;
        public event EventHandler<EventoPadrao> onErro;

        /// <summary>
        /// A second call while the flag is set does nothing, so at most one worker thread is
        /// started per running period; as a background thread it does not keep the process alive.
        /// </summary>
        public void Inicia()
        {
            if (!this._executa)
            {
                this._executa = true;
                this._t = new Thread(new ThreadStart(TrataEnvios));
                this._t.Name = "TrataTCPMessageQueue";
                this._t.IsBackground = true;
                this._t.Start();
            }
        }

        /// <summary>
        /// Only clears the flag: the worker finishes its current pass and sleep before the loop
        /// test sees it and exits.
        /// </summary>
        public void Encerra()
        {
            this._executa = false;
        }

        /// <summary>
        /// Two digits each for year, month, day, hour, minute, second and hundredths, giving 14
        /// characters.
        /// </summary>
        private const string FORMATO_DATA_HORA_HASH = "yyMMddHHmmssff";

        /// <summary>
        /// Worker loop; any exception escaping a pass ends the thread after raising onErro.
        /// </summary>
        private void TrataEnvios()
        {
            // Keys are gathered here first because a Hashtable enumerator fails if the table
            // changes while it is being walked.
            List<string> mensagensRetirarDaFila = new List<string>();
            try
            {
                while (this._executa)
                {
                    // The whole expire-and-send pass runs under the lock, so NovaMensagem and
                    // VerificaRetorno wait until it ends.
                    lock (_lockOperacao)
                    {
                        this._inserindoMensagem = true;
                        IDictionaryEnumerator enumerator = this._mensagens_transito.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            //aqui tratar exclusão de mensagens
                            DadosMensagemTCP dados = (DadosMensagemTCP)enumerator.Value;
                            // TentativasEfetuadas starts at 0 and rises after each send. With
                            // Tentativas = 3 the message is sent on three passes and dropped on the
                            // fourth.
                            if (dados.TentativasEfetuadas >= dados.Tentativas)
                            {
                                mensagensRetirarDaFila.Add(enumerator.Key.ToString());

                                if (onMensagemNaoEnviada != null)
                                {
                                    this.onMensagemNaoEnviada.Invoke(this, new EventoPadrao(string.Empty, dados));
                                }
                            }

                        }

                        // Expired entries are removed only after enumeration has finished.
                        foreach (string hashCode in mensagensRetirarDaFila)
                        {
                            this._mensagens_transito.Remove(hashCode);
                        }

                        //Envio
                        enumerator = this._mensagens_transito.GetEnumerator();

                        while (enumerator.MoveNext())
                        {
                            DadosMensagemTCP dados = (DadosMensagemTCP)enumerator.Value;
                            // The attempt counts whether or not EnviaTCP reports success; only a
                            // matching reply through VerificaRetorno stops the resends.
                            EnviaTCP(dados);
                            dados.TentativasEfetuadas++;
                        }
                        this._inserindoMensagem = false;
                    }
                    // Sleeping outside the lock lets callers enqueue or acknowledge messages
                    // between passes.
                    Thread.Sleep(this._tempoEntreTentativas);
                }
            }
            catch (Exception ex)
            {
                if (this.onErro != null)
                {
                    this.onErro.Invoke(this, new EventoPadrao(ex.Message));
                }
            }
            finally
            {
                this._inserindoMensagem = false;
            }
        }

        /// <summary>
        /// Formato definido como 14 numeros, serve para todos os cenários que precisa controlar entrega e identificar uma mensagem
        /// </summary>
        private string GeraHashCode()
        {
            //year month day hour minute seg centesimos (14 digitos)
            string datahora = DateTime.Now.ToString(FORMATO_DATA_HORA_HASH);

            //se datahora não contiver 14 digitos adiciona digitos aleatorios ate completar 14
            Random random = new Random();
            // Pads with random digits only if the timestamp came out shorter than 14 characters.
            for (int i = datahora.Length; i < 14; i++)
            {
                datahora += random.Next(0, 9).ToString();
            }

            return datahora;
        }

        /// <summary>
        /// With controleDeEntrega the message is only queued and the method returns false, leaving
        /// sending to the worker. Without it, the message is sent once immediately, never stored,
        /// and the send result is returned.
        /// </summary>
        public bool NovaMensagem(string msg, string opCode, string ip, int porta, string chaveCripto, object tag, int tentativas, bool controleDeEntrega)
        {
            lock (_lockOperacao)
            {
                DadosMensagemTCP d = new DadosMensagemTCP();
                d.IP = ip;
                d.Porta = porta;
                d.ChaveCriptografia = chaveCripto;
                d.Tag = tag;
                d.TentativasEfetuadas = 0;
                d.Tentativas = tentativas;
                // The op code text is parsed as a decimal integer and written as lowercase hex of
                // at least two digits: "10" becomes "0x0a", "255" becomes "0xff"; non-numeric text
                // throws here.
                d.OpCode = string.Format("0x{0:x2}", Convert.ToInt32(opCode));
                string hashCode = GeraHashCode();
                // Keys have hundredths-of-a-second resolution, so two messages in the same
                // hundredth would collide; sleeping and regenerating waits for the clock to move
                // on.
                while (this._mensagens_transito.ContainsKey(hashCode))
                {
                    Thread.Sleep(1);
                    hashCode = GeraHashCode();
                }
                d.HashCode = hashCode;
                // The key is appended to the text so a reply can carry it back for VerificaRetorno
                // to find with PegaHashCode.
                d.Mensagem = msg + hashCode;//colocado o hashcode como txt para facilitar a visualização das retornos na tarefa

                if (controleDeEntrega)
                {
                    this._mensagens_transito.Add(hashCode, d);
                }

                bool enviadaComSucesso = false;

                if (!controleDeEntrega)
                {
                    enviadaComSucesso = EnviaTCP(d);
                }


                return enviadaComSucesso;
            }
        }

        /// <summary>
        /// Trims, then returns the last 14 characters: "OK12345678901234" yields "12345678901234";
        /// anything shorter than 14 after trimming yields an empty string.
        /// </summary>
        public static string PegaHashCode(string msg)
        {
            msg = msg.Trim();
            if (msg.Length >= 14)
            {
                return msg.Substring(msg.Length - 14, 14);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns true only when the reply's trailing key is all digits and matches an in-transit
        /// entry, which is then removed so the worker stops resending it.
        /// </summary>
        public bool VerificaRetorno(string msg)
        {
            lock (_lockOperacao)
            {
                bool removeu = false;
                // The length test is on the untrimmed reply and is strict, so a reply of exactly
                // 14 characters is ignored and returns false.
                if (msg.Length > 14)
                {
                    string hashCode = PegaHashCode(msg);
                    try
                    {
                        //testa se pode converter para inteiro, se nao cair no catch, assim nao tenta retirar da fila à toa
                        Convert.ToInt64(hashCode);

                        if (this._mensagens_transito.ContainsKey(hashCode))
                        {
                            // The worker clears this flag before releasing the lock, so once this
                            // method holds the lock the flag is normally already false.
                            while (this._inserindoMensagem)
                            {
                                Thread.Sleep(1);
                            }
                            this._mensagens_transito.Remove(hashCode);
                            removeu = true;
                        }
                    }
                    catch
                    {
                        if (this.onErro != null)
                        {
                            this.onErro.Invoke(this, new EventoPadrao("Mensagem não contém hashCode " + hashCode));
                        }
                    }
                }

                return removeu;
            }
        }



        /// <summary>
        /// Envia mensagem de notificação para o reader.
        /// </summary>
        /// <param name="d"></param>
        private bool EnviaTCP(DadosMensagemTCP d)
        {
            // Returns true only if the host answered a ping and the TCP send reported success;
            // errors go to onErro and give false.
            lock (_lockOperacao)
            {
                bool enviado = false;
                bool maquinaAtiva = false;
                using (System.Net.NetworkInformation.Ping pingSender = new Ping())
                {
                    // The ping waits only 10 ms; a host that does not answer in time is skipped
                    // without opening a connection.
                    try
                    {
                        //Testa se a maquina está funcionando.
                        maquinaAtiva = pingSender.Send(d.IP.Trim(), 10).Status == IPStatus.Success;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.onErro != null)
                        {
                            this.onErro.Invoke(this, new EventoPadrao(ex.Message, d));
                        }
                    }
                }
                if (maquinaAtiva)
                {
                    //Converte a Mensagem em bytes
                    byte[] mensagem_original = new byte[d.Mensagem.Length];
                    int i = 0;
                    // Each char is cast to a byte, keeping only its low 8 bits, so characters
                    // above 255 lose their high bits.
                    foreach (char c in d.Mensagem.ToCharArray())
                    {
                        mensagem_original[i] = (byte)c;
                        i++;
                    }




                    {
                        //monta Pacote
                        byte[] buffer_envio = new byte[1024];
                        PTOL prot_local = new PTOL();
                        TCPClientAlnolor tcp_local = new TCPClientAlnolor();

                        try
                        {
                            prot_local.Chave = d.ChaveCriptografia;
                            prot_local.ComCriptografia = true;
                            prot_local.NumBytesOpCode = 2;
                            prot_local.PossuiDadosBinarios = true;
                            prot_local.OpCode = d.OpCode;
                            // The packet is built encrypted with the message's key and its op
                            // code, and the returned count is the number of bytes of buffer_envio
                            // that are sent.
                            int numero_bytes = prot_local.GeraMensagem(mensagem_original, out buffer_envio);

                            //Abre uma conexão para envio
                            tcp_local.IP = d.IP.ToString();
                            tcp_local.Porta = d.Porta;

                            //Verfica se conectou ao Reader e Envia
                            if (tcp_local.Abre())
                            {
                                // The connection is opened per message; the short sleep follows
                                // the send before the connection is closed in finally.
                                enviado = tcp_local.Envia(buffer_envio, numero_bytes, false, 1024);
                                System.Threading.Thread.Sleep(10);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            if (this.onErro != null)
                            {
                                this.onErro.Invoke(this, new EventoPadrao(ex.Message, d));
                            }
                        }
                        finally
                        {
                            prot_local = null;
                            // Fecha is called only when the underlying client reports it is
                            // connected.
                            if (tcp_local != null && tcp_local.ClienteTCP != null && tcp_local.ClienteTCP.Connected)
                            {
                                tcp_local.Fecha();
                                tcp_local = null;
                            }
                        }
                    }
                }

                return enviado;
            }

        }

        /// <summary>
        /// Per-message state shared between the caller, the in-transit table and the worker; the
        /// worker increments TentativasEfetuadas on each pass.
        /// </summary>
        public class DadosMensagemTCP
        {
            private string _ip = string.Empty;
            private int _porta;
            private string _chaveCriptografia = string.Empty;
            private string _mensagem = string.Empty;
            private int _tentativasEfetuadas = 0;
            private string _hashCode = string.Empty;
            private string _opCode = string.Empty;
            private object _tag;
            /// <summary>
            /// Defaults to 3, but NovaMensagem always overwrites it; a value of 0 makes the worker
            /// drop the message on its first pass without sending it.
            /// </summary>
            private int _Tentativas = 3;

            public string IP
            {
                get { return _ip; }
                set { _ip = value; }
            }
            public int Porta
            {
                get { return _porta; }
                set { _porta = value; }
            }

            public string ChaveCriptografia
            {
                get { return _chaveCriptografia; }
                set { _chaveCriptografia = value; }
            }

            public string Mensagem
            {
                get { return _mensagem; }
                set { _mensagem = value; }
            }

            public int TentativasEfetuadas
            {
                get { return _tentativasEfetuadas; }
                set { _tentativasEfetuadas = value; }
            }
            public string HashCode
            {
                get { return _hashCode; }
                set { _hashCode = value; }
            }

            public string OpCode
            {
                get { return this._opCode; }
                set { this._opCode = value; }
            }

            public object Tag
            {
                get { return _tag; }
                set { this._tag = value; }
            }

            public int Tentativas
            {
                get { return _Tentativas; }
                set { _Tentativas = value; }
            }
        }
    }
}
