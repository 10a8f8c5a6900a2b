/*
 * Hosts the store controller singleton as a Windows service. Start and continue call Inicializa;
 * stop, pause and shutdown call Encerra. Each lifecycle handler logs any exception instead of
 * rethrowing it, so the service control manager still sees the transition complete. Custom control
 * codes 128 to 255 map onto EnumServicesCMD values; three of them run a database connection test.
 */
using System;
using System.ServiceProcess;
using Microsoft.Win32;
using Controle.Controller;
using System.ComponentModel;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;

namespace Controle
{
    public class srvControle : ServiceBase
    {
        private IContainer components;

        public srvControle()
        {
            InitializeComponent();
        }

        protected override void OnCustomCommand(int command)
        {
            // The service control manager accepts custom control codes only in the range 128 to
            // 255, so any other code is passed to the base class.
            if (128 <= command && command <= 255)
            {
                // The cast succeeds for any integer, including values not defined in the enum;
                // these match no case and do nothing.
                var valor = (EnumServicesCMD)command;
                switch (valor)
                {
                    // All three commands lead to the same connection test.
                    case EnumServicesCMD.TestedeConexaoComBD:
                    case EnumServicesCMD.ForcarCarregarLojas:
                    case EnumServicesCMD.CMD_TESTA_BANCO_CONTROLE:
                        LojasController.Instancia.TesteConexaoBD();
                        break;

                    //Comando não implementado
                    case EnumServicesCMD.CMD_IS_MGV_PROCESSANDO:
                        break;
                }

            }
            else
                base.OnCustomCommand(command);
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // A failed start is only logged, so the service still reports as running.
                LojasController.Instancia.Inicializa();
            }
            catch(Exception ex)
            {    LoggerApp.GeraLog( Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, "srvControle", "OnStart", true, true);    }            
        }

        protected override void OnStop()
        {
            try
            {
               LojasController.Instancia.Encerra();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, "srvControle", "OnStop", true, true);
            }            
        }

        protected override void OnPause()
        {
            try
            {
                // Pause performs the same shutdown as stop, and continue calls Inicializa again,
                // so the controller must support repeated Encerra and Inicializa calls.
                LojasController.Instancia.Encerra();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, "srvControle", "OnPause", true, true);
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
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, "srvControle", "OnContinue", true, true);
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
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, "srvControle", "OnShutdown", true, true);
            }
            finally
            {
                // The finally block makes sure the base shutdown handling runs even when Encerra
                // throws.
                base.OnShutdown();
            }            
        }

        protected override void Dispose(bool disposing)
        {
            // The null check is needed because InitializeComponent never assigns components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OnPause and OnContinue are only called while CanPauseAndContinue is true, and OnShutdown
        /// only while CanShutdown is true.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanPauseAndContinue = true;
            this.CanShutdown = true;
            this.ServiceName = "srvControle";
        }
    }
}
