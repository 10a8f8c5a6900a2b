using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Threading;

using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comunicacao.Handlers;


namespace Alnolor.MGV6.Comunicacao.Balancas
{
  public partial class BalancaPrix : Periferico
  {
    public struct CONSTANTES
    {
      public const Int32 TIMEOUT_RECEPCAO_MIDDLE            = 20000;
      public const Int32 TIMEOUT_COMUNICACAO_MIDDLE         = 10000;
      public const Int32 TIMEOUT_COMUNICACAO_ALTERADOS      = 10000;
      public static Int32 TIMEOUT_COMUNICACAO_P5_20k        = 16000;
      public static Int32 TIMEOUT_COMUNICACAO_ALTERADOS_P5_20k  = 32000;
      public const Int32 CEM_PORCENTO = 100;
      public const Byte  OPC_BALFAST  = (Byte)'?';
      public const Char  RETORNO_SUCESSO = 'S';

      /// <summary>
      /// This is 16000 / 4 = 4000 ms. It is computed once when the type initializes, so a later
      /// change to TIMEOUT_COMUNICACAO_P5_20k does not update it.
      /// </summary>
      public static Int32 TIMEOUT_COMUNICACAO = BalancaPrix.CONSTANTES.TIMEOUT_COMUNICACAO_P5_20k / 4;
    }

    internal RetornosRedeFastRX retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
    internal RetornosRedeFastTX retornoRedeFastTx = RetornosRedeFastTX.EmComunicacao;
    internal Int32 enderecoRedeFast  = 0;
    internal UInt32 contadorFrames = 0;
    internal Byte bytePadraoRede = (Byte)'0';

    private System.Collections.Concurrent.ConcurrentQueue<DadosProntosPTOLEventArgs> conFilaDadosRecebidos = new System.Collections.Concurrent.ConcurrentQueue<DadosProntosPTOLEventArgs>();
    private Boolean conTrataDadosAtivo = false;
    private System.Threading.Thread conThreadTrataDados;

    protected Boolean chegouEstadoBalanca = false;
    protected Boolean chegouEstadoDetalhadoBalanca = false;
    protected Boolean chegouDadosDMP = false;

    protected Byte[] balBCD = new Byte[1];
    protected Byte[] hostBCD = new Byte[1];


    //Variáveis de controle de comunicação
    private Boolean conComunicacaoCancelada;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long conCaracteresTransmitidos;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long conTempoTranmissao;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Boolean conModoComunicaEOpera;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int conSleepThreadParaAguardarReceberEstado;
    private int conDivisorPesoBalanca  = 1000;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime conDataInicioComunicacaoUTC = DateTime.UtcNow;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int conTagTraducaoProibidoComunicar = 115669;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int conTagMsgMesmoFirmware;
    private Object conLock = new Object();

    public BalancaPrix()
    {
      conTrataDadosAtivo = false;
      ProtocoloComunicacao = new ResponseFormatter();
      AssociaFuncaoAoEventoOnDadosProntos(new DadosProtocoloEventHandler(TrataEventoDadosPlugOperando));
      (ProtocoloComunicacao as ResponseFormatter).OnErroTratamentoProtocolo -= new EventHandler(ProtocoloErroCheckSum);
      (ProtocoloComunicacao as ResponseFormatter).OnErroTratamentoProtocolo += new EventHandler(ProtocoloErroCheckSum);
      (ProtocoloComunicacao as ResponseFormatter).OnMensagemPTOLValida -= new DadosProntosPTOLEventHandler(ProtocoloDadosProntos);
      (ProtocoloComunicacao as ResponseFormatter).OnMensagemPTOLValida += new DadosProntosPTOLEventHandler(ProtocoloDadosProntos);
      (ProtocoloComunicacao as ResponseFormatter).OnErroCheckSum -= new ErroCheckSumEventHandler(ProtocoloErroCheckSum);
      (ProtocoloComunicacao as ResponseFormatter).OnErroCheckSum += new ErroCheckSumEventHandler(ProtocoloErroCheckSum);
      CaracteresTransmitidos = 0;
      TempoTranmissao = 0;
      TimeOutCargaAlterados = 10000;
      TimeOutCargaCompleta = BalancaPrix.CONSTANTES.TIMEOUT_COMUNICACAO;
      TimeOutVerificacaoEstado = BalancaPrix.CONSTANTES.TIMEOUT_COMUNICACAO;
      TimeOutRecepcao = BalancaPrix.CONSTANTES.TIMEOUT_COMUNICACAO;
      SleepThreadParaAguardarReceberEstado = 5;
    }

    /// <summary>
    /// Destrói o balança, passando false para conTrataDadosAtiva e parando a conThreadTrataDados
    /// </summary>
    ~BalancaPrix()
    {
      // Clearing the flag ends the worker loop at its next check.
      conTrataDadosAtivo = false;
    }

    /// <summary>
    /// Evento chamado pelo protocolo quando check sum está com erro
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ProtocoloErroCheckSum(object sender, ErroCheckSumEventArgs e)
    {
      retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
      retornoRedeFastTx = RetornosRedeFastTX.FalhaComunicacao;
      return;
    }

    /// <summary>
    /// Evento chamdo pelo protocolo quando ocorre um erro no tratamento da trama
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ProtocoloErroCheckSum(object sender, EventArgs e)
    {
      retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
      retornoRedeFastTx = RetornosRedeFastTX.FalhaComunicacao;
      return;
    }

    /// <summary>
    /// Trata os dados recebidos
    /// </summary>
    /// <param name="linha"></param>
    /// <returns></returns>
    private Boolean TrataDados(Byte[] linha)
    {
      Boolean retorno = false;
      try
      {
        if (linha.Length < 2)
        {
          GeraDebugComunicao(@"TrataDados: falha linha.Length < 2");
          return retorno;
        }

        if ((linha[2]) == BalancaPrix.CONSTANTES.OPC_BALFAST)
        {
          if (linha.Length < 6) // Tamanho mínimo para processar a mensagem
          {
            GeraDebugComunicao(@"TrataDados: falha linha.Length < 2");
            return false;
          }

          retorno = TrataRetornoRedeFast(linha);
          return retorno;
        }

        retorno = ProcessUnknownFrame(linha);

      }
      catch (Exception e)
      {
        GeraDebugComunicao(@"TrataDados: Erro no tratamento dos dados " + e.Message);
      }
      return retorno;
    }

    /// <summary>
    /// Anteriormente tratada pelo protocolo como PTOLDadosProntos, mas optamos por
    ///  manter o controle de FastRedeRx e Tx na balança.
    /// </summary>
    /// <param name="linha"></param>
    /// <returns></returns>
    protected virtual Boolean TrataRetornoRedeFast(Byte[] linha)
    {
      Boolean retorno = true;
      try
      {
        Byte[] vetorShort = new Byte[2];
        // The packet index in bytes 3 and 4 arrives high byte first. The bytes are swapped before
        // BitConverter reads them. For example, 0x00, 0x05 gives 5.
        vetorShort[0] = linha[4]; // Inverte
        vetorShort[1] = linha[3];
        Int16 indicePacoteOriginal = BitConverter.ToInt16(vetorShort, 0);
        Char codigoRetorno = Convert.ToChar(linha[5]);

        // The return code is applied only when it answers the packet currently being sent. Replies
        // to other addresses are ignored.
        if (indicePacoteOriginal == enderecoRedeFast)
        {
          // The code byte is cast directly to the enum. For example, 'S' (83) becomes Sucesso and
          // 'F' (70) becomes FalhaComunicacao. A byte with no matching member still produces an
          // unnamed enum value.
          retornoRedeFastTx = (RetornosRedeFastTX)codigoRetorno;
        }
      }
      catch (Exception e)
      {
        retorno = false;
        GeraDebugComunicao(@"TrataDados: Erro no tratamento dos dados " + e.Message);
      }
      return retorno;
    }
    /// <summary>
    /// Função virtual, métodos especificos devem override
    /// </summary>
    /// <param name="linha"></param>
    /// <returns></returns>
    virtual internal Boolean ProcessUnknownFrame(Byte[] linha)
    {
      return false;
    }

    /// <summary>
    /// Evento chamado pelo protocolo quando existe um novo dado para processamento.
    /// Monta um objeto estado balança contendo as informações deste periférico
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">Objeto DadosProntosPTOLEventArgs usado para montar o objeto estado balança</param>
    private void ProtocoloDadosProntos(object sender, DadosProntosPTOLEventArgs e)
    {
      lock (conLock)
      {
        // Frames are enqueued under conLock together with the flag check, so at most one worker
        // thread is started for each burst of frames.
        conFilaDadosRecebidos.Enqueue(e);
        if (!conTrataDadosAtivo)
        {
          conTrataDadosAtivo = true;
          conThreadTrataDados = new Thread(new ThreadStart(TrataDadosProntosProtocolo));
          conThreadTrataDados.Name = @"TrataDadosProntosProtocolo";
          conThreadTrataDados.IsBackground = true;
          conThreadTrataDados.Start();
        }
      }
    }

    private Int32 conQtdBytesPorFrame = 300;
    private Int32 conQtdBytesPorFrameOriginal = 300;

    public Int32 QTD_BYTES_POR_FRAME
    {
      get { return conQtdBytesPorFrame; }
      set { conQtdBytesPorFrame = value; }
    }

    public Int32 QTD_BYTES_POR_FRAME_ORIGINAL
    {
      get { return conQtdBytesPorFrameOriginal; }
      set { conQtdBytesPorFrameOriginal = value; }
    }

    protected Int32 _QTD_BYTES_POR_FRAME_SUCESSO = 0;
    protected Int32 _ultimaTentativaTransmissao = 0;

    /// <summary>
    /// Tempo necessário para receber a resposta do equipamento após enviar um comando
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int conTimeOutRecepcao;
    /// <summary>
    /// Tempo necessario para finalizar a consulta do ESTADO DA BALANCA dentro do processo de atualizaçao completa
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int conTimeOutVerificacaoEstado;
    /// <summary>
    /// Tempo necessario para finalizar toda a transmissão do estado atual da balança
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int conTimeOutCargaCompleta;
    /// <summary>
    /// Tempo necessario para finalizar toda a transmissão dos ALTERADOS para a balança
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int conTimeOutCargaAlterados;
    /// <summary>
    /// Nome do arquivo de backup dos dados desta balança
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String conNomeArquivoBackup;
    /// <summary>
    /// Gerenciador de redes para o meio de comunicação GERENCIADOR REDE
    /// </summary>
    private GerenciadorRede conGerenciadorRede;

    /// <summary>
    /// Chave crypto
    /// </summary>
    private String conChaveCrypto;

    /// <summary>
    /// guarda o estado da comunicação de uma balança
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EstadoComunicacaoBalancaEnum conEstadoBalanca;

