/*
 * Splits a byte stream into framed messages with a one-byte-at-a-time state machine whose current
 * state is the delegate in _processamentoStream. TrataDados queues the incoming bytes and feeds
 * them to the current state until a state stops the machine or the queue runs dry. The states fill
 * the shared _mensagem buffer and report results through NovaMensagem, ErroDetectado or
 * BalancaSolicitada, raising an event after each. Bytes left in the queue when the machine stops
 * are kept and processed at the start of the next TrataDados call.
 */
using System;
using System.Collections.Generic;

using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.WM
{
    /// <summary>
    /// Classe responsável por tratar as informações do PWM
    /// </summary>
    public class ScaleProtocol
    {
        #region ETIQUETAS
        /// <summary>
        /// Starts as a single ACK byte.
        /// </summary>
        public byte[] Retorno = new byte[] { ConstantesWM.ACK };

        #endregion

        #region Variáveis e delegates
        /// <summary>
        /// Each state consumes one byte and may replace _processamentoStream to choose the state
        /// for the next byte.
        /// </summary>
        private delegate void StateHandler(byte dado, Int32 handle);

        /// <summary>
        /// Persists across TrataDados calls, so bytes after a completed message wait here for the
        /// next call.
        /// </summary>
        Queue<byte> _filaDados = new Queue<byte>();
        List<byte> _mensagem = new List<byte>();
        StateHandler _processamentoStream;
        #endregion

        #region Eventos
        public event EventHandler MensagemPronta;
        public event EventHandler MensagemErro;
        public event EventHandler SolicitacaoEstado;
        #endregion

        #region Propriedades

        private string _novaMensagem;

        public string NovaMensagem
        {
            get { return _novaMensagem; }
            private set { _novaMensagem = value; }
        }

        private string _erroDetectado;

        public string ErroDetectado
        {
            get { return _erroDetectado; }
            private set { _erroDetectado = value; }
        }

        private string _balancaSolicitada;

        public string BalancaSolicitada
        {
            get { return _balancaSolicitada; }
            private set { _balancaSolicitada = value; }
        }

        private string _remetente;

        public string Remetente
        {
            get { return _remetente; }
            private set { _remetente = value; }
        }

        private bool _maquinaEstadosParada;

        /// <summary>
        /// Set true after a complete message or a non-empty error, which ends the current
        /// TrataDados loop.
        /// </summary>
        public bool MaquinaParada
        {
            get { return _maquinaEstadosParada; }
            private set { _maquinaEstadosParada = value; }
        }

        private int _serverID;

        public int ServerID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }

        private int _handleID;

        /// <summary>
        /// Holds the handle of the call whose bytes completed the message, which may differ from
        /// the call that delivered its first bytes.
        /// </summary>
        public int HandleID
        {
            get { return _handleID; }
            private set { _handleID = value; }
        }

        #endregion

        #region Construtor
        public ScaleProtocol()
        {
            _processamentoStream = this.EsperaStart;
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Força reinicio da máquina
        /// </summary>
        public void ResetaMaquina()
        {
            // Leaves _mensagem and _filaDados untouched; the buffer is cleared by EsperaStart on
            // the next byte.
            _processamentoStream = EsperaStart;
        }

        private void EsperaStart(byte dado, int handle)
        {
            // Clearing on every byte here means a request text left over after ENQ is discarded
            // before the next frame.
            LimpaBufferMensagem();
            switch (dado)
            {
                case (byte)CaracteresControle.CONTINUA:
                case (byte)CaracteresControle.INICIO_TEXTO:
                    _processamentoStream = ConstroiPLUPDV;
                    break;
                case (byte)CaracteresControle.FIM_TEXTO:
                    _processamentoStream = TrataErroUltimaOperacao;
                    break;
                // Bytes outside a frame are dropped.
                default:
                    break;
            }
        }

        private void ConstroiPLUPDV(byte dado, Int32 handle)
        {
            // The FIM_TEXTO byte itself is not added, so NovaMensagem holds only the bytes between
            // the start byte and the end byte.
            if (dado == (byte)CaracteresControle.FIM_TEXTO)
            {
                NovaMensagem = Metodos.ConvertByteListToString(_mensagem.ToArray());
                HandleID = handle;
                if (MensagemPronta != null)
                {
                    MensagemPronta(this, new EventArgs());
                }

                _processamentoStream = EsperaStart;
                MaquinaParada = true;
            }
            else
            {
                ConstroiMensagem(dado);
            }
        }

        private void ConstroiMensagem(byte dado)
        {
            _mensagem.Add(dado);
        }

        private void LimpaBufferMensagem()
        {
            _mensagem.Clear();
        }

        private void TrataErroUltimaOperacao(byte dado, Int32 handle)
        {
            if (dado == (byte)CaracteresControle.FIM_TEXTO)
            {
                // An empty or whitespace-only text is not an error: the state stays here and keeps
                // collecting until a later FIM_TEXTO or ENQ.
                ErroDetectado = Metodos.ConvertByteListToString(_mensagem.ToArray()).Trim();
                if (!String.IsNullOrEmpty(ErroDetectado))
                {
                    if (MensagemErro != null)
                    {
                        MensagemErro(this, new EventArgs());
                    }
                    LimpaBufferMensagem();
                    _processamentoStream = EsperaStart;
                    MaquinaParada = true;
                }
            }
            else if (dado == (byte)CaracteresControle.ENQ)
            {
                BalancaSolicitada = Metodos.ConvertByteListToString(_mensagem.ToArray()).Trim();
                // Texts of one or two characters are used as they are, for example "7" stays "7".
                if (BalancaSolicitada.Length > 2)
                {
                    BalancaSolicitada = ObtemNumeroBalanca(BalancaSolicitada);
                }
                if (SolicitacaoEstado != null)
                {
                    SolicitacaoEstado(this, new EventArgs());
                }

                _processamentoStream = EsperaStart;
                // Unlike a finished message, a state request does not stop the machine, so the
                // remaining queued bytes keep being processed.
                MaquinaParada = false;
            }
            else
            {
                ConstroiMensagem(dado);
            }

        }

        private string ObtemNumeroBalanca(String balanca)
        {
            int result = 0;
            if (int.TryParse(balanca, out result))
            {
                // Pads to at least three digits: "0012" becomes "012", while "1234" stays "1234".
                return result.ToString("D3");
            }
            else
            {
                // A text that is not an integer, such as "AB9X", is cut to its first two
                // characters, "AB".
                return BalancaSolicitada.Substring(0, 2);
            }
        }

        /// <summary>
        /// Processa os dados que foram recebidos pelo servidor através da fila
        /// </summary>
        /// <param name="dadosParaTratar">Dados recebidos.</param>
        /// <param name="remetente">Remetente.</param>
        /// <param name="handle">Handle.</param>
        public void TrataDados(byte[] dadosParaTratar, String remetente, int handle)
        {
            // Overwritten on every call, even when no message completes.
            Remetente = remetente;
            for (int i = 0; i < dadosParaTratar.Length; i++)
            {
                _filaDados.Enqueue(dadosParaTratar[i]);
            }

            MaquinaParada = false;
            // Stops as soon as a state sets MaquinaParada, leaving any later bytes queued.
            while ((!MaquinaParada) && (_filaDados.Count > 0))
            {
                _processamentoStream(_filaDados.Dequeue(),handle);
            }
        }

        #endregion



    }
}
