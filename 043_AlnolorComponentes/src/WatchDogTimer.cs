using System;
using System.Timers;
using System.Collections.Generic;
using System.Linq;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Componente WatchDog
    /// </summary>
    public class WatchDogTimer : System.ComponentModel.Component, IDisposable
    {
        #region Atributos

        /// <summary>
        /// Timer interno
        /// </summary>
        private System.Timers.Timer timer;

        /// <summary>
        /// Contador de tempo de atividade
        /// </summary>
        private Int32 emTO;

        /// <summary>
        /// Indica se o timeout foi estourado
        /// </summary>
        private Boolean emTimeout;

        /// <summary>
        /// Indica se o watchdong esta ativo
        /// </summary>
        private Boolean ativo;

        /// <summary>
        /// Tempo de timeout do componente
        /// </summary>
        private int tempoTimeout;

        /// <summary>
        /// Atributo usado para implementar o Dispose corretamente
        /// </summary>
        private Boolean fDisposed;

        /// <summary>
        /// Evento que notifica que o Watchdog estourou o TO
        /// </summary>
        private event System.EventHandler evOnTimeout;
        /// <summary>
        /// Serializes the add/remove accessors so the duplicate check and the insertion happen as
        /// one step.
        /// </summary>
        private Object sysLock = new Object();
        #endregion

        #region Construtor

        /// <summary>
        /// Construtor basico do componente
        /// </summary>
        public WatchDogTimer()
        {
            this.Ativo = false;
            this.SetEmTimeout(false);
            this.TempoTimeOut = 0;
            this.emTO = 0;
            //
            this.timer = new System.Timers.Timer();
            // One tick per second, so TempoTimeOut and emTO count in seconds.
            this.timer.Interval = 1000;
            // Removing first keeps the handler attached exactly once.
            this.timer.Elapsed -= new System.Timers.ElapsedEventHandler(this.timer_Tick);
            this.timer.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Tick);
            this.timer.Enabled = true;
        }

        #endregion



        #region Metodos e Eventos

        /// <summary>
        /// Atributo que informa se o watchdog estorou o TO 
        /// </summary>
        public bool EmTimeout { get => emTimeout; }

        private void SetEmTimeout(Boolean value)
        {
            this.emTimeout = value;
        }

        /// <summary>
        /// Atributo que informa se o watchdog esta ativo
        /// </summary>
        public bool Ativo {
            get
            {
                return this.ativo;
            }
            set
            {
                this.ativo = value;
            }
        }


        /// <summary>
        /// Tempo de TimeOut do componente em segundos
        /// </summary>
        public int TempoTimeOut
        {
            get
            {
                return this.tempoTimeout;
            }
            set
            {
                this.tempoTimeout = value;
            }
        }


        /// <summary>
        /// Faz o descarte da memoria alocada pelo componente
        /// </summary>
        public new void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Faz o descarte da memoria alocada pelo componente
        /// </summary>
        /// <param name="disposing">true  significa que o desconto esta sendo chamado por processo interno(do proprio componente) e false por processo externo (pelo sistema operacional ou outro componente)</param>
        protected override void Dispose(Boolean disposing)
        {
            if (!this.fDisposed)
            {
                if (disposing)
                {
                    if (this.timer != null)
                    {
                        this.timer.Enabled = false;
                    }
                    // Dereferences the timer outside the null check above, so a null timer here
                    // throws.
                    this.timer.Elapsed -= new System.Timers.ElapsedEventHandler(this.timer_Tick);
                    this.timer.Dispose();
                }
                this.fDisposed = true;
                base.Dispose(disposing);
            }
        }





        /// <summary>
        /// Lock-free combine: retries until no other thread changed the delegate between read and
        /// swap.
        /// </summary>
        private void AddOnTimeOut(EventHandler value)
        {
            EventHandler current = this.evOnTimeout;
            while (true)
            {
                EventHandler comparand = current;
                EventHandler value2 = (EventHandler)Delegate.Combine(comparand, value);
                current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.evOnTimeout, value2, comparand);
                if (current == comparand)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Evento que notifica que o Watchdog estourou o TO
        /// </summary>
        public event System.EventHandler OnTimeOut
        {
            add
            {
                lock (this.sysLock)
                {
                    // A handler already subscribed is not added again, so each handler fires once
                    // per timeout.
                    if ((evOnTimeout == null) || !evOnTimeout.GetInvocationList().Any(a => a == value))
                    {
                        AddOnTimeOut(value);
                    }
                }
            }
            remove
            {
                lock (this.sysLock)
                {
                    RemoveOnTimeout(value);
                }
            }
        }


        private void RemoveOnTimeout(EventHandler value)
        {
            EventHandler current = this.evOnTimeout;
            while (true)
            {
                EventHandler comparand = current;
                EventHandler value2 = (EventHandler)Delegate.Remove(comparand, value);
                current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.evOnTimeout, value2, comparand);
                if (current == comparand)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Processa o TimeOut na classe componente
        /// </summary>
        public void DoOnTimeOut()
        {
            // EmTimeout is true only while handlers run, letting them detect they are inside a
            // timeout notification.
            this.SetEmTimeout(true);
            EventHandler handler = this.evOnTimeout;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
            this.SetEmTimeout(false);
        }

        /// <summary>
        /// Notificas as atividades para o WatchDog 
        /// </summary>
        public void NotificaAtividade()
        {
            // Restarts the count; call at least every TempoTimeOut seconds to avoid a timeout.
            System.Threading.Interlocked.Exchange(ref this.emTO, 0);
        }

        /// <summary>
        /// Evento que executa o Tick do timer interno do WatchDog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping the timer during processing prevents overlapping ticks while timeout
            // handlers run on the pool thread.
            this.timer.Enabled = false;
            try
            {
                // With Ativo false or TempoTimeOut zero or negative the watchdog never fires and
                // the counter stays frozen.
                if (this.Ativo && this.TempoTimeOut > 0)
                {
                    int contagem = System.Threading.Interlocked.Increment(ref this.emTO);
                    // Fires on the tick after the limit: with TempoTimeOut 5 the event comes on
                    // the 6th silent second.
                    if (contagem > this.TempoTimeOut)
                    {
                        // Counter reset before raising so the next timeout needs another full
                        // period.
                        this.NotificaAtividade();
                        this.DoOnTimeOut();
                    }
                }
            }
            finally
            {
                this.timer.Enabled = true;
            }
        }


        #endregion
    }
}