    /// <summary>
    /// Encapculamento das informações de estado da balança com algumas informações de controle do estado
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EstadoBalanca conInformacoesBalanca;

    /// <summary>
    /// Configurações que definem quais dados serão transmitidos para a balança
    /// </summary>
    private ConfiguracaoComunicacaoTO conConfiguracaoComunicacao;

    /// <summary>
    /// Tempo necessário para receber a resposta do equipamento após enviar um comando
    /// </summary>
    public Int32 TimeOutRecepcao
    {
      get { return conTimeOutRecepcao; }
      set { conTimeOutRecepcao = value; }
    }

    /// <summary>
    /// Tempo necessario para finalizar a consulta do estado da balança
    /// </summary>
    public Int32 TimeOutVerificacaoEstado
    {
      get { return conTimeOutVerificacaoEstado; }
      set { conTimeOutVerificacaoEstado = value; }
    }

    /// <summary>
    /// Tempo necessario para finalizar toda a transmissão completa para a balança
    /// </summary>
    public Int32 TimeOutCargaCompleta
    {
      get { return conTimeOutCargaCompleta; }
      set { conTimeOutCargaCompleta = value; }
    }

    /// <summary>
    /// Tempo necessario para finalizar toda a transmissão dos ALTERADOS para a balança
    /// </summary>
    public Int32 TimeOutCargaAlterados
    {
      get { return conTimeOutCargaAlterados; }
      set { conTimeOutCargaAlterados = value; }
    }

    /// <summary>
    /// Flag para indicar se plugado em uma ModoComunicaEOpera
    /// </summary>
    public Boolean ModoComunicaEOpera
    {
      get { return conModoComunicaEOpera; }
      set { conModoComunicaEOpera = value; }
    }
    /// <summary>
    /// Altera o tempo de aguardo para verificar a resposta do equipamento
    /// </summary>
    public Int32 SleepThreadParaAguardarReceberEstado
    {
      get { return conSleepThreadParaAguardarReceberEstado; }
      set { conSleepThreadParaAguardarReceberEstado = value; }
    }
    /// <summary>
    /// Tag de tradução que informa que a balança não está autorizada a comunicar (exibido no LogComunicacao)
    /// </summary>
    public Int32 TagTraducaoProibidoComunicar
    {
      get { return conTagTraducaoProibidoComunicar; }
      set { conTagTraducaoProibidoComunicar = value; }
    }

    public Int32 TagMsgMesmoFirmware
    {
      get { return conTagMsgMesmoFirmware; }
      set { conTagMsgMesmoFirmware = value; }
    }

    /// <summary>
    /// Conta quantos caracteres foram transmitidos para a balança
    /// </summary>
    public long CaracteresTransmitidos
    {
      get { return conCaracteresTransmitidos; }
      set { conCaracteresTransmitidos = value; }
    }

    public DateTime DataInicioComunicacaoUTC
    {
      get { return conDataInicioComunicacaoUTC; }
      set { conDataInicioComunicacaoUTC = value; }
    }

    /// <summary>
    /// Conta quanto tempo levou para transmitir
    /// </summary>
    public long TempoTranmissao
    {
      get { return conTempoTranmissao; }
      set { conTempoTranmissao = value; }
    }

    /// <summary>
    /// Divisor do peso na balança em relação ao peso nos cadastros de produto (Ex.: se na balança o peso é 1.000 e no equipamento é 1 utiliza 1000)
    /// </summary>
    public Int32 DivisorPesoBalanca
    {
      get { return conDivisorPesoBalanca; }
      set { conDivisorPesoBalanca = value; }
    }

    /// <summary>
    /// Referencia para o gerenciamento de comunicação através do protocolo GERENCIADOR REDE
    /// </summary>
    public GerenciadorRede GerenciadorRede
    {
      get { return conGerenciadorRede; }
      set { conGerenciadorRede = value; }
    }

    /// <summary>
    /// Chave crypt para ser validada na recepção dos dados sencíveis
    /// </summary>
    public String ChaveCripto
    {
      get { return conChaveCrypto; }
      set { conChaveCrypto = value; }
    }

    /// <summary>
    /// Controle de estado de comunicação da balança
    /// </summary>
    public EstadoComunicacaoBalancaEnum EstadoBalanca
    {
      get { return conEstadoBalanca; }
      protected set
      {
        conEstadoBalanca = value;
      }
    }
    /// <summary>
    /// Associação de um objeto de controle de estado da balança para ser retornado para os observadores usando o evento OnEstadoBalanca
    /// </summary>
    public EstadoBalanca InformacoesBalanca
    {
      get { return conInformacoesBalanca; }
      protected set { conInformacoesBalanca = value; }
    }

    /// <summary>
    /// Associação de configurações para a comunicação
    /// </summary>
    public ConfiguracaoComunicacaoTO ConfiguracaoComunicacao
    {
      get { return conConfiguracaoComunicacao; }
      set { conConfiguracaoComunicacao = value; }
    }
    /// <summary>
    /// Transceptor que me configura
    /// </summary>
    private int conTransceptor = 0;

    /// <summary>
    /// Transceptor que me configura
    /// </summary>
    public int Transceptor
    {
      get { return conTransceptor; }
      set
      {
        conTransceptor = value;

        // The extended mode of the formatter follows the Transceptor value, so set Transceptor
        // after the protocol object exists.
        if (ProtocoloComunicacao != null)
          (ProtocoloComunicacao as ResponseFormatter).SetExtendedMode(value);
      }
    }

    /// <summary>
    /// Codigo da Balanca
    /// </summary>
    private int conCodigo;
    /// <summary>
    /// Codigo da Balanca
    /// </summary>
    public int Codigo
    {
      get { return conCodigo; }
      set {
        conCodigo = value;
        // The frame mode of the formatter follows the scale code.
        if (ProtocoloComunicacao != null)
          (ProtocoloComunicacao as ResponseFormatter).SetFrameMode(value);
      }
    }

    /// <summary>
    /// Nome do arquivo de backup dos dados desta balança
    /// </summary>
    public String NomeArquivoBackup
    {
      get { return conNomeArquivoBackup; }
      set { conNomeArquivoBackup = value; }
    }

    /// <summary>
    /// Informa se é balança Prix5 que escolhe as teclas C1 e C3 do atalho RAPIDO
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Boolean conAplicaC13;
    /// <summary>
    /// Informa se é balança Prix5 que escolhe as teclas C1 e C3 do atalho RAPIDO
    /// </summary>
    public Boolean AplicaC13
    {
      get { return conAplicaC13; }
      set { conAplicaC13 = value; }
    }

    /// <summary>
    /// Codigo configuração da balanca
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private String conCodigoConfiguracaoBalanca;
    /// <summary>
    /// Codigo configuração da balanca
    /// </summary>
    public String CodigoConfiguracaoBalanca
    {
      get { return conCodigoConfiguracaoBalanca; }
      set { conCodigoConfiguracaoBalanca = value; }
    }

    /// <summary>
    /// Informa se a comunicação foi cancelada
    /// </summary>
    public Boolean ComunicacaoCancelada
    {
      get { return conComunicacaoCancelada; }
      set
      {
        // ProcessaComunicacaoCancelada runs only on the change from false to true. Setting true
        // again, or setting false, does not call it.
        bool processaComunicacaoCancelada = conComunicacaoCancelada != value;
        conComunicacaoCancelada = value;

        if (processaComunicacaoCancelada && value)
          ProcessaComunicacaoCancelada();

      }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int conCodigoTipoBalanca = 0;
    public int CodigoTipoBalanca
    {
      get { return conCodigoTipoBalanca; }
      set { conCodigoTipoBalanca = value; }
    }

    public event AtualizacaoComunicacaoHandler OnComunicacaoUpdate;
    public event EventHandler OnVerificaComunicacaoCancelada;
    public event EventHandler OnAntesTransmitirDados;
    public event LogComunicacaoHandler OnLogComunicacao;
    public event DebugHandler OnDebugMsg;
    public virtual event EstadoBalancaHandler OnEstadoDetalhadoBalanca;
    public event EstadoBalancaHandler OnEstadoBalanca;
    public event AtualizacaoComunicacaoHandler OnSucessoTransmissao;
    public event AtualizacaoComunicacaoHandler OnBalancaCancelada;
    public event AtualizacaoComunicacaoHandler OnFalhaComunicacao;
    public event AtualizacaoComunicacaoHandler OnSucessoRecepcao;
    public event EventHandler<EventoPadrao> onAutorizaComunicacao;
    public event EventHandler<EventoPadrao> onLimpaDadosDMP;

    /// <summary>
    /// Trata os dados recebidos e fila os notifica os observadores
    /// </summary>
    private void TrataDadosProntosProtocolo()
    {
      Byte[] dado;
      Boolean result;
      DadosProntosPTOLEventArgs args = new DadosProntosPTOLEventArgs();
      args.Opcode = String.Empty;
      result = false;
      while (conTrataDadosAtivo)
      {
        try
        {
          result = false;
          if (conFilaDadosRecebidos.Count > 0)
          {
            if (conFilaDadosRecebidos.TryDequeue(out args))
            {
              result = true;
            }
          }

          if (result)
          {
            // dado holds the two opcode characters followed by the payload. Behind a Transceptor
            // the first payload byte is skipped, so the last byte of dado stays 0.
            dado = new Byte[args.DadoPronto.Length + args.Opcode.Length];
            dado[0] = (Byte)args.Opcode[0];
            dado[1] = (Byte)args.Opcode[1];
            if (Transceptor > 0)//Se for definido um Transceptor, significa que a balança está atrás de um repetidor ou quaisquer outro elemento de CKS interno
              Buffer.BlockCopy(args.DadoPronto, 1, dado, 2, args.DadoPronto.Length - 1);
            else
              Buffer.BlockCopy(args.DadoPronto, 0, dado, 2, args.DadoPronto.Length);



            if (args.Opcode == @"SB")
            {
              // An SB frame is first tried as a detailed state. The generic handler runs only when
              // that attempt returns false.
              if (!TrataEstadoDetalhadoBalanca(dado, false))
              {
                TrataDados(dado);
              }
            }
            else if (args.Opcode == @"SA")
            {
              TrataRecepcaoDados(dado);
            }
            else if (args.Opcode == @"SE")
            {
              TrataEstadoDetalhadoBalanca(dado, true);
            }
          }

          // The worker sleeps 100 ms after each frame and exits as soon as the queue is empty. The
          // next frame that arrives starts a new worker.
          Thread.Sleep(100);
          lock (conLock)
          {
            if (conFilaDadosRecebidos.Count == 0)
            {
              conTrataDadosAtivo = false;
            }
          }

        }
        catch (System.Exception e)
        {
          GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6); 
        }

      }
    }

