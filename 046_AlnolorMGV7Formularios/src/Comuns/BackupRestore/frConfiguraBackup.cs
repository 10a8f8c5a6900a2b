/*
 * Lets the user edit the stored backup schedule and restore a backup, using a two-tab form. On the
 * first tab, the fields are loaded from FCfgBackupNegocio.FCfgBackupTO whenever the business
 * object raises OnDadoAtualizado. SalvarDados validates the fields, writes them back and saves;
 * both the Save event and the immediate-backup button go through it. On the second tab, the user
 * picks a Backup_*.ZIP from the configured folder or a support archive. That archive is extracted
 * to a TempRestore folder, checked against the current Central or Loja mode, and restored once the
 * MGV services are stopped. All the restore steps share the folder shown in lblPastaConfigurada,
 * and restoureSelecionado decides which branch each step takes.
 */
namespace Alnolor.MGV7.Formularios.Comuns.BackupRestore
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using System.Reflection;
 
    using Alnolor.Componentes;
    using Alnolor.Componentes.Enum;
    using Alnolor.Componentes.Logger;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Negocio.Persistencia;
    using Alnolor.MGV7.Comuns.Enums;
    using System.Windows.Forms.VisualStyles;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Formularios.Controles;
    using System.Data.SqlClient;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;

    public partial class frConfiguraBackup : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
    {                       
        /// <summary>
        /// Translation tag ids passed to Mensagem, LogaMsg and TraduzTagCache during the restore
        /// flow.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TAG_MSG_RESTAURAR = 115466;
            public const int TAG_MSG_SELECIONE_BKP = 115467;
            public const int TAT_MSG_BKP_DE_GLOBAL = 115469;
            public const int TAT_MSG_BKP_DE_LOJA = 115418;
            public const int TAG_ERRO_SERVICO = 115464;
            public const int TAG_FECHANDO_MONITOR = 115416;
            public const int TAG_OPERACAO_CANCELADA = 115419;
            public const int TAG_ERRO_AO_RESTAURAR = 115468;
            public const int TAG_PARANDO_SERVICOS = 115476;
            public const int TAG_CRIANDO_PASTA = 115477;
            public const int TAG_DESCOMPACTANDO = 115478;
            public const int TAG_COPIANDO_ARQ_LOJAS = 115479;
            public const int TAG_RESTAURANDO = 115481;
            public const int TAG_FIM = 115483;
            public const int TAG_ATUALIZANDO_BD = 115484;
            public const int TAG_VERSAO = 42004;
            public const int TAG_CRIANDO_LINKEDSERVER = 115471;
            public const int TAG_ERRO_LINKEDSERVER = 115369;
            public const int TAG_MSG_ARQ_SUP_INVALIDO = 11504;
            public const int TAG_MSG_DESATIVA_CONTROLE_ACESSO = 11505;
        }
        
        /// <summary>
        /// Propriedade que indica se o backup foi restaurado
        /// </summary>
        public bool BackupRestaurado { get; private set; }

        
        /// <summary>
        /// Which kind of archive the restore tab works on; chosen by the radio buttons and read by
        /// every restore step.
        /// </summary>
        private enum TipoDeRestoure
        {
            /// <summary>
            /// Zero, so it is also the default value of restoureSelecionado until the constructor
            /// checks rbRestaurarPasta.
            /// </summary>
            ArquivoSuporte = 0,
            ArquivoBackup  = 1
        }

        /// <summary>
        /// Set only in rbRestaurarPasta_CheckedChanged; drives validation, the unzip password, the
        /// SYS.DAT check and the access-control step.
        /// </summary>
        private TipoDeRestoure restoureSelecionado { get; set; }





        /// <summary>
        /// Set to true in SalvarDados just before Salva is called, so it is true even if that save
        /// then returns false.
        /// </summary>
        public bool Modificou = false;
        /// <summary>
        /// Single business object that owns the backup settings record for this form; created in
        /// the constructor and reused by every handler.
        /// </summary>
        private CfgBackupNegocio FCfgBackupNegocio;

        public frConfiguraBackup()
        {
            this.InitializeComponent();
            this.BackupRestaurado = false;
            // The business object is bound to the store or central code returned by
            // CodigoLojaOuMatriz at construction time.
            this.FCfgBackupNegocio = new CfgBackupNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
            this.FCfgBackupNegocio.OnDadoAtualizado += new EventHandler(this.FCfgBackupNegocio_OnDadoAtualizado);
            this.FCfgBackupNegocio.OnErroCadastro   += new EventHandler(FCfgBackupNegocio_OnErroCadastro);
            this.FCfgBackupNegocio.OnErroConexao    += new EventHandler(FCfgBackupNegocio_OnErroConexao);
            // Hands the same business object to the base maintenance form, so base-class save and
            // cancel work on this record.
            this.Cadastro = this.FCfgBackupNegocio;            
            // Checking this radio button fires rbRestaurarPasta_CheckedChanged, which sets
            // restoureSelecionado to ArquivoBackup and lays out the panels; without it the form
            // would start in support mode, the enum's zero value.
            this.rbRestaurarPasta.Checked = true;                        
        }

        private void FCfgBackupNegocio_OnErroConexao(object sender, EventArgs e)
        {
            this.ErroConexao();
        }

        private void FCfgBackupNegocio_OnErroCadastro(object sender, EventArgs e)
        {           
            this.MostraErroCadastro();           
        }
        
        /// <summary>
        /// Refreshes the screen each time the business object reports new data, such as after
        /// Primeiro followed by ChamaEventoDadoAtualizado in cancel or after a backup.
        /// </summary>
        private void FCfgBackupNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                this.PreencheCampos();
            }
            catch (Exception ex)
            {
                // The failure is written to the application log with class, method and current
                // user before the base form shows it.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                                  ex,
                                   this.GetType().ToString(),
                                   MethodBase.GetCurrentMethod().Name,
                                   InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);                
            }
        }

        private void btnSelecionaPastaBackup_Click(object sender, EventArgs e)
        {
            // The chosen folder is stored in UNC form, so the path shown is the one that will be
            // saved.
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
                this.txbPastaBackup.Text = Metodos.GetUNCPath(this.folderBrowserDialog.SelectedPath);
        }

        /// <summary>
        /// Maps the trackbar position 0 to 3, the designer's range, to a translated label; any
        /// other value leaves the label as it was.
        /// </summary>
        private void AtualizaLabelCompactacao()
        {
            if (this.tbCompactacao.Value == 0)
                this.lblCompactacao.Text = TraducaoAlnolor.TraduzTagCache(115571, string.Empty);// "Nenhuma";
            else if (this.tbCompactacao.Value == 1)
                this.lblCompactacao.Text = TraducaoAlnolor.TraduzTagCache(115572, string.Empty);//"Fraca (Format ZIP)";
            else if (this.tbCompactacao.Value == 2)
                this.lblCompactacao.Text = TraducaoAlnolor.TraduzTagCache(115573, string.Empty);//"Forte (Format ZIP)";
            else if (this.tbCompactacao.Value == 3)
                this.lblCompactacao.Text = TraducaoAlnolor.TraduzTagCache(115574, string.Empty);//"Muito Forte (Format ZIP)";
        }

        /// <summary>
        /// Preenche os campos na tela
        /// </summary>
        private void PreencheCampos()
        {            
            // Copies every persisted setting into its control; the designer limits
            // nudDiasArmazenamento to 2 through 300, so the stored day count must fall in that
            // range.
            this.cbAtivaBkp.Checked              = this.FCfgBackupNegocio.FCfgBackupTO.Ativo;
            this.txbPastaBackup.Text             = this.FCfgBackupNegocio.FCfgBackupTO.Pastabackup;            
            this.txtHorario.Time                 = this.FCfgBackupNegocio.FCfgBackupTO.HorarioBackup;
            this.dtpUltimoBackup.Value           = this.FCfgBackupNegocio.FCfgBackupTO.DataUltimoBkp;
            this.ckApagar.Checked                = this.FCfgBackupNegocio.FCfgBackupTO.ApagarBackups;
            this.nudDiasArmazenamento.Value      = this.FCfgBackupNegocio.FCfgBackupTO.DiasParaApagarBackups;
            this.txtCompResponsavel.Text         = this.FCfgBackupNegocio.FCfgBackupTO.ComputadorResponsavelBackup;

            // Compression maps Nenhuma, Rapida and Media to positions 0, 1 and 2; any other enum
            // value lands on position 3.
            if (this.FCfgBackupNegocio.FCfgBackupTO.NivelCompactacao == CompactacaoEnum.Nenhuma)                            
                this.tbCompactacao.Value = 0;
            else if (this.FCfgBackupNegocio.FCfgBackupTO.NivelCompactacao == CompactacaoEnum.Rapida)            
                this.tbCompactacao.Value = 1;
            else if (this.FCfgBackupNegocio.FCfgBackupTO.NivelCompactacao == CompactacaoEnum.Media)            
                this.tbCompactacao.Value = 2;            
            else            
                this.tbCompactacao.Value = 3;

            // Called explicitly because TrackBar.ValueChanged fires only when the value changes;
            // if the stored level equals the current position, the label would otherwise keep its
            // designer text.
            this.AtualizaLabelCompactacao();
        }

        /// <summary>
        /// Discards unsaved edits by reloading the first stored record and refilling the fields
        /// through the DadoAtualizado event.
        /// </summary>
        private void frConfiguraBackup_OnCancelar(object sender, EventArgs e)
        {
            this.FCfgBackupNegocio.Primeiro();
            this.FCfgBackupNegocio.ChamaEventoDadoAtualizado();            
        }
        
        /// <summary>
        /// Validates the form, copies it into FCfgBackupTO and saves; returns false at the first
        /// failed check, marking only that control with errorProvider1.
        /// </summary>
        private bool SalvarDados()
        {
            //Limpar as mensagens de erro  
            this.errorProvider1.Clear();


            string caminho = txbPastaBackup.Text;

            // Drops one trailing separator before conversion, so "D:\Backups\" is stored as
            // "D:\Backups".
            if (caminho.EndsWith(Path.DirectorySeparatorChar.ToString()))
                this.FCfgBackupNegocio.FCfgBackupTO.Pastabackup = txbPastaBackup.Text.Remove(txbPastaBackup.Text.Length - 1);
            else
                this.FCfgBackupNegocio.FCfgBackupTO.Pastabackup = txbPastaBackup.Text;

            this.FCfgBackupNegocio.FCfgBackupTO.Pastabackup = Metodos.GetUNCPath(this.FCfgBackupNegocio.FCfgBackupTO.Pastabackup);

            // The path is rejected if it is blank, has characters .NET reports as invalid, has any
            // of the listed punctuation, or is not rooted. For example, "Backups" fails the rooted
            // test, while "D:\Backups" and "\\server\share" pass it.
            if (this.FCfgBackupNegocio.FCfgBackupTO.Pastabackup.Trim().Length == 0
                 || this.FCfgBackupNegocio.FCfgBackupTO.Pastabackup.IndexOfAny(Path.GetInvalidPathChars()) != -1
                 || this.FCfgBackupNegocio.FCfgBackupTO.Pastabackup.IndexOfAny(new[] { '/', '*', '\"', '{', '}', '+', ',', ';', '^', '|' }) != -1
                 || !Path.IsPathRooted(this.FCfgBackupNegocio.FCfgBackupTO.Pastabackup))
            {
                this.errorProvider1.SetError(this.txbPastaBackup, TraducaoAlnolor.ObtemInstancia().TraduzTag(119033));//Caminho inválido
                return false;
            }
            else if (this.txtCompResponsavel.Text.Trim().Length == 0)
            {
                this.errorProvider1.SetError(this.txtCompResponsavel, TraducaoAlnolor.ObtemInstancia().TraduzTag(115412));//"Computador invalido
                return false;
            }
            else if (!this.FCfgBackupNegocio.ValidaConexao(true))
            {
                // A failed connection check stops the save after the path and computer have
                // already been written into FCfgBackupTO.
                this.ErroConexao();                
                return false;
            }
            else
            {
                // Reverse of the mapping in PreencheCampos: positions 1, 2 and 3 give Rapida,
                // Media and Maxima, and anything else stays Nenhuma.
                CompactacaoEnum compactacaoSelecionada = CompactacaoEnum.Nenhuma;
                if (this.tbCompactacao.Value == 1)
                    compactacaoSelecionada = CompactacaoEnum.Rapida;
                else if (this.tbCompactacao.Value == 2)
                    compactacaoSelecionada = CompactacaoEnum.Media;
                else if (this.tbCompactacao.Value == 3)
                    compactacaoSelecionada = CompactacaoEnum.Maxima;

                this.FCfgBackupNegocio.FCfgBackupTO.Ativo                          = this.cbAtivaBkp.Checked;
                this.FCfgBackupNegocio.FCfgBackupTO.HorarioBackup                  = this.txtHorario.Time;                

                this.FCfgBackupNegocio.FCfgBackupTO.NivelCompactacao               = compactacaoSelecionada;
                this.FCfgBackupNegocio.FCfgBackupTO.ApagarBackups                  = this.ckApagar.Checked;
                this.FCfgBackupNegocio.FCfgBackupTO.DiasParaApagarBackups          = (int)this.nudDiasArmazenamento.Value;
                this.FCfgBackupNegocio.FCfgBackupTO.ComputadorResponsavelBackup    = this.txtCompResponsavel.Text;

                // A second business object rereads the stored record, so the save writes back the
                // last-backup date currently in storage rather than the one loaded into this form
                // earlier.
                using (CfgBackupNegocio CfgBackupNegocioAuxiliar = new CfgBackupNegocio(FCfgBackupNegocio.NumeroUnidadeNegocio))
                {
                    CfgBackupNegocioAuxiliar.Primeiro();
                    this.FCfgBackupNegocio.FCfgBackupTO.DataUltimoBkp = CfgBackupNegocioAuxiliar.FCfgBackupTO.DataUltimoBkp;
                }
                this.Modificou = true;
                // The method's result is whatever Salva returns, which makes the success message
                // in OnSalvar and the backup in btnExecutar_Click depend on it.
                return this.FCfgBackupNegocio.Salva();                
            }
        }

        private void frConfiguraBackup_OnSalvar(object sender, EventArgs e)
        {
            // The confirmation box appears only when validation passed and Salva returned true.
            if (SalvarDados())
            {
                String Titulo = TraducaoAlnolor.TraduzTagCache("1183");
                String Mensagem = TraducaoAlnolor.TraduzTagCache("1051");
                CustomMessageBox.Custom(this, Titulo, Mensagem, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void frConfiguraBackup_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the translation and business calls below would run
            // against no live data.
            if (!DesignMode)
            {                
                this.toolTipBackup.SetToolTip(this.btnExecutar, TraducaoAlnolor.TraduzTagCache(115485, ""));//"Executar o Backup agora"

                // Tab captions are translated from the numeric ids kept in each page's Tag.
                this.tpBackup.Text      = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(this.tpBackup.Tag), "");
                this.tpRestore.Text     = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(this.tpRestore.Tag), "");

                // The backup tab is selected first, so Save, Cancel and Execute start out visible.
                this.tcBackupRestore.SelectedTab = this.tpBackup;

                //Preenche os TextBox
                this.FCfgBackupNegocio.Primeiro();


                // When no responsible computer is stored, the first entry from
                // RetornaEnderecosComputador is saved, and the record is read again so the fields
                // show the saved value.
                if (FCfgBackupNegocio.FCfgBackupTO.ComputadorResponsavelBackup.Trim().Length == 0)
                {
                    List<string> retorno = Funcoes.RetornaEnderecosComputador(false);
                    FCfgBackupNegocio.FCfgBackupTO.ComputadorResponsavelBackup = retorno[0];
                    this.FCfgBackupNegocio.Salva();
                    this.FCfgBackupNegocio.Primeiro();
                }
            }
        }

        private void btnIpsGW_Click(object sender, EventArgs e)
        {
            // Opens a modal address picker; an empty SelectedIp, such as after closing without a
            // choice, leaves the current text alone.
            using (frConsultaIps frconsultaIps = new frConsultaIps())
            {
                frconsultaIps.ShowDialog();
                if (frconsultaIps.SelectedIp.Length > 0)
                    this.txtCompResponsavel.Text = frconsultaIps.SelectedIp;
            }
        }


      


        #region Restore  

        /// <summary>
        /// Ao expor a tabPage de restore ele signifca que existe algum backup non local deseja efetuar a restauração dos dados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcBackupRestore_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The file list is rebuilt on every switch to the restore tab, so newly created
            // backups appear without reopening the form.
            if (this.tcBackupRestore.SelectedTab == this.tpRestore)
            {
                // Uses the folder text currently on the backup tab, saved or not; PastaRestore and
                // the folder check in IniciaRestauracao both read this label.
                this.lblPastaConfigurada.Text = this.txbPastaBackup.Text;

                List<GenericTO> backupsEncotrados = new List<GenericTO>();

                if (System.IO.Directory.Exists(this.lblPastaConfigurada.Text))
                {
                    // Only files named Backup_*.ZIP directly in the folder are listed; subfolders
                    // are not searched.
                    String[] arquivosBackupEncontrados = System.IO.Directory.GetFiles(this.lblPastaConfigurada.Text, "Backup_*.ZIP",
                                                                                        System.IO.SearchOption.TopDirectoryOnly);
                    
                    string painel;            
                    string mes;        
                    string dia;       
                    string hora;        
                    string minuto;
                    string segundo;

                    // Each item keeps the full file path in Codigo, which is the ValueMember read
                    // later as the file to restore.
                    foreach (string caminhoDoArquivo in arquivosBackupEncontrados)
                    {
                        GenericTO genericTO = new GenericTO();

                        genericTO.DadosAdicionais   = caminhoDoArquivo;
                        genericTO.Codigo            = caminhoDoArquivo;

                        painel = System.IO.Path.GetFileName(caminhoDoArquivo);

                        // The plain file name is the fallback description, kept if the parse below
                        // throws.
                        genericTO.Descricao = painel;
                        try
                        {
                            // Parses from the first underscore. For "Backup_031524_1030.ZIP" the
                            // rest is "031524_1030.ZIP", which gives pairs "03", "15", "24", "10"
                            // and "30". Index 6 is skipped, and the text becomes "Backup
                            // 03/15/2024  10:30".
                            painel = painel.Substring(painel.IndexOf('_') + 1);

                            mes     = painel.Substring(0, 2);
                            dia     = painel.Substring(2, 2);
                            hora    = painel.Substring(4, 2);
                            minuto  = painel.Substring(7, 2);
                            segundo = painel.Substring(9, 2);

                            // The third pair is printed after "20" as a year, and the pairs at 7
                            // and 9 as the time shown.
                            genericTO.Descricao = "Backup " + mes + "/" + dia + "/20" + hora + "  " + minuto + ":" + segundo;
                        }
                        catch
                        {
                        }

                        // Every matching file is listed, whether or not its name parsed.
                        backupsEncotrados.Add(genericTO);
                    }
                    this.cbArquivosRestore.DisplayMember    = "DescricaoTO";
                    this.cbArquivosRestore.ValueMember      = "Codigo";

                    this.cbArquivosRestore.DataSource = backupsEncotrados;   
                    // Leaves nothing selected, so the restore button demands an explicit choice.
                    this.cbArquivosRestore.SelectedIndex = -1;
                }
                else
                {
                    // Unbinds before clearing, since Items cannot be cleared while a DataSource is
                    // set.
                    this.cbArquivosRestore.DataSource = null;
                    this.cbArquivosRestore.Items.Clear();
                }
            }

            //Esconde os botões de salvar e cancelar da tela

            this.btnSalvar.Visible      = (this.tcBackupRestore.SelectedTab == this.tpBackup);
            // Together with the line above, Save, Cancel and Execute show only on the backup tab,
            // since they act on the settings rather than the restore.
            this.btnCancelar.Visible    = (this.tcBackupRestore.SelectedTab == this.tpBackup);
            this.btnExecutar.Visible    = (this.tcBackupRestore.SelectedTab == this.tpBackup);
        }

        /// <summary>
        /// Loga mensagens na caixa de texto principal de logs
        /// </summary>
        /// <param name="msg"></param>
        private void LogaMsg(string msg)
        {
            // Appends each message after a newline, so the log begins with an empty line.
            this.txtLog.Text += Environment.NewLine + msg;
            this.txtLog.Select(this.txtLog.Text.Length, 0);
            // Moves the caret to the end and scrolls so the newest line stays visible.
            this.txtLog.ScrollToCaret();
            // força o reload
            this.txtLog.Refresh();
        }

        /// <summary>
        /// Loga mensagens na caixa de texto principal de logs
        /// </summary>
        /// <param name="tagMsg"></param>
        private void LogaMsg(int tagMsg)
        {
            // Same as the string overload, but the text is first translated from its tag id.
            String msg = TraducaoAlnolor.TraduzTagCache(tagMsg, "");
            this.LogaMsg(msg);
        }

        private void btnIniciaRestauracao_Click(object sender, EventArgs e)
        {
            // Clears error marks left over from a failed save on the other tab.
            this.errorProvider1.Clear();
            
            String arquivo = String.Empty;

            if (restoureSelecionado == TipoDeRestoure.ArquivoBackup)
            {
                // Blank text means nothing is selected; SelectedValue is the full path stored in
                // Codigo.
                if (this.cbArquivosRestore.Text.Trim().Length == 0)
                {
                    Mensagem.Erro(this, CONSTANTES.TAG_MSG_SELECIONE_BKP);//"Selecione o backup"
                    return;
                }
                arquivo = this.cbArquivosRestore.SelectedValue.ToString();      
            }   
            else
            {
                if (this.txtArquivoSuporte.Text.Trim().Length == 0)
                {
                    Mensagem.Erro(this, CONSTANTES.TAG_MSG_SELECIONE_BKP);//"Selecione o backup"
                    return;
                }
                // In support mode the typed or browsed path is used as entered.
                arquivo = this.txtArquivoSuporte.Text.ToString();

            }
            String titulo = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_MSG_RESTAURAR);
            // Support restores ask with a different confirmation text, because that branch later
            // turns off access control.
            if(restoureSelecionado == TipoDeRestoure.ArquivoSuporte)
                titulo = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_MSG_DESATIVA_CONTROLE_ACESSO);//Tudo que foi processado com controle de acesso Desativado sera apagado, e voça precisara realizar controle de acesso novamente.
            // The restore starts only on an explicit Yes.
            if (Mensagem.Confirmacao(this, titulo) == DialogResult.Yes)
            {   
                this.IniciaRestauracao(arquivo);                   
            }
        }

        /// <summary>
        /// Runs the whole restore on the UI thread, with the form disabled. Each early return or
        /// exception still reaches the finally block, which deletes the TempRestore folder and
        /// re-enables the form.
        /// </summary>
        private void IniciaRestauracao(string arquivo)
        {
            try
            {                
                Cursor.Current  = Cursors.WaitCursor;
                this.Enabled    = false;
                this.txtLog.Clear();

                TraducaoAlnolor.ObtemInstancia().CarregaTodasAsMensagens();

                // Checked in both modes, because the archive is always extracted into a
                // TempRestore folder under this configured folder.
                if (!System.IO.Directory.Exists(this.lblPastaConfigurada.Text))
                {
                    Mensagem.Erro(this, TraducaoAlnolor.TraduzTagCache(1516, "")+" : "+this.lblPastaConfigurada.Text );//"Selecione o backup.
                    LogaMsg(CONSTANTES.TAG_OPERACAO_CANCELADA); //Operação cancelada
                    return;
                }
                // Extraction happens before any check, because the support and Central/Loja tests
                // both read the extracted files.
                DescompactaArquivoBackup(arquivo);
                

                if (restoureSelecionado == TipoDeRestoure.ArquivoSuporte)
                {
                    //verifica se é backup do suporte
                    Boolean boolEhBackupSuporte = VerificaSeEhBackupDoSuporte();    
                    // A support archive without SYS.DAT is rejected before anything is stopped or
                    // changed.
                    if(!boolEhBackupSuporte)
                    {
                        Mensagem.Erro(this, CONSTANTES.TAG_MSG_ARQ_SUP_INVALIDO );
                        return ;
                    }
                }
                //verifica se é backup do global
                Boolean boolEhBackupGlobal = VerificaSeEhBackupDoGlobal();

                // A backup holding exactly one store counts as a central backup; it can be
                // restored only in Central mode, and a multi-store backup only in Loja mode.
                if (InformacoesMGV.ModoCentral && !boolEhBackupGlobal)
                {
                    Mensagem.Erro(this, CONSTANTES.TAT_MSG_BKP_DE_LOJA);//"Esta tentando restaurar um backup de uma Loja no modo Central. Selecione outro arquivo"
                    return;
                }

                if (!InformacoesMGV.ModoCentral && boolEhBackupGlobal)
                {
                    Mensagem.Erro(this, CONSTANTES.TAT_MSG_BKP_DE_GLOBAL); //"Esta tentando restaurar um backup de Central no modo Loja. Selecione outro arquivo"
                    return;
                }

                // Fecha o Monitor
                LogaMsg(CONSTANTES.TAG_FECHANDO_MONITOR); //Fechando o Monitor".
                Funcoes.FechaMonitor();

                // Parar os Serviços do MGV6                
                LogaMsg(CONSTANTES.TAG_PARANDO_SERVICOS);               
                // Services are stopped, then checked; if any is still running, the restore is
                // abandoned before databases are touched.
                Funcoes.ParaTodosServicosMGV7(true);
                if (Alnolor.MGV7.Comuns.Utils.Funcoes.VerificaSeTodosServicosMGVEstaoParados() == false)
                {
                    Mensagem.Erro(this, CONSTANTES.TAG_ERRO_SERVICO);//"Erro ao parar todos os serviços do MGV6." 
                    LogaMsg(CONSTANTES.TAG_OPERACAO_CANCELADA); //"Operação cancelada.");
                    return;
                }
                
                
                // Notification control is ended only when one exists.
                if (Logger.ControleNotificacao != null)
                    Logger.ControleNotificacao.EncerraControleNotificao();

                // Suspended before the restore and resumed by Inicia only on the success branch
                // below.
                AutorizaUsoEmContingenciaController.Instancia.Suspende();
                //Realiza o restore
                if (!RealizaRestore())
                {
                    Mensagem.Erro(this, CONSTANTES.TAG_ERRO_AO_RESTAURAR);//"Erro ao restaurar os dados.";
                }
                else
                {
                    // After a successful restore the store list is reloaded before the database
                    // update step iterates over it.
                    LojaNegocio.ObtemLojasConfiguradas("");
                    // Verifica se precisa atualizar as Bases de Dados                
                    this.AtualizaBases();
                    if (restoureSelecionado == TipoDeRestoure.ArquivoSuporte)
                    {
                        // After a support restore, access control is turned off for the central
                        // store in Central mode, or for the logged store otherwise.
                        if (InformacoesMGV.ModoCentral)
                            FuncoesFormularios.DesativaControleDeAcesso(InformacoesMGV.LojaCentral);
                        else
                            FuncoesFormularios.DesativaControleDeAcesso(InformacoesMGV.LojaLogada);
                    }
                    // Readable by the caller after the form closes.
                    this.BackupRestaurado = true;
                    LogaMsg(CONSTANTES.TAG_FIM);
                    if (restoureSelecionado == TipoDeRestoure.ArquivoSuporte)
                        LoggerApp.GeraLog("Restauração feita pelo suporte", CategoriaLogAplicacao.Suporte, InformacoesMGV.ModoCentral);
                    Mensagem.Alerta(this, CONSTANTES.TAG_FIM);                        
                    Funcoes.ApresentaMonitor(false);
                    AutorizaUsoEmContingenciaController.Instancia.Inicia();

                    // Closes the form only after a successful restore; on failure it stays open
                    // with the log visible.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception text is added to the on-screen log before the generic error box.
                LogaMsg(ex.Message);
                Mensagem.Erro(this, CONSTANTES.TAG_ERRO_AO_RESTAURAR);//"Erro ao restaurar os dados.";
            }
            finally
            {
                // Runs on every exit path, so the extracted files never remain after a restore
                // attempt.
                ApagaPastaRestore();
                this.Enabled = true;
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// A support archive is recognised by a SYS.DAT file at the top of the extracted folder.
        /// </summary>
        private bool VerificaSeEhBackupDoSuporte()
        {
            String caminhoArquivoGlobal = this.PastaRestore() + "SYS.DAT";
            return File.Exists(caminhoArquivoGlobal);
        }

        /// <summary>
        /// For each configured store, logs its catalog and database version, runs the update when
        /// the check returns Normal and, in Central mode, rebuilds its linked server.
        /// </summary>
        private void AtualizaBases()
        {
            //Loop em todas as lojas configuradas
            foreach (LojaTO lojaConfigurada in LojaNegocio.RetornaListaLojas(""))
            {
                SqlConnectionStringBuilder stBuilder = new SqlConnectionStringBuilder(lojaConfigurada.StringConexaoSenhaDesmascarada);
                this.LogaMsg(stBuilder.InitialCatalog + " " + TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_VERSAO, "") + " " + Funcoes.VersaoBanco(lojaConfigurada.StringConexaoSenhaDesmascarada));
                // Lets the form repaint the log between stores while the loop blocks the UI
                // thread.
                Application.DoEvents();

                if (MetodosBD.VerificaTipoAtualizacaoMGV("1.6.223", false, lojaConfigurada.StringConexaoSenhaDesmascarada) == TipoDeAtualizacaoEnum.Normal)
                {
                    this.LogaMsg(TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_ATUALIZANDO_BD) + " " + stBuilder.InitialCatalog);

                    FuncoesFormularios.AtualizaBaseDeDados(lojaConfigurada);
                }

                //Só cria a LinkedServer caso seja central
                if (InformacoesMGV.ModoCentral)
                {
                    this.LogaMsg(TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_CRIANDO_LINKEDSERVER));

                    using (LojaNegocio lojaNegocio = new LojaNegocio())
                    {
                        lojaNegocio.FLojaTO = lojaConfigurada;
                        // The existing linked server is removed before it is created again; a
                        // failed creation is only logged, and the loop goes on to the next store.
                        lojaNegocio.RemoverLinkedServer(lojaConfigurada);
                               
                        if (!lojaNegocio.CriarLinkedServer(lojaConfigurada))
                        {
                            this.LogaMsg(TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_ERRO_LINKEDSERVER) + ": " + stBuilder.InitialCatalog);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the store list as currently loaded, stamped with the current time.
        /// </summary>
        private void SalvaLojasNoBD()
        {
            List<LojaTO> listaLojas = LojaNegocio.RetornaListaLojas("");

            LojaNegocio.Salva(listaLojas, DateTime.Now, true, true);
        }

        private bool VerificaSeEhBackupDoGlobal()
        {
            using (LojaNegocio lojaNegocio = new LojaNegocio())
            {
                // Reads the store list from the extracted folder; exactly one entry is what marks
                // the backup as central.
                List<AbstractTO> listaLojas = lojaNegocio.SelecionaTOs(this.PastaRestore(), true, false);

                return listaLojas.Count == 1;
            }
        }

        private String NomeArquivoParaRestore()
        {
            return this.cbArquivosRestore.SelectedValue.ToString();
        }

        /// <summary>
        /// Temporary extraction folder under the configured backup folder; for "D:\Bkp" it is
        /// "D:\Bkp\TempRestore\".
        /// </summary>
        private String PastaRestore()
        {
            return this.lblPastaConfigurada.Text + "\\" + "TempRestore" + "\\";
        }

        private void ApagaPastaRestore()
        {
            // Errors on deleting are swallowed, so cleanup never hides the result of the restore
            // itself.
            try
            {
                if (System.IO.Directory.Exists(this.PastaRestore()))
                {
                    System.IO.Directory.Delete(this.PastaRestore(), true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Logs the step and clears any leftover temporary folder; returns true unless one of these
        /// calls throws.
        /// </summary>
        private bool CriaPastaTemporariaParaRestore()
        {
            try
            {
                this.LogaMsg(CONSTANTES.TAG_CRIANDO_PASTA);//"Criando a pasta para efetuar o Restore.."
                // Apaga caso o programa caia no meio e n apague
                this.ApagaPastaRestore();

                if (System.IO.Directory.Exists(this.PastaRestore()))
                {
                    System.IO.Directory.CreateDirectory(this.PastaRestore());
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Descompacta o arquivo de bakup
        /// </summary>
        private void DescompactaArquivoBackup(string arquivo)
        {
            // Plain backups are unzipped without a password; support archives are opened with a
            // fixed password string. Both extract into PastaRestore.
            if (restoureSelecionado == TipoDeRestoure.ArquivoBackup)
            {
                this.LogaMsg(CONSTANTES.TAG_DESCOMPACTANDO); //"Descompactando o arquivo de backup.."
                ZipUtil.UnZipFiles(arquivo, this.PastaRestore(), null, false, true, false, null);
            }
            else
            {
                this.LogaMsg(CONSTANTES.TAG_DESCOMPACTANDO); //"Descompactando o arquivo de backup.."
                ZipUtil.UnZipFiles(arquivo, this.PastaRestore(), "SUPPORT_ZIP_PASSWORD", false, true, false, null);
            }
        }

        /// <summary>
        /// Copia o arquivo de lojas para o diretorio comum
        /// </summary>
        private void CopiaArquivoDeLojas()
        {
            this.LogaMsg(CONSTANTES.TAG_COPIANDO_ARQ_LOJAS); //"Copiando o arquivo de configuração de Lojas.."
            // Overwrites the store list file in the common data area with the one taken from the
            // backup.
            File.Copy(Alnolor.Componentes.Metodos.CompositeFullPath(PastaRestore(), "LOJAS.LST"),
                      Alnolor.Componentes.Metodos.CompositeFullPath(Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"),
                      true);
        }

        /// <summary>
        /// Faz o restore dos dados
        /// </summary>
        /// <returns></returns>
        private bool RealizaRestore()
        {
            // Stays false unless the restore call reports no error and the stores are saved; any
            // exception also leaves it false.
            bool retorno = false;
            try                    
            {
                //Buscar a String de conexão esta atualmente
                string stringConexaoAtual;
                CheckBanco.TipoConexaoEnum tipoConexaoAtual;

                // The current connection comes from the central store when central data exists,
                // otherwise from the logged store; it supplies the server and credentials used
                // below.
                if (LojaNegocio.RetornaDadosCentral("") != null)
                {
                    stringConexaoAtual  = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                    tipoConexaoAtual    = InformacoesMGV.LojaCentral.TipoConexao;
                }
                else
                {
                    stringConexaoAtual  = InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada;
                    tipoConexaoAtual    = InformacoesMGV.LojaLogada.TipoConexao;
                }

                SqlConnectionStringBuilder stBuilder =  new SqlConnectionStringBuilder(stringConexaoAtual);

                // The store list is copied in first, then its connection strings are rewritten,
                // and only then are the databases restored.
                this.CopiaArquivoDeLojas();

                // Corrige a string de conexão, caso seja diferente da variável atual
                this.CorrigeStringconexao(stringConexaoAtual, tipoConexaoAtual);
                String dirBackupDados = Funcoes.RetornaDiretorioDeDadosServidor(stringConexaoAtual);
                Exception err = null;
                String arquivoAtual = string.Empty;

               
                // BackupRestauradoDelegate is called with progress for each database; arquivoAtual
                // names the file being processed when err is set.
                bool sucesso = MetodosBD.RealizaRestoreLojas(dirBackupDados, stringConexaoAtual,
                                                            this.PastaRestore(), stBuilder.DataSource,
                                                               out err, BackupRestauradoDelegate, out arquivoAtual);
                
                // Success is judged by whether err is null; the error goes to both the application
                // log and the screen log.
                if (err != null)
                {
                    LoggerApp.GeraLog("Arquivo: " + arquivoAtual + " - " + err.ToString(), CategoriaLogAplicacao.Erro, (int?)null,
                                      MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, true, false);
                    LogaMsg("Erro: " + arquivoAtual + " - " + err.Message + Environment.NewLine + "Detalhes: " + err.ToString());
                    retorno = false;
                }
                else
                {
                    // On success the store list is saved again, stamped with the current time.
                    SalvaLojasNoBD();
                    retorno = true;
                }
            }
            catch (Exception ex)
            {
                LogaMsg("Erro: "+ex.Message + Environment.NewLine + "Detalhes: "+ ex.ToString());
                LoggerApp.GeraLog(ex.ToString(), CategoriaLogAplicacao.Erro, (int?)null,
                                  MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, true, false);
            }
            
            return retorno;
        }
        /// <summary>
        /// Corrige a string de conexão da loja que estava no arquivo de backup        
        /// </summary>
        /// <param name="stringConexaoAtual"></param>
        private void CorrigeStringconexao(String stringConexaoAtual, CheckBanco.TipoConexaoEnum tipoConexaoAtual)
        {
            // Points every store from the restored list at the current server. Each store keeps
            // only its own catalog; server, credentials and connection type come from the current
            // connection.
            SqlConnectionStringBuilder sqlConnectionStringNova = new SqlConnectionStringBuilder(stringConexaoAtual);
            List<LojaTO> listaLojas                            = LojaNegocio.RetornaListaLojas("");
            List<LojaTO> listaLojasOut                         = new List<LojaTO>();


            foreach (LojaTO lojaAtual in listaLojas)
            {
                SqlConnectionStringBuilder stringConexaoBk  = new SqlConnectionStringBuilder(lojaAtual.StringConexaoSenhaDesmascarada);

                SqlConnectionStringBuilder stBuilder        = new SqlConnectionStringBuilder(stringConexaoAtual);
                // For example, current "Data Source=SRV1;Initial Catalog=CENTRAL" and stored "Data
                // Source=OLD;Initial Catalog=LOJA_01" become "Data Source=SRV1;Initial
                // Catalog=LOJA_01".
                stBuilder.InitialCatalog                    = stringConexaoBk.InitialCatalog;

                lojaAtual.StringConexaoSenhaDesmascarada    = stBuilder.ConnectionString;
                lojaAtual.TipoConexao                       = tipoConexaoAtual;
                listaLojasOut.Add(lojaAtual);
            }

            // The rewritten list is saved with the current time before the databases are restored.
            LojaNegocio.Salva(listaLojasOut, DateTime.Now, true, false);   
        }

        /// <summary>
        /// Delegate do restore de loja, para registrar o progresso no log da tela
        /// </summary>
        /// <param name="banco"></param>
        /// <param name="bancoAtual"></param>
        /// <param name="totalBancos"></param>
        private void BackupRestauradoDelegate(string banco, int bancoAtual, int totalBancos)
        {
            // For the second of five databases named LOJA_01, it logs the translated restoring
            // text followed by "LOJA_01 - 2/5".
            LogaMsg(TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_RESTAURANDO) + " " + banco + " - " + bancoAtual.ToString() + "/" + totalBancos.ToString());
        }
        #endregion

        /// <summary>
        /// Builds a connection to the master catalog on the given server, with a 600-second connect
        /// timeout.
        /// </summary>
        private static string AlteraParaConexaoMaster(string stringConexao, string server)
        {
            SqlConnectionStringBuilder ConnectionString = new SqlConnectionStringBuilder(stringConexao);

            ConnectionString.InitialCatalog = "master";
            ConnectionString.DataSource     = server;
            ConnectionString.ConnectTimeout = 600;
            return ConnectionString.ConnectionString;
        }

        private void tbCompactacao_ValueChanged(object sender, EventArgs e)
        {
            this.AtualizaLabelCompactacao();
        }               

        /// <summary>
        /// The backup runs only after the current fields validate and save, so it uses the settings
        /// on screen.
        /// </summary>
        private void btnExecutar_Click(object sender, EventArgs e)
        {
            if (this.SalvarDados())
            {
                try
                {
                    this.Enabled = false;
                    Cursor.Current = Cursors.WaitCursor;
                    // On success the record is reread and DadoAtualizado is raised, so the fields,
                    // including the last-backup date, show the stored values.
                    if (FCfgBackupNegocio.EfetuaBackup(FCfgBackupNegocio.FCfgBackupTO, false))
                    {
                        Mensagem.Alerta(this, 115486);//Re-inicie
                        FCfgBackupNegocio.Primeiro();
                        FCfgBackupNegocio.ChamaEventoDadoAtualizado();
                    }
                    else
                        Mensagem.Alerta(this, 115487);//Realize um backup manualmente antes de reiniciar."
                }
                catch (Exception ex)
                {
                    this.TrataException(ex);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                    // Restored in finally so the form is usable again even if the backup throws.
                    this.Enabled = true;
                }
            }
            
        }

        /// <summary>
        /// Shared by both radio buttons; it reads only rbRestaurarPasta, so the unchecking and
        /// checking events of one switch leave the same state.
        /// </summary>
        private void rbRestaurarPasta_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbRestaurarPasta.Checked)
            {
                this.pnRestaurarPasta.Visible       = true;
                // Both option panels are moved to the same spot under the radio buttons, with only
                // one visible at a time.
                this.pnRestaurarPasta.Location = new Point(14, 30);
                this.pnRestaurarSuporte.Visible     = false;
                restoureSelecionado = TipoDeRestoure.ArquivoBackup;
            }
            else
            {
                this.pnRestaurarPasta.Visible = false;
                this.pnRestaurarSuporte.Visible = true;
                this.pnRestaurarSuporte.Location = new Point(14, 30);
                restoureSelecionado = TipoDeRestoure.ArquivoSuporte;
            }

            // The restore button and log panel sit directly under whichever option panel is
            // showing.
            this.pnRestaura.Location = new Point(14, 92);
        }

        private void btnPastaEscolherSuporte_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog abrePasta = new OpenFileDialog())
            {
                // Offers .zip and .rar files; only the chosen path is kept, and it is checked
                // later by extraction and the SYS.DAT test.
                abrePasta.Filter = "Zip Files|*.zip;*.rar";
                abrePasta.FilterIndex = 1;
                if (abrePasta.ShowDialog() == DialogResult.OK)
                {
                    this.txtArquivoSuporte.Text = abrePasta.FileName;
                }
            }
        }

    }
}
