/*
 * Drives one scale over the PTOL link. It builds request and load frames and sends them either
 * straight through the serial/Ethernet peripheral or, on other media, through the network
 * manager's transmit queue. It also runs retry loops chosen by the communication type in
 * ConfiguracaoComunicacao. IniciaThread starts Comunica on a thread, and Comunica hands off to a
 * loop that opens the link, waits for the scale's status, prepares and sends tables through
 * virtual hooks that derived classes fill in, closes the link and pauses before retrying. Incoming
 * frames are queued by protocol events and drained by a background worker that routes them by
 * opcode. Progress, outcome, debug text and logs leave only through events, each raised only when
 * it has subscribers.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
  public partial class BalancaPrix : Periferico
  {
    /// <summary>
    /// Timeouts in milliseconds and protocol constants. TIMEOUT_COMUNICACAO alone is a static field
    /// rather than a const, so it can change at run time. The constructor copies it into
    /// TimeOutCargaCompleta, TimeOutVerificacaoEstado and TimeOutRecepcao, so a change reaches only
    /// instances built afterwards.
    /// </summary>
    public struct CONSTANTES
    {
      public const int TIMEOUT_COMUNICACAO_P5_20k = 16000;
      public const int TIMEOUT_COMUNICACAO_ALTERADOS_P5_20k = 32000;
      public const int TIMEOUT_COMUNICACAO_Header7 = 8000;
      public const int TIMEOUT_COMUNICACAO_ALTERADOS_Header7 = 16000;
      public const int TIMEOUT_RECEPCAO_MIDDLE = 20000;
      public const int TIMEOUT_COMUNICACAO_MIDDLE = 10000;
      public const int TIMEOUT_COMUNICACAO_ALTERADOS = 10000;

      public static int TIMEOUT_COMUNICACAO = 4000;

      public const int CEM_PORCENTO = 100;
      /// <summary>
      /// Second byte of every fast load frame built by EnviaPacoteBufferFast.
      /// _mensagemACK_OnDadosProntos compares byte 2 of a received buffer against this value to
      /// tell a load reply from other traffic.
      /// </summary>
      public const byte OPC_BALFAST = 0x3F;

      /// <summary>
      /// Same code as RetornosRedeFastTX.Sucesso, since 'S' is 0x53.
      /// </summary>
      public const char RETORNO_SUCESSO = 'S';
    }

    /// <summary>
    /// Receive-side outcome. The first member is pinned to 0x01, so the next three take 0x02 to
    /// 0x04. FalhaCKS is written by both checksum and protocol error handlers.
    /// </summary>
    public enum RetornosRedeFastRX
    {
      ContinuaRx = 0x01,
      FimRx,
      SemTabela,
      FimRXComDados,
      FalhaCKS = 0x09,
      SucessoIntermediario = 0x0A
    }

    /// <summary>
    /// Each value is the ASCII code of a letter the scale sends: T, E, C, D, G, S, F and I.
    /// TrataRetornoRedeFast casts the reply's status byte straight into this enum, so a byte that
    /// matches no member is still stored, as an unnamed value.
    /// </summary>
    public enum RetornosRedeFastTX
    {
      EmComunicacao = 0x54,
      ErroDescompactacao = 0x45,
      ErroCRC = 0x43,
      ErroDescritivo = 0x44,
      ErroGravidade = 0x47,
      Sucesso = 0x53,
      FalhaComunicacao = 0x46, //Para saber se houve falha na comunicação, porém sabe que o fim da tabela foi recebido após
      IgnorarTimeout = 0x49
    }

    /// <summary>
    /// Picks between a constant wait and a wait that grows with the attempt number in
    /// CalculaTempoRetry.
    /// </summary>
    public enum EnumTipoRetryComunicacao
    {
      TempoFixo,
      TempoVariavel
    }

    /// <summary>
    /// One-byte BCD buffers for the scale address and the host address. PreparaBalanca fills balBCD
    /// from Codigo. Every frame builder copies byte 0 of these buffers into the address positions:
    /// the host byte only in the network layout, the scale byte in both.
    /// </summary>
    protected byte[] balBCD = new byte[1];
    protected byte[] hostBCD = new byte[1];
    /// <summary>
    /// Reply state shared between the receive side and the sending code. TrataRetornoRedeFast
    /// writes the TX value from a matching reply, and both error handlers overwrite the two values
    /// with failure codes.
    /// </summary>
    internal RetornosRedeFastRX _retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
    internal RetornosRedeFastTX _retornoRedeFastTx = RetornosRedeFastTX.EmComunicacao;
    internal byte _byteAntiLockProtocolo = 0x30;
    protected bool chegouEstadoBalanca = false;
    protected bool chegouEstadoDetalhadoBalanca = false;
    protected int _QTD_BYTES_POR_FRAME_SUCESSO = 0;
    protected bool chegouDadosDMP = false;
    protected int _ultimaTentativaTransmissao = 0;
    /// <summary>
    /// Filled by the OnMensagemPTOLValida handler and drained by _threadProcessaDados. Dispose sets
    /// it to null.
    /// </summary>
    private ConcurrentQueue<DadosProntosPTOLEventArgs> __dados = new ConcurrentQueue<DadosProntosPTOLEventArgs>();
    private int _divisorPesoBalanca = 1000;
    private DateTime _dataInicioComunicacaoUTC = DateTime.UtcNow;
    /// <summary>
    /// True while a worker thread is draining __dados. The enqueue handler sets it and the worker
    /// clears it, both under __locker. That way a message queued while the worker decides to stop
    /// is either seen by that worker or makes the handler start a new one.
    /// </summary>
    private bool flagThreadProcessaDados;
    private Thread ThreadProcessaDados;
    private object __locker = new object();
    private object __lockerEstado = new object();
    private EstadoComunicacaoBalancaEnum _estadoBalanca = EstadoComunicacaoBalancaEnum.AguardandoInicio;
    private EstadoBalanca _informacoesBalanca;
    private int _transceptor;
    private int _codigoBalanca;

    public int DivisorPesoBalanca
    {
      get { return _divisorPesoBalanca; }
      set { _divisorPesoBalanca = value; }
    }

    public long CaracteresTransmitidos { get; set; }

    public DateTime DataInicioComunicacaoUTC
    {
      get { return _dataInicioComunicacaoUTC; }
      set { _dataInicioComunicacaoUTC = value; }
    }

    public long TempoTranmissao { get; set; }

    public bool ModoComunicaEOpera { get; set; }

    public int SleepThreadParaAguardarReceberEstado { get; set; }

    public int TagTraducaoProibidoComunicar { get; set; } = 115669;

    public int TagMsgMesmoFirmware { get; set; }

    /// <summary>
    /// Frame number the current load frame waits for. TrataRetornoRedeFast stores a reply's status
    /// only when the reply's 16-bit code equals this value.
    /// </summary>
    internal int __codigo = 0;
    public object DadosParaCarga { get; set; }

    internal uint __idUnicoEnvioAoProcessamento = 0;

    public EnumTipoRetryComunicacao TipoRetryComunicacao { get; set; }

    /// <summary>
    /// Base wait in milliseconds for CalculaTempoRetry.
    /// </summary>
    public int TempoRetryEmMs { get; set; } = 500;

    /// <summary>
    /// Stop request read by each retry loop, each status wait loop and EnviaDados.
    /// MarcaCargaComoFalha and Dispose set it; this class never clears it.
    /// </summary>
    public bool InterrompeComunicacao { get; set; }

    /// <summary>
    /// Local time of the last send that EnviaDados reported as successful; null until then.
    /// </summary>
    public DateTime? DataUltimoEnvioDeDadosParaBalanca { get; set; }

    /// <summary>
    /// Returns the pause between attempts, capped at 10 s. With the default 500 ms, fixed mode
    /// gives 500 for every attempt. Variable mode gives 500 times the attempt: attempt 3 gives
    /// 1500, and attempt 25 gives 12500, which the cap cuts to 10000. In variable mode, attempt 0
    /// gives 0.
    /// </summary>
    protected int CalculaTempoRetry(int tentativa)
    {
      int retorno = 0;

      if (TipoRetryComunicacao == EnumTipoRetryComunicacao.TempoFixo)
      {
        retorno = TempoRetryEmMs;
      }
      else
      {
        retorno = (TempoRetryEmMs * tentativa);
      }

      if (retorno >= 1000 * 10)
      {
        retorno = 1000 * 10;//10s
      }

      return retorno;
    }

    /// <summary>
    /// Set just before the tables are prepared in EnviaTodosDados; it stays MinValue until the
    /// first preparation.
    /// </summary>
    public DateTime DataInicioPreparacaoDados { get; set; } = DateTime.MinValue;

    /// <summary>
    /// Creates the PTOL protocol object and wires its events to this instance. Each -= before its
    /// += keeps a handler from being attached twice to the same event. The timeouts start from
    /// TIMEOUT_COMUNICACAO; TimeOutCargaAlterados is the exception and starts at a fixed 10000 ms.
    /// </summary>
    public BalancaPrix()
      : base()
    {
      flagThreadProcessaDados = false;
      ProtocoloComunicacao = new Alnolor.Componentes.MensagemPTOL();
      // Raw link data goes to the overload at the end of the class, which passes it to the
      // protocol's TrataDados. Frames the protocol reports through OnMensagemPTOLValida go to the
      // overload that queues them for the worker.
      AssociaFuncaoAoEventoOnDadosProntos(new DadosProtocoloEventHandler(_mensagemRecebida_OnDadosProntos));
      ((ProtocoloComunicacao as MensagemPTOL).OnErroTratamentoProtocolo) -= new EventHandler(_mensagemACK_OnErroTratamentoProtocolo);
      ((ProtocoloComunicacao as MensagemPTOL).OnErroTratamentoProtocolo) += new EventHandler(_mensagemACK_OnErroTratamentoProtocolo);
      ((ProtocoloComunicacao as MensagemPTOL).OnMensagemPTOLValida) -= new DadosProntosPTOLEventHandler(_mensagemRecebida_OnDadosProntos);
      ((ProtocoloComunicacao as MensagemPTOL).OnMensagemPTOLValida) += new DadosProntosPTOLEventHandler(_mensagemRecebida_OnDadosProntos);
      ((ProtocoloComunicacao as MensagemPTOL).OnErroCheckSum) -= new ErroCheckSumEventHandler(_mensagemRecebida_OnErroCheckSum);
      ((ProtocoloComunicacao as MensagemPTOL).OnErroCheckSum) += new ErroCheckSumEventHandler(_mensagemRecebida_OnErroCheckSum);

      CaracteresTransmitidos = 0;
      TempoTranmissao = 0;
      TimeOutCargaAlterados = 10000;
      TimeOutCargaCompleta = CONSTANTES.TIMEOUT_COMUNICACAO;
      TimeOutVerificacaoEstado = CONSTANTES.TIMEOUT_COMUNICACAO;
      TimeOutRecepcao = CONSTANTES.TIMEOUT_COMUNICACAO;

      // Milliseconds slept between polls in VerificaEstadoDetalhadoBalanca.
      this.SleepThreadParaAguardarReceberEstado = 5;
    }


    /// <summary>
    /// Clearing the flag makes a running worker leave its loop at its next check.
    /// </summary>
    ~BalancaPrix()
    {
      flagThreadProcessaDados = false;

      this.DadosParaCarga = null;
    }

    /// <summary>
    /// A checksum error overwrites any status a reply stored, so the current exchange reads as
    /// failed.
    /// </summary>
    void _mensagemRecebida_OnErroCheckSum(object sender, ErroCheckSumEventArgs e)
    {
      _retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
      _retornoRedeFastTx = RetornosRedeFastTX.FalhaComunicacao;
    }

    /// <summary>
    /// Same effect as a checksum error: the RX and TX values are set to failure codes.
    /// </summary>
    void _mensagemACK_OnErroTratamentoProtocolo(object sender, EventArgs e)
    {
      _retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
      _retornoRedeFastTx = RetornosRedeFastTX.FalhaComunicacao;
    }

    /// <summary>
    /// Routes a buffer that carries the two-character opcode header. If byte 2 equals OPC_BALFAST
    /// and the buffer has at least 6 bytes, the buffer goes to TrataRetornoRedeFast; any other
    /// buffer goes to TrataHandshaking. Short buffers and exceptions produce only a debug message
    /// and a false result.
    /// </summary>
    bool _mensagemACK_OnDadosProntos(byte[] dadosRecebidos)
    {
      bool Retorno = false;

      try
      {
        if (dadosRecebidos.Length < 2)
        {
          GeraDebugComunicao("Opcode recebido pelo _mensagemACK_OnDadosProntos sem tamanho suficiente");
        }
        else if (dadosRecebidos[2] == CONSTANTES.OPC_BALFAST)
        {
          // TrataRetornoRedeFast reads indexes 3, 4 and 5, so at least six bytes are required.
          if (dadosRecebidos.Length < 6)
          {
            GeraDebugComunicao("Opc63 recebido pelo _mensagemACK_OnDadosProntos sem tamanho suficiente");
          }
          else
          {
            Retorno = TrataRetornoRedeFast(dadosRecebidos);
          }
        }
        else
        {
          Retorno = TrataHandshaking(dadosRecebidos);
        }
      }
      catch (Exception ex)
      {
        GeraDebugComunicao("Erro na _mensagemACK_OnDadosProntos " + ex.Message);
      }

      return Retorno;
    }

    /// <summary>
    /// Reads bytes 3 and 4 as a 16-bit code with byte 3 as the high byte. The swapped two-byte
    /// array suits BitConverter's little-endian order on common platforms: bytes 0x00, 0x05 give 5.
    /// If that code equals __codigo, byte 5 becomes the TX status, for example 0x53 becomes
    /// Sucesso. A code that does not match is ignored, yet the method still returns true; it
    /// returns false only when an exception is caught.
    /// </summary>
    protected virtual bool TrataRetornoRedeFast(byte[] linha)
    {
      bool sucesso = true;

      try
      {
        Int16 codigoMensagem = BitConverter.ToInt16(new byte[2] { linha[4], linha[3] }, 0);

        char sucessoRecebido = (char)linha[5];

        if (codigoMensagem == __codigo)
        {
          _retornoRedeFastTx = (RetornosRedeFastTX)sucessoRecebido;
        }
      }
      catch (Exception ex)
      {
        sucesso = false;
        GeraDebugComunicao("Erro na _mensagemRecebida_OnDadosProntos " + ex.Message);
      }

      return sucesso;
    }

    /// <summary>
    /// Returns false here; subclasses can override it to handle non-load replies.
    /// </summary>
    internal virtual bool TrataHandshaking(byte[] data)
    {
      return false;
    }

    /// <summary>
    /// Runs on the protocol's thread. It enqueues under __locker and starts a worker only when none
    /// is running. The worker is a background thread, so it does not keep the process alive.
    /// </summary>
    void _mensagemRecebida_OnDadosProntos(object sender, DadosProntosPTOLEventArgs e)
    {
      lock (__locker)
      {
        __dados.Enqueue(e);

        if (!flagThreadProcessaDados)
        {
          flagThreadProcessaDados = true;
          ThreadProcessaDados = new Thread(new ThreadStart(_threadProcessaDados));
          ThreadProcessaDados.Name = "BalancaPrix._mensagemRecebida_OnDadosProntos";
          ThreadProcessaDados.IsBackground = true;
          ThreadProcessaDados.Start();
        }
      }
    }

    public int QTD_BYTES_POR_FRAME_MINIMA { get; set; } = 300;

    public int QTD_BYTES_POR_FRAME { get; set; } = 300;

    public int QTD_BYTES_POR_FRAME_ORIGINAL { get; set; } = 300;

    public int TimeOutRecepcao { get; set; }

    public int TimeOutVerificacaoEstado { get; set; }

    public int TimeOutCargaCompleta { get; set; }

    public int TimeOutCargaAlterados { get; set; }

    public string NomeArquivoBackup { get; set; }

    public bool AplicaC13 { get; set; } = false;

    private bool _comunicacaoCancelada = false;

    /// <summary>
    /// The hook fires only on a false-to-true change. Setting true twice calls
    /// ProcessaComunicacaoCancelada once, and setting false never calls it.
    /// </summary>
    public bool ComunicacaoCancelada
    {
      get
      {
        return _comunicacaoCancelada;
      }
      set
      {
        bool _calcelada = _comunicacaoCancelada != value;

        _comunicacaoCancelada = value;

        if (_calcelada && value)
        {
          ProcessaComunicacaoCancelada();
        }
      }
    }

    /// <summary>
    /// Worker loop that handles at most one queued message per pass and then sleeps 100 ms. A burst
    /// of five messages therefore takes at least about 500 ms to clear. Each message is rebuilt
    /// into one buffer: the two opcode characters come first, then the payload. When Transceptor is
    /// above zero, the first payload byte is skipped. The loop ends once the queue is empty,
    /// checked under __locker.
    /// </summary>
    private void _threadProcessaDados()
    {
      byte[] bufferHeader;
      string tabelaSerializada;
      bool encontrouDados;

      // The initial instance with an empty Opcode gives the catch block an object to serialize if
      // a pass fails before anything has been dequeued.
      DadosProntosPTOLEventArgs DadosProntos = new DadosProntosPTOLEventArgs();
      DadosProntos.Opcode = string.Empty;
      encontrouDados = false;
      while (flagThreadProcessaDados)
      {
        try
        {
          encontrouDados = false;

          // A false TryDequeue leaves encontrouDados false, so no buffer is built on that pass.
          if (__dados.Count > 0 && __dados.TryDequeue(out DadosProntos))
          {
            encontrouDados = true;
          }

          if (encontrouDados)
          {
            // The opcode must have at least two characters. A shorter one throws on the indexing
            // below, and the catch block logs the failure.
            bufferHeader = new byte[DadosProntos.DadoPronto.Length + DadosProntos.Opcode.Length];
            bufferHeader[0] = (byte)DadosProntos.Opcode[0];
            bufferHeader[1] = (byte)DadosProntos.Opcode[1];

            if (this.Transceptor > 0)
            {
              Buffer.BlockCopy(DadosProntos.DadoPronto, 1, bufferHeader, 2, DadosProntos.DadoPronto.Length - 1);
            }
            else
            {
              Buffer.BlockCopy(DadosProntos.DadoPronto, 0, bufferHeader, 2, DadosProntos.DadoPronto.Length);
            }

            #region Trata dados e levanta evento caso alguma coisa mude na rede
            // SA goes first to the detailed-status handler and only falls back to the load-reply
            // path when that handler returns false. SB and SC go to the simple and detailed status
            // handlers, and any other opcode is dropped.
            if (DadosProntos.Opcode == "SA" && !TrataEstadoDetalhadoBalanca(bufferHeader, false))
            {
              _mensagemACK_OnDadosProntos(bufferHeader);
            }

            if (DadosProntos.Opcode == "SB")
            {
              TrataEstadoBalanca(bufferHeader);
            }

            if (DadosProntos.Opcode == "SC")
            {
              TrataEstadoDetalhadoBalanca(bufferHeader, true);
            }
            #endregion
          }

          // Sleeping on every pass, with or without a message, is what spaces out the handling of
          // queued messages.
          Thread.Sleep(100);

          // The exit decision is made under the same lock as the enqueue, so a message added at
          // this moment is not stranded.
          lock (__locker)
          {
            if (__dados.Count == 0)
            {
              flagThreadProcessaDados = false;
            }
          }
        }
        catch (Exception ex)
        {
          // The failed message is serialized to JSON, zipped to Base64 and passed through
          // CriptografaValor before it is logged. If any of those steps throws, a fixed text
          // replaces the payload so the log entry still goes out, and the loop keeps running.
          tabelaSerializada = string.Empty;
          try
          {
            tabelaSerializada = Newtonsoft.Json.JsonConvert.SerializeObject(DadosProntos);

            // The log receives the encrypted form of the compressed JSON, not the plain payload.
            tabelaSerializada = Alnolor.Componentes.Metodos.CriptografaValor(Alnolor.Componentes.Metodos.ZipObjToBase64(tabelaSerializada));
          }
          catch
          {
            tabelaSerializada = "Erro ao serializar e criptografar";
          }
          GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.EnvioDados, "Erro em processamento da mensagem com opcode ( " + (DadosProntos.Opcode ?? "vazio") + " ): " + tabelaSerializada);
        }
      }
    }

    protected virtual void ProcessaComunicacaoCancelada()
    {

    }

    #region Logs e Debug
    public event AtualizacaoComunicacaoHandler OnComunicacaoUpdate;

    // Disparado quando necessita verificar se a comunicação já foi cancelada e notificar o termino da mesma seja por sucesso ou cancelamento...
    public event EventHandler OnVerificaComunicacaoCancelada;

    /// <summary>
    /// Raised right before the final send step, in both EnviaTodosDados and enviaTabelasPendentes.
    /// </summary>
    public event EventHandler OnAntesTransmitirDados;

    public event LogComunicacaoHandler OnLogComunicacao;

    /// <summary>
    /// Logs an exception. The method name is prefixed with "Balanca &lt;Codigo&gt; - ",
    /// MensagemErro stays null, and nothing is built when OnLogComunicacao has no subscribers.
    /// </summary>
    public void GeraLogComunicacao(string metodo, Exception err, string classe, Alnolor.Componentes.Logger.CategoriaLogAplicacao categoriaLogAplicacao = Alnolor.Componentes.Logger.CategoriaLogAplicacao.FuncoesBalancaPrixRedeFast, string informacoesAdicionais = null)
    {
      if (OnLogComunicacao != null)
      {
        LogComunicacao LogComunicacaoTO = new LogComunicacao();
        LogComunicacaoTO.Metodo = @"Balanca " + this.Codigo.ToString() + " - " + Alnolor.Componentes.Metodos.NullAsString(metodo);                // O nome do metodo que foi passado como parametro tem prevalencia.
        LogComunicacaoTO.Erro = err;
        LogComunicacaoTO.MensagemErro = null;
        LogComunicacaoTO.Classe = classe;
        LogComunicacaoTO.Categoria = categoriaLogAplicacao;
        LogComunicacaoTO.InformacoesAdicionaisErro = informacoesAdicionais;
        OnLogComunicacao(this, LogComunicacaoTO);
      }
    }

    /// <summary>
    /// Logs a text message. Unlike the other two overloads, the method name is passed on without
    /// the scale prefix, and the scale code and store code go into the message as "Loja: x |
    /// Balanca: y | text".
    /// </summary>
    public void GeraLogComunicacao(string metodo, string msg, Alnolor.Componentes.Logger.CategoriaLogAplicacao categoriaLogAplicacao, string informacoesAdicionais = null)
    {
      if (OnLogComunicacao != null)
      {
        LogComunicacao LogComunicacaoTO = new LogComunicacao();
        LogComunicacaoTO.Metodo = metodo;                // O nome do metodo que foi passado como parametro tem prevalencia.
        LogComunicacaoTO.Erro = null;
        LogComunicacaoTO.MensagemErro = string.Format("Loja: {0} | Balanca: {1} | {2}", CodigoDaLoja, Codigo, Alnolor.Componentes.Metodos.NullAsString(msg));
        LogComunicacaoTO.Classe = string.Empty;
        LogComunicacaoTO.Categoria = categoriaLogAplicacao;
        LogComunicacaoTO.InformacoesAdicionaisErro = informacoesAdicionais;
        OnLogComunicacao(this, LogComunicacaoTO);
      }
    }

    /// <summary>
    /// Logs a translatable message given by tag. The parameters fill the translated text, and
    /// MensagemErro is left empty.
    /// </summary>
    public void GeraLogComunicacao(string metodo, int tag, Alnolor.Componentes.Logger.CategoriaLogAplicacao categoriaLogAplicacao, string[] parametros, string informacoesAdicionais = null)
    {
      if (OnLogComunicacao != null)
      {
        LogComunicacao LogComunicacaoTO = new LogComunicacao();
        LogComunicacaoTO.Metodo = @"Balanca " + this.Codigo.ToString() + " - " + Alnolor.Componentes.Metodos.NullAsString(metodo);                // O nome do metodo que foi passado como parametro tem prevalencia.
        LogComunicacaoTO.Erro = null;
        LogComunicacaoTO.MensagemErro = string.Empty;
        LogComunicacaoTO.TagMsg = tag;
        LogComunicacaoTO.ParametrosMsgTraduzida = parametros;
        LogComunicacaoTO.Classe = string.Empty;
        LogComunicacaoTO.Categoria = categoriaLogAplicacao;
        LogComunicacaoTO.InformacoesAdicionaisErro = informacoesAdicionais;
        OnLogComunicacao(this, LogComunicacaoTO);
      }
    }

    public event DebugHandler OnDebugMsg;

    public virtual event EstadoBalancaHandler OnEstadoDetalhadoBalanca;

    public event EstadoBalancaHandler OnEstadoBalanca;

    public event AtualizacaoComunicacaoHandler OnSucessoTransmissao;

    public event AtualizacaoComunicacaoHandler OnBalancaCancelada;

    public event AtualizacaoComunicacaoHandler OnFalhaComunicacao;

    public event AtualizacaoComunicacaoHandler OnSucessoRecepcao;
    #endregion

    #region Em Uso
    /// <summary>
    /// Used for EthernetRede replies in the monitoring methods and for sending on every medium
    /// other than Serial and Ethernet.
    /// </summary>
    public GerenciadorRede GerenciadorRede { get; set; }

    /// <summary>
    /// The scale's key; the link cipher (MensagemPTOL) takes it, as it takes the address and
    /// format from Codigo and Transceptor.
    /// </summary>
    public string ChaveCripto
    {
      get
      {
        return _chaveCripto;
      }
      set
      {
        _chaveCripto = value;
        if (ProtocoloComunicacao is MensagemPTOL)
        {
          (ProtocoloComunicacao as MensagemPTOL).Chave = value;
        }
      }
    }

    private string _chaveCripto;

    /// <summary>
    /// Shared outcome of the current run. The loops read it in their retry conditions and leave
    /// their final value in it. The setter is protected, so only this class and its subclasses
    /// change it.
    /// </summary>
    public EstadoComunicacaoBalancaEnum EstadoBalanca
    {
      get
      {
        return this._estadoBalanca;
      }
      protected set
      {
        this._estadoBalanca = value;
      }
    }

    public EstadoBalanca InformacoesBalanca
    {
      get
      {
        return this._informacoesBalanca;
      }
      protected set
      {
        this._informacoesBalanca = value;
      }
    }

    public ConfiguracaoComunicacaoTO ConfiguracaoComunicacao { get; set; }

    /// <summary>
    /// Zero selects the serial frame layout, which has no host byte. Any other value adds the host
    /// byte to outgoing frames and makes the worker drop the first payload byte of incoming ones.
    /// The setter also passes the value to the protocol as ConfigFormat.
    /// </summary>
    public int Transceptor
    {
      get
      {
        return _transceptor;
      }
      set
      {
        _transceptor = value;
        if (ProtocoloComunicacao != null)
        {
          (ProtocoloComunicacao as MensagemPTOL).ConfigFormat = value;
        }
      }
    }

    /// <summary>
    /// The setter passes the code to the protocol as its receiver address. PreparaBalanca formats
    /// it to two digits for the BCD address.
    /// </summary>
    public int Codigo
    {
      get
      {
        return _codigoBalanca;
      }
      set
      {
        _codigoBalanca = value;
        if (ProtocoloComunicacao != null)
        {
          (ProtocoloComunicacao as MensagemPTOL).ConfigReceiverAddress = value;
        }
      }
    }

    public string CodigoConfiguracaoBalanca { get; set; }

    public int CodigoTipoBalanca { get; set; }

    public int CodigoDaLoja { get; set; }
    #endregion

    #region Metodos e Eventos de Comunicacao
    /// <summary>
    /// Builds the payload for the progress and outcome events from the current scale, configuration
    /// and transfer counters.
    /// </summary>
    private AtualizacaoComunicacao GeraInformacoesParaAtualizacaoDeEstado(int tentativa, int porcentagem, EstadoComunicacaoBalancaEnum estado)
    {
      AtualizacaoComunicacao Data;

      Data = new AtualizacaoComunicacao();
      Data.Tentativa = tentativa;
      Data.Balanca = this.Codigo;
      Data.ConfiguracaoBalanca = this.CodigoConfiguracaoBalanca;
      // Only values above 100 are clamped. A status wait that runs 4100 ms against a 4000 ms
      // timeout computes 102 and reports 100; negative values pass through unchanged.
      if (porcentagem > 100)
        Data.Porcentagem = 100;
      else
        Data.Porcentagem = porcentagem;

      Data.Estado = estado;
      Data.QuantidadeBytes = CaracteresTransmitidos;
      Data.QuantidadeMilissegundos = TempoTranmissao;

      return Data;
    }
    #endregion

    #region MarcaEstadoBalanca
    /// <summary>
    /// Always emits a debug line. The progress event is raised only with subscribers, and the
    /// Cancelada state is stored only inside that same branch. Without subscribers, marking
    /// Cancelada leaves EstadoBalanca as it was.
    /// </summary>
    protected void MarcaEstadoBalanca(int tentativa, int porcentagem, EstadoComunicacaoBalancaEnum estado)
    {
      GeraDebugComunicao(string.Format("EstadoBalanca: {0} - Tentativa {1} - Porcentagem {2}", estado, tentativa, porcentagem));

      if (OnComunicacaoUpdate != null)
      {
        OnComunicacaoUpdate(this, GeraInformacoesParaAtualizacaoDeEstado(tentativa, porcentagem, estado));

        if (estado == EstadoComunicacaoBalancaEnum.Cancelada)
        {
          this.EstadoBalanca = EstadoComunicacaoBalancaEnum.Cancelada;
        }
      }
    }
    #endregion

    #region VerificaComunicacaoCancelada
    /// <summary>
    /// Raises the event first, so a listener can set ComunicacaoCancelada before the value is read
    /// back.
    /// </summary>
    protected virtual bool VerificaComunicacaoCancelada()
    {
      if (OnVerificaComunicacaoCancelada != null)
        OnVerificaComunicacaoCancelada(this, new EventArgs());

      return this.ComunicacaoCancelada;
    }
    #endregion

    #region AtualizacaoInformacoesAntesTransmissao
    protected virtual void AtualizacaoInformacoesAntesTransmissao()
    {

    }
    #endregion 

    #region Comunica
    /// <summary>
    /// Matches the WaitCallback signature for the thread pool; the argument is ignored.
    /// </summary>
    private void Comunica(object objInicia)
    {
      Comunica();
    }

    /// <summary>
    /// Entry point of the communication thread. It records the start time and hands off to the loop
    /// for the configured type; types without a case do nothing. Any exception, including a null
    /// ConfiguracaoComunicacao, is logged. FinalizaComunicacaoBalanca then runs in every case,
    /// after success or failure.
    /// </summary>
    private void Comunica()
    {
      try
      {
        string mensagem = string.Format("Inicio da Thread Comunica()");
        this.GeraDebugComunicao(mensagem);
        DataInicioComunicacaoUTC = DateTime.UtcNow;
        switch (this.ConfiguracaoComunicacao.Tipo)
        {
          case TipoConfiguracaoComunicacaoEnum.ConsultaAlteradosPreco:
            {
              // Only Serial uses the simplified status request; every other medium asks for the
              // detailed status.
              if (this.MeioComunicacao == MeioComunicacao.Serial)
              {
                RecebeayEstadoSimplificado();
              }
              else
              {
                RecebeayEstadoDetalhado();
              }
            }
            break;

          case TipoConfiguracaoComunicacaoEnum.PreEnvioDados:
            {
              RecebeayEstadoDetalhado();
            }
            break;

          case TipoConfiguracaoComunicacaoEnum.EnviaTodosDados:
          case TipoConfiguracaoComunicacaoEnum.CargaAutomaticaBalanca:
          case TipoConfiguracaoComunicacaoEnum.AssistenteAjustesBalanca:
            {
              EnviaTodosDados();
            }
            break;

          case TipoConfiguracaoComunicacaoEnum.EnviaTabelasPendentes:
          case TipoConfiguracaoComunicacaoEnum.IniciaBalanca:
            enviaTabelasPendentes();
            break;

          // Sends the pre-load tables and then the full load. The full load runs whatever the
          // pre-load result, because EnviaTabelasPendentesPorDependencia catches its own
          // exceptions.
          case TipoConfiguracaoComunicacaoEnum.EnviaTabelasPendentesPorDependencia:
            EnviaTabelasPendentesPorDependencia(true);
            EnviaTodosDados();
            break;

          case TipoConfiguracaoComunicacaoEnum.EnviaPromocao:
            EnviaTabelasPendentesPorDependencia(false);
            break;

          case TipoConfiguracaoComunicacaoEnum.EnviarBackup:
            // The backup routine's return value becomes the scale state directly.
            this.EstadoBalanca = RecebeBackupBalanca();
            break;
        }
        return;
      }
      catch (Exception ex)
      {
        this.GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
        string strDebug = $"Erro em GeraInformacoesParaAtualizacaoDeEstado {ex.Message}";
        this.GeraDebugComunicao(strDebug);
        return;
      }
      finally
      {
        this.FinalizaComunicacaoBalanca();
        string mensagemFinal = string.Format("Fim da Thread Comunica()");
        this.GeraDebugComunicao(mensagemFinal);
      }
    }

    /// <summary>
    /// Empty hook that Comunica's finally block calls at the end of every run.
    /// </summary>
    protected virtual void FinalizaComunicacaoBalanca()
    {

    }

    /// <summary>
    /// Without an override, a backup request ends as NaoIdentificado.
    /// </summary>
    protected virtual EstadoComunicacaoBalancaEnum RecebeBackupBalanca()
    {
      this.EstadoBalanca = EstadoComunicacaoBalancaEnum.NaoIdentificado;

      return this.EstadoBalanca;
    }

    public event EventHandler<EventoPadrao> onAutorizaComunicacao;
    public event EventHandler<EventoBoolean> onSelecaoDadosTransmissao;
    public event EventHandler<EventoPadrao> onLimpaDadosDMP;

    public event EventHandler<EventoPadrao> onNecessarioAtualizarFirmwware;

    /// <summary>
    /// Passes the scale code to the listener as text in Arg1.
    /// </summary>
    protected void ChamaEventoLimpezaDadosDmp(int codigoBalanca)
    {
      if (this.onLimpaDadosDMP != null)
      {
        var evento = new EventoPadrao();
        evento.Arg1 = Codigo.ToString();

        onLimpaDadosDMP(this, evento);
      }
    }

    /// <summary>
    /// Communication is allowed by default. A listener vetoes it by setting Arg5 to false on the
    /// shared event object, and with several subscribers the last one to write wins. A refusal is
    /// logged by tag with the code padded to six digits, for example 7 becomes "000007", followed
    /// by " - IP :&lt;ip&gt;" when an IP is set.
    /// </summary>
    protected virtual bool VerificaAutorizacaoParaComunicar(bool geraLogPedidoNegado = true)
    {
      bool retorno = true;

      if (onAutorizaComunicacao != null)
      {
        var evento = new EventoPadrao();
        evento.Arg5 = true;
        evento.Arg1 = Codigo.ToString();

        onAutorizaComunicacao(this, evento);

        // Copying Arg5 back after the event lets the listeners' verdict replace the default.
        retorno = evento.Arg5;
      }

      if (!retorno && geraLogPedidoNegado)
      {
        //Gera Log mostrando que não autorizou a comunicação com a balança

        string ip = Metodos.NullAsString(this.IP).Length == 0 ? string.Empty : " - IP :" + this.IP;

        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, TagTraducaoProibidoComunicar, Alnolor.Componentes.Logger.CategoriaLogAplicacao.InformacaoTecnica, new string[] { Codigo.ToString("D6") + ip });
      }

      return retorno;
    }

    /// <summary>
    /// Defaults to true. A listener can set the event value to false, and EnviaTodosDados then
    /// skips preparation and marks the attempt failed.
    /// </summary>
    protected virtual bool SelecaoDadosTransmissao()
    {
      bool retorno = true;

      if (onSelecaoDadosTransmissao != null)
      {
        var evento = new EventoBoolean(true);

        onSelecaoDadosTransmissao(this, evento);

        retorno = evento.Valor;
      }

      return retorno;
    }

    /// <summary>
    /// Sends the pre-load tables (mobile barcode and RedeRede) in a retry loop. Each attempt opens
    /// the link, waits for the detailed status, asks for authorization, then sends each configured
    /// table, advancing progress by 100 divided by the table count. The outcome is stored in
    /// EstadoBalanca. When considerarDependencia is true, success leaves the scale Ocioso with no
    /// event, because the full load follows; otherwise success raises OnSucessoRecepcao.
    /// </summary>
    private void EnviaTabelasPendentesPorDependencia(bool considerarDependencia)
    {
      try
      {
        int qtdTentativas;
        EstadoComunicacaoBalancaEnum EstadoComunicacao;
        List<Alnolor.MGV7.Comuns.Enums.TipoDadoEnum> TabelasAModificarNsoccp = this.RetornaTabelasQueDevemSerModificadPreCarga();
        int porcentagem_parcial, tick;
        bool durante;
        bool abriuComunicacao = false;
        porcentagem_parcial = 0;
        tick = 100;

        // For the file-transfer subclass, a configuration holding exactly two options loses its
        // RedeRede entry before any attempt.
        if (this is BalancaPrixTransferenciaArquivo && ConfiguracaoComunicacao.ListaOpcoesComunicacao.Count == 2)
        {
          ConfiguracaoComunicacao.ListaOpcoesComunicacao.Remove(TipoDadoEnum.RedeRede);
        }

        // With the two pre-load tables the step is 100 / 2 = 50.
        if (TabelasAModificarNsoccp.Count > 0)
        {
          tick = tick / TabelasAModificarNsoccp.Count;
        }

        #region Envio de dados para a balança.
        qtdTentativas = 0;
        durante = true;

        EstadoComunicacao = EstadoComunicacaoBalancaEnum.Ocioso;

        // Stops on success, when attempts run out, on an authorization refusal (durante false) or
        // on an interrupt request.
        while (EstadoComunicacao != (EstadoComunicacaoBalancaEnum.EnviadoComSucesso) && (qtdTentativas < ConfiguracaoComunicacao.NumeroTentativas) && durante && !this.InterrompeComunicacao)
        {
          try
          {
            EstadoComunicacao = EstadoComunicacaoBalancaEnum.Inicio;
            qtdTentativas++;
            MarcaEstadoBalanca(qtdTentativas, 0, EstadoComunicacao);

            if (this.AbreComunicacao())
            {
              abriuComunicacao = true;

              // If the scale's detailed status does not arrive within TimeOutVerificacaoEstado,
              // the attempt counts as a failed transmission.
              if (VerificaEstadoDetalhadoBalanca(false, qtdTentativas))
              {
                durante = VerificaAutorizacaoParaComunicar();

                if (durante)
                {
                  foreach (TipoDadoEnum tabela in TabelasAModificarNsoccp)
                  {
                    // Once one table fails, later tables in the same attempt are not sent, but
                    // progress still advances for them.
                    if (EstadoComunicacao != EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao && this.ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(tabela) && this.ConfiguracaoComunicacao.ListaOpcoesComunicacao[tabela] != OpcoesComunicacaoEnum.NaoEnvia)
                    {
                      // Both senders return FalhaUltimaTransmissao in this class, so success here
                      // depends on a subclass override.
                      EstadoComunicacao = BalancaPrix_RealizaEnvioDePreCarga(tabela, qtdTentativas);
                    }

                    porcentagem_parcial += tick;
                    MarcaEstadoBalanca(qtdTentativas, porcentagem_parcial, EstadoComunicacao);
                  }
                }
                else
                {
                  EstadoComunicacao = EstadoComunicacaoBalancaEnum.CanceladaPorAutorizacao;
                }
              }
              else
              {
                EstadoComunicacao = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
              }
            }
          }
          finally
          {
            // The link is closed after every attempt. An exception still leaves through this
            // finally block to the outer catch, which skips the pause.
            FechaComunicacao();
          }

          // Gera paradas entre as tentativas...
          BalancaPrix_GeraParadaEntreTentativas(EstadoComunicacao, qtdTentativas);
        }
        #endregion

        // If AbreComunicacao failed on every attempt, the state would otherwise still be Inicio,
        // and it is forced to failure.
        if (!abriuComunicacao)
        {
          EstadoComunicacao = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
        }

        // Inicio and failure both raise OnFalhaComunicacao. States with no case here, such as
        // CanceladaPorAutorizacao, leave EstadoBalanca as it already was.
        switch (EstadoComunicacao)
        {
          case EstadoComunicacaoBalancaEnum.Inicio:
          case EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao:
            if (OnFalhaComunicacao != null)
            {
              OnFalhaComunicacao(this, GeraInformacoesParaAtualizacaoDeEstado(qtdTentativas, 100, EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao));
            }
            this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
            break;

          case EstadoComunicacaoBalancaEnum.EnviadoComSucesso:
            // In dependency mode, success is kept quiet and the state goes back to Ocioso before
            // EnviaTodosDados runs.
            if (considerarDependencia)
            {
              this.EstadoBalanca = EstadoComunicacaoBalancaEnum.Ocioso;
            }
            else
            {
              if (OnSucessoRecepcao != null)
              {
                OnSucessoRecepcao(this, GeraInformacoesParaAtualizacaoDeEstado(qtdTentativas, 100, EstadoComunicacaoBalancaEnum.EnviadoComSucesso));
              }
              this.EstadoBalanca = EstadoComunicacaoBalancaEnum.EnviadoComSucesso;
            }
            break;
        }

        // The final progress mark reports whatever state the switch left.
        MarcaEstadoBalanca(qtdTentativas, 100, this.EstadoBalanca);
      }
      catch (Exception ex)
      {
        // Any unexpected error reports the full attempt count, raises the failure event and stores
        // FalhaUltimaTransmissao.
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
        MarcaEstadoBalanca(ConfiguracaoComunicacao.NumeroTentativas, 100, EstadoComunicacaoBalancaEnum.NaoIdentificado);

        if (OnFalhaComunicacao != null)
        {
          OnFalhaComunicacao(this, GeraInformacoesParaAtualizacaoDeEstado(ConfiguracaoComunicacao.NumeroTentativas, 100, EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao));
        }
        this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
      }
    }

    /// <summary>
    /// Tables other than the two handled here yield FalhaUltimaTransmissao.
    /// </summary>
    private EstadoComunicacaoBalancaEnum BalancaPrix_RealizaEnvioDePreCarga(TipoDadoEnum tabela, int qtdTentativas)
    {
      EstadoComunicacaoBalancaEnum retorno = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;

      switch (tabela)
      {
        case TipoDadoEnum.CodigoBarraMovel:
          retorno = BalancaPrix_EnviaMsgCMOVEL(qtdTentativas);
          break;
        case TipoDadoEnum.RedeRede:
          retorno = BalancaPrix_EnviaMsgRedeRede(qtdTentativas);
          break;
      }

      return retorno;
    }

    /// <summary>
    /// Base version fails; subclasses that send RedeRede override it.
    /// </summary>
    internal virtual EstadoComunicacaoBalancaEnum BalancaPrix_EnviaMsgRedeRede(int numeroTentativa)
    {
      return EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
    }

    internal virtual EstadoComunicacaoBalancaEnum BalancaPrix_EnviaMsgCMOVEL(int numeroTentativa)
    {
      return EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
    }

    /// <summary>
    /// Fixed order: the mobile barcode table goes before RedeRede.
    /// </summary>
    private List<TipoDadoEnum> RetornaTabelasQueDevemSerModificadPreCarga()
    {
      return new List<TipoDadoEnum> { TipoDadoEnum.CodigoBarraMovel, TipoDadoEnum.RedeRede };
    }

    /// <summary>
    /// Waits CalculaTempoRetry before the next attempt unless the state is one the pause list
    /// excludes (not connected, reply arrived, sent, cancelled, device not authorized, firmware
    /// update needed).
    /// </summary>
    private void BalancaPrix_GeraParadaEntreTentativas(EstadoComunicacaoBalancaEnum e, int qtdTentativas)
    {
      if (e != EstadoComunicacaoBalancaEnum.NaoConectada
         && e != EstadoComunicacaoBalancaEnum.RecebendoRetornoMensagem
         && e != EstadoComunicacaoBalancaEnum.EnviadoComSucesso
         && e != EstadoComunicacaoBalancaEnum.Cancelada
         && e != EstadoComunicacaoBalancaEnum.DispositivoNaoAutorizado
         && e != EstadoComunicacaoBalancaEnum.NecessitaAtualizacaoFirmware
         )
      {
        // Entre tentativas aguarda um tempo X para que a a balança desocupe a thread...
        int tempo = this.CalculaTempoRetry(qtdTentativas);

        GeraDebugComunicao(string.Format("Balanca: {0} | Loja: {1} | Parada entre Tentativas: {2} Espera: {3} ms", this.Codigo, this.CodigoDaLoja, qtdTentativas, tempo));
        Thread.Sleep(tempo);
      }
    }

    /// <summary>
    /// Empty hook called once before EnviaTodosDados's first attempt, so overrides can adjust
    /// ListaOpcoesComunicacao in time.
    /// </summary>
    protected virtual void AjustaOpcoesComunicacao()
    {

    }

    /// <summary>
    /// Twelve tables whose changes are applied first, through AplicaOpcoesComunicacao, when
    /// configured as EnvioAlterados.
    /// </summary>
    private List<TipoDadoEnum> BalancaPrix_EpelhosDependencia()
    {
      return new List<TipoDadoEnum> { TipoDadoEnum.Item, TipoDadoEnum.InformacaoExtra, TipoDadoEnum.Tara, TipoDadoEnum.Fornecedor, TipoDadoEnum.InformacaoNutricional, TipoDadoEnum.Conservacao, TipoDadoEnum.CampoExtra, TipoDadoEnum.Receita, TipoDadoEnum.Alergenicos, TipoDadoEnum.Etiqueta, TipoDadoEnum.Logotipo, TipoDadoEnum.Midia };
    }

    /// <summary>
    /// Nineteen tables prepared in this order for a full load; the Configuracao table comes first.
    /// </summary>
    private List<TipoDadoEnum> BalancaPrix_TabelasCarregadas_Preco()
    {
      return new List<TipoDadoEnum> { TipoDadoEnum.Configuracao, TipoDadoEnum.Item, TipoDadoEnum.Departamento, TipoDadoEnum.Setor, TipoDadoEnum.Teclado, TipoDadoEnum.TabelaFavoritosDepartamento, TipoDadoEnum.Som, TipoDadoEnum.InformacaoExtra, TipoDadoEnum.Tara, TipoDadoEnum.Fornecedor, TipoDadoEnum.Fracionador, TipoDadoEnum.InformacaoNutricional, TipoDadoEnum.Conservacao, TipoDadoEnum.CampoExtra, TipoDadoEnum.Receita, TipoDadoEnum.Alergenicos, TipoDadoEnum.Etiqueta, TipoDadoEnum.Logotipo, TipoDadoEnum.Midia };
    }

    /// <summary>
    /// Returns false here, so the firmware branch of EnviaTodosDados runs only when a subclass
    /// overrides this.
    /// </summary>
    protected virtual bool VerificaNecessidadeAtualizarFirmwareDuranteCarga()
    {
      return false;
    }

    /// <summary>
    /// Makes the running loops stop at their next check and records the load as failed.
    /// </summary>
    public virtual void MarcaCargaComoFalha()
    {
      this.InterrompeComunicacao = true;

      this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
    }

    /// <summary>
    /// Full load. Each attempt opens the link, waits for the detailed status, checks firmware, asks
    /// for authorization and data selection, applies changes to the dependency tables, prepares the
    /// price tables and finally sends through BalancaPrix_RtornaVerificaValidadeHeaderESendFin.
    /// Progress restarts at 0 for each phase. MarcaThreadComoFinalizada always runs at the end and
    /// turns the last state into a single outcome event.
    /// </summary>
    private void EnviaTodosDados()
    {
      try
      {
        int qtdTentativas;
        List<Alnolor.MGV7.Comuns.Enums.TipoDadoEnum> TabelasAModificarNsoccp = BalancaPrix_TabelasCarregadas_Preco();
        int porcentagem_parcial, tick;
        List<TipoDadoEnum> TabelaCarregadaVendas = BalancaPrix_EpelhosDependencia();
        bool durante;
        bool necessitaAtualizarFirmware;
        bool dadosPreparados = false;
        porcentagem_parcial = 0;
        tick = 100;

        if (TabelasAModificarNsoccp.Count + TabelaCarregadaVendas.Count > 0)
        {
          // With 19 price tables and 12 dependency tables the step is 100 / 31 = 3. The two loops
          // together reach 93, and the finally block later marks 100.
          tick = tick / (TabelasAModificarNsoccp.Count + TabelaCarregadaVendas.Count);
        }

        #region Envio de dados para a balança.
        qtdTentativas = 0;

        // Setting false never calls ProcessaComunicacaoCancelada; it only resets a previous
        // cancel.
        ComunicacaoCancelada = false;

        durante = true;
        necessitaAtualizarFirmware = false;

        try
        {
          AjustaOpcoesComunicacao();

          // Cancellation is asked once before the loop. If a listener cancels here, the loop never
          // runs. dadosPreparados is still false then, so the finalization reports failure rather
          // than Cancelada.
          if (VerificaComunicacaoCancelada())
          {
            this.EstadoBalanca = EstadoComunicacaoBalancaEnum.Cancelada;
            ComunicacaoCancelada = true;
          }

          // Ends on success, when attempts run out, on cancel, on an authorization refusal, when
          // firmware must be updated, or on an interrupt request.
          while (this.EstadoBalanca != EstadoComunicacaoBalancaEnum.EnviadoComSucesso && (qtdTentativas < ConfiguracaoComunicacao.NumeroTentativas) && !ComunicacaoCancelada && durante && !necessitaAtualizarFirmware && !this.InterrompeComunicacao)
          {
            try
            {
              try
              {
                qtdTentativas++;
                // If the link does not open or the status never arrives, the state stays Comunica.
                // The loop then retries, and the finalization maps Comunica to failure.
                this.EstadoBalanca = EstadoComunicacaoBalancaEnum.Comunica;
                MarcaEstadoBalanca(qtdTentativas, 0, this.EstadoBalanca);

                if (!ComunicacaoCancelada && this.AbreComunicacao())
                {
                  if (VerificaEstadoDetalhadoBalanca(false, qtdTentativas))
                  {
                    // The status phase is reported complete before the preparation phase starts
                    // again from 0.
                    MarcaEstadoBalanca(qtdTentativas, 100, this.EstadoBalanca);

                    // A required firmware update ends the loop and later raises
                    // onNecessarioAtualizarFirmwware instead of an outcome event.
                    necessitaAtualizarFirmware = VerificaNecessidadeAtualizarFirmwareDuranteCarga();

                    if (necessitaAtualizarFirmware)
                    {
                      this.EstadoBalanca = EstadoComunicacaoBalancaEnum.NecessitaAtualizacaoFirmware;
                      MarcaEstadoBalanca(qtdTentativas, 100, this.EstadoBalanca);
                    }
                    else
                    {
                      this.EstadoBalanca = EstadoComunicacaoBalancaEnum.Preparando;

                      DateTime iniProcessamento = DateTime.Now;
                      GeraDebugComunicao(string.Format("Inicio PREPARANDO Balanca {0} ( ÀS {1} )", Codigo, iniProcessamento));
                      MarcaEstadoBalanca(qtdTentativas, 0, this.EstadoBalanca);

                      // Data selection is asked only after authorization succeeds, so a refused
                      // run never reaches it.
                      durante = VerificaAutorizacaoParaComunicar();
                      bool deveEnviarDados = false;

                      if (durante)
                      {
                        deveEnviarDados = SelecaoDadosTransmissao();
                      }

                      if (durante && deveEnviarDados && !this.InterrompeComunicacao)
                      {
                        AtualizacaoInformacoesAntesTransmissao();
                        // DataInicioPreparacaoDados is stamped before the preparation hook, so
                        // subclasses see the current run's time.
                        DataInicioPreparacaoDados = DateTime.Now;
                        BalancaPrix_PreparaTabelasParaTransmitir();
                        try
                        {
                          // Set before the loops so that a failure during preparation still counts
                          // as a run whose data was prepared.
                          dadosPreparados = true;

                          // Progress advances for every dependency table, including ones with no
                          // option configured; with the 31-table step each adds 3.
                          foreach (TipoDadoEnum tabela in TabelaCarregadaVendas)
                          {
                            if (this.ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(tabela))
                            {
                              // Only tables configured as EnvioAlterados are applied, plus the
                              // favorites table whatever its option.
                              if (tabela == TipoDadoEnum.TabelaFavoritosDepartamento || this.ConfiguracaoComunicacao.ListaOpcoesComunicacao[tabela] == OpcoesComunicacaoEnum.EnvioAlterados)
                              {
                                AplicaOpcoesComunicacao(tabela);
                              }
                            }

                            porcentagem_parcial += tick;
                            MarcaEstadoBalanca(qtdTentativas, porcentagem_parcial, this.EstadoBalanca);

                            // A cancel ends only this loop; the price-table loop below runs next
                            // and checks the flag after its own first table.
                            if (ComunicacaoCancelada)
                            {
                              break;
                            }
                          }

                          // Verifica se todas tabelas de descargas foram marcadas como integrais...
                          // Altera flag para descriminar se irá apagar dados da balança ou não...
                          AplicaC13 = true;
                          // Example: if every configured price table is EnvioIntegral except
                          // Teclado as EnvioAlterados, AplicaC13 ends false. Tables missing from
                          // the configuration do not count against it.
                          foreach (TipoDadoEnum tabela in TabelasAModificarNsoccp)
                          {
                            if (this.ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(tabela) && this.ConfiguracaoComunicacao.ListaOpcoesComunicacao[tabela] != OpcoesComunicacaoEnum.EnvioIntegral)
                            {
                              AplicaC13 = false;
                              break;
                            }
                          }
                          GeraDebugComunicao($"{this.Codigo} - Irá aplicar C13 = {AplicaC13}");

                          // Every configured price table except NaoEnvia is passed to
                          // PreparaDadosTabela along with its option.
                          foreach (TipoDadoEnum tabela in TabelasAModificarNsoccp)
                          {
                            if (this.ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(tabela) && this.ConfiguracaoComunicacao.ListaOpcoesComunicacao[tabela] != OpcoesComunicacaoEnum.NaoEnvia)
                            {
                              PreparaDadosTabela(tabela, this.ConfiguracaoComunicacao.ListaOpcoesComunicacao[tabela]);
                            }
                            porcentagem_parcial += tick;
                            MarcaEstadoBalanca(qtdTentativas, porcentagem_parcial, this.EstadoBalanca);

                            if (ComunicacaoCancelada)
                            {
                              break;
                            }
                          }
                        }
                        catch (Exception ex)
                        {
                          // An exception during preparation marks this attempt failed; the finally
                          // block still reports 100%.
                          this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
                          GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
                        }
                        finally
                        {
                          MarcaEstadoBalanca(qtdTentativas, 100, this.EstadoBalanca);
                        }

                        // A state still at Preparando means preparation threw nothing, and only
                        // then is the data sent.
                        if (this.EstadoBalanca == EstadoComunicacaoBalancaEnum.Preparando)
                        {
                          // The file-transfer subclass persists the prepared data before the send
                          // step.
                          if (this is BalancaPrixTransferenciaArquivo && !ComunicacaoCancelada)
                          {
                            (this as BalancaPrixTransferenciaArquivo).SalvaDadosTransmitir();
                          }

                          if (!ComunicacaoCancelada)
                          {
                            // Marca a hora que terminou o processamento
                            TimeSpan tempoProcessado = DateTime.Now.Subtract(iniProcessamento);
                            GeraDebugComunicao(string.Format("Fim dos dados do processamento ( ÀS {0} ) - Tempo Processamento {1} ", System.DateTime.Now, tempoProcessado.TotalSeconds));

                            // Marca para interpretação de tempo das requisições da balança!
                            BalancaPrix_TerminaThreadDePreparacao();

                            // The state drops back to Inicio while the final send runs.
                            this.EstadoBalanca = EstadoComunicacaoBalancaEnum.Inicio;
                            MarcaEstadoBalanca(qtdTentativas, 0, this.EstadoBalanca);

                            if (OnAntesTransmitirDados != null)
                              OnAntesTransmitirDados(this, new EventArgs());

                            // The result of the final send becomes the state. In this class that
                            // result is failure unless a subclass overrides the send.
                            this.EstadoBalanca = BalancaPrix_RtornaVerificaValidadeHeaderESendFin(qtdTentativas);
                          }
                        }
                      }
                      else if (!durante)
                      {
                        // Refusal ends the loop, because durante is now false.
                        this.EstadoBalanca = EstadoComunicacaoBalancaEnum.CanceladaPorAutorizacao;
                      }
                      else
                      {
                        // Authorized but not selected, or interrupted: the attempt is marked
                        // failed, and the loop retries unless interrupted.
                        this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
                      }
                    }
                  }
                }
                else
                {
                  // Reached when the link did not open or the run was cancelled; only a debug line
                  // is emitted, and the state stays Comunica.
                  string strDebug = $"Erro em GeraInformacoesParaAtualizacaoDeEstado na  !ComunicacaoCancelada";
                  this.GeraDebugComunicao(strDebug);
                }
              }
              catch (Exception ex)
              {
                // Any error in the attempt marks it failed, so the loop retries if attempts
                // remain.
                this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
                GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
              }
            }
            finally
            {
              // The link is closed after each attempt, whatever happened inside it.
              FechaComunicacao();
            }

            // Same exclusion list as BalancaPrix_GeraParadaEntreTentativas, written inline here.
            if (this.EstadoBalanca != EstadoComunicacaoBalancaEnum.NaoConectada
            && this.EstadoBalanca != EstadoComunicacaoBalancaEnum.RecebendoRetornoMensagem
            && this.EstadoBalanca != EstadoComunicacaoBalancaEnum.EnviadoComSucesso
            && this.EstadoBalanca != EstadoComunicacaoBalancaEnum.Cancelada
            && this.EstadoBalanca != EstadoComunicacaoBalancaEnum.DispositivoNaoAutorizado
            && this.EstadoBalanca != EstadoComunicacaoBalancaEnum.NecessitaAtualizacaoFirmware
           )
            {
              // Entre tentativas aguarda um tempo X para que a a balança desocupe a thread...
              Thread.Sleep(CalculaTempoRetry(qtdTentativas));
            }
          }
        }
        finally
        {
          // Runs even when the loop exits through an exception, so listeners always get an outcome
          // or a firmware request.
          MarcaThreadComoFinalizada(dadosPreparados, this.EstadoBalanca, qtdTentativas);
        }
        #endregion
      }
      catch (Exception ex)
      {
        // An error outside the loop, such as a null configuration, leaves only a failed state and
        // a log entry.
        this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
      }
    }

    /// <summary>
    /// Turns a run's last state into at most one event. A firmware request raises
    /// onNecessarioAtualizarFirmwware. Otherwise, an unprepared run or one still in Inicio,
    /// Preparando or Comunica becomes failure, and then success, cancel or failure raises its own
    /// event. Example: a cancel before any preparation arrives with dadosPreparados false, so it is
    /// reported through OnFalhaComunicacao, not OnBalancaCancelada. The normalized state is then
    /// stored.
    /// </summary>
    private void MarcaThreadComoFinalizada(bool dadosPreparados, EstadoComunicacaoBalancaEnum EstadoComunicacao, int qtdTentativas)
    {
      if (EstadoComunicacao == EstadoComunicacaoBalancaEnum.NecessitaAtualizacaoFirmware)
      {
        // Dispara o evento que vai iniciar a atualização de firmware de forma automática
        Alnolor.Componentes.Eventos.EventoPadrao evento = new Alnolor.Componentes.Eventos.EventoPadrao(this.Codigo.ToString());

        // Only the fast network subclass adds log details for the automatic firmware update, in
        // Arg2.
        if (this is BalancaPrixRedeFast)
        {
          evento.Arg2 = (this as BalancaPrixRedeFast).DadosFast.InformacoesParaLogModoDeAtualizacaoAutomaticaDeFirmware;
        }

        if (this.onNecessarioAtualizarFirmwware != null)
          this.onNecessarioAtualizarFirmwware(this, evento);
      }
      else
      {
        // A success reported without prepared data is also turned into failure here.
        if (!dadosPreparados
        || EstadoComunicacao == EstadoComunicacaoBalancaEnum.Inicio
        || EstadoComunicacao == EstadoComunicacaoBalancaEnum.Preparando
        || EstadoComunicacao == EstadoComunicacaoBalancaEnum.Comunica)
        {
          EstadoComunicacao = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
        }

        if (EstadoComunicacao == EstadoComunicacaoBalancaEnum.EnviadoComSucesso && OnSucessoTransmissao != null)
          OnSucessoTransmissao(this, GeraInformacoesParaAtualizacaoDeEstado(qtdTentativas, 100, EstadoComunicacao));

        if (EstadoComunicacao == EstadoComunicacaoBalancaEnum.Cancelada && OnBalancaCancelada != null)
          OnBalancaCancelada(this, GeraInformacoesParaAtualizacaoDeEstado(qtdTentativas, 100, EstadoComunicacao));

        if (EstadoComunicacao == EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao && OnFalhaComunicacao != null)
          OnFalhaComunicacao(this, GeraInformacoesParaAtualizacaoDeEstado(qtdTentativas, 100, EstadoComunicacao));
      }

      // Novo estado...
      this.EstadoBalanca = EstadoComunicacao;
    }

    /// <summary>
    /// Sends the firmware tables. Each attempt opens the link, checks the conditions, runs
    /// PreparaTabelaPendente per configured table, finishes preparation only if all tables
    /// succeeded, and then performs the final send. It keeps its state in a local variable and
    /// hands it to MarcaThreadComoFinalizada at the end.
    /// </summary>
    private void enviaTabelasPendentes()
    {
      try
      {
        EstadoComunicacaoBalancaEnum EstadoComunicacao = this.EstadoBalanca;
        int qtdTentativas;
        bool enviado;
        int porcentagem_parcial;
        // Two tables, so each successful one adds 100 / 2 = 50 to the progress.
        List<Alnolor.MGV7.Comuns.Enums.TipoDadoEnum> tabelas = PreencheTabelasAlgoritimoDiferencial();
        bool dadosPreparados = false;
        enviado = true;
        porcentagem_parcial = 0;
        int tick = 100;

        if (tabelas.Count > 0)
        {
          tick = tick / tabelas.Count;
        }

        qtdTentativas = 0;
        ComunicacaoCancelada = false;
        // The local state starts from EstadoBalanca, which IniciaThread has set to Inicio, so the
        // first attempt runs.
        while (EstadoComunicacao != (EstadoComunicacaoBalancaEnum.EnviadoComSucesso) && (qtdTentativas < ConfiguracaoComunicacao.NumeroTentativas) && !ComunicacaoCancelada && !this.InterrompeComunicacao)
        {
          try
          {
            qtdTentativas++;
            EstadoComunicacao = EstadoComunicacaoBalancaEnum.Preparando;
            MarcaEstadoBalanca(qtdTentativas, 0, EstadoComunicacao);

            if (this.AbreComunicacao())
            {
              // Always true here; subclasses can override it to refuse the send.
              if (VerificaCondicoesEnvioPendentes(qtdTentativas))
              {
                BalancaPrix_PreparaTabelasParaTransmitir();
                dadosPreparados = true;

                foreach (TipoDadoEnum tabela in tabelas)
                {
                  if (this.ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(tabela) && this.ConfiguracaoComunicacao.ListaOpcoesComunicacao[tabela] != OpcoesComunicacaoEnum.NaoEnvia)
                  {
                    // A table that fails to prepare marks the attempt failed, but the remaining
                    // tables are still prepared.
                    if (PreparaTabelaPendente(tabela, this.ConfiguracaoComunicacao.ListaOpcoesComunicacao[tabela]))
                    {
                      porcentagem_parcial += tick;
                      MarcaEstadoBalanca(qtdTentativas, porcentagem_parcial, EstadoComunicacao);
                    }
                    else
                    {
                      enviado = false;
                      EstadoComunicacao = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
                      MarcaEstadoBalanca(qtdTentativas, porcentagem_parcial, EstadoComunicacao);
                    }
                  }
                }

                // The preparation is closed only when every table succeeded.
                if (enviado)
                {
                  BalancaPrix_TerminaThreadDePreparacao();
                }
              }
              else
              {
                // Failed conditions normally mean failure. For the fast network subclass, though,
                // the same firmware version counts as success with nothing sent: dadosPreparados
                // is set so the finalization keeps the success, and the code and version are
                // logged by tag.
                EstadoComunicacao = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;

                if (this is BalancaPrixRedeFast && (this as BalancaPrixRedeFast).DadosFast.MesmaVersaoFirmware())
                {
                  dadosPreparados = true;
                  EstadoComunicacao = EstadoComunicacaoBalancaEnum.EnviadoComSucesso;
                  enviado = false;
                  GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, TagMsgMesmoFirmware, CategoriaLogAplicacao.InformacaoTecnica, new string[] { Codigo.ToString(), (this as BalancaPrixRedeFast).DadosFast.VersaoFirmware });
                }
              }

              // Nothing is sent after a failed table, or when the firmware already matches.
              if (enviado)
              {
                if (OnAntesTransmitirDados != null)
                  OnAntesTransmitirDados(this, new EventArgs());

                EstadoComunicacao = BalancaPrix_RtornaVerificaValidadeHeaderESendFin(qtdTentativas);
              }
            }
          }
          finally
          {
            FechaComunicacao();
          }

          // The pause uses the same exclusion list, so a success or a matching firmware ends
          // without waiting.
          BalancaPrix_GeraParadaEntreTentativas(EstadoComunicacao, qtdTentativas);
        }

        // Turns the local state into the final event and stores it in EstadoBalanca.
        MarcaThreadComoFinalizada(dadosPreparados, EstadoComunicacao, qtdTentativas);
      }
      catch (Exception ex)
      {
        EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
      }
    }

    /// <summary>
    /// Default that lets every pending send proceed.
    /// </summary>
    internal virtual bool VerificaCondicoesEnvioPendentes(int qtdTentativas)
    {
      return true;
    }

    private List<TipoDadoEnum> PreencheTabelasAlgoritimoDiferencial()
    {
      return new List<TipoDadoEnum> { TipoDadoEnum.Firmware, TipoDadoEnum.ArquivoFirmware };
    }

    /// <summary>
    /// Base version reports failure, so every full and pending load fails unless a subclass
    /// performs the real send.
    /// </summary>
    internal virtual EstadoComunicacaoBalancaEnum BalancaPrix_RtornaVerificaValidadeHeaderESendFin(int qtdTentativas)
    {
      return EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao;
    }

    internal virtual void BalancaPrix_TerminaThreadDePreparacao()
    {
      // Por padrão faz nada, método virtual a ser implementado pelos abstratos do Hermes, P5 20k, NSO...
    }

    internal virtual void BalancaPrix_PreparaTabelasParaTransmitir()
    {
      // Por padrão faz nada, método virtual a ser implementado por classes de transmissão de dados...
    }

    /// <summary>
    /// No-op here. EnviaTodosDados calls it once for each configured price table that is not
    /// NaoEnvia, passing that table's option.
    /// </summary>
    internal virtual void PreparaDadosTabela(TipoDadoEnum tabela, OpcoesComunicacaoEnum opcao)
    {
    }

    /// <summary>
    /// Returning true counts the table as prepared in enviaTabelasPendentes; returning false marks
    /// that attempt failed.
    /// </summary>
    internal virtual bool PreparaTabelaPendente(TipoDadoEnum tabela, OpcoesComunicacaoEnum opcao)
    {
      return true;
    }

    /// <summary>
    /// EnviaTodosDados calls it for dependency tables configured as EnvioAlterados and for the
    /// favorites table.
    /// </summary>
    internal virtual void AplicaOpcoesComunicacao(TipoDadoEnum tabela)
    {
    }

    #endregion

    /// <summary>
    /// Métodos utilizados por composição (uso de membros) e agregação (uso da classe) para gerenciamento de comunicação e implementação de protocolo PTOL
    /// </summary>
    #region Métodos a serem executados antes de abrir a comunicação
    public bool Inicializa()
    {
      // Only resets the state to Ocioso; the catch would run only if the setter threw.
      bool sucesso = true;
      try
      {
        this.EstadoBalanca = EstadoComunicacaoBalancaEnum.Ocioso;
      }
      catch (Exception ex)
      {
        sucesso = false;
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
      }

      return sucesso;
    }

    /// <summary>
    /// Stores the store code, sets Inicio and returns at once; results arrive later through events.
    /// With the limit on, Comunica runs on the thread pool. Otherwise it gets its own background
    /// thread, named for example "Inicia_12_3" for scale 12 in store 3.
    /// </summary>
    public void IniciaThread(int loja, bool limmitaThreadsComunicacao)
    {
      this.CodigoDaLoja = loja;
      try
      {
        this.EstadoBalanca = EstadoComunicacaoBalancaEnum.Inicio;

        // With the limit on, pool threads cap how many scales communicate at once.
        if (limmitaThreadsComunicacao)
        {
          ThreadPool.QueueUserWorkItem(new WaitCallback(Comunica), null);
        }
        else
        {
          Thread threadComunica = new Thread(new ThreadStart(Comunica));
          threadComunica.Name = string.Format("Inicia_{0}_{1}", this.Codigo, loja);
          threadComunica.IsBackground = true;
          threadComunica.Start();

          // debug para descobrir problemas de thread encerradas na loja...
          string debug = string.Format("Thread {0} iniciada com sucesso...", threadComunica.Name);
          this.GeraDebugComunicao(debug);
        }
      }
      catch (Exception ex)
      {
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
      }
    }

    /// <summary>
    /// Libera a memória e o protocolo de comunicação.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The base is disposed first, then the interrupt flag stops loops and sends. The queue and
      // protocol references are dropped afterwards, and any error during this cleanup is
      // swallowed.
      base.Dispose(disposing);

      try
      {
        this.InterrompeComunicacao = true;

        // A message enqueued after this would throw on the null queue inside the protocol event.
        this.__dados = null;

        // The Codigo and Transceptor setters check for null, so they stop forwarding to the
        // protocol once it is gone.
        if (this.ProtocoloComunicacao != null)
        {
          this.ProtocoloComunicacao.Dispose();
        }

        this.ProtocoloComunicacao = null;
      }
      catch { }
    }
    #endregion

    #region Recebe EstadoDetalhadoBalanca
    /// <summary>
    /// Porcentagem completa de acordo com o previsto de TimeOut de verificação de estado detalhado.
    /// </summary>
    /// <param name="milesegundos"></param>
    /// <returns></returns>
    protected int PorcentagemCompletaVerificacaoEstado(double milesegundos)
    {
      // Elapsed time as a share of TimeOutVerificacaoEstado: 1000 ms of 4000 gives 25, and 4100 ms
      // gives 102, which GeraInformacoesParaAtualizacaoDeEstado later caps at 100.
      return (int)((milesegundos / TimeOutVerificacaoEstado) * 100);
    }

    protected void GeraEventoEstadoDetalhadoBalanca()
    {
      if (OnEstadoDetalhadoBalanca != null)
      {
        OnEstadoDetalhadoBalanca(this, InformacoesBalanca);
      }
    }

    /// <summary>
    /// On EthernetRede, pulls this scale's stored "SB" reply from the network manager and passes it
    /// to the detailed-status handler; on other media it does nothing.
    /// </summary>
    protected virtual void MonitoraRetornoPedidoDetalhadoEstadoBalanca()
    {
      if (this.MeioComunicacao == MeioComunicacao.EthernetRede)
      {
        // A null result means no reply has arrived yet, and the caller polls again.
        byte[] retorno = GerenciadorRede.ObtemMensagemGR(Convert.ToInt32(Codigo), "SB");

        if (retorno != null)
        {
          TrataEstadoDetalhadoBalanca(retorno, false);
        }
      }
    }

    /// <summary>
    /// Same pull as the detailed version, but the reply goes through the load and handshake router,
    /// and errors become only debug text.
    /// </summary>
    protected virtual void MonitoraRetornoPedidoEstadoBalanca()
    {
      try
      {
        if (this.MeioComunicacao == MeioComunicacao.EthernetRede)
        {
          byte[] retorno = GerenciadorRede.ObtemMensagemGR(Convert.ToInt32(Codigo), "SB");

          if (retorno != null)
          {
            _mensagemACK_OnDadosProntos(retorno);
          }
        }
      }
      catch (Exception ex)
      {
        GeraDebugComunicao("Erro em _checkEvent.WaitOne " + ex.Message);
      }
    }

    /// <summary>
    /// Sends a status request, then polls until chegouEstadoDetalhadoBalanca is set,
    /// TimeOutVerificacaoEstado passes or an interrupt is requested. With the 4000 ms default and a
    /// 5 ms sleep, that is at most about 800 polls. If the request could not be sent, no wait
    /// happens and the flag's current value is returned. The flag is read here, not reset;
    /// RecebeayEstadoDetalhado resets it before its attempts.
    /// </summary>
    protected virtual bool VerificaEstadoDetalhadoBalanca(bool atualizaEstado, int tentativa)
    {
      bool retorno;

      try
      {
        bool sucessoEnvioPedido = false;
        // TCP and UDP clients use the load request; every other medium uses BalCheck without
        // waiting for data.
        if (this.MeioComunicacao == MeioComunicacao.TCPClient || this.MeioComunicacao == MeioComunicacao.UDPClient)
        {
          sucessoEnvioPedido = TxPedidoNCarga();
        }
        else
        {
          sucessoEnvioPedido = TxBalCheck(false);
        }

        if (sucessoEnvioPedido)
        {
          // Somente segue se o envio dos dados solicitados foi com sucesso na porta, caso contrário faz aguardar...
          long inicio;
          DateTime referencia;
          TimeSpan resultado = new TimeSpan();

          referencia = DateTime.Now;
          inicio = referencia.Ticks;

          do
          {
            Thread.Sleep(SleepThreadParaAguardarReceberEstado);

            MonitoraRetornoPedidoDetalhadoEstadoBalanca();

            referencia = DateTime.Now;
            // Elapsed time comes from wall-clock ticks measured from the moment the request was
            // sent.
            resultado = new TimeSpan(referencia.Ticks - inicio);
            if (atualizaEstado)
            {
              MarcaEstadoBalanca(tentativa, this.PorcentagemCompletaVerificacaoEstado(resultado.TotalMilliseconds), this.EstadoBalanca);
            }
          } while (!chegouEstadoDetalhadoBalanca && resultado.TotalMilliseconds < TimeOutVerificacaoEstado && !this.InterrompeComunicacao);

          // 99% is reported after the wait whether or not the status arrived.
          MarcaEstadoBalanca(tentativa, 99, this.EstadoBalanca);
        }
        // The result is the flag itself, so a reply that arrives after the timeout but before this
        // read still counts.
        retorno = chegouEstadoDetalhadoBalanca;
      }
      catch (Exception ex)
      {
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
        retorno = false;
      }

      return retorno;
    }

    /// <summary>
    /// Requests the detailed status until a reply arrives or attempts run out. Success leaves
    /// RecebendoRetornoMensagem with no event, while failure becomes FalhaHandshaking and raises
    /// OnFalhaComunicacao.
    /// </summary>
    internal virtual void RecebeayEstadoDetalhado()
    {
      try
      {
        int qtdTentativas;
        // Cleared once before all attempts, so a reply from an earlier run cannot pass for a new
        // one.
        chegouEstadoDetalhadoBalanca = false;
        qtdTentativas = 0;
        while (this.EstadoBalanca != (EstadoComunicacaoBalancaEnum.RecebendoRetornoMensagem) && qtdTentativas < ConfiguracaoComunicacao.NumeroTentativas && !InterrompeComunicacao)
        {
          try
          {
            this.EstadoBalanca = EstadoComunicacaoBalancaEnum.Inicio;
            qtdTentativas++;
            MarcaEstadoBalanca(qtdTentativas, 0, this.EstadoBalanca);

            // Status is requested only when the link opens; otherwise the attempt just closes and
            // pauses.
            if (AbreComunicacao() && VerificaEstadoDetalhadoBalanca(true, qtdTentativas))
            {
              this.EstadoBalanca = EstadoComunicacaoBalancaEnum.RecebendoRetornoMensagem;
            }
          }
          finally
          {
            FechaComunicacao();
          }
          BalancaPrix_GeraParadaEntreTentativas(this.EstadoBalanca, qtdTentativas);
        }

        // Decided by the flag, not the state, so a late reply still avoids the handshake failure.
        if (!chegouEstadoDetalhadoBalanca)
        {
          this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaHandshaking;
        }

        MarcaEstadoBalanca(qtdTentativas, 100, this.EstadoBalanca);

        if (this.EstadoBalanca == EstadoComunicacaoBalancaEnum.FalhaHandshaking && OnFalhaComunicacao != null)
          OnFalhaComunicacao(this, GeraInformacoesParaAtualizacaoDeEstado(qtdTentativas, 100, this.EstadoBalanca));
      }
      catch (Exception ex)
      {
        this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaHandshaking;
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
      }

      return;
    }

    /// <summary>
    /// Simplified status request used for serial price queries. It sends the load request on every
    /// medium, polls every 2 ms and reports progress on each poll.
    /// </summary>
    internal virtual void RecebeayEstadoSimplificado()
    {
      try
      {
        int qtdTentativas;
        chegouEstadoBalanca = false;
        qtdTentativas = 0;
        while (this.EstadoBalanca != (EstadoComunicacaoBalancaEnum.RecebendoRetornoMensagem) && qtdTentativas < ConfiguracaoComunicacao.NumeroTentativas && !InterrompeComunicacao)
        {
          try
          {
            this.EstadoBalanca = EstadoComunicacaoBalancaEnum.Inicio;

            qtdTentativas++;
            MarcaEstadoBalanca(qtdTentativas, 0, this.EstadoBalanca);

            // Both calls are short-circuited: with the link closed, no request is sent and no wait
            // happens.
            if (this.AbreComunicacao() && TxPedidoNCarga())
            {
              // Somente segue se o envio dos dados solicitados foi com sucesso na porta, caso contrário faz aguardar...
              long inicio;
              DateTime referencia;
              TimeSpan resultado = new TimeSpan();

              referencia = DateTime.Now;
              inicio = referencia.Ticks;

              do
              {
                // At 2 ms per poll and a 4000 ms timeout, up to about 2000 progress events can be
                // raised in one attempt.
                Thread.Sleep(2);
                MonitoraRetornoPedidoEstadoBalanca();

                referencia = DateTime.Now;
                resultado = new TimeSpan(referencia.Ticks - inicio);
                MarcaEstadoBalanca(qtdTentativas, this.PorcentagemCompletaVerificacaoEstado(resultado.TotalMilliseconds), this.EstadoBalanca);
              } while (!chegouEstadoBalanca && resultado.TotalMilliseconds < TimeOutVerificacaoEstado && !this.InterrompeComunicacao);
            }

            if (chegouEstadoBalanca)
            {
              this.EstadoBalanca = EstadoComunicacaoBalancaEnum.RecebendoRetornoMensagem;
            }
          }
          finally
          {
            this.FechaComunicacao();
          }

          BalancaPrix_GeraParadaEntreTentativas(this.EstadoBalanca, qtdTentativas);
        }

        // As in the detailed variant, a missing flag becomes FalhaHandshaking and raises the
        // failure event.
        if (!chegouEstadoBalanca)
        {
          this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaHandshaking;
        }

        this.MarcaEstadoBalanca(qtdTentativas, 100, this.EstadoBalanca);

        if (this.EstadoBalanca == EstadoComunicacaoBalancaEnum.FalhaHandshaking && OnFalhaComunicacao != null)
          OnFalhaComunicacao(this, GeraInformacoesParaAtualizacaoDeEstado(qtdTentativas, 100, this.EstadoBalanca));
      }
      catch (Exception ex)
      {
        this.EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaHandshaking;
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
      }
    }

    #endregion

    #region TROCAS DE MENSAGENS ENTRE PROCESSAMENTO E REDE

    /// <summary>
    /// Fills balBCD from the two-digit scale code and checks both addresses. Every frame sender
    /// calls it first and sends nothing when it returns false. A code above 99 formats to more
    /// digits and only the first two are copied, so 123 uses "1" and "2".
    /// </summary>
    protected bool PreparaBalanca()
    {
      bool podePrepararTx = true;
      byte[] atualCode = new byte[3];
      byte[] desiredHost = new byte[3];

      // The code is formatted to two digits, which go to the BCD conversion.
      string sCodBal = String.Format("{0:00}", this.Codigo);

      // '0' to '9' become bytes 0x30 to 0x39 before the BCD conversion.
      atualCode[0] = (byte)sCodBal[0];   // O char converte de forma implícita para byte de acordo com a tabela ascii. 
      atualCode[1] = (byte)sCodBal[1];   // O char converte de forma implícita para byte de acordo com a tabela ascii.
      atualCode[2] = (byte)'\0';   // O char converte de forma implícita para byte de acordo com a tabela ascii.
      desiredHost[0] = desiredHost[0];
      desiredHost[1] = desiredHost[1];
      desiredHost[2] = (byte)'\0';   // O char converte de forma implícita para byte de acordo com a tabela ascii.


      Metodos.AsciiToBcd(atualCode, 1, balBCD);             // Convertendo a string ASCII atualcode na codificação BCD para o array balBCD
      // Values outside 1 to 100 reject the address, and sending stops.
      if (balBCD[0] < 1 || balBCD[0] > 100)
      {
        GeraDebugComunicao("Código da balança nao esta correto");
        podePrepararTx = false;
      }

      // The host address is checked only for the network layout and must be between 1 and 8.
      if (Transceptor != 0)
      {
        if (hostBCD[0] < 1 || hostBCD[0] > 8)
        {
          GeraDebugComunicao("Host recebido via parâmetro está incorreto");
          podePrepararTx = false;
        }
      }

      return podePrepararTx;
    }

    /// <summary>
    /// Sends the status request. In every frame built in this class, bytes 2 and 3 hold the count,
    /// high byte first, of the bytes after the first address byte. Serial: S, B, 0, 1, scale, wait
    /// gives 6 bytes. Network: S, 0xC2, 0, 3, host, scale, wait, wait gives 8 bytes.
    /// </summary>
    protected virtual bool TxBalCheck(bool aguardaDados)
    {
      GeraDebugComunicao("Preparando comando para BalCheck!");

      bool sucessoTx = false;

      if (PreparaBalanca())
      {
        byte[] msg = new byte[10];
        int i = 0;

        if (Transceptor == 0)
        {
          GeraDebugComunicao("Preparando pedido via serial");
          msg[i++] = (byte)'S';
          msg[i++] = (byte)'B';
          msg[i++] = (byte)(0);
          msg[i++] = (byte)(0x01);
          msg[i++] = balBCD[0];
          // Convert.ToInt32 of a bool gives 1 for true and 0 for false.
          msg[i++] = (byte)Convert.ToInt32(aguardaDados);
        }
        else
        {
          GeraDebugComunicao("Preparando pedido via rede");
          msg[i++] = (byte)'S';
          msg[i++] = (byte)(0xC2);
          msg[i++] = (byte)(0);
          msg[i++] = (byte)(0x03);
          msg[i++] = hostBCD[0];
          msg[i++] = balBCD[0];
          msg[i++] = (byte)Convert.ToInt32(aguardaDados);
          msg[i++] = (byte)Convert.ToInt32(aguardaDados);
        }

        sucessoTx = EnviaDados(msg, i);
      }

      return sucessoTx;
    }

    /// <summary>
    /// Sends the reception-environment check: receive type and price setting after the address.
    /// Serial gives 7 bytes. Network gives 9 bytes and adds a last byte that is the XOR of type and
    /// setting, so 0x02 and 0x05 give 0x07.
    /// </summary>
    internal bool TxCheckEnv(TipoRecepcao tipoRecep, byte confPrec)
    {
      GeraDebugComunicao("Preparando comando de BalCheckEnv");

      bool sucessoTx = false;

      if (PreparaBalanca())
      {
        byte[] msg = new byte[10];
        int i = 0;

        if (Transceptor == 0)
        {
          GeraDebugComunicao("Preparando pedido via serial");
          msg[i++] = (byte)'S';
          msg[i++] = (byte)'R';
          msg[i++] = (byte)(0);
          msg[i++] = (byte)(0x02);
          msg[i++] = balBCD[0];
          // Only the low byte of the enum value is sent.
          msg[i++] = (byte)((ushort)tipoRecep);
          msg[i++] = confPrec;
        }
        else
        {
          GeraDebugComunicao("Preparando pedido via rede");
          msg[i++] = (byte)'S';
          msg[i++] = (byte)'R';
          msg[i++] = (byte)(0);
          msg[i++] = (byte)(0x04);
          msg[i++] = hostBCD[0];
          msg[i++] = balBCD[0];
          msg[i++] = (byte)((ushort)tipoRecep);
          msg[i++] = confPrec;
          msg[i++] = (byte)((byte)tipoRecep ^ confPrec);
        }

        sucessoTx = EnviaDados(msg, i);
      }

      return sucessoTx;
    }

    /// <summary>
    /// Sends one load frame. Frame 1 is preceded by the SA start command, and if that command
    /// fails, the frame is not sent.
    /// </summary>
    protected virtual bool TxBalFast(byte[] buffer, int qtdBytes, int frame, bool ultimoFrame, ulong crc, int indicePacote, bool ultimoPacote, bool quebraPacote = false)
    {
      bool retorno = false;

      try
      {
        GeraDebugComunicao("Preparando pacote de carga");

        if (PreparaBalanca())
        {
          retorno = true;

          if (frame == 1)
          {
            retorno = this.EnviaComandoInicialSA();
          }

          if (retorno)
          {
            retorno = EnviaPacoteBufferFast(buffer, qtdBytes, frame, ultimoFrame, crc, quebraPacote);
          }
        }
      }
      catch (Exception ex)
      {
        retorno = false;

        GeraDebugComunicao("Erro ao enviar dados pelo BalFast " + ex.Message);
      }

      return retorno;
    }

    /// <summary>
    /// Builds S, 0x3F, length (2), [host], scale, frame number (2), data size (2), flag, CRC (4),
    /// data. For a network frame of 300 bytes, the length is 1+2+2+1+4+300 = 310 = 0x0136, so bytes
    /// 2 and 3 are 0x01 and 0x36.
    /// </summary>
    protected virtual bool EnviaPacoteBufferFast(byte[] buffer, int qtdBytesFrame, int frame, bool ultimoFrame, ulong crc, bool quebraPacote = false)
    {
      int i, totalBytes;
      byte[] msg;

      // 1024 bytes of headroom cover the header fields placed ahead of the data.
      msg = new byte[qtdBytesFrame + 1024];
      i = 0;
      totalBytes = 0;

      msg[i++] = (byte)'S';
      msg[i++] = CONSTANTES.OPC_BALFAST;
      msg[i++] = (byte)(0);
      msg[i++] = (byte)(0);

      if (Transceptor == 0)
      {
        GeraDebugComunicao("Preparando pedido de carga via serial");
        msg[i++] = balBCD[0];
      }
      else
      {
        GeraDebugComunicao("Preparando pedido de carga via rede");
        msg[i++] = hostBCD[0];
        msg[i++] = balBCD[0];
        totalBytes++;
      }

      // The scale answers a load frame with its frame number (TrataRetornoRedeFast matches it).
      __codigo = frame;
      // On little-endian platforms, index 1 is the high byte and index 0 the low byte, so only the
      // low 16 bits of the frame number and of the size are sent.
      byte[] frameShortConvertido = BitConverter.GetBytes(frame);
      msg[i++] = frameShortConvertido[1];
      totalBytes++;
      msg[i++] = frameShortConvertido[0];
      totalBytes++;
      byte[] qtdBytesFrameShortConvertido = BitConverter.GetBytes(qtdBytesFrame);
      msg[i++] = qtdBytesFrameShortConvertido[1];
      totalBytes++;
      msg[i++] = qtdBytesFrameShortConvertido[0];
      totalBytes++;

      // The last frame carries 'F', the first one 'R' and the rest '0'. A single-frame load is
      // both first and last, so it sends 'F'.
      if (ultimoFrame)
      {
        msg[i++] = (byte)'F';
      }
      else
      {
        if (frame == 1)
        {
          msg[i++] = (byte)'R';
        }
        else
        {
          msg[i++] = (byte)'0';
        }
      }

      totalBytes++;

      // Only the low four bytes of the 64-bit CRC are sent, most significant first.
      byte[] crcEnvio = BitConverter.GetBytes(crc);
      // Montar CRC
      msg[i++] = crcEnvio[3];
      totalBytes++;

      msg[i++] = crcEnvio[2];
      totalBytes++;

      msg[i++] = crcEnvio[1];
      totalBytes++;

      msg[i++] = crcEnvio[0];
      totalBytes++;

      // The data must hold at least qtdBytesFrame bytes, or BlockCopy throws.
      Buffer.BlockCopy(buffer, 0, msg, i, qtdBytesFrame);
      totalBytes += qtdBytesFrame;
      i += qtdBytesFrame;

      // The length is written after the whole frame is built, because only then is the count
      // known.
      byte[] conv = BitConverter.GetBytes(totalBytes);
      msg[2] = conv[1];
      msg[3] = conv[0];

      return this.EnviaDados(msg, i, quebraPacote);
    }

    /// <summary>
    /// Sends the load start command. It does not call PreparaBalanca itself, so balBCD must already
    /// have been filled by a caller such as TxBalFast. Serial sends 5 bytes; network sends 6 with
    /// the host byte.
    /// </summary>
    protected bool EnviaComandoInicialSA()
    {
      byte[] msg = new byte[10];
      int i = 0;

      if (Transceptor == 0)
      {
        GeraDebugComunicao("Enviando comando inicial SA via serial!");
        msg[i++] = (byte)'S';
        msg[i++] = (byte)'A';
        msg[i++] = (byte)(0);
        msg[i++] = (byte)(0);
        msg[i++] = balBCD[0];
      }
      else
      {
        GeraDebugComunicao("Enviando comando inicial SA via rede");

        msg[i++] = (byte)'S';
        msg[i++] = (byte)'A';
        msg[i++] = (byte)(0);
        msg[i++] = (byte)(1);
        msg[i++] = hostBCD[0];
        msg[i++] = balBCD[0];
      }

      // The 20 ms pause below happens only after a successful send.
      bool ret = EnviaDados(msg, i);

      if (ret)
      {
        // Tentativa de correção do fast que está retornando dois 'F' na recepção...
        Thread.Sleep(20);
      }

      return ret;
    }

    /// <summary>
    /// Load request in the network layout, with the host byte, whatever Transceptor is: S, opcode,
    /// 0, 1, host, scale.
    /// </summary>
    protected virtual bool TxPedidoNCarga()
    {
      GeraDebugComunicao("Preparando pedido de carga");

      bool sucessoTx = false;

      if (PreparaBalanca())
      {
        byte[] msg = new byte[10];
        int i = 0;

        msg[i++] = (byte)'S';
        // Casting the char keeps the low byte of its UTF-16 code, 0xEE.
        msg[i++] = (byte)'î';
        msg[i++] = (byte)(0);
        msg[i++] = (byte)(0x01);
        msg[i++] = hostBCD[0];
        msg[i++] = balBCD[0];

        sucessoTx = EnviaDados(msg, i);
      }

      return sucessoTx;
    }

    /// <summary>
    /// Sends the first qtdBytes of a frame and stamps DataUltimoEnvioDeDadosProntos only on
    /// success; with an interrupt request it sends nothing and returns false. Serial and Ethernet
    /// send the bytes as they are. Other media rebuild the frame for the network manager: 0, first
    /// address byte, the two opcode bytes, then everything after byte 4. For example S, 0xEE, 0, 1,
    /// host, scale becomes 0, host, S, 0xEE, scale.
    /// </summary>
    protected bool EnviaDados(byte[] msgToSend, int qtdBytes, bool quebraPacote = false)
    {
      byte[] msgToSendAux;
      bool ret = false;
      try
      {
        // Checked before any work, so loops that keep calling after an interrupt request get false
        // at once.
        if (!InterrompeComunicacao)
        {
          GeraDebugComunicao(string.Format("Comunicação pelo meio: {0}", this.MeioComunicacao.ToString()));

          // The peripheral call receives 1024 as its third argument, along with the split flag.
          if (MeioComunicacao == MeioComunicacao.Serial || MeioComunicacao == MeioComunicacao.Ethernet)
          {
            GeraDebugComunicao(string.Format("Enviando mensagem de tamanho {0} e QuebraPacote = {1}", qtdBytes, quebraPacote));

            byte[] frame = new byte[qtdBytes];
            Buffer.BlockCopy(msgToSend, 0, frame, 0, qtdBytes);

            ret = EnviaMensagemPeriferico(frame, quebraPacote, 1024);

            GeraDebugComunicao("Retorno do envio mensagem " + ret.ToString());
          }
          else
          {
            GeraDebugComunicao(string.Format("Enviando mensagem de tamanho {0} e QuebraPacote = {1}", qtdBytes, quebraPacote));
            // The rebuilt frame is one byte shorter, so this path needs at least five bytes.
            msgToSendAux = new byte[qtdBytes - 1];
            msgToSendAux[0] = (byte)(0x00);
            msgToSendAux[1] = msgToSend[4];
            msgToSendAux[2] = msgToSend[0];
            msgToSendAux[3] = msgToSend[1];
            Buffer.BlockCopy(msgToSend, 5, msgToSendAux, 4, qtdBytes - 5);

            // LimpaListaBalanca is called for this scale's code before the frame is queued.
            this.GerenciadorRede.LimpaListaBalanca(int.Parse(Codigo.ToString()));

            ret = this.GerenciadorRede.AdicionaNaFilaDeTransmissao(msgToSendAux, msgToSendAux.Length);
          }
        }
      }
      catch (Exception ex)
      {
        GeraDebugComunicao("Erro aoo tentar enviar dados na rede: " + ex.ToString());
        ret = false;
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
      }

      // Any failure, including an exception caught above, leaves the last-send time unchanged.
      if (ret)
      {
        DataUltimoEnvioDeDadosParaBalanca = DateTime.Now;
      }

      return ret;
    }

    /// <summary>
    /// Stamps local time, and builds nothing when no one listens.
    /// </summary>
    public void GeraDebugComunicao(string mensagem)
    {
      if (this.OnDebugMsg != null)
      {
        DebugMessage debug = new DebugMessage();
        debug.Mensagem = mensagem;
        debug.DataMensagem = DateTime.Now;
        this.OnDebugMsg(this, debug);
      }
    }

    /// <summary>
    /// Opens the port only for Serial and Ethernet and logs how long that took; other media return
    /// true without opening anything. Every retry loop treats false as a failed attempt.
    /// </summary>
    public virtual bool AbreComunicacao()
    {
      bool bAbriu = true;

      try
      {
        if (this.MeioComunicacao == MeioComunicacao.Serial || this.MeioComunicacao == MeioComunicacao.Ethernet)
        {
          Stopwatch sw = Stopwatch.StartNew();

          bAbriu = Abre();
          GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, string.Format("Módulos abertos em {0} ms", sw.ElapsedMilliseconds), CategoriaLogAplicacao.Informacao, "Abertura dos módulos de comunicação");
        }
      }
      catch (Exception ex)
      {
        bAbriu = false;
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
      }

      return bAbriu;
    }

    /// <summary>
    /// Closes only Serial, TCPClient and UDPClient links; other media return true untouched. Each
    /// retry loop calls it in a finally block, once per attempt.
    /// </summary>
    protected bool FechaComunicacao()
    {
      bool bFechou = true;

      try
      {
        if (this.MeioComunicacao == MeioComunicacao.Serial || this.MeioComunicacao == MeioComunicacao.TCPClient || this.MeioComunicacao == MeioComunicacao.UDPClient)
        {
          bFechou = Fecha();
        }
      }
      catch (Exception ex)
      {
        bFechou = false;
        GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, this.GetType().ToString(), CategoriaLogAplicacao.EnvioDados);
      }

      return bFechou;
    }

    #endregion

    #region Eventos da Mensagem PTOL

    /// <summary>
    /// Passes raw link data and the sender's address to the protocol's TrataDados; after Dispose
    /// the protocol is null and the data is dropped.
    /// </summary>
    private void _mensagemRecebida_OnDadosProntos(object sender, DadosProtocoloEventArgs e)
    {
      if (this.ProtocoloComunicacao != null)
      {
        (ProtocoloComunicacao).TrataDados(e.Dado, e.EnderecoRemetente);
      }
    }
    #endregion
  }
}
