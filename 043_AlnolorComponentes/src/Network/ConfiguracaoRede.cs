/*
 * Reads and changes the IP and Wi-Fi settings of the machine's Ethernet and Wi-Fi adapters.
 * Inicializa fills two index-aligned lists of adapter text and MAC through NetUtils. RefreshRede
 * then runs DoRefresh on a BackgroundWorker, which clears the two info objects and sorts each list
 * entry into Wi-Fi or Ethernet by whether it contains the Wi-Fi adapter description. It fills
 * address, DNS, MAC and status, and raises RefreshRealizado on completion. The save methods push
 * the info objects back through NetUtils, using DHCP when IP is empty and a static address
 * otherwise, while the Wi-Fi methods open a fresh WlanClient per call to scan, delete profiles or
 * store an XML profile and connect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Net.NetworkInformation;
using Wlan;
using System.Management;
using System.Text;
using System.ComponentModel;
using System.Threading;
using Alnolor.Componentes.Eventos;


using NetMF.OpenSource.Utilities;



namespace Alnolor.Componentes.Network
{
    /// <summary>
    /// Classe para realiar operações de consulta (IP, rotas e detalhes) e configuração das redes Ethernet e WiFi
    /// </summary>
    public class ConfiguracaoRede : IDisposable
    {
        /// <summary>
        /// Construtor do objeto
        /// </summary>
        public ConfiguracaoRede()
        {
            // The worker is created in its field initializer, so these handlers can be attached
            // here; DoWork runs DoRefresh off the calling thread and completion raises
            // RefreshRealizado.
            mBgDoRefresh.DoWork += new DoWorkEventHandler(mBgDoRefresh_DoWork);
            mBgDoRefresh.RunWorkerCompleted += new RunWorkerCompletedEventHandler(mBgDoRefresh_RunWorkerCompleted);
            // Creates the Wi-Fi and Ethernet info objects, because both fields start null and
            // DoRefresh and the save methods read PlacaWiFi and PlacaEthernet without checking for
            // null.
            LimpaCampos();
        }


        #region GERENCIAMENTO DE MEMORIA
        /// <summary>
        /// Set once by Dispose(bool), so a second Dispose call does nothing.
        /// </summary>
        private bool mIsDisposed;
        /// <summary>
        /// Libera os recursos alocados para a classe.
        /// </summary>
        public void Dispose()
        {
            Dispose(/*disposing: */true);
            GC.SuppressFinalize(/*obj: */this);
        }

        /// <summary>
        /// Realiza de fato a liberação dos objetos de trabalho
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.mIsDisposed)
            {
                // Only an explicit Dispose releases the worker; a call with false just marks the
                // object as disposed.
                if (disposing)
                {
                    //Faz a liberação dos recursos de memória da classe.
                    if (this.mBgDoRefresh != null)
                    {
                        this.mBgDoRefresh.Dispose();
                    }
                }
                //Define o atributo de controle indicando que já liberou os recursos.
                this.mIsDisposed = true;
            }
        }
        #endregion

        #region METODOS_PUBLICOS
        /// <summary>
        /// Metodo para efetuar a inicialização da classe
        /// </summary>
        public void Inicializa(string adaptadorWifi = "")
        {
            // The name given here decides how DoRefresh splits adapters; the empty default makes
            // DoRefresh look up the first wireless NetworkInterface and use its description
            // instead.
            mAdaptadorWifi = adaptadorWifi;
            // DoRefresh reads mListaMac[i] next to mListaIp[i], so the two lists are expected to
            // stay index-aligned; DoRefresh never refills them, so adapter changes are seen only
            // after another Inicializa call.
            NetUtils.GetAdapaterList(mListaIp, mListaMac);
        }
        #endregion

        #region METODOS_ESTATICOS
        /// <summary>
        /// Recupera o objeto de controle
        /// </summary>
        public static ConfiguracaoRede Objeto
        {
            get
            {
                // Created on first access and reused by every later caller; Inicializa runs with
                // no Wi-Fi name, so the wireless adapter is found at the first refresh.
                if (mObjeto == null)
                {
                    mObjeto = new ConfiguracaoRede();                    
                    mObjeto.Inicializa();
                }
                return mObjeto;
            }
        }
        #endregion
                
        #region CONSULTA_CAMPOS_INTERNOS
        /// <summary>
        /// Propriedade para consulta as informações da rede Ethernet
        /// </summary>
        public InfoRedeEthernet PlacaEthernet
        {
            get
            {
                // Returns the same object that DoRefresh and LimpaCampos change in place, so a
                // reader holds a live view rather than a snapshot; values form a complete set once
                // RefreshRealizado has been raised.
                return mInfoRedeEthernet;
            }
        }
        /// <summary>
        /// Propriedade para consulta as informações da rede WiFi
        /// </summary>
        public InfoRedeWiFi PlacaWiFi
        {
            get
            {
                // Same live object rule as PlacaEthernet; the save, scan, disconnect and connect
                // methods all take the adapter to act on from its Adaptador.
                return mInfoRedeWiFi;
            }
        }
                
        /// <summary>
        /// Tempo em milisegundos 
        /// </summary>
        public double MilisegundosRefresh
        {
            get
            {
                // Holds the duration of the last RefreshRede call; with waitFinish false it covers
                // only starting the worker, not the refresh itself.
                return mMilisegundosRefresh;
            }
        }

        /// <summary>
        /// Evento disparado toda vez que a rede for refrescada (alterada a leitura)
        /// </summary>
        public event System.EventHandler RefreshRealizado = null;
        /// <summary>
        /// Evento para envio de mensagens de LOG
        /// </summary>
        public event EventHandler<EventoPadrao> OnLog = null;

        /// <summary>
        /// When false, the save, scan, disconnect and connect methods send nothing through OnLog.
        /// </summary>
        bool mGeraLogDebug = false;
        /// <summary>
        /// Propriedade para indicar se deseja exibir as informações de debug
        /// </summary>


        public bool GeraLogDebug
        {
            get { return mGeraLogDebug; }
            set { mGeraLogDebug = value; }
        }
        #endregion

        #region METODOS_INTERNOS
        void mBgDoRefresh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised whether or not DoRefresh threw; e.Error is not read here, so subscribers get
            // the event after a refresh that ended in an exception too.
            if (RefreshRealizado != null)
            {
                RefreshRealizado(this, new EventArgs());
            }
        }

        void mBgDoRefresh_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so PlacaWiFi and PlacaEthernet are written away from
            // the thread that started the refresh.
            DoRefresh();
        }

        /// <summary>
        /// Metodo para limpar os dados armazenados
        /// </summary>
        void LimpaCampos()
        {
            // On the first call, from the constructor, both fields are null and fresh objects are
            // created; later calls reset only the address fields and status in place.
            if (this.PlacaWiFi == null)
            {
                InitPlacaWiFi(new InfoRedeWiFi());
            }
            else
            {
                // Adaptador, DNSs, MAC and ListaAPs are left alone, so they keep their last values
                // until DoRefresh overwrites them.
                this.PlacaWiFi.IP = string.Empty;
                this.PlacaWiFi.Mascara = string.Empty;
                this.PlacaWiFi.Gateway = string.Empty;
                // 0 matches what ObtemQualidadeWiFi returns for a missing or down interface.
                this.PlacaWiFi.SituacaoWiFi = 0;
            }

            if (this.PlacaEthernet == null)
            {
                InitPlacaEthernet(new InfoRedeEthernet());
            }
            else
            {
                this.PlacaEthernet.IP = string.Empty;
                this.PlacaEthernet.Mascara = string.Empty;
                this.PlacaEthernet.Gateway = string.Empty;
                this.PlacaEthernet.Ativa = false;
            }

        }

        /// <summary>
        /// Metodo para buscar o adaptador WiFi da interface de rede.
        /// </summary>
        /// <returns></returns>
        public NetworkInterface ObtemAdaptadorWifi()
        {
            // Returns the first 802.11 interface in the order the system lists them, or null when
            // there is none.
            return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(i => i.NetworkInterfaceType == NetworkInterfaceType.Wireless80211);
        }

        /// <summary>
        /// Metodo interno para alterar as informações de leitura da rede (Ethernet e Wifi)
        /// </summary>
        void DoRefresh()
        {
            // Resetting first means a card that no entry matches in this pass ends with empty IP,
            // mask and gateway rather than values from an earlier pass.
            LimpaCampos();

            // These flags stop a card from being filled more than once: Wi-Fi takes the first
            // matching entry, Ethernet keeps going until an entry reports an active link.
            bool leuCabo = false;
            bool leuWiFi = false;

            // When the lookup finds no wireless interface the name becomes null, which sends every
            // entry to the Ethernet branch and makes the next DoRefresh try the lookup again.
            if (string.IsNullOrEmpty(this.mAdaptadorWifi))
            {
                NetworkInterface adaptadorWiFi = ObtemAdaptadorWifi();
                this.mAdaptadorWifi = adaptadorWiFi != null ? adaptadorWiFi.Description : null;
            }

            for (int i = 0; i < this.mListaIp.Count; i++)
            {
                string temp = this.mListaIp[i];
                // Substring match: an entry counts as Wi-Fi when its text contains the adapter
                // description anywhere.
                if (this.mAdaptadorWifi != null && temp.Contains(this.mAdaptadorWifi))
                {
                    // The first matching entry wins even if its interface is down; later Wi-Fi
                    // matches are ignored.
                    if (leuWiFi == false)
                    {
                        string[] arrIP, arrMascara, arrGateway, dnss;
                        
                        // The parser hands back arrays because an adapter can carry several
                        // addresses; ObtemIP keeps only the first of each, while every DNS server
                        // is kept.
                        NetUtils.ParseInformacoesIP(temp, out arrIP, out arrMascara, out arrGateway, out dnss);

                        this.PlacaWiFi.IP = ObtemIP(arrIP);
                        this.PlacaWiFi.Mascara = ObtemIP(arrMascara);
                        this.PlacaWiFi.Gateway = ObtemIP(arrGateway);

                        // The whole entry text is stored as Adaptador and later compared for exact
                        // equality with WLAN interface descriptions.
                        this.PlacaWiFi.Adaptador = temp;
                        this.PlacaWiFi.DNSs = dnss;
                        // Opens its own WlanClient, so each refresh makes a separate WLAN API
                        // round trip for the Wi-Fi entry.
                        this.PlacaWiFi.SituacaoWiFi = ObtemQualidadeWiFi(temp);
                        // Relies on mListaMac being aligned with mListaIp; a shorter MAC list
                        // throws here.
                        this.PlacaWiFi.MAC = this.mListaMac[i];

                        leuWiFi = true;
                    }

                }
                else
                {
                    // Each non-Wi-Fi entry overwrites PlacaEthernet until one is up. Example:
                    // entries A (down), B (up), C (up) give B, since leuCabo turns true at B; if
                    // none is up, the last non-Wi-Fi entry remains with Ativa false.
                    if (leuCabo == false)
                    {
                        string[] arrIP, arrMascara, arrGateway, dnss;

                        NetUtils.ParseInformacoesIP(temp, out arrIP, out arrMascara, out arrGateway, out dnss);

                        this.PlacaEthernet.IP = ObtemIP(arrIP);
                        this.PlacaEthernet.Mascara = ObtemIP(arrMascara);
                        this.PlacaEthernet.Gateway = ObtemIP(arrGateway);

                        this.PlacaEthernet.Adaptador = temp;
                        this.PlacaEthernet.DNSs = dnss;                        
                        this.PlacaEthernet.Ativa = ObtemStatusPlacaEthernet(temp);
                        this.PlacaEthernet.MAC = this.mListaMac[i];

                        // Tying the flag to Ativa is what lets a later entry replace an inactive
                        // one.
                        leuCabo = this.PlacaEthernet.Ativa;
                    }                    

                    
                }
            }
        }

        /// <summary>
        /// Metodo para obter a string de redes WiFi
        /// </summary>
        /// <param name="ssid"></param>
        /// <returns></returns>
        public static string GetStringForSSID(Wlan.Dot11Ssid ssid)
        {
            // Decodes only the first SSIDLength bytes of the SSID buffer as ASCII; bytes above 127
            // come out as '?'.
            return Encoding.ASCII.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);            
        }

        /// <summary>
        /// Metodo para varrer as redes WiFI da placa informada
        /// </summary>
        /// <param name="descricaoAdaptador"></param>
        /// <returns></returns>
        List<WlanAvailableNetwork> ExecutaScanRedeWiFi(string descricaoAdaptador)
        {
            // Order follows the interface's available network list, keeping the first entry seen
            // for each SSID.
            List<Wlan.WlanAvailableNetwork> lx = new List<WlanAvailableNetwork>();

            // A new client per call; the finally block closes it even when Scan or the list call
            // throws.
            WlanClient client = new WlanClient();
            try
            {
                foreach (WlanClient.WlanInterface wlanIface in client.Interfaces)
                {
                    // Exact, case-sensitive match against the given description; when nothing
                    // matches the result is an empty list.
                    if (wlanIface.InterfaceDescription == descricaoAdaptador)
                    {
                        wlanIface.Scan();
                        // With IncludeAllAdhocProfiles the list can also carry profile entries, so
                        // the same SSID can appear more than once.
                        foreach (Wlan.WlanAvailableNetwork network in wlanIface.GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags.IncludeAllAdhocProfiles))
                        {
                            string ssidX = GetStringForSSID(network.dot11Ssid);
                            // Duplicates are judged by SSID text alone, so two entries named
                            // "Casa" collapse into the first one.
                            if (!lx.Exists(w => GetStringForSSID(w.dot11Ssid).Equals(ssidX)))
                            {
                                lx.Add(network);
                            }
                        }
                    }
                }
            }
            finally
            {
                client.WlanClientClose();
            }

            return lx;
        }

        /// <summary>
        /// Metodo interno para retornar o primeiro IP da lista
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        string ObtemIP(string[] ip)
        {
            string textoIP = string.Empty;

            if (ip != null && ip.Length > 0)
            {
                textoIP = ip[0];
            }

            return textoIP;
        }

        /// <summary>
        /// Metodo para verificar se há algum cabo ethernet conectado
        /// </summary>
        /// <param name="adaptador"></param>
        /// <returns></returns>
        bool ObtemStatusPlacaEthernet(string adaptador)
        {
            bool ativa = false;
            // Every interface is checked with no early exit; ativa becomes true only when one
            // whose Description equals adaptador is of type Ethernet and Up.
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.Description == adaptador)
                {
                    // A wireless or other non-Ethernet adapter counts as inactive here even when
                    // it is up.
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        if (nic.OperationalStatus == OperationalStatus.Up)
                        {
                            ativa = true;
                        }
                    }
                }
            }
            return ativa;
        }

        /// <summary>
        /// Metodo para buscar a qualidade da rede Wi-Fi        
        /// </summary>
        /// <param name="adaptador"></param>
        /// <returns></returns>
        uint ObtemQualidadeWiFi(string adaptador)
        {
            // Stays 0 when no WLAN interface matches or the matching one is not Up.
            uint qualidadeSinal = 0;

            WlanClient client = new WlanClient();
            try
            {
                foreach (WlanClient.WlanInterface wlanIface in client.Interfaces)
                {
                    if (wlanIface.InterfaceDescription == adaptador)
                    {
                        if (wlanIface.NetworkInterface.OperationalStatus == OperationalStatus.Up)
                        {
                            // The WLAN API reports signal quality as a percentage from 0 to 100.
                            qualidadeSinal = wlanIface.CurrentConnection.wlanAssociationAttributes.wlanSignalQuality;
                        }
                    }
                }
            }
            finally
            {
                client.WlanClientClose();
            }

            return qualidadeSinal;
        }
        #endregion

        #region METODOS_LEITURA

        /// <summary>
        /// Metodo para refrescar as informações de rede
        /// </summary>
        /// <param name="waitFinish"></param>
        public void RefreshRede(bool waitFinish = false)
        {
            // The timing wraps the whole call, so MilisegundosRefresh is set even when starting
            // the worker throws.
            DateTime inicio = DateTime.Now;
            try
            {
                // A refresh already running is not restarted; the call then only waits, if asked,
                // for that run to finish.
                if (!this.mBgDoRefresh.IsBusy)
                {
                    this.mBgDoRefresh.RunWorkerAsync();
                }

                if (waitFinish)
                {
                    // IsBusy is cleared in the worker's completion step, which under a Windows
                    // Forms context is posted to the message queue; DoEvents lets that message
                    // run, so on the UI thread the loop could not end without it, and
                    // RefreshRealizado fires during the wait.
                    while (mBgDoRefresh.IsBusy)
                    {
                        // Checks about every 50 ms.
                        System.Threading.Thread.Sleep(50);
                        System.Windows.Forms.Application.DoEvents();
                    }
                }                
            }
            finally
            {
                InitMilisegundosRefresh(DateTime.Now.Subtract(inicio).TotalMilliseconds);
            }
        }
        #endregion

        #region METODOS_GRAVACAO        
        /// <summary>
        /// Metodo para salvar as informações da placa WIFi
        /// </summary>

        public bool SalvaPlacaWifi()
        {
            bool sucesso = false;
            int tentativa;

            // Each DNS server gets a trailing semicolon. Example: {"d1","d2"} gives "d1;d2;", and
            // null gives "".
            string dnss = string.Empty;
            if (PlacaWiFi.DNSs != null)
            {
                foreach (string dns in PlacaWiFi.DNSs)
                {
                    dnss += dns + ";";
                }
            }

            // Tries up to 10 times, pausing 500 ms after each failed try, so a setting that never
            // succeeds blocks the caller about 5 seconds plus the time of the NetUtils calls.
            tentativa = 0;
            do
            {
                // An empty IP means DHCP; mask, gateway and DNS are not sent in that case.
                if (string.IsNullOrEmpty(PlacaWiFi.IP))
                {
                    //Obtem via DHCP
                    sucesso = NetUtils.DhcpEnabled(PlacaWiFi.Adaptador);
                    
                    if (GeraLogDebug)
                    {
                        // tentativa is logged from 0, so the tenth try appears as "Tentativa 9".
                        EnviaLog(string.Format("Tentativa {0}: Configura IP da placa WIFI (adaptador='{1}') via DHCP. Resultado:{2}",  tentativa, PlacaWiFi.Adaptador, sucesso), false);
                    }
                }
                else
                {
                    //Configura ip estatico
                    sucesso = NetUtils.StaticIP(PlacaWiFi.Adaptador, PlacaWiFi.IP, PlacaWiFi.Mascara, PlacaWiFi.Gateway, dnss);
                    
                    if (GeraLogDebug)
                    {
                        EnviaLog(string.Format("Tentativa {0}: Configura IP da placa WIFI (adaptador='{1}', ip='{2}', mascara='{3}', getway='{4}') via Static IP. Resultado:{5}",
                        tentativa, PlacaWiFi.Adaptador, PlacaWiFi.IP, PlacaWiFi.Mascara, PlacaWiFi.Gateway, sucesso), false);
                    }
                }
                if (!sucesso)
                {
                    // This pause also runs after the last failed try, just before the loop ends.
                    Thread.Sleep(500);
                }
                tentativa++;

            } while (sucesso == false && tentativa < 10);

            
            // True as soon as one try succeeds; false after ten failures.
            return sucesso;
        }

        /// <summary>
        /// Metodo para salvar as informações da placa Ethernet
        /// </summary>
        public void SalvaPlacaEthernet()
        {            

            // Same DNS joining as SalvaPlacaWifi.
            string dnss = string.Empty;
            if (PlacaEthernet.DNSs != null)
            {
                foreach (string dns in PlacaEthernet.DNSs)
                {
                    dnss += dns + ";";
                }
            }

            // Unlike SalvaPlacaWifi there is a single attempt and the NetUtils result is
            // discarded, so callers get no success value.
            if (string.IsNullOrEmpty(PlacaEthernet.IP))
            {
                //Obtem via DHCP
                NetUtils.DhcpEnabled(PlacaEthernet.Adaptador);
                
                if (GeraLogDebug)
                {
                    EnviaLog("Metodo 'NetUtils.DhcpEnabled' : Configura IP da placa WIFI (adaptador='" + this.PlacaWiFi.Adaptador + "') via DHCP", false);
                }
            }
            else
            {
                //Configura ip estatico
                NetUtils.StaticIP(PlacaEthernet.Adaptador, PlacaEthernet.IP, PlacaEthernet.Mascara, PlacaEthernet.Gateway, dnss);
                
                if (GeraLogDebug)
                {
                    EnviaLog("Metodo 'NetUtils.StaticIP' : Configura IP da placa WIFI (adaptador='" + this.PlacaWiFi.Adaptador + "', ip='" + this.PlacaWiFi.IP + "', mascara='" + this.PlacaWiFi.Mascara + "', gateway='" + this.PlacaWiFi.Gateway + "') via Static IP", false);
                }
            }
        }

        /// <summary>
        /// Metodo para obter a lista de Aps Wifi (de forma assíncrona caso seja demorada a busca dos APs)
        /// </summary>
        public void ObtemListaAPsWiFi()
        {
            // The worker lives only for this call; using disposes it after the wait loop has seen
            // it finish.
            using (BackgroundWorker backgroud = new BackgroundWorker())
            {
                backgroud.DoWork += new DoWorkEventHandler(backgroud_DoWork);
                // The scan runs on a pool thread while the loop below keeps the message queue
                // moving, so the UI stays responsive yet the method returns only after the scan
                // ends.
                backgroud.RunWorkerAsync();

                // As in RefreshRede, IsBusy clears through a posted completion step, so DoEvents
                // is what lets this loop finish when called from the UI thread.
                while (backgroud.IsBusy)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }
        }

        void backgroud_DoWork(object sender, DoWorkEventArgs e)
        {
            // No completion handler reads the worker's result, so an exception from the scan does
            // not reach the caller and ListaAPs keeps its earlier value.
            this.PlacaWiFi.ListaAPs = ObtemListaStrRedesWiFi(ExecutaScanRedeWiFi(PlacaWiFi.Adaptador));
        }

        /// <summary>
        /// Obtem a lista de Aps Wifi de forma síncrona
        /// </summary>
        /// <returns></returns>
        public List<WlanAvailableNetwork> ObtemListaAPsWiFi_Sincrono()
        {
            // Runs on the caller's thread with no message pumping, so a slow scan blocks that
            // thread.
            List<Wlan.WlanAvailableNetwork> lx = ExecutaScanRedeWiFi(PlacaWiFi.Adaptador);
            
            List<string> strs = ObtemListaStrRedesWiFi(lx);
            this.PlacaWiFi.ListaAPs = strs;

            // The returned networks and ListaAPs are in the same order, so index i in one names
            // the network at index i in the other.
            return lx;
        }

        /// <summary>
        /// Metodo para converter a lista de redes em string
        /// </summary>
        /// <param name="listaInfo"></param>
        /// <returns></returns>        
        List<string> ObtemListaStrRedesWiFi(List<Wlan.WlanAvailableNetwork> listaInfo)
        {
            // One SSID string per network, in input order; an empty input gives an empty list.
            List<string> strs = new List<string>();
            foreach (var wi in listaInfo)
            {
                strs.Add(GetStringForSSID(wi.dot11Ssid));
            }
            // Also stores the names on PlacaWiFi, so every caller updates ListaAPs even if it
            // ignores the return value.
            this.PlacaWiFi.ListaAPs = strs;

            if (GeraLogDebug)
            {
                // The names are joined with ';' in the debug message.
                EnviaLog("Um total de " + string.Join(";", strs), false);
            }

            return strs;
        }

        /// <summary>
        /// Metodo para desconectar wifi
        /// </summary>
        public  bool DesconectaWiFi()
        {
            bool sucesso = false;

            WlanClient client = new WlanClient();
            try
            {
                foreach (WlanClient.WlanInterface wlanIface in client.Interfaces)
                {
                    // Only the interface whose description equals PlacaWiFi.Adaptador is touched.
                    if (wlanIface.InterfaceDescription == this.PlacaWiFi.Adaptador)
                    {
                        if (GeraLogDebug)
                        {
                            EnviaLog("Desconectando da rede : " + this.PlacaWiFi.Adaptador, false);
                        }

                        // Deleting every stored profile on the interface is how this method
                        // disconnects; all saved networks on that adapter are lost, not only the
                        // current one.
                        foreach (WlanProfileInfo profileInfo in wlanIface.GetProfiles())
                        {
                            wlanIface.DeleteProfile(profileInfo.profileName);
                                   
                            if (GeraLogDebug)
                            {
                                EnviaLog("Removendo perfil : " + profileInfo.profileName, false);
                            }                            
                        }

                        // True once a matching interface was found, even if it had no profiles;
                        // false when none matches.
                        sucesso = true;
                    }
                }
            }
            finally
            {
                client.WlanClientClose();
            }

            return sucesso;
        }

        /// <summary>
        /// Metodo para conectar a rede WiFi informada
        /// </summary>
        /// <param name="ssid"></param>
        /// <param name="senha"></param>
        /// <param name="tipoSeguranca"></param>
        /// <returns></returns>
        public bool ConectaPlacaWiFi(string ssid, string senha, EnumTipoSegurancaWiFi tipoSeguranca)
        {
            string key;
            bool sucesso = false;
            WlanClient client = new WlanClient();
            string profile = string.Empty;

            try
            {            
                foreach (WlanClient.WlanInterface wlanIface in client.Interfaces)
                {
                    // Same exact-description match as the other WLAN methods; with no match
                    // nothing is stored and false is returned.
                    if (wlanIface.InterfaceDescription == this.PlacaWiFi.Adaptador)
                    {
                        key = string.Empty;
                        // Picks the authEncryption and sharedKey block for the security type; a
                        // value the switch does not handle leaves key empty, so the profile's MSM
                        // element carries no security settings.
                        switch (tipoSeguranca)
                        {
                            case EnumTipoSegurancaWiFi.NENHUM:
                                // Open authentication with no encryption needs no sharedKey, so
                                // the password is not used.
                                key = @"
                                <security> 
                                  <authEncryption>
                                    <authentication>open</authentication> 
                                    <encryption>none</encryption> 
                                  </authEncryption>
                                </security> 
                                ";
                                break;
                            case EnumTipoSegurancaWiFi.WPA_PSK_AES:
                                // Slots: {0} authentication, {1} cipher, {2} password escaped so
                                // characters such as &, < and > do not break the XML, {3} the
                                // useOneX element, {4} keyType; passPhrase means keyMaterial is
                                // the text passphrase, and protected false keeps it as plain text
                                // in the XML.
                                key = string.Format(
                                @"
                                <security> 
                                  <authEncryption>
                                    <authentication>{0}</authentication> 
                                    <encryption>{1}</encryption> 
                                    {3}
                                  </authEncryption>
                                  <sharedKey>
                                    <keyType>{4}</keyType>
                                    <protected>false</protected>
                                    <keyMaterial>{2}</keyMaterial>
                                  </sharedKey>
                                </security> 
                                ", "WPAPSK", "AES", System.Security.SecurityElement.Escape(senha), @" <useOneX>false</useOneX> ", PASSPhrase);
                                break;

                            case EnumTipoSegurancaWiFi.WPA_PSK_TKIP:
                                // Same template as the WPA/AES case, with the TKIP cipher.
                                key = string.Format(
                                @"
                                <security> 
                                  <authEncryption>
                                    <authentication>{0}</authentication> 
                                    <encryption>{1}</encryption> 
                                    {3}
                                  </authEncryption>
                                  <sharedKey>
                                    <keyType>{4}</keyType>
                                    <protected>false</protected>
                                    <keyMaterial>{2}</keyMaterial>
                                  </sharedKey>
                                </security> 
                                ", "WPAPSK", "TKIP", System.Security.SecurityElement.Escape(senha), @" <useOneX>false</useOneX> ", PASSPhrase);
                                break;

                            case EnumTipoSegurancaWiFi.WPA2_PSK_AES:
                                // Same template with WPA2PSK authentication and AES.
                                key = string.Format(
                                @"
                                <security> 
                                  <authEncryption>
                                    <authentication>{0}</authentication> 
                                    <encryption>{1}</encryption> 
                                    {3}
                                  </authEncryption>
                                  <sharedKey>
                                    <keyType>{4}</keyType>
                                    <protected>false</protected>
                                    <keyMaterial>{2}</keyMaterial>
                                  </sharedKey>
                                </security> 
                                ", "WPA2PSK", "AES", System.Security.SecurityElement.Escape(senha), @" <useOneX>false</useOneX> ", PASSPhrase);
                                break;

                            case EnumTipoSegurancaWiFi.WPA2_PSK_TKIP:
                                // Same template with WPA2PSK authentication and TKIP.
                                key = string.Format(
                                @"
                                <security> 
                                  <authEncryption>
                                    <authentication>{0}</authentication> 
                                    <encryption>{1}</encryption> 
                                    {3}
                                  </authEncryption>
                                  <sharedKey>
                                    <keyType>{4}</keyType>
                                    <protected>false</protected>
                                    <keyMaterial>{2}</keyMaterial>
                                  </sharedKey>
                                </security> 
                                ", "WPA2PSK", "TKIP", System.Security.SecurityElement.Escape(senha), @" <useOneX>false</useOneX> ", PASSPhrase);
                                break;

                            case EnumTipoSegurancaWiFi.WEP64:
                                // WEP uses open authentication with the WEP cipher, networkKey as
                                // keyType and key slot 0.
                                key = string.Format(
                                @"
                                <security> 
                                  <authEncryption>
                                    <authentication>{0}</authentication> 
                                    <encryption>{1}</encryption> 
                                    {3}
                                  </authEncryption>
                                  <sharedKey>
                                    <keyType>{4}</keyType>
                                    <protected>false</protected>
                                    <keyMaterial>{2}</keyMaterial>
                                  </sharedKey>
                                  <keyIndex>0</keyIndex>
                                </security> 
                                ", "open", "WEP", System.Security.SecurityElement.Escape(senha), @" <useOneX>false</useOneX> ", NETWORKKey);
                                break;
                        }

                        // The escaped SSID serves as both profile name and SSID; connectionMode
                        // auto lets Windows reconnect to it, and autoSwitch false keeps it from
                        // switching to other preferred networks while connected.
                        profile = string.Format(
                              @"<?xml version=""1.0""?>
                            <WLANProfile xmlns=""http://www.microsoft.com/networking/WLAN/profile/v1"">
                            <name>{0}</name>
                            <SSIDConfig>
                                <SSID><name>{0}</name></SSID>
                            </SSIDConfig>
                            <connectionType>ESS</connectionType>
                            <connectionMode>auto</connectionMode>
                            <autoSwitch>false</autoSwitch>
                            <MSM>
                                {1}
                            </MSM>           
                      </WLANProfile>", System.Security.SecurityElement.Escape(ssid), key);

                        // AllUser stores the profile for every user of the machine, and true
                        // replaces a profile with the same name.
                        wlanIface.SetProfile(WlanProfileFlags.AllUser, profile, true);
                        // The XML parser turns the escaped name back into the raw ssid, so passing
                        // ssid unescaped names the profile just stored.
                        wlanIface.Connect(WlanConnectionMode.Profile, Dot11BssType.Infrastructure, ssid);

                        // Set once SetProfile and Connect return without throwing; an exception
                        // from either leaves through the finally block, which still closes the
                        // client.
                        sucesso = true;

                        if (GeraLogDebug)
                        {
                            EnviaLog("Conectando  em '"+this.PlacaWiFi.Adaptador+"' . Profile: " + ssid, false);
                        }                        
                    }
                }
            }
            finally
            {
                client.WlanClientClose();
            }

            return sucesso;
        }
        #endregion

        #region GETS_SESTS
        void InitMilisegundosRefresh(double valor)
        {
            // Only RefreshRede writes the timing, through this setter.
            this.mMilisegundosRefresh = valor;
        }
        void InitPlacaEthernet(InfoRedeEthernet valor)
        {
            // Called only from LimpaCampos, and only while the field is null.
            this.mInfoRedeEthernet = valor;
        }
        void InitPlacaWiFi(InfoRedeWiFi valor)
        {
            // Called only from LimpaCampos, and only while the field is null.
            this.mInfoRedeWiFi = valor;
        }
        #endregion

        void EnviaLog(string msg, bool erro)
        {
            // Arg1 carries the text and Arg5 the error flag; every call in this class passes
            // false.
            if (this.OnLog != null)
            {
                EventoPadrao evtPadrao = new EventoPadrao() { Arg1 = msg, Arg5 = erro };
                OnLog?.Invoke(this, evtPadrao);
            }
        }

        /// <summary>
        /// Literal values of the Wi-Fi profile XML; ConectaPlacaWiFi writes PASSPhrase or
        /// NETWORKKey into keyType.
        /// </summary>
        public const string OPEN = "open";
        public const string WPAPSK = "WPAPSK";
        public const string WPA2PSK = "WPA2PSK";
        public const string TKIP = "TKIP";
        public const string AES = "AES";
        public const string WEP = "WEP";
        public const string NONE = "none";
        public const string PASSPhrase = "passPhrase";
        public const string NETWORKKey = "networkKey";
        public const string KEYINDEX = " <keyIndex>0</keyIndex> ";

        /// <summary>
        /// Filled by Inicializa; DoRefresh reads it together with mListaMac by shared index.
        /// </summary>
        private List<string> mListaIp = new List<string>();
        private List<string> mListaMac = new List<string>();
        /// <summary>
        /// Descrição do adaptador WiFi. Adaptadores cuja descrição contém este texto são considerados Placa WiFi;
        /// os demais são considerados Placa Ethernet.
        /// </summary>
        string mAdaptadorWifi = string.Empty;

        /// <summary>
        /// One worker per instance, so RefreshRede runs at most one DoRefresh at a time.
        /// </summary>
        private BackgroundWorker mBgDoRefresh = new BackgroundWorker();        

        /// <summary>
        /// Backing field for Objeto; stays null until the first access.
        /// </summary>
        private static ConfiguracaoRede mObjeto = null;

        private InfoRedeEthernet mInfoRedeEthernet = null;
        private InfoRedeWiFi mInfoRedeWiFi = null;
        /// <summary>
        /// Elapsed milliseconds of the last RefreshRede call, 0 before the first.
        /// </summary>
        private double mMilisegundosRefresh = 0d;
    }
}
