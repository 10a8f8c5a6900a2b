using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration.Install;
using System.ServiceProcess;

namespace LMPService
{
    /// <summary>
    /// RunInstaller(true) lets InstallUtil find and run this installer.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        // Método que inicia o serviço durante o evento de pós instalação
        private void ProjectInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            // Waits at most 5 seconds (5000 ms) for the service to reach Running.
            IniciaServico(InstaladorServico.DisplayName, 5000);
        }

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        // Método que inicia o serviço, esperando que ele tenha sido iniciado corretamente
        // Caso ele exceda o timeout dado durante sua inicialização, a exceção é capturada e ignorada
        private void IniciaServico(string nomeServico, int timeoutMilisegundos)
        {
            // ServiceController also accepts the display name, so it finds the service installed
            // as LMPService.
            System.ServiceProcess.ServiceController servico = new System.ServiceProcess.ServiceController(nomeServico);

            // Errors from Start, such as the service already running, are swallowed too, so they
            // never make the installation fail.
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilisegundos);


                servico.Start();
                servico.WaitForStatus(ServiceControllerStatus.Running, timeout);

            }
            catch
            {
            }
            finally
            {
                servico.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.InstaladorServico = new System.ServiceProcess.ServiceInstaller();
            ServiceProcessInstaller processInstaller = new ServiceProcessInstaller();

            // AfterInstall vai executar após o método Install e antes de Commit
            this.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.ProjectInstaller_AfterInstall);

            // Adiciona os serviços instalados
            processInstaller.Installers.AddRange(new System.Configuration.Install.Installer[] {
                this.InstaladorServico});

            // Usa-se a conta do Sistema para executar o serviço
            processInstaller.Account = ServiceAccount.LocalSystem;
            processInstaller.Password = null;
            processInstaller.Username = null;

            // Descrição
            this.InstaladorServico.Description = "Serviço que gerencia o licenciamento e monitoramento dos produtos da Alnolor do Brasil";

            // Nome Amigável
            this.InstaladorServico.DisplayName = "Alnolor do Brasil - Licenciamento e Monitoramento Prix";

            // Nome de uso interno
            this.InstaladorServico.ServiceName = "LMPService";

            // Seta para iniciar o serviço junto com o sistema operacional
            this.InstaladorServico.StartType = ServiceStartMode.Automatic;



            // Uso o método para adicionar os instaladores
            base.Installers.AddRange(new Installer[]
            {
                    processInstaller

            });
        }

        #region Declaração de componentes da classe 

        private ServiceInstaller InstaladorServico;
        // Container para armazenar o(s) componente(s)
        private System.ComponentModel.IContainer components = null;

        // Método para fazer a liberação dos recursos alocados
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
