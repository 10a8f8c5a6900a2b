/*
 * Reads and writes one INI file beside the executing assembly through the Win32 profile-string
 * functions, and maps its numbered "Sessao@Balanca" sections onto EBalanca objects. The shared
 * instance resolves the path in its constructor and creates an empty file if none exists; the
 * typed reads and writes then use that stored path. Counting and existence checks scan the raw
 * file text instead of the Win32 API. The Carrega methods fill the public fields ListaBalanca,
 * EntidadeAtual, Licenca and PortaComun for callers to read, while AlterarSessao and DeletarSesao
 * locate one section by its ID key.
 */
using ConfiguraService.Entidade;
using ConfiguraService.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ConfiguraService.Controller
{
    public class IniFile
    {
        #region Singleton
        private static IniFile instancia;

        /// <summary>
        /// Created on the first read and reused afterward, so all callers share the same lists,
        /// entities and stored path.
        /// </summary>
        public static IniFile Objeto
        {
            get
            {
                if (instancia == null)
                    instancia = new IniFile();
                return instancia;
            }
        }
        #endregion

        /// <summary>
        /// With a null key the whole section is removed, and with a null value only that key is
        /// removed; DeleteSection and DeleteKey rely on this.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);

        /// <summary>
        /// Copies the stored value, or def when the section or key is missing, into retVal and
        /// returns the number of characters copied.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        /// <summary>
        /// Filled by CarregaBalancas with one new EBalanca per scale section found.
        /// </summary>
        public List<EBalanca> ListaBalanca = new List<EBalanca>();
        /// <summary>
        /// Entity being edited or last loaded; CarregaEntidade, AlterarSessao and
        /// CarregaEntidadeDefault write into this object in place.
        /// </summary>
        public EBalanca EntidadeAtual = new EBalanca();
        public EServidorHardkey Licenca = new EServidorHardkey();
        public EPortaComunicacao PortaComun = new EPortaComunicacao();
        /// <summary>
        /// Section used by the overloads that take no Section argument: the executable's file name
        /// without its extension.
        /// </summary>
        string section = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
        public IniFile()
        {
            // ArquivoINIExiste also stores the path in arquivoINI, which every typed read and
            // write uses, so this check has to run before any of them.
            if (!ArquivoINIExiste())
                CriaArquivoINI();
        }

        /// <summary>
        /// Set only as a side effect of CaminhoArquivoINI.
        /// </summary>
        private string arquivoINI { get; set; }

        private string CaminhoArquivoINI()
        {
            // CodeBase is a file URI; going through Uri.LocalPath turns it into an ordinary path
            // before the directory is taken.
            arquivoINI = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            arquivoINI += @"\";
            arquivoINI += "PCLink7Conf.INI";

            return arquivoINI;
        }

        public void CriaArquivoINI()
        {
            // File.Create returns an open stream; closing it at once leaves an empty file and
            // releases the handle before the Win32 calls touch it.
            File.Create(CaminhoArquivoINI()).Close();
        }

        public bool ArquivoINIExiste()
        {
            return File.Exists(CaminhoArquivoINI());
        }

        /// <summary>
        /// Overloads with a Section argument write there, the ones without it use the
        /// executable-name section. Ints and bools are stored as their ToString text, bools as True
        /// or False, which IniReadBool parses back.
        /// </summary>
        public void IniWriteString(string Section, string Key, string Valor)
        {
            WritePrivateProfileString(Section, Key, Valor, arquivoINI);
        }

        public void IniWriteString(string Key, string Valor)
        {
            WritePrivateProfileString(section, Key, Valor, arquivoINI);
        }

        public void IniWriteInt(string Section, string Key, int Valor)
        {
            WritePrivateProfileString(Section, Key, Valor.ToString(), arquivoINI);
        }

        public void IniWriteInt(string Key, int Valor)
        {
            WritePrivateProfileString(section, Key, Valor.ToString(), arquivoINI);
        }

        public void IniWriteBool(string Section, string Key, bool Valor)
        {
            WritePrivateProfileString(Section, Key, Valor.ToString(), arquivoINI);
        }

        public void IniWriteBool(string Key, bool Valor)
        {
            WritePrivateProfileString(section, Key, Valor.ToString(), arquivoINI);
        }

        public string IniReadString(string Section, string Key, string _default = "")
        {
            // Values longer than the 255-character buffer come back truncated.
            StringBuilder buffer = new StringBuilder(255);
            int ret = GetPrivateProfileString(Section, Key, _default, buffer, 255, arquivoINI);
            return buffer.ToString();
        }

        public string IniReadString(string Key, string _default = "")
        {
            StringBuilder buffer = new StringBuilder(255);
            int ret = GetPrivateProfileString(section, Key, _default, buffer, 255, arquivoINI);
            return buffer.ToString();
        }

        public int IniReadInt(string Section, string Key, int _default = 0)
        {
            int returnValue = _default;
            StringBuilder buffer = new StringBuilder(255);
            // The default goes in as text, so a missing key returns the default through the parse;
            // an empty or non-numeric value makes Convert throw and the catch returns the default.
            // Example: "12" gives 12, "abc" gives _default.
            int ret = GetPrivateProfileString(Section, Key, _default.ToString(), buffer, 255, arquivoINI);

            try
            {
                returnValue = Convert.ToInt32(buffer.ToString());
            }
            catch
            {
                returnValue = _default;
            }
            return returnValue;
        }

        public int IniReadInt(string Key, int _default = 0)
        {
            int returnValue = _default;
            StringBuilder buffer = new StringBuilder(255);
            int ret = GetPrivateProfileString(section, Key, _default.ToString(), buffer, 255, arquivoINI);

            try
            {
                returnValue = Convert.ToInt32(buffer.ToString());
            }
            catch
            {
                returnValue = _default;
            }
            return returnValue;
        }

        public bool IniReadBool(string Section, string Key, bool _default = false)
        {
            bool returnValue = _default;
            StringBuilder buffer = new StringBuilder(255);
            // Convert.ToBoolean accepts True or False in any case and surrounding spaces; values
            // such as "1" or "yes" throw and fall back to _default.
            int ret = GetPrivateProfileString(Section, Key, _default.ToString(), buffer, 255, arquivoINI);

            try
            {
                returnValue = Convert.ToBoolean(buffer.ToString());
            }
            catch
            {
                returnValue = _default;
            }
            return returnValue;
        }

        public bool IniReadBool(string Key, bool _default = false)
        {
            bool returnValue = _default;
            StringBuilder buffer = new StringBuilder(255);
            int ret = GetPrivateProfileString(section, Key, _default.ToString(), buffer, 255, arquivoINI);

            try
            {
                returnValue = Convert.ToBoolean(buffer.ToString());
            }
            catch
            {
                returnValue = _default;
            }
            return returnValue;
        }

        /// <summary>
        /// Unlike the typed reads and writes, this and DeleteKey act on the filepath passed in, not
        /// on the stored path.
        /// </summary>
        public void DeleteSection(string section, string filepath)
        {
            WritePrivateProfileString(section, null, null, filepath);
        }

        public void DeleteKey(string section, string key, string filepath)
        {
            WritePrivateProfileString(section, key, null, filepath);
        }

        public int QuantidadesBalancas()
        {
            return CountSectionsBalanca();
        }

        /// <summary>
        /// Each count and lookup below rereads the whole file, so they see writes made through the
        /// Win32 calls.
        /// </summary>
        public string GetFileFullText() => File.ReadAllText(CaminhoArquivoINI());

        public int CountSections()
        {
            string fileText = GetFileFullText();
            // Counts every ']' character, so a bracket inside a value adds one as well.
            int count = fileText.Count(ch => ch == ']');
            return count;
        }

        public bool ExistSections(string sessao)
        {
            bool valor = false;
            // Wrapping the name in brackets keeps "Sessao@Balanca1" from matching inside
            // "[Sessao@Balanca10]"; the search is over raw text, so a bracketed match inside a
            // value also counts.
            sessao = "[" + sessao + "]";
            string fileText = GetFileFullText();
            if (fileText.Contains(sessao))
                valor = true;
            else
                valor = false;

            return valor;
        }

        public bool ExistSectionsTipoBalanca()
        {
            bool valor = false;
            // No closing bracket, so a header of any scale section number matches.
            string sessao = "[Sessao@Balanca";
            string fileText = GetFileFullText();
            if (fileText.Contains(sessao))
                valor = true;
            else
                valor = false;

            return valor;
        }

        /// <summary>
        /// The scale count is the number of "[Sessao@Balanca" section headers in the file.
        /// </summary>
        public int CountSectionsBalanca()
        {
            string fileText = GetFileFullText();
            // Example: two headers shrink the text by 2 × 15 characters when removed, and dividing
            // by the 15-character prefix gives 2.
            int count = (fileText.Length - fileText.Replace("[Sessao@Balanca", string.Empty).Length) / "[Sessao@Balanca".Length;
            return count;
        }

        public int CountKeys()
        {
            string fileText = GetFileFullText();
            // Counts '=' characters, including any that appear inside values.
            int count = fileText.Count(ch => ch == '=');
            return count;
        }

        /// <summary>
        /// Walks the numbered scale sections, skipping missing numbers, until all counted sections
        /// are read, and returns the highest ID found. With no scale sections, the result is 0.
        /// </summary>
        public int UltimoSequencial()
        {
            int valor = 0;
            int total = CountSectionsBalanca();
            // Example: sections 1 and 3 with IDs 4 and 7 give total 2; i=1 finds 4, i=2 is
            // skipped, i=3 finds 7 and the loop ends returning 7.
            for (int i = 1, achadas = 0; achadas < total; i++)
            {
                if (ExistSections("Sessao@Balanca" + i))
                {
                    achadas++;
                    valor = Math.Max(valor, IniReadInt("Sessao@Balanca" + i, "ID", 0));
                }
            }
            return valor;
        }

        /// <summary>
        /// Probes Sessao@Balanca1, 2 and onward in order until one whose ID key equals sequencial,
        /// removes that whole section, then pushes i past CountSections to end the outer loop.
        /// </summary>
        public void DeletarSesao(int sequencial)
        {
            int sessao = 1;
            bool achou = false;

            for (int i = 1; i <= CountSections(); i++)
            {
                while (!achou)
                {
                    if (ExistSections("Sessao@Balanca" + sessao))
                    {
                        int valor = IniReadInt("Sessao@Balanca" + sessao, "ID", 0);
                        if (sequencial == valor)
                        {
                            achou = true;
                            DeleteSection("Sessao@Balanca" + sessao, CaminhoArquivoINI());
                            i = CountSections() + 1;
                        }
                        else
                        {
                            achou = false;
                            sessao = sessao + 1;
                        }
                    }
                    else
                    {
                        achou = false;
                        sessao = sessao + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the section the same way as DeletarSesao and loads it into the existing
        /// EntidadeAtual, so fields CarregaEntidade skips for this communication type keep their
        /// previous values.
        /// </summary>
        public void AlterarSessao(int sequencial)
        {
            int sessao = 1;
            bool achou = false;

            for (int i = 1; i <= CountSections(); i++)
            {
                while (!achou)
                {
                    if (ExistSections("Sessao@Balanca" + sessao))
                    {
                        int valor = IniReadInt("Sessao@Balanca" + sessao, "ID", 0);
                        if (sequencial == valor)
                        {
                            achou = true;
                            // CarregaEntidade never reads ID, so the matched value is set here
                            // first.
                            EntidadeAtual.ID = valor;
                            CarregaEntidade(sessao);
                        }
                        else
                        {
                            achou = false;
                            sessao = sessao + 1;
                        }
                    }
                    else
                    {
                        achou = false;
                        sessao = sessao + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every key of the numbered section except ID. Enum.Parse ignores case and accepts
        /// any member name, aliases such as TI400 included, or a number; an empty or unknown value
        /// throws, and so does a blank PesoMinimo in Convert.ToDecimal.
        /// </summary>
        private void CarregaEntidade(int sessao)
        {
            // TipoComunicacao decides what is read next: Ethernet and Serial read ModeloBalanca
            // into different enums, and any other type reads IP_Firex and the optional channel A
            // model instead.
            EntidadeAtual.TipoComunicacao = (EnumTipoComunicacao)Enum.Parse(typeof(EnumTipoComunicacao), IniReadString("Sessao@Balanca" + sessao, "TipoComunicacao", ""), true);
            if (EntidadeAtual.TipoComunicacao == EnumTipoComunicacao.Ethernet)
                EntidadeAtual.ModeloBalancaEthernet = (EnumModeloBalancaEthernet)Enum.Parse(typeof(EnumModeloBalancaEthernet), IniReadString("Sessao@Balanca" + sessao, "ModeloBalanca", ""), true);
            else if (EntidadeAtual.TipoComunicacao == EnumTipoComunicacao.Serial)
                EntidadeAtual.ModeloBalancaSerialFirex = (EnumModeloBalancaSerialFirex)Enum.Parse(typeof(EnumModeloBalancaSerialFirex), IniReadString("Sessao@Balanca" + sessao, "ModeloBalanca", ""), true);
            else
            {
                EntidadeAtual.IP_Firex = IniReadString("Sessao@Balanca" + sessao, "IP_Firex", "");
                // A blank Balanca_Canal_A sets the nullable property to null rather than reaching
                // Enum.Parse.
                if (IniReadString("Sessao@Balanca" + sessao, "Balanca_Canal_A", "") != "")
                    EntidadeAtual.BalancaCanalA = (EnumModeloBalancaSerialFirex)Enum.Parse(typeof(EnumModeloBalancaSerialFirex), IniReadString("Sessao@Balanca" + sessao, "Balanca_Canal_A", ""), true);
                else
                    EntidadeAtual.BalancaCanalA = null;
            }
            EntidadeAtual.Ativo = IniReadBool("Sessao@Balanca" + sessao, "Ativo", false);
            EntidadeAtual.IP_Balanca = IniReadString("Sessao@Balanca" + sessao, "IP_Balanca", "");
            EntidadeAtual.PortaCOM = (EnumPortaCOM)Enum.Parse(typeof(EnumPortaCOM), IniReadString("Sessao@Balanca" + sessao, "PortaCOM", ""), true);
            EntidadeAtual.TipoGravacao = (EnumTipoGravacao)Enum.Parse(typeof(EnumTipoGravacao), IniReadString("Sessao@Balanca" + sessao, "TipoGravacao", ""), true);
            EntidadeAtual.Sobrepor = IniReadBool("Sessao@Balanca" + sessao, "Sobrepor", false);
            EntidadeAtual.LocalGravacao = (EnumLocalGravacao)Enum.Parse(typeof(EnumLocalGravacao), IniReadString("Sessao@Balanca" + sessao, "LocalGravacao", ""), true);
            EntidadeAtual.EnderecoRede = IniReadString("Sessao@Balanca" + sessao, "EnderecoRede", "");
            EntidadeAtual.URL = IniReadString("Sessao@Balanca" + sessao, "URL", "");
            EntidadeAtual.NomeArquivo = IniReadString("Sessao@Balanca" + sessao, "NomeArquivo", "");
            // Convert.ToDecimal uses the current culture's decimal separator.
            EntidadeAtual.PesoMinimo = Convert.ToDecimal(IniReadString("Sessao@Balanca" + sessao, "PesoMinimo", ""));
            EntidadeAtual.NumeroConsecutiveisEstaveis = IniReadInt("Sessao@Balanca" + sessao, "NumeroConsecutiveisEstaveis", 0);
        }

        /// <summary>
        /// Loads as many sections as the scale section header count, skipping missing numbers.
        /// </summary>
        public void CarregaBalancas()
        {
            int sessao = 1;
            bool achou = false;
            
            // Cleared first, so a reload replaces the list instead of appending to it.
            ListaBalanca.Clear();

            // Without any scale header nothing is loaded and the list stays empty.
            if (ExistSectionsTipoBalanca())
            {
                // Example: with sections 1 and 3, i=1 loads section 1 and moves sessao to 2; i=2
                // skips 2, loads 3 and stops. CountSectionsBalanca rereads the file on each pass.
                for (int i = 1; i <= CountSectionsBalanca(); i++)
                {
                    achou = false;
                    while (!achou)
                    {
                        if (ExistSections("Sessao@Balanca" + sessao))
                        {
                            achou = true;
                            // A fresh object per section keeps list entries distinct; afterwards
                            // EntidadeAtual refers to the last one loaded.
                            EntidadeAtual = new EBalanca();
                            EntidadeAtual.ID = IniReadInt("Sessao@Balanca" + sessao, "ID", 0);
                            CarregaEntidade(sessao);
                            ListaBalanca.Add(EntidadeAtual);
                            sessao = sessao + 1;
                        }
                        else
                        {
                            achou = false;
                            sessao = sessao + 1;
                        }
                    }
                }
            }
        }

        public void CarregaLicenca()
        {
            if (CountSections() > 0)
            {
                for (int i = 1; i <= CountSections(); i++)
                {
                    if (ExistSections("SessaoLicenca"))
                    {
                        Licenca.IP = IniReadString("SessaoLicenca", "IPLicenca:", "");
                        Licenca.Porta = IniReadInt("SessaoLicenca", "PortaLicenca", 0);
                    }
                    else
                    {
                        Licenca.IP = "127.0.0.1";
                        Licenca.Porta = 4000;
                    }
                }
            }
            else
            {
                Licenca.IP = "127.0.0.1";
                Licenca.Porta = 4000;
            }

        }

        /// <summary>
        /// Same pattern as CarregaLicenca with 9091 as the fallback port; a SessaoPorta section
        /// without a Porta key gives 0.
        /// </summary>
        public void CarregaPorta()
        {
            if (CountSections() > 0)
            {
                for (int i = 1; i <= CountSections(); i++)
                {
                    if (ExistSections("SessaoPorta"))
                    {
                        PortaComun.Porta = IniReadInt("SessaoPorta", "Porta", 0);
                    }
                    else
                    {
                        PortaComun.Porta = 9091;
                    }
                }
            }
            else
            {
                PortaComun.Porta = 9091;
            }

        }

        /// <summary>
        /// The next ID is the highest section ID plus one, so 7 becomes 8. Sobrepor, PortaCOM and
        /// BalancaCanalA are not set here and keep their current values.
        /// </summary>
        public void CarregaEntidadeDefault()
        {
            // UltimoSequencial returns 0 when no scale sections exist, so the first entity gets ID
            // 1.
            EntidadeAtual.ID = Objeto.UltimoSequencial() + 1;
            EntidadeAtual.ModeloBalancaEthernet = EnumModeloBalancaEthernet.B9091AC_TI400_TI500;
            EntidadeAtual.ModeloBalancaSerialFirex = EnumModeloBalancaSerialFirex.B9091_9097_8132_8530;
            EntidadeAtual.Ativo = true;
            EntidadeAtual.IP_Balanca = "127.0.0.1";
            EntidadeAtual.TipoComunicacao = EnumTipoComunicacao.Ethernet;
            EntidadeAtual.IP_Firex = "127.0.0.1";
            EntidadeAtual.EnderecoRede = "";
            EntidadeAtual.TipoGravacao = EnumTipoGravacao.JSON;
            EntidadeAtual.LocalGravacao = EnumLocalGravacao.PastaRede;
            EntidadeAtual.URL = "";
            EntidadeAtual.NomeArquivo = "";
            EntidadeAtual.PesoMinimo = 500;
            EntidadeAtual.NumeroConsecutiveisEstaveis = 5;
        }
    }
}
