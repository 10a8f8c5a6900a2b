using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Alnolor.Componentes;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;

namespace talnevan.lmp.comuns
{
    /// <summary>
    /// Shared helpers of the LMP: proxy settings for the cloud calls (section [Proxy] of LMP.ini,
    /// kept until ResetProxySettings), machine data, version folders and message boxes.
    /// </summary>
    public static class HelperLMP
    {
        private static ProxySettingsTO mProxySettings;
        private static readonly object mBloqueioProxy = new object();

        public static ProxySettingsTO MontaProxySettingsLMP()
        {
            lock (mBloqueioProxy)
            {
                if (mProxySettings == null)
                {
                    IniFile ini = new IniFile(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComumInterop(), LMPIni.ARQUIVO_INI));
                    bool ativo;
                    bool.TryParse(ini.ReadValue("Proxy", "Ativo", "False"), out ativo);
                    mProxySettings = new ProxySettingsTO()
                    {
                        Ativo = ativo,
                        Host = ini.ReadValue("Proxy", "Host", string.Empty),
                        Porta = ini.ReadValue("Proxy", "Porta", string.Empty),
                        Usuario = ini.ReadValue("Proxy", "Usuario", string.Empty),
                        Senha = ini.ReadValue("Proxy", "Senha", string.Empty)
                    };
                }
                return mProxySettings;
            }
        }

        public static void ResetProxySettings()
        {
            lock (mBloqueioProxy)
            {
                mProxySettings = null;
            }
        }

        public static string GetMacAddress()
        {
            return (from nic in NetworkInterface.GetAllNetworkInterfaces()
                    where nic.OperationalStatus == OperationalStatus.Up && !string.IsNullOrEmpty(nic.GetPhysicalAddress().ToString())
                    select nic.GetPhysicalAddress().ToString()).FirstOrDefault();
        }

        public static InfoGatewayTO ObtemInformacosServico()
        {
            Process processo = Process.GetCurrentProcess();
            return new InfoGatewayTO()
            {
                Versao = VersaoLMP.VERSAO_LMP,
                MemoriaUtilizadaEmMb = (int)(processo.WorkingSet64 / (1024 * 1024)),
                QtdeProcessadores = Environment.ProcessorCount,
                SO64Bits = Environment.Is64BitOperatingSystem,
                WindowsVersion = Environment.OSVersion.VersionString,
                ComputerName = Environment.MachineName,
                EnderecosIP = string.Join(";", System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName()).Select(p => p.ToString())),
                PastaAplicativo = AppDomain.CurrentDomain.BaseDirectory,
                Linux = Environment.OSVersion.Platform == PlatformID.Unix,
                ProcessId = processo.Id,
                NumeroThreads = processo.Threads.Count
            };
        }

        public static void TiraReadOnlyArquivo(string arquivo)
        {
            FileInfo info = new FileInfo(arquivo);
            if (info.Exists && info.IsReadOnly)
                info.IsReadOnly = false;
        }

        public static void CriaArquivoVersaoTxt(string pasta, string versao)
        {
            File.WriteAllText(Path.Combine(pasta, "versao.txt"), versao.Trim());
        }

        /// <summary>
        /// The subfolder whose name is the highest version, or null when there is none.
        /// </summary>
        public static string EncontraPastaMaiorVersao(string pasta)
        {
            if (!Directory.Exists(pasta))
                return null;
            string maior = null;
            foreach (string sub in Directory.GetDirectories(pasta))
            {
                if (maior == null || MetodosShared.ComparaVersoesApp(ObtemNomePasta(sub), ObtemNomePasta(maior)) > 0)
                    maior = sub;
            }
            return maior;
        }

        public static string ObtemNomePasta(string pasta)
        {
            if (string.IsNullOrEmpty(pasta))
                return string.Empty;
            return new DirectoryInfo(pasta).Name;
        }

        public static void MostrarMensagem(string mensagem, MessageBoxIcon icone)
        {
            MessageBox.Show(mensagem, string.Empty, MessageBoxButtons.OK, icone);
        }

        public static void MostrarMensagem(string titulo, string mensagem, MessageBoxIcon icone)
        {
            MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, icone);
        }

        public static DialogResult MostrarMensagemSimNao(string titulo, string mensagem, MessageBoxIcon icone)
        {
            return MessageBox.Show(mensagem, titulo, MessageBoxButtons.YesNo, icone);
        }
    }
}
