/*
 * Edits keyboard records in a maintenance form: a navigator control drives a keyboard business
 * object, and each record has numbered layers whose extra data (description, media, most-sold
 * flag, key count) is kept in a separate layer record. MontaTeclado is the central redraw step:
 * PreencheInformacoesLayer loads the current layer's fields, and RetornaConfiguracaoTeclado builds
 * the key layout from the chosen model, the keys associated with the keyboard and layer, and the
 * key count. Loading a record, changing the layer, the model or the key count, saving, printing
 * and closing the key association dialog all end in a redraw. IgnoraAlteracaoSituacaoCadastro is
 * shared state that stops the model combo from redrawing while the form is filling its own
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio;
using System.Drawing;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using System.Reflection;
using System.Drawing.Printing;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Formularios.Controles.Teclado;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Formularios.Controles.Fabrica;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	public partial class frCadTeclado : frManutencao
	{
		#region Declaração de variáveis

		/// <summary>
		/// Business object created and configured in InitializeComponent and set as
		/// navGeral.Cadastro, so navigation, saving and counting all go through this instance.
		/// </summary>
		private TecladoNegocio FTecladoNegocio;

		#endregion

		#region Construtores

		public frCadTeclado(int codTipoBalanca)
		{
			try
			{
				// Raised before InitializeComponent because binding cbModeloTeclado raises
				// SelectedValueChanged, and its handler must not redraw before the panel has a
				// configuration; the finally block clears it even when setup throws.
				IgnoraAlteracaoSituacaoCadastro = true;
				InitializeComponent();
				PopulaComboBoxMidias();
				PopulaCbModeloTeclado(codTipoBalanca);
				CarregaMensagensTecla();
				// Starts the panel with an empty configuration so it can be initialized before any
				// record or model is loaded.
				pAreaTecladoPanel.Configuracao = new ConfPrix4(null);
				pAreaTecladoPanel.inicializa();
			}
			catch (Exception e)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(e);
			}
			finally
			{
				IgnoraAlteracaoSituacaoCadastro = false;
			}
		}

		private void CarregaMensagensTecla()
		{
			// The cache is cleared before tags 17017 to 17021 are cached again, so reopening the
			// form does not keep stale entries.
			TraducaoAlnolor.LimpaTraduzTagCache();
			TraducaoAlnolor.TraduzTagCache(17017);
			TraducaoAlnolor.TraduzTagCache(17018);
			TraducaoAlnolor.TraduzTagCache(17019);
			TraducaoAlnolor.TraduzTagCache(17020);
			TraducaoAlnolor.TraduzTagCache(17021);
		}

		private void PopulaComboBoxMidias()
		{
			try
			{
				var midNegocio = new MidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
				List<AbstractTO> listaTO = midNegocio.SelecionaTOs(TipoMidiaEnum.Tecla);

				// Placeholder entry with code "0" at index 0; the layer save and load code treat
				// index 0 as "no media" and store CodigoMidia as null.
				var sel = new MidiaTO();
				sel.Codigo = "0";
				sel.Descricao = TraducaoAlnolor.ObtemInstancia().TraduzTag(17022);
				listaTO.Insert(0, sel);

				cbMidia.DataSource = listaTO;
				cbMidia.DisplayMember = "DescricaoTO";
				cbMidia.ValueMember = "Codigo";
			}
			catch (Exception e)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(e);
			}
		}

		private void PopulaCbModeloTeclado(int codTipoBalanca)
		{
			try
			{
				IdiomaTO idioma;
				using (var idiomaNegocio = new IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
				{
					idioma = idiomaNegocio.SelecionaDefault();
				}
			
				using (var modeloTecladoNegocio = new ModeloTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
				{
					List<AbstractTO> lstTransportadoras = modeloTecladoNegocio.SelecionaTOs();

					// With an empty or null list the combo stays unbound, so later casts of
					// SelectedItem to ModeloTecladoTO depend on at least one model existing.
					if (lstTransportadoras != null && lstTransportadoras.Count > 0)
					{
						cbModeloTeclado.DataSource = lstTransportadoras;
						cbModeloTeclado.DisplayMember = "DescricaoTO";
						cbModeloTeclado.ValueMember = "Codigo";
					}

					// Preselects the model linked to the scale type passed to the constructor;
					// when none is found the first bound model stays selected.
					ModeloTecladoTO modeloTeclado = modeloTecladoNegocio.SelecionaModeloPorTipoBalancaCodigo(codTipoBalanca);
					if (modeloTeclado != null)
						cbModeloTeclado.SelectedValue = modeloTeclado.Codigo;	
				}
			}
			catch (Exception e)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(e);
			}
		}

		#endregion

		#region Métodos

		private void PreencheTela()
		{
			txtCodigo.Text = FTecladoNegocio.Codigo;
			txtObservacao.Text = FTecladoNegocio.Observacao;
			// Displays the record time as day/month/year then hour:minute, e.g. "01/07/2008 -
			// 10:14".
			txtDataHora.Text = FTecladoNegocio.DataHora.ToString("dd/MM/yyyy - HH:mm");
		}

		/// <summary>
		/// fator scales the layout: the screen uses 0.82 and printing uses 1. Auto-scroll of the
		/// host panel is switched off here and only MontaTeclado switches it back on.
		/// </summary>
		private Alnolor.MGV7.Formularios.Controles.Teclado.Configuracao RetornaConfiguracaoTeclado(float fator)
		{
			Alnolor.MGV7.Formularios.Controles.Teclado.Configuracao configuracao;
			var lstTeclas = new List<TeclaTO>();
			var modeloTeclado = new ModeloTecladoTO();
			var tecladoNegocio = new TeclaTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
			var teclaTO = new TeclaTO();
			int codModelo = 0;
			int codTeclado = 0;
			pTeclado.AutoScroll = false;

			modeloTeclado = (ModeloTecladoTO)cbModeloTeclado.SelectedItem;
			codModelo = Convert.ToInt32(modeloTeclado.Codigo);
			// Associated keys are loaded only for a keyboard that already has a code; a new record
			// gets an empty key list for the current layer.
			if (!string.IsNullOrEmpty(txtCodigo.Text))
			{
				codTeclado = Convert.ToInt32(txtCodigo.Text);
				lstTeclas = tecladoNegocio.SelecionaTeclasAssociadas(codTeclado, RetornaLayerTeclado());
			}

			int qtdeTeclas = 0;

			// When the key count combo is hidden its index is -1, so the factory receives 0 as the
			// key count.
			if (cbQtdeTeclas.SelectedIndex != -1)
				qtdeTeclas = Convert.ToInt32(cbQtdeTeclas.Items[cbQtdeTeclas.SelectedIndex]);

			configuracao = FabricaTeclado.ObtemInstancia().Fabrica(codModelo, lstTeclas, fator, qtdeTeclas);
			if (configuracao != null)
			{
				configuracao.CodigoTeclado = codTeclado;
				configuracao.LayerTeclado = RetornaLayerTeclado();
				configuracao.MaisVendido = ckMaisVendido.Checked;
				if (!string.IsNullOrEmpty(txtCodigo.Text))
				{
					teclaTO.CodTeclado = Convert.ToInt32(txtCodigo.Text);
					teclaTO.LayerTeclado = RetornaLayerTeclado();
					configuracao.DadosTeclaAtual = teclaTO;

					// Keys are enabled only when a code exists and txtCodigo is disabled; for
					// example, a loaded record with code 3 and a disabled txtCodigo gives
					// DesabilitaTeclas false, while an empty code always gives true.
					if (!txtCodigo.Enabled)
					{
						configuracao.DesabilitaTeclas = false;
					}
					else
					{
						configuracao.DesabilitaTeclas = true;
					}
				}
				else
				{
					configuracao.DesabilitaTeclas = true;
				}
			}
			return configuracao;
		}

		/// <summary>
		/// preencheInformacoesLayer false keeps the current layer fields, which lets a key count
		/// chosen by the user survive, because PreencheInformacoesLayer rebuilds the key count list
		/// and resets it to "20".
		/// </summary>
		public void MontaTeclado(bool preencheInformacoesLayer)
		{
			try
			{
				if (cbModeloTeclado.SelectedValue != null)
				{
					if(preencheInformacoesLayer)
						PreencheInformacoesLayer();

					pAreaTecladoPanel.Configuracao = RetornaConfiguracaoTeclado(0.82f);
					pAreaTecladoPanel.inicializa();

					pTeclado.AutoScroll = true;
					// A most-sold layer cannot have keys associated, so the keys button follows
					// the inverse of that flag.
					btnTeclas.Enabled = !ckMaisVendido.Checked;
				}
			}
			catch (Exception e)
			{
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(e);
			}
		}

		private void FTecladoNegocio_OnCadastroVazio(object sender, EventArgs e)
		{
			try
			{
				LimpaCampos();
				MontaTeclado(true);
				// Set after MontaTeclado, which would otherwise enable the button again from the
				// most-sold flag.
				btnTeclas.Enabled = false;
			}
			catch (Exception ex)
			{
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(ex);
			}
		}

		private void LimpaCampos()
		{
			txtCodigo.Text = String.Empty;
			txtObservacao.Text = String.Empty;
			txtDataHora.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
		}

		private void cbModeloTeclado_SelectedValeuChanged(object sender, EventArgs e)
		{
			// Redraws only on a change made by the user while a record is shown, not during setup
			// or while txtCodigo is enabled.
			if (!IgnoraAlteracaoSituacaoCadastro && !txtCodigo.Enabled)
				MontaTeclado(true);
		}

		private void FTecladoNegocio_OnDadoAtualizado(object sender, EventArgs e)
		{
			try
			{
				PreencheTela();
				MontaTeclado(true);
				AtualizaQuantidadeRegistros();
			}
			catch (Exception ex)
			{
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(ex);
			}
		}

		private void PreencheInformacoesLayer()
		{
			// The previous flag value is saved and restored in finally, so a nested call inside
			// the constructor does not clear the flag early.
			bool ignoraAlteracaoAnterior = IgnoraAlteracaoSituacaoCadastro;
			try
			{
				IgnoraAlteracaoSituacaoCadastro = true;

				// Only model codes "9" and "11" show a key count choice: "9" offers 20 and 40,
				// "11" offers 16, 20 and 40 with 16 first; either way "20" is selected by default,
				// at index 0 for "9" and index 1 for "11".
				if ((cbModeloTeclado.SelectedItem as ModeloTecladoTO).Codigo == "9" || (cbModeloTeclado.SelectedItem as ModeloTecladoTO).Codigo == "11")
				{
					cbQtdeTeclas.Items.Clear();
					cbQtdeTeclas.Items.Add("20");
					cbQtdeTeclas.Items.Add("40");

					if ((cbModeloTeclado.SelectedItem as ModeloTecladoTO).Codigo == "11")
						cbQtdeTeclas.Items.Insert(0, "16");

					cbQtdeTeclas.SelectedIndex = cbQtdeTeclas.Items.IndexOf("20");

					cbQtdeTeclas.Visible = true;
				}
				else
				{
					cbQtdeTeclas.Visible = false;
					cbQtdeTeclas.SelectedIndex = -1;
				}

				lblQtdeTeclas.Visible = cbQtdeTeclas.Visible;

				// For a new record with no code the layer fields keep whatever they held before.
				if (txtCodigo.Text != "")
				{
					int codTeclado = Convert.ToInt32(txtCodigo.Text);
					var infLayerNegocio = new InfLayerTecladoNegocio(FTecladoNegocio.NumeroUnidadeNegocio);
					InfLayerTecladoTO infLayerTO = infLayerNegocio.SelecionaPorTecladoELayer(codTeclado, (int)edTeclado.Value);
					if (infLayerTO != null)
					{
						// The layer was read with the current edTeclado value, so this normally
						// writes the same value back.
						edTeclado.Value = infLayerTO.NumeroLayerTeclado;

						txtDescricao.Text = infLayerTO.Descricao;

						ckMaisVendido.Checked = infLayerTO.MaisVendidos;

						//16;20;40
						cbQtdeTeclas.SelectedIndex = cbQtdeTeclas.Items.IndexOf(infLayerTO.QtdeTeclas.ToString());

						// A stored count that is not in the current list falls back to "20"; for
						// models whose combo is hidden the list is empty, so the index stays -1.
						if (cbQtdeTeclas.SelectedIndex == -1)
							cbQtdeTeclas.SelectedIndex = cbQtdeTeclas.Items.IndexOf("20");


						if (infLayerTO.CodigoMidia == null)
							cbMidia.SelectedIndex = 0;
						else
							cbMidia.SelectedValue = infLayerTO.CodigoMidia.ToString();
					}
					else
					{
						// With no stored layer record the fields return to defaults: a description
						// built from the layer number, the media placeholder, not most-sold, and a
						// count of 20.
						txtDescricao.Text = InfLayerTecladoTO.MontaDescricaoTeclado((int)edTeclado.Value);
						cbMidia.SelectedIndex = 0;
						ckMaisVendido.Checked = false;
						cbQtdeTeclas.SelectedIndex = cbQtdeTeclas.Items.IndexOf("20");
					}
				}
			}
			finally
			{
				IgnoraAlteracaoSituacaoCadastro = ignoraAlteracaoAnterior;
			}
		}

		private void FTecladoNegocio_OnErroCadastro(object sender, EventArgs e)
		{
			MostraErroCadastro();
		}

		private void FTecladoNegocio_OnErroConexao(object sender, EventArgs e)
		{
			ErroConexao();
		}

		private void navGeral_AntesDeSalvar(object sender, EventArgs e)
		{
			try
			{
				// Checks run in order, connection first and then field validation; setting
				// CancelaProximaAcao stops the save, and only when both pass are the form fields
				// copied into the business object with the current time as DataHora.
				if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
				{
					navGeral.CancelaProximaAcao = true;
					ErroConexao();
					return;
				}

				else if (!ValidaDados())
				{
					MostraMensagem(998);
					navGeral.CancelaProximaAcao = true;
				}
				else
				{

					FTecladoNegocio.Codigo = txtCodigo.Text;
					FTecladoNegocio.Observacao = Convert.ToString(txtObservacao.Text);
					FTecladoNegocio.DataHora = DateTime.Now;

				}
			}
			catch (Exception ex)
			{
				navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(ex);
			}
		}

		/// <summary>
		/// The record counter counts through the navigator's business object, the same instance as
		/// FTecladoNegocio.
		/// </summary>
		public override int ObtemQuantidadeRegistros()
		{
			var cadastro = (INegocio)navGeral.Cadastro;
			return cadastro.ContaRegistros();
		}

		private void navGeral_AposIgnorar(object sender, EventArgs e)
		{
			try
			{
				AtualizaQuantidadeRegistros();
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(ex);
			}
		}

		public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
		{
			frPesquisaAvancada formulario = null;
			try
			{
				var leitorXml = new LeitorXmlPesquisaAvancada();
				PesquisaAvancadaVO pesquisaVO = leitorXml.ObtemPesquisaAvancada("XMLTeclado.xml");
				var negocio = new TecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

				formulario = new frPesquisaAvancada(pesquisaVO)
				{
					ObjetoNegocio = negocio
				};
			}
			catch (Exception e)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(e);
			}
			// Returns null when reading the search definition or creating the form throws.
			return formulario;
		}

		private void btnImprimir_Click(object sender, EventArgs e)
		{
			try
			{
				// The page starts in landscape with left and top margins of 60 and 42 hundredths
				// of an inch; the margins are applied again after the dialog returns, and
				// OriginAtMargins makes drawing start at that corner.
				var pd = new PrintDocument();
                var margins = new Margins(60, 0, 42, 0);
				pd.DefaultPageSettings.Margins = margins;

				pd.PrintPage += print_PrintPage;
				pd.DefaultPageSettings.Landscape = true;

				using (var diag = new PrintDialog {Document = pd})
				{
					if (diag.ShowDialog() == DialogResult.OK)
					{
						pd.DefaultPageSettings.Margins = margins;
						pd.OriginAtMargins = true;
						pd.Print();

						//aciona novamente depois de imprimir
						MontaTeclado(true);
					}
				}
			}
			catch (Exception ex)
			{
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(ex);
			}
		}

		private void print_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Prints from a separate panel built at scale 1, so the panel on screen keeps its
			// configuration; the temporary panel is disposed at the end.
			Alnolor.MGV7.Formularios.Controles.Teclado.Configuracao configuracao = RetornaConfiguracaoTeclado(1);
			var tecladoImprimir = new AreaTecladoPanel();
			tecladoImprimir.Configuracao = configuracao;
			tecladoImprimir.inicializa();

			using (var bm = new Bitmap(tecladoImprimir.Width, tecladoImprimir.Height))
				e.Graphics.DrawImage(bm, 0, 0);
			e.Graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, tecladoImprimir.Width, tecladoImprimir.Height));

			e.Graphics.PageUnit = GraphicsUnit.Document;
			e.Graphics.PageScale = 2.6352F;

			e.PageSettings.Landscape = false;

			tecladoImprimir.paint(e.Graphics, new Rectangle(0, 0, tecladoImprimir.Width, tecladoImprimir.Height));

			tecladoImprimir.Dispose();
		}

		private void btnTeclas_Click(object sender, EventArgs e)
		{
			try
			{
				using (var frAssociarTecla = new frAssociarTeclaItem(RetornaParametros()))
				{
					frAssociarTecla.ShowDialog();
					// Redraws after the modal dialog closes so associations changed there are
					// shown.
					MontaTeclado(true);
				}
			}
			catch (Exception ex)
			{
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(ex);
			}
		}

		private Dictionary<string, int?> RetornaParametros()
		{
			var parametros = new Dictionary<string, int?>();
			// A keyboard with no code yet is passed as code 0; "tecla" is sent as null.
			if (!string.IsNullOrEmpty(FTecladoNegocio.Codigo))
				parametros["codTeclado"] = Convert.ToInt32(FTecladoNegocio.Codigo);
			else
			{
				parametros["codTeclado"] = 0;
			}
			parametros["LayerTeclado"] =RetornaLayerTeclado();
			parametros["tecla"] = null;
			parametros["ModeloTeclado"] = Convert.ToInt32(((ModeloTecladoTO)cbModeloTeclado.SelectedItem).Codigo);
			return parametros;
		}

		private int RetornaLayerTeclado()
		{
			return (int)edTeclado.Value;
		}

		private void navGeral_AposSalvar(object sender, EventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(txtCodigo.Text))
				{
					// The code is reparsed and written back with the navigator link removed, so
					// "07" becomes "7" while txtCodigo has no ControleNavegacao, and the link is
					// restored before the redraw.
					int codTeclado = Convert.ToInt32(txtCodigo.Text);
					txtCodigo.ControleNavegacao = null;
					txtCodigo.Text = codTeclado.ToString();
					txtCodigo.ControleNavegacao = navGeral;
					
					MontaTeclado(true);
				}
			}
			catch (Exception ex)
			{
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataException(ex);
			}
		}


		private void pTeclado_Scroll(object sender, ScrollEventArgs e)
		{
			pTeclado.Show();
		}


		#endregion

		private void frCadTeclado_Load(object sender, EventArgs e)
		{
			// Skipped in the designer, where the form runs without its runtime setup.
			if (!DesignMode)
			{
				ConfiguraBotoes(TipoDadoEnum.Chave, true);
			}
		}

		private void edTeclado_ValueChanged(object sender, EventArgs e)
		{
			MontaTeclado(true);
		}

		/// <summary>
		/// Runs while the keyboard is saved and writes the current layer record, inserting it when
		/// no row exists for this code and layer and updating it otherwise. It expects txtCodigo to
		/// hold a number.
		/// </summary>
		private void FTecladoNegocio_onSalvaEntidadeAssociada(object sender, EventArgs e)
		{
			int codTeclado = Convert.ToInt32(txtCodigo.Text);
			int numLayerTeclado = (int)edTeclado.Value;

			var negocio = new InfLayerTecladoNegocio(FTecladoNegocio.NumeroUnidadeNegocio);
			InfLayerTecladoTO layerTO = negocio.SelecionaPorTecladoELayer(codTeclado, numLayerTeclado);
			if (layerTO == null)
			{
				negocio.NovoRegistro = true;
				layerTO = new InfLayerTecladoTO();
			}
			else
			{
				negocio.NovoRegistro = false;
			}

			// An empty description is replaced by one built from the layer number, and the field
			// shows it too.
			if (txtDescricao.Text.Trim() == string.Empty)
				txtDescricao.Text = InfLayerTecladoTO.MontaDescricaoTeclado(numLayerTeclado);

			layerTO.Descricao = txtDescricao.Text.Trim();
			layerTO.CodigoTeclado = codTeclado;
			layerTO.MaisVendidos = ckMaisVendido.Checked;
			layerTO.NumeroLayerTeclado = numLayerTeclado;
			layerTO.QtdeTeclas = 0;

			// The key count is stored only when the combo is visible and has a selection;
			// otherwise it stays 0.
			if (cbQtdeTeclas.SelectedIndex != -1 && cbQtdeTeclas.Visible)
				layerTO.QtdeTeclas = Convert.ToInt32(cbQtdeTeclas.Text);
			
			if (cbMidia.SelectedIndex == 0)
				layerTO.CodigoMidia = null;
			else
				layerTO.CodigoMidia = Convert.ToInt32(cbMidia.SelectedValue);

			negocio.InfLayerTecladoEntidade = layerTO;
			negocio.Salva();
		}

		private void navGeral_OnAlteracaoEstadoNavegacao(object sender, EventArgs e)
		{
			// The layer selector is disabled while the navigator is in the snNavegacao state and
			// enabled in every other state.
			edTeclado.Enabled = navGeral.StatusNavegacao != Alnolor.Componentes.StatusNavegacao.snNavegacao;
		}

		private void FTecladoNegocio_onAposAlterar(object sender, EventArgs e)
		{
			LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.TecladoPersonalizadoAlterado, RetornoMsgLogEnum.Sucesso,  LogAlnolorMessageSituacaoEnum.Processado);
		}
		
		private void navGeral_AposExcluir(object sender, EventArgs e)
		{
			LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.TecladoPersonalizadoExcluido, RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.Processado);
		}

		private void ckMaisVendido_Click(object sender, EventArgs e)
		{
			var cb = (CheckBox)sender;
			// Marking a layer as most-sold is refused when other layers already carry the flag and
			// the current layer is not among them, e.g. layer 2 is marked and the user is on layer
			// 3: one layer found, no match, so the box is cleared. It is also refused when the
			// current layer already has keys associated.
			if (cb.Checked)
			{
				int codTeclado = Convert.ToInt32(string.IsNullOrEmpty(txtCodigo.Text) ? "0" : txtCodigo.Text);
				var layerTecladoNegocio = new InfLayerTecladoNegocio(FTecladoNegocio.NumeroUnidadeNegocio);
				List<InfLayerTecladoTO> layersMaisVendidos = layerTecladoNegocio.SelecionaLayersMaisVendidos(codTeclado);

				List<InfLayerTecladoTO> layerMaisVendidoSelecionado = layersMaisVendidos.FindAll(item => item.NumeroLayerTeclado == edTeclado.Value);
				if (layersMaisVendidos.Count > 0 && layerMaisVendidoSelecionado.Count != 1)
				{
					MostraMensagemExclamacao("117069");
					cb.Checked = false;
				}
				else if (FTecladoNegocio.ContagemTeclasAssociadas(codTeclado, (int)edTeclado.Value) > 0)
				{
					MostraMensagemExclamacao("117070");
					cb.Checked = false;
				}
			}
			btnTeclas.Enabled = !cb.Checked;

		}

		private void cbQtdeTeclas_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Focused limits this to changes made by the user, not the ones
			// PreencheInformacoesLayer makes; the redraw keeps the chosen count and the navigator
			// is put into edit state so the change can be saved.
			if (cbQtdeTeclas.Visible && cbQtdeTeclas.SelectedIndex != -1 && cbQtdeTeclas.Focused)
			{
				MontaTeclado(false);
				navGeral.EstadoInsercaoEdicao();
			}
		}
	}
}
