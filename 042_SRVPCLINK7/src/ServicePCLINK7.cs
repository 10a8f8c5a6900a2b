using System.ServiceProcess;
using SRV_PCLINK7.Controlador;

namespace SRV_PCLINK7
{
    /// <summary>
    /// Windows service of the PCLink 7: runs the ControllerService loop while the service is
    /// started.
    /// </summary>
    public class ServicePCLINK7 : ServiceBase
    {
        private ControllerService controller = new ControllerService();

        public ServicePCLINK7()
        {
            ServiceName = "ServicePCLINK7";
        }

        public void Inicia()
        {
            controller.Inicializa();
        }

        protected override void OnStart(string[] args)
        {
            Inicia();
        }

        protected override void OnStop()
        {
            controller.Encerra();
            controller.Dispose();
        }
    }
}
