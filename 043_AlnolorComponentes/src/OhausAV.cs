/*
 * Controls a scale through the base Periferico link: it polls the weight on a 200 ms timer and
 * adds two commands that carry a value, Tara and EnviaPMP. Incoming bytes go through
 * TrataDadosRecebidos to the ProtocoloOhausAV instance. That instance's data, checksum and
 * protocol events become OnPesoPronto and OnErroProtocolo, with this object as sender. While
 * reading is on, commands are queued under a lock and the timer sends one per tick, issuing a
 * weight request "P" only on ticks that find the queue empty. While reading is off, commands are
 * written immediately.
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
using System.Timers;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace Alnolor.Componentes
{
    public class OhausAV : Periferico
    {
        #region variaveis
        /// <summary>
        /// Kept in ProtocoloComunicacao as well; incoming data is routed through that base-class
        /// reference.
        /// </summary>
        private ProtocoloOhausAV protocoloOhausAV;
        private System.Timers.Timer timerLeitura;
        /// <summary>
        /// Decides whether EnviaComando queues or sends at once, and whether the timer re-arms
        /// after a tick.
        /// </summary>
        private bool leituraAtiva = false;
        /// <summary>
        /// Starts as null and is swapped for a new object by every UltimoPeso call.
        /// </summary>
        private DadosDePesagemGenerico dadosUltimaPesagem;
        private PesoProntoGenericoEventHandler pesoProntoHandler;
        private ErroProtocoloEventHandler erroProtocoloHandler;
        /// <summary>
        /// The list doubles as its own lock, because Tara or EnviaPMP may add to it on a caller
        /// thread while a tick removes from it on a thread-pool thread.
        /// </summary>
        private List<string> filaComandos = new List<string>();
        #endregion

        #region Construtor
        ///<summary>
        ///Construtor
        ///</summary>
        public OhausAV()
        {
            // This hook feeds the protocol parser; without it no reading or error event is raised.
            AssociaFuncaoAoEventoOnDadosProntos(TrataDadosRecebidos);
            
            //Ojetos de inicialicao de protocolo
            {
                // Configuracao do protocolo Ohaus AV
                protocoloOhausAV = new ProtocoloOhausAV();
                ProtocoloComunicacao = protocoloOhausAV;
                // Each of these handlers re-raises the protocol's result under this instance.
                protocoloOhausAV.OnDadosProntos += TrataDadosProntos;
                protocoloOhausAV.OnErroCKS += TrataErroCKS;
                protocoloOhausAV.OnErroProtocolo += TrataErroProtocolo;
            }
            timerLeitura = new System.Timers.Timer();
            // The interval is in milliseconds, so a queue of three commands needs three ticks,
            // about 600 ms, before the next weight request.
            timerLeitura.Interval = 200;
            timerLeitura.Elapsed += TimerLeitura_Elapsed;
        }
        #endregion

        #region publicos
        
        /// <summary>
        /// Setting the flag before starting the timer means every later command waits in the queue.
        /// Anything left queued from an earlier session is sent first.
        /// </summary>
        public void IniciaLeitura()
        {
            leituraAtiva = true;
            timerLeitura.Start(); 
        }
        /// <summary>
        /// The flag is cleared before stopping, so a tick in progress does not re-enable the timer.
        /// Queued entries are kept for the next IniciaLeitura.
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
                // Errors that are not checksum errors become Desconhecido.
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
                // A checksum failure reported by the protocol is passed on as
                // TipoErroProtocolo.CKS.
                erroProtocoloHandler(this, args);
            }
        }
        /// <summary>
        /// The reading is stored before subscribers run, so a handler calling UltimoPeso receives
        /// it.
        /// </summary>
        private void TrataDadosProntos(Object d, DadosDePesagemGenerico e)
        {
            dadosUltimaPesagem = e;
            if (pesoProntoHandler != null) pesoProntoHandler(this, e);
        }
        /// <summary>
        /// The timer is disabled while the tick runs so two ticks never send at once. The finally
        /// block turns it back on, even if the send throws, unless reading has been stopped.
        /// </summary>
        private void TimerLeitura_Elapsed(Object d, ElapsedEventArgs e)
        {
            timerLeitura.Enabled = false;
            try
            {
                // Queued commands take priority over polling. After Tara(5m) the queue holds one
                // command; the next tick sends it without a weight request, and the tick after
                // that sends "P".
                if (filaComandos.Count < 1)
                {
                    // "P" is normally queued and then sent by the next call in the same tick. If
                    // reading was stopped in between, it is written directly and the dequeue finds
                    // nothing.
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
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// The value is formatted with the invariant culture, so the decimal separator sent to the
        /// scale is always a point. The value is followed by a fixed suffix.
        /// </summary>
        public void Tara(decimal Valor)
        {
            // The number comes first, then the suffix. Decimal keeps its scale, so 1.50m becomes
            // "1.50" and 12m becomes "12".
            string comando = Valor.ToString(System.Globalization.CultureInfo.InvariantCulture) + bt.xx(-742167229);
            EnviaComando(comando);
        }
        /// <summary>
        /// Formatted like Tara, an invariant-culture number followed by a different fixed suffix.
        /// While reading is active it waits behind any earlier commands.
        /// </summary>
        public void EnviaPMP(decimal Valor)
        {
            // Unlike Tara's, this suffix is fetched with a different argument; the command takes
            // the same queue-or-send path.
            string comando = Valor.ToString(System.Globalization.CultureInfo.InvariantCulture) + bt.xx(-742173412);
            EnviaComando(comando);
        }
        #endregion

        #region Privados
        /// <summary>
        /// Callers get no indication of whether the command left now or was deferred to a tick.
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
            // Appends at the end, so commands leave in the order they were issued.
            lock (filaComandos)
            {
                filaComandos.Add(comando);
            }
        }
        private void EnviaProximoComando()
        {
            // A null result means the queue was empty.
            string str = null;
            lock (filaComandos)
            {
                if (filaComandos.Count > 0)
                {
                    str = filaComandos[0];
                    filaComandos.RemoveAt(0);
                }
            }
            // Sending happens outside the lock, so a slow write does not block callers that are
            // queueing commands.
            if (str != null)
            {
                TransmiteComando(str);
            }
        }
        private void TransmiteComando(string comando)
        {
            // The direct path and the timer path both end here, handing the converted bytes to the
            // base class.
            byte[] dados = Metodos.ConvertStringToByteList(comando);
            EnviaMensagemPeriferico(dados,false,0x400);
        }
        


        /// <summary>
        /// The raw data is passed to the protocol object, whose events were subscribed in the
        /// constructor.
        /// </summary>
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
        /// The add accessor combines the delegates and publishes the result with
        /// Interlocked.CompareExchange, retrying if another thread changed the field first, so no
        /// subscription is lost under contention.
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
            // Uses the same retry loop with Delegate.Remove, which drops the last matching entry
            // and leaves the field unchanged if the handler is absent.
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
            if (this.pesoProntoHandler != null)
            {
                // The invocation list is a copy, so removing entries while looping is safe for the
                // iteration, and duplicates are removed once each.
                foreach (System.Delegate inv in this.pesoProntoHandler.GetInvocationList())
                {
                    OnPesoPronto -= (PesoProntoGenericoEventHandler)inv;
                }

            }
        }

        /// <summary>
        /// Applies the compare-and-swap subscription pattern used for OnPesoPronto to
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
            // Only outside subscribers are cleared; the links to the protocol object set in the
            // constructor remain.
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
            // Returns null before any reading. After returning a reading, it leaves an
            // empty-constructed object, so a repeat call without new data gets that object rather
            // than the old reading.
            DadosDePesagemGenerico ultimoDado = dadosUltimaPesagem;
            dadosUltimaPesagem = new DadosDePesagemGenerico();
            return ultimoDado;
        }
    }
}
