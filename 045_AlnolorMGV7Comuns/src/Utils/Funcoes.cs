using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using PRIRALIX.Componentes.Firewall;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.Utils
{
    /// <summary>
    /// Classe
    /// </summary>
    public class Funcoes
    {
        /// <summary>
        /// Hashtable para tabelas referentes a supervisão normal
        /// </summary>
        private static Hashtable listaTabelasSupervisao;

        /// <summary>
        /// Gerador de números aleatórios compartilhado
        /// </summary>
        private static readonly Random randMaior = new Random();

        /// <summary>
        /// Nome da base master
        /// </summary>
        public const string BaseMaster = "master";

        /// <summary>
        /// Comando para pesquisar os arquivos da base
        /// </summary>
        public const string PesquisaDirMaster = "exec sp_helpfile";

        private const int SW_HIDE = 0;
        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        private const int SW_SHOWMAXIMIZED = 3;
        private const int SW_SHOWNOACTIVATE = 4;
        private const int SW_RESTORE = 9;
        private const int SW_SHOWDEFAULT = 10;

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", EntryPoint = "IsIconic")]
        private static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// Hashtable para tabelas referentes a supervisão normal
        /// </summary>
        public static Hashtable ListaTabelasSupervisao
        {
            get
            {
                if (listaTabelasSupervisao == null)
                {
                    listaTabelasSupervisao = new Hashtable();
                    listaTabelasSupervisao.Add("TBBALANCA", "TBSUPERVISAOBALANCA");
                    listaTabelasSupervisao.Add("TBBALCE1", "TBSUPERVISAOBALCE1");
                    listaTabelasSupervisao.Add("TBBALCE2", "TBSUPERVISAOBALCE2");
                    listaTabelasSupervisao.Add("TBBALCE3", "TBSUPERVISAOBALCE3");
                    listaTabelasSupervisao.Add("TBBALCE4", "TBSUPERVISAOBALCE4");
                    listaTabelasSupervisao.Add("TBBALCONSERVACAO", "TBSUPERVISAOBALCONSERVACAO");
                    listaTabelasSupervisao.Add("TBBALFORNECEDOR", "TBSUPERVISAOBALFORNECEDOR");
                    listaTabelasSupervisao.Add("TBBALFRACIONADOR", "TBSUPERVISAOBALFRACIONADOR");
                    listaTabelasSupervisao.Add("TBBALIE", "TBSUPERVISAOBALIE");
                    listaTabelasSupervisao.Add("TBBALIEMGVIII", "TBSUPERVISAOBALIEMGVIII");
                    listaTabelasSupervisao.Add("TBBALIMAGEM", "TBSUPERVISAOBALIMAGEM");
                    listaTabelasSupervisao.Add("TBBALIN", "TBSUPERVISAOBALIN");
                    listaTabelasSupervisao.Add("TBBALSOM", "TBSUPERVISAOBALSOM");
                    listaTabelasSupervisao.Add("TBBALTARA", "TBSUPERVISAOBALTARA");
                    listaTabelasSupervisao.Add("TBCE1", "TBSUPERVISAOCE1");
                    listaTabelasSupervisao.Add("TBCE2", "TBSUPERVISAOCE2");
                    listaTabelasSupervisao.Add("TBCE3", "TBSUPERVISAOCE3");
                    listaTabelasSupervisao.Add("TBCE4", "TBSUPERVISAOCE4");
                    listaTabelasSupervisao.Add("TBCONSERVACAO", "TBSUPERVISAOCONSERVACAO");
                    listaTabelasSupervisao.Add("TBDEPARTAMENTO", "TBSUPERVISAODEPARTAMENTO");
                    listaTabelasSupervisao.Add("TBDEPTOSBALANCA", "TBSUPERVISAODEPTOSBALANCA");
                    listaTabelasSupervisao.Add("TBETIQUETALOJA", "TBSUPERVISAOETIQUETALOJA");
                    listaTabelasSupervisao.Add("TBFORNECEDOR", "TBSUPERVISAOFORNECEDOR");
                    listaTabelasSupervisao.Add("TBFRACIONADOR", "TBSUPERVISAOFRACIONADOR");
                    listaTabelasSupervisao.Add("TBIMAGEM", "TBSUPERVISAOIMAGEM");
                    listaTabelasSupervisao.Add("TBINFEXTRA", "TBSUPERVISAOINFEXTRA");
                    listaTabelasSupervisao.Add("TBINFONUTRI", "TBSUPERVISAOINFONUTRI");
                    listaTabelasSupervisao.Add("TBITEMBALANCA", "TBSUPERVISAOITEMBALANCA");
                    listaTabelasSupervisao.Add("TBITEMBALANCAMGVIII", "TBSUPERVISAOITEMBALANCAMGVIII");
                    listaTabelasSupervisao.Add("TBITENS", "TBSUPERVISAOITENS");
                    listaTabelasSupervisao.Add("TBLINHASMENSAGEM", "TBSUPERVISAOLINHASMENSAGEM");
                    listaTabelasSupervisao.Add("TBMENSAGEM", "TBSUPERVISAOMENSAGEM");
                    listaTabelasSupervisao.Add("TBPARAMETROSBALANCA", "TBSUPERVISAOPARAMETROSBALANCA");
                    listaTabelasSupervisao.Add("TBSOM", "TBSUPERVISAOSOM");
                    listaTabelasSupervisao.Add("TBTARA", "TBSUPERVISAOTARA");
                    listaTabelasSupervisao.Add("TBTECLADO", "TBSUPERVISAOTECLADO");
                    listaTabelasSupervisao.Add("TBTECLASTECLADO", "TBSUPERVISAOTECLASTECLADO");
                    listaTabelasSupervisao.Add("TBTEXTOGENERICO", "TBSUPERVISAOTEXTOGENERICO");
                    listaTabelasSupervisao.Add("TBMIDIAS", "TBSUPERVISAOMIDIAS");
                    listaTabelasSupervisao.Add("TBBALMIDIA", "TBSUPERVISAOBALMIDIA");
                }

                return listaTabelasSupervisao;
            }
        }

        /// <summary>
        /// Reinicia o mgv
        /// </summary>
        public static void ReiniciaMGV7()
        {
            string cmd = "/c \"@ECHO OFF & timeout /t 6 > nul & start \"\" \"$[APPPATH]$\" & exit\"";
            cmd = cmd.Replace("$[APPPATH]$", Application.ExecutablePath);
            Process p = new Process()
            {
                StartInfo =
                   {
                       UseShellExecute = true,
                       WindowStyle = ProcessWindowStyle.Hidden,
                       FileName = "cmd.exe",
                       Arguments = cmd
                   }
            };
            p.Start();
            Environment.Exit(0);
        }

        /// <summary>
        /// Trata o valor se o mesmo for null, atribui -1
        /// </summary>
        /// <param name="p_valor">objeto a ser tratado</param>
        /// <returns>objeto tratado</returns>
        public static object NullOrMinus1(object p_valor)
        {
            if (p_valor == null)
            {
                return -1;
            }

            return p_valor;
        }

        /// <summary>
        /// Atualiza o verificador
        /// </summary>
        /// <param name="tipoAtualizacao">Tipo de atualização.</param>
        public static void AtualizaAtualizador(TipoDeAtualizacaoEnum tipoAtualizacao)
        {
            if (tipoAtualizacao != TipoDeAtualizacaoEnum.atualizarApp)
            {
                return;
            }

            string pathFullAtualizador = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "atualizadorTemp.zip");
            string pathFullMatc = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), ConstantesComuns.STR_MATC);

            string sqlAtualizador = @"select conteudo from arquivos where destino = '$maindir$\atualizador.zip'";
            string sqlMatc = @"select conteudo from arquivos where destino = '$maindir$\MATc.exe'";

            using (SqlConnection conn = new SqlConnection(InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada))
            {
                conn.Open();

                using (SqlDataAdapter adapter = new SqlDataAdapter(sqlAtualizador, conn))
                {
                    var dataSet = new DataSet();
                    adapter.Fill(dataSet);

                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        byte[] conteudo = dataSet.Tables[0].Rows[0]["conteudo"] as byte[];
                        File.WriteAllBytes(pathFullAtualizador, conteudo);

                        Alnolor.Componentes.ZipUtil.UnZipFiles(
                            pathFullAtualizador,
                            InfoProduto.AreaSalvacaoDadosComumInterop(),
                            string.Empty,
                            true,
                            true,
                            true,
                            null);

                        DescompactaAtualizador();
                    }
                }

                using (SqlDataAdapter adapterMatc = new SqlDataAdapter(sqlMatc, conn))
                {
                    var dataSet = new DataSet();
                    adapterMatc.Fill(dataSet);

                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        byte[] conteudo = dataSet.Tables[0].Rows[0]["conteudo"] as byte[];
                        File.WriteAllBytes(pathFullMatc, conteudo);
                    }
                }
            }
        }

        /// <summary>
        /// Descompacta o executável do atualizador.
        /// </summary>
        public static void DescompactaAtualizador()
        {
            try
            {
                string pathFullAtualizador = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "atualizador.zip");
                string pathFullAtt = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "MAT.NET");

                if (File.Exists(pathFullAtualizador))
                {
                    //verifica se o processo do atualizador está rodando e o encerra antes de descompactar para subistituí-lo.
                    Process att = Process.GetProcessesByName("Atualizador").FirstOrDefault();

                    if (att != null)
                    {
                        LoggerApp.GeraLog("Encerrando o atualizador...", CategoriaLogAplicacao.Informacao, onlyWriteToLogFile: true, true);
                        att.Kill();
                    }

                    System.Threading.Thread.Sleep(3000);

                    Alnolor.Componentes.ZipUtil.UnZipFiles(
                        pathFullAtualizador,
                        pathFullAtt,
                        string.Empty,
                        true,
                        true,
                        true,
                        null);
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog("Não foi possível descompactar os arquivos do atualizador: Erro: " + erro.ToString(), CategoriaLogAplicacao.Erro, onlyWriteToLogFile: true, true);
            }
        }

        /// <summary>
        /// <para>Reinicia o MGV 7 como Administrador na máquina</para>        
        /// <remarks>
        /// Utiliza o aplicativo MATc.exe se o MGV estiver sendo 
        /// executado como serviço (processo de background)
        /// </remarks>
        /// </summary>
        public static void ReiniciaMGV7ComoAdmin()
        {
            try
            {
                string arg = "/INICIAMGVCOMOADMINISTRADOR";

                Process.Start(Path.Combine(Application.StartupPath, ConstantesComuns.STR_MATC), arg);
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog("Ocorreu um erro ao tentar reiniciar o MGV 7 como administrador: " + e.ToString(), CategoriaLogAplicacao.Erro, onlyWriteToLogFile: true, true);
            }
        }


        /// <summary>
        /// Verifica na Máquina atual se o MGV está rodando como Administrador.
        /// </summary>
        /// <returns>Verdadeiro se estiver rodando como administrador</returns>
        public static bool VerificaSeEstaExecutandoComoAdministrador()
        {
            var identity = new System.Security.Principal.WindowsPrincipal(
                System.Security.Principal.WindowsIdentity.GetCurrent());

            return identity.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Descompacta o arquivo contendo as mídias do consumidor.
        /// </summary>
        public static void DescompactaMidiaConsumidor()
        {
            try
            {
                string pathArquivo = Metodos.CompositeFullPath(ObtemPastaMidiaConsumidor(), "Midias_Consumidor.zip");

                if (File.Exists(pathArquivo))
                {
                    ZipUtil.UnZipFiles(pathArquivo, Path.GetDirectoryName(pathArquivo), string.Empty, true, true, true, null);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog("Não foi possível descompactar as imagens de consumidor. Erro: " + ex.ToString(), CategoriaLogAplicacao.Erro, onlyWriteToLogFile: true, true);
            }
        }

        /// <summary>
        /// Move os arquivos de Configuração, e outros (MIT),  para o Program Data na máquina
        /// </summary>
        /// <param name="utilizaPastaDoEnviroment">iIndica se deve considerar a pasta da máquina, validar o parametro no projeto spMGV7Install_CA.virtualsetup.cs @ ProcuraEMoverMGVini </param>
        public static bool MoveArquivosParaPastaProgramData(bool utilizaPastaDoEnviroment = false)
        {
            bool executandoComoAdmin = ProgramaExecutandoComoAdministrador();
            bool existemArquivos = MigracaoArquivos.VerificaSeExistemArquivosParaMigrar(utilizaPastaDoEnviroment);
            bool devemMigrarDadosEmRegistro = MigracaoArquivos.VerificaSeDeveMigrarDadosEmRegistro();

            if (existemArquivos == false && devemMigrarDadosEmRegistro == false)
            {
                return true;
            }

            if (executandoComoAdmin == false)
            {
                return false;
            }


            bool migradoRegistro = false;
            bool migradoArquivos = false;

            if (devemMigrarDadosEmRegistro)
            {
                migradoRegistro = MigracaoArquivos.MigraDadosEmRegistro();
            }
            else
            {
                migradoRegistro = true;
            }

            if (existemArquivos)
            {
                migradoArquivos = MigracaoArquivos.MigraArquivos(utilizaPastaDoEnviroment);
            }
            else
            {
                migradoArquivos = true;
            }

            return migradoRegistro && migradoArquivos;
        }


        /// <Sumary>
        ///  Obtém o path da aplicação.
        /// </Sumary>
        /// <returns></returns>
        public static string GetAppPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Pasta se existir apaga incondicionalmente.
        /// </summary>
        /// <param name="pasta"></param>
        /// <returns></returns>
        public static bool TentaApagarPasta(string pasta)
        {
            try
            {
                if (Directory.Exists(pasta))
                {
                    Directory.Delete(pasta, recursive: true);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Se o arquivo existir apaga incondicionalmente.
        /// </summary>
        /// <param name="arquivo"></param>
        /// <returns></returns>
        public static bool TentaApagarArquivo(string arquivo)
        {
            try
            {
                if (File.Exists(arquivo))
                {
                    File.Delete(arquivo);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Retorna a pasta do arquivo de histórico
        /// </summary>
        /// <param name="datahora">Data em que a importação está sendo feita</param>
        /// <param name="lojaCodigo">Código da loja</param>
        /// <returns>Pasta do arquivo de histórico</returns>
        public static string GetArqHistDir(DateTime datahora, int lojaCodigo)
        {
            return "IMP_" + datahora.ToString("ddMMyyyy_HHmm") + "_" + String.Format("{000}", lojaCodigo) + "\\";
        }

        /// <summary>
        /// Retorna o path full do diretório armazenamento do arquivo de histórico
        /// </summary>
        /// <param name="datahora">Data em que a importação está sendo feita</param>
        /// <param name="lojaCodigo">Código da loja</param>
        /// <returns>Path full do diretório armazenamento do arquivo de histórico</returns>
        public static string GetArqHistFullPath(DateTime datahora, int lojaCodigo)
        {
            string pastaArqHist = GetArqHistDir(datahora, lojaCodigo);

            if (AppDataHelper.IsRunningAsService)
            {
                string pasta = ProgramDataHelper.GetPastaPath("ARQHIST\\", false, true);
                return ProgramDataHelper.GetPastaPath(Path.Combine("ARQHIST\\", pastaArqHist), false, true);
            }

            string pasta2 = AppDataHelper.GetPastaPath("ARQHIST\\", false, true);

            return AppDataHelper.GetPastaPath(Path.Combine("ARQHIST\\", pastaArqHist), false, true);
        }

        /// <summary>
        /// Retorna o path de full do arquivo Traducao.XML
        /// </summary>
        /// <returns></returns>
        public static string GetTraducaoXMLPath()
        {
            return ProgramDataHelper.GetMGV7ProgramDataPath() + Path.DirectorySeparatorChar + "Traducao.XML";
        }

        /// <summary>
        /// Retorna o path de full do arquivo LOJAS.LST
        /// </summary>
        /// <returns></returns>
        public static string GetLojasLSTPath()
        {
            return ProgramDataHelper.GetMGV7ProgramDataPath() + Path.DirectorySeparatorChar + "LOJAS.LST";
        }

        /// <summary>
        /// Retorna o path de full do arquivo Title.MGV
        /// </summary>
        /// <returns></returns>
        public static string GetTitleMGVPath()
        {
            return ProgramDataHelper.GetMGV7ProgramDataPath() + Path.DirectorySeparatorChar + "Title.MGV";
        }

        /// <summary>
        /// Retorna o path de full do diretório de armazenamento de logs do MGV
        /// </summary>
        /// <returns></returns>
        public static string GetLogPath()
        {
            if (AppDataHelper.IsRunningAsService)
            {
                return ProgramDataHelper.GetPastaPath("LOG", false, true);
            }

            return AppDataHelper.GetPastaPath("LOG", false, true);

        }

        /// <summary>
        /// Retorna o path de full do diretório de armazenamento do arquivo de histórico
        /// </summary>
        /// <returns>Retorna o path de full do diretório de armazenamento do arquivo de histórico</returns>
        public static string GetArqHistBasePath()
        {
            if (AppDataHelper.IsRunningAsService)
            {
                return ProgramDataHelper.GetPastaPath("ARQHIST\\", false, true);
            }

            return AppDataHelper.GetPastaPath("ARQHIST\\", false, true);
        }

        /// <summary>
        /// Retorna o path full do aquivo de configuração do MGV 7
        /// </summary>
        /// <returns>Path do arquivo de configuracao do MGV 7</returns>
        public static string GetMGVINIPath()
        {
            return Metodos.CompositeFullPath(ProgramDataHelper.GetMGV7ProgramDataPath(), "Mgv7Def.ini");
        }

        /// <summary>
        /// Retorna o path full do aquivo  ConfiguracaoContingencia.xml, arquivo responsavel por ativar o modo de contingencia parcial
        /// </summary>
        /// <returns>Path do arquivo de configuracao do Modo Contigencia</returns>
        public static string GetConfiguracaoContingenciaPath()
        {
            return Metodos.CompositeFullPath(ProgramDataHelper.GetMGV7ProgramDataPath(), "ConfiguracaoContingencia.xml");
        }

        /// <summary>
        /// Retorna a pasta de Arquivo de sinalização de fechamento do Monitor
        /// </summary>
        /// <returns></returns>
        public static string GetArquivoSinalizacaoFecharAplicativoPath()
        {
            return ProgramDataHelper.GetMGV7ProgramDataPath() + Path.DirectorySeparatorChar + "Monitor.Fecha";
        }

        /// <summary>
        /// Retorna o path de full do diretório de arquivos ftp da balança com identificada pelo ipBalanca
        /// </summary>
        /// <param name="ipBalanca">IP da Balança</param>
        /// <returns></returns>
        public static string GetPastaArquivosComunicacaoFTPPath(string ipBalanca)
        {
            ProgramDataHelper.GetPastaPath("FTPDATA", false, true);
            return ProgramDataHelper.GetPastaPath(Path.Combine("FTPDATA", ipBalanca), false, true);
        }

        public static string GetArquivoMITPath()
        {
            return ProgramDataHelper.GetPastaPath("MIT", false, true);
        }

        public static string GetVersaoSoftwarePath()
        {
            return ProgramDataHelper.GetPastaPath("VersoesSoftware", false, true);
        }

        /// <summary>
        /// Retorna o path de full do diretório de armazenamento do arquivos temporários
        /// </summary>
        /// <returns>Retorna o path do diretorio TEMP do MGV 7</returns>
        public static string GetDiretorioTemporarioPath()
        {
            return ProgramDataHelper.GetPastaPath("TEMP\\", false, true);
        }

        /// <summary>
        /// Retorna o full path do arquivo de sinalização de sincronização automática pós atualizacão
        /// </summary>
        /// <returns></returns>
        public static string GetSinalizacaoSincronizacaoEtiquetaAposUpdatePath()
        {
            return Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "sincronizacaoEtiqueta.etq");
        }

        /// <summary>
        /// Retorna o path de full do diretório de armazenamento do arquivo pre config
        /// </summary>
        /// <returns></returns>
        public static string GetPreConfigPath()
        {
            return ProgramDataHelper.GetPastaPath("PRE_CONFIG\\", false, true);
        }

        /// <summary>
        /// Retorna o path de full do arquivo temporário do pre config
        /// </summary>
        /// <returns></returns>
        public static string GetPreConfigTempPath()
        {
            return GetAppPath() + "PRE_CONFIG\\TEMP\\";
        }

        /// <summary>
        /// Retorna o path de full da pasta de arquivos de importação do pre config
        /// </summary>
        /// <returns></returns>
        public static string GetPreConfigArqImportPath()
        {
            return GetAppPath() + "PRE_CONFIG\\ARQ_IMPORT\\";
        }


        #region RECUPERA OS ELEMENTOS DE CONFIGURAÇÃO DA MÁQUINA

        /// <summary>
        /// Recupera as informações de processamento da máquina
        /// </summary>
        /// <returns>String com as informações de processamento</returns>
        public static string GetProcessorID()
        {
            string pName = "";
            string pCores = "";
            string pCurrentSpeed = "";

            using (var win32Proc = new ManagementObjectSearcher("select Name, NumberOfCores, CurrentClockSpeed from Win32_Processor"))
            {
                foreach (var item in win32Proc.Get())
                {
                    pName = item["Name"].ToString();
                    pCores = item["NumberOfCores"].ToString();
                    pCurrentSpeed = item["CurrentClockSpeed"].ToString();
                }
            }

            return pName + " running with " + pCores + " cores at " + pCurrentSpeed + " MHz";
        }

        /// <summary>
        /// Retorna o bios serial number de uma determinada máquina
        /// </summary>
        /// <returns>String com o número serial do bios</returns>
        public static string GetBiosSerialNumber()
        {
            using (var searcher = new ManagementObjectSearcher("select SerialNumber from Win32_BaseBoard"))
            {
                foreach (ManagementObject wmi in searcher.Get())
                {
                    return wmi["SerialNumber"].ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Recupera a versão do sistema operacional da máquina
        /// </summary>
        /// <returns>String com a versão do sist. operacional</returns>
        public static string GetWindowsVersion()
        {
            var os = Environment.OSVersion;

            string so = "";

            using (var searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem"))
            {
                foreach (var wmi in searcher.Get())
                {
                    so = ((ManagementObject)wmi)["Caption"].ToString();
                }
            }
            return so + "   -   " + os.VersionString;
        }

        /// <summary>
        /// Recupera a informação de memória total e ocupada de uma determinada máquina, representando em percentual
        /// </summary>
        /// <returns>String com as informações de memória da máquina</returns>
        public static string GetMemoryInfo()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                long available = PerformanceInfo.GetPhysicalAvailableMemoryInMiB();
                long total = PerformanceInfo.GetTotalMemoryInMiB();
                decimal percentFree = ((decimal)available / (decimal)total) * 100;
                decimal percentOccupied = 100 - percentFree;

                sb.AppendLine(" Available Physical Memory (mb): " + available);
                sb.AppendLine(" Total Memory (mb): " + total);
                sb.AppendLine(string.Format(" Free:  {0:0} %", percentFree));
                sb.AppendLine(string.Format(" Occupied: {0:0} % ", percentOccupied));
            }
            catch (Exception ex)
            {
                sb.Append("Não foi possível executar o método: " + System.Reflection.MethodBase.GetCurrentMethod().Name);
                sb.Append("Mensagem de erro: " + ex.Message);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Recupera o número de série do Hard Disk
        /// </summary>
        /// <returns></returns>
        public static string GetHardDiskSerialNumber()
        {
            var mbs = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

            foreach (var wmi in mbs.Get())
            {
                return ((ManagementObject)wmi)["SerialNumber"]?.ToString().Trim();
            }

            return "";
        }

        #endregion

        /// <summary>
        /// Cria os campos de Tradução da tela de consulta de logs
        /// </summary>
        public static TraducaoCampos CriaCamposTraducaoFormConsultaLog()
        {
            TraducaoCampos _campos = new TraducaoCampos();
            _campos.TagBotaoConsultar = 116521;
            _campos.TagBotaoSair = 116522;
            _campos.TagCategoria = 116523;
            _campos.TagCodigo = 116524;
            _campos.TagData = 116525;
            _campos.TagDetalhesLog = 116526;
            _campos.TagGrid_colCategoria = 116523;
            _campos.TagGrid_colData = 116525;
            _campos.TagGrid_colInformacao = 116527;
            _campos.TagGrpData = 116525;
            _campos.TagGrpData_DataInicial = 116528;
            _campos.TagGrpData_Datafinal = 116529;
            _campos.TagGrpData_Todos = 116530;
            _campos.TagGrpFiltroInf = 116531;
            _campos.TagGrpFiltroInf_Inicio = 116532;
            _campos.TagGrpFiltroInf_Meio = 116533;
            _campos.TagGrpFiltroInf_Fim = 116534;
            _campos.TagGrpPerif = 116535;
            _campos.TagGrpPerif_Selecione = 116536;
            _campos.TagGrpPerif_Todos = 116537;
            _campos.TagInformacoes = 116527;
            _campos.TagPeriferico = 116535;
            _campos.TagReferencia = 116538;
            _campos.TagUsuario = 116539;
            _campos.TagLimiteRegistrosLadoEsquerdo = 116540;
            _campos.TagLimiteRegistrosLadoDireito = 116541;
            _campos.TagForm = 116520;
            _campos.TagMsgDataInvalida = 114500;
            _campos.TagVersaoAplicacao = 116503;
            _campos.TagNomeAplicacao = 116504;
            return _campos;
        }

        /// <summary>
        /// Validação da porta TCP
        /// </summary>
        /// <param name="porta"></param>
        /// <param name="aceitaVazio">True -> aceita branco  False -> não aceita branco</param>
        /// <returns></returns>
        public static bool ValidaPortaTCP(string porta, bool aceitaVazio)
        {
            if (aceitaVazio && porta.Trim().Length == 0)
            {
                return true;
            }
            if (!aceitaVazio && porta.Trim().Length == 0)
            {
                return false;
            }
            int portaInt = Metodos.TryConvert(porta, 0);
            if (portaInt < 1024 || portaInt > 65000)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Verifica se a porta TCP está sendo utilizada
        /// </summary>
        /// <param name="porta">Número da Porta a ser verificada</param>
        /// <returns>Verdadeiro se estiver sendo utilizada, Falso caso contrario</returns>
        public static bool VerificaPortaTcp(uint porta)
        {
            bool portaControleEstaSendoUtilizada = false;
            IPGlobalProperties ipGlobalPro = IPGlobalProperties.GetIPGlobalProperties();
            foreach (TcpConnectionInformation info in ipGlobalPro.GetActiveTcpConnections())
            {
                if (info.LocalEndPoint.Port == porta)
                {
                    portaControleEstaSendoUtilizada = true;
                    break;
                }
            }
            if (!portaControleEstaSendoUtilizada)
            {
                foreach (IPEndPoint listener in ipGlobalPro.GetActiveTcpListeners())
                {
                    if (listener.Port == porta)
                    {
                        portaControleEstaSendoUtilizada = true;
                        break;
                    }
                }
            }
            return portaControleEstaSendoUtilizada;
        }

        /// <summary>
        /// Retorna os endereços IP (nome e IP físico) do computador
        /// </summary>
        /// <param name="incluirIPV6">Define se devem ser incluidos os endereços IP no formato IPV6</param>
        /// <param name="incluiNomeComputador"></param>
        /// <returns>Lista com os endereços IP</returns>
        public static List<string> RetornaEnderecosComputador(bool incluirIPV6, bool incluiNomeComputador = true)
        {
            List<string> listaEnd = Metodos.PegaEnderecoIP();
            if (!incluirIPV6)
            {
                listaEnd.RemoveAll(e => e.Contains(":"));
            }
            if (incluiNomeComputador)
            {
                listaEnd.Insert(0, Dns.GetHostName().ToUpper());
            }
            return listaEnd;
        }

        /// <summary>
        /// Faz a tradução de acordo com o tipo da exception
        /// </summary>
        /// <param name="erro"></param>
        /// <returns></returns>
        public static string TrataErro(Exception erro)
        {
            string mensagemErro;
            if (erro is XmlFormatoInvalidoException)
            {
                mensagemErro = TraducaoAlnolor.ObtemInstancia().TraduzTag((int)TagsAplicacaoEnum.Comuns_FormatoXmlInvalido);
            }
            else if (erro is ImpossivelAcessarBancoDeDadosException)
            {
                mensagemErro = erro.Message;
            }
            else if (erro is SqlException)
            {
                mensagemErro = TransformaErroSGBD.GetErrorCode(erro as SqlException);
                int tagSQLException;
                if (int.TryParse(mensagemErro, out tagSQLException))
                {
                    mensagemErro = TraducaoAlnolor.ObtemInstancia().TraduzTag(tagSQLException);
                }
            }
            else
            {
                mensagemErro = TraducaoAlnolor.TraduzTagCache((int)TagsAplicacaoEnum.Comuns_Excessao, "Erro: {0}");
                string exceptionMessage = erro.Message;
                int tagExceptionMessage;
                if (int.TryParse(exceptionMessage, out tagExceptionMessage))
                {
                    exceptionMessage = TraducaoAlnolor.ObtemInstancia().TraduzTag(tagExceptionMessage);
                }
                mensagemErro = string.Format(mensagemErro, exceptionMessage);
            }

            return mensagemErro;
        }

        /// <summary>
        /// Converte de segundos pra milesegundos
        /// </summary>
        /// <param name="tempoEmSegundos">tempo em segundos</param>
        /// <returns>Tempo em milesegundos</returns>
        public static int TempoEmMilesegundos(int tempoEmSegundos)
        {
            return (tempoEmSegundos * 1000);
        }

        /// <summary>
        /// Verifica se a string contém apenas valores numéricos
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public static bool IsNumeric(string valor)
        {

            return Metodos.IsInteger(valor);

        }

        /// <summary>
        /// Verifica se o Nome do arquivo é válido.
        /// </summary>
        /// <param name="fileName">Caminho do arquivo a ser validado</param>
        /// <returns>True: caso o Nome do arquivo e/ou caminho sejam válido; False: caso contrário</returns>
        public static bool ValidaNomeArquivo(string fileName)
        {
            if (fileName.Trim().Length == 0)
            {
                return false;
            }

            char[] modeloAceito = Path.GetInvalidFileNameChars();

            if (fileName.IndexOfAny(modeloAceito) >= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Valida o email.
        /// </summary>
        /// <param name="emails"></param>
        /// <param name="separador"></param>
        /// <returns>True caso o e-mail passado seja valido, caso contrario False.</returns>
        public static bool ValidaEmails(string emails, char separador)
        {
            Regex validaEmailRegex = new Regex(@"^(([^<>()[\]\\.,;:\s@\""""]+(\.[^<>()[\]\\.,;:\s@\""""]+)*)|(\"""".+\""""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
            string[] arrayEmails = emails.Split(separador);
            foreach (string s in arrayEmails)
            {
                if (!validaEmailRegex.IsMatch(s.Trim()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Realiza a comparação da versão do software (App) passado como parametro com a versão
        /// armazenada no banco de dados
        /// </summary>
        /// <param name="versao">A versão de Software a ser comparada com a versão do banco.</param>
        /// <returns>1 se o servidor é maior, 0 se for igual e -1 se for o app.</returns>
        public static int ComparaVersaoAppComBanco(string versao)
        {
            Alnolor.Componentes.CheckVerMAT taskCompDeVersao = new Alnolor.Componentes.CheckVerMAT();

            taskCompDeVersao.VersaoPrograma = versao;

            return taskCompDeVersao.ValidaVersao(InformacoesMGV.LojaLogada.CodigoInt);
        }

        /// <summary>
        /// Realiza a comparação da versão do software (App) passado como parametro com a versão
        /// armazenada no banco de dados
        /// </summary>
        /// <param name="conexao">Conexão a ser usada na checagem</param>
        /// <param name="versao">A versão de Software a ser comparada com a versão do banco.</param>
        /// <returns>1 se o servidor é maior, 0 se for igual e -1 se for o app.</returns>
        public static int ComparaVersaoAppComBanco(SqlConnection conexao, string versao)
        {
            bool foiAberta = false;
            try
            {
                if (conexao.State != ConnectionState.Open)
                {
                    conexao.Open();
                    foiAberta = true;
                }

                using (CheckVerMAT comparador = new CheckVerMAT())
                {
                    comparador.VersaoTamanhoVariavel = true;
                    comparador.Conexao = conexao;

                    return comparador.ValidaVersaoV2(0, versao);
                }
            }
            finally
            {
                if (foiAberta)
                {
                    conexao.Close();
                }
            }
        }

        /// <summary>
        /// Retorna a versão do banco de dados
        /// </summary>
        /// <param name="stringConexao">String de conexão a ser usada</param>
        /// <returns></returns>
        public static string VersaoBanco(string stringConexao)
        {
            string versaoBanco = string.Empty;
            using (SqlConnection conexao = new SqlConnection(stringConexao))
            {
                VersaoMat versao = new VersaoMat();
                versao.Conexao = conexao;
                versao.Conexao.Open();
                versaoBanco = versao.GetVersaoAtualizar();
                versao.Conexao.Close();
            }

            return versaoBanco;
        }

        /// <summary>
        /// Atualiza a versão do banco de dados
        /// </summary>
        /// <param name="versao">Nova versão do banco</param>
        private static void AtualizaVersaoBanco(string versao)
        {
            AcessoBanco acesso = new AcessoBanco();
            acesso.AbreConexao();
            try
            {
                SqlCommand cmd = new SqlCommand("spAlteraVersao", acesso.Conexao);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Versao", versao);
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception("Erro ao atualizar versão do BD. Erro: " + e.Message);
            }
            finally
            {
                acesso.FechaConexao();
            }
        }

        /// <summary>
        /// Verifica se a versão dó banco é diferente da versão do MGV
        /// </summary>
        /// <returns></returns>
        public static string DetectaVersaoBancoDiferenteDaApp()
        {
            string mensagem = string.Empty;

            if (InformacoesMGV.ModoCentral)
            {
                string versaoBanco = string.Empty;
                using (SqlConnection conexao = new SqlConnection(InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada))
                {
                    VersaoMat versao = new VersaoMat();
                    versao.Conexao = conexao;
                    versao.Conexao.Open();
                    versaoBanco = versao.GetVersaoAtualizar();
                    versao.Conexao.Close();
                }

                if (versaoBanco != InformacoesMGV.VERSAO_MGV)
                {
                    mensagem = TraducaoAlnolor.TraduzTagCache("97");
                    mensagem = string.Format(mensagem, Environment.MachineName, InformacoesMGV.VERSAO_MGV, versaoBanco);
                }
            }
            return mensagem;
        }

        /// <summary>
        /// Exibe a imagem passada por parametro no pictureBox
        /// </summary>
        /// <param name="bytesImagem">Vetor com os Bytes da imagem que será apresentada</param>
        /// <param name="pImagem">Controle de PictureBox onde a imagem será apresentada</param>
        /// <returns>True caso exiba a imagem; False caso contrario</returns>
        public static bool MostraImagem(byte[] bytesImagem, PictureBox pImagem)
        {
            try
            {
                if (bytesImagem != null && bytesImagem.Length > 0)
                {
                    var image = Image.FromStream(new MemoryStream(bytesImagem));
                    pImagem.Image = image;
                }
                else
                {
                    pImagem.Image = null;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exibe a imagem de uma string caminho passada por parametro no pictureBox
        /// </summary>
        /// <param name="caminhoImagem">Caminho que armazena a imagem que será apresentada</param>
        /// <param name="pImagem">Controle de PictureBox onde a imagem será apresentada</param>
        /// <returns>True caso exiba a imagem; False caso contrario</returns>
        public static bool MostraImagem(string caminhoImagem, PictureBox pImagem)
        {
            try
            {
                if (!string.IsNullOrEmpty(caminhoImagem))
                {
                    if (File.Exists(caminhoImagem))
                    {
                        using (Bitmap b = new Bitmap(caminhoImagem))
                        {
                            pImagem.Image = new Bitmap(b);
                        }
                    }
                }
                else
                {
                    pImagem.Image = null;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Salva a imagem
        /// </summary>
        /// <param name="bytesImagem">Vetor com os Bytes da imagem que será salva</param>
        /// <param name="fileName">Nome com o caminho que a imagem será salva</param>
        public static void SalvaImagem(byte[] bytesImagem, string fileName)
        {
            if (bytesImagem != null && bytesImagem.Length > 0)
            {
                using (var stream = new MemoryStream(bytesImagem))
                {
                    using (var image = Image.FromStream(stream, true))
                    {
                        image.Save(fileName);
                    }
                }
            }
        }

        /// <summary>
        /// Valida se é um número inteiro
        /// </summary>
        /// <param name="numero">string que representa um numero</param>
        /// <returns></returns>
        public static bool IsIntegerNumber(string numero)
        {
            int xTemp;
            return int.TryParse(numero, out xTemp);
        }

        /// <summary>
        /// Verifica se o vetor de bytes informado é uma imagem válida, no formato BMP
        /// </summary>
        /// <param name="imagemBytes">Vetor de bytes da imagem</param>
        /// <returns></returns>
        public static bool VerificaImagem(byte[] imagemBytes)
        {
            try
            {
                using (Image imgPhoto = Image.FromStream(new MemoryStream(imagemBytes)))
                {
                    return (imgPhoto is Bitmap);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Verifica se o programa está rodando como Administrador
        /// </summary>
        /// <returns></returns>
        public static bool ProgramaExecutandoComoAdministrador()
        {
            var identity = new System.Security.Principal.WindowsPrincipal(
                System.Security.Principal.WindowsIdentity.GetCurrent());

            return identity.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Adiciona porta ao firewall do windows.
        /// </summary>
        /// <param name="nomePorta">Este nome identificará a entrada no firewall.</param>
        /// <param name="porta">Número da porta que será permitida.</param>
        /// <param name="tipoPorta">TCP ou UDP</param>
        public static void AdicionaPortaAoFirewall(string nomePorta, int porta, Metodos.TipoPortaComunicacaoEnum tipoPorta)
        {
            if (FirewallSetup.VerificaSeWindowsFirewallEstaRodando())
            {
                string mensagem = string.Format("A porta {0} não foi adicionada ao firewall. Verifique esta pendência para não acontecer problemas de comunicação", porta);

                if (!FirewallSetup.AdicionaPortaFirewall(nomePorta, porta, tipoPorta))
                {
                    LoggerApp.GeraLog(mensagem, CategoriaLogAplicacao.Alerta, true, true);
                }
            }
        }

        /// <summary>
        /// Recupera o número do processo que utiliza a porta passada como parâmetro
        /// </summary>
        /// <param name="porta">Número da porta</param>
        /// <returns>número do processo; null -se a porta não é usada por nenhum processo </returns>
        public static int? RecuperaProcessoUtilizandoPortaTCP(int porta)
        {
            Process process = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = string.Format(@"/c netstat -ano | findstr :{0}", porta),
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };

            process.Start();

            string strSaida = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            process.Dispose();

            const string padraoTexto = @"\s*(?<protocolo>\S*)\s*(?<local>\S*)\s*(?<foreign>\S*)\s*(?<state>\S*)\s*(?<pid>\S*)\s*";
            int pid;
            foreach (string linha in strSaida.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Match match = Regex.Match(linha, padraoTexto);
                if (match.Success && match.Groups["local"].Value.EndsWith(":" + porta) && int.TryParse(match.Groups["pid"].Value, out pid))
                {
                    return pid;
                }
            }
            return null;
        }

        /// <summary>
        /// Adiciona programa ao firewall do windows
        /// </summary>
        /// <param name="tituloPrograma">Título da entrada a ser criada no firewall</param>
        /// <param name="appPath">Path do aplicativo a ser liberado no firewall</param>
        public static void AdicionaProgramaAoFirewall(string tituloPrograma, string appPath)
        {
            if (FirewallSetup.VerificaSeWindowsFirewallEstaRodando())
            {
                string mensagem = string.Format("O programa {0} não foi adicionada ao firewall. Verifique esta pendência para não acontecer problemas de comunicação", tituloPrograma);

                if (!FirewallSetup.AdicionaProgramaFirewall(tituloPrograma, appPath))
                {
                    LoggerApp.GeraLog(mensagem, CategoriaLogAplicacao.Alerta, true, true);
                }
            }
        }

        /// <summary>
        /// Retorna o nome do Registro da Chave
        /// </summary>
        /// <returns></returns>
        public static string RetornaNomeRegistroKey()
        {
            return InformacoesMGV.ChaveRegistroMGV;
        }

        /// <summary>
        /// Pergunta ao usuário se o recurso ECN deve ser desabilitado e o desabilita.
        /// </summary>
        /// <param name="avisaSobreHabilitarNoPainelDeControle">Emite um alerta caso, avisando que o recurso ECN deve ser habilitado manualmente</param>
        public static void HabilitaECN(bool avisaSobreHabilitarNoPainelDeControle)
        {
            if (Mensagem.Confirmacao(null, (int)TagsAplicacaoEnum.Comuns_Mensagem_Desabilitar_ECN) == DialogResult.Yes)
            {
                string mensagemErro;
                if (!Metodos.DesabilitaRecursoECN(out mensagemErro))
                {
                    Mensagem.Erro(null, string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag((int)TagsAplicacaoEnum.Comuns_Mensagem_Desabilitar_ECN_Erro), mensagemErro));
                    if (avisaSobreHabilitarNoPainelDeControle)
                    {
                        Mensagem.Alerta(null, (int)TagsAplicacaoEnum.Comuns_Mensagem_Aviso_Habilitar_ECN);
                    }
                }
                else
                {
                    Mensagem.Alerta(null, (int)TagsAplicacaoEnum.Comuns_Mensagem_Reiniciar_Maquina);
                }
            }
            else
            {
                if (avisaSobreHabilitarNoPainelDeControle)
                {
                    Mensagem.Alerta(null, (int)TagsAplicacaoEnum.Comuns_Mensagem_Aviso_Habilitar_ECN);
                }
            }
        }

        /// <summary>
        /// Recupera o diretório de dados do servidor de banco de dados
        /// </summary>
        /// <param name="stringConexao">String de conexão</param>
        /// <returns>Diretório onde o servidor de banco de dados armazena os dados</returns>
        public static string RetornaDiretorioDeDadosServidor(string stringConexao)
        {
            string dirDados = string.Empty;
            if (!String.IsNullOrEmpty(stringConexao))
            {
                using (SqlConnection conexao = new SqlConnection())
                {
                    try
                    {
                        conexao.ConnectionString = stringConexao;
                        conexao.Open();

                        using (SqlCommand cmd = new SqlCommand(PesquisaDirMaster, conexao))
                        {
                            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                            {
                                using (DataSet dsTabelas = new DataSet())
                                {
                                    adapter.Fill(dsTabelas);
                                    if (dsTabelas.Tables[0].Rows.Count > 0)
                                    {
                                        dirDados = Path.GetDirectoryName(dsTabelas.Tables[0].Rows[0]["filename"].ToString());
                                    }
                                }
                            }
                        }
                    }
                    catch (SqlException e)
                    {
                        MessageBox.Show(e.Message);
                    }
                    finally
                    {
                        conexao.Close();
                    }
                }
            }
            return dirDados;
        }

        /// <summary>
        /// Método responsável por recuperar o nome da tabela referente a Supervisão Normal no qual ela está atrelada.
        /// </summary>
        /// <param name="tabelaOriginal">A tabela original.</param>
        /// <returns>O nome da tabela referente a Supervisão Normal.</returns>
        public static string RetornaTabela(string tabelaOriginal)
        {
            if (ListaTabelasSupervisao.ContainsKey(tabelaOriginal.ToUpper()))
            {
                return ListaTabelasSupervisao[tabelaOriginal.ToUpper()].ToString();
            }
            else
            {
                return tabelaOriginal;
            }
        }

        /// <summary>
        /// Verifica se existe a hardkey de entrada de dados do MGV
        /// </summary>
        /// <returns></returns>
        public static bool ExisteHardkeyED()
        {
            if (InformacoesMGV.IgnoraHardkey)
            {
                return true;
            }

            bool existeHardkeyEd = false;
            try
            {
                Alnolor.Componentes.LocalHardKey h = new Alnolor.Componentes.LocalHardKey();
                h.uID = 930121277;
                if (h.HardHeyValida() && h.ValidaSistema(0, "MGV6", "ED") == 1)
                {
                    existeHardkeyEd = true;
                }
            }
            catch
            {
                existeHardkeyEd = false;
            }
            return existeHardkeyEd;
        }

        /// <summary>
        /// Verifica se existe a hardkey de upate do MGV
        /// </summary>
        /// <returns></returns>
        public static bool ExisteHardkeyUpdate()
        {
            if (InformacoesMGV.IgnoraHardkey)
            {
                return true;
            }

            bool existeHardkeyUpdate = false;
            try
            {
                Alnolor.Componentes.LocalHardKey h = new Alnolor.Componentes.LocalHardKey();
                h.uID = 930121277;
                if (h.HardHeyValida() && h.ValidaSistema(0, "MGV5", "08") == 1)
                {
                    existeHardkeyUpdate = true;
                }
            }
            catch
            {
                existeHardkeyUpdate = false;
            }
            return existeHardkeyUpdate;
        }

        /// <summary>
        /// Verifica se existe a hardkey de upate do MGV e busca a data de expiracao da mesma
        /// </summary>
        /// <param name="dataVigencia">retorna a data de expiracao da hardkey</param>
        /// <returns>true caso exista hardkey de update</returns>
        public static bool HardkeyUpdateVigente(out DateTime? dataVigencia)
        {
            dataVigencia = null;

            if (InformacoesMGV.IgnoraHardkey)
            {
                return true;
            }

            bool existeHardkeyUpdate = false;
            try
            {
                Alnolor.Componentes.LocalHardKey h = new Alnolor.Componentes.LocalHardKey();
                h.uID = 930121277;
                if (h.HardHeyValida() && h.ValidaSistema(0, "MGV5", "08") == 1)
                {
                    string dataByHardkeyUpdateStr = h.DadosExpiracaoHardkeyMGV;
                    if (!string.IsNullOrEmpty(dataByHardkeyUpdateStr))
                    {
                        DateTime dataByHardkeyUpdate = new DateTime(Convert.ToInt32(dataByHardkeyUpdateStr.Substring(0, 4)), Convert.ToInt32(dataByHardkeyUpdateStr.Substring(4, 2)), Convert.ToInt32(dataByHardkeyUpdateStr.Substring(6, 2)));
                        dataVigencia = dataByHardkeyUpdate;
                        if (dataByHardkeyUpdate >= DateTime.Now)
                        {
                            existeHardkeyUpdate = true;
                        }
                    }
                }
            }
            catch
            {
                existeHardkeyUpdate = false;
            }
            return existeHardkeyUpdate;
        }

        /// <summary>
        /// Altera a query para apontar para as tabelas de Supervisão Normal
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static string AlteraParaTabelasSupervisao(string query)
        {
            foreach (string item in ListaTabelasSupervisao.Keys)
            {
                query = Metodos.ReplaceEx(query, item, ListaTabelasSupervisao[item].ToString());
            }
            return query;
        }

        /// <summary>
        /// Carrega o dataset de tradução. Se traduzViaBD for true carrega o xml do idioma configurado na tela principal.
        /// Caso seja false carrega do arquivo XML.
        /// </summary>
        /// <param name="traduzViaBD">Se a tradução é via BD ou via XML.</param>
        /// <returns></returns>
        public static Traducao GetDataSetTraducao(bool traduzViaBD)
        {
            Traducao FTraducaoDataset = new Alnolor.Componentes.Traducao();

            if (traduzViaBD)
            {
                FTraducaoDataset.Idioma = TraducaoAlnolor.ObtemInstancia().IdiomaPadrao;
            }
            else
            {
                string arquivoTraducao = Funcoes.GetTraducaoXMLPath();

                if (File.Exists(arquivoTraducao))
                {
                    FTraducaoDataset.DataSetTextoIdioma = new DataSet();
                    FTraducaoDataset.DataSetTextoIdioma.ReadXml(arquivoTraducao);
                }
            }
            return FTraducaoDataset;
        }

        /// <summary>
        /// Traduz CheckBanco com base no TraducaoAlnolor.Singleton
        /// </summary>
        public static void TraduzCheckBanco(Alnolor.Componentes.CheckBanco chk)
        {
            chk.CaptionTelaConfiguracao = TraducaoAlnolor.ObtemInstancia().PegaTexto("116021", "Configuração do Banco de Dados");
            chk.LabelServidorBancoSQL = TraducaoAlnolor.ObtemInstancia().PegaTexto("116022", "Servidor de Banco de Dados SQL:");
            chk.BotaoAtualizaLista = TraducaoAlnolor.ObtemInstancia().PegaTexto("116023", "Atualizar lista de servidores");
            chk.InstrucaoNovaBase = TraducaoAlnolor.ObtemInstancia().PegaTexto("116024", "Criar nova base de dados...");
            chk.MensagemErroBanco = TraducaoAlnolor.ObtemInstancia().PegaTexto("116025", "Não foi possível a leitura dos bancos de dados!!!");
            chk.LabelLogin = TraducaoAlnolor.ObtemInstancia().PegaTexto("116026", "Login a ser utilizado:");
            chk.LabelSenha = TraducaoAlnolor.ObtemInstancia().PegaTexto("116027", "Senha a ser utilizada:");
            chk.LabelBase = TraducaoAlnolor.ObtemInstancia().PegaTexto("116028", "Base de dados que será utilizada:");
            chk.LabelAutenticacao = TraducaoAlnolor.ObtemInstancia().PegaTexto("116029", "Modo de autenticação:");
            chk.BotaoOK = TraducaoAlnolor.ObtemInstancia().PegaTexto("116030", "OK");
            chk.BotaoCancelar = TraducaoAlnolor.ObtemInstancia().PegaTexto("116031", "Cancelar");
            chk.LabelSugestao = TraducaoAlnolor.ObtemInstancia().PegaTexto("116032", "Nome sugerido para o banco:");
            chk.LabelArquivoMDF = TraducaoAlnolor.ObtemInstancia().PegaTexto("116033", "Pasta para armazenamento do arquivo de dados:");
            chk.LabelArquivoLDF = TraducaoAlnolor.ObtemInstancia().PegaTexto("116034", "Pasta para armazenamento do arquivo de log:");
            chk.MensagemCriacaoBase = TraducaoAlnolor.ObtemInstancia().PegaTexto("116035", "Criando banco de dados...");
            chk.MensagemConfirmacaoSobrescreverBanco = TraducaoAlnolor.ObtemInstancia().PegaTexto("116039", "O banco de dados selecionado já existe. Ele será apagado e um novo banco será criado em seu lugar. Ao apagá-lo, TODOS OS DADOS SERÃO PERDIDOS. Deseja continuar?");
            chk.MensagemCaractereEspecial = TraducaoAlnolor.ObtemInstancia().PegaTexto("116045", "Não utilize caracteres especiais no nome do banco de dados.");
            chk.MensagemBancoEmUsoProibidoSobrescrever = TraducaoAlnolor.ObtemInstancia().PegaTexto("116047", "Este banco de dados já está em uso pelo MGV 7!");
            chk.MensagemConfiguracaoInvalida = TraducaoAlnolor.ObtemInstancia().PegaTexto("116048", "Configuração inválida! Verifique os dados informados e tente novamente.");
            chk.MensagemTrocaEnderecoLocalPorEnderecoServidorBD = TraducaoAlnolor.ObtemInstancia().PegaTexto("116049", "A utilização de .\\, localhost ou (local) para identificar o servidor local de banco de dados não é aconselhada. Será feita a substituição automática pelo nome da máquina, porém, de acordo com a configuração da rede, pode ser necessário utilizar o endereço IP no lugar do nome do computador.");
            chk.LabelDeterminaLocalArquivosAutomaticamente = TraducaoAlnolor.ObtemInstancia().PegaTexto("2002517", "Determinar pastas para arquivos do banco de dados automaticamente");
            chk.MensagemTooltipDeterminaLocalArquivosAutomaticamente = TraducaoAlnolor.ObtemInstancia().PegaTexto("2002518", "Essa configuração permite que o próprio banco de dados gerencie a localização dos arquivos de dados e de log. \r\nEla deve ser habilitada quando a instalação do banco de dados for realizada em um provedor de nuvem, como Azure, AWS ou GCP.");
        }

        /// <summary>
        /// Traduz CheckBanco com base no DataSet da tradução passado por parametro.
        /// </summary>
        /// <param name="chk">Componente a ser traduzido.</param>
        /// <param name="FTraducaoDataset">Dataset para tradução</param>
        public static void TraduzCheckBanco(Alnolor.Componentes.CheckBanco chk, Alnolor.Componentes.Traducao FTraducaoDataset)
        {
            chk.CaptionTelaConfiguracao = FTraducaoDataset.PegaTexto("116021", "Configuração do Banco de Dados");
            chk.LabelServidorBancoSQL = FTraducaoDataset.PegaTexto("116022", "Servidor de Banco de Dados SQL:");
            chk.BotaoAtualizaLista = FTraducaoDataset.PegaTexto("116023", "Atualizar lista de servidores");
            chk.InstrucaoNovaBase = FTraducaoDataset.PegaTexto("116024", "Criar nova base de dados...");
            chk.MensagemErroBanco = FTraducaoDataset.PegaTexto("116025", "Não foi possível a leitura dos bancos de dados!!!");
            chk.LabelLogin = FTraducaoDataset.PegaTexto("116026", "Login a ser utilizado:");
            chk.LabelSenha = FTraducaoDataset.PegaTexto("116027", "Senha a ser utilizada:");
            chk.LabelBase = FTraducaoDataset.PegaTexto("116028", "Base de dados que será utilizada:");
            chk.LabelAutenticacao = FTraducaoDataset.PegaTexto("116029", "Modo de autenticação:");
            chk.BotaoOK = FTraducaoDataset.PegaTexto("116030", "OK");
            chk.BotaoCancelar = FTraducaoDataset.PegaTexto("116031", "Cancelar");
            chk.LabelSugestao = FTraducaoDataset.PegaTexto("116032", "Nome sugerido para o banco:");
            chk.LabelArquivoMDF = FTraducaoDataset.PegaTexto("116033", "Pasta para armazenamento do arquivo de dados:");
            chk.LabelArquivoLDF = FTraducaoDataset.PegaTexto("116034", "Pasta para armazenamento do arquivo de log:");
            chk.MensagemCriacaoBase = FTraducaoDataset.PegaTexto("116035", "Criando banco de dados...");
            chk.MensagemConfirmacaoSobrescreverBanco = FTraducaoDataset.PegaTexto("116039", "O banco de dados selecionado já existe. Ele será apagado e um novo banco será criado em seu lugar. Ao apagá-lo, TODOS OS DADOS SERÃO PERDIDOS. Deseja continuar?");
            chk.MensagemCaractereEspecial = FTraducaoDataset.PegaTexto("116045", "Não utilize caracteres especiais no nome do banco de dados.");
            chk.MensagemBancoEmUsoProibidoSobrescrever = FTraducaoDataset.PegaTexto("116047", "Este banco de dados já está em uso pelo MGV 7!");
            chk.MensagemConfiguracaoInvalida = FTraducaoDataset.PegaTexto("116048", "Configuração inválida! Verifique os dados informados e tente novamente.");
            chk.MensagemTrocaEnderecoLocalPorEnderecoServidorBD = FTraducaoDataset.PegaTexto("116049", "A utilização de .\\, localhost ou (local) para identificar o servidor local de banco de dados não é aconselhada. Será feita a substituição automática pelo nome da máquina, porém, de acordo com a configuração da rede, pode ser necessário utilizar o endereço IP no lugar do nome do computador.");
        }

        /// <summary>
        /// Calcula a diferença entre duas datas e retorna
        /// em quantos segundos essa diferença representa
        /// </summary>
        /// <param name="inicio">Data de inicio</param>
        /// <param name="fim">Data de Fim</param>
        /// <returns>Long com o total de segundos entre as datas</returns>
        public static long TotalSecondsElapsed(DateTime inicio, DateTime fim)
        {
            long totalSegundos = 0;
            TimeSpan totalTempo = fim.Subtract(inicio);

            totalSegundos = totalSegundos + (totalTempo.Days * 86400)
                            + (totalTempo.Hours * 3600)
                            + (totalTempo.Minutes * 60)
                            + totalTempo.Seconds;

            return totalSegundos;
        }

        /// <summary>
        /// Verifica se o banco de dados é válido
        /// </summary>
        /// <param name="stringConexao">string de conexão a se verificar.</param>
        /// <param name="exibeMsgErro">Se verdadeiro, exibirá caixa de diálogo de mensagem de um possível erro.</param>
        /// <returns>Verdadeiro se o banco de dados é válido</returns>
        public static bool VerificaSeBDValido(string stringConexao, bool exibeMsgErro)
        {
            stringConexao = stringConexao + " ;Pooling=false;";

            SqlConnection SqlConnection = new SqlConnection(stringConexao);

            bool gravaApenasParaArqTxtAnteriorValue = Logger.GravaApenasNoArqTxt;
            Logger.GravaApenasNoArqTxt = true;

            try
            {
                try
                {
                    SqlConnection.Open();
                }
                catch (Exception e)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, "Funcoes", "VerificaSeBDValido", dsn: stringConexao);
                    throw new ImpossivelAcessarBancoDeDadosException(e);
                }
                const string sqlSelect = @"spNomeAplicacao";

                SqlParameter prm = new SqlParameter("@NOM_APLICACAO", SqlDbType.VarChar, 50);
                prm.Direction = ParameterDirection.Output;


                using (SqlCommand cmd = new SqlCommand(sqlSelect, SqlConnection))
                {
                    cmd.Parameters.Add(prm);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.ExecuteNonQuery();

                    var NomeAplicacaoDB = Metodos.DBNullAsString(prm.Value);
                    var retorno = NomeAplicacaoDB.ToUpper().Equals("MGV7") || NomeAplicacaoDB.ToUpper().Equals("MGV7_CENTRAL");

                    if (!retorno && exibeMsgErro)
                    {
                        Mensagem.Erro(null, "Este banco de dados não é válido! Por favor, selecione outro banco de dados.");
                    }

                    return retorno;
                }
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                if (exibeMsgErro)
                {
                    Mensagem.Erro(null, "Banco de dados inacessível.");
                }

                return false;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, "Funcoes", "VerificaSeBDValido", dsn: stringConexao);

                if (exibeMsgErro)
                {
                    Mensagem.Erro(null, "Este banco de dados não é válido! Por favor, selecione outro banco de dados.");
                }

                return false;
            }
            finally
            {
                SqlConnection.Close();
                Logger.GravaApenasNoArqTxt = gravaApenasParaArqTxtAnteriorValue;
            }
        }

        /// <summary>
        /// Verifica se existe mais de uma instancia do processo em execucao
        /// </summary>
        /// <param name="SetForegroundIfRunning">Passar foco para o processo caso ele esteja em execucao</param>
        /// <returns></returns>
        public static bool UnicaInstancia(bool SetForegroundIfRunning)
        {
            bool retorno = true;

            try
            {
                Process currentProcess = Process.GetCurrentProcess();
                int quantidadeProcessos;
                using (ManagementObjectSearcher win32Proc = new ManagementObjectSearcher(string.Format("Select * From Win32_Process Where Name = '{0}'", currentProcess.MainModule.ModuleName)))
                using (ManagementObjectCollection processos = win32Proc.Get())
                {
                    quantidadeProcessos = processos.Count;
                }

                if (quantidadeProcessos > 1)
                {
                    retorno = false;

                    if (SetForegroundIfRunning)
                    {
                        foreach (Process p in Process.GetProcesses())
                        {
                            if ((p.Id != currentProcess.Id) && (p.ProcessName == currentProcess.ProcessName))
                            {
                                IntPtr hWnd = p.MainWindowHandle;

                                if (IsIconic(hWnd))
                                    ShowWindowAsync(hWnd, SW_SHOWMAXIMIZED);

                                SetForegroundWindow(hWnd);

                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.GeraLog(ex.ToString(), CategoriaLogAplicacao.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Recupera a primeira janela localiza do processo informado.
        /// </summary>
        /// <param name="nomeProcesso">Nome do processo desejado. Pode ser informado com extensão .exe ou não</param>
        /// <returns></returns>
        public static IntPtr RetornaHandleProcesso(string nomeProcesso)
        {
            string nomeProcessoFormatado = Path.GetFileNameWithoutExtension(nomeProcesso.ToUpper());

            foreach (var p in Process.GetProcessesByName(nomeProcessoFormatado))
            {
                if (p.ProcessName.ToUpper() == nomeProcessoFormatado)
                {
                    return p.MainWindowHandle;
                }
            }
            return new IntPtr(0);
        }

        /// <summary>
        /// Verifica se o processo informado está em execução
        /// </summary>
        /// <param name="nomeProcesso">Nome do processo desejado. Pode ser informado com extensão .exe ou não</param>
        /// <param name="ignoraSeForProcessoAtual">Permite ignorar se o processo for o processo atual</param>
        /// <returns></returns>
        public static bool VerificaSeProcessoEstaRodando(string nomeProcesso, bool ignoraSeForProcessoAtual = false)
        {
            Process currentProcess = Process.GetCurrentProcess();

            string nomeProcessoFormatado = Path.GetFileNameWithoutExtension(nomeProcesso.ToUpper());

            try
            {
                foreach (var process in Process.GetProcessesByName(nomeProcessoFormatado))
                {
                    if (!ignoraSeForProcessoAtual || currentProcess.Id != process.Id)
                    {
                        return true;
                    }
                }

                return false;
            }
            finally
            {
                currentProcess.Dispose();
            }
        }

        /// <summary>
        /// Escreve arquivo de Sinalização para Fechar o Monitor.
        /// </summary>
        public static void FechaMonitor()
        {
            string nomeArquivoSinal = GetArquivoSinalizacaoFecharAplicativoPath();
            File.WriteAllText(nomeArquivoSinal, String.Empty);
            System.Threading.Thread.Sleep(3 * 1000);
            if (File.Exists(nomeArquivoSinal))
            {
                File.Delete(nomeArquivoSinal);
            }
        }

        /// <summary>
        /// Verifica o arquivo de Sinalização para fechar o Monitor
        /// </summary>
        /// <returns></returns>
        public static bool VerificaSeDeveFecharMonitor()
        {
            bool monitorDeveSerFechado = false;
            string nomeArquivoSinal = GetArquivoSinalizacaoFecharAplicativoPath();
            if (File.Exists(nomeArquivoSinal))
            {
                monitorDeveSerFechado = true;
                File.Delete(nomeArquivoSinal);
            }
            return monitorDeveSerFechado;
        }

        /// <summary>
        /// Verifica a existência de um arquivo para sinalizar que o monitor deve ser executado
        /// </summary>
        /// <returns>Verdadeiro caso exista o arquivo e false caso não exista</returns>
        public static bool VerificaArquivoApresentarMonitor()
        {
            bool apresentar = false;
            string apresentaMonitorPath = InfoProduto.AreaSalvacaoDadosComumInterop() + Path.DirectorySeparatorChar + "Monitor.Apresenta";

            //Se arquivo existir tenta apagá-lo
            if (File.Exists(apresentaMonitorPath))
            {
                //tenta apagar o arquivo
                for (int i = 1; ((i <= 3) && (!apresentar)); i++)
                {
                    apresentar = TentaApagarArquivo(apresentaMonitorPath);
                    if (!apresentar)
                    {
                        Thread.Sleep(100);
                    }
                }
                if (!apresentar)
                {
                    Logger.GeraLog("Não foi possível apagar o arquivo. Verifique as permissões. Arquivo: " + apresentaMonitorPath, CategoriaLogAplicacao.Diagnostico);
                }

                apresentar = true;
            }

            return apresentar;
        }

        /// <summary>
        /// Executa o monitor do MGV e cria o arquivo para apresentá-lo
        /// </summary>
        /// <param name="apresenta">True para apresentar</param>
        public static void ApresentaMonitor(bool apresenta = true)
        {
            Alnolor.Componentes.Metodos.ExecutaPrograma(Alnolor.Componentes.Metodos.CompositeFullPath(Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComumInterop(), "MGV7MONITOR.EXE"), string.Empty, false, true, true, System.Diagnostics.ProcessWindowStyle.Normal, "");
            if (apresenta)
            {
                string apresentaMonitorPath = InfoProduto.AreaSalvacaoDadosComumInterop() + Path.DirectorySeparatorChar + "Monitor.Apresenta";
                for (int i = 1; i <= 3; i++)
                {// Nas vezes em que é executado pelo windows, pode ser que exista mais de um processo do Monitor utilizando o arquivo
                    try
                    {
                        File.WriteAllText(apresentaMonitorPath, string.Empty);
                        System.Threading.Thread.Sleep(1000);
                    }
                    catch
                    {
                        if (i == 3)
                        {
                            throw;
                        }
                        Thread.Sleep(100);
                        continue;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Para o serviço
        /// </summary>
        /// <param name="servico">Nome do serviço</param>
        /// <returns></returns>
        public static bool ParaServico(string servico)
        {
            try
            {
                if (VerificaServicoInstalado(servico))
                {
                    using (var serviceChk = new ServiceController())
                    {
                        serviceChk.ServiceName = servico;
                        serviceChk.Refresh();
                        if (serviceChk.Status == ServiceControllerStatus.Running)
                        {
                            TimeSpan timeout = new TimeSpan(0, 0, 10);

                            serviceChk.Stop();
                            serviceChk.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                        }
                        serviceChk.Refresh();
                        return serviceChk.Status == ServiceControllerStatus.Stopped;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Verifica se o Serviço esta desabilitado
        /// </summary>
        /// <param name="servico">Serviço a ser verificado</param>
        /// <returns>Verdadeiro se o serviço estiver desabilitado</returns>
        public static bool VerificaSeServicoEstaDesabilitado(string servico)
        {
            try
            {
                string nomeServicoEscapado = (servico ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                var searcher = new ManagementObjectSearcher(string.Format("SELECT * FROM Win32_Service WHERE Name='{0}'", nomeServicoEscapado));
                foreach (ManagementObject service in searcher.Get())
                {
                    return service["StartMode"].ToString().ToUpper().Equals("DISABLED");
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.GeraLog(ex.ToString(), CategoriaLogAplicacao.Erro);
                return false;
            }
        }

        public static bool IniciaServico(string servico)
        {
            try
            {
                if (VerificaServicoInstalado(servico) && !VerificaSeServicoEstaDesabilitado(servico))
                {
                    using (var serviceCtrl = new ServiceController())
                    {
                        serviceCtrl.ServiceName = servico;
                        serviceCtrl.Refresh();
                        if (serviceCtrl.Status == ServiceControllerStatus.Stopped)
                        {
                            TimeSpan timeout = new TimeSpan(0, 0, 7);
                            serviceCtrl.Start();
                            serviceCtrl.WaitForStatus(ServiceControllerStatus.Running, timeout);
                        }
                        serviceCtrl.Refresh();
                        return serviceCtrl.Status == ServiceControllerStatus.Running;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Altera o tipo de Inicialização do Serviço SQL Server para modo automático.
        /// </summary>
        /// <param name="instancia">Instancia a ser alterada.</param>
        /// <returns></returns>
        public static bool AlteraSQLInicializacaoAutomatica(string instancia)
        {
            return ExecutaComandoServicos("config " + instancia + " start= auto");
        }

        /// <summary>
        /// Executa o comando pelo SC.
        /// <para>Faz a configuração dos serviços</para>
        /// </summary>
        /// <param name="comando"></param>
        /// <returns></returns>
        public static bool ExecutaComandoServicos(string comando)
        {
            bool sucesso = true;

            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = "sc.exe",
                    Arguments = comando,
                    UseShellExecute = false,
                    CreateNoWindow = true
                });
            }
            catch (Exception e)
            {
                sucesso = false;
                LoggerApp.GeraLog(e.ToString(), CategoriaLogAplicacao.Erro, true, true);
            }

            return sucesso;
        }

        /// <summary>
        /// Inicia o serviço na máquina
        /// </summary>
        /// <param name="servico">Nome do serviço</param>
        /// <param name="args">Args</param>
        /// <returns></returns>
        public static bool IniciaServicoComArgs(string servico, string[] args)
        {
            try
            {
                if (VerificaServicoInstalado(servico))
                {
                    using (var serviceChk = new ServiceController())
                    {
                        serviceChk.ServiceName = servico;
                        serviceChk.Refresh();
                        if (serviceChk.Status == ServiceControllerStatus.Stopped)
                        {
                            TimeSpan timeout = new TimeSpan(0, 0, 7);
                            serviceChk.Start(args);
                            serviceChk.WaitForStatus(ServiceControllerStatus.Running, timeout);
                        }
                        serviceChk.Refresh();
                        return serviceChk.Status == ServiceControllerStatus.Running;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Dado nome de um serviço, retorna se está instalado localmente
        /// </summary>
        /// <param name="nomeServico">Nome do serviço a ser checado</param>
        /// <returns>Verdadeiro se serviço está instalado</returns>
        public static bool VerificaServicoInstalado(string nomeServico)
        {
            // A machine with no Windows service manager (Mono on Unix) has no such service.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return false;
            foreach (ServiceController serv in ServiceController.GetServices())
            {
                if (serv.ServiceName.ToUpper().Equals(nomeServico.ToUpper()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verifica se o arquivo de configurações do MGV está com o modo em contingência CLOUD PUT
        /// </summary>
        /// <returns></returns>
        public static bool RetornaEstadoContingenciaMGVCloud()
        {
            return MgvIni.ContingenciaAtiva;
        }

        /// <summary>
        /// Retorna o modo de contingência configurado no arquivo de configurações do MGV
        /// </summary>
        /// <returns></returns>
        public static EnumContingenciaModo RetornaModoContingenciaMGVCloud()
        {
            return (EnumContingenciaModo)MgvIni.ContingenciaModo;
        }

        /// <summary>
        /// Verifica se o MGV7 está ativo pelo MGV.INI, porém se o modo estiver como contingencia verifica se o modo do Contigência ativo esta ativo
        /// </summary>
        /// <returns></returns>
        public static bool VerificaMGV7EstaAtivoEmContingenciaComCloud()
        {
            bool estado = RetornaEstadoContingenciaMGVCloud();
            if (!estado)
            {
                return true;
            }

            return RetornaModoContingenciaMGVCloud() == EnumContingenciaModo.Operante;
        }

        /// <summary>
        /// Para os serviços do MGV
        /// </summary>
        /// <param name="inclusiveContingencia"></param>
        public static void ParaTodosServicosMGV7(bool inclusiveContingencia = true)
        {
            ParaServico("srvCargaRemota");
            ParaServico("srvControle");
            ParaServico("srvGerenciadorWeb");
            if (inclusiveContingencia)
            {
                ParaServico("MGVOperationService");
            }
            ParaServico("LMPService");
        }

        /// <summary>
        /// Verifica se o serviço está parado
        /// </summary>
        /// <param name="servico">nome do serviço</param>
        /// <returns>true caso esteja parado, false caso contrario</returns>
        public static bool VerificaSeServicoEstaParado(string servico)
        {
            bool servicoParado = true;
            try
            {
                if (Funcoes.VerificaServicoInstalado(servico))
                {
                    using (ServiceController serviceChk = new ServiceController(servico))
                    {
                        serviceChk.Refresh();
                        if ((serviceChk.Status == ServiceControllerStatus.Running) || (serviceChk.Status == ServiceControllerStatus.StartPending) || (serviceChk.Status == ServiceControllerStatus.Paused) || (serviceChk.Status == ServiceControllerStatus.PausePending))
                        {
                            servicoParado = false;
                        }
                    }
                }
            }
            catch
            {
                //Em caso de erro, retorna como se fosse 'falha na identificação do status do servico'
            }
            return servicoParado;
        }

        /// <summary>
        /// Verifica se o serviço está habilitado
        /// </summary>
        /// <param name="servico">Nome do serviço desejado</param>
        /// <returns>True caso esteja habilitado</returns>
        public static bool VerificaSeServicoEstaAtivo(string servico)
        {
            bool servicoHabilitado = false;
            try
            {
                if (Funcoes.VerificaServicoInstalado(servico))
                {
                    using (ServiceController serviceChk = new ServiceController(servico))
                    {
                        serviceChk.Refresh();
                        if (serviceChk.StartType != ServiceStartMode.Disabled)
                        {
                            servicoHabilitado = true;
                        }
                    }
                }
            }
            catch
            {
                //Em caso de erro, retorna como se fosse 'falha na identificação do status do servico'
            }
            return servicoHabilitado;
        }

        /// <summary>
        /// Valida se todos os serviços que compoem o MGV 7 estão parados
        /// </summary>
        /// <returns></returns>
        public static bool VerificaSeTodosServicosMGVEstaoParados()
        {
            if (VerificaSeServicoEstaParado("srvCargaRemota") && VerificaSeServicoEstaParado("srvControle")
                    && VerificaSeServicoEstaParado("srvGerenciadorWeb") && VerificaSeServicoEstaParado("MGVOperationService"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Verifica se o serviço está em execução
        /// </summary>
        /// <param name="servico">Nome do serviço que será verificado</param>
        /// <returns>True se o serviço estiver em execução</returns>
        public static bool VerificaSeServicoEstaEmExecucao(string servico)
        {
            bool servicoEmExecucao = false;
            try
            {
                if (VerificaServicoInstalado(servico))
                {
                    using (ServiceController serviceChk = new ServiceController())
                    {
                        serviceChk.ServiceName = servico;
                        serviceChk.Refresh();
                        if (serviceChk.Status == ServiceControllerStatus.Running)
                        {
                            servicoEmExecucao = true;
                        }
                    }
                }
            }
            catch { }
            return servicoEmExecucao;
        }

        /// <summary>
        /// Monitora a execução dos serviços do MGV7
        /// </summary>
        /// <param name="continuaVerificando">está controlando o serviço</param>
        /// <param name="tempoParaRegistrarMsgLog">timer para o disparo da mensagem no log</param>
        /// <param name="servicosParados">retorna a lista de serviços que estão parados</param>
        /// <returns></returns>
        public static bool MonitoraServicosMGV7(ref bool continuaVerificando, int tempoParaRegistrarMsgLog, out List<string> servicosParados)
        {
            servicosParados = new List<string>();

            if (InformacoesMGV.RestoreEmAndamento)
            {
                return true;
            }

            string nomeServico = "srvCargaRemota";
            if (continuaVerificando && !VerificaEIniciaServico(nomeServico, tempoParaRegistrarMsgLog))
            {
                servicosParados.Add(nomeServico);
            }

            nomeServico = "srvControle";
            if (continuaVerificando && !VerificaEIniciaServico(nomeServico, tempoParaRegistrarMsgLog))
            {
                servicosParados.Add(nomeServico);
            }

            nomeServico = "srvGerenciadorWeb";
            if (continuaVerificando && !VerificaEIniciaServico(nomeServico, tempoParaRegistrarMsgLog))
            {
                servicosParados.Add(nomeServico);
            }

            nomeServico = "MGVOperationService";
            if (InformacoesMGV.ModoCentral && continuaVerificando && !VerificaEIniciaServico(nomeServico, tempoParaRegistrarMsgLog))
            {
                servicosParados.Add(nomeServico);
            }

            return !servicosParados.Any();
        }

        /// <summary>
        /// Verifica se o serviço está em execução e se está parado. Em caso o serviço esteja em execução precisa ser iniciado, 
        /// registra a mensagem de que o serviço será iniciado em X segundos se o timer for diferente de 0.
        /// </summary>
        /// <param name="nomeServico">serviço a ser executado</param>
        /// <param name="tempoParaRegistrarMsgLog">tempo em segundo para apresentar msg de log em caso de serviço parado</param>
        /// <returns></returns>
        private static bool VerificaEIniciaServico(string nomeServico, int tempoParaRegistrarMsgLog)
        {
            // Mono has no ServiceController.StartType, so the method that reads it is called only where
            // the service can be installed (never on Unix, where it would not even compile).
            if (VerificaServicoInstalado(nomeServico) && VerificaSeServicoEstaAtivo(nomeServico) && !VerificaSeServicoEstaParado(nomeServico))
            {
                return true;
            }
            bool retorno = IniciaServico(nomeServico);

            if (tempoParaRegistrarMsgLog != 0)
            {
                GeraLogServicoSeraIniciado(nomeServico, tempoParaRegistrarMsgLog);
            }

            return retorno;
        }

        /// <summary>
        /// Registra a mensagem de que o serviço será iniciado em X segundos se o timer for diferente de 0
        /// </summary>
        /// <param name="nomeServico"></param>
        /// <param name="tempoParaRegistrarMsgLog"></param>
        private static void GeraLogServicoSeraIniciado(string nomeServico, int tempoParaRegistrarMsgLog)
        {
            string msgStartTraduzida = TraducaoAlnolor.TraduzTagCache((int)TagsAplicacaoEnum.Comuns_ServicoOffline);

            IniciaServico(nomeServico);

            string msgNomeServico = TraducaoAlnolor.TraduzTagCache((int)LeitorAtributo.RecuperaTraducaoTagAttribute(ObtemEnumServico(nomeServico)));

            LoggerApp.GeraLog(string.Format(msgStartTraduzida, msgNomeServico, tempoParaRegistrarMsgLog), CategoriaLogAplicacao.Erro, true, true);
        }

        /// <summary>
        /// Recupera o enum de serviço a partir do nome do serviço
        /// </summary>
        /// <param name="servico"></param>
        /// <returns></returns>
        public static EnumServicosWindows ObtemEnumServico(string servico)
        {
            servico = servico.ToUpper();
            foreach (EnumServicosWindows item in Enum.GetValues(typeof(EnumServicosWindows)))
            {
                if (LeitorAtributo.RecuperaDescriptionAttribute(item).ToUpper().Equals(servico))
                {
                    return item;
                }
            }
            throw new Exception("Service name not found");
        }

        /// <summary>
        /// Cria um Parâmetro para um SQlComand
        /// </summary>
        /// <param name="nome">Nome do parâmetro</param>
        /// <param name="tipo">Tipo do parâmetro</param>
        /// <param name="valor">Valor parar o parâmetro</param>
        /// <returns>SqlParameter</returns>
        public static System.Data.SqlClient.SqlParameter CriaParametro(string nome, System.Data.DbType tipo, object valor)
        {
            SqlParameter param = new SqlParameter
            {
                ParameterName = nome,
                DbType = tipo,
                Value = valor
            };

            return param;
        }


        /// <summary>
        /// Cria Paramêtro no formato antigo do MGV (mantido para Reaproveitamento de código)
        /// </summary>
        /// <param name="nome">nome</param>
        /// <param name="valor">valor</param>
        /// <returns>SqlParameter</returns>
        public static System.Data.SqlClient.SqlParameter CriaParametro(string nome, object valor)
        {
            SqlParameter param = new SqlParameter
            {
                ParameterName = nome,
                Value = valor
            };

            return param;
        }


        /// <summary>
        /// Cria um Parâmetro para um SQlComand
        /// </summary>
        /// <param name="nome">Nome do parâmetro</param>
        /// <param name="tipo">Tipo do parâmetro</param>
        /// <param name="tamanho">Tamanho do parâmetro</param>
        /// <param name="valor">Valor parar o parâmetro</param>
        /// <returns>SqlParameter</returns>
        public static SqlParameter CriaParametro(string nome, SqlDbType tipo, int tamanho, object valor)
        {
            SqlParameter param = new SqlParameter(nome, tipo)
            {
                Value = valor,
                Size = tamanho
            };

            return param;
        }

        /// <summary>
        /// Pega a String de conexão com com base no código da loja presente no nome da Thread de comunicação
        /// </summary>
        /// <param name="listaLojas">Lista de lojas utilizada na thread</param>
        /// <returns></returns>
        public static string PegaStringConexaoLoja(List<LojaTO> listaLojas)
        {
            string retorno = null;
            string nomeThread = Thread.CurrentThread.Name;
            int codLoja = CodigoLojaThRead();

            if ((codLoja >= 0) && listaLojas != null)
            {
                foreach (LojaTO loja in listaLojas)
                {
                    if (Convert.ToInt32(loja.Codigo) == codLoja)
                    {
                        retorno = loja.StringConexaoSenhaDesmascarada;
                        break;
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Pega o Código da Loja utilizada pela Thread com base no nome da Thread
        /// </summary>
        /// <returns></returns>
        public static int CodigoLojaThRead()
        {
            int codLocal = -1;
            const int tamCodLoja = 3;
            string nomeThread = Thread.CurrentThread.Name;
            if (nomeThread != null && nomeThread.Contains("_"))
            {// Possui '_'
                try
                {
                    int PosInicialNumLoja = nomeThread.LastIndexOf("_");
                    codLocal = Convert.ToInt32(nomeThread.Substring(PosInicialNumLoja + tamCodLoja - 2, nomeThread.Length - PosInicialNumLoja - 1));
                }
                catch
                {
                    //...não deveria gerar erro
                }
            }
            return codLocal;
        }

        /// <summary>
        /// Varre o conteúdo de um arquivo de script, caso ache a tag de versão,
        /// retirá-a e retorna ela.
        /// </summary>
        /// <param name="arquivoScript"></param>
        /// <returns>Versão caso seja encontrada</returns>
        public static string EncontraVersaoNoScript(string arquivoScript)
        {
            string retorno = "";
            if (File.Exists(arquivoScript))
            {
                StreamReader leitorScript = new StreamReader(arquivoScript);
                try
                {
                    string conteudoScript = leitorScript.ReadToEnd();
                    string tagVersao = @"set @Versao = '";
                    int versao = conteudoScript.IndexOf(tagVersao);
                    if (versao >= 0)
                    {
                        retorno = conteudoScript.Substring(versao + tagVersao.Length);
                        retorno = retorno.Substring(0, retorno.IndexOf("'"));
                    }
                }
                finally
                {
                    if (leitorScript != null)
                    {
                        leitorScript.Close();
                    }
                }
            }
            return retorno.Trim();
        }

        /// <summary>
        /// Recupera nova fonte com o tamanho informado
        /// </summary>
        /// <param name="font">Fonte atual</param>
        /// <param name="fontSize">tamanho da fonte a ser alterada</param>
        /// <returns>nova fonte com o tamanho informado</returns>
        public static Font ChangeFontSize(Font font, float fontSize)
        {
            if (font.Size != fontSize)
            {
                return new Font(font.Name, fontSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
            }
            return font;
        }

        /// <summary>
        /// Verifica se o arquivo RESTAURANDO.TXT foi modificado nos últimos 60 minutos
        /// </summary>
        /// <param name="PastaBackup"></param>
        /// <returns></returns>
        public static bool VerificaRestauracaoEmAndamento(string PastaBackup)
        {
            bool retorno = true;
            string fileRestore = PastaBackup + @"\" + "RESTAURANDO.TXT";
            if (File.Exists(fileRestore))
            {
                FileInfo xFileInfo = new FileInfo(fileRestore);
                DateTime ultimaModificacao = xFileInfo.LastWriteTime;

                if (Math.Truncate(DateTime.Now.Subtract(ultimaModificacao).TotalMinutes) > 60)
                {
                    File.Delete(fileRestore);
                    retorno = false;
                }
            }
            else
            {
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// Grava o arquivo que faz o CS ficar em loop quando for o caso
        /// </summary>
        /// <param name="MainDir"></param>
        public static void GravaArquivoStopUpdate(string MainDir)
        {
            File.WriteAllText(MainDir + @"\UPDATE\" + "STOPUPDT.MGV7", DateTime.Now.ToString());
        }

        /// <summary>
        /// Apaga o arquivo que faz o CS ficar em loop quando for o caso
        /// </summary>
        /// <param name="MainDir"></param>
        public static void ApagaArquivoStopUpdate(string MainDir)
        {
            try
            {
                if (File.Exists(MainDir + @"\UPDATE\" + "STOPUPDT.MGV7"))
                {
                    File.Delete(MainDir + @"\UPDATE\" + "STOPUPDT.MGV7");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converte a data passada como string para um objeto datetime brasileiro ("pt-br")
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime ConvertParaDateTimeBR(string datetime)
        {
            System.Globalization.CultureInfo Culture = System.Globalization.CultureInfo.CreateSpecificCulture("pt-BR");
            return Convert.ToDateTime(datetime, Culture);
        }

        /// <summary>
        /// Converte o valor passado como string para um objeto double brasileiro ("pt-br")
        /// </summary>
        /// <param name="valor">string do valor a ser convertido</param>
        /// <returns></returns>
        public static double ConvertParaDoubleBR(string valor)
        {
            System.Globalization.CultureInfo Culture = System.Globalization.CultureInfo.CreateSpecificCulture("pt-BR");
            return Convert.ToDouble(valor, Culture);
        }

        /// <summary>
        /// Converte o valor passado como string para um objeto decimal brasileiro ("pt-br")
        /// </summary>
        /// <param name="valor">string do valor a ser convertido</param>
        /// <returns></returns>
        public static decimal ConvertParaDecimalBR(string valor)
        {
            System.Globalization.CultureInfo Culture = System.Globalization.CultureInfo.CreateSpecificCulture("pt-BR");
            return Convert.ToDecimal(valor, Culture);
        }

        /// <summary>
        /// Toca o arquivo passado por parametro.
        /// </summary>
        /// <param name="arquivo">Relative Path do arquivo que será tocado</param>
        /// <returns></returns>
        public static MP3Player TocarSom(string arquivo)
        {
            MP3Player songPlayer = null;
            string content = "Erro ao tentar tocar o som: " + arquivo;
            try
            {
                if (File.Exists(arquivo))
                {
                    songPlayer = new MP3Player(arquivo);

                    if (songPlayer != null)
                    {
                        songPlayer.Tocar();
                    }
                }
                else
                {
                    content = "File not found";
                }
            }
            catch (Exception ex)
            {
                content = string.Format("{0}{1}:{2}", content, Environment.NewLine, ex.Message);
            }
            if (songPlayer == null)
            {
                throw new Exception(content);
            }
            return songPlayer;
        }

        /// <summary>
        /// Converte um vetor de bytes para string.
        /// </summary>
        /// <param name="byteArray">Vetor de bytes</param>
        /// <returns>Vetor de bytes convertido para string</returns>
        public static string ByteArrayToString(byte[] byteArray)
        {
            return Metodos.ConvertByteListToHexadecimal(byteArray, false);
        }

        /// <summary>
        /// Recupera o valor da chave do registro do idioma do MGV.
        /// </summary>
        /// <returns>Idioma configurado hoje</returns>
        public static string GetLanguageMGV7()
        {
            string strIdioma = MGVInstallationData.RecuperaDados().Linguagem;
            if (string.IsNullOrEmpty(strIdioma))
            {//retorna idioma default caso não exista a chave
                strIdioma = "Portuguese (Brazil)";
            }
            return strIdioma;
        }

        /// <summary>
        /// Retorna o código do idioma configurado na instalação (key.config) com base no valor da chave do registro do idioma do MGV
        /// </summary>
        /// <param name="strIdioma">idioma configurado hoje</param>
        /// <returns>Código do idioma configurado hoje</returns>
        public static int GetCodigoIdiomaInstalacao(string strIdioma)
        {
            int intIdioma = 1;
            if (strIdioma.ToUpper() == "English".ToUpper())
            {
                intIdioma = 2;
            }
            else if (strIdioma.ToUpper() == "Spanish".ToUpper())
            {
                intIdioma = 3;
            }
            return intIdioma;
        }

        /// <summary>
        /// Recupera o valor ( true / false ) da chave do registro que informa se o idioma configurado em registro já foi atualizado para o idioma do MGV
        /// </summary>
        /// <returns>true ou false dependendo do atributo do arquivo de config</returns>
        public static bool GetPrecisaAtualizarIdioma()
        {
            return MGVInstallationData.RecuperaDados().LinguagemAtualizada;
        }

        /// <summary>
        /// seta a chave do registro que informa que se o idioma configurado em registro já foi atualizado para o idioma do MGV
        /// </summary>
        /// <param name="valor"></param>
        public static void SetIdiomaAtualizado(bool valor)
        {
            MGVInstallationData.AlteraLinguagemAtualizada(valor);
        }

        /// <summary>
        /// Ajusta a versão do sistema no instalador
        /// </summary>
        public static void AjustaVersaoDoInstalador()
        {
            using (Microsoft.Win32.RegistryKey baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
            using (Microsoft.Win32.RegistryKey xKey = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + RetornaNomeRegistroKey(), Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                object displayVersion = xKey?.GetValue("DisplayVersion");
                if (displayVersion != null && displayVersion.ToString().Trim() != InformacoesMGV.VERSAO_MGV.Trim())
                {
                    xKey.DeleteValue("DisplayVersion");
                    xKey.SetValue("DisplayVersion", InformacoesMGV.VERSAO_MGV);
                }
            }
        }

        /// <summary>
        /// Verifica se Deve Reiniciar o GW.
        /// </summary>
        /// <returns></returns>
        public static bool VerificaSeDeveReiniciarGW(DateTime dataUltimoRestart)
        {
            DateTime? dataUltimoReinicio = MGVInstallationData.RecuperaDados().DataUltimoRestartGW;

            if (dataUltimoReinicio == null)
            {
                MGVInstallationData.AlteraDataUltimoReinicioGW(dataUltimoRestart);
                return true;
            }

            if (dataUltimoReinicio.Value.ToString("ddMMyyyy") != dataUltimoRestart.ToString("ddMMyyyy"))
            {
                MGVInstallationData.AlteraDataUltimoReinicioGW(dataUltimoRestart);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Retorna se o idioma presente no equipamento é Português-brasileiro
        /// </summary>
        /// <returns></returns>
        public static bool IdiomaConfiguradoEmBr()
        {
            return System.Globalization.CultureInfo.InstalledUICulture.Name.ToUpper().Equals("PT-BR");
        }

        /// <summary>
        /// Retorna o código da Loja Logada
        /// </summary>
        /// <returns></returns>
        public static int GetLojaLogada()
        {
            return InformacoesMGV.CodigoLojaLogada;
        }

        /// <summary>
        /// Inclui a barra no fim do caminho (Metodos.IncluiBarra).
        /// </summary>
        public static string IncluiBarra(string caminho)
        {
            return Metodos.IncluiBarra(caminho);
        }

        /// <summary>
        /// Junta pasta e arquivo num caminho completo (Metodos.CompositeFullPath).
        /// </summary>
        public static string CompositeFullPath(string caminho, string arquivo)
        {
            return Metodos.CompositeFullPath(caminho, arquivo);
        }

        public static string DBNullAsString(object valor)
        {
            return Metodos.DBNullAsString(valor);
        }

        public static DateTime? DBNullAsDateTimeNullable(object valor)
        {
            return Metodos.DBNullAsDateTimeNullable(valor);
        }

        public static int? DBNullAsIntNullable(object valor)
        {
            return Metodos.DBNullAsIntNullable(valor);
        }

        public static object NullAsDBNull(object valor)
        {
            return Metodos.NullAsDBNull(valor);
        }

        /// <summary>
        /// Define o código da Loja Logada
        /// </summary>
        public static void SetLojaLogada(int codigoLoja)
        {
            InformacoesMGV.CodigoLojaLogada = codigoLoja;
        }

        /// <summary>
        /// Descrição do MGV 7
        /// </summary>
        /// <returns></returns>
        public static string DescricaoMGV()
        {
            return "MGV 7";
        }

        /// <summary>
        /// Indica se o equipamento foi configurado como Cloud Parcial
        /// </summary>
        /// <returns>indica se o equipamento foi configurado como Cloud Parcial</returns>
        public static bool DetectaVersaoMGVGlobalClient()
        {
            return MGVInstallationData.RecuperaDados().MGVClient;
        }

        /// <summary>
        /// Cria tempo aleatorio entre os parâmetros valor minimo e máximo
        /// </summary>
        /// <param name="minMili">Valor mínimo que deseja</param>
        /// <param name="maxMili">Valor máximo que deseja</param>
        /// <param name="quantidadeLojas">quantidade de lojas vezes o tempo min e mix quando maior que 1</param>
        /// <returns>Retorna o tempo sorteado</returns>
        public static int Sleep(int minMili, int maxMili, int quantidadeLojas = 1)
        {
            int minimo = minMili * quantidadeLojas;
            int maximo = maxMili * quantidadeLojas;
            if (minimo == maximo)
            {
                maximo++;
            }
            lock (randMaior)
            {
                return randMaior.Next(minimo, maximo);
            }
        }

        /// <summary>
        /// Espera a operação terminar até passar o tempo passado como parâmetro.
        /// </summary>
        /// <param name="timeout">Timeout em milisegundos que a espera deverá durar.</param>
        /// <param name="controle">Flag que indica que se a operação realmente acabou. ([x] True - operando [ ] False - terminou (sai).</param>
        public static void Wait(int timeout, ref bool controle)
        {
            System.Diagnostics.Stopwatch xTime = new System.Diagnostics.Stopwatch();
            xTime.Start();
            while ((xTime.ElapsedMilliseconds <= timeout) && (controle))
            {
                System.Threading.Thread.Sleep(250);
            }
            xTime.Stop();
        }

        /// <summary>
        /// Ajusta o Culture Info
        /// </summary>
        public static void AjustaCultureInfo()
        {
            System.Globalization.CultureInfo novoCultureInfo = new System.Globalization.CultureInfo("pt-BR");
            Application.CurrentCulture = novoCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = novoCultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = novoCultureInfo;
        }

        /// <summary>
        /// Recupera o diretório temporário de arquivos a serem enviados para as balanças.
        /// </summary>
        /// <param name="numeroUnidadeNegocio">Número da unidade de negócios em uso.</param>
        /// <returns>Retorna o path de acordo com o número unidade de negócio informado.</returns>
        public static string ObtemPathDiretorioTemporario(int numeroUnidadeNegocio)
        {
            string retorno = string.Format(ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO_COM_UNIDADE, ProgramDataHelper.GetMGV7ProgramDataPath(), "Temp", numeroUnidadeNegocio);

            if (!Directory.Exists(retorno))
            {
                Directory.CreateDirectory(retorno);
            }

            return retorno;
        }

        /// <summary>
        /// Tenta apagar o diretório temporário de arquivos a serem enviados para as balanças. Se tentar apagar o diretório informado e o mesmo não existir nada será realizado.
        /// </summary>
        /// <param name="numeroUnidadeNegocio">Número da unidade de negócios na qual deseja-se apagar o diretório temporário.</param>
        public static void TentaApagarDiretorioTemporario(int numeroUnidadeNegocio)
        {
            string diretorio = string.Format(ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO_COM_UNIDADE, ProgramDataHelper.GetMGV7ProgramDataPath(), "Temp", numeroUnidadeNegocio);

            if (Directory.Exists(diretorio))
            {
                try
                {
                    Directory.Delete(diretorio, true);
                }
                catch { }
            }
        }

        /// <summary>
        /// Método responsável por retornar o valor em hexadecimal do valor informado.
        /// </summary>
        /// <param name="valorInt">O valor em inteiro a ser formatado em hexadecimal.</param>
        /// <returns>Retorna o valor em hexadecimal do valor informado.</returns>
        public static string GetValorHexa(int valorInt)
        {
            string retorno = Convert.ToString(Convert.ToInt32(valorInt), 16).ToUpper();

            if (retorno.Length == 1)
            {
                retorno = "0" + retorno;
            }

            return retorno;
        }

        /// <summary>
        /// Retorna valor em hexadecimal da cor
        /// </summary>
        /// <param name="cor"></param>
        /// <returns></returns>
        public static string GetValorHexa(Color cor)
        {
            string valorR = Funcoes.GetValorHexa(cor.R);
            string valorG = Funcoes.GetValorHexa(cor.G);
            string valorB = Funcoes.GetValorHexa(cor.B);
            return valorR + valorG + valorB;
        }

        /// <summary>
        /// Converte o hexadecimal passado por parâmetro e retorna o Color correspondente.
        /// </summary>
        /// <param name="hex">Hexadecimal que será convertido</param>
        /// <returns></returns>
        public static Color ConvertHexToColor(string hex)
        {
            byte[] rgbs = Metodos.ConvertHexadecimalToByteList(hex);

            return Color.FromArgb(rgbs[0], rgbs[1], rgbs[2]);
        }

        public static string RetornaNomeAplicacao()
        {
            return Path.GetFileName(Application.ExecutablePath);
        }

        /// <summary>
        /// Associa o callback de tradução de tag da classe Logger
        /// </summary>
        public static void AssociaTraducaoLogger()
        {
            Logger.OnTraducaodeTag -= Logger_OnTraducaodeTag;
            Logger.OnTraducaodeTag += Logger_OnTraducaodeTag;
        }

        /// <summary>
        ///  Método responsável por associar a tradução.
        /// </summary>
        /// <param name="sender">O que enviou o evento.</param>
        /// <param name="e">Parâmetros do evento.</param>
        private static void Logger_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag);
        }

        /// <summary>
        /// Retira o conteúdo das tabelas do script 
        /// </summary>
        /// <param name="_conteudoStriptLoja">Conteúdo array de string retornado do reader</param>
        /// <returns>saída: array de strings do arquivo sem a parte da tabela</returns>
        public static string[] RetiraConteudoScriptLoja(string[] _conteudoStriptLoja)
        {
            // verifica se foi possível posicionar nas tags desejadas
            int posicaoInicial = Array.FindIndex(_conteudoStriptLoja, delegate (string a) { return a == "--START#TBTEXTOIDIOMA"; });
            int posicaoFinal = Array.FindIndex(_conteudoStriptLoja, delegate (string a) { return a == "--END#TBTEXTOIDIOMA"; });

            string[] saida = new string[_conteudoStriptLoja.Length - (posicaoFinal - posicaoInicial) - 1];

            //copia os dados até antes do insert
            for (int i = 0; i < posicaoInicial; i++)
            {
                saida[i] = _conteudoStriptLoja[i];
            }

            // copia o valor posterior ao final
            int qt = posicaoInicial;
            for (int i = posicaoFinal + 1; i < _conteudoStriptLoja.Length; i++)
            {
                saida[qt++] = _conteudoStriptLoja[i];
            }

            return saida;
        }

        /// <summary>
        /// Adiciona a barra ao final do path, caso não exista
        /// </summary>
        /// <param name="path">full ou relative path</param>
        /// <returns>Retorna o path do diretorio</returns>
        public static string AdicionaBarraAoPath(string path)
        {
            if (path == null)
            {
                return null;
            }

            if (path.Trim().Length > 0 && !path.EndsWith(@"\"))
            {
                path = path + @"\";
            }
            return path;
        }

        /// <summary>
        /// Método responsável por retornar a pasta de arquivos da balança específica
        /// </summary>
        /// <param name="ip">IP da balança</param>
        /// <returns></returns>
        public static string ObtemPastaParaReceberBkpBalanca(string ip)
        {
            ObtemPastaParaReceberBkpBalanca(); //Garante a criação da pasta base

            return ProgramDataHelper.GetPastaPath(Path.Combine("FTPBKP", ip), false, true);
        }

        /// <summary>
        /// Método responsável por retornar a pasta que receberá os arquivos de backup da balança específica
        /// </summary>
        /// <returns></returns>
        public static string ObtemPastaParaReceberBkpBalanca()
        {
            return ProgramDataHelper.GetPastaPath("FTPBKP", false, true);
        }

        /// <summary>
        /// Retorna a pasta das mídias do consumidor.
        /// </summary>
        public static string ObtemPastaMidiaConsumidor()
        {
            return InfoProduto.AreaSalvacaoDadosComumInterop() + Path.DirectorySeparatorChar + "MIDIAS_CONSUMIDOR";
        }

        /// <summary>
        /// Retorna a pasta das Etiquetas_THIRD_PARTY.
        /// </summary>
        /// <returns></returns>
        public static string PastaEtiquetasAclas()
        {
            return InfoProduto.AreaSalvacaoDadosComumInterop() + Path.DirectorySeparatorChar + "Etiquetas_THIRD_PARTY";
        }

        /// <summary>
        /// Retorna a pasta dos arquivos THIRD_PARTY.
        /// </summary>
        /// <returns></returns>
        public static string PastaArquivosThirdParty()
        {
            return InfoProduto.AreaSalvacaoDadosComumInterop();
        }

        /// <summary>
        /// Ajusta a propriedade do arquivo para que ele não fique mais somente leitura.
        /// </summary>
        /// <param name="arquivo">Arquivo que terá a propriedade somente leitura removida.</param>
        public static void TiraReadOnlyArquivo(string arquivo)
        {
            FileInfo fi = new FileInfo(arquivo);
            if (fi.IsReadOnly)
            {
                File.SetAttributes(arquivo, File.GetAttributes(arquivo) & ~FileAttributes.ReadOnly);
            }
        }

        /// <summary>
        /// Verifica se o processo que está rodando é a Carga Remota.
        /// </summary>
        /// <returns>false se não é a carga remota, true caso seja.</returns>
        public static bool VerificaSeCargaRemota()
        {
            return AppDomain.CurrentDomain.FriendlyName.ToUpper().Equals("CARGAREMOTA.EXE".ToUpper());
        }

        /// <summary>
        /// Monta a string de log do processo recebido por parâmetro. Caso o processo seja null, pegará o processo atual dos
        /// dados de runtime.
        /// </summary>
        /// <param name="p">Dados do processo.</param>
        /// <returns></returns>
        public static string MontaLogProcesso(Process p)
        {
            try
            {
                if (p == null)
                {
                    p = Process.GetCurrentProcess();
                }

                return string.Format("Date: {0} | StartTime: {1} | Threads: {2} | Handles: {3}", DateTime.Now.ToString(), p.StartTime.ToString(), p.Threads.Count, p.HandleCount);
            }
            catch (Exception ex)
            {
                return "Erro ao colher informações sobre o processo. Erro: " + ex.Message;
            }
        }

        /// <summary>
        /// Verifica se o serviço MSSQL$SQL_MGV7 está instalado
        /// </summary>
        /// <returns></returns>
        public static bool VerificaSeServicoBDDefaultExiste()
        {
            return VerificaServicoInstalado("MSSQL$SQL_MGV7");
        }

        /// <summary>
        /// Verifica se o servidor de banco de dados antigo está instalado
        /// </summary>
        /// <returns></returns>
        public static bool VerificaSeServicoBDAntigoExiste()
        {
            return false;
        }

        /// <summary>
        /// Retorna true se o arquivo é do tipo bitmap
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool FileIsBmp(string file)
        {
            return file.ToUpper().EndsWith("BMP");
        }

        /// <summary>
        /// Retorna true se o arquivo é do tipo Jpg ou Jpeg
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool FileIsJpeg(string file)
        {
            return file.ToUpper().EndsWith("JPEG") || file.ToUpper().EndsWith("JPG");
        }

        /// <summary>
        /// Troca a extensão do arquivo pela extensão passada como parametro
        /// </summary>
        /// <param name="file">Arquivo que terá sua extensão alterada</param>
        /// <param name="novaExtensao">Extensão de destino</param>
        /// <returns></returns>
        public static string NovaExtensaoArquivo(string file, string novaExtensao)
        {
            if (!novaExtensao.StartsWith("."))
            {
                novaExtensao = "." + novaExtensao;
            }

            return Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + novaExtensao);
        }

        public static bool IsWindows10()
        {
            return ((string)Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion").GetValue("ProductName")).StartsWith("Windows 10");
        }

        /// <summary>
        /// Retira os zeros a esquerda de um endereço IP
        /// </summary>
        /// <param name="ip">Endereço IP</param>
        /// <returns>string com o endereço IP formatado</returns>
        public static string CorrigeIP(string ip)
        {
            string ipCorrigido;
            string[] ipSplit = ip.Trim().Split('.');

            ipCorrigido = Convert.ToInt32(ipSplit[0]).ToString();

            for (int i = 1; i < ipSplit.Length; i++)
            {
                ipCorrigido = ipCorrigido + "." + Convert.ToInt32(ipSplit[i]).ToString();
            }
            return ipCorrigido;
        }

        /// <summary>
        /// Liga ou desliga o bit de uma string determinada
        /// </summary>
        /// <param name="bitsStr">String que será alterada</param>
        /// <param name="index">Indice do bit</param>
        /// <param name="liga">Valor do Bit</param>
        public static void LigaDesligaBit(ref string bitsStr, int index, bool liga)
        {
            char retorno = '0';

            if (liga) { retorno = '1'; }

            var charAux = bitsStr.ToCharArray();
            charAux[index] = retorno;
            bitsStr = new string(charAux); // Monta a nova string
        }

        /// <summary>
        /// Substitui os caracteres acentuados
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="tipoRemocaoCaracteres"></param>
        /// <returns></returns>
        public static string RemoverAcentos(string texto, Alnolor.MGV7.Comuns.Enums.TipoRemocaoAcentuacaoEnum tipoRemocaoCaracteres)
        {
            char[] s;
            char[] t;

            if (tipoRemocaoCaracteres == TipoRemocaoAcentuacaoEnum.Todos)
            {
                s = "ÄÅÁÂÀÃäáâàãÉÊËÈéêëèÍÎÏÌíîïìÖÓÔÒÕöóôòõÜÚÛüúûùÇçªº°\t".ToCharArray();
                t = "AAAAAAaaaaaEEEEeeeeIIIIiiiiOOOOOoooooUUUuuuuCcaoo ".ToCharArray();
            }
            else
            {
                s = "ÄÅäËÈëèÏÌïìÖÒöòÜüù°".ToCharArray();
                t = "AAaEEeeIIiiOOooUuuº".ToCharArray();
            }

            for (int i = 0; i < s.Length; ++i)
            {
                texto = texto.Replace(s[i], t[i]);
            }
            return texto;
        }

        /// <summary>
        /// Valida se é possível pingar o servidor interno da Alnolor.
        /// </summary>
        /// <returns>True caso seja, false caso contrário.</returns>
        public static bool EstaNaAlnolorBrasil()
        {
            try
            {
                Ping p = new Ping();
                PingReply r = p.Send("intranet-server.example", 1000);
                if (r.Status == IPStatus.Success)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Serializa as opções de comunicação para xml
        /// </summary>
        /// <param name="list">lista a ser serializada</param>
        /// <returns></returns>
        public static string ConverteOpcoesComunicacaoParaXml(List<OpcoesComunicacaoTO> list)
        {
            if (list != null)
            {
                XmlSerializer ser = new XmlSerializer(typeof(List<OpcoesComunicacaoTO>));
                var sb = new StringBuilder();
                XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings() { NewLineChars = "\r\n", Indent = true });
                ser.Serialize(writer, list);
                return sb.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Deserializa o arquivo de opções de comunicação
        /// </summary>
        /// <param name="xml">xml a ser deserializado</param>
        /// <returns></returns>
        public static List<OpcoesComunicacaoTO> ConverteXmlParaOpcoesComunicacao(string xml)
        {
            if (xml.Length > 0)
            {
                XmlSerializer ser = new XmlSerializer(typeof(List<OpcoesComunicacaoTO>));
                XmlReader reader = XmlReader.Create(new StringReader(xml));
                return (List<OpcoesComunicacaoTO>)ser.Deserialize(reader);
            }
            else
            {
                return new List<OpcoesComunicacaoTO>();
            }
        }

        /// <summary>
        /// Inverte os caracteres de uma string
        /// </summary>
        /// <param name="str">String a ser invertida</param>
        /// <returns></returns>
        public static string Inverte(string str)
        {
            string out2 = "";
            String valor = str;

            for (int i = 0; i < valor.Length; i++)
            {
                out2 = valor[i] + out2;
            }

            return out2;
        }

        /// <summary>
        /// Recupra a quantidade do espaco em disco disponivel do disco principal do computador.
        /// </summary>
        /// <returns></returns>
        public static decimal RecuperaEspacoEmDiscoDisponivelEmMB()
        {
            DriveInfo diskInfo = new DriveInfo((Path.GetPathRoot(Environment.CurrentDirectory)[0].ToString()));
            decimal divisor = 1024 * 1024M;

            return (decimal)diskInfo.AvailableFreeSpace / divisor;
        }

        /// <summary>
        /// Divide a lista passível informada em várias listas de um determinado tamanho.
        /// </summary>
        /// <typeparam name="T">Tipo da lista</typeparam>
        /// <param name="listaOriginal">Lista a ser dividida</param>
        /// <param name="size">O tamanho desejado de cada sub-lista</param>
        /// <returns>Listas geradas com base na lista original</returns>
        public static List<List<T>> SplitList<T>(List<T> listaOriginal, int size = 50)
        {
            int i = 0;
            var listaDividida = new List<List<T>>();
            while (i * size < listaOriginal.Count)
            {
                listaDividida.Add(listaOriginal.Skip(i * size).Take(size).ToList());
                i++;
            }

            return listaDividida;
        }

        /// <summary>
        /// Cria um dicionario codigo do AbstractTo, abstractto. Evita que o Dictionary falhar no ToDictionary caso tenha codigo repetido no banco.
        /// </summary>
        /// <param name="lista"></param>
        /// <returns></returns>
        public static Dictionary<int, AbstractTO> CriaDicionarioAbstractTO(IEnumerable<AbstractTO> lista)
        {
            Dictionary<int, AbstractTO> @return = new Dictionary<int, AbstractTO>();
            foreach (AbstractTO item in lista)
            {
                if (int.TryParse(item.Codigo, out int codigoConvertido))
                {
                    if (!@return.ContainsKey(codigoConvertido))
                    {
                        @return.Add(codigoConvertido, item);
                    }
                }
            }

            return @return;
        }

        /// <summary>
        /// Método responsável por rodar as tasks com limite de paralelismo.
        /// </summary>
        /// <param name="tarefas">Lista de tarefas que serão executadas.</param>
        /// <param name="maximoConcorrencia">Parâmetro para setar o nível de paralelismo das tarefas.</param>
        /// <returns>Tarefa que termina quando todas as tarefas informadas terminarem.</returns>
        public static async Task ExecutaTarefasEmParalelo<T>(IEnumerable<T> tarefas, int maximoConcorrencia = 10) where T : Task
        {
            SemaphoreSlim semaforo = new SemaphoreSlim(maximoConcorrencia);

            List<Task> tarefasExecucao = new List<Task>();

            foreach (T tarefa in tarefas)
            {
                await semaforo.WaitAsync();
                tarefasExecucao.Add(Task.Run(async () =>
                {
                    try
                    {
                        tarefa.Start();
                        await tarefa;
                    }
                    finally
                    {
                        semaforo.Release();
                    }
                }));
            }

            await Task.WhenAll(tarefasExecucao);
        }

        /// <summary>
        /// Retorna a string de inicailização do monitor para rodar como administrador
        /// </summary>
        /// <returns>string para passar de parâmetro para o Monitor.exe</returns>
        public static string CriaArgumentoPastaConexaoInstalador()
        {
            return "/PASTACONEXAOBANCO=" + ProgramDataHelper.GetMGV7ProgramDataPath().Replace(" ", "_%_");
        }

        public static bool VerificaSeDeveSolicitarSincronizacaoEtiquetaAposAtualizacao()
        {
            return File.Exists(GetSinalizacaoSincronizacaoEtiquetaAposUpdatePath()) && ProgramaExecutandoComoAdministrador();
        }

        /// <summary>
        /// Apaga o arquivo que sinaliza para o cliente/monitor se deve ou não sincronizar as etiquetas após a atualização
        /// </summary>
        public static void ApagaSinalizacaoSincronizacaoEtiquetaAposAtualizacao()
        {
            if (File.Exists(GetSinalizacaoSincronizacaoEtiquetaAposUpdatePath()))
            {
                File.Delete(GetSinalizacaoSincronizacaoEtiquetaAposUpdatePath());
            }
        }

        /// <summary>
        /// Método responsável obter um hash do texto passado como argumento.
        /// </summary>
        /// <param name="texto">Texto a ser criptografado.</param>
        /// <returns>O texto criptografado.</returns>
        public static string GeraHash(string texto)
        {
            using (System.Security.Cryptography.SHA512 hashData = System.Security.Cryptography.SHA512.Create())
            {
                return Convert.ToBase64String(hashData.ComputeHash(System.Text.Encoding.UTF8.GetBytes(texto)));
            }
        }

        /// <summary>
        /// Método responsável por criar um diretório com as permissões ajustadas.
        /// </summary>
        /// <param name="path">Path do diretório a ser criado.</param>
        /// <param name="hidden">Um valor que indica se o diretório criado será escondido, como os arquivos de configuração.</param>
        public static void CriaDiretorioComPermissoes(string path, bool hidden)
        {
            System.Security.AccessControl.DirectorySecurity security = new System.Security.AccessControl.DirectorySecurity();

            System.Security.AccessControl.FileSystemRights Flags = System.Security.AccessControl.FileSystemRights.FullControl;
            System.Security.AccessControl.FileSystemAccessRule Rule = new System.Security.AccessControl.FileSystemAccessRule(new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null),
            Flags,
            System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit,
            System.Security.AccessControl.PropagationFlags.None,
            System.Security.AccessControl.AccessControlType.Allow);

            security.AddAccessRule(Rule);

            Directory.CreateDirectory(path, security);

            if (hidden)
            {
                File.SetAttributes(path, File.GetAttributes(path) | FileAttributes.Hidden);
            }
        }

    }
}
