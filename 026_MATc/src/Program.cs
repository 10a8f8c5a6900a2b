/*
 * Closes a fixed set of related programs and then starts the updater Atualizador.exe from the
 * MAT.NET subfolder next to this executable. If the switch /INICIAMGVCOMOADMINISTRADOR is given,
 * it instead closes MGV7Central.exe and restarts it with elevation, and does nothing else. Main
 * reads the arguments first, then either takes that path or does the close-then-launch sequence.
 * An optional /PASTACONEXAOBANCO= value is passed through to the updater.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace MATc
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                string sPastaConexaoBanco = "";
                if (args.Length != 0)
                    sPastaConexaoBanco = RecuperaLocalConexaoBanco(args);

                // The elevation switch is checked before any waiting or closing, so that run never
                // starts the updater.
                if ((args.Length != 0) && (VerificaSeDeveReinciarOMGVComoAdministrador(args)))
                {
                    ReiniciaMGVComoAdministrador();
                    return;
                }

                string sArqAtualizador = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MAT.NET"), "Atualizador.exe");
                Thread.Sleep(3000);

                EncerraProcesso("MGV7Central.exe");
                EncerraProcesso("MGV7Monitor.exe");
                EncerraProcesso("CargaRemota.exe");
                EncerraProcesso("Controle.exe");
                EncerraProcesso("GerenciadorWeb.exe");
                EncerraProcesso("Contigencia.exe");
                EncerraProcesso("TScan.exe");

                if (File.Exists(sArqAtualizador))
                {
                    // An empty or absent folder value starts the updater with no arguments at all.
                    if (!String.IsNullOrEmpty(sPastaConexaoBanco))
                        Process.Start(sArqAtualizador, "/PASTACONEXAOBANCO=" + sPastaConexaoBanco);
                    else
                        Process.Start(sArqAtualizador);
                    return;
                }
                else
                {
                    Console.WriteLine(sArqAtualizador + " não encontrado!");
                    // Waits for Enter so the message stays visible. The exception path below
                    // prints without waiting.
                    Console.ReadLine();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private static string RecuperaLocalConexaoBanco(string[] args)
        {
            // The prefix match ignores case and takes the first matching argument. For example,
            // "/PastaConexaoBanco=Dados" yields "Dados", and a bare "/PASTACONEXAOBANCO=" yields
            // "".
            string sPastaConexaoBanco = args.FirstOrDefault(p => p.ToUpper().StartsWith("/PASTACONEXAOBANCO="));

            if (!string.IsNullOrEmpty(sPastaConexaoBanco))
                return sPastaConexaoBanco.Remove(0, (sPastaConexaoBanco.IndexOf('=') + 1));

            return "";
        }

        private static bool VerificaSeDeveReinciarOMGVComoAdministrador(string[] args)
        {
            return args.Any(p => p.ToUpper().StartsWith("/INICIAMGVCOMOADMINISTRADOR"));
        }

        private static void EncerraProcesso(string nomeProcesso)
        {
            try
            {
                bool achou = true;
                Stopwatch sw = new Stopwatch();
                sw.Restart();

                // Repeats the scan until a full pass finds no match or 30 seconds have passed. It
                // sleeps one second after each pass that killed something.
                while (achou && sw.Elapsed.TotalSeconds <= 30)
                {
                    achou = false;

                    foreach (Process processo in Process.GetProcesses())
                    {
                        // ProcessName has no extension, so "MGV7Central.exe" is compared as
                        // "MGV7CENTRAL".
                        var nomeExecutavel = Path.GetFileNameWithoutExtension(nomeProcesso.ToUpper());

                        if (processo.ProcessName.ToUpper().Equals(nomeExecutavel))
                        {
                            processo.Kill();
                            achou = true;
                        }
                    }

                    if (achou)
                        Thread.Sleep(1000);
                }
            }
            catch (Exception)
            {
            }
        }

        private static void ReiniciaMGVComoAdministrador()
        {
            string mgv7 = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MGV7Central.exe");

            FileInfo infoMGV7 = new FileInfo(mgv7);
            // Returns silently when MGV7Central.exe is not beside this executable.
            if (!infoMGV7.Exists)
                return;

            Program.EncerraProcesso("MGV7Central.exe");

            ProcessStartInfo startInfo = new ProcessStartInfo(mgv7);

            startInfo.UseShellExecute = true;
            // The "runas" verb needs UseShellExecute and asks Windows to start the program
            // elevated.
            startInfo.Verb = "runas";

            Process p = Process.Start(startInfo);
        }
    }
}
