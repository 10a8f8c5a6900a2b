using System.IO.Ports;
using System.Timers;
using System;
using System.Collections.Generic;

namespace Alnolor.Componentes
{
    public class BSI : Periferico
    {
        public const int tamanhoPeso = 7;
        public const int tamanhoPesoPMP = 11;
        public const int tamanhoPrecisaExtraPMP = 3;

        System.Timers.Timer tm;
        bool continua;
        ProtocoloBSI _protocolobsi;

        List<string> mensagensPendentes = new List<string>();
        byte ProximoComando1Segundo = 0;
        DadosDePesagemGenerico ultimoPeso;

        /// <summary>
        /// Construtor da balança que configura o objeto para inicialização
        /// </summary>
        public BSI()
        {
            // Raw packets from the port go to the protocol parser through the
            // DadosProtocoloEventArgs overload.
            AssociaFuncaoAoEventoOnDadosProntos(Balanca_OnDadosRecebidos);

            //Cria o protcolo de comunicação e associa os eventos
            _protocolobsi = new ProtocoloBSI();
            // The protocol events below are cast back to ProtocoloBSI, so ProtocoloComunicacao
            // must stay this instance.
            this.ProtocoloComunicacao = _protocolobsi;

            ((ProtocoloBSI)this.ProtocoloComunicacao).OnDadosProntos += new ProtocoloBSI.DadosProntosBSIEventHandler(this.Balanca_OnDadosRecebidos);
            ((ProtocoloBSI)this.ProtocoloComunicacao).OnErroCKS += new EventHandler(this.Balanca_OnErroCKS);
            ((ProtocoloBSI)this.ProtocoloComunicacao).OnErroProtocolo += new EventHandler(this.Balanca_OnDadosRecebidos);

            //Inicializa as configurações default
            this.BaudRate = 9600;
            this.Paridade = Parity.None;
            this.DataBits = 8;
            this.StopBits = StopBits.One;

            tm = new System.Timers.Timer();
            tm.Interval = 200;
            // This resolves to the ElapsedEventArgs overload, the polling tick.
            tm.Elapsed += new ElapsedEventHandler(this.Balanca_OnDadosRecebidos);
        }

        int _casasDecimais;

        /// <summary>
        /// Configura ou obtem o número de casas decimais da balança
        /// </summary>
        public int CasasDecimais
        {
            get { return this._casasDecimais; }
            set { this._casasDecimais = value; }
        }

        #region Eventos
        private void Balanca_OnDadosRecebidos(object sender, System.EventArgs e)
        {
            if (OnErroProtocolo != null)
            {
                ErroProtocoloEventArgs args = new ErroProtocoloEventArgs();
                args.TipoErro = TipoErroProtocolo.Desconhecido;
                OnErroProtocolo(this, args);
            }
        }

        private void Balanca_OnErroCKS(object sender, System.EventArgs e)
        {
            if (OnErroProtocolo != null)
            {
                ErroProtocoloEventArgs args = new ErroProtocoloEventArgs();
                args.TipoErro = TipoErroProtocolo.CKS;
                OnErroProtocolo(this, args);
            }
        }

