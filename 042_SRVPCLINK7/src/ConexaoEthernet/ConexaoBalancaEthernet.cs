/*
 * Polls network-connected weighing indicators, one background thread per instance, and publishes
 * gross, net and tare weight plus a stability flag. The base class starts its thread from the
 * constructor. The thread opens connection number Conexao through FuncoesPCLink7.WAbre, calls the
 * virtual LerPeso every 250 ms and raises OnLeituraPeso after each successful read; once a read
 * fails it closes and retries after 2 seconds. Each subclass overrides LerPeso for one indicator
 * model: it fills fixed-size byte buffers through that model's read function and converts the
 * weight and stability buffers into the shared properties. Encerra stops the thread and clears the
 * weights, and Reconecta does the same and then starts a fresh thread.
 */
using System;
using System.Threading;

using ConfiguraService.Enums;

using SRV_PCLINK7.Funcoes;

using Alnolor.Componentes.Logger;

namespace SRV_PCLINK7.ConexaoEthernet
{
    /// <summary>
    /// Polling begins inside the constructor, so a handler attached to OnLeituraPeso after
    /// construction can miss the first readings.
    /// </summary>
    internal class ConexaoBalancaEthernet
    {
        public string IP { get; private set; }
        /// <summary>
        /// Set by LerPeso on the reading thread; EncerraThreadLeitura resets PesoBruto, PesoLiquido
        /// and PesoTara to empty strings.
        /// </summary>
        public string PesoBruto { get; protected set; }
        public string PesoLiquido { get; protected set; }
        /// <summary>
        /// True only when the stability buffer converts to the text "e\0". EncerraThreadLeitura
        /// leaves it unchanged, so it keeps its last value after the thread stops.
        /// </summary>
        public bool Estavel { get; protected set; }
        public string PesoTara { get; protected set; }
        /// <summary>
        /// Cast straight from the constructor's int with no range check, then cast back to int for
        /// WAbre and used as is in the log messages.
        /// </summary>
        public EnumModeloBalancaEthernet Tipo { get; private set; }
        public int Retorno { get; private set; }
        public int IdSetaIP { get; private set; }
        
        /// <summary>
        /// Connection number handed to WAbre, to WFecha in the read loop's finally block, and to
        /// each model's read function.
        /// </summary>
        public int Conexao { get; private set; }

        /// <summary>
        /// Checked by both loops in ExecutaLeitura and cleared by EncerraThreadLeitura, so the
        /// thread leaves at its next check.
        /// </summary>
        private bool threadLeituraAtiva;

        /// <summary>
        /// Replaced with a new Thread object on each IniciaThreadLeitura, so after Reconecta it
        /// refers only to the new thread.
        /// </summary>
        private Thread threadLeitura;

        private static object leituraPesoLocker=new object();

        /// <summary>
        /// Raised on the background reading thread with this instance as sender and empty
        /// arguments. Handlers read the weight properties, and any that touch Windows Forms
        /// controls need to marshal to the UI thread.
        /// </summary>
        public event EventHandler OnLeituraPeso;

        /// <summary>
        /// Inicializa starts the reading thread before this returns, so a subclass constructor body
        /// runs only after polling has already begun.
        /// </summary>
        public ConexaoBalancaEthernet(string ip, int tipo, int conexao)
        {
            IP = ip;
            Tipo = (EnumModeloBalancaEthernet)tipo;
            Conexao = conexao;
            Inicializa();
        }

        private void Inicializa()
        {
            IniciaThreadLeitura();
        }

        /// <summary>
        /// The flag is set before Start, so the new thread's first check of threadLeituraAtiva sees
        /// true. IsBackground keeps the thread from holding the process open at exit.
        /// </summary>
        private void IniciaThreadLeitura()
        {
            this.threadLeituraAtiva = true;

            this.threadLeitura = new Thread(new ThreadStart(ExecutaLeitura));

            this.threadLeitura.Name = "Thread de Leitura: IP " + IP;

            this.threadLeitura.IsBackground = true;

            this.threadLeitura.Start();
        }

