/*
 * Shows the logged store's items and scales in two read-only grids and lets the user find a row by
 * its code. The constructor builds the controls and then maps code columns to business objects,
 * which are created on first read. Load translates the screen, hides the columns of inactive
 * features and fills both grids from the database. A typed code or a code returned by the advanced
 * search dialog goes to atualizaGrid, which selects and scrolls to the matching row. Hovering over
 * a mapped cell asks its business object for a description, and clicking a link on the scale grid
 * opens a detail dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	/// <summary>
	/// Store screen with two read-only grids, one for items and one for scales. Each grid has code
	/// search, advanced search and hover descriptions for linked-record codes. On the scale grid,
	/// clicking the code or label link opens detail dialogs.
	/// </summary>
	public class frConsultarDados : frBase
	{
		/// <summary>
		/// Backing fields for the business-object properties below. Each stays null until its
		/// property is first read or assigned, and the getter then builds it for
		/// InformacoesMGV.LojaLogada.
		/// </summary>
		private DepartamentoNegocio FDepartamentoNegocio;

		private TextoGenericoNegocio FTextoGenericoNegocio;

		private MensagemPublicitariaNegocio FMensagemPublicitariaNegocio;

		private ImagemNegocio FImagemNegocio;

		private InformacaoExtraNegocio FInformacaoExtraNegocio;

		private ItemNegocio FItemNegocio;

		private FornecedorNegocio FFornecedorNegocio;

		private InformacaoNutricionalNegocio FInformacaoNutricionalNegocio;

		private ConservacaoNegocio FConservacaoNegocio;

		private FracionadorNegocio FFracionadorNegocio;

		private CampoExtra1Negocio FCampoExtra1Negocio;

		private CampoExtra2Negocio FCampoExtra2Negocio;

		private CampoExtra3Negocio FCampoExtra3Negocio;

		private CampoExtra4Negocio FCampoExtra4Negocio;

		private MidiaNegocio FMidiaNegocio;

		private BalancaNegocio FBalancaNegocio;

		private ConfiguracaoAplicacaoNegocio FConfiguracao;

		private SomNegocio FSom;

		private EtiquetaNegocio FEtiquetaNegocio;

		/// <summary>
		/// Holds the item tab and the scale tab. SelectedIndex is 0, so the item tab is shown
		/// first.
		/// </summary>
		private TabControl tabControlItemBalanca;

		private TabPage tabPageItem;

		private TabPage tabPageBalanca;

		private Panel pConsulta;

		/// <summary>
		/// Item code box. Its ExpressaoRegular accepts only digit strings with at least one
		/// non-zero digit, and MaxLength limits it to six characters.
		/// </summary>
		protected ValidacaoTextBox TxtCmpPesquisaItem;

		protected Label lbCodigoItem;

		protected Panel POrganizaBotoes;

		protected Button btnConsultaSimplesItem;

		protected Button btnConsultaComplexaItem;

		private Panel panel1;

		private Label lbQtdRegEncontradosItem;

		private Panel panel2;

		private Panel panel3;

		/// <summary>
		/// Scale code box. It is limited to two characters and validated by the same integer
		/// provider as the item box.
		/// </summary>
		protected ValidacaoTextBox TxtCmpPesquisaBalanca;

		protected Label lbCodigoBalanca;

		protected Panel panel6;

		protected Button btnConsultaSimplesBalanca;

		protected Button btnConsultaComplexaBalanca;

		private Panel panel4;

		private Panel panel5;

		private Label lbQtdRegEncontradosBalanca;

		/// <summary>
		/// Created with the components container, so Dispose releases it along with the form.
		/// </summary>
		private ToolTip toolTip1;

		/// <summary>
		/// Exit button on the item tab. Like btnSairBalanca, it is wired to CloseForm.
		/// </summary>
		private Button button3;

		private Button btnSairBalanca;

		/// <summary>
		/// Read-only item grid with full-row, single selection. Its column Index values are the
		/// keys of FInformacoesEntidadesItem.
		/// </summary>
		private DataGridView dataGridItem;

		/// <summary>
		/// Read-only scale grid with full-row, single selection. Its column Index values are the
		/// keys of FInformacoesEntidadesBalanca and the positions tested in the click handler.
		/// </summary>
		private DataGridView dataGridBalanca;

		/// <summary>
		/// Typed to BalancaTO in InitializeComponent and wired to an empty CurrentChanged handler.
		/// The scale grid uses it only until PreencherBalancas binds a list.
		/// </summary>
		private BindingSource balancaTOBindingSource;

		/// <summary>
		/// Receives the item count from PreencherItens. It sits at x=183 over the fixed caption
		/// label in the same bottom panel.
		/// </summary>
		private Label lbQuantidadeItem;

		private Label lbQuantidadeBalancas;

		private InteirosProvedorValidacao FInteirosProvedorValidacao1;

		/// <summary>
		/// Maps a scale-grid column Index to the business object whose Exibe turns that cell's code
		/// into hover text. Only columns listed here get a description.
		/// </summary>
		private Dictionary<int, IInformacoesEntidade> FInformacoesEntidadesBalanca = new Dictionary<int, IInformacoesEntidade>();

		/// <summary>
		/// Maps an item-grid column Index to the business object that describes its code. Keys are
		/// filled in the constructor from the live column indexes.
		/// </summary>
		private Dictionary<int, IInformacoesEntidade> FInformacoesEntidadesItem = new Dictionary<int, IInformacoesEntidade>();

		/// <summary>
		/// Container for components that need disposal, including toolTip1 and
		/// balancaTOBindingSource. Dispose releases it.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Index 0 of the item grid, bound to Codigo. atualizaGrid finds rows by reading this
		/// position, so it must stay first.
		/// </summary>
		private DataGridViewTextBoxColumn clCodigoItem;

		private DataGridViewTextBoxColumn clDescritivoItem;

		private DataGridViewTextBoxColumn clTipoDoItem;

		/// <summary>
		/// Index 3 of the item grid, bound to CodDepartamento. The hover tooltip gets its text from
		/// DepartamentoNeg.
		/// </summary>
		private DataGridViewTextBoxColumn clDepartamento;

		private DataGridViewTextBoxColumn clDiasValidadeItem;

		private DataGridViewTextBoxColumn clPreçoItem;

		private DataGridViewTextBoxColumn clPrecoPromocional;

		private DataGridViewTextBoxColumn clImprimeDataEmbalagem;

		private DataGridViewTextBoxColumn clImprimeDataValidade;

		private DataGridViewTextBoxColumn clLote;

		private DataGridViewTextBoxColumn clCodigoEspecial;

		private DataGridViewTextBoxColumn clIndicadoDeUso;

		/// <summary>
		/// Index 12, bound to Tara. Load shows it only when the Tara feature is active.
		/// </summary>
		private DataGridViewTextBoxColumn clValorTaraAssociada;

		private DataGridViewTextBoxColumn clImagem;

		private DataGridViewTextBoxColumn clInformacaoExtra;

		private DataGridViewTextBoxColumn clInformacaoNutricional;

		private DataGridViewTextBoxColumn clFornecedor;

		private DataGridViewTextBoxColumn clSom;

		private DataGridViewTextBoxColumn clConservacao;

		private DataGridViewTextBoxColumn clFracionador;

		private DataGridViewTextBoxColumn clCampoExtra1;

		private DataGridViewTextBoxColumn clCampoExtra2;

		private DataGridViewTextBoxColumn clCampoExtra3;

		private DataGridViewTextBoxColumn clCampoExtra4;

		private DataGridViewTextBoxColumn clMidia;

		/// <summary>
		/// Index 0 of the scale grid: a link column bound to Codigo. Clicking it opens the
		/// association dialog, and atualizaGrid matches scale codes against it.
		/// </summary>
		private DataGridViewLinkColumn clEnderecoRedeMGV6;

		/// <summary>
		/// Index 1 of the scale grid, bound to CodDepartamento. It shares the DepartamentoNeg
		/// instance with the item department column.
		/// </summary>
		private DataGridViewTextBoxColumn clDepartamentoBal;

		private DataGridViewTextBoxColumn clEnderecoIPRedeLoja;

		private DataGridViewTextBoxColumn clModeloBalança;

		private DataGridViewTextBoxColumn clMeioComunicacao;

		/// <summary>
		/// Index 5 of the scale grid: a link column bound to NumeroEtiqueta. The click handler
		/// looks the label up by the row's CodEtiqueta, not by this displayed value.
		/// </summary>
		private DataGridViewLinkColumn clEtiqueta;

		private DataGridViewTextBoxColumn clVersaoBalanca;

		private DataGridViewTextBoxColumn clNumeroCargaAtualBalanca;

		private DataGridViewTextBoxColumn clNumeroCargaAtualMGV6;

		private DataGridViewTextBoxColumn clConfiguracao;

		private DataGridViewTextBoxColumn clMensagemPublicitaria;

		private DataGridViewTextBoxColumn clTextoGenerico;

		private DataGridViewTextBoxColumn clTecladoAcessoRapido;

		private DataGridViewTextBoxColumn clCapacidadeMemoria;

		/// <summary>
		/// Starts hidden, and Load does not change its visibility.
		/// </summary>
		private DataGridViewTextBoxColumn observacaoDataGridViewTextBoxColumn;

		/// <summary>
		/// Uses the "g" format, so the date and time show in the general short pattern of the
		/// current culture.
		/// </summary>
		private DataGridViewTextBoxColumn dataDataGridViewTextBoxColumn1;

		/// <summary>
		/// Bound to CartaoSomStr. Load ties its visibility to the Som feature.
		/// </summary>
		private DataGridViewTextBoxColumn clCapacidadeCartaoSom;

		/// <summary>
		/// Business objects are created on first read for the logged store, so
		/// InformacoesMGV.LojaLogada must be set before the form is built. Assigning a new instance
		/// after construction does not change the tooltip maps, which keep the instances captured
		/// in the constructor.
		/// </summary>
		public DepartamentoNegocio DepartamentoNeg
		{
			get
			{
				if (FDepartamentoNegocio == null)
				{
					FDepartamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FDepartamentoNegocio;
			}
			set
			{
				FDepartamentoNegocio = value;
			}
		}

		/// <summary>
		/// Same pattern as DepartamentoNeg: built for the logged store on first read, and
		/// replaceable through the setter. It supplies the hover text for scale column 11.
		/// </summary>
		public TextoGenericoNegocio TextoGenerico
		{
			get
			{
				if (FTextoGenericoNegocio == null)
				{
					FTextoGenericoNegocio = new TextoGenericoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FTextoGenericoNegocio;
			}
			set
			{
				FTextoGenericoNegocio = value;
			}
		}

		/// <summary>
		/// Supplies the hover text for scale column 10, bound to codMsgPublicitaria.
		/// </summary>
		public MensagemPublicitariaNegocio MensagemPublicitaria
		{
			get
			{
				if (FMensagemPublicitariaNegocio == null)
				{
					FMensagemPublicitariaNegocio = new MensagemPublicitariaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FMensagemPublicitariaNegocio;
			}
			set
			{
				FMensagemPublicitariaNegocio = value;
			}
		}

		public ImagemNegocio Imagem
		{
			get
			{
				if (FImagemNegocio == null)
				{
					FImagemNegocio = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FImagemNegocio;
			}
			set
			{
				FImagemNegocio = value;
			}
		}

		/// <summary>
		/// Overwrites the designer header text with cached translations. Load calls this after
		/// RealizaTraducao so these tags are the final headers.
		/// </summary>
		private void TraduzirGrid()
		{
			// Item grid headers, one cached tag per column in AddRange order.
			clCodigoItem.HeaderText = TraducaoAlnolor.TraduzTagCache("86005");
			clDescritivoItem.HeaderText = TraducaoAlnolor.TraduzTagCache("86006");
			clTipoDoItem.HeaderText = TraducaoAlnolor.TraduzTagCache("86007");
			clDepartamento.HeaderText = TraducaoAlnolor.TraduzTagCache("86008");
			clDiasValidadeItem.HeaderText = TraducaoAlnolor.TraduzTagCache("86009");
			clPreçoItem.HeaderText = TraducaoAlnolor.TraduzTagCache("86010");
			clPrecoPromocional.HeaderText = TraducaoAlnolor.TraduzTagCache("86011");
			clImprimeDataEmbalagem.HeaderText = TraducaoAlnolor.TraduzTagCache("86012");
			clImprimeDataValidade.HeaderText = TraducaoAlnolor.TraduzTagCache("86013");
			clLote.HeaderText = TraducaoAlnolor.TraduzTagCache("86014");
			clCodigoEspecial.HeaderText = TraducaoAlnolor.TraduzTagCache("86015");
			clIndicadoDeUso.HeaderText = TraducaoAlnolor.TraduzTagCache("86016");
			clValorTaraAssociada.HeaderText = TraducaoAlnolor.TraduzTagCache("86017");
			clImagem.HeaderText = TraducaoAlnolor.TraduzTagCache("86018");
			clInformacaoExtra.HeaderText = TraducaoAlnolor.TraduzTagCache("86019");
			clInformacaoNutricional.HeaderText = TraducaoAlnolor.TraduzTagCache("86020");
			clFornecedor.HeaderText = TraducaoAlnolor.TraduzTagCache("86021");
			clSom.HeaderText = TraducaoAlnolor.TraduzTagCache("86022");
			clConservacao.HeaderText = TraducaoAlnolor.TraduzTagCache("86023");
			clFracionador.HeaderText = TraducaoAlnolor.TraduzTagCache("86024");
			clCampoExtra1.HeaderText = TraducaoAlnolor.TraduzTagCache("86025");
			clCampoExtra2.HeaderText = TraducaoAlnolor.TraduzTagCache("86026");
			clCampoExtra3.HeaderText = TraducaoAlnolor.TraduzTagCache("86027");
			clCampoExtra4.HeaderText = TraducaoAlnolor.TraduzTagCache("86028");
			clMidia.HeaderText = TraducaoAlnolor.TraduzTagCache("86029");
			clEnderecoRedeMGV6.HeaderText = TraducaoAlnolor.TraduzTagCache("86030");
			// The scale grid headers start here. The scale department column reads a different tag
			// from the item department column.
			clDepartamentoBal.HeaderText = TraducaoAlnolor.TraduzTagCache("86047");
			clEnderecoIPRedeLoja.HeaderText = TraducaoAlnolor.TraduzTagCache("86032");
			clModeloBalança.HeaderText = TraducaoAlnolor.TraduzTagCache("86033");
			clMeioComunicacao.HeaderText = TraducaoAlnolor.TraduzTagCache("86034");
			clConfiguracao.HeaderText = TraducaoAlnolor.TraduzTagCache("86035");
			clCapacidadeMemoria.HeaderText = TraducaoAlnolor.TraduzTagCache("86036");
			clCapacidadeCartaoSom.HeaderText = TraducaoAlnolor.TraduzTagCache("86037");
			clEtiqueta.HeaderText = TraducaoAlnolor.TraduzTagCache("86038");
			clMensagemPublicitaria.HeaderText = TraducaoAlnolor.TraduzTagCache("86039");
			clTextoGenerico.HeaderText = TraducaoAlnolor.TraduzTagCache("86040");
			clTecladoAcessoRapido.HeaderText = TraducaoAlnolor.TraduzTagCache("86041");
			clVersaoBalanca.HeaderText = TraducaoAlnolor.TraduzTagCache("86042");
			clNumeroCargaAtualBalanca.HeaderText = TraducaoAlnolor.TraduzTagCache("86043");
			clNumeroCargaAtualMGV6.HeaderText = TraducaoAlnolor.TraduzTagCache("86044");
			// Translated even though this column starts hidden.
			observacaoDataGridViewTextBoxColumn.HeaderText = TraducaoAlnolor.TraduzTagCache("86045");
			dataDataGridViewTextBoxColumn1.HeaderText = TraducaoAlnolor.TraduzTagCache("86046");
		}

		public InformacaoExtraNegocio InformacaoExtra
		{
			get
			{
				if (FInformacaoExtraNegocio == null)
				{
					FInformacaoExtraNegocio = new InformacaoExtraNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FInformacaoExtraNegocio;
			}
			set
			{
				FInformacaoExtraNegocio = value;
			}
		}

		/// <summary>
		/// Loads the item grid and selects the item branch in atualizaGrid and
		/// CriaFormularioPesquisaAvancada. Those two methods only test its type.
		/// </summary>
		public ItemNegocio Item
		{
			get
			{
				if (FItemNegocio == null)
				{
					FItemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FItemNegocio;
			}
			set
			{
				FItemNegocio = value;
			}
		}

		public FornecedorNegocio Fornecedor
		{
			get
			{
				if (FFornecedorNegocio == null)
				{
					FFornecedorNegocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FFornecedorNegocio;
			}
			set
			{
				FFornecedorNegocio = value;
			}
		}

		public InformacaoNutricionalNegocio InformacaoNutricional
		{
			get
			{
				if (FInformacaoNutricionalNegocio == null)
				{
					FInformacaoNutricionalNegocio = new InformacaoNutricionalNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FInformacaoNutricionalNegocio;
			}
			set
			{
				FInformacaoNutricionalNegocio = value;
			}
		}

		public ConservacaoNegocio Conservacao
		{
			get
			{
				if (FConservacaoNegocio == null)
				{
					FConservacaoNegocio = new ConservacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FConservacaoNegocio;
			}
			set
			{
				FConservacaoNegocio = value;
			}
		}

		public FracionadorNegocio Fracionador
		{
			get
			{
				if (FFracionadorNegocio == null)
				{
					FFracionadorNegocio = new FracionadorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FFracionadorNegocio;
			}
			set
			{
				FFracionadorNegocio = value;
			}
		}

		public CampoExtra1Negocio CampoExtra1
		{
			get
			{
				if (FCampoExtra1Negocio == null)
				{
					FCampoExtra1Negocio = new CampoExtra1Negocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FCampoExtra1Negocio;
			}
			set
			{
				FCampoExtra1Negocio = value;
			}
		}

		public CampoExtra2Negocio CampoExtra2
		{
			get
			{
				if (FCampoExtra2Negocio == null)
				{
					FCampoExtra2Negocio = new CampoExtra2Negocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FCampoExtra2Negocio;
			}
			set
			{
				FCampoExtra2Negocio = value;
			}
		}

		public CampoExtra3Negocio CampoExtra3
		{
			get
			{
				if (FCampoExtra3Negocio == null)
				{
					FCampoExtra3Negocio = new CampoExtra3Negocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FCampoExtra3Negocio;
			}
			set
			{
				FCampoExtra3Negocio = value;
			}
		}

		public CampoExtra4Negocio CampoExtra4
		{
			get
			{
				if (FCampoExtra4Negocio == null)
				{
					FCampoExtra4Negocio = new CampoExtra4Negocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FCampoExtra4Negocio;
			}
			set
			{
				FCampoExtra4Negocio = value;
			}
		}

		public MidiaNegocio Midia
		{
			get
			{
				if (FMidiaNegocio == null)
				{
					FMidiaNegocio = new MidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FMidiaNegocio;
			}
			set
			{
				FMidiaNegocio = value;
			}
		}

		/// <summary>
		/// Loads the scale grid and fetches the single scale shown by the association dialog.
		/// Passing it to the search methods sends them to the scale grid.
		/// </summary>
		public BalancaNegocio Balanca
		{
			get
			{
				if (FBalancaNegocio == null)
				{
					FBalancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FBalancaNegocio;
			}
			set
			{
				FBalancaNegocio = value;
			}
		}

		/// <summary>
		/// Unlike the other lazy properties, this one also loads the current configuration the
		/// first time it is created. An instance assigned through the setter is used as given,
		/// without that load.
		/// </summary>
		public ConfiguracaoAplicacaoNegocio Configuracao
		{
			get
			{
				if (FConfiguracao == null)
				{
					FConfiguracao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
					FConfiguracao.CarregaConfiguracaoAtual();
				}
				return FConfiguracao;
			}
			set
			{
				FConfiguracao = value;
			}
		}

		/// <summary>
		/// Mapped to item column 17. Because the constructor reads it, it exists as soon as the
		/// form is built.
		/// </summary>
		public SomNegocio Som
		{
			get
			{
				if (FSom == null)
				{
					FSom = new SomNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FSom;
			}
			set
			{
				FSom = value;
			}
		}

		/// <summary>
		/// Read only by the label link click, which loads one label with SelecionaPorCodigo.
		/// </summary>
		public EtiquetaNegocio Etiqueta
		{
			get
			{
				if (FEtiquetaNegocio == null)
				{
					FEtiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				return FEtiquetaNegocio;
			}
			set
			{
				FEtiquetaNegocio = value;
			}
		}

		/// <summary>
		/// InitializeComponent must run first. A column's Index is only meaningful once the column
		/// has been added to its grid, and the tooltip maps are keyed by it. The department
		/// business object is shared by both maps, so it is the same instance for both grids.
		/// </summary>
		public frConsultarDados()
		{
			InitializeComponent();
			// Also called as the last step of Load, after the translation calls.
			AtualizaTituloLojaCentral();
			// Each property read here builds its business object now, for the logged store.
			// Dictionary.Add throws on a duplicate key, so two mapped columns of one grid cannot
			// share an Index. For example, clDepartamento is fourth in AddRange, so its key is 3,
			// and clMidia's key is 24.
			FInformacoesEntidadesItem.Add(clDepartamento.Index, DepartamentoNeg);
			FInformacoesEntidadesItem.Add(clImagem.Index, Imagem);
			FInformacoesEntidadesItem.Add(clInformacaoExtra.Index, InformacaoExtra);
			FInformacoesEntidadesItem.Add(clInformacaoNutricional.Index, InformacaoNutricional);
			FInformacoesEntidadesItem.Add(clFornecedor.Index, Fornecedor);
			FInformacoesEntidadesItem.Add(clSom.Index, Som);
			FInformacoesEntidadesItem.Add(clConservacao.Index, Conservacao);
			FInformacoesEntidadesItem.Add(clFracionador.Index, Fracionador);
			FInformacoesEntidadesItem.Add(clCampoExtra1.Index, CampoExtra1);
			FInformacoesEntidadesItem.Add(clCampoExtra2.Index, CampoExtra2);
			FInformacoesEntidadesItem.Add(clCampoExtra3.Index, CampoExtra3);
			FInformacoesEntidadesItem.Add(clCampoExtra4.Index, CampoExtra4);
			FInformacoesEntidadesItem.Add(clMidia.Index, Midia);
			// The scale keys are 1, 10 and 11. They live in a separate dictionary, so they do not
			// clash with item keys 1 through 24.
			FInformacoesEntidadesBalanca.Add(clDepartamentoBal.Index, DepartamentoNeg);
			FInformacoesEntidadesBalanca.Add(clMensagemPublicitaria.Index, MensagemPublicitaria);
			FInformacoesEntidadesBalanca.Add(clTextoGenerico.Index, TextoGenerico);
		}

		/// <summary>
		/// Handles the Click of both exit buttons, one on each tab.
		/// </summary>
		private void CloseForm(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Fills the hovered cell's tooltip just before it shows. Link cells get one fixed hint.
		/// Mapped code cells get the linked record's description. Any other cell keeps its existing
		/// tooltip.
		/// </summary>
		private void dataGridItem_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Header cells report -1 for the row or column, so they and any out-of-range index
				// stop here.
				if (e.RowIndex >= dataGridItem.Rows.Count || e.ColumnIndex >= dataGridItem.Columns.Count || e.RowIndex <= -1 || e.ColumnIndex <= -1)
				{
					return;
				}
				if (!(dataGridItem.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewLinkCell))
				{
					if (!FInformacoesEntidadesItem.ContainsKey(e.ColumnIndex))
					{
						return;
					}
					// Example: hovering over row 2, column 3, whose value is 12, calls
					// DepartamentoNeg.Exibe("12") and stores the result as that cell's tooltip.
					IInformacoesEntidade informacoesEntidade = FInformacoesEntidadesItem[e.ColumnIndex];
					object value = dataGridItem.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
					// An empty cell leaves the previous tooltip in place.
					if (value != null)
					{
						dataGridItem.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = informacoesEntidade.Exibe(value.ToString());
					}
				}
				else
				{
					dataGridItem.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = TraducaoAlnolor.ObtemInstancia().TraduzTag(86520);
				}
			}
			catch (Exception ex)
			{
				// Any failure here, including one inside Exibe, is logged as critical and passed
				// to TrataException. The cell keeps its earlier tooltip.
				LoggerApp.GeraLog(CategoriaLogAplicacao.EventoCritico, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		/// <summary>
		/// Reloads the scale grid from the database and resets the search box. Database errors are
		/// shown without a critical log entry. Any other exception is logged first. The cursor is
		/// restored in every case.
		/// </summary>
		private void PreencherBalancas()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// The query runs before the box is cleared and the grid is rebound. If it fails,
				// the previous search text and rows stay on screen.
				List<BalancaTO> list = Balanca.SelecionaDetalhesTOs();
				TxtCmpPesquisaBalanca.Text = "";
				// Must be set before binding so only the designer columns appear. Otherwise extra
				// columns would be generated for the other BalancaTO properties.
				dataGridBalanca.AutoGenerateColumns = false;
				// This binds the list directly, replacing the BindingSource set up in the
				// designer.
				dataGridBalanca.DataSource = list;
				// Zero shows as "0". Otherwise at least two digits are shown, e.g. 7 gives "07"
				// and 123 gives "123".
				if (list.Count == 0)
				{
					lbQuantidadeBalancas.Text = list.Count.ToString();
				}
				else
				{
					lbQuantidadeBalancas.Text = list.Count.ToString("00");
				}
			}
			catch (SqlException exception)
			{
				TrataException(exception);
			}
			catch (ImpossivelAcessarBancoDeDadosException exception2)
			{
				TrataException(exception2);
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.EventoCritico, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Same flow as PreencherBalancas, for the item grid.
		/// </summary>
		private void PreencherItens()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Unlike PreencherBalancas, the box is cleared before the query, so it ends up
				// empty even when the load fails.
				TxtCmpPesquisaItem.Text = "";
				dataGridItem.AutoGenerateColumns = false;
				dataGridItem.DataSource = Item.SelecionaItensTOs();
				// The count is read from the grid rows after binding. AllowUserToAddRows is false,
				// so no placeholder row inflates it.
				if (dataGridItem.Rows.Count == 0)
				{
					lbQuantidadeItem.Text = dataGridItem.Rows.Count.ToString();
				}
				else
				{
					// Example: 5 rows show as "05", and 250 rows show as "250".
					lbQuantidadeItem.Text = dataGridItem.Rows.Count.ToString("00");
				}
			}
			catch (SqlException exception)
			{
				TrataException(exception);
			}
			catch (ImpossivelAcessarBancoDeDadosException exception2)
			{
				TrataException(exception2);
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.EventoCritico, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Scale-grid version of the hover tooltip handler. It follows the same rules: link cells
		/// get a fixed hint, mapped code cells get a description, and other cells are left as they
		/// are.
		/// </summary>
		private void dataGridBalanca_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex >= dataGridBalanca.Rows.Count || e.ColumnIndex >= dataGridBalanca.Columns.Count || e.RowIndex <= -1 || e.ColumnIndex <= -1)
				{
					return;
				}
				if (!(dataGridBalanca.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewLinkCell))
				{
					// Unmapped columns leave the tooltip untouched. Example: column 10 with value
					// 3 sets the tooltip to MensagemPublicitaria.Exibe("3").
					if (FInformacoesEntidadesBalanca.ContainsKey(e.ColumnIndex))
					{
						IInformacoesEntidade informacoesEntidade = FInformacoesEntidadesBalanca[e.ColumnIndex];
						object value = dataGridBalanca.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
						if (value != null)
						{
							dataGridBalanca.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = informacoesEntidade.Exibe(value.ToString());
						}
					}
				}
				else
				{
					// Both link columns, the code and the label, get this same hint.
					dataGridBalanca.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = TraducaoAlnolor.ObtemInstancia().TraduzTag(86520);
				}
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.EventoCritico, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		private void btnConsultaSimplesBalanca_Click(object sender, EventArgs e)
		{
			// Passing Balanca rather than an ItemNegocio sends the search to the scale grid in
			// atualizaGrid.
			consultaSimples(Balanca, TxtCmpPesquisaBalanca);
		}

		private void btnConsultaSimplesItem_Click(object sender, EventArgs e)
		{
			consultaSimples(Item, TxtCmpPesquisaItem);
		}

		/// <summary>
		/// Runs only when the text box currently has no validation error. If it does have one,
		/// nothing is shown here. Empty text sets an error and shows message 20000. Non-numeric
		/// text shows 20007. Otherwise the row with that code is selected.
		/// </summary>
		private void consultaSimples(AbstractNegocio cadastro, ValidacaoTextBox validacaoTextBox)
		{
			try
			{
				if (!(validacaoTextBox.ProvedorErros.GetError(validacaoTextBox) != string.Empty))
				{
					if (validacaoTextBox.Text == string.Empty)
					{
						// While this error stands on the box, later clicks and Enter presses stop
						// at the GetError check above.
						validacaoTextBox.ProvedorErros.SetError(validacaoTextBox, TraducaoAlnolor.ObtemInstancia().TraduzTag(20000));
						MostraMensagem(20000);
						return;
					}
					// Example: "007" parses to 7, and atualizaGrid looks for code 7. Text that
					// int.TryParse cannot read leads to message 20007 and no search.
					if (int.TryParse(validacaoTextBox.Text, out var result))
					{
						atualizaGrid(cadastro, result);
					}
					else
					{
						MostraMensagem(20007);
					}
				}
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.EventoCritico, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		/// <summary>
		/// Searches column 0 of the matching grid, which is bound to "Codigo" in both grids. Any
		/// business object other than ItemNegocio is treated as a scale search.
		/// </summary>
		private void atualizaGrid(AbstractNegocio abstractNegocio, int codigo)
		{
			bool flag = false;
			// The business object only picks the grid and runs no query, so only rows already
			// loaded can match.
			if (abstractNegocio is ItemNegocio)
			{
				for (int i = 0; i < dataGridItem.Rows.Count; i++)
				{
					// Convert.ToInt32 turns a null cell into 0.
					if (Convert.ToInt32(dataGridItem.Rows[i].Cells[0].Value) == codigo)
					{
						// The loop does not stop at the first match. MultiSelect is false, so when
						// codes repeat the last matching row ends up selected and scrolled to the
						// top.
						dataGridItem.Rows[dataGridItem.Rows[i].Index].Selected = true;
						dataGridItem.FirstDisplayedScrollingRowIndex = dataGridItem.Rows[i].Index;
						// flag records that at least one row matched. Example: searching 42 in
						// rows with codes 10, 42, 42 selects the row at index 2.
						flag = true;
					}
				}
				// Message 20004 means no row in the grid had the code.
				if (!flag)
				{
					MostraMensagem(20004);
				}
				return;
			}
			for (int j = 0; j < dataGridBalanca.Rows.Count; j++)
			{
				// Convert.ToInt32 reads a numeric text such as "07" as 7, so a typed 7 matches
				// that row.
				if (Convert.ToInt32(dataGridBalanca.Rows[j].Cells[0].Value) == codigo)
				{
					dataGridBalanca.Rows[dataGridBalanca.Rows[j].Index].Selected = true;
					dataGridBalanca.FirstDisplayedScrollingRowIndex = dataGridBalanca.Rows[j].Index;
					flag = true;
				}
			}
			if (!flag)
			{
				MostraMensagem(20004);
			}
		}

		/// <summary>
		/// Order matters here. Control translation runs first, then the feature lists are loaded
		/// before any FuncionalidadeAtiva query. The grid headers are translated next, and only
		/// then are both grids filled.
		/// </summary>
		private void frConsultarDados_Load(object sender, EventArgs e)
		{
			TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
			// Both scale link columns get the same purple link color.
			clEtiqueta.LinkColor = Color.Purple;
			clEnderecoRedeMGV6.LinkColor = Color.Purple;
			FuncionalidadesSistemaNegocio.CarregaListas();
			// Each optional column is visible only when its matching feature is active.
			clValorTaraAssociada.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Tara);
			clImagem.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem);
			clInformacaoExtra.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra);
			clInformacaoNutricional.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional);
			clFornecedor.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor);
			clSom.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Som);
			clFracionador.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador);
			clConservacao.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao);
			clCampoExtra1.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1);
			clCampoExtra2.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2);
			clCampoExtra3.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3);
			clCampoExtra4.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4);
			clMidia.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Midias);
			// The sound feature controls both the item sound column and the scale sound-card
			// column.
			clCapacidadeCartaoSom.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Som);
			clTextoGenerico.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.TextoGenerico);
			clTecladoAcessoRapido.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Teclado);
			clTextoGenerico.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.TextoGenerico);
			clMensagemPublicitaria.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.MensagemPublicitaria);
			TraduzirGrid();
			// Items load before scales. Each fill catches its own errors, so a failure loading
			// items still lets the scales load.
			PreencherItens();
			PreencherBalancas();
			AtualizaTituloLojaCentral();
		}

		private void btnConsultaComplexaItem_Click(object sender, EventArgs e)
		{
			consultaComplexa(Item);
		}

		private void btnConsultaComplexaBalanca_Click(object sender, EventArgs e)
		{
			consultaComplexa(Balanca);
		}

		/// <summary>
		/// Opens the advanced search for the given grid. The grid is only scrolled when the dialog
		/// returns OK with a selected code. A null form means creation already failed and was
		/// reported. A non-numeric code throws here and is logged and reported.
		/// </summary>
		private void consultaComplexa(AbstractNegocio abstractNegocio)
		{
			try
			{
				// The using block disposes the dialog even when Convert.ToInt32 or atualizaGrid
				// throws. A null result from CriaFormularioPesquisaAvancada skips the dialog and
				// is allowed by using.
				using (frPesquisaAvancada frPesquisaAvancada2 = CriaFormularioPesquisaAvancada(abstractNegocio))
				{
					if (frPesquisaAvancada2 != null && frPesquisaAvancada2.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(frPesquisaAvancada2.CodigoSelecionado))
					{
						// Example: a CodigoSelecionado of "15" becomes 15. The grid then scrolls
						// to code 15, or shows message 20004 if no loaded row has it.
						atualizaGrid(abstractNegocio, Convert.ToInt32(frPesquisaAvancada2.CodigoSelecionado));
					}
				}
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.EventoCritico, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		/// <summary>
		/// Builds the advanced search dialog from an XML definition chosen by the business object's
		/// type; anything other than ItemNegocio uses the scale definition. It uses a fresh
		/// business object rather than the form's cached one. Returns null after logging if reading
		/// the definition or building the form fails.
		/// </summary>
		public frPesquisaAvancada CriaFormularioPesquisaAvancada(AbstractNegocio cadastro)
		{
			frPesquisaAvancada frPesquisaAvancada2 = null;
			string pathXML = string.Empty;
			try
			{
				AbstractNegocio objetoNegocio;
				if (cadastro is ItemNegocio)
				{
					pathXML = "XMLItem.xml";
					objetoNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				else
				{
					pathXML = "XMLBalanca.xml";
					objetoNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				}
				// The reader gets the business object before reading the definition, and the same
				// object is then given to the dialog, so both work on one instance.
				LeitorXmlPesquisaAvancada leitorXmlPesquisaAvancada = new LeitorXmlPesquisaAvancada();
				leitorXmlPesquisaAvancada.ObjetoNegocio = objetoNegocio;
				PesquisaAvancadaVO pesquisaAVO = leitorXmlPesquisaAvancada.ObtemPesquisaAvancada(pathXML);
				frPesquisaAvancada2 = new frPesquisaAvancada(pesquisaAVO);
				frPesquisaAvancada2.ObjetoNegocio = objetoNegocio;
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.EventoCritico, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
			return frPesquisaAvancada2;
		}

		/// <summary>
		/// Column indexes follow the AddRange order in InitializeComponent: 0 is the code link
		/// column and 5 is the label link column. Reordering the scale columns changes which dialog
		/// opens.
		/// </summary>
		private void dataGridBalanca_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// A click on the header row gives -1 and is ignored.
				if (e.RowIndex <= -1)
				{
					return;
				}
				BalancaTO balancaTO = dataGridBalanca.Rows[e.RowIndex].DataBoundItem as BalancaTO;
				// The label code is read for every click on a data row, before the column is
				// checked.
				object codEtiqueta = balancaTO.CodEtiqueta;
				// Clicks on columns other than 0 and 5 do nothing here except reset the cursor.
				// This finally runs for both dialogs, and any exception still reaches the outer
				// catch.
				try
				{
					// The label link opens that scale's label detail.
					if (e.ColumnIndex == 5)
					{
						// Convert.ToInt32 turns the CodEtiqueta value into the code passed to
						// Etiqueta.SelecionaPorCodigo.
						EtiquetaTO obj = Etiqueta.SelecionaPorCodigo(Convert.ToInt32(codEtiqueta), true);
						using (frDetalheEtiqueta frDetalheEtiqueta2 = new frDetalheEtiqueta(obj))
						{
							frDetalheEtiqueta2.ShowDialog();
						}
					}
					// The code link opens the association screen in view-only mode. Saving and
					// cancelling are hidden and the scale choice is locked to the clicked row.
					if (e.ColumnIndex == 0)
					{
						Cursor.Current = Cursors.WaitCursor;
						using (frAssociarDesassociarDadosManualmente frAssociarDesassociarDadosManualmente2 = new frAssociarDesassociarDadosManualmente(true))
						{
							frAssociarDesassociarDadosManualmente2.btnSalvar.Visible = false;
							frAssociarDesassociarDadosManualmente2.btnCancelar.Visible = false;
							frAssociarDesassociarDadosManualmente2.cbBalanca.Enabled = false;
							// Example: a row whose Codigo is "07" is parsed to 7, and that scale
							// is fetched from Balanca and passed to PreencheListaBalanca.
							frAssociarDesassociarDadosManualmente2.PreencheListaBalanca(Balanca.SelecionaPorCodigo(int.Parse(balancaTO.Codigo), true));
							frAssociarDesassociarDadosManualmente2.Text = TraducaoAlnolor.TraduzTagCache(19086, "");
							frAssociarDesassociarDadosManualmente2.ShowDialog();
						}
					}
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.EventoCritico, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		private void balancaTOBindingSource_CurrentChanged(object sender, EventArgs e)
		{
		}

		private void TxtCmpPesquisaBalanca_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 13 is Enter. It runs the same handler as the search button, so the same
			// checks apply.
			if (e.KeyChar == Convert.ToChar(13))
			{
				btnConsultaSimplesBalanca_Click(sender, new EventArgs());
			}
		}

		private void TxtCmpPesquisaItem_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter in the item code box runs the item search button's handler.
			if (e.KeyChar == Convert.ToChar(13))
			{
				btnConsultaSimplesItem_Click(sender, new EventArgs());
			}
		}

		/// <summary>
		/// Releases the designer components container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is assigned at the start of InitializeComponent. The null check covers
			// disposal before that assignment.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column order added here sets the indexes used by the tooltip maps and by the click
		/// handler. Both search boxes share one integer validation provider.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(Alnolor.MGV7.Formularios.Comuns.Configuracao.frConsultarDados));
			this.tabControlItemBalanca = new System.Windows.Forms.TabControl();
			this.tabPageItem = new System.Windows.Forms.TabPage();
			this.button3 = new System.Windows.Forms.Button();
			this.dataGridItem = new System.Windows.Forms.DataGridView();
			this.clCodigoItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clDescritivoItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clTipoDoItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clDepartamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clDiasValidadeItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clPreçoItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clPrecoPromocional = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clImprimeDataEmbalagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clImprimeDataValidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clLote = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clCodigoEspecial = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clIndicadoDeUso = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clValorTaraAssociada = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clImagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clInformacaoExtra = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clInformacaoNutricional = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clFornecedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clSom = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clConservacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clFracionador = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clCampoExtra1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clCampoExtra2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clCampoExtra3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clCampoExtra4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clMidia = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbQuantidadeItem = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lbQtdRegEncontradosItem = new System.Windows.Forms.Label();
			this.pConsulta = new System.Windows.Forms.Panel();
			this.TxtCmpPesquisaItem = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.FInteirosProvedorValidacao1 = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
			this.lbCodigoItem = new System.Windows.Forms.Label();
			this.POrganizaBotoes = new System.Windows.Forms.Panel();
			this.btnConsultaSimplesItem = new System.Windows.Forms.Button();
			this.btnConsultaComplexaItem = new System.Windows.Forms.Button();
			this.tabPageBalanca = new System.Windows.Forms.TabPage();
			this.dataGridBalanca = new System.Windows.Forms.DataGridView();
			this.clEnderecoRedeMGV6 = new System.Windows.Forms.DataGridViewLinkColumn();
			this.clDepartamentoBal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clEnderecoIPRedeLoja = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clModeloBalança = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clMeioComunicacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clEtiqueta = new System.Windows.Forms.DataGridViewLinkColumn();
			this.clVersaoBalanca = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clNumeroCargaAtualBalanca = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clNumeroCargaAtualMGV6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clConfiguracao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clMensagemPublicitaria = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clTextoGenerico = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clTecladoAcessoRapido = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clCapacidadeMemoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.observacaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clCapacidadeCartaoSom = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.balancaTOBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.btnSairBalanca = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.TxtCmpPesquisaBalanca = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.lbCodigoBalanca = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnConsultaSimplesBalanca = new System.Windows.Forms.Button();
			this.btnConsultaComplexaBalanca = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lbQuantidadeBalancas = new System.Windows.Forms.Label();
			this.lbQtdRegEncontradosBalanca = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControlItemBalanca.SuspendLayout();
			this.tabPageItem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridItem)).BeginInit();
			this.panel1.SuspendLayout();
			this.pConsulta.SuspendLayout();
			this.POrganizaBotoes.SuspendLayout();
			this.tabPageBalanca.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridBalanca)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.balancaTOBindingSource)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel4.SuspendLayout();
			base.SuspendLayout();
			this.tabControlItemBalanca.Controls.Add(this.tabPageItem);
			this.tabControlItemBalanca.Controls.Add(this.tabPageBalanca);
			this.tabControlItemBalanca.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlItemBalanca.Location = new System.Drawing.Point(0, 0);
			this.tabControlItemBalanca.Name = "tabControlItemBalanca";
			this.tabControlItemBalanca.SelectedIndex = 0;
			this.tabControlItemBalanca.Size = new System.Drawing.Size(1018, 692);
			this.tabControlItemBalanca.TabIndex = 0;
			this.tabPageItem.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageItem.Controls.Add(this.button3);
			this.tabPageItem.Controls.Add(this.dataGridItem);
			this.tabPageItem.Controls.Add(this.panel1);
			this.tabPageItem.Controls.Add(this.pConsulta);
			this.tabPageItem.Location = new System.Drawing.Point(4, 22);
			this.tabPageItem.Name = "tabPageItem";
			this.tabPageItem.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageItem.Size = new System.Drawing.Size(1010, 666);
			this.tabPageItem.TabIndex = 0;
			this.tabPageItem.Tag = "86001";
			this.tabPageItem.Text = "ItemXX";
			this.button3.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
			this.button3.Image = Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
			this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button3.Location = new System.Drawing.Point(929, 613);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 24);
			this.button3.TabIndex = 155652;
			this.button3.Tag = "0025";
			this.button3.Text = "SairXX";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(CloseForm);
			this.dataGridItem.AllowUserToAddRows = false;
			this.dataGridItem.AllowUserToDeleteRows = false;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dataGridItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridItem.Columns.AddRange(this.clCodigoItem, this.clDescritivoItem, this.clTipoDoItem, this.clDepartamento, this.clDiasValidadeItem, this.clPreçoItem, this.clPrecoPromocional, this.clImprimeDataEmbalagem, this.clImprimeDataValidade, this.clLote, this.clCodigoEspecial, this.clIndicadoDeUso, this.clValorTaraAssociada, this.clImagem, this.clInformacaoExtra, this.clInformacaoNutricional, this.clFornecedor, this.clSom, this.clConservacao, this.clFracionador, this.clCampoExtra1, this.clCampoExtra2, this.clCampoExtra3, this.clCampoExtra4, this.clMidia);
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridItem.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridItem.Location = new System.Drawing.Point(3, 58);
			this.dataGridItem.MultiSelect = false;
			this.dataGridItem.Name = "dataGridItem";
			this.dataGridItem.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridItem.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridItem.Size = new System.Drawing.Size(999, 549);
			this.dataGridItem.TabIndex = 155653;
			this.dataGridItem.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridItem_CellMouseEnter);
			this.clCodigoItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.clCodigoItem.DataPropertyName = "Codigo";
			this.clCodigoItem.HeaderText = "CódigoXX";
			this.clCodigoItem.Name = "clCodigoItem";
			this.clCodigoItem.ReadOnly = true;
			this.clCodigoItem.Width = 79;
			this.clDescritivoItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.clDescritivoItem.DataPropertyName = "DescricaoSemToken";
			this.clDescritivoItem.HeaderText = "DescritivoXX";
			this.clDescritivoItem.Name = "clDescritivoItem";
			this.clDescritivoItem.ReadOnly = true;
			this.clDescritivoItem.Width = 93;
			this.clTipoDoItem.DataPropertyName = "TipoVenda";
			this.clTipoDoItem.HeaderText = "Tipo de vendaXX";
			this.clTipoDoItem.Name = "clTipoDoItem";
			this.clTipoDoItem.ReadOnly = true;
			this.clTipoDoItem.Width = 106;
			this.clDepartamento.DataPropertyName = "CodDepartamento";
			this.clDepartamento.HeaderText = "DepartamentoXX";
			this.clDepartamento.Name = "clDepartamento";
			this.clDepartamento.ReadOnly = true;
			this.clDepartamento.Width = 113;
			this.clDiasValidadeItem.DataPropertyName = "DiasValidade";
			this.clDiasValidadeItem.HeaderText = "Dias de ValidadeXX";
			this.clDiasValidadeItem.Name = "clDiasValidadeItem";
			this.clDiasValidadeItem.ReadOnly = true;
			this.clDiasValidadeItem.Width = 115;
			this.clPreçoItem.DataPropertyName = "PrecoStr";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.clPreçoItem.DefaultCellStyle = dataGridViewCellStyle4;
			this.clPreçoItem.HeaderText = "PreçoXX";
			this.clPreçoItem.Name = "clPreçoItem";
			this.clPreçoItem.ReadOnly = true;
			this.clPreçoItem.Width = 74;
			this.clPrecoPromocional.DataPropertyName = "PrecoPromocionalStr";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.clPrecoPromocional.DefaultCellStyle = dataGridViewCellStyle5;
			this.clPrecoPromocional.HeaderText = "Preço PromocionalXX";
			this.clPrecoPromocional.Name = "clPrecoPromocional";
			this.clPrecoPromocional.ReadOnly = true;
			this.clPrecoPromocional.Width = 124;
			this.clImprimeDataEmbalagem.DataPropertyName = "AtivaImprDataEmbalagemStr";
			this.clImprimeDataEmbalagem.HeaderText = "Imprime data da EmbalagemXX";
			this.clImprimeDataEmbalagem.Name = "clImprimeDataEmbalagem";
			this.clImprimeDataEmbalagem.ReadOnly = true;
			this.clImprimeDataEmbalagem.ToolTipText = "asdsd";
			this.clImprimeDataEmbalagem.Width = 163;
			this.clImprimeDataValidade.DataPropertyName = "AtivaImprDataValidadeStr";
			this.clImprimeDataValidade.HeaderText = "Imprime data de validadeXX";
			this.clImprimeDataValidade.Name = "clImprimeDataValidade";
			this.clImprimeDataValidade.ReadOnly = true;
			this.clImprimeDataValidade.Width = 101;
			this.clLote.DataPropertyName = "Lote";
			this.clLote.HeaderText = "LoteXX";
			this.clLote.Name = "clLote";
			this.clLote.ReadOnly = true;
			this.clLote.Width = 67;
			this.clCodigoEspecial.DataPropertyName = "CodEspecial";
			this.clCodigoEspecial.HeaderText = "Código EspecialXX";
			this.clCodigoEspecial.Name = "clCodigoEspecial";
			this.clCodigoEspecial.ReadOnly = true;
			this.clCodigoEspecial.Width = 112;
			this.clIndicadoDeUso.DataPropertyName = "IndicadorUso";
			this.clIndicadoDeUso.HeaderText = "Indicador de uso / Versão de preçoXX";
			this.clIndicadoDeUso.Name = "clIndicadoDeUso";
			this.clIndicadoDeUso.ReadOnly = true;
			this.clIndicadoDeUso.Width = 144;
			this.clValorTaraAssociada.DataPropertyName = "Tara";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.clValorTaraAssociada.DefaultCellStyle = dataGridViewCellStyle6;
			this.clValorTaraAssociada.HeaderText = "TaraXX";
			this.clValorTaraAssociada.Name = "clValorTaraAssociada";
			this.clValorTaraAssociada.ReadOnly = true;
			this.clValorTaraAssociada.Width = 68;
			this.clImagem.DataPropertyName = "CodImagem";
			this.clImagem.HeaderText = "ImagemXX";
			this.clImagem.Name = "clImagem";
			this.clImagem.ReadOnly = true;
			this.clImagem.Width = 83;
			this.clInformacaoExtra.DataPropertyName = "CodInfoExtra";
			this.clInformacaoExtra.HeaderText = "Informação ExtraXX";
			this.clInformacaoExtra.Name = "clInformacaoExtra";
			this.clInformacaoExtra.ReadOnly = true;
			this.clInformacaoExtra.Width = 115;
			this.clInformacaoNutricional.DataPropertyName = "CodInfoNutricional";
			this.clInformacaoNutricional.HeaderText = "Informação NutricionalXX";
			this.clInformacaoNutricional.Name = "clInformacaoNutricional";
			this.clInformacaoNutricional.ReadOnly = true;
			this.clInformacaoNutricional.Width = 139;
			this.clFornecedor.DataPropertyName = "CodFornecedor";
			this.clFornecedor.HeaderText = "FornecedorXX";
			this.clFornecedor.Name = "clFornecedor";
			this.clFornecedor.ReadOnly = true;
			this.clSom.DataPropertyName = "CodSom";
			this.clSom.HeaderText = "SomXX";
			this.clSom.Name = "clSom";
			this.clSom.ReadOnly = true;
			this.clSom.Width = 67;
			this.clConservacao.DataPropertyName = "CodConservacao";
			this.clConservacao.HeaderText = "ConservaçãoXX";
			this.clConservacao.Name = "clConservacao";
			this.clConservacao.ReadOnly = true;
			this.clConservacao.Width = 109;
			this.clFracionador.DataPropertyName = "CodFracionador";
			this.clFracionador.HeaderText = "FracionadorXX";
			this.clFracionador.Name = "clFracionador";
			this.clFracionador.ReadOnly = true;
			this.clFracionador.Width = 102;
			this.clCampoExtra1.DataPropertyName = "CodCampoExtra1";
			this.clCampoExtra1.HeaderText = "Campo Extra 1XX";
			this.clCampoExtra1.Name = "clCampoExtra1";
			this.clCampoExtra1.ReadOnly = true;
			this.clCampoExtra1.Width = 88;
			this.clCampoExtra2.DataPropertyName = "CodCampoExtra2";
			this.clCampoExtra2.HeaderText = "Campo Extra 2XX";
			this.clCampoExtra2.Name = "clCampoExtra2";
			this.clCampoExtra2.ReadOnly = true;
			this.clCampoExtra2.Width = 88;
			this.clCampoExtra3.DataPropertyName = "CodCampoExtra3";
			this.clCampoExtra3.HeaderText = "Campo Extra 3XX";
			this.clCampoExtra3.Name = "clCampoExtra3";
			this.clCampoExtra3.ReadOnly = true;
			this.clCampoExtra3.Width = 88;
			this.clCampoExtra4.DataPropertyName = "CodCampoExtra4";
			this.clCampoExtra4.HeaderText = "Campo Extra 4XX";
			this.clCampoExtra4.Name = "clCampoExtra4";
			this.clCampoExtra4.ReadOnly = true;
			this.clCampoExtra4.Width = 88;
			this.clMidia.DataPropertyName = "CodMidia";
			this.clMidia.HeaderText = "MídiaXX";
			this.clMidia.Name = "clMidia";
			this.clMidia.ReadOnly = true;
			this.clMidia.Width = 73;
			this.panel1.Controls.Add(this.lbQuantidadeItem);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.lbQtdRegEncontradosItem);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(3, 643);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1004, 20);
			this.panel1.TabIndex = 155562;
			this.lbQuantidadeItem.AutoSize = true;
			this.lbQuantidadeItem.Location = new System.Drawing.Point(183, 4);
			this.lbQuantidadeItem.Name = "lbQuantidadeItem";
			this.lbQuantidadeItem.Size = new System.Drawing.Size(21, 13);
			this.lbQuantidadeItem.TabIndex = 10021;
			this.lbQuantidadeItem.Text = "XX";
			this.panel2.BackColor = System.Drawing.Color.Silver;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1004, 1);
			this.panel2.TabIndex = 10020;
			this.lbQtdRegEncontradosItem.BackColor = System.Drawing.Color.Transparent;
			this.lbQtdRegEncontradosItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbQtdRegEncontradosItem.Location = new System.Drawing.Point(0, 0);
			this.lbQtdRegEncontradosItem.Margin = new System.Windows.Forms.Padding(0);
			this.lbQtdRegEncontradosItem.Name = "lbQtdRegEncontradosItem";
			this.lbQtdRegEncontradosItem.Size = new System.Drawing.Size(1004, 20);
			this.lbQtdRegEncontradosItem.TabIndex = 10015;
			this.lbQtdRegEncontradosItem.Tag = "86003";
			this.lbQtdRegEncontradosItem.Text = "Quantidade de registros cadastrados: XX";
			this.lbQtdRegEncontradosItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pConsulta.BackColor = System.Drawing.Color.FromArgb(55, 55, 192);
			this.pConsulta.Controls.Add(this.TxtCmpPesquisaItem);
			this.pConsulta.Controls.Add(this.lbCodigoItem);
			this.pConsulta.Controls.Add(this.POrganizaBotoes);
			this.pConsulta.Dock = System.Windows.Forms.DockStyle.Top;
			this.pConsulta.Location = new System.Drawing.Point(3, 3);
			this.pConsulta.Name = "pConsulta";
			this.pConsulta.Size = new System.Drawing.Size(1004, 49);
			this.pConsulta.TabIndex = 155561;
			this.TxtCmpPesquisaItem.ControleNavegacao = null;
			this.TxtCmpPesquisaItem.ExpressaoRegular = "^[0]*[1-9][0-9]*$";
			this.TxtCmpPesquisaItem.Location = new System.Drawing.Point(55, 14);
			this.TxtCmpPesquisaItem.MaxLength = 6;
			this.TxtCmpPesquisaItem.Name = "TxtCmpPesquisaItem";
			this.TxtCmpPesquisaItem.Obrigatorio = false;
			this.TxtCmpPesquisaItem.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
			this.TxtCmpPesquisaItem.ProvedorValidacao = this.FInteirosProvedorValidacao1;
			this.TxtCmpPesquisaItem.ShortcutsEnabled = false;
			this.TxtCmpPesquisaItem.Size = new System.Drawing.Size(319, 20);
			this.TxtCmpPesquisaItem.TabIndex = 4;
			this.TxtCmpPesquisaItem.TagErro = 0;
			this.TxtCmpPesquisaItem.ValidaEmTempoDeDigitacao = true;
			this.TxtCmpPesquisaItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtCmpPesquisaItem_KeyPress);
			this.lbCodigoItem.AutoSize = true;
			this.lbCodigoItem.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.lbCodigoItem.Location = new System.Drawing.Point(4, 18);
			this.lbCodigoItem.Name = "lbCodigoItem";
			this.lbCodigoItem.Size = new System.Drawing.Size(54, 13);
			this.lbCodigoItem.TabIndex = 4;
			this.lbCodigoItem.Tag = "86002";
			this.lbCodigoItem.Text = "CódigoXX";
			this.POrganizaBotoes.Controls.Add(this.btnConsultaSimplesItem);
			this.POrganizaBotoes.Controls.Add(this.btnConsultaComplexaItem);
			this.POrganizaBotoes.Dock = System.Windows.Forms.DockStyle.Right;
			this.POrganizaBotoes.Location = new System.Drawing.Point(650, 0);
			this.POrganizaBotoes.Name = "POrganizaBotoes";
			this.POrganizaBotoes.Size = new System.Drawing.Size(354, 49);
			this.POrganizaBotoes.TabIndex = 155559;
			this.btnConsultaSimplesItem.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnConsultaSimplesItem.Image = Alnolor.MGV7.Formularios.Properties.Resources.flashlight_search_16;
			this.btnConsultaSimplesItem.Location = new System.Drawing.Point(178, 13);
			this.btnConsultaSimplesItem.Name = "btnConsultaSimplesItem";
			this.btnConsultaSimplesItem.Size = new System.Drawing.Size(75, 23);
			this.btnConsultaSimplesItem.TabIndex = 155562;
			this.btnConsultaSimplesItem.Tag = "0026";
			this.btnConsultaSimplesItem.Text = "ProcurarXX";
			this.btnConsultaSimplesItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnConsultaSimplesItem.UseVisualStyleBackColor = false;
			this.btnConsultaSimplesItem.Click += new System.EventHandler(btnConsultaSimplesItem_Click);
			this.btnConsultaComplexaItem.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnConsultaComplexaItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnConsultaComplexaItem.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnConsultaComplexaItem.Image = Alnolor.MGV7.Formularios.Properties.Resources.search_16_h;
			this.btnConsultaComplexaItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConsultaComplexaItem.Location = new System.Drawing.Point(274, 13);
			this.btnConsultaComplexaItem.Name = "btnConsultaComplexaItem";
			this.btnConsultaComplexaItem.Size = new System.Drawing.Size(75, 23);
			this.btnConsultaComplexaItem.TabIndex = 155561;
			this.btnConsultaComplexaItem.Tag = "0027";
			this.btnConsultaComplexaItem.Text = "BuscaXX";
			this.btnConsultaComplexaItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnConsultaComplexaItem.UseVisualStyleBackColor = false;
			this.btnConsultaComplexaItem.Click += new System.EventHandler(btnConsultaComplexaItem_Click);
			this.tabPageBalanca.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageBalanca.Controls.Add(this.dataGridBalanca);
			this.tabPageBalanca.Controls.Add(this.btnSairBalanca);
			this.tabPageBalanca.Controls.Add(this.panel3);
			this.tabPageBalanca.Controls.Add(this.panel4);
			this.tabPageBalanca.Location = new System.Drawing.Point(4, 22);
			this.tabPageBalanca.Name = "tabPageBalanca";
			this.tabPageBalanca.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageBalanca.Size = new System.Drawing.Size(1010, 666);
			this.tabPageBalanca.TabIndex = 1;
			this.tabPageBalanca.Tag = "87001";
			this.tabPageBalanca.Text = "BalançaXX";
			this.dataGridBalanca.AllowUserToAddRows = false;
			this.dataGridBalanca.AllowUserToDeleteRows = false;
			this.dataGridBalanca.AutoGenerateColumns = false;
			this.dataGridBalanca.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridBalanca.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridBalanca.Columns.AddRange(this.clEnderecoRedeMGV6, this.clDepartamentoBal, this.clEnderecoIPRedeLoja, this.clModeloBalança, this.clMeioComunicacao, this.clEtiqueta, this.clVersaoBalanca, this.clNumeroCargaAtualBalanca, this.clNumeroCargaAtualMGV6, this.clConfiguracao, this.clMensagemPublicitaria, this.clTextoGenerico, this.clTecladoAcessoRapido, this.clCapacidadeMemoria, this.observacaoDataGridViewTextBoxColumn, this.dataDataGridViewTextBoxColumn1, this.clCapacidadeCartaoSom);
			this.dataGridBalanca.DataSource = this.balancaTOBindingSource;
			this.dataGridBalanca.Location = new System.Drawing.Point(3, 58);
			this.dataGridBalanca.MultiSelect = false;
			this.dataGridBalanca.Name = "dataGridBalanca";
			this.dataGridBalanca.ReadOnly = true;
			this.dataGridBalanca.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridBalanca.Size = new System.Drawing.Size(999, 553);
			this.dataGridBalanca.TabIndex = 155659;
			this.dataGridBalanca.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridBalanca_CellContentClick);
			this.dataGridBalanca.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridBalanca_CellMouseEnter);
			this.clEnderecoRedeMGV6.DataPropertyName = "Codigo";
			this.clEnderecoRedeMGV6.HeaderText = "EndereçoXX";
			this.clEnderecoRedeMGV6.Name = "clEnderecoRedeMGV6";
			this.clEnderecoRedeMGV6.ReadOnly = true;
			this.clEnderecoRedeMGV6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.clEnderecoRedeMGV6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.clEnderecoRedeMGV6.Width = 92;
			this.clDepartamentoBal.DataPropertyName = "CodDepartamento";
			this.clDepartamentoBal.HeaderText = "DepartamentoXX";
			this.clDepartamentoBal.Name = "clDepartamentoBal";
			this.clDepartamentoBal.ReadOnly = true;
			this.clDepartamentoBal.Width = 113;
			this.clEnderecoIPRedeLoja.DataPropertyName = "EnderecoIP";
			this.clEnderecoIPRedeLoja.HeaderText = "Endereço IPXX";
			this.clEnderecoIPRedeLoja.Name = "clEnderecoIPRedeLoja";
			this.clEnderecoIPRedeLoja.ReadOnly = true;
			this.clEnderecoIPRedeLoja.Width = 96;
			this.clModeloBalança.DataPropertyName = "TipoBalancaStr";
			this.clModeloBalança.HeaderText = "ModeloXX";
			this.clModeloBalança.Name = "clModeloBalança";
			this.clModeloBalança.ReadOnly = true;
			this.clModeloBalança.Width = 81;
			this.clMeioComunicacao.DataPropertyName = "MeioComunicacaoStr";
			this.clMeioComunicacao.HeaderText = "MeioXX";
			this.clMeioComunicacao.Name = "clMeioComunicacao";
			this.clMeioComunicacao.ReadOnly = true;
			this.clMeioComunicacao.Width = 69;
			this.clEtiqueta.DataPropertyName = "NumeroEtiqueta";
			this.clEtiqueta.HeaderText = "EtiquetaXX";
			this.clEtiqueta.Name = "clEtiqueta";
			this.clEtiqueta.ReadOnly = true;
			this.clEtiqueta.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.clEtiqueta.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.clEtiqueta.Width = 85;
			this.clVersaoBalanca.DataPropertyName = "VersaoBalanca";
			this.clVersaoBalanca.HeaderText = "Versão da BalançaXX";
			this.clVersaoBalanca.Name = "clVersaoBalanca";
			this.clVersaoBalanca.ReadOnly = true;
			this.clVersaoBalanca.Width = 124;
			this.clNumeroCargaAtualBalanca.DataPropertyName = "NumeroCargaBalanca";
			this.clNumeroCargaAtualBalanca.HeaderText = "Nº de carga atual da BalançaXX";
			this.clNumeroCargaAtualBalanca.Name = "clNumeroCargaAtualBalanca";
			this.clNumeroCargaAtualBalanca.ReadOnly = true;
			this.clNumeroCargaAtualBalanca.Width = 122;
			this.clNumeroCargaAtualMGV6.DataPropertyName = "NumeroCargaPrograma";
			this.clNumeroCargaAtualMGV6.HeaderText = "Nº de Carga Atual do MGV6XX";
			this.clNumeroCargaAtualMGV6.Name = "clNumeroCargaAtualMGV6";
			this.clNumeroCargaAtualMGV6.ReadOnly = true;
			this.clNumeroCargaAtualMGV6.Width = 123;
			this.clConfiguracao.DataPropertyName = "CodParametro";
			this.clConfiguracao.HeaderText = "ConfiguraçãoXX";
			this.clConfiguracao.Name = "clConfiguracao";
			this.clConfiguracao.ReadOnly = true;
			this.clConfiguracao.Width = 109;
			this.clMensagemPublicitaria.DataPropertyName = "codMsgPublicitaria";
			this.clMensagemPublicitaria.HeaderText = "MensagemXX";
			this.clMensagemPublicitaria.Name = "clMensagemPublicitaria";
			this.clMensagemPublicitaria.ReadOnly = true;
			this.clMensagemPublicitaria.Width = 98;
			this.clTextoGenerico.DataPropertyName = "CodTexto";
			this.clTextoGenerico.HeaderText = "Texto genéricoXX";
			this.clTextoGenerico.Name = "clTextoGenerico";
			this.clTextoGenerico.ReadOnly = true;
			this.clTextoGenerico.Width = 107;
			this.clTecladoAcessoRapido.DataPropertyName = "CodTeclado";
			this.clTecladoAcessoRapido.HeaderText = "TecladoXX";
			this.clTecladoAcessoRapido.Name = "clTecladoAcessoRapido";
			this.clTecladoAcessoRapido.ReadOnly = true;
			this.clTecladoAcessoRapido.Width = 85;
			this.clCapacidadeMemoria.DataPropertyName = "CodQtdMemoriaRAM";
			this.clCapacidadeMemoria.HeaderText = "MemóriaXX";
			this.clCapacidadeMemoria.Name = "clCapacidadeMemoria";
			this.clCapacidadeMemoria.ReadOnly = true;
			this.clCapacidadeMemoria.Width = 86;
			this.observacaoDataGridViewTextBoxColumn.DataPropertyName = "Observacao";
			this.observacaoDataGridViewTextBoxColumn.HeaderText = "ObservaçãoXX";
			this.observacaoDataGridViewTextBoxColumn.Name = "observacaoDataGridViewTextBoxColumn";
			this.observacaoDataGridViewTextBoxColumn.ReadOnly = true;
			this.observacaoDataGridViewTextBoxColumn.Visible = false;
			this.observacaoDataGridViewTextBoxColumn.Width = 104;
			this.dataDataGridViewTextBoxColumn1.DataPropertyName = "Data";
			dataGridViewCellStyle7.Format = "g";
			dataGridViewCellStyle7.NullValue = null;
			this.dataDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
			this.dataDataGridViewTextBoxColumn1.HeaderText = "Data de alteraçãoXX";
			this.dataDataGridViewTextBoxColumn1.Name = "dataDataGridViewTextBoxColumn1";
			this.dataDataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataDataGridViewTextBoxColumn1.Width = 120;
			this.clCapacidadeCartaoSom.DataPropertyName = "CartaoSomStr";
			this.clCapacidadeCartaoSom.HeaderText = "Cartão de somXX";
			this.clCapacidadeCartaoSom.Name = "clCapacidadeCartaoSom";
			this.clCapacidadeCartaoSom.ReadOnly = true;
			this.clCapacidadeCartaoSom.Width = 105;
			this.balancaTOBindingSource.DataSource = typeof(Alnolor.MGV7.Comuns.TOs.BalancaTO);
			this.balancaTOBindingSource.CurrentChanged += new System.EventHandler(balancaTOBindingSource_CurrentChanged);
			this.btnSairBalanca.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
			this.btnSairBalanca.Image = Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
			this.btnSairBalanca.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSairBalanca.Location = new System.Drawing.Point(927, 617);
			this.btnSairBalanca.Name = "btnSairBalanca";
			this.btnSairBalanca.Size = new System.Drawing.Size(75, 24);
			this.btnSairBalanca.TabIndex = 155658;
			this.btnSairBalanca.Tag = "0025";
			this.btnSairBalanca.Text = "SairXX";
			this.btnSairBalanca.UseVisualStyleBackColor = true;
			this.btnSairBalanca.Click += new System.EventHandler(CloseForm);
			this.panel3.BackColor = System.Drawing.Color.FromArgb(55, 55, 192);
			this.panel3.Controls.Add(this.TxtCmpPesquisaBalanca);
			this.panel3.Controls.Add(this.lbCodigoBalanca);
			this.panel3.Controls.Add(this.panel6);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(3, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1004, 49);
			this.panel3.TabIndex = 155567;
			this.TxtCmpPesquisaBalanca.ControleNavegacao = null;
			this.TxtCmpPesquisaBalanca.ExpressaoRegular = "^((([0]*)?[1-9][0-9]?)|100)$";
			this.TxtCmpPesquisaBalanca.Location = new System.Drawing.Point(55, 14);
			this.TxtCmpPesquisaBalanca.MaxLength = 2;
			this.TxtCmpPesquisaBalanca.Name = "TxtCmpPesquisaBalanca";
			this.TxtCmpPesquisaBalanca.Obrigatorio = false;
			this.TxtCmpPesquisaBalanca.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
			this.TxtCmpPesquisaBalanca.ProvedorValidacao = this.FInteirosProvedorValidacao1;
			this.TxtCmpPesquisaBalanca.ShortcutsEnabled = false;
			this.TxtCmpPesquisaBalanca.Size = new System.Drawing.Size(319, 20);
			this.TxtCmpPesquisaBalanca.TabIndex = 4;
			this.TxtCmpPesquisaBalanca.TagErro = 0;
			this.TxtCmpPesquisaBalanca.ValidaEmTempoDeDigitacao = true;
			this.TxtCmpPesquisaBalanca.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtCmpPesquisaBalanca_KeyPress);
			this.lbCodigoBalanca.AutoSize = true;
			this.lbCodigoBalanca.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.lbCodigoBalanca.Location = new System.Drawing.Point(4, 18);
			this.lbCodigoBalanca.Name = "lbCodigoBalanca";
			this.lbCodigoBalanca.Size = new System.Drawing.Size(54, 13);
			this.lbCodigoBalanca.TabIndex = 4;
			this.lbCodigoBalanca.Tag = "87002";
			this.lbCodigoBalanca.Text = "CódigoXX";
			this.panel6.Controls.Add(this.btnConsultaSimplesBalanca);
			this.panel6.Controls.Add(this.btnConsultaComplexaBalanca);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel6.Location = new System.Drawing.Point(650, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(354, 49);
			this.panel6.TabIndex = 155559;
			this.btnConsultaSimplesBalanca.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnConsultaSimplesBalanca.Image = Alnolor.MGV7.Formularios.Properties.Resources.flashlight_search_16;
			this.btnConsultaSimplesBalanca.Location = new System.Drawing.Point(178, 13);
			this.btnConsultaSimplesBalanca.Name = "btnConsultaSimplesBalanca";
			this.btnConsultaSimplesBalanca.Size = new System.Drawing.Size(75, 23);
			this.btnConsultaSimplesBalanca.TabIndex = 155562;
			this.btnConsultaSimplesBalanca.Tag = "0026";
			this.btnConsultaSimplesBalanca.Text = "ProcurarXX";
			this.btnConsultaSimplesBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnConsultaSimplesBalanca.UseVisualStyleBackColor = false;
			this.btnConsultaSimplesBalanca.Click += new System.EventHandler(btnConsultaSimplesBalanca_Click);
			this.btnConsultaComplexaBalanca.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnConsultaComplexaBalanca.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnConsultaComplexaBalanca.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnConsultaComplexaBalanca.Image = Alnolor.MGV7.Formularios.Properties.Resources.search_16_h;
			this.btnConsultaComplexaBalanca.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConsultaComplexaBalanca.Location = new System.Drawing.Point(274, 13);
			this.btnConsultaComplexaBalanca.Name = "btnConsultaComplexaBalanca";
			this.btnConsultaComplexaBalanca.Size = new System.Drawing.Size(75, 23);
			this.btnConsultaComplexaBalanca.TabIndex = 155561;
			this.btnConsultaComplexaBalanca.Tag = "0027";
			this.btnConsultaComplexaBalanca.Text = "BuscaXX";
			this.btnConsultaComplexaBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnConsultaComplexaBalanca.UseVisualStyleBackColor = false;
			this.btnConsultaComplexaBalanca.Click += new System.EventHandler(btnConsultaComplexaBalanca_Click);
			this.panel4.Controls.Add(this.lbQuantidadeBalancas);
			this.panel4.Controls.Add(this.lbQtdRegEncontradosBalanca);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(3, 643);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(1004, 20);
			this.panel4.TabIndex = 155565;
			this.lbQuantidadeBalancas.AutoSize = true;
			this.lbQuantidadeBalancas.Location = new System.Drawing.Point(183, 4);
			this.lbQuantidadeBalancas.Name = "lbQuantidadeBalancas";
			this.lbQuantidadeBalancas.Size = new System.Drawing.Size(21, 13);
			this.lbQuantidadeBalancas.TabIndex = 10022;
			this.lbQuantidadeBalancas.Text = "XX";
			this.lbQtdRegEncontradosBalanca.BackColor = System.Drawing.Color.Transparent;
			this.lbQtdRegEncontradosBalanca.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbQtdRegEncontradosBalanca.Location = new System.Drawing.Point(0, 1);
			this.lbQtdRegEncontradosBalanca.Margin = new System.Windows.Forms.Padding(0);
			this.lbQtdRegEncontradosBalanca.Name = "lbQtdRegEncontradosBalanca";
			this.lbQtdRegEncontradosBalanca.Size = new System.Drawing.Size(1004, 19);
			this.lbQtdRegEncontradosBalanca.TabIndex = 10015;
			this.lbQtdRegEncontradosBalanca.Tag = "86003";
			this.lbQtdRegEncontradosBalanca.Text = "Quantidade de registros cadastrados: XX";
			this.lbQtdRegEncontradosBalanca.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.panel5.BackColor = System.Drawing.Color.Silver;
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(1004, 1);
			this.panel5.TabIndex = 10020;
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 200;
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ReshowDelay = 0;
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip1.ToolTipTitle = "asdasd";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1018, 692);
			base.Controls.Add(this.tabControlItemBalanca);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frConsultarDados";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Tag = "86004";
			this.Text = "Consultar DadosXX";
			base.Load += new System.EventHandler(frConsultarDados_Load);
			this.tabControlItemBalanca.ResumeLayout(false);
			this.tabPageItem.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridItem)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pConsulta.ResumeLayout(false);
			this.pConsulta.PerformLayout();
			this.POrganizaBotoes.ResumeLayout(false);
			this.tabPageBalanca.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridBalanca)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.balancaTOBindingSource)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