        private void Balanca_OnDadosRecebidos(object sender, DadosDePesagemGenerico e)
        {
            // Kept so UltimoPeso can hand out the latest reading.
            ultimoPeso = e;

            if (OnPesoPronto != null)
            {
                OnPesoPronto(this, e);
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Inicia ciclo de comando automático para leitura do que está na balança
        /// </summary>
        public void IniciaLeitura()
        {
            continua = true;

            //Inicia o ciclo após um delay
            tm.Start();
        }

        /// <summary>
        /// Termina o ciclo de leitura da balança no caso da balança estar em um ciclo de comandos
        /// automáticos.
        /// </summary>
        public void ParaLeitura()
        {
            continua = false;
            tm.Stop();
        }

        /// <summary>
        /// Método periódico com propósito de ler os comandos conforme necessário
        /// </summary>
        private void Balanca_OnDadosRecebidos(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Stopping first keeps the next tick from firing while this one is still sending;
                // the finally block restarts the timer only while continua is true, so ParaLeitura
                // during a tick stays stopped.
                tm.Stop();

                // Queued commands (tare, zero, APW and the rest) take priority over polling, and
                // only one message goes out per 200 ms tick, so a long queue delays the next
                // weight poll.
                if (mensagensPendentes.Count > 0)
                {
                    EnviaProximaMensagemPendente();
                }
                else
                {
                    // Polling rotates A, APW, Q across three consecutive ticks, so each value is
                    // refreshed about every 600 ms when nothing else is queued.
                    switch (ProximoComando1Segundo)
                    {
                        case 1:
                            this.ReadAPW();
                            ProximoComando1Segundo = 2;
                            break;
                        case 2:
                            this.ReadQuantity();
                            ProximoComando1Segundo = 0;
                            break;
                        default:
                            this.ReadAllWeightData();
                            ProximoComando1Segundo = 1;
                            break;
                    }
                    // The Read call above only queued its command because continua is true, so
                    // this sends it in the same tick.
                    EnviaProximaMensagemPendente();
                }
            }
            finally
            {
                if (continua)
                {
                    tm.Start();
                }
            }
        }

        private void EnviaProximaMensagemPendente()
        {
            // Throws if the list is empty; callers reach this only after a Count check or right
            // after a command was queued.
            string comando;
            lock (mensagensPendentes)
            {
                comando = mensagensPendentes[0];
                mensagensPendentes.RemoveAt(0);
            }
            EnviaImediatamente(comando);
        }

        /// <summary>
        /// Evento chamado pelo protocolo de comunicação da balança assim que dados completos de um pacote são
        /// interpretados pelo protocolo de comunicação da balança
        /// </summary>
        private void Balanca_OnDadosRecebidos(object sender, DadosProtocoloEventArgs e)
        {
            //Trata o pacote recebido caso exista um protocolo de comunicação associado a balança
            if (ProtocoloComunicacao != null)
            {
                ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }

        /// <summary>
        /// Envia um comando de leitura dos dados de peso da balança. Utilizado para uma situação forçada fora do ciclo de comando automático
        /// </summary>
        public void ReadAllWeightData()
        {
            Envia("A");
        }

        /// <summary>
        /// Limpa o valor da Tara da balança
        /// </summary>
        public void ClearTareMemory()
        {
            Envia("C");
        }

        public void ReadCurrentStableWeight()
        {
            Envia("P");
        }

        public void ReadAPW()
        {
            Envia("APW");
        }

        private void Envia(string mensagem)
        {
            // While the polling cycle runs, commands are queued so they do not interleave with a
            // poll on the serial line; when it is stopped they go out at once.
            if (continua)
            {
                EnviaPendente(mensagem);
            }
            else
            {
                EnviaImediatamente(mensagem);
            }
        }

        private void EnviaPendente(string mensagem)
        {
            // The list is locked; it is written from caller threads and read on the timer
            // thread.
            lock (mensagensPendentes)
            {
                mensagensPendentes.Add(mensagem);
            }
        }

        private void EnviaImediatamente(string mensagem)
        {
            byte[] comandoLeitura = Metodos.ConvertStringToByteList(mensagem);
            EnviaMensagemPeriferico(comandoLeitura, false, 1024);
        }

        /// <summary>
        /// Envia um comando de leitura dos status da balança
        /// </summary>
        public void ReadStatus()
        {
            Envia("S");
        }

        /// <summary>
        /// Envia um comando de Tara imediato para a balança
        /// </summary>
        public void Tare()
        {
            Envia("T");
        }

        private string FormatoTareOuAPW()
        {
            string StrFormat = string.Empty;

            // Example: with CasasDecimais = 2, KgAntes is 5 and the format is "#####.##".
            for (int i = 1; i <= KgAntes(); i++)
            {
                StrFormat += "#";
            }

            StrFormat += ".";

            for (int i = 1; i <= CasasDecimais; i++)
            {
                StrFormat += "#";
            }

            return StrFormat;
        }

        private int KgAntes()
        {
            // Total field width is 7 characters of digits, split between integer and decimal
            // places.
            return tamanhoPeso - CasasDecimais;
        }

        private int KgAntesPMP()
        {
            // Example: with CasasDecimais = 2, 11 - 2 - 3 = 6 integer places and 5 decimal places,
            // format "######.#####".
            return tamanhoPesoPMP - CasasDecimais - tamanhoPrecisaExtraPMP;
        }

        private string FormatoTareOuAPWPMP()
        {
            string StrFormat = string.Empty;

            for (int i = 1; i <= KgAntesPMP(); i++)
            {
                StrFormat += "#";
            }

            StrFormat += ".";

            for (int i = 1; i <= CasasDecimais + tamanhoPrecisaExtraPMP; i++)
            {
                StrFormat += "#";
            }

            return StrFormat;
        }

        /// <summary>
        /// Envia um comando de Tara imediato para a balança
        /// </summary>
        /// <param name="Valor">valor de tara</param>
        public void Tare(string Valor)
        {
            // Convert.ToDecimal uses the current culture, so Valor must use that culture's decimal
            // separator.
            decimal valorTara = Convert.ToDecimal(Valor);
            // "#" places print no leading or trailing zeros, and the result is not padded to a
            // fixed width; Replace forces a dot for the scale when the culture writes a comma.
            string tara = valorTara.ToString(FormatoTareOuAPW()).Replace(',', '.');

            Envia("TN" + tara);
        }

        /// <summary>
        /// Envia um comando de Zero para a balança
        /// </summary>
        public void Zero()
        {
            Envia("Z");
        }

        /// <summary>
        /// Reseta a balança
        /// </summary>
        public void Reset()
        {
            Envia("R");
        }

        /// <summary>
        /// Envia um comando de leitura da quantidade de um pacote pesado pela balança no mesmo formato do PMP
        /// </summary>
        public void ReadQuantity()
        {
            Envia("Q");
        }

        /// <summary>
        /// Escreve o peso médio da peça na balança
        /// </summary>
        /// <param name="Valor">valor de peso</param>
        public void WriteAPW(string Valor)
        {
            decimal valorTara = Convert.ToDecimal(Valor);
            // The APW value carries three more decimal places than the weight.
            string apw = valorTara.ToString(FormatoTareOuAPWPMP());

            apw = apw.Replace(',', '.');

            Envia("APW" + apw);
        }
        // ========================================================
        //Eventos
        // ========================================================

        /// <summary>
        /// Evento de Peso Pronto de uma peça
        /// </summary>
        public event PesoProntoGenericoEventHandler OnPesoPronto;

        /// <summary>
        /// Remove todos os eventos de peso pronto
        /// </summary>
        public void RemoveEventosPesoPronto()
        {
            if (OnPesoPronto != null)
            {
                // Unsubscribes each delegate in turn, leaving the event null.
                foreach (Delegate d in OnPesoPronto.GetInvocationList())
                {
                    this.OnPesoPronto -= (PesoProntoGenericoEventHandler)d;
                }
            }
        }

        /// <summary>
        /// Evento de erro de protocolo
        /// </summary>
        /// <remarks>Classe usando como delegate <see cref="ErroProtocoloEventHandler"/></remarks>
        public event ErroProtocoloEventHandler OnErroProtocolo;

        /// <summary>
        /// Remove todos os eventos de erro de protocolo
        /// </summary>
        public void RemoveEventosErroProtocolo()
        {
            if (OnErroProtocolo != null)
            {
                foreach (Delegate d in OnErroProtocolo.GetInvocationList())
                {
                    this.OnErroProtocolo -= (ErroProtocoloEventHandler)d;
                }
            }
        }

        public void RemoveTodosEventos()
        {
            RemoveEventosPesoPronto();
            RemoveEventosErroProtocolo();
        }

        public DadosDePesagemGenerico UltimoPeso()
        {
            DadosDePesagemGenerico retorno = ultimoPeso;
            // Each reading is returned once; a second call before a new packet yields an empty
            // DadosDePesagemGenerico.
            ultimoPeso = new DadosDePesagemGenerico();

            return retorno;
        }
        #endregion
    }
}
