using CargaRemota.ServiceHostHelper;
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WCF;

namespace CargaRemota
{
    /// <summary>
    /// Classe para gerenciar o servico WCF
    /// </summary>
    internal class WcfController : IDisposable
    {
        /// <summary>
        /// Objeto usado para dar o DISPOSE
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Thread para monitorar o Host do WCF
        /// A iniciacao do ServiceHost e liberacao da porta 9300
        /// </summary>
        private Thread _threadMonitoramento;
        /// <summary>
        /// Identifica se a monitoracao esta ativa
        /// </summary>
        private bool _threadMonitoramentoAtiva;

        /// <summary>
        /// Serviço do host
        /// </summary>
        private ServiceHost _host;

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public WcfController()
        {
            // Port 9300 stays in use unless Porta is changed before Inicializa. The URI and the
            // certificate binding both read this value.
            this.Porta = CONSTANTES_WFC.PORTA_PADRAO;
        }

        /// <summary>
        /// Inicializa a thread de monitoramento
        /// </summary>
        internal void Inicializa()
        {
            // Starts at most one monitor thread. Once Encerra clears the flag, a new thread can be
            // started.
            if (!_threadMonitoramentoAtiva)
            {
                this._threadMonitoramentoAtiva = true;
                this._threadMonitoramento = new Thread(new ThreadStart(this.MonitoraServico));
                // A background thread does not keep the process alive at shutdown.
                this._threadMonitoramento.IsBackground = true;
                this._threadMonitoramento.Name = CONSTANTES_WFC.THREAD_MONITORAMENTO_NAME;
                this._threadMonitoramento.Start();
            }
        }

