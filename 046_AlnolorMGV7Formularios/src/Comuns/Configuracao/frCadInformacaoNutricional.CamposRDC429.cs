/*
 * Manages the nutrition-facts screen under the RDC 429 rules, which also edits a dynamic list of
 * extra nutrient rows. Each nutrient text box recomputes its per-100 g value and, for some
 * nutrients, its daily value as the user types. On leaving a field, the typed value is rounded.
 * Most handlers call IndicaModificacaoRDC429, which sets the shared modificouRDC429 flag and
 * switches the navigator to edit mode. Extra rows are ucCampoAdicional controls inside
 * pnCamposAdicionais, counted by countCamposAdc. They are built by CriaCampoAdicional, converted
 * to CampoAdicionalRDC429 objects for saving and rebuilt from those objects on load.
 */
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Formularios.Controles.InformacaoNutricional;
    using Alnolor.MGV7.Formularios.Controles.VOs;
    using Alnolor.MGV7.Negocio.Persistencia;

    using cloud.zalvivik.comuns;
    using cloud.zalvivik.comuns.Attributes;
    using cloud.zalvivik.comuns.Enums;

    public partial class frCadInformacaoNutricional : Alnolor.MGV7.Formularios.Base.frManutencao
    {
        /// <summary>
        /// Keeps the per-100 g total sugar value in step with each keystroke, scaled by the portion
        /// size in txtQtdPorcoesN. An empty box shows the "0,0" placeholder instead.
        /// </summary>
        private void txtAcucarTotalN_TextChanged(object sender, EventArgs e)
        {
            // Runs first so that the screen counts as edited even when the box has just been
            // cleared.
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtAcucarTotalN.Text))
            {
                txtAcucarTotalNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtAcucarTotalN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtAcucarTotalNCalc.Text = "0,0";
            }
        }

        /// <summary>
        /// Also fills the daily value box for added sugar. It then re-evaluates the "high in"
        /// flags, because added sugar is one of the three inputs to CalculoAltoEmAutomaticamente.
        /// </summary>
        private void txtAcucarAdicN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtAcucarAdicN.Text))
            {
                txtValorDiarioAcucarAdicN.Text = InformacaoNutricionalNegocio.Calcula_VD_AcucarAdicionado_RDC429(Convert.ToDouble(txtAcucarAdicN.Text)).ToString();
                txtAcucarAdicNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtAcucarAdicN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtAcucarAdicNCalc.Text = "0,0";
                // Clearing the input also clears the daily value, so no stale percentage stays on
                // screen.
                txtValorDiarioAcucarAdicN.Text = string.Empty;
            }

            // Called after both boxes are updated. The flag calculation reads only the input
            // boxes, so the derived boxes do not affect it.
            CalculoAltoEmAutomaticamente();
        }

        /// <summary>
        /// Same per-100 g recalculation as for sugars. Lactose has no daily value box to fill.
        /// </summary>
        private void txtLactoseN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtLactoseN.Text))
            {
                txtLactoseNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtLactoseN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtLactoseNCalc.Text = "0,0";
            }
        }

        private void txtGalactoseN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtGalactoseN.Text))
            {
                txtGalactoseNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtGalactoseN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtGalactoseNCalc.Text = "0,0";
            }
        }

        /// <summary>
        /// Protein, total fat, trans fat and fiber all follow one pattern: daily value plus per-100
        /// g value, or cleared boxes when the input is empty. None of them affects the "high in"
        /// flags.
        /// </summary>
        private void txtProteinaN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtProteinaN.Text))
            {
                txtValorDiarioProteinaN.Text = InformacaoNutricionalNegocio.
                    Calcula_VD_Proteina_RDC429(Convert.ToDouble(txtProteinaN.Text)).ToString();
                txtProteinaNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtProteinaN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtProteinaNCalc.Text = "0,0";
                txtValorDiarioProteinaN.Text = string.Empty;
            }
        }

        private void txtGorduraTotalN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtGorduraTotalN.Text))
            {
                txtValorDiarioGorduraTotalN.Text = InformacaoNutricionalNegocio.
                    Calcula_VD_GorduraTotal_RDC429(Convert.ToDouble(txtGorduraTotalN.Text)).ToString();
                txtGorduraTotalNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtGorduraTotalN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtGorduraTotalNCalc.Text = "0,0";
                txtValorDiarioGorduraTotalN.Text = string.Empty;
            }
        }

        /// <summary>
        /// Saturated fat also re-evaluates the "high in" flags, like added sugar and sodium.
        /// </summary>
        private void txtGorduraSaturadaN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtGorduraSaturadaN.Text))
            {
                txtValorDiarioGorduraSaturadaN.Text = InformacaoNutricionalNegocio.
                    Calcula_VD_GorduraSaturada_RDC429(Convert.ToDouble(txtGorduraSaturadaN.Text)).ToString();
                txtGorduraSaturadaNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtGorduraSaturadaN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtGorduraSaturadaNCalc.Text = "0,0";
                txtValorDiarioGorduraSaturadaN.Text = string.Empty;
            }

            CalculoAltoEmAutomaticamente();
        }

        private void txtGorduraTransN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtGorduraTransN.Text))
            {
                txtValorDiarioGorduraTransN.Text = InformacaoNutricionalNegocio.
                    Calcula_VD_GorduraTrans_RDC429(Convert.ToDouble(txtGorduraTransN.Text)).ToString();

                txtGorduraTransNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtGorduraTransN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtGorduraTransNCalc.Text = "0,0";
                txtValorDiarioGorduraTransN.Text = string.Empty;
            }
        }

        private void txtFibraN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtFibraN.Text))
            {
                txtValorDiarioFibraN.Text = InformacaoNutricionalNegocio.Calcula_VD_Fibra_RDC429(
                    Convert.ToDouble(txtFibraN.Text)).ToString();

                txtFibraNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtFibraN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtFibraNCalc.Text = "0,0";
                txtValorDiarioFibraN.Text = string.Empty;
            }
        }

        /// <summary>
        /// Sodium is the third nutrient that drives CalculoAltoEmAutomaticamente.
        /// </summary>
        private void txtSodioN_TextChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            if (!string.IsNullOrEmpty(txtSodioN.Text))
            {
                txtValorDiarioSodioN.Text = InformacaoNutricionalNegocio.
                    Calcula_VD_Sodio_RDC429(Convert.ToDouble(txtSodioN.Text)).ToString();
                txtSodioNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtSodioN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
            }
            else
            {
                txtSodioNCalc.Text = "0,0";
                txtValorDiarioSodioN.Text = string.Empty;
            }

            CalculoAltoEmAutomaticamente();
        }

        /// <summary>
        /// On leaving the box, the typed value is replaced by the rounded value from
        /// FInfoNutricionalNegocio, padded with format "000.0". For example, 5.2 is shown as
        /// "005.2".
        /// </summary>
        private void txtAcucarTotalN_Leave(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            // Empty and non-positive inputs are left as typed, and only the per-100 g box is
            // reset.
            if (string.IsNullOrEmpty(txtAcucarTotalN.Text) || Convert.ToDecimal(txtAcucarTotalN.Text) <= 0)
            {
                txtAcucarTotalNCalc.Text = "0,0";
                return;
            }

            // Writing Text raises TextChanged again, so the daily value and per-100 g boxes are
            // refreshed from the rounded number.
            txtAcucarTotalN.Text =
                FInfoNutricionalNegocio.CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.AcucarTotal, txtAcucarTotalN.Text, txtQtdPorcoesN.Text).ToString("000.0");

            txtAcucarTotalNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtAcucarTotalN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
        }

        /// <summary>
        /// Rounds the added sugar input the same way, using the AcucarAdicionado rule.
        /// </summary>
        private void txtAcucarAdicN_Leave(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();

            txtAcucarAdicN.Text = FInfoNutricionalNegocio.
                CalculaValorNutrienteComArredondamentoRDC429(TipoValorEnergeticoNutrientesEnum.AcucarAdicionado, txtAcucarAdicN.Text, txtQtdPorcoesN.Text).ToString("000.0");

            txtAcucarAdicNCalc.Text = InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(txtAcucarAdicN.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1");
        }

        /// <summary>
        /// The three "high in" checkboxes mark the screen as edited. This also happens when
        /// CalculoAltoEmAutomaticamente sets them in code, because that still raises
        /// CheckedChanged.
        /// </summary>
        private void ckbAltoAcucarAdicionado_CheckedChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();
        }

        private void ckbAltoGorduraSaturada_CheckedChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();
        }

        private void ckbAltoSodio_CheckedChanged(object sender, EventArgs e)
        {
            IndicaModificacaoRDC429();
        }

        /// <summary>
        /// Indica esta tela ter sido alterada com base na RDC 429.
        /// </summary>
        private void IndicaModificacaoRDC429()
        {
            // The flag and the edit state are set only when the licence allows RDC 429 and the
            // Uruguay pattern is not in use. In every other case the call does nothing.
            if (licencaPermiteRDC429 && !padraoINUruguai)
            {
                modificouRDC429 = true;
                navGeral.EstadoInsercaoEdicao();
            }
        }

        private void txtObservacao_Enter(object sender, EventArgs e)
        {
            ttipTextos.Show(txtObservacao.Text, txtObservacao);
        }

        private void lblValorDiarioAviso_Enter(object sender, EventArgs e)
        {
            ttipTextos.Show(TraducaoAlnolor.ObtemInstancia().TraduzTag(TraducaoEnum._ValoresNecessidadeDiaria), lblValorDiarioAviso);
        }

        /// <summary>
        /// Shared handler that shows the servings-per-package hint next to whichever control raised
        /// the event.
        /// </summary>
        private void MostraToolTipoValorNaoEstabelecido(object sender, EventArgs e)
        {
            ttipTextos.Show(TraducaoAlnolor.ObtemInstancia().TraduzTag(TraducaoEnum._PorcoesPorEmbalagem), (IWin32Window)sender);
        }

        /// <summary>
        /// Traduz o tip do cabeçalho de acordo com a aba selecionada.
        /// </summary>
        private void tcMain_TabIndexChanged(object sender, EventArgs e)
        {
            // The header label shows the RDC 429 text only while the RDC 429 tab is selected. On
            // any other tab it shows the general text.
            if (tcMain.SelectedTab == tpgRDC429)
            {
                lblAnvisa.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(TraducaoEnum._AnvisaRDC429);
            }
            else
            {
                lblAnvisa.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(TraducaoEnum._Anvisa);
            }
        }

        /// <summary>
        /// Builds the save list from the rows in pnCamposAdicionais. It returns null, not an empty
        /// list, when the panel has no controls.
        /// </summary>
        private List<CampoAdicionalRDC429> RetornaCamposAdicionaisRDC429TO()
        {
            List<CampoAdicionalRDC429> camposAdicionaisRDC429 = null;

            if (this.pnCamposAdicionais.Controls.Count > 0)
            {
                camposAdicionaisRDC429 = new List<CampoAdicionalRDC429>();
            }

            // Percorre os controles ao contrário, pois os campos aparecem de cima para baixo (e estão em pilha)
            for (int x = this.pnCamposAdicionais.Controls.Count - 1; x >= 0; x--)
            {
                // Each child is cast to ucCampoAdicional, so the panel is expected to hold only
                // row controls.
                CampoAdicionalRDC429 campoAdicionalRDC429TO = MontaCampoAdicionalRDC429TO(this.pnCamposAdicionais.Controls[x] as ucCampoAdicional);
                camposAdicionaisRDC429.Add(campoAdicionalRDC429TO);
            }

            return camposAdicionaisRDC429;
        }

        /// <summary>
        /// Turns one row into a CampoAdicionalRDC429. A daily value that is not an integer, such as
        /// "**", is stored as 0.
        /// </summary>
        private static CampoAdicionalRDC429 MontaCampoAdicionalRDC429TO(ucCampoAdicional userControl)
        {
            EnumINCampoAdicional enumINCampoAdicional = RetornaTipoCampoAdicionalSelecionado(userControl);

            return new CampoAdicionalRDC429
            {
                TipoCampo = enumINCampoAdicional,
                Valor = Convert.ToDecimal(userControl.txtCampoAdicionalValorPorcao.Text),
                ValorDiario = int.TryParse(userControl.txtCampoAdicionalValorDiario.Text, out int VDCampoAdicOut) ? VDCampoAdicOut : 0
            };
        }

        // verifica se um campo está selecionado, se estiver retorna o tipo desse campo, se não, retorna zero
        private static EnumINCampoAdicional RetornaTipoCampoAdicionalSelecionado(ucCampoAdicional userControl)
        {
            // With nothing selected, the type stays as enum value 0.
            EnumINCampoAdicional enumINCampoAdicional = (EnumINCampoAdicional)0;

            if (userControl.cbCamposAdicionais.SelectedValue != null)
            {
                enumINCampoAdicional = (EnumINCampoAdicional)userControl.cbCamposAdicionais.SelectedValue;
            }

            return enumINCampoAdicional;
        }

        /// <summary>
        /// Recreates the rows from saved data. The loop runs backwards, and
        /// RetornaCamposAdicionaisRDC429TO also reads backwards, so the order survives a round
        /// trip. For example, the list [A,B,C] becomes Controls [C,B,A] and is read back as
        /// [A,B,C].
        /// </summary>
        private void MontaLinhasCamposAdicionais(List<CampoAdicionalRDC429> camposAdicionaisRDC429)
        {
            // Layout is suspended and the panel hidden while the rows are created, so the panel is
            // not laid out again after every row.
            this.SuspendLayout();
            this.pnCamposAdicionais.Visible = false;

            for (int x = camposAdicionaisRDC429.Count - 1; x >= 0; x--)
            {
                this.CriaCampoAdicional(selectedValueCampoAdc: (int)camposAdicionaisRDC429[x].TipoCampo, valorCampo: camposAdicionaisRDC429[x].Valor);
            }

            this.ResumeLayout();
            this.pnCamposAdicionais.Visible = true;
        }


        /// <summary>
        /// Adds an empty extra row on request.
        /// </summary>
        private void btnNovoCampoAdc_Click(object sender, EventArgs e)
        {
            //Valida se a porção foi preenchida para adicionar os campos adicionais
            if (string.IsNullOrEmpty(this.txtQtdPorcoesN.Text) || Convert.ToInt32(this.txtQtdPorcoesN.Text) <= 0)
            {
                this.MostraMensagem(TraducaoEnum._PreenchaOsDados);
                return;
            }

            this.navGeral.EstadoInsercaoEdicao();

            // At most nine rows can exist. The counter is compared before a row is created, so the
            // tenth request is refused.
            if (this.countCamposAdc == 9)
            {
                this.MostraMensagem(TraducaoEnum._SoEPossivelCriar9CamposAdicionaisRDC429);
                return;
            }

            CriaCampoAdicional();
        }

        /// <summary>
        /// Removes a deleted row. The handlers are detached before disposal so that the form keeps
        /// no references to the disposed control.
        /// </summary>
        private void CampoAdicional_onExcluir(object sender, EventArgs e)
        {
            this.modificouRDC429 = true;
            this.navGeral.EstadoInsercaoEdicao();

            (sender as ucCampoAdicional).onExcluir -= CampoAdicional_onExcluir;
            (sender as ucCampoAdicional).onAlteraCampoAdc -= CampoAdicional_onAlteraValorCampoAdc;
            (sender as ucCampoAdicional).onLeave -= CampoAdicional_onLeave;

            this.pnCamposAdicionais.Controls.Remove(sender as Control);
            (sender as Control).Dispose();
            // The counter must drop here so that the limit of nine and the tab order in
            // CriaCampoAdicional stay correct.
            this.countCamposAdc--;

            if (this.countCamposAdc == 1)
            {
                this.pnLabelsCamposAdicionais.Visible = false;
            }
        }

        /// <summary>
        /// Ignored while montandoTela is set, so rows created during loading do not mark the screen
        /// as modified.
        /// </summary>
        private void CampoAdicional_onLeave(object sender, EventArgs e)
        {
            if (this.montandoTela)
            {
                return;
            }

            this.modificouRDC429 = true;
            this.navGeral.EstadoInsercaoEdicao();

            ucCampoAdicional ucCampoAdicional = sender as ucCampoAdicional;

            // Rounds the typed portion value using the rule for the selected nutrient and rewrites
            // it with one decimal. The VD and per-100 g boxes are then refilled from the rounded
            // number.
            ucCampoAdicional.ValorPorcao = this.FInfoNutricionalNegocio.
                FormataValorEnergeticoNutrientesCampoAdicional(ucCampoAdicional.CampoSelecionado, ucCampoAdicional.ValorPorcao).ToString("0.0");

            this.PreencheDadosCampoAdicional(ucCampoAdicional, ucCampoAdicional.CampoSelecionado, decimal.Parse(ucCampoAdicional.ValorPorcao));
        }

        /// <summary>
        /// Re-derives the VD and per-100 g boxes when the row's value or nutrient changes, without
        /// rounding it as the leave handler does.
        /// </summary>
        private void CampoAdicional_onAlteraValorCampoAdc(object sender, EventArgs e)
        {
            if (this.montandoTela)
            {
                return;
            }

            this.modificouRDC429 = true;
            this.navGeral.EstadoInsercaoEdicao();

            ucCampoAdicional ucCampoAdicional = sender as ucCampoAdicional;

            this.PreencheDadosCampoAdicional(ucCampoAdicional, ucCampoAdicional.CampoSelecionado, decimal.Parse(ucCampoAdicional.ValorPorcao));
        }

        /// <summary>
        /// The portion value is written first because PreencheVDCampoAdicional and
        /// Preenche100GCampoAdicional read it back from the text box. Without a selected type, only
        /// the value is written.
        /// </summary>
        private void PreencheDadosCampoAdicional(ucCampoAdicional campoAdicional, object selectedValueCampoAdc = null, decimal? valorCampo = null)
        {
            campoAdicional.txtCampoAdicionalValorPorcao.Text = valorCampo.ToString();

            if (selectedValueCampoAdc != null)
            {
                EnumINCampoAdicional enumINCampoAdicional = (EnumINCampoAdicional)selectedValueCampoAdc;
                campoAdicional.cbCamposAdicionais.SelectedValue = enumINCampoAdicional;

                PreencheVDCampoAdicional(campoAdicional, enumINCampoAdicional);
                this.Preenche100GCampoAdicional(campoAdicional);
            }
        }

        // Preenche o VD do campo adicional se ele tiver valor de referencia (diferente de -1), caso contrário é preenchido com "**".
        private static void PreencheVDCampoAdicional(ucCampoAdicional campoAdicional, EnumINCampoAdicional enumINCampoAdicional)
        {
            // A reference of -1 in the enum's INValorDiarioAttribute means the nutrient has no
            // daily reference. In that case the box shows "**", which MontaCampoAdicionalRDC429TO
            // later saves as 0.
            if (INValorDiarioAttribute.RecuperaAtributo(enumINCampoAdicional) != -1)
            {
                campoAdicional.txtCampoAdicionalValorDiario.Text = InformacaoNutricionalNegocio.
                    CalculaValorDiarioCampoAdicional(Convert.ToDouble(campoAdicional.txtCampoAdicionalValorPorcao.Text), INValorDiarioAttribute.RecuperaAtributo(enumINCampoAdicional)).ToString();
            }
            else
            {
                campoAdicional.txtCampoAdicionalValorDiario.Text = "**";
            }
        }

        /// <summary>
        /// Scales the row's portion value to 100 g using the main portion size, and shows it with
        /// one decimal.
        /// </summary>
        private void Preenche100GCampoAdicional(ucCampoAdicional campoAdicional)
        {
            campoAdicional.txtCampoAdicionalValor100g.Text =
                string.Format("{0:f1}", InformacaoNutricionalNegocio.CalculaValor100gramas(Convert.ToDouble(campoAdicional.txtCampoAdicionalValorPorcao.Text), Convert.ToInt32(txtQtdPorcoesN.Text)).ToString("F1"));
        }


        /// <summary>
        /// Creates one row. Setting Parent adds it to pnCamposAdicionais.Controls, which is where
        /// RetornaCamposAdicionaisRDC429TO reads it from.
        /// </summary>
        private void CriaCampoAdicional(int? selectedValueCampoAdc = null, decimal? valorCampo = 0.0m)
        {
            ucCampoAdicional ucCampoAdicional = new ucCampoAdicional();
            ucCampoAdicional.Parent = this.pnCamposAdicionais;
            ucCampoAdicional.Dock = DockStyle.Top;

            ucCampoAdicional.onExcluir += CampoAdicional_onExcluir;
            ucCampoAdicional.onAlteraCampoAdc += CampoAdicional_onAlteraValorCampoAdc;
            ucCampoAdicional.onLeave += CampoAdicional_onLeave;

            // The combo must have its data source before PreencheDadosCampoAdicional sets
            // SelectedValue, or the selection would not match any item.
            this.PopulaComboOpcoesCamposAdicionais(ucCampoAdicional);

            if (!this.pnLabelsCamposAdicionais.Visible)
            {
                this.pnLabelsCamposAdicionais.Visible = true;
            }

            this.PreencheDadosCampoAdicional(ucCampoAdicional, selectedValueCampoAdc, valorCampo);

            // The tab index counts down as rows are added: the first row gets 8 and the ninth gets
            // 0.
            this.countCamposAdc++;
            ucCampoAdicional.TabIndex = 9 - this.countCamposAdc;
        }

        private void PopulaComboOpcoesCamposAdicionais(ucCampoAdicional campoAdicional)
        {
            // Items come from the translated list built from EnumINCampoAdicional. Each row gets
            // its own list, so the combos do not share a selection.
            List<ItemComboBoxVO> lstItensCampoAdicional = new List<ItemComboBoxVO>(PopulaComboBox.MontaListaTraduzidaCloud(typeof(EnumINCampoAdicional)).ToList());

            campoAdicional.cbCamposAdicionais.DisplayMember = "Texto";
            campoAdicional.cbCamposAdicionais.ValueMember = "Valor";
            campoAdicional.cbCamposAdicionais.DataSource = lstItensCampoAdicional;
        }

        private void ckCalculaPorcoesEmbalagemN_CheckedChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
            AjustaCamposParaCalculoAutomaticoPorcoesPorEmbalagem(this.ckCalculaPorcoesEmbalagemN.Checked);
        }

        /// <summary>
        /// With automatic servings per package, the servings panel is hidden and the unit is locked
        /// to grams. Turning it off only re-enables both controls and leaves the unit as it is.
        /// </summary>
        private void AjustaCamposParaCalculoAutomaticoPorcoesPorEmbalagem(bool calculaPorcoesAutomaticamenteEmbalagem)
        {
            if (calculaPorcoesAutomaticamenteEmbalagem)
            {
                this.pnlPorcoesEmbN.Visible = false;

                this.cbUnidadePorcaoN.SelectedValue = UnidadePorcaoEnum._g;
                this.cbUnidadePorcaoN.Enabled = false;
            }
            else
            {
                pnlPorcoesEmbN.Visible = true;
                cbUnidadePorcaoN.Enabled = true;
            }
        }

        private void ModificaCamposPadraoUruguai_CheckedChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Sets the three "high in" checkboxes from added sugar, saturated fat and sodium, but only
        /// when the store setting enables it. Each input is scaled to 100 units of the portion. For
        /// example, a 50 g portion with 400 of sodium gives 100/50 × 400 = 800, which is compared
        /// with the store's sodium reference.
        /// </summary>
        private void CalculoAltoEmAutomaticamente()
        {
            if (this.configuracaoLoja.CalculoAutomaticoDeAltoEm)
            {
                //Validação para quando ao fazer a edição de uma informação nutricional estava vindo o campo vazio.
                if (Double.TryParse(this.txtQtdPorcoesN.Text, out double qtdPorcoes))
                {
                    // Inputs that do not parse count as 0 and so never trigger a flag.
                    double.TryParse(txtAcucarAdicN.Text, out double acucarAdic);
                    double.TryParse(txtGorduraSaturadaN.Text, out double gorduraSat);
                    double.TryParse(txtSodioN.Text, out double sodio);

                    // For grams the full store references apply. For millilitres each reference is
                    // halved. For any other unit the checkboxes are left unchanged.
                    if ((UnidadePorcaoEnum)this.cbUnidadePorcaoN.SelectedValue == UnidadePorcaoEnum._g)
                    {
                        this.ckbAltoAcucarAdicionado.Checked = (100.0 / qtdPorcoes) * acucarAdic >= this.configuracaoLoja.ValorReferenciaCalculoAltoEmAcucar;
                        this.ckbAltoGorduraSaturada.Checked = (100.0 / qtdPorcoes) * gorduraSat >= this.configuracaoLoja.ValorReferenciaCalculoAltoEmGorduraSaturada;
                        this.ckbAltoSodio.Checked = (100.0 / qtdPorcoes) * sodio >= this.configuracaoLoja.ValorReferenciaCalculoAltoEmSodio;
                    }
                    else if ((UnidadePorcaoEnum)this.cbUnidadePorcaoN.SelectedValue == UnidadePorcaoEnum._ml)
                    {
                        this.ckbAltoAcucarAdicionado.Checked = (100.0 / qtdPorcoes) * acucarAdic >= (this.configuracaoLoja.ValorReferenciaCalculoAltoEmAcucar / 2.0);
                        this.ckbAltoGorduraSaturada.Checked = (100.0 / qtdPorcoes) * gorduraSat >= (this.configuracaoLoja.ValorReferenciaCalculoAltoEmGorduraSaturada / 2.0);
                        this.ckbAltoSodio.Checked = (100.0 / qtdPorcoes) * sodio >= (this.configuracaoLoja.ValorReferenciaCalculoAltoEmSodio / 2.0);
                    }
                }
            }
        }

        /// <summary>
        /// Lactose and galactose can be typed in only while they are set to be printed.
        /// </summary>
        private void ckImprimirLactoseEGalactose_CheckedChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
            txtLactoseN.Enabled = ckImprimirLactoseEGalactose.Checked;
            txtGalactoseN.Enabled = ckImprimirLactoseEGalactose.Checked;
        }

        private void ckUtilizaFracaoPersonalizada_CheckedChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
            ControlaVisibilidadeMedidaCaseira();
        }

        /// <summary>
        /// Exactly one of the two controls is visible: the custom fraction control when the box is
        /// checked, the standard fraction combo otherwise.
        /// </summary>
        private void ControlaVisibilidadeMedidaCaseira()
        {
            ucFracaoMedidaCaseiraPersonalizada.Visible = ckUtilizaFracaoPersonalizada.Checked;
            cbFracaoMedidaCaseiraN.Visible = !ckUtilizaFracaoPersonalizada.Checked;
        }

        /// <summary>
        ///    Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, when there is one, before the base form
            // disposes the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
