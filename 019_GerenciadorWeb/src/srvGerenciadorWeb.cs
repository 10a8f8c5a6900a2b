using Alnolor.Componentes.Logger;
using GerenciadorWeb.Controller;
using System;
using System.ComponentModel;
using System.ServiceProcess;

namespace GerenciadorWeb
{
    /// <summary>
    /// Windows service host. Start and continue call the controller's Inicializa, while stop, pause
    /// and shutdown call Encerra.
    /// </summary>
    public class srvGerenciadorWeb : ServiceBase
    {
        private IContainer components;

        public srvGerenciadorWeb()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exceptions are logged to the text file and rethrown, so the service fails to start
        /// when Inicializa throws.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                LojasController.Instancia.Inicializa();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name, ex.Message, CategoriaLogAplicacao.Erro);
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                LojasController.Instancia.Encerra();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name, ex.Message, CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Pause stops the controller completely, so OnContinue has to initialise it again from
        /// scratch.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                LojasController.Instancia.Encerra();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name, ex.Message, CategoriaLogAplicacao.Erro);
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
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name, ex.Message, CategoriaLogAplicacao.Erro);
                throw;
            }
        }

        protected override void OnShutdown()
        {
            try
            {
                LojasController.Instancia.Encerra();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, this.GetType().Name, ex.Message, CategoriaLogAplicacao.Erro);
            }
            finally
            {
                // The base shutdown still runs when Encerra throws.
                base.OnShutdown();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CanPauseAndContinue = true;
            this.CanShutdown = true;
            this.ServiceName = "srvGerenciadorWeb";
        }
    }
}