        /// <summary>
        /// The outer loop reconnects and the inner loop reads. For example, WAbre returns 1, three
        /// reads succeed and the fourth fails: OnLeituraPeso fires three times about 250 ms apart,
        /// conectou becomes false, the finally block calls WFecha, and the thread waits 2000 ms
        /// before calling WAbre again.
        /// </summary>
        private void ExecutaLeitura()
        {
            while (this.threadLeituraAtiva)
            {
                bool conectou = this.AbreConexao(this.Conexao, (int)this.Tipo, this.IP);

                try
                {
                    // The flag is checked here as well, so a stop request ends reading within one
                    // 250 ms pause.
                    while (conectou && this.threadLeituraAtiva)
                    {
                        // A false LerPeso never raises the event and drops to reconnect. The
                        // weight properties may already hold values written during that failed
                        // call.
                        if (LerPeso()) this.OnLeituraPeso?.Invoke(this, new EventArgs());

                        else conectou = false;

                        // Limits polling to about four reads a second, plus the time each read
                        // call takes.
                        Thread.Sleep(250);
                        // Pumps pending Windows Forms messages for this thread between reads.
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                finally
                {
                    // Close is called even when the open failed, and when the thread is aborted.
                    FuncoesPCLink7.WFecha(this.Conexao);
                }

                // Runs after both failed opens and dropped connections, so reconnect attempts are
                // at least 2 seconds apart.
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Only WAbre results 1 and 4 count as connected; any other value is logged under the error
        /// category and makes the caller skip reading. For example, a return of 4 gives true and a
        /// success log ending "Retorno = 4". The address sent is the IP property.
        /// </summary>
        private bool AbreConexao(int conexao, int tipo, string iP)
        {
            int retorno = FuncoesPCLink7.WAbre(conexao, tipo, this.IP);

            bool conectou = (retorno == 1 || retorno == 4);

            if (conectou)
            {
                Logger.GeraLog(string.Format("Conexão {0} no IP {1} do indicador tipo {2} estabelecida com sucesso. Retorno = {3}", this.Conexao, IP, this.Tipo, retorno), CategoriaLogAplicacao.Conexao);
            }
            else
            {
                Logger.GeraLog(string.Format("Não foi possível realiza a conexão {0} no IP {1} do indicador tipo {2}. Retorno = {3}", this.Conexao, IP, this.Tipo, retorno), CategoriaLogAplicacao.Erro);
            }

            return conectou;
        }

        /// <summary>
        /// Blocks the caller for at least 500 ms, plus the time the reading thread needs to end.
        /// </summary>
        internal void Encerra()
        {
            this.EncerraThreadLeitura();
        }

        /// <summary>
        /// Clearing the flag and waiting 500 ms lets the loop exit on its own. Abort then
        /// interrupts the thread if it is still sleeping or inside a read call, and Join waits
        /// until it has ended, including its finally block.
        /// </summary>
        private void EncerraThreadLeitura()
        {
            this.threadLeituraAtiva = false;
            Thread.Sleep(500);
            this.threadLeitura.Abort();
            this.threadLeitura.Join();
            // Cleared only after Join, so the old reading thread cannot write a new weight after
            // this reset.
            this.PesoBruto = "";
            this.PesoLiquido = "";
            this.PesoTara = "";
        }

        /// <summary>
        /// Encerra joins the old thread before Inicializa starts the new one, so two reading
        /// threads for one instance never run together. Between the two steps the weights read as
        /// empty strings.
        /// </summary>
        internal void Reconecta()
        {
            this.Encerra();
            this.Inicializa();
        }

        /// <summary>
        /// The base version always returns false, so a plain ConexaoBalancaEthernet opens, fails
        /// its first read, closes and retries every 2 seconds without ever raising OnLeituraPeso.
        /// Overrides return true only for a successful read.
        /// </summary>
        protected virtual bool LerPeso()
        {
            return false;
        }
    }


    #region Modelios Ethernet

    /// <summary>
    /// Reads the 2096 indicator model through WLePeso2096.
    /// </summary>
    internal class ConexaoBalanca2096 : ConexaoBalancaEthernet
    {
        public ConexaoBalanca2096(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        /// <summary>
        /// Allocates fresh zero-filled buffers on every call, each sized per field for WLePeso2096.
        /// Only gross, net, tare and stability are read back; the rest are discarded when the
        /// method returns.
        /// </summary>
        protected override bool LerPeso()
        {
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] pesoTara = new byte[8];
            byte[] estavel = new byte[2];
            byte[] zeroIni = new byte[2];
            byte[] centroZero = new byte[2];
            byte[] instavel = new byte[2];
            byte[] zeroMlt = new byte[2];
            byte[] tempoTara = new byte[9];
            byte[] quadroPeso = new byte[8];
            byte[] pesoDigital = new byte[8];
            byte[] pesoPico = new byte[2];
            byte[] pesoLocal = new byte[2];
            byte[] pesoRemoto = new byte[2];
            byte[] pesoBrutoLiquido = new byte[13];

            int retorno = FuncoesPCLink7.WLePeso2096(this.Conexao, pesoBruto, pesoLiquido, pesoTara, estavel, zeroIni, centroZero, instavel, zeroMlt, tempoTara, quadroPeso, pesoDigital, pesoPico, pesoLocal, pesoRemoto, pesoBrutoLiquido);

            // The properties are overwritten before retorno is checked, so even a failed call
            // replaces the previous weights with whatever text the buffers convert to.
            this.PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            this.PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            this.PesoTara = FuncoesPCLink7.ListaBytesParaString(pesoTara);
            // The two-byte flag counts as stable only when its text is exactly "e" followed by a
            // NUL character.
            this.Estavel = FuncoesPCLink7.ListaBytesParaString(estavel) == "e\0";
            
            // Any return other than 1 ends the inner read loop and causes a reconnect.
            return retorno == 1;
        }
    }

    /// <summary>
    /// The 8540 model has the shortest argument list: weights, stability and a zero flag that is
    /// not read back.
    /// </summary>
    internal class ConexaoBalanca8540 : ConexaoBalancaEthernet
    {
        public ConexaoBalanca8540(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] pesoTara = new byte[8];
            byte[] estavel = new byte[2];
            byte[] zeroFirme = new byte[2];

            int retorno = FuncoesPCLink7.WLePeso8540(this.Conexao, pesoBruto, pesoLiquido, pesoTara, estavel, zeroFirme);

            this.PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            this.PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            this.PesoTara = FuncoesPCLink7.ListaBytesParaString(pesoTara);
            this.Estavel = FuncoesPCLink7.ListaBytesParaString(estavel) == "e\0";

            return retorno == 1;
        }
    }

    /// <summary>
    /// The 9091AC read also fills tare description, unit, price and value buffers, which this class
    /// does not expose.
    /// </summary>
    internal class ConexaoBalanca9091AC : ConexaoBalancaEthernet
    {
        public ConexaoBalanca9091AC(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] pesoTara = new byte[8];
            byte[] estavel = new byte[2];
            byte[] centroZero = new byte[2];
            byte[] tipoTara = new byte[7];
            byte[] nomeTara = new byte[8];
            byte[] descTara = new byte[12];
            byte[] unidPeso = new byte[2];
            byte[] pesoPico = new byte[2];
            byte[] unidPreco = new byte[2];
            byte[] motivoPagmto = new byte[2];
            byte[] precKilo = new byte[9];
            byte[] valor = new byte[7];

            int retorno = FuncoesPCLink7.WLePeso9091AC(this.Conexao, pesoBruto, pesoLiquido, pesoTara, estavel, centroZero, tipoTara, nomeTara, descTara, unidPeso, pesoPico, unidPreco, motivoPagmto, precKilo, valor);

            this.PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            this.PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            this.PesoTara = FuncoesPCLink7.ListaBytesParaString(pesoTara);
            this.Estavel = FuncoesPCLink7.ListaBytesParaString(estavel) == "e\0";

            return retorno == 1;
        }
    }

    /// <summary>
    /// Same buffer layout as the 9091AC class, but read through WLePeso9091RABBIT.
    /// </summary>
    internal class ConexaoBalanca9091Rabbit : ConexaoBalancaEthernet
    {
        public ConexaoBalanca9091Rabbit(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] pesoTara = new byte[8];
            byte[] estavel = new byte[2];
            byte[] centroZero = new byte[2];
            byte[] tipoTara = new byte[7];
            byte[] nomeTara = new byte[8];
            byte[] descTara = new byte[12];
            byte[] unidPeso = new byte[2];
            byte[] pesoPico = new byte[2];
            byte[] unidPreco = new byte[2];
            byte[] motivoPagmto = new byte[2];
            byte[] precKilo = new byte[9];
            byte[] valor = new byte[7];

            int retorno = FuncoesPCLink7.WLePeso9091RABBIT(this.Conexao, pesoBruto, pesoLiquido, pesoTara, estavel, centroZero, tipoTara, nomeTara, descTara, unidPeso, pesoPico, unidPreco, motivoPagmto, precKilo, valor);

            this.PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            this.PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            this.PesoTara = FuncoesPCLink7.ListaBytesParaString(pesoTara);
            this.Estavel = FuncoesPCLink7.ListaBytesParaString(estavel) == "e\0";

            return retorno == 1;
        }
    }

