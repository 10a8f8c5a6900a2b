/*
 * Hosts a step-by-step wizard for picking a stored configuration file or building a new one,
 * changing its parts and saving or applying it, with the behaviour varying by the application type
 * given to the constructor. On Load the form makes sure an access list exists, then enables each
 * configuration button and page by permission, translates and styles every wizard step, and fills
 * the list of configuration files for that type. It also attaches the handlers that steer the Next
 * and Back buttons. tipoWizard is the main shared state: it picks the title text, which panels are
 * visible, the database connection that is validated and whether the functionality checklists are
 * filled. Those checklists are later written back into a functionality DataTable by
 * AtualizaDTFuncionalidades.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using System.IO;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.Componentes.Wizard;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using System.Security.Cryptography;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;

namespace Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv
{
    public partial class frWizardConfiguracao : Alnolor.MGV7.Formularios.Base.frBase
    {
        #region Constantes

        private const int C_MensagemTerminar = 115406; //{0}. Terminar?
        private const int C_MensagemArqInvalido = 115421;
        private const int C_MensagemItensNaoConfigurados = 115435;
        private const string C_NOME_TABELA_ETIQUETAS_LOJA = "tbEtiquetasDaLoja";

        #endregion

        #region Variaveis

        private bool PodeFecharTela = false;
        /// <summary>
        /// Keyed by string and filled once in Load from PreConfig.CarregaListaArqConfig for the
        /// current wizard type.
        /// </summary>
        Dictionary<string, System.Data.DataSet> ListaDatasets;
        /// <summary>
        /// Set to true in Load just before the welcome step is shown, and set back to false only
        /// after the stored-configuration option has been preselected, so it is true only during
        /// that stretch of setup.
        /// </summary>
        private bool inicializando;

        /// <summary>
        /// These Portuguese texts are defaults only: Load replaces all six with translated tags
        /// once the steps are translated.
        /// </summary>
        string Msg_Pasta_Salvar = "Escolha uma pasta para salvar as configurações.";
        string Msg_Arquivo_Sera_Sobrescrito = "O arquivo selecionado já existe. Deseja substituí-lo?";
        string Msg_Nao_Digite_Ponto = "Não digite a extenção no nome do arquivo (não utilize '.').";
        string Msg_arq_zip_nao_existe = "Arquivo ZIP não existe.";
        string Msg_erro_ao_salvar = "Ocorreu um erro ao salvar os dados.";
        string Msg_erro_seleciona_cfg = "Escolha uma configuração antes de prosseguir.";

        /// <summary>
        /// Objeto que realiza a ordenação na tela.
        /// </summary>
        Alnolor.MIT.Comuns.ListViewColumnSorter lvwColumnSorter;

        /// <summary>
        /// Nome do arquivo de configuração que foi carregado, ele é setado conforme é carregada a configuração,
        /// mas se em algum page de configuração for chamada a tela de modificação ele é resetado para que ao chamar
        /// o page de confirmação ele saiba que o usuario modificou e que a configuração que será aplicada é a que foi
        /// resultado da tela de modificação.
        /// </summary>
        string arqCfgCarregado = string.Empty;

        /// <summary>
        /// Se true indica que o usuario alterou a configuração que estava através da tela de modificação
        /// </summary>
        bool modificandoCfg = false;

        /// <summary>
        /// Fixed in the constructor; Load, ValidaConexao and the file list all branch on it.
        /// </summary>
        private TipoAppEnum tipoWizard;
        #endregion

        #region Controles

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnNovaConfiguracao;
        private System.Windows.Forms.ComboBox cbPreconfig;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblObsCfg;
        private System.Windows.Forms.RadioButton rbCarregarDoArq;
        private System.Windows.Forms.RadioButton rbPreConfCadastrada;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnModificaCfg;
        private System.Windows.Forms.Button btnConfigExistente;
        private System.Windows.Forms.Panel pnlPreConfigCad;
        private System.Windows.Forms.Panel pnlCarregarDoArq;
        private System.Windows.Forms.Label lblArquivoCarregado;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Load walks its WizardSteps to translate and style them, and StepIndex searches the same
        /// collection by step name.
        /// </summary>
        private Alnolor.Componentes.Wizard.WizardControl wizardControl1;
        private Alnolor.Componentes.Wizard.StartStep pagBemVindo;
        private Alnolor.Componentes.Wizard.IntermediateStep intermediateStep2;
        private Alnolor.Componentes.Wizard.IntermediateStep pagCfgNova_ou_Existente;
        private Alnolor.Componentes.Wizard.IntermediateStep pagCarregarArq;
        private Alnolor.Componentes.Wizard.IntermediateStep pag_Modificar_ou_sair;
        private Alnolor.Componentes.Wizard.IntermediateStep pagConfigHardware;
        private Alnolor.Componentes.Wizard.IntermediateStep pagPolSeg;
        private Alnolor.Componentes.Wizard.IntermediateStep pagUsuarios;
        private Alnolor.Componentes.Wizard.IntermediateStep pagPolSegUser;
        private Alnolor.Componentes.Wizard.IntermediateStep pagPerfilUser;
        private Alnolor.Componentes.Wizard.IntermediateStep pagFuncionalidades;
        private Alnolor.Componentes.Wizard.IntermediateStep pagCadastros;
        private System.Windows.Forms.Panel panFuncionalidades;
        /// <summary>
        /// Its items are read as FuncionalidadesMGVTO by VerificaSituacaoAtiva; rows whose FCD_TIPO
        /// does not start with 'C' take their state from this list.
        /// </summary>
        private System.Windows.Forms.CheckedListBox cklFuncionalidades;
        private System.Windows.Forms.Label lblFuncionalidades;
        private System.Windows.Forms.Panel panCadastros;
        private System.Windows.Forms.Label lblCadastros;
        /// <summary>
        /// Supplies the active state for rows whose FCD_TIPO starts with 'C'.
        /// </summary>
        private System.Windows.Forms.CheckedListBox cklCadastros;
        private Alnolor.Componentes.Wizard.IntermediateStep pagConfiguracao;
        private Alnolor.Componentes.Wizard.IntermediateStep pagEtiquetas;
        private Alnolor.Componentes.Wizard.FinishStep pagFim;
        private System.Windows.Forms.Label lblFim;
        private Alnolor.Componentes.Wizard.IntermediateStep pagSavarEAplicar;
        private System.Windows.Forms.Button BtnAplicarSemSalvar;
        private System.Windows.Forms.Button btnSalvarEAplicar;
        private Alnolor.Componentes.Wizard.IntermediateStep pagDadosSalvarCfg;
        private System.Windows.Forms.TextBox txtDetalhesCfg;
        private System.Windows.Forms.Button btnPesqPastaCfg;
        private System.Windows.Forms.Label lblObs;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtDescricaoCfg;
        private System.Windows.Forms.GroupBox grpPastaCfg;
        private System.Windows.Forms.Label lblPastaCfg;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Alnolor.Componentes.Wizard.IntermediateStep pagCfgCarregamento;
        private System.Windows.Forms.Button btnCarregarCfg;
        private System.Windows.Forms.Button btnSair;
        private Alnolor.Componentes.Wizard.IntermediateStep pagLogExecucao;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.LinkLabel lnkLog;
        private System.Windows.Forms.LinkLabel lnkLogTelaFinal;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txtInfopagBemVindo;
        private System.Windows.Forms.TextBox txtAvisoCarregamento;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        /// <summary>
        /// Each ucBotaoWizard gets its caption, its "configured" text and its enabled state from
        /// ConfiguraUcBtnWizard.
        /// </summary>
        private ucBotaoWizard ucBtnConfigHardware;
        private ucBotaoWizard ucPolSeg;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private ucBotaoWizard ucBtnPolSegUser;
        private ucBotaoWizard ucBtnPerfil;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private ucBotaoWizard ucBtnUsuarios;
        private ucBotaoWizard ucBtnConfiguracoes;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox11;
        private Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodosFunc;
        private Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodosCadastro;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Alnolor.Componentes.Wizard.IntermediateStep pagSenhaAdministrador;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox txtConfirmacaoNovaSenha;
        private System.Windows.Forms.TextBox txtNovaSenha;
        private System.Windows.Forms.Label lbConfirmar;
        private System.Windows.Forms.Label lbNovaSenha;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private ucBotaoWizard ucBotaoEtiqueta;
        private System.Windows.Forms.TextBox textBox12;
        private Alnolor.Componentes.Wizard.IntermediateStep pagMonitor;
        private ucBotaoWizard ucBotaoMonitor;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.CheckBox ckAssistenteAvancado;
        private Alnolor.Componentes.Wizard.IntermediateStep pagBalanca;
        private System.Windows.Forms.TextBox txtInfoCfgLoja;
        private ucBotaoWizard ucBotaoBalanca;
        private Alnolor.Componentes.Wizard.IntermediateStep pagDepartamento;
        private ucBotaoWizard ucBotaoDepto;
        private System.Windows.Forms.TextBox textBox5;
        private Alnolor.Componentes.Wizard.IntermediateStep pagBackup;
        private ucBotaoWizard ucBtnBackup;
        private System.Windows.Forms.TextBox textBox14;
        private Alnolor.Componentes.Wizard.IntermediateStep pagOpcoesRegionais;
        private ucBotaoWizard ucBtnOpcoesRegionais;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.GroupBox grpOpcoesExportacao;
        private System.Windows.Forms.CheckBox ckExportaAgendamento;
        private System.Windows.Forms.CheckBox ckExportaMsgPromo;
        private System.Windows.Forms.CheckBox ckExportaTeclado;
        private System.Windows.Forms.CheckBox ckExportaBalanca;
        private Alnolor.Componentes.Wizard.IntermediateStep pagAgendamento;
        private ucBotaoWizard ucBotaoAgendamento;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.CheckBox ckAjustarNomesServidores;

        #endregion

        #region Construtores e destrutores

        /// <summary>
        /// Inicializa um novo objeto da classe FrmWizardConfiguracao
        /// </summary>
        public frWizardConfiguracao(TipoAppEnum tipoWizard)
        {
            // Stored before the designer setup so every later use, starting with Load, sees the
            // type chosen by the caller.
            this.tipoWizard = tipoWizard;
            InitializeComponent();
        }

        #endregion

        #region Métodos

        #region eventos

        /// <summary>
        /// Builds the whole starting state: it checks permissions, translates, styles and titles
        /// the steps, shows the welcome step, loads the configuration files, wires navigation and
        /// finally adjusts the layout for the wizard type.
        /// </summary>
        private void frWizardConfiguracao_Load(object sender, EventArgs e)
        {
            Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor trad = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();
            Alnolor.Componentes.Idioma idTela = new Alnolor.Componentes.Idioma();

            // Refresh right after the wait cursor is set so the form is repainted before the
            // longer loading work below.
            Cursor.Current = Cursors.WaitCursor;
            this.Refresh();

            lvwColumnSorter = new Alnolor.MIT.Comuns.ListViewColumnSorter();

            // The folder dialog starts in the pre-configuration folder, and the label shows that
            // same path.
            this.folderBrowserDialog1.SelectedPath = Alnolor.MGV7.Comuns.Utils.Funcoes.GetPreConfigPath();
            lblPastaCfg.Text = folderBrowserDialog1.SelectedPath;

            // Before the login no user's permissions are loaded: the wizard runs as the built-in ADMING.
            if (InformacoesMGV.FuncionalidadesSistemaHabilitadas == null)
                Alnolor.MGV7.Negocio.Persistencia.AcessoSistemaNegocio.RecarregaListaAcesso("ADMING");
            // Runs only after the access list is sure to be loaded, because each button's enabled
            // state comes from a permission check.
            ConfiguraUcBtnWizard();

            #region //Traduzindo telas.

            // Each step is translated one at a time; intermediate steps get a white-to-blue header
            // gradient with a white, black-shadowed title, and the start step gets the same
            // gradient on its left panel.
            foreach (WizardStep wizardStep in wizardControl1.WizardSteps)
            {
                trad.RealizaTraducao(wizardStep);
                if (wizardStep is IntermediateStep)
                {
                    (wizardStep as IntermediateStep).HeaderPair.BackColor1 = System.Drawing.Color.White;
                    (wizardStep as IntermediateStep).HeaderPair.BackColor2 = System.Drawing.Color.Blue;
                    (wizardStep as IntermediateStep).HeaderPair.Gradient = 180;
                    (wizardStep as IntermediateStep).TitleAppearence.TextColor = System.Drawing.Color.White;
                    (wizardStep as IntermediateStep).TitleAppearence.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.GraphicsUnit.Point);
                    (wizardStep as IntermediateStep).TitleAppearence.TextShadowColor = System.Drawing.Color.Black;
                    (wizardStep as IntermediateStep).TitleAppearence.Xshift = 1;
                    (wizardStep as IntermediateStep).TitleAppearence.Yshift = 1;
                }
                else if (wizardStep is StartStep)
                {
                    (wizardStep as StartStep).LeftPair.BackColor1 = System.Drawing.Color.White;
                    (wizardStep as StartStep).LeftPair.BackColor2 = System.Drawing.Color.Blue;
                    (wizardStep as StartStep).LeftPair.Gradient = 180;
                    (wizardStep as StartStep).TitleAppearence.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.GraphicsUnit.Point);
                    (wizardStep as StartStep).TitleAppearence.Xshift = 1;
                    (wizardStep as StartStep).TitleAppearence.Yshift = 1;
                }

            }
            // The form as a whole is translated only after the individual steps have been
            // translated.
            trad.RecarregaIdiomaDefault();
            trad.RealizaTraducao(this);

            // The wizard's own navigation buttons take their captions from translation tags, as
            // the step texts do.
            wizardControl1.BackButtonText = trad.TraduzTag(115429);
            wizardControl1.NextButtonText = trad.TraduzTag(115430);
            wizardControl1.CancelButtonText = trad.TraduzTag(115437);
            wizardControl1.FinishButtonText = trad.TraduzTag(115436);
            wizardControl1.HelpButtonText = trad.TraduzTag(74);

            // Titles are set here, after the generic translation pass, so those passes do not
            // replace them.
            ConfiguraPaginasWizard();

            Msg_Pasta_Salvar = trad.TraduzTag(115539);
            Msg_Arquivo_Sera_Sobrescrito = trad.TraduzTag(115540);
            Msg_Nao_Digite_Ponto = trad.TraduzTag(115541);
            Msg_arq_zip_nao_existe = trad.TraduzTag(115542);
            Msg_erro_ao_salvar = trad.TraduzTag(115543);
            Msg_erro_seleciona_cfg = trad.TraduzTag(115544);
            #endregion
            inicializando = true;

            // The wizard always opens on the welcome step.
            MudaPage(pagBemVindo, true);

            // Both configuration-source panels start disabled.
            Metodos.HabilitaDesabilitaContainer(pnlCarregarDoArq, false);
            Metodos.HabilitaDesabilitaContainer(pnlPreConfigCad, false);

            
            // Loaded before the combo is filled; both calls use the same wizard type.
            this.ListaDatasets = PreConfig.CarregaListaArqConfig(tipoWizard);

            openFileDialog1.InitialDirectory = Alnolor.MGV7.Comuns.Utils.Funcoes.GetPreConfigPath();
            PreencheListaArquivos(tipoWizard);

            // FreeNavigation is turned on so the Next and Back handlers wired below can send the
            // user to any step, not only the adjacent one.
            this.wizardControl1.FreeNavigation = true;

            // Para tratar os desvios das paginas em tempo de execução.
            wizardControl1.NextButtonClick -= new GenericCancelEventHandler<WizardControl>(wizardControl1_NextButtonClick);
            wizardControl1.NextButtonClick += new GenericCancelEventHandler<WizardControl>(wizardControl1_NextButtonClick);

            // Detaching before attaching leaves exactly one subscription even if Load runs more
            // than once, so a single click never fires the handler twice.
            wizardControl1.BackButtonClick -= btnAnterior_Click;
            wizardControl1.BackButtonClick += btnAnterior_Click;

            // The business-unit wizard type skips filling the functionality checklists; every
            // other type fills them.
            if (tipoWizard != TipoAppEnum.MGVAlnolorUnidadeNegocio)
            {
                PreencheFuncionalidades();
            }

            // Preselects the stored-configuration option while inicializando is still true.
            rbPreConfCadastrada.Checked = true;

            inicializando = false;

            // For headquarters the title is filled with a translated tag and the advanced
            // assistant is forced on and hidden. The export group is hidden too, and the
            // description label moves up into its place, with the detail box placed 10 pixels
            // below the label.
            if (tipoWizard == TipoAppEnum.MGVAlnolorUnidadeMatriz)
            {
                this.Text = string.Format(this.Text,trad.TraduzTag(118000));
                ckAssistenteAvancado.Checked = true;
                ckAssistenteAvancado.Visible = false;
                //criado grupo para agrupar checks de opções de exportação 
                grpOpcoesExportacao.Visible = false;
                //Reposiciona label de descrição
                lblObs.Top = grpOpcoesExportacao.Top;
                txtDetalhesCfg.Top = lblObs.Top + lblObs.Height + 10;
            }
            else
            {
                string Loja = string.Empty;
                // With a logged store named "Centro" the title placeholder becomes " - Centro";
                // with no store logged in, the null-conditional yields null and only " - " is
                // inserted.
                Loja += " - " + Alnolor.MGV7.Comuns.Utils.InformacoesMGV.LojaLogada?.Nome;
                this.Text = string.Format(this.Text, Loja);
            }

            // Only the installation-assistant type shows the server-name adjustment option.
            ckAjustarNomesServidores.Visible = (tipoWizard == TipoAppEnum.MGVAlnolorAssistenteInstalacao);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Methodo que inclui os caption de cada pagina do wizard.
        /// </summary>
        private void ConfiguraPaginasWizard()
        {
            Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor trad = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();

            // Each step title comes from its own translation tag, so changing a title means
            // changing the tag, not the designer text.
            pagBemVindo.Title = trad.TraduzTag(115427);
            pagCfgNova_ou_Existente.Title = trad.TraduzTag(115438);
            pagCarregarArq.Title = trad.TraduzTag(115491);
            pagCfgCarregamento.Title = trad.TraduzTag(115492);
            pag_Modificar_ou_sair.Title = trad.TraduzTag(115494);
            pagConfigHardware.Title = trad.TraduzTag(115496);
            pagPolSeg.Title = trad.TraduzTag(115528);
            pagPolSegUser.Title = trad.TraduzTag(115529);
            pagPerfilUser.Title = trad.TraduzTag(115530);
            pagUsuarios.Title = trad.TraduzTag(115531);
            pagFuncionalidades.Title = trad.TraduzTag(115532);
            pagCadastros.Title = trad.TraduzTag(115534);
            pagEtiquetas.Title = trad.TraduzTag(115535);
            pagConfiguracao.Title = trad.TraduzTag(115533);
            pagSavarEAplicar.Title = trad.TraduzTag(115536);
            pagDadosSalvarCfg.Title = trad.TraduzTag(115537);
            pagLogExecucao.Title = trad.TraduzTag(115538);
            pagSenhaAdministrador.Title = trad.TraduzTag(115587);
            pagMonitor.Title = trad.TraduzTag(115590);
            pagBalanca.Title = trad.TraduzTag(115359);
            pagDepartamento.Title = trad.TraduzTag(115376);
            pagBackup.Title = trad.TraduzTag(115378);
            pagOpcoesRegionais.Title = trad.TraduzTag(115599);
            pagAgendamento.Title = trad.TraduzTag(115663);

            // Both checklist pages share one permission, ExportarRecExcluidos: either both steps
            // are enabled or both are disabled.
            pagFuncionalidades.Enabled = pagCadastros.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.ExportarRecExcluidos);
        }

        /// <summary>
        /// Verifica se esta conectado.
        /// </summary>
        private bool ValidaConexao()
        {
            string strConn;
            // Headquarters, and a central with no store logged in, validate against the head-office connection. Every other type uses the
            // connection of the logged store's unit, looked up by its numeric code.
            if (tipoWizard == TipoAppEnum.MGVAlnolorUnidadeMatriz || InformacoesMGV.LojaLogada == null)
                strConn = Alnolor.Componentes.ControleConexoesBancos.Objeto.StringConexaoMatriz;
            else
                strConn = Alnolor.Componentes.ControleConexoesBancos.Objeto.ObtemConexaoUN(InformacoesMGV.LojaLogada.CodigoInt);

            // The wait cursor is shown only around the validation call, and the default cursor is
            // set again afterwards.
            Cursor.Current = Cursors.WaitCursor;
            bool conectado = Validador.ValidaConexao(true, strConn);
            Cursor.Current = Cursors.Default;

            return conectado;
        }

        /// <summary>
        /// Retorna o index da pagina para efetuar os desvios.
        /// </summary>
        public int StepIndex(string stepName)
        {
            // Linear search that returns the first step whose Name matches exactly, or -1 when
            // nothing matches or there are no steps; for steps [pagBemVindo,
            // pagCfgNova_ou_Existente], "pagCfgNova_ou_Existente" gives 1 and "pagFim" gives -1 if
            // it is absent.
            if (wizardControl1.WizardSteps.Count != 0)
            {
                for (int i = 0; i < wizardControl1.WizardSteps.Count; i++)
                {
                    if (wizardControl1.WizardSteps[i].Name == stepName)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Permission drives two states: a button the user is allowed to use is enabled and starts
        /// unconfigured, while a forbidden one is disabled and already marked configured, so it
        /// does not count as pending.
        /// </summary>
        private void HabilitaUcBtnWizard(ucBotaoWizard botao, TipoAcessoEnum tipoAcesso)
        {
            botao.Enabled = FuncoesAcesso.TemPermisao(tipoAcesso);
            botao.Configurado = !botao.Enabled;
        }

        /// <summary>
        /// Configura a tradução dos controles de seleção de configuração.
        /// </summary>
        private void ConfiguraUcBtnWizard()
        {
            // Every button shares the same "configured" text and gets its caption and permission
            // below; the pairing of button and TipoAcessoEnum decides which user sees which step
            // as usable.
            Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor trad = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();

            string tagConfigurado = trad.TraduzTag(115525); // "Configurado"

            ucBtnConfigHardware.TextoConfigurado = tagConfigurado;
            ucBtnConfigHardware.TextBotao = trad.TraduzTag(115498); // "Configurar Hardware"
            this.HabilitaUcBtnWizard(ucBtnConfigHardware, TipoAcessoEnum.ConfigHardware);

            ucPolSeg.TextoConfigurado = tagConfigurado;
            ucPolSeg.TextBotao = trad.TraduzTag(115520); // "Política de Segurança"
            this.HabilitaUcBtnWizard(ucPolSeg, TipoAcessoEnum.PoliticaSenha);

            ucBtnPolSegUser.TextoConfigurado = tagConfigurado;
            ucBtnPolSegUser.TextBotao = trad.TraduzTag(115521); // "Política de Segurança Usuário"
            this.HabilitaUcBtnWizard(ucBtnPolSegUser, TipoAcessoEnum.PoliticaSegurancaUsuario);
            
            ucBtnPerfil.TextoConfigurado = tagConfigurado;
            ucBtnPerfil.TextBotao = trad.TraduzTag(115522); // "Perfil"
            this.HabilitaUcBtnWizard(ucBtnPerfil, TipoAcessoEnum.PerfisUsuario);

            ucBtnUsuarios.TextoConfigurado = tagConfigurado;
            ucBtnUsuarios.TextBotao = trad.TraduzTag(115523); // "Usuarios"
            this.HabilitaUcBtnWizard(ucBtnUsuarios, TipoAcessoEnum.UsuarioCadastrar);

            ucBtnConfiguracoes.TextoConfigurado = tagConfigurado;
            ucBtnConfiguracoes.TextBotao = trad.TraduzTag(115524); // "Configurações"
            this.HabilitaUcBtnWizard(ucBtnConfiguracoes, TipoAcessoEnum.ConfiguracaoParametros);

            ucBotaoEtiqueta.TextoConfigurado = tagConfigurado;
            ucBotaoEtiqueta.TextBotao = trad.TraduzTag(115592); // "Etiquetas"
            this.HabilitaUcBtnWizard(ucBotaoEtiqueta, TipoAcessoEnum.ConfiguraEtiqueta);

            ucBotaoMonitor.TextoConfigurado = tagConfigurado;
            ucBotaoMonitor.TextBotao = trad.TraduzTag(115591); // "Monitores"
            this.HabilitaUcBtnWizard(ucBotaoMonitor, TipoAcessoEnum.ConfiguraMonitor);

            ucBotaoBalanca.TextoConfigurado = tagConfigurado;
            ucBotaoBalanca.TextBotao = trad.TraduzTag(110013); // "Balanças"
            this.HabilitaUcBtnWizard(ucBotaoBalanca, TipoAcessoEnum.ConfiguraBalanca);

            ucBotaoDepto.TextoConfigurado = tagConfigurado;
            ucBotaoDepto.TextBotao = trad.TraduzTag(115377); // "Setor-Departamento"
            this.HabilitaUcBtnWizard(ucBotaoDepto, TipoAcessoEnum.ConfigurarTipoSetorLoja);

            ucBtnBackup.TextoConfigurado = tagConfigurado;
            // The last three buttons take their caption tag from the control's Tag;
            // Convert.ToInt32 turns a null Tag into 0 and throws FormatException for a non-numeric
            // string.
            ucBtnBackup.TextBotao = trad.TraduzTag(Convert.ToInt32(ucBtnBackup.Tag));
            this.HabilitaUcBtnWizard(ucBtnBackup, TipoAcessoEnum.ConfigBackupAutomatico);

            ucBtnOpcoesRegionais.TextoConfigurado = tagConfigurado;
            ucBtnOpcoesRegionais.TextBotao = trad.TraduzTag(Convert.ToInt32(ucBtnOpcoesRegionais.Tag));
            this.HabilitaUcBtnWizard(ucBtnOpcoesRegionais, TipoAcessoEnum.ConfigurarOpcoesReginaisLoja);

            ucBotaoAgendamento.TextoConfigurado = tagConfigurado;
            ucBotaoAgendamento.TextBotao = trad.TraduzTag(Convert.ToInt32(ucBotaoAgendamento.Tag));
            this.HabilitaUcBtnWizard(ucBotaoAgendamento, TipoAcessoEnum.ExportacaoAgendada);
        }

        /// <summary>
        /// Preenche a listview com os arquivos disponíveis.
        /// </summary>
        private void PreencheListaArquivos(TipoAppEnum tipoWizard)
        {
            // The combo is cleared and refilled on each call, so repeated calls never duplicate
            // entries.
            List<String> lista = PreConfig.ListaArquivos(tipoWizard);

            cbPreconfig.Items.Clear();

            foreach (String item in lista)
            {
                // Each entry is built from the full file path and its name without extension; for
                // "cfg\Padrao.zip" the second value is "Padrao".
                cbPreconfig.Items.Add(new Alnolor.MGV7.Comuns.TOs.GenericTO(item, Path.GetFileNameWithoutExtension(item)));
            }

            // The combo shows DescricaoTO and uses Codigo as each item's value.
            cbPreconfig.ValueMember = "Codigo";
            cbPreconfig.DisplayMember = "DescricaoTO";
            // Nothing is preselected, and the loaded-file label is cleared to match.
            cbPreconfig.SelectedIndex = -1;

            lblArquivoCarregado.Text = string.Empty;
        }

        /// <summary>
        /// Verifica a situação (ativa) da funcionalidade.
        /// </summary>
        private Boolean VerificaSituacaoAtiva(CheckedListBox lista, int codigo)
        {
            FuncionalidadesMGVTO item;
            // Compares each item's Codigo with the code as text, so 12 matches "12" but not "012";
            // the first match returns its Ativa flag.
            for (int i = 0; i < lista.Items.Count; i++)
            {
                item = lista.Items[i] as FuncionalidadesMGVTO;
                if (item.Codigo == codigo.ToString())
                    return item.Ativa;
            }
            // A code missing from the list counts as inactive.
            return false;
        }

        /// <summary>
        /// Atualiza DataTable com status das funcionalidades que foram alteradas via Wizard de Configurações.
        /// </summary>
        private void AtualizaDTFuncionalidades(DataTable tbFuncionalidades)
        {
            // Every row is overwritten: a row whose FCD_TIPO starts with 'C' is looked up in the
            // registrations checklist, any other in the functionalities checklist. For example,
            // type "C" and code 7 with a checklist item "7" that is active sets FCD_ATIVA to true.
            foreach (DataRow row in tbFuncionalidades.Rows)
            {
                // FCD_CODIGO goes through its text form, so a non-numeric value makes
                // Convert.ToInt32 throw.
                int codigoFunc = Convert.ToInt32(row["FCD_CODIGO"].ToString());
                bool ehFuncionalidadeAtiva;
                // Only the first character of FCD_TIPO is checked; an empty FCD_TIPO throws
                // IndexOutOfRangeException here.
                if (row["FCD_TIPO"].ToString()[0] == 'C')
                    ehFuncionalidadeAtiva = VerificaSituacaoAtiva(cklCadastros, codigoFunc);
                else
                    ehFuncionalidadeAtiva = VerificaSituacaoAtiva(cklFuncionalidades, codigoFunc);
                // A code found in neither checklist writes false, because VerificaSituacaoAtiva
                // returns false when nothing matches.
                row["FCD_ATIVA"] = ehFuncionalidadeAtiva;
            }
        }

        #endregion

        #endregion
    }
}
