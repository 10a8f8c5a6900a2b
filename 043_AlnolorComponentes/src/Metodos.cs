using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.MCA;
using Microsoft.Win32;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Funções utilitárias comuns: conversões de valores de banco, bytes, BCD e estruturas, caminhos,
    /// execução de programas e informações da máquina.
    /// </summary>
    public static class Metodos
    {
        public const string NULO = "\0";

        /// <summary>Codificação de um byte por caractere usada nos protocolos.</summary>
        private static readonly Encoding CodificacaoBytes = Encoding.GetEncoding(28591);

        public enum TipoPortaComunicacaoEnum { TCP, UDP, TCP_IP }

        public enum VersaoSQLServer { SQL2008, SQL2012, SQL2014 }

        /// <summary>Nomes de tabelas usados fora das descrições de BD_SQL.</summary>
        public static class Tabela
        {
            public const string tbAcessosAPIPerfil = "tbAcessosAPIPerfil";
            public const string tbLogRequisicaoAPI = "tbLogRequisicaoAPI";
        }

        #region Textos
        /// <summary>
        /// Textos numerados cuja tabela não está no código: devolve o próprio número como texto.
        /// </summary>
        public static string Texto(int codigo)
        {
            return codigo.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #region Valores nulos e de banco
        public static string NullAsString(this object valor)
        {
            return valor == null || valor == DBNull.Value ? string.Empty : valor.ToString();
        }

        public static string NullOrEmptyAsString(string valor, string padrao)
        {
            return string.IsNullOrEmpty(valor) || valor.Trim().Length == 0 ? padrao : valor;
        }

        public static int NullAsInt(object valor, int padrao)
        {
            return TryConvert(valor, padrao);
        }

        public static double NullAsDouble(object valor, double padrao)
        {
            return TryConvert(valor, padrao);
        }

        public static byte[] NullAsByteArray(object valor)
        {
            return valor as byte[] ?? new byte[0];
        }

        public static object NullAsDBNull(this object valor)
        {
            return valor ?? DBNull.Value;
        }

        public static object NullIntAsDBNull(this int? valor)
        {
            return valor.HasValue ? (object)valor.Value : DBNull.Value;
        }

        public static object DBNullAsNull(this object valor)
        {
            return valor == DBNull.Value ? null : valor;
        }

        public static string DBNullAsString(this object valor)
        {
            return NullAsString(valor);
        }

        public static int DBNullAsInt(this object valor, int padrao = 0)
        {
            return TryConvert(valor, padrao);
        }

        public static int? DBNullAsIntNullable(this object valor)
        {
            if (valor == null || valor == DBNull.Value)
                return null;
            return Convert.ToInt32(valor);
        }

        public static short DBNullAsShort(object valor, short padrao = 0)
        {
            return TryConvert(valor, padrao);
        }

        public static double DBNullAsDouble(object valor, double padrao = 0d)
        {
            return TryConvert(valor, padrao);
        }

        public static decimal DBNullAsDecimal(object valor, decimal padrao)
        {
            return TryConvert(valor, padrao);
        }

        public static bool DBNullAsBoolean(this object valor)
        {
            if (valor == null || valor == DBNull.Value)
                return false;
            if (valor is bool b)
                return b;
            string texto = valor.ToString().Trim();
            if (bool.TryParse(texto, out b))
                return b;
            int numero;
            if (int.TryParse(texto, out numero))
                return numero != 0;
            return texto.Equals("S", StringComparison.OrdinalIgnoreCase);
        }

        public static DateTime DBNullAsDateTime(this object valor)
        {
            return valor == null || valor == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(valor);
        }

        public static DateTime? DBNullAsDateTimeNullable(this object valor)
        {
            return valor == null || valor == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(valor);
        }

        public static byte[] DBNullAsByteArray(object valor)
        {
            return valor == DBNull.Value ? null : valor as byte[];
        }

        /// <summary>Menor data aceita pelo SQL Server (datetime).</summary>
        public static DateTime DateTimeMinSQL()
        {
            return new DateTime(1753, 1, 1);
        }

        /// <summary>Converte o valor para o tipo do padrão; devolve o padrão se o valor for nulo ou inválido.</summary>
        public static T TryConvert<T>(object valor, T padrao)
        {
            if (valor == null || valor == DBNull.Value)
                return padrao;
            try
            {
                if (valor is string texto)
                {
                    texto = texto.Trim();
                    if (texto.Length == 0)
                        return padrao;
                    return (T)Convert.ChangeType(texto, typeof(T), CultureInfo.CurrentCulture);
                }
                return (T)Convert.ChangeType(valor, typeof(T), CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return padrao;
            }
        }

        /// <summary>Converte texto numérico de protocolo (ponto ou vírgula decimal) em float.</summary>
        public static float ToDecimal(string valor, float padrao)
        {
            float resultado;
            if (valor != null && float.TryParse(valor.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out resultado))
                return resultado;
            return padrao;
        }

        public static bool IsInteger(string valor)
        {
            long numero;
            return long.TryParse(valor, out numero);
        }

        public static bool ConvertIntToBool(int valor)
        {
            return valor != 0;
        }
        #endregion

        #region Textos e caminhos
        public static string CompletaStr(string texto, char caractere, int tamanho)
        {
            return NullAsString(texto).PadRight(tamanho, caractere);
        }

        public static string TruncString(this string texto, int tamanho)
        {
            texto = NullAsString(texto);
            return texto.Length > tamanho ? texto.Substring(0, tamanho) : texto;
        }

        public static string RTrim(string texto)
        {
            return NullAsString(texto).TrimEnd();
        }

        public static string TiraZerosEsquerda(string texto)
        {
            return NullAsString(texto).TrimStart('0');
        }

        public static string TirarAcento(string texto)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in NullAsString(texto).Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>Substitui todas as ocorrências sem diferenciar maiúsculas e minúsculas.</summary>
        public static string ReplaceEx(string original, string procurado, string substituto)
        {
            return Regex.Replace(original, Regex.Escape(procurado), (substituto ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        /// <summary>Indica se o nome tem caracteres fora de letras, dígitos e sublinhado.</summary>
        public static bool VerificaSeHaCaracteresInvalidos(string texto)
        {
            return !Regex.IsMatch(NullAsString(texto), "^[A-Za-z0-9_]*$");
        }

        public static string GetValorHexa(object codigo)
        {
            long valor;
            return long.TryParse(NullAsString(codigo).Trim(), out valor) ? valor.ToString("X") : string.Empty;
        }

        public static string IncluiBarra(string caminho)
        {
            caminho = NullAsString(caminho);
            if (caminho.EndsWith("\\") || caminho.EndsWith("/"))
                return caminho;
            return caminho + Path.DirectorySeparatorChar;
        }

        public static string IncludeTrailingBackslash(string caminho)
        {
            return IncluiBarra(caminho);
        }

        public static string CompositeFullPath(string caminho, string arquivo)
        {
            return IncluiBarra(caminho) + NullAsString(arquivo).TrimStart('\\', '/');
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetGetConnection(string localName, StringBuilder remoteName, ref int length);

        /// <summary>Troca a letra de uma unidade de rede mapeada pelo caminho UNC.</summary>
        public static string GetUNCPath(string caminho)
        {
            if (string.IsNullOrEmpty(caminho) || caminho.Length < 2 || caminho[1] != ':' || Environment.OSVersion.Platform != PlatformID.Win32NT)
                return caminho;
            StringBuilder remoto = new StringBuilder(512);
            int tamanho = remoto.Capacity;
            if (WNetGetConnection(caminho.Substring(0, 2), remoto, ref tamanho) == 0)
                return remoto.ToString().TrimEnd('\\') + caminho.Substring(2);
            return caminho;
        }

        public static Stream GenerateStreamFromString(string texto)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(texto ?? string.Empty));
        }

        /// <summary>Compara versões "a.b.c": negativo, zero ou positivo como string.Compare.</summary>
        public static int ComparaVersoesApp(string versao1, string versao2)
        {
            string[] p1 = NullAsString(versao1).Trim().Split('.');
            string[] p2 = NullAsString(versao2).Trim().Split('.');
            for (int i = 0; i < Math.Max(p1.Length, p2.Length); i++)
            {
                long n1 = i < p1.Length ? TryConvert(p1[i], 0L) : 0;
                long n2 = i < p2.Length ? TryConvert(p2[i], 0L) : 0;
                if (n1 != n2)
                    return n1 < n2 ? -1 : 1;
            }
            return 0;
        }
        #endregion

        #region Bytes, BCD e estruturas
        public static byte[] ConvertStringToByteList(string texto)
        {
            return CodificacaoBytes.GetBytes(texto ?? string.Empty);
        }

        public static string ConvertByteListToString(this byte[] dados)
        {
            return dados == null ? string.Empty : CodificacaoBytes.GetString(dados);
        }

        public static string ConvertByteListToHexadecimal(byte[] dados, bool separaComEspaco)
        {
            if (dados == null)
                return string.Empty;
            return string.Join(separaComEspaco ? " " : string.Empty, dados.Select(b => b.ToString("X2")));
        }

        public static byte[] ConvertHexadecimalToByteList(string hexa)
        {
            string limpo = Regex.Replace(NullAsString(hexa), "[^0-9A-Fa-f]", string.Empty);
            byte[] resultado = new byte[limpo.Length / 2];
            for (int i = 0; i < resultado.Length; i++)
                resultado[i] = Convert.ToByte(limpo.Substring(i * 2, 2), 16);
            return resultado;
        }

        public static void MemSet(byte[] destino, byte valor)
        {
            for (int i = 0; i < destino.Length; i++)
                destino[i] = valor;
        }

        public static void CopyMemory(IntPtr destino, byte[] origem, int tamanho)
        {
            Marshal.Copy(origem, 0, destino, tamanho);
        }

        public static byte[] StructureToByteArray(object estrutura)
        {
            int tamanho = Marshal.SizeOf(estrutura);
            byte[] resultado = new byte[tamanho];
            IntPtr ptr = Marshal.AllocHGlobal(tamanho);
            try
            {
                Marshal.StructureToPtr(estrutura, ptr, false);
                Marshal.Copy(ptr, resultado, 0, tamanho);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return resultado;
        }

        public static void ByteArrayToStructure<T>(byte[] dados, ref T estrutura)
        {
            // Callers box the structure into an object, so its layout is the runtime type's.
            Type tipo = estrutura != null ? estrutura.GetType() : typeof(T);
            int tamanho = Marshal.SizeOf(tipo);
            byte[] buffer = new byte[tamanho];
            Array.Copy(dados, buffer, Math.Min(tamanho, dados.Length));
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                estrutura = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), tipo);
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>Compacta dígitos ASCII em BCD: dois dígitos por byte, o mais significativo primeiro.</summary>
        public static void AsciiToBcd(byte[] ascii, int tamanhoBcd, byte[] bcd)
        {
            for (int i = 0; i < tamanhoBcd; i++)
                bcd[i] = (byte)(((ascii[i * 2] - '0') << 4) | ((ascii[i * 2 + 1] - '0') & 0x0F));
        }

        /// <summary>Como AsciiToBcd, com os bytes BCD em ordem invertida (menos significativo primeiro).</summary>
        public static void AsciiToBcdInv(byte[] ascii, int tamanhoBcd, byte[] bcd)
        {
            for (int i = 0; i < tamanhoBcd; i++)
                bcd[tamanhoBcd - 1 - i] = (byte)(((ascii[i * 2] - '0') << 4) | ((ascii[i * 2 + 1] - '0') & 0x0F));
        }

        public static void BcdToAscii(byte[] bcd, int tamanhoBcd, byte[] ascii)
        {
            for (int i = 0; i < tamanhoBcd; i++)
            {
                ascii[i * 2] = (byte)('0' + (bcd[i] >> 4));
                ascii[i * 2 + 1] = (byte)('0' + (bcd[i] & 0x0F));
            }
        }

        public static void BcdToAsciiInv(byte[] bcd, int tamanhoBcd, byte[] ascii)
        {
            for (int i = 0; i < tamanhoBcd; i++)
            {
                byte b = bcd[tamanhoBcd - 1 - i];
                ascii[i * 2] = (byte)('0' + (b >> 4));
                ascii[i * 2 + 1] = (byte)('0' + (b & 0x0F));
            }
        }
        #endregion

        #region Compactação e criptografia
        public static string ZipObjToBase64(string texto)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                {
                    byte[] dados = Encoding.UTF8.GetBytes(texto ?? string.Empty);
                    zip.Write(dados, 0, dados.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>Compacta um arquivo num zip; o último parâmetro é o tempo máximo (ms) de espera pelo arquivo livre.</summary>
        public static void CompactaArquivo(string arquivo, string arquivoZip, bool apagaOriginal, int tempoEspera)
        {
            DateTime limite = DateTime.Now.AddMilliseconds(tempoEspera);
            while (true)
            {
                try
                {
                    if (File.Exists(arquivoZip))
                        File.Delete(arquivoZip);
                    using (ZipArchive zip = ZipFile.Open(arquivoZip, ZipArchiveMode.Create))
                        zip.CreateEntryFromFile(arquivo, Path.GetFileName(arquivo));
                    break;
                }
                catch (IOException)
                {
                    if (DateTime.Now > limite)
                        throw;
                    System.Threading.Thread.Sleep(100);
                }
            }
            if (apagaOriginal)
                File.Delete(arquivo);
        }

        public static string CriptografaValor(string valor)
        {
            using (Criptografia cripto = new Criptografia())
                return cripto.CriptografaDado(valor);
        }

        public static string DescriptografaValor(string valor)
        {
            using (Criptografia cripto = new Criptografia())
                return cripto.DescriptografaDado(valor);
        }
        #endregion

        #region Banco de dados
        public static void BaixaNivelIsolamento(bool baixarNivelIsolamento, SqlConnection conexao)
        {
            if (baixarNivelIsolamento)
                using (SqlCommand cmd = new SqlCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED", conexao))
                    cmd.ExecuteNonQuery();
        }

        public static void RetornaNivelIsolamento(bool baixarNivelIsolamento, SqlConnection conexao)
        {
            if (baixarNivelIsolamento && conexao.State == ConnectionState.Open)
                using (SqlCommand cmd = new SqlCommand("SET TRANSACTION ISOLATION LEVEL READ COMMITTED", conexao))
                    cmd.ExecuteNonQuery();
        }

        /// <summary>Executa o instalador do SQL Server que acompanha o produto, criando a instância pedida.</summary>
        public static void InstalaSQL(string instancia, VersaoSQLServer versao)
        {
            string setup = CompositeFullPath(CompositeFullPath(InfoProduto.AreaSalvacaoDadosComumInterop(), versao.ToString()), "SETUP.EXE");
            ExecutaPrograma(setup, string.Format("/QS /ACTION=Install /FEATURES=SQLENGINE /INSTANCENAME={0} /SECURITYMODE=SQL /TCPENABLED=1 /IACCEPTSQLSERVERLICENSETERMS", instancia),
                true, false, true, ProcessWindowStyle.Hidden);
        }
        #endregion

        #region Programas, serviços e sistema
        public static bool ExecutaPrograma(string programa, string parametros, bool aguardaTermino, bool utilizaShell, bool exibeErro,
            ProcessWindowStyle estiloJanela = ProcessWindowStyle.Normal, string diretorioTrabalho = "")
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(programa, parametros ?? string.Empty)
                {
                    UseShellExecute = utilizaShell,
                    WindowStyle = estiloJanela,
                    WorkingDirectory = diretorioTrabalho ?? string.Empty
                };
                using (Process processo = Process.Start(info))
                {
                    if (aguardaTermino && processo != null)
                        processo.WaitForExit();
                }
                return true;
            }
            catch (Exception ex)
            {
                if (exibeErro)
                    MessageBox.Show(ex.Message, InfoProduto.GetNomeProduto(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>Executa um programa de linha de comando e devolve o que ele escreveu.</summary>
        public static string ExecutaCmd(string programa, string parametros, bool exibeJanela = false, string diretorioTrabalho = "")
        {
            ProcessStartInfo info = new ProcessStartInfo(programa, parametros ?? string.Empty)
            {
                UseShellExecute = false,
                CreateNoWindow = !exibeJanela,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = diretorioTrabalho ?? string.Empty
            };
            using (Process processo = Process.Start(info))
            {
                string saida = processo.StandardOutput.ReadToEnd() + processo.StandardError.ReadToEnd();
                processo.WaitForExit();
                return saida;
            }
        }

        public static void GeraMensagemConsole(string mensagem, Exception excecao = null)
        {
            Console.WriteLine("{0:dd/MM/yyyy HH:mm:ss.fff} {1}{2}", DateTime.Now, mensagem, excecao == null ? string.Empty : " " + excecao);
        }

        public static ServiceController EncontraServico(string nomeServico)
        {
            try
            {
                return ServiceController.GetServices().FirstOrDefault(s => string.Equals(s.ServiceName, nomeServico, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool RemoveFirewallPort(string nomePorta, int porta, TipoPortaComunicacaoEnum tipoPorta)
        {
            try
            {
                ExecutaCmd("netsh", string.Format("advfirewall firewall delete rule name=\"{0}\" protocol={1} localport={2}",
                    nomePorta, tipoPorta == TipoPortaComunicacaoEnum.UDP ? "UDP" : "TCP", porta));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool DesabilitaRecursoECN(out string mensagemErro)
        {
            mensagemErro = string.Empty;
            try
            {
                ExecutaCmd("netsh", "int tcp set global ecncapability=disabled");
                return true;
            }
            catch (Exception ex)
            {
                mensagemErro = ex.Message;
                return false;
            }
        }

        public static bool DetectaVersaoFrameWork(FrameWorkVersionsEnum versao)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return true;
            using (RegistryKey chave = Registry.LocalMachine.OpenSubKey(StringValueAttribute.GetStringValue(versao)))
            {
                if (chave == null)
                    return false;
                int sp = TryConvert(chave.GetValue("SP"), 0);
                switch (versao)
                {
                    case FrameWorkVersionsEnum.FW_3p5_SP1:
                    case FrameWorkVersionsEnum.FW_3_SP1:
                    case FrameWorkVersionsEnum.FW_2_SP1:
                        return sp >= 1;
                    case FrameWorkVersionsEnum.FW_3_SP2:
                    case FrameWorkVersionsEnum.FW_2_SP2:
                        return sp >= 2;
                    default:
                        return TryConvert(chave.GetValue("Install"), 0) == 1 || TryConvert(chave.GetValue("InstallSuccess"), 0) == 1;
                }
            }
        }

        public static string ObtemVersaoSO()
        {
            return Environment.OSVersion.VersionString;
        }

        private static string NomeProdutoWindows()
        {
            using (RegistryKey chave = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
                return chave == null ? string.Empty : NullAsString(chave.GetValue("ProductName"));
        }

        public static bool WindowsServer2012()
        {
            return NomeProdutoWindows().Contains("Server 2012");
        }

        public static bool Windows8OuServer2012()
        {
            Version v = Environment.OSVersion.Version;
            return Environment.OSVersion.Platform == PlatformID.Win32NT && v.Major == 6 && v.Minor >= 2;
        }

        public static bool XPStyleHabilitado()
        {
            return Application.RenderWithVisualStyles;
        }

        public static void HabilitaDesabilitaContainer(Control container, bool habilita)
        {
            foreach (Control controle in container.Controls)
            {
                controle.Enabled = habilita;
                if (controle.HasChildren)
                    HabilitaDesabilitaContainer(controle, habilita);
            }
        }

        public static string CapturaHost()
        {
            return Dns.GetHostName();
        }

        public static List<string> RetornaIPv4()
        {
            try
            {
                return Dns.GetHostAddresses(Dns.GetHostName()).Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).Select(ip => ip.ToString()).ToList();
            }
            catch (SocketException)
            {
                return new List<string>();
            }
        }

        public static List<string> PegaEnderecoIP()
        {
            return RetornaIPv4();
        }

        /// <summary>Indica se o nome ou endereço dado resolve para o IP informado.</summary>
        public static bool ComparaIPs(string hostOuEndereco, string ip)
        {
            IPAddress endereco;
            if (IPAddress.TryParse(hostOuEndereco, out endereco))
                return endereco.ToString() == ip;
            try
            {
                return Dns.GetHostAddresses(hostOuEndereco).Any(e => e.ToString() == ip);
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>Versão mínima do MCA que envia o evento (atributo VersaoMCA).</summary>
        public static string RecuperaEventosDeAcordoComVersaoMCA(EventosMCA evento)
        {
            var campo = typeof(EventosMCA).GetField(evento.ToString());
            var atributo = campo == null ? null : (VersaoMCAAttribute)Attribute.GetCustomAttribute(campo, typeof(VersaoMCAAttribute));
            return atributo == null ? string.Empty : atributo.versaoMCA;
        }
        #endregion
    }
}
