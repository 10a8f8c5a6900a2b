/*
 * Lets a user turn network-contingency synchronization with the head office on or off and edit its
 * server address, port, keyword and protocol, which are loaded from and written back to the system
 * configuration of the current store or head office. The form fields are filled on Load by Inicia,
 * checked by ValidaDados, and persisted by Salva, which then raises OnEnviaConfiguracao so
 * listeners can push the new settings to the web service. A connection test runs the same
 * validation, then checks reachability on a BackgroundWorker and reports a translated result
 * through TesteConexaoCompleta. The protocol combo must be bound in the constructor before Load,
 * because Inicia reads its DataSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WebService.Negocio;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Formularios.Comuns.Argumentos;

namespace Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede
{
    public class ucConfiguracaoComunicacaoMatriz : UserControl
    {
        /// <summary>
        /// Groups the numeric limits and the translation tag numbers that are passed to TraduzTag
        /// to get localized message text.
        /// </summary>
        private struct Constante
        {
            /// <summary>
            /// Upper bound checked by ValidaDados; the port box accepts up to five digits, so
            /// values such as 70000 can still be typed.
            /// </summary>
            internal const Int32 MAXIMO_VALOR_DA_PORTA = 65535;
            internal const Int32 TIME_OUT = 1000; 

            internal struct Mensagem
            {
                internal const Int32 VALIDA_MAIOR_VALOR_DA_PORTA = 116731;
                internal const Int32 CONFIGURACAO_TITULO = 116733;
                internal const Int32 CONFIGURACAO_SALVA = 116732; 
                internal const Int32 MSG_PALAVRA_CHAVE_NAO_CONFIGURADA = 2002057;
                internal const Int32 MSG_PALAVRA_CAMPOS_OBRIGATORIOS = 997;
                internal const Int32 MSG_FALHA = 118073;
                internal const Int32 MSG_SUCESSO = 118072;
                internal const Int32 MSG_CAMPO_OBRIGATORIO = 116036;
            }
        }
        #region Propriedades



        /// <summary>
        /// Translated protocol list built from EnumProtocolo; it is the combo's DataSource, and
        /// Inicia looks items up in it by Valor.
        /// </summary>
        private IList<ItemComboBoxVO> _fonteDeDadosServico;

        #endregion

        #region Componentes

        private GroupBox gpHabilitaContingeciaDeRede;
        private ValidacaoTextBox txtEnderecoDoWebService;
        private Label label1;
        private Label label3;
        private ValidacaoTextBox txtPorta;
        private ValidacaoComboBox cbProtocolo;
        private ValidacaoTextBox txtPalavraChave;
        private Label label2;
        private Label label4;
        private CheckBox ckHabilitaContingecia;
        private ErrorProvider fProvedorErros;
        private Button btVisualizaSenha;
        private Button btTestarConexaoMatriz;
        private IContainer components = null;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da da tela de configurações da comunicação com a matriz
        /// </summary>
        public ucConfiguracaoComunicacaoMatriz()
        {
            // Controls must exist before PreencheCombos binds the combo, and the binding must be
            // done before Load runs Inicia.
            InitializeComponent();
            _fonteDeDadosServico = PopulaComboBox.MontaListaTraduzida(typeof(EnumProtocolo));
            PreencheCombos();
            this.Load += ucConfiguracaoComunicacaoMatriz_Load;
        }
        #endregion

        #region Eventos

        #region Eventos de controle

        /// <summary>
        /// Evento de click no botão de alternar a senha da comunicação
        /// </summary>
        public event EventHandler<ExibeSenhaEventArgs> ExibeSenha;

        /// <summary>
        /// Raised only after a successful save, carrying the saved host, port, protocol and
        /// keyword.
        /// </summary>
        public event EventHandler<WebServiceEventArgs> OnEnviaConfiguracao;

        void ucConfiguracaoComunicacaoMatriz_Load(object sender, EventArgs e)
        {
            Inicia();
            // The keyword-reveal button is enabled only when the current user has the matching
            // access permission; the other fields are not affected.
            btVisualizaSenha.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.VisualizarSenhaComunicacaoContingencia);
        }
        /// <summary>
        /// Evento de montagem de combos
        /// </summary>
        private void PreencheCombos()
        {
            cbProtocolo.DisplayMember = "Texto";
            cbProtocolo.ValueMember = "Valor";
            cbProtocolo.DataSource = _fonteDeDadosServico;
            // First() throws if the translated list is empty, so at least one protocol item is
            // expected here.
            cbProtocolo.SelectedItem = _fonteDeDadosServico.First();
        } 


        private void EnviaConfiguracaoWS(string host, int porta, EnumProtocolo protocolo, string palavraChave)
        {
            if (OnEnviaConfiguracao != null)
                OnEnviaConfiguracao(this, new WebServiceEventArgs { Porta = porta, Protocolo = protocolo, PalavraChave = palavraChave, EnderecoHost = host });
        }

        /// <summary>
        /// Valida se o usuário informou os campos de preenhcimento obrigatório
        /// </summary>
        /// <returns>True se todos os contols passarem na validação. False caso contrário</returns>
        private Boolean ValidaDados()
        {
            // Failures are accumulated instead of returning early, so every invalid field gets its
            // own error marker in one pass.
            Boolean valido = true;
            var traducao = TraducaoAlnolor.ObtemInstancia();
             
            try
            {
                // When synchronization is disabled nothing is checked and the method returns true.
                if (ckHabilitaContingecia.Checked)
                {
                    if (string.IsNullOrEmpty(txtPorta.Text))
                    {
                        valido = false;
                        this.fProvedorErros.SetError(txtPorta, traducao.TraduzTag(Constante.Mensagem.MSG_CAMPO_OBRIGATORIO));
                    }
                    else
                    {
                        int porta;
                        if (int.TryParse(txtPorta.Text, out porta))
                        {
                            // Example: "70000" parses, exceeds 65535, and the translated message
                            // is formatted with 65535 as its argument.
                            if (porta > Constante.MAXIMO_VALOR_DA_PORTA)
                            {
                                valido = false;
                                this.fProvedorErros.SetError(txtPorta
                                    , string.Format(traducao.TraduzTag(Constante.Mensagem.VALIDA_MAIOR_VALOR_DA_PORTA), Constante.MAXIMO_VALOR_DA_PORTA));
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(txtEnderecoDoWebService.Text))
                    {
                        valido = false;
                        this.fProvedorErros.SetError(txtEnderecoDoWebService, traducao.TraduzTag(Constante.Mensagem.MSG_CAMPO_OBRIGATORIO));
                    }
                    if (string.IsNullOrEmpty(txtPalavraChave.Text))
                    {
                        valido = false;
                        this.fProvedorErros.SetError(this.txtPalavraChave, traducao.TraduzTag(Constante.Mensagem.MSG_CAMPO_OBRIGATORIO));
                    }
                    if (cbProtocolo.SelectedValue == null)
                    {
                        valido = false;
                        this.fProvedorErros.SetError(this.cbProtocolo, traducao.TraduzTag(Constante.Mensagem.MSG_CAMPO_OBRIGATORIO));
                    }
                   

                }

                return valido;
            }
            catch (Exception)
            {
                // Any exception during validation is shown as a single generic required-fields
                // error on the enable check box and counts as invalid.
                this.fProvedorErros
                    .SetError(this.ckHabilitaContingecia, string.Format(traducao.TraduzTag(Constante.Mensagem.MSG_PALAVRA_CAMPOS_OBRIGATORIOS)));      
                return false;
            }
        }

        /// <summary>
        /// Salva os dados da configuração da comunicação com a matriz
        /// </summary>
        public Boolean Salva(out String titulo, out String mensagem)
        {
            bool salvo = false;
            // Old markers are cleared first so only errors from this validation remain visible.
            this.fProvedorErros.Clear();
            Boolean valido = ValidaDados(); 
            // The title and message are always the "configuration saved" texts, even when
            // validation or saving fails; callers must check the return value before showing them.
            mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(Constante.Mensagem.CONFIGURACAO_SALVA);
            titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(Constante.Mensagem.CONFIGURACAO_TITULO);    
            if (valido)
            {
                salvo = Salva();      
            }
            return salvo;
        }
      
        /// <summary>
        /// Salva os dados da configuração da comunicação com a matriz
        /// </summary>
        private Boolean Salva()
        {
            Boolean salvo = false;
            // The business object is disposed by the using block, after both the save and the
            // event it raises.
            using (ConfiguracaoSistemaNegocio neg = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                neg.Primeiro();
                neg.PalavraChaveContingencia = txtPalavraChave.Text;
                // Prefixing "0" lets an empty box save as port 0 while "9300" becomes "09300",
                // which parses to 9300.
                neg.PortaContingencia = Int32.Parse("0" + txtPorta.Text);
                neg.EnderecoWSGlobal = txtEnderecoDoWebService.Text;
                neg.SincronizacaoGlobalHabilitada = this.ckHabilitaContingecia.Checked;
                // Parsing is case-insensitive on the string form of the selected value.
                EnumProtocolo protocolo = (EnumProtocolo)Enum.Parse(typeof(EnumProtocolo), cbProtocolo.SelectedValue.ToString(), true);
                neg.TipoProtocoloContingencia = protocolo;                
                if (neg.Salva())
                {
                    // Listeners are notified only when neg.Salva() reports success.
                    EnviaConfiguracaoWS(neg.EnderecoWSGlobal, neg.PortaWS, protocolo, txtPalavraChave.Text);
                    salvo = true;
                }
            }
            return salvo;
        }

        /// <summary>
        /// Inicia a tela com as últimas configurações definidas
        /// </summary>
        private Boolean Inicia()
        {
            bool iniciado = false; 

            using (ConfiguracaoSistemaNegocio config = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                config.Primeiro();
                this.txtPalavraChave.Text = config.PalavraChaveContingencia;
                // A stored port of 0 or less leaves the port box unchanged rather than showing 0.
                if (config.PortaContingencia > 0)
                    this.txtPorta.Text = config.PortaContingencia.ToString();
                this.txtEnderecoDoWebService.Text = config.EnderecoWSGlobal;
                EnumProtocolo protocolo = config.TipoProtocoloContingencia;
                var fonteItens = (IList<ItemComboBoxVO>)cbProtocolo.DataSource;
                // If the stored protocol matches no item, FirstOrDefault yields null and that is
                // what gets assigned.
                cbProtocolo.SelectedItem = fonteItens.Where(p => p.Valor.Equals(protocolo)).FirstOrDefault(); 
                // Set last so that, when this changes the check box, its handler sees the loaded
                // port: turning it on with an empty port fills in 9300, and turning it off clears
                // the port.
                ckHabilitaContingecia.Checked = config.SincronizacaoGlobalHabilitada;
                iniciado = true;
            }

            return iniciado; 
        }

        public void Cancelar()
        {
            // Discards edits by reloading the last saved configuration.
            Inicia();
        }

        #endregion

        #region Eventos de componentes

        /// <summary>
        /// Evento de alteração do estado do checkBox
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        { 
            // The field group follows the check box; when checked, an empty port gets the default
            // 9300, and when unchecked the port is emptied.
            gpHabilitaContingeciaDeRede.Enabled = ckHabilitaContingecia.Checked;
            if (ckHabilitaContingecia.Checked)
            {
                if (string.IsNullOrEmpty(txtPorta.Text))
                    txtPorta.Text = 9300.ToString();
            }
            else
                txtPorta.Text = String.Empty;
            
            
            // Clears markers so errors from the previous state are not left beside disabled or
            // refilled fields.
            fProvedorErros.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Eventos Para a Thread de testes de conexão
        /// <summary>
        /// Finaliza o trabalho despachado com o resussultado do mesmo
        /// </summary>
        private void testaConexao_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker's Cancelled flag carries the test result: Testa sets it when the check
            // fails.
            string mensagem;
            if (e.Cancelled)
                mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(Constante.Mensagem.MSG_FALHA); 
            else
                mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(Constante.Mensagem.MSG_SUCESSO); 

            if (TesteConexaoCompleta != null)
                TesteConexaoCompleta(this, MensagemComunicacaoEventArgs.Cria(mensagem));
        }

        /// <summary>
        /// Testa a conexão em segundo plano
        /// </summary>
        private void Testa(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; a false result from VerificaConexao becomes Cancel =
            // true, which shows up as Cancelled in the completion handler.
            e.Cancel = false;
            ConfiguracaoServicoTO conf = e.Argument as ConfiguracaoServicoTO;
            // An argument that is not a ConfiguracaoServicoTO leaves Cancel false, so the test is
            // reported as successful.
            if (conf != null)
            {
                e.Cancel = !(WebServiceController.VerificaConexao(conf.Servidor, conf.Porta, conf.Protocolo, true));
            }
          
        }


        /// <summary>
        /// Raised on completion of the background test with the translated success or failure text.
        /// </summary>
        public event EventHandler<MensagemComunicacaoEventArgs> TesteConexaoCompleta;
        #endregion
        #endregion

        private void btVisualizaSenha_Click(object sender, EventArgs e)
        {
            if (ExibeSenha != null)
            {
                // A blank or whitespace-only keyword is replaced by the translated "keyword not
                // configured" message, so listeners always receive displayable text.
                if (string.IsNullOrEmpty(txtPalavraChave.Text.Trim()))
                {
                    string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(Constante.Mensagem.MSG_PALAVRA_CHAVE_NAO_CONFIGURADA);
                    ExibeSenha(this, ExibeSenhaEventArgs.Cria(mensagem));
                }
                else
                {              
                    ExibeSenha(this, ExibeSenhaEventArgs.Cria(txtPalavraChave.Text));
                }
            }
        }

        /// <summary>
        /// Botçao de teste de comunicação
        /// </summary> 
        private void btTestarConexaoMatriz_Click(object sender, EventArgs e)
        {
            // The same rules as saving apply; any invalid field stops the test before a worker is
            // created.
            if (!this.ValidaDados())
                return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ConfiguracaoServicoTO conf = new Alnolor.MGV7.Comuns.TOs.ConfiguracaoServicoTO();
                conf.Servidor = txtEnderecoDoWebService.Text;
                Int32 porta = 0;
                // A port that does not parse leaves conf.Porta at 0.
                if (Int32.TryParse(txtPorta.Text, out porta))
                {
                    conf.Porta = porta;
                }

                EnumProtocolo protocolo;
                // If parsing fails, protocolo keeps the default enum value.
                Enum.TryParse(cbProtocolo.SelectedValue.ToString(), out protocolo);
                conf.Protocolo = protocolo;
                conf.PalavraChave = txtPalavraChave.Text;

                // A new worker is created for each click, and its completion handler raises
                // TesteConexaoCompleta.
                BackgroundWorker _backgroundWorker = new BackgroundWorker();
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.DoWork -= Testa;
                _backgroundWorker.DoWork += Testa;
                _backgroundWorker.RunWorkerCompleted += testaConexao_RunWorkerCompleted;
                _backgroundWorker.RunWorkerAsync(conf);
            }
            finally
            {
                // RunWorkerAsync returns at once, so the default cursor comes back as soon as the
                // test has been started, not when it finishes.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Resets every field to empty, selects TCP, and turns synchronization off, then persists
        /// it through the private Salva without running validation, so the empty port is stored as
        /// 0.
        /// </summary>
        internal void Limpar()
        {
            txtPalavraChave.Text = string.Empty;
            txtPorta.Text = string.Empty;
            txtEnderecoDoWebService.Text = string.Empty;
            cbProtocolo.SelectedValue = EnumProtocolo.TCP;
            ckHabilitaContingecia.Checked = false;
            Salva();
        }

        #region Código gerado pelo designer

        /// <summary>
        /// The field group starts disabled and is enabled only by the check box handler; the port
        /// box allows five integer digits and the keyword box ten masked characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.gpHabilitaContingeciaDeRede = new GroupBox();
            this.btTestarConexaoMatriz = new Button();
            this.btVisualizaSenha = new Button();
            this.txtEnderecoDoWebService = new ValidacaoTextBox();
            this.label1 = new Label();
            this.label3 = new Label();
            this.txtPorta = new ValidacaoTextBox();
            this.cbProtocolo = new ValidacaoComboBox(this.components);
            this.txtPalavraChave = new ValidacaoTextBox();
            this.label2 = new Label();
            this.label4 = new Label();
            this.ckHabilitaContingecia = new CheckBox();
            this.fProvedorErros = new ErrorProvider(this.components);
            this.gpHabilitaContingeciaDeRede.SuspendLayout();
            ((ISupportInitialize)(this.fProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // gpHabilitaContingeciaDeRede
            // 
            this.gpHabilitaContingeciaDeRede.Controls.Add(this.btTestarConexaoMatriz);
            this.gpHabilitaContingeciaDeRede.Controls.Add(this.btVisualizaSenha);
            this.gpHabilitaContingeciaDeRede.Controls.Add(this.txtEnderecoDoWebService);
            this.gpHabilitaContingeciaDeRede.Controls.Add(this.label1);
            this.gpHabilitaContingeciaDeRede.Controls.Add(this.label3);
            this.gpHabilitaContingeciaDeRede.Controls.Add(this.txtPorta);
            this.gpHabilitaContingeciaDeRede.Controls.Add(this.cbProtocolo);
            this.gpHabilitaContingeciaDeRede.Controls.Add(this.txtPalavraChave);
            this.gpHabilitaContingeciaDeRede.Controls.Add(this.label2);
            this.gpHabilitaContingeciaDeRede.Controls.Add(this.label4);
            this.gpHabilitaContingeciaDeRede.Dock = DockStyle.Fill;
            this.gpHabilitaContingeciaDeRede.Enabled = false;
            this.gpHabilitaContingeciaDeRede.Location = new Point(0, 0);
            this.gpHabilitaContingeciaDeRede.Name = "gpHabilitaContingeciaDeRede";
            this.gpHabilitaContingeciaDeRede.Size = new Size(522, 134);
            this.gpHabilitaContingeciaDeRede.TabIndex = 13;
            this.gpHabilitaContingeciaDeRede.TabStop = false;
            // 
            // btTestarConexaoMatriz
            // 
            this.btTestarConexaoMatriz.Image = Resources.checkbox_checked;
            this.btTestarConexaoMatriz.Location = new Point(340, 45);
            this.btTestarConexaoMatriz.Name = "btTestarConexaoMatriz";
            this.btTestarConexaoMatriz.Size = new Size(74, 27);
            this.btTestarConexaoMatriz.TabIndex = 25;
            this.btTestarConexaoMatriz.Tag = "115620";
            this.btTestarConexaoMatriz.Text = "Testarxx";
            this.btTestarConexaoMatriz.TextAlign = ContentAlignment.MiddleLeft;
            this.btTestarConexaoMatriz.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btTestarConexaoMatriz.UseVisualStyleBackColor = true;
            this.btTestarConexaoMatriz.Click += new EventHandler(this.btTestarConexaoMatriz_Click);
            // 
            // btVisualizaSenha
            // 
            this.btVisualizaSenha.Image = Resources.cadeado;
            this.btVisualizaSenha.Location = new Point(340, 73);
            this.btVisualizaSenha.Name = "btVisualizaSenha";
            this.btVisualizaSenha.Size = new Size(163, 27);
            this.btVisualizaSenha.TabIndex = 24;
            this.btVisualizaSenha.Tag = "116928";
            this.btVisualizaSenha.Text = "Visualizar Palavra Chavexx";
            this.btVisualizaSenha.TextAlign = ContentAlignment.MiddleLeft;
            this.btVisualizaSenha.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btVisualizaSenha.UseVisualStyleBackColor = true;
            this.btVisualizaSenha.Click += new EventHandler(this.btVisualizaSenha_Click);
            // 
            // txtEnderecoDoWebService
            // 
            this.txtEnderecoDoWebService.ControleNavegacao = null;
            this.txtEnderecoDoWebService.ExpressaoRegular = "";
            this.txtEnderecoDoWebService.Location = new Point(167, 19);
            this.txtEnderecoDoWebService.MaxLength = 255;
            this.txtEnderecoDoWebService.Name = "txtEnderecoDoWebService";
            this.txtEnderecoDoWebService.Obrigatorio = false;
            this.txtEnderecoDoWebService.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtEnderecoDoWebService.ProvedorValidacao = null;
            this.txtEnderecoDoWebService.Size = new Size(336, 20);
            this.txtEnderecoDoWebService.TabIndex = 12;
            this.txtEnderecoDoWebService.TagErro = 101;
            this.txtEnderecoDoWebService.ValidaEmTempoDeDigitacao = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(98, 13);
            this.label1.TabIndex = 2;
            this.label1.Tag = "116729";
            this.label1.Text = "Palavra ChaveXXX";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 109);
            this.label3.Name = "label3";
            this.label3.Size = new Size(73, 13);
            this.label3.TabIndex = 6;
            this.label3.Tag = "116744";
            this.label3.Text = "ProtocoloXXX";
            // 
            // txtPorta
            // 
            this.txtPorta.ControleNavegacao = null;
            this.txtPorta.ExpressaoRegular = "";
            this.txtPorta.Location = new Point(167, 48);
            this.txtPorta.MaxLength = 5;
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Obrigatorio = false;
            this.txtPorta.Preset = PresetProvedorValidacaoEnum.Inteiros;
            this.txtPorta.ProvedorValidacao = null;
            this.txtPorta.Size = new Size(157, 20);
            this.txtPorta.TabIndex = 5;
            this.txtPorta.TagErro = 101;
            this.txtPorta.ValidaEmTempoDeDigitacao = true;
            // 
            // cbProtocolo
            // 
            this.cbProtocolo.ControleNavegacao = null;
            this.cbProtocolo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProtocolo.FormattingEnabled = true;
            this.cbProtocolo.Location = new Point(167, 106);
            this.cbProtocolo.Name = "cbProtocolo";
            this.cbProtocolo.Obrigatorio = false;
            this.cbProtocolo.Size = new Size(104, 21);
            this.cbProtocolo.TabIndex = 8;
            this.cbProtocolo.ValidaMesmoInvisivelOuDisable = false;
            // 
            // txtPalavraChave
            // 
            this.txtPalavraChave.ControleNavegacao = null;
            this.txtPalavraChave.ExpressaoRegular = "";
            this.txtPalavraChave.Location = new Point(167, 77);
            this.txtPalavraChave.MaxLength = 10;
            this.txtPalavraChave.Name = "txtPalavraChave";
            this.txtPalavraChave.Obrigatorio = false;
            this.txtPalavraChave.PasswordChar = '*';
            this.txtPalavraChave.Preset = PresetProvedorValidacaoEnum.Customizado;
            this.txtPalavraChave.ProvedorValidacao = null;
            this.txtPalavraChave.Size = new Size(157, 20);
            this.txtPalavraChave.TabIndex = 4;
            this.txtPalavraChave.TagErro = 101;
            this.txtPalavraChave.ValidaEmTempoDeDigitacao = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 52);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 13);
            this.label2.TabIndex = 3;
            this.label2.Tag = "116730";
            this.label2.Text = "PortaXXX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 26);
            this.label4.Name = "label4";
            this.label4.Size = new Size(60, 13);
            this.label4.TabIndex = 10;
            this.label4.Tag = "119015";
            this.label4.Text = "ServidorXX";
            // 
            // ckHabilitaContingecia
            // 
            this.ckHabilitaContingecia.AutoSize = true;
            this.ckHabilitaContingecia.Location = new Point(10, 0);
            this.ckHabilitaContingecia.Name = "ckHabilitaContingecia";
            this.ckHabilitaContingecia.Size = new Size(134, 17);
            this.ckHabilitaContingecia.TabIndex = 14;
            this.ckHabilitaContingecia.Tag = "119158";
            this.ckHabilitaContingecia.Text = "Ativar sincronizaçãoXX";
            this.ckHabilitaContingecia.UseVisualStyleBackColor = true;
            this.ckHabilitaContingecia.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // fProvedorErros
            // 
            this.fProvedorErros.ContainerControl = this;
            // 
            // ucConfiguracaoComunicacaoMatriz
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ckHabilitaContingecia);
            this.Controls.Add(this.gpHabilitaContingeciaDeRede);
            this.Name = "ucConfiguracaoComunicacaoMatriz";
            this.Size = new Size(522, 134);
            this.gpHabilitaContingeciaDeRede.ResumeLayout(false);
            this.gpHabilitaContingeciaDeRede.PerformLayout();
            ((ISupportInitialize)(this.fProvedorErros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
         
    }
}
