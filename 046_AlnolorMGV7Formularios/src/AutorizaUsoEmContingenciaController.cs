using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.ContigenciaRede;
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios
{
    public class AutorizaUsoEmContingenciaController
    {
        /// <summary>
        /// Singleton da classe.
        /// </summary>
        static AutorizaUsoEmContingenciaController instancia;

        /// <summary>
        /// Thread que monitora a contingência, executada em loop até ser encerrada.
        /// </summary>
        Thread threadMonitoraContigencia;

        /// <summary>
        /// Estado atual da thread.
        /// </summary>
        EnumEstadoThreadContingencia estadoThread;

        private delegate void ExibeFormAvisoContingenciaCallback(int tentativa);

        public enum EnumEstadoThreadContingencia
        {
            Ativa,
            Inativa,
            Suspensa
        }

        /// <summary>
        /// Singleton da classe.
        /// </summary>
        /// <returns></returns>
        public static AutorizaUsoEmContingenciaController Instancia
        {
            get
            {
                if (instancia == null)
                {
                    // The lazy initialization is not synchronized, so the first access should come
                    // from a single thread.
                    instancia = new AutorizaUsoEmContingenciaController();
                }
                return instancia;
            }

        }

        /// <summary>
        /// Construtor padrao
        /// </summary>
        private AutorizaUsoEmContingenciaController()
        {
            estadoThread = EnumEstadoThreadContingencia.Inativa;
        }

        /// <summary>
        /// Inicia a thread que monitora a indisponibilidade da sincronização global.
        /// </summary>
        public void Inicia()
        {
            // Caso o monitoramento esteja inativo, cria nova thread.
            if (estadoThread == EnumEstadoThreadContingencia.Inativa)
            {
                // The state is set before Start, so the new thread's loop condition sees Ativa.
                this.estadoThread = EnumEstadoThreadContingencia.Ativa;
                threadMonitoraContigencia = new Thread(ThreadMonitoraFlagContingencia)
                {
                    Name = "threadMonitoraContigencia",
                    IsBackground = true
                };

                threadMonitoraContigencia.Start();
            }
            else
            {
                // Já passou por todo o ciclo inicial (Ativa/Inativa/Suspensa), somente sinaliza indicador estado como Ativa.
                if (estadoThread == EnumEstadoThreadContingencia.Suspensa)
                {
                    this.estadoThread = EnumEstadoThreadContingencia.Ativa;
                }
            }
        }
        /// <summary>
        /// Suspende a thread de monitoramento da contingência.
        /// </summary>
        public void Suspende()
        {
            estadoThread = EnumEstadoThreadContingencia.Suspensa;
        }

        /// <summary>
        /// Encerra o monitoramento da contingência.
        /// </summary>
        public void Encerra()
        {
            this.estadoThread = EnumEstadoThreadContingencia.Inativa;
        }

        public EnumEstadoThreadContingencia EstadoAtual
        {
            get
            {
                return estadoThread;
            }
        }

        /// <summary>
        /// Verifica periodicamente se houve nova indisponibilidade e exibe o aviso de contingência
        /// </summary>
        private void ThreadMonitoraFlagContingencia()
        {
            int tempoLoop = 0;
            int tentativas = 0;
            Stopwatch controleIntervalo = new Stopwatch();
            // Starting one minute in the past lets an unavailability recorded in the last minute
            // trigger the warning on the first check.
            DateTime ultimaVerificacao = DateTime.Now.AddMinutes(-1);
            // Encerra stops the loop by setting the state to Inativa; a later Inicia then starts a
            // new thread.
            while (estadoThread != EnumEstadoThreadContingencia.Inativa &&
                   Thread.CurrentThread == threadMonitoraContigencia)
            {
                // Verifica se está no estado ativo e já passou o tempo definido.
                if (estadoThread == EnumEstadoThreadContingencia.Ativa &&
                    controleIntervalo.ElapsedMilliseconds >= tempoLoop)
                {
                    // The first check runs at once because tempoLoop starts at 0; after that,
                    // checks run every 60 seconds.
                    tempoLoop = 60000;
                    // Para a contagem e verifica as pendências.
                    controleIntervalo.Stop();

                    try
                    {
                        if(ConfiguracaoSistemaNegocio.SincronizacaoGlobalAtiva())
                        {
                            DateTime? dataUltimaIndisponibilidade = ConfiguracaoSistemaNegocio.ObtemDataUltimaVerificaoWSGlobal();

                            // The warning is shown only when the recorded unavailability date is
                            // later than the last one already handled, so the same event never
                            // warns twice.
                            if (dataUltimaIndisponibilidade != null && dataUltimaIndisponibilidade > ultimaVerificacao)
                            {
                                ultimaVerificacao = Convert.ToDateTime(dataUltimaIndisponibilidade);
                                // This call blocks the monitor thread until the user closes the
                                // modal warning.
                                ExibeFormAvisoContingencia(tentativas);
                            }

                            if (dataUltimaIndisponibilidade != null)
                                ultimaVerificacao = Convert.ToDateTime(dataUltimaIndisponibilidade);
                        }

                        // Counts completed checks, including checks made while global sync is off;
                        // exceptions skip the increment.
                        tentativas++;
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.AplicacaoErro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    }

                    // Reinicia a contagem.
                    controleIntervalo.Restart();
                }
                // Polling every 500 ms lets Suspende and Encerra take effect within half a second,
                // without waiting for the minute to pass.
                Thread.Sleep(500);
            }
        }

        private void ExibeFormAvisoContingencia(int tentativa)
        {
            // The first open form is used to marshal the call onto the UI thread; at least one
            // form must be open.
            if (Application.OpenForms[0].InvokeRequired)
            {
                ExibeFormAvisoContingenciaCallback d = ExibeFormAvisoContingencia;
                Application.OpenForms[0].Invoke(d, new object[] { tentativa });
            }
            else
            {
                using (frAvisoContingencia formAviso = new frAvisoContingencia(tentativa))
                {
                    formAviso.TopMost = true;
                    formAviso.ShowDialog();
                }
            }
        }
    }
}
