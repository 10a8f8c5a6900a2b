/*
 * Polls a scale over a numbered connection on a background thread and publishes gross, net and
 * tare weights. The constructor stores IP, model and connection number and starts the thread at
 * once. The thread opens the link with WAbre, then every 250 ms calls the virtual LerPeso and
 * raises OnLeituraPeso when it returns true; if the open fails it raises OnErroAbrirConexao
 * instead. Both events are raised on the reading thread. Subclasses supply LerPeso and EnviaTara.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ConfiguraService.Enums;
using SRV_PCLINK7.Funcoes;

namespace ExemploMultithread
{
    class ConexaoBalanca
    {
        /// <summary>
        /// Every PCLink7 return code in these classes is compared against this value to decide
        /// success.
        /// </summary>
        protected const int SUCESSO_COMUNICACAO = 1;
        protected const string VAZIO = "";

        /// <summary>
        /// Written by Encerra on the caller's thread and read by the loop on the reading thread.
        /// </summary>
        private bool threadLeituraAtiva;

        private Thread threadLeitura;

        public event EventHandler OnLeituraPeso;

        public event EventHandler OnErroAbrirConexao;

        public string IP { get; private set; }

        public string PesoBruto { get; protected set; }

        public string PesoLiquido { get; protected set; }

        public string PesoTara { get; protected set; }

        public EnumModeloBalancaEthernet Tipo { get; private set; }

        public int Retorno { get; private set; }

        public int IdSetaIP { get; private set; }

        public int Conexao { get; private set; }

        public ConexaoBalanca(string ip, int tipo, int conexao)
        {
            IP = ip;
            // The int is cast without a range check, so a value outside EnumModeloBalancaEthernet is
            // passed on to WAbre as is.
            Tipo = (EnumModeloBalancaEthernet)tipo;
            Conexao = conexao;
            // The thread starts inside the constructor, so an OnErroAbrirConexao raised early
            // reaches only handlers attached before then.
            Inicializa();
        }

        private void Inicializa()
        {
            IniciaThreadLeitura();
        }

        private void IniciaThreadLeitura()
        {
            threadLeituraAtiva = true;
            threadLeitura = new Thread(new ThreadStart(ExecutaLeitura));
            threadLeitura.Name = "Thread de Leitura: IP " + IP;
            // A background thread does not keep the process alive at exit.
            threadLeitura.IsBackground = true;
            threadLeitura.Start();
        }

        private void ExecutaLeitura()
        {
            if (FuncoesPCLink7.WAbre(Conexao, (int)Tipo, IP) == SUCESSO_COMUNICACAO)
            {
                // The loop ends only after Encerra clears the flag, and WFecha runs whether the
                // loop exits or the thread is aborted.
                try
                {
                    while (threadLeituraAtiva)
                    {
                        // The base LerPeso returns false, so a plain ConexaoBalanca never raises
                        // OnLeituraPeso.
                        if (LerPeso())
                            OnLeituraPeso?.Invoke(this, new EventArgs());

                        // The 250 ms pause gives about four reads per second.
                        Thread.Sleep(250);
                        Application.DoEvents();
                    }
                }
                finally
                {
                    FuncoesPCLink7.WFecha(Conexao);
                }
            }
            else
                OnErroAbrirConexao?.Invoke(this, new EventArgs());
        }

        internal void Encerra()
        {
            EncerraThreadLeitura();
        }

        private void EncerraThreadLeitura()
        {
            // Clearing the flag and waiting 500 ms lets the loop finish its current pass and leave
            // through the finally. Abort then stops a thread still blocked, and Join waits for it
            // to end.
            threadLeituraAtiva = false;
            Thread.Sleep(500);
            threadLeitura.Abort();
            threadLeitura.Join();

            // The weights are cleared only after Join, so a read still in progress cannot
            // overwrite them.
            PesoBruto = VAZIO;
            PesoLiquido = VAZIO;
            PesoTara = VAZIO;
        }

        internal void Reconecta()
        {
            // Reconnects with the same IP, model and connection number, and the new thread
            // replaces the stored one.
            Encerra();
            Inicializa();
        }

        protected virtual bool LerPeso()
        {
            return false;
        }

        internal void Tarar(string tara)
        {
            EnviaTara(tara);
        }

        protected virtual bool EnviaTara(string tara)
        {
            return false;
        }

        private static object leituraPesoLocker = new object();
    }
}
