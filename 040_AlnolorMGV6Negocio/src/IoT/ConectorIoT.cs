/*
 * Keeps one shared instance that stores IoT messages for the store's scales in a database queue
 * table and decides what becomes of each message after a send attempt. AdicionaNaFila first checks
 * whether IoT is active, an answer cached for a few seconds. It then skips devices already
 * reported missing in the cloud and repeated sequence numbers, saves the message as unsent and, on
 * the instance responsible for sending, calls DisparaThreadEnvio. ProcessaRetornoEnvio marks a
 * message sent, moves it to the end of the table or deletes it, and RecarregaFilaMsg rebuilds the
 * in-memory queue from the unsent rows. Most paths log errors instead of throwing them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.IoT
{
    public class ConectorIoT
    {
        #region UTILITÁRIOS
        public ConectorIoT() { }

        private static ConectorIoT _objeto;
        private static readonly object _objetoLock = new object();
        public static ConectorIoT Objeto
        {
            get
            {
                // The lazy singleton is created under a lock, so threads that read it at the same
                // moment share one instance, with one queue and one device list.
                if (_objeto == null)
                {
                    lock (_objetoLock)
                    {
                        if (_objeto == null)
                            _objeto = new ConectorIoT();
                    }
                }
                return _objeto;
            }
        }

        #endregion

        #region CAMPOS

        private Thread threadControle = null;
        private object objeto_lock_inicializacao_thread = new object();
        /// <summary>
        /// In-memory copy of the unsent messages; RecarregaFilaMsg replaces the whole object rather
        /// than clearing it, so code holding the old queue keeps seeing the old contents.
        /// </summary>
        ConcurrentQueue<FilaMsgIoTTO> mensagens = new ConcurrentQueue<FilaMsgIoTTO>();
        /// <summary>
        /// Times the gap between queue size log lines written by ProcessaRetornoEnvio.
        /// </summary>
        private Stopwatch swLogTamFila = new Stopwatch();
        /// <summary>
        /// Armazena devices não encontrados na cloud.
        /// Chave: DeviceId
        /// Valor: Registro do horário que foi incluído na lista de Device não encontrado na Cloud. Valor informativo.
        ///         "Enquanto aplicação estiver em execução, impede nova tentativa de envio"
        /// </summary>
        Dictionary<string, string> DevicesNotFound = new Dictionary<string, string>();

        /// <summary>
        /// Measures the age of the cached IoT-active answer; while stopped, as at start, the next
        /// read of IotAtivo queries the database.
        /// </summary>
        Stopwatch swTimeOutRecarregaIotAtivo = new Stopwatch();
        private bool _IotAtivo = false;
        /// <summary>
        /// Se está ativo envio/recebimendo de mensagens cloud
        /// </summary>
        private bool IotAtivo
        {
            get
            {
                // The test outside the lock is not synchronized, so several threads can pass it
                // once the timeout expires and will re-read the flag one after another.
                if ((!swTimeOutRecarregaIotAtivo.IsRunning) ||
                    (swTimeOutRecarregaIotAtivo.Elapsed.TotalSeconds >= CONSTANTES.TimeOutRecarregarIotAtivo))
                {
                    lock (swTimeOutRecarregaIotAtivo)
                    {
                        try
                        {
                            // IoT counts as active only when the USB_CLOUD feature is on and the
                            // monitor configuration has CfgIoTAtiva set; with the feature off the
                            // configuration is not read.
                            _IotAtivo = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.USB_CLOUD, null);
                            if (_IotAtivo)
                            {
                                //verifica se IoT está ativo
                                using (ConfiguracaoMonitorNegocio negocio = new ConfiguracaoMonitorNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                                {
                                    //Carrega configuração monitor e copia valores para o objeto MgvIni
                                    negocio.CarregaConfiguracaoAtualMonitor(false);
                                    _IotAtivo = negocio.Entidade.CfgIoTAtiva;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed read turns IoT off until the next refresh.
                            _IotAtivo = false;
                            LoggerApp.GeraLog("Não foi possível ler se o IoT está ativo " + "Erro: " + ex.ToString(), CategoriaLogAplicacao.Erro);
                        }
                        finally
                        {
                            // Restarting in finally holds the next query back for
                            // TimeOutRecarregarIotAtivo seconds (5) even after an error, so a
                            // failing database is not queried for every message.
                            swTimeOutRecarregaIotAtivo.Restart();
                        }
                    }
                }
                return _IotAtivo;
            }
        }

        /// <summary>
        /// Responsável por controlar o envio das mensagens. Somente uma instância em loja tem esse perfil
        /// </summary>
        public bool ResponsavelPorEnviarMensagensIoT { get; set; } = false;

        /// <summary>
        /// Tested by Inicializa and Encerra; Encerra sets it back to false.
        /// </summary>
        bool threadAtiva = false;
        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Método deve ser executando após o BD estar inicializado e modo operacional
        /// Dentro do método Inicializa, verifica se loja é responsável por disparar o envio das mensagens
        /// </summary>
        public void Inicializa()
        {
            // Does nothing when threadAtiva is already set or when
            // ResponsavelPorEnviarMensagensIoT is false, so that flag must be set before this
            // call.
            if (!threadAtiva)
            {
                if (ResponsavelPorEnviarMensagensIoT)
                    DisparaThreadEnvio();
            }
        }

        /// <summary>
        /// Solicita ao envio para encerrar as atividades com Iot
        /// </summary>
        public void Encerra()
        {
            // Only clears the flag and writes a log line; it neither waits for nor stops a thread
            // itself.
            if (threadAtiva)
            {
                threadAtiva = false;
                GeraLogIoT("Solicitado o encerramento da Thread de envio de IoT", MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Coloca a mensagem informada na fila de mensagens. 
        /// Promove o envio das mensagens caso a loja seja a responsável por dispachar 
        /// as mensagens e a thread de envio não esteja ativa.
        /// </summary>
        /// <param name="mensagem"></param>
        /// <param name="loja"></param>
        /// <param name="seqmsg"></param>
        /// <param name="balCodigo"></param>
        public void AdicionaNaFila(IoTTO mensagem, int loja, int seqmsg, int balCodigo)
        {
            try
            {
                // With IoT inactive the message is dropped without a log line and is not stored
                // for later.
                if (IotAtivo)
                {
                    // Devices in DevicesNotFound stay blocked for the rest of the run, since the
                    // code here only ever adds entries.
                    if (DevicesNotFound.Count > 0 && DevicesNotFound.ContainsKey(mensagem.DeviceId)) //se device não está na cloud, impede novo envio
                    {
                        string msg = string.Format("Loja: {0} - Balança: {1} -  DeviceId: {2} - não colocado na fila de envio. Foi recebida notificação informando que o device não existe na Cloud.", loja, balCodigo, mensagem.DeviceId);
                        GeraLogIoT(msg, MethodBase.GetCurrentMethod().Name);
                        return;
                    }

                    using (FilaMsgIoTNegocio msgNeg = new FilaMsgIoTNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                    {
                        bool bAdiciona = true;
                        // The repeat check applies only when both the scale code and the sequence
                        // are non-zero; a zero in either always adds the message.
                        if (balCodigo != 0 && seqmsg != 0)
                            bAdiciona = !msgNeg.VerificaMsgJaExiste(loja, balCodigo, seqmsg);

                        if (bAdiciona)
                        {
                            FilaMsgIoTTO msgC = new FilaMsgIoTTO();
                            msgC.Loja = loja;
                            msgC.Enviada = false;
                            // A new row starts unsent with no attempts counted.
                            msgC.DataUltimaTentativa = new DateTime(2000, 1, 1);
                            msgC.QtdeTentativasEnvio = 0;
                            msgC.Msg = mensagem;
                            msgC.Balanca = balCodigo;
                            msgC.SequencialMsg = seqmsg;
                            msgNeg.Entidade = msgC;
                            msgNeg.NovoRegistro = true;

                            // A failed save is only logged and the method goes on, so
                            // DisparaThreadEnvio is still called.
                            if (!msgNeg.Salva())
                            {
                                LoggerApp.GeraLog("Não foi possível salvar a mensagem IoT na fila. " +
                                    "Erro: " + msgNeg.MensagemErroCadastro, CategoriaLogAplicacao.Erro);
                            }
                        }
                        else
                        {
                            string msg = string.Format("Loja: {0} - Balança: {1} -  Seq. {2} -   DeviceId: {3} - não colocado na fila de envio. Sequencial repetido. ", loja, balCodigo, seqmsg, mensagem.DeviceId);
                            GeraLogIoT(msg, MethodBase.GetCurrentMethod().Name);
                        }

                        // Runs whether or not the message was stored, repeated sequences included.
                        if (ResponsavelPorEnviarMensagensIoT)
                            DisparaThreadEnvio();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, including database errors during the repeat check, is logged
                // here and not passed to the caller.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region MÉTODOS INTERNOS

        /// <summary>
        /// Has no try block, so a code that Convert.ToInt64 cannot parse, or a database error,
        /// reaches the caller.
        /// </summary>
        private void ExcluiDaFila(string codigo)
        {
            using (FilaMsgIoTNegocio msgNeg = new FilaMsgIoTNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                msgNeg.ExcluiRegistro(Convert.ToInt64(codigo));
            }
        }

        /// <summary>
        /// A retry moves the message to the end by deleting its row and inserting it again as a new
        /// record stamped with the current time; QtdeTentativasEnvio is not changed here.
        /// </summary>
        private void ColocaNoFimDaFila(FilaMsgIoTTO msgC)
        {
            try
            {
                using (FilaMsgIoTNegocio msgNeg = new FilaMsgIoTNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                {
                    msgNeg.ExcluiRegistro(Convert.ToInt64(msgC.Codigo));
                    msgNeg.Entidade = msgC;
                    msgC.DataUltimaTentativa = DateTime.Now;
                    msgNeg.NovoRegistro = true;
                    if (!msgNeg.Salva())
                    {
                        LoggerApp.GeraLog("Não foi recolocar a mensagem IoT na fila. " +
                            "Erro: " + msgNeg.MensagemErroCadastro, CategoriaLogAplicacao.Erro);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Updates the existing row found by its Codigo instead of inserting, setting Enviada and
        /// the attempt time, so sent messages stay in the table and are not deleted.
        /// </summary>
        private void MarcaComoEnviada(FilaMsgIoTTO msgC)
        {
            try
            {
                using (FilaMsgIoTNegocio msgNeg = new FilaMsgIoTNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                {
                    msgNeg.Codigo = msgC.Codigo;
                    msgNeg.Entidade = msgC;
                    msgNeg.Entidade.Enviada = true;
                    msgC.DataUltimaTentativa = DateTime.Now;
                    msgNeg.NovoRegistro = false;
                    if (!msgNeg.Salva())
                    {
                        LoggerApp.GeraLog("Não foi recolocar a mensagem IoT na fila. " +
                            "Erro: " + msgNeg.MensagemErroCadastro, CategoriaLogAplicacao.Erro);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Recarrega a lista de mensagens da TabFilaMsgIoT
        /// </summary>
        /// <returns></returns>
        private bool RecarregaFilaMsg()
        {
            try
            {
                using (FilaMsgIoTNegocio msgNeg = new FilaMsgIoTNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                {
                    // When loading fails the method returns false and the previous queue stays in
                    // place.
                    mensagens = new ConcurrentQueue<FilaMsgIoTTO>(msgNeg.SelecionaMsgsNaoEnviadas());
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }

        /// <summary>
        /// Reads the monitor configuration of the management store and then calls AjustaAmbienteIoT
        /// on it; there is no try block, so errors reach the caller.
        /// </summary>
        public void ConfiguraUrls()
        {
            using (ConfiguracaoMonitorNegocio negocio = new ConfiguracaoMonitorNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                //Carrega configuração monitor e copia valores para o objeto MgvIni
                negocio.CarregaConfiguracaoAtualMonitor(false);
                negocio.AjustaAmbienteIoT();
            }
        }

        /// <summary>
        /// Builds one error log entry from the exception's message and stack trace, adding the
        /// inner exception's message when there is one.
        /// </summary>
        private void Objeto_OnIoTDeviceException(object sender, UnhandledExceptionEventArgs e)
        {
            string msgErro = "Exceção IoT. " +
                ((Exception)e.ExceptionObject).Message + Environment.NewLine +
                ((Exception)e.ExceptionObject).StackTrace;

            if (((Exception)e.ExceptionObject).InnerException != null)
                msgErro += Environment.NewLine + "Inner exception: " + ((Exception)e.ExceptionObject).InnerException.Message;

            LoggerApp.GeraLog(msgErro, CategoriaLogAplicacao.Erro);
        }

        private void DisparaThreadEnvio()
        {
        }

        /// <summary>
        /// Informational IoT messages are written only when MgvIni.GW_GeraLogIoT is on; otherwise
        /// they are discarded.
        /// </summary>
        private void GeraLogIoT(string msg, string metodo)
        {
            if (MgvIni.GW_GeraLogIoT)
            {
                LoggerApp.GeraLogIoT(metodo, this.GetType().Name, msg, CategoriaLogAplicacao.Informacao);
            }
        }

        /// <summary>
        /// Decides a message's fate after one send attempt. With MaxTentativaEnvio 6, a failed
        /// message with 6 attempts goes back into the queue, and one with 7 is deleted. A
        /// missing-device error deletes it at once and blocks that device whatever the count, and a
        /// success marks it sent.
        /// </summary>
        private void ProcessaRetornoEnvio(bool msgEnviada, FilaMsgIoTTO msgContainer, Exception erro)
        {
            if (!msgEnviada)
            {
                // The missing device is recognized by the inner exception's type name containing
                // DeviceNotFoundException, so only a wrapped exception matches, not one passed in
                // directly.
                if (erro != null && erro.InnerException != null && erro.InnerException.GetType().FullName.Contains("DeviceNotFoundException"))
                {
                    if (!DevicesNotFound.ContainsKey(msgContainer.Msg.DeviceId))
                        DevicesNotFound.Add(msgContainer.Msg.DeviceId, DateTime.Now.ToString()); //impede novo envio para device não encontrado na cloud

                    ExcluiDaFila(msgContainer.Codigo); //exclui da fila o envio da mensagem
                    string msg = "DeviceId: " + msgContainer.Msg.DeviceId + " - Excluido da fila pois device não consta na cloud.";
                    GeraLogIoT(msg, MethodBase.GetCurrentMethod().Name);
                }
                else if (msgContainer.QtdeTentativasEnvio > CONSTANTES.MaxTentativaEnvio)
                {
                    ExcluiDaFila(msgContainer.Codigo); //exclui da fila o envio da mensagem
                    string msg = "DeviceId: " + msgContainer.Msg.DeviceId + " - Excluido da fila pois ultrapassou a quantidade máxima de tentativas de envio.";
                    GeraLogIoT(msg, MethodBase.GetCurrentMethod().Name);
                }
                else
                {
                    ColocaNoFimDaFila(msgContainer);
                    string xmsg = string.Format( "DeviceId: {0} - Não Enviado - Msg enfileirada novamente. Tentativa {1}.", msgContainer.Msg.DeviceId, msgContainer.QtdeTentativasEnvio);
                    GeraLogIoT(xmsg, MethodBase.GetCurrentMethod().Name);
                }
            }
            else
            {   //msg enviada e consumida
                MarcaComoEnviada(msgContainer);
                string xmsg = string.Format("DeviceId: {0} - Enviado: {1}", msgContainer.Msg.DeviceId, msgEnviada);
                GeraLogIoT(xmsg, MethodBase.GetCurrentMethod().Name);
            }

            //Log tamanho da fila
            if (swLogTamFila.Elapsed.TotalMinutes > 1)
            {
                swLogTamFila.Restart();
                string msg = string.Format("Tamanho da fila de envio msg IoT: {0}", mensagens.Count);
                GeraLogIoT(msg, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// TimeOutRecarregarIotAtivo sets how long the IotAtivo answer is reused, and
        /// MaxTentativaEnvio is the retry limit in ProcessaRetornoEnvio.
        /// </summary>
        struct CONSTANTES
        {
            public const int DelayTentativaEnvio = 60;
            public const int TimeoutparaRecarregarFilaMsgEmSegundos = 3;
            public const int MaxTentativaEnvio = 6;
            public const int TimeOutRecarregarIotAtivo = 5; //segundo
        }
        #endregion
    }
}
