#region Includes

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;

using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;

#endregion Includes

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadItem : frManutencao
    {
        #region COMBO'S

        /// <summary>
        /// Copies the selected entry's code into the text box so the two stay in step; an entry
        /// with no code clears the box.
        /// </summary>
        private void cbFracionador_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFracionador.SelectedItem != null)
            {
                AbstractTO item = (AbstractTO)(cbFracionador.SelectedItem);
                if (!String.IsNullOrEmpty(item.Codigo))
                {
                    txtFracionador.Text = item.Codigo;
                }
                else
                {
                    txtFracionador.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// On leaving the box, the typed code must match an entry of the list. Otherwise an error
        /// is shown and both the box and the list are cleared. An empty box resets the list to its
        /// first entry.
        /// </summary>
        private void txtConservacao_Leave(object sender, EventArgs e)
        {
            if (txtConservacao.Text.Trim() != String.Empty)
            {
                // An exact match at index 0 is treated as not found, so the first list entry can
                // never be picked by typing its code.
                if (cbConservacao.FindStringExact(txtConservacao.Text) > 0)
                {
                    cbConservacao.SelectedValue = txtConservacao.Text;
                }
                else
                {
                    // Each lookup field has its own message number.
                    CustomMessageBox.Erro(this, Convert.ToInt32("8514"));
                    cbConservacao.SelectedValue = String.Empty;
                    txtConservacao.Text = String.Empty;
                }
            }
            else
            {
                cbConservacao.SelectedIndex = 0;
                txtConservacao.Text = String.Empty;
            }
        }

        private void cbConservacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbConservacao.SelectedItem != null)
            {
                AbstractTO item = (AbstractTO)(cbConservacao.SelectedItem);
                if (!String.IsNullOrEmpty(item.Codigo))
                {
                    txtConservacao.Text = item.Codigo;
                }
                else
                {
                    txtConservacao.Text = String.Empty;
                }
            }
        }

        private void txtCampoExtra1_Leave(object sender, EventArgs e)
        {
            if (txtCampoExtra1.Text.Trim() != String.Empty)
            {
                if (cbCampoExtra1.FindStringExact(txtCampoExtra1.Text) > 0)
                {
                    cbCampoExtra1.SelectedValue = txtCampoExtra1.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8507"));
                    cbCampoExtra1.SelectedValue = String.Empty;
                    txtCampoExtra1.Text = String.Empty;
                }
            }
            else
            {
                cbCampoExtra1.SelectedIndex = 0;
                txtCampoExtra1.Text = String.Empty;
            }
        }

        private void cbCampoExtra1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCampoExtra1.SelectedItem != null)
            {
                AbstractTO item = (AbstractTO)(cbCampoExtra1.SelectedItem);
                if (!String.IsNullOrEmpty(item.Codigo))
                {
                    txtCampoExtra1.Text = item.Codigo;
                }
                else
                {
                    txtCampoExtra1.Text = String.Empty;
                }
            }
        }

        private void txtCampoExtra2_Leave(object sender, EventArgs e)
        {
            if (txtCampoExtra2.Text.Trim() != String.Empty)
            {
                if (cbCampoExtra2.FindStringExact(txtCampoExtra2.Text) > 0)
                {
                    cbCampoExtra2.SelectedValue = txtCampoExtra2.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8508"));
                    cbCampoExtra2.SelectedValue = String.Empty;
                    txtCampoExtra2.Text = String.Empty;
                }
            }
            else
            {
                cbCampoExtra2.SelectedIndex = 0;
                txtCampoExtra2.Text = String.Empty;
            }
        }

        private void cbCampoExtra2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCampoExtra2.SelectedItem != null)
            {
                AbstractTO item = (AbstractTO)(cbCampoExtra2.SelectedItem);
                if (!String.IsNullOrEmpty(item.Codigo))
                {
                    txtCampoExtra2.Text = item.Codigo;
                }
                else
                {
                    txtCampoExtra2.Text = String.Empty;
                }
            }
        }

        private void txtCampoExtra3_Leave(object sender, EventArgs e)
        {
            if (txtCampoExtra3.Text.Trim() != String.Empty)
            {
                if (cbCampoExtra3.FindStringExact(txtCampoExtra3.Text) > 0)
                {
                    cbCampoExtra3.SelectedValue = txtCampoExtra3.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8086"));
                    cbCampoExtra3.SelectedValue = String.Empty;
                    txtCampoExtra3.Text = String.Empty;
                }
            }
            else
            {
                cbCampoExtra3.SelectedIndex = 0;
                txtCampoExtra3.Text = String.Empty;
            }
        }

        private void cbCampoExtra3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCampoExtra3.SelectedItem != null)
            {
                AbstractTO item = (AbstractTO)(cbCampoExtra3.SelectedItem);
                if (!String.IsNullOrEmpty(item.Codigo))
                {
                    txtCampoExtra3.Text = item.Codigo;
                }
                else
                {
                    txtCampoExtra3.Text = String.Empty;
                }
            }
        }

        private void txtCampoExtra4_Leave(object sender, EventArgs e)
        {
            if (txtCampoExtra4.Text.Trim() != String.Empty)
            {
                if (cbCampoExtra4.FindStringExact(txtCampoExtra4.Text) > 0)
                {
                    cbCampoExtra4.SelectedValue = txtCampoExtra4.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8087"));
                    cbCampoExtra4.SelectedValue = String.Empty;
                    txtCampoExtra4.Text = String.Empty;
                }
            }
            else
            {
                cbCampoExtra4.SelectedIndex = 0;
                txtCampoExtra4.Text = String.Empty;
            }
        }

        private void cbCampoExtra4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCampoExtra4.SelectedItem != null)
            {
                AbstractTO item = (AbstractTO)(cbCampoExtra4.SelectedItem);
                if (!String.IsNullOrEmpty(item.Codigo))
                {
                    txtCampoExtra4.Text = item.Codigo;
                }
                else
                {
                    txtCampoExtra4.Text = String.Empty;
                }
            }
        }

        private void txtImagemItem_Leave(object sender, EventArgs e)
        {
            if (txtImagemItem.Text.Trim() != String.Empty)
            {
                if (cbImagem.FindStringExact(txtImagemItem.Text) > 0)
                {
                    cbImagem.SelectedValue = txtImagemItem.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8512"));
                    cbImagem.SelectedValue = String.Empty;
                    txtImagemItem.Text = String.Empty;
                }
            }
            else
            {
                cbImagem.SelectedIndex = 0;
                txtImagemItem.Text = String.Empty;
            }
        }

        private void cbImagem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbImagem.SelectedItem != null)
            {
                AbstractTO item = (AbstractTO)(cbImagem.SelectedItem);
                if (!String.IsNullOrEmpty(item.Codigo))
                {
                    txtImagemItem.Text = item.Codigo;
                }
                else
                {
                    txtImagemItem.Text = String.Empty;
                }
            }
        }

        private void txtSomItem_Leave(object sender, EventArgs e)
        {
            if (txtSomItem.Text.Trim() != String.Empty)
            {
                if (cbSom.FindStringExact(txtSomItem.Text) > 0)
                {
                    cbSom.SelectedValue = txtSomItem.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8511"));
                    cbSom.SelectedValue = String.Empty;
                    txtSomItem.Text = String.Empty;
                }
            }
            else
            {
                cbSom.SelectedIndex = 0;
                txtSomItem.Text = String.Empty;
            }
        }

        private void cbSom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSom.SelectedItem != null)
            {
                AbstractTO item = (AbstractTO)(cbSom.SelectedItem);
                if (!String.IsNullOrEmpty(item.Codigo))
                {
                    txtSomItem.Text = item.Codigo;
                }
                else
                {
                    txtSomItem.Text = String.Empty;
                }
            }
        }

        private void txtGlaciamento_Leave(object sender, EventArgs e)
        {
            if (txtGlaciamento.Text.Trim() != String.Empty)
            {
                if (cbGlaciamento.FindStringExact(txtGlaciamento.Text) > 0)
                {
                    cbGlaciamento.SelectedValue = txtGlaciamento.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("117105"));
                    cbGlaciamento.SelectedValue = String.Empty;
                    txtGlaciamento.Text = String.Empty;
                }
            }
            else
            {
                cbGlaciamento.SelectedIndex = 0;
                txtGlaciamento.Text = String.Empty;
            }
        }

        private void cbGlaciamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbGlaciamento.SelectedItem != null)
            {
                AbstractTO item = (AbstractTO)(cbGlaciamento.SelectedItem);
                if (!String.IsNullOrEmpty(item.Codigo))
                {
                    txtGlaciamento.Text = item.Codigo;
                }
                else
                {
                    txtGlaciamento.Text = String.Empty;
                }
            }
        }

        #endregion COMBO'S

        #region EVENTOS

        private void itemNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        private void itemNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        /// <summary>
        /// Runs before the navigator saves. Setting CancelaProximaAcao stops the save; any
        /// exception is logged and also cancels it. Validation errors are collected first and shown
        /// together, but the tare and glazing checks return at once.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                bool erroValidacao = false;
                // Digits only, so a sign, space or decimal point fails the shelf-life check
                // below.
                Regex RegEx = new Regex("^[0-9]+$");
                //Remove possíveis erros do provider do on top
                FProvedorErros.Clear();

                // Checked before any field, so an offline save does not go on to report validation
                // errors.
                if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }
                if (!ValidaDados())
                    erroValidacao = true;

                if (String.IsNullOrEmpty(txtLinhaDescritivo1.Text) && String.IsNullOrEmpty(txtLinhaDescritivo2.Text))
                {
                    erroValidacao = true;
                    FProvedorErros.SetError(txtLinhaDescritivo1, TraducaoAlnolor.ObtemInstancia().TraduzTag("20000"));
                }
                // Hidden price boxes are skipped. Text that is not a number throws, and the catch
                // cancels the save.
                if (txtPreco.Visible && Convert.ToDouble(txtPreco.Text) < 0)
                {
                    erroValidacao = true;
                    FProvedorErros.SetError(txtPreco, TraducaoAlnolor.ObtemInstancia().TraduzTag(8080));
                }
                if (txtPrecoPromocional.Visible && Convert.ToDouble(txtPrecoPromocional.Text) < 0)
                {
                    erroValidacao = true;
                    FProvedorErros.SetError(txtPrecoPromocional, TraducaoAlnolor.ObtemInstancia().TraduzTag(8080));
                }
                // The promotional price may equal the regular price but not exceed it. For
                // example, 10.00 with a promotion of 12.00 is rejected.
                if (txtPrecoPromocional.Visible && txtPreco.Visible && Convert.ToDouble(txtPreco.Text) < Convert.ToDouble(txtPrecoPromocional.Text))
                {
                    erroValidacao = true;
                    FProvedorErros.SetError(txtPrecoPromocional, TraducaoAlnolor.ObtemInstancia().TraduzTag(8517));
                }

                // These sale types cannot carry a preset tare. Save stops here even if other
                // errors were found above.
                if (TipoVendaEnum.PesoVariavel == (TipoVendaEnum)cbTipoVenda.SelectedValue ||
                    TipoVendaEnum.Fixo == (TipoVendaEnum)cbTipoVenda.SelectedValue ||
                    TipoVendaEnum.EPeso == (TipoVendaEnum)cbTipoVenda.SelectedValue)
                {
                    if (txtTaraPreDeterminada.Text.Trim().Length != 0)
                    {
                        MostraMensagem(int.Parse("998"));
                        navGeral.CancelaProximaAcao = true;
                        FProvedorErros.SetError(cbTara, TraducaoAlnolor.ObtemInstancia().TraduzTag(117166));
                        return;
                    }
                }

                // The range 0 to 990 applies only when the scale does not show the shelf life
                // itself.
                if (!ckApresentacaoValidadeBalanca.Checked && !String.IsNullOrEmpty(txtDiasValidade.Text))
                {
                    if (!RegEx.IsMatch(txtDiasValidade.Text) || !Validador.ValidaIntervalo(Convert.ToInt32(txtDiasValidade.Text), 0, 990))
                    {
                        erroValidacao = true;
                    }
                }
                if (erroValidacao)
                {
                    MostraMensagem(int.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                    return;
                }

                // The check digit is appended only to new records. Existing codes already carry
                // it. For example, code "123" with digit 4 becomes "1234", and that full value is
                // later used as the item code in the supplier and department links.
                if ((FConfiguracao.FConfiguracaoAplicacaoTO.UtilizaDv
                     || FConfiguracao.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao)
                     && navGeral.Cadastro.NovoRegistro)
                {
                    FItemNegocio.CodigoSemDV = txtCodigoItem.Text;
                    // The code must parse as an Int32, or the catch cancels the save.
                    int temp = Convert.ToInt32(txtCodigoItem.Text);

                    FItemNegocio.Codigo = txtCodigoItem.Text + FItemNegocio.CalculaDigitoVerificador(temp);
                }
                else
                {
                    FItemNegocio.Codigo = txtCodigoItem.Text;
                }

                // Prices are rounded to two places, so 1.235 becomes 1.24 under Decimal.Round's
                // default banker's rounding.
                FItemNegocio.Preco = Decimal.Round(Convert.ToDecimal(txtPreco.Text), 2);
                FItemNegocio.PrecoPromocional = Decimal.Round(Convert.ToDecimal(txtPrecoPromocional.Text), 2);
                // Two description lines are stored as one string joined by "$#$". SetaDescritivo
                // splits it back. For example, "PAO" and "FRANCES" become "PAO$#$FRANCES", and an
                // empty second line gives "PAO$#$".
                FItemNegocio.Descricao = txtLinhaDescritivo1.Text + "$#$" + txtLinhaDescritivo2.Text;
                FItemNegocio.DescricaoExtra = txtLinhaDescritivo3.Text + "$#$" + txtLinhaDescritivo4.Text;

                if (ckApresentacaoValidadeBalanca.Checked)
                {
                    // 999 marks shelf life shown by the scale. It lies outside the 0 to 990 range
                    // typed values may take.
                    FItemNegocio.DiasValidade = 999;
                }
                else
                {
                    if (!String.IsNullOrEmpty(txtDiasValidade.Text))
                    {
                        FItemNegocio.DiasValidade = Convert.ToInt32(txtDiasValidade.Text);
                    }
                }
                // Glazing is required only for this sale type. The fields above are already
                // written to FItemNegocio when this check stops the save.
                if (TipoVendaEnum.Continuo == (TipoVendaEnum)cbTipoVenda.SelectedValue)
                {
                    if (txtGlaciamento.Text.Trim().Length == 0)
                    {
                        MostraMensagem(int.Parse("8079"));
                        navGeral.CancelaProximaAcao = true;
                        FProvedorErros.SetError(cbGlaciamento, TraducaoAlnolor.ObtemInstancia().TraduzTag("20000"));
                        return;
                    }
                }
                // Reapplies the sale-type handler before PreencheTipoVenda reads the form, so the
                // item reflects the current selection.
                cbTipoVenda_SelectedValueChanged(cbTipoVenda, new EventArgs());

                FItemNegocio.AtivaValidadeBalanca = ckApresentacaoValidadeBalanca.Checked;
                FItemNegocio.SolicitaFornecedorNaBalanca = ckApresentacaoValidadeFornecedor.Checked;
                FItemNegocio.AtivaImprDataEmbalagem = ckEmbalagem.Checked;
                FItemNegocio.AtivaImprDataValidade = ckValidade.Checked;
                FItemNegocio.CodEspecial = txtCodigoEspecial.Text;
                FItemNegocio.CodEAN = Funcoes.Inverte(Metodos.CompletaStr(Funcoes.Inverte(txtEAN.Text.Trim()), '0', txtEAN.MaxLength));
                FItemNegocio.Lote = txtLote.Text;
                FItemNegocio.IndicadorUso = txtIndicadorUso.Text;
                FItemNegocio.CodDepartamento = Convert.ToInt32(cbDepartamento.SelectedValue);
                // Empty code boxes become null instead of zero. Non-numeric text throws.
                FItemNegocio.CodInfoExtra = RecuperaInteiro(txtInfoExtra.Text);
                FItemNegocio.CodInfoNutricional = RecuperaInteiro(txtInfoNutricional.Text);
                FItemNegocio.CodFornecedor = RecuperaInteiro(txtFornecedor.Text);
                FItemNegocio.CodTara = RecuperaInteiro(txtTaraPreDeterminada.Text);
                FItemNegocio.CodImagem = RecuperaInteiro(txtImagemItem.Text);
                FItemNegocio.CodSom = RecuperaInteiro(txtSomItem.Text);
                FItemNegocio.CodFracionador = RecuperaInteiro(txtFracionador.Text);
                FItemNegocio.CodConservacao = RecuperaInteiro(txtConservacao.Text);
                FItemNegocio.CodCampoExtra1 = RecuperaInteiro(txtCampoExtra1.Text);
                FItemNegocio.CodCampoExtra2 = RecuperaInteiro(txtCampoExtra2.Text);
                FItemNegocio.CodCampoExtra3 = RecuperaInteiro(txtCampoExtra3.Text);
                FItemNegocio.CodCampoExtra4 = RecuperaInteiro(txtCampoExtra4.Text);
                FItemNegocio.CodGlaciamento = RecuperaInteiro(txtGlaciamento.Text);
                FItemNegocio.CodMidia = RecuperaInteiro(txtMidia.Text);
                FItemNegocio.Ativo = cbAtivo.Checked;
                FItemNegocio.Data = DateTime.Now;
                FItemNegocio.FSolicitaTaraOpereracao = ckSolicitaTaraNaOperacao.Checked;
                txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");

                List<FornecedorItemTO> fornecedoresDoItem = ObtemFornecedoresDoItem();

                FItemNegocio.SetListaFornecedoresAssociados(fornecedoresDoItem);

                List<DeptosItemTO> departmentsDoItem = new List<DeptosItemTO>();
                List<int> departmentsAssociados = new List<int>();

                // A list of one or zero entries is ignored here. In that case only the department
                // chosen in the combo is linked.
                if (FListaDeptosAssociados.Count > 1)
                {
                    foreach (int depAssociado in FListaDeptosAssociados)
                    {
                        DeptosItemTO itemToAdd = new DeptosItemTO();
                        itemToAdd.CodigoDepto = depAssociado;
                        itemToAdd.CodigoItem = Convert.ToInt32(FItemNegocio.Codigo);
                        departmentsDoItem.Add(itemToAdd);
                        departmentsAssociados.Add(depAssociado);
                    }
                }

                // The selected department is always linked, and is added only when the list does
                // not already hold it, so no duplicates arise.
                DepartamentoTO itemSelecionado = (DepartamentoTO)cbDepartamento.SelectedItem;

                if (!departmentsAssociados.Contains(Convert.ToInt32(itemSelecionado.Codigo)))
                {
                    DeptosItemTO itemToAdd = new DeptosItemTO();
                    itemToAdd.CodigoDepto = Convert.ToInt32(itemSelecionado.Codigo);
                    itemToAdd.CodigoItem = Convert.ToInt32(FItemNegocio.Codigo);
                    departmentsDoItem.Add(itemToAdd);
                }

                FItemNegocio.SetListaDeptosAssociados(departmentsDoItem);

                if (!(FItemNegocio.NovoRegistro))
                {
                    decimal precoAtual;
                    decimal precoAntigo = FItemNegocio.SelecionaPrecoProduto(Convert.ToInt32(FItemNegocio.Codigo), out precoAtual);
                }

                FItemNegocio.FSolicitaTaraOpereracao = ckSolicitaTaraNaOperacao.Checked;
            }
            catch (Exception ex)
            {
                navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Builds the supplier links the same way as departments. The list is used only when it has
        /// more than one entry, and the supplier chosen in the combo is added unless it is already
        /// present.
        /// </summary>
        private List<FornecedorItemTO> ObtemFornecedoresDoItem()
        {
            List<FornecedorItemTO> fornecedoresDoItem = new List<FornecedorItemTO>();
            List<int> fornecedoresAssociados = new List<int>();

            if (FListaFornecedoressAssociados.Count > 1)
            {
                foreach (int fornecedorToLink in FListaFornecedoressAssociados)
                {
                    FornecedorItemTO itemToAdd = new FornecedorItemTO();
                    itemToAdd.CodigoDoFornecedor = fornecedorToLink;
                    itemToAdd.CodigoItem = Convert.ToInt32(FItemNegocio.Codigo);
                    fornecedoresDoItem.Add(itemToAdd);
                    fornecedoresAssociados.Add(fornecedorToLink);
                }
            }

            FornecedorItemTO itemSelecionado = null;
            if (ConfirmaSeInformacaoSelecionadaEstaNaListaDeFornecedores(fornecedoresAssociados, out itemSelecionado)) fornecedoresDoItem.Add(itemSelecionado);

            return fornecedoresDoItem;
        }

        /// <summary>
        /// Returns true and fills itemToAdd only when a supplier is selected and not yet in the
        /// list. Otherwise the out value is an empty object and must not be added.
        /// </summary>
        private bool ConfirmaSeInformacaoSelecionadaEstaNaListaDeFornecedores(List<int> fornecedoresAssociados, out FornecedorItemTO itemToAdd)
        {
            bool menuItemExpressFoiSelecionado = false;
            itemToAdd = new FornecedorItemTO();

            var infoSelecionadaNoFornecedor = cbFornecedor.SelectedItem as FornecedorTO;

            if (infoSelecionadaNoFornecedor != null && !fornecedoresAssociados.Contains(Convert.ToInt32(infoSelecionadaNoFornecedor.Codigo)))
            {
                itemToAdd.CodigoDoFornecedor = Convert.ToInt32(infoSelecionadaNoFornecedor.Codigo);
                itemToAdd.CodigoItem = Convert.ToInt32(FItemNegocio.Codigo);
                menuItemExpressFoiSelecionado = true;
            }

            return menuItemExpressFoiSelecionado;
        }

        /// <summary>
        /// Maps an empty or null text to null. Any other text must be a valid Int32.
        /// </summary>
        private int? RecuperaInteiro(String texto)
        {
            return String.IsNullOrEmpty(texto) ? (int?)null : Convert.ToInt32(texto);
        }

        /// <summary>
        /// Maps a missing or empty selected value to null.
        /// </summary>
        private int? RecuperaCodigo(ComboBox comboBox)
        {
            return (comboBox.SelectedValue != null && comboBox.SelectedValue.ToString() != String.Empty) ? Convert.ToInt32(comboBox.SelectedValue) : (int?)null;
        }

        /// <summary>
        /// This is the inverse of the join in AntesDeSalvar. A value with no separator fills only
        /// the first line and clears the second. Text after a second separator is dropped.
        /// </summary>
        private void SetaDescritivo()
        {
            string[] spl = { "$#$" };
            var descricoes = FItemNegocio.Descricao.Split(spl, StringSplitOptions.None);
            txtLinhaDescritivo1.Text = descricoes[0];

            if (descricoes.Length > 1)
            {
                txtLinhaDescritivo2.Text = descricoes[1];
            }
            else
            {
                txtLinhaDescritivo2.Text = String.Empty;
            }

            descricoes = FItemNegocio.DescricaoExtra.Split(spl, StringSplitOptions.None);
            txtLinhaDescritivo3.Text = descricoes[0];

            if (descricoes.Length > 1)
            {
                txtLinhaDescritivo4.Text = descricoes[1];
            }
            else
            {
                txtLinhaDescritivo4.Text = String.Empty;
            }
        }

        /// <summary>
        /// Fired when there is no record to show; clears the form.
        /// </summary>
        private void itemNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                LimpaCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        #endregion EVENTOS
    }
}
