/*
 * Runs a polling loop on its own thread that, while cloud licensing is enabled, keeps one
 * IoTBatchSender per license Id, refreshes it with the current license data and processes its
 * queue about every 100 ms. Start creates and launches that thread under a lock, guarded by
 * _process, so a call while the loop is running does nothing. Run checks whether settings need
 * reloading every 10 minutes, logs errors from a single pass and keeps looping. Setting _process
 * to false ends the loop after the current pass.
 */
using System;
using System.Threading;
using System.Diagnostics;
using Alnolor.Componentes.Logger;
using talnevan.lmp.comuns.Log;
using cloud.zalvivik.LMP.Shared;
using System.Collections.Generic;
using talnevan.lmp.comuns.TOs;

namespace talnevan.lmp.comuns
{
    /// <inheritdoc cref="DeviceLicenseService"/>
    internal sealed class LicenseSyncWorker : DeviceLicenseService
    {
        /// <summary>
        /// Shared by Start and Run: true while the loop should keep running or a thread is
        /// starting.
        /// </summary>
        bool _process;
        Thread proc_sistemaCloud;
        Stopwatch reloadLicense = new Stopwatch();
        object lockProc = new object();

        public LicenseSyncWorker() { }

        /// <summary>
        /// Inicia a thread que processa periodicamente as licenças do LMP junto ao Sistema Cloud.
        /// </summary>
        public void Start(bool executa_em_thread)
        {
            // Makes the check and set of _process atomic, so concurrent Start calls cannot launch
            // two threads.
            lock (lockProc)
            {
                if (!_process)
                {
                    try
                    {
                        proc_sistemaCloud = new Thread(new ThreadStart(Run));
                        proc_sistemaCloud.Name = "SistemaCloud lmp";
                        // A background thread does not keep the process alive, so passing true
                        // lets the application exit while the loop runs.
                        proc_sistemaCloud.IsBackground = executa_em_thread;

                        // Set before Start so the new thread's while condition sees true from its
                        // first check.
                        _process = true;

                        proc_sistemaCloud.Start();
                    }
                    catch (Exception ex)
                    {
                        // Reset so that a later Start call can try again.
                        _process = false;
                        String _App = DescribeProcess(Process.GetCurrentProcess());

                        LoggerLMP.GeraLog(StringDecoder.ff(-400555339) + _App + Environment.NewLine +
                            ex.Message +
                            Environment.NewLine +
                            ex.StackTrace, CategoriaLogAplicacao.LogErroAplicacao);
                    }
                }
            }
        }

        public void Run()
        {
            try
            {
                LogIoT(StringDecoder.ff(-400556016), System.Reflection.MethodBase.GetCurrentMethod().Name, GetType().Name);

                reloadLicense.Restart();
                Stopwatch reloadTime = new Stopwatch();

                int vInterval = 100;
                Dictionary<string, IoTBatchSender> procRegioes = new Dictionary<string, IoTBatchSender>();

                while (_process)
                {
                    try
                    {
                        // On the first pass reloadTime is not running, so the check runs at once;
                        // after that it runs when 10 or more minutes have elapsed.
                        if (!reloadTime.IsRunning || reloadTime.Elapsed.TotalMinutes >= 10)
                        {
                            LogIoT(StringDecoder.ff(-400555977), System.Reflection.MethodBase.GetCurrentMethod().Name, GetType().Name);
                            reloadTime.Restart();

                            //Verifica se é necessário recarregar as configurações.
                            LMPIni.VerificaSePrecisaRecarregar();
                        }

                        if (IsLicenseCloudEnabled())
                        {
                            foreach (DadoLicencaLMP item in Licenses())
                            {
                                // Senders are created once per license Id and reused on later
                                // passes; the shown code never removes them.
                                if (!procRegioes.ContainsKey(item.Id))
                                {
                                    procRegioes.Add(item.Id, new IoTBatchSender(item, StringCache(), String.Empty));
                                }

                                procRegioes[item.Id].UpdateLicense(item, String.Empty);
                                procRegioes[item.Id].ProcessQueue();
                            }
                        }
                        Thread.Sleep(vInterval);
                    }
                    catch (Exception ex)
                    {
                        string _returnErrTela = ex.ToString();
                        LoggerLMP.GeraLog(StringDecoder.ff(-400555831) + _returnErrTela + Environment.NewLine, CategoriaLogAplicacao.LogErroAplicacao);
                        // Brief pause so a repeating failure does not spin the loop at full speed.
                        Thread.Sleep(10);
                    }
                }
                proc_sistemaCloud = null;
            }
            catch (Exception ex)
            {
                string _returnErrTela = ex.ToString();
                LoggerLMP.GeraLog(StringDecoder.ff(-400555831) + _returnErrTela + Environment.NewLine, CategoriaLogAplicacao.LogErroAplicacao);
            }
            finally
            {
                // Runs however Run exits, so Start can launch a new thread afterwards.
                _process = false;
            }
        }
    }
}
