using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using System.Data;
using System.Data.SqlClient;

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.WM
{
    /// <summary>
    /// Classe de tratamento de LOGS de carga remota TCP.
    /// </summary>
    public class LogCargaRemotaTCP
    {
        /// <summary>
        /// Guarded by _objBloqueio so that only one log worker thread exists at a time; it is set
        /// after Start and cleared in the worker's finally block.
        /// </summary>
        private bool _executando = false;
        private Thread _threadLogWM;
        private bool _pausada;
        private static LogCargaRemotaTCP _objeto;
        private readonly ConcurrentQueue<LogCargaRemotaTCPTO> _filaMensagens = new ConcurrentQueue<LogCargaRemotaTCPTO>();
        /// <summary>
        /// Handle of the last connection that marked an import as started. -1 means none yet, so
        /// the first InicioComunicacao always compares as a new handle.
        /// </summary>
        private Int32 _idUltimoHandle = -1;

        private Object _objBloqueio = new Object();

        #region Construtor
        /// <summary>
        /// Default public constructor.
        /// </summary>
        public LogCargaRemotaTCP()
        {
        }
        #endregion;

        #region "Propriedades"
        public bool Pausada
        {
            get
            {
                return _pausada;
            }
            set
            {
                _pausada = value;
            }
        }

        /// <summary>
        /// Objeto
        /// </summary>
        /// <value>The objeto.</value>
        public static LogCargaRemotaTCP Objeto
        {
            get
            {
                // Two threads reading Objeto at the same moment may each build an instance; only
                // the first one stored is kept.
                if (_objeto == null)
                {
                    LogCargaRemotaTCP novo = new LogCargaRemotaTCP();
                    novo.Pausada = false;
                    Interlocked.CompareExchange(ref _objeto, novo, null);
                }
                return _objeto;
            }
        }
        #endregion;

        #region "Metodos"
        /// <summary>
        /// Grava log carga remota TCP.
        /// </summary>
        /// <param name="loja">Loja.</param>
        /// <param name="balanca">Balanca.</param>
        /// <param name="handle">Handle.</param>
        /// <param name="mensagem">Mensagem.</param>
        /// <param name="tipo">Tipo.</param>
        public void GravaLogCargaRemotaTCP(Int32 loja, String balanca, Int32 handle, Byte[] mensagem, TipoInformacaoCargaRemotaTCP tipo, Int32? depto = null)
        {
            // A numeric balanca with no depto is taken as a scale code and mapped to its
            // department. If the lookup fails, depto stays null and the log is still queued.
            if ((!depto.HasValue) && Metodos.IsInteger(balanca))
            {
                //Recebeu código de balança ao invés de depto
                //Precisa converter o código de balança para o depto, pois o Usuário deseja ver o log por depto
                using (BalancaNegocio negBalanca = new BalancaNegocio(loja))
                {
                    Int32 codigoDepto;
                    String descDepto;
                    if (negBalanca.SelecionaDadosDeptoBalanca(Convert.ToInt32(balanca),out codigoDepto,out descDepto))
                    {
                        depto = codigoDepto;
                    }
                }
            }

      

            LogCargaRemotaTCPTO log = new LogCargaRemotaTCPTO();
            log.Balanca = balanca;
            log.HandleComunicacao = handle;
            log.MensagemCrua = mensagem;
            log.Loja = loja;
            log.Data = DateTime.Now;
            log.Tipo = tipo;
            log.CodigoDepto = depto;
            // The message is queued before the worker is started, so a worker that is already
            // running can pick it up without a restart.
            _filaMensagens.Enqueue(log);
            _ReiniciaThreadLog();
        }

        /// <summary>
        /// Reinicialização do log
        /// </summary>
        public void Reinicializa()
        {
            _ReiniciaThreadLog();
        }

        /// <summary>
        /// Reinicia thread de gravação de logs
        /// </summary>
        private void _ReiniciaThreadLog()
        {
            lock (_objBloqueio)
            {
                //A intenção é evitar que uma segunda thread de log seja criada enquanto a anterior não tenha finalizado

                //Somente cria a thread de log quando a mesma estiver parada
                if (_executando == false)
                {
                    try
                    {
                        _threadLogWM = new Thread(new ThreadStart(ThreadLog));
                        _threadLogWM.Name = "Log de carga remota TCP";
                        _threadLogWM.IsBackground = true;
                        // _executando is set only after Start succeeds. If Start throws, the flag
                        // stays false and the next call tries again.
                        _threadLogWM.Start();
                        _executando = true;
                    }
                    catch (Exception ex)
                    {
                        _executando = false;

                        //Loga exceção de que não se conseguiu criar a thread de log
                        String logProcesso = Funcoes.MontaLogProcesso(Process.GetCurrentProcess());
                        LoggerApp.GeraLog("Criação do log do telecontroller" + logProcesso + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace, CategoriaLogAplicacao.Erro, false, true);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo static que retorna a frase que sera criptrografado e descriptografado
        /// </summary>
        /// <returns></returns>
        private static String NomeProgramaChave()
        {
            return "L" + 
                   "o" +
                   "g" +
                   "W" +
                   "M";
        }

        public static String ObtemMensagemLog(int id, int numeroUnidadeNegocio)
        {
            String resultado = String.Empty;
            using (LogCargaRemotaTCPNegocio negocio = new LogCargaRemotaTCPNegocio(numeroUnidadeNegocio))
            {
                // Returns an empty string when the id is not found or the type is not one of the
                // four listed types. Only those types are decrypted for display.
                if (negocio.Localiza(id))
                {
                    if (negocio.Entidade.Tipo == TipoInformacaoCargaRemotaTCP.TransferenciaDadosBalanca ||
                        negocio.Entidade.Tipo == TipoInformacaoCargaRemotaTCP.DemaisInformacoes ||
                        negocio.Entidade.Tipo == TipoInformacaoCargaRemotaTCP.SemAcesso ||
                        negocio.Entidade.Tipo == TipoInformacaoCargaRemotaTCP.SubtotalPersonalizada)                    {
                        resultado = DescriptografaLogTCP(negocio.Entidade.Descricao, null);
                    }
                }
            }
            return resultado;
        }

          private static String DescriptografaLogTCP(String dados, Criptografia criptografia)
        { //So será reutilizada se o método DescriptografaLogTCP for chamado sequencialmente em um loop
            // A null instance means a single call, so a new cipher is built here. ConsultaLogs
            // passes one shared instance so that it is not rebuilt for every row.
            if (criptografia == null)
            {
                criptografia = new Criptografia();
                criptografia.Chave = NomeProgramaChave();
            }
            
            criptografia.DadoOperacao = Metodos.ConvertHexadecimalToByteList(dados);
            criptografia.Descriptografa();
            return criptografia.ResultadoOperacaoString;
        }

        public DataTable ConsultaLogs(int numeroUnidadeNegocio, int qtdeMaxima, DateTime dataInicio, DateTime dataFim)
        {
            using (LogCargaRemotaTCPNegocio negocio = new LogCargaRemotaTCPNegocio(numeroUnidadeNegocio))
            {
                DataTable dtLogs = negocio.ConsultaLogs(qtdeMaxima, dataInicio, dataFim);

                //Adiciona uma coluna para a descriptografia
                DataColumn col = new DataColumn(FormIDsMensagemLog.COLUNA_LOG_LEGIVEL, typeof(System.String));
                dtLogs.Columns.Add(col);

                //Cria um único objeto de criptografia para ser reutilizada pelas chamadas ao método DescriptografaLogTCP
                Criptografia criptografia = new Criptografia();
                criptografia.Chave = NomeProgramaChave();

                //Descriptografa o campo Log
                foreach (DataRow row in dtLogs.Rows)
                {
                    // Rows with a DBNull log keep DBNull in the readable column.
                    if ((row[FormIDsMensagemLog.COLUNA_LOG_OFUSCADO]) != DBNull.Value)
                    {
                        row[FormIDsMensagemLog.COLUNA_LOG_LEGIVEL] = DescriptografaLogTCP(row[FormIDsMensagemLog.COLUNA_LOG_OFUSCADO].ToString(), criptografia);
                    }
                }

                return dtLogs;
            }
        }

        private void AtualizaStatusBalancaWM(int balanca, EnumSituacaoImportacaoWM situacao, int qtdeRegistros, int version)
        {
            using (SituacaoCargaTCPNegocio negocio = new SituacaoCargaTCPNegocio(balanca))
            {
                negocio.AtualizaDadosWM(situacao, qtdeRegistros, version, null, null);
            }
        }

        private EnumSituacaoImportacaoWM ObtemStatusBalancaWM(int balanca)
        {
            using (SituacaoCargaTCPNegocio negocio = new SituacaoCargaTCPNegocio(balanca))
            {
                negocio.Primeiro();
                return negocio.Entidade.Situacao;
            }

        }

        /// <summary>
        /// Thread que efetua log
        /// </summary>
        public void ThreadLog()
        {
            bool falhou = false;
            try
            {
                bool possuiRegistro = true;
                int idBalancaAtualSendoProcessada = -1;
                LogCargaRemotaTCPTO logCargaRemotaTCPTO = null;
                using (LogCargaRemotaTCPNegocio logCargaRemotaNegocio = new LogCargaRemotaTCPNegocio())
                {                    
                    logCargaRemotaNegocio.SalvarEmLote = true;

                    //Criptografia antes de salvar no banco de dados
                    Criptografia criptografia = new Criptografia();
                    criptografia.Chave = NomeProgramaChave();

                    // The loop stops when the queue is empty, when the logger is paused, or when a
                    // message for a different store is met. Stopping here means the batch is
                    // flushed and the worker ends; it does not wait for new work.
                    while ((_filaMensagens.Count != 0) && (!Pausada) && (possuiRegistro))
                    {
                        logCargaRemotaTCPTO = null;
                        // TryDequeue can still fail after the Count check while another thread is
                        // also taking items. In that case the iteration does nothing.
                        if (_filaMensagens.TryDequeue(out logCargaRemotaTCPTO))
                        {
                            if (logCargaRemotaTCPTO.Tipo == TipoInformacaoCargaRemotaTCP.InicioComunicacao)
                            {
                                // The scale status is looked up by the store number, since it is
                                // passed as the balanca argument.
                                EnumSituacaoImportacaoWM situacaoWM = ObtemStatusBalancaWM(logCargaRemotaTCPTO.Loja);
                                //Mudou o handle ou não tem status de início de importação gravado no banco
                                if ((logCargaRemotaTCPTO.HandleComunicacao != this._idUltimoHandle) || (situacaoWM == EnumSituacaoImportacaoWM.Idle))
                                {
                                    this._idUltimoHandle = logCargaRemotaTCPTO.HandleComunicacao;
                                    AtualizaStatusBalancaWM(logCargaRemotaTCPTO.Loja, EnumSituacaoImportacaoWM.Importando, 0, 0);
                                }
                                
                            }

                            String logCriptografado;
                            //Criptografa
                            criptografia.DadoOperacao = logCargaRemotaTCPTO.MensagemCrua;
                            criptografia.Criptografa();

                            //Converte para Hexadecimal (String)
                            logCriptografado = Metodos.ConvertByteListToHexadecimal(criptografia.ResultadoOperacao, false);

                            // Store 0 has no database, so its encrypted text goes to a text file
                            // and does not join the batch.
                            if (logCargaRemotaTCPTO.Loja == 0)
                            {//Registra o log em arquivo texto
                                LoggerApp.GeraLogCRTCP_TXT(logCriptografado);
                            }
                            else
                            {
                                // A batch only holds records from one store, because
                                // NumeroUnidadeNegocio is set per batch. The first store seen
                                // fixes the batch for this run.
                                if ((idBalancaAtualSendoProcessada == -1) || (logCargaRemotaTCPTO.Loja == idBalancaAtualSendoProcessada))
                                {
                                    idBalancaAtualSendoProcessada = logCargaRemotaTCPTO.Loja;
                                    possuiRegistro = true;
                                    logCargaRemotaNegocio.NumeroUnidadeNegocio = logCargaRemotaTCPTO.Loja;
                                    logCargaRemotaNegocio.Novo();
                                    if (string.IsNullOrEmpty(logCargaRemotaTCPTO.Balanca))
                                    {
                                        logCargaRemotaNegocio.Entidade.Balanca = string.Empty;
                                    }
                                    else
                                    {
                                        logCargaRemotaNegocio.Entidade.Balanca = logCargaRemotaTCPTO.Balanca;
                                    }
                                    
                                    logCargaRemotaNegocio.Entidade.HandleComunicacao = logCargaRemotaTCPTO.HandleComunicacao;
                                    logCargaRemotaNegocio.Entidade.Descricao = logCriptografado;
                                    logCargaRemotaNegocio.Entidade.Data = logCargaRemotaTCPTO.Data;
                                    logCargaRemotaNegocio.Entidade.Tipo = logCargaRemotaTCPTO.Tipo;
                                    logCargaRemotaNegocio.Entidade.CodigoDepto = logCargaRemotaTCPTO.CodigoDepto;
                                    logCargaRemotaNegocio.Salva();
                                }
                                else
                                {
                                    //Recupera o ultimo registro que nao foi salvo no banco
                                    _filaMensagens.Enqueue(logCargaRemotaTCPTO);

                                    //nao possui mais registros desta balanca para ser salvar no Banco (Será salvo na próxima verificação)
                                    possuiRegistro = false;

                                }
                            }

                        }
                    }

                    // Runs even when the loop ended on a store change, so the records saved so far
                    // for the current store are written. The requeued item is written by the new
                    // worker started when this one ends.
                    logCargaRemotaNegocio.SalvaEmLote();
                 }

                 

             }
            catch (Exception ex)
            {
                //Loga exceção ocorrida na thread de log
                falhou = true;
                String logProcesso = Funcoes.MontaLogProcesso(Process.GetCurrentProcess());
                LoggerApp.GeraLog("Fechamento do log do telecontroller" + logProcesso + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace, CategoriaLogAplicacao.Erro, false, true);
            }
            finally
            {
                //Para thread de log

                lock (_objBloqueio)
                {
                    // Set inside the lock so a concurrent _ReiniciaThreadLog sees either the
                    // running worker or a cleared flag. There is no window where it could start a
                    // duplicate. Messages queued after the loop exits but before this line start a
                    // new worker below, unless paused or failed.
                    _executando = false;
                }

                if (!falhou && !Pausada && _filaMensagens.Count > 0)
                {
                    _ReiniciaThreadLog();
                }
            }
        }

        #endregion

    }
}
