using CargaRemota.Controller;
using System;
using System.ServiceProcess;
using Alnolor.MGV7.Comuns;
using Alnolor.Componentes.Logger;

namespace CargaRemota
{
    public partial class srvCargaRemota : ServiceBase
    {
        #region Métodos - A partir daqui: O Windows Service em Questão...

        public srvCargaRemota()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ao Comando Start do Windows Service, inicia o trabalho:
        ///    1) Prepara o Controlador: Faz a Inicialização:
        ///         a) Lê os Parametros do XML
        ///         b) Em Função do Tipo (Carga ou Importação), inicia as respectivas threads!
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            // Exceptions are logged and rethrown, so the service does not report as started
            // when initialization fails.
            try
            {
                LojasController.Instancia.Inicializa();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroSistema, ex, this.GetType().Name, "OnStart");
                throw;
            }
        }

        /// <summary>
        /// Ao Comando Stop do Window Service, pede pro Controlador terminar de processar e encerra
        /// todo o trabalho!
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                // Both controllers share one try, so if the first Encerra throws, the TCP
                // controller is not stopped.
                LojasController.Instancia.Encerra();
                LojasControllerTCP.Instancia.Encerra();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroSistema, ex, this.GetType().Name, "OnStop");
            }
        }

        /// <summary>
        /// Pause stops both controllers as Stop does, but continuing only reinitializes
        /// LojasController, just like OnStart. These handlers are reached because
        /// CanPauseAndContinue is set to true.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                LojasController.Instancia.Encerra();
                LojasControllerTCP.Instancia.Encerra();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroSistema, ex, this.GetType().Name, "OnPause");
            }
        }

        protected override void OnContinue()
        {
            try
            {
                LojasController.Instancia.Inicializa();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroSistema, ex, this.GetType().Name, "OnContinue");
            }
        }

        /// <summary>
        /// Same stop sequence as OnStop, with errors logged rather than thrown.
        /// </summary>
        protected override void OnShutdown()
        {
            try
            {
                LojasController.Instancia.Encerra();
                LojasControllerTCP.Instancia.Encerra();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroSistema, ex, this.GetType().Name, "OnShutdown");
            }
            finally
            {
                // Placed in finally so the base shutdown runs even when stopping the controllers
                // fails.
                base.OnShutdown();
            }
        }

        #endregion
    }
}
