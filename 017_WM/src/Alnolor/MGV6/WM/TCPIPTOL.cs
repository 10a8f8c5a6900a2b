using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using DadosConexaoEventArgs = Alnolor.Componentes.DadosConexaoEventArgs;
using DadosConexaoEventHandler = Alnolor.Componentes.DadosConexaoEventHandler;
using DadosProtocoloEventArgs = Alnolor.Componentes.DadosProtocoloEventArgs;
using DadosProtocoloEventHandler = Alnolor.Componentes.DadosProtocoloEventHandler;
using TCPServerAlnolor = Alnolor.Componentes.TCPServerAlnolor;

namespace Alnolor.MGV6.WM
{

  /// <summary>
  /// Classe reponsável por administrar IPs cadastrados e criar e manter uma instância de acesso 
  /// a comunicação para cada um dos Ips recebidos
  /// </summary>
  public class TCPIPTOL
  {
    #region Varáveis internas

    /// <summary>
    /// Dicionário grupo de informações da carga.
    /// </summary>
    private readonly ConcurrentDictionary<Int32, SyncService> dicIPSTOL = new ConcurrentDictionary<int, SyncService>();

    private TCPServerAlnolor ServidorTCP;

    /// <summary>
    /// Armazena a porta utilizada para conexão no servidor TCP/IP
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int porta;

    private static TCPIPTOL tcpIPTOLObject;

    /// <summary>
    /// Definie se o servidor TCP for inicializado
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool tcpIPInicializado = false;

    public Dictionary<string, LojaTO> DicLojas = new Dictionary<string, LojaTO>();

    private static readonly object objLockStatic = new object();

    #endregion

    #region Construtor
    /// <summary>
    /// Cria uma novo servidor TCP/IP
    /// </summary>
    public TCPIPTOL()
    {
    }
    #endregion

    #region Propriedades

    /// <summary>
    /// Retorna se o servidor está ativo
    /// </summary>
    public bool ServidorIniciado
    {
      get { return this.tcpIPInicializado; }
      set { this.tcpIPInicializado = value; }
    }

    /// <summary>
    /// Porta de Conexão do Server
    /// </summary>
    public int PortaServidorTCP
    {
      get { return this.porta; }
      private set { this.porta = value; }
    }

    public static TCPIPTOL Objeto
    {
      get
      {
        if (TCPIPTOL.tcpIPTOLObject == null)
        {
          TCPIPTOL.tcpIPTOLObject = new TCPIPTOL();
        }

        return TCPIPTOL.tcpIPTOLObject;
      }
    }
    #endregion
    private LojaTO RetornaLojaPeloIP(string enderecoIp)
    {
      lock (this.DicLojas)
      {
        // Addresses are normalised with CorrigeIP before lookup, so the keys in DicLojas must be
        // in the same form.
        enderecoIp = Funcoes.CorrigeIP(enderecoIp);
        if (this.DicLojas.ContainsKey(enderecoIp))
        {
          return this.DicLojas[enderecoIp];
        }
        else
        {
          return null;
        }
      }
    }

    #region Métodos internos

    #region Eventos do Componente

    /// <summary>
    /// Inicializando o componente de servidor TCP
    /// </summary>
    public void InicializaServidorTCP(int porta)
    {
      try
      {
        //Libera o servidor de ouvir na porta TCP de comunicacao
        Funcoes.AdicionaPortaAoFirewall("TOLPWM", porta, Metodos.TipoPortaComunicacaoEnum.TCP);

        this.ServidorTCP = new TCPServerAlnolor();
        // Detaching before attaching keeps a handler from being added twice if the server object
        // were reused.
        this.ServidorTCP.OnConexaoClient -= this.ServidorTCP_OnConexaoClient;
        this.ServidorTCP.OnDesconexaoClient -= this.ServidorTCP_OnDesconexaoClient;
        this.ServidorTCP.OnChegadaDadosTCP -= this.ServidorTCP_OnChegadaDadosTCP;
        this.ServidorTCP.OnErroServer -= this.ServidorTCP_OnErroServer;
        this.ServidorTCP.OnConexaoClient += this.ServidorTCP_OnConexaoClient;
        this.ServidorTCP.OnDesconexaoClient += this.ServidorTCP_OnDesconexaoClient;
        this.ServidorTCP.OnChegadaDadosTCP += this.ServidorTCP_OnChegadaDadosTCP;
        this.ServidorTCP.OnErroServer += this.ServidorTCP_OnErroServer;
        this.ServidorTCP.UtilizaTimeoutCliente = true;
        // Timeouts are in milliseconds, so 5000 means 5 seconds.
        this.ServidorTCP.TimeOutEmMsParaVerificarConexoesFechadas = 5000;
        this.ServidorTCP.TimeOutParaDesconectarCliente = 5000;
        this.ServidorTCP.TimeoutCliente = 5000;
        this.ServidorTCP.Inicializa(porta);
        this.PortaServidorTCP = porta;
        // The flag is set only after Inicializa succeeds. On an exception it keeps its previous
        // value.
        this.ServidorIniciado = true;
      }
      catch (Exception erro)
      {
        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, this.GetType().Name, MethodBase.GetCurrentMethod().Name, false);
      }
    }

