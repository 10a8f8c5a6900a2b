/*
 * Runs a multi-step WinForms wizard that chooses how this machine gets its licences: cloud
 * licences tied to database connections, server or local hardkeys, stored licences checked by
 * token, or a reset of the stored configuration. The constructor maps wizard step indices to
 * handlers. The Next and Back events look up the current index, run its handler and cancel the
 * wizard's own move, so for mapped steps the code alone picks the next screen. Handlers share
 * three list views, the signature collections and the static permission map on APICallLMP. Most
 * paths end by reading, changing and saving a ConfiguracaoLMP. On the cloud path, WelcomeStep must
 * fill permissions or rows before NewLicenceStep can call the licence API and save the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Newtonsoft.Json;

using Alnolor.Componentes.Wizard;
using Alnolor.Componentes;

using talnevan.lmp.comuns;
using talnevan.lmp.comuns.API;
using talnevan.lmp.comuns.Config;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.Services;
using talnevan.lmp.comuns.TOs;
using talnevan.lmp.comuns.Translate;

using LMPStatus;

using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.LMP.Shared.TO;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.comuns.portable.Implementation;

using priralix.iot.cloud.prix.core.Enums;
using ConfiguracaoIntegracaoTO = talnevan.lmp.comuns.IntegrationDevice;

/// <summary>
/// Form that holds the wizard. The constructor reads the stored configuration and may set the
/// portal environment, so creating an instance already touches shared settings.
/// </summary>
public sealed class LoginForm : talnevan.lmp.comuns.Translate.frTranslate
{
    /// <summary>
    /// Signature of every step handler. It takes and returns nothing, so handlers that await work
    /// are async void, and the Next handler cannot wait for them to finish.
    /// </summary>
    private delegate void WizardAction();

    /// <summary>
    /// Set at construction. When true, StartStep's Next goes to NewLicenceStep, and Back from
    /// reference steps returns to StartStep instead of WelcomeStep.
    /// </summary>
    private bool _showFirstScreen;
    /// <summary>
    /// Passed to LoginForm2 and LicenseConnectionForm. Together with the Teste product, it lets
    /// WelcomeStep open the licence dialog without the login dialog.
    /// </summary>
    private bool _TalnevanDevelopment;
    /// <summary>
    /// Only forwarded to LoginForm2.
    /// </summary>
    private bool _reVincularDispositivos;
    /// <summary>
    /// Set from LoginForm2 after its dialog closes. Once true, later Next clicks on WelcomeStep
    /// skip the dialog and reuse dicAssinaturas.
    /// </summary>
    private bool _usuarioAutenticado;
    /// <summary>
    /// Environment name forwarded to each LicenseConnectionForm.
    /// </summary>
    private string _Ambiente;
    /// <summary>
    /// Set when a row is removed. It lets NewLicenceStep proceed even with an empty list, and in
    /// that case the saved cloud environment is cleared.
    /// </summary>
    private bool _novaLicenca;
    /// <summary>
    /// Number of licences in the stored configuration, zero unless that configuration is flagged as
    /// cloud. It hides rbConfiguracao, decides whether rbLicencasLocais opens the token step, and
    /// is passed to LoginForm2.
    /// </summary>
    private int _configCount;
    /// <summary>
    /// Teste here makes the constructor jump to WelcomeStep, and makes cancelling the login or
    /// licence dialog exit the application.
    /// </summary>
    private EnumProdutoTALNEVAN _newIntegracao;

    private System.ComponentModel.IContainer components;
    private Alnolor.Componentes.Wizard.WizardControl WizardSteps;
    private Alnolor.Componentes.Wizard.StartStep StartStep;
    private Alnolor.Componentes.Wizard.IntermediateStep WelcomeStep;
    private Alnolor.Componentes.Wizard.FinishStep FinishStep;
    private System.Windows.Forms.RadioButton rbLocal;
    private System.Windows.Forms.RadioButton rbHardkey;
    private System.Windows.Forms.RadioButton rbNewLicence;
    private System.Windows.Forms.Label lblMensagemFinal;
    private System.Windows.Forms.Label lblTituloFinal;
    private Alnolor.Componentes.Wizard.IntermediateStep NewLicenceStep;
    private Alnolor.Componentes.Wizard.IntermediateStep HardkeyStep;
    private Alnolor.Componentes.Wizard.IntermediateStep LocalHardkeyStep;
    private System.Windows.Forms.Label lblHardkeyServidor;
    private System.Windows.Forms.Label lblHardkeyLocal;
    private System.Windows.Forms.Label lblAmbientePesquisaLicenca;
    private System.Windows.Forms.Button btRemoverDispLocHK;
    private System.Windows.Forms.Button btPesquisaLicenca;
    private System.Windows.Forms.Label labelPesquisaLicenca;
    private System.Windows.Forms.ListView lvConfiguracaoLicencasLMPLocais;
    private System.Windows.Forms.ColumnHeader colProduto;
    private System.Windows.Forms.ColumnHeader colId;
    private System.Windows.Forms.ColumnHeader colBancoDados;
    private Alnolor.Componentes.Wizard.IntermediateStep RegistroInstalacaoStep;
    private System.Windows.Forms.GroupBox grpPessoaEmpresa;
    private System.Windows.Forms.Label lbltelefoneEmpresa;
    private System.Windows.Forms.Label lblEmailContato;
    private System.Windows.Forms.Label lblEmpresa;
    private System.Windows.Forms.MaskedTextBox txtTelefoneContato;
    private System.Windows.Forms.TextBox txtEmailContato;
    private System.Windows.Forms.TextBox txtEmpresa;
    private System.Windows.Forms.Label lblContatingEmpresa;
    private System.Windows.Forms.TextBox txtContato;
    private System.Windows.Forms.GroupBox gbEmpresa;
    private System.Windows.Forms.Label lblCep;
    private System.Windows.Forms.MaskedTextBox txtCep;
    private System.Windows.Forms.CheckBox chkEnvioEmail;
    private System.Windows.Forms.Label lblsucessosConfig;
    private System.Windows.Forms.Label lblAmbienteAtual;
    private System.Windows.Forms.Button btInserirInfra;
    private System.Windows.Forms.RadioButton rbLicencasLocais;
    private Alnolor.Componentes.Wizard.IntermediateStep ValidaLicencaTokenStep;
    private System.Windows.Forms.TextBox txtTokenLicenca;
    private System.Windows.Forms.Label lblTokenLicenca;
    private System.Windows.Forms.Label lblIntegracoes;
    private System.Windows.Forms.Button btValidarToken;
    private System.Windows.Forms.ListView lvIntegracoes;
    private System.Windows.Forms.ColumnHeader colIntegracaoProduto;
    private System.Windows.Forms.ColumnHeader colIntegracaoId;
    private System.Windows.Forms.Label lblIdioma;
    private System.Windows.Forms.ComboBox cbIdiomas;
    private System.Windows.Forms.LinkLabel topLnkHelpMaster;
    private System.Windows.Forms.ColumnHeader colDescricao;
    private System.Windows.Forms.RadioButton rbLicencaCloud;
    private System.Windows.Forms.FlowLayoutPanel flpOpcoes;
    private System.Windows.Forms.RadioButton rbConfiguracao;
    private Alnolor.Componentes.Wizard.IntermediateStep ConfiguracaoStep;
    private System.Windows.Forms.ListView lvConfiguracaoIntegracoesLMPLocais;
    private System.Windows.Forms.ColumnHeader colConfiguracaoProduto;
    private System.Windows.Forms.ColumnHeader colConfiguracaoId;
    private System.Windows.Forms.Label lblConfiguracaoIntegracoes;

    /// <summary>
    /// Stores the options, builds the controls, wires navigation, picks the portal environment,
    /// then translates every visible text before the form is shown.
    /// </summary>
    public LoginForm(bool ShowFirstScreen = false, EnumProdutoTALNEVAN newIntegracao = default(EnumProdutoTALNEVAN), EnumTipoIdioma idioma = EnumTipoIdioma.Portugues, bool TalnevanDevelopment = false, string Ambiente = null, bool reVincularDispositivos = false)
    {
        _showFirstScreen = ShowFirstScreen;
        _TalnevanDevelopment = TalnevanDevelopment;
        _Ambiente = Ambiente;
        _reVincularDispositivos = reVincularDispositivos;
        _newIntegracao = newIntegracao;
        InitializeComponent();

        // Removing before adding keeps exactly one Next subscription, even if the handler had been
        // attached earlier.
        WizardSteps.NextButtonClick -= WizardSteps_NextButtonClick;
        WizardSteps.NextButtonClick += WizardSteps_NextButtonClick;

        WizardSteps.BackButtonClick += WizardSteps_BackButtonClick;
        WizardSteps.BackButtonClick += WizardSteps_BackButtonClick;

        // Montando referencia das telas para navegacao
        navegacaoTelas.Add(SetorNavegacao(StartStep.Name), NavegacaoTela_StartStep);
        // Keys are step positions from SetorNavegacao. Dictionary.Add throws on a repeated key, so
        // each step name must resolve to a distinct index, and two unresolved names (both -1)
        // would also throw.
        navegacaoTelas.Add(SetorNavegacao(NewLicenceStep.Name), NavegacaoTela_NewLicenceStep);
        navegacaoTelas.Add(SetorNavegacao(HardkeyStep.Name), NavegacaoTela_HardkeyStep);
        navegacaoTelas.Add(SetorNavegacao(RegistroInstalacaoStep.Name), NavegacaoTela_RegistroInstalacaoStep);
        navegacaoTelas.Add(SetorNavegacao(LocalHardkeyStep.Name), NavegacaoTela_LocalHardkeyStep);
        navegacaoTelas.Add(SetorNavegacao(WelcomeStep.Name), NavegacaoTela_WelcomeStep);
        navegacaoTelas.Add(SetorNavegacao(ConfiguracaoStep.Name), NavegacaoTela_ConfiguracaoStep);
        navegacaoTelas.Add(SetorNavegacao(ValidaLicencaTokenStep.Name), NavegacaoTela_ValidaLicencaTokenStep);

        // Referencia somente para identificacao e validacao em navegacao
        navegacaoTelasReferencia.Add(SetorNavegacao(NewLicenceStep.Name), NavegacaoTelaReferencia);
        // Back from any of these steps calls NavegacaoTelaReferencia. StartStep, WelcomeStep and
        // RegistroInstalacaoStep are absent, so Back there keeps the wizard's own behaviour.
        navegacaoTelasReferencia.Add(SetorNavegacao(HardkeyStep.Name), NavegacaoTelaReferencia);
        navegacaoTelasReferencia.Add(SetorNavegacao(LocalHardkeyStep.Name), NavegacaoTelaReferencia);
        navegacaoTelasReferencia.Add(SetorNavegacao(ValidaLicencaTokenStep.Name), NavegacaoTelaReferencia);
        navegacaoTelasReferencia.Add(SetorNavegacao(ConfiguracaoStep.Name), NavegacaoTelaReferencia);
        navegacaoTelasReferencia.Add(SetorNavegacao(FinishStep.Name), NavegacaoTelaReferencia);

        ConfiguracaoLMP WizardConfig = new ConfiguracaoLMP();
        // Le loads the saved configuration. Only a cloud configuration has its licences listed and
        // its environment used.
        WizardConfig.Le();
        if (WizardConfig.LicencaCloud)
        {
            _configCount = WizardConfig.DadosLicencaLMP.Count;
            // Fills all three list views and both signature lists from the stored licences before
            // any step is shown.
            CarregaDadosLicencas(WizardConfig.DadosLicencaLMP);
            // An environment already chosen elsewhere in the process is kept. Only an unset one is
            // derived from AmbienteIoT, and any unmatched value, including empty, falls to
            // production.
            if (cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AmbienteSelecionado == cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.EnumAmbiente.None)
            {
                if (WizardConfig.AmbienteIoT == StringResources.pg(1741922090))
                {
                    cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.DefineAmbiente(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.EnumAmbiente.Homologacao);
                }
                else if (WizardConfig.AmbienteIoT == StringResources.pg(1741922104))
                {
                    cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.DefineAmbiente(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.EnumAmbiente.Desenvolvimento);
                }
                else
                {
                    cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.DefineAmbiente(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.EnumAmbiente.Producao);
                }
            }
        }
        // Covers non-cloud configurations, so later portal lookups start from production when
        // nothing else has chosen an environment.
        if(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AmbienteSelecionado == cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.EnumAmbiente.None)
        {
            cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.DefineAmbiente(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.EnumAmbiente.Producao);
        }

        //-------------------------------------------------------------------------------------------------------------
        //Tradução das telas
        //-------------------------------------------------------------------------------------------------------------
        StartStep.Title = Translate.TraduzTag(7, StartStep.Title);
        // Each text is looked up by a numeric tag, either a literal or the control's Tag passed
        // through Convert.ToInt32, with the current text as the second argument. A Tag that is not
        // a numeric string makes Convert.ToInt32 throw FormatException here.
        StartStep.Subtitle = Translate.TraduzTag(Convert.ToInt32(StartStep.Tag), StartStep.Subtitle);
        WelcomeStep.Subtitle = Translate.TraduzTag(Convert.ToInt32(WelcomeStep.Tag), WelcomeStep.Subtitle);
        WelcomeStep.Title = Translate.TraduzTag(12, WelcomeStep.Title);
        NewLicenceStep.Title = Translate.TraduzTag(15, NewLicenceStep.Title);
        NewLicenceStep.Subtitle = Translate.TraduzTag(Convert.ToInt32(NewLicenceStep.Tag), NewLicenceStep.Subtitle);
        HardkeyStep.Title = Translate.TraduzTag(14, HardkeyStep.Title);
        HardkeyStep.Subtitle = Translate.TraduzTag(Convert.ToInt32(HardkeyStep.Tag), HardkeyStep.Subtitle);
        RegistroInstalacaoStep.Title = Translate.TraduzTag(28, RegistroInstalacaoStep.Title);
        LocalHardkeyStep.Title = Translate.TraduzTag(13, LocalHardkeyStep.Title);
        LocalHardkeyStep.Subtitle = Translate.TraduzTag(Convert.ToInt32(LocalHardkeyStep.Tag), LocalHardkeyStep.Subtitle);
        Text = Translate.TraduzTag(41, Text);
        rbNewLicence.Text = Translate.TraduzTag(Convert.ToInt32(rbNewLicence.Tag), rbNewLicence.Text);
        rbHardkey.Text = Translate.TraduzTag(Convert.ToInt32(rbHardkey.Tag), rbHardkey.Text);
        rbLocal.Text = Translate.TraduzTag(Convert.ToInt32(rbLocal.Tag), rbLocal.Text);
        lblHardkeyServidor.Text = Translate.TraduzTag(Convert.ToInt32(lblHardkeyServidor.Tag), lblHardkeyServidor.Text);
        lblHardkeyLocal.Text = Translate.TraduzTag(Convert.ToInt32(lblHardkeyLocal.Tag), lblHardkeyLocal.Text);
        HardkeyStep.Subtitle = Translate.TraduzTag(Convert.ToInt32(HardkeyStep.Tag), HardkeyStep.Subtitle);
        lblAmbientePesquisaLicenca.Text = Translate.TraduzTag(Convert.ToInt32(lblAmbientePesquisaLicenca.Tag), lblAmbientePesquisaLicenca.Text);
        labelPesquisaLicenca.Text = Translate.TraduzTag(Convert.ToInt32(labelPesquisaLicenca.Tag), labelPesquisaLicenca.Text);
        colProduto.Text = Translate.TraduzTag(Convert.ToInt32(colProduto.Tag), colProduto.Text);
        colId.Text = Translate.TraduzTag(Convert.ToInt32(colId.Tag), colId.Text);
        colBancoDados.Text = Translate.TraduzTag(Convert.ToInt32(colBancoDados.Tag), colBancoDados.Text);
        // Two translated parts joined by a newline: the label's own tag and tag 42.
        lblMensagemFinal.Text = string.Concat(Translate.TraduzTag(Convert.ToInt32(lblMensagemFinal.Tag), lblMensagemFinal.Text), Environment.NewLine, Translate.TraduzTag(42, Environment.NewLine));
        lblTituloFinal.Text = Translate.TraduzTag(Convert.ToInt32(lblTituloFinal.Tag), lblTituloFinal.Text);
        btPesquisaLicenca.Text = Translate.TraduzTag(Convert.ToInt32(btPesquisaLicenca.Tag), btPesquisaLicenca.Text);
        btRemoverDispLocHK.Text = Translate.TraduzTag(Convert.ToInt32(btRemoverDispLocHK.Tag), btRemoverDispLocHK.Text);
        btInserirInfra.Text = Translate.TraduzTag(Convert.ToInt32(btInserirInfra.Tag), btInserirInfra.Text);
        WizardSteps.NextButtonText = Translate.TraduzTag(Convert.ToInt32(WizardSteps.NextButton.Tag), WizardSteps.NextButtonText);
        btValidarToken.Text = Translate.TraduzTag(Convert.ToInt32(btValidarToken.Tag), btValidarToken.Text);
        topLnkHelpMaster.Text = Translate.TraduzTag(Convert.ToInt32(topLnkHelpMaster.Tag), topLnkHelpMaster.Text);
        // Subtitle built from tags 170 and 171 on two lines. The designer subtitle is not passed
        // as the second argument.
        ValidaLicencaTokenStep.Subtitle = string.Concat(Translate.TraduzTag(170, string.Empty), Environment.NewLine, Translate.TraduzTag(171, Environment.NewLine));
        WizardSteps.FinishButtonText = Translate.TraduzTag(Convert.ToInt32(WizardSteps.Tag), WizardSteps.FinishButtonText);
        ValidaLicencaTokenStep.Title = Translate.TraduzTag(156, ValidaLicencaTokenStep.Title);
        lblIntegracoes.Text = Translate.TraduzTag(Convert.ToInt32(lblIntegracoes.Tag), lblIntegracoes.Text);
        lblTokenLicenca.Text = Translate.TraduzTag(Convert.ToInt32(lblTokenLicenca.Tag), lblTokenLicenca.Text);
        colIntegracaoProduto.Text = Translate.TraduzTag(Convert.ToInt32(colIntegracaoProduto.Tag), colIntegracaoProduto.Text);
        colIntegracaoId.Text = Translate.TraduzTag(Convert.ToInt32(colIntegracaoId.Tag), colIntegracaoId.Text);
        WizardSteps.CancelButton.Text = Translate.TraduzTag(Convert.ToInt32(WizardSteps.CancelButton.Tag), WizardSteps.CancelButton.Text);
        RegistroInstalacaoStep.Subtitle = Translate.TraduzTag(Convert.ToInt32(RegistroInstalacaoStep.Tag), RegistroInstalacaoStep.Subtitle);
        gbEmpresa.Text = Translate.TraduzTag(Convert.ToInt32(gbEmpresa.Tag), gbEmpresa.Text);
        lblCep.Text = Translate.TraduzTag(Convert.ToInt32(lblCep.Tag), lblCep.Text);
        lblEmpresa.Text = Translate.TraduzTag(Convert.ToInt32(lblEmpresa.Tag), lblEmpresa.Text);
        grpPessoaEmpresa.Text = Translate.TraduzTag(Convert.ToInt32(grpPessoaEmpresa.Tag), grpPessoaEmpresa.Text);
        lblContatingEmpresa.Text = Translate.TraduzTag(Convert.ToInt32(lblContatingEmpresa.Tag), lblContatingEmpresa.Text);
        lblEmailContato.Text = Translate.TraduzTag(Convert.ToInt32(lblEmailContato.Tag), lblEmailContato.Text);
        lbltelefoneEmpresa.Text = Translate.TraduzTag(Convert.ToInt32(lbltelefoneEmpresa.Tag), lbltelefoneEmpresa.Text);
        chkEnvioEmail.Text = Translate.TraduzTag(Convert.ToInt32(chkEnvioEmail.Tag), chkEnvioEmail.Text);
        lblsucessosConfig.Text = Translate.TraduzTag(Convert.ToInt32(lblsucessosConfig.Tag), lblsucessosConfig.Text);
        rbLicencaCloud.Text = Translate.TraduzTag(Convert.ToInt32(rbLicencaCloud.Tag), rbLicencaCloud.Text);
        // Hidden whatever its text. InitializeComponent does not place this button on any step, so
        // the rbLicencaCloud branch of NavegacaoTela_WelcomeStep runs only if code checks it.
        rbLicencaCloud.Visible = false;

        ConfiguracaoStep.Subtitle = Translate.TraduzTag(207, String.Empty);
        ConfiguracaoStep.Title = Translate.TraduzTag(206, Environment.NewLine);

        rbConfiguracao.Text = Translate.TraduzTag(Convert.ToInt32(rbConfiguracao.Tag), rbConfiguracao.Text);
        lblConfiguracaoIntegracoes.Text = Translate.TraduzTag(Convert.ToInt32(lblConfiguracaoIntegracoes.Tag), lblConfiguracaoIntegracoes.Text);
        colConfiguracaoProduto.Text = Translate.TraduzTag(Convert.ToInt32(colConfiguracaoProduto.Tag), colConfiguracaoProduto.Text);
        colConfiguracaoId.Text = Translate.TraduzTag(Convert.ToInt32(colConfiguracaoId.Tag), colConfiguracaoId.Text);

        // With no stored licences, the reset option is hidden and the local-licences option gets
        // the tag 187 text. Choosing that option then opens frConfiguracaoLMP instead of the token
        // step.
        if (_configCount == 0)
        {
            rbConfiguracao.Visible = false;
            rbLicencasLocais.Text = Translate.TraduzTag(187, "Não possui licenças locais") ?? string.Empty;
        }
        else
        {
            rbLicencasLocais.Text = Translate.TraduzTag(Convert.ToInt32(rbLicencasLocais.Tag), rbLicencasLocais.Text);
        }

        // In test mode the wizard starts on WelcomeStep and runs its handler at once, as if Next
        // had been pressed with the designer's default rbNewLicence choice.
        if (newIntegracao == EnumProdutoTALNEVAN.Teste)
        {
            WizardSteps.CurrentStepIndex = SetorNavegacao(WelcomeStep.Name);
            NavegacaoTela_WelcomeStep();
        }
    }

    /// <summary>
    /// Overwritten with the login e-mail and later with a removed row's database text.
    /// </summary>
    private string _guid = string.Empty;

    /// <summary>
    /// Step index to Next handler. Filled in the constructor and read by
    /// WizardSteps_NextButtonClick.
    /// </summary>
    private readonly Dictionary<int, WizardAction> navegacaoTelas = new Dictionary<int, WizardAction>();
    /// <summary>
    /// Step index to Back handler. Every entry points to NavegacaoTelaReferencia.
    /// </summary>
    private readonly Dictionary<int, WizardAction> navegacaoTelasReferencia = new Dictionary<int, WizardAction>();
    /// <summary>
    /// AssinaturaId of each stored licence, as text, in load order. Used for token validation and
    /// for the help link.
    /// </summary>
    private List<string> assinaturaId = new List<string>();
    /// <summary>
    /// Device Id of each stored licence. GetLicencaFromCloud skips the credit check for Ids in this
    /// list.
    /// </summary>
    private List<string> assinaturaDescr = new List<string>();
    /// <summary>
    /// Licence Id to Chave for devices this session may manage. It is refilled from LoginForm2 or
    /// from stored licences, extended by AdicionaLicencaCloud, and checked before a row can be
    /// removed.
    /// </summary>
    private Dictionary<string, string> dicAssinaturas = new Dictionary<string, string>();

    /// <summary>
    /// Linear search of the wizard's step collection by Name, returning the first matching position
    /// or -1. With the designer order, WelcomeStep gives 1 and FinishStep gives 8. Callers assign
    /// the result to CurrentStepIndex without checking it.
    /// </summary>
    private int SetorNavegacao(string TelaReferencia){
        if (WizardSteps.WizardSteps.Count > 0)
        {
            for (int i = 0; i < WizardSteps.WizardSteps.Count; i++)
            {
                if (WizardSteps.WizardSteps[i].Name == TelaReferencia)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Only the label text changes. Any value other than the three named environments, such as
    /// None, shows the no-environment text.
    /// </summary>
    private void DefinePanelAmbienteAtual(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.EnumAmbiente ambienteAtual)
    {
        switch (ambienteAtual)
        {
            case cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.EnumAmbiente.Homologacao:
                lblAmbienteAtual.Text = "Homologação";
                return;
            case cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.EnumAmbiente.Desenvolvimento:
                lblAmbienteAtual.Text = "Desenvolvimento";
                return;
            case cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.EnumAmbiente.Producao:
                lblAmbienteAtual.Text = "Produção";
                return;
            default:
                lblAmbienteAtual.Text = "Nenhum ambiente configurado";
                return;
        }
    }

    /// <summary>
    /// For each stored licence, parses its connection string, reads AssinaturaId from the JSON in
    /// ConfiguracaoIntegracao, adds a row to each of the three list views, and records the
    /// signature and the device Id.
    /// </summary>
    private void CarregaDadosLicencas(List<DadoLicencaLMP> ListaLicencas)
    {
        lvConfiguracaoLicencasLMPLocais.Items.Clear();
        foreach (var dado in ListaLicencas)
        {
            // A malformed connection string makes SqlConnectionStringBuilder throw
            // ArgumentException, which escapes the constructor. An empty one gives empty
            // DataSource and InitialCatalog, shown as a lone backslash.
            var connDados = new SqlConnectionStringBuilder();
            connDados.ConnectionString = dado.StringConexao;
            var config = JsonConvert.DeserializeObject<ConfiguracaoIntegracaoTO>(dado.ConfiguracaoIntegracao);
            lvConfiguracaoLicencasLMPLocais.Items.Add(dado.ProdutoDescricao);
            lvConfiguracaoLicencasLMPLocais.Items[lvConfiguracaoLicencasLMPLocais.Items.Count - 1].SubItems.Add(dado.Id);
            // Column layout used by the rest of the form: Text is the product description,
            // SubItems[1] the licence Id, and SubItems[2] 'DataSource\InitialCatalog' with the
            // full connection string in its Tag. For example, server SRV and catalog DB show as
            // SRV\DB.
            lvConfiguracaoLicencasLMPLocais.Items[lvConfiguracaoLicencasLMPLocais.Items.Count - 1].SubItems.Add(string.Format("{0}\\{1}", connDados.DataSource, connDados.InitialCatalog));
            lvConfiguracaoLicencasLMPLocais.Items[lvConfiguracaoLicencasLMPLocais.Items.Count - 1].SubItems[2].Tag = connDados.ConnectionString;

            lvIntegracoes.Items.Add(dado.ProdutoDescricao);
            lvIntegracoes.Items[lvConfiguracaoLicencasLMPLocais.Items.Count - 1].SubItems.Add(dado.Id);

            lvConfiguracaoIntegracoesLMPLocais.Items.Add(dado.ProdutoDescricao);
            lvConfiguracaoIntegracoesLMPLocais.Items[lvConfiguracaoIntegracoesLMPLocais.Items.Count - 1].SubItems.Add(dado.Id);

            assinaturaId.Add(config.AssinaturaId.ToString());
            assinaturaDescr.Add(dado.Id);
        }
    }

    /// <summary>
    /// Target of every Back mapping. It returns to StartStep when the form was opened with
    /// ShowFirstScreen, otherwise to WelcomeStep.
    /// </summary>
    private void NavegacaoTelaReferencia()
    {
        if (_showFirstScreen)
        {
            WizardSteps.CurrentStepIndex = SetorNavegacao(StartStep.Name);
        }
        else
        {
            WizardSteps.CurrentStepIndex = SetorNavegacao(WelcomeStep.Name);
        }
    }

    /// <summary>
    /// Mapped steps handle Back themselves and set Cancel, so the wizard does not also move back
    /// one step.
    /// </summary>
    private void WizardSteps_BackButtonClick(object sender, CancelEventArgs e)
    {
        if (navegacaoTelasReferencia.ContainsKey(WizardSteps.CurrentStepIndex))
        {
            navegacaoTelasReferencia[WizardSteps.CurrentStepIndex]();
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Routes WelcomeStep's Next by the checked option. The five radio buttons share flpOpcoes, so
    /// at most one of the sequential checks matches. Being async void, this method may still be
    /// awaiting licence work after the Next handler has returned.
    /// </summary>
    private async void NavegacaoTela_WelcomeStep()
    {
        if (rbNewLicence.Checked)
        {
            // AssinaturasComPermissao is static and filled below after login, so a later visit
            // skips authentication and goes straight to NewLicenceStep.
            if (talnevan.lmp.comuns.API.APICallLMP.AssinaturasComPermissao.Count > 0)
            {
                WizardSteps.CurrentStepIndex = SetorNavegacao(NewLicenceStep.Name);
            }
            else if (_newIntegracao == EnumProdutoTALNEVAN.Teste && _TalnevanDevelopment)
            {
                // Development test mode: go to the licence list, turn off debug mode, point the
                // API at the current environment's portal and ask for one licence at once.
                // Cancelling that dialog exits the application.
                WizardSteps.CurrentStepIndex = SetorNavegacao(NewLicenceStep.Name);
                cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.ModoDebugPermitido = false;
                talnevan.lmp.comuns.API.APICallLMP.PortalFenleLor = priralix.iot.cloud.prix.core.Constantes.Canais.CanalFenleLor(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente());
                DefinePanelAmbienteAtual(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AmbienteSelecionado);

                using (LicenseConnectionForm dialog = new LicenseConnectionForm(_TalnevanDevelopment, _Ambiente))
                {
                    await AdicionaLicencaCloud(dialog, true);
                }
            }
            else if (!_usuarioAutenticado)
            {
                // Debug mode is switched off before login. modoTeste only inverts the last
                // LoginForm2 argument.
                cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.ModoDebugPermitido = false;
                bool modoTeste = false;
                if (_newIntegracao == EnumProdutoTALNEVAN.Teste)
                {
                    modoTeste = true;
                }

                using (LoginForm2 login = new LoginForm2(_reVincularDispositivos, _configCount, _TalnevanDevelopment, !modoTeste))
                {
                    talnevan.lmp.comuns.API.APICallLMP.PortalFenleLor = priralix.iot.cloud.prix.core.Constantes.Canais.CanalFenleLor(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente());
                    // Modal. The e-mail, authentication state and signatures below are read after
                    // it closes.
                    login.ShowDialog();
                    DefinePanelAmbienteAtual(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AmbienteSelecionado);
                    _guid = login.GetUserEmail();
                    _usuarioAutenticado = login.IsAuthenticated();
                    dicAssinaturas = login.GetUserData();

                    // Yes means go straight to adding a cloud licence. The infrastructure button
                    // is hidden, and a cancel in LicenseConnectionForm returns to WelcomeStep
                    // instead of exiting.
                    if (login.DialogResult == DialogResult.Yes)
                    {
                        WizardSteps.CurrentStepIndex = SetorNavegacao(NewLicenceStep.Name);
                        btInserirInfra.Visible = false;
                        login.Close();

                        using (LicenseConnectionForm dialog = new LicenseConnectionForm(_TalnevanDevelopment, _Ambiente))
                        {
                            talnevan.lmp.comuns.API.APICallLMP.PortalFenleLor = priralix.iot.cloud.prix.core.Constantes.Canais.CanalFenleLor(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente());
                            await AdicionaLicencaCloud(dialog, false);
                        }
                    }
                    else if (login.DialogResult == DialogResult.Cancel && _newIntegracao == EnumProdutoTALNEVAN.Teste)
                    {
                        // Cancelling login in test mode ends the whole application, not just this
                        // form.
                        System.Windows.Forms.Application.Exit();
                    }
                }
            }

            // Runs after a successful login in the same click, or on any later click once
            // authenticated.
            if (_usuarioAutenticado)
            {
                if (dicAssinaturas.Count > 0)
                {
                    // Each signature not already shown as a row (matched on the Id column) and not
                    // yet permitted is added to the static permission map. Keys already present
                    // are skipped, so Add does not throw.
                    foreach (KeyValuePair<string, string> assinatura in dicAssinaturas)
                    {
                        bool existeNaLista = false;
                        foreach (ListViewItem item in lvConfiguracaoLicencasLMPLocais.Items)
                        {
                            if (item.SubItems[1].Text == assinatura.Key)
                            {
                                existeNaLista = true;
                                break;
                            }
                        }

                        if (!existeNaLista && !talnevan.lmp.comuns.API.APICallLMP.AssinaturasComPermissao.ContainsKey(assinatura.Key))
                        {
                            talnevan.lmp.comuns.API.APICallLMP.AssinaturasComPermissao.Add(assinatura.Key, assinatura.Value);
                        }
                    }
                    // Advances even when every signature was already present.
                    WizardSteps.CurrentStepIndex = SetorNavegacao(NewLicenceStep.Name);
                }
                else
                {
                    // Authenticated but with no signatures: an error is shown and the wizard stays
                    // on WelcomeStep.
                    HelperLMP.MostrarMensagem(Translate.TraduzTag(116, StringResources.pg(1741914984)) ?? string.Empty, Translate.TraduzTag(173, StringResources.pg(1741922137)) ?? string.Empty, MessageBoxIcon.Error);
                }
            }
        }

        if (rbHardkey.Checked)
        {
            WizardSteps.CurrentStepIndex = SetorNavegacao(HardkeyStep.Name);
        }

        if (rbLocal.Checked)
        {
            WizardSteps.CurrentStepIndex = SetorNavegacao(LocalHardkeyStep.Name);
        }

        if (rbLicencasLocais.Checked)
        {
            // With stored licences, the token step is shown. Without them, frConfiguracaoLMP opens
            // modally and the wizard stays here.
            if (_configCount > 0)
            {
                WizardSteps.CurrentStepIndex = SetorNavegacao(ValidaLicencaTokenStep.Name);
            }
            else
            {
                using (var frConfiguracao = new frConfiguracaoLMP())
                {
                    frConfiguracao.ShowDialog();
                }
            }
        }

        if (rbLicencaCloud.Checked)
        {
            // Rebuilds permissions from the saved configuration instead of logging in. It takes
            // the environment from AmbienteIoT when set, then sets the portal and the label, then
            // builds both maps from the stored Id and Chave.
            ConfiguracaoLMP conf = new ConfiguracaoLMP();
            conf.Le();
            string ambiente = conf.AmbienteIoT;

            if (!string.IsNullOrEmpty(ambiente))
            {
                // String overload of DefineAmbiente. An empty AmbienteIoT leaves the current
                // environment as it is.
                cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.DefineAmbiente(ambiente);
            }

            talnevan.lmp.comuns.API.APICallLMP.PortalFenleLor = priralix.iot.cloud.prix.core.Constantes.Canais.CanalFenleLor(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente());
            DefinePanelAmbienteAtual(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AmbienteSelecionado);

            // ToDictionary throws ArgumentException if two stored licences share an Id. The static
            // map is replaced here, not merged.
            dicAssinaturas = conf.DadosLicencaLMP.ToDictionary(ss => ss.Id, ss => ss.Chave);
            talnevan.lmp.comuns.API.APICallLMP.AssinaturasComPermissao = conf.DadosLicencaLMP.ToDictionary(ss => ss.Id, ss => ss.Chave);

            WizardSteps.CurrentStepIndex = SetorNavegacao(NewLicenceStep.Name);
        }

        if (rbConfiguracao.Checked)
        {
            WizardSteps.CurrentStepIndex = SetorNavegacao(ConfiguracaoStep.Name);
        }
    }

    /// <summary>
    /// Shows a LicenseConnectionForm. On OK, it asks the cloud which product the entered Id belongs
    /// to and rejects it if the list already holds that product or the same server and catalog;
    /// otherwise it appends a row and records the Id and Chave. Cancel either exits the application
    /// or returns to WelcomeStep, as sairAoCancelar chooses. Any other dialog result does nothing.
    /// </summary>
    private async Task AdicionaLicencaCloud(LicenseConnectionForm dialog, bool sairAoCancelar)
    {
        talnevan.lmp.comuns.API.APICallLMP.PortalFenleLor = priralix.iot.cloud.prix.core.Constantes.Canais.CanalFenleLor(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente());

        DialogResult Result = dialog.ShowDialog();
        if (Result == DialogResult.Cancel)
        {
            if (sairAoCancelar)
            {
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                WizardSteps.CurrentStepIndex = SetorNavegacao(WelcomeStep.Name);
            }
        }
        else if (Result == DialogResult.OK)
        {
            // Obtendo o produto talnevan atraves da tag
            var result = await talnevan.lmp.comuns.API.APICallLMP.ExecBuscaIdentificacaoDispositivo(dialog.GetLicenseData().Id, null);
            // Only ProdutoTALNEVANDescricao is used from the response, as the row's product text
            // and for the duplicate check.
            var resultObj = JsonConvert.DeserializeObject<ConfiguracaoIntegracaoTO>(result.RetornoString);

            bool existeProduto = false;
            bool existeStringConexao = false;

            // The dialog's connection string is parsed once and compared in the same
            // 'server\catalog' form as existing rows.
            var con = new SqlConnectionStringBuilder(dialog.GetLicenseData().StringConexao);

            // The scan stops at the first row that matches either way. The product description is
            // compared first, so a row matching both reports the product duplicate.
            foreach (ListViewItem item in lvConfiguracaoLicencasLMPLocais.Items)
            {
                if (item.Text == resultObj.ProdutoTALNEVANDescricao)
                {
                    existeProduto = true;
                    break;
                }
                else if (item.SubItems[2].Text == con.DataSource + @"\" + con.InitialCatalog)
                {
                    existeStringConexao = true;
                    break;
                }
            }

            if (existeStringConexao)
            {
                HelperLMP.MostrarMensagem(Translate.TraduzTag(193, "Já existe uma licença com o mesmo string de conexão."), MessageBoxIcon.Error);
            }
            else if (existeProduto)
            {
                HelperLMP.MostrarMensagem(Translate.TraduzTag(194, "Já existe uma licença deste equipamento na lista."), MessageBoxIcon.Error);
            }
            else
            {
                var connExtString = new SqlConnectionStringBuilder(dialog.GetLicenseData().StringConexao);
                // Same column layout as CarregaDadosLicencas: product, Id, then 'server\catalog'
                // with the full connection string in the Tag.
                ListViewItem newIntegracao = new ListViewItem(resultObj.ProdutoTALNEVANDescricao.ToString()) { SubItems = { dialog.GetLicenseData().Id, connExtString.DataSource + @"\" + connExtString.InitialCatalog } };
                newIntegracao.SubItems[2].Tag = connExtString.ConnectionString;
                lvConfiguracaoLicencasLMPLocais.Items.Add(newIntegracao);

                if (dicAssinaturas == null)
                    dicAssinaturas = new Dictionary<string, string>();

                // An Id already present keeps its first Chave.
                if (!dicAssinaturas.ContainsKey(dialog.GetLicenseData().Id))
                {
                    dicAssinaturas.Add(dialog.GetLicenseData().Id, dialog.GetLicenseData().Chave);
                }
            }
        }
    }

    /// <summary>
    /// Registration step. The checkbox skips registration and finishes. Otherwise, valid fields and
    /// a successful API call are needed to reach FinishStep, and any failure leaves the wizard
    /// here.
    /// </summary>
    private void NavegacaoTela_RegistroInstalacaoStep()
    {
        if (chkEnvioEmail.Checked)
        {
            WizardSteps.CurrentStepIndex = SetorNavegacao(FinishStep.Name);
            return;
        }

        if (ValidaDadosInstalacao())
        {
            // The hardkey list and the service information are sent as JSON strings inside the
            // registration record.
            List<InfoHK> hardkeys = new ControleHK().InicializaHardKey();
            // LMPApiCall has its own portal setting, separate from APICallLMP's, so it is set here
            // before the call.
            cloud.zalvivik.LMP.Shared.API.LMPApiCall.PortalFenleLor = priralix.iot.cloud.prix.core.Constantes.Canais.CanalFenleLor(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente());

            InfoRegistroLMP registro = new InfoRegistroLMP();
            registro.Empresa = txtEmpresa.Text;
            registro.CEP = txtCep.Text;
            registro.Contato = txtContato.Text;
            registro.EmailContato = txtEmailContato.Text;
            registro.TelefoneContato = txtTelefoneContato.Text;
            registro.DadosLicenca = JsonConvert.SerializeObject(hardkeys);
            registro.DadosEquipamento = JsonConvert.SerializeObject(HelperLMP.ObtemInformacosServico());

            ProxySettingsTO proxy = HelperLMP.MontaProxySettingsLMP();
            ResultCallApi resultado = cloud.zalvivik.LMP.Shared.API.LMPApiCall.ExecutaApiRegisterLMPInstallation(registro, proxy, null);
            // Success needs both a success status code and no captured error. Either one alone
            // leads to the warning below.
            if (resultado.IsSuccessStatusCode && resultado.Erro == null)
            {
                WizardSteps.CurrentStepIndex = SetorNavegacao(FinishStep.Name);
                return;
            }

            HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Atenção") ?? string.Empty, Translate.TraduzTag(118, StringResources.pg(1741921949)) ?? string.Empty, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Appends a marker for each missing field, so a single message names every gap. Returns false
    /// only when at least one field is missing; e-mail and phone formats are not checked.
    /// </summary>
    private bool ValidaDadosInstalacao()
    {
        bool valido = true;
        string camposFaltantes = string.Empty;

        if (string.IsNullOrEmpty(txtEmpresa.Text))
        {
            camposFaltantes += StringResources.pg(1741921906);
        }
        // A MaskedTextBox with default formatting keeps its literal characters in Text even when
        // nothing is typed, so the trimmed text is compared to a resource string instead of using
        // IsNullOrEmpty.
        if (txtCep.Text.Trim() == StringResources.pg(1741915837))
        {
            camposFaltantes += StringResources.pg(1741921799);
        }
        if (string.IsNullOrEmpty(txtContato.Text))
        {
            camposFaltantes += StringResources.pg(1741921811);
        }
        if (string.IsNullOrEmpty(txtEmailContato.Text))
        {
            camposFaltantes += StringResources.pg(1741921836);
        }
        if (txtTelefoneContato.Text.Trim() == StringResources.pg(1741915733))
        {
            camposFaltantes += StringResources.pg(1741921855);
        }

        if (!string.IsNullOrEmpty(camposFaltantes))
        {
            valido = false;
            HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Atenção") ?? string.Empty, Translate.TraduzTag(119, StringResources.pg(1741921740)) + Environment.NewLine + "Erro: " + camposFaltantes, MessageBoxIcon.Exclamation);
        }
        return valido;
    }

    /// <summary>
    /// Registers hardkeys on the server. With at least one, it saves a fresh non-cloud
    /// configuration with no licences and no environment, using Salva(true), and moves to the
    /// registration form. If none are found, it shows a warning and stays.
    /// </summary>
    private void NavegacaoTela_HardkeyStep()
    {
        if (ControleHK.RegistraHardkeysServidor() > 0)
        {
            ConfiguracaoLMP config = new ConfiguracaoLMP
            {
                LicencaCloud = false,
                AmbienteIoT = string.Empty
            };
            config.DadosLicencaLMP.Clear();
            config.Salva(true);
            WizardSteps.CurrentStepIndex = SetorNavegacao(RegistroInstalacaoStep.Name);
            return;
        }

        HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Atenção") ?? string.Empty, Translate.TraduzTag(120, "Não existem hardkeys suportadas pelo componente nesta máquina.") ?? string.Empty, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// StartStep's Next. With ShowFirstScreen it goes straight to NewLicenceStep, bypassing the
    /// WelcomeStep choices and the login.
    /// </summary>
    private void NavegacaoTela_StartStep()
    {
        if (_showFirstScreen)
        {
            WizardSteps.CurrentStepIndex = SetorNavegacao(NewLicenceStep.Name);
            return;
        }
        WizardSteps.CurrentStepIndex = SetorNavegacao(WelcomeStep.Name);
    }

    /// <summary>
    /// Commits the licence list to the cloud configuration. It needs rows or a prior removal. The
    /// wizard moves to FinishStep only when GetLicencaFromCloud returns true, or when removals
    /// emptied the list.
    /// </summary>
    private async void NavegacaoTela_NewLicenceStep()
    {
        if (lvConfiguracaoLicencasLMPLocais.Items.Count > 0 || _novaLicenca)
        {
            Boolean quit = true;
            // The cursor reset sits in finally after the awaits, so the cursor returns to default
            // even if a call throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                cloud.zalvivik.LMP.Shared.API.LMPApiCall.PortalFenleLor = priralix.iot.cloud.prix.core.Constantes.Canais.CanalFenleLor(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente());

                // Busca dados das licencas criadas pelo Cloud
                ConfiguracaoLMP config = new ConfiguracaoLMP();
                // Loaded, then reset: the cloud flag is set and the licence list emptied, so only
                // rows that succeed in GetLicencaFromCloud end up saved.
                config.Le();
                config.LicencaCloud = true;
                config.DadosLicencaLMP.Clear();

                // All rows removed: save the emptied cloud configuration with no environment. A
                // failure is logged and shown, but quit stays true and the wizard still finishes.
                if (lvConfiguracaoLicencasLMPLocais.Items.Count == 0 && _novaLicenca)
                {
                    try
                    {
                        config.AmbienteIoT = string.Empty;
                        config.Salva(true);
                    }
                    catch (System.Exception ex)
                    {
                        talnevan.lmp.comuns.Log.LoggerLMP.GeraLog("Atencao: Limpando HardKey service - " + ex.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Error);
                        HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Atenção") ?? string.Empty, Translate.TraduzTag(121, "Erro ao Limpar HardKey.") ?? string.Empty, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Rows whose database already holds other Ids are collected first, so the user
                    // can confirm before those Ids are replaced.
                    Dictionary<string, List<string>> dicConfiguracaoObsoletas = QuaisModulosEhNecessarioPrecess();
                    if (dicConfiguracaoObsoletas.Count > 0)
                    {
                        string configuracaoFormatada = FormataMostraConfiguracoesObsoletas(dicConfiguracaoObsoletas);
                        DialogResult result = HelperLMP.MostrarMensagemSimNao(Translate.TraduzTag(137, "Atenção") ?? string.Empty, Translate.TraduzTag(135, "Esse ID do dispositivo possui IDs de software que serão desassociados e desativados em nossa plataforma:") + Environment.NewLine + configuracaoFormatada + Environment.NewLine + Translate.TraduzTag(136, "Deseja continuar?"), MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            // The confirmed map is passed on, so the affected databases get their
                            // modules cleared.
                            quit = await GetLicencaFromCloud(quit, config, dicConfiguracaoObsoletas);
                        }
                        else
                        {
                            // Declining keeps the user on NewLicenceStep with nothing saved.
                            quit = false;
                        }
                    }
                    else
                    {
                        // No obsolete Ids: fetch without forcing any module clearing.
                        quit = await GetLicencaFromCloud(quit, config);
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            if (quit)
            {
                WizardSteps.CurrentStepIndex = SetorNavegacao(FinishStep.Name);
            }
        }
        else
        {
            HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Atenção") ?? string.Empty, Translate.TraduzTag(122, "Consulte a licença antes de prosseguir com o uso da licença cloud") ?? string.Empty, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Lists at most ten entries, each a resource prefix plus 'database: id', joined by commas.
    /// After the tenth, each further key adds one to added and stops its inner loop. Example: one
    /// database with 12 old Ids gives ten entries and ' + 1 modules'. Databases with 8 and 5 Ids
    /// also give ten entries and ' + 1 modules'.
    /// </summary>
    private string FormataMostraConfiguracoesObsoletas(Dictionary<string, List<string>> dicConfiguracaoObsoletas)
    {
        List<string> configuracao = new List<string>();
        int cont = 1;
        int show = 10;
        int added = 0;
        foreach (var item1 in dicConfiguracaoObsoletas.Keys)
        {
            foreach (var item2 in dicConfiguracaoObsoletas[item1])
            {
                if (cont++ <= show)
                {
                    configuracao.Add(StringResources.pg(1741921687) + item1 + ": " + item2);
                }
                else {
                    added++;
                    break;
                }
            }
        }
        string configuracaoFormatada = string.Join(", ", configuracao);
        if (added > 0)
            configuracaoFormatada += string.Format(" + {0} modules", added);
        return configuracaoFormatada;
    }

    /// <summary>
    /// For each row, reads the Ids stored in that row's database and keeps the list when it is
    /// non-empty and lacks the row's own Id. The result is keyed by the 'server\catalog' text, and
    /// a repeated key keeps the first list.
    /// </summary>
    private Dictionary<string, List<string>> QuaisModulosEhNecessarioPrecess()
    {
        Dictionary<string, List<string>> dicConfiguracaoObsoletas = new Dictionary<string, List<string>>();
        for (int i = 0; i < lvConfiguracaoLicencasLMPLocais.Items.Count; i++)
        {
            List<string> ips;
            // connString holds the row's Id column, and dispoId holds the connection string from
            // the SubItems[2] Tag. These are what the Contains check and GetIdsPrevious receive.
            string connString = lvConfiguracaoLicencasLMPLocais.Items[i].SubItems[1].Text;
            string dispoId = Alnolor.Componentes.Metodos.NullAsString(lvConfiguracaoLicencasLMPLocais.Items[i].SubItems[2].Tag);
            string produtoDescricao = lvConfiguracaoLicencasLMPLocais.Items[i].SubItems[2].Text;

            ips = GetIdsPrevious(dispoId);
            if (ips.Count > 0 && !ips.Contains(connString))
            {
                if(!dicConfiguracaoObsoletas.ContainsKey(produtoDescricao))
                    dicConfiguracaoObsoletas.Add(produtoDescricao, ips);
            }
        }

        return dicConfiguracaoObsoletas;
    }

    /// <summary>
    /// Queries ser_tip_id values in ascending order from the given database and returns them as
    /// strings. A null or empty connection string returns an empty list without connecting.
    /// Concatenating with "" turns a DBNull value into an empty string.
    /// </summary>
    private List<string> GetIdsPrevious(string connectionString)
    {
        List<string> retorno = new List<string>();
        if (!string.IsNullOrEmpty(connectionString))
        {
            using (DispositivoIoTNegocio neg = new DispositivoIoTNegocio() { StringConexao = connectionString })
            {
                foreach (DataRow row in neg.ListaRegistros("select ser_tip_id from sertip order by ser_tip_id", false).Tables[0].Select())
                {
                    retorno.Add("" + row[0]);
                }
            }
        }
        return retorno;
    }

    /// <summary>
    /// Overload for the case with no obsolete Ids. The empty map keeps forceUpdate false for every
    /// row.
    /// </summary>
    private async Task<Boolean> GetLicencaFromCloud(bool newInstallLicLMPCloud, ConfiguracaoLMP config)
    {
        return await GetLicencaFromCloud(newInstallLicLMPCloud, config, new Dictionary<string, List<string>>());
    }

    /// <summary>
    /// Processes each row in order while newInstallLicLMPCloud stays true: look up the device,
    /// check activation credit for devices not loaded from the stored configuration, clear local
    /// modules when needed, fetch the licences, then add them to config and save. The first failed
    /// fetch sets the flag false, which ends the loop and becomes the return value. Rows skipped
    /// for a failed lookup or no credit leave the flag true.
    /// </summary>
    private async Task<bool> GetLicencaFromCloud(bool newInstallLicLMPCloud, ConfiguracaoLMP config, Dictionary<string, List<string>> dicConfiguracaoObsoletas)
    {
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            bool permitirBuscar = true;
            string idsSemCredito = string.Empty;

            for (int i = 0; i < lvConfiguracaoLicencasLMPLocais.Items.Count && newInstallLicLMPCloud; i++)
            {
                // Trás qual a Integração o ID Cloud pertence, Nome e Assinatura
                var result = await talnevan.lmp.comuns.API.APICallLMP.ExecBuscaIdentificacaoDispositivo(lvConfiguracaoLicencasLMPLocais.Items[i].SubItems[1].Text, null);
                if (!result.Sucesso)
                {
                    HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Atenção") ?? string.Empty, Translate.TraduzTag(185, StringResources.pg(1741920699)) ?? string.Empty, MessageBoxIcon.Error);
                    // A failed identification skips only this row. The loop goes on, and this row
                    // is not saved.
                    continue;
                }

                var dados = JsonConvert.DeserializeObject<ConfiguracaoIntegracaoTO>(result.RetornoString);
                // Credit is checked only for devices not in assinaturaDescr, pairing the device Id
                // with this machine's MAC address.
                if (!assinaturaDescr.Contains(dados.Dispositivo_ID))
                {
                    var credito = await talnevan.lmp.comuns.API.APICallLMP.ExecVerificaCreditoAtivacao(JsonConvert.SerializeObject(new DeviceMacPair<string, string>(dados.Dispositivo_ID, HelperLMP.GetMacAddress())), null);
                    permitirBuscar = credito.Sucesso;
                }

                if (permitirBuscar)
                {
                    string dispositivoId = dados.Dispositivo_ID;
                    string chave = dados.Chave;
                    string connectionString = Alnolor.Componentes.Metodos.NullAsString(lvConfiguracaoLicencasLMPLocais.Items[i].SubItems[2].Tag);
                    string bancoDados = lvConfiguracaoLicencasLMPLocais.Items[i].SubItems[2].Text;
                    string produtoDescricao = dados.ProdutoTALNEVANDescricao;

                    bool forceUpdate = false;
                    List<string> idsAnteriores;
                    // Forces module clearing when this database's obsolete list exists, is
                    // non-empty and lacks this device Id. TryGetValue keys on the same
                    // 'server\catalog' text that QuaisModulosEhNecessarioPrecess used.
                    if (dicConfiguracaoObsoletas.TryGetValue(bancoDados, out idsAnteriores) && idsAnteriores.Count > 0 && !idsAnteriores.Contains(dispositivoId))
                    {
                        forceUpdate = true;
                    }
                    // Compares the environment saved in config with the current one.
                    // config.AmbienteIoT is updated after each successful row, so later rows in
                    // the same run clear modules only when forced.
                    AtualizaModulosIDLicencaLocal(config.AmbienteIoT, cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente(), connectionString, forceUpdate);

                    ProxySettingsTO proxy = HelperLMP.MontaProxySettingsLMP();

                    //boolean retorno do metodo
                    bool deuCerto = false;

                    // The V2 call is tried first, and deuCerto records whether it succeeded, which
                    // decides whether DadosEstendidos is read below. A failed V2 status falls back
                    // to the older call.
                    var resultGetLMPData = cloud.zalvivik.LMP.Shared.API.LMPApiCall.ExecutaApiGetLMPDataV2(dispositivoId, chave, true, System.Environment.MachineName, HelperLMP.GetMacAddress(), proxy, false, null, false);

                    if (resultGetLMPData.IsSuccessStatusCode)
                    {
                        deuCerto = true;
                    }
                    else
                    {
                        resultGetLMPData = cloud.zalvivik.LMP.Shared.API.LMPApiCall.ExecutaApiGetLMPData(dispositivoId, chave, proxy, null);
                    }

                    if (resultGetLMPData.IsSuccessStatusCode && resultGetLMPData.Erro == null)
                    {
                        // RetornoObj is cast directly, so a different object type would throw
                        // InvalidCastException.
                        var jsonConsulta = (ContainerLicencasLMP)resultGetLMPData.RetornoObj;

                        jsonConsulta.ServidorReferencia = System.Environment.MachineName;

                        DadoLicencaLMP dadoLicenca = new DadoLicencaLMP();
                        if (deuCerto)
                        {
                            dadoLicenca.ConfiguracaoIntegracao = jsonConsulta.DadosEstendidos.OpcoesIntegracao;
                            jsonConsulta.DadosEstendidos.VersaoLMP = StringResources.pg(1741920886);
                        }
                        dadoLicenca.Id = dispositivoId;
                        dadoLicenca.Chave = chave;
                        dadoLicenca.StringConexao = connectionString;
                        // The whole container, with ServidorReferencia set to this machine, is
                        // stored zipped as Base64.
                        dadoLicenca.LicencasAtuais = cloud.zalvivik.comuns.portable.Static.MetodosShared.ZipObjToBase64(jsonConsulta);
                        dadoLicenca.ProdutoDescricao = produtoDescricao;
                        dadoLicenca.EmailUsuario = lvConfiguracaoLicencasLMPLocais?.Items[i]?.SubItems[2]?.Text;

                        config.DadosLicencaLMP.Add(dadoLicenca);
                        config.AmbienteIoT = cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente();
                        // Inside the loop the flag is still true here, so config is saved after
                        // every successful row. Rows finished before a later failure stay saved.
                        if (newInstallLicLMPCloud)
                        {
                            config.Salva(true);
                            if (deuCerto)
                                config.RegistraDadosEstendidos(dadoLicenca, jsonConsulta, dadoLicenca.LicencasAtuais);
                        }
                    }
                    else
                    {
                        // Clearing the flag ends the loop and makes the caller stay on
                        // NewLicenceStep.
                        newInstallLicLMPCloud = false;

                        // Reaching here with a success status means Erro was set, so its message
                        // is shown. A failed status shows the status code instead.
                        if (resultGetLMPData.IsSuccessStatusCode)
                        {
                            HelperLMP.MostrarMensagem(Translate.TraduzTag(123, "Maquina COD STATUS: 500") + Environment.NewLine + dispositivoId + Environment.NewLine + "Erro: " + FormataResultado_CallApi(resultGetLMPData), MessageBoxIcon.Error);
                        }
                        else
                        {
                            HelperLMP.MostrarMensagem(string.Format("{0}\n ID: {1} Status Code: {2}", Translate.TraduzTag(123, "Maquina COD STATUS: 500"), dispositivoId, resultGetLMPData.StatusCode), MessageBoxIcon.Error);
                        }

                        // The full API result is logged as JSON.
                        talnevan.lmp.comuns.Log.LoggerLMP.GeraLog(Translate.TraduzTag(161, "Retorno da api de licencas lmp: ") + Environment.NewLine + JsonConvert.SerializeObject(resultGetLMPData), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Error);
                    }
                }
                else
                {
                    // Devices without credit are collected one per line and reported together
                    // after the loop.
                    idsSemCredito = idsSemCredito + Environment.NewLine + dados.Dispositivo_ID;
                }
            }

            if (idsSemCredito.Length > 0)
            {
                HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Atenção") ?? string.Empty, Translate.TraduzTag(202, StringResources.pg(1741920536)) + idsSemCredito + Environment.NewLine + Translate.TraduzTag(203, StringResources.pg(1741920546)), MessageBoxIcon.Error);
            }

            // True unless a licence fetch failed. NavegacaoTela_NewLicenceStep advances to
            // FinishStep on true.
            return newInstallLicLMPCloud;
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Returns the captured error's message, or a fixed no-details text when there is no result or
    /// no error.
    /// </summary>
    private string FormataResultado_CallApi(ResultCallApi resultGetLMPData)
    {
        if(resultGetLMPData != null && resultGetLMPData.Erro != null)
        {
            return resultGetLMPData.Erro.Message.ToString();
        }
        return "Sem mais detalhes.";
    }

    /// <summary>
    /// Runs a command kept in StringResources against the given database, but only when the
    /// environment changed or forceUpdate is set. An empty connection string does nothing. Any
    /// exception becomes a message box, so the caller's licence fetch continues.
    /// </summary>
    private void AtualizaModulosIDLicencaLocal(string ambienteAnterior, string ambienteAtual, string connectionString, bool forceUpdate)
    {
        if (ambienteAnterior != ambienteAtual || forceUpdate)
        {
            try
            {
                if (!string.IsNullOrEmpty(connectionString))
                {
                    using (talnevan.lmp.comuns.Negocio.DispositivoIoTNegocio configLocalDB = new talnevan.lmp.comuns.Negocio.DispositivoIoTNegocio())
                    {
                        configLocalDB.StringConexao = connectionString;
                        configLocalDB.ExecutaComando(StringResources.pg(1741921552), null);
                        // Logs Codigo from the business object after the command runs.
                        talnevan.lmp.comuns.Log.LoggerLMP.GeraLog(StringResources.pg(1741921599) + configLocalDB.Codigo + StringResources.pg(1741921479), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Informacao);
                    }
                }
            }
            catch (System.Exception)
            {
                HelperLMP.MostrarMensagem(Translate.TraduzTag(125, "Erro ao tentar limpar modulos da maquina") ?? string.Empty, MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// After confirmation, resets the stored configuration to an empty cloud one with no
    /// environment, saves it and finishes. Answering No keeps the user on this step.
    /// </summary>
    private void NavegacaoTela_ConfiguracaoStep()
    {
        if (HelperLMP.MostrarMensagemSimNao(Translate.TraduzTag(137, "Atenção"), Translate.TraduzTag(230, StringResources.pg(1741921312)), MessageBoxIcon.Exclamation) == DialogResult.Yes)
        {
            ConfiguracaoLMP config = new ConfiguracaoLMP();
            config.Le();
            config.DadosLicencaLMP.Clear();
            config.LicencaCloud = true;
            config.AmbienteIoT = string.Empty;
            config.Salva(true);
            WizardSteps.CurrentStepIndex = SetorNavegacao(FinishStep.Name);
        }
    }

    /// <summary>
    /// The token is checked by btValidarToken. Next here only finishes.
    /// </summary>
    private void NavegacaoTela_ValidaLicencaTokenStep()
    {
        WizardSteps.CurrentStepIndex = SetorNavegacao(FinishStep.Name);
    }

    /// <summary>
    /// Local-hardkey path. It works like the server path but saves with false and goes straight to
    /// FinishStep, without the registration form.
    /// </summary>
    private void NavegacaoTela_LocalHardkeyStep()
    {
        if (ControleHK.RegistraHardkeysLocal() > 0)
        {
            ConfiguracaoLMP config = new ConfiguracaoLMP
            {
                LicencaCloud = false,
                AmbienteIoT = string.Empty
            };
            config.DadosLicencaLMP.Clear();
            config.Salva(false);
            WizardSteps.CurrentStepIndex = SetorNavegacao(FinishStep.Name);
            return;
        }

        HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Atenção") ?? string.Empty, Translate.TraduzTag(120, "Não existem hardkeys suportadas pelo componente nesta máquina.") ?? string.Empty, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// Asks for confirmation before closing. No leaves the form open.
    /// </summary>
    private void WizardSteps_CancelButtonClick(object sender, EventArgs e)
    {
        if (HelperLMP.MostrarMensagemSimNao(Translate.TraduzTag(45, "Deseja sair") ?? string.Empty, Translate.TraduzTag(138, "Confirmação") ?? string.Empty, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            Close();
        }
    }

    private void WizardSteps_FinishButtonClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Runs the handler registered for the current step and cancels the wizard's own advance, so
    /// the handler alone decides the next index. FinishStep has no entry and keeps the default
    /// behaviour.
    /// </summary>
    private void WizardSteps_NextButtonClick(object sender, Alnolor.Componentes.Wizard.GenericCancelEventArgs<Alnolor.Componentes.Wizard.WizardControl> e)
    {
        if (navegacaoTelas.ContainsKey(WizardSteps.CurrentStepIndex))
        {
            navegacaoTelas[WizardSteps.CurrentStepIndex]();
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Appends the translated tag 53 and a resource suffix to the already translated title. Setting
    /// SelectedItem raises cbIdiomas_SelectedIndexChanged, which saves nothing when the mapped
    /// value equals the current language file.
    /// </summary>
    private void LoginForm_Load(object sender, EventArgs e)
    {
        this.Text += " - " + Translate.TraduzTag(53, "Configurador") + StringResources.pg(1741919055);
        // The stored name PortuguesBR is shown as the combo's first entry. Other language names
        // are used as the item directly.
        if (Translate.valueLanguageFile.Equals("PortuguesBR"))
        {
            cbIdiomas.SelectedItem = StringResources.pg(1741919082);
        }
        else
        {
            cbIdiomas.SelectedItem = Translate.valueLanguageFile;
        }
    }

    /// <summary>
    /// Opens frConfiguracaoLMP modally. Nothing is read back from it here.
    /// </summary>
    private void btInserirInfra_Click(object sender, EventArgs e)
    {
        using (LMPStatus.frConfiguracaoLMP frConfiguracao = new LMPStatus.frConfiguracaoLMP())
        {
            frConfiguracao.ShowDialog();
        }
    }

    /// <summary>
    /// Same lookup and duplicate rules as AdicionaLicencaCloud, but the new row's Id and Chave are
    /// not added to dicAssinaturas. btRemoverDispLocHK therefore refuses to remove the row unless
    /// that Id was permitted another way.
    /// </summary>
    private async void btPesquisaLicenca_Click(object sender, EventArgs e)
    {
        using (LicenseConnectionForm dialog = new LicenseConnectionForm(_TalnevanDevelopment, _Ambiente))
        {
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Trás qual a Integração o ID Cloud pertence, Nome e Assinatura
                var result = await talnevan.lmp.comuns.API.APICallLMP.ExecBuscaIdentificacaoDispositivo(dialog.GetLicenseData().Id, null);
                var dados = JsonConvert.DeserializeObject<ConfiguracaoIntegracaoTO>(result.RetornoString);

                var produtoExistenteNaLista = false;
                var stringConexaoExistente = false;
                foreach (ListViewItem item in lvConfiguracaoLicencasLMPLocais.Items)
                {
                    var conn = new SqlConnectionStringBuilder(dialog.GetLicenseData().StringConexao);
                    if (item.Text == dados.ProdutoTALNEVANDescricao)
                    {
                        produtoExistenteNaLista = true;
                        break;
                    }
                    else if (item.SubItems[2].Text == conn.DataSource + @"\" + conn.InitialCatalog)
                    {
                        stringConexaoExistente = true;
                        break;
                    }
                }

                if (stringConexaoExistente)
                {
                    HelperLMP.MostrarMensagem(Translate.TraduzTag(193, "Já existe uma licença com o mesmo string de conexão."), MessageBoxIcon.Error);
                }
                else if (produtoExistenteNaLista)
                {
                    HelperLMP.MostrarMensagem(Translate.TraduzTag(194, "Já existe uma licença deste equipamento na lista."), MessageBoxIcon.Error);
                }
                else
                {
                    var connDados = new SqlConnectionStringBuilder();
                    connDados.ConnectionString = dialog.GetLicenseData().StringConexao;

                    lvConfiguracaoLicencasLMPLocais.Items.Add(dados.ProdutoTALNEVANDescricao.ToString());
                    lvConfiguracaoLicencasLMPLocais.Items[lvConfiguracaoLicencasLMPLocais.Items.Count - 1].SubItems.Add(dialog.GetLicenseData().Id);
                    lvConfiguracaoLicencasLMPLocais.Items[lvConfiguracaoLicencasLMPLocais.Items.Count - 1].SubItems.Add(string.Format("{0}\\{1}", connDados.DataSource, connDados.InitialCatalog));
                    lvConfiguracaoLicencasLMPLocais.Items[lvConfiguracaoLicencasLMPLocais.Items.Count - 1].SubItems[2].Tag = connDados.ConnectionString;
                }
            }
        }
    }

    /// <summary>
    /// Removes the selected row (the list allows one selection) only when its Id is in
    /// dicAssinaturas. Removal sets _novaLicenca, so NewLicenceStep will accept an empty list.
    /// Nothing is saved until Next is pressed on NewLicenceStep.
    /// </summary>
    private void btRemoverDispLocHK_Click(object sender, EventArgs e)
    {
        if (lvConfiguracaoLicencasLMPLocais.SelectedItems.Count > 0)
        {
            if (dicAssinaturas.ContainsKey(lvConfiguracaoLicencasLMPLocais.SelectedItems[0].SubItems[1].Text))
            {
                _guid = lvConfiguracaoLicencasLMPLocais.SelectedItems[0].SubItems[2].Text.Trim();
                lvConfiguracaoLicencasLMPLocais.Items.Remove(lvConfiguracaoLicencasLMPLocais.SelectedItems[0]);
                _novaLicenca = true;
                HelperLMP.MostrarMensagem(Translate.TraduzTag(198, "Informações desse dispositivo serão atualizadas no Lmp Cloud."), MessageBoxIcon.Warning);
            }
            else
            {
                HelperLMP.MostrarMensagem(Translate.TraduzTag(195, "Você não tem permissão para remover esse dispositivo."), MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Opting out of registration disables both input groups and shows the confirmation label.
    /// NavegacaoTela_RegistroInstalacaoStep then skips validation.
    /// </summary>
    private void chkEnvioEmail_CheckedChanged(object sender, EventArgs e)
    {
        grpPessoaEmpresa.Enabled = !chkEnvioEmail.Checked;
        gbEmpresa.Enabled = !chkEnvioEmail.Checked;
        lblsucessosConfig.Visible = chkEnvioEmail.Checked;
    }

    /// <summary>
    /// Checks the typed token against the stored signature Ids. Success opens frConfiguracaoLMP; a
    /// failure or an empty box shows an error and stays here.
    /// </summary>
    private void btValidarToken_Click(object sender, EventArgs e)
    {
        if (txtTokenLicenca.Text != string.Empty)
        {
            if (LMPService.ValidaToken(txtTokenLicenca.Text, assinaturaId))
            {
                using (LMPStatus.frConfiguracaoLMP frConfiguracao = new LMPStatus.frConfiguracaoLMP())
                {
                    frConfiguracao.ShowDialog();
                }
            }
            else
            {
                HelperLMP.MostrarMensagem(Translate.TraduzTag(174, StringResources.pg(1741914307)) ?? string.Empty, MessageBoxIcon.Error);
                return;
            }
        }
        else
        {
            HelperLMP.MostrarMensagem(Translate.TraduzTag(175, StringResources.pg(1741914336)) ?? string.Empty, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Maps the combo text back to the stored language name, so the first entry becomes
    /// PortuguesBR. Only when that differs from the current language file does it show a notice,
    /// save it as the default and restart the tray icon.
    /// </summary>
    private void cbIdiomas_SelectedIndexChanged(object sender, EventArgs e)
    {
        string idioma = cbIdiomas.SelectedItem.ToString();
        if (idioma.Equals(StringResources.pg(1741919082)))
        {
            idioma = "PortuguesBR";
        }

        // The saved object sets only LinguagemDefault.
        talnevan.lmp.comuns.Config.Configuracao configuracao = new talnevan.lmp.comuns.Config.Configuracao() { LinguagemDefault = idioma };
        if (Translate.valueLanguageFile != idioma)
        {
            HelperLMP.MostrarMensagem(Translate.TraduzTag(132, StringResources.pg(1741918871)) ?? string.Empty, Translate.TraduzTag(131, StringResources.pg(1741918883)) ?? string.Empty, MessageBoxIcon.Exclamation);
            Translate.SalvarConfiguracao(configuracao);
            talnevan.lmp.comuns.Util.ReiniciaTrayIcon();
        }
    }

    /// <summary>
    /// Builds an address from the environment's API base with 'api/' removed, plus a resource path.
    /// With more than one signature a general path is used; otherwise the first signature Id is
    /// appended. Process.Start opens it with the system's default handler.
    /// </summary>
    private void topLnkHelpMaster_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (assinaturaId.Count() > 1)
        {
            System.Diagnostics.Process.Start(priralix.iot.cloud.prix.core.Constantes.Canais.CanalFenleLor(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente()).Replace("api/", string.Empty) + StringResources.pg(1741918729));
        }
        else
        {
            System.Diagnostics.Process.Start(priralix.iot.cloud.prix.core.Constantes.Canais.CanalFenleLor(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente()).Replace("api/", string.Empty) + StringResources.pg(1741918742) + assinaturaId[0]);
        }
    }

    /// <summary>
    /// Owned components are released only on an explicit dispose, then the base class cleans up.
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
    /// Creates and lays out every control. The order passed to WizardSteps.WizardSteps.AddRange
    /// fixes the indices SetorNavegacao returns: Start 0, Welcome 1, NewLicence 2, Hardkey 3,
    /// RegistroInstalacao 4, LocalHardkey 5, ValidaLicencaToken 6, Configuracao 7, Finish 8. Cancel
    /// and Finish events are wired here, Next and Back in the constructor. rbNewLicence starts
    /// checked. Most Tag values are resource strings that the constructor converts into translation
    /// numbers.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
        this.WizardSteps = new Alnolor.Componentes.Wizard.WizardControl();
        this.StartStep = new Alnolor.Componentes.Wizard.StartStep();
        this.lblIdioma = new System.Windows.Forms.Label();
        this.cbIdiomas = new System.Windows.Forms.ComboBox();
        this.WelcomeStep = new Alnolor.Componentes.Wizard.IntermediateStep();
        this.flpOpcoes = new System.Windows.Forms.FlowLayoutPanel();
        this.rbNewLicence = new System.Windows.Forms.RadioButton();
        this.rbHardkey = new System.Windows.Forms.RadioButton();
        this.rbLocal = new System.Windows.Forms.RadioButton();
        this.rbLicencasLocais = new System.Windows.Forms.RadioButton();
        this.rbConfiguracao = new System.Windows.Forms.RadioButton();
        this.NewLicenceStep = new Alnolor.Componentes.Wizard.IntermediateStep();
        this.btInserirInfra = new System.Windows.Forms.Button();
        this.lblAmbienteAtual = new System.Windows.Forms.Label();
        this.lvConfiguracaoLicencasLMPLocais = new System.Windows.Forms.ListView();
        this.colProduto = new System.Windows.Forms.ColumnHeader();
        this.colId = new System.Windows.Forms.ColumnHeader();
        this.colBancoDados = new System.Windows.Forms.ColumnHeader();
        this.labelPesquisaLicenca = new System.Windows.Forms.Label();
        this.btRemoverDispLocHK = new System.Windows.Forms.Button();
        this.btPesquisaLicenca = new System.Windows.Forms.Button();
        this.lblAmbientePesquisaLicenca = new System.Windows.Forms.Label();
        this.HardkeyStep = new Alnolor.Componentes.Wizard.IntermediateStep();
        this.lblHardkeyServidor = new System.Windows.Forms.Label();
        this.RegistroInstalacaoStep = new Alnolor.Componentes.Wizard.IntermediateStep();
        this.lblsucessosConfig = new System.Windows.Forms.Label();
        this.chkEnvioEmail = new System.Windows.Forms.CheckBox();
        this.gbEmpresa = new System.Windows.Forms.GroupBox();
        this.lblCep = new System.Windows.Forms.Label();
        this.txtCep = new System.Windows.Forms.MaskedTextBox();
        this.txtEmpresa = new System.Windows.Forms.TextBox();
        this.lblEmpresa = new System.Windows.Forms.Label();
        this.grpPessoaEmpresa = new System.Windows.Forms.GroupBox();
        this.lblContatingEmpresa = new System.Windows.Forms.Label();
        this.txtContato = new System.Windows.Forms.TextBox();
        this.lblEmailContato = new System.Windows.Forms.Label();
        this.lbltelefoneEmpresa = new System.Windows.Forms.Label();
        this.txtEmailContato = new System.Windows.Forms.TextBox();
        this.txtTelefoneContato = new System.Windows.Forms.MaskedTextBox();
        this.LocalHardkeyStep = new Alnolor.Componentes.Wizard.IntermediateStep();
        this.lblHardkeyLocal = new System.Windows.Forms.Label();
        this.ValidaLicencaTokenStep = new Alnolor.Componentes.Wizard.IntermediateStep();
        this.topLnkHelpMaster = new System.Windows.Forms.LinkLabel();
        this.lvIntegracoes = new System.Windows.Forms.ListView();
        this.colIntegracaoProduto = new System.Windows.Forms.ColumnHeader();
        this.colIntegracaoId = new System.Windows.Forms.ColumnHeader();
        this.btValidarToken = new System.Windows.Forms.Button();
        this.lblIntegracoes = new System.Windows.Forms.Label();
        this.txtTokenLicenca = new System.Windows.Forms.TextBox();
        this.lblTokenLicenca = new System.Windows.Forms.Label();
        this.ConfiguracaoStep = new Alnolor.Componentes.Wizard.IntermediateStep();
        this.lvConfiguracaoIntegracoesLMPLocais = new System.Windows.Forms.ListView();
        this.colConfiguracaoProduto = new System.Windows.Forms.ColumnHeader();
        this.colConfiguracaoId = new System.Windows.Forms.ColumnHeader();
        this.lblConfiguracaoIntegracoes = new System.Windows.Forms.Label();
        this.FinishStep = new Alnolor.Componentes.Wizard.FinishStep();
        this.lblMensagemFinal = new System.Windows.Forms.Label();
        this.lblTituloFinal = new System.Windows.Forms.Label();
        this.rbLicencaCloud = new System.Windows.Forms.RadioButton();
        this.colDescricao = new System.Windows.Forms.ColumnHeader();
        this.StartStep.SuspendLayout();
        this.WelcomeStep.SuspendLayout();
        this.flpOpcoes.SuspendLayout();
        this.NewLicenceStep.SuspendLayout();
        this.HardkeyStep.SuspendLayout();
        this.RegistroInstalacaoStep.SuspendLayout();
        this.gbEmpresa.SuspendLayout();
        this.grpPessoaEmpresa.SuspendLayout();
        this.LocalHardkeyStep.SuspendLayout();
        this.ValidaLicencaTokenStep.SuspendLayout();
        this.ConfiguracaoStep.SuspendLayout();
        this.FinishStep.SuspendLayout();
        this.SuspendLayout();
        //
        // WizardSteps
        //
        this.WizardSteps.BackButton.Image = ImageResources.GetBitmap08();
        this.WizardSteps.BackButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.WizardSteps.BackButton.Location = new System.Drawing.Point(510, 7);
        this.WizardSteps.BackButton.Name = StringResources.pg(1741918769);
        this.WizardSteps.BackButton.Size = new System.Drawing.Size(75, 25);
        this.WizardSteps.BackButton.TabIndex = 1;
        this.WizardSteps.BackButton.Tag = StringResources.pg(1741918662);
        this.WizardSteps.BackButton.Text = StringResources.pg(1741918686);
        this.WizardSteps.BackButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.WizardSteps.BackButtonEnabled = true;
        this.WizardSteps.BackButtonText = StringResources.pg(1741918686);
        this.WizardSteps.BackButtonVisible = true;
        this.WizardSteps.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.WizardSteps.CancelButton.Image = ImageResources.GetBitmap09();
        this.WizardSteps.CancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.WizardSteps.CancelButton.Location = new System.Drawing.Point(670, 7);
        this.WizardSteps.CancelButton.Name = StringResources.pg(1741918700);
        this.WizardSteps.CancelButton.Size = new System.Drawing.Size(75, 25);
        this.WizardSteps.CancelButton.TabIndex = 3;
        this.WizardSteps.CancelButton.Tag = StringResources.pg(1741918707);
        this.WizardSteps.CancelButton.Text = StringResources.pg(1741918603);
        this.WizardSteps.CancelButtonEnabled = true;
        this.WizardSteps.CancelButtonText = StringResources.pg(1741918603);
        this.WizardSteps.CancelButtonVisible = true;
        this.WizardSteps.Dock = System.Windows.Forms.DockStyle.Fill;
        this.WizardSteps.EulaButtonEnabled = false;
        this.WizardSteps.EulaButtonText = string.Empty;
        this.WizardSteps.EulaButtonVisible = true;
        this.WizardSteps.FinishButtonText = StringResources.pg(1741918611);
        this.WizardSteps.FreeNavigation = false;
        this.WizardSteps.HelpButton.Enabled = false;
        this.WizardSteps.HelpButton.Location = new System.Drawing.Point(453, 7);
        this.WizardSteps.HelpButton.Name = StringResources.pg(1741918626);
        this.WizardSteps.HelpButton.TabIndex = 4;
        this.WizardSteps.HelpButton.Visible = false;
        this.WizardSteps.HelpButtonEnabled = false;
        this.WizardSteps.HelpButtonText = string.Empty;
        this.WizardSteps.HelpButtonVisible = false;
        this.WizardSteps.Location = new System.Drawing.Point(0, 0);
        this.WizardSteps.Margin = new System.Windows.Forms.Padding(0);
        this.WizardSteps.Name = StringResources.pg(1741918643);
        this.WizardSteps.NextButton.Image = ImageResources.GetBitmap15();
        this.WizardSteps.NextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.WizardSteps.NextButton.Location = new System.Drawing.Point(590, 7);
        this.WizardSteps.NextButton.Name = StringResources.pg(1741918535);
        this.WizardSteps.NextButton.Size = new System.Drawing.Size(75, 25);
        this.WizardSteps.NextButton.TabIndex = 2;
        this.WizardSteps.NextButton.Tag = StringResources.pg(1741918548);
        this.WizardSteps.NextButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.WizardSteps.NextButtonEnabled = true;
        this.WizardSteps.NextButtonText = string.Empty;
        this.WizardSteps.NextButtonVisible = true;
        this.WizardSteps.Size = new System.Drawing.Size(799, 419);
        this.WizardSteps.Tag = StringResources.pg(1741918572);
        this.WizardSteps.WizardSteps.AddRange(new Alnolor.Componentes.Wizard.WizardStep[] {
        this.StartStep,
        this.WelcomeStep,
        this.NewLicenceStep,
        this.HardkeyStep,
        this.RegistroInstalacaoStep,
        this.LocalHardkeyStep,
        this.ValidaLicencaTokenStep,
        this.ConfiguracaoStep,
        this.FinishStep});
        this.WizardSteps.CancelButtonClick += new System.EventHandler(this.WizardSteps_CancelButtonClick);
        this.WizardSteps.FinishButtonClick += new System.EventHandler(this.WizardSteps_FinishButtonClick);
        //
        // StartStep
        //
        this.StartStep.BindingImage = ((System.Drawing.Image)(resources.GetObject(StringResources.pg(1741918586))));
        this.StartStep.Controls.Add(this.lblIdioma);
        this.StartStep.Controls.Add(this.cbIdiomas);
        this.StartStep.ForeColor = System.Drawing.SystemColors.ControlText;
        this.StartStep.Icon = null;
        this.StartStep.Name = StringResources.pg(1741918471);
        this.StartStep.Subtitle = StringResources.pg(1741918487);
        this.StartStep.SubtitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741918379))));
        this.StartStep.Tag = StringResources.pg(1741918286);
        this.StartStep.Title = StringResources.pg(1741918279);
        this.StartStep.TitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741918307))));
        //
        // lblIdioma
        //
        this.lblIdioma.AutoSize = true;
        this.lblIdioma.Location = new System.Drawing.Point(656, 10);
        this.lblIdioma.Name = StringResources.pg(1741918211);
        this.lblIdioma.Size = new System.Drawing.Size(38, 13);
        this.lblIdioma.TabIndex = 1;
        this.lblIdioma.Tag = StringResources.pg(1741918237);
        this.lblIdioma.Text = StringResources.pg(1741918251);
        //
        // cbIdiomas
        //
        this.cbIdiomas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbIdiomas.FormattingEnabled = true;
        this.cbIdiomas.Items.AddRange(new object[] {
        StringResources.pg(1741919082),
        StringResources.pg(1741918244),
        StringResources.pg(1741918269)});
        this.cbIdiomas.Location = new System.Drawing.Point(718, 7);
        this.cbIdiomas.Name = StringResources.pg(1741920202);
        this.cbIdiomas.Size = new System.Drawing.Size(69, 21);
        this.cbIdiomas.TabIndex = 0;
        this.cbIdiomas.SelectedIndexChanged += new System.EventHandler(this.cbIdiomas_SelectedIndexChanged);
        //
        // WelcomeStep
        //
        this.WelcomeStep.BindingImage = ((System.Drawing.Image)(resources.GetObject(StringResources.pg(1741920218))));
        this.WelcomeStep.Controls.Add(this.flpOpcoes);
        this.WelcomeStep.ForeColor = System.Drawing.SystemColors.ControlText;
        this.WelcomeStep.Name = StringResources.pg(1741920243);
        this.WelcomeStep.Subtitle = StringResources.pg(1741920159);
        this.WelcomeStep.SubtitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741920095))));
        this.WelcomeStep.Tag = StringResources.pg(1741920014);
        this.WelcomeStep.Title = StringResources.pg(1741920007);
        this.WelcomeStep.TitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741920039))));
        //
        // flpOpcoes
        //
        this.flpOpcoes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
        this.flpOpcoes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.flpOpcoes.Controls.Add(this.rbNewLicence);
        this.flpOpcoes.Controls.Add(this.rbHardkey);
        this.flpOpcoes.Controls.Add(this.rbLocal);
        this.flpOpcoes.Controls.Add(this.rbLicencasLocais);
        this.flpOpcoes.Controls.Add(this.rbConfiguracao);
        this.flpOpcoes.Location = new System.Drawing.Point(39, 105);
        this.flpOpcoes.Name = StringResources.pg(1741919955);
        this.flpOpcoes.Size = new System.Drawing.Size(288, 2520);
        this.flpOpcoes.TabIndex = 5;
        //
        // rbNewLicence
        //
        this.rbNewLicence.AutoSize = true;
        this.rbNewLicence.Checked = true;
        this.rbNewLicence.Location = new System.Drawing.Point(3, 3);
        this.rbNewLicence.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        this.rbNewLicence.Name = StringResources.pg(1741919994);
        this.rbNewLicence.Size = new System.Drawing.Size(219, 17);
        this.rbNewLicence.TabIndex = 0;
        this.rbNewLicence.TabStop = true;
        this.rbNewLicence.Tag = StringResources.pg(1741919877);
        this.rbNewLicence.Text = StringResources.pg(1741919890);
        this.rbNewLicence.UseVisualStyleBackColor = true;
        //
        // rbHardkey
        //
        this.rbHardkey.AutoSize = true;
        this.rbHardkey.Location = new System.Drawing.Point(3, 40);
        this.rbHardkey.Margin = new System.Windows.Forms.Padding(3, 20, 3, 20);
        this.rbHardkey.Name = StringResources.pg(1741919821);
        this.rbHardkey.Size = new System.Drawing.Size(180, 17);
        this.rbHardkey.TabIndex = 1;
        this.rbHardkey.Tag = StringResources.pg(1741919851);
        this.rbHardkey.Text = StringResources.pg(1741919840);
        this.rbHardkey.UseVisualStyleBackColor = true;
        //
        // rbLocal
        //
        this.rbLocal.AutoSize = true;
        this.rbLocal.Location = new System.Drawing.Point(3, 80);
        this.rbLocal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
        this.rbLocal.Name = StringResources.pg(1741919770);
        this.rbLocal.Size = new System.Drawing.Size(247, 17);
        this.rbLocal.TabIndex = 2;
        this.rbLocal.Tag = StringResources.pg(1741919778);
        this.rbLocal.Text = StringResources.pg(1741919803);
        this.rbLocal.UseVisualStyleBackColor = true;
        //
        // rbLicencasLocais
        //
        this.rbLicencasLocais.AutoSize = true;
        this.rbLicencasLocais.Location = new System.Drawing.Point(3, 120);
        this.rbLicencasLocais.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
        this.rbLicencasLocais.Name = StringResources.pg(1741919726);
        this.rbLicencasLocais.Size = new System.Drawing.Size(208, 17);
        this.rbLicencasLocais.TabIndex = 3;
        this.rbLicencasLocais.Tag = 190;
        this.rbLicencasLocais.Text = StringResources.pg(1741919734);
        this.rbLicencasLocais.UseVisualStyleBackColor = true;
        //
        // rbConfiguracao
        //
        this.rbConfiguracao.AutoSize = true;
        this.rbConfiguracao.Location = new System.Drawing.Point(3, 160);
        this.rbConfiguracao.Name = StringResources.pg(1741919663);
        this.rbConfiguracao.Size = new System.Drawing.Size(281, 17);
        this.rbConfiguracao.TabIndex = 4;
        this.rbConfiguracao.Tag = StringResources.pg(1741919671);
        this.rbConfiguracao.Text = StringResources.pg(1741919565);
        this.rbConfiguracao.UseVisualStyleBackColor = true;
        //
        // NewLicenceStep
        //
        this.NewLicenceStep.BindingImage = ((System.Drawing.Image)(resources.GetObject(StringResources.pg(1741919499))));
        this.NewLicenceStep.Controls.Add(this.btInserirInfra);
        this.NewLicenceStep.Controls.Add(this.lblAmbienteAtual);
        this.NewLicenceStep.Controls.Add(this.lvConfiguracaoLicencasLMPLocais);
        this.NewLicenceStep.Controls.Add(this.labelPesquisaLicenca);
        this.NewLicenceStep.Controls.Add(this.btRemoverDispLocHK);
        this.NewLicenceStep.Controls.Add(this.btPesquisaLicenca);
        this.NewLicenceStep.Controls.Add(this.lblAmbientePesquisaLicenca);
        this.NewLicenceStep.ForeColor = System.Drawing.SystemColors.ControlText;
        this.NewLicenceStep.Name = StringResources.pg(1741919546);
        this.NewLicenceStep.Subtitle = StringResources.pg(1741919448);
        this.NewLicenceStep.SubtitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741919376))));
        this.NewLicenceStep.Tag = StringResources.pg(1741919301);
        this.NewLicenceStep.Title = StringResources.pg(1741919890);
        this.NewLicenceStep.TitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741919314))));
        //
        // btInserirInfra
        //
        this.btInserirInfra.Image = ImageResources.GetBitmap01();
        this.btInserirInfra.Location = new System.Drawing.Point(293, 299);
        this.btInserirInfra.Margin = new System.Windows.Forms.Padding(4);
        this.btInserirInfra.Name = StringResources.pg(1741919232);
        this.btInserirInfra.Size = new System.Drawing.Size(196, 41);
        this.btInserirInfra.TabIndex = 2;
        this.btInserirInfra.Tag = StringResources.pg(1741919274);
        this.btInserirInfra.Text = StringResources.pg(1741919267);
        this.btInserirInfra.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btInserirInfra.UseVisualStyleBackColor = true;
        this.btInserirInfra.Click += new System.EventHandler(this.btInserirInfra_Click);
        //
        // lblAmbienteAtual
        //
        this.lblAmbienteAtual.AutoSize = true;
        this.lblAmbienteAtual.Font = new System.Drawing.Font(StringResources.pg(1741914658), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblAmbienteAtual.Location = new System.Drawing.Point(83, 85);
        this.lblAmbienteAtual.Name = StringResources.pg(1741925314);
        this.lblAmbienteAtual.Size = new System.Drawing.Size(0, 13);
        this.lblAmbienteAtual.TabIndex = 10018;
        this.lblAmbienteAtual.Tag = StringResources.pg(1741925335);
        //
        // lvConfiguracaoLicencasLMPLocais
        //
        this.lvConfiguracaoLicencasLMPLocais.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colProduto,
        this.colId,
        this.colBancoDados});
        this.lvConfiguracaoLicencasLMPLocais.FullRowSelect = true;
        this.lvConfiguracaoLicencasLMPLocais.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.lvConfiguracaoLicencasLMPLocais.HideSelection = false;
        this.lvConfiguracaoLicencasLMPLocais.Location = new System.Drawing.Point(12, 140);
        this.lvConfiguracaoLicencasLMPLocais.MultiSelect = false;
        this.lvConfiguracaoLicencasLMPLocais.Name = StringResources.pg(1741925356);
        this.lvConfiguracaoLicencasLMPLocais.Size = new System.Drawing.Size(732, 153);
        this.lvConfiguracaoLicencasLMPLocais.TabIndex = 10017;
        this.lvConfiguracaoLicencasLMPLocais.UseCompatibleStateImageBehavior = false;
        this.lvConfiguracaoLicencasLMPLocais.View = System.Windows.Forms.View.Details;
        //
        // colProduto
        //
        this.colProduto.Tag = StringResources.pg(1741917674);
        this.colProduto.Text = StringResources.pg(1741917667);
        this.colProduto.Width = 100;
        //
        // colId
        //
        this.colId.Tag = StringResources.pg(1741917680);
        this.colId.Text = StringResources.pg(1741917577);
        this.colId.Width = 350;
        //
        // colBancoDados
        //
        this.colBancoDados.Tag = StringResources.pg(1741925373);
        this.colBancoDados.Text = StringResources.pg(1741925258);
        this.colBancoDados.Width = 250;
        //
        // labelPesquisaLicenca
        //
        this.labelPesquisaLicenca.AutoSize = true;
        this.labelPesquisaLicenca.Location = new System.Drawing.Point(14, 119);
        this.labelPesquisaLicenca.Name = StringResources.pg(1741915085);
        this.labelPesquisaLicenca.Size = new System.Drawing.Size(71, 13);
        this.labelPesquisaLicenca.TabIndex = 10016;
        this.labelPesquisaLicenca.Tag = StringResources.pg(1741925266);
        this.labelPesquisaLicenca.Text = StringResources.pg(1741925291);
        //
        // btRemoverDispLocHK
        //
        this.btRemoverDispLocHK.Image = ImageResources.GetBitmap02();
        this.btRemoverDispLocHK.Location = new System.Drawing.Point(634, 299);
        this.btRemoverDispLocHK.Name = StringResources.pg(1741925305);
        this.btRemoverDispLocHK.Size = new System.Drawing.Size(110, 41);
        this.btRemoverDispLocHK.TabIndex = 10015;
        this.btRemoverDispLocHK.Tag = StringResources.pg(1741925198);
        this.btRemoverDispLocHK.Text = StringResources.pg(1741925191);
        this.btRemoverDispLocHK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btRemoverDispLocHK.UseVisualStyleBackColor = true;
        this.btRemoverDispLocHK.Click += new System.EventHandler(this.btRemoverDispLocHK_Click);
        //
        // btPesquisaLicenca
        //
        this.btPesquisaLicenca.Image = ImageResources.GetBitmap04();
        this.btPesquisaLicenca.Location = new System.Drawing.Point(504, 299);
        this.btPesquisaLicenca.Name = StringResources.pg(1741917946);
        this.btPesquisaLicenca.Size = new System.Drawing.Size(116, 41);
        this.btPesquisaLicenca.TabIndex = 10014;
        this.btPesquisaLicenca.Tag = StringResources.pg(1741917833);
        this.btPesquisaLicenca.Text = StringResources.pg(1741917830);
        this.btPesquisaLicenca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btPesquisaLicenca.UseVisualStyleBackColor = true;
        this.btPesquisaLicenca.Click += new System.EventHandler(this.btPesquisaLicenca_Click);
        //
        // lblAmbientePesquisaLicenca
        //
        this.lblAmbientePesquisaLicenca.AutoSize = true;
        this.lblAmbientePesquisaLicenca.Location = new System.Drawing.Point(14, 85);
        this.lblAmbientePesquisaLicenca.Name = StringResources.pg(1741925204);
        this.lblAmbientePesquisaLicenca.Size = new System.Drawing.Size(72, 13);
        this.lblAmbientePesquisaLicenca.TabIndex = 10012;
        this.lblAmbientePesquisaLicenca.Tag = StringResources.pg(1741917008);
        this.lblAmbientePesquisaLicenca.Text = StringResources.pg(1741914639);
        //
        // HardkeyStep
        //
        this.HardkeyStep.BindingImage = ((System.Drawing.Image)(resources.GetObject(StringResources.pg(1741925242))));
        this.HardkeyStep.Controls.Add(this.lblHardkeyServidor);
        this.HardkeyStep.ForeColor = System.Drawing.SystemColors.ControlText;
        this.HardkeyStep.Name = StringResources.pg(1741925138);
        this.HardkeyStep.Subtitle = StringResources.pg(1741925177);
        this.HardkeyStep.SubtitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741925084))));
        this.HardkeyStep.Tag = StringResources.pg(1741925006);
        this.HardkeyStep.Title = StringResources.pg(1741919840);
        this.HardkeyStep.TitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741924999))));
        //
        // lblHardkeyServidor
        //
        this.lblHardkeyServidor.Location = new System.Drawing.Point(22, 107);
        this.lblHardkeyServidor.Name = StringResources.pg(1741925042);
        this.lblHardkeyServidor.Size = new System.Drawing.Size(690, 86);
        this.lblHardkeyServidor.TabIndex = 3;
        this.lblHardkeyServidor.Tag = StringResources.pg(1741924943);
        this.lblHardkeyServidor.Text = StringResources.pg(1741924932);
        //
        // RegistroInstalacaoStep
        //
        this.RegistroInstalacaoStep.BindingImage = ((System.Drawing.Image)(resources.GetObject(StringResources.pg(1741924825))));
        this.RegistroInstalacaoStep.Controls.Add(this.lblsucessosConfig);
        this.RegistroInstalacaoStep.Controls.Add(this.chkEnvioEmail);
        this.RegistroInstalacaoStep.Controls.Add(this.gbEmpresa);
        this.RegistroInstalacaoStep.Controls.Add(this.grpPessoaEmpresa);
        this.RegistroInstalacaoStep.ForeColor = System.Drawing.SystemColors.ControlText;
        this.RegistroInstalacaoStep.Name = StringResources.pg(1741924849);
        this.RegistroInstalacaoStep.Subtitle = StringResources.pg(1741924764);
        this.RegistroInstalacaoStep.SubtitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741924685))));
        this.RegistroInstalacaoStep.Tag = StringResources.pg(1741924735);
        this.RegistroInstalacaoStep.Title = StringResources.pg(1741924724);
        this.RegistroInstalacaoStep.TitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741924630))));
        //
        // lblsucessosConfig
        //
        this.lblsucessosConfig.AutoSize = true;
        this.lblsucessosConfig.Location = new System.Drawing.Point(252, 316);
        this.lblsucessosConfig.Name = StringResources.pg(1741924557);
        this.lblsucessosConfig.Size = new System.Drawing.Size(513, 13);
        this.lblsucessosConfig.TabIndex = 5;
        this.lblsucessosConfig.Tag = StringResources.pg(1741924586);
        this.lblsucessosConfig.Text = StringResources.pg(1741924579);
        this.lblsucessosConfig.Visible = false;
        //
        // chkEnvioEmail
        //
        this.chkEnvioEmail.AutoSize = true;
        this.chkEnvioEmail.Location = new System.Drawing.Point(493, 286);
        this.chkEnvioEmail.Name = StringResources.pg(1741924446);
        this.chkEnvioEmail.Size = new System.Drawing.Size(272, 17);
        this.chkEnvioEmail.TabIndex = 2;
        this.chkEnvioEmail.Tag = StringResources.pg(1741924451);
        this.chkEnvioEmail.Text = StringResources.pg(1741924472);
        this.chkEnvioEmail.UseVisualStyleBackColor = true;
        this.chkEnvioEmail.CheckedChanged += new System.EventHandler(this.chkEnvioEmail_CheckedChanged);
        //
        // gbEmpresa
        //
        this.gbEmpresa.Controls.Add(this.lblCep);
        this.gbEmpresa.Controls.Add(this.txtCep);
        this.gbEmpresa.Controls.Add(this.txtEmpresa);
        this.gbEmpresa.Controls.Add(this.lblEmpresa);
        this.gbEmpresa.Location = new System.Drawing.Point(12, 76);
        this.gbEmpresa.Name = StringResources.pg(1741915278);
        this.gbEmpresa.Size = new System.Drawing.Size(732, 86);
        this.gbEmpresa.TabIndex = 0;
        this.gbEmpresa.TabStop = false;
        this.gbEmpresa.Tag = StringResources.pg(1741915294);
        this.gbEmpresa.Text = StringResources.pg(1741915287);
        //
        // lblCep
        //
        this.lblCep.AutoSize = true;
        this.lblCep.Location = new System.Drawing.Point(12, 46);
        this.lblCep.Name = StringResources.pg(1741915300);
        this.lblCep.Size = new System.Drawing.Size(49, 13);
        this.lblCep.TabIndex = 2;
        this.lblCep.Tag = StringResources.pg(1741915318);
        this.lblCep.Text = StringResources.pg(1741915215);
        //
        // txtCep
        //
        this.txtCep.Location = new System.Drawing.Point(108, 43);
        this.txtCep.Mask = StringResources.pg(1741915224);
        this.txtCep.Name = StringResources.pg(1741915240);
        this.txtCep.Size = new System.Drawing.Size(100, 20);
        this.txtCep.TabIndex = 3;
        //
        // txtEmpresa
        //
        this.txtEmpresa.Location = new System.Drawing.Point(108, 17);
        this.txtEmpresa.Name = StringResources.pg(1741915237);
        this.txtEmpresa.Size = new System.Drawing.Size(607, 20);
        this.txtEmpresa.TabIndex = 1;
        //
        // lblEmpresa
        //
        this.lblEmpresa.AutoSize = true;
        this.lblEmpresa.Location = new System.Drawing.Point(12, 20);
        this.lblEmpresa.Name = StringResources.pg(1741915146);
        this.lblEmpresa.Size = new System.Drawing.Size(89, 13);
        this.lblEmpresa.TabIndex = 0;
        this.lblEmpresa.Tag = StringResources.pg(1741915143);
        this.lblEmpresa.Text = StringResources.pg(1741915164);
        //
        // grpPessoaEmpresa
        //
        this.grpPessoaEmpresa.Controls.Add(this.lblContatingEmpresa);
        this.grpPessoaEmpresa.Controls.Add(this.txtContato);
        this.grpPessoaEmpresa.Controls.Add(this.lblEmailContato);
        this.grpPessoaEmpresa.Controls.Add(this.lbltelefoneEmpresa);
        this.grpPessoaEmpresa.Controls.Add(this.txtEmailContato);
        this.grpPessoaEmpresa.Controls.Add(this.txtTelefoneContato);
        this.grpPessoaEmpresa.Location = new System.Drawing.Point(12, 168);
        this.grpPessoaEmpresa.Name = StringResources.pg(1741915174);
        this.grpPessoaEmpresa.Size = new System.Drawing.Size(732, 100);
        this.grpPessoaEmpresa.TabIndex = 1;
        this.grpPessoaEmpresa.TabStop = false;
        this.grpPessoaEmpresa.Tag = StringResources.pg(1741915190);
        this.grpPessoaEmpresa.Text = StringResources.pg(1741921231);
        //
        // lblContatingEmpresa
        //
        this.lblContatingEmpresa.AutoSize = true;
        this.lblContatingEmpresa.Location = new System.Drawing.Point(12, 22);
        this.lblContatingEmpresa.Name = StringResources.pg(1741921244);
        this.lblContatingEmpresa.Size = new System.Drawing.Size(56, 13);
        this.lblContatingEmpresa.TabIndex = 0;
        this.lblContatingEmpresa.Tag = 35;
        this.lblContatingEmpresa.Text = StringResources.pg(1741921254);
        //
        // txtContato
        //
        this.txtContato.Location = new System.Drawing.Point(108, 19);
        this.txtContato.Name = StringResources.pg(1741921264);
        this.txtContato.Size = new System.Drawing.Size(607, 20);
        this.txtContato.TabIndex = 1;
        //
        // lblEmailContato
        //
        this.lblEmailContato.AutoSize = true;
        this.lblEmailContato.Location = new System.Drawing.Point(12, 47);
        this.lblEmailContato.Name = StringResources.pg(1741918002);
        this.lblEmailContato.Size = new System.Drawing.Size(56, 13);
        this.lblEmailContato.TabIndex = 2;
        this.lblEmailContato.Tag = StringResources.pg(1741917198);
        this.lblEmailContato.Text = StringResources.pg(1741921153);
        //
        // lbltelefoneEmpresa
        //
        this.lbltelefoneEmpresa.AutoSize = true;
        this.lbltelefoneEmpresa.Location = new System.Drawing.Point(12, 71);
        this.lbltelefoneEmpresa.Name = StringResources.pg(1741921169);
        this.lbltelefoneEmpresa.Size = new System.Drawing.Size(70, 13);
        this.lbltelefoneEmpresa.TabIndex = 4;
        this.lbltelefoneEmpresa.Tag = StringResources.pg(1741921186);
        this.lbltelefoneEmpresa.Text = StringResources.pg(1741921211);
        //
        // txtEmailContato
        //
        this.txtEmailContato.Location = new System.Drawing.Point(108, 44);
        this.txtEmailContato.Name = StringResources.pg(1741921097);
        this.txtEmailContato.Size = new System.Drawing.Size(607, 20);
        this.txtEmailContato.TabIndex = 3;
        //
        // txtTelefoneContato
        //
        this.txtTelefoneContato.Location = new System.Drawing.Point(108, 68);
        this.txtTelefoneContato.Mask = StringResources.pg(1741921112);
        this.txtTelefoneContato.Name = StringResources.pg(1741921122);
        this.txtTelefoneContato.Size = new System.Drawing.Size(100, 20);
        this.txtTelefoneContato.TabIndex = 5;
        //
        // LocalHardkeyStep
        //
        this.LocalHardkeyStep.BindingImage = ((System.Drawing.Image)(resources.GetObject(StringResources.pg(1741924385))));
        this.LocalHardkeyStep.Controls.Add(this.lblHardkeyLocal);
        this.LocalHardkeyStep.ForeColor = System.Drawing.SystemColors.ControlText;
        this.LocalHardkeyStep.Name = StringResources.pg(1741926352);
        this.LocalHardkeyStep.Subtitle = StringResources.pg(1741925177);
        this.LocalHardkeyStep.SubtitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741926390))));
        this.LocalHardkeyStep.Tag = StringResources.pg(1741925006);
        this.LocalHardkeyStep.Title = StringResources.pg(1741919803);
        this.LocalHardkeyStep.TitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741926331))));
        //
        // lblHardkeyLocal
        //
        this.lblHardkeyLocal.Location = new System.Drawing.Point(22, 107);
        this.lblHardkeyLocal.Name = StringResources.pg(1741926249);
        this.lblHardkeyLocal.Size = new System.Drawing.Size(689, 176);
        this.lblHardkeyLocal.TabIndex = 3;
        this.lblHardkeyLocal.Tag = StringResources.pg(1741926266);
        this.lblHardkeyLocal.Text = StringResources.pg(1741926259);
        //
        // ValidaLicencaTokenStep
        //
        this.ValidaLicencaTokenStep.BindingImage = ((System.Drawing.Image)(resources.GetObject(StringResources.pg(1741926022))));
        this.ValidaLicencaTokenStep.Controls.Add(this.topLnkHelpMaster);
        this.ValidaLicencaTokenStep.Controls.Add(this.lvIntegracoes);
        this.ValidaLicencaTokenStep.Controls.Add(this.btValidarToken);
        this.ValidaLicencaTokenStep.Controls.Add(this.lblIntegracoes);
        this.ValidaLicencaTokenStep.Controls.Add(this.txtTokenLicenca);
        this.ValidaLicencaTokenStep.Controls.Add(this.lblTokenLicenca);
        this.ValidaLicencaTokenStep.ForeColor = System.Drawing.SystemColors.ControlText;
        this.ValidaLicencaTokenStep.Name = StringResources.pg(1741926078);
        this.ValidaLicencaTokenStep.Subtitle = StringResources.pg(1741925957);
        this.ValidaLicencaTokenStep.SubtitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741925854))));
        this.ValidaLicencaTokenStep.Tag = StringResources.pg(1741925768);
        this.ValidaLicencaTokenStep.Title = StringResources.pg(1741925766);
        this.ValidaLicencaTokenStep.TitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741925799))));
        //
        // topLnkHelpMaster
        //
        this.topLnkHelpMaster.AutoSize = true;
        this.topLnkHelpMaster.BackColor = System.Drawing.Color.Transparent;
        this.topLnkHelpMaster.Location = new System.Drawing.Point(537, 28);
        this.topLnkHelpMaster.Name = StringResources.pg(1741925714);
        this.topLnkHelpMaster.Size = new System.Drawing.Size(147, 13);
        this.topLnkHelpMaster.TabIndex = 10024;
        this.topLnkHelpMaster.TabStop = true;
        this.topLnkHelpMaster.Tag = StringResources.pg(1741925731);
        this.topLnkHelpMaster.Text = StringResources.pg(1741925753);
        this.topLnkHelpMaster.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.topLnkHelpMaster_LinkClicked);
        //
        // lvIntegracoes
        //
        this.lvIntegracoes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colIntegracaoProduto,
        this.colIntegracaoId});
        this.lvIntegracoes.FullRowSelect = true;
        this.lvIntegracoes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.lvIntegracoes.HideSelection = false;
        this.lvIntegracoes.Location = new System.Drawing.Point(41, 179);
        this.lvIntegracoes.MultiSelect = false;
        this.lvIntegracoes.Name = StringResources.pg(1741925660);
        this.lvIntegracoes.Size = new System.Drawing.Size(643, 149);
        this.lvIntegracoes.TabIndex = 10023;
        this.lvIntegracoes.UseCompatibleStateImageBehavior = false;
        this.lvIntegracoes.View = System.Windows.Forms.View.Details;
        //
        // colIntegracaoProduto
        //
        this.colIntegracaoProduto.Tag = StringResources.pg(1741917674);
        this.colIntegracaoProduto.Text = StringResources.pg(1741917667);
        this.colIntegracaoProduto.Width = 95;
        //
        // colIntegracaoId
        //
        this.colIntegracaoId.Tag = StringResources.pg(1741917680);
        this.colIntegracaoId.Text = StringResources.pg(1741917577);
        this.colIntegracaoId.Width = 378;
        //
        // btValidarToken
        //
        this.btValidarToken.Location = new System.Drawing.Point(601, 99);
        this.btValidarToken.Margin = new System.Windows.Forms.Padding(4);
        this.btValidarToken.Name = StringResources.pg(1741925670);
        this.btValidarToken.Size = new System.Drawing.Size(83, 31);
        this.btValidarToken.TabIndex = 10022;
        this.btValidarToken.Tag = StringResources.pg(1741917216);
        this.btValidarToken.Text = StringResources.pg(1741917246);
        this.btValidarToken.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btValidarToken.UseVisualStyleBackColor = true;
        this.btValidarToken.Click += new System.EventHandler(this.btValidarToken_Click);
        //
        // lblIntegracoes
        //
        this.lblIntegracoes.AutoSize = true;
        this.lblIntegracoes.Location = new System.Drawing.Point(38, 155);
        this.lblIntegracoes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblIntegracoes.Name = StringResources.pg(1741925577);
        this.lblIntegracoes.Size = new System.Drawing.Size(132, 13);
        this.lblIntegracoes.TabIndex = 10020;
        this.lblIntegracoes.Tag = StringResources.pg(1741925595);
        this.lblIntegracoes.Text = StringResources.pg(1741925585);
        //
        // txtTokenLicenca
        //
        this.txtTokenLicenca.Location = new System.Drawing.Point(41, 103);
        this.txtTokenLicenca.Name = StringResources.pg(1741925619);
        this.txtTokenLicenca.Size = new System.Drawing.Size(434, 20);
        this.txtTokenLicenca.TabIndex = 1;
        //
        // lblTokenLicenca
        //
        this.lblTokenLicenca.AutoSize = true;
        this.lblTokenLicenca.Location = new System.Drawing.Point(38, 84);
        this.lblTokenLicenca.Name = StringResources.pg(1741925517);
        this.lblTokenLicenca.Size = new System.Drawing.Size(59, 13);
        this.lblTokenLicenca.TabIndex = 0;
        this.lblTokenLicenca.Tag = StringResources.pg(1741925535);
        this.lblTokenLicenca.Text = StringResources.pg(1741925525);
        //
        // ConfiguracaoStep
        //
        this.ConfiguracaoStep.BindingImage = ((System.Drawing.Image)(resources.GetObject(StringResources.pg(1741925540))));
        this.ConfiguracaoStep.Controls.Add(this.lvConfiguracaoIntegracoesLMPLocais);
        this.ConfiguracaoStep.Controls.Add(this.lblConfiguracaoIntegracoes);
        this.ConfiguracaoStep.ForeColor = System.Drawing.SystemColors.ControlText;
        this.ConfiguracaoStep.Name = StringResources.pg(1741925468);
        this.ConfiguracaoStep.Subtitle = StringResources.pg(1741925499);
        this.ConfiguracaoStep.SubtitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741925424))));
        this.ConfiguracaoStep.Tag = StringResources.pg(1741923298);
        this.ConfiguracaoStep.Title = StringResources.pg(1741923320);
        this.ConfiguracaoStep.TitleAppearence = ((Alnolor.Componentes.Wizard.TextAppearence)(resources.GetObject(StringResources.pg(1741923233))));
        //
        // lvConfiguracaoIntegracoesLMPLocais
        //
        this.lvConfiguracaoIntegracoesLMPLocais.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colConfiguracaoProduto,
        this.colConfiguracaoId});
        this.lvConfiguracaoIntegracoesLMPLocais.FullRowSelect = true;
        this.lvConfiguracaoIntegracoesLMPLocais.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.lvConfiguracaoIntegracoesLMPLocais.HideSelection = false;
        this.lvConfiguracaoIntegracoesLMPLocais.Location = new System.Drawing.Point(75, 150);
        this.lvConfiguracaoIntegracoesLMPLocais.MultiSelect = false;
        this.lvConfiguracaoIntegracoesLMPLocais.Name = StringResources.pg(1741923164);
        this.lvConfiguracaoIntegracoesLMPLocais.Size = new System.Drawing.Size(643, 149);
        this.lvConfiguracaoIntegracoesLMPLocais.TabIndex = 10025;
        this.lvConfiguracaoIntegracoesLMPLocais.UseCompatibleStateImageBehavior = false;
        this.lvConfiguracaoIntegracoesLMPLocais.View = System.Windows.Forms.View.Details;
        //
        // colConfiguracaoProduto
        //
        this.colConfiguracaoProduto.Tag = StringResources.pg(1741917674);
        this.colConfiguracaoProduto.Text = StringResources.pg(1741917667);
        this.colConfiguracaoProduto.Width = 95;
        //
        // colConfiguracaoId
        //
        this.colConfiguracaoId.Tag = StringResources.pg(1741917680);
        this.colConfiguracaoId.Text = StringResources.pg(1741917577);
        this.colConfiguracaoId.Width = 378;
        //
        // lblConfiguracaoIntegracoes
        //
        this.lblConfiguracaoIntegracoes.AutoSize = true;
        this.lblConfiguracaoIntegracoes.Location = new System.Drawing.Point(72, 126);
        this.lblConfiguracaoIntegracoes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblConfiguracaoIntegracoes.Name = StringResources.pg(1741923172);
        this.lblConfiguracaoIntegracoes.Size = new System.Drawing.Size(132, 13);
        this.lblConfiguracaoIntegracoes.TabIndex = 10024;
        this.lblConfiguracaoIntegracoes.Tag = StringResources.pg(1741925595);
        this.lblConfiguracaoIntegracoes.Text = StringResources.pg(1741925585);
        //
        // FinishStep
        //
        this.FinishStep.BindingImage = ((System.Drawing.Image)(resources.GetObject(StringResources.pg(1741923190))));
        this.FinishStep.Controls.Add(this.lblMensagemFinal);
        this.FinishStep.Controls.Add(this.lblTituloFinal);
        this.FinishStep.Name = StringResources.pg(1741923088);
        //
        // lblMensagemFinal
        //
        this.lblMensagemFinal.AutoSize = true;
        this.lblMensagemFinal.BackColor = System.Drawing.Color.Transparent;
        this.lblMensagemFinal.Font = new System.Drawing.Font(StringResources.pg(1741914658), 9F);
        this.lblMensagemFinal.Location = new System.Drawing.Point(21, 91);
        this.lblMensagemFinal.Name = StringResources.pg(1741914808);
        this.lblMensagemFinal.Size = new System.Drawing.Size(396, 45);
        this.lblMensagemFinal.TabIndex = 1;
        this.lblMensagemFinal.Tag = StringResources.pg(1741923105);
        this.lblMensagemFinal.Text = StringResources.pg(1741923134);
        //
        // lblTituloFinal
        //
        this.lblTituloFinal.AutoSize = true;
        this.lblTituloFinal.BackColor = System.Drawing.Color.Transparent;
        this.lblTituloFinal.Font = new System.Drawing.Font(StringResources.pg(1741922895), 14F, System.Drawing.FontStyle.Bold);
        this.lblTituloFinal.Location = new System.Drawing.Point(21, 25);
        this.lblTituloFinal.Name = StringResources.pg(1741916999);
        this.lblTituloFinal.Size = new System.Drawing.Size(135, 23);
        this.lblTituloFinal.TabIndex = 0;
        this.lblTituloFinal.Tag = StringResources.pg(1741922905);
        this.lblTituloFinal.Text = StringResources.pg(1741922902);
        //
        // rbLicencaCloud
        //
        this.rbLicencaCloud.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.rbLicencaCloud.AutoSize = true;
        this.rbLicencaCloud.Location = new System.Drawing.Point(3, 53);
        this.rbLicencaCloud.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
        this.rbLicencaCloud.Name = StringResources.pg(1741922919);
        this.rbLicencaCloud.Size = new System.Drawing.Size(168, 17);
        this.rbLicencaCloud.TabIndex = 4;
        this.rbLicencaCloud.Tag = StringResources.pg(1741922821);
        this.rbLicencaCloud.Text = StringResources.pg(1741922835);
        this.rbLicencaCloud.UseVisualStyleBackColor = true;
        //
        // colDescricao
        //
        this.colDescricao.Tag = StringResources.pg(1741922871);
        this.colDescricao.Text = StringResources.pg(1741922765);
        this.colDescricao.Width = 190;
        //
        // LoginForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.WizardSteps.CancelButton;
        this.ClientSize = new System.Drawing.Size(799, 419);
        this.Controls.Add(this.WizardSteps);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.pg(1741916914))));
        this.Margin = new System.Windows.Forms.Padding(4);
        this.MaximizeBox = false;
        this.Name = StringResources.pg(1741922792);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResources.pg(1741922800);
        this.Load += new System.EventHandler(this.LoginForm_Load);
        this.StartStep.ResumeLayout(false);
        this.StartStep.PerformLayout();
        this.WelcomeStep.ResumeLayout(false);
        this.flpOpcoes.ResumeLayout(false);
        this.flpOpcoes.PerformLayout();
        this.NewLicenceStep.ResumeLayout(false);
        this.NewLicenceStep.PerformLayout();
        this.HardkeyStep.ResumeLayout(false);
        this.RegistroInstalacaoStep.ResumeLayout(false);
        this.RegistroInstalacaoStep.PerformLayout();
        this.gbEmpresa.ResumeLayout(false);
        this.gbEmpresa.PerformLayout();
        this.grpPessoaEmpresa.ResumeLayout(false);
        this.grpPessoaEmpresa.PerformLayout();
        this.LocalHardkeyStep.ResumeLayout(false);
        this.ValidaLicencaTokenStep.ResumeLayout(false);
        this.ValidaLicencaTokenStep.PerformLayout();
        this.ConfiguracaoStep.ResumeLayout(false);
        this.ConfiguracaoStep.PerformLayout();
        this.FinishStep.ResumeLayout(false);
        this.FinishStep.PerformLayout();
        this.ResumeLayout(false);
    }
}
