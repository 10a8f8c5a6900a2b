/*
 * Builds a three-row preview of the EAN-13 barcode layout chosen in the form and rebuilds it
 * whenever the barcode type, the code length, the price presentation or the store tab changes. Row
 * 0 holds column numbers 1 to 13, row 1 the by-weight layout and row 2 the by-unit layout. The
 * rest of the part handles the form's other events: choosing the log file, writing a process log
 * after the configuration is changed, keeping paired options consistent, reordering the label
 * fields bound to a List, and disposing components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.BancoDados;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns.LoginMGV;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.ImportacaoExportacao;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Negocio.Persistencia.ControleNumeroSerie;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico

    {
        private void PreencheGridEan()
        {
            // Events raised while the form is being filled would reach this method, so it does
            // nothing until loading has finished.
            if (_CarregandoDados)
                return;

            #region Desenhando a Grid de EAN
            //linhas
            gridEAN.Rows.Clear();
            // Rows are cleared and re-added on every call, so all cell values and colours come
            // only from this method.
            gridEAN.Rows.Add();
            gridEAN.Rows.Add();
            gridEAN.Rows.Add();

            //App
            gridEAN.Rows[0].Cells[0].Value = FTraducaoAPP;
            // Header row: cells 1 to 13 are numbered to match the 13 EAN digits.
            for (int i = 1; i <= 13; i++)
                gridEAN.Rows[0].Cells[i].Value = i.ToString();
            //Produta por peso
            gridEAN.Rows[1].Cells[0].Value = FTraducaoPorPeso;
            gridEAN.Rows[2].Cells[0].Value = FTraducaoPorUnidade;

            //coluna de preenchimento 
            gridEAN.Rows[1].Cells[1].Style.BackColor = Color.LightSkyBlue;
            gridEAN.Rows[2].Cells[1].Style.BackColor = Color.LightSkyBlue;

            //coluna de verificador
            gridEAN.Rows[1].Cells[13].Style.BackColor = Color.Gray;
            gridEAN.Rows[2].Cells[13].Style.BackColor = Color.Gray;

            // Column 1 is the leading "2" shared by both layouts, highlighted in blue; column 13
            // is the check digit, shown in gray.
            gridEAN.Rows[1].Cells[1].Value = "2";
            gridEAN.Rows[2].Cells[1].Value = "2";

            gridEAN.Rows[1].Cells[13].Value = "DV";
            gridEAN.Rows[2].Cells[13].Value = "DV";

            //todos iniciam por 2x e -------Codigo Produto----- é comum:
            PreencheComValor(2, 11, 1, "C");
            PreencheComValor(2, 11, 2, "C");

            TipoCodigoBarrasEnum tipoEAN13 = (TipoCodigoBarrasEnum) cbTipoEAN13.SelectedValue;
            // The code-length combo must hold a number here, or the conversion throws.
            int numeroDigitosCodigo = System.Convert.ToInt16(cbNumeroDigitosEAN13.Text);

            int precoPeso = 0;
            int pesoItem = 0;

            // The price/weight span starts right after the code: with 6 code digits it is (8, 5),
            // otherwise (7, 6); both end just before the DV column 13.
            if (numeroDigitosCodigo == 6)
            {
                precoPeso = 8;
                pesoItem = 5;
            }
            else
            {
                precoPeso = 7;
                pesoItem = 6;
            }
            switch (tipoEAN13)
            {
                case TipoCodigoBarrasEnum.EAN13_20PLU55PESO50Valor:
                    // With a 4-digit code, column 6 sits between the code and the price span and
                    // is filled with "0" on both rows.
                    if (numeroDigitosCodigo == 4) //Preenche Zero a esquerda na Inicial Preço
                    {
                        PreencheComValor(6, 1, 1, "0");
                        PreencheComValor(6, 1, 2, "0");
                    }

                    // Total presentation shows "T" on both rows; otherwise row 1 shows "P" and row
                    // 2 shows "Q".
                    if (rbApresentacaoEAN13PrecoTotal.Checked)
                    {
                        PreencheComValor(precoPeso, pesoItem, 1, "T");
                        PreencheComValor(precoPeso, pesoItem, 2, "T");
                    }
                    else
                    {
                        PreencheComValor(precoPeso, pesoItem, 1, "P");
                        PreencheComValor(precoPeso, pesoItem, 2, "Q");
                    }
                    break;

                // Only the weight row gets a price layout in this type.
                case TipoCodigoBarrasEnum.EAN13_21PLU55PESO60Valor:
                    if (numeroDigitosCodigo == 4) //Preenche Zero a esquerda na Inicial Preço
                        PreencheComValor(6, 1, 1, "0");

                    if (rbApresentacaoEAN13PrecoTotal.Checked)
                        PreencheComValor(precoPeso, pesoItem, 1, "T");
                    else
                        PreencheComValor(precoPeso, pesoItem, 1, "P");

                    // The unit row is filled with "0" from column 1 across 6 cells, overwriting
                    // its leading "2".
                    PreencheComValor(1, 6, 2, "0");

                    break;

                case TipoCodigoBarrasEnum.EAN13_22PLU70PESO59Valor:

                    // Column 2 of both rows is marked "V".
                    PreencheComValor(2, 1, 2, "V");
                    PreencheComValor(2, 1, 1, "V");

                    if (rbApresentacaoEAN13PrecoTotal.Checked)
                        PreencheComValor(7, 6, 1, "T");
                    else
                    {
                        if (numeroDigitosCodigo == 4) //Preenche Zero a esquerda na Inicial Preço
                            PreencheComValor(7, 1, 1, "0");

                        // With price presentation the span narrows to (8, 5); with a 4-digit code
                        // column 7 is zero-filled before it.
                        PreencheComValor(8, 5, 1, "P");
                    }

                    // On the unit row, columns starting at 3 across 4 cells are "0".
                    PreencheComValor(3, 4, 2, "0");

                    break;

                case TipoCodigoBarrasEnum.EAN13_23PLU55PESO59Valor:

                    // The weight row's code span is reset to the selected length from column 2.
                    PreencheComValor(2, numeroDigitosCodigo, 1, "C");

                    if (rbApresentacaoEAN13PrecoTotal.Checked)
                    {
                        if (numeroDigitosCodigo == 4) //Preenche Zero a esquerda na Inicial Preço
                            PreencheComValor(6, 1, 1, "0");

                        PreencheComValor(7, 6, 1, "T");
                    }
                    else
                    {

                        // Zero padding keeps the "P" span fixed at (8, 5): a 5-digit code leaves
                        // column 7 free, and a 4-digit code leaves columns 6 and 7 free.
                        if (numeroDigitosCodigo == 5) //Preenche Zero a esquerda na Inicial Preço
                            PreencheComValor(7, 1, 1, "0");

                        if (numeroDigitosCodigo == 4) //Preenche Zero a esquerda na Inicial Preço
                            PreencheComValor(6, 2, 1, "0");

                        PreencheComValor(8, 5, 1, "P");
                    }
                    // The unit row's first column is set to "3".
                    PreencheComValor(1, 1, 2, "3");

                    break;

                case TipoCodigoBarrasEnum.EAN13_20VendaQtdeVendaPeso: //Tipo 20

                    // Both rows get "8" at column 2 and "V" at column 3; row 1 ends in "P" and row
                    // 2 in "Q" over (8, 5). Columns 4 to 7 keep the "C" marking.
                    PreencheComValor(3, 1, 1, "V");

                    PreencheComValor(2, 1, 1, "8");
                    PreencheComValor(8, 5, 1, "P");

                    PreencheComValor(2, 1, 2, "8");
                    PreencheComValor(3, 1, 2, "V");
                    PreencheComValor(8, 5, 2, "Q");

                    break;
                case TipoCodigoBarrasEnum.EAN13_21Qtde50VALORPESO:  //tipo 21
                    // Column 2 of both rows is marked "IU".
                    PreencheComValor(2, 1, 2, "IU");
                    PreencheComValor(2, 1, 1, "IU");

                    if (rbApresentacaoEAN13PrecoTotal.Checked)
                    {
                        PreencheComValor(7, 6, 1, "T");
                        PreencheComValor(7, 6, 2, "T");
                    }

                    else
                    {
                        if (numeroDigitosCodigo == 4)
                        {
                            PreencheComValor(7, 1, 1, "0");
                            PreencheComValor(7, 1, 2, "0");
                        }

                        PreencheComValor(8, 5, 1, "P");
                        PreencheComValor(8, 5, 2, "Q");
                    }

                    break;
                case TipoCodigoBarrasEnum.EAN13_22Qtde50VALORQTDE:  //tipo 22
                    // Total presentation uses the length-dependent span; with a 4-digit code,
                    // column 6 of both rows is zero-filled first.
                    if (rbApresentacaoEAN13PrecoTotal.Checked)
                    {
                        if (numeroDigitosCodigo == 4)
                        {
                            PreencheComValor(6, 1, 1, "0");
                            PreencheComValor(6, 1, 2, "0");
                        }

                        PreencheComValor(precoPeso, pesoItem, 1, "T");
                        PreencheComValor(precoPeso, pesoItem, 2, "T");
                    }

                    else
                    {

                        // In price mode the span is fixed at (8, 5), so shorter codes are
                        // zero-padded: 4 digits fill columns 6 and 7, and 5 digits fill column 7.
                        if (numeroDigitosCodigo == 4)
                        {
                            PreencheComValor(6, 2, 1, "0");
                            PreencheComValor(6, 2, 2, "0");
                        }
                        else if (numeroDigitosCodigo == 5)
                        {
                            PreencheComValor(7, 1, 1, "0");
                            PreencheComValor(7, 1, 2, "0");
                        }

                        PreencheComValor(8, 5, 1, "P");
                        PreencheComValor(8, 5, 2, "Q");
                    }

                    break;
                case TipoCodigoBarrasEnum.EAN13_23VendaQTDEPreco:  //tipo 23

                    PreencheComValor(2, 1, 1, "V");


                    // In this type the unit row gets a second blue prefix cell holding "4" in
                    // column 2.
                    gridEAN.Rows[2].Cells[2].Style.BackColor = Color.LightSkyBlue;
                    gridEAN.Rows[2].Cells[2].Value = "4";

                    if (rbApresentacaoEAN13PrecoTotal.Checked)
                        PreencheComValor(7, 6, 1, "T");
                    else
                    {
                        if (numeroDigitosCodigo == 4)
                            PreencheComValor(7, 1, 1, "0");

                        PreencheComValor(8, 5, 1, "P");
                    }

                    // The unit row's layout is "V" at column 3, code from column 4 across 7 cells,
                    // and "Q" at columns 11 and 12.
                    PreencheComValor(3, 1, 2, "V");
                    PreencheComValor(4, 7, 2, "C");
                    PreencheComValor(11, 2, 2, "Q");

                    break;
            }
            // Rebuilding leaves a selected cell, which is cleared so no cell shows as highlighted.
            gridEAN.ClearSelection();
            #endregion
        }

        private void cbNumeroDigitosEAN13_SelectedIndexChanged(object sender, EventArgs e)
        {
            PreencheGridEan();
        }

        private void rbApresentacaoEAN13PrecoTotal_Click(
            object sender,
            EventArgs e)
        {
            PreencheGridEan();
        }

        private void tcCtrlConfigAplicacao_SelectedIndexChanged(
            object sender,
            EventArgs e)
        {
            // The grid is rebuilt only when the pLoja tab becomes the selected tab.
            if (tcCtrlConfigAplicacao.SelectedTab == pLoja)
                PreencheGridEan();
        }

        private void pLoja_Click(object sender, EventArgs e)
        {

        }

        private void btnBuscaPastaLogAlnolor_Click(
            object sender,
            EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    // The dialog opens on the current field value when one exists.
                    if (!string.IsNullOrEmpty(txtPastaLogAlnolor.Text))
                    {
                        dialog.SelectedPath = txtPastaLogAlnolor.Text;
                    }

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        txtPastaLogAlnolor.Text = dialog.SelectedPath;

                        if (!string.IsNullOrEmpty(txtPastaLogAlnolor.Text))
                        {
                            // After a folder is chosen, the field holds a file path: LGTOLEDO.LOG
                            // if that file exists in the folder, else LGMGV6.LOG.
                            if (File.Exists(Path.Combine(txtPastaLogAlnolor.Text, "LGTOLEDO.LOG")))
                            {
                                txtPastaLogAlnolor.Text = Path.Combine(txtPastaLogAlnolor.Text, "LGTOLEDO.LOG");
                            }
                            else
                            {
                                txtPastaLogAlnolor.Text = Path.Combine(txtPastaLogAlnolor.Text, "LGMGV6.LOG");
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // Errors are logged with the form type, method name and current user, then passed
                // to TrataException.
                LoggerApp.GeraLog
                    (CategoriaLogAplicacao.ERROR, x,
                        this.GetType().ToString(),
                        MethodBase.GetCurrentMethod().Name,
                        InformacoesMGV.CodigoUsuarioCorrente,
                        null);
                TrataException(x);
            }
        }

        private void FConfiguracaoAplicacaoNegocio_onAposAlterar(object sender, EventArgs e)
        {
            // After the configuration is changed, a success entry for the logged store is written
            // to the process-10 log without a scale.
            LogAlnolorMessageNegocio
                .ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt)
                .GeraLogProcesso10SemBalanca
                (EventosLogEnumP10.AlterarConfiguracoesAplicacaoNoMGV
                , RetornoMsgLogEnum.Sucesso
                , LogAlnolorMessageNegocio.SituacaoEnum.AlterarNotaFiscalOuCupomCancelada);
        }

        private void frCadConfigurarAplicacao_FormClosed(object sender, FormClosedEventArgs e)
        {
            // AssociacaoManual(true) runs on close only if the item-deactivation checkbox differs
            // from its state on entering the form.
            if (_estadoDesativaItensAoEntrarNaTela != ckDesativaItem.Checked)
                AssociacaoManual(true);
        }

        private void ckDigitoVerificadorItem_CheckedChanged(object sender, EventArgs e)
        {
            // The two check-digit options exclude each other. Unchecking the other box raises its
            // handler, which then finds the condition false, so the calls do not loop.
            if (ckDigitoVerificadorItem.Checked && ckDvNaImportacao.Checked)
            {
                ckDvNaImportacao.Checked = false;
            }
        }

        private void ckDvNaImportacao_CheckedChanged(object sender, EventArgs e)
        {
            if (ckDigitoVerificadorItem.Checked && ckDvNaImportacao.Checked)
            {
                ckDigitoVerificadorItem.Checked = false;
            }
        }

        private void cbFundoReverso_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 of the reverse-background option forces the highlighted-digit option back to
            // index 0. Setting that index raises the other handler, which takes no action at index
            // 0.
            if (cbFundoReverso.SelectedIndex == 0)
            {
                if (cbDigitoDestaque.Items.Count > 0)
                    cbDigitoDestaque.SelectedIndex = 0;
            }
        }

        private void cbDigitoDestaque_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any highlighted digit other than index 0 forces the reverse background to index 1,
            // which the other handler leaves alone.
            if (cbDigitoDestaque.SelectedIndex != 0)
            {
                if (cbFundoReverso.Items.Count > 0)
                    cbFundoReverso.SelectedIndex = 1;
            }
        }

        private void btnMoverAcimaVideo_Click(object sender, EventArgs e)
        {
            List<OrdemCamposEtiquetaTO> lista =
                lbOrdemCamposEtq.DataSource as List<OrdemCamposEtiquetaTO>;

            // The selected item's position is looked up in the bound list itself, because the swap
            // edits that list in place.
            int primeiraPosicao = lista.IndexOf(lbOrdemCamposEtq.SelectedItem as OrdemCamposEtiquetaTO);

            // Swaps the item with its predecessor. For example, a selection at 2 trades places
            // with 1, the list is rebound, and the selection moves to 1.
            if (primeiraPosicao != 0)
            {
                OrdemCamposEtiquetaTO guardaTO = lista[primeiraPosicao];

                lista[primeiraPosicao] = lista[(primeiraPosicao - 1)];
                lista[(primeiraPosicao - 1)] = guardaTO;

                ConfiguraListBoxOrdemCampoETQ(lista);

                lbOrdemCamposEtq.SelectedIndex = primeiraPosicao - 1;
            }
        }

        private void btnPadraoOrdemCamposETQ_Click(object sender, EventArgs e)
        {
            // The alert is shown by resource number; only OK replaces the current order with the
            // default order.
            int resourceMensagem = System.Convert.ToInt32("1142");

            if (DialogResult.OK == CustomMessageBox.Alerta(this, resourceMensagem, MessageBoxButtons.OKCancel))
            {
                List<OrdemCamposEtiquetaTO> lista =
                    ConfiguracaoAplicacaoNegocio.ObtemOrdemCamposEtiqueta(
                        ConfiguracaoAplicacaoTO.OrdemCamposEtiquetaDefault());

                ConfiguraListBoxOrdemCampoETQ(lista);
            }
        }
        
        private void ConfiguraListBoxOrdemCampoETQ(List<OrdemCamposEtiquetaTO> lista)
        {
            // The same List instance is reassigned after edits, so DataSource is cleared first to
            // make the ListBox read the new order.
            lbOrdemCamposEtq.DataSource = null;
            lbOrdemCamposEtq.DataSource = lista;
            lbOrdemCamposEtq.DisplayMember = "TipoDadoTraduzido";
        }

        private void btnMoverAbaixo_Click(object sender, EventArgs e)
        {
            List<OrdemCamposEtiquetaTO> lista =
                lbOrdemCamposEtq.DataSource as List<OrdemCamposEtiquetaTO>;

            int primeiraPosicao = lista.IndexOf(lbOrdemCamposEtq.SelectedItem as OrdemCamposEtiquetaTO);

            // Mirror of the move-up handler: the last item stays put, any other item swaps with
            // its successor, and the selection follows it.
            if (primeiraPosicao != (lista.Count - 1))
            {
                OrdemCamposEtiquetaTO guardaTO = lista[primeiraPosicao];

                lista[primeiraPosicao] = lista[(primeiraPosicao + 1)];
                lista[(primeiraPosicao + 1)] = guardaTO;

                ConfiguraListBoxOrdemCampoETQ(lista);

                lbOrdemCamposEtq.SelectedIndex = primeiraPosicao + 1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // FComponents is disposed only on explicit disposal; base disposal always runs.
            if (disposing && FComponents != null)
            {
                FComponents.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
