/*
 * Static helpers for starting and stopping LMP processes, the Windows service and the tray
 * application, plus a product lookup table and a parser for char arrays. Executables are started
 * with Process.Start from the given folder or from the current base directory. The tray is closed
 * by finding its window by title and sending it a private message. CriaPedidoRestartLMP first
 * makes sure LMP.Easy is running and then writes a JSON restart request into the same folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace talnevan.lmp.comuns
{
    public class Util
    {
        /// <summary>
        /// Win32 window lookup by class and title; passing null for the class matches any class.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SendMessage(IntPtr h, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Dispose the Tray Icon
        /// </summary>
        public static void DisposeTrayIcon()
        {
            // The title searched for is Application.Tray in upper case, an underscore, then
            // Archives.ApplicationTray in upper case.
            var nTWnd = FindWindow(null, $"{Application.Tray.ToUpper()}_{Archives.ApplicationTray.ToUpper()}");
            if (nTWnd != IntPtr.Zero)
            {
                // 0x401 is WM_USER + 1, a message in the range that applications define for
                // themselves. SendMessage waits until the window has handled it, and nothing is
                // sent when no window is found.
                SendMessage(nTWnd, 0x401, IntPtr.Zero, IntPtr.Zero);
            }
        }
        /// <summary>
        /// Serialises AbreExe32 so two threads cannot both find LMP.Easy absent and start it twice.
        /// </summary>
        private static object _LockIniciaProcessoLMP = new object();

        /// <summary>
        /// Built on first read and reused after that; each of the nine ProdutosEnum values maps to
        /// a fixed unsigned number.
        /// </summary>
        private static Dictionary<ProdutosEnum, uint> _Produto;
        public static Dictionary<ProdutosEnum, uint> Produto
        {
            get
            {
                if (_Produto == null)
                {
                    _Produto = new Dictionary<ProdutosEnum, uint>();
                    _Produto.Add(ProdutosEnum.Easylink, 1480677972);
                    _Produto.Add(ProdutosEnum.MWSEasy, 2778514831);
                    _Produto.Add(ProdutosEnum.Guardian, 2497884754);
                    _Produto.Add(ProdutosEnum.PCLink, 1103029352);
                    _Produto.Add(ProdutosEnum.MWSPro, 1285979772);
                    _Produto.Add(ProdutosEnum.MIT, 3296155125);
                    _Produto.Add(ProdutosEnum.Especial_Geral, 930121277);
                    _Produto.Add(ProdutosEnum.WSGuardian, 2070662671);
                    _Produto.Add(ProdutosEnum.MIE, 3915134762); //CRC dos itens do monitor de estoque MIE     

                }
                return _Produto;
            }
        }

        /// <summary>
        /// Parses a fixed-width char field, turning NUL padding into '0' so it still parses.
        /// Example: {'1','2','\0'} becomes "120" and returns 120. Any non-digit content returns -1,
        /// and so does an empty array.
        /// </summary>
        public static int ConverteInteiro(char[] valor)
        {
            var strValor = new string(valor);
            var retorno = 0;
            if (!int.TryParse(strValor.Replace('\0', '0'), out retorno))
            {
                retorno = -1;
            }
            return retorno;
        }

        /// <summary>
        /// Cria um arquivo com o pedido de reiniciar o <see cref="Archives.ApplicationServiceName">Easy.exe</see>.
        /// </summary>
        public void CriaPedidoRestartLMP(string pastaApp)
        {
            // Makes sure LMP.Easy is running before the request file exists; this may block for
            // about three seconds.
            AbreExe32(pastaApp);
            EInfoPedidoStart infoPedido = new EInfoPedidoStart();
            infoPedido.TipoPedido = EnumTipoPedido.RestartLMPService;
            // Replaces any earlier request file with this one, written as UTF-8 JSON.
            File.WriteAllText(ObtemPedidoStart(pastaApp), Newtonsoft.Json.JsonConvert.SerializeObject(infoPedido), Encoding.UTF8);
        }

        /// <summary>
        /// Caminho do arquivo que contém o pedido de iniciar a aplicação.
        /// </summary>
        public static string ObtemPedidoStart(string pasta)
        {
            return Path.Combine(pasta, Archives.FileRestartAplicacao);
        }

        /// <summary>
        /// Inicia o executável LMP.Easy.exe na pasta informada por parâmetro caso este não esteja em execução.
        /// </summary>
        /// <param name="pasta">Pasta do executável LMP.Easy.exe</param>
        public static void AbreExe32(string pasta)
        {
            lock (_LockIniciaProcessoLMP)
            {
                // Checks by process name across the whole machine, not by path, so any process
                // named LMP.Easy counts as running.
                if (Process.GetProcessesByName("LMP.Easy").Length == 0)
                {
                    Process.Start(Path.Combine(pasta, "LMP.Easy.exe"));
                    // Sleeps three seconds after starting while still holding the lock, so every
                    // caller waiting on the lock waits too.
                    Thread.Sleep(3000);
                }
            }
        }

        /// <summary>
        /// Finaliza os processos do LMP.
        /// </summary>
        public static void StopLMPProcessesExceptService()
        {
            String removeProcess = Archives.ApplicationServiceName; //Não mata o Service 

            // Selects every process whose name starts with LMP except the one named
            // Archives.ApplicationServiceName; both comparisons are case-sensitive.
            foreach (var process in Process.GetProcesses().Where(q => q.ProcessName.StartsWith("LMP") && q.ProcessName != removeProcess))
            {
                try
                {
                    process.Kill();
                    // WaitForExit has no timeout, so the loop blocks until each killed process has
                    // ended.
                    process.WaitForExit();
                    Console.WriteLine("Process " + process.ProcessName + " terminado");
                }
                catch (Exception ex)
                {
                    // Failures go to the console, not to LoggerLMP, and the loop moves on to the
                    // next process.
                    Console.WriteLine("Falha ao finalizar o Serviço " + process.ProcessName + " " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Starts the Windows service named Archives.LMPServiceName when it is not running, waiting
        /// up to 30 seconds. Any failure, including a missing service, is logged and not rethrown.
        /// </summary>
        public static void IniciaServicoLMPSeNaoTiverAtivo()
        {
            String ServiceName = Archives.LMPServiceName;
            try
            {
                using (ServiceController ServicoLMP = new ServiceController(ServiceName))
                {
                    // Any state other than Running, paused or pending included, leads to a Start
                    // call.
                    if (ServicoLMP.Status != ServiceControllerStatus.Running)
                    {
                        LoggerLMP.GeraLog($"Iniciando o Serviço {ServiceName}...", CategoriaLogAplicacao.Informacao);

                        var timeOut = TimeSpan.FromSeconds(30);

                        ServicoLMP.Start();

                        // If Running is not reached within 30 seconds, this throws, the catch logs
                        // it, and the success message is never written.
                        ServicoLMP.WaitForStatus(ServiceControllerStatus.Running, timeOut);

                        LoggerLMP.GeraLog($"Serviço {ServiceName} iniciado", CategoriaLogAplicacao.Informacao);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerLMP.GeraLog($"Falha ao iniciar LMP.Service " + ex.Message, CategoriaLogAplicacao.Erro);
                return;
            }
        }

        /// <summary>
        /// Starts the tray executable from the base directory, unless a process with its file name
        /// is already running or the file is missing.
        /// </summary>
        public static void IniciaTrayIcon()
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Archives.ApplicationTray);

                if ((!(Process.GetProcessesByName(Path.GetFileNameWithoutExtension(dir)).Any())) && File.Exists(dir))
                {
                    Process.Start(dir);
                }
            }
            catch (Exception ex)
            {
                LoggerLMP.GeraLog($"Falha ao tentar iniciar o Tray: {ex.Message}", CategoriaLogAplicacao.Erro);
                return;
            }
        }

        public static void ReiniciaTrayIcon()
        {
            try
            {
                // Asks the running tray to close, then starts a new one without checking the
                // file's process list as IniciaTrayIcon does, so it does not wait for the old
                // process to exit.
                DisposeTrayIcon();

                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Archives.ApplicationTray);
                if (File.Exists(dir))
                {
                    Process.Start(dir);
                }
            }
            catch (Exception ex)
            {
                LoggerLMP.GeraLog($"Falha ao tentar iniciar o Tray: {ex.Message}", CategoriaLogAplicacao.Erro);
                return;
            }
        }
    }
}
