using Alnolor.Componentes.Enum;
using Alnolor.Componentes.MGDLC.Dados;
using Alnolor.Componentes.MGDLC.Dados.EstruturasMGDLC;
using Alnolor.Componentes.MGDLC.Protocolos;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace Alnolor.Componentes.MGDLC
{
    /// <summary>
    /// Comunicação com o MGDLC
    /// </summary>
    public class ConectorMGDLC : Periferico
    {
        #region | Atributos |
        /// <summary>
        /// Último OPCode processado com sucesso.
        /// </summary>
        private string _LastProcessedOPCode;

        /// <summary>
        /// Protocolo utilizado na comunicação com a balança
        /// </summary>
        private EnumProtocoloMGDLC _protocoloMGDLC;

        /// <summary>
        /// Thread para fazer a varredura contínua em busca de celulas
        /// </summary>
        private Thread _threadVarreduraMGDLC;

        /// <summary>
        /// Endereço usado na busca contínua por celulas ainda não encontradas.
        /// Começa em 254 e é incrementado a cada ciclo de varredura, dando a volta no formato BYTE.
        /// </summary>
        private byte _limiteTentativasCelulasNaoEncontradas;

        /// <summary>
        /// Serviço de varredura esteja ou não ativo.
        /// </summary>
        private bool _servicoVarreduraMGDLCEstaAtivo;

        /// <summary>
        /// Serviço de comunicação esteja ou não ativo.
        /// </summary>
        private bool _servicoComunicacaoEstaAtivo;

        /// <summary>
        /// Thread utilizada pelo serviço de comunicação MGDLC para processar as tarefas enfileiradas.
        /// </summary>
        private Thread _threadComunicacaoMGDLC;

        /// <summary>
        /// Lista que irá armazenar as tarefas a serem executas com prioridade
        /// </summary>
        private ConcurrentDictionary<string, InfoTarefaSolicitacao> tarefasPrioritarias = new ConcurrentDictionary<string, InfoTarefaSolicitacao>();

        #endregion

        #region | Eventos |

        /// <summary>
        /// Evento para finalização dos serviços.
        /// </summary>
        private EventHandler servicosFinalizados;

        /// <summary>
        /// Evento com os parametros da célula.
        /// </summary>
        private EventHandler<EventArgsParametrosSTC> chegadaParametrosSTC;

        /// <summary>
        /// Evento de chegada STC.
        /// </summary>
        private EventHandler<EventArgsDadosZTC> chegadaDadosZTC;

        /// <summary>
        /// Evento de retorno da ativação STC.
        /// </summary>
        private EventHandler<EventArgsRetornoAtivacaoSTC> retornoAtivacaoSTC;

        /// <summary>
        /// Evento da informação da célula MG 2000 C12 / DLC
        /// </summary>
        private EventHandler<InfoCelulaPrix> celulaAtualizada;

        /// <summary>
        /// Cells currently known on the bus, keyed by address. It is filled by responses and pruned
        /// by atualizarStatusCelulasCollection.
        /// </summary>
        private ConcurrentDictionary<byte, InfoCelulaPrix> celulasDisponiveis = new ConcurrentDictionary<byte, InfoCelulaPrix>();

        /// <summary>
        /// Endereços de celulas a serem procuradas com prioridade no mini barramento.
        /// </summary>
        public ConcurrentStack<byte> VerificaExistenciaPrioritario = new ConcurrentStack<byte>();

        /// <summary>
        /// Construtor.
        /// </summary>
        public ConectorMGDLC()
        {
            this.UltimosDadosRecebidos = new InfoCelulaPrix();

            // Removing before adding keeps this handler from being attached twice.
            this.OnDadosProntos -= dadosProntos_r30Protocolos;
            this.OnDadosProntos += dadosProntos_r30Protocolos;
        }

        /// <summary>
        /// Listar as celulas disponiveis
        /// </summary>
        public ConcurrentDictionary<byte, InfoCelulaPrix> CelulasDisponiveis
        {
            get
            {
                return celulasDisponiveis;
            }
        }

        /// <summary>
        /// Método responsável por quando necessário atualizar a lista de celulas disponiveis.
        /// </summary>
        /// <param name="celulas"></param>
        private void dadosProntos_r30Protocolos(ConcurrentDictionary<byte, InfoCelulaPrix> celulas)
        {
            // Replaces the whole dictionary reference instead of merging, so entries held only in
            // the old dictionary are no longer seen.
            celulasDisponiveis = celulas;
        }

        #region | Serviços |
        /// <summary>
        /// Evento com o status da comunicação com o mini-barramento.
        /// </summary>
        public event EventHandler OnVarreduraConcluida
        {
            add
            {
                // Lock-free subscribe: the delegate list is rebuilt and swapped in only if no
                // other thread changed it meanwhile; otherwise the loop retries with the newer
                // list.
                EventHandler handler = this.servicosFinalizados;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler, value);
                    handler = Interlocked.CompareExchange(ref this.servicosFinalizados, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
            remove
            {
                // Same compare-and-swap retry as in add, using Delegate.Remove.
                EventHandler handler = this.servicosFinalizados;
                EventHandler eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler, value);
                    handler = Interlocked.CompareExchange(ref this.servicosFinalizados, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
        }

        /// <summary>
        /// Evento da chegada dos parametros da célula.
        /// </summary>
        public event EventHandler<EventArgsParametrosSTC> OnChegadaParametroSTC
        {
            add
            {
                EventHandler<EventArgsParametrosSTC> handler = this.chegadaParametrosSTC;
                EventHandler<EventArgsParametrosSTC> eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler<EventArgsParametrosSTC> value2 = (EventHandler<EventArgsParametrosSTC>)Delegate.Combine(eventHandler, value);
                    handler = Interlocked.CompareExchange(ref this.chegadaParametrosSTC, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
            remove
            {
                EventHandler<EventArgsParametrosSTC> handler = this.chegadaParametrosSTC;
                EventHandler<EventArgsParametrosSTC> eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler<EventArgsParametrosSTC> value2 = (EventHandler<EventArgsParametrosSTC>)Delegate.Remove(eventHandler, value);
                    handler = Interlocked.CompareExchange(ref this.chegadaParametrosSTC, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
        }

        /// <summary>
        /// Evento da chegada dos dados do ZTC.
        /// </summary>
        public event EventHandler<EventArgsDadosZTC> OnChegadaDadosZTC
        {
            add
            {
                EventHandler<EventArgsDadosZTC> handler = this.chegadaDadosZTC;
                EventHandler<EventArgsDadosZTC> eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler<EventArgsDadosZTC> value2 = (EventHandler<EventArgsDadosZTC>)Delegate.Combine(eventHandler, value);
                    handler = Interlocked.CompareExchange(ref this.chegadaDadosZTC, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
            remove
            {
                EventHandler<EventArgsDadosZTC> handler = this.chegadaDadosZTC;
                EventHandler<EventArgsDadosZTC> eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler<EventArgsDadosZTC> value2 = (EventHandler<EventArgsDadosZTC>)Delegate.Remove(eventHandler, value);
                    handler = Interlocked.CompareExchange(ref this.chegadaDadosZTC, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
        }

        /// <summary>
        /// Evento do retorno da ativação STC
        /// </summary>
        public event EventHandler<EventArgsRetornoAtivacaoSTC> OnRetornoAtivacaoSTC
        {
            add
            {
                EventHandler<EventArgsRetornoAtivacaoSTC> handler = this.retornoAtivacaoSTC;
                EventHandler<EventArgsRetornoAtivacaoSTC> eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler<EventArgsRetornoAtivacaoSTC> value2 = (EventHandler<EventArgsRetornoAtivacaoSTC>)Delegate.Combine(eventHandler, value);
                    handler = Interlocked.CompareExchange(ref this.retornoAtivacaoSTC, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
            remove
            {
                EventHandler<EventArgsRetornoAtivacaoSTC> handler = this.retornoAtivacaoSTC;
                EventHandler<EventArgsRetornoAtivacaoSTC> eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler<EventArgsRetornoAtivacaoSTC> value2 = (EventHandler<EventArgsRetornoAtivacaoSTC>)Delegate.Remove(eventHandler, value);
                    handler = Interlocked.CompareExchange(ref this.retornoAtivacaoSTC, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
        }

        /// <summary>
        /// Evento da chegada das informações da célula MG 2000 C12 / DLC
        /// </summary>
        public event EventHandler<InfoCelulaPrix> OnCelulaAtualizada
        {
            add
            {
                EventHandler<InfoCelulaPrix> handler = this.celulaAtualizada;
                EventHandler<InfoCelulaPrix> eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler<InfoCelulaPrix> value2 = (EventHandler<InfoCelulaPrix>)Delegate.Combine(eventHandler, value);
                    handler = Interlocked.CompareExchange(ref this.celulaAtualizada, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
            remove
            {
                EventHandler<InfoCelulaPrix> handler = this.celulaAtualizada;
                EventHandler<InfoCelulaPrix> eventHandler;
                do
                {
                    eventHandler = handler;
                    EventHandler<InfoCelulaPrix> value2 = (EventHandler<InfoCelulaPrix>)Delegate.Remove(eventHandler, value);
                    handler = Interlocked.CompareExchange(ref this.celulaAtualizada, value2, eventHandler);
                }
                while (handler != eventHandler);
            }
        }
        private InfoCelulaPrix _lastCell;

        public InfoCelulaPrix UltimosDadosRecebidos
        {
            get { return _lastCell; }
            set { _lastCell = value; }
        }
        #endregion

        /// <summary>
        /// Destrutor.
        /// </summary>
        ~ConectorMGDLC()
        {
            //Desligando os serviços do protocolo alternativo.
            ProtocoloComunicacao.PararTratamento(true, true);
            _servicoComunicacaoEstaAtivo = false;
            //Desligando os serviços.
            _servicoVarreduraMGDLCEstaAtivo = false;
        }

        /// <summary>
        /// Obtém/Define o protocolo a ser utilizado.
        /// </summary>
        public EnumProtocoloMGDLC ProtocoloMGDLC
        {
            get
            {
                return this._protocoloMGDLC;
            }
            set
            {
                this._protocoloMGDLC = value;

                switch (value)
                {
                    case EnumProtocoloMGDLC.Analogico:
                    case EnumProtocoloMGDLC.Digital:
                        {
                            // A new protocol object is created each time the property is set.
                            // Removing before adding keeps a handler from being attached twice to
                            // the same object.
                            this.ProtocoloComunicacao = new ProtocoloMGDLC();
                            (this.ProtocoloComunicacao as ProtocoloMGDLC).OnDadosProntos -= dadosProntos_r30Protocolos;
                            (this.ProtocoloComunicacao as ProtocoloMGDLC).OnDadosProntos += dadosProntos_r30Protocolos;
                            (this.ProtocoloComunicacao as ProtocoloMGDLC).OnErroCKS     -= dadosProntos_r30Protocolos;
                            (this.ProtocoloComunicacao as ProtocoloMGDLC).OnErroCKS     += dadosProntos_r30Protocolos;
                        }
                        break;
                }
            }
        }

        void dadosProntos_r30Protocolos(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Método responsável por capturar os dados vindo do protocolo e energizar os eventos correspondentes da classe.
        /// </summary>
        /// <param name="sender">fonte do evento</param>
        /// <param name="e">DadosProtocoloMGDLCEventArgs</param>
        void dadosProntos_r30Protocolos(object sender, DadosProntosMGDLCEventArgs e)
        {

            // Unknown opcodes are ignored but still recorded below, so a waiting request for that
            // opcode is released.
            switch (e.Opcode)
            {
                case "V":
                    this.DadosStackVersao(e.EnderecoCelula, e.DadoPronto);
                    break;
                case "P":
                    this.DadosStackPeso(e.EnderecoCelula, e.DadoPronto);
                    break;
                case "w":
                    this.DadosStackTemperatura(e.EnderecoCelula, e.DadoPronto);
                    break;
                case "l":
                    this.DadosStackContagem(e.EnderecoCelula, e.DadoPronto);
                    break;
                case "n":
                    this.DadosStackNumeroSerie(e.EnderecoCelula, e.DadoPronto);
                    break;
                case "3":
                    this.DadosStackParametroSTC(e.EnderecoCelula, e.DadoPronto);
                    break;
                case "g":
                    this.DadosStackZTC(e.EnderecoCelula, e.DadoPronto);
                    break;
                case "2":
                    this.DadosRetornoAtivacaoSTC(e.EnderecoCelula, e.DadoPronto);
                    break;
            }
            // Set after the data has been stored, so SolicitaInformacaoMGDLC stops waiting only
            // once the cell entry is updated.
            _LastProcessedOPCode = e.Opcode;

            // Raised for every processed response whose address is a known cell, not only for the
            // opcodes that change cell data.
            InfoCelulaPrix celulaInfo;
            if (celulaAtualizada != null && CelulasDisponiveis.TryGetValue(e.EnderecoCelula, out celulaInfo))
            {
                celulaAtualizada.Invoke(this, celulaInfo);
            }
        }

        /// <summary>
        /// Carrega a contagem da célula vinda da conexão do MGDLC
        /// </summary>
        /// <param name="endereco">Endereço da célula</param>
        /// <param name="dado">Dados da célula, contagem</param>
        private void DadosStackContagem(byte endereco, byte[] dado)
        {
            // Counts arrive as text. Surrounding spaces and NULs are trimmed first, and anything
            // after an inner NUL is cut off below.
            var pesoTmp = Metodos.ConvertByteListToString(dado).Trim().Trim('\0');

            //Algumas celulas vem com caracteres nao uteis.
            var posIndexNullChar = pesoTmp.IndexOf('\0');
            if (posIndexNullChar != -1)
            {
                //Caso existam, fica somente com as informaçoes validas da string.
                pesoTmp = pesoTmp.Substring(0, posIndexNullChar).Trim();
            }

            var peso = 0;

            // If the text is not a valid integer, nothing is updated, including the cell's
            // last-update time.
            if (Int32.TryParse(pesoTmp, out peso))
            {
                UltimosDadosRecebidos.Endereco = endereco;
                UltimosDadosRecebidos.Counts = peso;
                UltimosDadosRecebidos.UltimaAtualizacao = DateTime.Now;

                // The check and the add are separate steps. TryAdd simply fails if another thread
                // added the address in between, and that update is lost.
                if (!celulasDisponiveis.ContainsKey(endereco))
                {
                    InfoCelulaPrix info = new InfoCelulaPrix();
                    info.Endereco = endereco;
                    info.Counts = peso;
                    info.UltimaAtualizacao = DateTime.Now;

                    celulasDisponiveis.TryAdd(endereco, info);
                }
                else
                {
                    celulasDisponiveis[endereco].Counts = peso;
                    celulasDisponiveis[endereco].UltimaAtualizacao = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Carrega o número de serie da célula vinda da conexão do MGDLC
        /// </summary>
        /// <param name="endereco">Endereço da célula</param>
        /// <param name="dado">Dados da célula</param>
        private void DadosStackNumeroSerie(byte endereco, byte[] dado)
        {
            //Trim no resultado para retirar caracteres que possam existir antes da informação, e depois Trim novamente para
            //Retirar caracteres nulos da informação.
            var numeroserie = Encoding.ASCII.GetString(dado).Trim().TrimEnd('\0').Trim('\0');

            UltimosDadosRecebidos.Endereco = endereco;
            UltimosDadosRecebidos.NumeroSerie = numeroserie;
            UltimosDadosRecebidos.UltimaAtualizacao = DateTime.Now;

            if (!celulasDisponiveis.ContainsKey(endereco))
            {
                InfoCelulaPrix info = new InfoCelulaPrix();
                info.Endereco = endereco;
                info.NumeroSerie = numeroserie;
                info.UltimaAtualizacao = DateTime.Now;

                celulasDisponiveis.TryAdd(endereco, info);
            }
            else
            {
                celulasDisponiveis[endereco].NumeroSerie = numeroserie;
                celulasDisponiveis[endereco].UltimaAtualizacao = DateTime.Now;
            }
        }

        /// <summary>
        /// Carrega a temperatura da célula vinda da conexão do MGDLC
        /// </summary>
        /// <param name="endereco">Endereço da célula</param>
        /// <param name="dado">Dados da célula</param>
        private void DadosStackTemperatura(byte endereco, byte[] dado)
        {
            PacoteTemperatura pacoteTemperatura = new PacoteTemperatura();

            object pacote = pacoteTemperatura;
            Metodos.ByteArrayToStructure(dado, ref pacote);
            pacoteTemperatura = (PacoteTemperatura)pacote;

            UltimosDadosRecebidos.Endereco = endereco;
            UltimosDadosRecebidos.Temperatura = pacoteTemperatura.Temperatura;
            UltimosDadosRecebidos.TemperaturaCelula = pacoteTemperatura.TemperaturaCelula;
            UltimosDadosRecebidos.TemperaturaPlaca = pacoteTemperatura.TemperaturaPlaca;
            UltimosDadosRecebidos.UltimaAtualizacao = DateTime.Now;
            UltimosDadosRecebidos.UltimaAtualizacaoTemperatura = DateTime.Now;

            if (!celulasDisponiveis.ContainsKey(endereco))
            {
                InfoCelulaPrix info = new InfoCelulaPrix();
                info.Endereco = endereco;
                info.Temperatura = pacoteTemperatura.Temperatura;
                info.TemperaturaCelula = pacoteTemperatura.TemperaturaCelula;
                info.TemperaturaPlaca = pacoteTemperatura.TemperaturaPlaca;
                info.UltimaAtualizacao = DateTime.Now;
                info.UltimaAtualizacaoTemperatura = DateTime.Now;

                celulasDisponiveis.TryAdd(endereco, info);
            }
            else
            {

                celulasDisponiveis[endereco].Temperatura = pacoteTemperatura.Temperatura;
                celulasDisponiveis[endereco].TemperaturaCelula = pacoteTemperatura.TemperaturaCelula;
                celulasDisponiveis[endereco].TemperaturaPlaca = pacoteTemperatura.TemperaturaPlaca;
                celulasDisponiveis[endereco].UltimaAtualizacao = DateTime.Now;
                celulasDisponiveis[endereco].UltimaAtualizacaoTemperatura = DateTime.Now;
            }
        }

        /// <summary>
        /// Carrega o peso da célula vinda da conexão do MGDLC
        /// </summary>
        /// <param name="endereco">Endereço da célula</param>
        /// <param name="dado">Dados da célula</param>
        private void DadosStackPeso(byte endereco, byte[] dado)
        {
            PacotePeso pacotePeso = new PacotePeso();

            object pacote = pacotePeso;
            Metodos.ByteArrayToStructure(dado, ref pacote);
            pacotePeso = (PacotePeso)pacote;

            UltimosDadosRecebidos.Endereco = endereco;
            UltimosDadosRecebidos.Counts = pacotePeso.Counts;
            UltimosDadosRecebidos.UltimaAtualizacao = DateTime.Now;

            if (!celulasDisponiveis.ContainsKey(endereco))
            {
                InfoCelulaPrix info = new InfoCelulaPrix();
                info.Endereco = endereco;
                info.Counts = pacotePeso.Counts;
                info.UltimaAtualizacao = DateTime.Now;

                celulasDisponiveis.TryAdd(endereco, info);
            }
            else
            {
                celulasDisponiveis[endereco].Counts = pacotePeso.Counts;
                celulasDisponiveis[endereco].UltimaAtualizacao = DateTime.Now;
            }
        }

        /// <summary>
        /// Carrega a versão da célula vinda da conexão do MGDLC
        /// </summary>
        /// <param name="endereco">Endereço da célula</param>
        /// <param name="dado">Dados da célula</param>
        private void DadosStackVersao(byte endereco, byte[] dado)
        {
            PacoteVersao PacoteVersao = new PacoteVersao();

            object pacote = PacoteVersao;
            Metodos.ByteArrayToStructure(dado, ref pacote);
            PacoteVersao = (PacoteVersao)pacote;

            var versao = Metodos.ConvertByteListToString(PacoteVersao.Versao);

            // Unlike the other handlers, this one does not set the address or the update time on
            // UltimosDadosRecebidos.
            UltimosDadosRecebidos.Versao = versao;

            if (!celulasDisponiveis.ContainsKey(endereco))
            {
                // A version response alone is enough to register a new cell in the list.
                celulasDisponiveis.TryAdd(endereco, new InfoCelulaPrix() { Endereco = endereco, Versao = versao, UltimaAtualizacao = DateTime.Now });
            }
            else
            {
                celulasDisponiveis[endereco].Versao = versao;
                celulasDisponiveis[endereco].UltimaAtualizacao = DateTime.Now;
            }
        }

        /// <summary>
        /// Carrega o parametro STC da célula vinda da conexão do MGDLC
        /// </summary>
        /// <param name="endereco">Endereço da célula</param>
        /// <param name="dado">Dados da célula</param>
        private void DadosStackParametroSTC(byte endereco, byte[] dado)
        {
            TParametrosSTC tParametrosSTC = new TParametrosSTC();

            object pacote = tParametrosSTC;
            Metodos.ByteArrayToStructure(dado, ref pacote);
            tParametrosSTC = (TParametrosSTC)pacote;

            // Parameter and ZTC data are only passed on through events and are not stored in the
            // cell list.
            if (chegadaParametrosSTC != null)
            {
                EventArgsParametrosSTC args = new EventArgsParametrosSTC
                {
                    EnderecoCelula = endereco,
                    ParametrosSTC = tParametrosSTC
                };

                chegadaParametrosSTC(this, args);
            }
        }

        /// <summary>
        /// Carrega as configurações e offset da célula
        /// </summary>
        /// <param name="endereco">Endereço da célula</param>
        /// <param name="dado">Dados da célula</param>
        private void DadosRetornoAtivacaoSTC(byte endereco, byte[] dado)
        {
            if (retornoAtivacaoSTC != null)
            {
                var offset = BitConverter.ToInt32(dado, 0);

                object ativaSTC = new TRetAtivaSTC();
                Metodos.ByteArrayToStructure(dado, ref ativaSTC);

                retornoAtivacaoSTC(this, new EventArgsRetornoAtivacaoSTC { EnderecoCelula = endereco, RetornoAtivacaoSTC = (TRetAtivaSTC)ativaSTC });
            }
        }

        /// <summary>
        /// Carrega a resposta STC da célula vinda da conexão do MGDLC
        /// </summary>
        /// <param name="endereco">Endereço da célula</param>
        /// <param name="dado">Dados da célula</param>
        private void DadosStackZTC(byte endereco, byte[] dado)
        {
            DadosZTC dadosZTC = new DadosZTC();

            object pacote = dadosZTC;
            Metodos.ByteArrayToStructure(dado, ref pacote);
            dadosZTC = (DadosZTC)pacote;

            if (chegadaDadosZTC != null)
            {

                EventArgsDadosZTC args = new EventArgsDadosZTC { EnderecoCelula = endereco, DadosZTC = dadosZTC };
                chegadaDadosZTC(this, args);
            }
        }

        /// <summary>
        /// Método responsável por liberar os dados que já foram montados pelos comandos do protocolo MGDLC.
        /// </summary>
        /// <param name="sender">fonte do evento</param>
        /// <param name="e">DadosProtocoloEventArgs</param>
        void dadosProntos_r30Protocolos(object sender, DadosProtocoloEventArgs e)
        {
            if (this.ProtocoloComunicacao != null)
            {
                this.ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }

        /// <summary>
        /// Inicializa o serviço de varredura e conexão com o miniBarramento MGDL.
        /// </summary>
        public void InicializaVarredura()
        {
            // Guards against starting a second pair of threads. Both threads are background
            // threads and will not keep the process alive.
            if (!_servicoVarreduraMGDLCEstaAtivo)
            {
                // Reset so the first probe after starting is address 255, then the cycle wraps to
                // 0.
                _limiteTentativasCelulasNaoEncontradas = 254;
                //Executando as configurações para o serviço do miniBarramento MGDLC
                _servicoVarreduraMGDLCEstaAtivo = true;

                _threadVarreduraMGDLC = new Thread(metodoThreadVarrePerifericoMGDLC)
                {
                    IsBackground = true,
                    Name = String.Format("COM{0}-{1}.finalizaVarreduraPerifericos()", this.IP, this.PortaEthernet)
                };
                _threadVarreduraMGDLC.Start();

                //Executando as configurações para a thread de processamento das tarefas automáticas do serviço para a balança MGDLC
                _servicoComunicacaoEstaAtivo = true;

                _threadComunicacaoMGDLC = new Thread(metodoThreadMGDLC)
                {
                    IsBackground = true,
                    Name = "ConectorMGDLC.metodoThreadMGDLC()"
                };
                _threadComunicacaoMGDLC.Start();
            }
        }

        public void AdicionarCelula(byte numCelula)
        {
            this.VerificaExistenciaPrioritario.Push(numCelula);
        }

        /// <summary>
        /// Efetua o trabalho de inicializar e realizar as tarefas automáticas relacionadas ao MGDLC
        /// </summary>
        private void metodoThreadMGDLC()
        {
            int contador = 0;

            while (_servicoComunicacaoEstaAtivo)
            {
                // Iterating the keys of a ConcurrentDictionary tolerates entries being added and
                // removed by the scan thread during the loop. Each task is removed before it is
                // sent, so it runs at most once.
                foreach (var tarefa in this.tarefasPrioritarias.Keys)
                {
                    if (!_servicoComunicacaoEstaAtivo) break;

                    // Once every five keys visited, a pending search is sent ahead of the current
                    // task. This keeps cell discovery running while many per-cell requests are
                    // queued.
                    if (contador == 0)
                        if (this.tarefasPrioritarias.ContainsKey(Protocolos.ProtocoloMGDLC.SEND_SEARCH_CELL))
                        {
                            InfoTarefaSolicitacao tarefaSolicitacao;
                            if (this.tarefasPrioritarias.TryRemove(Protocolos.ProtocoloMGDLC.SEND_SEARCH_CELL, out tarefaSolicitacao))
                            {
                                SolicitaInformacaoMGDLC(tarefaSolicitacao.Opcode(), tarefaSolicitacao.EnderecoCelula(), tarefaSolicitacao.DadosTarefa());
                            }
                        }

                    if (!_servicoComunicacaoEstaAtivo) break;

                    // Search tasks are skipped here and sent only by the branch above, at most
                    // once per five iterations.
                    if (tarefa != Protocolos.ProtocoloMGDLC.SEND_SEARCH_CELL)
                    {
                        InfoTarefaSolicitacao tarefaSolicitacao;
                        if (this.tarefasPrioritarias.TryRemove(tarefa, out tarefaSolicitacao))
                        {
                            SolicitaInformacaoMGDLC(tarefaSolicitacao.Opcode(), tarefaSolicitacao.EnderecoCelula(), tarefaSolicitacao.DadosTarefa());
                        }
                    }

                    // The counter advances once per key visited, not once per task sent.
                    contador = (contador + 1) % 5;
                }

                // The 1 ms pause keeps the loop from spinning when the queue is empty.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Efetua o trabalho de inicializar e realizar as tarefas automáticas relacionadas ao MGDLC.
        /// </summary>
        private void metodoThreadVarrePerifericoMGDLC()
        {
            // Each cycle only queues requests. The actual sending happens on the communication
            // thread, so a cycle is short and can repeat the same request many times, which the
            // queue keys collapse.
            while (_servicoVarreduraMGDLCEstaAtivo)
            {
                //Procura por celulas ainda não encontradas.
                if (_servicoVarreduraMGDLCEstaAtivo)
                    procurarCelulas();

                //Efetua comunicação para solicitar o número de série.
                if (_servicoVarreduraMGDLCEstaAtivo)
                    verificarCelulasTemNumeroSerie();

                //Procura por informações que nos ajude a fazer o áudio da voz do PRIX.
                if (_servicoVarreduraMGDLCEstaAtivo)
                    verificarCelulasTemContagem();

                //Procura por informação de temperatura da célula.
                if (_servicoVarreduraMGDLCEstaAtivo)
                    verificarCelulasTemTemperatura();

                //Procura por informação de lote da célula.
                if (_servicoVarreduraMGDLCEstaAtivo)
                    verificarCelulasTemLote();

                //Atualiza o status das celulas disponiveis.
                if (_servicoVarreduraMGDLCEstaAtivo)
                    atualizarStatusCelulasCollection();

                //Sinaliza o fim de um ciclo de varredura.
                if (_servicoVarreduraMGDLCEstaAtivo)
                    notificarVarreduraConcluida();

                Thread.Sleep(1);

            }
        }

        /// <summary>
        /// Procura por celulas que ainda não estão na lista de celulas disponiveis,
        /// primeiro pelos endereços solicitados com prioridade e depois pelo próximo endereço do ciclo de busca.
        /// </summary>
        private void procurarCelulas()
        {
            // A new search is only queued when none is pending, because all searches share one
            // key.
            if (!this.tarefasPrioritarias.ContainsKey(Protocolos.ProtocoloMGDLC.SEND_SEARCH_CELL))
            {
                byte endereco;
                // Addresses pushed through AdicionarCelula are tried first, newest first, one per
                // cycle. If the popped address is already known, it is dropped and the cyclic
                // probe below runs instead.
                if (!VerificaExistenciaPrioritario.IsEmpty && VerificaExistenciaPrioritario.TryPop(out endereco) && !celulasDisponiveis.ContainsKey(endereco))
                {
                    EnfileiraTarefaSolicitacao(endereco, Protocolos.ProtocoloMGDLC.SEND_SEARCH_CELL, null, true);
                    return;
                }

                // Byte arithmetic wraps without error. Starting at 254, the first probe is 255,
                // then 0, 1, 2 and so on, so every address is visited in turn.
                _limiteTentativasCelulasNaoEncontradas++;
                // Known cells are not probed again by the cycle. Cells that stop answering are
                // handled by atualizarStatusCelulasCollection.
                if (!celulasDisponiveis.ContainsKey(_limiteTentativasCelulasNaoEncontradas))
                {
                    EnfileiraTarefaSolicitacao(_limiteTentativasCelulasNaoEncontradas, Protocolos.ProtocoloMGDLC.SEND_SEARCH_CELL, null, true);
                }
            }
        }

        /// <summary>
        /// Solicita a confirmação da presença da celula no mini barramento.
        /// </summary>
        /// <param name="numeroCelula">Número da celula a ser tratada</param>
        private void verificaCelulaDisponivel(byte numeroCelula)
        {
            EnfileiraTarefaSolicitacao(numeroCelula, Protocolos.ProtocoloMGDLC.SEND_SEARCH_CELL, null);
        }

        public void EnfileiraTarefaSolicitacao(byte endereco, string opcode, byte[] dados, bool verificaExistencia = false)
        {
            // Search requests are keyed by opcode alone, so at most one search is pending at any
            // time, whatever the address. Other requests are keyed by address plus opcode, for
            // example address 12 with opcode "n" gives "12n", so repeated requests for the same
            // cell and command collapse into one entry.
            string chave = verificaExistencia ? opcode : endereco.ToString() + opcode;

            InfoTarefaSolicitacao infoTarefaSolicitacao = new InfoTarefaSolicitacao();
            infoTarefaSolicitacao.EnderecoCelula(endereco);
            infoTarefaSolicitacao.Opcode(opcode);
            infoTarefaSolicitacao.DadosTarefa(dados);

            // If the key already exists, the newer task replaces the pending one, so the latest
            // data and address win.
            if (!this.tarefasPrioritarias.ContainsKey(chave))
            {
                this.tarefasPrioritarias.TryAdd(chave, infoTarefaSolicitacao);
            }
            else
            {
                this.tarefasPrioritarias[chave] = infoTarefaSolicitacao;
            }
        }

        /// <summary>
        /// Verifica as celulas mapeadas e caso ela esteja sem o seu número de série,
        /// solicita o número de série da celula.
        /// </summary>
        private void verificarCelulasTemNumeroSerie()
        {
            foreach (InfoCelulaPrix cels in celulasDisponiveis.Values)
            {
                // A serial number is requested every cycle until a non-empty one has been stored.
                if (string.IsNullOrEmpty(cels.NumeroSerie))
                {
                    verificaCelulasTemNumeroSerie(cels.Endereco);
                }
            }
        }

        /// <summary>
        /// Efetua o trabalho de inicializar os processos relacionados ao número de série da celula MGDLC.
        /// </summary>
        /// <param name="numeroCelula">Número da celula a ser tratada</param>
        private void verificaCelulasTemNumeroSerie(byte numeroCelula)
        {
            EnfileiraTarefaSolicitacao(numeroCelula, Protocolos.ProtocoloMGDLC.SEND_TRANSFER_SERIALIZATION, null);
        }

        /// <summary>
        /// Solicita a contagem de todas as celulas disponiveis.
        /// </summary>
        private void verificarCelulasTemContagem()
        {
            // Counts are requested from every known cell every cycle. Each answer refreshes
            // UltimaAtualizacao, which keeps the cell from being removed.
            foreach (InfoCelulaPrix cels in celulasDisponiveis.Values)
            {
                verificarCelulasTemContagem(cels.Endereco);
            }
        }

        /// <summary>
        /// Efetua o trabalho de inicializar os processos relacionados a contagem da celula MGDLC.
        /// </summary>
        /// <param name="numeroCelula">Número da celula a ser tratada</param>
        private void verificarCelulasTemContagem(byte numeroCelula)
        {
            EnfileiraTarefaSolicitacao(numeroCelula, Protocolos.ProtocoloMGDLC.SEND_TEST, null);
        }

        /// <summary>
        /// Verifica as celulas mapeadas e caso ela esteja sem o lote,
        /// obriga que a mesma possua um lote valido para que possa ser utilizada.
        /// 
        /// Após o método pode verificar que determinada celula está sem um lote
        /// e então então chama o método verificarCelulasTemLote(byte lote) para que o processo seja corretamente implantado.
        /// </summary>
        private void verificarCelulasTemLote()
        {
            foreach (InfoCelulaPrix cels in celulasDisponiveis.Values)
            {
                // A lot of 0 is treated as not yet read, so the lot is requested every cycle until
                // a nonzero value arrives.
                if (cels.Lote == 0)
                {
                    verificarCelulasTemLote(cels.Endereco);
                }
            }
        }

        /// <summary>
        /// Efetua o trabalho de inicializar os processos relacionados a obtenção do lote da celula MGDLC.
        /// </summary>
        /// <param name="numeroCelula">Número da celula a ser tratada</param>
        private void verificarCelulasTemLote(byte numeroCelula)
        {
            EnfileiraTarefaSolicitacao(numeroCelula, Protocolos.ProtocoloMGDLC.SEND_TRANSFER_BET_NUMBER, null);
        }

        /// <summary>
        /// Verifica as celulas mapeadas e caso a celula esteja sem temperatura ou com a temperatura mais antiga que 10 segundos
        /// Realiza a leitura da temperatura e mantem sempre atualizado o status da temperatura da celula.
        /// </summary>
        private void verificarCelulasTemTemperatura()
        {
            foreach (InfoCelulaPrix cels in celulasDisponiveis.Values)
            {
                TimeSpan total = DateTime.Now - cels.UltimaAtualizacaoTemperatura;
                // Temperature is requested when none has been read yet (value 0) or when the last
                // reading is older than 10 s.
                if (cels.Temperatura == 0 || total.TotalMilliseconds > 10000)
                {
                    verificarCelulasTemTemperatura(cels.Endereco);
                }
            }
        }

        /// <summary>
        /// Verifica se as celulas possues informações recentes sinalizando que a mesma está aberta e funcional,
        /// caso não tenha informações recentes remove a celula da lista de celulas disponiveis.
        ///
        /// Está condição foi estabelecida para que a lista não possua celulas que foram retiradas do mini barramento.
        /// </summary>
        private void atualizarStatusCelulasCollection()
        {
            // Addresses are collected first and removed in a second pass, so the dictionary is not
            // altered while its keys are enumerated.
            ConcurrentBag<byte> celulasIndisponiveisRemover = new ConcurrentBag<byte>();
            foreach (byte celulaEndereco in celulasDisponiveis.Keys)
            {
                var item = this.celulasDisponiveis[celulaEndereco];
                TimeSpan total = DateTime.Now - item.UltimaAtualizacao;
                // A cell silent for more than 40 s is dropped from the list. One silent for more
                // than 20 s is probed again with a search. For example, a cell last updated 25 s
                // ago is searched, and if it still has not answered at 41 s it is removed.
                if (total.TotalMilliseconds > 40000)
                {
                    //Incluir a celula na lista de remoção de celulas disponiveis.
                    celulasIndisponiveisRemover.Add(celulaEndereco);
                }
                else if (total.TotalMilliseconds > 20000)
                {
                    // This only queues a search. Whether the cell stays in the list depends on a
                    // response refreshing UltimaAtualizacao before the 40 s limit.
                    verificaCelulaDisponivel(celulaEndereco);
                }
            }

            foreach (byte celulaEndereco in celulasIndisponiveisRemover)
            {
                InfoCelulaPrix celulaObjeto;
                celulasDisponiveis.TryRemove(celulaEndereco, out celulaObjeto);
            }
        }

        /// <summary>
        /// Dispara o evento de conclusão de um ciclo de varredura.
        /// </summary>
        private void notificarVarreduraConcluida()
        {
            // Raised on the scan thread once per cycle, so handlers run on that thread and delay
            // the next cycle.
            if (servicosFinalizados != null)
            {
                servicosFinalizados.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Efetua o trabalho de inicializar os processos relacionados a obtenção da temperatura da celula MGLC.
        /// </summary>
        /// <param name="numeroCelula">Número da celula a ser tratada</param>
        private void verificarCelulasTemTemperatura(byte numeroCelula)
        {
            EnfileiraTarefaSolicitacao(numeroCelula, Protocolos.ProtocoloMGDLC.SEND_TRANSFER_TEMPERATURE_CELL, null);
        }

        /// <summary>
        /// Grava um novo número de série na celula e solicita a leitura do número gravado.
        /// </summary>
        /// <param name="endereco">Endereço da celula.</param>
        /// <param name="numeroSerie">Número de série a ser gravado.</param>
        public void EscreveNumeroSerie(byte endereco, string numeroSerie)
        {
            //Garantindo que o numero de série esteja com 16 caracteres.
            if (numeroSerie.Length < 16)
            {
                // Pads short serials with NUL characters to 16. Longer strings are sent unchanged.
                numeroSerie = numeroSerie + new string('\0', (16 - numeroSerie.Length));
            }

            EnfileiraTarefaSolicitacao(endereco, Protocolos.ProtocoloMGDLC.SEND_WRITE_NEW_SERIAL_NUMBER, Metodos.ConvertStringToByteList(numeroSerie));
            // Queues a read of the serial right after the write, so the stored value is refreshed
            // from the cell.
            verificaCelulasTemNumeroSerie(endereco);
        }

        public void EscreveEndereco(byte endereco, byte novoEndereco)
        {
            //Solicita informações da celula antes de efetuar a mudança de endereço
            verificarCelulasTemContagem(endereco);

            // Fixed 8-byte payload: the new address is in byte 0 and the remaining bytes stay
            // zero.
            byte[] dados = new byte[8];
            dados[0] = novoEndereco;

            EnfileiraTarefaSolicitacao(endereco, Protocolos.ProtocoloMGDLC.SEND_WRITE_NEW_ADD, dados);
        }

        public void EscreveLote(byte endereco, string lote)
        {
            lote = lote.Trim();
            if (lote.Length < 6)
            {
                // The lot is left-padded with NULs to 6 characters; for example, "123" becomes
                // three NULs followed by "123".
                lote = new string('\0', (6 - lote.Length)) + lote;
            }

            EnfileiraTarefaSolicitacao(endereco, Protocolos.ProtocoloMGDLC.SEND_WRITE_LOTE_NUMBER, Metodos.ConvertStringToByteList(lote));
            verificarCelulasTemLote(endereco);
        }

        /// <summary>
        /// Monta a mensagem do comando MGDLC com o checksum e envia para o periférico.
        /// </summary>
        /// <param name="endereco">Endereço da celula.</param>
        /// <param name="opcode">Comando a ser enviado.</param>
        /// <param name="tamanho">Quantidade de bytes de dados.</param>
        /// <param name="dados">Dados a serem enviados.</param>
        /// <param name="dadosCriptografados">Dados criptografados a serem enviados.</param>
        /// <returns>Se a mensagem foi enviada.</returns>
        private bool enviaBytePMGDLCR30Comando(byte endereco, string opcode, short tamanho, byte[] dados, byte[] dadosCriptografados)
        {
            // Frame layout: byte 0 is the value 2, byte 1 the cell address, byte 2 the first
            // character of the opcode, bytes 3 and 4 the data length, byte 5 the checksum, then
            // the data. The array is 6 + tamanho long, so a request with no data is exactly 6
            // bytes.
            byte[] mensagem = new byte[6 + tamanho];
            int posicao = 0;

            mensagem[posicao] = 2;
            posicao++;
            mensagem[posicao] = endereco;
            posicao++;
            mensagem[posicao] = (byte)opcode[0];
            posicao++;
            // The length is written with BitConverter, so its byte order is the machine's. Only
            // the low two bytes of the short are used.
            Buffer.BlockCopy(BitConverter.GetBytes(tamanho), 0, mensagem, posicao, 2);
            posicao += 2;
            // This is a placeholder for the checksum. It is overwritten below once the bytes it
            // covers are in place.
            mensagem[posicao] = 0;
            posicao++;

            if (dados != null && tamanho > 0)
            {
                // The checksum is computed over the plain data copied here and covers the first
                // posicao + tamanho bytes. The encrypted bytes then overwrite that region, so the
                // frame sent carries the checksum of the unencrypted payload.
                Buffer.BlockCopy(dados, 0, mensagem, posicao, dados.Length);
                mensagem[posicao - 1] = FuncoesCalculo.CalculaCheckSumMGDLC(mensagem, posicao + tamanho);
                Buffer.BlockCopy(dadosCriptografados, 0, mensagem, posicao, tamanho);
            }
            else
            {
                // With no data, tamanho is 0, so this index is 6 - 0 - 1 = 5, the checksum slot.
                // The checksum then covers only the 5 header bytes before it.
                mensagem[posicao - tamanho - 1] = FuncoesCalculo.CalculaCheckSumMGDLC(mensagem, posicao);
            }

            return EnviaMensagemPeriferico(mensagem, false, 1024);
        }

        /// <summary>
        /// Método responsável por solicitar um serviço do MGDLC a uma balança especifica conectada a porta em execução.
        /// </summary>
        /// <param name="opCode">Comando a ser enviado.</param>
        /// <param name="endereco">Endereço da celula.</param>
        /// <param name="dados">Dados do comando.</param>
        public void SolicitaInformacaoMGDLC(string opCode, byte endereco, byte[] dados)
        {
            bool enviou = false;
            DateTime dataInicio = DateTime.Now;

            // Must be cleared before sending. Otherwise a previous response with the same opcode
            // would satisfy the wait loop at once.
            _LastProcessedOPCode = string.Empty;

            // A request without data is sent as a bare 6-byte header with no encryption step.
            if (dados == null)
            {
                enviou = enviaBytePMGDLCR30Comando(endereco, opCode, 0, null, null);
            }
            else
            {
                // A payload is first framed for encryption and then encrypted. The encrypted
                // length, not the plain one, is sent as tamanho.
                byte[] mensagem = ((Protocolos.ProtocoloMGDLC)ProtocoloComunicacao).GeraMensagemParaCriptograr(dados);
                byte[] mensagemCriptografada = ((Protocolos.ProtocoloMGDLC)ProtocoloComunicacao).GeraMensagemCriptografada(mensagem);

                enviou = enviaBytePMGDLCR30Comando(endereco, opCode, (short)mensagemCriptografada.Length, mensagem, mensagemCriptografada);
            }

            if (enviou)
            {
                //aguarda a chegada da resposta do servico solicitado
                //ate ao max 150ms
                while (_LastProcessedOPCode != opCode && DateTime.Now.Subtract(dataInicio).TotalMilliseconds < 150)
                {
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Método para fechar todas as verificações e monitoramentos do miniBarramento
        /// </summary>
        public void EncerraVarredura()
        {
            bool servicosEstavamAtivos = _servicoComunicacaoEstaAtivo || _servicoVarreduraMGDLCEstaAtivo;
            _servicoComunicacaoEstaAtivo = false;
            _servicoVarreduraMGDLCEstaAtivo = false;

            if (servicosEstavamAtivos)
            {
                //Aguarda a finalização dos sistemas.
                if (!_threadVarreduraMGDLC.Join(5000))
                {
                    if (StaticSettings.USE_THREAD_ABORT)
                    {
                        _threadVarreduraMGDLC.Abort();
                    }
                }
                if (!_threadComunicacaoMGDLC.Join(5000))
                {
                    if (StaticSettings.USE_THREAD_ABORT)
                    {
                        _threadComunicacaoMGDLC.Abort();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Tarefa de solicitação enfileirada para uma celula.
        /// </summary>
        private sealed class InfoTarefaSolicitacao
        {
            /// <summary>
            /// Plain holder for a queued request: target address, opcode and optional payload. A
            /// null payload means a frame with no data.
            /// </summary>
            private byte _enderecoCelula;
            private string _opcode;
            private byte[] _dadosTarefa;

            public InfoTarefaSolicitacao()
            {
            }

            public byte EnderecoCelula()
            {
                return _enderecoCelula;
            }

            public void EnderecoCelula(byte enderecoCelula)
            {
                _enderecoCelula = enderecoCelula;
            }

            public string Opcode()
            {
                return _opcode;
            }

            public void Opcode(string opcode)
            {
                _opcode = opcode;
            }

            public byte[] DadosTarefa()
            {
                return _dadosTarefa;
            }

            public void DadosTarefa(byte[] dadosTarefa)
            {
                _dadosTarefa = dadosTarefa;
            }
        }
    }


}
