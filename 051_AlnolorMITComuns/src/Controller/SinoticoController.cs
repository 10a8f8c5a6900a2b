/*
 * Receives text over a TCP client and hands it to subscribers one message at a time on a
 * background thread. Received data and local notices go onto a locked queue, and DisparaMensagens
 * drains it once a second. Each item is assigned to MensagemRecebida, whose setter upper-cases it
 * and raises OnMensagemRecebida. Inicializa must run first, because it creates the client and
 * starts the dispatch thread; Encerra or Dispose clear the flag that ends that thread.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace Alnolor.MIT.Comuns.Controller {
    public class SinoticoController : IDisposable {

        // clients
        private TCPClientAlnolor clientSinotico;

        /// <summary>
        /// Static, so every instance shares this one lock for the queue, the property setter and
        /// error logging.
        /// </summary>
        private static readonly object locker = new object();
        private readonly Queue<String> filaMensagens = new Queue<String>();
        private bool threadDisparaMensagensAtivas;
        private Thread threadDisparaMensagens;
        private String _MensagemRecebida = String.Empty;
        public String MensagemRecebida {
            get { return _MensagemRecebida; }
            set {
                // Handlers run while the lock is still held, so no enqueue can interleave with a
                // delivery.
                lock (locker) {
                    _MensagemRecebida = value.ToUpper();
                    if (this.OnMensagemRecebida != null)
                        this.OnMensagemRecebida.Invoke(this, new EventArgs());
                }
            }
        }

        public event EventHandler OnMensagemRecebida;

        #region IDisposable
        private bool disposed;

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(Boolean disposing) {
            // Only the first call does work; later calls see disposed and return.
            if(!disposed) {
                if(disposing) {
                    this.threadDisparaMensagensAtivas = false;
                    if (this.clientSinotico != null)
                        this.clientSinotico.Dispose();

                    if (this.filaMensagens != null)
                        this.filaMensagens.Clear();
                }
                this.disposed = true;
            }
        }

        #endregion IDisposable

        public void Inicializa(string IPPlayer, int Porta) {

            // Handlers are detached before the old client is disposed, so a replaced client can no
            // longer feed this queue.
            if (this.clientSinotico != null) {
                this.clientSinotico.OnChegadaDadosTCP -= clientSinotico_OnChegadaDadosTCP;
                this.clientSinotico.OnErroClient -= clientSinotico_OnErroClient;
                this.clientSinotico.Dispose();
            }
            this.clientSinotico = new TCPClientAlnolor();
            this.clientSinotico.Porta = Porta;
            this.clientSinotico.IP = IPPlayer;

            this.clientSinotico.OnChegadaDadosTCP -= clientSinotico_OnChegadaDadosTCP;
            this.clientSinotico.OnChegadaDadosTCP += clientSinotico_OnChegadaDadosTCP;
            this.clientSinotico.OnErroClient -= clientSinotico_OnErroClient;
            this.clientSinotico.OnErroClient += clientSinotico_OnErroClient;

            if (clientSinotico.ClienteTCP == null || !clientSinotico.ClienteTCP.Connected) {
                clientSinotico.Abre(true);
            }

            // A failed connection is reported through the queue and reaches subscribers like any
            // received text.
            if (!clientSinotico.ClienteTCP.Connected) {
                this.AdicionaNaFila("Não foi possível conectar o sinótico.Tente novamente.");
            }

            this.threadDisparaMensagensAtivas = true;
            // The new thread replaces the field, so a thread left from an earlier Inicializa fails
            // the identity check in DisparaMensagens and exits.
            this.threadDisparaMensagens = new Thread(new ThreadStart(this.DisparaMensagens));
            this.threadDisparaMensagens.IsBackground = true;
            this.threadDisparaMensagens.Start();
        }

        public void Encerra() {
            this.clientSinotico.Fecha();
            // The dispatch thread sees the cleared flag at its next loop check, after its current
            // sleep.
            this.threadDisparaMensagensAtivas = false;
        }

        #region Helper

        private void DisparaMensagens() {
            try {
                while (this.threadDisparaMensagensAtivas && Thread.CurrentThread == this.threadDisparaMensagens) {

                    String msg = string.Empty;
                    // Drains the whole queue; the last pass assigns the empty string RetiraDaFila
                    // returns, so subscribers also get one empty message per cycle.
                    do {
                        msg = this.RetiraDaFila();
                        this.MensagemRecebida = msg;
                    } while (!String.IsNullOrEmpty(msg));
                    
                    Thread.Sleep(1000);
                }
            } catch (Exception ex) {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro);
            }
        }

        public void AdicionaNaFila(string msg) {
            lock (locker) {
                this.filaMensagens.Enqueue(msg);
            }
        }

        public string RetiraDaFila() {
            lock (locker) {
                // Returns string.Empty rather than null when the queue is empty, and that empty
                // result is what ends the drain loop.
                if (this.filaMensagens.Count > 0)
                    return this.filaMensagens.Dequeue();

                return string.Empty;
            }
        }

        #region Eventos

        private void clientSinotico_OnChegadaDadosTCP(object sender, DadosProtocoloEventArgs e) {
            // Only enqueues, leaving delivery to the dispatch thread.
            this.AdicionaNaFila(Metodos.ConvertByteListToString(e.Dado));
        }

        private void clientSinotico_OnErroClient(object sender, EventArgs e) {
            lock (locker) {
                try {
                    // Logs the client's error text; if that throws, the exception message is
                    // logged instead.
                    LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, this.clientSinotico.ErroClient, CategoriaLogAplicacao.Erro);
                } catch(Exception ex) {
                    LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro);
                }
			}
        }

        #endregion Eventos

        #endregion Helper
    }
}