        /// <summary>
        /// Identifica se o WebService está ativo.
        /// E true caso esteja executando a monitoracao.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this._threadMonitoramentoAtiva;
            }
        }

        /// <summary>
        /// Instancia da classe
        /// </summary>
        public static WcfController Instancia
        {
            // Created on first access; no lock is taken.
            get { return _Instancia ?? (_Instancia = new WcfController()); }
        }
        private static WcfController _Instancia;

        /// <summary>
        /// Monitora o serviço
        /// </summary>
        private void MonitoraServico()
        {
            try
            {
                while (this._threadMonitoramentoAtiva)
                {
                    // Checks every 1000 ms. A host is opened only while none exists and use is not
                    // blocked. An open host stays open when the flag is set later.
                    if (_host == null && !this.BloqueiaUsoWebService)
                    {
                        this.InicializaWCF();
                    }
                    Thread.Sleep(CONSTANTES_WFC._timeOut);
                }
            }
            finally
            {
                // Runs when the loop ends or when Encerra aborts the thread. It closes the host,
                // unbinds the certificate from the port, and clears _host so a later start opens a
                // new host.
                if (_host != null)
                {
                    _host.Close();
                    CertificateHelper.DesvinculaCertificadoDigitalDoServico(this.Porta);
                    _host = null;
                }
            }
        }

        /// <summary>
        /// Inicializa o WCF
        /// </summary>
        private void InicializaWCF()
        {
            try
            {
                Uri uri = ObtemUri(this.Protocolo);
                // TimeOut is taken as minutes: 5 gives 00:05:00.
                TimeSpan timeout = new TimeSpan(0, this.TimeOut, 0);
                // An unsupported protocol gives no URI, so no host opens and no log is written.
                // The check repeats on every tick.
                if (uri != null)
                {
                    var serviceHostFactory = new ServiceHostFactory(this.Protocolo, this.TipoAutenticacao, uri, timeout, this.Porta, this.CertificadoDigital);
                    _host = serviceHostFactory.CreateServiceHost<MGVService,IMGVService>();
                    System.Transactions.Transaction ambiente = System.Transactions.Transaction.Current;
                    // Under Mono the net.tcp transaction-flow listener opens a TransactionScope it
                    // never disposes, which leaves its transaction ambient on this thread.
                    try { _host.Open(); }
                    finally { System.Transactions.Transaction.Current = ambiente; }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and the host is discarded so the monitor loop retries.
                if (_host != null)
                {
                    _host.Abort();
                    _host = null;
                }
                LoggerApp.GeraLogCRTXT(System.Reflection.MethodInfo.GetCurrentMethod().Name, base.GetType().ToString(), e.Message, CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Obtem a URI conforme o protocolo
        /// </summary>
        /// <param name="protocolo">The protocolo.</param>
        /// <returns>The URI</returns>
        private Uri ObtemUri(EnumProtocolo protocolo)
        {
            switch (protocolo)
            {
                case EnumProtocolo.HTTP:
                    // The appSettings value is a format string: {0} is the machine name and {1} is
                    // the port. A missing key throws, and InicializaWCF catches it.
                    return new Uri(string.Format(ConfigurationManager.AppSettings[CONSTANTES_WFC.HTTP_ADDRESS],Environment.MachineName, this.Porta));
                case EnumProtocolo.TCP:
                    return new Uri(string.Format(ConfigurationManager.AppSettings[CONSTANTES_WFC.TCP_ADDRESS], Environment.MachineName, this.Porta));
                case EnumProtocolo.HTTPS:
                    return new Uri(string.Format(ConfigurationManager.AppSettings[CONSTANTES_WFC.HTTPS_ADDRESS], Environment.MachineName, this.Porta));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets or sets the porta.
        /// </summary>
        /// <value>The porta.</value>
        public int Porta { get; set; }
        /// <summary>
        /// Gets or sets the palavra chave.
        /// </summary>
        /// <value>The palavra chave.</value>
        public string PalavraChave { get; set; }
        /// <summary>
        /// Gets or sets the time out.
        /// </summary>
        /// <value>The time out.</value>
        public int TimeOut { get; set; }
        /// <summary>
        /// Obtem o protocolo
        /// </summary>
        public EnumProtocolo Protocolo { get; set; }

        /// <summary>
        /// Obtem o tipo de autenticação
        /// </summary>
        public TipoAutenticacaoEnum TipoAutenticacao { get; set; }

        /// <summary>
        /// Obtem o certificado digital
        /// </summary>
        public string CertificadoDigital { get; set; }

        /// <summary>
        /// Encerra o processo, caso esteja ativo.
        /// </summary>
        internal void Encerra()
        {
            if (_threadMonitoramentoAtiva)
            {
                // The flag is cleared first so the loop can exit. The 1200 ms wait is longer than
                // the 1000 ms poll, which lets the loop finish and run its finally block before
                // Abort.
                this._threadMonitoramentoAtiva = false;

                Thread.Sleep(CONSTANTES_WFC._timeOutAbort);
                this._threadMonitoramento.Abort();
            }
        }

        /// <summary>
        /// Bloqueia o uso do web service, fechando instancia do Servico em caso de contingencia.
        /// </summary>
        public bool BloqueiaUsoWebService { get; set; }

        #region Destrutor - IDisposable

        /// <summary>
        /// Desaloca os objetos criados na execução da aplicação.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Desaloca os objetos criados na execução da aplicação.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // Only sets the flag. The host is closed by Encerra through the monitor thread.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region CONSTANTES_WFC

        /// <summary>
        /// Constantes de configuração do WFC
        /// </summary>
        private struct CONSTANTES_WFC
        {
            /// <summary>
            /// Keys read from appSettings.
            /// </summary>
            public const string HTTP_ADDRESS = "httpAddress";

            public const string TCP_ADDRESS = "tcpAddress";

            public const string HTTPS_ADDRESS = "httpsAddress";

            public const string MEX = "mex";

            public const string SOAP = "soap";

            public const string TCP = "tcp";

            public const string REST = "rest";

            public const int PORTA_PADRAO = 9300;

            /// <summary>
            /// Poll interval of the monitor loop, in milliseconds.
            /// </summary>
            public const int _timeOut = 1000;

            /// <summary>
            /// Wait in Encerra before Abort, in milliseconds. It is kept above _timeOut.
            /// </summary>
            public const int _timeOutAbort = 1200;

            public const string THREAD_MONITORAMENTO_NAME = "Thread Monitoramento WCF MGV7";
        }

        #endregion

    }
}
