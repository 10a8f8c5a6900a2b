/*
 * Runs a tabbed WinForms screen, built on frManutencaoEspecifico, where application-wide settings
 * are edited. Control events go through frm_CapturaEventos. It acts only in maintenance mode and
 * when no load is in progress, stores the selected tab in FAbaAtiva, and dispatches on that tab
 * and on the sender. frm_MudaEstado later reads FAbaAtiva to set
 * frmPrincipal.IndiceGeralSelecionado. frm_Validar checks the Loja and Carga Remota tabs and keeps
 * _CarregandoDados raised while it runs, so events it triggers are ignored. The radio-button
 * handlers paint the checked option of each group light green and the rest white. On close with OK
 * or Cancel, frm_FormClosed reloads the stored configuration and refreshes shared state on
 * frmPrincipal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV7.Comunicacao;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.UserControlsConfiguracao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        #region [ Declarações ]

        /// <summary>
        /// Lista informações de traçução
        /// </summary>
        private string FTraducaoFiltroLogo;
        /// <summary>
        /// Lista informações de traçução
        /// </summary>
        private string FTraducaoFiltroFundo;
        /// <summary>
        /// Flag para controle de carregamento
        /// </summary>
        private bool _CarregandoDados = false;

        /// <summary>
        /// Controla o estado da variável 'desativaItensAoEntrarNaTela' apenas para nessa tela ter uma logica diferente
        /// para não eliminar todos os itens, e dar a opção de cancelar a ativação
        /// </summary>
        private bool _estadoDesativaItensAoEntrarNaTela = false;

        /// <summary>
        /// Variavel de padrao Info Nutricional Painel Controle
        /// </summary>
        private EnumPadraoInfoNutricional padraoInfNutricionalPainelControle;

        #region | Inicio      |  29/07/2010  |

        /// <summary>
        /// Maps a file-maintenance radio button to its data type and chosen maintenance option, so
        /// one handler can learn from the sender alone what a click means. The constructor creates
        /// it empty.
        /// </summary>
        private Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>> FDicManutencaoArquivo;

        /// <summary>
        /// Maps a manual automatic-load radio button to the data type it governs and the
        /// communication option it stands for. The constructor creates it empty, like the other
        /// lookups declared next to it.
        /// </summary>
        private Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>> FDicCargaAutoManual;

        /// <summary>
        /// Holds one communication option per data type for manual automatic load. Because it is
        /// keyed by data type, each type keeps a single current choice, and writing a type again
        /// replaces that choice.
        /// </summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> FListaCargaAutomaticaManual;

        /// <summary>
        /// Looks up, by data type, the check box that controls manual registration updates. It is
        /// created empty in the constructor.
        /// </summary>
        private Dictionary<TipoDadoEnum, CheckBox> FListaCheckBoxOpcaoCadastroManual;

        /// <summary>
        /// Looks up, by data type, the check box that controls registration updates that come from
        /// imported files. It pairs with the manual-registration lookup above, which uses the same
        /// keys.
        /// </summary>
        private Dictionary<TipoDadoEnum, CheckBox> FListaCheckBoxOpcaoCadastroViaArquivo;

        /// <summary>
        /// Looks up, by data type, the label shown next to each registration-option row. It uses
        /// the same keys as the two check-box lookups above.
        /// </summary>
        private Dictionary<TipoDadoEnum, Label> FListaLabelOpcaoCadastro;

        /// <summary>
        /// Manutenção das listas de agendamento new
        /// </summary>        
        private List<CheckBox> FListaCheckBoxAgendamento;

        /// <summary>
        /// Manutenção das listas de agendamento new
        /// </summary>        
        private List<MaskedTextBox> FListaTextBoxAgendamentoInicio;

        /// <summary>
        /// Manutenção das listas de agendamento new
        /// </summary>        
        private List<MaskedTextBox> FListaTextBoxAgendamentoTermino;

        #endregion

        /// <summary>
        /// Arquivo do logotipo
        /// </summary>
        private byte[] FArquivoLogotipo;

        /// <summary>
        /// Arquivo do plano de fundo
        /// </summary>
        private byte[] FArquivoPlanoFundo;

        /// <summary>
        /// Aba atualmente ativa
        /// </summary>
        private AbasEnum FAbaAtiva;

        /// <summary>
        /// A container held apart from the designer's components field declared among the controls
        /// below. The two fields are separate objects.
        /// </summary>
        private IContainer FComponents;

        #endregion

        #region [ Controles ]

        /// <summary>
        /// Tab strip for the settings pages. frm_CapturaEventos casts its SelectedIndex straight to
        /// AbasEnum, so the order of the tab pages must match the numeric order of that enum, or
        /// events get dispatched to the wrong tab's branch.
        /// </summary>
        private TabControl tcCtrlConfigAplicacao;
        private TabPage pArquivosTexto;
        private TabPage pCargaAutomatica;
        private TabPage pLoja;
        private TabPage pCargaRemota;
        private TabPage pOpcoesCadastro;
        private TabPage pPlanoFundo;
        private Label lbPadraoArquivoItens;
        private ValidacaoComboBox cbPadraoArquivoItens;
        private ValidacaoComboBox cbPadraoArquivoFornecedores;
        private Label lbPadraoArquivoFornecedores;
        private ValidacaoCheckBox ckImportaArquivoNomeVariavel;
        private GroupBox gbCentralizaTexto;
        private ValidacaoCheckBox ckCentralizaTextoGenerico;
        private ValidacaoCheckBox ckCentralizaCampoExtra2;
        private ValidacaoCheckBox ckCentralizaCampoExtra1;
        private ValidacaoCheckBox ckCentralizaConservacao;
        private ValidacaoCheckBox ckCentralizaFracionador;
        private ValidacaoCheckBox ckCentralizaFornecedor;
        private ValidacaoCheckBox ckCentralizaInformacaoExtra;
        private ValidacaoCheckBox ckCentralizaItemDescricao;
        private GroupBox gbPadroesArquivo;
        private GroupBox gbPastasImportacao;
        private Button btnPastaImportacaoImagem;
        private ValidacaoTextBox txtPastaImportacaoImagem;
        private Label lbPastaImportacaoImagem;
        private Button btnPastaImportacaoArquivo;
        private ValidacaoTextBox txtPastaImportacaoArquivo;
        private Label lbPastaImportacaoArquivo;
        private ValidacaoCheckBox ckInibeLocalizacaoArquivo;
        private GroupBox gbTipoTransCargaAutomatica;
        /// <summary>
        /// Choosing this radio or the Completo one beside it, while the Carga Remota tab is active
        /// in maintenance mode, makes frm_CapturaEventos call CarregaFiltroDadosCRManual.
        /// </summary>
        private ValidacaoRadioButton rbTipoTransCAAlterados;
        private ValidacaoRadioButton rbTipoTransCACompleto;
        private GroupBox gbInformacaoCliente;
        private Label lbNomeCliente;
        private ValidacaoTextBox txtNomeCliente;
        private Button btnLogotipo;
        private Label lbLogotipo;
        private ValidacaoTextBox txtCaminhoLogotipo;
        /// <summary>
        /// When checked, frm_Validar on the Loja tab also requires a logo path in
        /// txtCaminhoLogotipo. With a blank path it shows a translated invalid-field message and
        /// moves focus to the path box.
        /// </summary>
        private ValidacaoCheckBox ckUtilizaLogotipo;
        /// <summary>
        /// Its caption is switched between two literal Portuguese texts by
        /// DigitoVerificadorItem_CheckedChanged. Those texts do not pass through UtilTraducao,
        /// unlike most messages on this form.
        /// </summary>
        private ValidacaoCheckBox ckDigitoVerificadorItem;
        private ValidacaoCheckBox ckTrabalharCentavos;
        /// <summary>
        /// Group holding the nine remote-load schedule check boxes and their start and end boxes.
        /// frm_Validar does not read these fields directly: it walks the parallel lists
        /// FListaCheckBoxAgendamento, FListaTextBoxAgendamentoInicio and
        /// FListaTextBoxAgendamentoTermino.
        /// </summary>
        private GroupBox gbAgendamentoCR;
        private ValidacaoCheckBox ckAgendamento2CR;
        private ValidacaoCheckBox ckAgendamento1CR;
        private ValidacaoCheckBox ckAgendamento9CR;
        private ValidacaoCheckBox ckAgendamento8CR;
        private ValidacaoCheckBox ckAgendamento7CR;
        private ValidacaoCheckBox ckAgendamento6CR;
        private ValidacaoCheckBox ckAgendamento5CR;
        private ValidacaoCheckBox ckAgendamento4CR;
        private ValidacaoCheckBox ckAgendamento3CR;
        private Label lbAgendamentoCRTermino1;
        private Label lbAgendamentoCRInicio1;
        private GroupBox gbOpcoesCargaRemota;
        /// <summary>
        /// A change to this box on the Carga Remota tab resets lblArqSinalizacao to a translated
        /// text. The text is the same whether the box ends up checked or not.
        /// </summary>
        private ValidacaoCheckBox ckUtilizaArqSinalizacaoCR;
        private ValidacaoCheckBox ckTransCRAlterados;
        private ValidacaoCheckBox ckTransCRCompleto;
        private ValidacaoCheckBox ckReceberAcumuladosCR;
        private ValidacaoCheckBox ckSalvarAssociacaoManual;
        /// <summary>
        /// Its state drives gbApresentacaoPlanoFundo.Enabled through frm_CapturaEventos. When it is
        /// checked, validation of the Loja tab asks for one of the two presentation radios to be
        /// selected.
        /// </summary>
        private ValidacaoCheckBox ckUtilizaPlanoFundo;
        private GroupBox gbApresentacaoPlanoFundo;
        private ValidacaoRadioButton rbPlanoFundoAmpliado;
        private ValidacaoRadioButton rbPlanoFundoCentralizado;
        /// <summary>
        /// Clicking this on the Loja tab passes the button, txtCaminhoPlanoFundo, pbPlanoFundo and
        /// the background file filter to CarregarManutencaoArquivoBitmap.
        /// </summary>
        private Button btnPlanoFundo;
        private Label lbPlanoFundo;
        private ValidacaoTextBox txtCaminhoPlanoFundo;
        /// <summary>
        /// A single shared button whose click calls EventoPadrao with the active tab.
        /// frm_CapturaEventos handles it on every tab except Arquivos Texto and Codigo de Barras,
        /// where the button has no effect.
        /// </summary>
        private Button btnPadrao;
        private PictureBox pbLogotipo;
        private PictureBox pbPlanoFundo;
        private GroupBox gbLojaGeral;
        private Panel pEscolhaManual;
        private TableLayoutPanel pCAMCampoExtra2;
        /// <summary>
        /// Each CAM row offers up to three choices (Completo, NaoEnviar, Alterado) for one data
        /// type. Its CheckedChanged handler paints the checked choice light green and the others
        /// white, so the current choice stands out.
        /// </summary>
        private ValidacaoRadioButton rbCAMCampoExtra2Completo;
        private ValidacaoRadioButton rbCAMCampoExtra2NaoEnviar;
        private ValidacaoRadioButton rbCAMCampoExtra2Alterado;
        private Label lbCAMCampoExtra2;
        private TableLayoutPanel pCAMCampoExtra1;
        private ValidacaoRadioButton rbCAMCampoExtra1Completo;
        private ValidacaoRadioButton rbCAMCampoExtra1NaoEnviar;
        private ValidacaoRadioButton rbCAMCampoExtra1Alterado;
        private Label lbCAMCampoExtra1;
        private TableLayoutPanel pCAMConservacao;
        private ValidacaoRadioButton rbCAMConservacaoCompleto;
        private ValidacaoRadioButton rbCAMConservacaoNaoEnviar;
        private ValidacaoRadioButton rbCAMConservacaoAlterado;
        private Label lbCAMConservacao;
        private TableLayoutPanel pCAMInfoNutricional;
        private ValidacaoRadioButton rbCAMInfoNutricionalCompleto;
        private ValidacaoRadioButton rbCAMInfoNutricionalNaoEnviar;
        private ValidacaoRadioButton rbCAMInfoNutricionalAlterado;
        private Label lbCAMInfoNutricional;
        private TableLayoutPanel pCAMInfoExtra;
        private ValidacaoRadioButton rbCAMInfoExtraCompleto;
        private ValidacaoRadioButton rbCAMInfoExtraNaoEnviar;
        private ValidacaoRadioButton rbCAMInfoExtraAlterado;
        private Label lbCAMInfoExtra;
        private TableLayoutPanel pCAMTeclado;
        private ValidacaoRadioButton rbCAMTecladoCompleto;
        private ValidacaoRadioButton rbCAMTecladoNaoEnviar;
        private Label lbCAMTeclado;
        private TableLayoutPanel pCAMMensagem;
        private ValidacaoRadioButton rbCAMMensagemCompleto;
        private ValidacaoRadioButton rbCAMMensagemNaoEnviar;
        private Label lbCAMMensagem;
        private TableLayoutPanel pCAMTextoGenerico;
        private ValidacaoRadioButton rbCAMTextoGenericoCompleto;
        private ValidacaoRadioButton rbCAMTextoGenericoNaoEnviar;
        private Label lbCAMTextoGenerico;
        private TableLayoutPanel pCAMFracionador;
        private ValidacaoRadioButton rbCAMFracionadorCompleto;
        private ValidacaoRadioButton rbCAMFracionadorNaoEnviar;
        private ValidacaoRadioButton rbCAMFracionadorAlterado;
        private Label lbCAMFracionador;
        private TableLayoutPanel pCAMTara;
        private ValidacaoRadioButton rbCAMTaraCompleto;
        private ValidacaoRadioButton rbCAMTaraNaoEnviar;
        private Label lbCAMTara;
        private TableLayoutPanel pCAMFornecedor;
        private ValidacaoRadioButton rbCAMFornecedorCompleto;
        private ValidacaoRadioButton rbCAMFornecedorNaoEnviar;
        private ValidacaoRadioButton rbCAMFornecedorAlterado;
        private Label lbCAMFornecedor;
        private TableLayoutPanel pCAMItem;
        private ValidacaoRadioButton rbCAMItemCompleto;
        private ValidacaoRadioButton rbCAMItemNaoEnviar;
        private ValidacaoRadioButton rbCAMItemAlterado;
        private Label lbCAMItem;
        private TableLayoutPanel pCAMConfiguracao;
        private ValidacaoRadioButton rbCAMConfiguracaoCompleto;
        private ValidacaoRadioButton rbCAMConfiguracaoNaoEnviar;
        private Label lbCAMConfiguracao;
        private TableLayoutPanel pCAManual;
        private Label lbCAManualDadosCadastrais;
        private Label lbCAManualCompleto;
        private Label lbCAManualNaoEnviar;
        private Label lbCAManualAlterado;
        /// <summary>
        /// Selecting manual mode clears ckInibirCR. frm_Validar also rejects this mode together
        /// with ckInibirCR checked on the Carga Remota tab, so the rule holds both while editing
        /// and at validation.
        /// </summary>
        private ValidacaoRadioButton rbTipoTransCAManual;
        private Label lbAgendamentoCRTermino2;
        private Label lbAgendamentoCRInicio2;
        private ValidacaoCheckBox ckPermiteItemDuplicado;
        /// <summary>
        /// Holds the Parcial/Completo radio pairs, one pair per data type. AjustarArquivosTextoErro
        /// enables, checks and colours these pairs.
        /// </summary>
        private GroupBox gbManutencaoArquivoTexto;
        private Label lbMATCompletoColuna2;
        private Label lbMATParcialColuna2;
        private Label lbMATCompletoColuna1;
        private Label lbMATParcialColuna1;
        private GroupBox gbAtualizacaoInformacaoCadastrtal;
        private ValidacaoCheckBox ckAICImagemArquivo;
        private ValidacaoCheckBox ckAICImagemManual;
        private ValidacaoCheckBox ckAICFornecedorArquivo;
        private ValidacaoCheckBox ckAICFornecedorManual;
        private ValidacaoCheckBox ckAICInfoNutricionalArquivo;
        private ValidacaoCheckBox ckAICInfoNutricionalManual;
        private ValidacaoCheckBox ckAICInfoExtraArquivo;
        private ValidacaoCheckBox ckAICInfoExtraManual;
        private ValidacaoCheckBox ckAICDepartamentoArquivo;
        private ValidacaoCheckBox ckAICDepartamentoManual;
        private ValidacaoCheckBox ckAICItemLoteArquivo;
        private ValidacaoCheckBox ckAICItemLoteManual;
        private ValidacaoCheckBox ckAICItemImpDataArquivo;
        private ValidacaoCheckBox ckAICItemImpDataManual;
        private ValidacaoCheckBox ckAICItemTipoVendaArquivo;
        private ValidacaoCheckBox ckAICItemTipoVendaManual;
        private ValidacaoCheckBox ckAICCampoExtra2Arquivo;
        private ValidacaoCheckBox ckAICCampoExtra2Manual;
        private ValidacaoCheckBox ckAICItemValidadeArquivo;
        private ValidacaoCheckBox ckAICItemValidadeManual;
        private ValidacaoCheckBox ckAICCampoExtra1Arquivo;
        private ValidacaoCheckBox ckAICCampoExtra1Manual;
        private ValidacaoCheckBox ckAICItemPromocionalArquivo;
        private ValidacaoCheckBox ckAICItemPromocionalManual;
        private ValidacaoCheckBox ckAICConservacaoArquivo;
        private ValidacaoCheckBox ckAICConservacaoManual;
        private ValidacaoCheckBox ckAICItemPrecoArquivo;
        private ValidacaoCheckBox ckAICItemPrecoManual;
        private ValidacaoCheckBox ckAICFracionadorArquivo;
        private ValidacaoCheckBox ckAICFracionadorManual;
        private ValidacaoCheckBox ckAICItemDescricaoArquivo;
        private ValidacaoCheckBox ckAICItemDescricaoManual;
        private ValidacaoCheckBox ckAICSomArquivo;
        private ValidacaoCheckBox ckAICSomManual;
        private ValidacaoCheckBox ckAICItemManual;
        private Label lbAICInformacaoColuna1;
        private Label lbAICArquivoTextoColuna1;
        private Label lbAICManualColuna1;
        private Label lbAICItem;
        private Label lbAICItemDescricao;
        private Label lbAICItemPreco;
        private Label lbAICItemPromocional;
        private Label lbAICItemValidade;
        private Label lbAICItemTipoVenda;
        private Label lbAICItemImpData;
        private Label lbAICItemLote;
        private Label lbAICDepartamento;
        private Label lbAICInfoExtra;
        private Label lbAICInfoNutricional;
        private Label lbAICFornecedor;
        private Label lbAICImagem;
        private Label lbAICSom;
        private Label lbAICFracionador;
        private Label lbAICConservacao;
        private Label lbAICCampoExtra2;
        private Label lbAICCampoExtra1;
        private ValidacaoCheckBox ckAICItemArquivo;
        /// <summary>
        /// Validation provider for time fields such as the schedule boxes.
        /// </summary>
        private HoraProvedorValidacao FHoraProvedorValidacao;
        /// <summary>
        /// Integer validation provider. frm_Validar passes it to ValidaIpCargaRemota when the
        /// remote-load IP field is not blank.
        /// </summary>
        private InteirosProvedorValidacao FInteirosProvedorValidacao;
        private IContainer components;
        private ErrorProvider FProvedorErros;
        private ValidacaoMaskedTextBox txtAgendamento1CRTermino;
        private ValidacaoMaskedTextBox txtAgendamento1CRInicio;
        private ValidacaoMaskedTextBox txtAgendamento3CRTermino;
        private ValidacaoMaskedTextBox txtAgendamento3CRInicio;
        private ValidacaoMaskedTextBox txtAgendamento2CRTermino;
        private ValidacaoMaskedTextBox txtAgendamento2CRInicio;
        private ValidacaoMaskedTextBox txtAgendamento5CRTermino;
        private ValidacaoMaskedTextBox txtAgendamento5CRInicio;
        private ValidacaoMaskedTextBox txtAgendamento4CRTermino;
        private ValidacaoMaskedTextBox txtAgendamento4CRInicio;
        private ValidacaoMaskedTextBox txtAgendamento9CRTermino;
        private ValidacaoMaskedTextBox txtAgendamento9CRInicio;
        private ValidacaoMaskedTextBox txtAgendamento8CRTermino;
        private ValidacaoMaskedTextBox txtAgendamento8CRInicio;
        private ValidacaoMaskedTextBox txtAgendamento7CRTermino;
        private ValidacaoMaskedTextBox txtAgendamento7CRInicio;
        private ValidacaoMaskedTextBox txtAgendamento6CRTermino;
        private ValidacaoMaskedTextBox txtAgendamento6CRInicio;
        private GroupBox gbOpcoesComunicacao;
        /// <summary>
        /// Checking it disables gbOpcoesCargaRemota. It cannot stay checked together with
        /// rbTipoTransCAManual: the event handler unchecks it, and validation refuses the
        /// combination.
        /// </summary>
        private ValidacaoCheckBox ckInibirCR;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacaoNegocio;
        private Label lblIpCargaRemota;
        /// <summary>
        /// Optional remote-load IP. A blank value skips the IP check in frm_Validar. Any other text
        /// must pass ValidaIpCargaRemota, or the field is validated again and gets the focus.
        /// </summary>
        private ValidacaoTextBox txtEndIpCargaRemota;
        private TabPage pControleOperadores;
        /// <summary>
        /// On the Controle Operadores and Controle Validade tabs, turning this radio or
        /// rb_NCO_Desligado on calls CarregaFiltroDadosCRManual. The Checked test makes the handler
        /// ignore the event raised when the radio is turned off.
        /// </summary>
        private ValidacaoRadioButton rb_NCO_ModoAuditoria;
        private ValidacaoRadioButton rb_NCO_GerencOP;
        private ValidacaoCheckBox ckSenhaContingencia;
        private ValidacaoRadioButton rb_NCO_Desligado;
        private Label label1;
        private Label lbAICGlaciamento;
        private Label lbAICOperador;
        private CheckBox ckAICTaraArquivo;
        private CheckBox ckAICTaraManual;
        private CheckBox ckAICGlaciamentoArquivo;
        private CheckBox ckAICOperadorArquivo;
        private CheckBox ckAICGlaciamentoManual;
        private CheckBox ckAICOperadorManual;
        private Label lbAICTara;
        private GroupBox grpOperadores;
        private Label lbSenhaContingencia;
        private FlowLayoutPanel pCentraliza;
        private Panel pnlHeaderMA1;
        private Panel pnlHeaderMA2;
        private FlowLayoutPanel flpMArquivos;
        private Panel pMADepto;
        private ValidacaoRadioButton rbMATDepartamentoParcial;
        private Label lbMATDepartamento;
        private ValidacaoRadioButton rbMATDepartamentoCompleto;
        private Panel pMABalanca;
        private ValidacaoRadioButton rbMATBalancaParcial;
        private Label lbMATBalanca;
        private ValidacaoRadioButton rbMATBalancaCompleto;
        private Panel pMAItem;
        private ValidacaoRadioButton rbMATItemParcial;
        private Label lbMATItem;
        private ValidacaoRadioButton rbMATItemCompleto;
        private Panel pMAInfExtra;
        private ValidacaoRadioButton rbMATInfoExtraParcial;
        private Label lbMATInfoExtra;
        private ValidacaoRadioButton rbMATInfoExtraCompleto;
        private Panel pMAInfNutri;
        private ValidacaoRadioButton rbMATInfoNutricionalParcial;
        private Label lbMATInfoNutricional;
        private ValidacaoRadioButton rbMATInfoNutricionalCompleto;
        private Panel pMAFornecedor;
        private ValidacaoRadioButton rbMATFornecedorParcial;
        private Label lbMATFornecedor;
        private ValidacaoRadioButton rbMATFornecedorCompleto;
        private Panel pMATara;
        private ValidacaoRadioButton rbMATTaraParcial;
        private Label lbMATTara;
        private ValidacaoRadioButton rbMATTaraCompleto;
        private Panel pMAGlaciamento;
        private ValidacaoRadioButton rbMATPercGlaciamentoParcial;
        private Label label3;
        private ValidacaoRadioButton rbMATPercGlaciamentoCompleto;
        private Panel pMAFracionador;
        private ValidacaoRadioButton rbMATFracionadorParcial;
        private Label lbMATFracionador;
        private ValidacaoRadioButton rbMATFracionadorCompleto;
        private Panel pMAConservacao;
        private ValidacaoRadioButton rbMATConservacaoParcial;
        private Label lbMATConservacao;
        private ValidacaoRadioButton rbMATConservacaoCompleto;
        private Panel pMACE2;
        private ValidacaoRadioButton rbMATCampoExtra2Parcial;
        private Label lbMATCampoExtra2;
        private ValidacaoRadioButton rbMATCampoExtra2Completo;
        private Panel pMATeclado;
        private ValidacaoRadioButton rbMATTecladoParcial;
        private Label lbMATTeclado;
        private ValidacaoRadioButton rbMATTecladoCompleto;
        private Panel pMAMensagem;
        private ValidacaoRadioButton rbMATMensagemParcial;
        private Label lbMATMensagem;
        private ValidacaoRadioButton rbMATMensagemCompleto;
        private Panel pMATextoGenerico;
        private ValidacaoRadioButton rbMATTextoGenericoParcial;
        private Label lbMATTextoGenerico;
        private ValidacaoRadioButton rbMATTextoGenericoCompleto;
        private Panel pMAOperadores;
        private ValidacaoRadioButton rbMATOperadoresParcial;
        private Label label2;
        private ValidacaoRadioButton rbMATOperadoresCompleto;
        private FlowLayoutPanel flpAtualizacaoInformacaoCadastral;
        private Panel pICItem;
        private Panel pICDescricao;
        private Panel pICPReco;
        private Panel pICPrecoPromo;
        private Panel pICDiasValidade;
        private Panel pICTipoVenda;
        private Panel pICImpDadas;
        private Panel pICFornecedor;
        private Panel pICImagem;
        private Panel pICSom;
        private Panel pICFracionador;
        private Panel pICCE1;
        private Panel pICConservacao;
        private Panel pICCE2;
        private Panel pICTara;
        private Panel panel23;
        private Panel pICLote;
        private Panel pICDepto;
        private Panel pICInfExtra;
        private Panel pICInfoNutricional;
        private Panel pICGlaciamento;
        private Panel pICOperador;
        private Panel panel24;
        private Label label7;
        private Label label8;
        private Label label10;
        private Panel pLinhaDivisora;
        private Panel pDivisoriaInfoCadastrais;
        private Button btnIps;
        private GroupBox groupBox3;
        private Button btnBuscaPastaMitManager;
        private ValidacaoTextBox txtPastaMITManager;
        private Label label11;
        private TabPage pControleValidade;
        private ucCfgControleValidade ucCfgControleValidade1;
        private TableLayoutPanel pCAMCampoExtra4;
        private ValidacaoRadioButton rbCAMCampoExtra4Completo;
        private ValidacaoRadioButton rbCAMCampoExtra4NaoEnviar;
        private ValidacaoRadioButton rbCAMCampoExtra4Alterado;
        private Label label14;
        private TableLayoutPanel pCAMCampoExtra3;
        private ValidacaoRadioButton rbCAMCampoExtra3Completo;
        private ValidacaoRadioButton rbCAMCampoExtra3NaoEnviar;
        private ValidacaoRadioButton rbCAMCampoExtra3Alterado;
        private Label label13;
        private TableLayoutPanel pCAMMidias;
        private ValidacaoRadioButton rbCAMMidiasCompleto;
        private ValidacaoRadioButton rbCAMMidiasNaoEnviar;
        private ValidacaoRadioButton rbCAMMidiasAlterado;
        private Label label15;
        private TableLayoutPanel pCAMImagem;
        private ValidacaoRadioButton rbCAMImagemCompleto;
        private ValidacaoRadioButton rbCAMImagemNaoEnviar;
        private Label lbCAMImagem;
        private TableLayoutPanel pCAMLimparImagem;
        private ValidacaoRadioButton rbCAMLimparImagemCompleto;
        private ValidacaoRadioButton rbCAMLimparImagemNaoEnviar;
        private Label lbCAMLimparImagem;
        private Panel pICCE3;
        private Label lbAICCampoExtra3;
        private ValidacaoCheckBox ckAICCampoExtra3Manual;
        private ValidacaoCheckBox ckAICCampoExtra3Arquivo;
        private Panel pICCMidias;
        private Label lbAICMidias;
        private ValidacaoCheckBox ckAICMidiasManual;
        private ValidacaoCheckBox ckAICMidiasArquivo;
        private Panel pICCE4;
        private Label lbAICCampoExtra4;
        private ValidacaoCheckBox ckAICCampoExtra4Manual;
        private ValidacaoCheckBox ckAICCampoExtra4Arquivo;
        private Panel pMACE1;
        private ValidacaoRadioButton rbMATCampoExtra1Parcial;
        private Label lbMATCampoExtra1;
        private ValidacaoRadioButton rbMATCampoExtra1Completo;
        private Panel pMACE3;
        private ValidacaoRadioButton rbMATCampoExtra3Parcial;
        private Label lbMATCampoExtra3;
        private ValidacaoRadioButton rbMATCampoExtra3Completo;
        private Panel pMACE4;
        private ValidacaoRadioButton rbMATCampoExtra4Parcial;
        private Label lbMATCampoExtra4;
        private ValidacaoRadioButton rbMATCampoExtra4Completo;
        private ValidacaoCheckBox ckCentralizaCampoExtra3;
        private ValidacaoCheckBox ckCentralizaCampoExtra4;
        private ValidacaoCheckBox ckSimultaneidade;
        private GroupBox grpPastaLogAlnolor;
        private Button btnBuscaPastaLogAlnolor;
        private ValidacaoTextBox txtPastaLogAlnolor;
        private Label label16;
        private ComboBox cbEncoding;
        private Label label17;
        private Panel pMAMidia;
        private ValidacaoRadioButton rbMATMidiaParcial;
        private Label lbMATMidia;
        private ValidacaoRadioButton rbMATMidiaCompleto;
        /// <summary>
        /// The constructor gives this group a tooltip whose text comes from TraducaoAlnolor by tag
        /// number.
        /// </summary>
        private GroupBox gbCamposIgnorarImp;
        private CheckedListBox lstChkIgnorarImportItensMGV;
        private ValidacaoCheckBox ckDesativaItem;
        private Label label6;
        /// <summary>
        /// Its SelectedIndex is cast directly to ArredondamentoPrecoTotalEnum, so the item order
        /// must follow the enum's numeric values.
        /// </summary>
        private ValidacaoComboBox cbRegraArredondamentoPT;
        private ValidacaoCheckBox ckDvNaImportacao;
        private ValidacaoRadioButton rb_NCO_ModoAuditoriaBalOffLine;
        private Label label9;
        private ValidacaoComboBox cbDifHorasParaMGV7Global;
        private Label lblAvisoCargaRemotaDesabilitada;
        private Label lblMsgCfgCentralizada;
        private ValidacaoRadioButton rb_NCO_GerencOP_OFFLine;
        /// <summary>
        /// A change on the Opcoes Cadastro tab calls CarregaFiltroDadosCRManual, the same refresh
        /// used by several radios on other tabs.
        /// </summary>
        private ValidacaoCheckBox ckLoginViaLeitor;
        private TabPage tabPage1;
        private GroupBox grbDados;
        private ListBox lbOrdemCamposEtq;
        private Button btnMoverAbaixo;
        private Button btnMoverAcima;
        private ValidacaoCheckBox ckHabilitaNovPlus;
        private Button btnPadraoOrdemCamposETQ;
        /// <summary>
        /// Text set from the translated key that CTLConfig.GetDicOpcoesComunicacao returns for
        /// TipoDadoEnum.Limpar, using NaoEnviar as the value when no entry exists.
        /// </summary>
        private Label lblArqSinalizacao;
        private GroupBox grbCfg;
        private Panel pnlLegendasEtq;
        private Label label18;
        private ValidacaoTextBox txtLegEtq3;
        private Label label12;
        private ValidacaoTextBox txtLegEtq2;
        private Label label5;
        private ValidacaoTextBox txtLegEtq1;
        private Label label4;
        private ValidacaoComboBox cbOpcaoSelecaoEtiqueta;
        private ValidacaoCheckBox ckImprimeEtqMaior;
        private GroupBox gbItensGlaciados;
        private Label label31;
        private ValidacaoTextBox txtGlaciadosTeorAgua;
        private Label label32;
        private ValidacaoTextBox txtGlaciadosEmbalagem;
        private ImageList imgListaIcones;
        private GroupBox gbConfiguracoesInformacaoNutricional;
        private Label label38;
        private Label label37;
        private Label label35;
        private ValidacaoCheckBox ckCalculoAutomaticoAltoEm;
        /// <summary>
        /// Its SelectedIndex is cast to EnumPadraoInfoNutricional and compared with
        /// padraoInfNutricionalPainelControle, so item order must follow that enum's numeric
        /// values.
        /// </summary>
        private ValidacaoComboBox cbInfoNutri;
        private Label lblPadraoInfoNutri;
        /// <summary>
        /// These three DevExpress editors, with the nutrition group box and the trimmed combo text,
        /// are passed to ControleReferenciasInformacaoNutricionalRDC429 whenever the nutrition
        /// standard is reloaded.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtReferenciaRDC429Acucar;
        private DevExpress.XtraEditors.TextEdit txtReferenciaRDC429GorduraSaturadas;
        private DevExpress.XtraEditors.TextEdit txtReferenciaRDC429Sodio;
        private ToolTip toolTipConfiguracaoSugerida;
        private CheckBox ckEnviaPrecoPromMit;
        private ValidacaoRadioButton rbTipoTransCANaoEnviar;
        private GroupBox groupBoxControleAgrupamentoCarga;
        private CheckBox ckTransmissaoSimultaneaCargaAutomatica;
        private CheckBox ckAgruparBalancasMesmaCargaAutomatica;
        /// <summary>
        /// Whenever this tab is active in maintenance mode, any captured event runs
        /// ControleChainBarras over every control gathered from this page, whatever the sender was.
        /// </summary>
        private TabPage tabPageComponentCodigoBarras;
        private ucCfgTpCodigoBarras ucCfgTpCodigoBarras;
        private ValidacaoCheckBox ckUtilizaEspacoEntrePesoEUnidade;

        #endregion

        #region [ Construtores ]

        /// <summary>
        /// Construtor padrão da classe.
        /// </summary>
        public frCadConfigurarAplicacao()
            : base()
        {

            // Must run before any line below, because every statement after it touches
            // designer-created controls that exist only once InitializeComponent has built them.
            InitializeComponent();
            // Sets the logo and background file-dialog filters before any button can ask for them.
            InstanciarLegendas();
            #region | Inicio      |  29/07/2010  |

            // The six lookups are created empty here. Code that reads them before they are filled
            // simply finds no entry instead of failing on a null field.
            this.FDicManutencaoArquivo = new Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>>();
            this.FDicCargaAutoManual = new Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>>();

            this.FListaCargaAutomaticaManual = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            this.FListaCheckBoxOpcaoCadastroManual = new Dictionary<TipoDadoEnum, CheckBox>();
            this.FListaCheckBoxOpcaoCadastroViaArquivo = new Dictionary<TipoDadoEnum, CheckBox>();
            this.FListaLabelOpcaoCadastro = new Dictionary<TipoDadoEnum, Label>();

            // The client-information group and the logo button are shown only when
            // frmPrincipal.FGerenciamentoConfiguracaoAplicacao is null. When that reference is
            // set, both stay hidden for the whole life of the form.
            this.gbInformacaoCliente.Visible = frmPrincipal.FGerenciamentoConfiguracaoAplicacao == null;
            this.btnLogotipo.Visible = frmPrincipal.FGerenciamentoConfiguracaoAplicacao == null;
            // Applies translation to the form after the controls exist and after the visibility
            // choices above.
            this.AplicaTraducao();
            // The translator is fetched as a shared instance through ObtemInstancia and used for a
            // one-off tooltip text.
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            ToolTip ttIgnorarImp = new ToolTip();
            // The tooltip is attached to the whole group box, not to the checked list inside it,
            // so it shows when hovering over the group's frame area.
            ttIgnorarImp.SetToolTip(this.gbCamposIgnorarImp, traducaoAlnolor.TraduzTag(Convert.ToInt32(117160)));

            #endregion
        }

        #endregion

        #region [ Eventos ]

        /// <summary>
        /// Evento responsável por alterar algumas configurações do form.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        protected void frm_Load(object sender, EventArgs e)
        {
            // Control enabling is set once per load. Later state changes come through the event
            // handlers below.
            this.HabilitaControlesTela();
        }

        /// <summary>
        /// Evento responsável por exibir texto alternativo em tela acaso o mesmo seja especificado com elementos nela contidos.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        protected void frm_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Evento responsável por alterar o estado dos botões para [Alterar] e [Cancelar].
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        protected virtual void frm_MudaEstado(object sender, ModoTelaEventArgs e)
        {

            // When the screen leaves maintenance mode, the index is first set to LOJA_GERAL. The
            // if/else that follows then runs as well.
            if (e.Previous == ModoTelaEnum.Manutencao && e.Current != ModoTelaEnum.Manutencao)
            {
                frmPrincipal.IndiceGeralSelecionado = IndiceGeralConfiguracaoMGV.LOJA_GERAL;
            }

            // This if/else assigns on every call. So after this handler runs, the last value
            // written is LOJA_GERAL only when the new mode is Manutencao and FAbaAtiva is Loja; in
            // every other case, including right after leaving Manutencao, it is NENHUM.
            if (e.Current == ModoTelaEnum.Manutencao && this.FAbaAtiva == AbasEnum.Loja)
            {
                frmPrincipal.IndiceGeralSelecionado = IndiceGeralConfiguracaoMGV.LOJA_GERAL;
            }
            else
            {
                frmPrincipal.IndiceGeralSelecionado = IndiceGeralConfiguracaoMGV.NENHUM;
            }

        }

        /// <summary>
        /// Funcionalidade responsável por alterar o layout da tela no evento de mundança de Aba por parte do Usuário.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void tcCtrlConfigAplicacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs again each time the user changes tab, so the page's contents are loaded
                // when it is shown.
                this.CarregarAba();
            }
            catch (Exception ex)
            {
                // Any exception from loading the tab is shown in a message box and not rethrown,
                // so the tab change itself goes ahead.
                ExcecaoMessageBox.Exibir(ex);
            }
        }

        /// <summary>
        ///  Validar item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void frm_Validar(object sender, FormClosingEventArgs e)
        {

            // Raised for the whole validation, so that Focus, Validate or programmatic changes
            // made here do not reach frm_CapturaEventos, which ignores every event while this flag
            // is true.
            this._CarregandoDados = true;

            // Only the selected tab is checked. The Loja and Carga Remota branches contain checks,
            // while the branches for the other tabs are empty and let validation finish at once.
            if (this.tcCtrlConfigAplicacao.SelectedTab == this.pLoja)
            {
                #region [Informação do Cliente]

                // The checks form an else-if chain, so only the first failing rule on the Loja tab
                // acts. A blank client name just moves focus to it and shows no message.
                if (UtilString.PreencheBranco(this.txtNomeCliente.Text) == true)
                {
                    this.txtNomeCliente.Focus();
                }
                else if (this.ckUtilizaLogotipo.Checked == true && UtilString.PreencheBranco(this.txtCaminhoLogotipo.Text) == true)
                {
                    // The label text fills the field name into the translated message. The tab
                    // control's text is then passed to string.Format as a further argument.
                    string msg = UtilTraducao.TraduzirTexto(this.acoesTraducao, "O valor informado no campo [{0}] é inválido.", this.lbLogotipo.Text);
                    OkMessageBox.Informar(string.Format(msg, this.tcCtrlConfigAplicacao.Text));
                    this.txtCaminhoLogotipo.Focus();
                }
                else if (UtilString.PreencheBranco(this.txtEndIpCargaRemota.Text) == false &&
                    frmPrincipal.FConfiguracaoAplicacaoMGV.ValidaIpCargaRemota(this.FInteirosProvedorValidacao) == false)
                {
                    // Reached only when the IP box has text and ValidaIpCargaRemota returns false.
                    // An empty box never gets here.
                    string msg = UtilTraducao.TraduzirTexto(this.acoesTraducao, "O valor informado no campo [{0}] é inválido.", this.lblIpCargaRemota.Text);
                    OkMessageBox.Informar(msg);
                    // Turns validation on for the IP box and runs it at once, so the control's own
                    // validation provider flags the field before focus moves there.
                    this.txtEndIpCargaRemota.CausesValidation = true;
                    this.txtEndIpCargaRemota.Validate();
                    this.txtEndIpCargaRemota.Focus();
                }

                #region [Geral]
                else if (this.ckUtilizaPlanoFundo.Checked)
                {
                    // With the background enabled, one of the two presentation radios must be
                    // chosen. Otherwise a translated message is shown. Focus stays where it is.
                    if (this.rbPlanoFundoAmpliado.Checked == false && this.rbPlanoFundoCentralizado.Checked == false)
                    {
                        string msg = UtilTraducao.TraduzirTexto(this.acoesTraducao, "Selecionar o mecanismo de apresentação do plano de fundo é obrigatório.", this.lbLogotipo.Text);
                        OkMessageBox.Informar(string.Format(msg, this.tcCtrlConfigAplicacao.Text));
                    }
                }

                #endregion
                #endregion
            }
            else if (this.tcCtrlConfigAplicacao.SelectedTab == this.pArquivosTexto)
            {
            }
            else if (this.tcCtrlConfigAplicacao.SelectedTab == this.pOpcoesCadastro)
            {
            }
            else if (this.tcCtrlConfigAplicacao.SelectedTab == this.pCargaAutomatica)
            {
            }
            else if (this.tcCtrlConfigAplicacao.SelectedTab == this.pControleOperadores)
            {
            }
            else if (this.tcCtrlConfigAplicacao.SelectedTab == this.pControleValidade)
            {

            }
            else if (this.tcCtrlConfigAplicacao.SelectedTab == this.pCargaRemota)
            {
                #region [Carga Remota]
                // The schedule check boxes and the two time-box lists are read by the same index
                // i, so entry i of all three must describe the same schedule. Unchecked schedules
                // are skipped. The first bad one ends validation, and its message numbers it i +
                // 1, so index 0 shows as schedule 1.
                for (int i = 0; i < this.FListaCheckBoxAgendamento.Count; i++)
                {
                    if (this.FListaCheckBoxAgendamento[i].Checked)
                    {
                        int intHoraInicio;
                        int intHoraFim;

                        // A schedule whose start equals its end passes; a blank time or a start
                        // later than the end is rejected, e.g. 1800 to 0600 fails, because a
                        // window that crosses midnight is not accepted.
                        if (!int.TryParse(this.FListaTextBoxAgendamentoInicio[i].Text.Replace(":", ""), out intHoraInicio) ||
                            !int.TryParse(this.FListaTextBoxAgendamentoTermino[i].Text.Replace(":", ""), out intHoraFim) ||
                            intHoraInicio > intHoraFim)
                        {
                            OkMessageBox.Informar(UtilTraducao.TraduzirTexto(this.acoesTraducao,
                            "Agendamento {0} possui um intervalo inválido de horários.", (i + 1)));
                            // The flag must be lowered before this early return. Otherwise
                            // frm_CapturaEventos would go on ignoring every later event on the
                            // form.
                            this._CarregandoDados = false;
                            return;
                        }
                    }
                }

                //INICIO [ Validação: 'Permitir Con‡ com frente de loja em execuçao'# ]
                if (rbTipoTransCAManual.Checked && (ckInibirCR.Checked))
                {
                    OkMessageBox.Informar(UtilTraducao.TraduzirTexto(this.acoesTraducao, "Para a Carga Automática em 'Modo Manual' \n [{0}]\n a [{1}] deve estar Desmarcada!",
                        lbCAManualDadosCadastrais.Text, ckInibirCR.Text));
                    this._CarregandoDados = false;
                    return;
                }
                //FIM [ Validação: 'Permitir Con‡ com frente de loja em execuçao'# ]

                #endregion
            }

            // Normal exit: the flag goes back down so captured events act again.
            this._CarregandoDados = false;
        }

        /// <summary>
        /// Ações a serem realizadas pelo sistema ao fechar a tela.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        protected void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // On Cancel, the configuration is read again through CarregaConfiguracoes, and the
                // shared simultaneity object is updated from CTLConfig when it exists.
                if (this.DialogResult == DialogResult.Cancel)
                {
                    frmPrincipal.FConfiguracaoAplicacaoMGV.CarregaConfiguracoes();
                    if (Simultaneidade != null)
                    {
                        Simultaneidade.Atualizar(this.CTLConfig.Simultaneidade);
                    }
                }

                // The OK branch reloads in the same way and also copies shared values to
                // frmPrincipal. Any other DialogResult value leaves everything untouched.
                if (this.DialogResult == DialogResult.OK)
                {
                    frmPrincipal.FConfiguracaoAplicacaoMGV.CarregaConfiguracoes();

                    if (CTLConfig != null)
                    {
                        // Runs only when CTLConfig is not null. It publishes the zeroing-load
                        // setting from CTLConfig to frmPrincipal.TransCargaEstaZeradora.
                        frmPrincipal.TransCargaEstaZeradora = CTLConfig.ConfigTransmissaoZeraCarga;
                    }


                    // The stored email send-attempt value on frmPrincipal is cleared after
                    // confirmation whenever one is present.
                    if (frmPrincipal.EmailEnvioTentativas != null)
                    {
                        frmPrincipal.EmailEnvioTentativas = null;
                    }

                    // This repeats the Cancel branch's simultaneity update, so both outcomes leave
                    // Simultaneidade matching CTLConfig.Simultaneidade.
                    if (Simultaneidade != null)
                    {
                        Simultaneidade.Atualizar(this.CTLConfig.Simultaneidade);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from reloading is shown in a message box, so closing the form does
                // not raise it further.
                ExcecaoMessageBox.Exibir(ex);
            }
        }

        /// <summary>
        /// Evento responsável por identificar a alteração da captura de eventos e definir os parâmetros de acordo com a Aba referente.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void frm_CapturaEventos(object sender, EventArgs e)
        {
            // A single handler serves many controls. It does nothing while _CarregandoDados is set
            // or outside maintenance mode, so events raised while the form loads or validates
            // never trigger actions.
            if (this._CarregandoDados == false && this.ModoTela == ModoTelaEnum.Manutencao)
            {
                // The tab index becomes FAbaAtiva. For example, index 0 maps to the AbasEnum
                // member whose value is 0. frm_MudaEstado reads this same field later.
                this.FAbaAtiva = (AbasEnum)this.tcCtrlConfigAplicacao.SelectedIndex;

                switch (this.FAbaAtiva)
                {
                    #region [Loja]
                    case AbasEnum.Loja:
                        // Each branch picks its action by comparing the sender with a known
                        // control. Inside the Loja case the if blocks are independent, so the
                        // checks after a match still run but do not match.
                        if (this.btnLogotipo.Equals(sender))
                        {
                            this.Logotipo_Click();
                        }

                        if (this.btnPadrao.Equals(sender))
                        {
                            this.EventoPadrao(this.FAbaAtiva);
                        }

                        if (this.ckUtilizaPlanoFundo.Equals(sender))
                        {
                            // The presentation group follows the check box directly, so unchecking
                            // it greys out both presentation radios.
                            this.gbApresentacaoPlanoFundo.Enabled = this.ckUtilizaPlanoFundo.Checked;
                        }

                        if (this.btnPlanoFundo.Equals(sender))
                        {
                            // Button, path box, preview and filter are passed together. The
                            // background uses the narrower filter set in InstanciarLegendas, which
                            // lists no GIF or ICO files.
                            this.CarregarManutencaoArquivoBitmap(this.FAbaAtiva,
                                                                 this.btnPlanoFundo,
                                                                 this.txtCaminhoPlanoFundo,
                                                                 this.pbPlanoFundo,
                                                                 this.FTraducaoFiltroFundo);
                        }
                        break;
                    #endregion

                    #region [Carga Automatica]
                    case AbasEnum.CargaAutomatica:
                        if (this.btnPadrao.Equals(sender))
                        {
                            this.EventoPadrao(this.FAbaAtiva);
                        }
                        break;
                    #endregion

                    #region [Carga Remota]
                    case AbasEnum.CargaRemota:
                        if (this.btnPadrao.Equals(sender))
                        {
                            this.EventoPadrao(this.FAbaAtiva);
                        }
                        else if (this.ckInibirCR.Equals(sender))
                        {
                            // Inhibiting remote load disables its option group. Unchecking
                            // re-enables it.
                            this.gbOpcoesCargaRemota.Enabled = !this.ckInibirCR.Checked;
                        }
                        else if (this.rbTipoTransCAManual.Equals(sender))
                        {
                            //INICIO [ Validação: 'Permitir Con‡ com frente de loja em execuçao'# ]
                            if (rbTipoTransCAManual.Checked == true)
                            {
                                // Only the move to manual mode clears the inhibit box. Leaving
                                // manual mode does not check it again.
                                this.ckInibirCR.Checked = false;
                            }
                            //FIM [ Validação: 'Permitir Con‡ com frente de loja em execuçao'# ]
                        }
                        else if (this.rbTipoTransCAAlterados.Equals(sender) ||
                            this.rbTipoTransCACompleto.Equals(sender))
                        {
                            // Both transmission-type radios send events when one turns on and the
                            // other turns off. This branch does not test Checked, so a single
                            // switch can call the refresh twice.
                            this.CarregaFiltroDadosCRManual();
                        }
                        else if (this.ckUtilizaArqSinalizacaoCR.Equals(sender))
                        {
                            // The translated text comes from TryGet with TipoDadoEnum.Limpar and
                            // OpcoesComunicacaoEnum.NaoEnviar as the default. The label's key is
                            // turned to text with AsString before translation.
                            this.lblArqSinalizacao.Text = UtilTraducao.TraduzirTexto(this.acoesTraducao,
                                this.CTLConfig.GetDicOpcoesComunicacao.TryGet(TipoDadoEnum.Limpar,
                                OpcoesComunicacaoEnum.NaoEnviar).Key.AsString());
                        }
                        break;
                    #endregion

                    #region [Controle de Operadores]
                    case AbasEnum.ControleOperadores:
                        if (this.btnPadrao.Equals(sender))
                        {
                            this.EventoPadrao(this.FAbaAtiva);
                        }
                        else if (this.rb_NCO_ModoAuditoria.Equals(sender) && this.rb_NCO_ModoAuditoria.Checked)
                        {
                            this.CarregaFiltroDadosCRManual();
                        }
                        else if (this.rb_NCO_Desligado.Equals(sender) && this.rb_NCO_Desligado.Checked)
                        {
                            this.CarregaFiltroDadosCRManual();
                        }
                        break;
                    #endregion

                    #region [Controle de Validade]
                    case AbasEnum.ControleValidade:
                        if (this.btnPadrao.Equals(sender))
                        {
                            this.EventoPadrao(this.FAbaAtiva);
                        }
                        else if (this.rb_NCO_ModoAuditoria.Equals(sender) && this.rb_NCO_ModoAuditoria.Checked)
                        {
                            // The Controle Validade tab uses the same two checks as Controle
                            // Operadores, so these radios trigger the same refresh there.
                            this.CarregaFiltroDadosCRManual();
                        }
                        else if (this.rb_NCO_Desligado.Equals(sender) && this.rb_NCO_Desligado.Checked)
                        {
                            this.CarregaFiltroDadosCRManual();
                        }
                        break;
                    #endregion

                    #region [Arquivos Texto]
                    case AbasEnum.ArquivoTexto:
                        if (this.btnPastaImportacaoArquivo.Equals(sender))
                        {
                            // Folder buttons on the Arquivos Texto tab are passed to their own
                            // click handlers with the same sender and event arguments. This tab
                            // has no branch for btnPadrao.
                            this.btnPastaImportacaoArquivo_Click(sender, e);
                        }
                        else if (this.btnPastaImportacaoImagem.Equals(sender))
                        {
                            this.btnPastaImportacaoImagem_Click(sender, e);
                        }
                        break;
                    #endregion

                    #region [Diversos]
                    case AbasEnum.OpcoesCadastro:
                        if (this.btnPadrao.Equals(sender))
                        {
                            this.EventoPadrao(this.FAbaAtiva);
                        }
                        else if (this.ckLoginViaLeitor.Equals(sender))
                        {
                            this.CarregaFiltroDadosCRManual();
                        }
                        break;
                    #endregion
                    case AbasEnum.ComponentCodigoBarras:
                        #region [Codigo de Barras]
                        {
                            ControleChainBarras.IRestrit_Visualizar(ControleChainBarras.TodoControleDe(this.tabPageComponentCodigoBarras));
                        }
                        break;
                    #endregion
                }
            }
        }

        #region | Inicio      |  29/07/2010  |

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMCampoExtra_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves all four extra fields. All twelve radios are reset to white
            // first, then each group's checked option is painted. For example, if
            // CampoExtra1Alterado and CampoExtra3NaoEnviar are checked, only those two turn light
            // green.
            this.rbCAMCampoExtra1Completo.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra1NaoEnviar.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra1Alterado.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra2Completo.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra2NaoEnviar.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra2Alterado.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra3Completo.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra3NaoEnviar.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra3Alterado.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra4Completo.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra4NaoEnviar.BackColor = System.Drawing.Color.White;
            this.rbCAMCampoExtra4Alterado.BackColor = System.Drawing.Color.White;

            // Each of the four groups is judged on its own, so a change in one group repaints all
            // four. A group with nothing checked stays fully white.
            if (this.rbCAMCampoExtra1Completo.Checked == true)
            {
                this.rbCAMCampoExtra1Completo.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMCampoExtra1NaoEnviar.Checked == true)
            {
                this.rbCAMCampoExtra1NaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMCampoExtra1Alterado.Checked == true)
            {
                this.rbCAMCampoExtra1Alterado.BackColor = System.Drawing.Color.LightGreen;
            }

            if (this.rbCAMCampoExtra2Completo.Checked == true)
            {
                this.rbCAMCampoExtra2Completo.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMCampoExtra2NaoEnviar.Checked == true)
            {
                this.rbCAMCampoExtra2NaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMCampoExtra2Alterado.Checked == true)
            {
                this.rbCAMCampoExtra2Alterado.BackColor = System.Drawing.Color.LightGreen;
            }

            if (this.rbCAMCampoExtra3Completo.Checked == true)
            {
                this.rbCAMCampoExtra3Completo.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMCampoExtra3NaoEnviar.Checked == true)
            {
                this.rbCAMCampoExtra3NaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMCampoExtra3Alterado.Checked == true)
            {
                this.rbCAMCampoExtra3Alterado.BackColor = System.Drawing.Color.LightGreen;
            }

            if (this.rbCAMCampoExtra4Completo.Checked == true)
            {
                this.rbCAMCampoExtra4Completo.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMCampoExtra4NaoEnviar.Checked == true)
            {
                this.rbCAMCampoExtra4NaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMCampoExtra4Alterado.Checked == true)
            {
                this.rbCAMCampoExtra4Alterado.BackColor = System.Drawing.Color.LightGreen;
            }


            // Of the highlight handlers in this file, only this one goes on to
            // ValidarOpcoesOperadores after painting.
            this.ValidarOpcoesOperadores();
        }

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMConservacao_CheckedChanged(object sender, EventArgs e)
        {
            // Same white-then-green pattern for the three Conservacao options. Exactly one
            // light-green radio at most results, because Checked is tested in order and the first
            // hit wins.
            this.rbCAMConservacaoCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMConservacaoNaoEnviar.BackColor = System.Drawing.Color.White;
            this.rbCAMConservacaoAlterado.BackColor = System.Drawing.Color.White;

            if (this.rbCAMConservacaoCompleto.Checked == true)
            {
                this.rbCAMConservacaoCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMConservacaoNaoEnviar.Checked == true)
            {
                this.rbCAMConservacaoNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMConservacaoAlterado.Checked == true)
            {
                this.rbCAMConservacaoAlterado.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMInfoNutricional_CheckedChanged(object sender, EventArgs e)
        {
            this.rbCAMInfoNutricionalCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMInfoNutricionalNaoEnviar.BackColor = System.Drawing.Color.White;
            this.rbCAMInfoNutricionalAlterado.BackColor = System.Drawing.Color.White;

            if (this.rbCAMInfoNutricionalCompleto.Checked == true)
            {
                this.rbCAMInfoNutricionalCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMInfoNutricionalNaoEnviar.Checked == true)
            {
                this.rbCAMInfoNutricionalNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMInfoNutricionalAlterado.Checked == true)
            {
                this.rbCAMInfoNutricionalAlterado.BackColor = System.Drawing.Color.LightGreen;
            }
            // Reloads the nutrition defaults only when the combo's index differs from the cached
            // standard. CarregarPadraoIndo updates the cache, so toggling these radios again with
            // the same combo value does not reload. For example, cache 0 and index 1 reloads once,
            // then no more.
            if (padraoInfNutricionalPainelControle != (EnumPadraoInfoNutricional)cbInfoNutri.SelectedIndex)
            {
                CarregarPadraoIndo();
            }
        }

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMInfoExtra_CheckedChanged(object sender, EventArgs e)
        {
            this.rbCAMInfoExtraCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMInfoExtraNaoEnviar.BackColor = System.Drawing.Color.White;
            this.rbCAMInfoExtraAlterado.BackColor = System.Drawing.Color.White;

            if (this.rbCAMInfoExtraCompleto.Checked == true)
            {
                this.rbCAMInfoExtraCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMInfoExtraNaoEnviar.Checked == true)
            {
                this.rbCAMInfoExtraNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMInfoExtraAlterado.Checked == true)
            {
                this.rbCAMInfoExtraAlterado.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Teclado has only Completo and NaoEnviar, so only two radios are reset and painted. The
        /// colour logic otherwise matches the three-option handlers.
        /// </summary>
        private void rbCAMTeclado_CheckedChanged(object sender, EventArgs e)
        {
            this.rbCAMTecladoCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMTecladoNaoEnviar.BackColor = System.Drawing.Color.White;

            if (this.rbCAMTecladoCompleto.Checked == true)
            {
                this.rbCAMTecladoCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMTecladoNaoEnviar.Checked == true)
            {
                this.rbCAMTecladoNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMMensagem_CheckedChanged(object sender, EventArgs e)
        {
            // Two-option highlight for Mensagem. The checked one turns light green after both are
            // reset to white.
            this.rbCAMMensagemCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMMensagemNaoEnviar.BackColor = System.Drawing.Color.White;

            if (this.rbCAMMensagemCompleto.Checked == true)
            {
                this.rbCAMMensagemCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMMensagemNaoEnviar.Checked == true)
            {
                this.rbCAMMensagemNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMTextoGenerico_CheckedChanged(object sender, EventArgs e)
        {
            // Two-option highlight for Texto Generico, following the same reset-then-paint order
            // as the other handlers.
            this.rbCAMTextoGenericoCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMTextoGenericoNaoEnviar.BackColor = System.Drawing.Color.White;

            if (this.rbCAMTextoGenericoCompleto.Checked == true)
            {
                this.rbCAMTextoGenericoCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMTextoGenericoNaoEnviar.Checked == true)
            {
                this.rbCAMTextoGenericoNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMFracionador_CheckedChanged(object sender, EventArgs e)
        {
            // Three-option highlight for Fracionador. The Completo, NaoEnviar, Alterado order
            // decides which one is painted if more than one reports Checked.
            this.rbCAMFracionadorCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMFracionadorNaoEnviar.BackColor = System.Drawing.Color.White;
            this.rbCAMFracionadorAlterado.BackColor = System.Drawing.Color.White;

            if (this.rbCAMFracionadorCompleto.Checked == true)
            {
                this.rbCAMFracionadorCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMFracionadorNaoEnviar.Checked == true)
            {
                this.rbCAMFracionadorNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMFracionadorAlterado.Checked == true)
            {
                this.rbCAMFracionadorAlterado.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMTara_CheckedChanged(object sender, EventArgs e)
        {
            // Two-option highlight for Tara, which offers no Alterado choice.
            this.rbCAMTaraCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMTaraNaoEnviar.BackColor = System.Drawing.Color.White;

            if (this.rbCAMTaraCompleto.Checked == true)
            {
                this.rbCAMTaraCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMTaraNaoEnviar.Checked == true)
            {
                this.rbCAMTaraNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMFornecedor_CheckedChanged(object sender, EventArgs e)
        {
            // Three-option highlight for Fornecedor, the same as the other full CAM rows.
            this.rbCAMFornecedorCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMFornecedorNaoEnviar.BackColor = System.Drawing.Color.White;
            this.rbCAMFornecedorAlterado.BackColor = System.Drawing.Color.White;

            if (this.rbCAMFornecedorCompleto.Checked == true)
            {
                this.rbCAMFornecedorCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMFornecedorNaoEnviar.Checked == true)
            {
                this.rbCAMFornecedorNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMFornecedorAlterado.Checked == true)
            {
                this.rbCAMFornecedorAlterado.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMItem_CheckedChanged(object sender, EventArgs e)
        {
            // Item tests Alterado before NaoEnviar, unlike the other three-option handlers. The
            // result is still a single light-green radio for a valid radio group.
            this.rbCAMItemCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMItemAlterado.BackColor = System.Drawing.Color.White;
            this.rbCAMItemNaoEnviar.BackColor = System.Drawing.Color.White;

            if (this.rbCAMItemCompleto.Checked == true)
            {
                this.rbCAMItemCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMItemAlterado.Checked == true)
            {
                this.rbCAMItemAlterado.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMItemNaoEnviar.Checked == true)
            {
                this.rbCAMItemNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Evento responsável por manter apenas um botão OpcaoCadastro Manual por vez selecionado.
        /// </summary>
        /// <param name="sender">Objeto chamador.</param>
        /// <param name="e">Parâmetros.</param>
        private void rbCAMImagem_CheckedChanged(object sender, EventArgs e)
        {
            // Two-option highlight for Imagem, which has no Alterado choice.
            this.rbCAMImagemCompleto.BackColor = System.Drawing.Color.White;
            this.rbCAMImagemNaoEnviar.BackColor = System.Drawing.Color.White;


            if (this.rbCAMImagemCompleto.Checked == true)
            {
                this.rbCAMImagemCompleto.BackColor = System.Drawing.Color.LightGreen;
            }
            else if (this.rbCAMImagemNaoEnviar.Checked == true)
            {
                this.rbCAMImagemNaoEnviar.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        #endregion

        private void DigitoVerificadorItem_CheckedChanged(object sender, EventArgs e)
        {
            // The caption follows the check state: checked shows "Utiliza", unchecked shows "Não
            // Utiliza".
            this.ckDigitoVerificadorItem.Text = (this.ckDigitoVerificadorItem.Checked) ? "Utiliza" : "Não Utiliza";
        }

        #region [ Métodos ]

        /// <summary>
        /// Verifica divergência entre os campos e exibe mensagem
        /// </summary>        
        protected string ValidaEmpregadoOperador()
        {
            return UtilTraducao.TraduzirTexto(acoesTraducao, "");
        }

        /// <summary>
        /// Método responsável por exibir os padrões de configuração na tela principal.
        /// </summary>
        private void CarregarPadraoIndo()
        {
            // The cache is updated first, so the comparison in rbCAMInfoNutricional_CheckedChanged
            // sees the new standard and does not reload again.
            this.padraoInfNutricionalPainelControle = (EnumPadraoInfoNutricional)this.cbInfoNutri.SelectedIndex;

            // The group box is loaded first. Then the RDC429 reference fields are set from the
            // trimmed combo text.
            CarregarGroupBoxInformacaoNutricional();
            // Receives the three DevExpress reference editors, the group box and the standard's
            // name taken from the combo text, not its index.
            ControleReferenciasInformacaoNutricionalRDC429.CarregarGroupBoxInformacaoNutricional(this.txtReferenciaRDC429GorduraSaturadas, this.txtReferenciaRDC429Acucar, this.txtReferenciaRDC429Sodio, this.gbConfiguracoesInformacaoNutricional, this.cbInfoNutri.Text.Trim());
        }

        #region | Inicio      |  29/07/2010  | ------------------------

        /// <summary>
        /// Carrega todos os itens de tradução da tela
        /// </summary>
        private void InstanciarLegendas()
        {
            // File-dialog filters are written as description|pattern pairs. The logo accepts JPG,
            // JPEG, BMP, GIF and ICO, and an all-files entry is offered as well.
            FTraducaoFiltroLogo = "Imagens (*.JPG;*.JPEG;*.BMP;*.GIF;*.ICO)|*.JPG;*.JPEG;*.BMP;*.GIF;*.ICO|Todos os Arquivos (*.*)|*.*";
            // The background filter is narrower than the logo filter: only JPG, JPEG and BMP, plus
            // all files.
            FTraducaoFiltroFundo = "Imagens (*.JPG;*.JPEG;*.BMP)|*.JPG;*.JPEG;*.BMP|Todos os Arquivos (*.*)|*.*";
        }


        /// <summary>
        /// Ajustar os arquivos de texto to erro
        /// </summary>
        /// <param name="tipoDadoEnum"></param>
        /// <param name="bolAtualizaTipoManutencao"></param>
        /// <param name="bValidar"></param>
        private void AjustarArquivosTextoErro(TipoDadoEnum tipoDadoEnum, bool bolAtualizaTipoManutencao, bool bValidar)
        {
            #region [Ajustar Arquivo Texto]
            // With this flag set, only the Parcial/Completo pair of the given type stays enabled
            // and every other pair is disabled. For example, TipoDadoEnum.Item enables just the
            // two Item radios, plus the Glaciamento pair, which stays enabled for every type.
            if (bolAtualizaTipoManutencao)
            {
                //Ativar / Alterado
                rbMATDepartamentoParcial.Enabled = tipoDadoEnum == TipoDadoEnum.Departamento;
                rbMATBalancaParcial.Enabled = tipoDadoEnum == TipoDadoEnum.Balanca;
                rbMATItemParcial.Enabled = tipoDadoEnum == TipoDadoEnum.Item;
                rbMATInfoExtraParcial.Enabled = tipoDadoEnum == TipoDadoEnum.InformacaoExtra;
                rbMATInfoNutricionalParcial.Enabled = tipoDadoEnum == TipoDadoEnum.InformacaoNutricional;
                rbMATFornecedorParcial.Enabled = tipoDadoEnum == TipoDadoEnum.Fornecedor;
                rbMATTaraParcial.Enabled = tipoDadoEnum == TipoDadoEnum.EmbalagemTara;
                rbMATPercGlaciamentoParcial.Enabled = true;

                rbMATFracionadorParcial.Enabled = tipoDadoEnum == TipoDadoEnum.Fracionador;
                rbMATConservacaoParcial.Enabled = tipoDadoEnum == TipoDadoEnum.Conservacao;
                rbMATCampoExtra2Parcial.Enabled = tipoDadoEnum == TipoDadoEnum.CampoExtra2;
                rbMATCampoExtra1Parcial.Enabled = tipoDadoEnum == TipoDadoEnum.CampoExtra1;
                rbMATTecladoParcial.Enabled = tipoDadoEnum == TipoDadoEnum.TecladoManual;
                rbMATMensagemParcial.Enabled = tipoDadoEnum == TipoDadoEnum.MensagensItem;
                rbMATTextoGenericoParcial.Enabled = tipoDadoEnum == TipoDadoEnum.TextoCafeteria;
                rbMATOperadoresParcial.Enabled = tipoDadoEnum == TipoDadoEnum.Operador;
                rbMATCampoExtra3Parcial.Enabled = tipoDadoEnum == TipoDadoEnum.CampoExtra3;
                rbMATCampoExtra4Parcial.Enabled = tipoDadoEnum == TipoDadoEnum.CampoExtra4;
                rbMATMidiaParcial.Enabled = tipoDadoEnum == TipoDadoEnum.Midias;

                //Manter estes com a cor igual, pois nao tem como setar cores
                rbMATDepartamentoCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.Departamento;
                rbMATBalancaCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.Balanca;
                rbMATItemCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.Item;
                rbMATInfoExtraCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.InformacaoExtra;
                rbMATInfoNutricionalCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.InformacaoNutricional;
                rbMATFornecedorCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.Fornecedor;
                rbMATTaraCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.EmbalagemTara;
                rbMATPercGlaciamentoCompleto.Enabled = true;

                rbMATFracionadorCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.Fracionador;
                rbMATConservacaoCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.Conservacao;
                rbMATCampoExtra2Completo.Enabled = tipoDadoEnum == TipoDadoEnum.CampoExtra2;
                rbMATCampoExtra1Completo.Enabled = tipoDadoEnum == TipoDadoEnum.CampoExtra1;
                rbMATTecladoCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.TecladoManual;
                rbMATMensagemCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.MensagensItem;
                rbMATTextoGenericoCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.TextoCafeteria;
                rbMATOperadoresCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.Operador;
                rbMATCampoExtra3Completo.Enabled = tipoDadoEnum == TipoDadoEnum.CampoExtra3;
                rbMATCampoExtra4Completo.Enabled = tipoDadoEnum == TipoDadoEnum.CampoExtra4;
                rbMATMidiaCompleto.Enabled = tipoDadoEnum == TipoDadoEnum.Midias;
            }
            // Independent of the enabling step: with bValidar set, the given type's Parcial radio
            // is checked and painted light green, and its Completo radio white. Types with no
            // branch, and Glaciamento, change nothing here.
            if (bValidar)
            {
                //Ativo / Parcial
                if (tipoDadoEnum == TipoDadoEnum.Departamento)
                {
                    // Checking Parcial by code can raise the radio's CheckedChanged event. The
                    // colours are then set explicitly here, so they do not depend on that handler.
                    rbMATDepartamentoParcial.Checked = true;
                    rbMATDepartamentoParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATDepartamentoCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.Balanca)
                {
                    rbMATBalancaParcial.Checked = true;
                    rbMATBalancaParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATBalancaCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.Item)
                {
                    rbMATItemParcial.Checked = true;
                    rbMATItemParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATItemCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.InformacaoExtra)
                {
                    rbMATInfoExtraParcial.Checked = true;
                    rbMATInfoExtraParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATInfoExtraCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.InformacaoNutricional)
                {
                    rbMATInfoNutricionalParcial.Checked = true;
                    rbMATInfoNutricionalParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATInfoNutricionalCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.Fornecedor)
                {
                    rbMATFornecedorParcial.Checked = true;
                    rbMATFornecedorParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATFornecedorCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.EmbalagemTara)
                {
                    rbMATTaraParcial.Checked = true;
                    rbMATTaraParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATTaraCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.Glaciamento)
                {
                    //Nao ha configuracao que atenda a esse caso na escolha de arquivo texto
                }
                else if (tipoDadoEnum == TipoDadoEnum.Fracionador)
                {
                    rbMATFracionadorParcial.Checked = true;
                    rbMATFracionadorParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATFracionadorCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.Conservacao)
                {
                    rbMATConservacaoParcial.Checked = true;
                    rbMATConservacaoParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATConservacaoCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.CampoExtra1)
                {
                    rbMATCampoExtra1Parcial.Checked = true;
                    rbMATCampoExtra1Parcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATCampoExtra1Completo.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.CampoExtra2)
                {
                    rbMATCampoExtra2Parcial.Checked = true;
                    rbMATCampoExtra2Parcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATCampoExtra2Completo.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.TecladoManual)
                {
                    rbMATTecladoParcial.Checked = true;
                    rbMATTecladoParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATTecladoCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.MensagensItem)
                {
                    rbMATMensagemParcial.Checked = true;
                    rbMATMensagemParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATMensagemCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.TextoCafeteria)
                {
                    rbMATTextoGenericoParcial.Checked = true;
                    rbMATTextoGenericoParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATTextoGenericoCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.Operador)
                {
                    rbMATOperadoresParcial.Checked = true;
                    rbMATOperadoresParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATOperadoresCompleto.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.CampoExtra3)
                {
                    rbMATCampoExtra3Parcial.Checked = true;
                    rbMATCampoExtra3Parcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATCampoExtra3Completo.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.CampoExtra4)
                {
                    rbMATCampoExtra4Parcial.Checked = true;
                    rbMATCampoExtra4Parcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATCampoExtra4Completo.BackColor = System.Drawing.Color.White;
                }
                else if (tipoDadoEnum == TipoDadoEnum.Midias)
                {
                    rbMATMidiaParcial.Checked = true;
                    rbMATMidiaParcial.BackColor = System.Drawing.Color.LightGreen;
                    rbMATMidiaCompleto.BackColor = System.Drawing.Color.White;
                }
            }
            #endregion
        }

        #endregion

        #endregion

        #region | Inicio      |  24/11/2010  |

        protected RadioButton BuscarEntradaDicCheckBoxViaArquivoPorTagDistinta(object tag)
        {
            return null;
        }

        #endregion

        #endregion

        private void cbRegraArredondamentoPT_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected position is stored as the rounding rule. When nothing is selected,
            // SelectedIndex is -1, and the cast gives the enum value -1.
            RegraArredondamentoPT = (ArredondamentoPrecoTotalEnum)cbRegraArredondamentoPT.SelectedIndex;
        }

        private void btnIps_Click(object sender, EventArgs e)
        {
            // Opens the IP view from the DevExpress extension manager for IConfiguracoes, passing
            // CTLConfig and the GERAL load type.
            DevExpressExtensoes.GerenciadorDivergenciaTelaForm<IConfiguracoes>.Default.ExibirIPs(CTLConfig, TipoCarga.GERAL);
        } 
           
    }
}
