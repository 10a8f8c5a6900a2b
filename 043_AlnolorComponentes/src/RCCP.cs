/*
 * Drives a scale on a serial line (9600 baud, 8 data bits, no parity, one stop bit) through
 * ProtocoloRCCP. IniciaLeitura wires the protocol events and sends RT. Each reply reaching the
 * command handler then triggers the next request, so RT, RTT and VP keep cycling while connected.
 * A 2-second timer re-sends RT when no reply has been handled recently. Weights decoded by the
 * protocol are stored as the last reading and forwarded through OnPesoPronto. ParaLeitura unwires
 * the events and stops both the cycle and the timer.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Alnolor.Componentes.Protocolos;

namespace Alnolor.Componentes
{
    public class RCCP : Periferico
    {
        /// <summary>
        /// Width of numeric values sent to the scale. Tara and EnviaPMP pad to it, and
        /// ObtemCasasInteirasBalanca subtracts CasasDecimais from it.
        /// </summary>
        public const int tamanhoPeso = 9;

        /// <summary>
        /// Gates both the command handler and the timer; IniciaLeitura sets it and ParaLeitura
        /// clears it.
        /// </summary>
        private bool isConectado;
        private ProtocoloRCCP protocoloRCCP;
        private System.Timers.Timer timer;

        private int FCasasDecimais;

        private long kgsPorSegundo = -1;
        private long kgsPorSegundoExibicao = -1;


        private DadosDePesagemGenerico FUltimoPeso;
        /// <summary>
        /// Time of the last handled reply; the timer compares it with now to decide whether to
        /// re-send RT.
        /// </summary>
        private DateTime dataUltimoDado;

        public RCCP()
        {
            AssociaFuncaoAoEventoOnDadosProntos(OnDadosChegam);

            protocoloRCCP = new ProtocoloRCCP();

            this.ProtocoloComunicacao = protocoloRCCP;

            BaudRate = 9600;
            Paridade = Parity.None;
            DataBits = 8;
            StopBits = StopBits.One;
            ConfiguraTimerManterConectado();
        }


        public int CasasDecimais
        {
            get { return FCasasDecimais; }
            set { FCasasDecimais = value; }
        }

        private void ConfiguraTimerManterConectado()
        {
            if (timer == null)
            {
                timer = new System.Timers.Timer();
            }

            // Removing before adding keeps a single Elapsed subscription even if this runs more
            // than once.
            timer.Elapsed -= TimerManterConectado_Elapsed;
            timer.Elapsed += TimerManterConectado_Elapsed;

            //manda o pacote a cada 2 segundos
            timer.Interval = 2000;
        }

        private void TimerManterConectado_Elapsed(object sender, EventArgs e)
        {
            // Disabled while handling so a slow send cannot overlap the next tick; it is
            // re-enabled at the end.
            timer.Enabled = false;
            if (isConectado)
            {
                //Caso nao seja recebido dados do protocolo a mais tempo que 3 segundos,
                //envia o pacote para o periferico manter a conexao aberta
                var resultadoSubtracao = DateTime.Now.Subtract(dataUltimoDado);

                // TotalSeconds is truncated: a gap of 2.9 s gives 2 and sends nothing, while a gap
                // of 3.0 s gives 3 and sends RT.
                if ((int)resultadoSubtracao.TotalSeconds > 2)
                {
                    this.LerPesoAtual();
                }
            }

            timer.Enabled = true;
        }

        private void OnDadosChegam(object sender, string comando, string dados)
        {
            if (isConectado)
            {
                // Waits 150 ms before sending the follow-up command for this reply.
                Thread.Sleep(150);

                // Data starting with '^', 'v' or 'E' takes priority over the command name and
                // always asks for the weight again. Otherwise the reply chooses the next request:
                // RT leads to RTT, RTT to VP, and VP or Q back to RT, so the scale is polled in a
                // loop. Any other command sends nothing but still refreshes dataUltimoDado.
                if (dados.IndexOf('^') == 0 || dados.IndexOf('v') == 0 || dados.IndexOf('E') == 0)
                {
                    LerPesoAtual();
                }
                else if(comando == "RT")
                {
                    LerTaraAtual();
                }
                else if (comando == "RTT")
                {
                    LerPecas();
                }
                else if (comando == "VP")
                {
                    LerPesoAtual();
                }
                else if (comando == "Q")
                {
                    LerPesoAtual();
                }

                // Updated even when no command was sent, which delays the timer's fallback RT.
                dataUltimoDado = DateTime.Now;
            }
        }

        private void rccp_OnErroProtocolo(object sender, EventArgs e)
        {
            if (OnErroProtocolo != null)
            {
                ErroProtocoloEventArgs args = new ErroProtocoloEventArgs();

                args.TipoErro = TipoErroProtocolo.Desconhecido;

                OnErroProtocolo(this, args);
            }
        }

        private void rccp_OnDadosProntos(object sender, DadosDePesagemGenerico objeto)
        {
            // Stored for UltimoPeso before subscribers are notified.
            FUltimoPeso = objeto;

            kgsPorSegundo++;

            //subindo o evento
            if (OnPesoPronto != null)
            {
                OnPesoPronto(this, objeto);
            }
        }
        
        public void IniciaLeitura()
        {
            // Each handler is removed before being added, so calling IniciaLeitura twice does not
            // duplicate events.
            protocoloRCCP.OnDadosProntos -= rccp_OnDadosProntos;
            protocoloRCCP.OnDadosProntos += rccp_OnDadosProntos;

            protocoloRCCP.OnErroProtocolo -= rccp_OnErroProtocolo;
            protocoloRCCP.OnErroProtocolo += rccp_OnErroProtocolo;

            protocoloRCCP.OnRetornoComando -= new ProtocoloRCCP.RetornoComandoEventHandler(OnDadosChegam);
            protocoloRCCP.OnRetornoComando += new ProtocoloRCCP.RetornoComandoEventHandler(OnDadosChegam);

            dataUltimoDado = DateTime.Now;
            // RT followed by a carriage return and a line feed.
            PacoteParaManterConectado = "RT" + Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString();
            timer.Enabled = true;
            // Set before the first RT, so that RT's reply is already handled by the command
            // handler.
            isConectado = true;
            LerPesoAtual();
        }

        public void ParaLeitura()
        {
            protocoloRCCP.OnDadosProntos -= rccp_OnDadosProntos;
            protocoloRCCP.OnErroProtocolo -= rccp_OnErroProtocolo;
            protocoloRCCP.OnRetornoComando -= new ProtocoloRCCP.RetornoComandoEventHandler(OnDadosChegam);

            timer.Enabled = false;
            // Any reply arriving after this is ignored by the command handler.
            isConectado = false;
        }

        private void OnDadosChegam(object sender, DadosProtocoloEventArgs e)
        {
            // Raw port data goes to the current protocol for decoding; when there is no protocol,
            // it is dropped.
            if (ProtocoloComunicacao != null)
            {
                ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }

        public void LerTodosDadosDePeso()
        {
            EnviaComandoPorString("Q");
        }

        public void LerPesoAtual()
        {
            EnviaComandoPorString("RT");
        }

        public void LerTaraAtual()
        {
            EnviaComandoPorString("RTT");
        }

        /// <summary>
        /// Faz a balanca zerar!!!
        /// </summary>
        public void Zerar()
        {
            EnviaComandoPorChar('Z');
        }

        /// <summary>
        /// Le o peso atual com indicaoor de peso estavel
        /// </summary>
        public void LerPesoAtualEstavel()
        {
            EnviaComandoPorChar('S');
        }

        public void LerPecas()
        {
            EnviaComandoPorString("VP");
        }
        private void EnviaComandoPorString(string comando)
        {
            EnviaComando(comando);
        }
        private void EnviaComando(string comando)
        {
            byte[] value = Metodos.ConvertStringToByteList(comando);

            EnviaMensagemPeriferico(value, false, 1024);
        }
        private void EnviaComandoPorChar(char comando)
        {
            EnviaComandoPorString(char.ToString(comando));
        }
        public void Tara()
        {
            EnviaComandoPorChar('T');
        }
        private string ObtemDescricaoCasasDecimaisComandosECC1()
        {
            // Builds a format string with one zero per decimal place: CasasDecimais 3 gives
            // "0.000".
            string retorno = "0.";

            for (int i = 1; i <= CasasDecimais; i++)
            {
                retorno += "0";
            }

            return retorno;
        }
        private int ObtemCasasInteirasBalanca()
        {
            // With CasasDecimais 3, the integer part has 9 - 3 = 6 places.
            return tamanhoPeso - CasasDecimais;
        }
        
        //envia a tara como parametro para a balanca
        public void Tara(decimal Valor)
        {
            // The unformatted value is right-aligned to 9 characters, so 1.5 becomes six spaces
            // followed by "1.5". Values longer than 9 characters are neither padded nor cut.
            string valorFormatado = Valor.ToString().PadLeft(tamanhoPeso);

            // The current culture can produce a comma separator, but the scale command is sent
            // with a dot.
            valorFormatado = valorFormatado.Replace(',', '.');
            EnviaComandoPorString("PT" + valorFormatado);
        }

        /// <summary>
        /// Comando para envio da PMP via comunicação.
        /// </summary>
        /// <param name="Valor">Valor a ser enviado para a balança.</param>
        public void EnviaPMP(decimal Valor)
        {
            // With CasasDecimais 2, 12.5 becomes "12.50", and four spaces in front bring it to 9
            // characters, so "PM    12.50" is sent.
            string valorFormatado = Valor.ToString(ObtemDescricaoCasasDecimaisComandosECC1()).PadLeft(tamanhoPeso);

            valorFormatado = valorFormatado.Replace(',', '.');
            EnviaComandoPorString("PM" + valorFormatado);
        }

        public void MudarModoDeOperacao(ModosDeOperacaoBaykon modo)
        {
            // Sends the mode's numeric enum value after ZM; a mode whose value is 2 becomes "ZM2".
            EnviaComandoPorString("ZM" + ((int)modo).ToString());
        }

        public event PesoProntoGenericoEventHandler OnPesoPronto;

        public void RemoveEventosPesoPronto()
        {
            if (OnPesoPronto != null)
            {
                // GetInvocationList returns a separate array, so removing handlers inside the loop
                // does not change what is iterated. Once all are removed, the event is null.
                foreach (var i in OnPesoPronto.GetInvocationList())
                {
                    OnPesoPronto -= (PesoProntoGenericoEventHandler)i;
                }
            }            
        }

        public event ErroProtocoloEventHandler OnErroProtocolo;

        public void RemoveEventosErroProtocolo()
        {
            if (OnErroProtocolo != null)
            {
                // Same removal pattern as for OnPesoPronto, applied to the error event.
                foreach (var i in OnErroProtocolo.GetInvocationList())
                {
                    OnErroProtocolo -= (ErroProtocoloEventHandler)i;
                }
            }           
        }

        public void RemoveTodosEventos()
        {
            RemoveEventosPesoPronto();
            RemoveEventosErroProtocolo();
        }

        /// <summary>
        /// Returns the last reading stored by rccp_OnDadosProntos; it changes only when the
        /// protocol raises OnDadosProntos.
        /// </summary>
        public DadosDePesagemGenerico UltimoPeso()
        {
            return FUltimoPeso;
        }
    }
}