    /// <summary>
    /// Chamado quando a comunicação é cancelada
    /// </summary>
    protected virtual void ProcessaComunicacaoCancelada()
    {

    }

    /// <summary>
    /// Variável para controlar o envio de LOGS
    /// </summary>
    private object conLockLogComunicacao = new object();

    /// <summary>
    /// Gera um log de comunicação
    /// </summary>
    /// <param name="metodo">Nome do método que está sendo chamado (usar MethodBase.GetCurrentMethod().Name ou outro objeto reflection.)</param>
    /// <param name="err">Exception quando ocorre erros no processo</param>
    /// <param name="classe"></param>
    public void GeraLogComunicacao(string metodo, Exception err, string classe, Alnolor.Componentes.Logger.CategoriaLogAplicacao categoriaLogAplicacao,string informacoesAdicionais = null)
    {
      lock (conLockLogComunicacao)
      {
        if (OnLogComunicacao != null)
        {
          LogComunicacao LogComunicacao = new LogComunicacao();
          LogComunicacao.Metodo = this.Codigo.ToString() + @"-" + metodo.NullAsString();
          LogComunicacao.Erro = err;
          LogComunicacao.MensagemErro = null;
          LogComunicacao.Classe = classe;
          LogComunicacao.Categoria = categoriaLogAplicacao;
          LogComunicacao.InformacoesAdicionaisErro = informacoesAdicionais;
          OnLogComunicacao(this, LogComunicacao);
        }
      }
    }

    /// <summary>
    /// Gera um log de comunicação
    /// </summary>
    /// <param name="metodo">Nome do método que está sendo chamado (usar MethodBase.GetCurrentMethod().Name ou outro objeto reflection.)</param>
    /// <param name="msg"></param>
    public void GeraLogComunicacao(string metodo, string msg, Alnolor.Componentes.Logger.CategoriaLogAplicacao categoriaLogAplicacao, string informacoesAdicionais  = null) 
    {
      lock (conLockLogComunicacao)
      {
        if (OnLogComunicacao != null)
        {
          LogComunicacao LogComunicacao = new LogComunicacao();
          LogComunicacao.Metodo = metodo;
          LogComunicacao.Erro = null;
          LogComunicacao.MensagemErro = this.Codigo.ToString() + @"-" + msg.NullAsString();
          LogComunicacao.Classe = string.Empty;
          LogComunicacao.Categoria = categoriaLogAplicacao;
          LogComunicacao.InformacoesAdicionaisErro = informacoesAdicionais;

          OnLogComunicacao(this, LogComunicacao);
        }
      }
    }

    /// <summary>
    /// Gera um log de comunicação value 
    /// </summary>
    /// <param name="metodo">Nome do método que está sendo chamado (usar MethodBase.GetCurrentMethod().Name ou outro objeto reflection.)</param>
    /// <param name="tag"></param>
    public void GeraLogComunicacao(string metodo, int tag, Alnolor.Componentes.Logger.CategoriaLogAplicacao categoriaLogAplicacao, String[] parametros, string informacoesAdicionais = null) 
    {
      lock (conLockLogComunicacao)
      {
        if (OnLogComunicacao != null)
        {
          LogComunicacao LogComunicacao = new LogComunicacao();
          LogComunicacao.Metodo = this.Codigo.ToString() + @"-" +  metodo.NullAsString();
          LogComunicacao.Erro = null;
          LogComunicacao.MensagemErro = string.Empty;
          LogComunicacao.TagMsg = tag;
          LogComunicacao.ParametrosMsgTraduzida = parametros;
          LogComunicacao.Classe = string.Empty;
          LogComunicacao.Categoria = categoriaLogAplicacao;
          LogComunicacao.InformacoesAdicionaisErro = informacoesAdicionais;
          OnLogComunicacao(this, LogComunicacao); 
        }
      }
    }

    /// <summary>
    /// Verifica se o evento OnComunicacaoUpdate está associado
    /// e envia o atualiza estado da comunicação através dele.
    /// </summary>
    /// <param name="tentativa">Aramazena a quantidade corrente de tentativas realizadas</param>
    /// <param name="porcentagem">Armazena uma estimativa da porcentagem de progresso</param>
    /// <param name="estado">Armazena o estado corrente da balança</param>
    protected void MarcaEstadoBalanca(Int32 tentativa, Int32 porcentagem, EstadoComunicacaoBalancaEnum estado)
    {
      GeraDebugComunicao(String.Format(@"EstadoComunicacaoBalancaEnum = {0}, tentativa {1}, porcentagem {2}", estado, tentativa, porcentagem));
      if (OnComunicacaoUpdate != null)
      {
        OnComunicacaoUpdate(this, GeraInformacaoAtualizacaoComunicacao(tentativa, porcentagem, estado));
        // EstadoBalanca becomes ComunicacaoCancelada here only when an OnComunicacaoUpdate handler
        // is attached.
        if (estado == EstadoComunicacaoBalancaEnum.ComunicacaoCancelada)
          EstadoBalanca = EstadoComunicacaoBalancaEnum.ComunicacaoCancelada;
      }
    }
    /// <summary>
    /// Gera e retorna uma informação refente à atualização do estado corrente da comunicação
    /// </summary>
    /// <param name="tentativa">Aramazena a quantidade corrente de tentativas realizadas</param>
    /// <param name="porcentagem">Armazena uma estimativa da porcentagem de progresso</param>
    /// <param name="estado">Armazena o estado corrente da balança</param>
    /// <returns>AtualizacaoComunicacao com as informações passadas e ainda preenchidas algumas informações refentes ao equipamento.</returns>
    private AtualizacaoComunicacao GeraInformacaoAtualizacaoComunicacao(Int32 tentativa, Int32 porcentagem, EstadoComunicacaoBalancaEnum estado)
    {
      AtualizacaoComunicacao informacoesEstado = new AtualizacaoComunicacao();
      informacoesEstado.Tentativa = tentativa;
      informacoesEstado.Balanca = this.Codigo;
      informacoesEstado.ConfiguracaoBalanca = this.CodigoConfiguracaoBalanca;
      // Progress above 100 is clamped to 100. Progress is not otherwise bounded, and a negative
      // value passes through unchanged.
      if (porcentagem > 100)
        informacoesEstado.Porcentagem = 100;
      else
        informacoesEstado.Porcentagem = porcentagem;
      informacoesEstado.Estado = estado;

      informacoesEstado.QuantidadeBytes = CaracteresTransmitidos;
      informacoesEstado.QuantidadeMilissegundos = TempoTranmissao;

      return informacoesEstado;
    }
    /// <summary>
    /// Método para ser sobreposto no momento de notificar o evento que verifica a necessidade de cancelar a comunicação
    /// </summary>
    /// <returns>True caso deseja cancelar a comunicação</returns>
    protected virtual Boolean VerificaComunicacaoCancelada()
    {
      if (OnVerificaComunicacaoCancelada != null)
        OnVerificaComunicacaoCancelada(this, new EventArgs());
      return ComunicacaoCancelada;
    }

    /// <summary>
    /// Método para ser sobreposto para informar observadores sobre as informações da comunicação atual antes de iniciar a disparar dados
    /// </summary>
    protected virtual void AtualizacaoInformacoesAntesTransmissao()
    {
      
    }
    /// <summary>
    /// Função sobrecarregada para ser chamada por uma Thread
    /// Assim podemos fazer varias comunicações por thread usando a mesma instancia da classe 
    /// (Como nas transferências por lote) nao precisa criar isntancias desnecessárias da classe
    /// </summary>
    /// <param name="state"></param>
    private void TrataThreadChamadaSaleAutomotsoBalanca(Object state)
    {
      TrataThreadChamadaSaleAutomotsoBalanca();
    }

    /// <summary>
    /// Thread de trasmissão chamada da forma tradicional
    /// </summary>
    private void TrataThreadChamadaSaleAutomotsoBalanca()
    {
      try
      {
        string msgThreadIniciada = @"############## Inicio Comunicacao";
        GeraDebugComunicao(msgThreadIniciada);

        DataInicioComunicacaoUTC = DateTime.UtcNow;
        switch (ConfiguracaoComunicacao.Tipo)
        {
          case TipoConfiguracaoComunicacaoEnum.NaoImpactaDados:
            {
              if (MeioComunicacao == Alnolor.Componentes.MeioComunicacao.RS485)
                RunStatePolling();
              else
                RunDetailedStatePolling();
              break;
            }
          case TipoConfiguracaoComunicacaoEnum.BackupArquivo:
            {
              RunDetailedStatePolling();
              break;
            }
          case TipoConfiguracaoComunicacaoEnum.AlteradosArquivo:
          case TipoConfiguracaoComunicacaoEnum.AlteradosViaGRBalanca:
            {
              TrataSaleAtualizacaoImpactaDadosAlterados();
              break;
            }
          case TipoConfiguracaoComunicacaoEnum.CompletoViaGRBalanca:
            {
              TrataSaleAtualizacaoFast();
              break;
            }
          case TipoConfiguracaoComunicacaoEnum.Completo:
            {
              TrataSaleAtualizacaoImpactaDados(true);
              TrataSaleAtualizacaoImpactaDadosAlterados();
              break;
            }
          case TipoConfiguracaoComunicacaoEnum.Alterados:
            {
              TrataSaleAtualizacaoImpactaDados(false);
              break;
            }
          case TipoConfiguracaoComunicacaoEnum.RecebeBackup:
            {
              EstadoBalanca = RecebeBackupBalanca();
              break;
            }
        }
      }
      catch (Exception e)
      {
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6); 
        string msgErroSaleTC = String.Format(@"TrataThreadChamadaSaleAutomotsoBalanca {0}",e.Message);
        GeraDebugComunicao(msgErroSaleTC);

      }
      finally
      {
        FinalizaComunicacaoBalanca();
        String threadComunicacaoFinalizada = @"############## Fim Comunicacao";
        GeraDebugComunicao(threadComunicacaoFinalizada);
      }
    }

    /// <summary>
    /// Método para ser sobrescrito quando algum comportamento é necessário no momento de finalizar a comunicação com a balança.
    /// </summary>
    protected virtual void FinalizaComunicacaoBalanca()
    {

    }

    /// <summary>
    /// Recebe e grava o estado da balança
    /// </summary>
    /// <returns></returns>
    protected virtual EstadoComunicacaoBalancaEnum RecebeBackupBalanca()
    {
      EstadoBalanca = EstadoComunicacaoBalancaEnum.Erro;
      return EstadoBalanca;
    }

    /// <summary>
    /// Limpa os dados banco equipamento da balança que acaba de ser atualizada com sucesso
    /// </summary>
    protected void ChamaEventoLimpezaDadosDmp(Int32 codigoBalanca)
    {
      if (onLimpaDadosDMP != null)
      {
        EventoPadrao eventoPadrao = new EventoPadrao();
        eventoPadrao.Arg1 = Codigo.ToString();

        onLimpaDadosDMP(this, eventoPadrao);
      }
    }

