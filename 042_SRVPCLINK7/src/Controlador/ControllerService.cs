/*
 * Runs a background loop that reads scale definitions from an INI file, keeps a live connection
 * for each active Ethernet, serial or Firex scale, and turns accepted weight readings into XML or
 * JSON records. Inicializa starts a thread that initialises the PCLink 7 library. The thread then
 * polls the INI about every three seconds, and when the list's serialized text changes it closes
 * every connection and rebuilds all of them from the new list. Each connection's weight event is
 * routed back to its scale settings by rebuilding its dictionary key and matching the sender by
 * reference. A reading is recorded only after enough consecutive stable readings and only once the
 * net weight reaches the scale's minimum. It is then written to a file path or posted to a URL, as
 * that scale's settings choose.
 */
using Newtonsoft.Json;
using SRV_PCLINK7.ConexaoEthernet;
using SRV_PCLINK7.ConexaoFirex;
using SRV_PCLINK7.ConexaoSerial;
using SRV_PCLINK7.Funcoes;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using Alnolor.Componentes.Logger;
using ConfiguraService.Entidade;
using ConfiguraService.Controller;
using ConfiguraService.Enums;

namespace SRV_PCLINK7.Controlador
{
    class ControllerService : IDisposable
    {
        private string arquivoINI = "";
        /// <summary>
        /// Scratch slot that the Ethernet factory assigns before returning, so it ends up holding
        /// the most recently created Ethernet connection.
        /// </summary>
        private ConexaoBalancaEthernet balanca;


        /// <summary>
        /// Active scales for each transport, refilled from balancasCarregadas on every rebuild. The
        /// weight event handlers walk these lists to find the settings that belong to a reading.
        /// </summary>
        public List<EBalanca> ListaBalancaEthernet = new List<EBalanca>();
        public List<EBalanca> ListaBalancaSerial = new List<EBalanca>();
        public List<EBalanca> ListaBalancaFirex = new List<EBalanca>();


        public EBalanca EntidadeAtual = new EBalanca();

        private bool disposed;
        private Thread threadPrincipal;
        private bool threadPrincipalAtiva;
        /// <summary>
        /// Holds every scale read from the INI, active or not. Its JSON text is what
        /// CarregaBalancasDoArquivo compares with the file to detect changes.
        /// </summary>
        private List<EBalanca> balancasCarregadas = new List<EBalanca>();
        /// <summary>
        /// Live connections, keyed by the strings the Adiciona methods build. Each dictionary is
        /// emptied by its Encerra helper before a rebuild.
        /// </summary>
        private ConcurrentDictionary<string, ConexaoBalancaEthernet> conexoesBalancaEthernet = new ConcurrentDictionary<string, ConexaoBalancaEthernet>();
        private ConcurrentDictionary<string, ConexaoBalancaSerial> conexoesBalancaSerial = new ConcurrentDictionary<string, ConexaoBalancaSerial>();
        private ConcurrentDictionary<string, ConexaoBalancaFirex> conexoesBalancaFirex = new ConcurrentDictionary<string, ConexaoBalancaFirex>();


        /// <summary>
        /// A single stable-reading counter shared by every scale and every transport.
        /// VerificaConsecExtaveis advances and resets it.
        /// </summary>
        int numeroEstaveis = 0;
        /// <summary>
        /// Suffix for file names when Sobrepor is off. It starts at 0 on each run and is shared by
        /// all scales, so the numbers only increase within this process.
        /// </summary>
        int incrementador = 0;
        /// <summary>
        /// MinValue makes the first poll run at once, because any current time is more than three
        /// seconds after it.
        /// </summary>
        DateTime ultimaExecucaoCarregaBalancasDoArquivo = DateTime.MinValue;

        /// <summary>
        /// Runs the shared dispose logic and tells the garbage collector that no finalizer call is
        /// needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls into immediate returns.
            if (disposed)
                return;

            if (disposing)
            {

            }

            disposed = true;
        }

        /// <summary>
        /// Starts the monitoring thread only when the flag is clear, so a second call while it is
        /// running does nothing. The flag is set before Start, so the loop sees true on its first
        /// check.
        /// </summary>
        public void Inicializa()
        {
            if (!threadPrincipalAtiva)
            {
                threadPrincipalAtiva = true;
                threadPrincipal = new Thread(MonitoraServico);
                threadPrincipal.Name = "Thread Principal do serviço PCLink 7";
                threadPrincipal.Start();
            }
        }

