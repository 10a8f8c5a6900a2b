/*
 * Wraps many kinds of weighing-scale drivers behind one Balancas object: the constructor picks a
 * driver by TiposBalancas, keeps it in its own typed field and in periferico, and subscribes to
 * the driver's events. Driver callbacks are turned into the shared DadosDePesagem, DadosPMP and
 * event-args types and raised again through five custom events that refuse duplicate subscribers
 * and stay silent while PararTratamentos is true. Abre copies the connection settings into the
 * driver and opens it; for BSI and RCCP it also starts a polling timer that fetches the latest
 * weight. Fecha clears the shared leituraAtiva flag under lockLeitura so those timers stop
 * re-arming. Commands such as tare, PMP, zero and weighing confirmation are routed by type and
 * return false or do nothing for types that lack them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alnolor.Componentes
{
    public partial class Balancas : IDisposable
    {
        /// <summary>
        /// Only the field matching the constructor's TiposBalancas is ever assigned; every other
        /// driver field stays null, so code that reads one of them must first branch on Tipo.
        /// </summary>
        private Balanca balanca;
        private T9091ACEasyLink easylink9091AC;
        private TT400Easylink easylinkTI;
        private BSI bsi;
        private RCCP rccp;
        private EnsakDuplo ensakDuplo;
        private T9700Granel t9700Granel;
        private OhausAV ohausAV;
        private Ohaus ohaus;
        private MTSICS mtsics;
        private MTSICS_ESPECIAL mtsicsEspecial;
        /// <summary>
        /// Used both as the TCP port and, turned into a string, as the serial port name in Abre, so
        /// one number serves whichever MeioComunicacao is chosen.
        /// </summary>
        private int porta = 1;
        /// <summary>
        /// 0x2580 is 9600 in decimal, the default serial speed until the BaudRate property is set.
        /// </summary>
        private int baudRate = 0x2580;
        private System.IO.Ports.StopBits stopBit = System.IO.Ports.StopBits.OnePointFive;
        private int dataBits = 8;
        /// <summary>
        /// Fires every 5000 ms once enabled and reports a Timeout error through TimeoutElapsed; the
        /// constructor wires it up but does not start it.
        /// </summary>
        private System.Timers.Timer timerTimeout;
        /// <summary>
        /// Created lazily by IniciaTimerRCCP on the first Abre of an RCCP scale and reused on later
        /// opens; BSI uses timerBSI the same way.
        /// </summary>
        private System.Timers.Timer timerRCCP;
        private System.Timers.Timer timerBSI;
        /// <summary>
        /// Holds the raw reading returned by rccp.UltimoPeso(); LePesoRCCP converts it into
        /// dadosRCCP before PesoProntoRCCP is called.
        /// </summary>
        private DadosDePesagemGenerico ultimoPesoRCCP;
        /// <summary>
        /// Filled field by field in LePesoRCCP and read by PesoProntoRCCP, which ignores its own
        /// event argument, so it must be filled before that handler runs.
        /// </summary>
        private DadosDePesagem dadosRCCP;
        private DadosDePesagemGenerico ultimoPesoBSI;
        /// <summary>
        /// Set while LePesoRCCP is running so that a timer tick arriving during a slow read skips
        /// the read instead of starting a second one.
        /// </summary>
        private bool processandoRCCP;
        /// <summary>
        /// Written by Abre and Fecha and read by the timer handlers, all under lockLeitura; when
        /// false, the BSI and RCCP handlers do not re-enable their timer after a tick.
        /// </summary>
        private bool leituraAtiva;
        private readonly object lockLeitura = new object();
        private readonly TiposBalancas tipo;
        private string ip;
        private System.IO.Ports.Parity paridade;
        /// <summary>
        /// Points at the same object as the typed driver field chosen in the constructor and is
        /// used for settings, open/close and calls that every driver shares.
        /// </summary>
        private Periferico periferico;
        private MeioComunicacao meioComunicacao;
        /// <summary>
        /// Each custom event below has its own lock object guarding its add and remove accessors,
        /// so subscribers to different events never contend.
        /// </summary>
        private object lockChegadaInventario = new object();

        private ChegadaInventarioEventHandler chegadaInventario;
        private object lockChegadaVersaoMacAddress = new object();

        private ChegadaVersaoMacAddressEventHandler chegadaVersaoMacAddress;
        private object lockErroBalanca = new object();

        private ErroBalancaEventHandler erroBalanca;
        private object lockPesoPronto = new object();

        private PesoProntoBalancasEventHandler pesoPronto;
        private object lockPMPPronto = new object();

        private PMPProntoBalancasEventHandler pmpPronto;
        /// <summary>
        /// Copied into the driver only inside Abre, so a change made after the scale is open
        /// reaches the driver only on the next Abre.
        /// </summary>
        private bool ignoraErroDeAbortDaThread = true;
        /// <summary>
        /// Checked by every forwarding handler; while true, readings, errors, inventory and version
        /// data from the driver are dropped instead of raised.
        /// </summary>
        private bool pararTratamentos = false;

        /// <summary>
        /// The switch creates exactly one driver, stores it in periferico and subscribes this
        /// object's handlers to that driver's events; each case returns right away, and an unknown
        /// type goes to TipoNaoSuportado with periferico left null.
        /// </summary>
        public Balancas(TiposBalancas tipo)
        {
            this.timerTimeout = new System.Timers.Timer();
            this.timerTimeout.Interval = 5000;
            // Removing a handler that was never added is a no-op for events, so the -= then +=
            // pair leaves exactly one subscription.
            this.timerTimeout.Elapsed -= new System.Timers.ElapsedEventHandler(this.TimeoutElapsed);
            this.timerTimeout.Elapsed += new System.Timers.ElapsedEventHandler(this.TimeoutElapsed);
            this.tipo = tipo;
            switch (tipo)
            {
                // P03 and Mastrom share the Balanca driver; the only difference is that P03 sets
                // PadraoProtocolo, while Mastrom keeps whatever protocol Balanca defaults to.
                case TiposBalancas.P03:
                    // P03
                    this.balanca = new Balanca();
                    this.periferico = this.balanca;
                    this.balanca.PadraoProtocolo = ProtocoloBalanca.P03;
                    this.balanca.OnPesoPronto += new PesoProntoEventHandler(this.PesoProntoBalanca);
                    this.balanca.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    return;
                case TiposBalancas.Mastrom:
                    // Mastrom
                    this.balanca = new Balanca();
                    this.periferico = this.balanca;
                    this.balanca.OnPesoPronto += new PesoProntoEventHandler(this.PesoProntoBalanca);
                    this.balanca.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    return;
                // The 9091AC link reports weights, protocol errors and MAC/version data, but has
                // no PMP or inventory events, unlike the TI400/TI500 case below.
                case TiposBalancas.Easylink9091AC:
                    // Easylink
                    this.easylink9091AC = new T9091ACEasyLink();
                    this.periferico = this.easylink9091AC;
                    this.easylink9091AC.OnPesoPronto += new T9091ACEasyLink.PesoProntoEasyLinkEventHandler(this.PesoProntoEasylink);
                    this.easylink9091AC.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    this.easylink9091AC.OnMacAddressVersaoPronta += new System.EventHandler(this.MacAddressVersaoPronta);
                    return;
                // TI400 and TI500 both build a TT400Easylink with identical wiring; the two types
                // differ only in the Tipo value callers later see.
                case TiposBalancas.EasylinkTI400:
                    // Easylink
                    this.easylinkTI = new TT400Easylink();
                    this.periferico = this.easylinkTI;
                    this.easylinkTI.OnPesoPronto += new T9091ACEasyLink.PesoProntoEasyLinkEventHandler(this.PesoProntoEasylink);
                    this.easylinkTI.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    this.easylinkTI.OnPMPPronto += new TT400Easylink.PMPProntoEasyLinkEventHandler(this.PMPPronto);
                    this.easylinkTI.OnInventarioPronto += new TT400Easylink.DadosJSONEasyLinkEventHandler(this.InventarioPronto);
                    this.easylinkTI.OnMacAddressVersaoPronta += new System.EventHandler(this.MacAddressVersaoPronta);
                    return;
                case TiposBalancas.EasylinkTI500:
                    // Easylink
                    this.easylinkTI = new TT400Easylink();
                    this.periferico = this.easylinkTI;
                    this.easylinkTI.OnPesoPronto += new T9091ACEasyLink.PesoProntoEasyLinkEventHandler(this.PesoProntoEasylink);
                    this.easylinkTI.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    this.easylinkTI.OnPMPPronto += new TT400Easylink.PMPProntoEasyLinkEventHandler(this.PMPPronto);
                    this.easylinkTI.OnInventarioPronto += new TT400Easylink.DadosJSONEasyLinkEventHandler(this.InventarioPronto);
                    this.easylinkTI.OnMacAddressVersaoPronta += new System.EventHandler(this.MacAddressVersaoPronta);
                    return;
                // BSI and RCCP wire only OnPesoPronto and no protocol-error event; their readings
                // are pulled by the polling timers started in Abre.
                case TiposBalancas.BSI:
                    // BSI
                    this.bsi = new BSI();
                    this.periferico = this.bsi;
                    this.bsi.OnPesoPronto += new PesoProntoGenericoEventHandler(this.PesoProntoBSI);
                    return;
                case TiposBalancas.RCCP:
                    // RCCP
                    this.rccp = new RCCP();
                    this.periferico = this.rccp;
                    this.rccp.OnPesoPronto += new PesoProntoGenericoEventHandler(this.PesoProntoRCCP);
                    return;
                case TiposBalancas.EnsakDuplo:
                    // EnsakDuplo
                    this.ensakDuplo = new EnsakDuplo();
                    this.periferico = this.ensakDuplo;
                    this.ensakDuplo.OnPesoPronto += new PesoProntoGenericoEventHandler(this.PesoProntoEnsakDuplo);
                    this.ensakDuplo.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    return;
                case TiposBalancas.T9700Granel:
                    // T9700Granel
                    this.t9700Granel = new T9700Granel();
                    this.periferico = this.t9700Granel;
                    this.t9700Granel.OnPesoPronto += new PesoProntoGenericoEventHandler(this.PesoProntoT9700Granel);
                    this.t9700Granel.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    return;
                case TiposBalancas.OhausAV:
                    // OhausAV
                    this.ohausAV = new OhausAV();
                    this.periferico = this.ohausAV;
                    this.ohausAV.OnPesoPronto += new PesoProntoGenericoEventHandler(this.PesoProntoOhausAV);
                    this.ohausAV.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    return;
                case TiposBalancas.Ohaus:
                    // Ohaus
                    this.ohaus = new Ohaus();
                    this.periferico = this.ohaus;
                    this.ohaus.OnPesoPronto += new PesoProntoGenericoEventHandler(this.PesoProntoOhaus);
                    this.ohaus.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    return;
                case TiposBalancas.MTSICS:
                    // MTSICS
                    this.mtsics = new MTSICS();
                    this.periferico = this.mtsics;
                    this.mtsics.OnPesoPronto += new PesoProntoGenericoEventHandler(this.PesoProntoMTSICS);
                    this.mtsics.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    return;
                case TiposBalancas.MTSICS_ESPECIAL:
                    // MTSICS_ESPECIAL
                    this.mtsicsEspecial = new MTSICS_ESPECIAL();
                    this.periferico = this.mtsicsEspecial;
                    this.mtsicsEspecial.OnPesoPronto += new PesoProntoGenericoEventHandler(this.PesoProntoMTSICSEspecial);
                    this.mtsicsEspecial.OnErroProtocolo += new ErroProtocoloEventHandler(this.ErroProtocolo);
                    return;
                // Reached for any TiposBalancas value without a case here; no driver is created,
                // so periferico stays null.
                default:
                    this.TipoNaoSuportado();
                    return;
            }
        }

        public TiposBalancas Tipo
        {
            get
            {
                return this.tipo;
            }
        }

        /// <summary>
        /// This and the connection properties below only store values; they are pushed into the
        /// driver when Abre runs, so changes made while open apply on the next Abre.
        /// </summary>
        public string IP
        {
            get
            {
                return this.ip;
            }
            set
            {
                this.ip = value;
            }
        }

        public int Porta
        {
            get
            {
                return this.porta;
            }
            set
            {
                this.porta = value;
            }
        }

        public int BaudRate
        {
            get
            {
                return this.baudRate;
            }
            set
            {
                this.baudRate = value;
            }
        }

        public System.IO.Ports.StopBits StopBit
        {
            get
            {
                return this.stopBit;
            }
            set
            {
                this.stopBit = value;
            }
        }

        public int DataBits
        {
            get
            {
                return this.dataBits;
            }
            set
            {
                this.dataBits = value;
            }
        }

        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value until set.
        /// </summary>
        public System.IO.Ports.Parity Paridade
        {
            get
            {
                return this.paridade;
            }
            set
            {
                this.paridade = value;
            }
        }

        /// <summary>
        /// Passed to the driver in Abre, where the driver uses it to choose between the
        /// IP/PortaEthernet settings and the serial ones.
        /// </summary>
        public MeioComunicacao MeioComunicacao
        {
            get
            {
                return this.meioComunicacao;
            }
            set
            {
                this.meioComunicacao = value;
            }
        }

        /// <summary>
        /// Lock-free append: combine the current list with d and publish it with CompareExchange;
        /// if another thread swapped the field in between, the returned value differs from the
        /// snapshot and the loop retries with the newer list.
        /// </summary>
        private void AdicionaChegadaInventario(ChegadaInventarioEventHandler d)
        {
            ChegadaInventarioEventHandler eventHandler = this.chegadaInventario;
            ChegadaInventarioEventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                ChegadaInventarioEventHandler value = (ChegadaInventarioEventHandler)System.Delegate.Combine(eventHandler2, d);
                eventHandler = System.Threading.Interlocked.CompareExchange<ChegadaInventarioEventHandler>(ref this.chegadaInventario, value, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        /// <summary>
        /// Same retry loop as the add helper, but with Delegate.Remove; removing a delegate that is
        /// not in the list yields the list unchanged, so the loop still ends.
        /// </summary>
        private void RemoveChegadaInventario(ChegadaInventarioEventHandler d)
        {
            ChegadaInventarioEventHandler eventHandler = this.chegadaInventario;
            ChegadaInventarioEventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                ChegadaInventarioEventHandler value = (ChegadaInventarioEventHandler)System.Delegate.Remove(eventHandler2, d);
                eventHandler = System.Threading.Interlocked.CompareExchange<ChegadaInventarioEventHandler>(ref this.chegadaInventario, value, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        /// <summary>
        /// Unlike a default event, add ignores a handler already present, so subscribing the same
        /// delegate twice still gets one call per raise.
        /// </summary>
        public event ChegadaInventarioEventHandler OnChegadaInventario
        {
            add
            {
                lock (this.lockChegadaInventario)
                {
                    // A delegate with the same target and method compares equal, so a new delegate
                    // instance built from the same method counts as a duplicate.
                    if (this.chegadaInventario == null || !this.chegadaInventario.GetInvocationList().Any((System.Delegate y) => y == (System.Delegate)value))
                    {
                        this.AdicionaChegadaInventario(value);
                    }
                }
            }
            remove
            {
                lock (this.lockChegadaInventario)
                {
                    this.RemoveChegadaInventario(value);
                }
            }
        }

        /// <summary>
        /// Walks a snapshot of the invocation list and removes each entry in turn; once all are
        /// gone the field becomes null and later raises are skipped.
        /// </summary>
        public void RemoveEventosChegadaInventario()
        {
            if (this.chegadaInventario != null)
            {
                foreach (System.Delegate d in this.chegadaInventario.GetInvocationList())
                {
                    this.RemoveChegadaInventario((ChegadaInventarioEventHandler)((object)d));
                }
            }
        }

        /// <summary>
        /// Same add/remove pattern as the inventory event, for the MAC address and version data
        /// raised by MacAddressVersaoPronta.
        /// </summary>
        private void AdicionaChegadaVersaoMacAddress(ChegadaVersaoMacAddressEventHandler d)
        {
            ChegadaVersaoMacAddressEventHandler eventHandler = this.chegadaVersaoMacAddress;
            ChegadaVersaoMacAddressEventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                ChegadaVersaoMacAddressEventHandler value = (ChegadaVersaoMacAddressEventHandler)System.Delegate.Combine(eventHandler2, d);
                eventHandler = System.Threading.Interlocked.CompareExchange<ChegadaVersaoMacAddressEventHandler>(ref this.chegadaVersaoMacAddress, value, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        private void RemoveChegadaVersaoMacAddress(ChegadaVersaoMacAddressEventHandler d)
        {
            ChegadaVersaoMacAddressEventHandler eventHandler = this.chegadaVersaoMacAddress;
            ChegadaVersaoMacAddressEventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                ChegadaVersaoMacAddressEventHandler value = (ChegadaVersaoMacAddressEventHandler)System.Delegate.Remove(eventHandler2, d);
                eventHandler = System.Threading.Interlocked.CompareExchange<ChegadaVersaoMacAddressEventHandler>(ref this.chegadaVersaoMacAddress, value, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        public event ChegadaVersaoMacAddressEventHandler OnChegadaVersaoMacAddress
        {
            add
            {
                lock (this.lockChegadaVersaoMacAddress)
                {
                    if (this.chegadaVersaoMacAddress == null || !this.chegadaVersaoMacAddress.GetInvocationList().Any((System.Delegate y) => y == (System.Delegate)value))
                    {
                        this.AdicionaChegadaVersaoMacAddress(value);
                    }
                }
            }
            remove
            {
                lock (this.lockChegadaVersaoMacAddress)
                {
                    this.RemoveChegadaVersaoMacAddress(value);
                }
            }
        }

        public void RemoveEventosChegadaVersaoMacAddress()
        {
            if (this.chegadaVersaoMacAddress != null)
            {
                foreach (System.Delegate d in this.chegadaVersaoMacAddress.GetInvocationList())
                {
                    this.RemoveChegadaVersaoMacAddress((ChegadaVersaoMacAddressEventHandler)((object)d));
                }
            }
        }

        /// <summary>
        /// Same pattern again for the error event raised by ErroProtocolo and TimeoutElapsed.
        /// </summary>
        private void AdicionaErroBalanca(ErroBalancaEventHandler d)
        {
            ErroBalancaEventHandler eventHandler = this.erroBalanca;
            ErroBalancaEventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                ErroBalancaEventHandler value = (ErroBalancaEventHandler)System.Delegate.Combine(eventHandler2, d);
                eventHandler = System.Threading.Interlocked.CompareExchange<ErroBalancaEventHandler>(ref this.erroBalanca, value, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        private void RemoveErroBalanca(ErroBalancaEventHandler d)
        {
            ErroBalancaEventHandler eventHandler = this.erroBalanca;
            ErroBalancaEventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                ErroBalancaEventHandler value = (ErroBalancaEventHandler)System.Delegate.Remove(eventHandler2, d);
                eventHandler = System.Threading.Interlocked.CompareExchange<ErroBalancaEventHandler>(ref this.erroBalanca, value, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        /// <summary>
        /// Duplicate handlers are rejected here as well, so one handler receives each protocol
        /// error or timeout once.
        /// </summary>
        public event ErroBalancaEventHandler OnErroBalanca
        {
            add
            {
                lock (this.lockErroBalanca)
                {
                    if (this.erroBalanca == null || !this.erroBalanca.GetInvocationList().Any((System.Delegate y) => y == (System.Delegate)value))
                    {
                        this.AdicionaErroBalanca(value);
                    }
                }
            }
            remove
            {
                lock (this.lockErroBalanca)
                {
                    this.RemoveErroBalanca(value);
                }
            }
        }

        public void RemoveEventosErroBalanca()
        {
            if (this.erroBalanca != null)
            {
                foreach (System.Delegate d in this.erroBalanca.GetInvocationList())
                {
                    this.RemoveErroBalanca((ErroBalancaEventHandler)((object)d));
                }
            }
        }

        /// <summary>
        /// Same pattern for the weight event, which every driver's PesoPronto handler in this class
        /// raises.
        /// </summary>
        private void AdicionaPesoPronto(PesoProntoBalancasEventHandler d)
        {
            PesoProntoBalancasEventHandler eventHandler = this.pesoPronto;
            PesoProntoBalancasEventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                PesoProntoBalancasEventHandler value = (PesoProntoBalancasEventHandler)System.Delegate.Combine(eventHandler2, d);
                eventHandler = System.Threading.Interlocked.CompareExchange<PesoProntoBalancasEventHandler>(ref this.pesoPronto, value, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        private void RemovePesoPronto(PesoProntoBalancasEventHandler d)
        {
            PesoProntoBalancasEventHandler eventHandler = this.pesoPronto;
            PesoProntoBalancasEventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                PesoProntoBalancasEventHandler value = (PesoProntoBalancasEventHandler)System.Delegate.Remove(eventHandler2, d);
                eventHandler = System.Threading.Interlocked.CompareExchange<PesoProntoBalancasEventHandler>(ref this.pesoPronto, value, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        /// <summary>
        /// Subscribers receive a PesoProntoArgs whose dados field holds the unified DadosDePesagem,
        /// no matter which driver produced the reading.
        /// </summary>
        public event PesoProntoBalancasEventHandler OnPesoPronto
        {
            add
            {
                lock (this.lockPesoPronto)
                {
                    if (this.pesoPronto == null || !this.pesoPronto.GetInvocationList().Any((System.Delegate y) => y == (System.Delegate)value))
                    {
                        this.AdicionaPesoPronto(value);
                    }
                }
            }
            remove
            {
                lock (this.lockPesoPronto)
                {
                    this.RemovePesoPronto(value);
                }
            }
        }

        public void RemoveEventosPesoPronto()
        {
            if (this.pesoPronto != null)
            {
                foreach (System.Delegate d in this.pesoPronto.GetInvocationList())
                {
                    this.RemovePesoPronto((PesoProntoBalancasEventHandler)((object)d));
                }
            }
        }

        /// <summary>
        /// Same pattern for the PMP event, which is fed only by TT400Easylink's OnPMPPronto in the
        /// TI400/TI500 cases.
        /// </summary>
        private void AdicionaPMPPronto(PMPProntoBalancasEventHandler d)
        {
            PMPProntoBalancasEventHandler eventHandler = this.pmpPronto;
            PMPProntoBalancasEventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                PMPProntoBalancasEventHandler value = (PMPProntoBalancasEventHandler)System.Delegate.Combine(eventHandler2, d);
                eventHandler = System.Threading.Interlocked.CompareExchange<PMPProntoBalancasEventHandler>(ref this.pmpPronto, value, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        private void RemovePMPPronto(PMPProntoBalancasEventHandler d)
        {
            PMPProntoBalancasEventHandler eventHandler = this.pmpPronto;
            PMPProntoBalancasEventHandler eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                PMPProntoBalancasEventHandler value = (PMPProntoBalancasEventHandler)System.Delegate.Remove(eventHandler2, d);
                eventHandler = System.Threading.Interlocked.CompareExchange<PMPProntoBalancasEventHandler>(ref this.pmpPronto, value, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }

        public event PMPProntoBalancasEventHandler OnPMPPronto
        {
            add
            {
                lock (this.lockPMPPronto)
                {
                    if (this.pmpPronto == null || !this.pmpPronto.GetInvocationList().Any((System.Delegate y) => y == (System.Delegate)value))
                    {
                        this.AdicionaPMPPronto(value);
                    }
                }
            }
            remove
            {
                lock (this.lockPMPPronto)
                {
                    this.RemovePMPPronto(value);
                }
            }
        }

        public void RemoveEventosPMPPronto()
        {
            if (this.pmpPronto != null)
            {
                foreach (System.Delegate d in this.pmpPronto.GetInvocationList())
                {
                    this.RemovePMPPronto((PMPProntoBalancasEventHandler)((object)d));
                }
            }
        }

        /// <summary>
        /// Clears only this object's own subscriber lists; the handlers this object registered on
        /// the driver are removed separately in Dispose.
        /// </summary>
        public void RemoveTodosEventos()
        {
            this.RemoveEventosPesoPronto();
            this.RemoveEventosErroBalanca();
            this.RemoveEventosPMPPronto();
            this.RemoveEventosChegadaVersaoMacAddress();
            this.RemoveEventosChegadaInventario();
        }

        /// <summary>
        /// Stored here and handed to the driver in Abre.
        /// </summary>
        public bool IgnoraErroDeAbortDaThread
        {
            get
            {
                return this.ignoraErroDeAbortDaThread;
            }
            set
            {
                this.ignoraErroDeAbortDaThread = value;
            }
        }

        /// <summary>
        /// Read on each incoming callback, so it can be turned on and off while the scale is open
        /// without unsubscribing anyone.
        /// </summary>
        public bool PararTratamentos
        {
            get
            {
                return this.pararTratamentos;
            }
            set
            {
                this.pararTratamentos = value;
            }
        }

        /// <summary>
        /// Reads and writes the driver's setting directly, so it needs a constructed driver; after
        /// the unsupported-type path periferico is null.
        /// </summary>
        public bool MantemConectado
        {
            get
            {
                return this.periferico.MantemConectado;
            }
            set
            {
                this.periferico.MantemConectado = value;
            }
        }

        /// <summary>
        /// Builds a DadosDePesagem from the driver's generic data; this mapping is repeated
        /// unchanged for MTSICS, Ohaus, OhausAV, EnsakDuplo and T9700Granel. Fields the generic
        /// data does not supply are fixed: Incrementos and PMP are -1, the flags are false and
        /// CapturaZeroRealizada is true.
        /// </summary>
        private void PesoProntoMTSICSEspecial(object d, DadosDePesagemGenerico e)
        {
            DadosDePesagem dados = default(DadosDePesagem);
            // If Peso is null, Convert.ToDecimal receives it boxed as a null object and returns 0,
            // and the lifted e.Peso < 0 comparison is false, so a missing reading surfaces as a
            // non-negative zero weight.
            dados.Peso = System.Convert.ToDecimal(e.Peso);
            dados.Expandido = false;
            dados.Incrementos = -1;
            dados.Movimento = System.Convert.ToBoolean(e.Movimento);
            // Pecas goes through an int conversion before becoming decimal, so any fractional part
            // of the piece count is lost.
            dados.Pecas = (decimal)System.Convert.ToInt32(e.Pecas);
            dados.Tara = System.Convert.ToDecimal(e.Tara);
            // Net weight is inferred from a positive tare alone: Tara 0.500 gives PesoLiquido
            // true, Tara 0 or negative gives false.
            dados.PesoLiquido = (dados.Tara > (decimal)0);
            dados.PesoNegativo = (e.Peso < 0);
            dados.PMP = -1;
            dados.Sobrecarga = false;
            dados.TeclaImprimir = false;
            dados.TaraManual = false;
            dados.CapturaZeroRealizada = true;
            PesoProntoArgs peso = new PesoProntoArgs();
            peso.dados = dados;

            // The args are built before this check, so a reading that arrives while
            // PararTratamentos is true is converted and then dropped.
            if (!this.PararTratamentos)
            {
                this.pesoPronto?.Invoke(this, peso);
            }
        }

        private void PesoProntoMTSICS(object d, DadosDePesagemGenerico e)
        {
            DadosDePesagem dados = default(DadosDePesagem);
            dados.Peso = System.Convert.ToDecimal(e.Peso);
            dados.Expandido = false;
            dados.Incrementos = -1;
            dados.Movimento = System.Convert.ToBoolean(e.Movimento);
            dados.Pecas = (decimal)System.Convert.ToInt32(e.Pecas);
            dados.Tara = System.Convert.ToDecimal(e.Tara);
            dados.PesoLiquido = (dados.Tara > (decimal)0);
            dados.PesoNegativo = (e.Peso < 0);
            dados.PMP = -1;
            dados.Sobrecarga = false;
            dados.TeclaImprimir = false;
            dados.TaraManual = false;
            dados.CapturaZeroRealizada = true;
            PesoProntoArgs peso = new PesoProntoArgs();
            peso.dados = dados;

            if (!this.PararTratamentos)
            {
                this.pesoPronto?.Invoke(this, peso);
            }
        }

        private void PesoProntoOhaus(object d, DadosDePesagemGenerico e)
        {
            DadosDePesagem dados = default(DadosDePesagem);
            dados.Peso = System.Convert.ToDecimal(e.Peso);
            dados.Expandido = false;
            dados.Incrementos = -1;
            dados.Movimento = System.Convert.ToBoolean(e.Movimento);
            dados.Pecas = (decimal)System.Convert.ToInt32(e.Pecas);
            dados.Tara = System.Convert.ToDecimal(e.Tara);
            dados.PesoLiquido = (dados.Tara > (decimal)0);
            dados.PesoNegativo = (e.Peso < 0);
            dados.PMP = -1;
            dados.Sobrecarga = false;
            dados.TeclaImprimir = false;
            dados.TaraManual = false;
            dados.CapturaZeroRealizada = true;
            PesoProntoArgs peso = new PesoProntoArgs();
            peso.dados = dados;

            if (!this.PararTratamentos)
            {
                this.pesoPronto?.Invoke(this, peso);
            }
        }

        private void PesoProntoOhausAV(object d, DadosDePesagemGenerico e)
        {
            DadosDePesagem dados = default(DadosDePesagem);
            dados.Peso = System.Convert.ToDecimal(e.Peso);
            dados.Expandido = false;
            dados.Incrementos = -1;
            dados.Movimento = System.Convert.ToBoolean(e.Movimento);
            dados.Pecas = (decimal)System.Convert.ToInt32(e.Pecas);
            dados.Tara = System.Convert.ToDecimal(e.Tara);
            dados.PesoLiquido = (dados.Tara > (decimal)0);
            dados.PesoNegativo = (e.Peso < 0);
            dados.PMP = -1;
            dados.Sobrecarga = false;
            dados.TeclaImprimir = false;
            dados.TaraManual = false;
            dados.CapturaZeroRealizada = true;
            PesoProntoArgs peso = new PesoProntoArgs();
            peso.dados = dados;

            if (!this.PararTratamentos)
            {
                this.pesoPronto?.Invoke(this, peso);
            }
        }

        private void PesoProntoEnsakDuplo(object d, DadosDePesagemGenerico e)
        {
            DadosDePesagem dados = default(DadosDePesagem);
            dados.Peso = System.Convert.ToDecimal(e.Peso);
            dados.Expandido = false;
            dados.Incrementos = -1;
            dados.Movimento = System.Convert.ToBoolean(e.Movimento);
            dados.Pecas = (decimal)System.Convert.ToInt32(e.Pecas);
            dados.Tara = System.Convert.ToDecimal(e.Tara);

            dados.PesoLiquido = (dados.Tara > (decimal)0);
            dados.PesoNegativo = (e.Peso < 0);
            dados.PMP = -1;
            dados.Sobrecarga = false;
            dados.TeclaImprimir = false;
            dados.TaraManual = false;
            dados.CapturaZeroRealizada = true;
            PesoProntoArgs peso = new PesoProntoArgs();
            peso.dados = dados;

            if (!this.PararTratamentos)
            {
                this.pesoPronto?.Invoke(this, peso);
            }
        }

        private void PesoProntoT9700Granel(object d, DadosDePesagemGenerico e)
        {
            DadosDePesagem dados = default(DadosDePesagem);
            dados.Peso = System.Convert.ToDecimal(e.Peso);
            dados.Expandido = false;
            dados.Incrementos = -1;
            dados.Movimento = System.Convert.ToBoolean(e.Movimento);
            dados.Pecas = (decimal)System.Convert.ToInt32(e.Pecas);
            dados.Tara = System.Convert.ToDecimal(e.Tara);
            dados.PesoLiquido = (dados.Tara > (decimal)0);
            dados.PesoNegativo = (e.Peso < 0);
            dados.PMP = -1;
            dados.Sobrecarga = false;
            dados.TeclaImprimir = false;
            dados.TaraManual = false;
            dados.CapturaZeroRealizada = true;
            PesoProntoArgs peso = new PesoProntoArgs();
            peso.dados = dados;

            if (!this.PararTratamentos)
            {
                this.pesoPronto?.Invoke(this, peso);
            }
        }

        /// <summary>
        /// Does not read e; it publishes the dadosRCCP struct that LePesoRCCP has just filled from
        /// ultimoPesoRCCP, so it is only meaningful when called from there.
        /// </summary>
        private void PesoProntoRCCP(object d, DadosDePesagemGenerico e)
        {
            PesoProntoArgs peso = new PesoProntoArgs();
            peso.dados = this.dadosRCCP;

            if (!this.PararTratamentos)
            {
                this.pesoPronto?.Invoke(this, peso);
            }
        }

        /// <summary>
        /// Same conversion as the other generic drivers except that PMP is taken from the reading
        /// instead of being fixed at -1.
        /// </summary>
        private void PesoProntoBSI(object d, DadosDePesagemGenerico e)
        {
            DadosDePesagem dados = default(DadosDePesagem);
            dados.Peso = System.Convert.ToDecimal(e.Peso);
            dados.Expandido = false;
            dados.Incrementos = -1;
            dados.Movimento = System.Convert.ToBoolean(e.Movimento);
            dados.Pecas = (decimal)System.Convert.ToInt32(e.Pecas);
            dados.Tara = System.Convert.ToDecimal(e.Tara);
            dados.PesoLiquido = (dados.Tara > (decimal)0);
            dados.PesoNegativo = (e.Peso < 0);
            dados.PMP = System.Convert.ToDecimal(e.PMP);
            dados.Sobrecarga = false;
            dados.TeclaImprimir = false;
            dados.TaraManual = false;
            dados.CapturaZeroRealizada = true;
            PesoProntoArgs peso = new PesoProntoArgs();
            peso.dados = dados;

            // Called on a timer thread from LePesoBSI; any exception a subscriber throws
            // propagates back into TimerBSIElapsed, which reacts by stopping and restarting the
            // BSI reading.
            if (!this.PararTratamentos && this.pesoPronto != null)
            {
                this.pesoPronto(this, peso);
            }
        }

        /// <summary>
        /// Receives the inventory payload as a string and forwards it unchanged in
        /// InventarioEventArgs.Inventario.
        /// </summary>
        private void InventarioPronto(string d)
        {
            InventarioEventArgs inv = new InventarioEventArgs();
            inv.Inventario = d;

            if ((!this.PararTratamentos) && (this.chegadaInventario != null))
            {
                this.chegadaInventario(this, inv);
            }
        }

        /// <summary>
        /// Ignores its arguments and reads MAC address and versions from the current driver, so
        /// periferico must be usable as T9091ACEasyLink; the constructor wires this handler only
        /// for the Easylink types.
        /// </summary>
        private void MacAddressVersaoPronta(object d, System.EventArgs e)
        {
            MacAddressVersaoEventArgs macversao = new MacAddressVersaoEventArgs();
            macversao.MacAddress = ((T9091ACEasyLink)this.periferico).MacAddress;
            macversao.Versao = ((T9091ACEasyLink)this.periferico).VersaoModulo;
            macversao.VersaoPlacaFire = ((T9091ACEasyLink)this.periferico).VersaoFire;

            if ((!this.PararTratamentos) && (this.chegadaVersaoMacAddress != null))
            {
                this.chegadaVersaoMacAddress(this, macversao);
            }
        }

        /// <summary>
        /// Copies the four PMP fields of the Easylink data into DadosPMP and raises OnPMPPronto.
        /// </summary>
        private void PMPPronto(DadosPMPEasylink d)
        {
            DadosPMP dados = default(DadosPMP);
            dados.Peso = d.Peso;
            dados.Pecas = d.Pecas;
            dados.PMP = d.PMP;
            dados.Erro = d.Erro;

            PMPProntoArgs peso = new PMPProntoArgs();
            peso.dados = dados;

            if ((!this.PararTratamentos) && (this.pmpPronto != null))
            {
                this.pmpPronto(this, peso);
            }
        }

        /// <summary>
        /// Wraps any driver protocol error as ProblemaNaBalanca.ErroNoProtocolo and keeps the
        /// driver's exception in ExcecaoGerada; no args are built when there are no subscribers or
        /// handling is paused.
        /// </summary>
        private void ErroProtocolo(object d, ErroProtocoloEventArgs e)
        {
            if ((!this.PararTratamentos) && (this.erroBalanca != null))
            {
                ErroBalancaEventArgs erro = new ErroBalancaEventArgs();
                erro.tipoErro = ProblemaNaBalanca.ErroNoProtocolo;
                erro.ExcecaoGerada = e.ExcecaoGerada;
                this.erroBalanca(this, erro);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread when timerTimeout elapses and reports
        /// ProblemaNaBalanca.Timeout with no exception attached.
        /// </summary>
        private void TimeoutElapsed(object d, System.Timers.ElapsedEventArgs e)
        {
            if ((!this.PararTratamentos) && (this.erroBalanca != null))
            {
                ErroBalancaEventArgs erro = new ErroBalancaEventArgs();
                erro.tipoErro = ProblemaNaBalanca.Timeout;
                this.erroBalanca(this, erro);
            }
        }

        /// <summary>
        /// Maps the Balanca driver's data used by P03 and Mastrom; this driver supplies overload,
        /// print key, manual tare and zero capture itself, while Pecas and PMP are fixed at -1.
        /// </summary>
        private void PesoProntoBalanca(object d, PesoProntoEventArgs e)
        {
            DadosDePesagem dados = default(DadosDePesagem);
            dados.Peso = e.Peso;
            dados.Expandido = e.Expandido;
            dados.Incrementos = e.Incrementos;
            dados.Movimento = e.Movimento;
            dados.Pecas = -1;
            dados.PesoLiquido = e.PesoLiquido;
            dados.PesoNegativo = e.PesoNegativo;
            dados.PMP = -1;
            dados.Sobrecarga = e.Sobrecarga;
            dados.Tara = e.Tara;
            dados.TeclaImprimir = e.TeclaImprimir;
            dados.TaraManual = e.TaraManual;
            dados.CapturaZeroRealizada = e.CapturaZeroRealizada;
            PesoProntoArgs peso = new PesoProntoArgs();
            peso.dados = dados;

            if ((!this.PararTratamentos) && (this.pesoPronto != null))
            {
                this.pesoPronto(this, peso);
            }
        }

        /// <summary>
        /// Maps the Easylink reading used by 9091AC, TI400 and TI500, copying the conveyor and
        /// sensor status fields that only these drivers fill; TaraManual is fixed false and
        /// CapturaZeroRealizada fixed true.
        /// </summary>
        private void PesoProntoEasylink(DadosDePesagemEasyLink d)
        {
            DadosDePesagem dados = default(DadosDePesagem);
            dados.Peso = d.Peso;
            dados.Expandido = d.Expandido;
            dados.Incrementos = d.Incrementos;
            dados.Movimento = d.Movimento;
            dados.Pecas = d.Pecas;
            dados.PesoLiquido = d.PesoLiquido;
            dados.PesoNegativo = d.PesoNegativo;
            dados.PMP = d.PMP;
            dados.Sobrecarga = d.Sobrecarga;
            dados.Tara = d.Tara;
            dados.TeclaImprimir = d.TeclaImprimir;
            dados.TaraManual = false;
            dados.CapturaZeroRealizada = true;
            dados.CaixaPosicionada = d.CaixaPosicionada;
            dados.EsperandoResposta = d.EsperandoResposta;
            dados.CaixaEntrando = d.CaixaEntrando;
            dados.CaixaSaindo = d.CaixaSaindo;
            dados.BalancaVazia = d.BalancaVazia;
            dados.EsperandoRetirada = d.EsperandoRetirada;
            dados.EconomiaEnergia = d.EconomiaEnergia;
            dados.SistemaPausado = d.SistemaPausado;
            dados.CaixasProximas = d.CaixasProximas;
            dados.CaixaMaiorBalanca = d.CaixaMaiorBalanca;
            dados.ErroSensor = d.ErroSensor;
            dados.ErroMotor = d.ErroMotor;
            dados.ErroRolete = d.ErroRolete;
            dados.EmergencaPressionada = d.EmergencaPressionada;
            dados.OperacaoIncorreta = d.OperacaoIncorreta;
            dados.ErroComunicacaoPlacaIO = d.ErroComunicacaoPlacaIO;
            dados.ModoPesagem = d.ModoPesagem;
            dados.PesagemForaFaixa = d.PesagemForaFaixa;
            dados.SensorEntrada = d.SensorEntrada;
            dados.SensorSaida = d.SensorSaida;
            PesoProntoArgs pesoProntoArgs = new PesoProntoArgs();
            pesoProntoArgs.dados = dados;

            if ((!this.PararTratamentos) && (this.pesoPronto != null))
            {
                this.pesoPronto(this, pesoProntoArgs);
            }
        }

        /// <summary>
        /// Order matters: settings are copied into the driver, the driver is opened, leituraAtiva
        /// is set, and only then is reading started. The return value is the driver's Abre result,
        /// yet reading and timers start even when that result is false.
        /// </summary>
        public bool Abre()
        {
            bool result = false;
            this.periferico.IP = this.IP;
            this.periferico.PortaEthernet = this.Porta;
            // The same Porta value serves as the serial port name, so Porta 3 is passed to the
            // driver as the string "3".
            this.periferico.PortaSerial = this.Porta.ToString();
            this.periferico.DataBits = this.DataBits;
            this.periferico.Paridade = this.Paridade;
            this.periferico.StopBits = this.StopBit;
            this.periferico.BaudRate = this.BaudRate;
            this.periferico.MeioComunicacao = this.MeioComunicacao;
            this.periferico.IgnoraErroDeAbortDaThread = this.IgnoraErroDeAbortDaThread;
            result = this.periferico.Abre();
            // Set under lockLeitura before any timer starts, so the first timer tick already finds
            // leituraAtiva true and re-arms itself.
            lock (this.lockLeitura)
            {
                this.leituraAtiva = true;
            }
            // Only these types need an explicit IniciaLeitura; the other drivers rely on their own
            // Abre.
            switch (this.Tipo)
            {
                // BSI
                case TiposBalancas.BSI:
                    this.bsi.IniciaLeitura();
                    // The first Abre creates the 50 ms BSI timer; a later Abre after Fecha
                    // re-enables the existing one instead of adding a second timer.
                    if (this.timerBSI == null)
                    {
                        this.IniciaTimerBSI();
                    }
                    else
                    {
                        this.timerBSI.Enabled = true;
                    }
                    break;
                // RCCP
                case TiposBalancas.RCCP:
                    this.rccp.IniciaLeitura();
                    // Returning here gives the same result as the break below; both paths end with
                    // result.
                    if (this.timerRCCP == null)
                    {
                        this.IniciaTimerRCCP();
                        return result;
                    }
                    this.timerRCCP.Enabled = true;
                    break;
                // OhausAV
                case TiposBalancas.OhausAV:
                    this.ohausAV.IniciaLeitura();
                    break;
                // Ohaus
                case TiposBalancas.Ohaus:
                    this.ohaus.IniciaLeitura();
                    break;
                // MTSICS
                case TiposBalancas.MTSICS:
                    this.mtsics.IniciaLeitura();
                    break;
                // MTSICS_ESPECIAL
                case TiposBalancas.MTSICS_ESPECIAL:
                    this.mtsicsEspecial.IniciaLeitura();
                    break;
                default:
                    // nada faz
                    break;
            }
            return result;
        }

        /// <summary>
        /// Resets dadosRCCP to its default before the first poll, then starts a 150 ms timer whose
        /// handler reads and publishes the latest RCCP weight.
        /// </summary>
        private void IniciaTimerRCCP()
        {
            this.dadosRCCP = default(DadosDePesagem);
            this.timerRCCP = new System.Timers.Timer();
            this.timerRCCP.Interval = 150;
            this.timerRCCP.Elapsed -= new System.Timers.ElapsedEventHandler(this.TimerRCCPElapsed);
            this.timerRCCP.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerRCCPElapsed);
            this.timerRCCP.Enabled = true;
        }

        /// <summary>
        /// The handler turns its own timer off on entry and back on in finally while the link is
        /// open, so ticks never overlap even when a read takes longer than the 150 ms interval;
        /// any failure restarts reading on the device and polling goes on.
        /// </summary>
        private void TimerRCCPElapsed(object d, System.Timers.ElapsedEventArgs e)
        {
            this.timerRCCP.Enabled = false;
            try
            {
                if (!this.processandoRCCP)
                {
                    this.LePesoRCCP();
                }
            }
            catch (System.Exception)
            {
                this.rccp.ParaLeitura();
                this.rccp.IniciaLeitura();
            }
            finally
            {
                lock (this.lockLeitura)
                {
                    if (this.leituraAtiva)
                    {
                        this.timerRCCP.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// A reading without a weight makes the driver stop and restart reading and raises nothing;
        /// a reading with a weight is converted into dadosRCCP with the same rules as the generic
        /// drivers and then published through PesoProntoRCCP.
        /// </summary>
        private void LePesoRCCP()
        {
            try
            {
                // The finally below clears the flag even when conversion or a subscriber throws,
                // so a failed read never blocks later ticks.
                this.processandoRCCP = true;
                if (!this.ObtemUltimoPesoRCCP())
                {
                    this.rccp.ParaLeitura();
                    this.rccp.IniciaLeitura();
                }
                else
                {
                    this.dadosRCCP.Peso = System.Convert.ToDecimal(this.ultimoPesoRCCP.Peso);
                    this.dadosRCCP.Expandido = false;
                    this.dadosRCCP.Incrementos = -1;
                    this.dadosRCCP.Movimento = System.Convert.ToBoolean(this.ultimoPesoRCCP.Movimento);
                    this.dadosRCCP.Pecas = (decimal)System.Convert.ToInt32(this.ultimoPesoRCCP.Pecas);
                    this.dadosRCCP.Tara = System.Convert.ToDecimal(this.ultimoPesoRCCP.Tara);
                    this.dadosRCCP.PesoLiquido = (this.dadosRCCP.Tara > (decimal)0);
                    this.dadosRCCP.PesoNegativo = (this.ultimoPesoRCCP.Peso < 0);
                    this.dadosRCCP.PMP = -1;
                    this.dadosRCCP.Sobrecarga = false;
                    this.dadosRCCP.TeclaImprimir = false;
                    this.dadosRCCP.TaraManual = false;
                    this.dadosRCCP.CapturaZeroRealizada = true;
                    // ultimoPesoRCCP is passed only to match the handler's signature; the handler
                    // publishes dadosRCCP, which was just filled above.
                    this.PesoProntoRCCP(this, this.ultimoPesoRCCP);
                }
            }
            finally
            {
                this.processandoRCCP = false;
            }
        }

        /// <summary>
        /// Stores the driver's latest reading in ultimoPesoRCCP as a side effect and reports
        /// whether it carries a weight, so the caller can read the field right after a true result.
        /// </summary>
        private bool ObtemUltimoPesoRCCP()
        {
            this.ultimoPesoRCCP = this.rccp.UltimoPeso();
            bool result;
            if (this.ultimoPesoRCCP.Peso.HasValue)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates the 50 ms BSI polling timer and enables it at once; Abre calls this only when
        /// timerBSI is still null.
        /// </summary>
        private void IniciaTimerBSI()
        {
            this.timerBSI = new System.Timers.Timer();
            this.timerBSI.Interval = 50;
            this.timerBSI.Elapsed -= new System.Timers.ElapsedEventHandler(this.TimerBSIElapsed);
            this.timerBSI.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerBSIElapsed);
            this.timerBSI.Enabled = true;
        }

        /// <summary>
        /// Same pattern as the RCCP poll: the timer is off while LePesoBSI runs and is turned back
        /// on in finally while the link is open, so ticks never overlap; any exception restarts
        /// reading on the device.
        /// </summary>
        private void TimerBSIElapsed(object d, System.Timers.ElapsedEventArgs e)
        {
            this.timerBSI.Enabled = false;
            try
            {
                this.LePesoBSI();
            }
            catch (System.Exception)
            {
                this.bsi.ParaLeitura();
                this.bsi.IniciaLeitura();
            }
            finally
            {
                lock (this.lockLeitura)
                {
                    if (this.leituraAtiva)
                    {
                        this.timerBSI.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Restarts reading on the driver when the latest BSI reading has no weight; otherwise
        /// hands the reading to PesoProntoBSI, which converts and raises it.
        /// </summary>
        private void LePesoBSI()
        {
            if (!this.ObtemUltimoPesoBSI())
            {
                this.bsi.ParaLeitura();
                this.bsi.IniciaLeitura();
                return;
            }
            this.PesoProntoBSI(this, this.ultimoPesoBSI);
        }

        /// <summary>
        /// Same contract as ObtemUltimoPesoRCCP: the reading is cached in ultimoPesoBSI and the
        /// result says whether Peso has a value.
        /// </summary>
        private bool ObtemUltimoPesoBSI()
        {
            this.ultimoPesoBSI = this.bsi.UltimoPeso();
            bool result;
            if (this.ultimoPesoBSI.Peso.HasValue)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Clearing leituraAtiva first under the lock means a timer handler that is still running
        /// will not re-enable its timer in its finally block. The polling timers are created by
        /// Abre, so for BSI and RCCP this expects Abre to have run before.
        /// </summary>
        public bool Fecha()
        {
            lock (this.lockLeitura)
            {
                this.leituraAtiva = false;
            }
            switch (this.Tipo)
            {
                case TiposBalancas.BSI:
                    // Disabling stops further ticks; together with leituraAtiva being false, a
                    // tick already in progress finishes its read but leaves the timer off.
                    if (this.timerBSI.Enabled)
                    {
                        this.timerBSI.Enabled = false;
                    }
                    this.bsi.ParaLeitura();
                    break;
                case TiposBalancas.RCCP:
                    if (this.timerRCCP.Enabled)
                    {
                        this.timerRCCP.Enabled = false;
                    }
                    this.rccp.ParaLeitura();
                    break;
                case TiposBalancas.OhausAV:
                    this.ohausAV.ParaLeitura();
                    break;
                case TiposBalancas.Ohaus:
                    this.ohaus.ParaLeitura();
                    break;
                case TiposBalancas.MTSICS:
                    this.mtsics.ParaLeitura();
                    break;
                case TiposBalancas.MTSICS_ESPECIAL:
                    this.mtsicsEspecial.ParaLeitura();
                    break;
                default:
                    // nada faz
                    break;
            }
            // Reading is stopped per type first and the driver connection is closed last; the
            // return value is the driver's own Fecha result.
            return this.periferico.Fecha();
        }

        /// <summary>
        /// Returns the driver's own result only for the Easylink types; RCCP, BSI and OhausAV send
        /// the command and return true without a reply, and every other type returns false without
        /// sending anything.
        /// </summary>
        public bool EnviaTara(decimal Valor)
        {
            bool result;
            switch (this.Tipo)
            {
                case TiposBalancas.P03:
                    result = false;
                    break;
                case TiposBalancas.Mastrom:
                    result = false;
                    break;
                case TiposBalancas.Easylink9091AC:
                    // TI400 and TI500 go through the same T9091ACEasyLink cast as 9091AC, so their
                    // TT400Easylink driver must be usable as that type.
                    result = ((T9091ACEasyLink)this.periferico).EnviaTara(Valor);
                    break;
                case TiposBalancas.EasylinkTI400:
                    result = ((T9091ACEasyLink)this.periferico).EnviaTara(Valor);
                    break;
                case TiposBalancas.EasylinkTI500:
                    result = ((T9091ACEasyLink)this.periferico).EnviaTara(Valor);
                    break;
                case TiposBalancas.RCCP:
                    this.rccp.Tara(Valor);
                    result = true;
                    break;
                case TiposBalancas.BSI:
                    // For BSI a tare of zero clears the tare memory instead of sending "0" as a
                    // tare value.
                    if (Valor == 0)
                    {
                        this.bsi.ClearTareMemory();
                    }
                    else
                    {
                        // decimal.ToString uses the current culture, so 12.5 becomes "12,5" under
                        // a culture with a comma decimal separator.
                        this.bsi.Tare(Valor.ToString());
                    }
                    result = true;
                    break;
                case TiposBalancas.OhausAV:
                    this.ohausAV.Tara(Valor);
                    result = true;
                    break;
                case TiposBalancas.Ohaus:
                    result = false;
                    break;
                case TiposBalancas.MTSICS:
                    result = false;
                    break;
                case TiposBalancas.MTSICS_ESPECIAL:
                    result = false;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same routing as EnviaTara: Easylink types return the driver's result, RCCP, BSI and
        /// OhausAV always return true, and all other types return false.
        /// </summary>
        public bool EnviaPMP(decimal Valor)
        {
            bool result;
            switch (this.Tipo)
            {
                case TiposBalancas.P03:
                    result = false;
                    break;
                case TiposBalancas.Mastrom:
                    result = false;
                    break;
                case TiposBalancas.Easylink9091AC:
                    result = ((T9091ACEasyLink)this.periferico).EnviaPMP(Valor);
                    break;
                case TiposBalancas.EasylinkTI400:
                    result = ((T9091ACEasyLink)this.periferico).EnviaPMP(Valor);
                    break;
                case TiposBalancas.EasylinkTI500:
                    result = ((T9091ACEasyLink)this.periferico).EnviaPMP(Valor);
                    break;
                case TiposBalancas.RCCP:
                    this.rccp.EnviaPMP(Valor);
                    result = true;
                    break;
                case TiposBalancas.BSI:
                    // For BSI a PMP of zero sends Reset; any other value is written as text with
                    // WriteAPW, using the same culture-dependent formatting as the tare.
                    if (Valor == 0)
                    {
                        this.bsi.Reset();
                    }
                    else
                    {
                        this.bsi.WriteAPW(Valor.ToString());
                    }
                    result = true;
                    break;
                case TiposBalancas.OhausAV:
                    this.ohausAV.EnviaPMP(Valor);
                    result = true;
                    break;
                case TiposBalancas.Ohaus:
                    result = false;
                    break;
                case TiposBalancas.MTSICS:
                    result = false;
                    break;
                case TiposBalancas.MTSICS_ESPECIAL:
                    result = false;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Only TI400 and TI500 can be asked for PMP; the answer comes back later through
        /// OnPMPPronto, not through this return value.
        /// </summary>
        public bool SolicitaPMP()
        {
            bool result;
            switch (this.Tipo)
            {
                case TiposBalancas.P03:
                    result = false;
                    break;
                case TiposBalancas.Mastrom:
                    result = false;
                    break;
                case TiposBalancas.Easylink9091AC:
                    result = false;
                    break;
                case TiposBalancas.EasylinkTI400:
                    this.easylinkTI.SolicitaPMP();
                    result = true;
                    break;
                case TiposBalancas.EasylinkTI500:
                    this.easylinkTI.SolicitaPMP();
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Does nothing for types without a case; there is no return value to show whether the
        /// request was sent.
        /// </summary>
        public void SolicitaZerarPeso()
        {
            switch (this.Tipo)
            {
                case TiposBalancas.Easylink9091AC:
                    ((T9091ACEasyLink)this.periferico).SolicitaZerarPeso();
                    break;
                case TiposBalancas.EasylinkTI400:
                    this.easylinkTI.SolicitaZerarPeso();
                    break;
                case TiposBalancas.EasylinkTI500:
                    this.easylinkTI.SolicitaZerarPeso();
                    break;
            }
        }

        /// <summary>
        /// Sends the sample count only to TI400 and TI500 and reports true after sending; every
        /// other type returns false.
        /// </summary>
        public bool EnviaUnidadesDaAmosta(int Valor)
        {
            bool result;
            switch (this.Tipo)
            {
                case TiposBalancas.P03:
                    result = false;
                    break;
                case TiposBalancas.Mastrom:
                    result = false;
                    break;
                case TiposBalancas.Easylink9091AC:
                    result = false;
                    break;
                case TiposBalancas.EasylinkTI400:
                    this.easylinkTI.EnviaNumerodeAmostras(Valor);
                    result = true;
                    break;
                case TiposBalancas.EasylinkTI500:
                    this.easylinkTI.EnviaNumerodeAmostras(Valor);
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The inventory arrives later as a string through OnChegadaInventario; true means only
        /// that the request went to a TI400 or TI500.
        /// </summary>
        public bool SolicitaInventario()
        {
            bool result;
            switch (this.Tipo)
            {
                case TiposBalancas.EasylinkTI400:
                    this.easylinkTI.SolicitaInventario();
                    result = true;
                    break;
                case TiposBalancas.EasylinkTI500:
                    this.easylinkTI.SolicitaInventario();
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The reply is delivered through OnChegadaVersaoMacAddress once the driver signals that
        /// MAC address and version are ready.
        /// </summary>
        public bool SolicitaVersao()
        {
            bool result;
            switch (this.Tipo)
            {
                case TiposBalancas.Easylink9091AC:
                    this.easylink9091AC.SolicitaMacAdressEVersao();
                    result = true;
                    break;
                case TiposBalancas.EasylinkTI400:
                    this.easylinkTI.SolicitaMacAdressEVersao();
                    result = true;
                    break;
                case TiposBalancas.EasylinkTI500:
                    this.easylinkTI.SolicitaMacAdressEVersao();
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// LiberaPesagem, RejeitaPesagem and ConfirmaPesagem act only on TI400/TI500 and are silent
        /// no-ops for every other type.
        /// </summary>
        public void LiberaPesagem()
        {
            switch (this.Tipo)
            {
                case TiposBalancas.EasylinkTI400:
                    this.easylinkTI.LiberaPesagem();
                    break;
                case TiposBalancas.EasylinkTI500:
                    this.easylinkTI.LiberaPesagem();
                    break;
            }
        }

        public void RejeitaPesagem()
        {
            switch (this.Tipo)
            {
                case TiposBalancas.EasylinkTI400:
                    this.easylinkTI.RejeitaPesagem();
                    break;
                case TiposBalancas.EasylinkTI500:
                    this.easylinkTI.RejeitaPesagem();
                    break;
            }
        }

        public void ConfirmaPesagem()
        {
            switch (this.Tipo)
            {
                case TiposBalancas.EasylinkTI400:
                    this.easylinkTI.ConfirmaPesagem();
                    break;
                case TiposBalancas.EasylinkTI500:
                    this.easylinkTI.ConfirmaPesagem();
                    break;
            }
        }

        /// <summary>
        /// Each case first removes the handlers the driver holds, including the ones this object
        /// registered, so no callback reaches this object during or after the driver's own Dispose.
        /// Stopping the polling timers is done in Fecha, so Fecha belongs before Dispose for BSI
        /// and RCCP.
        /// </summary>
        public void Dispose()
        {
            switch (this.Tipo)
            {
                // P03
                case TiposBalancas.P03:
                    this.balanca.RemoveTodosEventos();
                    this.balanca.Dispose();
                    break;
                // Mastrom
                case TiposBalancas.Mastrom:
                    this.balanca.RemoveTodosEventos();
                    this.balanca.Dispose();
                    break;
                // Easylink
                case TiposBalancas.Easylink9091AC:
                    ((T9091ACEasyLink)this.periferico).RemoveTodosEventos();
                    ((T9091ACEasyLink)this.periferico).Dispose();
                    break;
                // Easylink400
                case TiposBalancas.EasylinkTI400:
                    ((T9091ACEasyLink)this.periferico).RemoveTodosEventos();
                    ((T9091ACEasyLink)this.periferico).Dispose();
                    break;
                // Easylink500
                case TiposBalancas.EasylinkTI500:
                    ((T9091ACEasyLink)this.periferico).RemoveTodosEventos();
                    ((T9091ACEasyLink)this.periferico).Dispose();
                    break;
                // BSI
                case TiposBalancas.BSI:
                    this.bsi.RemoveTodosEventos();
                    this.bsi.Dispose();
                    break;
                // RCCP
                case TiposBalancas.RCCP:
                    this.rccp.RemoveTodosEventos();
                    this.rccp.Dispose();
                    break;
                // EnsakDuplo
                case TiposBalancas.EnsakDuplo:
                    this.ensakDuplo.RemoveTodosEventos();
                    this.ensakDuplo.Dispose();
                    break;
                // T9700Granel
                case TiposBalancas.T9700Granel:
                    this.t9700Granel.RemoveTodosEventos();
                    this.t9700Granel.Dispose();
                    break;
                // OhausAV
                case TiposBalancas.OhausAV:
                    this.ohausAV.RemoveTodosEventos();
                    this.ohausAV.Dispose();
                    break;
                // Ohaus
                case TiposBalancas.Ohaus:
                    this.ohaus.RemoveTodosEventos();
                    this.ohaus.Dispose();
                    break;
                // MTSICS
                case TiposBalancas.MTSICS:
                    this.mtsics.RemoveTodosEventos();
                    this.mtsics.Dispose();
                    break;
                // MTSICS_ESPECIAL
                case TiposBalancas.MTSICS_ESPECIAL:
                    this.mtsicsEspecial.RemoveTodosEventos();
                    this.mtsicsEspecial.Dispose();
                    break;
                default:
                    this.TipoNaoSuportado();
                    break;
            }
        }

        /// <summary>
        /// Applies only to EnsakDuplo and T9700Granel and blocks the calling thread for 2000 ms
        /// before sending the zero command.
        /// </summary>
        public void ForcaZeroBalanca()
        {
            switch (this.Tipo)
            {
                case TiposBalancas.EnsakDuplo:
                    System.Threading.Thread.Sleep(2000);
                    this.ensakDuplo.ForcaZeroBalanca();
                    break;
                case TiposBalancas.T9700Granel:
                    System.Threading.Thread.Sleep(2000);
                    this.t9700Granel.ForcaZeroBalanca();
                    break;
                default:
                    // nada faz
                    break;
            }
        }

        /// <summary>
        /// Writes straight to the RCCP driver, which exists only when Tipo is RCCP; for any other
        /// type rccp is null.
        /// </summary>
        public void SetaDecimalPrixLab(int valor)
        {
            this.rccp.CasasDecimais = valor;
        }
    }
}
