/*
 * Runs a SQL script against SQL Server as a series of batches, each one closed by a line reading
 * FIM. Run takes its lines from ConteudoScript or, when that is empty, from the file named in
 * ArquivoScript. It replaces ##...## placeholders with Banco, PastaArqMDF, PastaArqLDF, the
 * assembly folder and a flag, then sends each batch through a single SqlCommand. Every setting is
 * a plain property that must be assigned before Run is called. Progress goes to an optional
 * frGauge and to onProgresso every Passo lines. A failure gives a false return and LastException,
 * and the SQL sent so far is written to an error file.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Data;
using System.Threading;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Alnolor.Componentes
{
    public class ScriptExec : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components = null;

        public ScriptExec()
        {
            //This call is required by the ComponentModel Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Adding the instance to the container means the container disposes it along with its
        /// other components.
        /// </summary>
        public ScriptExec(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Run computes a fresh percentage for each raise and passes it by reference.
        /// </summary>
        public delegate void ProgressoEventHandler(object sender, ref int porcentagemAtual);
        private ProgressoEventHandler ProgressoEventHandlerEvent = null;

        public event ProgressoEventHandler onProgresso
        {
            // Lock-free subscribe: combine the handler with a snapshot of the list, and swap the
            // result in only if no other thread changed the field in the meantime; otherwise
            // retry.
            add
            {
                ProgressoEventHandler handler2;
                ProgressoEventHandler progressoEventHandlerEvent = this.ProgressoEventHandlerEvent;
                do
                {
                    handler2 = progressoEventHandlerEvent;
                    ProgressoEventHandler handler3 = (ProgressoEventHandler)Delegate.Combine(handler2, value);
                    progressoEventHandlerEvent = System.Threading.Interlocked.CompareExchange<ProgressoEventHandler>(ref this.ProgressoEventHandlerEvent, handler3, handler2);
                }
                while (progressoEventHandlerEvent != handler2);
            }
            // Same retry loop as add, using Delegate.Remove.
            remove
            {
                ProgressoEventHandler handler2;
                ProgressoEventHandler progressoEventHandlerEvent = this.ProgressoEventHandlerEvent;
                do
                {
                    handler2 = progressoEventHandlerEvent;
                    ProgressoEventHandler handler3 = (ProgressoEventHandler)Delegate.Remove(handler2, value);
                    progressoEventHandlerEvent = System.Threading.Interlocked.CompareExchange<ProgressoEventHandler>(ref this.ProgressoEventHandlerEvent, handler3, handler2);
                }
                while (progressoEventHandlerEvent != handler2);
            }
        }


        /// <summary>
        /// Run divides by this value and takes a modulo by it, so it must not be zero. A
        /// DivideByZeroException from either operation is not one of the exception types Run
        /// catches, so it escapes Run.
        /// </summary>
        private int _passo = 20;
        private bool _utilizaEncodingUTF8 = false;
        /// <summary>
        /// Reset to null at the start of each Run, then set to the SqlException or
        /// InvalidOperationException that stopped the script.
        /// </summary>
        private Exception _lastException;

        private string _arquivoScript;
        private string _arquivoLog;
        /// <summary>
        /// When non-null and non-empty, Run uses these lines and does not read ArquivoScript.
        /// </summary>
        private string[] _conteudoScript;
        private bool _showProgress = false;
        private string _strConexao = "";
        private string _banco = "";
        private string _pastaArqMDF = "";
        private string _pastaArqLDF = "";
        private string _mName = "";
        private object _tag = null;
        private SynchronizationContext _ContextoUI = null;
        private bool _utilizaPastasDefaultParaArquivosDoBanco = false;

        public bool UtilizaEncodingUTF8
        {
            get
            {
                return this._utilizaEncodingUTF8;
            }
            set
            {
                this._utilizaEncodingUTF8 = value;
            }
        }

        public Exception LastException
        {
            get
            {
                return this._lastException;
            }
            set
            {
                this._lastException = value;
            }
        }

        public string ArquivoScript
        {
            get { return _arquivoScript; }
            set { _arquivoScript = value; }
        }

        public string[] ConteudoScript
        {
            get { return _conteudoScript; }
            set { _conteudoScript = value; }
        }

        public bool ShowProgress
        {
            get { return _showProgress; }
            set { _showProgress = value; }
        }

        public string StrConexao
        {
            get { return _strConexao; }
            set { _strConexao = value; }
        }

        public string Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        public string PastaArqMDF
        {
            get { return _pastaArqMDF; }
            set { _pastaArqMDF = value; }
        }

        public string PastaArqLDF
        {
            get { return _pastaArqLDF; }
            set { _pastaArqLDF = value; }
        }

        /// <summary>
        /// Caption passed to the progress gauge when ShowProgress is set.
        /// </summary>
        public string MensagemCriacaoBase
        {
            get { return _mName; }
            set { _mName = value; }
        }

        public int Passo
        {
            get { return _passo; }
            set { _passo = value; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public SynchronizationContext ContextoUI
        {
            get
            {
                return _ContextoUI;
            }
            set
            {
                _ContextoUI = value;
            }
        }

        public string ArquivoLog
        {
            get
            {
                return _arquivoLog;
            }
            set
            {
                _arquivoLog = value;
            }
        }

        /// <summary>
        /// When true, Run acts on --fixfile lines to switch databases, and ##flag_pasta_default##
        /// becomes 1 instead of 0.
        /// </summary>
        public bool UtilizaPastasDefaultParaArquivosDoBanco
        {
            get { return _utilizaPastasDefaultParaArquivosDoBanco; }
            set { _utilizaPastasDefaultParaArquivosDoBanco = value; }
        }

        /// <summary>
        /// A missing file gives an empty array, so Run executes nothing and still returns true.
        /// UtilizaEncodingUTF8 selects UTF-8 instead of Encoding.Default.
        /// </summary>
        private String[] GetConteudoScript()
        {
            if (File.Exists(ArquivoScript))
            {
                if (UtilizaEncodingUTF8)
                {
                    return File.ReadAllLines(ArquivoScript, Encoding.UTF8);
                }
                else
                {
                    return File.ReadAllLines(ArquivoScript, Encoding.Default);
                }
            }
            else
            {
                return new string[0];
            }
        }

        /// <summary>
        /// The folder of this component's assembly, ending in a separator.
        /// </summary>
        private String GetStrPastaAplicacao()
        {
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Returns false when StrConexao is empty (nothing runs) or when a SqlException or
        /// InvalidOperationException stopped the script. Other exceptions raised while the script
        /// executes leave this method after the finally block has closed the connection.
        /// </summary>
        public Boolean Run()
        {
            string m_Res = string.Empty, m_sLastLine;
            String[] m_SQLScript;
            SqlConnection m_Connection;
            StringBuilder sb;
            string line;
            SqlCommand m_InsertCommand;
            Int32 m_Passo;
            string sCheckScriptoUTF8;
            string m_PastaAplicacao;
            Boolean Sucesso = false;
            // Collects every batch sent, in order and with no separator, so the error file ends
            // with the batch that failed.
            StringBuilder __lastQuery = new StringBuilder();

            try
            {
                // Error file path: ArquivoLog if set; otherwise erroultimoscriptsql.txt in the
                // script's folder; otherwise the same name under
                // InfoProduto.AreaSalvacaoDadosComum(). The catch falls back to that last path if
                // any of this path handling throws.
                if (!String.IsNullOrEmpty(ArquivoLog))
                {
                    m_sLastLine = ArquivoLog;
                }
                else if (!String.IsNullOrEmpty(ArquivoScript))
                {
                    m_sLastLine = Path.GetDirectoryName(ArquivoScript);
                    m_sLastLine = Path.Combine(m_sLastLine, "erroultimoscriptsql.txt");

                }
                else
                {
                    m_sLastLine = string.Empty;
                }
                if (String.IsNullOrEmpty(m_sLastLine))
                {
                    m_sLastLine = System.IO.Path.Combine(Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum(), "erroultimoscriptsql.txt");
                }
            }
            catch
            {
                m_sLastLine = System.IO.Path.Combine(Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum(), "erroultimoscriptsql.txt");

            }

            LastException = null;

            Sucesso = false;
            frGauge m_Waiting = new frGauge();

            if (StrConexao != string.Empty)
            {

                if ((ConteudoScript != null) && (ConteudoScript.Length > 0))
                {
                    m_SQLScript = ConteudoScript;
                }
                else
                {
                    m_SQLScript = GetConteudoScript();
                }

                //coloca "FIM" no final do script. 
                if ((m_SQLScript.Length > 0) && (m_SQLScript[m_SQLScript.Length - 1].Trim().ToUpper() != "FIM"))
                {
                    // Without this extra terminator, lines after the last FIM would be buffered
                    // but never executed. An empty script stays empty.
                    Array.Resize<string>(ref m_SQLScript, m_SQLScript.Length + 1);
                    m_SQLScript[m_SQLScript.Length - 1] = "FIM";
                }

                // Set before any batch runs, so an empty script returns true.
                Sucesso = true;

                m_Connection = new SqlConnection(StrConexao);
                m_InsertCommand = new SqlCommand();
                m_InsertCommand.Connection = m_Connection;
                // Each batch gets up to 300 seconds before the command times out.
                m_InsertCommand.CommandTimeout = 300;
                try
                {
                    m_Connection.Open();

                    if (ShowProgress)
                    {
                        // The gauge steps match the number of progress updates; for example, 100
                        // lines with Passo 20 give 5 steps.
                        m_Waiting.Prepara(MensagemCriacaoBase, m_SQLScript.Length / Passo);
                    }

                    sb = new StringBuilder();
                    m_Passo = 0;

                    // Resolved once per Run and used for ##pasta_aplicacao##.
                    m_PastaAplicacao = GetStrPastaAplicacao();

                    foreach (string SQLScript in m_SQLScript)
                    {
                        // Lines are classified in trimmed form, but the untrimmed original is what
                        // goes into the batch.
                        line = SQLScript.Trim();

                        if (line == string.Empty)
                        {
                            // Blank lines are kept so the batch keeps its original line layout.
                            sb.AppendLine(string.Empty);
                        }
                        else if ((UtilizaPastasDefaultParaArquivosDoBanco) && (line.StartsWith(@"--fixfile")))
                        {
                            // A line starting with --fixfile (case-sensitive prefix) names the
                            // database for the batches that follow. ##NOMEBANCO## in it is
                            // replaced with Banco before matching.
                            sCheckScriptoUTF8 = line;

                            if (sCheckScriptoUTF8.ToUpper().Contains("##NOMEBANCO##".ToUpper()))
                            {
                                sCheckScriptoUTF8 = Metodos.ReplaceEx(line, "##NOMEBANCO##".ToUpper(), Banco);
                            }

                            Match match = Regex.Match(sCheckScriptoUTF8, @"--fixfile(.*?)--endfixfile", RegexOptions.IgnoreCase);

                            //limpa a linha --fixfile--endfixfile
                            sCheckScriptoUTF8 = sCheckScriptoUTF8.Replace("--fixfile", string.Empty).Replace("--endfixfile", string.Empty);

                            if (match.Success)
                            {
                                // For --fixfileLoja--endfixfile, the group captures Loja, which
                                // becomes InitialCatalog on a new connection string built from
                                // StrConexao.
                                string sNomeBanco = match.Groups[1].Value.Replace("--fixfile", string.Empty).Replace("--endfixfile", string.Empty);

                                SqlConnectionStringBuilder m_csb = new SqlConnectionStringBuilder(StrConexao);

                                m_csb.InitialCatalog = sNomeBanco;
                                // The old connection is closed and the command moved to the new
                                // one. Lines already buffered are not sent here; they run on the
                                // new connection at the next FIM.
                                m_Connection.Close();
                                m_Connection = new SqlConnection(m_csb.ConnectionString);
                                m_Connection.Open();
                                m_InsertCommand.Connection = m_Connection;

                            }
                            else
                            {
                                // A --fixfile line without --endfixfile is kept as ordinary script
                                // text.
                                sb.AppendLine(SQLScript);
                            }
                        }

                        else if ((line.Length == 3) && (line.ToUpper() == "FIM") && (sb.Length > 0))
                        {
                            // A trimmed FIM line with text buffered ends the batch. The
                            // placeholder checks below look at an uppercased copy, so a
                            // placeholder is detected whatever its letter case.
                            String sCmdSql = sb.ToString();
                            String sq = sb.ToString().ToUpper();

                            if (sq.Contains("##NOMEBANCO##".ToUpper()))
                            {
                                sCmdSql = Metodos.ReplaceEx(sCmdSql, "##NOMEBANCO##".ToUpper(), Banco);
                            }

                            if (sq.Contains("##pasta_mdf##".ToUpper()))
                            {
                                sCmdSql = Metodos.ReplaceEx(sCmdSql, "##pasta_mdf##".ToUpper(), PastaArqMDF);
                            }

                            if (sq.Contains("##pasta_ldf##".ToUpper()))
                            {
                                sCmdSql = Metodos.ReplaceEx(sCmdSql, "##pasta_ldf##".ToUpper(), PastaArqLDF);
                            }

                            if (sq.Contains("##pasta_aplicacao##".ToUpper()))
                            {
                                sCmdSql = Metodos.ReplaceEx(sCmdSql, "##pasta_aplicacao##".ToUpper(), m_PastaAplicacao);
                            }

                            if (sq.Contains("##flag_pasta_default##".ToUpper()))
                            {
                                // Writes 1 or 0 from UtilizaPastasDefaultParaArquivosDoBanco.
                                sCmdSql = Metodos.ReplaceEx(sCmdSql, "##flag_pasta_default##".ToUpper(), Convert.ToInt32(UtilizaPastasDefaultParaArquivosDoBanco).ToString());
                            }

                            m_InsertCommand.CommandText = sCmdSql;
                            m_InsertCommand.CommandType = CommandType.Text;
                            // Appended before execution, so a batch that fails is already in
                            // __lastQuery when the error file is written.
                            __lastQuery.Append(sCmdSql);

                            m_InsertCommand.ExecuteNonQuery();
                            // The buffer is emptied only after success. On failure the exception
                            // leaves the loop, and the rest of the script does not run.
                            sb.Clear();

                        }
                        else if (line.ToUpper() != "FIM")
                        {
                            // Any other line joins the batch; a FIM with nothing buffered is
                            // dropped.
                            sb.AppendLine(SQLScript);
                        }

                        // Counts every line, including FIM and --fixfile lines, so progress
                        // follows lines rather than batches.
                        m_Passo = m_Passo + 1;

                        // Fires every Passo lines and once more on the final line; for example,
                        // 120 lines with Passo 50 fire at 50, 100 and 120.
                        if ((m_Passo % Passo == 0) || (m_SQLScript.Length == m_Passo))
                        {
                            if (ShowProgress)
                            {
                                m_Waiting.Incrementa();
                            }

                            if (ProgressoEventHandlerEvent != null)
                            {
                                int percentualAtual = (int)(((double)m_Passo / (double)m_SQLScript.Length) * 100);
                                ProgressoEventHandlerEvent(this, ref percentualAtual);
                            }
                        }
                    }
                }
                catch (System.Data.SqlClient.SqlException rh)
                {
                    // Only this type and InvalidOperationException are recorded. Any other
                    // exception leaves Run once the finally block has run.
                    LastException = rh;

                    Sucesso = false;
                }
                catch (System.InvalidOperationException rv)
                {
                    LastException = rv;
                    Sucesso = false;

                }
                finally
                {
                    try
                    {
                        // The file is written only when an exception was recorded after at least
                        // one batch was sent. An error in the first batch qualifies, because that
                        // batch is appended before it runs. Write errors are swallowed so they do
                        // not replace the result.
                        if (m_sLastLine != null && m_sLastLine.Trim().Length > 0)
                        {
                            if (__lastQuery.Length > 0 && LastException != null)
                            {
                                File.WriteAllText(m_sLastLine, __lastQuery.ToString() + Environment.NewLine + m_Res + Environment.NewLine + LastException.Message + Environment.NewLine + LastException.StackTrace);
                            }
                        }
                    }
                    catch { }

                    if (ShowProgress)
                    {
                        m_Waiting.Close();
                    }
                    // Closes whichever connection is current, including one opened by a --fixfile
                    // switch.
                    m_Connection.Close();
                }
            }

            return Sucesso;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
