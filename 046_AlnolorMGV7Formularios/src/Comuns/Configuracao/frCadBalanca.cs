/*
 * Fills the scale-registration form: combo boxes are loaded from business objects scoped to the
 * logged-in store, a scale record is pushed into the form's controls, and the business object's
 * fields are copied into a transfer object. PreencheCombos loads the scale-model combo first
 * because PopulaComboMeioComunicacao reads its selection. PopulaComboTextoGenerico likewise reads
 * whatever cbConfiguracao currently has selected. Each loader catches any exception, logs it with
 * the class, method and current user, and passes it to TrataException, so a failed load leaves
 * that combo as it was. FFlagControleListaModeloBalanca is false while the model list is rebound
 * and true once it is done.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Controles;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	public partial class frCadBalanca : frManutencao
	{
		/// <summary>
		/// Writes into the given instance and returns that same object. Fields not assigned here,
		/// such as Codigo or Ativa, keep whatever the caller's object already held.
		/// </summary>
		private BalancaTO CopiaBalanca(BalancaTO balancaTO)
		{
			balancaTO.Observacao = FBalancaNegocio.Observacao.ToString();
			balancaTO.EnderecoIP = FBalancaNegocio.EnderecoIP.ToString();
			balancaTO.Data = FBalancaNegocio.Data;
			balancaTO.CodQtdMemoriaRAM = FBalancaNegocio.CodQtdMemoriaRAM;
			balancaTO.CodCartaoSom = FBalancaNegocio.CodCartaoSom;
			balancaTO.CodTipoBalanca = FBalancaNegocio.CodTipoBalanca;
			balancaTO.MeioComunicacao = FBalancaNegocio.MeioComunicacao;
			balancaTO.CodEtiquetLoja = FBalancaNegocio.CodEtiqueta;
			balancaTO.CodParametro = FBalancaNegocio.CodParametro;
			balancaTO.CodTexto = FBalancaNegocio.CodTexto;
			balancaTO.CodMsgPublicitaria = FBalancaNegocio.CodMsgPublicitaria;
			balancaTO.CodTeclado = FBalancaNegocio.CodTeclado;
			balancaTO.CodDepartamento = FBalancaNegocio.CodDepartamento;
			balancaTO.PortaComunicacao = FBalancaNegocio.PortaComunicacao;
			// A fresh list is built from an array copy, so later changes to the business object's
			// department list do not show up in the returned object, though the department items
			// themselves are shared.
			balancaTO.ListaDeptosAssociados = new List<DeptosBalancaTO>();
			balancaTO.ListaDeptosAssociados.AddRange(FBalancaNegocio.ListaDeptosAssociados.ToArray());
			return balancaTO;
		}

		/// <summary>
		/// Each combo is selected by the string form of its code, so the matching combo must
		/// already be populated for the selection to take effect.
		/// </summary>
		private void AtribuiDadosBalanca(BalancaTO balancaTO)
		{
			txtEnderecoRedeMGV7.Text = balancaTO.Codigo;
			cbAtivo.Checked = balancaTO.Ativa;
			txtCampoObservacao.Text = balancaTO.Observacao.ToString();
			// Shows the current moment as day/month/year - hours:minutes rather than the record's
			// Data.
			txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
			cbModeloBalanca.SelectedValue = balancaTO.CodTipoBalanca.ToString();
			cbMeioComunicacao.SelectedValue = balancaTO.MeioComunicacao.ToString();
			cbEtiquetaSelecionada.SelectedValue = balancaTO.CodEtiquetLoja.ToString();
			// With no second label code, index 0 is chosen, which is whatever item the combo lists
			// first.
			if (!balancaTO.CodEtiqueta2.HasValue)
			{
				cbEtiquetaSelecionada2.SelectedIndex = 0;
			}
			else
			{
				cbEtiquetaSelecionada2.SelectedValue = balancaTO.CodEtiqueta2.ToString();
			}
			if (!balancaTO.CodEtiqueta3.HasValue)
			{
				cbEtiquetaSelecionada3.SelectedIndex = 0;
			}
			else
			{
				cbEtiquetaSelecionada3.SelectedValue = balancaTO.CodEtiqueta3.ToString();
			}
			cbConfiguracao.SelectedValue = balancaTO.CodParametro.ToString();
			cbTextoGenerico.SelectedValue = balancaTO.CodTexto.ToString();
			cbMsgPublicitaria.SelectedValue = balancaTO.CodMsgPublicitaria.ToString();
			cbTeclado.SelectedValue = balancaTO.CodTeclado.ToString();
			cbDepartamento.SelectedValue = balancaTO.CodDepartamento.ToString();
			txtSharedKey.Text = Metodos.NullAsString(balancaTO.SharedKey);
			txtDeviceID.Text = Metodos.NullAsString(balancaTO.DeviceId);
			// A port of zero or less leaves the numeric editor at its current value.
			if (balancaTO.PortaComunicacao > 0)
			{
				edPorta.Value = balancaTO.PortaComunicacao;
			}
		}

		private void PreencheCombos()
		{
			PopulaComboModeloBalanca(veioDoIncluir: false);
			PopulaComboEtiqueta();
			PopulaComboTextoGenerico(comPrimeiroVazio: true);
			PopulaComboMeioComunicacao();
			PopulaCombo(new ParametroBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt), cbConfiguracao, comPrimeiroVazio: false);
			PopulaCombo(new MensagemPublicitariaNegocio(InformacoesMGV.LojaLogada.CodigoInt), cbMsgPublicitaria, comPrimeiroVazio: true);
			PopulaCombo(new TecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt), cbTeclado, comPrimeiroVazio: true);
		}

		/// <summary>
		/// The medium list depends on the chosen scale model; when the selected item is not a
		/// TipoBalancaTO, the combo keeps its previous contents.
		/// </summary>
		private void PopulaComboMeioComunicacao()
		{
			MeioComunicacaoNegocio meioComunicacaoNegocio = new MeioComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
			List<AbstractTO> list = new List<AbstractTO>();
			try
			{
				if (cbModeloBalanca.SelectedItem is TipoBalancaTO tipoBalancaTO)
				{
					list.AddRange(meioComunicacaoNegocio.SelecionaPorTipoBalanca(Convert.ToInt32(tipoBalancaTO.Codigo)));
					cbMeioComunicacao.DataSource = list;
					cbMeioComunicacao.ValueMember = "Codigo";
					cbMeioComunicacao.DisplayMember = "DescricaoTO";
				}
			}
			catch (Exception exception)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Error, exception, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(exception);
			}
		}

		/// <summary>
		/// veioDoIncluir marks a call made while adding a new scale; only then can the
		/// entry-checkout, store-entry and store-exit types be hidden.
		/// </summary>
		private void PopulaComboModeloBalanca(bool veioDoIncluir)
		{
			List<AbstractTO> list = new List<AbstractTO>();
			List<AbstractTO> list2 = new List<AbstractTO>();
			ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
			TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
			try
			{
				IdiomaTO idiomaTO;
				using (IdiomaNegocio idiomaNegocio = new IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
				{
					idiomaTO = idiomaNegocio.SelecionaDefault();
				}
				// The types come from the default language, which is looked up in the store's or
				// head office's language set.
				list2.AddRange(tipoBalancaNegocio.SelecionaTiposDeBalancaPorIdioma(Convert.ToInt32(idiomaTO.Codigo), false));
				if (list2 == null || list2.Count <= 0)
				{
					// An empty type list is only logged as a warning with the language description
					// and store code; the combo is then bound to the empty list.
					LoggerApp.GeraLog(string.Format(TraducaoAlnolor.TraduzTagCache(116829, ""), idiomaTO.Descricao, InformacoesMGV.LojaLogada.CodigoInt), CategoriaLogAplicacao.Warning, false, true);
				}
				configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
				if (veioDoIncluir && !configuracaoAplicacaoNegocio.UtilizaBalancaEntradaSaida)
				{
					// Matches are gathered first and removed in a second loop, because removing
					// from list2 while enumerating it with foreach would throw.
					foreach (TipoBalancaTO item in list2)
					{
						if (Convert.ToInt32(item.Codigo) == Convert.ToInt32(TipoBalancaEnum.eBalancaEntradaCaixa) || Convert.ToInt32(item.Codigo) == Convert.ToInt32(TipoBalancaEnum.eBalancaEntradaLoja) || Convert.ToInt32(item.Codigo) == Convert.ToInt32(TipoBalancaEnum.eBalancaSaidaLoja))
						{
							list.Add(item);
						}
					}
					foreach (TipoBalancaTO item2 in list)
					{
						list2.Remove(item2);
					}
				}
				cbModeloBalanca.ValueMember = "Codigo";
				cbModeloBalanca.DisplayMember = "DescricaoTO";
				// The current selection is captured as a string before rebinding, since assigning
				// a new DataSource resets it; it is restored afterwards when there was one.
				string text = ((cbModeloBalanca.SelectedValue != null) ? cbModeloBalanca.SelectedValue.ToString() : null);
				FFlagControleListaModeloBalanca = false;
				// Sorts in place by Nome using culture-sensitive string comparison before binding.
				list2.Sort((AbstractTO l1, AbstractTO l2) => ((TipoBalancaTO)l1).Nome.CompareTo(((TipoBalancaTO)l2).Nome));
				cbModeloBalanca.DataSource = list2;
				if (text != null)
				{
					cbModeloBalanca.SelectedValue = text;
				}
				FFlagControleListaModeloBalanca = true;
			}
			catch (Exception exception)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Error, exception, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(exception);
			}
		}

		/// <summary>
		/// comPrimeiroVazio asks for a leading blank entry that lets the user pick no text.
		/// </summary>
		private void PopulaComboTextoGenerico(bool comPrimeiroVazio)
		{
			TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
			List<AbstractTO> list = new List<AbstractTO>();
			TextoGenericoNegocio textoGenericoNegocio = new TextoGenericoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
			ParametroBalancaTO parametroBalancaTO = null;
			// The blank entry's caption is translation tag 46, parsed from the string "0046".
			VazioTO item = new VazioTO(traducaoAlnolor.TraduzTag(Convert.ToInt32("0046")));
			try
			{
				TextoGenericoTO textoGenericoTO;
				// The current selection is remembered so it can be reselected after the list is
				// rebuilt.
				if (cbTextoGenerico.SelectedItem is TextoGenericoTO)
				{
					textoGenericoTO = (TextoGenericoTO)cbTextoGenerico.SelectedItem;
				}
				else
				{
					textoGenericoTO = null;
				}
				if (comPrimeiroVazio)
				{
					list.Add(item);
				}
				if (cbConfiguracao.SelectedItem != null && cbConfiguracao.SelectedItem is ParametroBalancaTO)
				{
					// The selected configuration is reloaded by code to read its current
					// AtivaImprTextoGenerico flag; when set, the blank entry is dropped again.
					parametroBalancaTO = new ParametroBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt).SelecionaPorCodigo(Convert.ToInt32(((ParametroBalancaTO)cbConfiguracao.SelectedItem).Codigo));
					if (parametroBalancaTO.AtivaImprTextoGenerico)
					{
						list.Remove(item);
					}
				}
				list.AddRange(textoGenericoNegocio.SelecionaTOs());
				// bound as an array of AbstractTO: Mono reads the display member off the type of a list's first entry, the blank VazioTO
				cbTextoGenerico.DataSource = list.ToArray();
				cbTextoGenerico.DisplayMember = "DescricaoTO";
				cbTextoGenerico.ValueMember = "Codigo";
				// Example: with comPrimeiroVazio true, no earlier selection and a configuration
				// whose flag is set, the list has no blank entry and index -1 leaves the combo
				// with nothing selected. With the flag clear, index 0 selects the blank entry.
				if (textoGenericoTO != null)
				{
					cbTextoGenerico.SelectedValue = textoGenericoTO.Codigo;
				}
				else if (!comPrimeiroVazio || (parametroBalancaTO != null && parametroBalancaTO.AtivaImprTextoGenerico))
				{
					cbTextoGenerico.SelectedIndex = -1;
				}
				else
				{
					cbTextoGenerico.SelectedIndex = 0;
				}
			}
			catch (Exception exception)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Error, exception, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(exception);
			}
		}

		/// <summary>
		/// Generic loader for any business object: optionally prepends the blank entry, then binds
		/// everything SelecionaTOs returns, with Codigo as the value.
		/// </summary>
		private void PopulaCombo(AbstractNegocio negocio, ComboBox comboBox, bool comPrimeiroVazio)
		{
			TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
			List<AbstractTO> list = new List<AbstractTO>();
			VazioTO item = new VazioTO(traducaoAlnolor.TraduzTag(Convert.ToInt32("0046")));
			try
			{
				// Scale configurations are listed by their code rather than by a description.
				if (negocio is ParametroBalancaNegocio)
				{
					comboBox.DisplayMember = "Codigo";
				}
				else
				{
					comboBox.DisplayMember = "DescricaoTO";
				}
				comboBox.ValueMember = "Codigo";
				if (comPrimeiroVazio)
				{
					list.Add(item);
				}
				list.AddRange(negocio.SelecionaTOs());
				// bound as an array of AbstractTO: Mono reads the display member off the type of a list's first entry, the blank VazioTO
				comboBox.DataSource = list.ToArray();
			}
			catch (Exception exception)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Error, exception, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(exception);
			}
		}

		/// <summary>
		/// Departments are listed without a blank entry and shown through DescricaoCombo.
		/// </summary>
		private void PopulaComboDepartamento()
		{
			try
			{
				List<AbstractTO> list = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt).SelecionaTOs();
				List<DepartamentoTO> list2 = new List<DepartamentoTO>();
				// Each returned item is cast to DepartamentoTO; an item of another type throws
				// InvalidCastException, which the catch below logs and handles.
				foreach (DepartamentoTO item in list)
				{
					list2.Add(item);
				}
				cbDepartamento.DataSource = list2;
				cbDepartamento.DisplayMember = "DescricaoCombo";
				cbDepartamento.ValueMember = "Codigo";
			}
			catch (Exception exception)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Error, exception, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(exception);
			}
		}
	}
}
