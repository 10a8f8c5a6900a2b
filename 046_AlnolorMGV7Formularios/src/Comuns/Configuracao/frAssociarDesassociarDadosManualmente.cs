/*
 * Builds a WinForms maintenance form, derived from frManutencaoEspecifico, for manually
 * associating and dissociating records by data type: each tab page of tcEntidades has a grid of
 * available entries and a grid of associated ones, next to a scale selector. The single-argument
 * constructor does all setup in a fixed order: explicit translation, the tab-to-type and
 * tab-to-grid maps, the scale list, grids, tabs, labels and cleared counters. The two-argument
 * constructor runs that setup first and then removes every mapped tab that does not match the
 * requested data type. Two lazily built dictionaries supply translated captions for sound types
 * and image positions.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frAssociarDesassociarDadosManualmente : frManutencaoEspecifico
    {
        /// <summary>
        /// Flag passed to both constructors and stored first, before any other setup step runs.
        /// </summary>
        private bool modoConsulta;
        /// <summary>
        /// Translated text fetched once in the constructor, right after the controls are created,
        /// and kept here for reuse.
        /// </summary>
        private String FTraducaoDescricaoBalanca;
        /// <summary>
        /// Maps each tab page of tcEntidades to the data type it edits. The typed constructor walks
        /// these keys to decide which tabs to remove, so a tab page missing from this map is never
        /// removed.
        /// </summary>
        private Dictionary<TabPage, TipoDadoEnum> FAbaEntidade;
        // pages of tcMidiasAssociadas
        private enum TipoAssociacao { Geral = 0 }
        /// <summary>
        /// Maps each tab page to its grid of entries available for association, keyed by the same
        /// fourteen pages as FAbaEntidade.
        /// </summary>
        private Dictionary<TabPage, DataGridView> FAbaGridDisponiveis;
        /// <summary>
        /// Maps each tab page to its grid of associated entries. Grids such as
        /// gvSonsAssociadosOrdemReproducao, gvItensInativos and gvMidiasAssociadasVideosEImagens
        /// are not registered here; only gvSonsAssociados and gvMidiasAssociadas stand for the
        /// sound and media tabs.
        /// </summary>
        private Dictionary<TabPage, DataGridView> FAbaGridAssociados;
        private Boolean FFlagControleListaBalanca;
        private BalancaTO FBalancaTO;
        /// <summary>
        /// Code of the selected scale; the constructor starts it as an empty string.
        /// </summary>
        private String FCodBalanca;
        /// <summary>
        /// Set from tcEntidades.SelectedTab in the single-argument constructor, before the typed
        /// constructor removes tabs, so it can hold a page that is removed afterwards.
        /// </summary>
        private TabPage pAbaCorrente;
        /// <summary>
        /// Cache behind ListaTipoSomTraduzido; null until the property is first read.
        /// </summary>
        private Dictionary<TipoSomEnum, string> FListaTipoSomTraduzido;

        /// <summary>
        /// Returns one translated caption per TipoSomEnum value. On first read it builds the
        /// dictionary by taking each value's translation tag attribute, converting it to an int and
        /// translating it; later reads return that same instance, so the texts stay in the language
        /// active at first use.
        /// </summary>
        public Dictionary<TipoSomEnum, string> ListaTipoSomTraduzido
        {
            get
            {
                if (FListaTipoSomTraduzido == null)
                {
                    FListaTipoSomTraduzido = new Dictionary<TipoSomEnum, string>();
                    foreach (var itemTipoSom in Enum.GetValues(typeof(TipoSomEnum)))
                    {
                        // Indexer assignment rather than Add, so two enum names sharing one
                        // underlying value overwrite a single entry instead of throwing.
                        FListaTipoSomTraduzido[((TipoSomEnum)(itemTipoSom))] =
                            TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32(Enumerador.RecuperaTraducaoTagAttribute((Enum)itemTipoSom)));
                    }
                }
                return FListaTipoSomTraduzido;
            }
        }

        /// <summary>
        /// Cache behind ListaPosicionamentoImagemTraduzido; null until the property is first read.
        /// </summary>
        private Dictionary<PosicionamentoImagemEnum, string> FListaPosicionamentoImagemTraduzido;

        /// <summary>
        /// Same lazy pattern as ListaTipoSomTraduzido, for PosicionamentoImagemEnum: built once on
        /// first read, then returned unchanged. The translator instance is fetched on every read
        /// but is only used while the dictionary is being built.
        /// </summary>
        public Dictionary<PosicionamentoImagemEnum, string> ListaPosicionamentoImagemTraduzido
        {
            get
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                if (FListaPosicionamentoImagemTraduzido == null)
                {
                    FListaPosicionamentoImagemTraduzido = new Dictionary<PosicionamentoImagemEnum, string>();
                    foreach (var itemTraducao in Enum.GetValues(typeof(PosicionamentoImagemEnum)))
                    {
                        FListaPosicionamentoImagemTraduzido[((PosicionamentoImagemEnum)(itemTraducao))] =
                            traducao.TraduzTag(Convert.ToInt32(Enumerador.RecuperaTraducaoTagAttribute((Enum)itemTraducao)));
                    }
                }
                return FListaPosicionamentoImagemTraduzido;
            }
        }
        /// <summary>
        /// Scale names for cbBalanca. Initialized here, so it is non-null before any constructor
        /// body runs; the typed constructor copies it rather than editing it, so its removals
        /// affect only the combo's data source.
        /// </summary>
        private List<string> FListaComboBalanca = new List<string>();

        /// <summary>
        /// Designer-created controls follow. PreencheRelacionamentoAba holds references to many of
        /// these tab pages and grids, so renaming or replacing one of them also means changing that
        /// method.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only control declared public, so code outside the form can reach the scale combo
        /// directly.
        /// </summary>
        public System.Windows.Forms.ComboBox cbBalanca;
        private System.Windows.Forms.Label lbBalanca;
        private System.Windows.Forms.GroupBox gbCapacidadeBalanca;
        private System.Windows.Forms.GroupBox gbVisualizarItensDisponiveis;
        private System.Windows.Forms.RadioButton rbVisualizarItensDisponiveisItens;
        private System.Windows.Forms.RadioButton rbVisualizarItensDisponiveisDepartamento;
        private System.Windows.Forms.TextBox txtCodigosEspeciais;
        private System.Windows.Forms.Label lbCodigosEspeciais;
        private System.Windows.Forms.TextBox txtEspacoLivre;
        private System.Windows.Forms.Label lbEspacoLivre;
        private System.Windows.Forms.TextBox txtQuantidadePermitida;
        private System.Windows.Forms.Label lbQuantidadePermitida;
        private System.Windows.Forms.TextBox txtQuantidadeUtilizada;
        private System.Windows.Forms.Label lbQuantidadeUtilizada;
        private System.Windows.Forms.TabControl tcEntidades;
        private System.Windows.Forms.TabPage pItens;
        private System.Windows.Forms.Label lbDepartamentos;
        private System.Windows.Forms.DataGridView gvDepartamentos;
        private System.Windows.Forms.DataGridViewTextBoxColumn FDepartamentoCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FDepartamentoDescricao;
        private System.Windows.Forms.DataGridView gvItensAssociados;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensAssociadosCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensAssociadosDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensAssociadosDepartamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensAssociadosUltimaAlteracao;
        private System.Windows.Forms.DataGridView gvItensDisponiveis;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensDisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensDisponiveisDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensDisponiveisDepartamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensDisponiveisUltimaAlteracao;
        private System.Windows.Forms.TabPage pInformacoesExtras;
        private System.Windows.Forms.Label lbInformacoesExtrasAssociadas;
        private System.Windows.Forms.DataGridView gvInformacoesExtrasAssociadas;
        private System.Windows.Forms.Label lbInformacoesExtrasDisponiveis;
        private System.Windows.Forms.DataGridView gvInformacoesExtrasDisponiveis;
        private System.Windows.Forms.TabPage pInformacoesNutricionais;
        private System.Windows.Forms.Label lbInformacoesNutricionaisAssociadas;
        private System.Windows.Forms.DataGridView gvInformacoesNutricionaisAssociadas;
        private System.Windows.Forms.Label lbInformacoesNutricionaisDisponiveis;
        private System.Windows.Forms.DataGridView gvInformacoesNutricionaisDisponiveis;
        private System.Windows.Forms.TabPage pImagens;
        private System.Windows.Forms.Label lbImagensAssociadas;
        private System.Windows.Forms.DataGridView gvImagensAssociadas;
        private System.Windows.Forms.Label lbImagensDisponiveis;
        private System.Windows.Forms.DataGridView gvImagensDisponiveis;
        private System.Windows.Forms.TabPage pSons;
        private System.Windows.Forms.TabControl tcSons;
        private System.Windows.Forms.TabPage pSonsAssociados;
        private System.Windows.Forms.DataGridView gvSonsAssociados;
        private System.Windows.Forms.TabPage pOrdemReproducao;
        private System.Windows.Forms.GroupBox gbOrdemReproducao;
        private System.Windows.Forms.Button btnOrdemRepAbaixo;
        private System.Windows.Forms.Button btnOrdemRepAcima;
        private System.Windows.Forms.DataGridView gvSonsAssociadosOrdemReproducao;
        private System.Windows.Forms.Label lbSonsDisponiveis;
        private System.Windows.Forms.DataGridView gvSonsDisponiveis;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsDisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsDisponiveisObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsDisponiveisTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsDisponiveisSlots;
        private System.Windows.Forms.TabPage pFornecedores;
        private System.Windows.Forms.Label lbFornecedoresAssociados;
        private System.Windows.Forms.DataGridView gvFornecedoresAssociados;
        private System.Windows.Forms.Label lbFornecedoresDisponiveis;
        private System.Windows.Forms.DataGridView gvFornecedoresDisponiveis;
        private System.Windows.Forms.TabPage pTaras;
        private System.Windows.Forms.Label lbTarasAssociadas;
        private System.Windows.Forms.DataGridView gvTarasAssociadas;
        private System.Windows.Forms.Label lbTarasDisponiveis;
        private System.Windows.Forms.DataGridView gvTarasDisponiveis;
        private System.Windows.Forms.TabPage pFracionadores;
        private System.Windows.Forms.Label lbFracionadoresAssociados;
        private System.Windows.Forms.DataGridView gvFracionadoresAssociados;
        private System.Windows.Forms.Label lbFracionadoresDisponiveis;
        private System.Windows.Forms.DataGridView gvFracionadoresDisponiveis;
        private System.Windows.Forms.TabPage pCamposExtra1;
        private System.Windows.Forms.Label lbCamposExtra1Associados;
        private System.Windows.Forms.DataGridView gvCamposExtra1Associados;
        private System.Windows.Forms.Label lbCamposExtra1Disponiveis;
        private System.Windows.Forms.TabPage pCamposExtra2;
        private System.Windows.Forms.Label lbCamposExtra2Associados;
        private System.Windows.Forms.DataGridView gvCamposExtra2Associados;
        private System.Windows.Forms.Label lbCamposExtra2Disponiveis;
        private System.Windows.Forms.DataGridView gvCamposExtra2Disponiveis;
        private System.Windows.Forms.TabPage pConservacoes;
        private System.Windows.Forms.Label lbConservacoesAssociadas;
        private System.Windows.Forms.DataGridView gvConservacoesAssociadas;
        private System.Windows.Forms.Label lbConservacoesDisponiveis;
        private System.Windows.Forms.DataGridView gvConservacoesDisponiveis;
        private System.Windows.Forms.DataGridViewTextBoxColumn FConservacoesDisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FConservacoesDisponiveisObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsAssociadosOrdemCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsAssociadosOrdemObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsAssociadosOrdemTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra1DisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra1DisponiveisObservacao;
        private System.Windows.Forms.DataGridView gvCamposExtra1Disponiveis;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra1AssociadosCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra1AssociadosObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra2DisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra2DisponiveisObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FConservacoesAssociadasCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FConservacoesAssociadasObservacao;
        /// <summary>
        /// Standard WinForms ErrorProvider, which shows an error icon with a message beside a
        /// control.
        /// </summary>
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private System.Windows.Forms.DataGridViewTextBoxColumn FImagensAssociadasCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FImagensAssociadasNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn FImagensAssociadasObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FImagensAssociadasPosicionamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn FImagensDisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FImagensDisponiveisNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn FImagensDisponiveisObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FImagensDisponiveisCodigoPosicionamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFracionadoresDisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFracionadoresDisponiveisObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FInformacoesExtrasAssociadasCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FInformacoesExtrasAssociadasObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FInformacoesExtrasDisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FInformacoesExtrasDisponiveisObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFracionadoresAssociadosCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFracionadoresAssociadosObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FTarasAssociadasCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FTarasAssociadasDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FTarasAssociadasTara;
        private System.Windows.Forms.DataGridViewTextBoxColumn FTarasDisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FTarasDisponiveisDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FTarasDisponiveisTara;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFornecedoresAssociadosCodigoMGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFornecedoresAssociadosCodigoArquivoTexto;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFornecedoresAssociadosObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFornecedoresDisponiveisCodigoMGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFornecedoresDisponiveisCodigoArquivoTexto;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFornecedoresDisponiveisCodigoObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra2AssociadosCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra2AssociadosObservacao;
        /// <summary>
        /// Standard BackgroundWorker component; work started through it runs off the UI thread and
        /// reports back through its events.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsAssociadosCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsAssociadosObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsAssociadosTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsAssociadosSlots;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsAssociadosSlotInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSonsAssociadosSlotFinal;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbOpcaoItem;
        private System.Windows.Forms.RadioButton rbItensNaoAssociados;
        private System.Windows.Forms.RadioButton rbTodosItens;
        private System.Windows.Forms.TextBox txtFiltroItem;
        private System.Windows.Forms.Label lblFiltroItens;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDeptoItem;
        private System.Windows.Forms.Button btnFiltarItem;
        private System.Windows.Forms.TabPage pCamposExtra3;
        private System.Windows.Forms.Label lbCamposExtra3Associados;
        private System.Windows.Forms.DataGridView gvCamposExtra3Associados;
        private System.Windows.Forms.Label lbCamposExtra3Associado;
        private System.Windows.Forms.DataGridView gvCamposExtra3Disponiveis;
        private System.Windows.Forms.TabPage pCamposExtra4;
        private System.Windows.Forms.Label lbCamposExtra4Associados;
        private System.Windows.Forms.Label lbCamposExtra4Disponiveis;
        private System.Windows.Forms.TabPage pMidias;
        private System.Windows.Forms.DataGridView gvMidiasAssociadas;
        private System.Windows.Forms.Label lbMidiasDisponiveis;
        private System.Windows.Forms.DataGridView gvMidiasDisponiveis;
        private System.Windows.Forms.Label lbCamposExtras4Associados;
        private System.Windows.Forms.DataGridView gvCamposExtra4Associados;
        private System.Windows.Forms.Label lbCamposExtras4Disponiveis;
        private System.Windows.Forms.DataGridView gvCamposExtra4Disponiveis;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra3AssociadosCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra3AssociadosObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra3DisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra3DisponiveisObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra4AssociadosCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra4AssociadosObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra4DisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCamposExtra4DisponiveisObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FMidiasDisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FMidiasDisponiveisDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn clTipoMidia;
        private System.Windows.Forms.TabControl tcMidiasAssociadas;
        private System.Windows.Forms.TabPage tpMidiasAssociadas;
        private System.Windows.Forms.TabPage tsVideosBalanca;
        private System.Windows.Forms.DataGridViewTextBoxColumn FMidiasAssociadasCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FMidiasAssociadasDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn clTipoTraduzidoMidiaAssociada;
        private System.Windows.Forms.DataGridView gvMidiasAssociadasVideosEImagens;
        private System.Windows.Forms.Button btnMoverAbaixoVideo;
        private System.Windows.Forms.Button btnMoverAcimaVideo;
        private System.Windows.Forms.TabPage tsImagensPromocionais;
        private System.Windows.Forms.DataGridView gvMidiasAssociadasImagensPromocionais;
        private System.Windows.Forms.Button btnMoverAbaixoImagem;
        private System.Windows.Forms.Button btnMoverAcimaImagem;
        private System.Windows.Forms.DataGridViewTextBoxColumn clCodigoMidiaVideo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDescricaoMidiaVideo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clTipoMidiaVideo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clCodigoMidiaImagemPromo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDescricaoMidiaImagemPromo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clTipoMidiaImagemPromo;
        private System.Windows.Forms.TabControl tbAtivaInativaItens;
        /// <summary>
        /// The constructor titles this page and tbInativaItens the same way, formatting each
        /// translated Tag with the count 0.
        /// </summary>
        private System.Windows.Forms.TabPage tbAtivaItens;
        private System.Windows.Forms.Button btDesativarItem;
        private System.Windows.Forms.TabPage tbInativaItens;
        private System.Windows.Forms.Button btAtivarItem;
        private System.Windows.Forms.DataGridView gvItensInativos;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensAssociadosInativoCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensAssociadosInativoDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensAssociadosInativoDepartamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItensAssociadosIntativoUltimaAlteracao;
        /// <summary>
        /// Its text is set in the constructor from the translated Tag used as a format pattern with
        /// the count 0.
        /// </summary>
        private System.Windows.Forms.Label lbItensDisponiveis;
        private System.Windows.Forms.TabPage tsImagmePromoAA;
        private System.Windows.Forms.DataGridView gvMidiasAssociadasImagensPromocionaisAA;
        private System.Windows.Forms.Button btnMoveAbaixoImagemPromoAA;
        private System.Windows.Forms.Button btnMoveAcimaImagemPromoAA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoImgPromoAA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescImgPromoAA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipoImgPromoAA;
        private System.Windows.Forms.TabPage tsImagemBotaoIniciaOperacao;
        private System.Windows.Forms.DataGridView gvMidiasAssociadasImagensBotaoAA;
        private System.Windows.Forms.Button btnMoveAbaixoImagemBotaoAA;
        private System.Windows.Forms.Button btnMoveAcimaImagemBotaoAA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoIniciarOperacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricaoIniciarOperacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipoIniciarOperacao;
        /// <summary>
        /// Nutritional grids carry an extra RDC429 column on both the associated and the available
        /// side.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FInformacoesNutricionaisAssociadasCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FInformacoesNutricionaisAssociadasObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FInformacoesNutricionaisAssociadasCamposAdicionaisRDC429;
        private System.Windows.Forms.DataGridViewTextBoxColumn FInformacoesNutricionaisDisponiveisCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FInformacoesNutricionaisDisponiveisObservacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn FInformacoesNutricionaisDisponiveisCamposAdicionaisRDC429;

        /// <summary>
        /// Builds the form in a fixed order: flag, designer controls, explicit translation, tab
        /// maps, scale list, grids, tabs and labels, then resets counters and layout. Any exception
        /// is logged with the current user code and passed to TrataException instead of being
        /// rethrown, so the form object is still created, possibly with the later steps skipped.
        /// </summary>
        public frAssociarDesassociarDadosManualmente(bool modoConsulta)
        {
            try
            {
                this.modoConsulta = modoConsulta;
                // Turns off the base class's translation on load, because the form is translated
                // explicitly below, right after InitializeComponent has created the controls it
                // needs.
                this.RealizaTraducaoNoOnLoad = false;
                InitializeComponent();
                FTraducaoDescricaoBalanca = TraducaoAlnolor.ObtemInstancia().TraduzTag(19076);
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                // Must run before the other setup steps and before the typed constructor, which
                // reads FAbaEntidade to remove tabs.
                PreencheRelacionamentoAba();
                PreencheListaBalanca(false);
                PreparaGrids();
                HabilitaAbas();
                MontaLabels();
                // Capacity text boxes and the selected scale code all start empty.
                txtQuantidadePermitida.Text = String.Empty;
                txtQuantidadeUtilizada.Text = String.Empty;
                txtEspacoLivre.Text = String.Empty;
                txtCodigosEspeciais.Text = String.Empty;
                FCodBalanca = String.Empty;
                pAbaCorrente = tcEntidades.SelectedTab;
                // Places the inherited buttons at fixed points: Save at (3, 13) above Cancel at
                // (3, 42), 29 pixels lower.
                btnCancelar.Location = new System.Drawing.Point(3, 42);
                btnSalvar.Location = new System.Drawing.Point(3, 13);
                // Filled here for every form; the typed constructor calls it once more when the
                // type is Item.
                PreencheFiltroAbaItem();
                // Each caption's translated Tag text is used as a format pattern and filled with
                // 0, so a pattern with {0} shows the count 0 before any data is loaded. A null Tag
                // would throw here and end in the catch below.
                lbItensDisponiveis.Text = String.Format(TraducaoAlnolor.TraduzTagCache(lbItensDisponiveis.Tag.ToString()), 0);
                tbAtivaItens.Text = String.Format(TraducaoAlnolor.TraduzTagCache(tbAtivaItens.Tag.ToString()), 0);
                tbInativaItens.Text = String.Format(TraducaoAlnolor.TraduzTagCache(tbInativaItens.Tag.ToString()), 0);

            }
            catch (System.Exception ex)
            {
                // Logs with the form's type name and this method's name, then lets TrataException
                // handle the error; nothing is rethrown.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Opens the form for one data type. this(modoConsulta) first runs every setup step of the
        /// other constructor, then this body trims the tabs and, for images, the scale list. Errors
        /// are logged and handled as in that constructor.
        /// </summary>
        public frAssociarDesassociarDadosManualmente(TipoDadoEnum tipo, bool modoConsulta)
            : this(modoConsulta)
        {
            try
            {
                // A copy, so entries can be removed while FListaComboBalanca is enumerated below;
                // removing from the list being enumerated would throw InvalidOperationException.
                List<string> listaAuxiliarBalanca = new List<string>();
                listaAuxiliarBalanca.AddRange(FListaComboBalanca);
                // Iterates the map, not tcEntidades.TabPages, so removing pages leaves the
                // enumerated collection unchanged. Example: for TipoDadoEnum.Tara the thirteen
                // other mapped pages are removed and only pTaras stays, together with any page
                // that is not in the map.
                foreach (TabPage tb in FAbaEntidade.Keys)
                {
                    if (FAbaEntidade[tb] != tipo)
                    {
                        tcEntidades.TabPages.Remove(tb);
                    }
                }

                // For images, two specific scale entries are dropped from the copy by exact string
                // match; a list of three names that contains one of them becomes two.
                if (tipo == TipoDadoEnum.Imagem)
                {
                    foreach (String s in FListaComboBalanca)
                    {
                        if (s.Equals("PrixII/PrixIII") || s.Equals("2090/2124/2180"))
                        {
                            listaAuxiliarBalanca.Remove(s);
                        }
                    }
                    // Binding the copy replaces the combo's items. Binding normally selects the
                    // first entry, so SelectedIndex is reset to -1 and no scale is chosen.
                    cbBalanca.DataSource = listaAuxiliarBalanca;
                    cbBalanca.SelectedIndex = -1;
                }

                // The item filter is filled again after the trimming; the other constructor had
                // already filled it once.
                if (tipo == TipoDadoEnum.Item)
                {
                    PreencheFiltroAbaItem();
                }

                // Runs last, when only the tabs for this type remain.
                SelecionaAba();
            }
            catch (System.Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #region métodos privados
        /// <summary>
        /// Builds the three tab-keyed maps from the same fourteen pages. Dictionary.Add throws on a
        /// repeated key, so each page appears once per map. A new entity tab must be added to all
        /// three, or the typed constructor will never remove it and indexer lookups on the grid
        /// maps will throw KeyNotFoundException.
        /// </summary>
        private void PreencheRelacionamentoAba()
        {
            #region [Associar AbaPage com a entidade]
            FAbaEntidade = new Dictionary<TabPage, TipoDadoEnum>();
            FAbaEntidade.Add(pCamposExtra1, TipoDadoEnum.CampoExtra1);
            FAbaEntidade.Add(pCamposExtra2, TipoDadoEnum.CampoExtra2);
            FAbaEntidade.Add(pCamposExtra3, TipoDadoEnum.CampoExtra3);
            FAbaEntidade.Add(pCamposExtra4, TipoDadoEnum.CampoExtra4);
            FAbaEntidade.Add(pMidias, TipoDadoEnum.Midia);
            FAbaEntidade.Add(pConservacoes, TipoDadoEnum.Conservacao);
            FAbaEntidade.Add(pFornecedores, TipoDadoEnum.Fornecedor);
            FAbaEntidade.Add(pFracionadores, TipoDadoEnum.Fracionador);
            FAbaEntidade.Add(pImagens, TipoDadoEnum.Imagem);
            FAbaEntidade.Add(pInformacoesExtras, TipoDadoEnum.InformacaoExtra);
            FAbaEntidade.Add(pInformacoesNutricionais, TipoDadoEnum.InformacaoNutricional);
            FAbaEntidade.Add(pItens, TipoDadoEnum.Item);
            FAbaEntidade.Add(pSons, TipoDadoEnum.Som);
            FAbaEntidade.Add(pTaras, TipoDadoEnum.Tara);
            #endregion
            #region [Associar AbaPage com Grid de Associados]
            // Each page points to its associated-entries grid; for pSons and pMidias this is the
            // main grid, not an ordering grid or a sub-tab grid.
            FAbaGridAssociados = new Dictionary<TabPage, DataGridView>();
            FAbaGridAssociados.Add(pCamposExtra1, gvCamposExtra1Associados);
            FAbaGridAssociados.Add(pCamposExtra2, gvCamposExtra2Associados);
            FAbaGridAssociados.Add(pCamposExtra3, gvCamposExtra3Associados);
            FAbaGridAssociados.Add(pCamposExtra4, gvCamposExtra4Associados);
            FAbaGridAssociados.Add(pMidias, gvMidiasAssociadas);
            FAbaGridAssociados.Add(pConservacoes, gvConservacoesAssociadas);
            FAbaGridAssociados.Add(pFornecedores, gvFornecedoresAssociados);
            FAbaGridAssociados.Add(pFracionadores, gvFracionadoresAssociados);
            FAbaGridAssociados.Add(pImagens, gvImagensAssociadas);
            FAbaGridAssociados.Add(pInformacoesExtras, gvInformacoesExtrasAssociadas);
            FAbaGridAssociados.Add(pInformacoesNutricionais, gvInformacoesNutricionaisAssociadas);
            FAbaGridAssociados.Add(pItens, gvItensAssociados);
            FAbaGridAssociados.Add(pSons, gvSonsAssociados);
            FAbaGridAssociados.Add(pTaras, gvTarasAssociadas);
            #endregion
            #region [Associar AbaPage com Grid de Disponíveis]
            // Same keys in the same order as above, each pointing to that page's available-entries
            // grid.
            FAbaGridDisponiveis = new Dictionary<TabPage, DataGridView>();
            FAbaGridDisponiveis.Add(pCamposExtra1, gvCamposExtra1Disponiveis);
            FAbaGridDisponiveis.Add(pCamposExtra2, gvCamposExtra2Disponiveis);
            FAbaGridDisponiveis.Add(pCamposExtra3, gvCamposExtra3Disponiveis);
            FAbaGridDisponiveis.Add(pCamposExtra4, gvCamposExtra4Disponiveis);
            FAbaGridDisponiveis.Add(pMidias, gvMidiasDisponiveis);
            FAbaGridDisponiveis.Add(pConservacoes, gvConservacoesDisponiveis);
            FAbaGridDisponiveis.Add(pFornecedores, gvFornecedoresDisponiveis);
            FAbaGridDisponiveis.Add(pFracionadores, gvFracionadoresDisponiveis);
            FAbaGridDisponiveis.Add(pImagens, gvImagensDisponiveis);
            FAbaGridDisponiveis.Add(pInformacoesExtras, gvInformacoesExtrasDisponiveis);
            FAbaGridDisponiveis.Add(pInformacoesNutricionais, gvInformacoesNutricionaisDisponiveis);
            FAbaGridDisponiveis.Add(pItens, gvItensDisponiveis);
            FAbaGridDisponiveis.Add(pSons, gvSonsDisponiveis);
            FAbaGridDisponiveis.Add(pTaras, gvTarasDisponiveis);
            #endregion
        }
        #endregion
    }
}
