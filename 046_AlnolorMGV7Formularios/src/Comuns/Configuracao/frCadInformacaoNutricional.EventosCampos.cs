/*
 * Handles the field events of the nutrition information form for two layouts: the classic fields
 * and the RDC429 tab, whose fields end in N. Typing in a classic nutrient field puts the form's
 * navigator into edit state and recalculates that nutrient's daily-value field. Leaving a nutrient
 * field reformats or rounds its value, and the tab that is selected decides which of the two
 * fields is rewritten. On the RDC429 tab, changing the portion quantity or unit refreshes the unit
 * labels, re-runs the RDC429 nutrient handlers and then the automatic high-content check. The
 * not-applicable checkboxes and DesabilitaNaoUtilizado_Todos both go through DesabilitaCampos,
 * which either disables and clears a field or reenables it with a zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio.Persistencia;
using cloud.zalvivik.comuns.Enums;
using DevExpress.XtraEditors;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	public partial class frCadInformacaoNutricional : frManutencao
	{
		/// <summary>
		/// Marks the record as being edited and recomputes the carbohydrate daily value. Text that
		/// is empty or only the decimal separator clears the daily value instead, because such text
		/// is not a number that can be passed on. Spaces are stripped before the value reaches
		/// CalculaValorDiario, which also receives a factor that is fixed for this nutrient.
		/// </summary>
		private void txtCarboidratos_TextChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			if (!string.IsNullOrEmpty(txtCarboidratos.Text.Trim()) && txtCarboidratos.Text.Trim() != decimalSeparator)
			{
				txtValorDiarioCarboidratos.Text = FInfoNutricionalNegocio.CalculaValorDiario(txtCarboidratos.Text.Replace(" ", string.Empty), 0.333m).ToString();
			}
			else
			{
				txtValorDiarioCarboidratos.Text = string.Empty;
			}
		}

		/// <summary>
		/// Follows the same pattern as the carbohydrate handler but passes the total-fat factor.
		/// Empty text, or text that is only the separator, clears txtValorDiarioGordurasTotais.
		/// </summary>
		private void txtGorduraTotal_TextChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			if (!string.IsNullOrEmpty(txtGorduraTotal.Text.Trim()) && txtGorduraTotal.Text.Trim() != decimalSeparator)
			{
				txtValorDiarioGordurasTotais.Text = FInfoNutricionalNegocio.CalculaValorDiario(txtGorduraTotal.Text.Replace(" ", string.Empty), 1.818m).ToString();
			}
			else
			{
				txtValorDiarioGordurasTotais.Text = string.Empty;
			}
		}

		/// <summary>
		/// Same pattern for saturated fat, with its own factor; the result goes to
		/// txtValorGordurasSaturadas.
		/// </summary>
		private void txtGorduraSaturada_TextChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			if (!string.IsNullOrEmpty(txtGorduraSaturada.Text.Trim()) && txtGorduraSaturada.Text.Trim() != decimalSeparator)
			{
				txtValorGordurasSaturadas.Text = FInfoNutricionalNegocio.CalculaValorDiario(txtGorduraSaturada.Text.Replace(" ", string.Empty), 4.545m).ToString();
			}
			else
			{
				txtValorGordurasSaturadas.Text = string.Empty;
			}
		}

		/// <summary>
		/// Trans fat has no daily-value field here, so a change only switches the navigator into
		/// edit state.
		/// </summary>
		private void txtGorduraTrans_TextChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
		}

		/// <summary>
		/// Same pattern for dietary fiber, with its own factor and target field.
		/// </summary>
		private void txtFibraAlimentar_TextChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			if (!string.IsNullOrEmpty(txtFibraAlimentar.Text.Trim()) && txtFibraAlimentar.Text.Trim() != decimalSeparator)
			{
				txtValorDiarioFibraAlimentar.Text = FInfoNutricionalNegocio.CalculaValorDiario(txtFibraAlimentar.Text.Replace(" ", string.Empty), 4.000m).ToString();
			}
			else
			{
				txtValorDiarioFibraAlimentar.Text = string.Empty;
			}
		}

		/// <summary>
		/// Same pattern for sodium, with its own factor; empty or separator-only text clears
		/// txtValorDiarioSodio.
		/// </summary>
		private void txtSodio_TextChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			if (!string.IsNullOrEmpty(txtSodio.Text.Trim()) && txtSodio.Text.Trim() != decimalSeparator)
			{
				txtValorDiarioSodio.Text = FInfoNutricionalNegocio.CalculaValorDiario(txtSodio.Text.Replace(" ", string.Empty), 0.0416m).ToString();
			}
			else
			{
				txtValorDiarioSodio.Text = string.Empty;
			}
		}

		/// <summary>
		/// Recupera um valor decimal no formato utilizado pela thread corrente, caso seja possivel interpreta-lo
		/// </summary>
		/// <param name="valor"></param>
		/// <returns>string contendo o valor</returns>
		public string RecuperaDecimal(string valor)
		{
			// Spaces are removed before any test. The fallback branch, however, returns the
			// original valor with its spaces kept. For example, " 1 2,5" becomes "12,5", matches
			// the pattern, and is parsed by Convert.ToDecimal using the current culture.
			string valor_tratado = valor.Replace(" ", string.Empty);
			Regex exreg = new Regex(@"^\d*[0-9]\d*(,\d*)?$");

			//Caso o valor seja só separador o valor é tratado como zero.
			if (valor_tratado.Equals(decimalSeparator))
			{
				// A lone separator is turned into "0" so that the field's own regular expression
				// can still match it.
				return 0.ToString();
			}
			else if (!string.IsNullOrEmpty(valor_tratado) && exreg.IsMatch(valor_tratado))
			{
				// Parsing and then printing again rewrites the number in the current culture's own
				// format.
				return Convert.ToDecimal(valor_tratado).ToString();
			}
			else
			{
				//Caso a string seja alguma qualquer coisa, esta coisa é enviada de volta
				return valor;
			}
		}

		/// <summary>
		/// Sets or clears the field's error-provider message. Fields with ValidaEmTempoDeDigitacao
		/// set are skipped here entirely.
		/// </summary>
		private void ValidaRegexCampo(ValidacaoMaskedTextBox campo)
		{
			TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

			if (!campo.ValidaEmTempoDeDigitacao)
			{
				// The field's own ExpressaoRegular is tested against the normalized text from
				// RecuperaDecimal, not against the raw text. Setting an empty string as the error
				// clears the error icon for the field.
				Regex regex = new Regex(campo.ExpressaoRegular);
				//Converte valor para decimal formatado para o identificador de línguagem atual, caso seja possivel
				if (!regex.IsMatch(RecuperaDecimal(campo.Text)))
				{
					campo.ProvedorErros.SetError(campo, traducao.TraduzTag(campo.TagErro));
				}
				else
				{
					campo.ProvedorErros.SetError(campo, string.Empty);
				}
			}
		}

		/// <summary>
		/// Fills both portion-unit combos from UnidadePorcaoEnum. The RDC429 combo then gets a copy
		/// of its list with the EmMililitros entry removed.
		/// </summary>
		private void PopulaCbUnidadePorcao()
		{
			cbUnidadePorcao.PreencheComEnum(typeof(UnidadePorcaoEnum));
			cbUnidadePorcaoN.PreencheComEnum(typeof(UnidadePorcaoEnum));

			// A new list is built so that the filtered result can be set as the combo's new
			// DataSource.
			List<ItemComboBoxVO> listaUnidadePorcao = new List<ItemComboBoxVO>(cbUnidadePorcaoN.DataSource as IList<ItemComboBoxVO>);
			listaUnidadePorcao.Remove(listaUnidadePorcao.Find(obj => (UnidadePorcaoEnum)obj.Valor == UnidadePorcaoEnum.EmMililitros));
			cbUnidadePorcaoN.DataSource = listaUnidadePorcao;
		}

		private void PopulaCbFracaoMedidaCaseira()
		{
			cbFracaoMedidaCaseira.PreencheComEnum(typeof(FracaoMedidaCaseiraEnum));
			cbFracaoMedidaCaseiraN.PreencheComEnum(typeof(FracaoMedidaCaseiraEnum));
		}

		/// <summary>
		/// With RDC429 true, only the RDC429 combo is filled, and it gets the full translated list.
		/// Otherwise only cbDescricaoMedidaCaseira is filled, with the list cut down.
		/// </summary>
		private void PopulaCbDescricaoMedidaCaseira(bool RDC429 = false)
		{
			if (RDC429)
			{
				PreencheComEnumDescMedidaCaseiraRDC429();
			}
			else
			{
				cbDescricaoMedidaCaseira.PreencheComEnum(typeof(DescMedidaCaseiraEnum));

				List<ItemComboBoxVO> lstDescMedida = new List<ItemComboBoxVO>(cbDescricaoMedidaCaseira.DataSource as IList<ItemComboBoxVO>);

				//Excluindo os itens de descrições de unidade de medidas da RDC429
				lstDescMedida = lstDescMedida.Where(dm => (int)dm.Valor < (int)DescMedidaCaseiraEnum.NaoDesignada).ToList();

				cbDescricaoMedidaCaseira.DataSource = lstDescMedida;
				cbDescricaoMedidaCaseira.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Loads the current store's configuration into configuracaoLoja, using only the first row
		/// returned by "selecionarTodos". If nothing comes back, configuracaoLoja keeps whatever
		/// value it already had. The business object is disposed when the using block ends.
		/// </summary>
		private void CarregaConfiguracaoLoja()
		{
			using (ConfiguracaoAplicacaoNegocio configNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
			{
				DataSet ds = configNegocio.Seleciona("selecionarTodos");
				if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
				{
					configuracaoLoja = configNegocio.MontaTO(ds.Tables[0].Rows[0]);
				}
			}
		}

		/// <summary>
		/// The three manual high-content checkboxes are editable only while automatic high-content
		/// calculation is off. This relies on configuracaoLoja having already been set, as
		/// CarregaConfiguracaoLoja does.
		/// </summary>
		private void ControlaEnabledCamposAltoEm()
		{
			ckbAltoAcucarAdicionado.Enabled = ckbAltoGorduraSaturada.Enabled = ckbAltoSodio.Enabled = !configuracaoLoja.CalculoAutomaticoDeAltoEm;
		}

		/// <summary>
		/// Binds the translated list built by PopulaComboBox.MontaListaTraduzida to the RDC429
		/// measure-description combo, showing Texto and storing Valor, then selects the first
		/// entry.
		/// </summary>
		private void PreencheComEnumDescMedidaCaseiraRDC429()
		{
			LeitorAtributo.RecuperaDefaultValueAttribute(typeof(DescMedidaCaseiraEnum));
			IList<ItemComboBoxVO> ds = PopulaComboBox.MontaListaTraduzida(typeof(DescMedidaCaseiraEnum));
			cbDescricaoMedidaCaseiraN.DisplayMember = "Texto";
			cbDescricaoMedidaCaseiraN.ValueMember = "Valor";

			cbDescricaoMedidaCaseiraN.DataSource = ds;
			cbDescricaoMedidaCaseiraN.SelectedIndex = 0;
		}

		/// <summary>
		/// When checado is true, the field is disabled, its ValidacaoTextBox preset is set to
		/// Nenhum, and its text is cleared. When checado is false, the field is enabled again and
		/// given a zero. The energy kcal field gets the integer "0". Every other field gets 0.0m,
		/// which keeps one decimal place and prints as "0.0" or "0,0" depending on the current
		/// culture.
		/// </summary>
		private void DesabilitaCampos(bool checado, Control controle)
		{
			if (checado)
			{
				controle.Enabled = false;
				if (controle is ValidacaoTextBox) {
					((ValidacaoTextBox)controle).Preset = PresetProvedorValidacaoEnum.Nenhum;
				}
				controle.Text = string.Empty;
			}
			else
			{
				controle.Enabled = true;
				if (controle.Name == txtValorEnergeticoKcal.Name)
				{
					controle.Text = Convert.ToInt32(0).ToString();
				}
				else
				{
					controle.Text = 0.0m.ToString();
				}
			}
		}
        /// <summary>
        /// The overload for masked fields has the same toggle behavior. When reenabled, a masked
        /// field is filled with as many zeros as its mask has characters, so a mask of length 5
        /// becomes "00000".
        /// </summary>
        private void DesabilitaCampos(bool checado, ValidacaoMaskedTextBox controle)
        {
            if (checado)
            {
                controle.Enabled = false;
                controle.Text = string.Empty;
            }
            else
            {
                controle.Enabled = true;
                controle.Text = string.Empty.PadLeft(controle.Mask.Length, '0');
            }
        }

        /// <summary>
        /// Each not-applicable checkbox handler marks the record as being edited and then toggles
        /// its matching field through DesabilitaCampos.
        /// </summary>
        private void ckNcValorEnergetico_CheckedChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			DesabilitaCampos(ckNcValorEnergetico.Checked, txtValorEnergeticoKcal);
		}

		private void ckNcCarboidratos_CheckedChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			DesabilitaCampos(ckNcCarboidratos.Checked, txtCarboidratos);
		}

		private void ckNcProteinas_CheckedChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			DesabilitaCampos(ckNcProteinas.Checked, txtProteinas);
		}

		private void ckNcGorduraTotal_CheckedChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			DesabilitaCampos(ckNcGorduraTotal.Checked, txtGorduraTotal);
		}

		private void ckNcGorduraSaturada_CheckedChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			DesabilitaCampos(ckNcGorduraSaturada.Checked, txtGorduraSaturada);
		}

		private void ckNcGorduraTrans_CheckedChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			DesabilitaCampos(ckNcGorduraTrans.Checked, txtGorduraTrans);
		}

		private void ckNcFibraAlimentar_CheckedChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			DesabilitaCampos(ckNcFibraAlimentar.Checked, txtFibraAlimentar);
		}

		private void ckNcSodio_CheckedChanged(object sender, EventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
			DesabilitaCampos(ckNcSodio.Checked, txtSodio);
		}

        //Lista de enum na coluna mais direita, unidade das porções no combo da coluna de todas as informacoes.
        private void ModificaUnidadeColunasIN(bool licencaPermiteRDC429)
        {
            // When the license allows RDC429, the portion labels are built from the portion
            // quantity plus the translated tag of the selected unit. The 100 labels always use a
            // fixed "100" prefix. For example, a portion of "30" and a unit whose tag translates
            // to "g" give "30g" and "100g".
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            if (licencaPermiteRDC429) {
                lblValorPorcaoAtual.Text = txtQtdPorcoesN.Text + traducao.TraduzTag(Convert.ToInt32(LeitorAtributo.RecuperaTraducaoTagAttribute((UnidadePorcaoEnum)(cbUnidadePorcaoN.SelectedValue))));
                lblValorPorcao100g.Text = 100.ToString() + traducao.TraduzTag(Convert.ToInt32(LeitorAtributo.RecuperaTraducaoTagAttribute((UnidadePorcaoEnum)(cbUnidadePorcaoN.SelectedValue))));
                lblValorPorcaoCamposAdc.Text = txtQtdPorcoesN.Text + traducao.TraduzTag(Convert.ToInt32(LeitorAtributo.RecuperaTraducaoTagAttribute((UnidadePorcaoEnum)(cbUnidadePorcaoN.SelectedValue))));
                lblValorPorcao100gCamposAdc.Text = 100.ToString() + traducao.TraduzTag(Convert.ToInt32(LeitorAtributo.RecuperaTraducaoTagAttribute((UnidadePorcaoEnum)(cbUnidadePorcaoN.SelectedValue))));
            }
        }

        /// <summary>
        /// Builds the advanced-search form from XMLInformacaoNutricional.xml and gives it a
        /// nutrition business object for the logged-in store. If any step throws, the error is
        /// logged and passed to TrataException, and the method can return null.
        /// </summary>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            InformacaoNutricionalNegocio inutriniegocio = null;
            frPesquisaAvancada frFili = null;

            try
            {
                LeitorXmlPesquisaAvancada leitor = new LeitorXmlPesquisaAvancada();
                PesquisaAvancadaVO pesquisa = leitor.ObtemPesquisaAvancada("XMLInformacaoNutricional.xml");

                inutriniegocio = new InformacaoNutricionalNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                frFili = new frPesquisaAvancada(pesquisa);
                frFili.ObjetoNegocio = inutriniegocio;
            }
            catch (Exception exe)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, exe, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exe);
            }
            return frFili;
        }

        /// <summary>
        /// Runs the zero check on each of the eight classic nutrient fields paired with its
        /// not-applicable checkbox.
        /// </summary>
        private void DesabilitaNaoUtilizado_Todos()
        {
            DesabilitaNaoUtilizado_Campo(txtValorEnergeticoKcal, ckNcValorEnergetico);
            DesabilitaNaoUtilizado_Campo(txtCarboidratos, ckNcCarboidratos);
            DesabilitaNaoUtilizado_Campo(txtProteinas, ckNcProteinas);
            DesabilitaNaoUtilizado_Campo(txtGorduraTrans, ckNcGorduraTrans);
            DesabilitaNaoUtilizado_Campo(txtGorduraTotal, ckNcGorduraTotal);
            DesabilitaNaoUtilizado_Campo(txtGorduraSaturada, ckNcGorduraSaturada);
            DesabilitaNaoUtilizado_Campo(txtFibraAlimentar, ckNcFibraAlimentar);
            DesabilitaNaoUtilizado_Campo(txtSodio, ckNcSodio);
        }
        /// <summary>
        /// A field is treated as unused only when it holds a number equal to zero. For example,
        /// "0,0" parses to 0, so its checkbox is checked and the field is disabled and cleared.
        /// Empty text and a lone separator are left untouched, so Convert.ToDecimal is never called
        /// on them.
        /// </summary>
        private void DesabilitaNaoUtilizado_Campo(ValidacaoTextBox editor, CheckBox checkbox)
        {
            if (!string.IsNullOrEmpty(editor.Text.Trim()) && editor.Text.Trim() != 
            		decimalSeparator && Convert.ToDecimal(editor.Text) == 
            		Convert.ToDecimal(0.0))
            {
				checkbox.Checked = true;
                DesabilitaCampos(checkbox.Checked, editor);
            }
        }
		/// <summary>
		/// This is the same check for DevExpress TextEdit fields. Here the DesabilitaCampos call
		/// resolves to the Control overload.
		/// </summary>
		private void DesabilitaNaoUtilizado_Campo(TextEdit editor, CheckBox checkbox)
        {
            if (!string.IsNullOrEmpty(editor.Text.Trim()) && editor.Text.Trim() != 
            		decimalSeparator && Convert.ToDecimal(editor.Text) == 
            		Convert.ToDecimal(0.0))
            {
				checkbox.Checked = true;
                DesabilitaCampos(checkbox.Checked, editor);
            }
        }

        /// <summary>
        /// Clears modificouRDC429 after a save.
        /// </summary>
        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            modificouRDC429 = false;
        }

        /// <summary>
        /// After a new record is included, the Anvisa button is enabled and modificouRDC429 is
        /// cleared.
        /// </summary>
        private void NavGeral_AposIncluir(object sender, EventArgs e)
        {
            btnAnvisa.Enabled = true;
            modificouRDC429 = false;
        }

        /// <summary>
        /// On the RDC429 tab, the RDC429 carbohydrate field is rounded using the portion quantity.
        /// On any other tab, the classic field is formatted instead. In both cases "000.0" pads the
        /// result, so a value of 5.2 is shown as "005.2" with the culture's decimal separator.
        /// </summary>
        private void txtCarboidratos_Leave(object sender, EventArgs e)
        {
            if (tcMain.SelectedTab == tpgRDC429) {
                txtCarboidratoN.Text = FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Carboidrato, txtCarboidratoN.Text, txtQtdPorcoesN.Text).ToString("000.0");
            }
            else {
                txtCarboidratos.Text = FInfoNutricionalNegocio.FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.Carboidrato, txtCarboidratos.Text).ToString("000.0");
            }
        }
        /// <summary>
        /// Same tab-dependent rewrite for protein; "00.0" shows a value of 7 as "07.0".
        /// </summary>
        private void txtProteinas_Leave(object sender, EventArgs e)
        {
            if (tcMain.SelectedTab == tpgRDC429) {
                txtProteinaN.Text = FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Proteina, txtProteinaN.Text, txtQtdPorcoesN.Text).ToString("00.0");
            }
            else {
                txtProteinas.Text = FInfoNutricionalNegocio.FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.Proteina, txtProteinas.Text).ToString("00.0");
            }
        }
        private void txtGorduraTotal_Leave(object sender, EventArgs e)
        {
            if (tcMain.SelectedTab == tpgRDC429) {
                txtGorduraTotalN.Text = FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Gordura_Total, txtGorduraTotalN.Text, txtQtdPorcoesN.Text).ToString("00.0");
            }
            else {
                txtGorduraTotal.Text = FInfoNutricionalNegocio.FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.Gordura_Total, txtGorduraTotal.Text).ToString("00.0");
            }
        }
        private void txtGorduraSaturada_Leave(object sender, EventArgs e)
        {
            if (tcMain.SelectedTab == tpgRDC429) {
                txtGorduraSaturadaN.Text = FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Gordura_Saturada, txtGorduraSaturadaN.Text, txtQtdPorcoesN.Text).ToString("00.0");
            }
            else {
                txtGorduraSaturada.Text = FInfoNutricionalNegocio.FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.Gordura_Saturada, txtGorduraSaturada.Text).ToString("00.0");
            }
        }
        private void txtGorduraTrans_Leave(object sender, EventArgs e)
        {
            if (tcMain.SelectedTab == tpgRDC429) {
                txtGorduraTransN.Text = FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Gordura_Trans, txtGorduraTransN.Text, txtQtdPorcoesN.Text).ToString("00.0");
            }
            else {
                txtGorduraTrans.Text = FInfoNutricionalNegocio.FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.Gordura_Trans, txtGorduraTrans.Text).ToString("00.0");
            }
        }
        private void txtFibraAlimentar_Leave(object sender, EventArgs e)
        {
            if (tcMain.SelectedTab == tpgRDC429) {
                txtFibraN.Text = FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Fibra, txtFibraN.Text, txtQtdPorcoesN.Text).ToString("00.0");
            }
            else {
                txtFibraAlimentar.Text = FInfoNutricionalNegocio.FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.Fibra, txtFibraAlimentar.Text).ToString("00.0");
            }
        }
        private void txtSodio_Leave(object sender, EventArgs e)
        {
            if (tcMain.SelectedTab == tpgRDC429) {
                txtSodioN.Text = FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Sodio, txtSodioN.Text, txtQtdPorcoesN.Text).ToString("00.0");
            }
            else {
                txtSodio.Text = FInfoNutricionalNegocio.FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.Sodio, txtSodio.Text).ToString("00.0");
            }
        }

        /// <summary>
        /// The energy value uses the same tab split but is printed with no format string.
        /// </summary>
        private void txtValorEnergeticoKcal_Leave(object sender, EventArgs e)
        {
            if (tcMain.SelectedTab == tpgRDC429) {
                txtValorEnergeticoN.Text = FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.ValorEnergetico, txtValorEnergeticoN.Text, txtQtdPorcoesN.Text).ToString();
            }
            else {
                txtValorEnergeticoKcal.Text = FInfoNutricionalNegocio.FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum.ValorEnergetico, txtValorEnergeticoKcal.Text).ToString();
            }
        }
        
        /// <summary>
        /// Lactose and galactose are always rounded through the RDC429 rule, whichever tab is
        /// selected.
        /// </summary>
        private void txtLactose_Leave(object sender, EventArgs e)
        {
            txtLactoseN.Text = FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Lactose, txtLactoseN.Text, txtQtdPorcoesN.Text).ToString("000.0");
        }
        private void txtGalactose_Leave(object sender, EventArgs e)
        {
            txtGalactoseN.Text = FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.Galactose, txtGalactoseN.Text, txtQtdPorcoesN.Text).ToString("000.0");
        }

        private void navGeral_OnBotaoSairPressionado(object sender, EventoPadrao e)
        {
            Close();
        }

        /// <summary>
        /// Selects the whole text of the TextEdit that raised the click, so the next keystroke
        /// replaces the value.
        /// </summary>
        private void txtCarboidratos_Click(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }

        /// <summary>
        /// The kJ energy field only switches the navigator into edit state and computes nothing.
        /// </summary>
        private void txtValorEnergeticoKJ_TextChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }
        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }
        //Evento que fica ouvindo a alteração da quantidade de porcoes, pois atraves deste evento o
        //atributo label deverá ser recarregado.
        private void txtQtdPorcoesN_TextChanged(object sender, EventArgs e)
        {
            // The labels are refreshed before the empty check, so they follow the portion text
            // even when it is cleared. The early return matters because the N handlers pass
            // txtQtdPorcoesN.Text to Convert.ToInt32, which throws on an empty string.
            ModificaUnidadeColunasIN(FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.LicencaRdcVigente));
            // With the portion cleared, the values wait until a number is typed in it again.
            if (string.IsNullOrEmpty(txtQtdPorcoesN.Text)) return;
            // Re-running each RDC429 nutrient handler recalculates its per-100 and daily values
            // for the new portion quantity.
            txtValorEnergeticoN_TextChanged(sender, e);
            txtCarboidratoN_TextChanged(sender, e);
            txtAcucarTotalN_TextChanged(sender, e);
            txtAcucarAdicN_TextChanged(sender, e);
            txtLactoseN_TextChanged(sender, e);
            txtGalactoseN_TextChanged(sender, e);
            txtProteinaN_TextChanged(sender, e);
      		txtGorduraSaturadaN_TextChanged(sender, e);
            txtGorduraTotalN_TextChanged(sender, e);
            txtGorduraTransN_TextChanged(sender, e);
            txtFibraN_TextChanged(sender, e);
            txtSodioN_TextChanged(sender, e);

            // The high-content check runs last, after every nutrient value has been recalculated.
            CalculoAltoEmAutomaticamente();
        }
        /// <summary>
        /// The Anvisa label shows one translated tag on the RDC429 tab and a different tag on every
        /// other tab.
        /// </summary>
        private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
        {           
            if (tcMain.SelectedTab == tpgRDC429) {
                lblAnvisa.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(122031);
            }else {
                lblAnvisa.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(15151);
            }
        }
        /// <summary>
        /// A unit change marks the RDC429 data as modified, rebuilds the unit labels and re-runs
        /// the high-content check.
        /// </summary>
        private void cbUnidadePorcaoN_SelectedIndexChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();
            ModificaUnidadeColunasIN(FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.LicencaRdcVigente));
            CalculoAltoEmAutomaticamente();
            // The reduced-value notice is shown only while the selected unit is ml, and hidden
            // for every other unit.
            lblAvisoReduzidissimo.Visible = (UnidadePorcaoEnum)cbUnidadePorcaoN.SelectedValue == UnidadePorcaoEnum.militros;
        }

        /// <summary>
        /// When the energy text is not empty, the daily value and the per-100 value are both
        /// computed from it. The per-100 value also divides by the portion quantity. The "F0"
        /// format rounds to a whole number, so 123.6 is shown as "124". Empty text resets the
        /// per-100 field to "0" and clears the daily value.
        /// </summary>
        private void txtValorEnergeticoN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtValorEnergeticoN.Text))
            {
                txtValorDiarioValorEnergeticoN.Text = InformacaoNutricionalNegocio.Calcula_VD_Energetico_RDC429(Convert.ToDouble(txtValorEnergeticoN.Text)).ToString();
                txtValorEnergeticoNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtValorEnergeticoN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F0");            
            }
            else
            {
                txtValorEnergeticoNCalc.Text = "0";
                txtValorDiarioValorEnergeticoN.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same as the energy handler, but the per-100 carbohydrate value is printed with "F1", one
        /// decimal place. Empty text writes the literal "0,0", with a comma regardless of culture,
        /// and clears the daily value.
        /// </summary>
        private void txtCarboidratoN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();
            if (!string.IsNullOrEmpty(txtCarboidratoN.Text))
            {
                txtValorDiarioCarboidratoN.Text = InformacaoNutricionalNegocio.Calcula_VD_Carboidratos_RDC429(Convert.ToDouble(txtCarboidratoN.Text)).ToString();
                txtCarboidratoNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtCarboidratoN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtCarboidratoNCalc.Text = "0,0";
                txtValorDiarioCarboidratoN.Text = string.Empty;
            }
        }

    }
}
