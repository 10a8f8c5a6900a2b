/*
 * Polls one scale on a Firex board at an IP address, using a background thread started by the
 * constructor. Each pass, about every 500 ms, gets the board number from Seta_Ip and loads the
 * configured model on board channel "A" to get a channel number. It then selects and updates that
 * channel and, on success, stores gross, net and tare as strings and raises OnLeituraPesoCanal1.
 * Reconecta stops and joins the thread, closes and deletes the current channel, and starts a new
 * thread.
 */
using System;
using System.Threading;

using ConfiguraService.Enums;

using SRV_PCLINK7.Funcoes;

using Alnolor.Componentes.Logger;

namespace SRV_PCLINK7.ConexaoFirex
{
    internal class ConexaoBalancaFirex
    {
        public string PesoBruto { get; protected set; }
        public string PesoLiquido { get; protected set; }
        public string PesoTara { get; protected set; }
        /// <summary>
        /// Set to true on each successful update and never set to false in this class.
        /// </summary>
        public bool Estavel { get; protected set; }
        /// <summary>
        /// Channel number returned by the model loader. It is rewritten on every pass and used by
        /// Reconecta to close and delete the channel.
        /// </summary>
        public int Canal { get; protected set; }
        public string IP { get; private set; }
        public EnumModeloBalancaSerialFirex Tipo { get; private set; }

        public int Conexao { get; private set; }

        /// <summary>
        /// Marked volatile so the loop sees the false written by Reconecta on another thread;
        /// Reconecta's Join relies on the loop exiting through this flag.
        /// </summary>
        private volatile bool threadLeituraAtiva;
        private Thread threadLeitura;

        private static object leituraPesoLocker=new object();
        /// <summary>
        /// Board number from Seta_Ip, refreshed each pass before CarregaModelo reads it.
        /// </summary>
        private int NumPlacaFirex1;

        public event EventHandler OnLeituraPesoCanal1;

        public ConexaoBalancaFirex(string ip, int tipo, int conexao)
        {
            IP = ip;
            Tipo = (EnumModeloBalancaSerialFirex)tipo;
            Conexao = conexao;
            Inicializa();
        }

        private void Inicializa()
        {
            IniciaThreadLeitura();
        }

        private void IniciaThreadLeitura()
        {
            this.threadLeituraAtiva = true;

            this.threadLeitura = new Thread(new ThreadStart(ExecutaLeitura));

            this.threadLeitura.Name = "Thread de Leitura: Firex " + IP;

            this.threadLeitura.IsBackground = true;

            this.threadLeitura.Start();
        }

