/*
 * Runs alongside the LMPService process: one thread watches a shared folder for JSON restart
 * requests, and another ends this program when no LMPService process is left. Inicializa starts
 * both threads, and the threadAtiva flag keeps both loops running until Encerra clears it. A
 * restart kills any LMPService process and then starts the Windows service through sc.exe. While a
 * restart runs, processandoReinicioLMP stops the watchdog from treating the killed process as a
 * reason to shut down. Each log line is written once per license entry, tagged with a number taken
 * from that entry's Id.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.IoT;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace LmpService32
{
    class PedidoController
    {
        #region Atributos

        /// <summary>
        /// Foreground thread, so it keeps the process alive after Main returns; the folder thread
        /// is background and dies with it.
        /// </summary>
        Thread threadMonitoraLMPServiceRunning;
        static PedidoController instancia;
        /// <summary>
        /// Loop condition shared by both threads; once it is false, each loop ends after its
        /// current pass.
        /// </summary>
        bool threadAtiva = false;
        /// <summary>
        /// True only inside ProcessaPedidoReinicioServicoLMP, so the watchdog ignores the gap
        /// between killing LMPService and starting it again.
        /// </summary>
        bool processandoReinicioLMP = false;

        #endregion

        #region Construtor

        private PedidoController()
        {

        }

        #endregion

        #region Propriedades 

        public bool ThreadAtiva { get => threadAtiva; }

        #endregion

        #region Métodos

        /// <summary>
        /// Creates the single instance lazily on the first call and returns that same instance
        /// afterwards.
        /// </summary>
        public static PedidoController ObtemInstancia()
        {
            if (instancia == null)
            {
                instancia = new PedidoController();
            }
            return instancia;
        }

        public void Encerra()
        {
            threadAtiva = false;
        }

        public void Inicializa()
        {
            // A second call while the threads are running does nothing, so no duplicate threads
            // are started.
            if (!threadAtiva)
            {
                GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeMuitoBaixa, "Início do LMPService32", System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, null);
                threadAtiva = true;

                //Redirecionar para thread de monitoramento do processo do LMPService Service
                threadMonitoraLMPServiceRunning = new Thread(MonitoraLMPServiceRunning);
                threadMonitoraLMPServiceRunning.Name = "threadMonitoraLMPServiceRunning";
                threadMonitoraLMPServiceRunning.IsBackground = false;
                threadMonitoraLMPServiceRunning.Start();

                try
                {
                    Thread thread = new Thread(ProcessaPastas);
                    thread.IsBackground = true;
                    thread.Name = "ThreadMonitoraPedidoRestart";
                    thread.Start();
                }
                catch (Exception ex)
                {
                    GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeAlta, ex.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, ex);
                }
            }
        }

        private void ProcessaPastas()
        {
            //Ler pasta pedidos pendentes                
            string pasta = InfoProduto.AreaSalvacaoDadosComumInterop();

            GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeAltissima, "Monitorando pasta: " + pasta, System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, null);

            // Polls every 200 ms, both after a processed request and after an error, so a failure
            // never stops the loop.
            while (threadAtiva)
            {
                try
                {
                    string arquivoPedido = Util.ObtemPedidoStart(pasta);
                    if (File.Exists(arquivoPedido))
                    {
                        // A short pause between seeing the file and reading it gives the process
                        // writing it time to finish.
                        Thread.Sleep(200);
                        string json = File.ReadAllText(arquivoPedido, Encoding.UTF8);
                        EInfoPedidoStart pedidoStart = Newtonsoft.Json.JsonConvert.DeserializeObject<EInfoPedidoStart>(json);
                        // Requests of any other type are not deleted, so the same file is read
                        // again on each pass.
                        if (pedidoStart.TipoPedido == EnumTipoPedido.RestartLMPService)
                        {
                            //apagar o arquivo
                            File.Delete(arquivoPedido);
                            //processar pedido
                            ProcessaPedidoReinicioServicoLMP();
                        }
                    }
                }
                catch (Exception ex)
                {
                    GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeAlta, ex.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, ex);
                }
                Thread.Sleep(200);
            }
        }

        private void ProcessaPedidoReinicioServicoLMP()
        {
            try
            {                
                processandoReinicioLMP = true;
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Restart();
                bool processoExiste = true;
                // Passes start about 3 s apart (0, 3, 6 … 18 s), so there are at most seven kill
                // attempts before giving up; the service is started either way.
                while (stopwatch.Elapsed.TotalSeconds <= 20 && processoExiste)
                {
                    // The process can exit before the kill, so a kill error is logged and the loop
                    // goes on; the finally still clears the restart flag.
                    Process[] processos = Process.GetProcessesByName("LMPService");
                    if (processos.Length > 0)
                    {
                        processoExiste = true;
                        try
                        {
                            // Only the first matching process is killed on each pass; any others
                            // are handled on later passes.
                            processos[0].Kill();
                            GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeAlta, "Serviço LMPService encerrado a pedido do usuário na tela da assinatura",
                                System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, null);
                        }
                        catch (Exception ex)
                        {
                            GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeAlta, ex.Message,
                                System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, ex);
                        }
                        // Gives the killed process time to exit before the next check.
                        Thread.Sleep(3000);
                    }
                    else
                        processoExiste = false;

                }
                GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeAltissima, "Iniciando o serviço windows após pedido de restart...",
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, null);
                // Runs whether or not LMPService was seen to exit within the 20 s.
                ExecutaServicoWindows();
            }
            finally
            {
                processandoReinicioLMP = false;
            }

        }

        private void MonitoraLMPServiceRunning()
        {
            // Waits once at startup so the watchdog does not act before LMPService has been
            // checked for the first time.
            Thread.Sleep(1000);
            while (threadAtiva)
            {
                try
                {
                    //Verificar se o processo do LMPService está em execução
                    //Caso não esteja em execução, encerrar esse serviço também
                    if (!processandoReinicioLMP && Process.GetProcessesByName("LMPService").Length == 0)
                    {
                        // When a debugger is attached, the program keeps running even with no
                        // LMPService process.
                        if (!Debugger.IsAttached)
                        {
                            //Encerra o LMPService32
                            GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeAltissima, "Encerrando...", System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, null);
                            // Clearing the flag ends this loop and the folder loop, which lets the
                            // process exit.
                            Encerra();
                        }
                    }
                    else
                        Thread.Sleep(1000);
                }
                catch (Exception ex)
                {
                    GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeAlta, ex.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, ex);
                    Thread.Sleep(1000);
                }

            }
        }

        private void ExecutaServicoWindows()
        {
            try
            {
                using (Process myProcess = new Process())
                {
                    // Asks the Windows service control manager to start the LMPService service,
                    // with no window and with its text output captured.
                    myProcess.StartInfo = new ProcessStartInfo("sc.exe", "start LMPService");
                    myProcess.StartInfo.UseShellExecute = false;
                    myProcess.StartInfo.RedirectStandardOutput = true;
                    myProcess.StartInfo.CreateNoWindow = true;
                    myProcess.Start();
                    // Reads all the output before WaitForExit, so a full redirected pipe cannot
                    // block sc.exe while this thread waits.
                    string output = myProcess.StandardOutput.ReadToEnd();
                    myProcess.WaitForExit();
                    myProcess.Close();
                    // The sc.exe output, including any error text it prints, goes to the log
                    // whether or not the start succeeded.
                    GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeAlta, output,
                        System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, null);
                }
            }
            catch (Exception ex)
            {
                GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao.SeveridadeAlta, ex.Message,
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, GetType().Name, null);
                Thread.Sleep(1000);
            }
        }

        private int ExtrairAssinatura(DadoLicencaLMP dadoLicenca)
        {
            // Takes the eight characters after the first four of Id and parses them, e.g.
            // "ABCD12345678XY" gives 12345678; a shorter Id or non-digit text throws.
            return Convert.ToInt32(dadoLicenca.Id.Substring(4, 8));
        }

        private void GeraLogLocalLMP32PorAssinatura(CategoriaLogAplicacao categoria, string msg, string metodo, string classe, Exception exception)
        {
            // One log call per license entry, so a message is repeated once for each entry.
            if (ConectorFenleLor.Objeto != null && ConectorFenleLor.Objeto.DadosLicencaLMP != null && ConectorFenleLor.Objeto.DadosLicencaLMP.Count > 0)
            {
                foreach (DadoLicencaLMP dadoLicenca in ConectorFenleLor.Objeto.DadosLicencaLMP)
                {
                    LoggerLMP.Instancia.GeraLogLocalLMP32(categoria, msg, metodo, classe, ExtrairAssinatura(dadoLicenca), 0, exception);
                }
            }
            else
            {
                // With no connector or no license data, the message is logged once with signature
                // 0.
                LoggerLMP.Instancia.GeraLogLocalLMP32(categoria, msg, metodo, classe, 0, 0, exception);
            }

        }

        #endregion
    }
}
