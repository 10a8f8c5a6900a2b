/*
 * A dialog for editing the list of restricted names (NomeRestritoTO) of one security policy. Names
 * come from the constructor and can be added one at a time, removed by selecting rows, replaced by
 * a copy from another policy, replaced by an import from a text file, or exported to a file. After
 * each change the working list _nomesRestritos is bound to the grid again through MontaGrid. Only
 * btFinalizar copies that list into NomesRestritos and closes with OK. Any other way of closing
 * leaves the Cancel result that the constructor sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpressCustom;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Controles.Enums;
using Alnolor.MGV6.Negocio.Persistencia;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Alnolor.Componentes.Eventos;
namespace Alnolor.MGV6.Formularios.Comuns.Politicas {
	public class frNomeRestrito : Form {
		#region Membros

		/// <summary>
		/// Working list, bound to the grid as the same instance. Add appends to it in place, while
		/// copy, delete and import each swap in a new list.
		/// </summary>
		private List<NomeRestritoTO> _nomesRestritos;
		/// <summary>
		/// Code of the policy being edited. When it is above zero, that policy is left out of the
		/// copy source combo.
		/// </summary>
		private readonly int _codigoDaPoliticaDeSeguranca;

		private SplitContainer splitContainer1;
		private Panel panel1;
		private ValidacaoTextBox txDescricao;
		private Label label1;
		private GroupBox grpPolitica;
		private Button btCopiar;
		private Label label2;
		private GroupBox groupBox2;
		private Button btAdicionar;
		private ValidacaoComboBox cbPoliticaDeSeguranca;
		private DxGridAlnolor grdNomesRestritos;
		private GridView gridView1;
		private Button btExcluir;
		private Button btFinalizar;
		private Button btImporta;
		private Button btExportar;
		private OpenFileDialog FdArquivoImportacao;
		private FolderBrowserDialog FdPastaExportacao;
		private ErrorProvider erDescricao;
		private IContainer components = null;

		/// <summary>
		/// Set only by btFinalizar_Click, so it stays null if the dialog is cancelled. It then
		/// refers to the same list instance the form was editing.
		/// </summary>
		public List<NomeRestritoTO> NomesRestritos { get; private set; }

		#endregion

		#region Construtor

		/// <summary>
		/// A null input becomes an empty list. Cast throws InvalidCastException if any element is
		/// not a NomeRestritoTO. Controls must exist before MontaGrid and the combo fill, hence the
		/// order after InitializeComponent.
		/// </summary>
		public frNomeRestrito(IEnumerable<AbstractTO> nomesRestritos, int codigoDaPoliticaDeSeguranca) {
			_nomesRestritos = nomesRestritos == null ? new List<NomeRestritoTO>() : nomesRestritos.Cast<NomeRestritoTO>().ToList();
			_codigoDaPoliticaDeSeguranca = codigoDaPoliticaDeSeguranca;
			this.InitializeComponent();
			MontaGrid(_nomesRestritos);
			PreencherPoliticaDeSeguranca();
			// The copy group is disabled when the combo ends up with no policies to copy from.
			grpPolitica.Enabled = (cbPoliticaDeSeguranca.Items != null && cbPoliticaDeSeguranca.Items.Count > 0);
			TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
			// Preset to Cancel so that closing by any route other than btFinalizar reports Cancel
			// to the caller.
			this.DialogResult = DialogResult.Cancel;
			this.StartPosition = FormStartPosition.CenterParent;
		}
		
		private void PreencherPoliticaDeSeguranca() {
			using (var politicaNegocio = new PoliticaSegurancaUserNegocio(InformacoesMGV.CodigoLojaOuMatriz())) {
				var politicas = politicaNegocio.SelecionaTOs();
				// The policy being edited is removed from the choices. For example, with code 3
				// and policies 1, 3 and 5, only 1 and 5 remain. int.Parse throws if a Codigo is
				// not numeric.
				if (politicas != null && politicas.Any() && _codigoDaPoliticaDeSeguranca > 0) politicas = politicas.Where(p => int.Parse(p.Codigo) != _codigoDaPoliticaDeSeguranca).ToList();
				cbPoliticaDeSeguranca.DisplayMember = "DescricaoTO";
				cbPoliticaDeSeguranca.ValueMember = "Codigo";
				cbPoliticaDeSeguranca.DataSource = politicas;
			}
		}

		/// <summary>
		/// Builds only the controls, without loading names, policies or translations.
		/// </summary>
		private frNomeRestrito() {
			this.InitializeComponent();
		}

		#endregion

		#region Metodos

		/// <summary>
		/// Needs a selected policy and loads its names. If it has none, an alert is shown and
		/// nothing changes. Otherwise PodeCopiar decides whether the current list may be replaced.
		/// </summary>
		private void btCopiar_Click(object sender, EventArgs e) {
			if (cbPoliticaDeSeguranca.SelectedItem == null) {
				CustomMessageBox.Alerta( this, 116965);
				return;
			}
			using (var n = new NomeRestritoNegocio(InformacoesMGV.CodigoLojaOuMatriz())) {
				var nomesRestritos = n.SelecionaTOsPorPoliticaDeSegurancaDoUsuario(Convert.ToInt32(cbPoliticaDeSeguranca.SelectedValue));
				if (nomesRestritos != null && nomesRestritos.Any()) {
					var podeCopiar = this.PodeCopiar();
					if (podeCopiar) {
						_nomesRestritos = new List<NomeRestritoTO>();
						foreach (NomeRestritoTO item in nomesRestritos) {
							// The copied items are detached from their source policy by clearing
							// their policy code before they join the working list.
							item.CodigoDaPoliticaDeSegurancaDoUsuario = string.Empty;
							_nomesRestritos.Add(item);
						}
						MontaGrid(_nomesRestritos);
					}
				} else {
					CustomMessageBox.Alerta( this, 116967);
				}
			}
		}

		/// <summary>
		/// Returns true at once when the list is empty. Otherwise the user must answer Yes to the
		/// confirmation, and No returns false.
		/// </summary>
		private bool PodeCopiar() {
			var podeCopiar = _nomesRestritos.Count <= 0;
			if (!podeCopiar) {
				if (_nomesRestritos != null && _nomesRestritos.Any()) {
					if (DialogResult.Yes == CustomMessageBox.Confirmacao(this, CONSTANTES.TAG_COPIAR_NOMES_RESTRITOS, MessageBoxButtons.YesNo)) {
						podeCopiar = true;
					}
				}
			}
			return podeCopiar;
		}

		/// <summary>
		/// Blank or whitespace-only text marks the field with the translated message for tag 20000
		/// and stops. The stored Nome is the untrimmed text, stamped with the current time.
		/// </summary>
		private void btAdicionar_Click(object sender, EventArgs e) {
			if (string.IsNullOrEmpty(txDescricao.Text.Trim())) {
				var mensagemObrigatorio = TraducaoAlnolor.TraduzTagCache(20000, "");
				erDescricao.SetError(this.txDescricao, mensagemObrigatorio);
				return;
			}
			erDescricao.Clear();
			if (VerificaSeNomeJaExiste()) {
				var nomeRestritoTO = new NomeRestritoTO();
				nomeRestritoTO.Nome = txDescricao.Text;
				nomeRestritoTO.Data = DateTime.Now;
				_nomesRestritos.Add(nomeRestritoTO);
				txDescricao.Text = string.Empty;
				MontaGrid(_nomesRestritos);
			} else {
				CustomMessageBox.Alerta( this, CONSTANTES.TAG_NOME_RESTRITO_JA_EXISTE);
			}
		}

		/// <summary>
		/// Returns true when the typed name is not yet in the list. The match ignores case and
		/// surrounding spaces, so " Maria " collides with "MARIA".
		/// </summary>
		private bool VerificaSeNomeJaExiste() {
			var podeAdicionar = true;

			var res = _nomesRestritos.Where(a => a.Nome.ToUpper().Trim() == txDescricao.Text.ToUpper().Trim());
			if (res != null && res.Any()) podeAdicionar = false;
			return podeAdicionar;
		}

		/// <summary>
		/// Rebinds the grid and rebuilds its single non-editable "Nome" column on every call. The
		/// column has a minimum width of 90 and cannot be resized.
		/// </summary>
		private void MontaGrid(List<NomeRestritoTO> dataSource) {
			grdNomesRestritos.DataSource = dataSource;
			var colunas = new[] {
				grdNomesRestritos.AlnolorCriaColunaDefault(false, CONSTANTES.NOME, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_NOME))
			};
			colunas[0].MinWidth = 90;
			colunas[0].OptionsColumn.AllowSize = false;
			colunas[0].Visible = true;
			grdNomesRestritos.GridViewAlnolor.BestFitColumns();
			grdNomesRestritos.AlnolorConfiguraGridNaoEditavel(colunas, true);
		}

		private void btExcluir_Click(object sender, EventArgs e) {
			var linhasSelecionadas = this.grdNomesRestritos.GridViewAlnolor.SelectedRowsCount;
			if (linhasSelecionadas != 0) {
				var lista = grdNomesRestritos.DataSource as List<NomeRestritoTO>;
				var listaExiste = new Dictionary<int, NomeRestritoTO>();
				// Each list position is keyed by its index, and the list index of each selected
				// row is removed as a key. For example, with 4 names and rows 1 and 3 selected, names 0
				// and 2 remain.
				for (var i = 0; i < lista.Count(); i++) listaExiste.Add(i, lista[i]);

				var selectedRows = this.gridView1.GetSelectedRows();
				// GetDataSourceRowIndex turns each view row handle into its list index, so sorting
				// in the grid does not change which names are removed.
				foreach (var row in selectedRows) listaExiste.Remove(this.gridView1.GetDataSourceRowIndex(row));
				_nomesRestritos = new List<NomeRestritoTO>();
				foreach (var valor in listaExiste) _nomesRestritos.Add(valor.Value);
				MontaGrid(_nomesRestritos);
			} else {
				CustomMessageBox.Alerta( this, CONSTANTES.TAG_POR_FAVOR_SELECIONE_UM_ITEM);
			}
		}

		private void btFinalizar_Click(object sender, EventArgs e) {
			NomesRestritos = _nomesRestritos;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Reset clears the filter and file left from an earlier use before the dialog opens. Lines
		/// are read in the system default encoding and parsed by Importa, which returns error text
		/// through resultado.
		/// </summary>
		private void btImporta_Click(object sender, EventArgs e) {
			FdArquivoImportacao.Reset();
			FdArquivoImportacao.Filter = "Texto (*.txt)|*.txt";
			if (FdArquivoImportacao.ShowDialog(this) == DialogResult.Cancel) return;
			using (var n = new NomeRestritoNegocio(InformacoesMGV.CodigoLojaOuMatriz())) {
				var texto = File.ReadAllLines(FdArquivoImportacao.FileName, Encoding.Default);
				var resultado = string.Empty;
				var nomesRestritos = n.Importa(texto, ref resultado);
				if (nomesRestritos != null && nomesRestritos.Any()) {
					// A successful import replaces the whole list rather than merging with it. If
					// nothing was imported, the current list stays as it is.
					_nomesRestritos =nomesRestritos.Cast<NomeRestritoTO>().ToList();
					MontaGrid(this._nomesRestritos);
					CustomMessageBox.Alerta( this, CONSTANTES.TAG_IMPORTACAO_REALIZADA);
					if (!string.IsNullOrEmpty(resultado)) CustomMessageBox.Erro( this, resultado);
				} else CustomMessageBox.Erro( this, CONSTANTES.TAG_NAO_FOI_POSSIVEL_IMPORTAR_NOME_RESTRITO);
			}
		}

		/// <summary>
		/// Writes NOMERESTRITO.TXT into the chosen folder, overwriting any existing file. The
		/// success alert appears only when Exporta returns true.
		/// </summary>
		private void btExportar_Click(object sender, EventArgs e) {
			using (var n = new NomeRestritoNegocio(InformacoesMGV.CodigoLojaOuMatriz())) {
				if (_nomesRestritos != null && _nomesRestritos.Any()) {
					var fbd = FdPastaExportacao.ShowDialog(this);
					if (fbd == DialogResult.Cancel) return;
					var pastaSelecionada = FdPastaExportacao.SelectedPath;
					var nomeDoArquivo = string.Format(@"{0}\{1}", pastaSelecionada, CONSTANTES.FILE_NAME);
					if (_nomesRestritos != null && _nomesRestritos.Any()) {
						var encoding = Encoding.Default;
						using (var sw = this.CriarStreamEscrita(nomeDoArquivo, encoding)) {
							if (n.Exporta(_nomesRestritos, sw)) {
								CustomMessageBox.Alerta( this, CONSTANTES.TAG_EXPORTACAO_REALIZADA);
							}
						}
					}
				} else {
					CustomMessageBox.Alerta( this, CONSTANTES.TAG_ESTA_POLITICA_DE_SEGURANCA_NAO_CONTEM_NOMES_RESRITOS);
				}
			}
		}

		/// <summary>
		/// An UnauthorizedAccessException is logged and rethrown as AcessoArquivoNegadoException
		/// carrying "901" and the path. Other exceptions from the StreamWriter constructor
		/// propagate unchanged.
		/// </summary>
		private StreamWriter CriarStreamEscrita(string caminhoArquivo, Encoding encoding) {
			try {
				return new StreamWriter(caminhoArquivo, false, encoding);
			} catch (UnauthorizedAccessException each) {
				LoggerApp.GeraLog(
					Alnolor.Componentes.Logger.CategoriaLogAplicacao.GeralExcecaoInfo, 
					each, 
					this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, 
					InformacoesMGV.CodigoUsuarioCorrente,
					null);
				throw new AcessoArquivoNegadoException("901", caminhoArquivo);
			}
		}

		#endregion

		#region GridViewAlnolor

		/// <summary>
		/// Grid captions are resolved through the translation cache, with an empty string as the
		/// default.
		/// </summary>
		private void grdNomesRestritos_OnTraducaodeTag(object sender, TraducaoEvento e) {
			e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
		}

		#endregion

		#region Designer

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new Container();
			var resources = new ComponentResourceManager(typeof(frNomeRestrito));
			this.panel1 = new Panel();
			this.btImporta = new Button();
			this.btExportar = new Button();
			this.btExcluir = new Button();
			this.btFinalizar = new Button();
			this.splitContainer1 = new SplitContainer();
			this.grpPolitica = new GroupBox();
			this.btCopiar = new Button();
			this.cbPoliticaDeSeguranca = new ValidacaoComboBox(this.components);
			this.label2 = new Label();
			this.groupBox2 = new GroupBox();
			this.btAdicionar = new Button();
			this.txDescricao = new ValidacaoTextBox();
			this.label1 = new Label();
			this.grdNomesRestritos = new DxGridAlnolor(this.components);
			this.gridView1 = new GridView();
			this.FdArquivoImportacao = new OpenFileDialog();
			this.FdPastaExportacao = new FolderBrowserDialog();
			this.erDescricao = new ErrorProvider(this.components);
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.grpPolitica.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((ISupportInitialize)(this.grdNomesRestritos)).BeginInit();
			((ISupportInitialize)(this.gridView1)).BeginInit();
			((ISupportInitialize)(this.erDescricao)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btImporta);
			this.panel1.Controls.Add(this.btExportar);
			this.panel1.Controls.Add(this.btExcluir);
			this.panel1.Controls.Add(this.btFinalizar);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 413);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new Padding(4);
			this.panel1.Size = new Size(706, 37);
			this.panel1.TabIndex = 2;
			// 
			// btImporta
			// 
			this.btImporta.Dock = DockStyle.Right;
			this.btImporta.Image = ((Image)(resources.GetObject("btImporta.Image")));
			this.btImporta.ImageAlign = ContentAlignment.TopLeft;
			this.btImporta.Location = new Point(274, 4);
			this.btImporta.Name = "btImporta";
			this.btImporta.Padding = new Padding(3);
			this.btImporta.Size = new Size(107, 29);
			this.btImporta.TabIndex = 6;
			this.btImporta.Tag = "116973";
			this.btImporta.Text = "Importarxx";
			this.btImporta.TextAlign = ContentAlignment.TopRight;
			this.btImporta.UseVisualStyleBackColor = true;
			this.btImporta.Click += new EventHandler(this.btImporta_Click);
			// 
			// btExportar
			// 
			this.btExportar.Dock = DockStyle.Right;
			this.btExportar.Image = ((Image)(resources.GetObject("btExportar.Image")));
			this.btExportar.ImageAlign = ContentAlignment.TopLeft;
			this.btExportar.Location = new Point(381, 4);
			this.btExportar.Name = "btExportar";
			this.btExportar.Padding = new Padding(3);
			this.btExportar.Size = new Size(107, 29);
			this.btExportar.TabIndex = 5;
			this.btExportar.Tag = "116974";
			this.btExportar.Text = "Exportarxx";
			this.btExportar.TextAlign = ContentAlignment.TopRight;
			this.btExportar.UseVisualStyleBackColor = true;
			this.btExportar.Click += new EventHandler(this.btExportar_Click);
			// 
			// btExcluir
			// 
			this.btExcluir.Dock = DockStyle.Right;
			this.btExcluir.Image = ((Image)(resources.GetObject("btExcluir.Image")));
			this.btExcluir.ImageAlign = ContentAlignment.TopLeft;
			this.btExcluir.Location = new Point(488, 4);
			this.btExcluir.Name = "btExcluir";
			this.btExcluir.Padding = new Padding(3);
			this.btExcluir.Size = new Size(107, 29);
			this.btExcluir.TabIndex = 3;
			this.btExcluir.Tag = "116958";
			this.btExcluir.Text = "Excluirxx";
			this.btExcluir.TextAlign = ContentAlignment.TopRight;
			this.btExcluir.UseVisualStyleBackColor = true;
			this.btExcluir.Click += new EventHandler(this.btExcluir_Click);
			// 
			// btFinalizar
			// 
			this.btFinalizar.Dock = DockStyle.Right;
			this.btFinalizar.Image = Alnolor.MGV6.Formularios.Properties.Resources.save_16_h1;
			this.btFinalizar.ImageAlign = ContentAlignment.TopLeft;
			this.btFinalizar.Location = new Point(595, 4);
			this.btFinalizar.Name = "btFinalizar";
			this.btFinalizar.Padding = new Padding(3);
			this.btFinalizar.Size = new Size(107, 29);
			this.btFinalizar.TabIndex = 4;
			this.btFinalizar.Tag = "117046";
			this.btFinalizar.Text = "Salvar XX";
			this.btFinalizar.TextAlign = ContentAlignment.TopRight;
			this.btFinalizar.UseVisualStyleBackColor = true;
			this.btFinalizar.Click += new EventHandler(this.btFinalizar_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.grpPolitica);
			this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
			this.splitContainer1.Panel1.Padding = new Padding(5);
			this.splitContainer1.Panel2.Controls.Add(this.grdNomesRestritos);
			this.splitContainer1.Size = new Size(706, 413);
			this.splitContainer1.SplitterDistance = 216;
			this.splitContainer1.TabIndex = 0;
			// 
			// grpPolitica
			// 
			this.grpPolitica.Controls.Add(this.btCopiar);
			this.grpPolitica.Controls.Add(this.cbPoliticaDeSeguranca);
			this.grpPolitica.Controls.Add(this.label2);
			this.grpPolitica.Dock = DockStyle.Top;
			this.grpPolitica.Location = new Point(5, 100);
			this.grpPolitica.Name = "grpPolitica";
			this.grpPolitica.Padding = new Padding(10, 10, 20, 10);
			this.grpPolitica.Size = new Size(206, 95);
			this.grpPolitica.TabIndex = 3;
			this.grpPolitica.TabStop = false;
			this.grpPolitica.Tag = "116971";
			this.grpPolitica.Text = "Cópia de nomes restritosxx";
			// 
			// btCopiar
			// 
			this.btCopiar.Dock = DockStyle.Right;
			this.btCopiar.Image = ((Image)(resources.GetObject("btCopiar.Image")));
			this.btCopiar.ImageAlign = ContentAlignment.TopLeft;
			this.btCopiar.Location = new Point(106, 57);
			this.btCopiar.Name = "btCopiar";
			this.btCopiar.Padding = new Padding(3);
			this.btCopiar.Size = new Size(80, 28);
			this.btCopiar.TabIndex = 2;
			this.btCopiar.Tag = "116961";
			this.btCopiar.Text = "CopiarXX";
			this.btCopiar.TextAlign = ContentAlignment.TopRight;
			this.btCopiar.UseVisualStyleBackColor = true;
			this.btCopiar.Click += new EventHandler(this.btCopiar_Click);
			// 
			// cbPoliticaDeSeguranca
			// 
			this.cbPoliticaDeSeguranca.ControleNavegacao = null;
			this.cbPoliticaDeSeguranca.Dock = DockStyle.Top;
			this.cbPoliticaDeSeguranca.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPoliticaDeSeguranca.FormattingEnabled = true;
			this.cbPoliticaDeSeguranca.Location = new Point(10, 36);
			this.cbPoliticaDeSeguranca.MaxDropDownItems = 18;
			this.cbPoliticaDeSeguranca.Name = "cbPoliticaDeSeguranca";
			this.cbPoliticaDeSeguranca.Obrigatorio = false;
			this.cbPoliticaDeSeguranca.Size = new Size(176, 21);
			this.cbPoliticaDeSeguranca.TabIndex = 4;
			this.cbPoliticaDeSeguranca.ValidaMesmoInvisivelOuDisable = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Dock = DockStyle.Top;
			this.label2.Location = new Point(10, 23);
			this.label2.Name = "label2";
			this.label2.Size = new Size(125, 13);
			this.label2.TabIndex = 0;
			this.label2.Tag = "116962";
			this.label2.Text = "Politica de SegurançaXX";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btAdicionar);
			this.groupBox2.Controls.Add(this.txDescricao);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Dock = DockStyle.Top;
			this.groupBox2.Location = new Point(5, 5);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new Padding(10, 10, 20, 10);
			this.groupBox2.Size = new Size(206, 95);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Tag = "116972";
			this.groupBox2.Text = "Cadastro ";
			// 
			// btAdicionar
			// 
			this.btAdicionar.Dock = DockStyle.Right;
			this.btAdicionar.Image = ((Image)(resources.GetObject("btAdicionar.Image")));
			this.btAdicionar.ImageAlign = ContentAlignment.TopLeft;
			this.btAdicionar.Location = new Point(106, 56);
			this.btAdicionar.Name = "btAdicionar";
			this.btAdicionar.Padding = new Padding(3);
			this.btAdicionar.Size = new Size(80, 29);
			this.btAdicionar.TabIndex = 2;
			this.btAdicionar.Tag = "116960";
			this.btAdicionar.Text = "AdicionarXX";
			this.btAdicionar.TextAlign = ContentAlignment.TopRight;
			this.btAdicionar.UseVisualStyleBackColor = true;
			this.btAdicionar.Click += new EventHandler(this.btAdicionar_Click);
			// 
			// txDescricao
			// 
			this.txDescricao.CausesValidation = false;
			this.txDescricao.ControleNavegacao = null;
			this.txDescricao.Dock = DockStyle.Top;
			this.txDescricao.ExpressaoRegular = "";
			this.txDescricao.Location = new Point(10, 36);
			this.txDescricao.Margin = new Padding(5);
			this.txDescricao.MaxLength = 100;
			this.txDescricao.Name = "txDescricao";
			this.txDescricao.Obrigatorio = true;
			this.txDescricao.Preset = PresetProvedorValidacaoEnum.Nenhum;
			this.txDescricao.ProvedorValidacao = null;
			this.txDescricao.Size = new Size(176, 20);
			this.txDescricao.TabIndex = 1;
			this.txDescricao.TagErro = 0;
			this.txDescricao.ValidaEmTempoDeDigitacao = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = DockStyle.Top;
			this.label1.Location = new Point(10, 23);
			this.label1.Name = "label1";
			this.label1.Size = new Size(69, 13);
			this.label1.TabIndex = 0;
			this.label1.Tag = "116963";
			this.label1.Text = "DescriçãoXX";
			// 
			// grdNomesRestritos
			// 
			this.grdNomesRestritos.Dock = DockStyle.Fill;
			this.grdNomesRestritos.Location = new Point(0, 0);
			this.grdNomesRestritos.MainView = this.gridView1;
			this.grdNomesRestritos.Name = "grdNomesRestritos";
			this.grdNomesRestritos.PropriedadesAlnolor.ImprimePaisagem = false;
			this.grdNomesRestritos.PropriedadesAlnolor.PastaSalvarLayout = "";
			this.grdNomesRestritos.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
			this.grdNomesRestritos.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
			this.grdNomesRestritos.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
			this.grdNomesRestritos.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
			this.grdNomesRestritos.PropriedadesAlnolor.UsarCoresAlnolor = true;
			this.grdNomesRestritos.PropriedadesAlnolor.UtilizaLayout = false;
			this.grdNomesRestritos.Size = new Size(486, 413);
			this.grdNomesRestritos.TabIndex = 12;
			this.grdNomesRestritos.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
			this.grdNomesRestritos.OnTraducaodeTag += new EventHandler<TraducaoEvento>(this.grdNomesRestritos_OnTraducaodeTag);
			// 
			// gridView1
			// 
			this.gridView1.GridControl = this.grdNomesRestritos;
			this.gridView1.Name = "gridView1";
			// 
			// erDescricao
			// 
			this.erDescricao.ContainerControl = this;
			// 
			// frNomeRestrito
			// 
			this.ClientSize = new Size(706, 450);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.panel1);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frNomeRestrito";
			this.Tag = "116957";
			this.Text = "Cadastro de nomes restritos";
			this.panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.grpPolitica.ResumeLayout(false);
			this.grpPolitica.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((ISupportInitialize)(this.grdNomesRestritos)).EndInit();
			((ISupportInitialize)(this.gridView1)).EndInit();
			((ISupportInitialize)(this.erDescricao)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Holds the grid column field name, the export file name and the translation tag numbers
		/// passed to the message boxes.
		/// </summary>
		private struct CONSTANTES {
			public const string NOME = "Nome";
			public const string FILTRO = "Texto (*.txt)|*.txt";
			public const string FILE_NAME = "NOMERESTRITO.TXT";
			public const int TAG_NOME = 116970;
			public const int TAG_NOME_RESTRITO_JA_EXISTE = 116976;
			public const int TAG_POR_FAVOR_SELECIONE_UM_ITEM = 116966;
			public const int TAG_SELECIONE_UMA_POLITICA_DE_SEGURANCA = 116965;
			public const int TAG_ESTA_POLITICA_DE_SEGURANCA_NAO_CONTEM_NOMES_RESRITOS = 116967;
			public const int TAG_NAO_FOI_POSSIVEL_IMPORTAR_NOME_RESTRITO = 116975;
			public const int TAG_EXPORTACAO_REALIZADA = 110505;
			public const int TAG_IMPORTACAO_REALIZADA = 110503;
			public const int TAG_COPIAR_NOMES_RESTRITOS = 116977;
		}
	}
}