        /// <summary>
        /// The board and channel are set up again on every pass, not once per connection, and the
        /// 500 ms sleep runs after every outcome.
        /// </summary>
        private void ExecutaLeitura()
        {
            while (this.threadLeituraAtiva)
            {
                this.NumPlacaFirex1 = FuncoesPCLink7.Seta_Ip(this.IP);

                bool carregou = this.CarregaModelo("A"); //Carregando o Canal da Balança firex caso ela seja do tipo CANAL A.

                // A failed load writes two log lines: this one under the connection category and
                // the one in the else branch under the error category.
                if (!carregou)
                {
                    Logger.GeraLog(string.Format("Não foi possivel realizar conexão {0} no IP {1} da Firex tipo {2}. ", this.Conexao, IP, this.Tipo), CategoriaLogAplicacao.Conexao);
                }

                if (carregou)
                {
                    // A nonzero Select_Canal counts as success, while Update_Canal counts as
                    // success only when it returns 0.
                    if (FuncoesPCLink7.Select_Canal(this.Canal) != 0)
                    {
                        // Logged on every pass whose select succeeds, not only the first.
                        Logger.GeraLog(string.Format("Conexão {0} no IP {1} da Firex tipo {2} estabelecida com sucesso. ", this.Conexao, IP, this.Tipo), CategoriaLogAplicacao.Conexao);

                        if (FuncoesPCLink7.Update_Canal(this.Canal) == 0)
                        {
                            // Numeric ToString without a format uses the thread's current culture,
                            // so 12.5 becomes "12,5" under a culture with comma decimals.
                            this.PesoBruto = FuncoesPCLink7.Gross_Canal_Float(this.Canal).ToString();

                            this.PesoLiquido = FuncoesPCLink7.Net_Canal_Float(this.Canal).ToString();

                            this.PesoTara = FuncoesPCLink7.Tare_Canal_Float(this.Canal).ToString();

                            this.Estavel = true;

                            this.OnLeituraPesoCanal1?.Invoke(this, new EventArgs());
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
                else
                {
                    Logger.GeraLog(string.Format("Não foi possível realiza a conexão {0} no IP {1} da Firex tipo {2}.", this.Conexao, IP, this.Tipo), CategoriaLogAplicacao.Erro);
                }

                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Canal is reset to 0 first, so a Tipo with no case keeps 0 and counts as loaded; only a
        /// negative channel from a loader gives false. For example, W9091 returning -1 gives false
        /// and leaves Canal at -1.
        /// </summary>
        private bool CarregaModelo(string CanalFirex)
        {
            this.Canal = 0;

            switch (this.Tipo)
            {
                case EnumModeloBalancaSerialFirex.W9091:

                    this.Canal = FuncoesPCLink7.W9091(this.NumPlacaFirex1, CanalFirex);
                    break;
                case EnumModeloBalancaSerialFirex.WOhaus:

                    this.Canal = FuncoesPCLink7.WOhaus(this.NumPlacaFirex1, CanalFirex);
                    break;
                case EnumModeloBalancaSerialFirex.WMSI3360:

                    this.Canal = FuncoesPCLink7.WMSI3360(this.NumPlacaFirex1, CanalFirex);
                    break;
                case EnumModeloBalancaSerialFirex.WMSI6260:

                    this.Canal = FuncoesPCLink7.WMSI6260(this.NumPlacaFirex1, CanalFirex);
                    break;
                case EnumModeloBalancaSerialFirex.WIND:

                    this.Canal = FuncoesPCLink7.WIND(this.NumPlacaFirex1, CanalFirex);
                    break;
                case EnumModeloBalancaSerialFirex.WBCS21:

                    this.Canal = FuncoesPCLink7.WBCS21(this.NumPlacaFirex1, CanalFirex);
                    break;
                case EnumModeloBalancaSerialFirex.WPRIX_LAB:

                    this.Canal = FuncoesPCLink7.WPRIX_LAB(this.NumPlacaFirex1, CanalFirex);
                    break;
                default:
                    break;
            }

            return this.Canal >= 0 ? true : false;
        }

        /// <summary>
        /// Negative channel numbers are skipped; a valid channel is closed before it is deleted.
        /// </summary>
        public void EncerraCanalFirex(int canal)
        {
            if (canal >= 0)
            {
                FuncoesPCLink7.Close_Canal(canal);

                FuncoesPCLink7.Deleta_Canal(canal);
            }
        }

        /// <summary>
        /// The previous reading thread is stopped and awaited before the channel is closed and a
        /// new reading thread is started.
        /// </summary>
        internal void Reconecta()
        {
            this.threadLeituraAtiva = false;

            // Join is skipped when this runs on the reading thread itself, for example from an
            // OnLeituraPesoCanal1 handler, because a thread joining itself would wait forever.
            // Otherwise Join waits out the 500 ms sleep plus any call in progress.
            if (this.threadLeitura != null && this.threadLeitura != Thread.CurrentThread)
            {
                this.threadLeitura.Join();
            }

            // Runs after Join, so the old thread is no longer using Canal when it is closed.
            this.EncerraCanalFirex(this.Canal);

            this.Inicializa();
        }
    }
}