    private void ServidorTCP_OnChegadaDadosTCP(object sender, DadosProtocoloEventArgs e)
    {
      try
      {
        //verifica se existe o fluxo de mensagens para o ip de origem da comunicação
        LojaTO loja = this.RetornaLojaPeloIP(e.EnderecoRemetente);
        if (loja != null)
        {
          // The indexer throws if the store has a known IP but no session in dicIPSTOL. The catch
          // below logs it.
          this.dicIPSTOL[loja.CodigoInt].SetLastSentAt(DateTime.Now);

          LoadProcessor.GetInstance(loja.CodigoInt).TouchLastActivity();

          //grava o log
          LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja.CodigoInt,
            this.dicIPSTOL[loja.CodigoInt].GetWireMessenger().BalancaSolicitada,
            e.HandleRemetente, e.Dado, TipoInformacaoCargaRemotaTCP.ReceberMensagem, null);

          //envia para comandos necessários
          this.dicIPSTOL[loja.CodigoInt].GetWireMessenger().TrataDados(e.Dado, e.EnderecoRemetente, e.HandleRemetente);

          //responde possível pergunta
          if (!this.dicIPSTOL[loja.CodigoInt].GetWireMessenger().MaquinaParada)
          {
            this.dicIPSTOL[loja.CodigoInt].RaiseDataSent(this.dicIPSTOL[loja.CodigoInt].GetWireMessenger().BalancaSolicitada,
              e.HandleRemetente, ServerConstants.RetornoPesoPWM, e.EnderecoRemetente, null);
          }
        }
      }
      catch (Exception erro)
      {
        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, this.GetType().Name, MethodBase.GetCurrentMethod().Name, false);
      }
    }

    private void ServidorTCP_OnConexaoClient(object sender, DadosConexaoEventArgs e)
    {
      try
      {
        //Grava log da conexão
        LojaTO loja = this.RetornaLojaPeloIP(e.EnderecoRemetente);
        if (loja != null)
        {
          string logConexaoTCP = string.Format("Nova conexão TCP requisitada Loja: {0} IP Cliente: {1}  Handle: {2}", loja.CodigoInt, e.EnderecoRemetente, e.HandleRemetente);
          LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja.CodigoInt, string.Empty, e.HandleRemetente, Metodos.ConvertStringToByteList(logConexaoTCP), TipoInformacaoCargaRemotaTCP.ErroRede, null);
        }
        else
        {
          string logConexaoTCP = string.Format("Nova conexão TCP solicitada de IP sem cadastro: {0} Handle: {1}", e.EnderecoRemetente, e.HandleRemetente);
          LoggerApp.GeraLog(logConexaoTCP, CategoriaLogAplicacao.CargaRemotaTCP, false);
        }
      }
      catch (Exception erro)
      {
        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, this.GetType().Name, MethodBase.GetCurrentMethod().Name, false);
      }
    }

    private void ServidorTCP_OnErroServer(object sender, EventArgs e)
    {
      try
      {
        //Grava erro do servidor
        string log = string.Format("Erro no servidor TCP" + (sender as TCPServerAlnolor).ErroServer);
        LoggerApp.GeraLog(log, CategoriaLogAplicacao.Erro);
      }
      catch (Exception erro)
      {
        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, this.GetType().Name, MethodBase.GetCurrentMethod().Name, false);
      }
    }

    private void ServidorTCP_OnDesconexaoClient(object sender, DadosConexaoEventArgs e)
    {
      LojaTO loja = this.RetornaLojaPeloIP(e.EnderecoRemetente);
      if (loja != null)
      {
        try
        {
          //Grava log de desconexão
          string logConexaoTCP = string.Format("Conexão TCP da Loja {0} fechada pelo IP {1} Handle {2}", loja.CodigoInt, e.EnderecoRemetente, e.HandleRemetente);
          LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja.CodigoInt, string.Empty, e.HandleRemetente, Metodos.ConvertStringToByteList(logConexaoTCP), TipoInformacaoCargaRemotaTCP.ErroRede, null);

          // Resetting on disconnect makes the next connection start parsing at a start byte rather
          // than mid-message.
          this.dicIPSTOL[loja.CodigoInt].GetWireMessenger().ResetaMaquina();

          this.dicIPSTOL[loja.CodigoInt].SendPendingSnapshot((int)loja.CodigoInt, Funcoes.ObtemPortaTCPLoja((int)loja.CodigoInt));

        }
        catch (Exception erro)
        {
          string strRetornoEnv = string.Format("Classe: {0} \r\nMetodo: {1} \r\nErro: {2} \r\nStack Trace: {3}"
            , this.GetType(), MethodBase.GetCurrentMethod().Name, erro.Message, erro.StackTrace);
          LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja.CodigoInt, string.Empty, 0, Metodos.ConvertStringToByteList(strRetornoEnv), TipoInformacaoCargaRemotaTCP.ErroServidor, null);
        }
        finally
        {
          // Pending data is cleared even when sending the snapshot fails.
          SyncService servico;
          if (this.dicIPSTOL.TryGetValue(loja.CodigoInt, out servico))
          {
            servico.ClearPending();
          }
        }
      }
    }

    /// <summary>
    /// Fecha qualquer conexão TCP que esteja aberta no servidor
    /// </summary>
    public void EncerraServidorTCP()
    {
      try
      {
        if (this.ServidorTCP != null)
        {
          this.ServidorTCP.Para();

        }
      }
      catch (Exception erro)
      {
        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, this.GetType().Name, MethodBase.GetCurrentMethod().Name, false);
      }
      finally
      {
        // Port and state are reset even when stopping the server throws.
        this.PortaServidorTCP = 0;
        this.ServidorIniciado = false;
      }
    }
    #endregion

    /// <summary>
    /// Método que inicializa uma pesagem PWM e associa ela ao socket que está conectado
    /// </summary>
    /// <param name="loja"></param>
    /// <param name="stringConexao"></param>
    /// <returns></returns>
    public bool Inicializa(int loja, string stringConexao)
    {
      bool inicializado = false;

      try
      {
        // Remove, replace and start of a store's session run under one static lock, so two
        // concurrent Inicializa or Encerra calls cannot interleave for the same store.
        lock (objLockStatic)
        {
          //mata qualquer PWM com este IP que esteja ativada
          bool existe = this.dicIPSTOL.ContainsKey(loja);
          if (existe)
          {
            this.EncerraIP(loja);
          }

          // The old entry was removed by EncerraIP just above, so TryAdd succeeds here under the
          // lock.
          this.dicIPSTOL.TryAdd(loja, new SyncService());

          //inicializa o método
          this.dicIPSTOL[loja].StartSession(loja, stringConexao);

          //registra os eventos
          this.dicIPSTOL[loja].RemoveDataSentHandler(new EventHandler<EnvioDadosEvento>(ServidorTCP_OnEnviaDadosTCP));
          this.dicIPSTOL[loja].AddDataSentHandler(new EventHandler<EnvioDadosEvento>(ServidorTCP_OnEnviaDadosTCP));

          inicializado = true;
        }
      }
      catch (Exception err)
      {
        string strRetornoEnv = string.Format("Classe: {0} \r\nMetodo: {1} \r\nErro: {2} \r\nStack Trace: {3}"
            , this.GetType(), MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace);
        LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(loja, string.Empty, 0, Metodos.ConvertStringToByteList(strRetornoEnv), TipoInformacaoCargaRemotaTCP.ErroServidor, null);

        inicializado = false;
      }

      return inicializado;
    }

    private void ServidorTCP_OnEnviaDadosTCP(object sender, EnvioDadosEvento e)
    {
      this.ServidorTCP.EnviaCliente(e.Dados, e.Dados.Length, e.EnderecoIp);
    }

    /// <summary>
    /// Retorna se a loja selecionada está inicializada para comunicação TCP/IP WM
    /// </summary>
    /// <param name="loja">Loja da comunicação</param>
    /// <param name="stringConexao">Nome da conexão para retornar da loja utilizada</param>
    /// <returns></returns>
    public bool LojaInicializada(int loja, string stringConexao)
    {
      bool retorno = false;

      if (this.dicIPSTOL.ContainsKey(loja))
      {
        // A store counts as initialised only when its session reports the same connection string.
        retorno = this.dicIPSTOL[loja].GetLoadStatus() == stringConexao;
      }

      return retorno;
    }

    /// <summary>
    /// Encerra a comunicação TCP/IP para o número de loja informado
    /// </summary>
    /// <param name="loja">Loja da comunicação</param>
    public bool Encerra(int loja)
    {
      lock (objLockStatic)
      {
        //mata qualquer PWM com este IP que esteja ativada
        bool retorno = false;

        bool existe = this.dicIPSTOL.ContainsKey(loja);
        if (existe)
        {
          this.EncerraIP(loja);
          retorno = true;
        }
        return retorno;
      }
    }

    /// <summary>
    /// Método que cancela um PWM conectado por IP
    /// </summary>
    /// <param name="codigoLoja">Código da loja</param>
    private void EncerraIP(int codigoLoja)
    {
      try
      {
        SyncService workIp = null;
        // The entry is removed before Stop, so new traffic for the store finds no session while it
        // shuts down.
        this.dicIPSTOL.TryRemove(codigoLoja, out workIp);
        if (workIp != null)
        {
          workIp.Stop();
        }
      }
      catch (Exception erro)
      {
        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, this.GetType().Name, MethodBase.GetCurrentMethod().Name, false);
      }
    }
    #endregion
  }
}
