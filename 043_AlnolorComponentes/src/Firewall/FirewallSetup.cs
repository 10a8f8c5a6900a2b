using System;
using System.ServiceProcess;
using Alnolor.Componentes;

namespace PRIRALIX.Componentes.Firewall
{
    /// <summary>
    /// Regras do Firewall do Windows (netsh advfirewall) para as portas e programas dos serviços.
    /// </summary>
    public static class FirewallSetup
    {
        public static bool VerificaSeWindowsFirewallEstaRodando()
        {
            ServiceController servico = Metodos.EncontraServico("MpsSvc");
            try
            {
                return servico != null && servico.Status == ServiceControllerStatus.Running;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool AdicionaPortaFirewall(string nomePorta, int porta, Metodos.TipoPortaComunicacaoEnum tipoPorta)
        {
            try
            {
                Metodos.ExecutaCmd("netsh", string.Format("advfirewall firewall add rule name=\"{0}\" dir=in action=allow protocol={1} localport={2}",
                    nomePorta, tipoPorta == Metodos.TipoPortaComunicacaoEnum.UDP ? "UDP" : "TCP", porta));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool AdicionaProgramaFirewall(string tituloPrograma, string appPath)
        {
            try
            {
                Metodos.ExecutaCmd("netsh", string.Format("advfirewall firewall add rule name=\"{0}\" dir=in action=allow program=\"{1}\" enable=yes",
                    tituloPrograma, appPath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
