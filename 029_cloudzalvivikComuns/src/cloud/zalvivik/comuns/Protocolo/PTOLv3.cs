using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace cloud.zalvivik.comuns.Protocolo
{
    /// <summary>
    /// Frames outgoing PTOL packets and rebuilds incoming ones byte by byte through a state
    /// machine. One instance holds one reception's state, so it must not be fed by two streams at
    /// once.
    /// </summary>
    class PTOLv3 : IDisposable
    {
        /// <summary>
        /// Armazena informações de configuração do controlador
        /// </summary>
        internal PTOLController _ptolController { get; set; }
        /// <summary>
        /// Informações do cliente realizando comunicação
        /// </summary>
        internal DadosCliente DadosCliente { get; set; }

        /// <summary>
        /// Stopwatch com o tempo da última recepção do frame para debug
        /// </summary>
        internal Stopwatch swUltimoFrameRecebido { get; set; } = new Stopwatch();
        /// <summary>
        /// Registra o OpCode recebido
        /// </summary>
        private string _OpCodeRecebido;
        /// <summary>
        /// Recebe todos os dados que estão sendo processados sem tratamento
        /// </summary>
        List<byte> _dadoOriginalMensagem = new List<byte>();
        /// <summary>
        /// Recebe os dados do pacote PTOL
        /// </summary>
        List<byte> _msgRecebida = new List<byte>();
        /// <summary>
        /// Gerenciador de estado de recepção
        /// </summary>
        private FuncaoMaquinaEstado maquina;
        /// <summary>
        /// Construtor com dados do cliente que irá enviar ou receber
        /// </summary>
        /// <param name="dadosCliente"></param>
        /// <param name="ptolController"></param>
        public PTOLv3(DadosCliente dadosCliente, PTOLController ptolController)
        {
            // Every frame must begin by waiting for STX; bytes before it are discarded.
            maquina = new FuncaoMaquinaEstado(AguardaSTX);
            this.DadosCliente = dadosCliente;
            _ptolController = ptolController;
        }

        /// <summary>
        /// DadosCliente stays null here, and AguardaCKS and GeraErroCheckSum read it, so received
        /// frames need it set before they finish.
        /// </summary>
        public PTOLv3(PTOLController ptolController)
        {
            maquina = new FuncaoMaquinaEstado(AguardaSTX);
            _ptolController = ptolController;
        }

        /// <summary>
        /// Gera a carga de dados do pacote PTOL
        /// </summary>
        /// <param name="Mensagem"></param>
        /// <param name="OpCode"></param>
        /// <returns></returns>
        internal byte[] GeraMensagem(byte[] Mensagem, string OpCode)
        {
            byte ckSum;
            byte[] buffCriptografado;
            // With encryption the checksum comes from the controller's Criptografa result, not
            // from CalculaCheckSum.
            if (_ptolController.Cfg.ComCriptografia)
            {
                var criptEventoArgs = _ptolController.EventOnCriptografa(Mensagem);
                buffCriptografado = criptEventoArgs.DadosProcessados;
                ckSum = criptEventoArgs.CKS;
            }
            else
            {
                // The checksum covers the opcode and the unescaped payload, never the STX, DLE or
                // ETX markers.
                ckSum = HelperProtocolo.CalculaCheckSum(OpCode, _ptolController.Cfg.NumBytesOpCode, Mensagem, Mensagem.Length
                , _ptolController.Cfg.ValorInicializacaoCKS);
                buffCriptografado = Mensagem;
            }
            List<byte> bufferSaida = new List<byte>();
            bufferSaida.Add(HelperProtocolo.CONSTANTES.STX);
            // A non-null opcode must have at least NumBytesOpCode characters, and only that many
            // are sent.
            if (OpCode != null)
            {
                for (int i = 0; i < _ptolController.Cfg.NumBytesOpCode; i++)
                {
                    bufferSaida.Add((byte)OpCode[i]);
                }
            }
            for (int i = 0; i < buffCriptografado.Length; i++)
            {
                bufferSaida.Add(buffCriptografado[i]);
                //coloca bytes de escape para caractere DLE quando há dados binários
                if (_ptolController.Cfg.PossuiDadosBinarios && bufferSaida[bufferSaida.Count - 1] == HelperProtocolo.CONSTANTES.DLE)
                {
                    bufferSaida.Add(HelperProtocolo.CONSTANTES.DLE);
                }
            }
            //marca de finalização do DLE quando há dados binários
            if (_ptolController.Cfg.PossuiDadosBinarios)
            {
                bufferSaida.Add(HelperProtocolo.CONSTANTES.DLE);
            }
            bufferSaida.Add(HelperProtocolo.CONSTANTES.ETX);
            // The checksum follows ETX raw and unescaped; the receiver's AguardaCKS takes whatever
            // byte comes next.
            bufferSaida.Add(ckSum);
            return bufferSaida.ToArray();
        }
        /// <summary>
        /// Método chamado quando o frame é maior que o limite estabelecido
        /// </summary>
        private void ReiniciaFrame()
        {
            // The count is read before Clear so the message reports the size that was reached.
            Exception errFrameMax = new Exception($"Vetor ultrapassou limite: {_msgRecebida.Count}. Recepção reiniciada.");
            _msgRecebida.Clear();
            maquina = new FuncaoMaquinaEstado(AguardaSTX);
            // Overflow goes out through the checksum error event, and the state resets to
            // AguardaSTX without waiting for ETX.
            GeraErroCheckSum(errFrameMax);
        }
        /// <summary>
        /// Analisa Carga binária recebida, remontando pacote PTOL
        /// </summary>
        /// <param name="dataToCheck"></param>
        internal void TrataDados(byte[] dataToCheck)
        {
            try
            {
                // Reception stops mid-buffer once the controller is inactive; the rest of the
                // chunk is dropped and the machine keeps its current state.
                for (int i = 0; _ptolController.Ativo && i < dataToCheck.Length; i++)
                {
                    maquina(dataToCheck[i]);
                }
            }
            catch (Exception ex)
            {
                // Thread abort is not reported, so shutting down the worker thread raises no
                // protocol error.
                if (!(ex is System.Threading.ThreadAbortException))
                    _ptolController.EventOnErro(ex);
            }
        }
        /// <summary>
        /// Executa código correspondente a máquina de estado de aguardo de Operation Code
        /// </summary>
        /// <param name="valDado"></param>
        private void AguardaOpcode(byte valDado)
        {
            swUltimoFrameRecebido.Restart();
            if (_ptolController.Cfg.ArmazenaDadosOriginalMensagem)
            {
                _dadoOriginalMensagem.Add(valDado);
            }
            // The opcode is built one character per byte; every byte after STX counts toward it,
            // even STX or ETX.
            _OpCodeRecebido += Convert.ToChar(valDado);
            if (_OpCodeRecebido.Length == _ptolController.Cfg.NumBytesOpCode)
            {
                if (_ptolController.Cfg.PossuiDadosBinarios)
                {
                    // Binary mode enters AguardaDLE first, so the first payload byte is stored
                    // without being checked as DLE or ETX.
                    maquina = new FuncaoMaquinaEstado(AguardaDLE);
                }
                else
                {
                    maquina = new FuncaoMaquinaEstado(AguardaETX);
                }
            }
        }
        /// <summary>
        /// Executa código correspondente a máquina de estado de aguardo do STX
        /// </summary>
        /// <param name="valDado"></param>
        private void AguardaSTX(byte valDado)
        {
            if (valDado == HelperProtocolo.CONSTANTES.STX)
            {
                swUltimoFrameRecebido.Restart();
                // A new STX resets all buffers, so a partial earlier frame is dropped silently.
                _OpCodeRecebido = "";
                _msgRecebida.Clear();
                maquina = new FuncaoMaquinaEstado(AguardaOpcode);
                _dadoOriginalMensagem.Clear();
                if (_ptolController.Cfg.ArmazenaDadosOriginalMensagem)
                    _dadoOriginalMensagem.Add(valDado);
            }
        }
        /// <summary>
        /// Executa código correspondente a máquina de estado de aguardo do ETX
        /// </summary>
        /// <param name="valByte"></param>
        private void AguardaETX(byte valByte)
        {
            swUltimoFrameRecebido.Restart();
            if (_ptolController.Cfg.ArmazenaDadosOriginalMensagem)
                _dadoOriginalMensagem.Add(valByte);
            if (valByte == HelperProtocolo.CONSTANTES.ETX)
            {
                maquina = new FuncaoMaquinaEstado(AguardaCKS);
            }
            else
            {
                if (_ptolController.Cfg.PossuiDadosBinarios && valByte == HelperProtocolo.CONSTANTES.DLE)
                {
                    maquina = new FuncaoMaquinaEstado(AguardaDLE);
                    // The DLE is stored here and the state moves to AguardaDLE. A following DLE
                    // only returns to AguardaETX, which leaves one DLE per doubled pair.
                    _msgRecebida.Add(HelperProtocolo.CONSTANTES.DLE);
                }
                else
                {
                    // Bytes beyond MAX_BUFFER_COMMUNICATION_SIZE restart reception instead of
                    // growing the list.
                    if (_msgRecebida.Count >= _ptolController.Cfg.MAX_BUFFER_COMMUNICATION_SIZE)
                        ReiniciaFrame();
                    else
                        _msgRecebida.Add(valByte);
                }
            }
        }
        /// <summary>
        /// Executa código correspondente a máquina de estado de aguardo do DLE
        /// </summary>
        /// <param name="valByte"></param>
        private void AguardaDLE(byte valByte)
        {
            swUltimoFrameRecebido.Restart();
            if (_ptolController.Cfg.ArmazenaDadosOriginalMensagem)
                _dadoOriginalMensagem.Add(valByte);
            if (valByte == HelperProtocolo.CONSTANTES.DLE)
            {
                maquina = new FuncaoMaquinaEstado(AguardaETX);
            }
            else
            {
                if (_msgRecebida.Count >= _ptolController.Cfg.MAX_BUFFER_COMMUNICATION_SIZE)
                    ReiniciaFrame();
                else
                    _msgRecebida.Add(valByte);
            }
        }
        /// <summary>
        /// Executa código correspondente a máquina de estado de aguardo do Check Sum
        /// </summary>
        /// <param name="valByte"></param>
        private void AguardaCKS(byte valByte)
        {
            swUltimoFrameRecebido.Restart();
            byte[] dadosProntos;
            try
            {
                if (_ptolController.Cfg.ArmazenaDadosOriginalMensagem)
                    _dadoOriginalMensagem.Add(valByte);
                int qtdBytesValidos;
                if (_ptolController.Cfg.ComCriptografia)
                {
                    // Descryptography runs before the checksum, so the checksum is checked on the
                    // plain bytes, as on send.
                    var evtArgs = _ptolController.EventOnDescriptografa(_msgRecebida.ToArray());
                    dadosProntos = evtArgs.DadosProcessados;
                    qtdBytesValidos = evtArgs.DadosProcessados.Length;
                }
                else
                {
                    dadosProntos = _msgRecebida.ToArray();
                    qtdBytesValidos = dadosProntos.Length;
                }
                byte cksCalc;
                if (_ptolController.Cfg.ValidaChecksumRecepcao)
                {
                    cksCalc = HelperProtocolo.CalculaCheckSum(_OpCodeRecebido, _ptolController.Cfg.NumBytesOpCode, dadosProntos, qtdBytesValidos,
                    _ptolController.Cfg.ValorInicializacaoCKS);
                }
                else
                {
                    // With validation off, the received byte is compared with itself, so every
                    // frame is accepted.
                    cksCalc = valByte;
                }
                if (cksCalc == valByte)
                {
                    //neste caso o checksum está correto e eu sei que tenho um bloco de dados inteiro e válido -> disparando evento de dados prontos
                    DadosProntosEventArgs d = new DadosProntosEventArgs();
                    // DadosCliente must be set here; a null value throws and is reported as a
                    // checksum error.
                    d.EnderecoRemetente = DadosCliente.IpRemetente;
                    d.HandleRemetente = DadosCliente.HandleRemetente;
                    d.DadoOriginal = _dadoOriginalMensagem.ToArray();
                    d.DadoPronto = dadosProntos;
                    d.QtdBytes = qtdBytesValidos;
                    d.Opcode = _OpCodeRecebido;
                    _ptolController.EventOnMensagemValida(d);
                }
                else
                {
                    GeraErroCheckSum(new Exception("Cálculo CKS não bate " + this.DadosCliente.IpRemetente + "  opCode: " + _OpCodeRecebido));
                }
            }
            catch (Exception ex)
            {
                GeraErroCheckSum(ex);
            }
            finally
            {
                // The finally block always resets to AguardaSTX after the checksum byte, whether
                // the frame was delivered, rejected or threw.
                dadosProntos = null;
                _msgRecebida.Clear();
                _dadoOriginalMensagem.Clear();
                maquina = new FuncaoMaquinaEstado(AguardaSTX);
            }
        }
        /// <summary>
        /// Dispara evento de erro de check sum
        /// </summary>
        /// <param name="err"></param>
        private void GeraErroCheckSum(Exception err)
        {
            ErroCheckSumEventArgs e = new ErroCheckSumEventArgs();
            e.Excecao = err;
            // Holds the bytes received so far; after ReiniciaFrame it is already empty.
            e.DadoPronto = _msgRecebida.ToArray();
            e.QtdBytes = _msgRecebida.Count;
            e.Opcode = this._OpCodeRecebido;
            e.EnderecoRemetente = DadosCliente.IpRemetente;
            _ptolController.EventOnErroCheckSum(e);
        }
        /// <summary>
        /// Libera recursos alocados pela classe
        /// </summary>
        public void Dispose()
        {
            // After Dispose the instance holds null lists and controller, so it must not receive
            // more data.
            try
            {
                _dadoOriginalMensagem?.Clear();
                _dadoOriginalMensagem = null;
                _msgRecebida?.Clear();
                _msgRecebida = null;
                _ptolController = null;
                DadosCliente = null;
            }
            catch
            {
            }
        }
    }
}
