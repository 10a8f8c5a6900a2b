/*
 * Drives a weighing scale over the base Periferico link by polling it with a timer and turning its
 * replies into events. Incoming bytes reach TrataDadosRecebidos and pass to the protocol object.
 * Its callbacks, TrataDadosProntos and the two error handlers, store the last reading and raise
 * OnPesoPronto or OnErroProtocolo. While reading is on, each 200 ms tick sends one command: a
 * queued one if there is any, otherwise a weight request "P". While reading is off, commands are
 * written at once instead of being queued.
 */
#region OPENLIB
using System;
using System.Threading;
using System.ServiceProcess;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;
using System.IO.Pipes;
using System.Diagnostics.Eventing.Reader;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Windows.Forms.Design;
using System.Security.AccessControl;


using System.Net.NetworkInformation;
using System.Management.Instrumentation;
using System.Drawing.Imaging;
using System.Security.Policy;
using System.Drawing.Drawing2D;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Timers;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace Alnolor.Componentes
{
    public class Ohaus : Periferico
    {
        #region variaveis
        /// <summary>
        /// Set once in the constructor and also stored in ProtocoloComunicacao, which is the
        /// reference TrataDadosRecebidos actually uses.
        /// </summary>
        private ProtocoloOhaus protocoloOhaus;
        private System.Timers.Timer timerLeitura;
        /// <summary>
        /// EnviaComando reads this to choose between queueing and sending directly, and the timer's
        /// finally block reads it to decide whether to re-arm.
        /// </summary>
        private bool leituraAtiva = false;
        /// <summary>
        /// Null until the first reading arrives; UltimoPeso replaces it with a freshly constructed
        /// object on every call.
        /// </summary>
        private DadosDePesagemGenerico dadosUltimaPesagem;
        private PesoProntoGenericoEventHandler pesoProntoHandler;
        private ErroProtocoloEventHandler erroProtocoloHandler;
        /// <summary>
        /// First in, first out: commands are added at the end, and EnviaProximoComando takes index
        /// 0, one per tick.
        /// </summary>
        private List<string> filaComandos = new List<string>();
        #endregion

        #region Construtor
        ///<summary>
        ///Construtor
        ///</summary>
        public Ohaus()
        {
            // Incoming bytes from the base class reach the protocol object only through this
            // registration; without it no reading or error event is ever raised.
            AssociaFuncaoAoEventoOnDadosProntos(TrataDadosRecebidos);
            
            //Ojetos de inicialicao de protocolo
            {
                // Configuracao do protocolo Ohaus
                protocoloOhaus = new ProtocoloOhaus();
                ProtocoloComunicacao = protocoloOhaus;
                // These three subscriptions are how parsed results leave the protocol object; each
                // handler re-raises them with this instance as sender.
                protocoloOhaus.OnDadosProntos += TrataDadosProntos;
                protocoloOhaus.OnErroCKS += TrataErroCKS;
                protocoloOhaus.OnErroProtocolo += TrataErroProtocolo;
            }
            timerLeitura = new System.Timers.Timer();
            // The interval is in milliseconds, and one command goes out per tick, so at most five
            // commands are sent per second.
            timerLeitura.Interval = 200;
            timerLeitura.Elapsed += TimerLeitura_Elapsed;
        }
        #endregion

        #region publicos
        
        /// <summary>
        /// The flag is set before the timer starts, so any command issued from now on goes to the
        /// queue. Commands still queued from an earlier session go out first, one per tick.
        /// </summary>
        public void IniciaLeitura()
        {
            leituraAtiva = true;
            timerLeitura.Start(); 
        }
        /// <summary>
        /// The flag is cleared first, so a tick already running leaves the timer off in its finally
        /// block. Queued commands stay in the list.
        /// </summary>
        public void ParaLeitura()
        {
            leituraAtiva = false;
            timerLeitura.Stop();
        }
        #endregion

        #region Eventos Internos
        private void TrataErroProtocolo(Object d, EventArgs e)
        {
            if (erroProtocoloHandler != null)
            {
                ErroProtocoloEventArgs args = new ErroProtocoloEventArgs();
                // Any protocol failure other than a checksum error is reported as Desconhecido.
                args.TipoErro = TipoErroProtocolo.Desconhecido;
                erroProtocoloHandler(this, args);
            }
        }
        private void TrataErroCKS(Object d, EventArgs e)
        {
            if (erroProtocoloHandler != null)
            {
                ErroProtocoloEventArgs args = new ErroProtocoloEventArgs();
                args.TipoErro = TipoErroProtocolo.CKS;
                erroProtocoloHandler(this, args);
            }
        }
        /// <summary>
        /// The reading is stored before subscribers are notified, so a handler that calls
        /// UltimoPeso sees this value.
        /// </summary>
        private void TrataDadosProntos(Object d, DadosDePesagemGenerico e)
        {
            dadosUltimaPesagem = e;
            if (pesoProntoHandler != null) pesoProntoHandler(this, e);
        }
        /// <summary>
        /// Elapsed runs on a thread-pool thread. The timer is disabled while a tick is handled so a
        /// slow send cannot overlap the next tick, and finally turns it back on, even when sending
        /// throws, while reading is on.
        /// </summary>
        private void TimerLeitura_Elapsed(Object d, ElapsedEventArgs e)
        {
            timerLeitura.Enabled = false;
            try
            {
                // Weight polling yields to queued commands. With a queue of [X], this tick sends X
                // and no "P"; the next tick finds the queue empty and requests the weight.
                if (filaComandos.Count < 1)
                {
                    // With reading on, "P" is queued and then sent by the next line in the same
                    // tick. If ParaLeitura cleared the flag in between, "P" is written directly
                    // and EnviaProximoComando finds nothing to send.
                    SolicitaPeso();
                    EnviaProximoComando();
                }
                else
                {
                    EnviaProximoComando();
                }
            }
            finally
            {
                timerLeitura.Enabled = leituraAtiva;
            }
        }
        #endregion

        #region Privados
        private void SolicitaPeso()
        {
            EnviaComando("P");
        }
        /// <summary>
        /// The caller cannot tell whether the command left immediately or will go out on a later
        /// tick.
        /// </summary>
        private void EnviaComando(string comando)
        {
            if (leituraAtiva == true)
            {
                EnfileiraComando(comando);
            }
            else
            {
                TransmiteComando(comando);
            }
        }
        private void EnfileiraComando(string comando)
        {
            filaComandos.Add(comando);
        }
        private void EnviaProximoComando()
        {
            if (filaComandos.Count > 0)
            {
                string str = filaComandos[0];
                filaComandos.RemoveAt(0);
                TransmiteComando(str);
            }
        }
        /// <summary>
        /// Both the direct path and the timer path end here: the text is converted by
        /// Metodos.ConvertStringToByteList and handed to the base class.
        /// </summary>
        private void TransmiteComando(string comando)
        {
            byte[] dados = Metodos.ConvertStringToByteList(comando);
            EnviaMensagemPeriferico(dados,false,0x400);
        }
        


        private void TrataDadosRecebidos(object d, DadosProtocoloEventArgs e)
        {                      
            if (ProtocoloComunicacao != null)
            {
                ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// The add accessor builds a combined delegate and publishes it with
        /// Interlocked.CompareExchange. It retries whenever another thread replaced the field
        /// between the read and the exchange, so a concurrent subscription is not lost.
        /// </summary>
        public event PesoProntoGenericoEventHandler OnPesoPronto
        {
            add
            {
                PesoProntoGenericoEventHandler sOnPesoPronto;
                PesoProntoGenericoEventHandler OnPesoPronto2 = this.pesoProntoHandler;
                do
                {
                    sOnPesoPronto = OnPesoPronto2;
                    PesoProntoGenericoEventHandler sOnPesoPronto1 = (PesoProntoGenericoEventHandler)System.Delegate.Combine(sOnPesoPronto, value);
                    OnPesoPronto2 = System.Threading.Interlocked.CompareExchange<PesoProntoGenericoEventHandler>(ref this.pesoProntoHandler, sOnPesoPronto1, sOnPesoPronto);
                }
                while ((object)OnPesoPronto2 != (object)sOnPesoPronto);
            }
            // Uses the same retry loop with Delegate.Remove, which drops the last matching entry;
            // removing a handler that was never added leaves the field unchanged.
            remove
            {
                PesoProntoGenericoEventHandler sOnPesoPronto;
                PesoProntoGenericoEventHandler OnPesoPronto2 = this.pesoProntoHandler;
                do
                {
                    sOnPesoPronto = OnPesoPronto2;
                    PesoProntoGenericoEventHandler sOnPesoPronto1 = (PesoProntoGenericoEventHandler)System.Delegate.Remove(sOnPesoPronto, value);
                    OnPesoPronto2 = System.Threading.Interlocked.CompareExchange<PesoProntoGenericoEventHandler>(ref this.pesoProntoHandler, sOnPesoPronto1, sOnPesoPronto);
                }
                while ((object)OnPesoPronto2 != (object)sOnPesoPronto);
            }
        }
        /// <summary>
        /// Remove os eventos existentes a esse evento
        /// </summary>
        public void RemoveEventosPesoPronto()
        {
            // GetInvocationList returns a copy, so unsubscribing inside the loop does not disturb
            // the iteration. A handler added twice appears twice and is removed twice.
            if (this.pesoProntoHandler != null)
            {
                foreach (System.Delegate inv in this.pesoProntoHandler.GetInvocationList())
                {
                    OnPesoPronto -= (PesoProntoGenericoEventHandler)inv;
                }

            }
        }

        /// <summary>
        /// Applies the same compare-and-swap subscription pattern as OnPesoPronto to
        /// erroProtocoloHandler.
        /// </summary>
        public event ErroProtocoloEventHandler OnErroProtocolo
        {
            add
            {
                ErroProtocoloEventHandler sOnErroProtocolo;
                ErroProtocoloEventHandler OnErroProtocolo2 = this.erroProtocoloHandler;
                do
                {
                    sOnErroProtocolo = OnErroProtocolo2;
                    ErroProtocoloEventHandler sOnErroProtocolo1 = (ErroProtocoloEventHandler)System.Delegate.Combine(sOnErroProtocolo, value);
                    OnErroProtocolo2 = System.Threading.Interlocked.CompareExchange<ErroProtocoloEventHandler>(ref this.erroProtocoloHandler, sOnErroProtocolo1, sOnErroProtocolo);
                }
                while ((object)OnErroProtocolo2 != (object)sOnErroProtocolo);
            }
            remove
            {
                ErroProtocoloEventHandler sOnErroProtocolo;
                ErroProtocoloEventHandler OnErroProtocolo2 = this.erroProtocoloHandler;
                do
                {
                    sOnErroProtocolo = OnErroProtocolo2;
                    ErroProtocoloEventHandler sOnErroProtocolo1 = (ErroProtocoloEventHandler)System.Delegate.Remove(sOnErroProtocolo, value);
                    OnErroProtocolo2 = System.Threading.Interlocked.CompareExchange<ErroProtocoloEventHandler>(ref this.erroProtocoloHandler, sOnErroProtocolo1, sOnErroProtocolo);
                }
                while ((object)OnErroProtocolo2 != (object)sOnErroProtocolo);
            }
        }
        /// <summary>
        /// Remove os eventos existentes a esse evento
        /// </summary>
        public void RemoveEventosErroProtocolo()
        {
            if (this.erroProtocoloHandler != null)
            {
                foreach (System.Delegate inv in this.erroProtocoloHandler.GetInvocationList())
                {
                    OnErroProtocolo -= (ErroProtocoloEventHandler)inv;
                }

            }
        }
        /// <summary>
        /// Remove Todos os Eventos
        /// </summary>
        public void RemoveTodosEventos()
        {
            // Clears the outside subscribers of both events; the constructor's subscriptions to
            // the protocol object remain.
            RemoveEventosPesoPronto();
            RemoveEventosErroProtocolo();
        }
        #endregion
        /// <summary>
        /// Retorna o último peso da balança
        /// </summary>
        /// <returns>Último peso</returns>
        public DadosDePesagemGenerico UltimoPeso()
        {
            // Read and reset: the first call after a reading returns that reading, a second call
            // with no new reading returns the object created on the previous call, and a call
            // before any reading returns null.
            DadosDePesagemGenerico ultimoDado = dadosUltimaPesagem;
            dadosUltimaPesagem = new DadosDePesagemGenerico();
            return ultimoDado;
        }
    }
}
