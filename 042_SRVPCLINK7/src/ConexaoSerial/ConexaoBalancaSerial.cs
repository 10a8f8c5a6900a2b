/*
 * Polls a scale on a serial port, using a background thread started by the constructor. Each pass
 * loads the configured model on port COM+1 to get a channel number, then selects and updates the
 * channel. On success it logs, stores gross, net and tare as strings, sets Estavel, raises
 * OnLeituraPeso and pauses 500 ms. EncerraCanalSerial closes and deletes the channel, stops the
 * thread and clears the readings; Reconecta calls it and then starts a new thread.
 */
using System;
using System.Threading;

using ConfiguraService.Enums;

using SRV_PCLINK7.Funcoes;

using Alnolor.Componentes.Logger;

namespace SRV_PCLINK7.ConexaoSerial
{
    internal class ConexaoBalancaSerial
    {
        public string PesoBruto { get; protected set; }
        public string PesoLiquido { get; protected set; }
        public string PesoTara { get; protected set; }
        public bool Estavel { get; protected set; }
        /// <summary>
        /// Starts at 0 and is rewritten by CarregaModelo on each pass. A Tipo with no case leaves
        /// the previous value in place.
        /// </summary>
        public int Canal { get; protected set; }
        public EnumModeloBalancaSerialFirex Tipo { get; private set; }

        public int Conexao { get; private set; }
        // Serial / COM
        public int COM { get; private set; }

        private bool threadLeituraAtiva;

        private Thread threadLeitura;

        private static object leituraPesoLocker=new object();

        /// <summary>
        /// Raised on the reading thread after each successful update, with this instance as sender.
        /// </summary>
        public event EventHandler OnLeituraPeso;

        public ConexaoBalancaSerial(int tipo, int COM, int conexao)
        {
            this.COM = COM;
            this.Tipo = (EnumModeloBalancaSerialFirex)tipo;
            Conexao = conexao;
            this.Inicializa();
        }

        private void Inicializa()
        {
            this.IniciaThreadLeitura();
        }

        private void IniciaThreadLeitura()
        {
            this.threadLeituraAtiva = true;

            this.threadLeitura = new Thread(new ThreadStart(this.ExecutaLeitura));

            this.threadLeitura.Name = string.Format("Thread de Leitura: Serial {0}", this.COM);

            this.threadLeitura.IsBackground = true;

            this.threadLeitura.Start();
        }

        /// <summary>
        /// The channel is released first, then the thread is stopped: the flag is cleared and the
        /// thread gets 500 ms before Abort. Estavel is reset to false along with the three weights.
        /// </summary>
        public void EncerraCanalSerial(int canal)
        {
            if (canal >= 0)
            {
                FuncoesPCLink7.Close_Canal(canal);

                FuncoesPCLink7.Deleta_Canal(canal);
            }
            threadLeituraAtiva = false;

            Thread.Sleep(500);

            this.threadLeitura.Abort();

            this.PesoBruto = "";

            this.PesoLiquido = "";

            this.PesoTara = "";

            this.Estavel = false;
        }
        /// <summary>
        /// The only pause follows a successful update. A negative channel, a failed select or a
        /// failed update goes straight to the next pass.
        /// </summary>
        private void ExecutaLeitura()
        {
            while (this.threadLeituraAtiva)
            {
                // The model is reloaded on every pass, so Canal can change between readings.
                CarregaModelo();

                if (this.Canal >= 0)
                {
                    if (FuncoesPCLink7.Select_Canal(this.Canal) != 0)
                    {
                        if (FuncoesPCLink7.Update_Canal(this.Canal) == 0)
                        {
                            // Written once per successful reading, not only on the first
                            // connection.
                            Logger.GeraLog(string.Format("Conexão {0} na COM {1} do indicador tipo {2} estabelecida com sucesso.", this.Conexao, this.COM+1, this.Tipo), CategoriaLogAplicacao.Conexao);

                            this.PesoBruto = FuncoesPCLink7.Gross_Canal_Float(this.Canal).ToString();

                            this.PesoLiquido = FuncoesPCLink7.Net_Canal_Float(this.Canal).ToString();

                            this.PesoTara = FuncoesPCLink7.Tare_Canal_Float(this.Canal).ToString();

                            this.Estavel = true;

                            this.OnLeituraPeso?.Invoke(this, new EventArgs());
                            Thread.Sleep(500);
                            System.Windows.Forms.Application.DoEvents();
                        }
                        else
                        {
                            // Logged only when the select succeeds but the update returns nonzero.
                            Logger.GeraLog(string.Format("Não foi possível realiza a conexão {0} na COM {1} do indicador tipo {2}.", this.Conexao, this.COM+1, this.Tipo), CategoriaLogAplicacao.Erro);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A negative result means the loader failed, and the read loop skips that pass.
        /// </summary>
        private void CarregaModelo()
        {
            switch (this.Tipo)
            {
                case EnumModeloBalancaSerialFirex.W9091:
                    this.Canal = FuncoesPCLink7.W9091Serial(this.COM+1);
                    break;
                case EnumModeloBalancaSerialFirex.WOhaus:
                    this.Canal = FuncoesPCLink7.WOhausSerial(this.COM+1);
                    break;
                case EnumModeloBalancaSerialFirex.WMSI3360:
                    this.Canal = FuncoesPCLink7.WMSI3360Serial(this.COM+1);
                    break;
                case EnumModeloBalancaSerialFirex.WMSI6260:
                    this.Canal = FuncoesPCLink7.WMSI6260Serial(this.COM+1);
                    break;
                case EnumModeloBalancaSerialFirex.WIND:
                    this.Canal = FuncoesPCLink7.WINDSerial(this.COM+1);
                    break;
                case EnumModeloBalancaSerialFirex.WBCS21:
                    this.Canal = FuncoesPCLink7.WBCS21Serial(this.COM+1);
                    break;
                case EnumModeloBalancaSerialFirex.WPRIX_LAB:
                    this.Canal = FuncoesPCLink7.WPRIX_LABSerial(this.COM+1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The weights read as empty strings and Estavel as false until the new thread's first
        /// successful update.
        /// </summary>
        internal void Reconecta()
        {
            this.EncerraCanalSerial(this.Canal);

            this.Inicializa();
        }
    }
}
