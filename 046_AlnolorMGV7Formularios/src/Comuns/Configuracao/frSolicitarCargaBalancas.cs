/*
 * Builds and drives a form for requesting data loads to scales, and loads the saved communication
 * setup into its controls. One constructor serves the logged-in store. It reads the current
 * communication configuration, which picks the send-type radio button, the retry count and the
 * simultaneity flag. It then fills the per-data-type transmission options and loads the scale list
 * that matches the chosen send type. A second constructor serves a load across several stores: it
 * takes a store-to-scales dictionary, locks the send-type and query controls, and reads option
 * defaults from the system-wide configuration. A printer tab lists USB devices through WMI each
 * time it is opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Linq;

using System.Windows.Forms;
using cloud.zalvivik.comuns;
using cloud.zalvivik.MGV.Shared;
using Newtonsoft.Json;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
  public partial class frSolicitarCargaBalancas : frManutencaoEspecifico
  {
    #region Fields

    /// <summary>
    /// While true, choosing the SD card option does not prompt for a drive, so setting the radio
    /// button from code does not open that prompt.
    /// </summary>
    private bool loadingScreen;
    /// <summary>
    /// Text of the device last picked in the printer combo box; the selection handler copies it
    /// into dispositivoUSB as well.
    /// </summary>
    private string codigoImpressorSelecionado;

    /// <summary>
    /// Holds the same device text as codigoImpressorSelecionado and starts empty until a device is
    /// picked.
    /// </summary>
    private string dispositivoUSB = "";

    /// <summary>
    /// Starts empty; GetSDCardPath is called when the SD card option is chosen.
    /// </summary>
    private string _caminhoSDCardWindows = "";

    /// <summary>
    /// Guarda a key com as mensagens
    /// </summary>
    private string dadosEnviados = TraducaoAlnolor.ObtemInstancia().TraduzTag(28039);

    /// <summary>
    /// Guarda a key da mensagem de envio bem sucedido de Etiqueta.
    /// </summary>
    private string dadosEtiquetaEnviada = TraducaoAlnolor.ObtemInstancia().TraduzTag(28047);

    /// <summary>
    /// Every translated message below is resolved once, when the form instance is created, from the
    /// shared translation instance by its numeric tag. A language change after that does not alter
    /// these strings.
    /// </summary>
    private string statusCarga = TraducaoAlnolor.ObtemInstancia().TraduzTag(28058);

    /// <summary>
    /// Shown when opening the printer tab finds no USB device, or when the WMI query fails.
    /// </summary>
    private string semImpressorConectado = TraducaoAlnolor.ObtemInstancia().TraduzTag(28059);

    /// <summary>
    /// Lista os itens selecionados.
    /// </summary>
    private Dictionary<int, string> FListaItensSelecionados;
    /// <summary>
    /// Keys and values of FListaItensSelecionados are an int and a string; both constructors create
    /// the dictionary empty, so it is never null after construction succeeds.
    /// </summary>
    private string excessoImpressorConectado = TraducaoAlnolor.ObtemInstancia().TraduzTag(28061);
    private string erroSemItensSelecionados = TraducaoAlnolor.ObtemInstancia().TraduzTag(28099);
    private string falhaConexaoUSB = TraducaoAlnolor.ObtemInstancia().TraduzTag(28062);
    private string etiquetaNaoExiste = TraducaoAlnolor.ObtemInstancia().TraduzTag(28115);
    private string dadosNaoEnviados = TraducaoAlnolor.ObtemInstancia().TraduzTag(28116);

    private string selecionarSDCard = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002447);
    private string nenhumSDCard = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002448);
    /// <summary>
    /// Filled with the codes of inactive scales by CarregaBalancasInativas, which only the
    /// single-store constructor calls, so it stays empty in the all-stores form.
    /// </summary>
    private List<int> ListaBalancasInativas = new List<int>();

    private bool FFoiGeradoLog;
    /// <summary>
    /// Set only by the all-stores constructor, from its argument, and keyed by a string; the
    /// single-store constructor leaves it null.
    /// </summary>
    private Dictionary<string, LojaBalancasTO> FListaLojaBalancas;

    private int QuantidadeItensAlteradosEnviados;

    /// <summary>
    /// Chooses where CarregaOpcaoDeComunicacaoDefault reads defaults from: true means the system
    /// configuration for the store or head office, false means the logged-in store's control panel.
    /// Only the all-stores constructor sets it to true, and it does so before loading the options.
    /// </summary>
    private bool CargaParaTodasAsLojas;
    #endregion

    #region Controls

    private IContainer components;
    private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
    private ErrorProvider FProvedorErros;
    private TabControl tabControl1;
    private TabPage tabBalancas;
    private GroupBox gbSimultaneidade;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckSimultaneidade;
    private GroupBox gbTentativasComunicacao;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtNumeroTentativas;
    private Label lbNumeroTentativas;
    private GroupBox gbOpcoesTrasmissao;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label1;
    private RadioButton cbSelecionaTodosNao;
    private RadioButton cbSelecionaTodosCompleto;
    private RadioButton cbSelecionaTodosAlterados;
    private TableLayoutPanel pCampoExtra4;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra4Completa;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra4NaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra4Alterados;
    private Label lbCampoExtra4;
    private TableLayoutPanel pCampoExtra3;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra3Completa;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra3NaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra3Alterados;
    private Label lbCampoExtra3;
    private TableLayoutPanel pMidia;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOMidiaAlterados;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTMidiaCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTMidiaNaoEnviar;
    private Label label3;
    private TableLayoutPanel pSom;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTSomAlterado;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTSomCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTSomNaoEnviar;
    private Label label2;
    private TableLayoutPanel pImagem;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTImagemCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTImagemNaoEnviar;
    private Label lbImagem;
    private TableLayoutPanel pLimparImagem;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTLimparImagemCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTLimparImagemNaoEnviar;
    private Label lbLimparImagem;
    private TableLayoutPanel pFornecedor;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTFornecedorCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTFornecedorNaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTFornecedorAlterados;
    private Label lbFornecedor;
    private TableLayoutPanel pTara;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTTaraCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTTaraNaoEnviar;
    private Label lbTara;
    private TableLayoutPanel pFracionador;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTFracionadorCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTFracionadorNaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTFracionadorAlterados;
    private Label lbFracionador;
    private TableLayoutPanel pConservacao;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTConservacaoCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTConservacaoNaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTConservacaoAlterados;
    private Label lbConservacao;
    private TableLayoutPanel pCampoExtra1;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra1Completa;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra1NaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra1Alterados;
    private Label lbCampoExtra1;
    private TableLayoutPanel pCampoExtra2;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra2Completa;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra2NaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTCampoExtra2Alterados;
    private Label lbCampoExtra2;
    private TableLayoutPanel pInformacaoNutricional;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTInfoNutricionalCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTInfoNutricionalNaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTInfoNutricionalAlterados;
    private Label lbInformacaoNutricional;
    private TableLayoutPanel pInformacaoExtra;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTInfoExtraCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTInfoExtraNaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTInfoExtraAlterados;
    private Label lbInformacaoExtra;
    private TableLayoutPanel pTeclado;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTTecladoCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTTecladoNaoEnviar;
    private Label lbTeclado;
    private TableLayoutPanel pMensagem;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTMensagemCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTMensagemNaoEnviar;
    private Label lbMensagem;
    private TableLayoutPanel pTextoGenerico;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTTextoGenericoNaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTTextoGenericoCompleta;
    private Label lbTextoGenerico;
    private TableLayoutPanel pItem;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTItemCompleta;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTItemNaoEnviar;
    private Label lbItem;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTItemAlterados;
    private TableLayoutPanel pConfiguracao;
    private Label lbConfiguracao;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTConfiguracaoNaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbOTConfiguracaoCompleta;
    private TableLayoutPanel pOpcoesTransmissao;
    private Label lbAlterado;
    private Label lbCompleta;
    private Label lbNaoEnviar;
    private Label lblCompRespCarga;
    private GroupBox gbTipoEnvio;
    private Label lbItensSelecionados;
    private ListBox lbxItensSelecionados;
    private Panel panel2;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbListaBalancas;
    private Button btnSelecionar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbListaDepartamentos;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbTodasBalancas;
    private TabPage tabImpressor;
    private Panel pBotoesDireita;
    private Button btnDefinirComoPadrão;
    private Button btnAcompanhar;
    private Button btnAgendamentoCargas;
    private Button btnConfiguraEmailAlerta;
    private Button btnConsultaHistoricoBalanca;
    private Button btnConsultaEstadoBalanca;
    private Button btnVerificaDadosAssociados;
    private Button btnSolicitaCarga;
    private GroupBox groupBox4;
    private TableLayoutPanel tlpComanda;
    private Label label6;
    private RadioButton rbIMPComandaNaoEnviar;
    private RadioButton rbIMPComandaEnviar;
    private TableLayoutPanel tlpImgItem;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPImgItemEnviar;
    private Label label22;
    private TableLayoutPanel tlpIN;
    private Label label7;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPInfoNutriNaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPInfoNutriEnviar;
    private TableLayoutPanel tlpItem;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPItemEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPItemNaoEnviar;
    private Label label24;
    private TableLayoutPanel tlpEtiqueta;
    private Label label25;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPEtiquetaNaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPEtiquetaEnviar;
    private GroupBox groupBox1;
    private ComboBox cbImpressorEscolhido;
    private Label label4;
    private TableLayoutPanel tableLayoutPanel22;
    private Label label27;
    private Label label28;
    private Label label5;
    private Button btnAgendamentoAttAutomatico;
    private Panel pnAuxiliarPosicionamento;
    private RadioButton rbFormaCargaSDCard;
    private RadioButton rbFormaCargaImpressor;
    private Label label8;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPComandaAlterados;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPImgItemAlterados;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPImgItemNaoEnviar;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPInfoNutriAlterados;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPItemAlterados;
    private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbIMPEtiquetaAlterados;
    private Label label9;

    #endregion

    #region Constructors

    /// <summary>
    /// Single-store entry point. Every step runs inside one try block, so a failure at any point
    /// goes to TrataException and the later steps are skipped. For example, a database error in
    /// CarregaBalancasInativas leaves the options and the scale list unloaded.
    /// </summary>
    public frSolicitarCargaBalancas()
    {
      try
      {
        // Must run first, because each later line reads or writes a designer-created control.
        this.InitializeComponent();

        // One permission check governs the transmission options, retry count, simultaneity and
        // "set as default" controls together. A user without the permission can still see them but
        // cannot edit them.
        bool TemPermisao = FuncoesAcesso.TemPermisao(TipoAcessoEnum.BALANCAS_SOLICITAR_CARGA);
        this.gbOpcoesTrasmissao.Enabled = TemPermisao;
        this.gbTentativasComunicacao.Enabled = TemPermisao;
        this.gbSimultaneidade.Enabled = TemPermisao;
        this.btnDefinirComoPadrão.Enabled = TemPermisao;
        // The printer is the starting load target, so the SD card path is not requested when the
        // form opens.
        this.rbFormaCargaImpressor.Checked = true;
        this.btnConsultaEstadoBalanca.Enabled = InformacoesMGV.ProgramaAtivo();

        if (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja)
        {
          Tag = 0; //caso o usuário esteja na Central, define o Tag como 0 para carregar todas as lojas
          this.Text = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(22053), InformacoesMGV.LojaLogada.DescricaoTO);
        }

        FListaItensSelecionados = new Dictionary<int, string>();

        // Inactive scales are collected before the scale lists are loaded below.
        this.CarregaBalancasInativas();

        // CarregaConfComunicacao must come before the branch below, because it is the step that
        // checks the send-type radio button the branch reads.
        int? codigoConfComunicacao = this.CarregaConfComunicacao();
        // The configuration code may be null here; CarregaOpcoesComunicacao then relies only on
        // the stored defaults.
        this.CarregaOpcoesComunicacao(codigoConfComunicacao);

        if (codigoConfComunicacao != null)
        {
          // The branch follows whichever radio button CarregaConfComunicacao checked. For example,
          // a stored TipoEnvio of ListaDepartamentos with code 7 checks rbListaDepartamentos and
          // calls CarregaListaDepartamentos(7). A TipoEnvio that matches none of its cases leaves
          // the designer's radio state in place, and the final else then loads the scale list for
          // that code.
          if (this.rbTodasBalancas.Checked)
          {
            this.CarregaTodasBalancas();
          }
          else if (this.rbListaDepartamentos.Checked )
          {
            this.CarregaListaDepartamentos(Convert.ToInt32(codigoConfComunicacao));
          }
          else 
          {
            this.CarregaListaBalancas(Convert.ToInt32(codigoConfComunicacao));
          }
        }
        else
        {
          // With no saved configuration there is no code to filter by, so every scale is loaded.
          this.CarregaTodasBalancas();
        }

        // Load scheduling is a licensed feature; when it is off, the button is hidden, not just
        // disabled.
        if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.AGENDAMENTO_RECARGA))
          btnAgendamentoCargas.Visible = false;

        // Visible only when both checks in VerificaAttAutomatica pass.
        this.btnAgendamentoAttAutomatico.Visible = this.VerificaAttAutomatica();
      }
      catch (Exception ex)
      {
        this.TrataException(ex);
      }
    }

    /// <summary>
    /// Two gates decide whether the automatic firmware update scheduling button is shown. First,
    /// the ATTAUTOMATICA_BALANCAS feature must be active, and if it is not, the database is never
    /// queried. Second, the current security policy for the management store must exist and allow
    /// automatic firmware updates. A missing policy counts as not allowed.
    /// </summary>
    private bool VerificaAttAutomatica()
    {
      if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ATTAUTOMATICA_BALANCAS))
      {
        return false;
      }

      // The using block disposes the business object once the policy has been read, on every
      // return path.
      using (PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
      {
        PoliticaSegurancaTO politica = politicaSegurancaNegocio.CarregaPoliticaSegurancaAtual();

        if (politica == null || !politica.PermiteATTAutomaticaFirmware)
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Entry point for a load covering several stores. It does not read a saved communication
    /// configuration or load scale lists. It locks the send-type group and the query, alert and
    /// scheduling buttons, which only make sense for a single store. Unlike the other constructor,
    /// it does not check the printer radio button here.
    /// </summary>
    public frSolicitarCargaBalancas(Dictionary<string, LojaBalancasTO> lojasSolicitacaoCarga)
    {
      TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
      try
      {
        this.InitializeComponent();
        this.btnConsultaEstadoBalanca.Enabled = InformacoesMGV.ProgramaAtivo();
        FListaItensSelecionados = new Dictionary<int, string>();

        FListaLojaBalancas = lojasSolicitacaoCarga;
        // Must be set before CarregaOpcoesComunicacao below, so the defaults come from the system
        // configuration and not from one store's control panel.
        CargaParaTodasAsLojas = true;

        // Tag 0 has the same meaning as in the other constructor's central-mode branch.
        this.Tag = 0;
        this.Text = traducao.TraduzTag(22052);
        this.gbTipoEnvio.Enabled = false;

        this.btnVerificaDadosAssociados.Enabled = false;
        this.btnConsultaEstadoBalanca.Enabled = false;
        this.btnConsultaHistoricoBalanca.Enabled = false;
        this.btnConfiguraEmailAlerta.Enabled = false;
        this.btnAgendamentoCargas.Enabled = false;
        this.lblCompRespCarga.Visible = false;
        bool TemPermisao = FuncoesAcesso.TemPermisao(TipoAcessoEnum.BALANCAS_SOLICITAR_CARGA);
        this.gbOpcoesTrasmissao.Enabled = TemPermisao;
        this.gbTentativasComunicacao.Enabled = TemPermisao;
        this.gbSimultaneidade.Enabled = TemPermisao;
        this.btnDefinirComoPadrão.Enabled = TemPermisao;
        // Null means no fallback to last-used options: only the system defaults fill the radio
        // buttons, and with none stored, the designer's state stays.
        this.CarregaOpcoesComunicacao(null);
      }
      catch (Exception ex)
      {
        this.TrataException(ex);
      }
    }

    /// <summary>
    /// Runs on every tab change but does nothing unless the printer tab is the one selected.
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The printer tab lists the USB devices found each time it is opened.
      if (tabControl1.SelectedTab != tabImpressor)
        return;
      // Clearing first keeps repeated visits to the tab from listing the same device twice.
      cbImpressorEscolhido.Items.Clear();
      try
      {
        // Queries WMI for the Win32_USBHub class and adds each object's DeviceID to the combo box.
        // The searcher is disposed when the loop ends.
        using (var busca = new System.Management.ManagementObjectSearcher("Select * From Win32_USBHub"))
          foreach (System.Management.ManagementBaseObject dispositivo in busca.Get())
            cbImpressorEscolhido.Items.Add(dispositivo.GetPropertyValue("DeviceID"));
      }
      catch (Exception ex)
      {
        // A failed query is logged under the current user and then handled like an empty result.
        // The user sees only the "no printer connected" message, not the exception.
        Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
      }
      if (cbImpressorEscolhido.Items.Count == 0)
        MostraMensagem(semImpressorConectado);
    }

    /// <summary>
    /// Both fields receive the same combo box text, so code that reads either one sees the chosen
    /// device.
    /// </summary>
    private void cbImpressorEscolhido_SelectedIndexChanged(object sender, EventArgs e)
    {
      codigoImpressorSelecionado = cbImpressorEscolhido.Text;
      dispositivoUSB = codigoImpressorSelecionado;
    }

    private void rbFormaCargaImpressor_CheckedChanged(object sender, EventArgs e)
    {
      // The device choice is editable only while the printer is the load target; choosing the SD
      // card greys it out and keeps the last selection.
      cbImpressorEscolhido.Enabled = rbFormaCargaImpressor.Checked;
    }

    private void rbFormaCargaSDCard_CheckedChanged(object sender, EventArgs e)
    {
      // The SD card drive is asked for only when the user picks that option.
      if (rbFormaCargaSDCard.Checked && !loadingScreen)
        GetSDCardPath();
    }

    /// <summary>
    /// Opens the firmware update scheduling form as a modal dialog. The IsDisposed check skips
    /// ShowDialog when that form has already been disposed, for instance during its own
    /// construction.
    /// </summary>
    private void btnAgendamentoAttAutomatico_Click(object sender, EventArgs e)
    {
      try
      {
        frAgendamentosAttFirmware vFrAgendamentos = new frAgendamentosAttFirmware();
        if (!vFrAgendamentos.IsDisposed)
          vFrAgendamentos.ShowDialog();
      }
      catch (Alnolor.MGV7.Comuns.Exceptions.ImpossivelAcessarBancoDeDadosException)
      {
        // Only a database access failure is handled here; any other exception from the scheduling
        // form leaves this handler unhandled.
        this.ErroConexao();
      }
    }

    /// <summary>
    /// Loads every scale of the logged-in store through SelecionaTOs(true). Each result is cast to
    /// BalancaTO, and the code of each one whose Ativa is false is added to ListaBalancasInativas.
    /// A code too large for Int16 makes Convert throw, which the calling constructor sends to
    /// TrataException.
    /// </summary>
    private void CarregaBalancasInativas()
    {
      using (BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
      {
        List<AbstractTO> todasBalancas = balancaNegocio.SelecionaTOs(true);

        foreach (BalancaTO balanca in todasBalancas)
        {
          if (!balanca.Ativa)
          {
            ListaBalancasInativas.Add(Convert.ToInt16(balanca.Codigo));
          }
        }
      }
    }

    #endregion

    #region Methods
    /// <summary>
    /// Carrega a configuração atual de comunicação
    /// </summary>
    private int? CarregaConfComunicacao()
    {
      // The store code is the logged-in store's, so in central mode this is still the central
      // store's own configuration.
      ConfiguracaoComunicacaoNegocio confComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
      ConfiguracaoComunicacaoTO confComunicacaoTO = new ConfiguracaoComunicacaoTO();
      confComunicacaoTO = confComunicacaoNegocio.CarregaConfComunicacaoAtual();
      // With no configuration saved, the method returns null and touches no control. The send-type
      // radio buttons, retry count and simultaneity keep their designer values.
      if (confComunicacaoTO != null)
      {
        // The send-select button is enabled only for department and scale lists, which need a
        // picked subset. Sending to all scales needs no selection.
        switch (confComunicacaoTO.TipoEnvio)
        {
          case TipoEnvioEnum.TodasBalancas:
            rbTodasBalancas.Checked = true;
            this.btnSelecionar.Enabled = false;
            break;
          case TipoEnvioEnum.ListaDepartamentos:
            this.rbListaDepartamentos.Checked = true;
            this.btnSelecionar.Enabled = true;
            break;
          case TipoEnvioEnum.ListaBalancas:
            this.rbListaBalancas.Checked = true;
            this.btnSelecionar.Enabled = true;
            break;
        }

        // The retry count is shown as its decimal text; for example, NumeroTentativas 3 becomes
        // "3" in the text box.
        this.txtNumeroTentativas.Text = confComunicacaoTO.NumeroTentativas.ToString();
        this.ckSimultaneidade.Checked = confComunicacaoTO.Simultaneidade;
        // The code returned here keys the option and scale-list lookups the constructor does next.
        return  Convert.ToInt32(confComunicacaoTO.Codigo);
      }
      else
      {
        return null;
      }
    }
    
    /// <summary>
    ///Carrega a ultima configuração que foi usada
    /// </summary>
    private int? CarregaIdUltimaConfComunicacao(TipoEnvioEnum tipo)
    {
      // Same lookup as CarregaConfComunicacao, but filtered by the given send type, and it changes
      // no control. It returns that configuration's code as an int, or null when the store has
      // none for that type.
      ConfiguracaoComunicacaoNegocio confComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
      ConfiguracaoComunicacaoTO confComunicacaoTO = new ConfiguracaoComunicacaoTO();
      confComunicacaoTO = confComunicacaoNegocio.CarregaConfComunicacaoAtual(tipo);
      if (confComunicacaoTO != null)
      {
        return Convert.ToInt32(confComunicacaoTO.Codigo);
      }
      
        return null;
      
    }

    /// <summary>
    /// Popula as configurações de comunicação nos radio buttons da tela
    /// </summary>
    /// <param name="opcaoComunicacao"></param>
    /// <param name="rbNaoEnviar"></param>
    /// <param name="rbCompleta"></param>
    private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta)
    {
       // Passing null for the "changed only" button means a stored Alterados value is shown
       // as "do not send".
       PopulaConfiguracao(opcaoComunicacao, rbNaoEnviar, rbCompleta, null);
    }

    /// <summary>
    /// Popula as configurações de comunicação nos radio buttons da tela
    /// </summary>
    /// <param name="opcaoComunicacao"></param>
    /// <param name="rbNaoEnviar"></param>
    /// <param name="rbCompleta"></param>
    private void PopulaConfiguracao(OpcoesComunicacaoEnum opcaoComunicacao, RadioButton rbNaoEnviar, RadioButton rbCompleta, RadioButton rbAlterados)
    {
        // Sets exactly one radio button of the group; WinForms unchecks the siblings in the same
        // container. The caller decides which button stands for each option value.
        switch (opcaoComunicacao)
        {
            // NaoEnviar, Completo and Alterados are handled here. Any other enum value
            // leaves every radio button of the group as it was, so the screen keeps the state set
            // by the designer.
            case OpcoesComunicacaoEnum.NaoEnviar:
            rbNaoEnviar.Checked = true;
            break;        
            case OpcoesComunicacaoEnum.Completo:
            rbCompleta.Checked = true;
            break;
            // Data types whose group has no "changed only" button (image, tare, keyboard, message
            // and the like) fall back to "do not send" when the stored option is Alterados.
            // A full load is never chosen in that case.
            case OpcoesComunicacaoEnum.Alterados:
            if (rbAlterados != null)
            {
                rbAlterados.Checked = true;
            }
            else
            {
                rbNaoEnviar.Checked = true;
            }
            break;
         }
    }

    /// <summary>
    /// Carrega as configurações de comunicação 
    /// </summary>
    private void CarregaOpcoesComunicacao(int? codigoConfComunicacao)
    {
      // Stored defaults take priority; the last-used options are only a fallback.
      Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> dicOpcoesDeComunicacao =  this.CarregaOpcaoDeComunicacaoDefault();


      // The fallback runs only when no defaults exist and a saved configuration code is known. For
      // example, with no defaults and code 5, the options saved with configuration 5 are used;
      // with no defaults and a null code, an empty dictionary is passed on.
      if ((dicOpcoesDeComunicacao == null || !dicOpcoesDeComunicacao.Any()) && codigoConfComunicacao != null)
      {
        dicOpcoesDeComunicacao = this.CarregaUltimaOpcaoDeComunicacao(Convert.ToInt32(codigoConfComunicacao));
      }


      // Receives the dictionary, which may be empty, and fills the radio buttons from it.
      PreencheListaDeOpcaoDeComunicacao(dicOpcoesDeComunicacao);
    }
    
    /// <summary>
    /// Carrega as opções de comunicação padrão
    /// </summary>
    private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcaoDeComunicacaoDefault()
    {
      // Always returns a dictionary, never null; when no defaults are stored, it is empty.
      Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> retorno = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

      if (CargaParaTodasAsLojas)
      {
        // In the all-stores case, the defaults come from the system configuration of the store or
        // head office chosen by CodigoLojaOuMatriz. CarregaConfiguracaoAtual must run before
        // OpcoesDeComunicacaoDefault is read.
        using (ConfiguracaoSistemaNegocio negocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
        {
          negocio.CarregaConfiguracaoAtual();
          var lOpcoesComunicacao = negocio.OpcoesDeComunicacaoDefault;
          if (lOpcoesComunicacao != null && lOpcoesComunicacao.Any())
          {
            foreach (OpcoesComunicacaoTO opcao in lOpcoesComunicacao)
            {
              // Dictionary.Add throws on a repeated TipoDado, so two stored defaults for the same
              // data type make the whole load fail and reach the constructor's TrataException.
              retorno.Add(opcao.TipoDado, opcao.Valor);
            }
          }
        }
      }
      else
      {
        // In the single-store case, the defaults come from the logged-in store's control panel
        // configuration. It too must be loaded before its options list is read.
        using (var negocio = new CfgPainelControleNegocio(InformacoesMGV.LojaLogada.CodigoInt))
        {
          negocio.CarregaConfiguracaoAtual();
          var lOpcoesComunicacao = negocio.cfgPainelControleNegocioTO.OpcoesDeComunicacaoDefault;
          if (lOpcoesComunicacao != null && lOpcoesComunicacao.Any())
          {
            foreach (OpcoesComunicacaoTO opcao in lOpcoesComunicacao)
            {
              // The same duplicate rule applies here: one entry per TipoDado, or Add throws.
              retorno.Add(opcao.TipoDado, opcao.Valor);
            }
          }
        }
      }

      return retorno;
    }

    /// <summary>
    /// Carrega a última opcao de config de comunicação
    /// </summary>
    private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaUltimaOpcaoDeComunicacao(int codigoConfComunicacao)
    {
      // Reads the options stored with the given configuration code for the logged-in store, with
      // null as the second argument. The returned dictionary goes to
      // PreencheListaDeOpcaoDeComunicacao unchanged.
      OpcoesComunicacaoNegocio opcoesComunicacaoNegocio = new OpcoesComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
      return opcoesComunicacaoNegocio.CarregaOpcoesComunicacaoAtual(codigoConfComunicacao, null);
    }
    #endregion
  }
}
