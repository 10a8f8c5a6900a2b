using System;
using System.Diagnostics;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;

namespace CargaRemota
{
    /// <summary>
    /// Binds the HTTPS certificate (thumbprint) to the web service port, and removes the binding,
    /// through the system's netsh http sslcert.
    /// </summary>
    public static class CertificateHelper
    {
        public static void VinculaCertificadoDigitaNoServico(int porta, string certificadoDigital, string guidAplicacao)
        {
            ExecutaNetsh(string.Format("http add sslcert ipport=0.0.0.0:{0} certhash={1} appid={{{2}}}", porta, certificadoDigital, guidAplicacao));
        }

        public static void DesvinculaCertificadoDigitalDoServico(int porta)
        {
            ExecutaNetsh(string.Format("http delete sslcert ipport=0.0.0.0:{0}", porta));
        }

        private static void ExecutaNetsh(string argumentos)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("netsh", argumentos);
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                using (Process processo = Process.Start(info))
                {
                    processo.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, typeof(CertificateHelper).Name, "netsh " + argumentos + ": " + ex.Message, CategoriaLogAplicacao.Erro);
            }
        }
    }
}