    /// <summary>
    /// Usado para bloquear o envio de dados para balanças
    /// que não estão no whitelist
    /// </summary>
    /// <param name="geraLogPedidoNegado"></param>
    /// <returns></returns>
    protected virtual Boolean VerificaAutorizacaoParaComunicar(Boolean geraLogPedidoNegado = true)
    {
      Boolean permiteComunicacao = true;

      if (onAutorizaComunicacao != null)
      {
        EventoPadrao argumentos = new EventoPadrao();
        // Arg5 starts as true, so communication is allowed unless a handler sets it to false. With
        // no handler attached, it is always allowed.
        argumentos.Arg5 = true;
        argumentos.Arg1 = Codigo.ToString();
        onAutorizaComunicacao(this, argumentos);
        permiteComunicacao = argumentos.Arg5;
      }

      if (!permiteComunicacao && geraLogPedidoNegado)
      {
        // The denial log carries the code as three digits, for example 007, and adds the IP only
        // when one is set.
        string ipPeriferico = IP.NullAsString().Length == 0 ? string.Empty :  @" IP: " + IP;

        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name,TagTraducaoProibidoComunicar,Alnolor.Componentes.Logger.CategoriaLogAplicacao.Comunicacao,
                           new string[]{Codigo.ToString("000") + ipPeriferico });
      }
      return permiteComunicacao;
    }


    private void TrataSaleAtualizacaoImpactaDados(Boolean adicionaLicencasBalanca)
    {
      Int32 tentativa;
      Int32 totalBytes;
      Int32 controlePorcentagem;

      EstadoComunicacaoBalancaEnum estadoBalancaTemp;
      List<TipoDadoEnum> dadosIncrementais;
      Boolean sucesso;
      Boolean tentarAtualizacaoTotal;

      try
      {
        dadosIncrementais = ListaDadosIncrementais();
        sucesso = false;
        totalBytes = 0;
        controlePorcentagem = 100;
        if (this is BalancaPrixTransferenciaArquivo)
        {
          // For the file-transfer scale, Receituario is removed when exactly two options are
          // configured.
          if (ConfiguracaoComunicacao.ListaOpcoesComunicacao.Count == 2)
            ConfiguracaoComunicacao.ListaOpcoesComunicacao.Remove(TipoDadoEnum.Receituario);
        }
        // With the two incremental types, each step adds 100 / 2 = 50 to the progress.
        if (dadosIncrementais.Count > 0)
          controlePorcentagem = controlePorcentagem / dadosIncrementais.Count;

        tentativa = 0;
        tentarAtualizacaoTotal = true;

        estadoBalancaTemp = EstadoComunicacaoBalancaEnum.Iniciando;

        while ((estadoBalancaTemp != EstadoComunicacaoBalancaEnum.AtualizadaSucesso) && (tentativa < ConfiguracaoComunicacao.NumeroTentativas) && tentarAtualizacaoTotal)
        {
          try
          {
            estadoBalancaTemp = EstadoComunicacaoBalancaEnum.AbrindoComunicacao;
            tentativa++;
            MarcaEstadoBalanca(tentativa, 0, estadoBalancaTemp);
            if (AbreComunicacao())
            {
              sucesso = true;
              if (VerificaEstadoDetalhadoBalanca(false, tentativa))
              {
                tentarAtualizacaoTotal = VerificaAutorizacaoParaComunicar(true);
                if (tentarAtualizacaoTotal)
                {

                  foreach (TipoDadoEnum nomeArq in dadosIncrementais)
                  {
                    if (estadoBalancaTemp != EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada)
                    {
                      if (ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(nomeArq))
                      {
                        if (ConfiguracaoComunicacao.ListaOpcoesComunicacao[nomeArq] != OpcoesComunicacaoEnum.Nenhum)
                        {
                          estadoBalancaTemp = TrataSubDelegateEnviaArquivos(nomeArq, tentativa);
                        }
                      }
                    }
                    totalBytes += controlePorcentagem;
                    MarcaEstadoBalanca(tentativa, totalBytes, estadoBalancaTemp);
                  }
                }
                else
                  estadoBalancaTemp = EstadoComunicacaoBalancaEnum.ComunicacaoNaoAutorizada;

              }
              else
              {
                estadoBalancaTemp = EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;
              }
            }
          }
          finally
          {
            FechaComunicacao();
          }
        }
        // sucesso is false only when AbreComunicacao never succeeded on any attempt.
        if (!sucesso)
        {
          estadoBalancaTemp = EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;
        }
        switch (estadoBalancaTemp)
        {
          case EstadoComunicacaoBalancaEnum.AbrindoComunicacao:
          case EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada:
            {
              if (OnFalhaComunicacao != null)
                OnFalhaComunicacao(this, GeraInformacaoAtualizacaoComunicacao(tentativa, 100, EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada));
              EstadoBalanca = EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;
              break;
            }
          case EstadoComunicacaoBalancaEnum.AtualizadaSucesso:
            {
              // In the Completo flow a successful pass leaves the state at Iniciando. The
              // following changed-data run then loops instead of stopping on AtualizadaSucesso.
              if (adicionaLicencasBalanca)
                EstadoBalanca = EstadoComunicacaoBalancaEnum.Iniciando;
              else
              {
                if (OnSucessoRecepcao != null)
                  OnSucessoRecepcao(this, GeraInformacaoAtualizacaoComunicacao(tentativa, 100, EstadoComunicacaoBalancaEnum.AtualizadaSucesso));
                EstadoBalanca = EstadoComunicacaoBalancaEnum.AtualizadaSucesso;
              }
              break;
            }
        }

        MarcaEstadoBalanca(tentativa, 100, EstadoBalanca);
      }
      catch (Exception e)
      {
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6);
        MarcaEstadoBalanca(ConfiguracaoComunicacao.NumeroTentativas, 100, EstadoComunicacaoBalancaEnum.Erro);
        if (OnFalhaComunicacao != null)
          OnFalhaComunicacao(this, GeraInformacaoAtualizacaoComunicacao(ConfiguracaoComunicacao.NumeroTentativas, 100, EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada));
        EstadoBalanca = EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;
      }
    }

    private EstadoComunicacaoBalancaEnum TrataSubDelegateEnviaArquivos(TipoDadoEnum nomeArq, Int32 tentativa)
    {
      // Types other than VariacaoPadrao and Receituario end the loop as ComunicacaoFinalizada.
      EstadoComunicacaoBalancaEnum retorno = EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;
      switch (nomeArq)
      {
        case TipoDadoEnum.VariacaoPadrao:
          {
            retorno = ResolveStateForType28(tentativa);
            break;
          }
        case TipoDadoEnum.Receituario:
          {
            retorno = ResolveStateForType29(tentativa);
            break;
          }
      }
      return retorno;
    }

    internal virtual EstadoComunicacaoBalancaEnum ResolveStateForType29(Int32 tentativa)
    {
      return EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;
    }

    internal virtual EstadoComunicacaoBalancaEnum ResolveStateForType28(Int32 tentativa)
    {
      return EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;
    }

    private List<TipoDadoEnum> ListaDadosIncrementais()
    {
      List<TipoDadoEnum> dadosIncrementais = new List<TipoDadoEnum>();
      dadosIncrementais.Add(TipoDadoEnum.VariacaoPadrao);
      dadosIncrementais.Add(TipoDadoEnum.Receituario);
      return dadosIncrementais;
    }

    /// <summary>
    /// Inicializa o estado da balança
    /// </summary>
    /// <returns>True caso inicializado com sucesso</returns>
    public Boolean Inicializa()
    {
      Boolean retorno = true;
      try
      {
        EstadoBalanca = EstadoComunicacaoBalancaEnum.Iniciando;
      }
      catch (Exception e)
      {
        retorno = false;
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6);
      }
      return retorno;
    }

    /// <summary>
    /// Inicia a Thread de comunicação com a balança
    /// </summary>
    /// <param name="loja"></param>
    /// <param name="limmitaThreadsComunicacao">Usa o pool de threads quando verdadeiro</param>
    public void IniciaThread(Int32 loja, Boolean limmitaThreadsComunicacao)
    {
      try
      {
        EstadoBalanca = EstadoComunicacaoBalancaEnum.AbrindoComunicacao;

        if (limmitaThreadsComunicacao)
        {
          ThreadPool.QueueUserWorkItem(new WaitCallback(TrataThreadChamadaSaleAutomotsoBalanca), null);
        }
        else
        {
          Thread threadChamadaSale = new Thread(new ThreadStart(TrataThreadChamadaSaleAutomotsoBalanca));
          threadChamadaSale.Name = string.Format(@"TrataThreadBalanca, codigo balanca: {0} , Loja: {1}", Codigo, loja);
          threadChamadaSale.IsBackground = true;
          threadChamadaSale.Start();

          String threadIniciada = String.Format(@"Thread [{0}] iniciada", threadChamadaSale.Name);
          GeraDebugComunicao(threadIniciada);
        }

      }
      catch (Exception e)
      {
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6);
      }
    }

    /// <summary>
    /// Calcula a porcentagem da contagem da verificação da balança 
    /// </summary>
    /// <param name="milesegundos">Total de milesegundos que foi decorrido</param>
    /// <returns></returns>
    protected int PorcentagemCompletaVerificacaoEstado(Double milesegundos)
    {

      // This is the elapsed time as a percentage of TimeOutVerificacaoEstado. For example, 2000 ms
      // of a 4000 ms limit gives 50.
      int porcent = (int)((milesegundos / this.TimeOutVerificacaoEstado) * 100);
      return porcent;
    }

    /// <summary>
    /// Faz a notificação do evento OnEstadoDetalhadoBalanca passando os dados armazenados em InformacoesBalanca
    /// </summary>
    protected void GeraEventoEstadoDetalhadoBalanca()
    {
      if (OnEstadoDetalhadoBalanca != null)
      {
        OnEstadoDetalhadoBalanca(this, this.InformacoesBalanca);
      }
    }

    /// <summary>
    /// Busca através do gerenciador de redes se existe o pedido de estado da balança e insere os dados para tratamento na variavel InformacoesBalanca
    /// </summary>
    protected virtual void MonitoraRetornoPedidoDetalhadoEstadoBalanca()
    {
      if (MeioComunicacao == Alnolor.Componentes.MeioComunicacao.GerenciadorRede)
      {
        // Over the network manager the reply is collected by polling the StatusBalanca message for
        // this code, not through the receive queue.
        Byte[] mensagemMalas = GerenciadorRede.ObtemMensagemGR(Convert.ToInt32(Codigo), @"StatusBalanca");
        if (mensagemMalas != null)
        {
          TrataEstadoDetalhadoBalanca(mensagemMalas, false);
        }
      }
    }

    /// <summary>
    /// Busca através do gerenciador de redes se existe o pedido de estado da balança e insere os dados para tratamento na variavel InformacoesBalanca
    /// </summary>
    protected virtual void MonitoraRetornoPedidoEstadoBalanca()
    {
      try
      {
        if (MeioComunicacao == Alnolor.Componentes.MeioComunicacao.GerenciadorRede)
        {
          Byte[] mensagemMalas = GerenciadorRede.ObtemMensagemGR(Convert.ToInt32(Codigo), @"StatusBalanca");
          if (mensagemMalas != null)
          {
            TrataDados(mensagemMalas);
          }
        }
      }
      catch (Exception e)
      {
        GeraDebugComunicao(@"Erro MonitoraRetornoPedidoEstadoBalanca: " + e.Message);
      }
    }



    /// <summary>
    /// Verifica o estado da balança
    /// </summary>
    /// <returns>True caso a balança retornou seu estado</returns>
    protected virtual Boolean VerificaEstadoDetalhadoBalanca(bool atualizaEstado,int tentativa)
    {
      Boolean retorno = false;

      // Socket connections ask for state with the 0xEE request. Every other medium uses SB.
      if (MeioComunicacao == Alnolor.Componentes.MeioComunicacao.WindowsSocket || MeioComunicacao == Alnolor.Componentes.MeioComunicacao.WindowsSocketBalanca)
        retorno = TxPedidoNCarga();
      else
        retorno = TxBalCheck(false);

      if (retorno)
      {
        TimeSpan diferencaDatas = new TimeSpan();

        DateTime inicio = DateTime.Now;
        Int64 ticksInicio = inicio.Ticks;
        do
        {
          Thread.Sleep(SleepThreadParaAguardarReceberEstado);

          MonitoraRetornoPedidoDetalhadoEstadoBalanca();
          DateTime dataAtual = DateTime.Now;
          diferencaDatas = new TimeSpan(dataAtual.Ticks - ticksInicio);
          
          if (atualizaEstado)
            MarcaEstadoBalanca(tentativa, PorcentagemCompletaVerificacaoEstado(diferencaDatas.TotalMilliseconds), EstadoBalanca);
        } while (!chegouEstadoDetalhadoBalanca && diferencaDatas.TotalMilliseconds < this.TimeOutVerificacaoEstado);
        // The check stops at 99 and leaves 100 to the caller's final mark.
        MarcaEstadoBalanca(tentativa, 99, EstadoBalanca);
        
      }
      return chegouEstadoDetalhadoBalanca;
    }

    /// <summary>
    /// Faz o tratamento da verificação do estado detalhado da balança
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = @"TS6 Override")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = @"TS6 Override")]
    virtual internal void RunDetailedStatePolling()
    {
      try
      {
        chegouEstadoDetalhadoBalanca = false;
     
        Int32 tentativa = 0;
        // Attempts stop at Sucesso or after NumeroTentativas. FechaComunicacao runs after every
        // attempt, even if it throws.
        while (EstadoBalanca != EstadoComunicacaoBalancaEnum.Sucesso && (tentativa < ConfiguracaoComunicacao.NumeroTentativas))
        {
          try
          {
            EstadoBalanca = EstadoComunicacaoBalancaEnum.AbrindoComunicacao;
            tentativa++;

            MarcaEstadoBalanca(tentativa, 0, EstadoBalanca);
            if (AbreComunicacao())
            {
              if (VerificaEstadoDetalhadoBalanca(true, tentativa))
              {
                EstadoBalanca = EstadoComunicacaoBalancaEnum.Sucesso;
              }
            }
          }
          finally
          {
            FechaComunicacao();
          }
        }
        // Failure is decided by whether a detailed state arrived, not by the last value of
        // EstadoBalanca.
        if (!chegouEstadoDetalhadoBalanca)
        {
          EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaComunicacao;
        }
        MarcaEstadoBalanca(tentativa, 100, EstadoBalanca);
        if (EstadoBalanca == EstadoComunicacaoBalancaEnum.FalhaComunicacao && OnFalhaComunicacao != null)
          OnFalhaComunicacao(this, GeraInformacaoAtualizacaoComunicacao(tentativa, 100, EstadoBalanca));
      }
      catch (Exception e)
      {
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6); 
      }
    }

    /// <summary>
    /// Apoio para chamada do método sobreposto.
    /// </summary>
    virtual protected void AjustaOpcoesComunicacao()
    {
    }

    /// <summary>
    /// Envia os dados alterados e os dados configurados para a balança
    /// </summary>
    private void TrataSaleAtualizacaoImpactaDadosAlterados()
    {
      try
      {
        Int32 tentativa;
        Int32 totalBytes;
        Int32 controlePorcentagem;

        List<TipoDadoEnum> dadosDisparar = ListaDadosParaDisparoAlterados();
        List<TipoDadoEnum> dadosAlterados = ListaDadosAlterados();
        Boolean autorizado;
        Boolean sucesso = false;

        totalBytes = 0;
        controlePorcentagem = 100;
        // With 11 changed types and 18 types to send, each step adds 100 / 29 = 3. The loops
        // therefore reach 87, and 100 is reached only through the final mark.
        if (dadosDisparar.Count + dadosAlterados.Count > 0)
          controlePorcentagem = controlePorcentagem / (dadosDisparar.Count + dadosAlterados.Count);

        tentativa = 0;
        // The cancel flag is reset before the run. Because it moves to false, this does not
        // trigger the cancel processing.
        ComunicacaoCancelada = false;
        autorizado = true;
        try
        {
          AjustaOpcoesComunicacao();
          // A cancellation requested before the first attempt skips the loop entirely and ends as
          // ComunicacaoCancelada.
          if (VerificaComunicacaoCancelada())
          {
            EstadoBalanca = EstadoComunicacaoBalancaEnum.ComunicacaoCancelada;
            ComunicacaoCancelada = true;
          }

          while ((EstadoBalanca != EstadoComunicacaoBalancaEnum.AtualizadaSucesso) && (tentativa < ConfiguracaoComunicacao.NumeroTentativas) && (!ComunicacaoCancelada) && autorizado)
          {
            try
            {
              tentativa++;

              EstadoBalanca = EstadoComunicacaoBalancaEnum.AguardandoAbrirConexao;
              MarcaEstadoBalanca(tentativa, 0, EstadoBalanca);

              if (!ComunicacaoCancelada && AbreComunicacao())
              {
                if (VerificaEstadoDetalhadoBalanca(false, tentativa))
                {
                  MarcaEstadoBalanca(tentativa, 100, EstadoBalanca);

                  EstadoBalanca = EstadoComunicacaoBalancaEnum.ComandoEnviado;
                  DateTime inicioEnvioArquivo = DateTime.Now;

                  GeraDebugComunicao(String.Format(@"inicioEnvioArquivo = {0}", inicioEnvioArquivo));

                  MarcaEstadoBalanca(tentativa, 0, EstadoBalanca);

                  autorizado = VerificaAutorizacaoParaComunicar(true);
                  if (autorizado)
                  {
                    AtualizacaoInformacoesAntesTransmissao();
                    OnBeforeTransmission();
                    try
                    {
                      sucesso = true;
                      //Envio dos dados alterados
                      foreach (TipoDadoEnum tipoDado in dadosAlterados)
                      {
                        if (ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(tipoDado))
                        {
                          if (tipoDado == TipoDadoEnum.RedesWifi || ConfiguracaoComunicacao.ListaOpcoesComunicacao[tipoDado] == OpcoesComunicacaoEnum.Sempre)
                          {
                            ApplyIncrementalData(tipoDado);
                          }
                        }

                        totalBytes += controlePorcentagem;
                        MarcaEstadoBalanca(tentativa, totalBytes, EstadoBalanca);

                        if (ComunicacaoCancelada)
                          break;
                      }
                      // AplicaC13 stays true only if every listed send type that is present in the
                      // options is set to Alterados. Any other option clears it.
                      AplicaC13 = true; // Subistitui por transmissão completa se tiver qualquer opção diferente de Alterados  
                      foreach (TipoDadoEnum tipoDado in dadosDisparar)
                      {
                        if (ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(tipoDado))
                          if (ConfiguracaoComunicacao.ListaOpcoesComunicacao[tipoDado] != OpcoesComunicacaoEnum.Alterados)
                          {
                            AplicaC13 = false;
                            break;
                          }
                      }
                      GeraDebugComunicao(String.Format(@"Codigo: {0} AplicaC13 : {1}", Codigo, AplicaC13));


                      foreach (TipoDadoEnum tipoDado in dadosDisparar)
                      {
                        if (ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(tipoDado))
                        {
                          if (ConfiguracaoComunicacao.ListaOpcoesComunicacao[tipoDado] != OpcoesComunicacaoEnum.Nenhum)
                          {

                            ApplyTransferOption(tipoDado, ConfiguracaoComunicacao.ListaOpcoesComunicacao[tipoDado]);

                          }
                        }

                        totalBytes += controlePorcentagem;
                        MarcaEstadoBalanca(tentativa, totalBytes, EstadoBalanca);

                        if (ComunicacaoCancelada)
                          break;
                      }
                    }
                    catch (Exception e)
                    {
                      EstadoBalanca = EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;
                      GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6);
                    }
                    finally
                    {
                      MarcaEstadoBalanca(tentativa, 100, EstadoBalanca);
                    }
                    // The post-send steps run only if no exception changed the state away from
                    // ComandoEnviado during the send.
                    if (EstadoBalanca == EstadoComunicacaoBalancaEnum.ComandoEnviado)
                    {
                      if ((this is BalancaPrixTransferenciaArquivo) && (!ComunicacaoCancelada))
                      {
                        ((BalancaPrixTransferenciaArquivo)this).SalvaDadosTransmitir();
                      }
                      if (!ComunicacaoCancelada)
                      {
                        double tempoEnvioArquivo = DateTime.Now.Subtract(inicioEnvioArquivo).TotalSeconds;

                        GeraDebugComunicao(String.Format(@"TrataSaleAtualizacaoImpactaDadosAlterados : {0} [{1}] segundos", DateTime.Now, tempoEnvioArquivo));
                        OnTransmissionCompleted();
                        EstadoBalanca = EstadoComunicacaoBalancaEnum.AbrindoComunicacao;
                        MarcaEstadoBalanca(tentativa, 0, EstadoBalanca);
                        if (OnAntesTransmitirDados != null)
                          OnAntesTransmitirDados(this, new EventArgs());
                        EstadoBalanca = GetStateAfterTransmission(tentativa);
                      }
                    }
                  }
                  else
                  {
                    EstadoBalanca = EstadoComunicacaoBalancaEnum.ComunicacaoNaoAutorizada;
                  }
                }
              }
              else
              {
                string msgInvalidaComunicacao = @"[TrataSaleAtualizacaoImpactaDadosAlteradosEnviaArquivos] Periferico nao comunica";
                GeraDebugComunicao(msgInvalidaComunicacao);
              }
            }
            finally
            {
              FechaComunicacao();
            }
          }
        }
        finally
        {
          // The final state and its event are raised even when the loop exits through an
          // exception.
          FinalizaEstadoTransmissao(sucesso, EstadoBalanca, tentativa);
        }
      }
      catch (Exception e)
      {
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6);
      }
    }

    /// <summary>
    /// Define o estado final da transmissão e notifica os observadores
    /// </summary>
    private void FinalizaEstadoTransmissao(Boolean sucesso, EstadoComunicacaoBalancaEnum estado, Int32 tentativa)
    {
      // A run that never sent anything, or that ended in an intermediate state, is reported as
      // ComunicacaoFinalizada, which raises OnFalhaComunicacao.
      if (!sucesso || estado == EstadoComunicacaoBalancaEnum.AbrindoComunicacao || estado == EstadoComunicacaoBalancaEnum.ComandoEnviado || estado == EstadoComunicacaoBalancaEnum.AguardandoAbrirConexao)
        estado = EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;

      if (estado == EstadoComunicacaoBalancaEnum.AtualizadaSucesso && OnSucessoTransmissao != null)
        OnSucessoTransmissao(this, GeraInformacaoAtualizacaoComunicacao(tentativa, 100, estado));

      if (estado == EstadoComunicacaoBalancaEnum.ComunicacaoCancelada && OnBalancaCancelada != null)
        OnBalancaCancelada(this, GeraInformacaoAtualizacaoComunicacao(tentativa, 100, estado));

      if (estado == EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada && OnFalhaComunicacao != null)
        OnFalhaComunicacao(this, GeraInformacaoAtualizacaoComunicacao(tentativa, 100, estado));

      EstadoBalanca = estado;
    }

    /// <summary>
    /// Envia os dados de transferência rápida para a balança
    /// </summary>
    private void TrataSaleAtualizacaoFast()
    {
      try
      {
        EstadoComunicacaoBalancaEnum estado = EstadoBalanca;
        Int32 tentativa;
        List<TipoDadoEnum> dadosFast = ListaDadosFast();
        Boolean sucesso = false;
        Int32 totalBytes;
        Int32 controlePorcentagem;
        Boolean notificaTransmissao = true;

        totalBytes = 0;
        controlePorcentagem = 100;
        if (dadosFast.Count > 0)
          controlePorcentagem = controlePorcentagem / dadosFast.Count;

        tentativa = 0;
        ComunicacaoCancelada = false;
        while ((estado != EstadoComunicacaoBalancaEnum.AtualizadaSucesso) && (tentativa < ConfiguracaoComunicacao.NumeroTentativas) && (!ComunicacaoCancelada))
        {
          try
          {
            tentativa++;
            estado = EstadoComunicacaoBalancaEnum.ComandoEnviado;
            MarcaEstadoBalanca(tentativa, 0, estado);
            if (AbreComunicacao())
            {
              if (CanStartTransmission(tentativa))
              {
                OnBeforeTransmission();
                sucesso = true;
                foreach (TipoDadoEnum tipoDado in dadosFast)
                {
                  if (ConfiguracaoComunicacao.ListaOpcoesComunicacao.ContainsKey(tipoDado))
                  {
                    if (ConfiguracaoComunicacao.ListaOpcoesComunicacao[tipoDado] != OpcoesComunicacaoEnum.Nenhum)
                    {
                      ApplyFastOption(tipoDado, ConfiguracaoComunicacao.ListaOpcoesComunicacao[tipoDado]);
                    }
                  }
                  totalBytes += controlePorcentagem;
                  MarcaEstadoBalanca(tentativa, totalBytes, estado);
                }
                OnTransmissionCompleted();
              }
              else
              {
                estado = EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;
                // When the firmware version already matches, the run counts as success with no
                // transmission. It skips GetStateAfterTransmission and logs TagMsgMesmoFirmware
                // instead.
                if (this is BalancaPrixRedeFast)
                {
                  if (((BalancaPrixRedeFast)this).DadosFast.MesmaVersaoFirmware())
                  {
                    sucesso = true;
                    estado = EstadoComunicacaoBalancaEnum.AtualizadaSucesso;
                    notificaTransmissao = false;
                    GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, TagMsgMesmoFirmware, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Comunicacao,
                                       new string[] { Codigo.ToString(), ((BalancaPrixRedeFast)this).DadosFast.VersaoFirmware });
                  }
                }
              }

              // notificaTransmissao is never reset inside the loop. Once the same-firmware path
              // clears it, later attempts also skip the post-transmission check.
              if (notificaTransmissao)
              {
                if (OnAntesTransmitirDados != null)
                  OnAntesTransmitirDados(this, new EventArgs());
                estado = GetStateAfterTransmission(tentativa);
              }
            }
          }
          finally
          {
            FechaComunicacao();
          }
        }
        // Only the last attempt's state decides which event is raised.
        FinalizaEstadoTransmissao(sucesso, estado, tentativa);
      }
      catch (Exception e)
      {
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6);
      }
    }

    internal virtual void OnBeforeTransmission()
    {
    }

    internal virtual Boolean CanStartTransmission(Int32 tentativa)
    {
      return true;
    }

    private List<TipoDadoEnum> ListaDadosParaDisparoAlterados()
    {
      List<TipoDadoEnum> dadosParaDisparo = new List<TipoDadoEnum>();
      dadosParaDisparo.Add(TipoDadoEnum.PromocaoItem);
      dadosParaDisparo.Add(TipoDadoEnum.ConfiguracaoPopUp);
      dadosParaDisparo.Add(TipoDadoEnum.CodigoTeclaAssociada);
      dadosParaDisparo.Add(TipoDadoEnum.Variacao);
      dadosParaDisparo.Add(TipoDadoEnum.DescricaoPlu);
      dadosParaDisparo.Add(TipoDadoEnum.RedesWifi);
      dadosParaDisparo.Add(TipoDadoEnum.PromocaoLeve);
      dadosParaDisparo.Add(TipoDadoEnum.Produtos);
      dadosParaDisparo.Add(TipoDadoEnum.ProdutosPopUp);
      dadosParaDisparo.Add(TipoDadoEnum.Lojas);
      dadosParaDisparo.Add(TipoDadoEnum.ReceitaProduto);
      dadosParaDisparo.Add(TipoDadoEnum.JustificativaTara);
      dadosParaDisparo.Add(TipoDadoEnum.PoliticaPromocional);
      dadosParaDisparo.Add(TipoDadoEnum.JustificativaTransacao);
      dadosParaDisparo.Add(TipoDadoEnum.PromocaoItem_ComEntidade);
      dadosParaDisparo.Add(TipoDadoEnum.Ingrediente);
      dadosParaDisparo.Add(TipoDadoEnum.IngredienteExpandido);
      dadosParaDisparo.Add(TipoDadoEnum.IngredienteMomento);
      return dadosParaDisparo;
    }

    private List<TipoDadoEnum> ListaDadosFast()
    {
      List<TipoDadoEnum> dadosFast = new List<TipoDadoEnum>();
      dadosFast.Add(TipoDadoEnum.Firmware);
      dadosFast.Add(TipoDadoEnum.ArquivosFirmware);
      return dadosFast;
    }

    private List<TipoDadoEnum> ListaDadosAlterados()
    {
      List<TipoDadoEnum> dadosAlterados = new List<TipoDadoEnum>();
      dadosAlterados.Add(TipoDadoEnum.ConfiguracaoPopUp);
      dadosAlterados.Add(TipoDadoEnum.Produtos);
      dadosAlterados.Add(TipoDadoEnum.ProdutosPopUp);
      dadosAlterados.Add(TipoDadoEnum.Lojas);
      dadosAlterados.Add(TipoDadoEnum.JustificativaTara);
      dadosAlterados.Add(TipoDadoEnum.PoliticaPromocional);
      dadosAlterados.Add(TipoDadoEnum.JustificativaTransacao);
      dadosAlterados.Add(TipoDadoEnum.PromocaoItem_ComEntidade);
      dadosAlterados.Add(TipoDadoEnum.Ingrediente);
      dadosAlterados.Add(TipoDadoEnum.IngredienteExpandido);
      dadosAlterados.Add(TipoDadoEnum.IngredienteMomento);
      return dadosAlterados;
    }

    internal virtual EstadoComunicacaoBalancaEnum GetStateAfterTransmission(Int32 tentativa)
    {
      return EstadoComunicacaoBalancaEnum.ComunicacaoFinalizada;
    }

    internal virtual void OnTransmissionCompleted()
    {
    }

    internal virtual void ApplyTransferOption(TipoDadoEnum tipoDado, OpcoesComunicacaoEnum opcao)
    {
    }

    internal virtual void ApplyFastOption(TipoDadoEnum tipoDado, OpcoesComunicacaoEnum opcao)
    {
    }

    internal virtual void ApplyIncrementalData(TipoDadoEnum tipoDado)
    {
    }

    /// <summary>
    /// Faz o tratamento da verificação do estado da balança
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = @"TS6 Override")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = @"TS6 Override")]
    virtual internal void RunStatePolling()
    {
      try
      {
        chegouEstadoBalanca = false;
        Int32 tentativa = 0;
        while (EstadoBalanca != EstadoComunicacaoBalancaEnum.Sucesso && (tentativa < ConfiguracaoComunicacao.NumeroTentativas))
        {
          try
          {
            EstadoBalanca = EstadoComunicacaoBalancaEnum.AbrindoComunicacao;

            tentativa++;

            MarcaEstadoBalanca(tentativa, 0, EstadoBalanca);
            if (AbreComunicacao())
            {
              if (TxPedidoNCarga())
              {
                TimeSpan diferencaDatas = new TimeSpan();

                DateTime inicio = DateTime.Now;
                Int64 ticksInicio = inicio.Ticks;
                do
                {
                  // The simple state poll checks every 2 ms. The detailed poll uses
                  // SleepThreadParaAguardarReceberEstado instead.
                  Thread.Sleep(2);

                  MonitoraRetornoPedidoEstadoBalanca();
                  DateTime dataAtual = DateTime.Now;
                  diferencaDatas = new TimeSpan(dataAtual.Ticks - ticksInicio);

                  MarcaEstadoBalanca(tentativa, PorcentagemCompletaVerificacaoEstado(diferencaDatas.TotalMilliseconds), EstadoBalanca);
                } while (!chegouEstadoBalanca && diferencaDatas.TotalMilliseconds < this.TimeOutVerificacaoEstado);
              }
            }
            if (chegouEstadoBalanca)
            {
              EstadoBalanca = EstadoComunicacaoBalancaEnum.Sucesso;
            }
          }
          finally
          {
            FechaComunicacao();
          }
        }
        if (!chegouEstadoBalanca)
        {
          EstadoBalanca = EstadoComunicacaoBalancaEnum.FalhaComunicacao;
        }
        MarcaEstadoBalanca(tentativa, 100, EstadoBalanca);
        if (EstadoBalanca == EstadoComunicacaoBalancaEnum.FalhaComunicacao && OnFalhaComunicacao != null)
          OnFalhaComunicacao(this, GeraInformacaoAtualizacaoComunicacao(tentativa, 100, EstadoBalanca));
      }
      catch (Exception e)
      {
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6);
      }
    }

    protected bool PreparaBalanca()
    {
      bool retorno = true;
      byte[] balStr = new byte[3];
      string tmp = String.Format("{0:00}", Codigo);

      // Copia o código da balança para a variável
      balStr[0] = (byte)tmp[0];
      balStr[1] = (byte)tmp[1];
      balStr[2] = 0; // Terminador

      // Converte o código da balança para formato BCD
      Alnolor.Componentes.Metodos.AsciiToBcd(balStr, 1, balBCD);


      // The two-digit code is converted to BCD, so code 12 becomes 0x12 (18), and the check tests
      // that byte value. Only the first two characters of the formatted code are used.
      if (balBCD[0] < 1 || balBCD[0] > 100)
      {
        GeraDebugComunicao(@"PreparaBalanca: erro balBCD < 1 || balBCD > 100");
        retorno = false;
      }

      // Se o código de destino não for de loja, valida o código do host
      if (Transceptor != 0)
      {
        // The host address is checked only when a Transceptor is set, because only those frames
        // carry it.
        if (hostBCD[0] < 1 || hostBCD[0] > 8)
        {
          GeraDebugComunicao(@"PreparaBalanca: erro hostBCD < 1 || hostBCD > 8");
          retorno = false;
        }
      }

      return retorno;
    }

    /// <summary>
    /// Transmite uma pergunta para balança que pode ficar aguardando para enviar os dados.
    /// </summary>
    /// <param name="aguardaDados">Define se a balança vai aguardar os dados por 1 segundo (caso não tenha dados prontos) ou enviar a resposta imediatamente</param>
    /// <returns>Verdadeiro caso o os dados são enviados com sucesso</returns>
    virtual protected Boolean TxBalCheck(Boolean aguardaDados)
    {
      GeraDebugComunicao(@"Enviou TxBalCheck");

      Boolean retorno = false;

      if (PreparaBalanca())
      {
        Byte[] outBuffer = new Byte[10]; // variável que será enviada para a balança
        int posicaoNoBuffer = 0;
        if (Transceptor == 0)
        {
          GeraDebugComunicao(@"if (Transceptor == 0)");

          outBuffer[posicaoNoBuffer++] = (byte)'S';       // opcode 'S'
          outBuffer[posicaoNoBuffer++] = (byte)'B';       // opcode 'B'
          // The length field counts the bytes after the first address byte. Here only the wait
          // flag follows, so it is 1. The same rule gives 3 in the Transceptor branch (scale,
          // flag, flag) and 2 or 4 in SendReceptionRequest.
          outBuffer[posicaoNoBuffer++] = (byte)0;       // Tamanho MSB
          outBuffer[posicaoNoBuffer++] = (byte)1;       // Tamanho LSB
          outBuffer[posicaoNoBuffer++] = balBCD[0];     // para a balança
          // Convert.ToByte turns true into 1 and false into 0.
          outBuffer[posicaoNoBuffer++] = Convert.ToByte(aguardaDados); // diz se quer que a balança fique aguardando os dados ou resposta imediata
        }
        else
        {
          GeraDebugComunicao(@"if (Transceptor != 0)");
          outBuffer[posicaoNoBuffer++] = (byte)'S';       // opcode 'S'
          outBuffer[posicaoNoBuffer++] = (byte)0xC2;    // opcode 0xC2
          outBuffer[posicaoNoBuffer++] = (byte)0;       // Tamanho MSB
          outBuffer[posicaoNoBuffer++] = (byte)3;       // Tamanho LSB
          outBuffer[posicaoNoBuffer++] = (byte)hostBCD[0]; // para o host
          outBuffer[posicaoNoBuffer++] = (byte)balBCD[0];     // para a balança
          outBuffer[posicaoNoBuffer++] = Convert.ToByte(aguardaDados); // diz se quer que a balança fique aguardando os dados ou resposta imediata
          outBuffer[posicaoNoBuffer++] = Convert.ToByte(aguardaDados); // diz se quer que o host fique aguardando os dados ou resposta imediata
        }
        retorno = EnviaDados(outBuffer, posicaoNoBuffer);
      }
      return retorno;
    }

    internal bool SendReceptionRequest(TipoRecepcao tipoDado, byte pacote)
    {
      GeraDebugComunicao(@"Enviou TxBalRecepcao");
      Boolean retorno = false;

      if (PreparaBalanca())
      {
        Byte[] outBuffer = new Byte[10]; // variável que será enviada para a balança
        int posicaoNoBuffer = 0;
        if (Transceptor == 0)
        {
          GeraDebugComunicao(@"if (Transceptor == 0)");
          outBuffer[posicaoNoBuffer++] = (byte)'S';       // opcode 'S'
          outBuffer[posicaoNoBuffer++] = (byte)'R';       // opcode 'R'
          outBuffer[posicaoNoBuffer++] = (byte)0;       // Tamanho MSB
          outBuffer[posicaoNoBuffer++] = (byte)2;       // Tamanho LSB
          outBuffer[posicaoNoBuffer++] = balBCD[0];     // para a balança
          outBuffer[posicaoNoBuffer++] = (byte)tipoDado; // tipo de dado solicitado
          outBuffer[posicaoNoBuffer++] = pacote; // pacote solicitado
        }
        else
        {
          GeraDebugComunicao(@"if (Transceptor != 0)");

          outBuffer[posicaoNoBuffer++] = (byte)'S';       // opcode 'S'
          outBuffer[posicaoNoBuffer++] = (byte)'R';    // opcode 'R'
          outBuffer[posicaoNoBuffer++] = (byte)0;       // Tamanho MSB
          outBuffer[posicaoNoBuffer++] = (byte)4;       // Tamanho LSB
          outBuffer[posicaoNoBuffer++] = (byte)hostBCD[0]; // para o host
          outBuffer[posicaoNoBuffer++] = (byte)balBCD[0];     // para a balança
          outBuffer[posicaoNoBuffer++] = (byte)tipoDado; // tipo de dado solicitado
          outBuffer[posicaoNoBuffer++] = pacote; // pacote solicitado
          // The last byte is tipoDado XOR pacote. For example, type 3 and packet 5 give 6.
          outBuffer[posicaoNoBuffer++] = (byte)((byte)tipoDado ^ pacote); // verificação do tipo de dado e pacote
        }

        retorno = EnviaDados(outBuffer, posicaoNoBuffer);
      }
      return retorno;
    }
    /// <summary>
    /// Manda dados para a balança pelo RS485 ou GerenciadorRede
    /// </summary>
    /// <param name="buffer">Dados que serão enviados</param>
    /// <param name="qtdBytes">Quantidade de dados no buffer</param>
    /// <returns>True caso dados realmente forem enviados para balança ou gerenciador rede</returns>
    virtual protected Boolean TxBalFast(Byte[] buffer, Int32 qtdBytes, int frame, Boolean ultimoFrame, UInt64 crc, Int32 indicePacote, Boolean ultimoPacote, Boolean quebraPacote = false)
    {
      Boolean retorno = false;
      try
      {
        GeraDebugComunicao(@"Enviou TxBalFast");
        if (PreparaBalanca())
        {
          retorno = true;
          // The SA start command is sent only before frame 1. If it fails, no data frame is sent.
          if (frame == 1)
          {
            retorno = EnviaComandoInicialSA();
          }
          if (retorno)
          {
            retorno = EnviaPacoteBufferFast(buffer, qtdBytes, frame, ultimoFrame, crc, quebraPacote);
          }
        }
      }
      catch (Exception e)
      {
        retorno = false;
        GeraDebugComunicao(@"Erro TxBalFast: " + e.Message);
      }
      return retorno;
    }

    /// <summary>
    /// Monta e envia pacote do buffer para a balança via RS485 ou GerenciadorRede.
    /// </summary>
    /// <param name="buffer">Array do pacote.</param>
    /// <param name="qtdBytesFrame">Quantidade de posições deste frame, note que o array pode estar maior que a quantidade a ser enviada, por isto esta quantidade.</param>
    /// <param name="frame">Frame de envio</param>
    /// <param name="ultimoFrame">Se este frame é o ultimo.</param>
    /// <param name="crc">crc dos dados.</param>
    /// <returns>True em caso de enviar com sucesso.</returns>
    virtual protected bool EnviaPacoteBufferFast(byte[] buffer, int qtdBytesFrame, int frame, bool ultimoFrame, ulong crc, bool quebraPacote = false)
    {
      Int32 posicaoIndiceHeader = 0;
      // The extra 1024 bytes leave room for the header, which is at most 15 bytes, ahead of the
      // copied payload.
      Byte[] outBuffer = new Byte[qtdBytesFrame + 1024];
      Int32 posicaoNoBuffer = 0;

      // opcode 'S'
      outBuffer[posicaoNoBuffer++] = (Byte)'S';
      // opcode '?'
      outBuffer[posicaoNoBuffer++] = BalancaPrix.CONSTANTES.OPC_BALFAST;
      // Dado para o protocolo perceber a mensagem e não procurar ciclicamente
      outBuffer[posicaoNoBuffer++] = 0;
      // Dado para o protocolo perceber a mensagem e não procurar ciclicamente
      outBuffer[posicaoNoBuffer++] = 0;


      if (Transceptor == 0)
      {
        GeraDebugComunicao(@"EnviaPacoteBufferPrix5 if (Transceptor == 0)");
      // Endereco da balança
      outBuffer[posicaoNoBuffer++] = balBCD[0];
      }
      else
      {
        GeraDebugComunicao(@"EnviaPacoteBufferPrix5 if (Transceptor != 0)");
      // Endereco da balança
        outBuffer[posicaoNoBuffer++] = (Byte)hostBCD[0];
        outBuffer[posicaoNoBuffer++] = balBCD[0];
        posicaoIndiceHeader++;
      }

      // Frame
      byte[] vetorFrames = BitConverter.GetBytes(frame);
      // Only the low 16 bits of the frame number go out, high byte first. For example, frame 258
      // is sent as 0x01, 0x02. This relies on BitConverter producing little-endian bytes on this
      // platform.
      outBuffer[posicaoNoBuffer++] = vetorFrames[1];
      posicaoIndiceHeader++;
      outBuffer[posicaoNoBuffer++] = vetorFrames[0];
      posicaoIndiceHeader++;

      // Quantidade de bytes realmente enviados
      byte[] qtdBytesVetor = BitConverter.GetBytes((Int16)qtdBytesFrame);
      outBuffer[posicaoNoBuffer++] = qtdBytesVetor[1];
      posicaoIndiceHeader++;
      outBuffer[posicaoNoBuffer++] = qtdBytesVetor[0];
      posicaoIndiceHeader++;

      // Finaliza ou indica retransmissão
      if (ultimoFrame)
      {
        // A frame that is both first and last gets 'F'. 'R' marks only a first frame that is not
        // last, and '0' marks the frames in between.
        outBuffer[posicaoNoBuffer++] = (Byte)'F';
      }
      else if (frame == 1)
      {
        outBuffer[posicaoNoBuffer++] = (Byte)'R';
      }
      else
      {
        outBuffer[posicaoNoBuffer++] = (Byte)'0';
      }
      posicaoIndiceHeader++;

      // CRC do pacote
      byte[] vetorUint = BitConverter.GetBytes(crc);
      // Only the low 32 bits of the CRC are sent, high byte first. Bytes 4 to 7 of the ulong are
      // dropped.
      outBuffer[posicaoNoBuffer++] = vetorUint[3];
      posicaoIndiceHeader++;
      outBuffer[posicaoNoBuffer++] = vetorUint[2];
      posicaoIndiceHeader++;
      outBuffer[posicaoNoBuffer++] = vetorUint[1];
      posicaoIndiceHeader++;
      outBuffer[posicaoNoBuffer++] = vetorUint[0];
      posicaoIndiceHeader++;

      // Copia o pacote para o buffer
      Buffer.BlockCopy(buffer, 0, outBuffer, posicaoNoBuffer, qtdBytesFrame);
      posicaoIndiceHeader += qtdBytesFrame;
      posicaoNoBuffer += qtdBytesFrame;

      // Número de bytes que vai no cabeçalho
      byte[] vetorShort = BitConverter.GetBytes((Int16)posicaoIndiceHeader);
      // The length field, written high byte first, counts every byte after the first address byte.
      // With Transceptor 0 and 300 data bytes that is 2+2+1+4+300 = 309 (0x0135), so byte 2 = 0x01
      // and byte 3 = 0x35. With a Transceptor, the scale address adds one more, giving 310.
      outBuffer[2] = vetorShort[1];
      outBuffer[3] = vetorShort[0];

      return EnviaDados(outBuffer, posicaoNoBuffer, quebraPacote);
    }

    protected Boolean EnviaComandoInicialSA()
    {
      Byte[] outBuffer = new Byte[10]; // variável que será enviada para a balança
      Int32 posicaoNoBuffer = 0;
      if (Transceptor == 0)
      {
        GeraDebugComunicao(@"EnviaComandoInicialSA if (Transceptor == 0)");
      // opcode 'S'
      outBuffer[posicaoNoBuffer++] = (Byte)'S';
      // opcode 'A'
      outBuffer[posicaoNoBuffer++] = (Byte)'A';
      // Quantidade de Dados
      outBuffer[posicaoNoBuffer++] = 0;
      outBuffer[posicaoNoBuffer++] = 0;
      // Endereco da balança
      outBuffer[posicaoNoBuffer++] = balBCD[0];
      }
      else
      {
        GeraDebugComunicao(@"EnviaComandoInicialSA if (Transceptor != 0)");
      // opcode 'S'
      outBuffer[posicaoNoBuffer++] = (Byte)'S';
      // opcode 'A'
      outBuffer[posicaoNoBuffer++] = (Byte)'A';
      // Quantidade de Dados
      outBuffer[posicaoNoBuffer++] = 0;
      outBuffer[posicaoNoBuffer++] = 1;
      // Endereco do host
      outBuffer[posicaoNoBuffer++] = hostBCD[0];
      // Endereco da balança
      outBuffer[posicaoNoBuffer++] = balBCD[0];
      }

      Boolean retorno = EnviaDados(outBuffer, posicaoNoBuffer);
      if (retorno)
      {
        // After SA is sent successfully there is a 20 ms pause before the first fast frame
        // follows.
        Thread.Sleep(20);
      }

      return retorno;
    }

    /// <summary>
    /// Manda o pedido de carga para a balança pelo RS485 ou GerenciadorRede
    /// </summary>
    /// <returns>True caso dados realmente forem enviados para balança ou gerenciador rede</returns>
    virtual protected Boolean TxPedidoNCarga()
    {
      GeraDebugComunicao(@"Enviou TxPedidoNCarga");

      Boolean retorno = false;
      if (PreparaBalanca())
      {
        Byte[] outBuffer = new Byte[10]; // variável que será enviada para a balança
        int posicaoNoBuffer = 0;
        // opcode 'S'
        outBuffer[posicaoNoBuffer++] = (Byte)'S';
        // opcode 0xEE
        outBuffer[posicaoNoBuffer++] = (Byte)0xEE;
        // Quantidade de Dados
        outBuffer[posicaoNoBuffer++] = 0;
        outBuffer[posicaoNoBuffer++] = 1;
        // Endereco do host
        outBuffer[posicaoNoBuffer++] = hostBCD[0];
        // Endereco da balança
        outBuffer[posicaoNoBuffer++] = balBCD[0];

        retorno = EnviaDados(outBuffer, posicaoNoBuffer);
      }
      return retorno;
    }

    /// <summary>
    /// Manda dados para o periférico pelo RS485 ou GerenciadorRede
    /// </summary>
    /// <param name="msgToSend">Dados que serão enviados</param>
    /// <param name="qtdBytes">Quantidade de dados no buffer</param>
    /// <returns>True caso dados realmente forem enviados para balança ou gerenciador rede</returns>
    protected Boolean EnviaDados(Byte[] msgToSend, Int32 qtdBytes, Boolean quebraPacote = false)
    {
      Boolean retorno = false;
      Byte[] outBuffer;
      try
      {
        if (MeioComunicacao == Alnolor.Componentes.MeioComunicacao.RS485)
        {
          GeraDebugComunicao(String.Format(@"Comunicacao.EnviaDados PCTeclado: qtdBytes:{0},quebraPacote:{1}",qtdBytes,quebraPacote));

          outBuffer = new Byte[qtdBytes];
          Buffer.BlockCopy(msgToSend, 0, outBuffer, 0, qtdBytes);
          retorno = EnviaMensagemPeriferico(outBuffer, quebraPacote, 1024);
          GeraDebugComunicao(@"Comunicacao.EnviaDados PCTeclado: retorno" + retorno.ToString());
        }
        else
        {
          // Over the network manager the frame is rebuilt as 0, first address byte, the two opcode
          // bytes, then everything after byte 4. The two length bytes are dropped, so the result
          // is one byte shorter. For example, the 6-byte SB frame S,B,0,1,addr,flag becomes
          // 0,addr,S,B,flag. With a Transceptor, byte 4 holds the host address.
          outBuffer = new Byte[qtdBytes - 1];
          outBuffer[0] = 0;
          outBuffer[1] = msgToSend[4];
          outBuffer[2] = msgToSend[0];
          outBuffer[3] = msgToSend[1];
          Buffer.BlockCopy(msgToSend, 5, outBuffer, 4, qtdBytes - 5);
          // Pending traffic for this scale is cleared before the new frame is queued, so only the
          // latest command is waiting for it.
          GerenciadorRede.LimpaListaBalanca(Convert.ToInt32(Codigo));
          retorno = GerenciadorRede.AdicionaNaFilaDeTransmissao(outBuffer, outBuffer.Length);
        }
      }
      catch (Exception e)
      {
        GeraDebugComunicao(@"Comunicacao.EnviaDados falha " + e.Message);
        retorno = false;
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6);          
      }
      return retorno;
    }

    /// <summary>
    /// Faz a notificação do evento OnDebugMsg passando como conteúdo da mensagem o conteúdo da variável mensagem
    /// </summary>
    /// <param name="mensagem">Conteúdo da mensagem</param>
    public void GeraDebugComunicao(String mensagem)
    {
      if (OnDebugMsg != null)
      {
        DebugMessage debugMessage = new DebugMessage();
        debugMessage.Mensagem = mensagem;
        debugMessage.DataMensagem = DateTime.Now;
        OnDebugMsg(this, debugMessage);
      }
    }

    /// <summary>
    /// Abre o periférico no modo RS485 
    /// </summary>
    /// <returns></returns>
    public virtual Boolean AbreComunicacao()
    {
      Boolean retorno = true;
      try
      {
        // Only RS485 is opened explicitly. The other media are treated as already open.
        if (MeioComunicacao == Alnolor.Componentes.MeioComunicacao.RS485)
          retorno = Abre();
      }
      catch (Exception e)
      {
        retorno = false;
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6); 
      }
      return retorno;
    }

    /// <summary>
    /// Fecha a comunicação com o periférico
    /// </summary>
    /// <returns></returns>
    protected Boolean FechaComunicacao()
    {
      Boolean retorno = true;
      try
      {
        // The network manager is never closed here. Only RS485 and the socket media are closed.
        if (MeioComunicacao == Alnolor.Componentes.MeioComunicacao.RS485 || MeioComunicacao == Alnolor.Componentes.MeioComunicacao.WindowsSocket || MeioComunicacao == Alnolor.Componentes.MeioComunicacao.WindowsSocketBalanca)
          retorno = Fecha();

      }
      catch (Exception e)
      {
        retorno = false;
        GeraLogComunicacao(MethodBase.GetCurrentMethod().Name, e, this.GetType().ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.MGV6); 
      }
      return retorno;
    }



    private void TrataEventoDadosPlugOperando(object sender, DadosProtocoloEventArgs argumentosEvento)
    {
      if (ProtocoloComunicacao != null)
      {
        ProtocoloComunicacao.TrataDados(argumentosEvento.Dado, argumentosEvento.EnderecoRemetente);
      }
    }

    public enum RetornosRedeFastRX : int
    {
      ContinuaRx = 1,
      FimRx = 2,
      SemTabela = 3,
      FimRXComDados = 4,
      FalhaCKS = 9,
      SucessoIntermediario = 10
    }

    public enum RetornosRedeFastTX : int
    {
      EmComunicacao = 84,
      /// <summary>
      /// 'E' is 69.
      /// </summary>
      ErroDescompactacao = (Byte)'E',
      ErroCRC = 67,
      ErroDescritivo = 68,
      ErroGravidade = 71,
      Sucesso = 83,
      FalhaComunicacao = 70,
      IgnorarTimeout = 73
    }

  }
}
