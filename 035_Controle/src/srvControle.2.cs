using System;
using System.ServiceProcess;
using Controle.JobObjects.FilaMemoria;
using Controle.Serial;
using Controle.Controller;
using Alnolor.MGV7.Comunicacao.Job;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.PriralixPerifServico;
using System.Data.SqlClient;
using cloud.zalvivik.comuns;
using cloud.zalvivik.MGV.Negocio;
using Alnolor.MGV7.Comuns.Controller;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Monitoramento;
using PRIRALIX.MGV7.Comunicacao.Util;
using Alnolor.MGV7.Comuns.Negocio.PrecoErrado;
using Alnolor.MGV7.Comuns.Negocio;
using Alnolor.MGV7.Comuns.Enums;
using cloud.zalvivik.MGV.Comunicacao.Negocio;
using Alnolor.MGV7.Comuns.Helper;
using Alnolor.MGV7.Comuns.SAL.Helpers;
using PRIRALIX7.Comunicacao.Integracao.N7.Comuns;
using Alnolor.MGV7.Comuns.LicencaManager.Enumeracoes;
using cloud.zalvivik.MGV.Comunicacao;
using Alnolor.MGV7.Comuns.Servicos;
using cloud.zalvivik.MGV.Shared.Monitoramento;
using Alnolor.MGV7.Comuns.PerifericoInteligenteFenleLor;
using Alnolor.MGV7.Comuns.PriralixPerifServico.Impressora;
using Alnolor.MGV7.Comuns.Negocio.PEP;
using PRIRALIX7.MGV.DAO;
using Alnolor.MGV7.Comuns.LimparLojaRevendedor;
using Alnolor.MGV7.Comuns.Comunicacao;
using cloud.zalvivik.MGV.Negocio.CEP;
using cloud.zalvivik.MGV.Negocio.PEP;
using Alnolor.MGV7.Comuns.Negocio.EFD;

namespace Controle
{    
    public class srvControle : ServiceBase
    {          
        public srvControle()
        {
            InitializeComponent();
        }

        protected override void OnCustomCommand(int command)
        {
            // Windows reserves codes 0 to 127 for system controls, so only 128 to 255 are read as
            // this service's own commands.
            if ((command >= 128) && (command <= 255))
            {
                // A value in range with no matching member still casts and simply matches no case.
                EnumServicesCMD comando = (EnumServicesCMD)command;

                switch (comando)
                {
                    //Comando não implementado
                    case EnumServicesCMD.CMD_IS_MGV_PROCESSANDO:
                        break;

                    case EnumServicesCMD.CMD_TESTA_BANCO_CONTROLE:
                        {
                            LojasController.Instancia.TesteConexaoBD();
                            break;
                        }
                }

                // In-range commands stop here and never reach the base handler.
                return;
            }

            // Codes outside 128 to 255 go to the default handling.
            base.OnCustomCommand(command);
        }
           
        protected override void OnStart(string[] args)
        {
            try
            {               
                // A failure here is logged and not rethrown, so the service still reports as
                // started.
                LojasController.Instancia.Inicializa();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, "srvControle", "OnStart", true, true);      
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
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, "srvControle", "OnStop", true, true);      
            }    
        }

        /// <summary>
        /// Pausing shuts the controller down exactly as stopping does, and resuming starts it
        /// again, so nothing carries over across a pause.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                LojasController.Instancia.Encerra();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, "srvControle", "OnPause", true, true);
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
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, "srvControle", "OnContinue", true, true);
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
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, "srvControle", "OnShutdown", true, true);
            }
            finally
            {                
                // Runs even when shutting down the controller throws, so the base shutdown always
                // happens.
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

        #region Private Members
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Pause and continue requests only reach OnPause and OnContinue because
        /// CanPauseAndContinue is true. ServiceName must match the name the service is installed
        /// under.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanPauseAndContinue = true;
            this.ServiceName = "srvControle";
        }
        #endregion
    }
}