        /// <summary>
        /// Clears the loop flag, then aborts the thread so it stops without waiting for the loop to
        /// test the flag again.
        /// </summary>
        public void Encerra()
        {
            if (threadPrincipalAtiva)
            {
                threadPrincipalAtiva = false;
                threadPrincipal.Abort();
            }
        }

        #region IMPLEMENTAÇÃO THREAD PRINCIPAL
        /// <summary>
        /// Body of the monitoring thread. The library is initialised with the INI communication
        /// port (9091 when the INI gives none) and with the licence port and IP. Only a return
        /// value of 1 lets the polling loop run; any other value ends the thread at once.
        /// </summary>
        private void MonitoraServico()
        {
            IniFile.Objeto.CarregaLicenca();
            int retorno = FuncoesPCLink7.WInicializa(0, CarregaPortaComunicacao(), IniFile.Objeto.Licenca.Porta, IniFile.Objeto.Licenca.IP, "0000");
            if (retorno == 1)//sucesso
            {
                // The 10 ms sleep only keeps the loop from spinning. The real reload rate is
                // limited to about three seconds inside CarregaBalancasDoArquivo.
                while (threadPrincipalAtiva)
                {
                    CarregaBalancasDoArquivo();
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Compares whole lists by their JSON text, so a change to any property of any scale
        /// (inactive ones included) or a change in order triggers a full rebuild. Example: on the
        /// first run balancasCarregadas serializes to "[]", while a file with two scales gives a
        /// two-element array, so connections are built. A later poll with identical text does
        /// nothing.
        /// </summary>
        private void CarregaBalancasDoArquivo()
        {
            if ((DateTime.Now.Subtract(ultimaExecucaoCarregaBalancasDoArquivo)).TotalSeconds > 3)
            {
                List<EBalanca> listaBalancasAtual = CarregaListaBalancasAtualArquivo();
                // A missing INI, or one with no sections, yields null. Its JSON "null" differs
                // from an empty list's "[]", so all connections are closed and the lists stay
                // empty.
                if (JsonConvert.SerializeObject(listaBalancasAtual) != JsonConvert.SerializeObject(balancasCarregadas))
                {
                    // Order matters here. Connections are closed and their dictionaries emptied
                    // before the lists are refilled, so the Adiciona methods create fresh
                    // connections rather than reconnecting old ones.
                    EncerarConexoes();
                    LimpaListaBalanca();
                    IniciaBalancas(listaBalancasAtual);
                    IniciarConexoes();
                }
                // The timestamp is set after the check and any rebuild, so the three-second gate
                // counts from the end of the previous poll.
                ultimaExecucaoCarregaBalancasDoArquivo = DateTime.Now;
            }
        }

        private void LimpaListaBalanca()
        {
            balancasCarregadas.Clear();
            ListaBalancaEthernet.Clear();
            ListaBalancaFirex.Clear();
            ListaBalancaSerial.Clear();
        }

        /// <summary>
        /// A null input leaves every list empty. Inactive scales are kept in balancasCarregadas for
        /// change detection but are left out of the per-transport lists.
        /// </summary>
        private void IniciaBalancas(List<EBalanca> listaBalancasAtual)
        {
            if (listaBalancasAtual != null)
            {
                foreach (EBalanca balanca in listaBalancasAtual)
                {
                    balancasCarregadas.Add(balanca);
                }

                SeparaBalancasEthernet();
                SeparaBalancasSerial();
                SeparaBalancasFirex();
            }
        }

        /// <summary>
        /// Only scales with Ativo set and a matching transport are added. The Serial and Firex
        /// splitters below apply the same rule to their own transports.
        /// </summary>
        private void SeparaBalancasEthernet()
        {
            foreach (EBalanca balanca in balancasCarregadas)
            {
                if (balanca.Ativo && balanca.TipoComunicacao == EnumTipoComunicacao.Ethernet)
                {
                    ListaBalancaEthernet.Add(balanca);
                }
            }
        }

        private void SeparaBalancasSerial()
        {
            foreach (EBalanca balanca in balancasCarregadas)
            {
                if (balanca.Ativo && balanca.TipoComunicacao == EnumTipoComunicacao.Serial)
                {
                    ListaBalancaSerial.Add(balanca);
                }
            }
        }

        private void SeparaBalancasFirex()
        {
            foreach (EBalanca balanca in balancasCarregadas)
            {
                if (balanca.Ativo && balanca.TipoComunicacao == EnumTipoComunicacao.Firex)
                {
                    ListaBalancaFirex.Add(balanca);
                }
            }
        }

        /// <summary>
        /// Closes the Ethernet, serial and Firex connections in turn. Each helper empties its
        /// dictionary after closing, so no connection survives into the next rebuild.
        /// </summary>
        private void EncerarConexoes()
        {
            EncerraBalancasEthernetConectadas();
            EncerraBalancasSerialConectadas();
            EncerraBalancasFirexConectadas();
        }

        private void EncerraBalancasEthernetConectadas()
        {
            foreach (ConexaoBalancaEthernet listaConexaoBalanca in conexoesBalancaEthernet.Values)
            {
                listaConexaoBalanca.Encerra();
            }
            conexoesBalancaEthernet.Clear();
        }

        /// <summary>
        /// Serial and Firex connections are closed through their own channel number, read from the
        /// connection itself.
        /// </summary>
        private void EncerraBalancasSerialConectadas()
        {
            foreach (ConexaoBalancaSerial listaConexaoBalanca in conexoesBalancaSerial.Values)
            {
                listaConexaoBalanca.EncerraCanalSerial(listaConexaoBalanca.Canal);
            }
            conexoesBalancaSerial.Clear();
        }

        private void EncerraBalancasFirexConectadas()
        {
            foreach (ConexaoBalancaFirex listaConexaoBalanca in conexoesBalancaFirex.Values)
            {
                listaConexaoBalanca.EncerraCanalFirex(listaConexaoBalanca.Canal);
            }
            conexoesBalancaFirex.Clear();
        }

        /// <summary>
        /// Returns the INI's list of scales, or null when the file is absent or has no sections.
        /// The list returned is the IniFile instance's own list; IniciaBalancas copies its items
        /// into balancasCarregadas instead of keeping this reference.
        /// </summary>
        private List<EBalanca> CarregaListaBalancasAtualArquivo()
        {
            List<EBalanca> ret = null;
            if (IniFile.Objeto.ArquivoINIExiste())
            {
                if (IniFile.Objeto.CountSections() > 0)
                {
                    IniFile.Objeto.CarregaBalancas();
                    ret = IniFile.Objeto.ListaBalanca;
                }
            }
            return ret;
        }

        /// <summary>
        /// Falls back to 9091 when the INI is absent or has no sections. Otherwise the port loaded
        /// by CarregaPorta is used, whatever its value.
        /// </summary>
        private int CarregaPortaComunicacao()
        {
            int ret = 9091;
            if (IniFile.Objeto.ArquivoINIExiste())
            {
                if (IniFile.Objeto.CountSections() > 0)
                {
                    IniFile.Objeto.CarregaPorta();
                    ret = IniFile.Objeto.PortaComun.Porta;
                }
            }
            return ret;
        }

        #endregion

        #region IMPLEMENTAÇÃO CONEXÕES

        /// <summary>
        /// Runs only right after the dictionaries were emptied, so each distinct key produces one
        /// new connection.
        /// </summary>
        private void IniciarConexoes()
        {
            IniciarConexoesEthernet();
            IniciarConexoesSerial();
            IniciarConexoesFirex();
        }

        private void IniciarConexoesEthernet()
        {
            foreach (EBalanca balanca in ListaBalancaEthernet)
            {
                AdicionaConexaoEthernet(balanca.IP_Balanca, (int)balanca.ModeloBalancaEthernet, balanca.ID);
            }
        }

        private void IniciarConexoesSerial()
        {
            foreach (EBalanca balanca in ListaBalancaSerial)
            {
                AdicionaConexaoSerial((int)balanca.ModeloBalancaSerialFirex, (int)balanca.PortaCOM, balanca.ID);
            }
        }

        private void IniciarConexoesFirex()
        {
            foreach (EBalanca balanca in ListaBalancaFirex)
            {
                // Only channel A is connected for a Firex. Entries without a channel A value get
                // no connection and are also skipped by the channel 1 handler.
                if (balanca.BalancaCanalA.HasValue)
                    AdicionaConexaoFirex(balanca.IP_Firex, (int)balanca.BalancaCanalA.Value, balanca.ID);
            }
        }

        /// <summary>
        /// The key joins IP, model number and scale ID; for example, model 3 and ID 5 give
        /// "&lt;IP&gt;_3_5". A key repeated within one rebuild reconnects the existing connection
        /// instead of creating another. Removing the handler before adding it leaves exactly one
        /// subscription even when this runs again for the same key.
        /// </summary>
        private void AdicionaConexaoEthernet(string IP, int tipo, int conexao)
        {
            string chave = string.Format("{0}_{1}_{2}", IP, tipo, conexao);
            if (!conexoesBalancaEthernet.ContainsKey(chave))
                conexoesBalancaEthernet.TryAdd(chave, FabricaConexaoBalancaEhernet(IP, tipo, conexao));
            else
                conexoesBalancaEthernet[chave].Reconecta();
            conexoesBalancaEthernet[chave].OnLeituraPeso -= new EventHandler(Balanca_OnLeituraPesoEthernet);
            conexoesBalancaEthernet[chave].OnLeituraPeso += new EventHandler(Balanca_OnLeituraPesoEthernet);
        }

        /// <summary>
        /// The serial key is model, COM port and ID; for example, model 2 on COM 4 for scale 7
        /// gives "2_4_7". Duplicate keys and the handler subscription behave as in the Ethernet
        /// case.
        /// </summary>
        private void AdicionaConexaoSerial(int tipo, int COM, int conexao)
        {
            string chave = string.Format("{0}_{1}_{2}", tipo, COM, conexao);
            if (!conexoesBalancaSerial.ContainsKey(chave))
                conexoesBalancaSerial.TryAdd(chave, FabricaConexaoBalancaSerial(tipo, COM, conexao));
            else
                conexoesBalancaSerial[chave].Reconecta();
            conexoesBalancaSerial[chave].OnLeituraPeso -= new EventHandler(Balanca_OnLeituraPesoSerial);
            conexoesBalancaSerial[chave].OnLeituraPeso += new EventHandler(Balanca_OnLeituraPesoSerial);
        }

        /// <summary>
        /// The Firex key puts the channel A value where the model number goes. Only the channel 1
        /// event is subscribed.
        /// </summary>
        private void AdicionaConexaoFirex(string IP, int tipo, int conexao)
        {
            string chave = string.Format("{0}_{1}_{2}", IP, tipo, conexao);
            if (!conexoesBalancaFirex.ContainsKey(chave))
                conexoesBalancaFirex.TryAdd(chave, FabricaConexaoBalancaFirex(IP, tipo, conexao));
            else
                conexoesBalancaFirex[chave].Reconecta();
            conexoesBalancaFirex[chave].OnLeituraPesoCanal1 -= new EventHandler(Balanca_OnLeituraPesoFirexCanal1);
            conexoesBalancaFirex[chave].OnLeituraPesoCanal1 += new EventHandler(Balanca_OnLeituraPesoFirexCanal1);
        }

        /// <summary>
        /// Maps the model number to its Ethernet connection subclass. Any number not listed throws,
        /// and nothing in this class catches it, so the exception leaves IniciarConexoes and the
        /// monitoring loop, and later scales in the list get no connection.
        /// </summary>
        private ConexaoBalancaEthernet FabricaConexaoBalancaEhernet(string ip, int tipo, int conexao)
        {
            switch ((EnumModeloBalancaEthernet)tipo)
            {
                case EnumModeloBalancaEthernet.TI400:
                    balanca = new ConexaoBalancaTI400(ip, tipo, conexao);
                    break;
                case EnumModeloBalancaEthernet.TP2096:
                    balanca = new ConexaoBalanca2096(ip, tipo, conexao);
                    break;
                case EnumModeloBalancaEthernet.TP9091Tendal:
                    balanca = new ConexaoBalanca9091Tendal(ip, tipo, conexao);
                    break;
                case EnumModeloBalancaEthernet.TP9091Web:
                    balanca = new ConexaoBalanca9091WEB(ip, tipo, conexao);
                    break;
                case EnumModeloBalancaEthernet.TP8540:
                    balanca = new ConexaoBalanca8540(ip, tipo, conexao);
                    break;
                case EnumModeloBalancaEthernet.TP9091Rabbit:
                    balanca = new ConexaoBalanca9091Rabbit(ip, tipo, conexao);
                    break;
                case EnumModeloBalancaEthernet.TS3XETQ:
                    balanca = new ConexaobalancaTS3XETQ(ip, tipo, conexao);
                    break;
                case EnumModeloBalancaEthernet.TP9097:
                    balanca = new ConexaoBalanca9097(ip, tipo, conexao);
                    break;
                default:
                    throw new Exception("Unexpected Case");
            }

            return balanca;
        }

        private ConexaoBalancaSerial FabricaConexaoBalancaSerial(int tipo, int COM, int conexao)
        {
            ConexaoBalancaSerial balanca = new ConexaoBalancaSerial(tipo, COM, conexao);
            return balanca;
        }

        private ConexaoBalancaFirex FabricaConexaoBalancaFirex(string ip, int tipo, int conexao)
        {
            ConexaoBalancaFirex balanca = new ConexaoBalancaFirex(ip, tipo, conexao);
            return balanca;
        }

        /// <summary>
        /// All Ethernet connections share this handler. The sender is therefore matched by
        /// reference against the connection stored under each scale's key to find its settings. If
        /// several scales produced the same key, every one of them matches and each processes the
        /// reading.
        /// </summary>
        private void Balanca_OnLeituraPesoEthernet(object sender, EventArgs e)
        {
            foreach (EBalanca balanca in ListaBalancaEthernet)
            {
                string chave = string.Format("{0}_{1}_{2}", balanca.IP_Balanca, (int)balanca.ModeloBalancaEthernet, balanca.ID);
                ConexaoBalancaEthernet conexao;
                if (conexoesBalancaEthernet.TryGetValue(chave, out conexao) && ReferenceEquals(conexao, sender))
                    VerificarDadosPesagem(balanca, sender);
            }
        }

        private void Balanca_OnLeituraPesoSerial(object sender, EventArgs e)
        {
            foreach (EBalanca balanca in ListaBalancaSerial)
            {
                string chave = string.Format("{0}_{1}_{2}", (int)balanca.ModeloBalancaSerialFirex, (int)balanca.PortaCOM, balanca.ID);
                ConexaoBalancaSerial conexao;
                if (conexoesBalancaSerial.TryGetValue(chave, out conexao) && ReferenceEquals(conexao, sender))
                    VerificarDadosPesagem(balanca, sender);
            }
        }

        /// <summary>
        /// Same matching for Firex channel 1, skipping scales without channel A just as the
        /// connection step did.
        /// </summary>
        private void Balanca_OnLeituraPesoFirexCanal1(object sender, EventArgs e)
        {
            foreach (EBalanca balanca in ListaBalancaFirex)
            {
                if (!balanca.BalancaCanalA.HasValue)
                    continue;
                string chave = string.Format("{0}_{1}_{2}", balanca.IP_Firex, (int)balanca.BalancaCanalA.Value, balanca.ID);
                ConexaoBalancaFirex conexao;
                if (conexoesBalancaFirex.TryGetValue(chave, out conexao) && ReferenceEquals(conexao, sender))
                    VerificarDadosPesagem(balanca, sender);
            }
        }

        private void Balanca_OnLeituraPesoFirexCanal2(object sender, EventArgs e)
        {
            foreach (EBalanca balanca in ListaBalancaFirex)
            {
                VerificarDadosPesagem(balanca, sender);
            }
        }

        private void Balanca_OnLeituraPesoFirexCanal3(object sender, EventArgs e)
        {
            foreach (EBalanca balanca in ListaBalancaFirex)
            {
                VerificarDadosPesagem(balanca, sender);
            }
        }

        private void Balanca_OnLeituraPesoFirexCanal4(object sender, EventArgs e)
        {
            foreach (EBalanca balanca in ListaBalancaFirex)
            {
                VerificarDadosPesagem(balanca, sender);
            }
        }

        #endregion

        #region IMPLEMENTAÇÃO VERIFICAÇÃO DE REGRAS

        /// <summary>
        /// Pipeline for one reading: stability count first, then minimum net weight, then
        /// formatting and output. Because stability is checked first, a reading below the minimum
        /// still advances or resets the shared counter.
        /// </summary>
        private void VerificarDadosPesagem(EBalanca dadosBalanca, object sender)
        {
            if (VerificaConsecExtaveis(dadosBalanca, sender))
                if (EstaNoPesoMinimoParaRegistrar(dadosBalanca, sender))
                {
                    var dadosPesagem = VerificaTipoGravacao(dadosBalanca, sender);
                    VerificarLocalGravacao(dadosPesagem, dadosBalanca);
                }
        }

        /// <summary>
        /// Dispatches on the exact runtime type, so any sender type not listed returns false. For a
        /// stable reading the counter is compared before it is incremented. With a setting of 3,
        /// readings one to three raise it to 3 and return false; the fourth returns true and resets
        /// it to 0. An unstable reading returns false without resetting the counter, and a setting
        /// of 0 lets every stable reading pass.
        /// </summary>
        private bool VerificaConsecExtaveis(EBalanca balanca, object sender)
        {
            if (sender.GetType() == typeof(ConexaoBalancaEthernet) ||
                sender.GetType() == typeof(ConexaoBalanca2096) ||
                sender.GetType() == typeof(ConexaoBalanca8540) ||
                sender.GetType() == typeof(ConexaoBalanca9091AC) ||
                sender.GetType() == typeof(ConexaoBalanca9091Rabbit) ||
                sender.GetType() == typeof(ConexaoBalanca9091Tendal) ||
                sender.GetType() == typeof(ConexaoBalanca9091WEB) ||
                sender.GetType() == typeof(ConexaoBalanca9097) ||
                sender.GetType() == typeof(ConexaoBalancaControlado8540) ||
                sender.GetType() == typeof(ConexaoBalancaTI400) ||
                sender.GetType() == typeof(ConexaobalancaTS3XETQ))
            {
                if ((sender as ConexaoBalancaEthernet).Estavel)
                {
                    if (numeroEstaveis >= balanca.NumeroConsecutiveisEstaveis)
                    {
                        numeroEstaveis = 0;
                        return true;
                    }
                    else
                    {
                        numeroEstaveis++;
                        return false;
                    }
                }
                else
                    return false;
            }
            else
            {
                if (sender.GetType() == typeof(ConexaoBalancaSerial))
                {
                    if ((sender as ConexaoBalancaSerial).Estavel)
                    {
                        if (numeroEstaveis >= balanca.NumeroConsecutiveisEstaveis)
                        {
                            numeroEstaveis = 0;
                            return true;
                        }
                        else
                        {
                            numeroEstaveis++;
                            return false;
                        }
                    }
                    else
                        return false;
                }
                else
                {
                    if (sender.GetType() == typeof(ConexaoBalancaFirex))
                    {
                        if ((sender as ConexaoBalancaFirex).Estavel)
                        {
                            if (numeroEstaveis >= balanca.NumeroConsecutiveisEstaveis)
                            {
                                numeroEstaveis = 0;
                                return true;
                            }
                            else
                            {
                                numeroEstaveis++;
                                return false;
                            }
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }

        }

        /// <summary>
        /// Parses the connection's net weight string to decimal using the current culture and
        /// compares it with PesoMinimo, inclusively. A minimum of 0.5 accepts "0.5" and rejects
        /// "0.48". A null string counts as 0, a non-numeric string throws FormatException into the
        /// event handler, and sender types not listed return false.
        /// </summary>
        private bool EstaNoPesoMinimoParaRegistrar(EBalanca balanca, object sender)
        {
            bool ret = false;
            if (sender.GetType() == typeof(ConexaoBalancaEthernet) ||
                 sender.GetType() == typeof(ConexaoBalanca2096) ||
                 sender.GetType() == typeof(ConexaoBalanca8540) ||
                 sender.GetType() == typeof(ConexaoBalanca9091AC) ||
                 sender.GetType() == typeof(ConexaoBalanca9091Rabbit) ||
                 sender.GetType() == typeof(ConexaoBalanca9091Tendal) ||
                 sender.GetType() == typeof(ConexaoBalanca9091WEB) ||
                 sender.GetType() == typeof(ConexaoBalanca9097) ||
                 sender.GetType() == typeof(ConexaoBalancaControlado8540) ||
                 sender.GetType() == typeof(ConexaoBalancaTI400) ||
                 sender.GetType() == typeof(ConexaobalancaTS3XETQ))
            {
                if (Convert.ToDecimal((sender as ConexaoBalancaEthernet).PesoLiquido) >= balanca.PesoMinimo)
                {
                    ret = true;
                }
            }
            else
            {
                if (sender.GetType() == typeof(ConexaoBalancaSerial))
                {
                    if (Convert.ToDecimal((sender as ConexaoBalancaSerial).PesoLiquido) >= balanca.PesoMinimo)
                    {
                        ret = true;
                    }
                }
                else
                {
                    if (sender.GetType() == typeof(ConexaoBalancaFirex))
                    {
                        if (Convert.ToDecimal((sender as ConexaoBalancaFirex).PesoLiquido) >= balanca.PesoMinimo)
                        {
                            ret = true;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Produces XML only when TipoGravacao is XML; every other value produces JSON.
        /// </summary>
        private string VerificaTipoGravacao(EBalanca balanca, object sender)
        {
            if (balanca.TipoGravacao == EnumTipoGravacao.XML)
                return GravaDadosXML(balanca, sender);
            else
                return GravaDadosJson(balanca, sender);
        }

        private string GravaDadosXML(EBalanca balanca, object sender)
        {
            return CarregaDadosPesoXML(balanca, sender);
        }

        private string GravaDadosJson(EBalanca balanca, object sender)
        {
            return CarregaDadosPesoJson(balanca, sender);
        }

        /// <summary>
        /// The cast is chosen by the scale's configured transport, not by the sender's type, and
        /// anything other than Ethernet or Serial is read as a Firex connection. The handlers pair
        /// each list with its own connection type, so the two agree.
        /// </summary>
        private string CarregaDadosPesoXML(EBalanca balanca, object sender)
        {
            if (balanca.TipoComunicacao == EnumTipoComunicacao.Ethernet)
            {
                return Serializar(PreencheDadosDaPesagem(balanca.ID, (sender as ConexaoBalancaEthernet).PesoBruto, (sender as ConexaoBalancaEthernet).PesoLiquido, (sender as ConexaoBalancaEthernet).PesoTara));
            }
            else
            {
                if (balanca.TipoComunicacao == EnumTipoComunicacao.Serial)
                {
                    return Serializar(PreencheDadosDaPesagem(balanca.ID, (sender as ConexaoBalancaSerial).PesoBruto, (sender as ConexaoBalancaSerial).PesoLiquido, (sender as ConexaoBalancaSerial).PesoTara));
                }
                else
                {
                    return Serializar(PreencheDadosDaPesagem(balanca.ID, (sender as ConexaoBalancaFirex).PesoBruto, (sender as ConexaoBalancaFirex).PesoLiquido, (sender as ConexaoBalancaFirex).PesoTara));
                }
            }
        }

        private string CarregaDadosPesoJson(EBalanca balanca, object sender)
        {
            if (balanca.TipoComunicacao == EnumTipoComunicacao.Ethernet)
            {
                return Json(PreencheDadosDaPesagem(balanca.ID, (sender as ConexaoBalancaEthernet).PesoBruto, (sender as ConexaoBalancaEthernet).PesoLiquido, (sender as ConexaoBalancaEthernet).PesoTara));
            }
            else
            {
                if (balanca.TipoComunicacao == EnumTipoComunicacao.Serial)
                {
                    return Json(PreencheDadosDaPesagem(balanca.ID, (sender as ConexaoBalancaSerial).PesoBruto, (sender as ConexaoBalancaSerial).PesoLiquido, (sender as ConexaoBalancaSerial).PesoTara));
                }
                else
                {
                    return Json(PreencheDadosDaPesagem(balanca.ID, (sender as ConexaoBalancaFirex).PesoBruto, (sender as ConexaoBalancaFirex).PesoLiquido, (sender as ConexaoBalancaFirex).PesoTara));
                }
            }
        }

        /// <summary>
        /// Each weight string is parsed and printed back as a decimal, which drops leading zeros
        /// but keeps the scale: "0012.50" becomes "12.50". Both steps use the current culture; a
        /// null becomes "0" and an unparsable value throws.
        /// </summary>
        private DadosDaPesagem PreencheDadosDaPesagem(int ID, string Bruto, string Liquido, string Tara)
        {
            DadosDaPesagem infPeso = new DadosDaPesagem()
            {
                Balanca = ID,
                Bruto = Convert.ToDecimal(Bruto).ToString(),
                Liquido = Convert.ToDecimal(Liquido).ToString(),
                Tara = Convert.ToDecimal(Tara).ToString()
            };
            return infPeso;
        }

        private string Serializar(DadosDaPesagem infPeso)
        {
            return Serializacao.Serialize(infPeso);
        }

        private string Json(DadosDaPesagem infPeso)
        {
            return JsonConvert.SerializeObject(infPeso);
        }

        /// <summary>
        /// Example: with EnderecoRede "C:\Dados", NomeArquivo "peso", Sobrepor off, XML format and
        /// incrementador at 4, the file is "C:\Dados\peso_4.xml" and the counter becomes 5. With
        /// Sobrepor on, the same path "C:\Dados\peso.xml" is written every time. LocalGravacao
        /// values other than END_REDE and API write nothing.
        /// </summary>
        private void VerificarLocalGravacao(string dadosPesagem, EBalanca balanca)
        {
            if (balanca.LocalGravacao == EnumLocalGravacao.END_REDE)
            {
                string enderecoRede = balanca.EnderecoRede;
                enderecoRede += "\\" + balanca.NomeArquivo;
                if (!balanca.Sobrepor)
                {
                    enderecoRede += "_" + incrementador++;
                }
                if (balanca.TipoGravacao == EnumTipoGravacao.XML)
                    enderecoRede += ".xml";
                else
                    enderecoRede += ".json";
                EscreverLocalRede(enderecoRede, dadosPesagem);
            }
            else if (balanca.LocalGravacao == EnumLocalGravacao.API)
            {
                ApiPostCall(balanca.URL, dadosPesagem);
            }
        }

        /// <summary>
        /// The StreamWriter constructor creates the file, or truncates an existing one, and writes
        /// UTF-8. Any I/O error propagates to the event handler.
        /// </summary>
        private void EscreverLocalRede(string enderecoRede, string dadosPesagem)
        {
            StreamWriter writer = new StreamWriter(enderecoRede);
            writer.Write(dadosPesagem);
            writer.Close();
        }

        /// <summary>
        /// Posts the already formatted text as application/json whichever format was chosen,
        /// blocking until the response arrives. Every exception, including the string cast failing
        /// for a non-string payload, is logged as an error and not rethrown.
        /// </summary>
        public void ApiPostCall(string api, object dadoParaEnviar)
        {

            try
            {
                using (HttpClient client = new HttpClient())
                {
                    using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, api))
                    {
                        // UriBuilder's Query getter includes the leading '?', and on .NET
                        // Framework assigning it back prepends another. The first character is
                        // therefore removed to keep a single '?'; a query that is empty or just
                        // "?" is left alone.
                        var ub = new UriBuilder(request.RequestUri);
                        if (ub.Query != null && ub.Query.Length > 1)
                            ub.Query = ub.Query.Substring(1);
                        request.RequestUri = ub.Uri;

                        string retornoJson = (string)dadoParaEnviar;
                        request.Content = new StringContent(retornoJson, Encoding.UTF8, "application/json");
                        // Only the status code and success flag are logged. The response body is
                        // not read, and a non-success status is logged at Information level
                        // without raising an error.
                        HttpResponseMessage response = client.SendAsync(request).Result;
                        Logger.GeraLog(string.Format("Retorno ao postar na URL {0}: {1}. Sucesso = {2}."
                            , api
                            , response.StatusCode
                            , response.IsSuccessStatusCode)
                            , CategoriaLogAplicacao.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.GeraLog(string.Format("Erro ao postar na URL {0}. Exceção {1}.", api, ex), CategoriaLogAplicacao.Error);
            }
        }

        #endregion
    }
}
