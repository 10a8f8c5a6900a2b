/*
 * Declares the state of a Windows Forms maintenance form, derived from frManutencaoEspecifico,
 * that edits the application configuration. Most fields are controls laid out on tab pages. Lookup
 * dictionaries tie radio buttons, check boxes and labels to TipoDadoEnum values, so one control
 * can be turned into a data type and an option, or a data type into its controls. Lists group the
 * nine scheduling check boxes with their start and end masked text boxes, and two byte arrays hold
 * image data. The dictionaries keep references to the control instances declared here, and a null
 * key throws ArgumentNullException, so a control must be created before it is added as a key.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.UserControlsConfiguracao;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao {

    /// <summary>
    /// Formulário de manutenção para a configuração do aplicativo
    /// </summary>
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico {
        /// <summary>
        /// These five strings are null until assigned. Concatenation and string.Format treat null
        /// as empty, but calling a member such as Length on one before assignment throws
        /// NullReferenceException.
        /// </summary>
        private string FTraducaoFiltroLogo;
        private string FTraducaoFiltroFundo;
        private string FTraducaoAPP;
        private string FTraducaoPorPeso;
        private string FTraducaoPorUnidade;
        /// <summary>
        /// An enum field starts at the member whose value is 0, so it holds that value until
        /// something assigns it.
        /// </summary>
        private EnumPadraoInfoNutricional padraoInfNutricionalPainelControle;
        /// <summary>
        /// Control does not override Equals, so keys are matched by reference: only the same
        /// RadioButton instance finds its entry. Each button maps to exactly one pair, but several
        /// buttons may map to pairs with the same TipoDadoEnum and different ManutencaoArquivoEnum
        /// values. Add throws ArgumentException on a repeated button, and the indexer throws
        /// KeyNotFoundException for a button that was never added.
        /// </summary>
        private Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>> FDicManutencaoArquivo;
        /// <summary>
        /// Keys and lookups behave as in the previous dictionary. KeyValuePair is a struct and is
        /// stored by value, so changing the option for a button means assigning a new pair to its
        /// entry.
        /// </summary>
        private Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>> FDicCargaAutoManual;
        /// <summary>
        /// Holds at most one OpcoesComunicacaoEnum per TipoDadoEnum. Assigning through the indexer
        /// overwrites an existing value, while Add throws ArgumentException if the data type is
        /// already present.
        /// </summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> FListaCargaAutomaticaManual;
        /// <summary>
        /// This dictionary and the next two share the TipoDadoEnum key type but are separate maps.
        /// A data type present in one may be absent from another, so a lookup in one does not
        /// guarantee a hit in the others.
        /// </summary>
        private Dictionary<TipoDadoEnum, CheckBox> FListaCheckBoxOpcaoCadastroManual;
        private Dictionary<TipoDadoEnum, CheckBox> FListaCheckBoxOpcaoCadastroViaArquivo;
        private Dictionary<TipoDadoEnum, Label> FListaLabelOpcaoCadastro;
        /// <summary>
        /// List&lt;T&gt; keeps items in the order they are added. Any pairing by index across these
        /// three lists holds only if they are filled in the same order.
        /// </summary>
        private List<CheckBox> FListaCheckBoxAgendamento;
        private List<MaskedTextBox> FListaTextBoxAgendamentoInicio;
        private List<MaskedTextBox> FListaTextBoxAgendamentoTermino;
        /// <summary>
        /// Both arrays are null until assigned. Arrays are reference types, so assigning one of
        /// these from another array shares the same buffer instead of copying it.
        /// </summary>
        private byte[] FArquivoLogotipo;
        private byte[] FArquivoPlanoFundo;
        /// <summary>
        /// Each TabPage below belongs to this TabControl only once it is added to its TabPages
        /// collection. The order of that collection, not the order of these fields, sets the order
        /// of the tabs.
        /// </summary>
        private TabControl tcCtrlConfigAplicacao;
        private TabPage pArquivosTexto;
        private TabPage pCargaAutomatica;
        private TabPage pLoja;
        private TabPage pCargaRemota;
        private TabPage pOpcoesCadastro;
        private TabPage pPlanoFundo;
        private Label lbPadraoArquivoItens;
        /// <summary>
        /// The Validacao-prefixed controls come from the Alnolor.MGV6.Formularios.Controles
        /// namespace, while the plain Label, GroupBox and Button fields are the standard Windows
        /// Forms controls.
        /// </summary>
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
        private Label lbPastaImportacaoSom;
        private Button btnPastaImportacaoSom;
        private ValidacaoTextBox txtPastaImportacaoSom;
        private Label lbPastaImportacaoImagem;
        private Button btnPastaImportacaoArquivo;
        private ValidacaoTextBox txtPastaImportacaoArquivo;
        private Label lbPastaImportacaoArquivo;
        private ValidacaoCheckBox ckInibeLocalizacaoArquivo;
        private GroupBox gbTipoTransCargaAutomatica;
        /// <summary>
        /// Three transfer-type choices share this prefix: the two buttons here and
        /// rbTipoTransCAManual further down. Windows Forms makes radio buttons mutually exclusive
        /// only among siblings of the same parent, so the three act as one choice only if they
        /// share a container.
        /// </summary>
        private ValidacaoRadioButton rbTipoTransCAAlterados;
        private ValidacaoRadioButton rbTipoTransCACompleto;
        private GroupBox gbConfiguracaoEAN13;
        private Label lbTipoEAN13;
        private ValidacaoComboBox cbTipoEAN13;
        private Label lbNumeroDigitosEAN13;
        private ValidacaoComboBox cbNumeroDigitosEAN13;
        private ValidacaoCheckBox ckUtilizaIndicadorUsoEAN13;
        private ValidacaoCheckBox ckImprimeUltimoDigitoEAN13;
        private ValidacaoRadioButton rbApresentacaoEAN13PesoQuantidade;
        private ValidacaoRadioButton rbApresentacaoEAN13PrecoTotal;
        private GroupBox gbInformacaoCliente;
        private Label lbNomeCliente;
        private ValidacaoTextBox txtNomeCliente;
        private Button btnLogotipo;
        private Label lbLogotipo;
        private ValidacaoTextBox txtCaminhoLogotipo;
        private ValidacaoCheckBox ckUtilizaLogotipo;
        private ValidacaoCheckBox ckDigitoVerificadorItem;
        private ValidacaoCheckBox ckTrabalharCentavos;
        private GroupBox gbAgendamentoCR;
        /// <summary>
        /// These nine check boxes, numbered 1 through 9, are declared out of numeric order.
        /// Declaration order has no effect on the order in which they are put into
        /// FListaCheckBoxAgendamento.
        /// </summary>
        private ValidacaoCheckBox ckAgendamento2CR;
        private ValidacaoCheckBox ckAgendamento1CR;
        private ValidacaoCheckBox ckAgendamento9CR;
        private ValidacaoCheckBox ckAgendamento8CR;
        private ValidacaoCheckBox ckAgendamento7CR;
        private ValidacaoCheckBox ckAgendamento6CR;
        private ValidacaoCheckBox ckAgendamento5CR;
        private ValidacaoCheckBox ckAgendamento4CR;
        private ValidacaoCheckBox ckAgendamento3CR;
        /// <summary>
        /// Only two start and end label pairs exist, numbered 1 and 2, while there are nine
        /// scheduling rows.
        /// </summary>
        private Label lbAgendamentoCRTermino1;
        private Label lbAgendamentoCRInicio1;
        private GroupBox gbOpcoesCargaRemota;
        private ValidacaoCheckBox ckUtilizaArqSinalizacaoCR;
        private ValidacaoCheckBox ckTransCRAlterados;
        private ValidacaoCheckBox ckTransCRCompleto;
        private ValidacaoCheckBox ckReceberAcumuladosCR;
        private ValidacaoCheckBox ckSalvarAssociacaoManual;
        private ValidacaoCheckBox ckUtilizaPlanoFundo;
        private GroupBox gbApresentacaoPlanoFundo;
        private ValidacaoRadioButton rbPlanoFundoAmpliado;
        private ValidacaoRadioButton rbPlanoFundoCentralizado;
        private Button btnPlanoFundo;
        private Label lbPlanoFundo;
        private ValidacaoTextBox txtCaminhoPlanoFundo;
        private Button btnPadrao;
        /// <summary>
        /// A PictureBox displays whatever Image is assigned to it. It keeps no link to
        /// FArquivoLogotipo or FArquivoPlanoFundo, so changing those arrays does not update the
        /// picture.
        /// </summary>
        private PictureBox pbLogotipo;
        private PictureBox pbPlanoFundo;
        private GroupBox gbLojaGeral;
        private Panel pEscolhaManual;
        /// <summary>
        /// Each pCAM row groups a label with its radio buttons. Rows with Completo, NaoEnviar and
        /// Alterado buttons offer three choices, while the Teclado, Mensagem, TextoGenerico, Tara,
        /// Configuracao, Imagem and LimparImagem rows declare only Completo and NaoEnviar.
        /// </summary>
        private TableLayoutPanel pCAMCampoExtra2;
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
        /// <summary>
        /// This row has no Alterado button, unlike pCAMInfoExtra just above.
        /// </summary>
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
        /// <summary>
        /// These four labels sit over the pCAM rows as headings for the data column and the
        /// Completo, NaoEnviar and Alterado columns. They are separate controls, so moving a
        /// column's buttons does not move its heading.
        /// </summary>
        private TableLayoutPanel pCAManual;
        private Label lbCAManualDadosCadastrais;
        private Label lbCAManualCompleto;
        private Label lbCAManualNaoEnviar;
        private Label lbCAManualAlterado;
        /// <summary>
        /// This button completes the transfer-type choice started with rbTipoTransCAAlterados and
        /// rbTipoTransCACompleto.
        /// </summary>
        private ValidacaoRadioButton rbTipoTransCAManual;
        private Label lbAgendamentoCRTermino2;
        private Label lbAgendamentoCRInicio2;
        private ValidacaoCheckBox ckPermiteItemDuplicado;
        /// <summary>
        /// The Completo and Parcial labels are each declared twice, for column 1 and column 2, so a
        /// two-column layout needs both pairs kept in step.
        /// </summary>
        private GroupBox gbManutencaoArquivoTexto;
        private Label lbMATCompletoColuna2;
        private Label lbMATParcialColuna2;
        private Label lbMATCompletoColuna1;
        private Label lbMATParcialColuna1;
        private GroupBox gbAtualizacaoInformacaoCadastrtal;
        /// <summary>
        /// Each information row has a Manual check box and an Arquivo check box. Their check states
        /// are independent, so checking one never changes the other.
        /// </summary>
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
        /// <summary>
        /// ckAICItemManual and ckAICItemArquivo, declared far apart, form the Item row's pair like
        /// the other ckAIC pairs.
        /// </summary>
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
        /// Both validation providers are nested types of ProvedoresValidacao. They are held here as
        /// fields so each instance can be reused for as long as the form exists.
        /// </summary>
        private ProvedoresValidacao.HoraProvedorValidacao FHoraProvedorValidacao;
        private ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        /// <summary>
        /// Components added to this container are disposed together with it. Anything created
        /// outside it, such as a manually built image, needs its own disposal.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// An ErrorProvider shows an icon beside each control given a non-empty message through
        /// SetError. Setting an empty string for a control removes its icon, so errors stay visible
        /// until they are explicitly cleared.
        /// </summary>
        private ErrorProvider FProvedorErros;
        /// <summary>
        /// There are nine start and end masked text box pairs, numbered 1 through 9 like the
        /// scheduling check boxes, and also declared out of numeric order. A MaskedTextBox's Text
        /// depends on its mask and TextMaskFormat, so literals and prompt characters may or may not
        /// appear in it.
        /// </summary>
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
        private ValidacaoCheckBox ckInibirCR;
        /// <summary>
        /// The business object comes from the Alnolor.MGV6.Negocio.Persistencia namespace and is
        /// null until assigned.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacaoNegocio;
        private Label lblIpCargaRemota;
        private ValidacaoTextBox txtEndIpCargaRemota;
        private TabPage pControleOperadores;
        /// <summary>
        /// The rb_NCO options are spread across five fields: ModoAuditoria, GerencOP and Desligado
        /// here, with ModoAuditoriaBalOffLine and GerencOP_OFFLine declared later. They form one
        /// exclusive choice only if they share a parent container.
        /// </summary>
        private ValidacaoRadioButton rb_NCO_ModoAuditoria;
        private ValidacaoRadioButton rb_NCO_GerencOP;
        private ValidacaoCheckBox ckSenhaContingencia;
        private ValidacaoRadioButton rb_NCO_Desligado;
        private Label label1;
        private Label lbAICGlaciamento;
        private Label lbAICOperador;
        /// <summary>
        /// The Tara, Glaciamento and Operador pairs are typed as plain CheckBox, while the other
        /// ckAIC pairs are ValidacaoCheckBox. Members exposed only by ValidacaoCheckBox are
        /// therefore not available through these six fields.
        /// </summary>
        private CheckBox ckAICTaraArquivo;
        private CheckBox ckAICTaraManual;
        private CheckBox ckAICGlaciamentoArquivo;
        private CheckBox ckAICOperadorArquivo;
        private CheckBox ckAICGlaciamentoManual;
        private CheckBox ckAICOperadorManual;
        private Label lbAICTara;
        private GroupBox grpOperadores;
        private Label lbSenhaContingencia;
        /// <summary>
        /// A FlowLayoutPanel places its children in the order of its Controls collection and leaves
        /// no gap for children whose Visible is false. Hiding a row here therefore closes up the
        /// rows after it.
        /// </summary>
        private FlowLayoutPanel pCentraliza;
        private Panel pnlHeaderMA1;
        private Panel pnlHeaderMA2;
        private FlowLayoutPanel flpMArquivos;
        /// <summary>
        /// Each pMA panel holds a label between a Parcial and a Completo radio button. Because each
        /// pair has its own Panel parent, choosing in one row does not clear the choice in another.
        /// </summary>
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
        /// <summary>
        /// label2 and label3, like label1 above, are the row captions for the Operadores and
        /// PercGlaciamento panels, but they do not follow the lbMAT naming of the other rows.
        /// </summary>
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
        /// <summary>
        /// This FlowLayoutPanel lays out the pIC row panels in the same way, so their order and any
        /// hidden rows follow the rule described for pCentraliza.
        /// </summary>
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
        private GroupBox groupBox4;
        /// <summary>
        /// The grid has fourteen text columns: colApp followed by col_1 through col_13.
        /// DataGridViewTextBoxColumn cells hold object values, so a reader must convert each cell's
        /// Value itself.
        /// </summary>
        private DataGridView gridEAN;
        private DataGridViewTextBoxColumn colApp;
        private DataGridViewTextBoxColumn col_1;
        private DataGridViewTextBoxColumn col_2;
        private DataGridViewTextBoxColumn col_3;
        private DataGridViewTextBoxColumn col_4;
        private DataGridViewTextBoxColumn col_5;
        private DataGridViewTextBoxColumn col_6;
        private DataGridViewTextBoxColumn col_7;
        private DataGridViewTextBoxColumn col_8;
        private DataGridViewTextBoxColumn col_9;
        private DataGridViewTextBoxColumn col_10;
        private DataGridViewTextBoxColumn col_11;
        private DataGridViewTextBoxColumn col_12;
        private DataGridViewTextBoxColumn col_13;
        private TabPage pControleValidade;
        /// <summary>
        /// This user control comes from the UserControlsConfiguracao namespace and is hosted on the
        /// pControleValidade page.
        /// </summary>
        private ucCfgControleValidade ucCfgControleValidade1;
        private GroupBox gbComposicaoCode128;
        private ValidacaoComboBox cbComposicaoCode128;
        private Label label12;
        /// <summary>
        /// The CampoExtra3, CampoExtra4 and Midias rows offer all three choices, like CampoExtra1
        /// and CampoExtra2.
        /// </summary>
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
        /// <summary>
        /// Like pCAMImagem, this row has only Completo and NaoEnviar buttons.
        /// </summary>
        private TableLayoutPanel pCAMLimparImagem;
        private ValidacaoRadioButton rbCAMLimparImagemCompleto;
        private ValidacaoRadioButton rbCAMLimparImagemNaoEnviar;
        private Label lbCAMLimparImagem;
        /// <summary>
        /// The CampoExtra3, Midias and CampoExtra4 rows continue the Manual and Arquivo check box
        /// pairs of the other pIC panels.
        /// </summary>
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
        /// <summary>
        /// These two check boxes extend the gbCentralizaTexto set, declared earlier, with
        /// CampoExtra3 and CampoExtra4.
        /// </summary>
        private ValidacaoCheckBox ckCentralizaCampoExtra3;
        private ValidacaoCheckBox ckCentralizaCampoExtra4;
        private ValidacaoCheckBox ckSimultaneidade;
        private GroupBox grpPastaLogAlnolor;
        private Button btnBuscaPastaLogAlnolor;
        private ValidacaoTextBox txtPastaLogAlnolor;
        private Label label16;
        /// <summary>
        /// cbEncoding is a plain ComboBox, not a ValidacaoComboBox, so it has only the standard
        /// ComboBox members.
        /// </summary>
        private ComboBox cbEncoding;
        private Label label17;
        private Panel pMAMidia;
        private ValidacaoRadioButton rbMATMidiaParcial;
        private Label lbMATMidia;
        private ValidacaoRadioButton rbMATMidiaCompleto;
        private GroupBox gbCamposIgnorarImp;
        /// <summary>
        /// A CheckedListBox tracks checked items separately from the selected item. CheckedItems
        /// gives the checked ones, while SelectedItem reflects only the highlighted one.
        /// </summary>
        private CheckedListBox lstChkIgnorarImportItensMGV;
        private ValidacaoCheckBox ckDesativaItem;
        private ValidacaoComboBox cbComposicaoGS1;
        private Label label5;
        private Label label6;
        private ValidacaoComboBox cbRegraArredondamentoPT;
        private ValidacaoCheckBox ckDvNaImportacao;
        private ValidacaoRadioButton rb_NCO_ModoAuditoriaBalOffLine;
        private Label label9;
        /// <summary>
        /// Each of these ValidacaoComboBox fields is paired with a Label field declared next to it,
        /// such as label9, label4, label19 and label18.
        /// </summary>
        private ValidacaoComboBox cbDifHorasParaMGV6Global;
        private ValidacaoComboBox cbOpcaoUsoPreco;
        private Label label4;
        private ValidacaoComboBox cbFundoReverso;
        private Label label19;
        private ValidacaoComboBox cbDigitoDestaque;
        private Label label18;
        private ValidacaoCheckBox ckImprime13DigitosCode128;
        private Label lblAvisoCargaRemotaDesabilitada;
        private Label lblMsgCfgCentralizada;
        private ValidacaoRadioButton rb_NCO_GerencOP_OFFLine;
        private ValidacaoCheckBox ckLoginViaLeitor;
        private ValidacaoComboBox cbInfoNutri;
        private Label lblPadraoInfoNutri;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        /// <summary>
        /// ListBox.Items keeps its entries by index, so the order shown is the order of that
        /// collection. Moving an entry means removing it and inserting it at the new index.
        /// </summary>
        private ListBox lbOrdemCamposEtq;
        private Button btnMoverAbaixo;
        private Button btnMoverAcima;
        private ValidacaoCheckBox ckHabilitaNovPlus;
        /// <summary>
        /// Declared beside the ordering ListBox and its two move buttons in the same group.
        /// </summary>
        private Button btnPadraoOrdemCamposETQ;
    }
}
