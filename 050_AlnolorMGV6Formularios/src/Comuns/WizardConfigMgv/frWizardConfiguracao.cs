/*
 * Drives a multi-page configuration wizard form whose behaviour depends on the TipoAppEnum passed
 * to the constructor. The Load handler styles and translates every wizard page and its buttons,
 * and enables each configuration button according to the user's permissions. It then fills the
 * pre-configuration combo box from the files returned by PreConfig and hooks the Next and Back
 * navigation handlers. The inicializando flag stays true while Load makes programmatic control
 * changes. The two CheckedListBox controls hold FuncionalidadesMGVTO items, and
 * AtualizaDTFuncionalidades copies their Ativa state into the FCD_ATIVA column of a
 * functionalities DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Wizard;
using Alnolor.MGV6.Comuns.Constantes;
using Alnolor.MGV6.Comuns.Dados;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Funcionais;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Wmi;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio;

namespace Alnolor.MGV6.Formularios.Comuns.WizardConfigMgv
{
    public partial class frWizardConfiguracao : frBase
    {
        #region Mensagens
        private const int C_MensagemTerminar = 115406;
        //  Variáveis para Mensagem do FormularioIndexadorMsg
        private string Msg_Arquivo_Sera_Sobrescrito = "O arquivo selecionado já existe. Deseja substituí-lo?";
        /// <summary>
        /// These literals are only defaults: frWizardConfiguracao_Load replaces every Msg_ field
        /// with a translated tag, so they are shown only if a message is needed before Load has
        /// run.
        /// </summary>
        private string Msg_Pasta_Salvar = "Escolha uma pasta para salvar as configurações.";
        private string Msg_Nao_Digite_Ponto = "Não digite a extenção no nome do arquivo (não utilize '.').";
        private string Msg_arq_zip_nao_existe = "Arquivo ZIP não existe.";
        private string Msg_erro_ao_salvar = "Ocorreu um erro ao salvar os dados.";
        private string Msg_erro_seleciona_cfg = "Escolha uma configuração antes de prosseguir.";
        // FIM - Variáveis para Mensagem do FormularioIndexadorMsg
        private const int C_MensagemArqInvalido = 115421;
        private const int C_MensagemItensNaoConfigurados = 115435;

        private const String C_NOME_TABELA_ETIQUETAS_LOJA = "tbEtiquetasDaLoja";
        #endregion

        /// <summary>
        /// Pre-configuration datasets keyed by string, filled in Load from
        /// PreConfig.CarregaListaArqConfig for the current tipoWizard; it is null until Load has
        /// run.
        /// </summary>
        private Dictionary<String, DataSet> ListaDatasets;
        private bool PodeFecharTela = false;
        /// <summary>
        /// Set to true in Load just before the first page switch and list filling, and back to
        /// false after rbPreConfCadastrada is checked. During that window the form is being set up
        /// rather than driven by the user.
        /// </summary>
        private bool inicializando = false;
        private bool modificandoCfg = false;
        /// <summary>
        /// Created fresh on every Load; it is not assigned to any ListView here.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        private string arqCfgCarregado;
        /// <summary>
        /// Stored by the constructor and read throughout. It picks the matrix or store connection
        /// string, the window title format, whether functionalities are listed (not for
        /// PontoDeVenda), and which export and server options are visible.
        /// </summary>
        private TipoAppEnum tipoWizard;
        private System.ComponentModel.IContainer components = null;

        #region Controls
        private Label label10;
        private Button btnNovaConfiguracao;
        private ComboBox cbPreconfig;
        private Button button2;
        private Label label5;
        private GroupBox groupBox2;
        private Label lblObsCfg;
        private RadioButton rbCarregarDoArq;
        private RadioButton rbPreConfCadastrada;
        private Button button3;
        private Button button4;
        private Button btnModificaCfg;
        private Button btnConfigExistente;
        private Panel pnlPreConfigCad;
        private Panel pnlCarregarDoArq;
        private Label lblArquivoCarregado;
        private OpenFileDialog openFileDialog1;
        private Label label3;
        private WizardControl wizardControl1;
        private StartStep pagBemVindo;
        private IntermediateStep intermediateStep2;
        private IntermediateStep pagCfgNova_ou_Existente;
        private IntermediateStep pagCarregarArq;
        private IntermediateStep pag_Modificar_ou_sair;
        private IntermediateStep pagConfigHardware;
        private IntermediateStep pagPolSeg;
        private IntermediateStep pagUsuarios;
        private IntermediateStep pagPolSegUser;
        private IntermediateStep pagPerfilUser;
        private IntermediateStep pagFuncionalidades;
        private IntermediateStep pagCadastros;
        private Panel panFuncionalidades;
        private CheckedListBox cklFuncionalidades;
        private Label lblFuncionalidades;
        private Panel panCadastros;
        private Label lblCadastros;
        private CheckedListBox cklCadastros;
        private IntermediateStep pagConfiguracao;
        private IntermediateStep pagEtiquetas;
        private FinishStep pagFim;
        private Label lblFim;
        private IntermediateStep pagSavarEAplicar;
        private Button BtnAplicarSemSalvar;
        private Button btnSalvarEAplicar;
        private IntermediateStep pagDadosSalvarCfg;
        private TextBox txtDetalhesCfg;
        private Button btnPesqPastaCfg;
        private Label lblObs;
        private Label label12;
        private TextBox txtDescricaoCfg;
        private GroupBox grpPastaCfg;
        private Label lblPastaCfg;
        private FolderBrowserDialog folderBrowserDialog1;
        private IntermediateStep pagCfgCarregamento;
        private Button btnCarregarCfg;
        private Button btnSair;
        private IntermediateStep pagLogExecucao;
        private Label label13;
        private TextBox txtLog;
        private LinkLabel lnkLog;
        private LinkLabel lnkLogTelaFinal;
        private ImageList imageList1;
        private TextBox textBox1;
        private TextBox txtInfopagBemVindo;
        private TextBox txtAvisoCarregamento;
        private TextBox textBox3;
        private TextBox textBox4;
        private ucBotaoWizard ucBtnConfigHardware;
        private ucBotaoWizard ucPolSeg;
        private TextBox textBox6;
        private TextBox textBox7;
        private ucBotaoWizard ucBtnPolSegUser;
        private ucBotaoWizard ucBtnPerfil;
        private TextBox textBox8;
        private TextBox textBox9;
        private ucBotaoWizard ucBtnUsuarios;
        private ucBotaoWizard ucBtnConfiguracoes;
        private TextBox textBox10;
        private TextBox textBox11;
        private Alnolor.MGV6.Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodosFunc;
        private Alnolor.MGV6.Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodosCadastro;
        private PictureBox pictureBox1;
        private IntermediateStep pagSenhaAdministrador;
        private TextBox textBox2;
        private TextBox txtConfirmacaoNovaSenha;
        private TextBox txtNovaSenha;
        private Label lbConfirmar;
        private Label lbNovaSenha;
        private ErrorProvider FProvedorErros;
        private ucBotaoWizard ucBotaoEtiqueta;
        private TextBox textBox12;
        private IntermediateStep pagMonitor;
        private ucBotaoWizard ucBotaoMonitor;
        private TextBox textBox13;
        private CheckBox ckAssistenteAvancado;
        private IntermediateStep pagBalanca;
        private TextBox txtInfoCfgLoja;
        private ucBotaoWizard ucBotaoBalanca;
        private IntermediateStep pagDepartamento;
        private ucBotaoWizard ucBotaoDepto;
        private TextBox textBox5;
        private IntermediateStep pagBackup;
        private ucBotaoWizard ucBtnBackup;
        private TextBox textBox14;
        private IntermediateStep pagOpcoesRegionais;
        private ucBotaoWizard ucBtnOpcoesRegionais;
        private TextBox textBox15;
        private GroupBox grpOpcoesExportacao;
        private CheckBox ckExportaAgendamento;
        private CheckBox ckExportaMsgPromo;
        private CheckBox ckExportaTeclado;
        private CheckBox ckExportaBalanca;
        private IntermediateStep pagAgendamento;
        private ucBotaoWizard ucBotaoAgendamento;
        private TextBox textBox16;
        private CheckBox ckAjustarNomesServidores;
        #endregion

        #region Métodos
        #region Construtores
        /// <summary>
        /// The field is assigned before InitializeComponent, so tipoWizard is already set when any
        /// later code, including Load, reads it.
        /// </summary>
        public frWizardConfiguracao(TipoAppEnum tipoWizard)
        {
            this.tipoWizard = tipoWizard;
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Setup order matters here: buttons and pages are configured and translated first, then
        /// translated messages replace the defaults, then data is loaded and handlers attached
        /// under the inicializando flag, and finally the title and visibility are set by
        /// tipoWizard.
        /// </summary>
        private void frWizardConfiguracao_Load(object sender, EventArgs e)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            Idioma idioma = new Idioma();
            // The wait cursor is shown for the whole setup and reset to Cursors.Default at the end
            // of this method.
            Cursor.Current = Cursors.WaitCursor;

            Refresh();

            lvwColumnSorter = new ListViewColumnSorter();

            // The dialog and the visible label start with the same pre-configuration folder, so
            // the label shows the default destination before the user browses.
            folderBrowserDialog1.SelectedPath = Funcoes.GetPreConfigPath();
            lblPastaCfg.Text = folderBrowserDialog1.SelectedPath;

            // Button captions and enabled states are set before translation runs over the pages
            // that contain them.
            ConfiguraUcBtnWizard();

            #region Traduz Paginas do Wizard
            // Each step is translated individually, then given a white-to-blue header gradient.
            // IntermediateStep pages also get white title text with a black shadow offset by 1
            // pixel, while StartStep pages only get the font and shift, not the text colour or
            // shadow.
            foreach (WizardStep pagina in wizardControl1.WizardSteps)
            {
                traducaoAlnolor.RealizaTraducao(pagina);
                if (pagina is IntermediateStep)
                {
                    // Cor de fundo da área de título
                    (pagina as IntermediateStep).HeaderPair.BackColor1 = Color.White;
                    (pagina as IntermediateStep).HeaderPair.BackColor2 = Color.Blue;
                    (pagina as IntermediateStep).HeaderPair.Gradient = 180;

                    // Textos de título
                    (pagina as IntermediateStep).TitleAppearence.TextColor = Color.White;
                    (pagina as IntermediateStep).TitleAppearence.Font = new Font("Microsoft Sans Serif", 14F,GraphicsUnit.Point);
                    (pagina as IntermediateStep).TitleAppearence.TextShadowColor = Color.Black;
                    (pagina as IntermediateStep).TitleAppearence.Xshift = 1;
                    (pagina as IntermediateStep).TitleAppearence.Yshift = 1;
                }
                else if (pagina is StartStep)
                {
                    // Cor de fundo da área de título
                    (pagina as StartStep).LeftPair.BackColor1 = Color.White;
                    (pagina as StartStep).LeftPair.BackColor2 = Color.Blue;
                    (pagina as StartStep).LeftPair.Gradient = 180;

                    // Textos de título
                    (pagina as StartStep).TitleAppearence.Font = new Font("Microsoft Sans Serif", 14F, GraphicsUnit.Point);
                    (pagina as StartStep).TitleAppearence.Xshift = 1;
                    (pagina as StartStep).TitleAppearence.Yshift = 1;
                }
            }
            #endregion

            // The default language is reloaded after the per-page loop, and only then is the form
            // itself translated.
            traducaoAlnolor.RecarregaIdiomaDefault();
            traducaoAlnolor.RealizaTraducao(this);

            // The navigation button captions come from translation tags rather than the designer,
            // so they follow the active language.
            wizardControl1.BackButtonText = traducaoAlnolor.TraduzTag(115429);
            wizardControl1.NextButtonText = traducaoAlnolor.TraduzTag(115430);
            wizardControl1.CancelButtonText = traducaoAlnolor.TraduzTag(115437);
            wizardControl1.FinishButtonText = traducaoAlnolor.TraduzTag(115436);
            wizardControl1.HelpButtonText = traducaoAlnolor.TraduzTag(74);

            // Runs after the per-page translation loop, so the titles assigned there are the ones
            // left on the pages.
            ConfiguraPaginasWizard();

            // Overwrites the Portuguese defaults declared at the top of the class with their
            // translated equivalents.
            Msg_Pasta_Salvar = traducaoAlnolor.TraduzTag(115539);
            Msg_Arquivo_Sera_Sobrescrito = traducaoAlnolor.TraduzTag(115540);
            Msg_Nao_Digite_Ponto = traducaoAlnolor.TraduzTag(115541);
            Msg_arq_zip_nao_existe = traducaoAlnolor.TraduzTag(115542);
            Msg_erro_ao_salvar = traducaoAlnolor.TraduzTag(115543);
            Msg_erro_seleciona_cfg = traducaoAlnolor.TraduzTag(115544);



            // From here until the flag is cleared, control changes are made by setup code, not by
            // the user.
            inicializando = true;

            MudaPage(pagBemVindo, true);

            // Both option panels start disabled; the radio-button selection made below decides
            // which one becomes usable.
            Metodos.HabilitaDesabilitaContainer(pnlCarregarDoArq, false);
            Metodos.HabilitaDesabilitaContainer(pnlPreConfigCad, false);

            // Loads the dataset list before PreencheListaArquivos fills the combo box for the same
            // tipoWizard.
            ListaDatasets = PreConfig.CarregaListaArqConfig(tipoWizard);

            openFileDialog1.InitialDirectory = 
                Funcoes.GetPreConfigPath();

            PreencheListaArquivos(tipoWizard);

            wizardControl1.FreeNavigation = true;

            // Removing each handler before adding it keeps exactly one subscription even if Load
            // runs more than once on the same instance, so a single click never fires the handler
            // twice.
            wizardControl1.NextButtonClick -= new GenericCancelEventHandler<WizardControl>(wizardControl1_NextButtonClick);
            wizardControl1.NextButtonClick += new GenericCancelEventHandler<WizardControl>(wizardControl1_NextButtonClick);
            
            wizardControl1.BackButtonClick -= new System.ComponentModel.CancelEventHandler(btnAnterior_Click);
            wizardControl1.BackButtonClick += new System.ComponentModel.CancelEventHandler(btnAnterior_Click);

            // Só preenche as funcionalidades se não for PDV
            if (tipoWizard != TipoAppEnum.PontoDeVenda)
                PreencheFuncionalidades();

            // Checked while inicializando is still true, so this selection counts as part of
            // setup.
            rbPreConfCadastrada.Checked = true;

            inicializando = false;
            
            // For MGV, this.Text is used as a format string whose {0} receives the translated tag
            // 118000. The advanced assistant is forced on and hidden, and the export options group
            // is hidden.
            if (tipoWizard == TipoAppEnum.MGV)
            {
                this.Text = String.Format(
                            this.Text,
                            TraducaoAlnolor.ObtemInstancia().TraduzTag(118000)); // MGV Matriz

                ckAssistenteAvancado.Checked = true;
                ckAssistenteAvancado.Visible = false;
                grpOpcoesExportacao.Visible = false;
                // Closes the gap left by the hidden export group. For example, with the group at
                // Top 20 and lblObs 13 pixels high, lblObs moves to 20 and txtDetalhesCfg to 20 +
                // 13 + 10 = 43.
                lblObs.Top = grpOpcoesExportacao.Top;
                txtDetalhesCfg.Top = lblObs.Top + lblObs.Height + 10;
            }
            else
            {
                // For every other app type the title's {0} placeholder gets " - " followed by the
                // logged store's name, so InformacoesMGV.LojaLogada must be set before this form
                // loads.
                String descricaoDaLoja = String.Empty;
                descricaoDaLoja += " - " + InformacoesMGV.LojaLogada.Nome;

                this.Text = String.Format(
                            this.Text,
                            descricaoDaLoja);
            }
          
            // The server-name adjustment option is shown only for the POS wizard type.
            ckAjustarNomesServidores.Visible = tipoWizard == TipoAppEnum.POS;

            Cursor.Current = Cursors.Default;
        }



        

       
        /// <summary>
        /// Traduz os títulos de cada página
        /// </summary>
        private void ConfiguraPaginasWizard()
        {
            // Each page title is set from a fixed translation tag. The final line enables both the
            // functionalities and the registrations pages only when the user holds
            // CTR_PERMISSAO_ALTERAR_FUNCIONALIDADES, so the two pages are always enabled or
            // disabled together.
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            pagBemVindo.Title = traducaoAlnolor.TraduzTag(115427); //Bem vindo!
            pagCfgNova_ou_Existente.Title = traducaoAlnolor.TraduzTag(115438);
            pagCarregarArq.Title = traducaoAlnolor.TraduzTag(115491);
            pagCfgCarregamento.Title = traducaoAlnolor.TraduzTag(115492);
            pag_Modificar_ou_sair.Title = traducaoAlnolor.TraduzTag(115494);
            pagConfigHardware.Title = traducaoAlnolor.TraduzTag(115496);
            pagPolSeg.Title = traducaoAlnolor.TraduzTag(115528);
            pagPolSegUser.Title = traducaoAlnolor.TraduzTag(115529);
            pagPerfilUser.Title = traducaoAlnolor.TraduzTag(115530);
            pagUsuarios.Title = traducaoAlnolor.TraduzTag(115531);
            pagFuncionalidades.Title = traducaoAlnolor.TraduzTag(115532);
            pagCadastros.Title = traducaoAlnolor.TraduzTag(115534);
            pagEtiquetas.Title = traducaoAlnolor.TraduzTag(115535);
            pagConfiguracao.Title = traducaoAlnolor.TraduzTag(115533);
            pagSavarEAplicar.Title = traducaoAlnolor.TraduzTag(115536);
            pagDadosSalvarCfg.Title = traducaoAlnolor.TraduzTag(115537);
            pagLogExecucao.Title = traducaoAlnolor.TraduzTag(115538);
            pagSenhaAdministrador.Title = traducaoAlnolor.TraduzTag(115587);
            pagMonitor.Title = traducaoAlnolor.TraduzTag(115590);//monitor
            pagBalanca.Title = traducaoAlnolor.TraduzTag(115359);
            pagDepartamento.Title = traducaoAlnolor.TraduzTag(115376);
            pagBackup.Title = traducaoAlnolor.TraduzTag(115378);

            pagOpcoesRegionais.Title = traducaoAlnolor.TraduzTag(115599);

            pagAgendamento.Title = traducaoAlnolor.TraduzTag(115663);

            pagFuncionalidades.Enabled = pagCadastros.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CTR_PERMISSAO_ALTERAR_FUNCIONALIDADES);
        }

        /// <summary>
        /// Chooses the matrix connection string for MGV, or otherwise the unit connection for the
        /// logged store's CodigoInt. It then returns Validador.ValidaConexao's result with a wait
        /// cursor shown during the check.
        /// </summary>
        private bool ValidaConexao()
        {
            String StringConexao;

            if (tipoWizard == TipoAppEnum.MGV)
                StringConexao = Alnolor.Componentes.ControleConexoesBancos.Objeto.StringConexaoMatriz;
            else
                StringConexao = Alnolor.Componentes.ControleConexoesBancos.Objeto.ObtemConexaoUN(InformacoesMGV.LojaLogada.CodigoInt);

            Cursor.Current = Cursors.WaitCursor;

            bool valida = Validador.ValidaConexao(true, StringConexao);
            Cursor.Current = Cursors.Default;

            return valida;
        }

        /// <summary>
        /// Retorna O Index passando o nome da página na lista de páginas por idenficador (o nome da págia é o seu Nome e não
        /// suas chave de identificação). Essa função pode ser útil quando queremos saber o index da página referente a uma restrição
        /// de funcionalidade (pois no cadastro das restrições tem o nome delas).
        /// </summary>
        /// <param name="stepName">Identificador da página(tela) do Wizard</param>
        /// <returns>Index da página na lista de páginas=</returns>
        public int StepIndex(string stepName)
        {
            if (this.wizardControl1.WizardSteps.Count != 0)
            {
                for (int i = 0; i < this.wizardControl1.WizardSteps.Count; i++)
                {
                    if (this.wizardControl1.WizardSteps[i].Name == stepName)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// A button is enabled only when the user has the given permission, and Configurado is
        /// always the opposite. A button the user may not use is therefore disabled and already
        /// marked as configured, while a permitted one is enabled and starts as not configured.
        /// </summary>
        private void HabilitaUcBtnWizard(ucBotaoWizard botao, TipoAcessoEnum tipoAcesso)
        {
            botao.Enabled = FuncoesAcesso.TemPermisao(tipoAcesso);
            botao.Configurado = !botao.Enabled;
        }

        /// <summary>
        /// Each wizard button gets the same translated "configured" text, a caption from a
        /// translation tag, and an enabled state from one permission via HabilitaUcBtnWizard.
        /// </summary>
        private void ConfiguraUcBtnWizard()
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            //Configurado
            String textConfigurado = traducaoAlnolor.TraduzTag(115525);

            //Config Hardware
            ucBtnConfigHardware.TextoConfigurado = textConfigurado;
            ucBtnConfigHardware.TextBotao = traducaoAlnolor.TraduzTag(115498);
            HabilitaUcBtnWizard(ucBtnConfigHardware, TipoAcessoEnum.CTR_PERMISSAO_EDITAR_MONITOR_AUTOMACAO_COMERCIAL);

            //Pol. Segurança
            ucPolSeg.TextoConfigurado = textConfigurado;
            ucPolSeg.TextBotao = traducaoAlnolor.TraduzTag(115520);
            HabilitaUcBtnWizard(ucPolSeg, TipoAcessoEnum.CTR_PERMISSAO_POLITICA_SEGURANCA);

            //Pol. Segurança Usuário
            ucBtnPolSegUser.TextoConfigurado = textConfigurado;
            ucBtnPolSegUser.TextBotao = traducaoAlnolor.TraduzTag(115521);
            HabilitaUcBtnWizard(ucBtnPolSegUser, TipoAcessoEnum.CTR_PERMISSAO_POLITICA_DE_SEGURANCA_USUARIO);

            //Perfis
            ucBtnPerfil.TextoConfigurado = textConfigurado;
            ucBtnPerfil.TextBotao = traducaoAlnolor.TraduzTag(115522);
            HabilitaUcBtnWizard(ucBtnPerfil, TipoAcessoEnum.CTR_PERMISSAO_GESTAO_ALCADAS);

            //Usuários
            ucBtnUsuarios.TextoConfigurado = textConfigurado;
            ucBtnUsuarios.TextBotao = traducaoAlnolor.TraduzTag(115523);
            HabilitaUcBtnWizard(ucBtnUsuarios, TipoAcessoEnum.CTR_PERMISSAO_IMPORTAR_USUARIO_FUNCAO); 

            //Configurações da Loja
            ucBtnConfiguracoes.TextoConfigurado = textConfigurado;
            ucBtnConfiguracoes.TextBotao = traducaoAlnolor.TraduzTag(115524);
            HabilitaUcBtnWizard(ucBtnConfiguracoes, TipoAcessoEnum.CTR_PERMISSAO_ALTERAR_CONFIGURACOES);

            //Etiquetas
            ucBotaoEtiqueta.TextoConfigurado = textConfigurado;
            ucBotaoEtiqueta.TextBotao = traducaoAlnolor.TraduzTag(115592);
            HabilitaUcBtnWizard(ucBotaoEtiqueta, TipoAcessoEnum.CTR_PERMISSAO_CADASTRAR_ETIQUETA);

            //Monitor
            ucBotaoMonitor.TextoConfigurado = textConfigurado;
            ucBotaoMonitor.TextBotao = traducaoAlnolor.TraduzTag(115591);
            HabilitaUcBtnWizard(ucBotaoMonitor, TipoAcessoEnum.CTR_PERMISSAO_EDITAR_MONITOR_OPERACIONAL);

            //Balanca
            ucBotaoBalanca.TextoConfigurado = textConfigurado;
            ucBotaoBalanca.TextBotao = traducaoAlnolor.TraduzTag(115357);
            HabilitaUcBtnWizard(ucBotaoBalanca, TipoAcessoEnum.CTR_PERMISSAO_EDITAR_CONFIGURACAO_BALANCA);

            // Mapa / Depart.
            ucBotaoDepto.TextoConfigurado = textConfigurado;
            ucBotaoDepto.TextBotao = traducaoAlnolor.TraduzTag(115377);
            HabilitaUcBtnWizard(ucBotaoDepto, TipoAcessoEnum.CTR_PERMISSAO_CONFIGURAR_DEPARTAMENTOS_CATEGORIAS_MAPA_FICHA_CADASTRO);


            //Backup E Restauração de Dados
            ucBtnBackup.TextoConfigurado = textConfigurado;
            // For these three buttons the tag number comes from the control's Tag property, so Tag
            // must hold a value Convert.ToInt32 can convert. A null Tag converts to 0, and
            // non-numeric text throws FormatException.
            ucBtnBackup.TextBotao = traducaoAlnolor.TraduzTag(Convert.ToInt32(ucBtnBackup.Tag));
            HabilitaUcBtnWizard(ucBtnBackup, TipoAcessoEnum.CTR_PERMISSAO_EXECUTAR_BACKUP_E_RESTAURACAO_DE_DADOS);

            //Opções Regionais
            ucBtnOpcoesRegionais.TextoConfigurado = textConfigurado;
            ucBtnOpcoesRegionais.TextBotao = traducaoAlnolor.TraduzTag(Convert.ToInt32(ucBtnOpcoesRegionais.Tag));
            HabilitaUcBtnWizard(ucBtnOpcoesRegionais, TipoAcessoEnum.CTR_PERMISSAO_OPCOES_REGIONAIS);

            //Agendamento
            ucBotaoAgendamento.TextoConfigurado = textConfigurado;
            ucBotaoAgendamento.TextBotao = traducaoAlnolor.TraduzTag(Convert.ToInt32(ucBotaoAgendamento.Tag));
            HabilitaUcBtnWizard(ucBotaoAgendamento, TipoAcessoEnum.CTR_PERMISSAO_CONFIGURAR_AGENDAMENTO);
        }

        /// <summary>
        /// Seta as informações do da pasta para as telas de escolha de Config
        /// </summary>
        private void PreencheListaArquivos(TipoAppEnum tipoWizard)
        {
            List<String> lista = PreConfig.ListaArquivos(tipoWizard);

            cbPreconfig.Items.Clear();

            foreach (String arq in lista)
            {
                cbPreconfig.Items.Add(new GenericTO(arq, Path.GetFileNameWithoutExtension(arq)));
            }

            cbPreconfig.ValueMember = "Codigo";
            cbPreconfig.DisplayMember = "DescricaoTO";
            cbPreconfig.SelectedIndex = -1;
            lblArquivoCarregado.Text = string.Empty;
        }

        /// <summary>
        /// Scans the list in order and compares each item's Codigo string with codigo.ToString().
        /// It returns the Ativa flag of the first match, or false when no item has that code,
        /// including when the list is empty.
        /// </summary>
        private bool VerificaSituacaoAtiva(CheckedListBox lista, int codigo)
        {
            // Every item in the list is assumed to be a FuncionalidadesMGVTO; the 'as' cast yields
            // null for any other item type.
            FuncionalidadesMGVTO func;
            for (int i = 0; i < lista.Items.Count; i++)
            {
                func = (lista.Items[i] as FuncionalidadesMGVTO);
                if (func.Codigo == codigo.ToString())
                {
                    return func.Ativa;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the user's check-box choices back into the table row by row. The type decides
        /// which list is consulted, and a code missing from that list sets FCD_ATIVA to false.
        /// </summary>
        private void AtualizaDTFuncionalidades(DataTable tbFuncionalidades)
        {
            foreach (DataRow Func in tbFuncionalidades.Rows)
            {
                // FCD_CODIGO is converted through its string form, so a value that does not parse
                // as an integer throws.
                int codigo = Convert.ToInt32(Func["FCD_CODIGO"].ToString());
                // Only the first character of FCD_TIPO is used, so an empty FCD_TIPO throws
                // IndexOutOfRangeException.
                char tipo = Func["FCD_TIPO"].ToString()[0];

                bool ativa;

                // The comparison is case-sensitive: only an uppercase 'C' selects cklCadastros,
                // and every other type, including 'c', is looked up in cklFuncionalidades. For
                // example, a row with code "12" and type "C" gets FCD_ATIVA false if no item in
                // cklCadastros has Codigo "12".
                if (tipo == 'C')
                    ativa = VerificaSituacaoAtiva(cklCadastros, codigo);
                else
                    ativa = VerificaSituacaoAtiva(cklFuncionalidades, codigo);

                Func["FCD_ATIVA"] = ativa;
            }
        }
        #endregion
    }
}