    /// <summary>
    /// The Tendal variant takes a single 12-byte tare name buffer instead of separate tare type,
    /// name and description buffers.
    /// </summary>
    internal class ConexaoBalanca9091Tendal : ConexaoBalancaEthernet
    {
        public ConexaoBalanca9091Tendal(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] pesoTara = new byte[8];
            byte[] estavel = new byte[2];
            byte[] centroZero = new byte[2];
            byte[] nomeTara = new byte[12];
            byte[] unidPeso = new byte[2];
            byte[] pesoPico = new byte[2];
            byte[] unidPreco = new byte[2];
            byte[] motivoPagmto = new byte[2];
            byte[] precKilo = new byte[9];
            byte[] valor = new byte[7];

            int retorno = FuncoesPCLink7.WLePeso9091Tendal(this.Conexao, pesoBruto, pesoLiquido, pesoTara, estavel, centroZero, nomeTara, unidPeso, pesoPico, unidPreco, motivoPagmto, precKilo, valor);

            this.PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            this.PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            this.PesoTara = FuncoesPCLink7.ListaBytesParaString(pesoTara);
            this.Estavel = FuncoesPCLink7.ListaBytesParaString(estavel) == "e\0";

            return retorno == 1;
        }
    }

    /// <summary>
    /// Read through WLePesagem, which also fills status, product and price buffers that are not
    /// read back.
    /// </summary>
    internal class ConexaoBalanca9091WEB : ConexaoBalancaEthernet
    {
        public ConexaoBalanca9091WEB(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] pesoTara = new byte[8];
            byte[] codigoStatus = new byte[6];
            byte[] estavel = new byte[2];
            byte[] nomeTara = new byte[7];
            byte[] unidadePeso = new byte[10];
            byte[] unidPreco = new byte[14];
            byte[] codProd = new byte[4];
            byte[] precoUnit = new byte[9];
            byte[] codAux = new byte[2];
            byte[] idCaixa = new byte[2];
            byte[] valor = new byte[13];

