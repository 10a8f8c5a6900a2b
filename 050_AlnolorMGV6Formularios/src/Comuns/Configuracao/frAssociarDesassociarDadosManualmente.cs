/*
 * Builds a form where a user picks a scale in a combo box and works with one tab per kind of data
 * (items, images, sounds, tares, media, extra fields and so on), each tab pairing a grid of
 * available records with a grid of associated ones. The constructor translates the form, builds
 * three maps keyed by tab page (data type, available grid, associated grid), then runs the list,
 * grid, tab and label setup in a fixed order and clears the capacity boxes. The type-specific
 * constructor chains to it and then removes every mapped tab whose data type differs from the one
 * requested. For images it also narrows the scale list. While either of two scale families is
 * chosen, the Selecting handler keeps the user on the item and extra-info tabs, which are the only
 * tabs it allows.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;

#endregion

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
	public partial class frAssociarDesassociarDadosManualmente : Alnolor.MGV6.Formularios.Base.frManutencaoEspecifico
	{
		#region Declarações

		/// <summary>
		/// Translated text looked up once in the constructor by a numeric tag, kept for later use
		/// by the form.
		/// </summary>
		private String FTraducaoDescricaoBalanca;
		/// <summary>
		/// Tab page to data type for the fourteen mapped tabs. The type-specific constructor walks
		/// this map to decide which tabs to remove.
		/// </summary>
		private Dictionary<TabPage, TipoDadoEnum> FAbaEntidade;
		/// <summary>
		/// Tab page to the grid listing records not yet associated; holds the same fourteen keys as
		/// FAbaEntidade.
		/// </summary>
		private Dictionary<TabPage, DataGridView> FAbaGridDisponiveis;
		/// <summary>
		/// Tab page to the grid listing records already associated; holds the same keys as the two
		/// maps above.
		/// </summary>
		private Dictionary<TabPage, DataGridView> FAbaGridAssociados;
		private BalancaTO FBalancaTO;
		/// <summary>
		/// Code of the selected scale. The constructor resets it to an empty string, so empty means
		/// no scale has been taken up yet.
		/// </summary>
		private String FCodBalanca;
		/// <summary>
		/// Copied from the constructor argument before any other setup runs.
		/// </summary>
		private bool modoConsulta = false;
		private Dictionary<TipoSomEnum, String> FListaTipoSomTraduzido;
		/// <summary>
		/// Starts as an empty list. The type-specific constructor copies it and removes entries
		/// from the copy, so this list itself is never filtered there.
		/// </summary>
		private List<string> FListaComboBalanca = new List<string>();
		private bool FFlagControleListaBalanca = false;
		/// <summary>
		/// Set at the end of the constructor to whichever tab is selected once setup has finished.
		/// </summary>
		TabPage pAbaCorrente;
		private Dictionary<PosicionamentoImagemEnum, String> FListaPosicionamentoImagemTraduzido;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Public, unlike the other controls. The type-specific constructor replaces its
		/// DataSource, and the Selecting handler reads its SelectedItem to decide whether a tab
		/// change is allowed.
		/// </summary>
		public ComboBox cbBalanca;
		private Label lbBalanca;
		private GroupBox gbCapacidadeBalanca;
		private GroupBox gbVisualizarItensDisponiveis;
		private RadioButton rbVisualizarItensDisponiveisItens;
		private RadioButton rbVisualizarItensDisponiveisDepartamento;
		private TextBox txtCodigosEspeciais;
		private Label lbCodigosEspeciais;
		private TextBox txtEspacoLivre;
		private Label lbEspacoLivre;
		private TextBox txtQuantidadePermitida;
		private Label lbQuantidadePermitida;
		private TextBox txtQuantidadeUtilizada;
		private Label lbQuantidadeUtilizada;
		private TabControl tcEntidades;
		private TabPage pItens;
		private Label lbDepartamentos;
		private DataGridView gvDepartamentos;
		private DataGridViewTextBoxColumn FDepartamentoCodigo;
		private DataGridViewTextBoxColumn FDepartamentoDescricao;
		private DataGridView gvItensAssociados;
		private DataGridViewTextBoxColumn FItensAssociadosCodigo;
		private DataGridViewTextBoxColumn FItensAssociadosDescricao;
		private DataGridViewTextBoxColumn FItensAssociadosDepartamento;
		private DataGridViewTextBoxColumn FItensAssociadosUltimaAlteracao;
		private DataGridView gvItensDisponiveis;
		private DataGridViewTextBoxColumn FItensDisponiveisCodigo;
		private DataGridViewTextBoxColumn FItensDisponiveisDescricao;
		private DataGridViewTextBoxColumn FItensDisponiveisDepartamento;
		private DataGridViewTextBoxColumn FItensDisponiveisUltimaAlteracao;
		private TabPage pInformacoesExtras;
		private Label lbInformacoesExtrasAssociadas;
		private DataGridView gvInformacoesExtrasAssociadas;
		private Label lbInformacoesExtrasDisponiveis;
		private DataGridView gvInformacoesExtrasDisponiveis;
		private TabPage pInformacoesNutricionais;
		private Label lbInformacoesNutricionaisAssociadas;
		private DataGridView gvInformacoesNutricionaisAssociadas;
		private Label lbInformacoesNutricionaisDisponiveis;
		private DataGridView gvInformacoesNutricionaisDisponiveis;
		private TabPage pImagens;
		private Label lbImagensAssociadas;
		private DataGridView gvImagensAssociadas;
		private Label lbImagensDisponiveis;
		private DataGridView gvImagensDisponiveis;
		private TabPage pSons;
		private TabControl tcSons;
		private TabPage pSonsAssociados;
		private DataGridView gvSonsAssociados;
		private TabPage pOrdemReproducao;
		private GroupBox gbOrdemReproducao;
		private Button btnOrdemRepAbaixo;
		private Button btnOrdemRepAcima;
		private DataGridView gvSonsAssociadosOrdemReproducao;
		private Label lbSonsDisponiveis;
		private DataGridView gvSonsDisponiveis;
		private DataGridViewTextBoxColumn FSonsDisponiveisCodigo;
		private DataGridViewTextBoxColumn FSonsDisponiveisObservacao;
		private DataGridViewTextBoxColumn FSonsDisponiveisTipo;
		private DataGridViewTextBoxColumn FSonsDisponiveisSlots;
		private TabPage pFornecedores;
		private Label lbFornecedoresAssociados;
		private DataGridView gvFornecedoresAssociados;
		private Label lbFornecedoresDisponiveis;
		private DataGridView gvFornecedoresDisponiveis;
		private TabPage pTaras;
		private Label lbTarasAssociadas;
		private DataGridView gvTarasAssociadas;
		private Label lbTarasDisponiveis;
		private DataGridView gvTarasDisponiveis;
		private TabPage pFracionadores;
		private Label lbFracionadoresAssociados;
		private DataGridView gvFracionadoresAssociados;
		private Label lbFracionadoresDisponiveis;
		private DataGridView gvFracionadoresDisponiveis;
		private TabPage pCamposExtra1;
		private Label lbCamposExtra1Associados;
		private DataGridView gvCamposExtra1Associados;
		private Label lbCamposExtra1Disponiveis;
		private TabPage pCamposExtra2;
		private Label lbCamposExtra2Associados;
		private DataGridView gvCamposExtra2Associados;
		private Label lbCamposExtra2Disponiveis;
		private DataGridView gvCamposExtra2Disponiveis;
		private TabPage pConservacoes;
		private Label lbConservacoesAssociadas;
		private DataGridView gvConservacoesAssociadas;
		private Label lbConservacoesDisponiveis;
		private DataGridView gvConservacoesDisponiveis;
		private DataGridViewTextBoxColumn FConservacoesDisponiveisCodigo;
		private DataGridViewTextBoxColumn FConservacoesDisponiveisObservacao;
		private DataGridViewTextBoxColumn FSonsAssociadosOrdemCodigo;
		private DataGridViewTextBoxColumn FSonsAssociadosOrdemObservacao;
		private DataGridViewTextBoxColumn FSonsAssociadosOrdemTipo;
		private DataGridViewTextBoxColumn FCamposExtra1DisponiveisCodigo;
		private DataGridViewTextBoxColumn FCamposExtra1DisponiveisObservacao;
		private DataGridView gvCamposExtra1Disponiveis;
		private DataGridViewTextBoxColumn FCamposExtra1AssociadosCodigo;
		private DataGridViewTextBoxColumn FCamposExtra1AssociadosObservacao;
		private DataGridViewTextBoxColumn FCamposExtra2DisponiveisCodigo;
		private DataGridViewTextBoxColumn FCamposExtra2DisponiveisObservacao;
		private DataGridViewTextBoxColumn FConservacoesAssociadasCodigo;
		private DataGridViewTextBoxColumn FConservacoesAssociadasObservacao;
		private ErrorProvider FProvedorErros;
		private DataGridViewTextBoxColumn FImagensAssociadasCodigo;
		private DataGridViewTextBoxColumn FImagensAssociadasNome;
		private DataGridViewTextBoxColumn FImagensAssociadasObservacao;
		private DataGridViewTextBoxColumn FImagensAssociadasPosicionamento;
		private DataGridViewTextBoxColumn FImagensDisponiveisCodigo;
		private DataGridViewTextBoxColumn FImagensDisponiveisNome;
		private DataGridViewTextBoxColumn FImagensDisponiveisObservacao;
		private DataGridViewTextBoxColumn FImagensDisponiveisCodigoPosicionamento;
		private DataGridViewTextBoxColumn FFracionadoresDisponiveisCodigo;
		private DataGridViewTextBoxColumn FFracionadoresDisponiveisObservacao;
		private DataGridViewTextBoxColumn FInformacoesExtrasAssociadasCodigo;
		private DataGridViewTextBoxColumn FInformacoesExtrasAssociadasObservacao;
		private DataGridViewTextBoxColumn FInformacoesExtrasDisponiveisCodigo;
		private DataGridViewTextBoxColumn FInformacoesExtrasDisponiveisObservacao;
		private DataGridViewTextBoxColumn FInformacoesNutricionaisAssociadasCodigo;
		private DataGridViewTextBoxColumn FInformacoesNutricionaisAssociadasObservacao;
		private DataGridViewTextBoxColumn FInformacoesNutricionaisDisponiveisCodigo;
		private DataGridViewTextBoxColumn FInformacoesNutricionaisDisponiveisObservacao;
		private DataGridViewTextBoxColumn FFracionadoresAssociadosCodigo;
		private DataGridViewTextBoxColumn FFracionadoresAssociadosObservacao;
		private DataGridViewTextBoxColumn FTarasAssociadasCodigo;
		private DataGridViewTextBoxColumn FTarasAssociadasDescricao;
		private DataGridViewTextBoxColumn FTarasAssociadasTara;
		private DataGridViewTextBoxColumn FTarasDisponiveisCodigo;
		private DataGridViewTextBoxColumn FTarasDisponiveisDescricao;
		private DataGridViewTextBoxColumn FTarasDisponiveisTara;
		private DataGridViewTextBoxColumn FFornecedoresAssociadosCodigoMGV;
		private DataGridViewTextBoxColumn FFornecedoresAssociadosCodigoArquivoTexto;
		private DataGridViewTextBoxColumn FFornecedoresAssociadosObservacao;
		private DataGridViewTextBoxColumn FFornecedoresDisponiveisCodigoMGV;
		private DataGridViewTextBoxColumn FFornecedoresDisponiveisCodigoArquivoTexto;
		private DataGridViewTextBoxColumn FFornecedoresDisponiveisCodigoObservacao;
		private DataGridViewTextBoxColumn FCamposExtra2AssociadosCodigo;
		private DataGridViewTextBoxColumn FCamposExtra2AssociadosObservacao;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private Panel panel1;
		private DataGridViewTextBoxColumn FSonsAssociadosCodigo;
		private DataGridViewTextBoxColumn FSonsAssociadosObservacao;
		private DataGridViewTextBoxColumn FSonsAssociadosTipo;
		private DataGridViewTextBoxColumn FSonsAssociadosSlots;
		private DataGridViewTextBoxColumn FSonsAssociadosSlotInicial;
		private DataGridViewTextBoxColumn FSonsAssociadosSlotFinal;
		private GroupBox groupBox1;
		private GroupBox gbOpcaoItem;
		private RadioButton rbItensNaoAssociados;
		private RadioButton rbTodosItens;
		private TextBox txtFiltroItem;
		private Label lblFiltroItens;
		private Label label1;
		private ComboBox cbDeptoItem;
		private Button btnFiltarItem;
		private TabPage pCamposExtra3;
		private Label lbCamposExtra3Associados;
		private DataGridView gvCamposExtra3Associados;
		private Label lbCamposExtra3Associado;
		private DataGridView gvCamposExtra3Disponiveis;
		private TabPage pCamposExtra4;
		private Label lbCamposExtra4Associados;
		private Label lbCamposExtra4Disponiveis;
		private TabPage pMidias;
		private DataGridView gvMidiasAssociadas;
		private Label lbMidiasDisponiveis;
		private DataGridView gvMidiasDisponiveis;
		private Label lbCamposExtras4Associados;
		private DataGridView gvCamposExtra4Associados;
		private Label lbCamposExtras4Disponiveis;
		private DataGridView gvCamposExtra4Disponiveis;
		private DataGridViewTextBoxColumn FCamposExtra3AssociadosCodigo;
		private DataGridViewTextBoxColumn FCamposExtra3AssociadosObservacao;
		private DataGridViewTextBoxColumn FCamposExtra3DisponiveisCodigo;
		private DataGridViewTextBoxColumn FCamposExtra3DisponiveisObservacao;
		private DataGridViewTextBoxColumn FCamposExtra4AssociadosCodigo;
		private DataGridViewTextBoxColumn FCamposExtra4AssociadosObservacao;
		private DataGridViewTextBoxColumn FCamposExtra4DisponiveisCodigo;
		private DataGridViewTextBoxColumn FCamposExtra4DisponiveisObservacao;
		private DataGridViewTextBoxColumn FMidiasDisponiveisCodigo;
		private DataGridViewTextBoxColumn FMidiasDisponiveisDescricao;
		private DataGridViewTextBoxColumn clTipoMidia;
		private TabControl tcMidiasAssociadas;
		private TabPage tpMidiasAssociadas;
		private TabPage tsVideosBalanca;
		private DataGridViewTextBoxColumn FMidiasAssociadasCodigo;
		private DataGridViewTextBoxColumn FMidiasAssociadasDescricao;
		private DataGridViewTextBoxColumn clTipoTraduzidoMidiaAssociada;
		private DataGridView gvMidiasAssociadasVideosEImagens;
		private Button btnMoverAbaixoVideo;
		private Button btnMoverAcimaVideo;
		private TabPage tsImagensPromocionais;
		private DataGridView gvMidiasAssociadasImagensPromocionais;
		private Button btnMoverAbaixoImagem;
		private Button btnMoverAcimaImagem;
		private DataGridViewTextBoxColumn clCodigoMidiaVideo;
		private DataGridViewTextBoxColumn clDescricaoMidiaVideo;
		private DataGridViewTextBoxColumn clTipoMidiaVideo;
		private DataGridViewTextBoxColumn clCodigoMidiaImagemPromo;
		private DataGridViewTextBoxColumn clDescricaoMidiaImagemPromo;
		private DataGridViewTextBoxColumn clTipoMidiaImagemPromo;
		private TabControl tbAtivaInativaItens;
		private TabPage tbAtivaItens;
		private Button btDesativarItem;
		private TabPage tbInativaItens;
		private Button btAtivarItem;
		private DataGridView gvItensInativos;
		private DataGridViewTextBoxColumn FItensAssociadosInativoCodigo;
		private DataGridViewTextBoxColumn FItensAssociadosInativoDescricao;
		private DataGridViewTextBoxColumn FItensAssociadosInativoDepartamento;
		private DataGridViewTextBoxColumn FItensAssociadosIntativoUltimaAlteracao;
		private Label lbItensDisponiveis;
		private TabPage tsImagmePromoAA;
		private DataGridView gvMidiasAssociadasImagensPromocionaisAA;
		private Button btnMoveAbaixoImagemPromoAA;
		private Button btnMoveAcimaImagemPromoAA;
		private DataGridViewTextBoxColumn colCodigoImgPromoAA;
		private DataGridViewTextBoxColumn colDescImgPromoAA;
		private DataGridViewTextBoxColumn colTipoImgPromoAA;
		private TabPage tsImagemBotaoIniciaOperacao;
		private DataGridView gvMidiasAssociadasImagensBotaoAA;
		private Button btnMoveAbaixoImagemBotaoAA;
		private Button btnMoveAcimaImagemBotaoAA;
		private DataGridViewTextBoxColumn colCodigoIniciarOperacao;
		private DataGridViewTextBoxColumn colDescricaoIniciarOperacao;
		private DataGridViewTextBoxColumn colTipoIniciarOperacao;

		/// <summary>
		/// Built lazily on first read: every TipoSomEnum value is mapped to the text for its
		/// translation tag, and later reads return the same cached dictionary. A language change
		/// after the first read is therefore not reflected here.
		/// </summary>
		public Dictionary<TipoSomEnum, String> ListaTipoSomTraduzido
		{
			get
			{
				if (FListaTipoSomTraduzido == null)
				{
					FListaTipoSomTraduzido = new Dictionary<TipoSomEnum, String>();

					foreach (TipoSomEnum tipoSom in Enum.GetValues(typeof(TipoSomEnum)))
					{
						FListaTipoSomTraduzido[tipoSom] = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32(Enumerador.RecuperaTraducaoTagAttribute(tipoSom)));
					}
				}

				return FListaTipoSomTraduzido;
			}
		}

		/// <summary>
		/// Same lazy pattern as ListaTipoSomTraduzido, for image positions. The translator instance
		/// is fetched on every read, but it is only used the first time, while the dictionary is
		/// still null.
		/// </summary>
		public Dictionary<PosicionamentoImagemEnum, String> ListaPosicionamentoImagemTraduzido
		{
			get
			{
				TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

				if (FListaPosicionamentoImagemTraduzido == null)
				{
					FListaPosicionamentoImagemTraduzido = new Dictionary<PosicionamentoImagemEnum, String>();

					foreach (PosicionamentoImagemEnum tipoPosicionamento in Enum.GetValues(typeof(PosicionamentoImagemEnum)))
					{
						FListaPosicionamentoImagemTraduzido[tipoPosicionamento] = traducao.TraduzTag(Convert.ToInt32(Enumerador.RecuperaTraducaoTagAttribute(tipoPosicionamento)));
					}
				}

				return FListaPosicionamentoImagemTraduzido;
			}
		}

		#endregion

		#region Construtores

		/// <summary>
		/// Construtor Padrão
		/// </summary>
		/// <param name="modoConsulta">Indica se o formulário está aberto em modo de consulta(Visualiza)</param>
		public frAssociarDesassociarDadosManualmente(bool modoConsulta)
		{
			// Any exception during setup is logged with the current user code and passed to
			// TrataException instead of propagating. Construction therefore completes even if a
			// later step failed, and the form may be only partly prepared.
			try
			{
				this.modoConsulta = modoConsulta;
				// Switched off before InitializeComponent. The form is translated explicitly a few
				// lines below, once the controls exist.
				this.RealizaTraducaoNoOnLoad = false;
				// Must run before everything else here. The tab and grid fields are null until it
				// runs, and Dictionary.Add with a null key in PreencheRelacionamentoAba would
				// throw ArgumentNullException.
				InitializeComponent();

				// The tag is parsed from a constant string to the integer the translator expects.
				FTraducaoDescricaoBalanca = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("19076"));
				TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

				// The maps have to exist before the type-specific constructor body runs, since it
				// enumerates FAbaEntidade right after this constructor returns.
				PreencheRelacionamentoAba();

				// Called with false here; the type-specific constructor later reads
				// FListaComboBalanca to rebuild the combo contents for images.
				PreencheListaBalanca(false);

				PreparaGrids();
				HabilitaAbas();
				MontaLabels();

				// Capacity fields and the scale code start empty, so nothing about a scale is
				// shown until one is chosen.
				txtQuantidadePermitida.Text = String.Empty;
				txtQuantidadeUtilizada.Text = String.Empty;
				txtEspacoLivre.Text = String.Empty;
				txtCodigosEspeciais.Text = String.Empty;
				FCodBalanca = String.Empty;

				// Recorded only after translation, tab setup and label setup, so it reflects the
				// tab selected once these have run.
				pAbaCorrente = tcEntidades.SelectedTab;

				// Fixed positions put Salvar at y=13 and Cancelar at y=42, stacked 29 pixels apart
				// with the same left edge.
				btnCancelar.Location = new System.Drawing.Point(3, 42);
				btnSalvar.Location = new System.Drawing.Point(3, 13);

				PreencheFiltroAbaItem();

				// The designer Tag holds the translation key, and the translated text is used as a
				// format string whose placeholder receives the count. With nothing loaded yet the
				// count is 0, so a text such as "Items ({0})" shows "Items (0)". A Tag left null
				// would throw here and end up in the catch block.
				lbItensDisponiveis.Text = String.Format
				(
					TraducaoAlnolor.TraduzTagCache(lbItensDisponiveis.Tag.ToString()),
					0
				);

				// Same tag-as-format-key pattern for the active-items tab header, starting at a
				// count of 0.
				tbAtivaItens.Text = String.Format
				(
					TraducaoAlnolor.TraduzTagCache(tbAtivaItens.Tag.ToString()),
					0
				);

				// Same pattern for the inactive-items tab header, also starting at 0.
				tbInativaItens.Text = String.Format
				(
					TraducaoAlnolor.TraduzTagCache(tbInativaItens.Tag.ToString()),
					0
				);
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.AP_Alnolor_MGV6_Comuns_visual_1,
					ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

				TrataException(ex);
			}
		}

		/// <summary>
		/// Construtor para permitir recursos por tipo. Quando abre o formulário já pré seleciona o tipo requerido no construtor.
		/// </summary>
		/// <param name="tipo">Tipo desejado para a abertura do formulário</param>
		/// <param name="modoConsulta">Indica se o formulário está aberto em modo de consulta(Visualiza)</param>
		public frAssociarDesassociarDadosManualmente(TipoDadoEnum tipo, bool modoConsulta)
			: this(modoConsulta)
		{
			// The chained constructor has already run all general setup, including its own
			// exception handling. So this body also runs after a failure there, and it gets its
			// own try/catch.
			try
			{
				// A separate copy is filtered because removing entries from FListaComboBalanca
				// while the foreach below enumerates it would throw InvalidOperationException.
				List<String> ListaTemp = new List<String>();
				ListaTemp.AddRange(FListaComboBalanca);
				
				// Removing pages from tcEntidades does not change FAbaEntidade, so enumerating the
				// dictionary keys stays valid. Only pages present in the map are considered. For
				// example, with tipo = Som, the thirteen other mapped tabs are removed and pSons
				// stays.
				foreach (TabPage tp in FAbaEntidade.Keys)
				{
					if (FAbaEntidade[tp] != tipo)
						tcEntidades.TabPages.Remove(tp);
				}

				// Only the image variant of the form replaces the combo contents. For every other
				// type the scale list stays as the chained constructor left it.
				if (tipo == TipoDadoEnum.Imagem)
				{
					foreach (String s in FListaComboBalanca)
					{
						//Remove PrixII/III e a Família 2000.
						if (s.Equals("PrixII/PrixIII") || s.Equals("2090/2124/2180"))
						{
							ListaTemp.Remove(s);
						}
					}
					// Binding a list selects its first entry, so the index is reset to -1
					// afterwards to leave no scale chosen until the user picks one.
					cbBalanca.DataSource = ListaTemp;
					cbBalanca.SelectedIndex = -1;
				}

				// Runs again now that the tab set has been reduced to the Item tab, after the
				// first call in the chained constructor.
				if(tipo == TipoDadoEnum.Item)
					PreencheFiltroAbaItem();

				// Runs last, after the unwanted tabs have been removed and the combo list
				// adjusted.
				SelecionaAba();
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.AP_Alnolor_MGV6_Comuns_visual_1,
					ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

				TrataException(ex);
			}
		}

		/// <summary>
		/// Preenchendo a relação entre a aba para cada tipo de associação, para poder exibir as abas desejadas
		/// </summary>
		private void PreencheRelacionamentoAba()
        {
			// campos extra1
            FAbaEntidade = new Dictionary<TabPage, TipoDadoEnum>();
			// Fourteen tabs are registered in each of the three maps, in the same order and with
			// no key repeated. Dictionary.Add throws on a duplicate, so a tab must not be added
			// twice to the same map.
			FAbaEntidade.Add(pCamposExtra1, TipoDadoEnum.CampoExtra1);
			FAbaEntidade.Add(pCamposExtra2, TipoDadoEnum.CampoExtra2);
			// campos extra 3 e 4
			FAbaEntidade.Add(pCamposExtra3, TipoDadoEnum.CampoExtra3);
			FAbaEntidade.Add(pCamposExtra4, TipoDadoEnum.CampoExtra4);
			FAbaEntidade.Add(pMidias, TipoDadoEnum.Midia);
			FAbaEntidade.Add(pConservacoes, TipoDadoEnum.Conservacao);
            FAbaEntidade.Add(pFornecedores, TipoDadoEnum.Fornecedor);
            FAbaEntidade.Add(pFracionadores, TipoDadoEnum.FormasDistribuicao);
            FAbaEntidade.Add(pImagens, TipoDadoEnum.Imagem);
            FAbaEntidade.Add(pInformacoesExtras, TipoDadoEnum.InfoExtra);
            FAbaEntidade.Add(pInformacoesNutricionais, TipoDadoEnum.TabelaNutricional);
            FAbaEntidade.Add(pItens, TipoDadoEnum.Item);
            FAbaEntidade.Add(pSons, TipoDadoEnum.Som);
            FAbaEntidade.Add(pTaras, TipoDadoEnum.TipoTara);

            // Associated-record grids, one per mapped tab. A tab added to FAbaEntidade needs a
            // matching entry here and in FAbaGridDisponiveis.
            FAbaGridAssociados = new Dictionary<TabPage, DataGridView>();
			FAbaGridAssociados.Add(pCamposExtra1, gvCamposExtra1Associados);
			FAbaGridAssociados.Add(pCamposExtra2, gvCamposExtra2Associados);
			// campos extra 3 e 4
			FAbaGridAssociados.Add(pCamposExtra3, gvCamposExtra3Associados);
			FAbaGridAssociados.Add(pCamposExtra4, gvCamposExtra4Associados);
			FAbaGridAssociados.Add(pMidias, gvMidiasAssociadas);
			FAbaGridAssociados.Add(pConservacoes, gvConservacoesAssociadas);
			FAbaGridAssociados.Add(pFornecedores, gvFornecedoresAssociados);
			FAbaGridAssociados.Add(pFracionadores, gvFracionadoresAssociados);
			FAbaGridAssociados.Add(pImagens, gvImagensAssociadas);
			FAbaGridAssociados.Add(pInformacoesExtras, gvInformacoesExtrasAssociadas);
			FAbaGridAssociados.Add(pInformacoesNutricionais, gvInformacoesNutricionaisAssociadas);
			FAbaGridAssociados.Add(pItens,gvItensAssociados);
			FAbaGridAssociados.Add(pSons, gvSonsAssociados);
			FAbaGridAssociados.Add(pTaras, gvTarasAssociadas);

			// Available-record grids for the same fourteen tabs as FAbaGridAssociados.
			FAbaGridDisponiveis = new Dictionary<TabPage, DataGridView>();
			FAbaGridDisponiveis.Add(pCamposExtra1, gvCamposExtra1Disponiveis);
			FAbaGridDisponiveis.Add(pCamposExtra2, gvCamposExtra2Disponiveis);
			// campos extra 3 e 4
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
		}

		/// <summary>
		/// Handles the tab control's Selecting event. With no scale chosen, or when the target is
		/// the item or extra-info tab, the change always goes through. Example: with
		/// "PrixII/PrixIII" chosen, clicking the tares tab is cancelled, while clicking the items
		/// tab passes the outer check and proceeds.
		/// </summary>
		private void tcEntidades_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if ((cbBalanca.SelectedItem != null) && (e.TabPage != pItens && e.TabPage != pInformacoesExtras))
			{
				// Only the Item and extra-info tabs can be selected while one of these two scale
				// families is chosen. Selecting any other tab is cancelled here. The check runs
				// when a tab is being selected, so it tests the tab about to be entered
				// (e.TabPage), not the one being left (SelectedTab).
				if (RecuperaCodigoBalancaSelecionada() == "2090/2124/2180" || RecuperaCodigoBalancaSelecionada() == "PrixII/PrixIII")
				{
					// Cancelling keeps the current tab selected and no other tab is entered.
					e.Cancel = true;
					return;
				}
			}
		}

		#endregion
	}
}
