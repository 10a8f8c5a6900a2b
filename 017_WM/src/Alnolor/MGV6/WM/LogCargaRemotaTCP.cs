/*
 * Queues load-communication messages in memory and writes them from one background thread,
 * encrypting each payload and storing it as hexadecimal text, either in the store's log table or,
 * for store 0, in a text log. GravaLogCargaRemotaTCP adds to the queue and calls IniciarThread,
 * whose lock and threadEmExecucao flag allow only one worker at a time. ThreadLog empties the
 * queue, saves rows in a batch, and starts another pass from its finally block when items remain.
 * The reading methods reverse this: they turn the stored hexadecimal back into bytes and decrypt
 * it with the key from GetChaveAES. Objeto gives one shared instance.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.WM
{
  /// <summary>
  /// Classe para controle do LOG de Carga Remota
  /// Pode ser utilizada para qualquer Carga Remota. PWM TCP ou UDP, etc...
  /// </summary>
  public class LogCargaRemotaTCP
  {
    #region Variáveis internas
    /// <summary>
    /// Flag para controlar se a thread de log está em execução
    /// </summary>
    private bool threadEmExecucao = false;

    /// <summary>
    /// Lista onde são armazenados os dados para gerar o LOG.
    /// </summary>
    private readonly ConcurrentQueue<LogCargaRemotaTCPTO> logTCP = new ConcurrentQueue<LogCargaRemotaTCPTO>();

    /// <summary>
    /// Thread de gravação do LOG
    /// </summary>
    private Thread threadLogTCP = null;

    /// <summary>
    /// Controle para não gerar log de comunicação duplicado por mensagem.
    /// </summary>
    private int handleComunicacaoArmazenadaLogComunicacao = -1;

    private static LogCargaRemotaTCP LogCargaRemotaTCPObject;

    /// <summary>
    /// Variável para sinalizar se a thread está pausada
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool pausada;

    /// <summary>
    /// Objeto de syncronização para acesso a thread
    /// </summary>
    private object lockThreadExecucao = new object();

    #endregion

    #region Construtor

    public LogCargaRemotaTCP()
    {
    }
    #endregion

    #region Propriedades

    /// <summary>
    ///  Retorna ou insere um valor indicador de pausa da thread de atualização de dados
    /// </summary>  
    public bool Pausada
    {
      get { return pausada; }
      set { pausada = value; }
    }

    public static LogCargaRemotaTCP Objeto
    {
      get
      {
        if (LogCargaRemotaTCPObject == null)
        {
          LogCargaRemotaTCP novo = new LogCargaRemotaTCP();
          novo.Pausada = false;
          // Two threads may both see null and build an instance. CompareExchange stores only the
          // first one, so every caller gets the same object and the other is dropped.
          Interlocked.CompareExchange(ref LogCargaRemotaTCPObject, novo, null);
        }

        return LogCargaRemotaTCPObject;
      }
    }
    #endregion

    #region Métodos internos

    /// <summary>
    /// Only builds the queue item; the database write happens later on the worker. When depto is
    /// null and balanca parses as an integer, the department is read from that store's scale
    /// record. If that lookup fails, depto stays null. Data is stamped here, at enqueue time, not
    /// at save time.
    /// </summary>
    public void GravaLogCargaRemotaTCP(int loja, string balanca, int handle, byte[] mensagem, TipoInformacaoCargaRemotaTCP tipo, int? depto)
    {
      LogCargaRemotaTCPTO logTCPTO = new LogCargaRemotaTCPTO();

      if (!depto.HasValue && Metodos.IsInteger(balanca))
      {
        //obtem o setor de referência da balança caso o  paremetro e depto seja nulo
        using (BalancaNegocio balancaNgc = new BalancaNegocio(loja))
        {
          int dpt;
          string setor;
          if (balancaNgc.SelecionaDadosDeptoBalanca(Convert.ToInt32(balanca), out dpt, out setor))
          {
            depto = dpt;
          }
        }
      }

      logTCPTO.Balanca = balanca;
      logTCPTO.HandleComunicacao = handle;
      // The cast does not copy, so the item shares the caller's array until the worker encrypts
      // it.
      logTCPTO.MensagemCrua = (byte[])mensagem;
      logTCPTO.Loja = loja;
      logTCPTO.Data = DateTime.Now;
      logTCPTO.Tipo = tipo;
      logTCPTO.CodigoDepto = depto;

      logTCP.Enqueue(logTCPTO);

      // Called on every enqueue; it does nothing if a worker is already running.
      IniciarThread();
    }

    /// <summary>
    /// Needed to drain items left after Pausada returns to false or after a failed pass, because in
    /// those cases the worker exits without restarting itself.
    /// </summary>
    public void Reinicializa()
    {
      IniciarThread();
    }

    private void IniciarThread()
    {
      // The lock makes checking the flag and starting the thread a single step, so two callers
      // cannot both start a worker. ThreadLog clears the flag under this same lock.
      lock (lockThreadExecucao)
      {
        if (!threadEmExecucao)
        {
          try
          {
            threadLogTCP = new Thread(ThreadLog);
            threadLogTCP.Name = "LogCargaRemotaTCP";
            threadLogTCP.IsBackground = true;
            threadLogTCP.Start();
            // The worker's finally waits on this same lock, so it cannot clear the flag before
            // this line sets it.
            this.threadEmExecucao = true;
          }
          catch (Exception ex)
          {
            this.threadEmExecucao = false;
            string parametrosProcesso = Funcoes.MontaLogProcesso(Process.GetCurrentProcess());
            LoggerApp.GeraLog("Problema ao iniciar a thread da atualização dos dados da PWM Gauge! \r\n" + parametrosProcesso + "\r\n" + ex.Message + "\r\n" + ex.StackTrace, CategoriaLogAplicacao.Erro, false);
          }
        }
      }
    }

    /// <summary>
    /// Loads one record by id. Only Reset, ErroRede, ErroRedeConexaoPerdida and ErroServidor rows
    /// are decrypted. Any other type, or an id that is not found, returns an empty string.
    /// </summary>
    public static string ObtemMensagemLog(int id, int numeroUnidadeNegocio)
    {
      string retorno = string.Empty;

      using (LogCargaRemotaTCPNegocio logTCP = new LogCargaRemotaTCPNegocio(numeroUnidadeNegocio))
      {
        if (logTCP.Localiza(id))
        {
          if (logTCP.Entidade.Tipo == TipoInformacaoCargaRemotaTCP.Reset
           || logTCP.Entidade.Tipo == TipoInformacaoCargaRemotaTCP.ErroRede
           || logTCP.Entidade.Tipo == TipoInformacaoCargaRemotaTCP.ErroRedeConexaoPerdida
           || logTCP.Entidade.Tipo == TipoInformacaoCargaRemotaTCP.ErroServidor)
          {
            retorno = ObtemMensagemLog(logTCP.Entidade.Descricao, null);
          }
        }
      }

      return retorno;
    }

    /// <summary>
    /// Descricao holds the encrypted bytes as hexadecimal text, so they are converted back to bytes
    /// before decrypting. When criptografia is null, a new object is built with the key;
    /// ConsultaLogs passes one shared object instead of building one per row.
    /// </summary>
    private static string ObtemMensagemLog(string strHexadecimal, Criptografia criptografia)
    {
      if (criptografia == null)
      {
        criptografia = new Criptografia();
        criptografia.Chave = GetChaveAES();
      }


      criptografia.DadoOperacao = Metodos.ConvertHexadecimalToByteList(strHexadecimal);
      criptografia.Descriptografa();

      string retorno = criptografia.ResultadoOperacaoString;

      return retorno;
    }

    /// <summary>
    /// Adds MENSAGEM_RETORNO and fills it for every row whose DESCRICAO is not DBNull, whatever the
    /// row's type. Rows with a null DESCRICAO keep DBNull in the new column.
    /// </summary>
    public DataTable ConsultaLogs(int numeroUnidadeNegocio, int qtdeMaxima, DateTime dataInicio, DateTime dataFim)
    {
      using (LogCargaRemotaTCPNegocio logTCP = new LogCargaRemotaTCPNegocio(numeroUnidadeNegocio))
      {
        DataTable retorno = logTCP.ConsultaLogs(qtdeMaxima, dataInicio, dataFim);

        DataColumn mensagemCompletaIHC = new DataColumn("MENSAGEM_RETORNO", typeof(string));
        retorno.Columns.Add(mensagemCompletaIHC);

        Criptografia criptografia = new Criptografia();
        criptografia.Chave = GetChaveAES();

        foreach (DataRow dr in retorno.Rows)
        {
          if (dr["DESCRICAO"] != DBNull.Value)
          {
            dr["MENSAGEM_RETORNO"] = ObtemMensagemLog(dr["DESCRICAO"].ToString(), criptografia);
          }
        }

        return retorno;
      }
    }

    private void SalvaSituacaoCargaTCP(int loja, EnumSituacaoImportacaoWM situacao, int idOrigemWM, int tipoCarga)
    {
      using (SituacaoCargaTCPNegocio negocio = new SituacaoCargaTCPNegocio(loja))
      {
        negocio.AtualizaDadosWM(situacao, idOrigemWM, tipoCarga);
      }
    }

    private EnumSituacaoImportacaoWM SelecionaSituacaoCargaTCP(int loja)
    {
      using (SituacaoCargaTCPNegocio negocio = new SituacaoCargaTCPNegocio(loja))
      {
        negocio.Primeiro();
        return negocio.Entidade.Situacao;
      }
    }

    /// <summary>
    /// Any exception sets falhou, which stops the automatic restart. Items still queued then wait
    /// for the next GravaLogCargaRemotaTCP or Reinicializa call.
    /// </summary>
    public void ThreadLog()
    {
      bool falhou = false;
      try
      {
        LogCargaRemotaTCPTO logTCPTO;
        bool continua = true;
        // A value of -1 means no store has been chosen yet. The first item with a nonzero Loja
        // fixes the store, so each pass saves items of a single store.
        int lojaProcesso = -1;

        using (LogCargaRemotaTCPNegocio logTCPNgc = new LogCargaRemotaTCPNegocio())
        {
          // Each Salva inside the loop is followed by a single SalvaEmLote after the loop ends.
          logTCPNgc.SalvarEmLote = true;
          Criptografia criptografia = new Criptografia();
          criptografia.Chave = GetChaveAES();

          // The loop ends when the queue is empty or the logger is paused, or once a queued item
          // belongs to a different store than the first one saved. Whatever is left starts a new
          // pass when this one ends, unless paused or failed; otherwise it waits for the next call
          // to GravaLogCargaRemotaTCP or Reinicializa.
          while ((logTCP.Count > 0) && (!Pausada) && continua)
          {
            logTCPTO = null;

            //Pegae um item da fila e salva na variavel local LogTCPTO
            if (logTCP.TryDequeue(out logTCPTO))
            {
              //Controla para não armazenar o log da comunicação do WM mais de uma vez!
              if (logTCPTO.Tipo == TipoInformacaoCargaRemotaTCP.ReceberMensagem)
              {
                EnumSituacaoImportacaoWM situacaoImportacaoWM = SelecionaSituacaoCargaTCP(logTCPTO.Loja);

                // The last handle is held in one field shared by all stores. A message sets the
                // store to FilaCarga when its handle differs from the last one recorded or when
                // the situation is back to Normal. Example: three messages on handle 7 while
                // already in FilaCarga after the first set only the first.
                if (logTCPTO.HandleComunicacao != handleComunicacaoArmazenadaLogComunicacao || situacaoImportacaoWM == EnumSituacaoImportacaoWM.Normal)
                {
                  handleComunicacaoArmazenadaLogComunicacao = logTCPTO.HandleComunicacao;
                  SalvaSituacaoCargaTCP(logTCPTO.Loja, EnumSituacaoImportacaoWM.FilaCarga, 0, 0);
                }
              }

              // Encryption always starts from MensagemCrua, which is never changed. A requeued
              // item is therefore encrypted again from the same raw bytes on its next pass.
              criptografia.DadoOperacao = logTCPTO.MensagemCrua;
              criptografia.Criptografa();
              string logGravacao = Metodos.ConvertByteListToHexadecimal(criptografia.ResultadoOperacao, false);

              // Store 0 goes only to the text log and does not fix lojaProcesso.
              if (logTCPTO.Loja == 0)
              {
                LoggerApp.GeraLogCRTCP_TXT(logGravacao);
              }
              else
              {
                if ((lojaProcesso == -1) || (logTCPTO.Loja == lojaProcesso))
                {
                  lojaProcesso = logTCPTO.Loja;
                  continua = true;
                  logTCPNgc.NumeroUnidadeNegocio = logTCPTO.Loja;
                  logTCPNgc.Novo();

                  if (string.IsNullOrEmpty(logTCPTO.Balanca))
                  {
                    logTCPNgc.Entidade.Balanca = string.Empty;
                  }
                  else
                  {
                    logTCPNgc.Entidade.Balanca = logTCPTO.Balanca;
                  }
                  logTCPNgc.Entidade.HandleComunicacao = logTCPTO.HandleComunicacao;
                  logTCPNgc.Entidade.Descricao = logGravacao;
                  logTCPNgc.Entidade.Data = logTCPTO.Data;
                  logTCPNgc.Entidade.Tipo = logTCPTO.Tipo;
                  logTCPNgc.Entidade.CodigoDepto = logTCPTO.CodigoDepto;

                  logTCPNgc.Salva();
                }
                else
                {
                  // An item of another store goes to the back of the queue and ends this pass.
                  // Example: queue A1, B1, A2. Pass 1 saves A1 and requeues B1, leaving A2, B1.
                  // Pass 2 saves A2 and requeues B1. Pass 3 saves B1.
                  logTCP.Enqueue(logTCPTO);
                  continua = false;
                }
              }
            }
          }

          logTCPNgc.SalvaEmLote();
        }
      }
      catch (Exception ex)
      {
        falhou = true;
        string parametrosProcesso = Funcoes.MontaLogProcesso(Process.GetCurrentProcess());
        LoggerApp.GeraLog("ThreadLog - Erro ao gerar log de CR TCP! \r\n" + parametrosProcesso + "\r\n" + ex.Message + "\r\n" + ex.StackTrace, CategoriaLogAplicacao.Erro, false);
      }
      finally
      {
        lock (lockThreadExecucao)
        {
          threadEmExecucao = false;
        }

        // Count is read outside the lock, but an item enqueued after this point calls
        // IniciarThread itself, so it is still picked up.
        if (!falhou && !Pausada && logTCP.Count > 0)
        {
          IniciarThread();
        }
      }
    }

    /// <summary>
    /// The same key serves writing in ThreadLog and reading in ObtemMensagemLog and ConsultaLogs.
    /// Changing it leaves rows already stored unreadable by these methods.
    /// </summary>
    private static string GetChaveAES()
    {
      string chave = string.Empty;
      chave += "Tiy8u3ur";
      chave += "yrdsGfhj";
      chave += "skldf15i";
      chave += "h37rd8sh";

      return chave;
    }

    #endregion
  }
}
