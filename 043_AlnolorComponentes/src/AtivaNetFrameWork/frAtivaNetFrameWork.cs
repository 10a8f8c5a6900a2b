/*
 * Turns on the Windows NetFx3 feature by running dism.exe, either online or from an installation
 * folder the user picks. The constructor sets the captions from a caller-supplied TraducaoTela and
 * chooses the dism path. Ativar_Click checks its preconditions, disables the controls and starts a
 * BackgroundWorker. Its doWork handler runs dism and stores the output in _LogExecucao.
 * workComplete then re-enables the controls and judges success by whether framework 2 is now
 * detected: on success the dialog closes with OK, otherwise the user may view the saved log.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alnolor.Componentes.AtivaNetFrameWork;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Enum;


namespace Alnolor.Componentes.AtivaNetFrameWork
{
    /// <summary>
    /// Indica a habilitação dos recursos de NetFrameWork no Windows.
    /// </summary>
    public class frAtivaNetFrameWork : Form
    {
        /// <summary>
        /// Tradução das mensagens da tela
        /// </summary>
        public struct TraducaoTela
        {
            public string TituloDaTela;
            public string LabelMsgNecessidadeAtivacao;
            public string LabelRecurso;
            public string LabelNomeRecurso;
            public string GroupboxTipoAtivacao;
            public string RadioPelaInternet;
            public string RadioPordisco;
            public string BtnAtivar;
            public string BtnCancelar;
            public string LabelMensagemEspera;
            public string MsgConfirmacaoRecursoNaoAtivado;
            public string DesejaVerOLog;
            public string NaoFoiPossivelAtivarPeloMetodoIndicado;
            /// <summary>
            /// Used as a String.Format pattern whose {0} receives the full dism.exe path.
            /// </summary>
            public string DismNaoEncontrado;
            public string LogExecucaoDism;
            public string ConfiguadoComSucesso;
        }

        /// <summary>
        /// Kept for the form's whole life because workComplete, Ativar_Click and Cancela_Click read
        /// message texts from it long after construction.
        /// </summary>
        TraducaoTela _TraducaoForm;

        /// <summary>
        /// Written by doWork on the worker thread and read by workComplete only when activation
        /// fails; it stays empty until the first run.
        /// </summary>
        private string _LogExecucao = string.Empty;
        /// <summary>
        /// Chosen once in the constructor; Ativar_Click refuses to start when no file exists at
        /// this path.
        /// </summary>
        private string _Dism = string.Empty;

        /// <summary>
        /// One worker is reused for every attempt, and the buttons stay disabled while it runs, so
        /// RunWorkerAsync is not called again while busy, which would throw.
        /// </summary>
        BackgroundWorker _bw = new BackgroundWorker();

        #region Construtor da Janela
        public frAtivaNetFrameWork(TraducaoTela traducaoform)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _TraducaoForm = traducaoform;
            LabelEspera.Visible = false;

            _bw.DoWork += new DoWorkEventHandler(doWork);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workComplete);

            // On a 64-bit OS the path goes through Sysnative, which lets a 32-bit process reach
            // the native System32 instead of being redirected to SysWOW64; a 32-bit OS uses the
            // system directory directly.
            if (System.Environment.Is64BitOperatingSystem)
                _Dism = System.Environment.GetEnvironmentVariable("windir") + @"\Sysnative\dism.exe";
            else
                _Dism = Metodos.IncludeTrailingBackslash(System.Environment.SystemDirectory) + @"dism.exe";

            this.Text = _TraducaoForm.TituloDaTela;
            LabelEspera.Text = _TraducaoForm.LabelMensagemEspera;
            Txtdescricacao.Text = _TraducaoForm.LabelMsgNecessidadeAtivacao;
            lbFeatureName.Text = _TraducaoForm.LabelNomeRecurso;
            label4.Text = _TraducaoForm.LabelRecurso;
            groupBox1.Text = _TraducaoForm.GroupboxTipoAtivacao;
            Radiointernet.Text = _TraducaoForm.RadioPelaInternet;
            Radiodisco.Text = _TraducaoForm.RadioPordisco;
            BtnAtivar.Text = _TraducaoForm.BtnAtivar;
            BtnCancelar.Text = _TraducaoForm.BtnCancelar;
        }
        #endregion

        #region Método de Tratamento da resposta da instalação

        /// <summary>
        /// Tratamento da resposta da instação de acordo com o método selecionado
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void workComplete(object d, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after doWork returns, and re-enables the controls first so the
            // form is usable whichever branch follows.
            groupBox1.Enabled = true;
            BtnAtivar.Enabled = true;
            BtnCancelar.Enabled = true;
            pbBarraProgresso.MarqueeAnimationSpeed = 0;

            // Success is decided by detecting framework 2 again rather than by reading dism's
            // output, so a run whose log looks fine still counts as a failure if the framework is
            // not found.
            if (!Metodos.DetectaVersaoFrameWork(FrameWorkVersionsEnum.FW_2))
            {
                ibExibeMensagem(_TraducaoForm.NaoFoiPossivelAtivarPeloMetodoIndicado, MessageBoxIcon.Error);
                if (MessageBox.Show(_TraducaoForm.DesejaVerOLog, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (frExibeDetalhes fr = new frExibeDetalhes(this.Text, _TraducaoForm.LogExecucaoDism, _LogExecucao))
                    {
                        fr.ShowDialog();
                    }
                }
            }
            else
            {
                ibExibeMensagem(_TraducaoForm.ConfiguadoComSucesso, MessageBoxIcon.Information);
                // Setting DialogResult closes the modal dialog and reports success to the caller.
                this.DialogResult = DialogResult.OK;
            }

            pbBarraProgresso.Value = 0;
            LabelEspera.Visible = false;
        }

        /// <summary>
        /// Tratamento de execução do dism no modo de forma assincorona para não travar a janela
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void doWork(object d, DoWorkEventArgs e)
        {
            string log;
            if (Radiointernet.Checked)
            {
                // Online mode passes no /source, so dism obtains the feature files itself.
                log = Metodos.ExecutaCmd(_Dism, @" /Online /Enable-Feature /FeatureName:NetFx3", false, string.Empty);
            }
            else
            {
                // The folder picked in Ativar_Click is normalised to end in Sources\; for example,
                // D:\ becomes D:\Sources\, while D:\sources is kept as D:\sources\ because the
                // check compares in upper case.
                string fonte = Metodos.IncludeTrailingBackslash(FolderDialog.SelectedPath);

                if (!fonte.ToUpper().EndsWith(@"SOURCES\"))
                {
                    fonte += @"Sources\";
                }

                // The trailing backslash is trimmed before quoting so it cannot sit right before
                // the closing quote, where it would escape it: D:\Sources\ becomes
                // /source:"D:\Sources".
                string comando = string.Format(@" /Online /Enable-Feature /FeatureName:NetFx3 /All /source:""{0}""", fonte.TrimEnd('\\'));
                log = Metodos.ExecutaCmd(_Dism, comando, false, string.Empty);
            }

            _LogExecucao = log;
        }


        #endregion

        #region Eventos da Janela e Botões da Tela
        private void Cancela_Click(object d, EventArgs e)
        {
            // Answering No leaves the dialog open with no result set.
            if (MessageBox.Show(_TraducaoForm.MsgConfirmacaoRecursoNaoAtivado, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Exibe a caixa de mensagem de acordo com o parametro passado
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="icone"></param>
        private void ibExibeMensagem(string msg, MessageBoxIcon icone)
        {
            MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, icone);
        }

        /// <summary>
        /// Inicia a instação do recurso selecionado
        /// </summary>
        private void Ativar_Click(object d, EventArgs e)
        {
            // Both checks return before any control is disabled: dism must exist, and in disc mode
            // the user must confirm a folder.
            if (!File.Exists(_Dism))
            {
                ibExibeMensagem(string.Format(_TraducaoForm.DismNaoEncontrado, _Dism), MessageBoxIcon.Error);
                return;
            }

            if (!Radiointernet.Checked && FolderDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // A marquee speed of 20 starts the animation, and workComplete sets it back to 0 to
            // stop it.
            pbBarraProgresso.MarqueeAnimationSpeed = 20;
            LabelEspera.Visible = true;

            groupBox1.Enabled = false;
            BtnAtivar.Enabled = false;
            BtnCancelar.Enabled = false;

            // doWork now runs on a thread-pool thread while this handler returns at once.
            _bw.RunWorkerAsync();
        }

        private void frAtivaNetFrameWork_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region Código gerado automaticamente pelo Windows Forms Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Inicializa os componentes da janela
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frAtivaNetFrameWork));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Txtdescricacao = new System.Windows.Forms.Label();
            this.Radiointernet = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Radiodisco = new System.Windows.Forms.RadioButton();
            this.BtnAtivar = new System.Windows.Forms.Button();
            this.BtnCancelar = new System.Windows.Forms.Button();
            this.lbFeatureName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pbBarraProgresso = new System.Windows.Forms.ProgressBar();
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.LabelEspera = new System.Windows.Forms.Label();

            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.Txtdescricacao);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 100);
            this.panel1.TabIndex = 0;
            // 
            // Txtdescricacao
            // 
            this.Txtdescricacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txtdescricacao.Location = new System.Drawing.Point(11, 8);
            this.Txtdescricacao.Name = "Txtdescricacao";
            this.Txtdescricacao.Size = new System.Drawing.Size(496, 80);
            this.Txtdescricacao.TabIndex = 0;
            this.Txtdescricacao.Text = "Descrição";
            this.Txtdescricacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Radiointernet
            // 
            this.Radiointernet.AutoSize = true;
            this.Radiointernet.Location = new System.Drawing.Point(27, 31);
            this.Radiointernet.Name = "Radiointernet";
            this.Radiointernet.Size = new System.Drawing.Size(136, 17);
            this.Radiointernet.TabIndex = 1;
            this.Radiointernet.Text = "através da  internet";
            this.Radiointernet.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Radiodisco);

            this.groupBox1.Controls.Add(this.Radiointernet);
            this.groupBox1.Location = new System.Drawing.Point(106, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(309, 89);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Escolha o Método:";
            // 
            // Radiodisco
            // 
            this.Radiodisco.AutoSize = true;
            this.Radiodisco.Checked = true;
            this.Radiodisco.Location = new System.Drawing.Point(27, 54);
            this.Radiodisco.Name = "Radiodisco";
            this.Radiodisco.Size = new System.Drawing.Size(250, 17);
            this.Radiodisco.TabIndex = 2;
            this.Radiodisco.TabStop = true;
            this.Radiodisco.Text = "através dos arquivos de instalação - IIS e SQL por exemplo";
            this.Radiodisco.UseVisualStyleBackColor = true;
            // 
            // BtnAtivar
            // 
            this.BtnAtivar.Image = global::Alnolor.Componentes.Properties.Resources.Licenca;
            this.BtnAtivar.Location = new System.Drawing.Point(140, 273);
            this.BtnAtivar.Name = "BtnAtivar";
            this.BtnAtivar.Size = new System.Drawing.Size(90, 24);
            this.BtnAtivar.TabIndex = 3;
            this.BtnAtivar.Text = "Ativar";
            this.BtnAtivar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnAtivar.UseVisualStyleBackColor = true;
            this.BtnAtivar.Click += new System.EventHandler(this.Ativar_Click);
            // 
            // BtnCancelar
            // 
            this.BtnCancelar.Image = global::Alnolor.Componentes.Properties.Resources.Error;
            this.BtnCancelar.Location = new System.Drawing.Point(291, 273);
            this.BtnCancelar.Name = "BtnCancelar";
            this.BtnCancelar.Size = new System.Drawing.Size(90, 24);
            this.BtnCancelar.TabIndex = 4;
            this.BtnCancelar.Text = "Cancelar";
            this.BtnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnCancelar.UseVisualStyleBackColor = true;
            this.BtnCancelar.Click += new System.EventHandler(this.Cancela_Click);
            // 
            // lbFeatureName
            // 
            this.lbFeatureName.AutoSize = true;
            this.lbFeatureName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFeatureName.Location = new System.Drawing.Point(124, 122);
            this.lbFeatureName.Name = "lbFeatureName";
            this.lbFeatureName.Size = new System.Drawing.Size(321, 17);
            this.lbFeatureName.TabIndex = 5;
            this.lbFeatureName.Text = "Microsoft .NET Framework       Versões  2.0, 3.0, 3.5";
            this.lbFeatureName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "Atividade :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbBarraProgresso
            // 
            this.pbBarraProgresso.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbBarraProgresso.Location = new System.Drawing.Point(0, 331);
            this.pbBarraProgresso.MarqueeAnimationSpeed = 0;
            this.pbBarraProgresso.Maximum = 50;
            this.pbBarraProgresso.Name = "pbBarraProgresso";
            this.pbBarraProgresso.Size = new System.Drawing.Size(520, 23);
            this.pbBarraProgresso.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbBarraProgresso.TabIndex = 7;
            // 
            // FolderDialog
            // 
            this.FolderDialog.ShowNewFolderButton = false;
            // 
            // LabelEspera
            // 
            this.LabelEspera.Location = new System.Drawing.Point(15, 303);
            this.LabelEspera.Name = "LabelEspera";
            this.LabelEspera.Size = new System.Drawing.Size(493, 23);
            this.LabelEspera.TabIndex = 8;
            this.LabelEspera.Text = "O Processo esta rodando em segundo plano, Por favor aguarde";
            this.LabelEspera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frAtivaNetFrameWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(520, 354);
            this.ControlBox = false;
            this.Controls.Add(this.LabelEspera);
            this.Controls.Add(this.pbBarraProgresso);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbFeatureName);
            this.Controls.Add(this.BtnCancelar);
            this.Controls.Add(this.BtnAtivar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frAtivaNetFrameWork";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ativar .NET Framework";
            this.Load += new System.EventHandler(this.frAtivaNetFrameWork_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label Txtdescricacao;
        private System.Windows.Forms.RadioButton Radiointernet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton Radiodisco;
        private System.Windows.Forms.Button BtnAtivar;
        private System.Windows.Forms.Button BtnCancelar;
        private System.Windows.Forms.Label lbFeatureName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar pbBarraProgresso;
        private System.Windows.Forms.FolderBrowserDialog FolderDialog;
        private System.Windows.Forms.Label LabelEspera;
    }
}