            int retorno = FuncoesPCLink7.WLePesagem(this.Conexao, pesoBruto, pesoLiquido, pesoTara, codigoStatus, estavel, nomeTara, unidadePeso, unidPreco, codProd, precoUnit, codAux, idCaixa, valor);

            this.PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            this.PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            this.PesoTara = FuncoesPCLink7.ListaBytesParaString(pesoTara);
            this.Estavel = FuncoesPCLink7.ListaBytesParaString(estavel) == "e\0";

            return retorno == 1;
        }
    }

    /// <summary>
    /// Same buffers as the WEB variant plus precoFinal and pesoVar, read through WLePeso9097.
    /// </summary>
    internal class ConexaoBalanca9097 : ConexaoBalancaEthernet
    {
        public ConexaoBalanca9097(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] pesoTara = new byte[8];
            byte[] codigoStatus = new byte[6];
            byte[] estavel = new byte[2];
            byte[] nomeTara = new byte[7];
            byte[] unidadePeso = new byte[10];
            byte[] unidPreco = new byte[14];
            byte[] codProd = new byte[4];
            byte[] precoUnit = new byte[9];
            byte[] codAux = new byte[2];
            byte[] idCaixa = new byte[2];
            byte[] valor = new byte[13];

            byte[] precoFinal = new byte[2];
            byte[] pesoVar = new byte[7];

            int retorno = FuncoesPCLink7.WLePeso9097(this.Conexao, pesoBruto, pesoLiquido, pesoTara, codigoStatus, estavel, nomeTara, unidadePeso, unidPreco, codProd, precoUnit, codAux, idCaixa, valor, precoFinal, pesoVar);

            this.PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            this.PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            this.PesoTara = FuncoesPCLink7.ListaBytesParaString(pesoTara);
            this.Estavel = FuncoesPCLink7.ListaBytesParaString(estavel) == "e\0";

            return retorno == 1;
        }
    }

    /// <summary>
    /// Reads the 8540 model in controlled mode through WLePesoControlado8540, with a controlled
    /// gross weight buffer that is not read back.
    /// </summary>
    internal class ConexaoBalancaControlado8540 : ConexaoBalancaEthernet
    {
        public ConexaoBalancaControlado8540(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            int nivel = 0, tipo = 0; //Usado para ditar qual informação será retornada, sem nivel e sem flags, apenas peso resultante no momento da consulta.
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] pesoTara = new byte[8];
            byte[] estavel = new byte[2];
            byte[] saidaPlaca = new byte[2];
            byte[] pBrutoControlado = new byte[10];

            int retorno = FuncoesPCLink7.WLePesoControlado8540(this.Conexao, nivel, tipo, pesoBruto, pesoLiquido, pesoTara, estavel, saidaPlaca, pBrutoControlado);

            this.PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            this.PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            this.PesoTara = FuncoesPCLink7.ListaBytesParaString(pesoTara);
            this.Estavel = FuncoesPCLink7.ListaBytesParaString(estavel) == "e\0";

            return retorno == 1;
        }
    }

    /// <summary>
    /// Reads the TI400 model through WLePesoTIs.
    /// </summary>
    internal class ConexaoBalancaTI400 : ConexaoBalancaEthernet
    {
        public ConexaoBalancaTI400(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] pesoTara = new byte[8];
            byte[] codigoStatus = new byte[2];
            byte[] estavel = new byte[2];
            byte[] nomeTara = new byte[7];
            byte[] unidadePeso = new byte[10];
            byte[] unidPreco = new byte[14];
            byte[] codProd = new byte[4];
            byte[] precoUnit = new byte[9];
            byte[] codAux = new byte[2];
            byte[] valor = new byte[13];
            byte[] numCaixa = new byte[7];
            byte[] motivoParada = new byte[9];
            byte[] tipoCaixa = new byte[2];
            byte[] nivel = new byte[2];
            byte[] motPagto = new byte[2];
            byte[] totalPesagem = new byte[9];
            byte[] totalValor = new byte[7];
            byte[] pesoPico = new byte[2];

            // The arguments are not in the order the buffers are declared. Only pesoBruto,
            // pesoLiquido, pesoTara and estavel are converted afterwards.
            int retorno = FuncoesPCLink7.WLePesoTIs(this.Conexao, pesoBruto, pesoLiquido, pesoTara, estavel, codAux, numCaixa, motivoParada, valor, tipoCaixa, nivel, codigoStatus, motPagto, totalPesagem, totalValor, pesoPico);

            this.PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            this.PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            this.PesoTara = FuncoesPCLink7.ListaBytesParaString(pesoTara);
            this.Estavel = FuncoesPCLink7.ListaBytesParaString(estavel) == "e\0";

            return retorno == 1;
        }
    }

    /// <summary>
    /// Reads the TS3XETQ model through WLePesoTS3XETQ. Its extra buffers for label number, price,
    /// product number and response data are not exposed by this class.
    /// </summary>
    internal class ConexaobalancaTS3XETQ : ConexaoBalancaEthernet
    {
        public ConexaobalancaTS3XETQ(string ip, int tipo, int conexao) : base(ip, tipo, conexao)
        {
        }

        protected override bool LerPeso()
        {
            byte[] pesoBruto = new byte[8];
            byte[] pesoLiquido = new byte[10];
            byte[] pesoTara = new byte[8];
            byte[] codigoStatus = new byte[6];
            byte[] estavel = new byte[2];
            byte[] numeroEtiqueta = new byte[2];
            byte[] valor = new byte[7];
            byte[] precoProduto = new byte[8];
            byte[] aguardandoResp = new byte[21];
            byte[] pesoOrigemResposta = new byte[2];
            byte[] numProduto = new byte[6];

            int retorno = FuncoesPCLink7.WLePesoTS3XETQ(this.Conexao, pesoBruto, pesoLiquido, pesoTara, estavel, numeroEtiqueta, valor, precoProduto, aguardandoResp, pesoOrigemResposta, numProduto);

            this.PesoBruto = FuncoesPCLink7.ListaBytesParaString(pesoBruto);
            this.PesoLiquido = FuncoesPCLink7.ListaBytesParaString(pesoLiquido);
            this.PesoTara = FuncoesPCLink7.ListaBytesParaString(pesoTara);
            this.Estavel = FuncoesPCLink7.ListaBytesParaString(estavel) == "e\0";

            return retorno == 1;
        }
    }

    #endregion Modelios Ethernet
}
