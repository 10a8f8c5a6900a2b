/*
 * Shows a dialog where the user picks a SQL Server, an authentication mode, a login and password,
 * and then a database from the server's list, with the option of creating a new database from a
 * script file. The form is used in one of two ways. Shown directly, it loads the stored settings
 * through InfoBanco.Inicializa when it opens and saves them through Salva when OK is pressed.
 * Through PegaStringConexao, it sets its mode flags, opens the same dialog and returns a
 * connection string built by ConfiguracaoBase. The radio buttons, the login and password boxes and
 * the cbBancos items are state shared by the loading, selection and OK handlers. The
 * InstrucaoNovaBase item, appended by CarregaBancos, is the value those handlers compare against
 * to switch into database creation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

namespace Alnolor.Componentes
{
    internal partial class frConfiguracaoBanco : System.Windows.Forms.Form
    {
        /// <summary>
        /// Folder passed to InfoBanco.Inicializa and Salva, so loading and saving use the same
        /// configuration location.
        /// </summary>
        private string _LocalArquivosConfiguracao;
        private string FMensagemErroBanco;
        private string FInstrucaoNovaBase;
        private string FArquivoNovoBanco;
        /// <summary>
        /// Set to true only inside the main branch of btnOK_Click. In string mode without database
        /// creation, the dialog closes with OK but this stays false.
        /// </summary>
        private bool FClickOK;
        private string FMensagemCriacaoBase;
        private string FPrefixoSegundoBanco;
        private bool FTemSegundoBanco;
        private string FSugestaoBancoDeDados;
        private string FSugestaoServidor;
        private string FMensagemConfirmacaoSobrescreverBanco;
        /// <summary>
        /// Defaults to false, so an existing database with the suggested name is replaced without a
        /// confirmation prompt unless the caller opts in.
        /// </summary>
        private bool FPerguntaAntesDeSobrescreverBanco = false;
        /// <summary>
        /// Defaults to true and is changed only by PegaStringConexao. frConfiguracaoBanco_Load uses
        /// it to decide whether the stored password must be unmasked and decrypted.
        /// </summary>
        private bool FSenhaVemCriptografada = true;
        private bool FPermiteCriarNovaBaseDeDados = false;
        private bool FModoObtemStringConexao;
        /// <summary>
        /// Stays empty unless PegaStringConexao receives a non-blank string.
        /// frConfiguracaoBanco_Load tests its length to pick the configuration source.
        /// </summary>
        private string FStringConexaoFornecida = string.Empty;
        private string FNomedoArquivoXML;
        private string FNomedoArquivoINI;

        public string LocalArquivosConfiguracao
        {
            get { return _LocalArquivosConfiguracao; }
            set { _LocalArquivosConfiguracao = value; }
        }

        public bool PerguntaAntesDeSobrescreverBanco
        {
            get { return FPerguntaAntesDeSobrescreverBanco; }
            set { FPerguntaAntesDeSobrescreverBanco = value; }
        }

        public string MensagemConfirmacaoSobrescreverBanco
        {
            get { return FMensagemConfirmacaoSobrescreverBanco; }
            set { FMensagemConfirmacaoSobrescreverBanco = value; }
        }

        public frConfiguracaoBanco()
        {
            InitializeComponent();
            FClickOK = false;
        }

        public string MensagemErroBanco
        {
            get
            {
                return FMensagemErroBanco;
            }
            set
            {
                FMensagemErroBanco = value;
            }
        }

        public string InstrucaoNovaBase
        {
            get
            {
                return FInstrucaoNovaBase;
            }
            set
            {
                FInstrucaoNovaBase = value;
            }
        }

        /// <summary>
        /// Read-only, so a caller can tell a saved confirmation apart from a plain close or a
        /// string-mode close.
        /// </summary>
        public bool ClickOK { get { return FClickOK; } }

        /// <summary>The creation script is read as UTF-8 (its accented column names), not in the machine's default encoding.</summary>
        public bool UtilizaEncodingUTF8 { get; set; }

        /// <summary>
        /// Path of the creation script handed to ScriptExec. A non-blank value is what makes
        /// CarregaBancos offer the new-database entry.
        /// </summary>
        public string ArquivoNovoBanco
        {
            get
            {
                return FArquivoNovoBanco;
            }
            set
            {
                FArquivoNovoBanco = value;
            }
        }

        public string MensagemCriacaoBase
        {
            get
            {
                return FMensagemCriacaoBase;
            }
            set
            {
                FMensagemCriacaoBase = value;
            }
        }

        /// <summary>
        /// Prepended to the suggested name for the second database. For example, prefix "X" and
        /// name "Loja" create "Loja" and then "XLoja".
        /// </summary>
        public string PrefixoSegundoBanco
        {
            get
            {
                return FPrefixoSegundoBanco;
            }
            set
            {
                FPrefixoSegundoBanco = value;
            }
        }

        /// <summary>
        /// Copied into txtNomeBaseSugestao each time the new-database entry is selected, replacing
        /// whatever the user had typed there.
        /// </summary>
        public string SugestaoBancoDeDados
        {
            get
            {
                return FSugestaoBancoDeDados;
            }
            set
            {
                FSugestaoBancoDeDados = value;
            }
        }

        /// <summary>
        /// Used by frConfiguracaoBanco_Load only when the stored server name is blank.
        /// </summary>
        public string SugestaoServidor
        {
            get
            {
                return FSugestaoServidor;
            }
            set
            {
                FSugestaoServidor = value;
            }
        }

        public bool TemSegundoBanco
        {
            get
            {
                return FTemSegundoBanco;
            }
            set
            {
                FTemSegundoBanco = value;
            }
        }

        private void CarregaServidores()
        {
        }

        private void btnAtualizarLista_Click(object sender, EventArgs e)
        {
            CarregaServidores();
        }

        private void lbSenha_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Must be set before the form loads, because frConfiguracaoBanco_Load, CarregaBancos and
        /// btnOK_Click all branch on it.
        /// </summary>
        public bool ModoObtemStringConexao
        {
            get
            {
                return FModoObtemStringConexao;
            }
            set
            {
                FModoObtemStringConexao = value;
            }
        }

        /// <summary>
        /// Builds a connection string from the current form state for database Base. With
        /// CriptografaSenha, the password is encrypted with the same fixed key used in btnOK_Click
        /// and then masked by an InfoBanco pointed at the same INI/XML names. Without it, the
        /// password goes in as typed. CarregaBancos, FazCriacaoBanco and CarregaDirMaster pass
        /// "master" and false because they open the connection themselves.
        /// </summary>
        private string ConfiguracaoBase(string Base, bool CriptografaSenha)
        {
            ConnectionStringBuilder BuilderConexao = new ConnectionStringBuilder();
            BuilderConexao.Servidor = cbServidores.Text;
            BuilderConexao.Banco = Base;
            BuilderConexao.Login = txtLogin.Text;
            if (CriptografaSenha)
            {
                Criptografia pCrip = new Criptografia();
                InfoBanco pInfo = new InfoBanco();
                if (NomedoArquivoINI.Length > 0)
                {
                    pInfo.NomedoArquivoINI = NomedoArquivoINI;
                }
                if (NomedoArquivoXML.Length > 0)
                {
                    pInfo.NomedoArquivoXML = NomedoArquivoXML;
                }
                pCrip.Chave = "CHAVE_CRIPTOGRAFIA";
                pCrip.ConfiguraStringParaDadoOperacao(txtSenha.Text);
                pCrip.Criptografa();
                BuilderConexao.Senha = pInfo.SenhaMascarada(pCrip.ResultadoOperacao);
            }
            else
            {
                BuilderConexao.Senha = txtSenha.Text;
            }
            // Mode codes: 2 is SQL Server, 1 is Alnolor, 0 is Windows. These match the
            // "Autenticacao" values written in btnOK_Click and read in frConfiguracaoBanco_Load.
            if (rbSQLServer.Checked)
                BuilderConexao.Modo = 2;
            if (rbAlnolor.Checked)
                BuilderConexao.Modo = 1;
            if (rbWindows.Checked)
                BuilderConexao.Modo = 0;

            return BuilderConexao.ConexaoConfigurada();
        }

        /// <summary>
        /// Fills cbBancos with every database name on the chosen server by querying sysdatabases
        /// through master. It may add the new-database entry at the end. Any SQL failure is
        /// reported in a message box instead of being thrown.
        /// </summary>
        private void CarregaBancos()
        {
            SqlConnection Con = new SqlConnection();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Gives the new-database entry a default caption when the caller left it unset, so
                // later comparisons with cbBancos.Text have a value to match.
                if (InstrucaoNovaBase == null)
                    InstrucaoNovaBase = "Criar nova base de dados...";
                Con.ConnectionString = ConfiguracaoBase("master", false);
                // The list is cleared before the server check and before connecting. A blank
                // server or a failed connection leaves the list empty instead of showing another
                // server's databases.
                cbBancos.Items.Clear();
                if (cbServidores.Text.Trim() != "")
                {
                    Con.Open();
                    SqlCommand Cmd = new SqlCommand("select * from sysdatabases", Con);
                    SqlDataAdapter Adp = new SqlDataAdapter(Cmd);
                    DataSet Ds = new DataSet();
                    Adp.Fill(Ds);
                    foreach (DataRow dr in Ds.Tables[0].Rows)
                        cbBancos.Items.Add(dr["name"].ToString());
                    // In string mode the entry needs both the creation permission and a script
                    // file. In normal mode only the script file is needed. So PegaStringConexao
                    // with PermiteCriarNovaBaseDeDados false never offers creation.
                    if (FPermiteCriarNovaBaseDeDados &&
                        ModoObtemStringConexao &&
                        ArquivoNovoBanco.Trim().Length > 0)
                        cbBancos.Items.Add(InstrucaoNovaBase);
                    else
                        if ((!ModoObtemStringConexao) && (ArquivoNovoBanco.Trim() != ""))
                            cbBancos.Items.Add(InstrucaoNovaBase);
                }
            }
            catch (SqlException)
            {
                // When the Alnolor mode fails with the first built-in password, the call is
                // retried once with the alternative one. The retry sets the password to a value
                // other than "SENHA_PADRAO", so a second failure takes the else branch and the
                // recursion ends.
                if (rbAlnolor.Checked && 
                   (txtSenha.Text.ToUpper().Equals("SENHA_PADRAO".ToUpper())))
                {
                    txtSenha.Text = "SENHA_ALTERNATIVA";
                    CarregaBancos();
                }
                else
                {
                    // After a failed Alnolor attempt the password goes back to the first built-in
                    // value, so the next attempt starts the pair of tries again.
                    if (rbAlnolor.Checked)
                        txtSenha.Text = "SENHA_PADRAO";
                    MessageBox.Show(MensagemErroBanco, this.Text);
                }
                
             }
             catch (Exception ex)
             {
                 // Any other failure, such as a malformed connection string, shows only the
                 // exception message and leaves the list empty.
                 MessageBox.Show(ex.Message, this.Text);
             }
            finally
            {
                // Runs even when the connection never opened, because the server was blank or Open
                // failed, and always restores the cursor.
                Con.Close();
                this.Cursor = Cursors.Default;
            }
        }
        
        private void AtualizaModoAutenticacao(object sender, EventArgs e)
        {
            // Only the SQL Server choice lets the user edit the login and password. Alnolor fills
            // in fixed values into disabled boxes, and Windows leaves them empty.
            lbLogin.Enabled = (sender as RadioButton).Name == rbSQLServer.Name;
            txtLogin.Enabled = lbLogin.Enabled;
            lbSenha.Enabled = lbLogin.Enabled;
            txtSenha.Enabled = lbLogin.Enabled;
            txtLogin.Text = "";
            txtSenha.Text = "";
            if ((sender as RadioButton).Name == rbAlnolor.Name)
            {
                txtLogin.Text = "sa";
                txtSenha.Text = "SENHA_PADRAO";
            }
            // The list came from the previous credentials, so it is emptied. cbBancos_Enter
            // reloads it with the new mode when the box is next entered.
            cbBancos.Items.Clear();
            cbBancos.SelectedIndex = -1;
        }

        /// <summary>
        /// Creates database Banco by running the ArquivoNovoBanco script against master, with the
        /// data and log folders taken from the form. Failure is reported to the user, not returned,
        /// so btnOK_Click checks the reloaded list to find out whether creation worked.
        /// </summary>
        private void FazCriacaoBanco(string Banco)
        {
            // The flag is raised before the script runs and stays raised whether or not Run
            // succeeds.
            CheckBanco.BancoNovoFoiCriado = true;
            ScriptExec Inst = new ScriptExec();
            Inst.StrConexao = ConfiguracaoBase("master", false);
            Inst.ArquivoScript = ArquivoNovoBanco;
            Inst.Banco = Banco;
            Inst.UtilizaEncodingUTF8 = UtilizaEncodingUTF8;
            // A separator is appended to each folder, so "D:\Dados" becomes "D:\Dados\" for
            // ScriptExec.
            Inst.PastaArqLDF = txtPastaArqLDF.Text + Path.DirectorySeparatorChar;
            Inst.PastaArqMDF = txtPastaArqMDF.Text + Path.DirectorySeparatorChar;
            Inst.ShowProgress = true;
            Inst.MensagemCriacaoBase = MensagemCriacaoBase;
            if (!Inst.Run())
            {
                string strMsg = string.Empty;
                if (Inst.LastException != null)
                    strMsg = Inst.LastException.Message;
                MessageBox.Show("Ocorreu um erro durante o processo.\n\n" + strMsg, this.Text, MessageBoxButtons.OK
                       ,MessageBoxIcon.Error);
            }
        }

        public string NomedoArquivoXML
        {
            get { return FNomedoArquivoXML; }
            set { FNomedoArquivoXML = value; }
        }

        public string NomedoArquivoINI
        {
            get { return FNomedoArquivoINI; }
            set { FNomedoArquivoINI = value; }
        }

        /// <summary>
        /// Compares trimmed, upper-cased names, so "loja " matches "LOJA". It looks only at the
        /// items currently loaded, which include the new-database caption itself.
        /// </summary>
        private bool BancoJaExiste(string banco)
        {
            foreach (string banco_corrente in cbBancos.Items)
            {
                if (banco_corrente.Trim().ToUpper().Equals(banco.Trim().ToUpper()))
                    return true;
            }
            return false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // In string mode without creation permission, nothing is built or saved here. The
            // dialog just closes with OK, and PegaStringConexao builds the string afterwards.
            if ((!ModoObtemStringConexao) || (FPermiteCriarNovaBaseDeDados))
            {
                Criptografia pCrip = new Criptografia();
                if (cbBancos.Text == InstrucaoNovaBase)
                {
                    // The confirmation defaults to No. Answering No returns before any script runs
                    // and leaves the dialog open.
                    if (PerguntaAntesDeSobrescreverBanco &&
                        BancoJaExiste(txtNomeBaseSugestao.Text))
                        if (MessageBox.Show(MensagemConfirmacaoSobrescreverBanco, 
                           this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question,  
                           MessageBoxDefaultButton.Button2) == DialogResult.No)
                           return;
                    

                    // Cria nova base de dados
                    FazCriacaoBanco(txtNomeBaseSugestao.Text);
                    // The second database is created after the first, even if creating the first
                    // reported an error.
                    if (TemSegundoBanco)
                        FazCriacaoBanco(PrefixoSegundoBanco + txtNomeBaseSugestao.Text);

                    // Valida no ComboBox a nova base
                    CarregaBancos();
                    // If the new name is missing from the reloaded list, for example because the
                    // script failed, the handler returns and the form stays open.
                    cbBancos.SelectedIndex = cbBancos.FindStringExact(txtNomeBaseSugestao.Text);
                    if (cbBancos.SelectedIndex == -1)
                        return;
                }

                // Capta e armazena as informações na Config do Banco
                InfoBanco pInfo = new InfoBanco();
                if (NomedoArquivoINI.Length > 0)
                {
                    pInfo.NomedoArquivoINI = NomedoArquivoINI;
                }
                if (NomedoArquivoXML.Length > 0)
                {
                    pInfo.NomedoArquivoXML = NomedoArquivoXML;
                }
                // Loads the stored row first, so the fields written below go into an existing
                // configuration row.
                pInfo.Inicializa(LocalArquivosConfiguracao);

                pInfo.Configuracao.Rows[0]["Servidor"] = cbServidores.Text;
                if (rbSQLServer.Checked)
                    pInfo.Configuracao.Rows[0]["Autenticacao"] = 2.ToString();
                if (rbAlnolor.Checked)
                    pInfo.Configuracao.Rows[0]["Autenticacao"] = 1.ToString();
                if (rbWindows.Checked)
                    pInfo.Configuracao.Rows[0]["Autenticacao"] = 0.ToString();

                pCrip.Chave = "CHAVE_CRIPTOGRAFIA";
                pCrip.ConfiguraStringParaDadoOperacao(txtSenha.Text);
                pCrip.Criptografa();
                // The stored password is always encrypted and masked, whatever
                // FSenhaVemCriptografada says about how it was read.
                pInfo.Configuracao.Rows[0]["Senha"] = pInfo.SenhaMascarada(pCrip.ResultadoOperacao);

                pInfo.Configuracao.Rows[0]["Login"] = txtLogin.Text;
                pInfo.Configuracao.Rows[0]["Banco"] = cbBancos.Text;
                // In string mode the row is filled but not written to disk. Only the normal mode
                // persists the settings and can abort on a save failure.
                if (!ModoObtemStringConexao)
                {
                    if (!pInfo.Salva(LocalArquivosConfiguracao))
                    {
                        MessageBox.Show(MensagemErroBanco, this.Text);
                        return;
                    }
                }
                FClickOK = true;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Fills the form from one of three sources. In string mode it uses the supplied connection
        /// string or, if none was given, the initial configuration. Otherwise it uses the stored
        /// configuration at LocalArquivosConfiguracao.
        /// </summary>
        private void frConfiguracaoBanco_Load(object sender, EventArgs e)
        {
            Criptografia pCrip = new Criptografia();
            InfoBanco pInfo = new InfoBanco();
            if (NomedoArquivoINI.Length > 0)
            {
                pInfo.NomedoArquivoINI = NomedoArquivoINI;
            }
            if (NomedoArquivoXML.Length > 0)
            {
                pInfo.NomedoArquivoXML = NomedoArquivoXML;
            }
            if (ModoObtemStringConexao)
            {
                if (FStringConexaoFornecida.Length == 0)
                    pInfo.CarregaConfiguracaoInicial();
                else
                {
                    pInfo.InicializaSemBdSql(FStringConexaoFornecida);
                    if (cbBancos.Items.Count == 0)
                        CarregaServidores();
                }
            }
            else
            {
                pInfo.Inicializa(LocalArquivosConfiguracao);
            }

            // The server is chosen by exact match in the list first, then typed in as free text,
            // then replaced by SugestaoServidor if still blank.
            cbServidores.SelectedIndex = cbServidores.FindStringExact(pInfo.Configuracao.Rows[0]["Servidor"].ToString());
            if (cbServidores.SelectedIndex == -1)
                cbServidores.Text = pInfo.Configuracao.Rows[0]["Servidor"].ToString();
            if (cbServidores.Text.Trim() == "")
                cbServidores.Text = SugestaoServidor;
            // A stored value other than 0, 1 or 2 matches no case, so the designer's Windows
            // default stays checked and the login fields keep their designer state.
            switch (Convert.ToInt32(pInfo.Configuracao.Rows[0]["Autenticacao"].ToString()))
            {
                case 2:
                    rbSQLServer.Checked = true;
                    AtualizaModoAutenticacao(rbSQLServer, e);
                    break;
                case 1:
                    rbAlnolor.Checked = true;
                    AtualizaModoAutenticacao(rbAlnolor, e);
                    break;
                case 0:
                    rbWindows.Checked = true;
                    AtualizaModoAutenticacao(rbWindows, e);
                    break;
            }
            // Must come after the switch above; AtualizaModoAutenticacao blanks txtLogin and, for
            // the Alnolor mode, writes its own login and password.
            txtLogin.Text = pInfo.Configuracao.Rows[0]["Login"].ToString();

            // The stored password is unmasked and then decrypted with the same key btnOK_Click
            // uses to store it. A caller of PegaStringConexao can pass plain text by setting
            // SenhaVemCriptografada to false.
            if (FSenhaVemCriptografada)
            {
                pCrip.Chave = "CHAVE_CRIPTOGRAFIA";
                pCrip.DadoOperacao = pInfo.SenhaDesmascarada(pInfo.Configuracao.Rows[ 0 ]["Senha"].ToString());
                pCrip.Descriptografa();
                txtSenha.Text = pCrip.ResultadoOperacaoString;
            }
            else
            {
                txtSenha.Text = pInfo.Configuracao.Rows[0]["Senha"].ToString();
            }

            // The list is loaded with the credentials just restored. The stored database is then
            // selected by exact name, and the selection stays at -1 if it is not on the server.
            CarregaBancos();
            cbBancos.SelectedIndex = -1;
            if (pInfo.Configuracao.Rows[0]["Banco"].ToString() != "")
                cbBancos.SelectedIndex =
                    cbBancos.FindStringExact(pInfo.Configuracao.Rows[0]["Banco"].ToString());
            // Called directly so the form height matches the restored selection even when no
            // selection event fired.
            cbBancos_SelectedIndexChanged(sender, e);
        }

        private void cbDatabase_Enter(object sender, EventArgs e)
        {
            CarregaBancos();
        }

        private void cbBancos_Enter(object sender, EventArgs e)
        {
            CarregaBancos();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs sp_helpfile on master and takes the folder of the first file it lists as the
        /// default for both the data and log folders. For example, "C:\SQL\DATA\master.mdf" gives
        /// "C:\SQL\DATA". Only SqlException is handled here.
        /// </summary>
        private void CarregaDirMaster()
        {
            SqlConnection Con = new SqlConnection();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Con.ConnectionString = ConfiguracaoBase("master", false);
                Con.Open();
                SqlCommand Cmd = new SqlCommand("exec sp_helpfile", Con);
                SqlDataAdapter Adp = new SqlDataAdapter(Cmd);
                DataSet Ds = new DataSet();
                Adp.Fill(Ds);
                if (Ds.Tables[0].Rows.Count > 0)
                {
                    txtPastaArqMDF.Text = Path.GetDirectoryName(Ds.Tables[0].Rows[0]["filename"].ToString());
                    txtPastaArqLDF.Text = Path.GetDirectoryName(Ds.Tables[0].Rows[0]["filename"].ToString());
                }
            }
            catch (SqlException)
            {
                MessageBox.Show(MensagemErroBanco, this.Text);
            }
            finally
            {
                Con.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Picking the new-database entry grows the form to 380 pixels, which reveals the name and
        /// folder fields below the designer's client area, and reloads the suggested name and
        /// folders. Any other choice shrinks the form to 260 pixels and hides them.
        /// </summary>
        private void cbBancos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cbBancos.SelectedItem != null) && (cbBancos.SelectedItem.ToString() == InstrucaoNovaBase))
            {
                txtNomeBaseSugestao.Text = SugestaoBancoDeDados;
                this.Height = 380;
                CarregaDirMaster();
            }
            else this.Height = 260;
        }

        /// <summary>
        /// The dialog opens at the folder currently typed. A cancelled dialog leaves the text as it
        /// was, because the chained assignment writes back the same value.
        /// </summary>
        private void btnSelDados_Click(object sender, EventArgs e)
        {
            txtPastaArqMDF.Text = SelPasta.SelectedPath = txtPastaArqMDF.Text;
            if (SelPasta.ShowDialog() == DialogResult.OK)
                txtPastaArqMDF.Text = SelPasta.SelectedPath.ToString();
        }

        private void btnSelLog_Click(object sender, EventArgs e)
        {
            txtPastaArqLDF.Text = SelPasta.SelectedPath = txtPastaArqLDF.Text;
            if (SelPasta.ShowDialog() == DialogResult.OK)
                txtPastaArqLDF.Text = SelPasta.SelectedPath.ToString();
        }

        /// <summary>
        /// Shortcut with no supplied connection, no encryption in the result, no database creation,
        /// and a stored password treated as encrypted.
        /// </summary>
        public string PegaStringConexao()
        { 
            return PegaStringConexao(string.Empty, false, false);
        }

        public string PegaStringConexao(string strConexao,
                 bool CriptografaSenha,
                 bool PermiteCriarNovaBaseDeDados)
        {
            return PegaStringConexao(strConexao, CriptografaSenha,
                   PermiteCriarNovaBaseDeDados, true);
        }

        /// <summary>
        /// Switches the form into string mode before ShowDialog, because frConfiguracaoBanco_Load
        /// reads these fields. The returned string uses the database chosen in cbBancos, and an
        /// empty string means the dialog was cancelled.
        /// </summary>
        public string PegaStringConexao(string strConexao,
                 bool   CriptografaSenha,
                 bool   PermiteCriarNovaBaseDeDados,
                 bool SenhaVemCriptografada)
        {
            ModoObtemStringConexao = true;

            FPermiteCriarNovaBaseDeDados = PermiteCriarNovaBaseDeDados;
            FSenhaVemCriptografada = SenhaVemCriptografada;

            // Se já foi passada a string de conexão, ou não
            // foi configurada localmente, este método preenche
            // o formulário com os dados da conexão
            if (strConexao.Trim().Length > 0)
            {
                FStringConexaoFornecida = strConexao;
            }

            // After OK, the string is built from the controls as they stand at closing. In string
            // mode nothing was saved, so this return value is the only result.
            if (ShowDialog() == DialogResult.OK)
                return ConfiguracaoBase(cbBancos.Text, CriptografaSenha);
            else
                return "";
        }
    }
}
